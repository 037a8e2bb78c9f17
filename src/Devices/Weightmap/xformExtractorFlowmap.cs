/*
 * Lets the user tune a flowmap device's parameters (iterations, brightness, contrast, intensity,
 * invert, and smoothing bypass, size and strength), preview the resulting mask, and save that mask
 * to a file. The caller hands in the source device through dlgFlowmapDevice before the form loads.
 * Load copies it into m_cFlowmapDeviceLocal, and every control edits only that local copy. Each
 * slider and its spin or combo twin mirror each other under the m_nDoBlockEvents guard, then
 * request a build. Builds run the local device on a BackgroundWorker, and a request that arrives
 * mid-build is held in a pending flag and replayed afterwards. Only the Close button writes the
 * local settings back into the source device.
 */
#region Module using declarations
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;


using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Noise;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
#endregion
namespace QUAMERA.HMES.Devices.Weightmap
{
    using Common = QUAMERA.HMES.FileFormats.Common;
    internal partial class xformExtractorFlowmap : DevExpress.XtraEditors.XtraForm
    {
        #region Class members
        #region Constants
        // Must match the order of buttons given for buttonEditFilespec in Properties | Buttons and Links
        const int EDITORBUTTONINDEX_ELLIPSES = 0;
        /// <summary>
        /// Index 1 exists only because ButtonEditx.AddButtonDisk in InitializeFormContent appends a
        /// second button after the designer's single default button at index 0.
        /// </summary>
        const int EDITORBUTTONINDEX_DISK = 1;
        #endregion Constants
        #region Variables
        /// <summary>
        /// Re-entrancy guard. While true, every ValueChanged, CheckedChanged and
        /// SelectedIndexChanged handler returns at once, so code that writes to one control does
        /// not bounce back through its twin or start an extra build.
        /// </summary>
        bool m_nDoBlockEvents;
        /// <summary>
        /// Set only by the Preview button. RunWorkerCompleted uses it to return focus to that
        /// button once the build finishes, because the button is disabled for the length of the
        /// build.
        /// </summary>
        bool m_nDoBuildWithPreviewButton;
        /// <summary>
        /// Path of the last mask file. It is set only by MaskSaveAs and stays null until a Save As
        /// dialog returns a path. While it is empty, the disk button falls back to Save As, even if
        /// buttonEditFilespec shows a path loaded from the device.
        /// </summary>
        string m_zMaskFilespec;
        /// <summary>
        /// The caller's device. It is read by Load and Reset and written only in
        /// simpleButtonClose_Click, so leaving by any other route keeps it unchanged.
        /// </summary>
        FlowmapDevice m_cFlowmapDeviceSource;
        /// <summary>
        /// Working copy that every control edits, that the worker executes, and whose ResultMaskA
        /// is saved to disk.
        /// </summary>
        FlowmapDevice m_cFlowmapDeviceLocal = new FlowmapDevice();
        # region Thread Variables
        /// <summary>
        /// True from the moment DrawPreview starts the worker until RunWorkerCompleted finishes. It
        /// stops a second RunWorkerAsync, which throws while the worker is still running, and it
        /// cancels form closing.
        /// </summary>
        volatile bool m_nIsBackgroundWorkerBusy = default;
        /// <summary>
        /// Records that at least one preview request arrived during a build. Several requests
        /// collapse into one rebuild that uses the latest settings.
        /// </summary>
        volatile bool m_nIsBackgroundWorkerRunPending = default;
        /// <summary>
        /// Progress goes to progressBarControlBuild, but cancellation is switched off. A build,
        /// once started, must run to completion, which is why FormClosing refuses to close
        /// mid-build.
        /// </summary>
        BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        #endregion Thread Variables
        #endregion Variables
        #endregion Class members

        #region Constructor
        public xformExtractorFlowmap()
        {
            // InitializeComponent must run first, because InitializeFormContent configures the
            // controls it creates.
            InitializeComponent();
            InitializeFormContent();
        }
        #endregion Constructors

