/*
 * Edits the Find, Variance and Replace values of a ReplaceDevice through pairs of track bars and
 * spin editors. The caller assigns the device through dlgReplaceDevice before showing the form;
 * Load copies it into a private working copy and fills the controls from that copy. Every edit,
 * paste, reset or default changes only the working copy, and OK alone copies it back into the
 * caller's device. The shared flag m_nDoBlockEvents is raised whenever code itself sets control
 * values, so the paired ValueChanged handlers do not feed each other or write back half-updated
 * values.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal partial class xformModifierReplace : XtraForm
    {
        /// <summary>
        /// Device supplied by the caller; it is written only when OK is clicked, and a null value
        /// makes Load close the form.
        /// </summary>
        private ReplaceDevice m_cReplaceDeviceSource = null;
        /// <summary>
        /// Working copy that holds all pending edits, so Cancel leaves the caller's device
        /// untouched.
        /// </summary>
        private ReplaceDevice m_cReplaceDeviceLocal = new ReplaceDevice();
        /// <summary>
        /// Guard flag: while true, every ValueChanged handler returns at once without touching the
        /// working copy.
        /// </summary>
        private bool m_nDoBlockEvents = false;

        public xformModifierReplace()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it configures the controls that
            // InitializeComponent creates.
            InitializeFormContent();
        }

        //- Method ---------------------------------------------------------------
        // Name : InitializeFormContent
        // Role : Initialize the form content
        //-----------------------------------------------------------------------
        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;
            // Any ValueChanged raised while ranges are applied is ignored, since no device has
            // been loaded yet.
            m_nDoBlockEvents = true;

            //---- help
            this.SetFixedDialogHelpProperties();
            this.SetAcceptCancelButtons(this.simpleButtonOK, this.simpleButtonCancel);

            //---- buttons
            this.simpleButtonOK.DialogResult(this.simpleButtonCancel);

            //---- trackbars
            this.trackBarControlFind.MinimumMaximum(0, 100);
            // Each track bar covers integers 0 to 100, while the matching spin editor covers
            // decimals 0 to 100 with fixed decimal places, so the spin editor can hold fractions
            // that the track bar cannot show.
            this.trackBarControlFind.LargeChange();
            this.trackBarControlFind.TickFrequency();

            this.spinEditFind.MinimumMaximum(0M, 100M);
            this.spinEditFind.FiringModeDefault();
            this.spinEditFind.MaskNumericFixedSettingsAccuracyDecimalPlaces();

            this.trackBarControlVariance.MinimumMaximum(0, 100);
            this.trackBarControlVariance.LargeChange();
            this.trackBarControlVariance.TickFrequency();

            this.spinEditVariance.MinimumMaximum(0M, 100M);
            this.spinEditVariance.FiringModeDefault();
            this.spinEditVariance.MaskNumericFixedSettingsAccuracyDecimalPlaces();

            this.trackBarControlReplace.MinimumMaximum(0, 100);
            this.trackBarControlReplace.LargeChange();
            this.trackBarControlReplace.TickFrequency();

            this.spinEditReplace.MinimumMaximum(0M, 100M);
            this.spinEditReplace.FiringModeDefault();
            this.spinEditReplace.MaskNumericFixedSettingsAccuracyDecimalPlaces();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Write-only; it has to be set before the form is shown, because Load reads it.
        /// </summary>
        public ReplaceDevice dlgReplaceDevice
        {
            set
            {
                m_cReplaceDeviceSource = value;
            }
        }

        private void formModifierReplace_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;

            // With no device or an empty datamap the form closes during Load, leaving the controls
            // unfilled.
            if (m_cReplaceDeviceSource == null)
            {
                this.Close();
                return;
            }
            if (Datamap.IsNullOrEmpty(m_cReplaceDeviceSource.Datamap))
            {
                this.Close();
                return;
            }

            // The order matters: the working copy must be refreshed from the source before the
            // controls are filled from it.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void formModifierReplace_Shown(object sender, EventArgs e)
        {
            // Restores the cursor that Load switched to the busy shape.
            Cursor.Current = Cursors.Default;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The flag is not lowered again because the form closes; no later change event can
            // alter the working copy.
            m_nDoBlockEvents = true;

            // Reads the spin editors rather than the track bars, so fractional values such as 12.5
            // survive, then copies the working copy into the caller's device.
            GetPropertiesFromControls();
            m_cReplaceDeviceSource.Copy(m_cReplaceDeviceLocal);

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Only the working copy is serialised; the controls stay unchanged.
            m_cReplaceDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // The pasted values replace the working copy, and refreshing the controls under the
            // guard keeps the handlers from writing the values back.
            m_cReplaceDeviceLocal.FromClipboard();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Discards all pending edits by copying the caller's device into the working copy
            // again.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Restores the device defaults in the working copy only; the caller sees them only
            // after OK.
            m_cReplaceDeviceLocal.Default();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlFind_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;

            // The integer slider value goes straight into the working copy and is mirrored to the
            // spin editor, so a slider at 42 gives Find 42 and a spin value of 42.
            m_cReplaceDeviceLocal.Find = trackBarControlFind.Value;
            spinEditFind.Value = trackBarControlFind.Value;

            m_nDoBlockEvents = false;
        }

        private void spinEditFind_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;

            // The spin editor keeps full precision while the track bar gets a truncated value:
            // 12.7 stores Find 12.7 and moves the slider to 12.
            m_cReplaceDeviceLocal.Find = (float)spinEditFind.Value;
            trackBarControlFind.Value = (int)spinEditFind.Value;

            m_nDoBlockEvents = false;
        }

        private void trackBarControlVariance_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;

            // Same slider-to-spin mirroring as for Find, applied to Variance.
            m_cReplaceDeviceLocal.Variance = trackBarControlVariance.Value;
            spinEditVariance.Value = trackBarControlVariance.Value;

            m_nDoBlockEvents = false;
        }

        private void spinEditVariance_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;

            // Same spin-to-slider mirroring as for Find; the fraction is kept in Variance and
            // dropped on the slider.
            m_cReplaceDeviceLocal.Variance = (float)spinEditVariance.Value;
            trackBarControlVariance.Value = (int)spinEditVariance.Value;

            m_nDoBlockEvents = false;
        }

        private void trackBarControlReplace_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;

            // Same slider-to-spin mirroring as for Find, applied to Replace.
            m_cReplaceDeviceLocal.Replace = trackBarControlReplace.Value;
            spinEditReplace.Value = trackBarControlReplace.Value;

            m_nDoBlockEvents = false;
        }

        private void spinEditReplace_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;

            // Same spin-to-slider mirroring as for Find; the fraction is kept in Replace and
            // dropped on the slider.
            m_cReplaceDeviceLocal.Replace = (float)spinEditReplace.Value;
            trackBarControlReplace.Value = (int)spinEditReplace.Value;

            m_nDoBlockEvents = false;
        }

        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each help handler shows a resource string as a popup at the mouse position; a track
            // bar and its spin editor share the same text.
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
        }

        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
        }

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }

        private void trackBarControlFind_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlFind, Properties.Resources.zFormModifierReplace_ContextHelp_Find, Cursor.Position);
        }

        private void spinEditFind_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditFind, Properties.Resources.zFormModifierReplace_ContextHelp_Find, Cursor.Position);
        }

        private void trackBarControlVariance_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlVariance, Properties.Resources.zFormModifierReplace_ContextHelp_Variance, Cursor.Position);
        }

        private void spinEditVariance_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditVariance, Properties.Resources.zFormModifierReplace_ContextHelp_Variance, Cursor.Position);
        }

        private void trackBarControlReplace_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlReplace, Properties.Resources.zFormModifierReplace_ContextHelp_Replace, Cursor.Position);
        }

        private void spinEditReplace_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditReplace, Properties.Resources.zFormModifierReplace_ContextHelp_Replace, Cursor.Position);
        }

        //- Method ---------------------------------------------------------------
        // Name : ResetForm
        // Role : Reset the form
        //-----------------------------------------------------------------------
        private void ResetForm()
        {
            // Overwrites the working copy with the caller's device; the caller's device itself is
            // not modified here.
            m_cReplaceDeviceLocal.Copy(m_cReplaceDeviceSource);
        }

        //- Method ---------------------------------------------------------------
        // Name : SetControlsToProperties
        // Role : Set the form controls from the local properties
        //-----------------------------------------------------------------------
        private void SetControlsToProperties()
        {
            // Every caller runs this with the guard raised, so setting these values fires no
            // handler; each track bar gets the truncated integer and each spin editor gets the
            // exact value.
            trackBarControlFind.Value = (int)m_cReplaceDeviceLocal.Find;
            spinEditFind.Value = (decimal)m_cReplaceDeviceLocal.Find;

            trackBarControlVariance.Value = (int)m_cReplaceDeviceLocal.Variance;
            spinEditVariance.Value = (decimal)m_cReplaceDeviceLocal.Variance;

            trackBarControlReplace.Value = (int)m_cReplaceDeviceLocal.Replace;
            spinEditReplace.Value = (decimal)m_cReplaceDeviceLocal.Replace;
        }

        //- Method ---------------------------------------------------------------
        // Name : GetPropertiesFromControls
        // Role : Get the local properties from the form controls
        //-----------------------------------------------------------------------
        private void GetPropertiesFromControls()
        {
            // The spin editors are treated as authoritative because they keep the decimals that
            // the track bars truncate.
            m_cReplaceDeviceLocal.Find = (float)spinEditFind.Value;
            m_cReplaceDeviceLocal.Variance = (float)spinEditVariance.Value;
            m_cReplaceDeviceLocal.Replace = (float)spinEditReplace.Value;
        }

    }
}
