/*
 * Edits the settings of an uphill weightmap device in a dialog, previews the resulting mask, and
 * can save that mask to a file. The caller passes the device through dlgUphillDevice before
 * showing the form. Load checks that device, copies it into a private working copy and fills the
 * controls from that copy. Each trackbar, spin box, combo box and check box writes its value into
 * the working copy, mirrors it to its partner control and may start a preview build. Builds run
 * Execute on a BackgroundWorker one at a time, and a request made during a build is replayed once
 * when it finishes. The source device only receives the edits when the Close button is clicked.
 */
using DevExpress.XtraEditors;

using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

using System;
using System.ComponentModel;
using System.Windows.Forms;



namespace QUAMERA.HMES.Devices.Weightmap
{
    using Common = QUAMERA.HMES.FileFormats.Common;
    /// <summary>
    /// Holds two device objects: the source passed in by the caller, and a local working copy that
    /// all edits, preview builds and saves act on.
    /// </summary>
    internal class xformExtractorUphill : XtraForm
    {
        #region Fields

        /// <summary>
        /// Index of the button the designer creates on buttonEditFilespec;
        /// buttonEditFilespec_ButtonClick treats it as Save As.
        /// </summary>
        private const int EDITORBUTTONINDEX_ELLIPSES = 0;
        /// <summary>
        /// Index of the second button, which AddButtonDisk in InitializeFormContent appends after
        /// the designer's button; it saves to the last path used.
        /// </summary>
        private const int EDITORBUTTONINDEX_DISK = 1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private xUCPreviewMask xucPreviewMaskMain;

        /// <summary>
        /// Working copy of the device. Controls, preview builds and saves all use it, so edits
        /// never touch the source until Close copies them back.
        /// </summary>
        private UphillDevice m_cUphillDeviceLocal = new UphillDevice();
        /// <summary>
        /// Set through dlgUphillDevice. It must be non-null, with a non-empty Datamap and
        /// ResultMaskA, by the time Load runs, or the form closes itself.
        /// </summary>
        private UphillDevice m_cUphillDeviceSource;

        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Guard flag for reentrancy. It is true while code sets control values, so the
        /// ValueChanged and CheckedChanged handlers return at once instead of echoing between
        /// paired controls and starting extra builds.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// Set by the Preview button so that the completion handler gives focus back to that button
        /// after SetInterfaceEnabled has disabled it and enabled it again.
        /// </summary>
        private bool m_nDoBuildWithPreviewButton;
        private LabelControl labelControlExposureIntensity;
        private LabelControl labelControlExposureContrast;
        private GroupControl groupControlParameters;
        private CheckEdit checkEditUphillInvert;
        private SpinEdit spinEditExposureIntensity;
        private TrackBarControl trackBarControlExposureIntensity;
        private SpinEdit spinEditExposureContrast;
        private TrackBarControl trackBarControlExposureContrast;
        private SpinEdit spinEditExposureBrightness;
        private TrackBarControl trackBarControlExposureBrightness;
        private GroupControl groupControlSmooth;
        private SpinEdit spinEditSmoothStrength;
        private ComboBoxEdit comboBoxEditSmoothSize;
        private TrackBarControl trackBarControlSmoothStrength;
        private TrackBarControl trackBarControlSmoothSize;
        private CheckEdit checkEditSmoothBypass;
        private LabelControl labelControlSmoothStrength;
        private LabelControl labelControlSmoothSize;
        private GroupControl groupControlFileOutput;
        private ButtonEdit buttonEditFilespec;
        private LabelControl labelControlFileName;
        /// <summary>
        /// DoWork runs the device build away from the UI thread, and RunWorkerCompleted runs back
        /// on the UI thread. Its handlers are attached in InitializeFormContent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_backgroundWorker = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// True from the moment DrawPreview starts the worker until RunWorkerCompleted finishes.
        /// DrawPreview checks it to queue a request, and FormClosing checks it to refuse to close.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Records that at least one preview was requested during a running build. Several such
        /// requests collapse into one rebuild when the build completes.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;

        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControlBuild;
        private ComboBoxEdit comboBoxEditFileFormat;
        private LabelControl labelControlFileFormat;

        /// <summary>
        /// Path of the most recent save. A null or empty value makes the disk button fall back to
        /// Save As. MaskSaveAs clears it before it asks for a new path.
        /// </summary>
        private string m_zMaskFilespec;
        private LabelControl labelControlExposureBrightness;
        private ComboBoxEdit comboBoxEditFileAlpha;
        private LabelControl labelControlFileAlpha;

        #endregion


        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because InitializeFormContent sets ranges, lists and
        /// handlers on the controls that InitializeComponent creates.
        /// </summary>
        public xformExtractorUphill()
        {
            this.InitializeComponent();
            this.InitializeFormContent();

            return;
        }

        /// <summary>
        /// Write-only. It stores the reference the caller passes, and simpleButtonClose_Click later
        /// copies the edits into that same object.
        /// </summary>
        public UphillDevice dlgUphillDevice
        {
            set
            {
                this.m_cUphillDeviceSource = value;

                return;
            }
        }


        #endregion


        #region Event Handling

        /// <summary>
        /// Events stay blocked for the whole setup, so that filling the controls does not trigger
        /// handlers or start builds before the form is shown. If any check fails, the method closes
        /// the form and returns early.
        /// </summary>
        private void xformExtractorUphill_Load(object sender, EventArgs e)
        {
            this.m_nDoBlockEvents = true;

            if (this.m_cUphillDeviceSource == null) { this.Close(); return; }
            if (Datamap.IsNullOrEmpty(this.m_cUphillDeviceSource.Datamap)) { this.Close(); return; }
            if (Datamap.IsNullOrEmpty(this.m_cUphillDeviceSource.ResultMaskA)) { this.Close(); return; }

            // The preview control is bound to the source's maps before ResetForm copies the source
            // into the working copy.
            this.xucPreviewMaskMain.Initialize(this.m_cUphillDeviceSource.Datamap, this.m_cUphillDeviceSource.ResultMaskA);
            this.xucPreviewMaskMain.SetPopsCaption(this.m_cUphillDeviceSource.SIMDCount, this.m_cUphillDeviceSource.ThreadCount);

            // ResetForm must come first, because SetControlsToProperties reads from the working
            // copy, which starts out as a fresh UphillDevice until the source is copied into it.
            this.ResetForm();
            this.SetControlsToProperties();

            this.m_nDoBlockEvents = false;

            return;
        }

        /// <summary>
        /// The first build starts here rather than in Load, so the window is already visible.
        /// DrawPreview only starts the worker, so this handler returns at once.
        /// </summary>
        private void xformExtractorUphill_Shown(object sender, EventArgs e)
        {
            this.DrawPreview();

            this.xucPreviewMaskMain.PreviewMaskPanel.Focus();

            // Resets the AppStarting cursor that InitializeFormContent set.
            Cursor.Current = Cursors.Default;

            return;
        }

        /// <summary>
        /// Keeps the form open while a preview build runs, because both the worker and its
        /// completion handler use the preview control and the device.
        /// </summary>
        private void xformExtractorUphill_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }

