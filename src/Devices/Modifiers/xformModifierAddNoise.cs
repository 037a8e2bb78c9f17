namespace QUAMERA.HMES.Devices.Modifiers
{
    using System;
    using System.Windows.Forms;
    using QUAMERA.HMES.Properties;
    using DevExpress.XtraEditors;


    /// <summary>Form to set the parameters of an "Add Noise" modifier device.</summary>
    internal partial class xformModifierAddNoise : XtraForm
    {
        /// <summary>
        /// Working copy that all edits change. The caller's device is only written to when OK is
        /// clicked, so Cancel or closing the form leaves it untouched.
        /// </summary>
        private AddNoiseDevice m_cAddNoiseDeviceLocal = new AddNoiseDevice();
        /// <summary>
        /// Caller's device, set through dlgAddNoiseDevice before the form is shown. Load closes the
        /// form if it is null or its Datamap is null or empty.
        /// </summary>
        private AddNoiseDevice m_cAddNoiseDeviceSource = null;
        /// <summary>
        /// Guards against re-entry. While true, the ValueChanged handlers return at once. This
        /// stops a track bar and its spin edit from echoing each other's changes, and stops code
        /// that sets control values from writing back into the local device.
        /// </summary>
        private bool m_nDoBlockEvents = false;


        /// <summary>
        /// Initializes a new instance of the <see cref="xformModifierAddNoise"/> class.
        /// </summary>
        public xformModifierAddNoise()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //
            InitializeFormContent(); // after InitializeComponent to overwrite any changes found there.
        }


        /// <summary>
        /// Initializes the form with the settings defined in the GUI editor and matching defaults.
        /// </summary>
        /// <remarks>
        /// This should be in InitializeComponent() but Visual Studio Designer will fail to open the form or 
        /// corrupt the code here if the GUI editor is opened again, so we need to do it here instead,
        /// although being edited to the same effect, it seems double-handling in this way.
        /// </remarks>
        private void InitializeFormContent()
        {
            // The busy cursor stays until Shown restores the default, once loading is finished.
            Cursor.Current = Cursors.AppStarting;
            // Setting ranges and masks may raise ValueChanged. Blocking events here keeps the
            // handlers from writing into the local device before it has been loaded from the
            // source.
            m_nDoBlockEvents = true;
            //
            QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            //
            QUAMERA.HMES.DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
            //
            QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlSize, 1, 10);
            // Same 1-10 range as the size track bar, so a value copied between the two is always
            // valid in both.
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditSize, 1, 10);
            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDelay(spinEditSize);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditSize);
            //
            QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlStrength, 1, 100);
            QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlStrength);
            // Same 1-100 range as the strength track bar, for the same reason.
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditStrength, 1, 100);
            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDelay(spinEditStrength);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditStrength);
            //
            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Sets a dialogue modifier device.
        /// </summary>
        /// <remarks>Store reference to source device (held in caller,) as local copy for editing.</remarks>
        public AddNoiseDevice dlgAddNoiseDevice { set {m_cAddNoiseDeviceSource = value;} }

        #region WINDOW FORM EVENT HANDLERS
        /// <summary>
        /// Opening.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void xformModifierAddNoise_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;
            // Closes without showing the editor when there is nothing to edit. The return skips
            // ResetForm, which would otherwise copy from a null source.
            if (m_cAddNoiseDeviceSource == null) { Close();  return; }
            if (Datamap.IsNullOrEmpty(m_cAddNoiseDeviceSource.Datamap)) { Close(); return; }
            //
            ResetForm();
            SetControlsToProperties();
            //
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Shown.
        /// </summary>
        /// <remarks>Show after Load - form completely visible and set up.</remarks>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void xformModifierAddNoise_Shown(object sender, EventArgs e)
        {
            // Restores the cursor that was set to busy in the constructor and in Load.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Closed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void xformModifierAddNoise_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion

        #region BUTTON EVENT HANDLERS
        /// <summary>
        /// Button OK Click.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The local copy is written into the source only here. Reset reloads from the source
            // with the same Copy method called the other way round.
            m_cAddNoiseDeviceSource.Copy(m_cAddNoiseDeviceLocal);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Button Copy Click.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            // Reads the local device only. The flag mirrors the other button handlers.
            m_nDoBlockEvents = true;
            m_cAddNoiseDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Button Paste Click.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Replaces the local settings with clipboard content, then refreshes the controls so
            // they match. Events stay blocked so the refresh does not write back into the device.
            m_cAddNoiseDeviceLocal.FromClipboard();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Button Reset Click.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Discards all edits made since the form opened by reloading the caller's device.
            ResetForm();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Button Default Click.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Only the local copy takes default values. The caller's device stays unchanged unless
            // OK is clicked afterwards.
            m_cAddNoiseDeviceLocal.Default();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }
        #endregion

        #region GUI EVENT HANDLERS
        /// <summary>
        /// Track Bar Size Changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void trackBarControlSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // The track bar only holds whole values, so copying its value into the decimal spin
            // edit loses nothing.
            spinEditSize.Value = trackBarControlSize.Value;
            m_cAddNoiseDeviceLocal.Size = trackBarControlSize.Value;
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Spin Edit Size Changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void spinEditSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // Casting decimal to int truncates toward zero, so 3.7 becomes 3. The track bar and
            // the device both receive the truncated value, while the spin edit keeps what was
            // typed.
            trackBarControlSize.Value = (int)spinEditSize.Value;
            m_cAddNoiseDeviceLocal.Size = (int)spinEditSize.Value;
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Track Bar Strength Changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void trackBarControlStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            spinEditStrength.Value = trackBarControlStrength.Value;
            m_cAddNoiseDeviceLocal.Strength = trackBarControlStrength.Value;
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Spin Edit Strength Changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void spinEditStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // Truncates the same way as the size spin edit, so the device only ever gets whole
            // strengths.
            trackBarControlStrength.Value = (int)spinEditStrength.Value;
            m_cAddNoiseDeviceLocal.Strength = (int)spinEditStrength.Value;
            m_nDoBlockEvents = false;
        }
        #endregion

        #region CONTROL CONTEXT (R-T-Click / F1) HELP EVENT HANDLERS
        /// <summary>
        /// Button OK help requested.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="hlpevent">Event.</param>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The popup appears at the mouse position rather than at the control, so it also works
            // for F1.
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        /// <summary>
        /// Button Cancel help requested.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="hlpevent">Event.</param>
        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        /// <summary>
        /// Button Copy help requested.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="hlpevent">Event.</param>
        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
        }

        /// <summary>
        /// Button Paste help requested.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="hlpevent">Event.</param>
        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
        }

        /// <summary>
        /// Button Reset help requested.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="hlpevent">Event.</param>
        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }

        /// <summary>
        /// Button Default help requested.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="hlpevent">Event.</param>
        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }

        /// <summary>
        /// Track Bar Size help requested.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="hlpevent">Event.</param>
        private void trackBarControlSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSize, Resources.zFormModifierAddNoise_ContextHelp_Size, Cursor.Position);
        }

        /// <summary>
        /// Spin Edit Size help requested.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="hlpevent">Event.</param>
        private void spinEditSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSize, Resources.zFormModifierAddNoise_ContextHelp_Size, Cursor.Position);
        }

        /// <summary>
        /// Track Bar Strength help requested.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="hlpevent">Event.</param>
        private void trackBarControlStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlStrength, Resources.zFormModifierAddNoise_ContextHelp_Strength, Cursor.Position);
        }

        /// <summary>
        /// Spin Edit Strength help requested.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="hlpevent">Event.</param>
        private void spinEditStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditStrength, Resources.zFormModifierAddNoise_ContextHelp_Strength, Cursor.Position);
        }
        #endregion

        /// <summary>
        /// Needs a non-null source; Load closes the form before calling this when there is none.
        /// </summary>
        private void ResetForm()
        {
            m_cAddNoiseDeviceLocal.Copy(m_cAddNoiseDeviceSource);
        }

        /// <summary>
        ///  Display device properties in GUI controls.
        /// </summary>
        private void SetControlsToProperties()
        {
            // Callers set m_nDoBlockEvents first. Without that, each assignment here would fire a
            // ValueChanged handler that writes the value back into the local device. Device values
            // are expected to lie within the 1-10 and 1-100 ranges set in InitializeFormContent.
            trackBarControlSize.Value = m_cAddNoiseDeviceLocal.Size;
            spinEditSize.Value = m_cAddNoiseDeviceLocal.Size;
            //
            trackBarControlStrength.Value = m_cAddNoiseDeviceLocal.Strength;
            spinEditStrength.Value = m_cAddNoiseDeviceLocal.Strength;
            //
        }
    }
}