        #region Initialization
        /// <summary>
        /// Sets ranges, lists and worker wiring. Events stay blocked throughout, so setting Checked
        /// or SelectedIndex here does not reach the handlers before Load has a source device and
        /// the preview is initialized.
        /// </summary>
        private void InitializeFormContent()
        {
            // Busy cursor shown during setup; xformExtractorFlowmap_Shown puts back the default
            // cursor.
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            // Close serves as both accept and cancel button, so the form has a single exit that
            // commits the settings.
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
            // Key preview lets xformExtractorFlowmap_KeyDown see F5 whichever control has focus.
            XtraFormx.SetKeyPreview(this);

            SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);

            // Each slider and its spin box get the same range so that values copied between them
            // by the handlers always fit. Iterations run from 1 to 100.
            TrackBarControlx.MinimumMaximum(trackBarControlIterations, 1, 100);
            TrackBarControlx.LargeChange(trackBarControlIterations);
            TrackBarControlx.TickFrequency(trackBarControlIterations);
            SpinEditx.MinimumMaximum(spinEditIterations, 1, 100);
            SpinEditx.MaskNumericDecimal(spinEditIterations);

            TrackBarControlx.MinimumMaximum(trackBarControlExposureBrightness, -100, 100);
            TrackBarControlx.LargeChange(trackBarControlExposureBrightness);
            TrackBarControlx.TickFrequency(trackBarControlExposureBrightness);
            SpinEditx.MinimumMaximum(spinEditExposureBrightness, -100, 100);
            SpinEditx.MaskNumericDecimal(spinEditExposureBrightness);

            TrackBarControlx.MinimumMaximum(trackBarControlExposureContrast, -100, 100);
            TrackBarControlx.LargeChange(trackBarControlExposureContrast);
            TrackBarControlx.TickFrequency(trackBarControlExposureContrast);
            SpinEditx.MinimumMaximum(spinEditExposureContrast, -100, 100);
            SpinEditx.MaskNumericDecimal(spinEditExposureContrast);

            // Intensity is asymmetric, from -100 to 500, unlike brightness and contrast, which run
            // from -100 to 100.
            TrackBarControlx.MinimumMaximum(trackBarControlExposureIntensity, -100, 500);
            TrackBarControlx.LargeChange(trackBarControlExposureIntensity);
            TrackBarControlx.TickFrequency(trackBarControlExposureIntensity);
            SpinEditx.MinimumMaximum(spinEditExposureIntensity, -100, 500);
            SpinEditx.MaskNumericDecimal(spinEditExposureIntensity);

            checkEditFlowmapInvert.Checked = false;

            // The size slider's value is used directly as the combo index and cast to
            // Smooth.ESmoothSize. Positions 0 to 9 are therefore taken to line up with both
            // Smooth.SmoothSizeList and the enum values.
            TrackBarControlx.MinimumMaximum(trackBarControlSmoothSize, 0, 9);
            TrackBarControlx.LargeChange(trackBarControlSmoothSize);
            TrackBarControlx.TickFrequency(trackBarControlSmoothSize);
            ComboBoxEditx.DisableTextEditor(comboBoxEditSmoothSize);
            comboBoxEditSmoothSize.Properties.Items.AddRange(Smooth.SmoothSizeList);
            comboBoxEditSmoothSize.SelectedIndex = 0;

            TrackBarControlx.MinimumMaximum(trackBarControlSmoothStrength, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlSmoothStrength);
            TrackBarControlx.TickFrequency(trackBarControlSmoothStrength);
            SpinEditx.MinimumMaximum(spinEditSmoothStrength, 0, 100);
            SpinEditx.MaskNumericDecimal(spinEditSmoothStrength);

            ComboBoxEditx.DisableTextEditor(comboBoxEditFileFormat);
            ComboBoxEditx.AddRange(comboBoxEditFileFormat, Common.MaskFormatList);
            // The default mask format from settings is cast to an int and used as the list index,
            // which relies on the enum order matching Common.MaskFormatList.
            comboBoxEditFileFormat.SelectedIndex = (int)Settings.File.DefaultMaskFileFormat;

            // Alpha list; MaskSave turns indexes 0, 1 and 2 into the matching EColorComponent
            // values.
            ComboBoxEditx.AddRange(comboBoxEditFileAlpha, ColorComponents.ColorComponentAlphaList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditFileAlpha);
            ComboBoxEditx.SelectIndexZero(comboBoxEditFileAlpha);