            return;
        }

        /// <summary>
        /// The worker is not added to the components container, so Dispose(bool) would not release
        /// it; it is disposed here once the form has closed.
        /// </summary>
        private void xformExtractorUphill_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.m_backgroundWorker.Dispose();

            return;
        }

        /// <summary>
        /// F5 always starts a build, even when real-time preview is off. Setting Handled stops the
        /// key from being processed any further.
        /// </summary>
        private void xformExtractorUphill_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F5:
                    this.DrawPreview();

                    e.Handled = true;

                    break;
            }

            return;
        }

        /// <summary>
        /// This is the only path that writes edits back to the source device. The control values
        /// are first read into the working copy, and then the whole working copy is copied into the
        /// source.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.m_nDoBlockEvents = true;

            this.GetPropertiesFromControls();
            this.m_cUphillDeviceSource.Copy(this.m_cUphillDeviceLocal);

            this.Close();

            return;
        }

        /// <summary>
        /// Builds even when real-time preview is off. The flag makes the completion handler give
        /// focus back to this button.
        /// </summary>
        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            this.m_nDoBuildWithPreviewButton = true;
            this.DrawPreview();

            return;
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            this.m_nDoBlockEvents = true;

            this.m_cUphillDeviceLocal.ToClipboard();

            this.m_nDoBlockEvents = false;

            return;
        }

        /// <summary>
        /// Events are blocked while the pasted values are pushed into the controls, so the explicit
        /// DrawPreview below is the only build, instead of one build per changed control.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            this.m_nDoBlockEvents = true;

            this.m_cUphillDeviceLocal.FromClipboard();
            this.SetControlsToProperties();
            this.DrawPreview();

            this.m_nDoBlockEvents = false;

            return;
        }

        /// <summary>
        /// Throws away all edits by copying the source into the working copy again, then refreshes
        /// the controls and the preview with events blocked.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            this.m_nDoBlockEvents = true;

            this.ResetForm();
            this.SetControlsToProperties();
            this.DrawPreview();

            this.m_nDoBlockEvents = false;

            return;
        }

        /// <summary>
        /// Restores the working copy's own defaults. The source keeps its values unless Close is
        /// clicked afterwards.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            this.m_nDoBlockEvents = true;

            this.m_cUphillDeviceLocal.Default();
            this.SetControlsToProperties();
            this.DrawPreview();

            this.m_nDoBlockEvents = false;

            return;
        }

        /// <summary>
        /// Same pattern as every paired handler: leave if events are blocked, block them, mirror
        /// the value to the partner control, store it in the working copy, maybe rebuild, and
        /// unblock. For example, dragging to 25 sets the spin box to 25 and Brightness to 25 and
        /// causes one RealtimePreview. Without the block, the spin box handler would fire and
        /// trigger a second build.
        /// </summary>
        private void trackBarControlExposureBrightness_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents == true) { return; }

            this.m_nDoBlockEvents = true;

            this.spinEditExposureBrightness.Value = this.trackBarControlExposureBrightness.Value;

            this.m_cUphillDeviceLocal.Brightness = this.trackBarControlExposureBrightness.Value;

            this.RealtimePreview();

            this.m_nDoBlockEvents = false;

            return;
        }

        /// <summary>
        /// The (int) cast drops any fractional part of the decimal, so 12.7 is stored as 12. The
        /// spin box and the trackbar share the range −100 to 100 that InitializeFormContent sets.
        /// </summary>
        private void spinEditExposureBrightness_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents == true) { return; }

            this.m_nDoBlockEvents = true;

            this.trackBarControlExposureBrightness.Value = (int)this.spinEditExposureBrightness.Value;

            this.m_cUphillDeviceLocal.Brightness = (int)this.spinEditExposureBrightness.Value;

            this.RealtimePreview();

            this.m_nDoBlockEvents = false;

            return;
        }

        /// <summary>
        /// Contrast mirrors into its spin box, using the same range of −100 to 100 and the same
        /// guard pattern as brightness.
        /// </summary>
        private void trackBarControlExposureContrast_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents == true) { return; }

            this.m_nDoBlockEvents = true;

            this.spinEditExposureContrast.Value = this.trackBarControlExposureContrast.Value;

            this.m_cUphillDeviceLocal.Contrast = this.trackBarControlExposureContrast.Value;

            this.RealtimePreview();

            this.m_nDoBlockEvents = false;

            return;
        }

        /// <summary>
        /// The decimal is truncated to int before it goes to the trackbar and the device.
        /// </summary>
        private void spinEditExposureContrast_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents == true) { return; }

            this.m_nDoBlockEvents = true;

            this.trackBarControlExposureContrast.Value = (int)this.spinEditExposureContrast.Value;

            this.m_cUphillDeviceLocal.Contrast = (int)this.spinEditExposureContrast.Value;

            this.RealtimePreview();

            this.m_nDoBlockEvents = false;

            return;
        }

        /// <summary>
        /// Intensity uses a wider range, −100 to 500, on both the trackbar and the spin box.
        /// </summary>
        private void trackBarControlExposureIntensity_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents == true) { return; }

            this.m_nDoBlockEvents = true;

            this.spinEditExposureIntensity.Value = this.trackBarControlExposureIntensity.Value;

            this.m_cUphillDeviceLocal.Intensity = this.trackBarControlExposureIntensity.Value;

            this.RealtimePreview();

            this.m_nDoBlockEvents = false;

            return;
        }

        private void spinEditExposureIntensity_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents == true) { return; }

            this.m_nDoBlockEvents = true;

            this.trackBarControlExposureIntensity.Value = (int)this.spinEditExposureIntensity.Value;

            this.m_cUphillDeviceLocal.Intensity = (int)this.spinEditExposureIntensity.Value;

            this.RealtimePreview();

            this.m_nDoBlockEvents = false;

            return;
        }

        /// <summary>
        /// The check box has no partner control, so the block here only keeps the preview rebuild
        /// from nesting other handlers.
        /// </summary>
        private void checkEditUphillInvert_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents == true) { return; }

            this.m_nDoBlockEvents = true;

            this.m_cUphillDeviceLocal.DoInvert = this.checkEditUphillInvert.Checked;

            this.RealtimePreview();

            this.m_nDoBlockEvents = false;

            return;
        }

        /// <summary>
        /// Stores the bypass flag. The size and strength values are kept whatever the flag's state.
        /// </summary>
        private void checkEditSmoothBypass_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents == true) { return; }

            this.m_nDoBlockEvents = true;

            this.m_cUphillDeviceLocal.DoSmoothBypass = this.checkEditSmoothBypass.Checked;

            this.RealtimePreview();

            this.m_nDoBlockEvents = false;

            return;
        }

        /// <summary>
        /// The trackbar position, the combo index and the ESmoothSize value are the same integer, 0
        /// to 9. The entries in Smooth.SmoothSizeList must therefore be in the same order as the
        /// enum.
        /// </summary>
        private void trackBarControlSmoothSize_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents == true) { return; }

            this.m_nDoBlockEvents = true;

            int e_nValue = this.trackBarControlSmoothSize.Value;

            this.m_cUphillDeviceLocal.SmoothSize = (Smooth.ESmoothSize)e_nValue;

            this.comboBoxEditSmoothSize.SelectedIndex = e_nValue;

            this.RealtimePreview();

            this.m_nDoBlockEvents = false;

            return;
        }

        /// <summary>
        /// Reverse direction of the size pair: the combo index becomes both the enum value and the
        /// trackbar position.
        /// </summary>
        private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents == true) { return; }

            this.m_nDoBlockEvents = true;

            int e_nValue = this.comboBoxEditSmoothSize.SelectedIndex;

            this.m_cUphillDeviceLocal.SmoothSize = (Smooth.ESmoothSize)e_nValue;

            this.trackBarControlSmoothSize.Value = e_nValue;

            this.RealtimePreview();

            this.m_nDoBlockEvents = false;

            return;
        }

        /// <summary>
        /// Strength is 0 to 100 on both controls. The trackbar's int value goes straight into the
        /// device.
        /// </summary>
        private void trackBarControlSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents == true) { return; }

            this.m_nDoBlockEvents = true;

            int e_nValue = this.trackBarControlSmoothStrength.Value;

            this.m_cUphillDeviceLocal.SmoothStrength = e_nValue;

            this.spinEditSmoothStrength.Value = e_nValue;

            this.RealtimePreview();

            this.m_nDoBlockEvents = false;

            return;
        }

        /// <summary>
        /// The decimal is truncated to int before it is mirrored to the trackbar.
        /// </summary>
        private void spinEditSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents == true) { return; }

            this.m_nDoBlockEvents = true;

            int e_nValue = (int)this.spinEditSmoothStrength.Value;

            this.m_cUphillDeviceLocal.SmoothStrength = e_nValue;

            this.trackBarControlSmoothStrength.Value = e_nValue;

            this.RealtimePreview();

            this.m_nDoBlockEvents = false;

            return;
        }

        /// <summary>
        /// The default case falls into Save As, so any button other than the disk button asks for a
        /// path. The disk button asks only when no path has been saved yet.
        /// </summary>
        private void buttonEditFilespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                default:
                case EDITORBUTTONINDEX_ELLIPSES:

                    this.MaskSaveAs();

                    break;

                case EDITORBUTTONINDEX_DISK:

                    if (string.IsNullOrEmpty(this.m_zMaskFilespec)) { this.MaskSaveAs(); }
                    else { this.MaskSave(); }

                    break;
            }

            return;
        }

        /// <summary>
        /// Each help handler shows its resource text at the cursor. The trackbar and spin box of a
        /// pair share the same text.
        /// </summary>
        private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonClose, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);

            return;
        }

        private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonPreview, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);

            return;
        }

        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonCopy, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);

            return;
        }

        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonPaste, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);

            return;
        }

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonReset, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);

            return;
        }

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonDefault, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);

            return;
        }

        private void trackBarControlExposureBrightness_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlExposureBrightness, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Brightness, Cursor.Position);

            return;
        }

        private void spinEditExposureBrightness_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditExposureBrightness, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Brightness, Cursor.Position);

            return;
        }

        private void trackBarControlExposureContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlExposureContrast, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Contrast, Cursor.Position);

            return;
        }

        private void spinEditExposureContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditExposureContrast, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Contrast, Cursor.Position);

            return;
        }

        private void trackBarControlExposureIntensity_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlExposureIntensity, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Intensity, Cursor.Position);

            return;
        }

        private void spinEditExposureIntensity_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditExposureIntensity, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Intensity, Cursor.Position);

            return;
        }

        private void checkEditUphillInvert_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.checkEditUphillInvert, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Invert, Cursor.Position);

            return;
        }

        private void checkEditSmoothBypass_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.checkEditSmoothBypass, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Smooth_Bypass, Cursor.Position);

            return;
        }

        private void trackBarControlSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlSmoothSize, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Smooth_Size, Cursor.Position);

            return;
        }

        private void comboBoxEditSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.comboBoxEditSmoothSize, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Smooth_Size, Cursor.Position);

            return;
        }

        private void trackBarControlSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlSmoothStrength, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Smooth_Strength, Cursor.Position);

            return;
        }

        private void spinEditSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditSmoothStrength, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Smooth_Strength, Cursor.Position);

            return;
        }

        private void buttonEditFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.buttonEditFilespec, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_File_Name, Cursor.Position);

            return;
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Sets ranges, lists and worker wiring once. Events are blocked because setting Checked or
        /// SelectedIndex here would reach the handlers, which write into the working copy and could
        /// start a build before Load has bound the preview.
        /// </summary>
        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;

            this.m_nDoBlockEvents = true;

            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            // The Close button serves as both the accept button and the cancel button.
            DevExpressx.XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonClose, this.simpleButtonClose);
            DevExpressx.XtraFormx.SetKeyPreview(this);

            DevExpressx.SimpleButtonx.DialogResult(this.simpleButtonClose, this.simpleButtonClose);
            // Sets the marquee block to half the bar's width. The bar stays stopped until
            // SetInterfaceEnabled(false) starts it.
            DevExpressx.MarqueeProgressBarControlx.MarqueeWidth(this.marqueeProgressBarControlBuild, this.marqueeProgressBarControlBuild.Width / 2);

            DevExpressx.MarqueeProgressBarControlx.Stop(this.marqueeProgressBarControlBuild);

            // Each trackbar and spin box pair gets identical limits, so mirroring a value from one
            // to the other stays within both ranges.
            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlExposureBrightness, -100, 100);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlExposureBrightness);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlExposureBrightness);
            DevExpressx.SpinEditx.MinimumMaximum(this.spinEditExposureBrightness, -100, 100);
            DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditExposureBrightness);

            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlExposureContrast, -100, 100);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlExposureContrast);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlExposureContrast);
            DevExpressx.SpinEditx.MinimumMaximum(this.spinEditExposureContrast, -100, 100);
            DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditExposureContrast);

            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlExposureIntensity, -100, 500);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlExposureIntensity);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlExposureIntensity);
            DevExpressx.SpinEditx.MinimumMaximum(this.spinEditExposureIntensity, -100, 500);
            DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditExposureIntensity);

            this.checkEditUphillInvert.Checked = false;

            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlSmoothSize, 0, 9);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlSmoothSize);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlSmoothSize);
            DevExpressx.ComboBoxEditx.DisableTextEditor(this.comboBoxEditSmoothSize);
            // The items are added before index 0 is selected, because a selection needs an
            // existing entry.
            this.comboBoxEditSmoothSize.Properties.Items.AddRange(Smooth.SmoothSizeList);
            this.comboBoxEditSmoothSize.SelectedIndex = 0;
            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlSmoothStrength, 0, 100);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlSmoothStrength);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlSmoothStrength);
            DevExpressx.SpinEditx.MinimumMaximum(this.spinEditSmoothStrength, 0, 100);
            DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditSmoothStrength);

            DevExpressx.ComboBoxEditx.DisableTextEditor(this.comboBoxEditFileFormat);
            DevExpressx.ComboBoxEditx.AddRange(this.comboBoxEditFileFormat, Common.MaskFormatList);
            // Casting the settings enum to an index assumes that Common.MaskFormatList is in the
            // same order as EMaskFormat.
            this.comboBoxEditFileFormat.SelectedIndex = (int)Settings.File.DefaultMaskFileFormat;

            DevExpressx.ComboBoxEditx.AddRange(this.comboBoxEditFileAlpha, QUAMERA.HMES.ColorComponents.ColorComponentAlphaList);
            DevExpressx.ComboBoxEditx.DisableTextEditor(this.comboBoxEditFileAlpha);
            DevExpressx.ComboBoxEditx.SelectIndexZero(this.comboBoxEditFileAlpha);

            // The disk button is appended as index 1, which matches EDITORBUTTONINDEX_DISK.
            DevExpressx.ButtonEditx.AddButtonDisk(this.buttonEditFilespec);
            DevExpressx.ButtonEditx.ButtonToolTip(this.buttonEditFilespec, EDITORBUTTONINDEX_ELLIPSES, QUAMERA.HMES.Properties.Resources.z_ToolTip_FileSaveAs);
            DevExpressx.ButtonEditx.ButtonToolTip(this.buttonEditFilespec, EDITORBUTTONINDEX_DISK, QUAMERA.HMES.Properties.Resources.z_ToolTip_FileSave);
            DevExpressx.ButtonEditx.SetMaxLengthToPathMaximum(this.buttonEditFilespec);
            // The path box is read-only, so the path only changes through MaskSaveAs or
            // SetControlsToProperties.
            DevExpressx.ButtonEditx.Readonly(this.buttonEditFilespec);

            this.m_nIsBackgroundWorkerBusy = false;
            this.m_nIsBackgroundWorkerRunPending = false;

            // The handlers are attached once per form. With cancellation off, a build always runs
            // to completion, which is why FormClosing waits for it.
            this.m_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.m_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.m_backgroundWorker.WorkerReportsProgress = false;
            this.m_backgroundWorker.WorkerSupportsCancellation = false;

            this.m_nDoBlockEvents = false;

            return;
        }

        /// <summary>
        /// Overwrites the working copy with the source. The source must be non-null, and Load has
        /// already checked this.
        /// </summary>
        private void ResetForm()
        {
            this.m_cUphillDeviceLocal.Copy(this.m_cUphillDeviceSource);

            return;
        }

        /// <summary>
        /// Disables the buttons, the path box and the window's close button during a build or save.
        /// The marquee runs while they are disabled and stops when they are enabled again. The
        /// parameter controls stay enabled, so changes made during a build go through the pending
        /// flag.
        /// </summary>
        private void SetInterfaceEnabled(bool nEnabled)
        {
            this.simpleButtonClose.Enabled = nEnabled;
            this.simpleButtonPreview.Enabled = nEnabled;
            this.simpleButtonCopy.Enabled = nEnabled;
            this.simpleButtonPaste.Enabled = nEnabled;
            this.simpleButtonReset.Enabled = nEnabled;
            this.simpleButtonDefault.Enabled = nEnabled;
            this.buttonEditFilespec.Enabled = nEnabled;

            FormCloseButton.Enable(this, nEnabled);

            DevExpressx.MarqueeProgressBarControlx.Stopped(this.marqueeProgressBarControlBuild, nEnabled);

            return;
        }

        /// <summary>
        /// Pushes the working copy into every control. Every caller blocks events first, so these
        /// assignments do not trigger handlers or builds.
        /// </summary>
        private void SetControlsToProperties()
        {
            this.trackBarControlExposureBrightness.Value = this.m_cUphillDeviceLocal.Brightness;
            this.spinEditExposureBrightness.Value = this.m_cUphillDeviceLocal.Brightness;

            this.trackBarControlExposureContrast.Value = this.m_cUphillDeviceLocal.Contrast;
            this.spinEditExposureContrast.Value = this.m_cUphillDeviceLocal.Contrast;

            this.trackBarControlExposureIntensity.Value = this.m_cUphillDeviceLocal.Intensity;
            this.spinEditExposureIntensity.Value = this.m_cUphillDeviceLocal.Intensity;

            this.checkEditUphillInvert.Checked = this.m_cUphillDeviceLocal.DoInvert;

            this.checkEditSmoothBypass.Checked = this.m_cUphillDeviceLocal.DoSmoothBypass;
            this.trackBarControlSmoothSize.Value = (int)this.m_cUphillDeviceLocal.SmoothSize;
            this.comboBoxEditSmoothSize.SelectedIndex = (int)this.m_cUphillDeviceLocal.SmoothSize;
            this.trackBarControlSmoothStrength.Value = this.m_cUphillDeviceLocal.SmoothStrength;
            this.spinEditSmoothStrength.Value = this.m_cUphillDeviceLocal.SmoothStrength;

            // The stored enum values are used directly as combo indices, so their order must match
            // the lists added in InitializeFormContent.
            this.comboBoxEditFileFormat.SelectedIndex = (int)this.m_cUphillDeviceLocal.FileFormat;
            this.comboBoxEditFileAlpha.SelectedIndex = (int)this.m_cUphillDeviceLocal.FileAlpha;
            this.buttonEditFilespec.Text = this.m_cUphillDeviceLocal.Filespec;

            return;
        }

        /// <summary>
        /// Reads the trackbars rather than the spin boxes, because the paired handlers keep them
        /// equal. The file settings in the working copy are only updated here and in MaskSave.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            this.m_cUphillDeviceLocal.Brightness = this.trackBarControlExposureBrightness.Value;
            this.m_cUphillDeviceLocal.Contrast = this.trackBarControlExposureContrast.Value;
            this.m_cUphillDeviceLocal.Intensity = this.trackBarControlExposureIntensity.Value;
            this.m_cUphillDeviceLocal.DoInvert = this.checkEditUphillInvert.Checked;

            this.m_cUphillDeviceLocal.DoSmoothBypass = this.checkEditSmoothBypass.Checked;
            this.m_cUphillDeviceLocal.SmoothSize = (Smooth.ESmoothSize)this.trackBarControlSmoothSize.Value;
            this.m_cUphillDeviceLocal.SmoothStrength = this.trackBarControlSmoothStrength.Value;

            this.m_cUphillDeviceLocal.FileFormat = (Common.EMaskFormat)this.comboBoxEditFileFormat.SelectedIndex;
            this.m_cUphillDeviceLocal.FileAlpha = (QUAMERA.HMES.ColorComponents.EColorComponent)this.comboBoxEditFileAlpha.SelectedIndex;
            this.m_cUphillDeviceLocal.Filespec = this.buttonEditFilespec.Text;

            return;
        }

        /// <summary>
        /// Builds an optional suggested name from the three exposure values. For example,
        /// Brightness 10, Contrast −5 and Intensity 200 give "W_Uphill_10_-5_200". It then asks for
        /// a path in the chosen format and saves immediately if one is given.
        /// </summary>
        private void MaskSaveAs()
        {
            this.m_zMaskFilespec = null;
            Common.EMaskFormat e_eFileFormat = (Common.EMaskFormat)this.comboBoxEditFileFormat.SelectedIndex;

            if (Preferences.AutoNameWeightmaps == true)
            {
                this.m_zMaskFilespec = "W_Uphill" + "_" + Convert.ToString(this.m_cUphillDeviceLocal.Brightness) + "_" + Convert.ToString(this.m_cUphillDeviceLocal.Contrast) + "_" + Convert.ToString(this.m_cUphillDeviceLocal.Intensity);
            }

            this.m_zMaskFilespec = FileDialogx.GetMaskSaveFilespec(this.m_zMaskFilespec, e_eFileFormat);

            // An empty result, as when the dialog is cancelled, clears the displayed path. Because
            // m_zMaskFilespec is empty as well, the disk button will ask again.
            if (string.IsNullOrEmpty(this.m_zMaskFilespec))
            {
                this.buttonEditFilespec.Text = null;
            }
            else
            {
                this.buttonEditFilespec.Text = this.m_zMaskFilespec;

                this.MaskSave();
            }

            return;
        }

        /// <summary>
        /// Returns without doing anything when no path is set. The save runs on the UI thread, so
        /// Refresh repaints the disabled controls before the blocking call. It writes the working
        /// copy's ResultMaskA, which holds the output of the latest completed build.
        /// </summary>
        private void MaskSave()
        {
            if (string.IsNullOrEmpty(this.m_zMaskFilespec) == true) { return; }

            Cursor.Current = Cursors.AppStarting;
            this.SetInterfaceEnabled(false);
            this.Refresh();

            Common.EMaskFormat e_eFileFormat = (Common.EMaskFormat)this.comboBoxEditFileFormat.SelectedIndex;
            QUAMERA.HMES.ColorComponents.EColorComponent e_eChannel;

            // Maps the alpha combo index to a channel: 0 is Grayscale, 1 is BlackToAlpha and 2 is
            // WhiteToAlpha. Any other index, including −1, falls back to Grayscale.
            switch (this.comboBoxEditFileAlpha.SelectedIndex)
            {
                default:
                case 0:
                    e_eChannel = QUAMERA.HMES.ColorComponents.EColorComponent.Grayscale;
                    break;

                case 1:
                    e_eChannel = QUAMERA.HMES.ColorComponents.EColorComponent.BlackToAlpha;
                    break;

                case 2:
                    e_eChannel = QUAMERA.HMES.ColorComponents.EColorComponent.WhiteToAlpha;
                    break;
            }

            // The wait form stays up only around the MaskSave call and is closed straight after
            // it.
            DevExpressx.SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.zFormWait_Saving);

            Common.MaskSave(this.m_zMaskFilespec, e_eFileFormat, e_eChannel, this.m_cUphillDeviceLocal.ResultMaskA);

            DevExpressx.SplashScreenManagerx.CloseWaitForm();

            // The format, channel and path actually used are recorded in the working copy, so a
            // later Close copies them into the source.
            this.m_cUphillDeviceLocal.FileFormat = e_eFileFormat;
            this.m_cUphillDeviceLocal.FileAlpha = e_eChannel;
            this.m_cUphillDeviceLocal.Filespec = this.m_zMaskFilespec;

            this.SetInterfaceEnabled(true);
            Cursor.Current = Cursors.Default;

            return;
        }

        /// <summary>
        /// Rebuilds only when the preview control's real-time option is on. Otherwise changes wait
        /// for the Preview button or F5.
        /// </summary>
        private void RealtimePreview()
        {
            if (this.xucPreviewMaskMain.IsRealTimePreview == true) { this.DrawPreview(); }

            return;
        }

        /// <summary>
        /// Allows only one build at a time. The busy flag is set before RunWorkerAsync and is only
        /// read or written on the UI thread, so a second start, which BackgroundWorker would reject
        /// with an exception, cannot happen.
        /// </summary>
        private void DrawPreview()
        {
            if (this.m_nIsBackgroundWorkerBusy == false)
            {
                this.SetInterfaceEnabled(false);
                this.xucPreviewMaskMain.SetTimeToBuildCaption(Properties.Resources.z_building);

                this.m_nIsBackgroundWorkerBusy = true;
                this.m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Requests made during a build only set this flag, so ten slider moves during a
                // build cause one rebuild, not ten.
                this.m_nIsBackgroundWorkerRunPending = true;
            }

            return;
        }


        #endregion


        #region Worker Code

        /// <summary>
        /// Runs on a worker thread: Execute fills the working copy's ResultMaskA from its Datamap,
        /// and the panel draws the new mask. The on-screen Refresh happens later, on the UI thread.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.m_cUphillDeviceLocal.Execute(this.m_cUphillDeviceLocal.Datamap, this.m_cUphillDeviceLocal.ResultMaskA, null);
            this.xucPreviewMaskMain.PreviewMaskPanel.Draw();

            // Always true. An exception in Execute sets e.Error instead, and RunWorkerCompleted
            // then leaves e.Result unread.
            e.Result = true;

            return;
        }

        /// <summary>
        /// The panel is refreshed only when no error occurred, but the build-time caption and the
        /// re-enabled interface are updated in every case.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && (bool)e.Result == true) { this.xucPreviewMaskMain.PreviewMaskPanel.Refresh(); }

            int e_nExecuteTime = this.m_cUphillDeviceLocal.ExecuteTime;
            this.xucPreviewMaskMain.SetTimeToBuildCaption(e_nExecuteTime);

            this.SetInterfaceEnabled(true);
            // The busy flag has to be cleared before the pending rebuild. Otherwise DrawPreview
            // would see a running build, only set the pending flag again, and never start.
            this.m_nIsBackgroundWorkerBusy = false;

            if (this.m_nIsBackgroundWorkerRunPending == true) { this.m_nIsBackgroundWorkerRunPending = false; this.DrawPreview(); }

            // Runs after any pending rebuild has been started, so focus goes back to the Preview
            // button even if that new build has disabled it again.
            if (this.m_nDoBuildWithPreviewButton == true)
            {
                this.simpleButtonPreview.Focus();
                this.m_nDoBuildWithPreviewButton = false;
            }

            return;
        }

        #endregion


        #region Form Code Generated By Windows Form Designer

        /// <summary>
        /// Standard designer disposal of the components container, followed by disposal of the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls, and subscribes every Click, ValueChanged,
        /// CheckedChanged, SelectedIndexChanged, HelpRequested and form event handler above. A
        /// renamed handler must therefore also be renamed in its subscription here.
        /// </summary>
        private void InitializeComponent()
        {
            xucPreviewMaskMain = new xUCPreviewMask();
            labelControlExposureIntensity = new LabelControl();
            labelControlExposureContrast = new LabelControl();
            labelControlFileName = new LabelControl();
            labelControlSmoothStrength = new LabelControl();
            labelControlSmoothSize = new LabelControl();
            simpleButtonClose = new SimpleButton();
            simpleButtonPreview = new SimpleButton();
            simpleButtonCopy = new SimpleButton();
            simpleButtonPaste = new SimpleButton();
            simpleButtonReset = new SimpleButton();
            simpleButtonDefault = new SimpleButton();
            groupControlParameters = new GroupControl();
            labelControlExposureBrightness = new LabelControl();
            checkEditUphillInvert = new CheckEdit();
            spinEditExposureIntensity = new SpinEdit();
            trackBarControlExposureIntensity = new TrackBarControl();
            spinEditExposureContrast = new SpinEdit();
            trackBarControlExposureContrast = new TrackBarControl();
            spinEditExposureBrightness = new SpinEdit();
            trackBarControlExposureBrightness = new TrackBarControl();
            groupControlSmooth = new GroupControl();
            spinEditSmoothStrength = new SpinEdit();
            comboBoxEditSmoothSize = new ComboBoxEdit();
            trackBarControlSmoothStrength = new TrackBarControl();
            trackBarControlSmoothSize = new TrackBarControl();
            checkEditSmoothBypass = new CheckEdit();
            groupControlFileOutput = new GroupControl();
            comboBoxEditFileFormat = new ComboBoxEdit();
            labelControlFileFormat = new LabelControl();
            buttonEditFilespec = new ButtonEdit();
            marqueeProgressBarControlBuild = new MarqueeProgressBarControl();
            comboBoxEditFileAlpha = new ComboBoxEdit();
            labelControlFileAlpha = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)groupControlParameters).BeginInit();
            groupControlParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEditUphillInvert.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditExposureIntensity.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlExposureIntensity).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlExposureIntensity.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditExposureContrast.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlExposureContrast).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlExposureContrast.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditExposureBrightness.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlExposureBrightness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlExposureBrightness.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControlSmooth).BeginInit();
            groupControlSmooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spinEditSmoothStrength.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditSmoothSize.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlSmoothStrength).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlSmoothStrength.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlSmoothSize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlSmoothSize.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditSmoothBypass.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControlFileOutput).BeginInit();
            groupControlFileOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditFileFormat.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditFilespec.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)marqueeProgressBarControlBuild.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditFileAlpha.Properties).BeginInit();
            SuspendLayout();
            // 
            // xucPreviewMaskMain
            // 
            xucPreviewMaskMain.Location = new System.Drawing.Point(12, 12);
            xucPreviewMaskMain.Name = "xucPreviewMaskMain";
            xucPreviewMaskMain.Size = new System.Drawing.Size(772, 846);
            xucPreviewMaskMain.TabIndex = 7;
            // 
            // labelControlExposureIntensity
            // 
            labelControlExposureIntensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlExposureIntensity.Location = new System.Drawing.Point(11, 86);
            labelControlExposureIntensity.Name = "labelControlExposureIntensity";
            labelControlExposureIntensity.Size = new System.Drawing.Size(56, 15);
            labelControlExposureIntensity.TabIndex = 6;
            labelControlExposureIntensity.Text = "Intensity:";
            // 
            // labelControlExposureContrast
            // 
            labelControlExposureContrast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlExposureContrast.Location = new System.Drawing.Point(11, 60);
            labelControlExposureContrast.Name = "labelControlExposureContrast";
            labelControlExposureContrast.Size = new System.Drawing.Size(56, 15);
            labelControlExposureContrast.TabIndex = 3;
            labelControlExposureContrast.Text = "Contrast:";
            // 
            // labelControlFileName
            // 
            labelControlFileName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlFileName.Location = new System.Drawing.Point(11, 86);
            labelControlFileName.Name = "labelControlFileName";
            labelControlFileName.Size = new System.Drawing.Size(56, 15);
            labelControlFileName.TabIndex = 4;
            labelControlFileName.Text = "File name:";
            // 
            // labelControlSmoothStrength
            // 
            labelControlSmoothStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlSmoothStrength.Location = new System.Drawing.Point(11, 88);
            labelControlSmoothStrength.Name = "labelControlSmoothStrength";
            labelControlSmoothStrength.Size = new System.Drawing.Size(56, 15);
            labelControlSmoothStrength.TabIndex = 4;
            labelControlSmoothStrength.Text = "Strength:";
            // 
            // labelControlSmoothSize
            // 
            labelControlSmoothSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlSmoothSize.Location = new System.Drawing.Point(11, 61);
            labelControlSmoothSize.Margin = new System.Windows.Forms.Padding(9, 9, 3, 0);
            labelControlSmoothSize.Name = "labelControlSmoothSize";
            labelControlSmoothSize.Size = new System.Drawing.Size(56, 15);
            labelControlSmoothSize.TabIndex = 1;
            labelControlSmoothSize.Text = "Size:";
            // 
            // simpleButtonClose
            // 
            simpleButtonClose.Location = new System.Drawing.Point(1285, 18);
            simpleButtonClose.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            simpleButtonClose.Name = "simpleButtonClose";
            simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            simpleButtonClose.TabIndex = 0;
            simpleButtonClose.Text = "Close";
            simpleButtonClose.Click += simpleButtonClose_Click;
            simpleButtonClose.HelpRequested += simpleButtonClose_HelpRequested;
            // 
            // simpleButtonPreview
            // 
            simpleButtonPreview.Location = new System.Drawing.Point(1285, 62);
            simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
            simpleButtonPreview.Name = "simpleButtonPreview";
            simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
            simpleButtonPreview.TabIndex = 1;
            simpleButtonPreview.Text = "Preview";
            simpleButtonPreview.Click += simpleButtonPreview_Click;
            simpleButtonPreview.HelpRequested += simpleButtonPreview_HelpRequested;
            // 
            // simpleButtonCopy
            // 
            simpleButtonCopy.Location = new System.Drawing.Point(1285, 137);
            simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            simpleButtonCopy.Name = "simpleButtonCopy";
            simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            simpleButtonCopy.TabIndex = 3;
            simpleButtonCopy.Text = "Copy";
            simpleButtonCopy.Click += simpleButtonCopy_Click;
            simpleButtonCopy.HelpRequested += simpleButtonCopy_HelpRequested;
            // 
            // simpleButtonPaste
            // 
            simpleButtonPaste.Location = new System.Drawing.Point(1285, 166);
            simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            simpleButtonPaste.Name = "simpleButtonPaste";
            simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            simpleButtonPaste.TabIndex = 4;
            simpleButtonPaste.Text = "Paste";
            simpleButtonPaste.Click += simpleButtonPaste_Click;
            simpleButtonPaste.HelpRequested += simpleButtonPaste_HelpRequested;
            // 
            // simpleButtonReset
            // 
            simpleButtonReset.Location = new System.Drawing.Point(1285, 210);
            simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
            simpleButtonReset.Name = "simpleButtonReset";
            simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            simpleButtonReset.TabIndex = 5;
            simpleButtonReset.Text = "Reset";
            simpleButtonReset.Click += simpleButtonReset_Click;
            simpleButtonReset.HelpRequested += simpleButtonReset_HelpRequested;
            // 
            // simpleButtonDefault
            // 
            simpleButtonDefault.Location = new System.Drawing.Point(1285, 239);
            simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            simpleButtonDefault.Name = "simpleButtonDefault";
            simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            simpleButtonDefault.TabIndex = 6;
            simpleButtonDefault.Text = "Default";
            simpleButtonDefault.Click += simpleButtonDefault_Click;
            simpleButtonDefault.HelpRequested += simpleButtonDefault_HelpRequested;
            // 
            // groupControlParameters
            // 
            groupControlParameters.Controls.Add(labelControlExposureBrightness);
            groupControlParameters.Controls.Add(checkEditUphillInvert);
            groupControlParameters.Controls.Add(spinEditExposureIntensity);
            groupControlParameters.Controls.Add(trackBarControlExposureIntensity);
            groupControlParameters.Controls.Add(spinEditExposureContrast);
            groupControlParameters.Controls.Add(trackBarControlExposureContrast);
            groupControlParameters.Controls.Add(spinEditExposureBrightness);
            groupControlParameters.Controls.Add(trackBarControlExposureBrightness);
            groupControlParameters.Controls.Add(labelControlExposureContrast);
            groupControlParameters.Controls.Add(labelControlExposureIntensity);
            groupControlParameters.Location = new System.Drawing.Point(796, 18);
            groupControlParameters.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            groupControlParameters.Name = "groupControlParameters";
            groupControlParameters.Size = new System.Drawing.Size(456, 141);
            groupControlParameters.TabIndex = 8;
            groupControlParameters.Text = "Parameters";
            // 
            // labelControlExposureBrightness
            // 
            labelControlExposureBrightness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlExposureBrightness.Location = new System.Drawing.Point(11, 34);
            labelControlExposureBrightness.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
            labelControlExposureBrightness.Name = "labelControlExposureBrightness";
            labelControlExposureBrightness.Size = new System.Drawing.Size(56, 15);
            labelControlExposureBrightness.TabIndex = 0;
            labelControlExposureBrightness.Text = "Brightness:";
            // 
            // checkEditUphillInvert
            // 
            checkEditUphillInvert.Location = new System.Drawing.Point(11, 112);
            checkEditUphillInvert.Name = "checkEditUphillInvert";
            checkEditUphillInvert.Properties.Caption = "Invert";
            checkEditUphillInvert.Size = new System.Drawing.Size(75, 20);
            checkEditUphillInvert.TabIndex = 9;
            checkEditUphillInvert.CheckedChanged += checkEditUphillInvert_CheckedChanged;
            checkEditUphillInvert.HelpRequested += checkEditUphillInvert_HelpRequested;
            // 
            // spinEditExposureIntensity
            // 
            spinEditExposureIntensity.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditExposureIntensity.Location = new System.Drawing.Point(366, 84);
            spinEditExposureIntensity.Name = "spinEditExposureIntensity";
            spinEditExposureIntensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditExposureIntensity.Size = new System.Drawing.Size(79, 20);
            spinEditExposureIntensity.TabIndex = 8;
            spinEditExposureIntensity.ValueChanged += spinEditExposureIntensity_ValueChanged;
            spinEditExposureIntensity.HelpRequested += spinEditExposureIntensity_HelpRequested;
            // 
            // trackBarControlExposureIntensity
            // 
            trackBarControlExposureIntensity.EditValue = null;
            trackBarControlExposureIntensity.Location = new System.Drawing.Point(73, 83);
            trackBarControlExposureIntensity.Name = "trackBarControlExposureIntensity";
            trackBarControlExposureIntensity.Properties.AutoSize = false;
            trackBarControlExposureIntensity.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlExposureIntensity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlExposureIntensity.Size = new System.Drawing.Size(287, 23);
            trackBarControlExposureIntensity.TabIndex = 7;
            trackBarControlExposureIntensity.ValueChanged += trackBarControlExposureIntensity_ValueChanged;
            trackBarControlExposureIntensity.HelpRequested += trackBarControlExposureIntensity_HelpRequested;
            // 
            // spinEditExposureContrast
            // 
            spinEditExposureContrast.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditExposureContrast.Location = new System.Drawing.Point(366, 58);
            spinEditExposureContrast.Name = "spinEditExposureContrast";
            spinEditExposureContrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditExposureContrast.Size = new System.Drawing.Size(79, 20);
            spinEditExposureContrast.TabIndex = 5;
            spinEditExposureContrast.ValueChanged += spinEditExposureContrast_ValueChanged;
            spinEditExposureContrast.HelpRequested += spinEditExposureContrast_HelpRequested;
            // 
            // trackBarControlExposureContrast
            // 
            trackBarControlExposureContrast.EditValue = null;
            trackBarControlExposureContrast.Location = new System.Drawing.Point(73, 57);
            trackBarControlExposureContrast.Name = "trackBarControlExposureContrast";
            trackBarControlExposureContrast.Properties.AutoSize = false;
            trackBarControlExposureContrast.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlExposureContrast.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlExposureContrast.Size = new System.Drawing.Size(287, 23);
            trackBarControlExposureContrast.TabIndex = 4;
            trackBarControlExposureContrast.ValueChanged += trackBarControlExposureContrast_ValueChanged;
            trackBarControlExposureContrast.HelpRequested += trackBarControlExposureContrast_HelpRequested;
            // 
            // spinEditExposureBrightness
            // 
            spinEditExposureBrightness.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditExposureBrightness.Location = new System.Drawing.Point(366, 32);
            spinEditExposureBrightness.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            spinEditExposureBrightness.Name = "spinEditExposureBrightness";
            spinEditExposureBrightness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditExposureBrightness.Size = new System.Drawing.Size(79, 20);
            spinEditExposureBrightness.TabIndex = 2;
            spinEditExposureBrightness.ValueChanged += spinEditExposureBrightness_ValueChanged;
            spinEditExposureBrightness.HelpRequested += spinEditExposureBrightness_HelpRequested;
            // 
            // trackBarControlExposureBrightness
            // 
            trackBarControlExposureBrightness.EditValue = null;
            trackBarControlExposureBrightness.Location = new System.Drawing.Point(73, 31);
            trackBarControlExposureBrightness.Name = "trackBarControlExposureBrightness";
            trackBarControlExposureBrightness.Properties.AutoSize = false;
            trackBarControlExposureBrightness.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlExposureBrightness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlExposureBrightness.Size = new System.Drawing.Size(287, 23);
            trackBarControlExposureBrightness.TabIndex = 1;
            trackBarControlExposureBrightness.ValueChanged += trackBarControlExposureBrightness_ValueChanged;
            trackBarControlExposureBrightness.HelpRequested += trackBarControlExposureBrightness_HelpRequested;
            // 
            // groupControlSmooth
            // 
            groupControlSmooth.Controls.Add(spinEditSmoothStrength);
            groupControlSmooth.Controls.Add(comboBoxEditSmoothSize);
            groupControlSmooth.Controls.Add(trackBarControlSmoothStrength);
            groupControlSmooth.Controls.Add(trackBarControlSmoothSize);
            groupControlSmooth.Controls.Add(checkEditSmoothBypass);
            groupControlSmooth.Controls.Add(labelControlSmoothSize);
            groupControlSmooth.Controls.Add(labelControlSmoothStrength);
            groupControlSmooth.Location = new System.Drawing.Point(796, 165);
            groupControlSmooth.Name = "groupControlSmooth";
            groupControlSmooth.Size = new System.Drawing.Size(456, 119);
            groupControlSmooth.TabIndex = 9;
            groupControlSmooth.Text = "Smooth";
            // 
            // spinEditSmoothStrength
            // 
            spinEditSmoothStrength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditSmoothStrength.Location = new System.Drawing.Point(366, 86);
            spinEditSmoothStrength.Name = "spinEditSmoothStrength";
            spinEditSmoothStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditSmoothStrength.Size = new System.Drawing.Size(79, 20);
            spinEditSmoothStrength.TabIndex = 6;
            spinEditSmoothStrength.ValueChanged += spinEditSmoothStrength_ValueChanged;
            spinEditSmoothStrength.HelpRequested += spinEditSmoothStrength_HelpRequested;
            // 
            // comboBoxEditSmoothSize
            // 
            comboBoxEditSmoothSize.Location = new System.Drawing.Point(366, 59);
            comboBoxEditSmoothSize.Name = "comboBoxEditSmoothSize";
            comboBoxEditSmoothSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditSmoothSize.Size = new System.Drawing.Size(79, 20);
            comboBoxEditSmoothSize.TabIndex = 3;
            comboBoxEditSmoothSize.SelectedIndexChanged += comboBoxEditSmoothSize_SelectedIndexChanged;
            comboBoxEditSmoothSize.HelpRequested += comboBoxEditSmoothSize_HelpRequested;
            // 
            // trackBarControlSmoothStrength
            // 
            trackBarControlSmoothStrength.EditValue = null;
            trackBarControlSmoothStrength.Location = new System.Drawing.Point(73, 85);
            trackBarControlSmoothStrength.Name = "trackBarControlSmoothStrength";
            trackBarControlSmoothStrength.Properties.AutoSize = false;
            trackBarControlSmoothStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlSmoothStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlSmoothStrength.Size = new System.Drawing.Size(287, 23);
            trackBarControlSmoothStrength.TabIndex = 5;
            trackBarControlSmoothStrength.ValueChanged += trackBarControlSmoothStrength_ValueChanged;
            trackBarControlSmoothStrength.HelpRequested += trackBarControlSmoothStrength_HelpRequested;
            // 
            // trackBarControlSmoothSize
            // 
            trackBarControlSmoothSize.EditValue = null;
            trackBarControlSmoothSize.Location = new System.Drawing.Point(73, 58);
            trackBarControlSmoothSize.Name = "trackBarControlSmoothSize";
            trackBarControlSmoothSize.Properties.AutoSize = false;
            trackBarControlSmoothSize.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlSmoothSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlSmoothSize.Size = new System.Drawing.Size(287, 23);
            trackBarControlSmoothSize.TabIndex = 2;
            trackBarControlSmoothSize.ValueChanged += trackBarControlSmoothSize_ValueChanged;
            trackBarControlSmoothSize.HelpRequested += trackBarControlSmoothSize_HelpRequested;
            // 
            // checkEditSmoothBypass
            // 
            checkEditSmoothBypass.Location = new System.Drawing.Point(11, 31);
            checkEditSmoothBypass.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            checkEditSmoothBypass.Name = "checkEditSmoothBypass";
            checkEditSmoothBypass.Properties.Caption = "Bypass";
            checkEditSmoothBypass.Size = new System.Drawing.Size(75, 20);
            checkEditSmoothBypass.TabIndex = 0;
            checkEditSmoothBypass.CheckedChanged += checkEditSmoothBypass_CheckedChanged;
            checkEditSmoothBypass.HelpRequested += checkEditSmoothBypass_HelpRequested;
            // 
            // groupControlFileOutput
            // 
            groupControlFileOutput.Controls.Add(comboBoxEditFileAlpha);
            groupControlFileOutput.Controls.Add(labelControlFileAlpha);
            groupControlFileOutput.Controls.Add(comboBoxEditFileFormat);
            groupControlFileOutput.Controls.Add(labelControlFileFormat);
            groupControlFileOutput.Controls.Add(buttonEditFilespec);
            groupControlFileOutput.Controls.Add(labelControlFileName);
            groupControlFileOutput.Location = new System.Drawing.Point(796, 290);
            groupControlFileOutput.Name = "groupControlFileOutput";
            groupControlFileOutput.Size = new System.Drawing.Size(456, 115);
            groupControlFileOutput.TabIndex = 10;
            groupControlFileOutput.Text = "File output";
            // 
            // comboBoxEditFileFormat
            // 
            comboBoxEditFileFormat.Location = new System.Drawing.Point(73, 32);
            comboBoxEditFileFormat.Name = "comboBoxEditFileFormat";
            comboBoxEditFileFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditFileFormat.Size = new System.Drawing.Size(175, 20);
            comboBoxEditFileFormat.TabIndex = 1;
            // 
            // labelControlFileFormat
            // 
            labelControlFileFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlFileFormat.Location = new System.Drawing.Point(11, 34);
            labelControlFileFormat.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            labelControlFileFormat.Name = "labelControlFileFormat";
            labelControlFileFormat.Size = new System.Drawing.Size(56, 15);
            labelControlFileFormat.TabIndex = 0;
            labelControlFileFormat.Text = "Format:";
            // 
            // buttonEditFilespec
            // 
            buttonEditFilespec.Location = new System.Drawing.Point(73, 84);
            buttonEditFilespec.Name = "buttonEditFilespec";
            buttonEditFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditFilespec.Size = new System.Drawing.Size(372, 20);
            buttonEditFilespec.TabIndex = 5;
            buttonEditFilespec.ButtonClick += buttonEditFilespec_ButtonClick;
            buttonEditFilespec.HelpRequested += buttonEditFilespec_HelpRequested;
            // 
            // marqueeProgressBarControlBuild
            // 
            marqueeProgressBarControlBuild.EditValue = 0;
            marqueeProgressBarControlBuild.Location = new System.Drawing.Point(1285, 91);
            marqueeProgressBarControlBuild.Name = "marqueeProgressBarControlBuild";
            marqueeProgressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            marqueeProgressBarControlBuild.TabIndex = 2;
            // 
            // comboBoxEditFileAlpha
            // 
            comboBoxEditFileAlpha.Location = new System.Drawing.Point(73, 58);
            comboBoxEditFileAlpha.Name = "comboBoxEditFileAlpha";
            comboBoxEditFileAlpha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditFileAlpha.Size = new System.Drawing.Size(175, 20);
            comboBoxEditFileAlpha.TabIndex = 3;
            // 
            // labelControlFileAlpha
            // 
            labelControlFileAlpha.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlFileAlpha.Location = new System.Drawing.Point(11, 60);
            labelControlFileAlpha.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            labelControlFileAlpha.Name = "labelControlFileAlpha";
            labelControlFileAlpha.Size = new System.Drawing.Size(56, 15);
            labelControlFileAlpha.TabIndex = 2;
            labelControlFileAlpha.Text = "Alpha:";
            // 
            // xformExtractorUphill
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1378, 868);
            Controls.Add(marqueeProgressBarControlBuild);
            Controls.Add(groupControlFileOutput);
            Controls.Add(groupControlSmooth);
            Controls.Add(groupControlParameters);
            Controls.Add(simpleButtonDefault);
            Controls.Add(simpleButtonReset);
            Controls.Add(simpleButtonPaste);
            Controls.Add(simpleButtonCopy);
            Controls.Add(simpleButtonPreview);
            Controls.Add(simpleButtonClose);
            Controls.Add(xucPreviewMaskMain);
            Name = "xformExtractorUphill";
            Text = "Uphill Weightmap Extractor";
            FormClosing += xformExtractorUphill_FormClosing;
            FormClosed += xformExtractorUphill_FormClosed;
            Load += xformExtractorUphill_Load;
            Shown += xformExtractorUphill_Shown;
            KeyDown += xformExtractorUphill_KeyDown;
            ((System.ComponentModel.ISupportInitialize)groupControlParameters).EndInit();
            groupControlParameters.ResumeLayout(false);
            groupControlParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)checkEditUphillInvert.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditExposureIntensity.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlExposureIntensity.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlExposureIntensity).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditExposureContrast.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlExposureContrast.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlExposureContrast).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditExposureBrightness.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlExposureBrightness.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlExposureBrightness).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControlSmooth).EndInit();
            groupControlSmooth.ResumeLayout(false);
            groupControlSmooth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)spinEditSmoothStrength.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditSmoothSize.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlSmoothStrength.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlSmoothStrength).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlSmoothSize.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlSmoothSize).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditSmoothBypass.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControlFileOutput).EndInit();
            groupControlFileOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)comboBoxEditFileFormat.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditFilespec.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)marqueeProgressBarControlBuild.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditFileAlpha.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
