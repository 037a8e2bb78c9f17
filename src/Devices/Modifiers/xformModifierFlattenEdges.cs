using System;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    partial class xformModifierFlattenEdges : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public xformModifierFlattenEdges()
        {
            // InitializeFormContent configures ranges, masks and list items on controls that only
            // exist once InitializeComponent has created them, so these two calls must stay in
            // this order.
            this.InitializeComponent();
            this.InitializeFormContent();
        }

        /// <summary>
        /// Initialize form content prior to it being displayed. Set start-up
        /// defaults for combo-box and static controls. Must be called after the
        /// controls are created.
        /// </summary>
        private void InitializeFormContent()
        {
            // The wait cursor set here is restored to the default only in the Shown handler, after
            // Load has finished.
            Cursor.Current = Cursors.AppStarting;
            // Setting control ranges and items can raise ValueChanged or SelectedIndexChanged; the
            // flag keeps those handlers from writing into the local device before the form is
            // loaded.
            this.m_nDoBlockEvents = true;

            // form properties
            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            DevExpressx.XtraFormx.SetAcceptCancelButtons(this,
                this.simpleButtonOK, this.simpleButtonCancel);
            DevExpressx.SimpleButtonx.DialogResult(this.simpleButtonOK,
                this.simpleButtonCancel);

            // track-bar controls
            DevExpressx.TrackBarControlx.MinimumMaximum(
                this.trackBarControlFeatherWidth, 0, 100);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlFeatherWidth);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlFeatherWidth);

            // spin-edit controls
            DevExpressx.SpinEditx.MinimumMaximum(this.spinEditFeatherWidth,
                Decimal.Zero, 100);
            DevExpressx.SpinEditx.FiringModeDefault(spinEditFeatherWidth);
            DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditFeatherWidth);

            // combobox controls
            DevExpressx.ComboBoxEditx.AddRange(this.comboBoxEditFillStyle,
                Modifier.FlattenEdges.FillStyleList);
            // The fill style index is cast straight to EFillStyle elsewhere, so the list order
            // must match the enum order and the text must not be typed over.
            DevExpressx.ComboBoxEditx.DisableTextEditor(this.comboBoxEditFillStyle);

            // track-bar controls
            DevExpressx.TrackBarControlx.MinimumMaximum(
                this.trackBarControlCustomFillValue,
                HMES.WinForms.TrackBarx.DatamapToTrackBar(0f),
                HMES.WinForms.TrackBarx.DatamapToTrackBar(100f));
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlCustomFillValue);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlCustomFillValue);

            // spin-edit controls
            DevExpressx.SpinEditx.MinimumMaximum(this.spinEditCustomFillValue,
                Decimal.Zero, 100);
            DevExpressx.SpinEditx.FiringModeDefault(spinEditCustomFillValue);
            DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(
                this.spinEditCustomFillValue);

            this.toolTipMain.SetToolTip(labelControlFillValue,
                Properties.Resources.zFormModifierFlattenEdges_ContextHelp_CustomFillValue);

            // Event blocking is released here because Load sets it again before filling the
            // controls from the device.
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Setter to set the FlattenEdgesDevice object. This method
        /// must be called before the form is shown.
        /// </summary>
        public FlattenEdgesDevice dlgFlattenEdgesDevice
        { set { this.m_cFlattenEdgesDeviceSource = value; } }
        /// <summary>
        /// Source device supplied by the caller; it is written only when OK is clicked, and all
        /// edits go to the local copy until then.
        /// </summary>
        private FlattenEdgesDevice m_cFlattenEdgesDeviceSource = null;

        /// <summary>
        /// Called immediately before the form is first displayed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xformModifierFlattenEdges_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            this.m_nDoBlockEvents = true;

            // Without a source device or a datamap there is nothing to edit, and ShowFillValue
            // would read the source's datamap, so the form closes before any control is filled.
            if (this.m_cFlattenEdgesDeviceSource == null)
            {
                this.Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(this.m_cFlattenEdgesDeviceSource.Datamap))
            {
                this.Close();
                return;
            }

            // The edge width range depends on the datamap, so it can only be set here, after the
            // source device is known, and not in the constructor.
            int nMaximum = Modifier.FlattenEdges.GetEdgeWidthMaximum(
                this.m_cFlattenEdgesDeviceSource.Datamap);

            // Edge width starts at 1 on both controls; the two ranges must stay equal or syncing
            // one control to the other could set a value outside the other's range.
            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlEdgeWidth,
                1, nMaximum);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlEdgeWidth);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlEdgeWidth);

            DevExpressx.SpinEditx.MinimumMaximum(this.spinEditEdgeWidth, 1,
                nMaximum);
            DevExpressx.SpinEditx.FiringModeDefault(this.spinEditEdgeWidth);
            DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditEdgeWidth);

            // ResetForm must run before SetControlsToProperties so the controls show the source
            // device's settings rather than the local device's defaults.
            this.ResetForm();
            this.SetControlsToProperties();

            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Called when the form is shown.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xformModifierFlattenEdges_Shown(object sender, EventArgs e)
        {
            // Ends the AppStarting cursor set in the constructor and in Load.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Button OK click event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Copies the edited local settings into the caller's device only on OK; Cancel closes
            // without touching the source.
            this.m_cFlattenEdgesDeviceSource.Copy(this.m_cFlattenEdgesDeviceLocal);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Button Copy click event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            // Copying to the clipboard changes no control, so the flag is set only for symmetry
            // with the other buttons.
            this.m_nDoBlockEvents = true;

            this.m_cFlattenEdgesDeviceLocal.ToClipboard();

            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Button Paste click event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            this.m_nDoBlockEvents = true;

            this.m_cFlattenEdgesDeviceLocal.FromClipboard();
            // After a paste the local device holds new values, so the controls are refreshed while
            // events are blocked to stop them writing the values back.
            this.SetControlsToProperties();

            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Button Reset click event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            this.m_nDoBlockEvents = true;

            // Reset discards the edits by copying the source device over the local one again.
            this.ResetForm();
            this.SetControlsToProperties();

            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Button Default click event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            this.m_nDoBlockEvents = true;

            // Default replaces the local settings with the device defaults, leaving the source
            // unchanged until OK.
            this.m_cFlattenEdgesDeviceLocal.Default();
            this.SetControlsToProperties();

            this.m_nDoBlockEvents = false;
        }

        #region IFlattenEdgesForm
        /// <summary>
        /// TrackBarControl Edge Width control ValueChanged event handler.
        /// called when the track-bar has a value change. Update width associated
        /// spin-edit control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackBarControlEdgeWidth_ValueChanged(object sender, EventArgs e)
        {
            // Each paired control handler sets the flag before updating its partner, so the
            // partner's ValueChanged returns at once instead of echoing back.
            if (this.m_nDoBlockEvents)
                return;

            this.m_nDoBlockEvents = true;

            this.m_cFlattenEdgesDeviceLocal.EdgeWidth =
                this.trackBarControlEdgeWidth.Value;
            this.spinEditEdgeWidth.Value = this.trackBarControlEdgeWidth.Value;

            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// SpinEditControl Edge Width control ValueChanged event handler.
        /// called when the spin-edit has a value change. Update width associated
        /// track-bar control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spinEditEdgeWidth_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
                return;

            this.m_nDoBlockEvents = true;

            // Spin-edit values are decimal; the cast to int truncates any fraction, so 12.7
            // becomes 12.
            this.m_cFlattenEdgesDeviceLocal.EdgeWidth = (int)this.spinEditEdgeWidth.Value;
            this.trackBarControlEdgeWidth.Value = (int)this.spinEditEdgeWidth.Value;

            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// TrackBarControl Feather Width control ValueChanged event handler.
        /// called when the track-bar has a value change. Update width associated
        /// spin-edit control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackBarControlFeatherWidth_ValueChanged(object sender,
            EventArgs e)
        {
            if (this.m_nDoBlockEvents)
                return;

            this.m_nDoBlockEvents = true;

            this.m_cFlattenEdgesDeviceLocal.FeatherWidth =
                this.trackBarControlFeatherWidth.Value;
            this.spinEditFeatherWidth.Value = this.trackBarControlFeatherWidth.Value;

            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// SpinEditControl Feather Width control ValueChanged event handler.
        /// called when the spin-edit has a value change. Update width associated
        /// track-bar control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spinEditFeatherWidth_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
                return;

            this.m_nDoBlockEvents = true;

            this.m_cFlattenEdgesDeviceLocal.FeatherWidth =
                (int)this.spinEditFeatherWidth.Value;
            this.trackBarControlFeatherWidth.Value = (int)this.spinEditFeatherWidth.Value;

            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// ComboBoxEdit Fill Style control SelectedIndexChanged event handler.
        /// called when the combobox has a value change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxEditFillStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler has no block check, so it also runs while SetControlsToProperties sets
            // the index and while InitializeFormContent fills the list, writing FillStyle and
            // refreshing the displayed fill value each time.
            this.m_cFlattenEdgesDeviceLocal.FillStyle =
                (Modifier.FlattenEdges.EFillStyle)this.comboBoxEditFillStyle.SelectedIndex;
            this.ShowFillValue();
        }

        /// <summary>
        /// TrackBarControl Custom Fill Value control ValueChanged event handler.
        /// Called when the track-bar has a value change. Update the associated
        /// spin-edit control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackBarControlCustomFillValue_ValueChanged(object sender,
            EventArgs e)
        {
            if (this.m_nDoBlockEvents)
                return;

            this.m_nDoBlockEvents = true;

            // The track-bar value is converted back to datamap units before it is stored, so the
            // spin-edit and the device both hold the datamap value.
            float fCustomDatamapValue = HMES.WinForms.TrackBarx.TrackBarToDatamap(
                this.trackBarControlCustomFillValue.Value);
            this.m_cFlattenEdgesDeviceLocal.CustomFillValue = fCustomDatamapValue;
            this.spinEditCustomFillValue.Value = (Decimal)fCustomDatamapValue;

            this.ShowFillValue();

            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// SpinEditControl Custom Fill Value control ValueChanged event handler.
        /// Called when the spin-edit has a value change. Update the associated
        /// track-bar control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spinEditCustomFillValue_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
                return;

            this.m_nDoBlockEvents = true;

            float fCustomDatamapValue = (float)this.spinEditCustomFillValue.Value;
            this.m_cFlattenEdgesDeviceLocal.CustomFillValue = fCustomDatamapValue;
            // The reverse conversion keeps the track-bar in its own units for the value typed into
            // the spin-edit.
            this.trackBarControlCustomFillValue.Value =
                HMES.WinForms.TrackBarx.DatamapToTrackBar(fCustomDatamapValue);

            this.ShowFillValue();

            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Shared re-entry guard for all paired control handlers and bulk control updates; every
        /// path that sets it true must set it false again.
        /// </summary>
        private bool m_nDoBlockEvents = false;
        private FlattenEdgesDevice m_cFlattenEdgesDeviceLocal =
            new FlattenEdgesDevice();
        /// <summary>
        /// Used only to compute the displayed fill value; it holds no dialog settings.
        /// </summary>
        private Modifier.FlattenEdges m_cFlattenEdges = new Modifier.FlattenEdges();
        #endregion IFlattenEdgesForm

        #region Help Request Methods
        /// <summary>
        /// Button OK control HelpRequested event handler. Called when the context
        /// sensitive help button is clicked, then the control is clicked.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK,
                Cursor.Position);
        }

        /// <summary>
        /// Button Cancel control HelpRequested event handler. Called when the context
        /// sensitive help button is clicked, then the control is clicked.
        /// </summary>
        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel,
                Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        /// <summary>
        /// Button Copy control HelpRequested event handler. Called when the context
        /// sensitive help button is clicked, then the control is clicked.
        /// </summary>
        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy,
                Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
        }

        /// <summary>
        /// Button Paste control HelpRequested event handler. Called when the context
        /// sensitive help button is clicked, then the control is clicked.
        /// </summary>
        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste,
                Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
        }

        /// <summary>
        /// Button Reset control HelpRequested event handler. Called when the context
        /// sensitive help button is clicked, then the control is clicked.
        /// </summary>
        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset,
                Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }

        /// <summary>
        /// Button Default control HelpRequested event handler. Called when the context
        /// sensitive help button is clicked, then the control is clicked.
        /// </summary>
        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault,
                Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }

        /// <summary>
        /// TrackBarControlEdgeWidth control HelpRequested event handler. called when the
        /// context-sensitive help button is clicked, then the control is clicked.
        /// </summary>
        private void trackBarControlEdgeWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlEdgeWidth,
                Properties.Resources.zFormModifierFlattenEdges_ContextHelp_EdgeWidth,
                Cursor.Position);
        }

        /// <summary>
        /// SpinEditControlEdgeWidth control HelpRequested event handler. called when the
        /// context-sensitive help button is clicked, then the control is clicked.
        /// </summary>
        private void spinEditEdgeWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditEdgeWidth,
                Properties.Resources.zFormModifierFlattenEdges_ContextHelp_EdgeWidth,
                Cursor.Position);
        }

        /// <summary>
        /// TrackBarControlFeatherWidth control HelpRequested event handler. called when the
        /// context-sensitive help button is clicked, then the control is clicked.
        /// </summary>
        private void trackBarControlFeatherWidth_HelpRequested(object sender,
            HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlFeatherWidth,
                Properties.Resources.zFormModifierFlattenEdges_ContextHelp_FeatherWidth,
                Cursor.Position);
        }

        /// <summary>
        /// SpinEditControlFeatherWidth control HelpRequested event handler. called when the
        /// context-sensitive help button is clicked, then the control is clicked.
        /// </summary>
        private void spinEditFeatherWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditFeatherWidth,
                Properties.Resources.zFormModifierFlattenEdges_ContextHelp_FeatherWidth,
                Cursor.Position);
        }

        /// <summary>
        /// ComboBoxEdit Fill Style control HelpRequested event handler. called when the
        /// context-sensitive help button is clicked, then the control is clicked.
        /// </summary>
        private void comboBoxEditFillStyle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.comboBoxEditFillStyle,
                Properties.Resources.zFormModifierFlattenEdges_ContextHelp_FillStyle,
                Cursor.Position);
        }

        /// <summary>
        /// TrackBarControl Custom Fill Value control HelpRequested event handler.
        /// Called when the context-sensitive help button is clicked, then the control is clicked.
        /// </summary>
        private void trackBarControlCustomFillValue_HelpRequested(object sender,
            HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlCustomFillValue,
                Properties.Resources.zFormModifierFlattenEdges_ContextHelp_CustomFillValue,
                Cursor.Position);
        }

        /// <summary>
        /// SpinEditControl Custom Fill Value control HelpRequested event handler.
        /// Called when the context-sensitive help button is clicked, then the control is clicked.
        /// </summary>
        private void spinEditCustomFillValue_HelpRequested(object sender,
            HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditCustomFillValue,
                Properties.Resources.zFormModifierFlattenEdges_ContextHelp_CustomFillValue,
                Cursor.Position);
        }
        #endregion Help Request Methods

        #region Private Methods
        private void ResetForm()
        {
            // Copy reads from the source device, so this must not run before the source has been
            // checked for null in Load.
            this.m_cFlattenEdgesDeviceLocal.Copy(this.m_cFlattenEdgesDeviceSource);
        }

        private void SetControlsToProperties()
        {
            // Each pair is set from the device, not from each other; callers block events so these
            // assignments do not write back into the device.
            this.trackBarControlEdgeWidth.Value = this.m_cFlattenEdgesDeviceLocal.EdgeWidth;
            this.spinEditEdgeWidth.Value = this.m_cFlattenEdgesDeviceLocal.EdgeWidth;

            this.trackBarControlFeatherWidth.Value =
                this.m_cFlattenEdgesDeviceLocal.FeatherWidth;
            this.spinEditFeatherWidth.Value = this.m_cFlattenEdgesDeviceLocal.FeatherWidth;

            // The enum value is used as the combo index, relying on the list order set in
            // InitializeFormContent.
            this.comboBoxEditFillStyle.SelectedIndex =
                (int)this.m_cFlattenEdgesDeviceLocal.FillStyle;

            this.trackBarControlCustomFillValue.Value =
                HMES.WinForms.TrackBarx.DatamapToTrackBar(
                    this.m_cFlattenEdgesDeviceLocal.CustomFillValue);
            this.spinEditCustomFillValue.Value =
                (Decimal)this.m_cFlattenEdgesDeviceLocal.CustomFillValue;
            this.ShowFillValue();
        }

        /// <summary>
        /// Calculate the fill value based on the datamap, fill style and custom
        /// fill value, then display the computed fill value. Called when the
        /// fill style or custom fill value changes.
        /// </summary>
        private void ShowFillValue()
        {
            // The fill value may depend on the datamap as well as the style, so it is computed
            // from the source device's datamap and the local style and custom value, then
            // formatted with the preference's decimal places.
            this.labelControlFillValue.Text =
                Settings.Preferences.AccuracyDecimalPlacesFormatValue(
                    this.m_cFlattenEdges.GetFillStyleFillValue(
                        this.m_cFlattenEdgesDeviceSource.Datamap,
                        this.m_cFlattenEdgesDeviceLocal.FillStyle,
                        this.m_cFlattenEdgesDeviceLocal.CustomFillValue));
        }
        #endregion Private Methods
    }
}