            ButtonEditx.AddButtonDisk(buttonEditFilespec);
            ButtonEditx.ButtonToolTip(buttonEditFilespec, EDITORBUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileSaveAs);
            ButtonEditx.ButtonToolTip(buttonEditFilespec, EDITORBUTTONINDEX_DISK, Resources.z_ToolTip_FileSave);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditFilespec);
            // Read-only, so the path changes only through the file dialog or
            // SetControlsToProperties.
            ButtonEditx.Readonly(buttonEditFilespec);

            # region Thread Initialize
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = true;
            // Cancellation is off, so FormClosing has to refuse to close while a build runs.
            m_backgroundWorker.WorkerSupportsCancellation = false;
            #endregion Thread Initialization

            // From here on, user edits reach the handlers.
            m_nDoBlockEvents = false;
        } // InitializeFormContent()
        #endregion Initialization

        #region Methods
        /// <summary>
        /// Write-only. It must be set before the form loads, otherwise Load closes the form
        /// straight away.
        /// </summary>
        public FlowmapDevice dlgFlowmapDevice
        {
            set { m_cFlowmapDeviceSource = value; }
        }
        #endregion Methods

        #region Event handlers
        private void xformExtractorFlowmap_Load(object sender, EventArgs e)
        {
            // Left true until the end of the method, so that writing the controls in
            // SetControlsToProperties does not start any builds before the form is shown.
            m_nDoBlockEvents = true;
            // A null source, or an empty Datamap or ResultMaskA, closes the form at once. Nothing
            // is edited and nothing is written back.
            if (m_cFlowmapDeviceSource == null)
            {
                Close();
                return;
            }
            if (Datamap.IsNullOrEmpty(m_cFlowmapDeviceSource.Datamap))
            {
                Close();
                return;
            }
            if (Datamap.IsNullOrEmpty(m_cFlowmapDeviceSource.ResultMaskA))
            {
                Close();
                return;
            }

            // The preview control is bound to the source device's Datamap and ResultMaskA.
            xucPreviewMaskMain.Initialize(m_cFlowmapDeviceSource.Datamap, m_cFlowmapDeviceSource.ResultMaskA);
            xucPreviewMaskMain.SetPopsCaption(m_cFlowmapDeviceSource.SIMDCount, m_cFlowmapDeviceSource.ThreadCount);
            // Order matters: ResetForm fills the local copy from the source, and only then can
            // SetControlsToProperties push those values into the controls.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        } // xformExtractorFlowmap_Load()
        private void xformExtractorFlowmap_Shown(object sender, EventArgs e)
        {
            // The first build runs here rather than in Load, once the form is visible, because
            // Load kept events blocked and never built.
            DrawPreview();
            xucPreviewMaskMain.PreviewMaskPanel.Focus();
            Cursor.Current = Cursors.Default;

        } // xformExtractorFlowmap_Shown()
        private void xformExtractorFlowmap_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The worker cannot be cancelled, and its completion handler touches controls, so
            // closing waits until it is idle.
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        } // Form_FormClosing()
        private void xformExtractorFlowmap_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The worker is created at field initialization and disposed only here.
            m_backgroundWorker.Dispose();
        } // Form_FormClosed()
        private void xformExtractorFlowmap_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 forces a build whether or not real-time preview is on; a build already running
            // only sets the pending flag.
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        } // xformExtractorFlowmap_KeyDown()
        /// <summary>
        /// Events stay blocked because the form closes next. Settings are read from the controls
        /// into the local copy, then the source receives them. DrawPreview disables this button, so
        /// this path runs only while the worker is idle.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            GetPropertiesFromControls();
            m_cFlowmapDeviceSource.Copy(m_cFlowmapDeviceLocal);
            Close();
        } // simpleButtonClose_Click()
        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            // Lets RunWorkerCompleted return focus to this button after the build.
            m_nDoBuildWithPreviewButton = true;
            DrawPreview();
        } // simpleButtonPreview_Click()
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Only the local copy goes to the clipboard; the controls hold the same values, so
            // there is nothing to read back first.
            m_cFlowmapDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        } // simpleButtonCopy_Click()
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Pasted values go to the local copy, then to the controls with events blocked so that
            // each control write does not start its own build, and then one explicit build runs.
            // DrawPreview does not check m_nDoBlockEvents.
            m_cFlowmapDeviceLocal.FromClipboard();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        } // simpleButtonPaste_Click()
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Discards every edit by copying the source device back into the local copy.
            ResetForm();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        } // simpleButtonReset_Click()

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Same steps as Paste, with the device's own defaults as the source of the values.
            m_cFlowmapDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        } // simpleButtonDefault_Click()

        /// <summary>
        /// Pattern shared by every slider/twin pair below. The guard is raised, the twin is written
        /// (its handler returns because of the guard), the local device is updated, and a build is
        /// requested. Example: dragging the slider to 40 sets the spin to 40 and Iterations to 40,
        /// and builds if real-time preview is on.
        /// </summary>
        private void trackBarControlIterations_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            spinEditIterations.Value = trackBarControlIterations.Value;
            m_cFlowmapDeviceLocal.Iterations = trackBarControlIterations.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        } // trackBarControlIterations_ValueChanged()
        private void spinEditIterations_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // Casting the decimal spin value to int truncates toward zero, so 12.7 becomes 12, and
            // both the slider and the device receive 12.
            trackBarControlIterations.Value = (int)spinEditIterations.Value;
            m_cFlowmapDeviceLocal.Iterations = (int)spinEditIterations.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        } // spinEditIterations_ValueChanged()

        private void trackBarControlExposureBrightness_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // Same mirror pattern as Iterations, over the -100 to 100 range.
            spinEditExposureBrightness.Value = trackBarControlExposureBrightness.Value;
            m_cFlowmapDeviceLocal.Brightness = trackBarControlExposureBrightness.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        } // trackBarControlExposureBrightness_ValueChanged()
        private void spinEditExposureBrightness_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // Truncating cast as in spinEditIterations_ValueChanged.
            trackBarControlExposureBrightness.Value = (int)spinEditExposureBrightness.Value;
            m_cFlowmapDeviceLocal.Brightness = (int)spinEditExposureBrightness.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        } // spinEditExposureBrightness_ValueChanged()

        private void trackBarControlExposureContrast_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // Same mirror pattern; contrast also spans -100 to 100.
            spinEditExposureContrast.Value = trackBarControlExposureContrast.Value;
            m_cFlowmapDeviceLocal.Contrast = trackBarControlExposureContrast.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        } // trackBarControlExposureContrast_ValueChanged()
        private void spinEditExposureContrast_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            trackBarControlExposureContrast.Value = (int)spinEditExposureContrast.Value;
            m_cFlowmapDeviceLocal.Contrast = (int)spinEditExposureContrast.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        } // spinEditExposureContrast_ValueChanged()

        private void trackBarControlExposureIntensity_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // Same mirror pattern over the -100 to 500 range.
            spinEditExposureIntensity.Value = trackBarControlExposureIntensity.Value;
            m_cFlowmapDeviceLocal.Intensity = trackBarControlExposureIntensity.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        } // trackBarControlExposureIntensity_ValueChanged()
        private void spinEditExposureIntensity_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            trackBarControlExposureIntensity.Value = (int)spinEditExposureIntensity.Value;
            m_cFlowmapDeviceLocal.Intensity = (int)spinEditExposureIntensity.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        } // spinEditExposureIntensity_ValueChanged()

        private void checkEditFlowmapInvert_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // Has no twin, so only the device is updated before the build request.
            m_cFlowmapDeviceLocal.DoInvert = checkEditFlowmapInvert.Checked;
            RealtimePreview();
            m_nDoBlockEvents = false;
        } // checkEditFlowmapInvert_CheckedChanged()

        private void checkEditSmoothBypass_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // Has no twin; toggling the bypass still requests a build so the preview shows the
            // change.
            m_cFlowmapDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
            RealtimePreview();
            m_nDoBlockEvents = false;
        } // checkEditSmoothBypass_CheckedChanged()

        private void trackBarControlSmoothSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // The slider position serves as both the enum value and the combo index. Position 3
            // gives ESmoothSize value 3 and selects the fourth list item.
            int nSmoothSize = trackBarControlSmoothSize.Value;
            m_cFlowmapDeviceLocal.SmoothSize = (Smooth.ESmoothSize)nSmoothSize;
            comboBoxEditSmoothSize.SelectedIndex = nSmoothSize;
            RealtimePreview();
            m_nDoBlockEvents = false;
        } // trackBarControlSmoothSize_ValueChanged()
        private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // The reverse of the slider handler: the selected index becomes both the enum value
            // and the slider position.
            int nSmoothSize = comboBoxEditSmoothSize.SelectedIndex;
            m_cFlowmapDeviceLocal.SmoothSize = (Smooth.ESmoothSize)nSmoothSize;
            trackBarControlSmoothSize.Value = nSmoothSize;
            RealtimePreview();
            m_nDoBlockEvents = false;
        } // comboBoxEditSmoothSize_SelectedIndexChanged()
        private void trackBarControlSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // Same mirror pattern; the strength slider and spin both span 0 to 100.
            int nSmoothStrength = trackBarControlSmoothStrength.Value;
            m_cFlowmapDeviceLocal.SmoothStrength = nSmoothStrength;
            spinEditSmoothStrength.Value = nSmoothStrength;
            RealtimePreview();
            m_nDoBlockEvents = false;
        } // trackBarControlSmoothStrength_ValueChanged()
        private void spinEditSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // Truncating cast as in the other spin handlers.
            int nSmoothStrength = (int)spinEditSmoothStrength.Value;
            m_cFlowmapDeviceLocal.SmoothStrength = nSmoothStrength;
            trackBarControlSmoothStrength.Value = nSmoothStrength;
            RealtimePreview();
            m_nDoBlockEvents = false;
        } // spinEditSmoothStrength_ValueChanged()

        private void buttonEditFilespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case EDITORBUTTONINDEX_ELLIPSES:
                // Any button index other than the disk button, including unexpected ones, is
                // treated as Save As.
                default:
                    MaskSaveAs(); break;
                case EDITORBUTTONINDEX_DISK:
                    // The disk button saves straight to the remembered path, and asks for one only
                    // when none has been chosen in this session.
                    if (string.IsNullOrEmpty(m_zMaskFilespec))
                    {
                        MaskSaveAs();
                    }
                    else
                    {
                        MaskSave();
                    }
                    break;
            } // switch
        } // buttonEditFilespec_ButtonClick()

        /// <summary>
        /// Each help handler shows a popup with a resource string at the cursor position, anchored
        /// to its control. Twin controls share the same text.
        /// </summary>
        private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonClose, Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
        } // simpleButtonClose_HelpRequested()
        private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPreview, Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
        } // simpleButtonPreview_HelpRequested()
        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
        } // simpleButtonCopy_HelpRequested()
        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
        } // simpleButtonPaste_HelpRequested()
        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        } // simpleButtonReset_HelpRequested()
        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        } // simpleButtonDefault_HelpRequested()

        private void trackBarControlIterations_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlIterations, Resources.zFormExtractorFlowmap_ContextHelp_Iterations, Cursor.Position);
        } // trackBarControlIterations_HelpRequested()
        private void spinEditIterations_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditIterations, Resources.zFormExtractorFlowmap_ContextHelp_Iterations, Cursor.Position);
        } // spinEditIterations_HelpRequested()

        private void trackBarControlExposureBrightness_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlExposureBrightness, Resources.zFormExtractor_ContextHelp_Brightness, Cursor.Position);
        } // trackBarControlExposureBrightness_HelpRequested()
        private void spinEditExposureBrightness_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditExposureBrightness, Resources.zFormExtractor_ContextHelp_Brightness, Cursor.Position);
        } // spinEditExposureBrightness_HelpRequested()

        private void trackBarControlExposureContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlExposureContrast, Resources.zFormExtractor_ContextHelp_Contrast, Cursor.Position);
        } // trackBarControlExposureContrast_HelpRequested()
        private void spinEditExposureContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditExposureContrast, Resources.zFormExtractor_ContextHelp_Contrast, Cursor.Position);
        } // spinEditExposureContrast_HelpRequested()

        private void trackBarControlExposureIntensity_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlExposureIntensity, Resources.zFormExtractor_ContextHelp_Intensity, Cursor.Position);
        } // trackBarControlExposureIntensity_HelpRequested()
        private void spinEditExposureIntensity_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditExposureIntensity, Resources.zFormExtractor_ContextHelp_Intensity, Cursor.Position);
        } // spinEditExposureIntensity_HelpRequested()

        /// <summary>
        /// Despite its name, the designer wires this handler to checkEditFlowmapInvert.
        /// </summary>
        private void checkEditExposureInvert_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditFlowmapInvert, Resources.zFormExtractor_ContextHelp_Invert, Cursor.Position);
        } // checkEditExposureInvert_HelpRequested()

        private void checkEditSmoothBypass_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditSmoothBypass, Resources.zFormExtractor_ContextHelp_Smooth_Bypass, Cursor.Position);
        } // checkEditSmoothBypass_HelpRequested()

        private void trackBarControlSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSmoothSize, Resources.zFormExtractor_ContextHelp_Smooth_Size, Cursor.Position);
        } // trackBarControlSmoothSize_HelpRequested()
        private void comboBoxEditSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSmoothSize, Resources.zFormExtractor_ContextHelp_Smooth_Size, Cursor.Position);
        } // comboBoxEditSmoothSize_HelpRequested()

        private void trackBarControlSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSmoothStrength, Resources.zFormExtractor_ContextHelp_Smooth_Strength, Cursor.Position);
        } // trackBarControlSmoothStrength_HelpRequested()
        private void spinEditSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSmoothStrength, Resources.zFormExtractor_ContextHelp_Smooth_Strength, Cursor.Position);
        } // spinEditSmoothStrength_HelpRequested()

        private void buttonEditFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditFilespec, Resources.zFormExtractor_ContextHelp_File_Name, Cursor.Position);
        } // buttonEditFilespec_HelpRequested()
        #endregion Event handlers

        #region Private methods
        private void ResetForm()
        {
            // Overwrites every local setting with the source device's, which undoes edits made in
            // this session.
            m_cFlowmapDeviceLocal.Copy(m_cFlowmapDeviceSource); 
        }// ResetForm()
        /// <summary>
        /// Disables the buttons, the file field and the system close box. The parameter controls
        /// stay enabled, so an edit made during a build becomes a pending rebuild.
        /// </summary>
        private void SetInterfaceEnabled(bool nEnabled)
        {
            simpleButtonClose.Enabled = nEnabled;
            simpleButtonPreview.Enabled = nEnabled;
            simpleButtonCopy.Enabled = nEnabled;
            simpleButtonPaste.Enabled = nEnabled;
            simpleButtonReset.Enabled = nEnabled;
            simpleButtonDefault.Enabled = nEnabled;
            buttonEditFilespec.Enabled = nEnabled;
            // Cancel system close
            FormCloseButton.Enable(this, nEnabled);
        } // SetInterfaceEnabled()
        #region Control/property exchange
        /// <summary>
        /// Writes both controls of each pair directly, so every caller must hold m_nDoBlockEvents,
        /// otherwise each write would reach a handler and start a build. Load, Paste, Reset and
        /// Default all do so. Enum settings become list indexes by an int cast.
        /// </summary>
        private void SetControlsToProperties()
        {
            trackBarControlIterations.Value = m_cFlowmapDeviceLocal.Iterations;
            spinEditIterations.Value = m_cFlowmapDeviceLocal.Iterations;
            trackBarControlExposureBrightness.Value = m_cFlowmapDeviceLocal.Brightness;
            spinEditExposureBrightness.Value = m_cFlowmapDeviceLocal.Brightness;
            trackBarControlExposureContrast.Value = m_cFlowmapDeviceLocal.Contrast;
            spinEditExposureContrast.Value = m_cFlowmapDeviceLocal.Contrast;
            trackBarControlExposureIntensity.Value = m_cFlowmapDeviceLocal.Intensity;
            spinEditExposureIntensity.Value = m_cFlowmapDeviceLocal.Intensity;
            checkEditFlowmapInvert.Checked = m_cFlowmapDeviceLocal.DoInvert;
            checkEditSmoothBypass.Checked = m_cFlowmapDeviceLocal.DoSmoothBypass;
            trackBarControlSmoothSize.Value = (int)m_cFlowmapDeviceLocal.SmoothSize;
            comboBoxEditSmoothSize.SelectedIndex = (int)m_cFlowmapDeviceLocal.SmoothSize;
            trackBarControlSmoothStrength.Value = m_cFlowmapDeviceLocal.SmoothStrength;
            spinEditSmoothStrength.Value = m_cFlowmapDeviceLocal.SmoothStrength;
            comboBoxEditFileFormat.SelectedIndex = (int)m_cFlowmapDeviceLocal.FileFormat;
            comboBoxEditFileAlpha.SelectedIndex = (int)m_cFlowmapDeviceLocal.FileAlpha;
            buttonEditFilespec.Text = m_cFlowmapDeviceLocal.Filespec;
        } // SetControlsToProperties()
        /// <summary>
        /// Values are read from the sliders alone, since the handlers keep each spin or combo equal
        /// to its slider. Combo indexes are cast back to their enums.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            m_cFlowmapDeviceLocal.Iterations = trackBarControlIterations.Value;
            m_cFlowmapDeviceLocal.Brightness = trackBarControlExposureBrightness.Value;
            m_cFlowmapDeviceLocal.Contrast = trackBarControlExposureContrast.Value;
            m_cFlowmapDeviceLocal.Intensity = trackBarControlExposureIntensity.Value;
            m_cFlowmapDeviceLocal.DoInvert = checkEditFlowmapInvert.Checked;
            m_cFlowmapDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
            m_cFlowmapDeviceLocal.SmoothSize = (Smooth.ESmoothSize)trackBarControlSmoothSize.Value;
            m_cFlowmapDeviceLocal.SmoothStrength = trackBarControlSmoothStrength.Value;
            m_cFlowmapDeviceLocal.FileFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
            m_cFlowmapDeviceLocal.FileAlpha = (ColorComponents.EColorComponent)comboBoxEditFileAlpha.SelectedIndex;
            m_cFlowmapDeviceLocal.Filespec = buttonEditFilespec.Text;
        } // GetPropertiesFromControls()
        #endregion Control/property exchange
        #region File
        private void MaskSaveAs()
        {
            // Cleared first, so a cancelled dialog leaves no stale path for the disk button.
            m_zMaskFilespec = null;
            Common.EMaskFormat eMaskFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
            if (Preferences.AutoNameWeightmaps)
            {
                // With auto-naming on, the name joins the fixed prefix and four settings with
                // underscores. Iterations 10, brightness 0, contrast -5 and intensity 100 give
                // W_Flowmap_10_0_-5_100.
                m_zMaskFilespec = String.Join("_", "W_Flowmap", m_cFlowmapDeviceLocal.Iterations, m_cFlowmapDeviceLocal.Brightness, m_cFlowmapDeviceLocal.Contrast, m_cFlowmapDeviceLocal.Intensity);
            }
            // The proposed name, or null, goes to FileDialogx.GetMaskSaveFilespec, and the path it
            // returns replaces it.
            m_zMaskFilespec = FileDialogx.GetMaskSaveFilespec(m_zMaskFilespec, eMaskFormat);
            // An empty result means no file was chosen. The field is cleared and nothing is saved.
            if (string.IsNullOrEmpty(m_zMaskFilespec))
            {
                buttonEditFilespec.Text = null;
                return;
            }
            buttonEditFilespec.Text = m_zMaskFilespec;
            MaskSave();
        } // MaskSaveAs()
        private void MaskSave()
        {
            // Guard for the disk-button path and for a Save As whose path went missing.
            if (string.IsNullOrEmpty(m_zMaskFilespec))
            {
                return;
            }
            Cursor.Current = Cursors.AppStarting;
            SetInterfaceEnabled(false);
            // Refresh repaints right away, so the disabled controls show before the save runs on
            // the UI thread.
            Refresh();
            Common.EMaskFormat eMaskFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;

            ColorComponents.EColorComponent eMaskAlpha;
            switch (comboBoxEditFileAlpha.SelectedIndex)
            {
                case 0: eMaskAlpha = ColorComponents.EColorComponent.Grayscale; break;
                case 1: eMaskAlpha = ColorComponents.EColorComponent.BlackToAlpha; break;
                case 2: eMaskAlpha = ColorComponents.EColorComponent.WhiteToAlpha; break;
                // Any index other than 0, 1 or 2 falls back to Grayscale.
                default: eMaskAlpha = ColorComponents.EColorComponent.Grayscale; break;

            }
            SplashScreenManagerx.ShowWaitForm(this, Resources.zFormWait_Saving);
            // Saves the local device's ResultMaskA, which holds the last completed build, not
            // necessarily the current settings if real-time preview is off.
            Common.MaskSave(m_zMaskFilespec, eMaskFormat, eMaskAlpha, m_cFlowmapDeviceLocal.ResultMaskA);
            SplashScreenManagerx.CloseWaitForm();
            // The format, alpha and path used are kept on the local device, so Close carries them
            // into the source.
            m_cFlowmapDeviceLocal.FileFormat = eMaskFormat;
            m_cFlowmapDeviceLocal.FileAlpha = eMaskAlpha;
            m_cFlowmapDeviceLocal.Filespec = m_zMaskFilespec;
            SetInterfaceEnabled(true);
            Cursor.Current = Cursors.Default;
        } // MaskSave()
        #endregion File
        #region Graphics
        private void RealtimePreview()
        {
            // With real-time preview off, edits only update the device and wait for the Preview
            // button or F5.
            if (xucPreviewMaskMain.IsRealTimePreview)
            {
                DrawPreview();
            }
        } // RealtimePreview()
        private void DrawPreview()
        {
            // Coalescing: requests during a build only set the pending flag. Dragging a slider
            // through five values during one build produces a single follow-up build with the last
            // value.
            if (m_nIsBackgroundWorkerBusy)
            {
                m_nIsBackgroundWorkerRunPending = true;
                return;
            }
            // Disables the buttons before the worker starts, so Close, Paste, Reset and Save
            // cannot run during the build.
            SetInterfaceEnabled(false);
            xucPreviewMaskMain.SetTimeToBuildCaption(Resources.z_building);
            // Set before RunWorkerAsync so that any later request sees the worker as busy.
            m_nIsBackgroundWorkerBusy = true;
            m_backgroundWorker.RunWorkerAsync();
        }  // DrawPreview()
        #endregion Graphics

        #region BackgroundWorker event handler
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. It executes the local device against its own Datamap and
            // ResultMaskA and passes the worker so that Execute can report progress.
            m_cFlowmapDeviceLocal.Execute(m_cFlowmapDeviceLocal.Datamap, m_cFlowmapDeviceLocal.ResultMaskA, m_backgroundWorker);
            // Draws into the preview panel; the on-screen refresh happens later in
            // RunWorkerCompleted on the UI thread.
            xucPreviewMaskMain.PreviewMaskPanel.Draw();
            e.Result = true;
        } // backgroundWorker_DoWork()
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread, so the progress bar can be set directly.
            progressBarControlBuild.Position = e.ProgressPercentage;
        } // backgroundWorker_ProgressChanged()
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is tested first because reading Result after the worker threw rethrows that
            // exception.
            if (e.Error == null && (bool)e.Result)
            {
                xucPreviewMaskMain.PreviewMaskPanel.Refresh();
            }
            // The build time caption is updated even when the build failed or nothing was
            // refreshed.
            int ExecuteTime = m_cFlowmapDeviceLocal.ExecuteTime;
            xucPreviewMaskMain.SetTimeToBuildCaption(ExecuteTime);
            SetInterfaceEnabled(true);
            // Cleared before the pending check, so the DrawPreview call below starts a new run
            // instead of setting the pending flag again.
            m_nIsBackgroundWorkerBusy = false;
            progressBarControlBuild.Position = 0;
            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false; // before calling DrawPreview();
                DrawPreview(); // Draw with last requested data
            }
            if (m_nDoBuildWithPreviewButton)
            {
                // The Preview button lost focus while disabled, so focus goes back to it once it
                // is enabled again.
                simpleButtonPreview.Focus();
                m_nDoBuildWithPreviewButton = false;
            }
        } // backgroundWorker_RunWorkerCompleted()
        #endregion BackgroundWorker event handler
        #endregion Private methods
    } // class xformExtractorFlowmap
} // namespace QUAMERA.HMES.Devices.Weightmap
