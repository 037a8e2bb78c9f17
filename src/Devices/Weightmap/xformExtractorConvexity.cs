/*
 * Edits the settings of a convexity weightmap device, previews the mask it produces and saves that
 * mask to a file. The caller hands in a source device, which the form copies into a local working
 * device on load. The controls show the local device's values, and each track bar and its spin
 * edit or combo box keep each other and the device in step under the m_nDoBlockEvents guard.
 * Builds run the device's Execute on a BackgroundWorker, and a request made during a build is held
 * as pending and run once the build ends. Only the Close button's click handler copies the local
 * device back into the source.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;



namespace QUAMERA.HMES.Devices.Weightmap
{
    using Common = QUAMERA.HMES.FileFormats.Common;
    /// <summary>
    /// Modal editor for one ConvexityDevice. The caller must set dlgConvexityDevice before the form
    /// loads, or the Load handler closes the form at once.
    /// </summary>
    internal class xformExtractorConvexity : XtraForm
    {
        /// <summary>
        /// Editor button indices inside buttonEditFilespec. The designer creates one button, which
        /// becomes index 0, and the button that AddButtonDisk adds later is expected at index 1.
        /// </summary>
        private const int EDITORBUTTONINDEX_ELLIPSES = 0;
        private const int EDITORBUTTONINDEX_DISK = 1;



        /// <summary>
        /// Re-entrancy guard. A handler that sets the partner control's value raises that control's
        /// change event, and the event returns at once while this flag is set. Without it, each
        /// edit would bounce between the two controls and build the preview twice.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// Set only by the Preview button, so that the completion handler gives focus back to that
        /// button. Disabling the button during the build takes its focus away.
        /// </summary>
        private bool m_nDoBuildWithPreviewButton;
        /// <summary>
        /// Path of the last Save As, held for the disk button. Only MaskSaveAs assigns it, so until
        /// a Save As succeeds in this form, the disk button behaves like the ellipsis button.
        /// </summary>
        private string m_zMaskFilespec;
        /// <summary>
        /// Working copy that every control edits and that the worker builds. Reset, Default and
        /// Paste replace its values without touching the source device.
        /// </summary>
        private ConvexityDevice m_cConvexityDeviceLocal = new ConvexityDevice();
        /// <summary>
        /// Device supplied by the caller. It is read by ResetForm and written only when the Close
        /// button is clicked.
        /// </summary>
        private ConvexityDevice m_cConvexityDeviceSource;
        /// <summary>
        /// True from the start of RunWorkerAsync until the completed handler runs. It blocks a
        /// second RunWorkerAsync and cancels attempts to close the form.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Several edits made during one build collapse into this single flag, so only one extra
        /// build runs afterwards, however many changes arrived.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControlBuild;
        private DevExpress.XtraEditors.GroupControl groupControlFileOutput;
        private DevExpress.XtraEditors.LabelControl labelControlFileName;
        private DevExpress.XtraEditors.ButtonEdit buttonEditFilespec;
        private DevExpress.XtraEditors.GroupControl groupControlSmooth;
        private DevExpress.XtraEditors.LabelControl labelControlSmoothStrength;
        private DevExpress.XtraEditors.LabelControl labelControlSmoothSize;
        private DevExpress.XtraEditors.SpinEdit spinEditSmoothStrength;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSmoothSize;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothStrength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothSize;
        private DevExpress.XtraEditors.CheckEdit checkEditSmoothBypass;
        private DevExpress.XtraEditors.GroupControl groupControlParameters;
        private DevExpress.XtraEditors.LabelControl labelControlConvexityStrength;
        private DevExpress.XtraEditors.LabelControl labelControlConvexityDetail;
        private DevExpress.XtraEditors.CheckEdit checkEditConvexityInvert;
        private DevExpress.XtraEditors.SpinEdit spinEditConvexityStrength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlConvexityStrength;
        private DevExpress.XtraEditors.SpinEdit spinEditConvexityDetail;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlConvexityDetail;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewMask xucPreviewMaskMain;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileFormat;
        private DevExpress.XtraEditors.LabelControl labelControlFileFormat;
        private DevExpress.XtraEditors.LabelControl labelControlExposureBrightness;
        private DevExpress.XtraEditors.SpinEdit spinEditExposureBrightness;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlExposureBrightness;
        private DevExpress.XtraEditors.SpinEdit spinEditExposureIntensity;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlExposureIntensity;
        private DevExpress.XtraEditors.SpinEdit spinEditExposureContrast;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlExposureContrast;
        private DevExpress.XtraEditors.LabelControl labelControlExposureContrast;
        private DevExpress.XtraEditors.LabelControl labelControlExposureIntensity;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileAlpha;
        private DevExpress.XtraEditors.LabelControl labelControlFileAlpha;



        /// <summary>
        /// InitializeComponent must come first because InitializeFormContent configures the
        /// controls it creates.
        /// </summary>
        public xformExtractorConvexity()
        {
            InitializeComponent();
            InitializeFormContent();
        }



        // +
        // ++ Set form content ++
        // +

        private void InitializeFormContent()
        {
            // Initialize local values
            Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            // The designer has already attached the change handlers, and setting ranges and
            // selected indices below raises them. With the guard up, those handlers return before
            // they write to the device or start a build while no source device exists.
            m_nDoBlockEvents = true;
            // Initialize form
            XtraFormx.SetFixedDialogHelpProperties(this);
            // The same button is passed as both the accept and the cancel button, so both routes
            // lead to simpleButtonClose.
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
            XtraFormx.SetKeyPreview(this);
            SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);
            // - Build
            MarqueeProgressBarControlx.MarqueeWidth(marqueeProgressBarControlBuild, marqueeProgressBarControlBuild.Width / 2);
            // Kept still until a build starts; SetInterfaceEnabled starts and stops it after this.
            MarqueeProgressBarControlx.Stop(marqueeProgressBarControlBuild);
            // - Parameters controls
            // -- Detail
            TrackBarControlx.MinimumMaximum(trackBarControlConvexityDetail, 0, 256);
            TrackBarControlx.LargeChange(trackBarControlConvexityDetail);
            TrackBarControlx.TickFrequency(trackBarControlConvexityDetail);
            SpinEditx.MinimumMaximum(spinEditConvexityDetail, 0M, 256M);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditConvexityDetail);
            // -- Strength
            TrackBarControlx.MinimumMaximum(trackBarControlConvexityStrength, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlConvexityStrength);
            TrackBarControlx.TickFrequency(trackBarControlConvexityStrength);
            SpinEditx.MinimumMaximum(spinEditConvexityStrength, 0M, 100M);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditConvexityStrength);
            // -- Brightness
            TrackBarControlx.MinimumMaximum(trackBarControlExposureBrightness, -100, 100);
            TrackBarControlx.LargeChange(trackBarControlExposureBrightness);
            TrackBarControlx.TickFrequency(trackBarControlExposureBrightness);
            SpinEditx.MinimumMaximum(spinEditExposureBrightness, -100M, 100M);
            SpinEditx.MaskNumericDecimal(spinEditExposureBrightness);
            // -- Contrast
            TrackBarControlx.MinimumMaximum(trackBarControlExposureContrast, -100, 100);
            TrackBarControlx.LargeChange(trackBarControlExposureContrast);
            TrackBarControlx.TickFrequency(trackBarControlExposureContrast);
            SpinEditx.MinimumMaximum(spinEditExposureContrast, -100M, 100M);
            SpinEditx.MaskNumericDecimal(spinEditExposureContrast);
            // -- Intensity
            TrackBarControlx.MinimumMaximum(trackBarControlExposureIntensity, -100, 500);
            TrackBarControlx.LargeChange(trackBarControlExposureIntensity);
            TrackBarControlx.TickFrequency(trackBarControlExposureIntensity);
            SpinEditx.MinimumMaximum(spinEditExposureIntensity, -100M, 500M);
            SpinEditx.MaskNumericDecimal(spinEditExposureIntensity);
            // -- Invert
            checkEditConvexityInvert.Checked = false;
            // - Smooth controls
            // -- Size
            TrackBarControlx.MinimumMaximum(trackBarControlSmoothSize, 0, 9);
            TrackBarControlx.LargeChange(trackBarControlSmoothSize);
            TrackBarControlx.TickFrequency(trackBarControlSmoothSize);
            ComboBoxEditx.AddRange(comboBoxEditSmoothSize, Smooth.SmoothSizeList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditSmoothSize);
            // Filled in again from the device by SetControlsToProperties during Load. This only
            // gives the combo box a valid index before then.
            comboBoxEditSmoothSize.SelectedIndex = 0;
            // -- Strength
            TrackBarControlx.MinimumMaximum(trackBarControlSmoothStrength, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlSmoothStrength);
            TrackBarControlx.TickFrequency(trackBarControlSmoothStrength);
            SpinEditx.MinimumMaximum(spinEditSmoothStrength, 0M, 100M);
            SpinEditx.MaskNumericDecimal(spinEditSmoothStrength);
            // - File controls
            // -- Format
            ComboBoxEditx.AddRange(comboBoxEditFileFormat, Common.MaskFormatList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditFileFormat);
            // Casting the enum to an index assumes MaskFormatList lists the formats in EMaskFormat
            // order.
            comboBoxEditFileFormat.SelectedIndex = (int)Settings.File.DefaultMaskFileFormat;
            // -- Alpha
            ComboBoxEditx.AddRange(comboBoxEditFileAlpha, ColorComponents.ColorComponentAlphaList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditFileAlpha);
            ComboBoxEditx.SelectIndexZero(comboBoxEditFileAlpha);
            // -- Name
            ButtonEditx.AddButtonDisk(buttonEditFilespec);
            ButtonEditx.ButtonToolTip(buttonEditFilespec, EDITORBUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileSaveAs);
            ButtonEditx.ButtonToolTip(buttonEditFilespec, EDITORBUTTONINDEX_DISK, Resources.z_ToolTip_FileSave);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditFilespec);
            // Read-only, so a path can come only from the save dialog or from the device's stored
            // Filespec.
            ButtonEditx.Readonly(buttonEditFilespec);
            // - Background worker
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            // DoWork runs off the UI thread. RunWorkerCompleted is raised on the UI thread that
            // started the worker, which is where the busy and pending flags are reset.
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;
            // -
            m_nDoBlockEvents = false;
        }



        // +
        // ++ Properties ++
        // +

        public ConvexityDevice dlgConvexityDevice
        {
            // Write-only property. The form keeps the reference and writes back into it only in
            // simpleButtonClose_Click.
            set { m_cConvexityDeviceSource = value; }
        }



        // +
        // ++ Evemt handlers ++
        // +

        // -
        // -- Form events --
        // -

        private void xformExtractorConvexity_Load(object sender, EventArgs e)
        {
            // Raised for the whole load; ResetForm and SetControlsToProperties set every control,
            // and the guard keeps those changes from triggering builds.
            m_nDoBlockEvents = true;
            // Three early exits close the form: no source device, an empty datamap, or an empty
            // result mask. There is nothing to build from or draw into in any of these cases.
            if(m_cConvexityDeviceSource == null)
            {
                Close();
                return;
            }
            if(Datamap.IsNullOrEmpty(m_cConvexityDeviceSource.Datamap))
            {
                Close();
                return;
            }
            if(Datamap.IsNullOrEmpty(m_cConvexityDeviceSource.ResultMaskA))
            {
                Close();
                return;
            }
            // The preview is bound to the source device's datamap and mask. DoWork builds from the
            // local device's Datamap and ResultMaskA after ResetForm has copied the source into
            // it.
            xucPreviewMaskMain.Initialize(m_cConvexityDeviceSource.Datamap, m_cConvexityDeviceSource.ResultMaskA);
            xucPreviewMaskMain.SetPopsCaption(m_cConvexityDeviceSource.SIMDCount, m_cConvexityDeviceSource.ThreadCount);
            // Order matters: the local device must first take the source's values so that
            // SetControlsToProperties shows them.
            ResetForm();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }
        private void xformExtractorConvexity_Shown(object sender, EventArgs e)
        {
            // First build, run once the window is visible. It also restores the AppStarting cursor
            // set in InitializeFormContent.
            DrawPreview();
            xucPreviewMaskMain.PreviewMaskPanel.Focus();
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        private void xformExtractorConvexity_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a build runs, so the worker cannot finish against a form
            // that is being torn down. SetInterfaceEnabled also turns off the close box during
            // that time.
            if(m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }
        private void xformExtractorConvexity_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The worker is created in a field initializer and is not part of components, so it is
            // disposed here and not in Dispose.
            m_backgroundWorker.Dispose();
        }

        // -
        // -- Form control events --
        // -

        private void xformExtractorConvexity_KeyDown(object sender, KeyEventArgs e)
        {
            // A manual rebuild that works whether or not real-time preview is on.
            if(e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }

        // -
        // -- Parameters events --
        // -

        // --
        // -- Button events --
        // --

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // The controls are read into the local device first, and that device is then copied
            // into the caller's source device. Closing through the window's close box skips this,
            // and the source keeps its old values.
            GetPropertiesFromControls();
            m_cConvexityDeviceSource.Copy(m_cConvexityDeviceLocal);
            Close();
        }
        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            // The Preview button is disabled during the build, which takes its focus away. This
            // flag asks the completion handler to give the focus back.
            m_nDoBuildWithPreviewButton = true;
            DrawPreview();
        }
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Copies the local device's current values. Controls and device are always in step, so
            // GetPropertiesFromControls is not needed first.
            m_cConvexityDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Replaces the local values, then pushes them to every control while the guard is up,
            // so that a single DrawPreview runs in place of one build for each control.
            m_cConvexityDeviceLocal.FromClipboard();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Returns to the values the form opened with, because ResetForm copies the source
            // device again.
            ResetForm();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Default values come from ConvexityDevice itself; the form has none of its own.
            m_cConvexityDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        // --
        // -- Parameters event --
        // --

        private void trackBarControlConvexityDetail_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
            {
                return;
            }
            // Pattern for every pair below: raise the guard, write the new value to the device and
            // to the partner control, ask for a preview, lower the guard. Example: dragging Detail
            // to 128 sets Detail to 128 and the spin edit to 128. The spin edit's ValueChanged
            // then returns early, so only one build is requested.
            m_nDoBlockEvents = true;
            int nValue = trackBarControlConvexityDetail.Value;
            m_cConvexityDeviceLocal.Detail = nValue;
            spinEditConvexityDetail.Value = nValue;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void spinEditConvexityDetail_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // The spin value is a decimal, and the cast drops any fraction toward zero, so 12.7
            // becomes 12 in both the device and the track bar.
            int nValue = (int)spinEditConvexityDetail.Value;
            m_cConvexityDeviceLocal.Detail = nValue;
            trackBarControlConvexityDetail.Value = nValue;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void trackBarControlConvexityStrength_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            int nValue = trackBarControlConvexityStrength.Value;
            m_cConvexityDeviceLocal.Strength = nValue;
            spinEditConvexityStrength.Value = nValue;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void spinEditConvexityStrength_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            int nValue = (int)spinEditConvexityStrength.Value;
            m_cConvexityDeviceLocal.Strength = nValue;
            trackBarControlConvexityStrength.Value = nValue;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void trackBarControlExposureBrightness_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // Brightness, contrast and intensity set the partner control before the device. The
            // order does not matter because the guard holds both events back.
            spinEditExposureBrightness.Value = trackBarControlExposureBrightness.Value;
            m_cConvexityDeviceLocal.Brightness = trackBarControlExposureBrightness.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void spinEditExposureBrightness_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            trackBarControlExposureBrightness.Value = (int)spinEditExposureBrightness.Value;
            m_cConvexityDeviceLocal.Brightness = (int)spinEditExposureBrightness.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void trackBarControlExposureContrast_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            spinEditExposureContrast.Value = trackBarControlExposureContrast.Value;
            m_cConvexityDeviceLocal.Contrast = trackBarControlExposureContrast.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void spinEditExposureContrast_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            trackBarControlExposureContrast.Value = (int)spinEditExposureContrast.Value;
            m_cConvexityDeviceLocal.Contrast = (int)spinEditExposureContrast.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void trackBarControlExposureIntensity_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            spinEditExposureIntensity.Value = trackBarControlExposureIntensity.Value;
            m_cConvexityDeviceLocal.Intensity = trackBarControlExposureIntensity.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void spinEditExposureIntensity_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            trackBarControlExposureIntensity.Value = (int)spinEditExposureIntensity.Value;
            m_cConvexityDeviceLocal.Intensity = (int)spinEditExposureIntensity.Value;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void checkEditConvexityInvert_CheckedChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // Check boxes have no partner control, so only the device is updated before the
            // preview.
            m_cConvexityDeviceLocal.DoInvert = checkEditConvexityInvert.Checked;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void checkEditSmoothBypass_CheckedChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            m_cConvexityDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void trackBarControlSmoothSize_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // The track bar position becomes the SmoothSize enum value and the combo box index.
            // Position 3, for example, selects the combo box's fourth entry and sets ESmoothSize
            // value 3.
            int nSmoothSize = trackBarControlSmoothSize.Value;
            m_cConvexityDeviceLocal.SmoothSize = (Smooth.ESmoothSize)nSmoothSize;
            comboBoxEditSmoothSize.SelectedIndex = nSmoothSize;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // The combo box cannot be typed into, but SelectedIndex is still -1 when nothing is
            // selected, and that value would be cast to the enum and sent to the track bar
            // unchanged.
            int nSmoothSize = comboBoxEditSmoothSize.SelectedIndex;
            m_cConvexityDeviceLocal.SmoothSize = (Smooth.ESmoothSize)nSmoothSize;
            trackBarControlSmoothSize.Value = nSmoothSize;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void trackBarControlSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            int nValue = trackBarControlSmoothStrength.Value;
            m_cConvexityDeviceLocal.SmoothStrength = nValue;
            spinEditSmoothStrength.Value = nValue;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void spinEditSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            int nValue = (int)spinEditSmoothStrength.Value;
            m_cConvexityDeviceLocal.SmoothStrength = nValue;
            trackBarControlSmoothStrength.Value = nValue;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }
        private void buttonEditFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The ellipsis button always opens the save dialog. The disk button saves straight to
            // the remembered path, or falls back to the dialog when there is none. Any other index
            // is treated as the ellipsis button.
            switch(e.Button.Index)
            {
                case EDITORBUTTONINDEX_ELLIPSES:
                    MaskSaveAs();
                    break;
                case EDITORBUTTONINDEX_DISK:
                    if(String.IsNullOrEmpty(m_zMaskFilespec))
                    {
                        MaskSaveAs();
                        break;
                    }
                    MaskSave();
                    break;
                default:
                    MaskSaveAs();
                    break;
            }
        }

        // ++ Help Requests ++

        private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each HelpRequested handler shows a resource string as a popup at the mouse pointer.
            // The two controls for one setting share the same text.
            Help.ShowPopup(simpleButtonClose, Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
        }
        private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPreview, Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
        }
        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
        }
        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
        }
        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }
        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }
        private void trackBarControlConvexityDetail_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlConvexityDetail, Resources.zFormExtractorConvexity_ContextHelp_Detail, Cursor.Position);
        }
        private void spinEditConvexityDetail_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditConvexityDetail, Resources.zFormExtractorConvexity_ContextHelp_Detail, Cursor.Position);
        }
        private void trackBarControlConvexityStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlConvexityStrength, Resources.zFormExtractorConvexity_ContextHelp_Strength, Cursor.Position);
        }
        private void spinEditConvexityStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditConvexityStrength, Resources.zFormExtractorConvexity_ContextHelp_Strength, Cursor.Position);
        }
        private void trackBarControlExposureBrightness_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlExposureBrightness, Resources.zFormExtractor_ContextHelp_Brightness, Cursor.Position);
        }
        private void spinEditExposureBrightness_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditExposureBrightness, Resources.zFormExtractor_ContextHelp_Brightness, Cursor.Position);
        }
        private void trackBarControlExposureContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlExposureContrast, Resources.zFormExtractor_ContextHelp_Contrast, Cursor.Position);
        }
        private void spinEditExposureContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditExposureContrast, Resources.zFormExtractor_ContextHelp_Contrast, Cursor.Position);
        }
        private void trackBarControlExposureIntensity_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlExposureIntensity, Resources.zFormExtractor_ContextHelp_Intensity, Cursor.Position);
        }
        private void spinEditExposureIntensity_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditExposureIntensity, Resources.zFormExtractor_ContextHelp_Intensity, Cursor.Position);
        }
        private void checkEditConvexityInvert_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditConvexityInvert, Resources.zFormExtractor_ContextHelp_Invert, Cursor.Position);
        }
        private void checkEditSmoothBypass_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditSmoothBypass, Resources.zFormExtractor_ContextHelp_Smooth_Bypass, Cursor.Position);
        }
        private void trackBarControlSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSmoothSize, Resources.zFormExtractor_ContextHelp_Smooth_Size, Cursor.Position);
        }
        private void comboBoxEditSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSmoothSize, Resources.zFormExtractor_ContextHelp_Smooth_Size, Cursor.Position);
        }
        private void trackBarControlSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSmoothStrength, Resources.zFormExtractor_ContextHelp_Smooth_Strength, Cursor.Position);
        }
        private void spinEditSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSmoothStrength, Resources.zFormExtractor_ContextHelp_Smooth_Strength, Cursor.Position);
        }
        private void buttonEditFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditFilespec, Resources.zFormExtractor_ContextHelp_File_Name, Cursor.Position);
        }



        // +
        // ++ Private methods ++
        // +

        private void ResetForm()
        {
            // Copy takes its values from the argument, so here the local device takes the source's
            // values and any edits not yet committed are dropped.
            m_cConvexityDeviceLocal.Copy(m_cConvexityDeviceSource);
        }

        /// <summary>
        /// One switch for the whole busy state: it covers the buttons, the file-name editor, the
        /// window's close box and the progress marquee together. The parameter controls stay enabled,
        /// so edits made during a build are queued as pending.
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
            FormCloseButton.Enable(this, nEnabled);
            // nEnabled is passed as the stopped state, so the marquee moves only while the
            // interface is disabled, that is, during a build or a save.
            MarqueeProgressBarControlx.Stopped(marqueeProgressBarControlBuild, nEnabled);
        }

        /// <summary>
        /// Writes every value of the local device into its controls. Each caller raises
        /// m_nDoBlockEvents first, or every assignment would reach a handler that writes back to
        /// the device and requests a preview.
        /// </summary>
        private void SetControlsToProperties()
        {
            // -
            // - Parameters
            // -
            // -- Detail
            trackBarControlConvexityDetail.Value = m_cConvexityDeviceLocal.Detail;
            spinEditConvexityDetail.Value = m_cConvexityDeviceLocal.Detail;
            // -- Strength
            trackBarControlConvexityStrength.Value = m_cConvexityDeviceLocal.Strength;
            spinEditConvexityStrength.Value = m_cConvexityDeviceLocal.Strength;
            // -- Brightness
            trackBarControlExposureBrightness.Value = m_cConvexityDeviceLocal.Brightness;
            spinEditExposureBrightness.Value = m_cConvexityDeviceLocal.Brightness;
            // -- Contrast
            trackBarControlExposureContrast.Value = m_cConvexityDeviceLocal.Contrast;
            spinEditExposureContrast.Value = m_cConvexityDeviceLocal.Contrast;
            // -- Intensity
            trackBarControlExposureIntensity.Value = m_cConvexityDeviceLocal.Intensity;
            spinEditExposureIntensity.Value = m_cConvexityDeviceLocal.Intensity;
            // -- Invert
            checkEditConvexityInvert.Checked = m_cConvexityDeviceLocal.DoInvert;
            // -
            // - Smooth
            // -
            // -- Bypass
            checkEditSmoothBypass.Checked = m_cConvexityDeviceLocal.DoSmoothBypass;
            // -- Size
            trackBarControlSmoothSize.Value = (int)m_cConvexityDeviceLocal.SmoothSize;
            // The track bar and the combo box are set to the same integer taken from the enum,
            // which keeps the two equal.
            comboBoxEditSmoothSize.SelectedIndex = (int)m_cConvexityDeviceLocal.SmoothSize;
            // -- Strength
            trackBarControlSmoothStrength.Value = m_cConvexityDeviceLocal.SmoothStrength;
            spinEditSmoothStrength.Value = m_cConvexityDeviceLocal.SmoothStrength;
            // -
            // - Save
            // -
            // -- Format
            comboBoxEditFileFormat.SelectedIndex = (int)m_cConvexityDeviceLocal.FileFormat;
            // -- Alpha
            comboBoxEditFileAlpha.SelectedIndex = (int)m_cConvexityDeviceLocal.FileAlpha;
            // -- Name
            buttonEditFilespec.Text = m_cConvexityDeviceLocal.Filespec;
        }
        /// <summary>
        /// Reverse of SetControlsToProperties, called only before the commit on Close. Detail and
        /// strength come from the spin edits and the other values from the track bars; the change
        /// handlers keep each pair equal, so either source gives the same number.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            // -
            // - Parameters
            // -
            // -- Detail
            m_cConvexityDeviceLocal.Detail = (int)spinEditConvexityDetail.Value;
            // -- Strength
            m_cConvexityDeviceLocal.Strength = (int)spinEditConvexityStrength.Value;
            // -- Brightness
            m_cConvexityDeviceLocal.Brightness = trackBarControlExposureBrightness.Value;
            // -- Contrast
            m_cConvexityDeviceLocal.Contrast = trackBarControlExposureContrast.Value;
            // -- Intensity
            m_cConvexityDeviceLocal.Intensity = trackBarControlExposureIntensity.Value;
            // -- Invert
            m_cConvexityDeviceLocal.DoInvert = checkEditConvexityInvert.Checked;
            // -
            // - Smooth
            // -
            // - Bypass
            m_cConvexityDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
            // -- Size
            m_cConvexityDeviceLocal.SmoothSize = (Smooth.ESmoothSize)trackBarControlSmoothSize.Value;
            // -- Strength
            m_cConvexityDeviceLocal.SmoothStrength = trackBarControlSmoothStrength.Value;
            // -
            // - Save
            // -
            // -- Format
            m_cConvexityDeviceLocal.FileFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
            // -- Alpha
            m_cConvexityDeviceLocal.FileAlpha = (ColorComponents.EColorComponent)comboBoxEditFileAlpha.SelectedIndex;
            // -- Name
            m_cConvexityDeviceLocal.Filespec = buttonEditFilespec.Text;
        }

        private void MaskSaveAs()
        {
            Common.EMaskFormat nMaskFormat;

            // Cleared first, so a cancelled dialog leaves no path, and the disk button then
            // prompts again.
            m_zMaskFilespec = null;
            nMaskFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;

            // The suggested name joins the settings with underscores. With Detail 128, Strength
            // 50, Brightness 0, Contrast -10 and Intensity 100 it is W_Convexity_128_50_0_-10_100.
            // Without auto-naming the dialog gets null and no suggestion.
            if(Preferences.AutoNameWeightmaps)
            {
               m_zMaskFilespec = String.Join("_", 
                    "W_Convexity",
                    Convert.ToString(m_cConvexityDeviceLocal.Detail),
                    Convert.ToString(m_cConvexityDeviceLocal.Strength),
                    Convert.ToString(m_cConvexityDeviceLocal.Brightness),
                    Convert.ToString(m_cConvexityDeviceLocal.Contrast),
                    Convert.ToString(m_cConvexityDeviceLocal.Intensity));
            }
            // The format is passed so the dialog can match the chosen mask format. An empty or
            // null result is treated as a cancel.
            m_zMaskFilespec = FileDialogx.GetMaskSaveFilespec(m_zMaskFilespec, nMaskFormat);
            if(String.IsNullOrEmpty(m_zMaskFilespec))
            {
                // After a cancel the text box is cleared, so it no longer shows a path that was
                // not saved this time.
                buttonEditFilespec.Text = null;
                return;
            }
            buttonEditFilespec.Text = m_zMaskFilespec;
            // A successful Save As writes the file at once; no second click is needed.
            MaskSave();
        }
        private void MaskSave()
        {
            Common.EMaskFormat nMaskFormat;
            ColorComponents.EColorComponent nMaskAlpha;

            // Nothing to do without a path; MaskSaveAs is the only caller that supplies one.
            if(String.IsNullOrEmpty(m_zMaskFilespec))
            {
                return;
            }
            Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            SetInterfaceEnabled(false);
            // The save runs on the UI thread and blocks it, so the form is repainted first to show
            // the disabled controls and the moving marquee before the write starts.
            this.Refresh();
            nMaskFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
            // Index 1 maps to BlackToAlpha and index 2 to WhiteToAlpha. Index 0, a missing
            // selection (-1) and any other index give Grayscale.
            switch(comboBoxEditFileAlpha.SelectedIndex)
            {
                default:
                    nMaskAlpha = ColorComponents.EColorComponent.Grayscale;
                    break;
                case 1:
                    nMaskAlpha = ColorComponents.EColorComponent.BlackToAlpha;
                    break;
                case 2:
                    nMaskAlpha = ColorComponents.EColorComponent.WhiteToAlpha;
                    break;
            }
            SplashScreenManagerx.ShowWaitForm(this, Resources.zFormWait_Saving);
            // Writes the local device's ResultMaskA, which is the mask from the most recent build.
            // Settings edited since that build are not in the file until a preview has run.
            Common.MaskSave(m_zMaskFilespec, nMaskFormat, nMaskAlpha, m_cConvexityDeviceLocal.ResultMaskA);
            SplashScreenManagerx.CloseWaitForm();
            // The format, alpha mode and path actually used are stored on the local device and
            // reach the source only through the Close button.
            m_cConvexityDeviceLocal.FileFormat = nMaskFormat;
            m_cConvexityDeviceLocal.FileAlpha = nMaskAlpha;
            m_cConvexityDeviceLocal.Filespec = m_zMaskFilespec;
            SetInterfaceEnabled(true);
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void RealtimePreview()
        {
            // With real-time preview off, edits only change the device. The mask is rebuilt when
            // Preview or F5 is pressed.
            if(xucPreviewMaskMain.IsRealTimePreview)
            {
                DrawPreview();
            }
        }
        private void DrawPreview()
        {
            // BackgroundWorker refuses a second RunWorkerAsync while it is busy, so a request made
            // during a build only sets the pending flag.
            if(!m_nIsBackgroundWorkerBusy)
            {
                // The controls are disabled and the caption is set before the worker starts, so
                // nothing can start a second build or save in between.
                SetInterfaceEnabled(false);
                xucPreviewMaskMain.SetTimeToBuildCaption(Resources.z_building);
                // Set before RunWorkerAsync so that the flag is already true when the worker
                // begins.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                m_nIsBackgroundWorkerRunPending = true;
            }
        }
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Rebuilds the result mask in place from the datamap, using the device's current
            // values. The preview control was bound to these masks in Load.
            m_cConvexityDeviceLocal.Execute(m_cConvexityDeviceLocal.Datamap, m_cConvexityDeviceLocal.ResultMaskA, null);
            xucPreviewMaskMain.PreviewMaskPanel.Draw();
            // A true Result marks a completed build. When Execute or Draw throws, Error is set in
            // its place and the panel is not refreshed.
            e.Result = true;
        }
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            int nTime;

            // Error is checked first because reading Result after the worker threw raises an
            // exception.
            if(e.Error == null && (bool)e.Result)
            {
                xucPreviewMaskMain.PreviewMaskPanel.Refresh();
            }
            // The build time is shown even after a failed build, together with the controls being
            // enabled again.
            nTime = m_cConvexityDeviceLocal.ExecuteTime;
            xucPreviewMaskMain.SetTimeToBuildCaption(nTime);
            SetInterfaceEnabled(true);
            // Busy must be cleared before the pending check; otherwise the DrawPreview below would
            // only set the pending flag again and no build would start.
            m_nIsBackgroundWorkerBusy = false;
            if(m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                // Starts one follow-up build with the latest device values, which disables the
                // controls again right after the line above enabled them.
                DrawPreview();
            }
            if(m_nDoBuildWithPreviewButton)
            {
                // Returns focus to Preview after a build started by that button, because disabling
                // the button took its focus away.
                simpleButtonPreview.Focus();
                m_nDoBuildWithPreviewButton = false;
            }
        }



        // +
        // ++ Designer ++
        // +

        protected override void Dispose(bool disposing)
        {
            // Frees the designer components. The background worker is disposed separately in the
            // FormClosed handler.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the preview on the left, three groups on the right for parameters,
        /// smoothing and file output, and a column of buttons on the far right. The change handlers
        /// are attached here, before InitializeFormContent runs, which is why that method raises
        /// m_nDoBlockEvents.
        /// </summary>
        private void InitializeComponent()
        {
            this.marqueeProgressBarControlBuild = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.groupControlFileOutput = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditFileFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFileFormat = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFileName = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
            this.groupControlSmooth = new DevExpress.XtraEditors.GroupControl();
            this.labelControlSmoothStrength = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSmoothSize = new DevExpress.XtraEditors.LabelControl();
            this.spinEditSmoothStrength = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEditSmoothSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.trackBarControlSmoothStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlSmoothSize = new DevExpress.XtraEditors.TrackBarControl();
            this.checkEditSmoothBypass = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlParameters = new DevExpress.XtraEditors.GroupControl();
            this.labelControlExposureBrightness = new DevExpress.XtraEditors.LabelControl();
            this.spinEditExposureBrightness = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlExposureBrightness = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditExposureIntensity = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlExposureIntensity = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditExposureContrast = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlExposureContrast = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlExposureContrast = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExposureIntensity = new DevExpress.XtraEditors.LabelControl();
            this.labelControlConvexityStrength = new DevExpress.XtraEditors.LabelControl();
            this.labelControlConvexityDetail = new DevExpress.XtraEditors.LabelControl();
            this.checkEditConvexityInvert = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditConvexityStrength = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlConvexityStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditConvexityDetail = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlConvexityDetail = new DevExpress.XtraEditors.TrackBarControl();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.xucPreviewMaskMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewMask();
            this.comboBoxEditFileAlpha = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFileAlpha = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlBuild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFileOutput)).BeginInit();
            this.groupControlFileOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSmooth)).BeginInit();
            this.groupControlSmooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSmoothStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSmoothBypass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).BeginInit();
            this.groupControlParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureBrightness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureBrightness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureIntensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureIntensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureContrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureContrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConvexityInvert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConvexityStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConvexityStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConvexityStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConvexityDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConvexityDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConvexityDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileAlpha.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // marqueeProgressBarControlBuild
            // 
            this.marqueeProgressBarControlBuild.EditValue = 0;
            this.marqueeProgressBarControlBuild.Location = new System.Drawing.Point(1285, 91);
            this.marqueeProgressBarControlBuild.Name = "marqueeProgressBarControlBuild";
            this.marqueeProgressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.marqueeProgressBarControlBuild.TabIndex = 2;
            // 
            // groupControlFileOutput
            // 
            this.groupControlFileOutput.Controls.Add(this.comboBoxEditFileAlpha);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileAlpha);
            this.groupControlFileOutput.Controls.Add(this.comboBoxEditFileFormat);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileFormat);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileName);
            this.groupControlFileOutput.Controls.Add(this.buttonEditFilespec);
            this.groupControlFileOutput.Location = new System.Drawing.Point(796, 340);
            this.groupControlFileOutput.Name = "groupControlFileOutput";
            this.groupControlFileOutput.Size = new System.Drawing.Size(456, 116);
            this.groupControlFileOutput.TabIndex = 10;
            this.groupControlFileOutput.Text = "File output";
            // 
            // comboBoxEditFileFormat
            // 
            this.comboBoxEditFileFormat.Location = new System.Drawing.Point(73, 31);
            this.comboBoxEditFileFormat.Name = "comboBoxEditFileFormat";
            this.comboBoxEditFileFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFileFormat.Size = new System.Drawing.Size(175, 20);
            this.comboBoxEditFileFormat.TabIndex = 1;
            // 
            // labelControlFileFormat
            // 
            this.labelControlFileFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFileFormat.Location = new System.Drawing.Point(11, 34);
            this.labelControlFileFormat.Margin = new System.Windows.Forms.Padding(6, 12, 3, 0);
            this.labelControlFileFormat.Name = "labelControlFileFormat";
            this.labelControlFileFormat.Size = new System.Drawing.Size(56, 15);
            this.labelControlFileFormat.TabIndex = 0;
            this.labelControlFileFormat.Text = "Format:";
            // 
            // labelControlFileName
            // 
            this.labelControlFileName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFileName.Location = new System.Drawing.Point(11, 85);
            this.labelControlFileName.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlFileName.Name = "labelControlFileName";
            this.labelControlFileName.Size = new System.Drawing.Size(56, 15);
            this.labelControlFileName.TabIndex = 4;
            this.labelControlFileName.Text = "File name:";
            // 
            // buttonEditFilespec
            // 
            this.buttonEditFilespec.Location = new System.Drawing.Point(73, 83);
            this.buttonEditFilespec.Name = "buttonEditFilespec";
            this.buttonEditFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditFilespec.Size = new System.Drawing.Size(372, 20);
            this.buttonEditFilespec.TabIndex = 5;
            this.buttonEditFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFilespec_ButtonClick);
            // 
            // groupControlSmooth
            // 
            this.groupControlSmooth.Controls.Add(this.labelControlSmoothStrength);
            this.groupControlSmooth.Controls.Add(this.labelControlSmoothSize);
            this.groupControlSmooth.Controls.Add(this.spinEditSmoothStrength);
            this.groupControlSmooth.Controls.Add(this.comboBoxEditSmoothSize);
            this.groupControlSmooth.Controls.Add(this.trackBarControlSmoothStrength);
            this.groupControlSmooth.Controls.Add(this.trackBarControlSmoothSize);
            this.groupControlSmooth.Controls.Add(this.checkEditSmoothBypass);
            this.groupControlSmooth.Location = new System.Drawing.Point(796, 215);
            this.groupControlSmooth.Name = "groupControlSmooth";
            this.groupControlSmooth.Size = new System.Drawing.Size(456, 119);
            this.groupControlSmooth.TabIndex = 9;
            this.groupControlSmooth.Text = "Smooth";
            // 
            // labelControlSmoothStrength
            // 
            this.labelControlSmoothStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSmoothStrength.Location = new System.Drawing.Point(11, 88);
            this.labelControlSmoothStrength.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlSmoothStrength.Name = "labelControlSmoothStrength";
            this.labelControlSmoothStrength.Size = new System.Drawing.Size(56, 15);
            this.labelControlSmoothStrength.TabIndex = 4;
            this.labelControlSmoothStrength.Text = "Strength:";
            // 
            // labelControlSmoothSize
            // 
            this.labelControlSmoothSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSmoothSize.Location = new System.Drawing.Point(11, 61);
            this.labelControlSmoothSize.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlSmoothSize.Name = "labelControlSmoothSize";
            this.labelControlSmoothSize.Size = new System.Drawing.Size(56, 15);
            this.labelControlSmoothSize.TabIndex = 1;
            this.labelControlSmoothSize.Text = "Size:";
            // 
            // spinEditSmoothStrength
            // 
            this.spinEditSmoothStrength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditSmoothStrength.Location = new System.Drawing.Point(366, 86);
            this.spinEditSmoothStrength.Name = "spinEditSmoothStrength";
            this.spinEditSmoothStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSmoothStrength.Size = new System.Drawing.Size(79, 20);
            this.spinEditSmoothStrength.TabIndex = 6;
            this.spinEditSmoothStrength.ValueChanged += new System.EventHandler(this.spinEditSmoothStrength_ValueChanged);
            // 
            // comboBoxEditSmoothSize
            // 
            this.comboBoxEditSmoothSize.Location = new System.Drawing.Point(366, 59);
            this.comboBoxEditSmoothSize.Name = "comboBoxEditSmoothSize";
            this.comboBoxEditSmoothSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSmoothSize.Size = new System.Drawing.Size(79, 20);
            this.comboBoxEditSmoothSize.TabIndex = 3;
            this.comboBoxEditSmoothSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSmoothSize_SelectedIndexChanged);
            // 
            // trackBarControlSmoothStrength
            // 
            this.trackBarControlSmoothStrength.EditValue = null;
            this.trackBarControlSmoothStrength.Location = new System.Drawing.Point(73, 85);
            this.trackBarControlSmoothStrength.Name = "trackBarControlSmoothStrength";
            this.trackBarControlSmoothStrength.Properties.AutoSize = false;
            this.trackBarControlSmoothStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSmoothStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSmoothStrength.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlSmoothStrength.TabIndex = 5;
            this.trackBarControlSmoothStrength.ValueChanged += new System.EventHandler(this.trackBarControlSmoothStrength_ValueChanged);
            // 
            // trackBarControlSmoothSize
            // 
            this.trackBarControlSmoothSize.EditValue = null;
            this.trackBarControlSmoothSize.Location = new System.Drawing.Point(73, 58);
            this.trackBarControlSmoothSize.Name = "trackBarControlSmoothSize";
            this.trackBarControlSmoothSize.Properties.AutoSize = false;
            this.trackBarControlSmoothSize.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSmoothSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSmoothSize.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlSmoothSize.TabIndex = 2;
            this.trackBarControlSmoothSize.ValueChanged += new System.EventHandler(this.trackBarControlSmoothSize_ValueChanged);
            // 
            // checkEditSmoothBypass
            // 
            this.checkEditSmoothBypass.Location = new System.Drawing.Point(11, 31);
            this.checkEditSmoothBypass.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.checkEditSmoothBypass.Name = "checkEditSmoothBypass";
            this.checkEditSmoothBypass.Properties.Caption = "Bypass";
            this.checkEditSmoothBypass.Size = new System.Drawing.Size(75, 20);
            this.checkEditSmoothBypass.TabIndex = 0;
            this.checkEditSmoothBypass.CheckedChanged += new System.EventHandler(this.checkEditSmoothBypass_CheckedChanged);
            // 
            // groupControlParameters
            // 
            this.groupControlParameters.Controls.Add(this.labelControlExposureBrightness);
            this.groupControlParameters.Controls.Add(this.spinEditExposureBrightness);
            this.groupControlParameters.Controls.Add(this.trackBarControlExposureBrightness);
            this.groupControlParameters.Controls.Add(this.spinEditExposureIntensity);
            this.groupControlParameters.Controls.Add(this.trackBarControlExposureIntensity);
            this.groupControlParameters.Controls.Add(this.spinEditExposureContrast);
            this.groupControlParameters.Controls.Add(this.trackBarControlExposureContrast);
            this.groupControlParameters.Controls.Add(this.labelControlExposureContrast);
            this.groupControlParameters.Controls.Add(this.labelControlExposureIntensity);
            this.groupControlParameters.Controls.Add(this.labelControlConvexityStrength);
            this.groupControlParameters.Controls.Add(this.labelControlConvexityDetail);
            this.groupControlParameters.Controls.Add(this.checkEditConvexityInvert);
            this.groupControlParameters.Controls.Add(this.spinEditConvexityStrength);
            this.groupControlParameters.Controls.Add(this.trackBarControlConvexityStrength);
            this.groupControlParameters.Controls.Add(this.spinEditConvexityDetail);
            this.groupControlParameters.Controls.Add(this.trackBarControlConvexityDetail);
            this.groupControlParameters.Location = new System.Drawing.Point(796, 18);
            this.groupControlParameters.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.groupControlParameters.Name = "groupControlParameters";
            this.groupControlParameters.Size = new System.Drawing.Size(456, 191);
            this.groupControlParameters.TabIndex = 8;
            this.groupControlParameters.Text = "Parameters";
            // 
            // labelControlExposureBrightness
            // 
            this.labelControlExposureBrightness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlExposureBrightness.Location = new System.Drawing.Point(11, 85);
            this.labelControlExposureBrightness.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
            this.labelControlExposureBrightness.Name = "labelControlExposureBrightness";
            this.labelControlExposureBrightness.Size = new System.Drawing.Size(56, 15);
            this.labelControlExposureBrightness.TabIndex = 6;
            this.labelControlExposureBrightness.Text = "Brightness:";
            // 
            // spinEditExposureBrightness
            // 
            this.spinEditExposureBrightness.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditExposureBrightness.Location = new System.Drawing.Point(366, 83);
            this.spinEditExposureBrightness.Name = "spinEditExposureBrightness";
            this.spinEditExposureBrightness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditExposureBrightness.Size = new System.Drawing.Size(79, 20);
            this.spinEditExposureBrightness.TabIndex = 8;
            this.spinEditExposureBrightness.ValueChanged += new System.EventHandler(this.spinEditExposureBrightness_ValueChanged);
            this.spinEditExposureBrightness.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExposureBrightness_HelpRequested);
            // 
            // trackBarControlExposureBrightness
            // 
            this.trackBarControlExposureBrightness.EditValue = null;
            this.trackBarControlExposureBrightness.Location = new System.Drawing.Point(73, 82);
            this.trackBarControlExposureBrightness.Name = "trackBarControlExposureBrightness";
            this.trackBarControlExposureBrightness.Properties.AutoSize = false;
            this.trackBarControlExposureBrightness.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlExposureBrightness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlExposureBrightness.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlExposureBrightness.TabIndex = 7;
            this.trackBarControlExposureBrightness.ValueChanged += new System.EventHandler(this.trackBarControlExposureBrightness_ValueChanged);
            this.trackBarControlExposureBrightness.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlExposureBrightness_HelpRequested);
            // 
            // spinEditExposureIntensity
            // 
            this.spinEditExposureIntensity.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditExposureIntensity.Location = new System.Drawing.Point(366, 135);
            this.spinEditExposureIntensity.Name = "spinEditExposureIntensity";
            this.spinEditExposureIntensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditExposureIntensity.Size = new System.Drawing.Size(79, 20);
            this.spinEditExposureIntensity.TabIndex = 14;
            this.spinEditExposureIntensity.ValueChanged += new System.EventHandler(this.spinEditExposureIntensity_ValueChanged);
            this.spinEditExposureIntensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExposureIntensity_HelpRequested);
            // 
            // trackBarControlExposureIntensity
            // 
            this.trackBarControlExposureIntensity.EditValue = null;
            this.trackBarControlExposureIntensity.Location = new System.Drawing.Point(73, 134);
            this.trackBarControlExposureIntensity.Name = "trackBarControlExposureIntensity";
            this.trackBarControlExposureIntensity.Properties.AutoSize = false;
            this.trackBarControlExposureIntensity.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlExposureIntensity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlExposureIntensity.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlExposureIntensity.TabIndex = 13;
            this.trackBarControlExposureIntensity.ValueChanged += new System.EventHandler(this.trackBarControlExposureIntensity_ValueChanged);
            this.trackBarControlExposureIntensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlExposureIntensity_HelpRequested);
            // 
            // spinEditExposureContrast
            // 
            this.spinEditExposureContrast.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditExposureContrast.Location = new System.Drawing.Point(366, 109);
            this.spinEditExposureContrast.Name = "spinEditExposureContrast";
            this.spinEditExposureContrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditExposureContrast.Size = new System.Drawing.Size(79, 20);
            this.spinEditExposureContrast.TabIndex = 11;
            this.spinEditExposureContrast.ValueChanged += new System.EventHandler(this.spinEditExposureContrast_ValueChanged);
            this.spinEditExposureContrast.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExposureContrast_HelpRequested);
            // 
            // trackBarControlExposureContrast
            // 
            this.trackBarControlExposureContrast.EditValue = null;
            this.trackBarControlExposureContrast.Location = new System.Drawing.Point(73, 108);
            this.trackBarControlExposureContrast.Name = "trackBarControlExposureContrast";
            this.trackBarControlExposureContrast.Properties.AutoSize = false;
            this.trackBarControlExposureContrast.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlExposureContrast.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlExposureContrast.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlExposureContrast.TabIndex = 10;
            this.trackBarControlExposureContrast.ValueChanged += new System.EventHandler(this.trackBarControlExposureContrast_ValueChanged);
            this.trackBarControlExposureContrast.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlExposureContrast_HelpRequested);
            // 
            // labelControlExposureContrast
            // 
            this.labelControlExposureContrast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlExposureContrast.Location = new System.Drawing.Point(11, 111);
            this.labelControlExposureContrast.Name = "labelControlExposureContrast";
            this.labelControlExposureContrast.Size = new System.Drawing.Size(56, 15);
            this.labelControlExposureContrast.TabIndex = 9;
            this.labelControlExposureContrast.Text = "Contrast:";
            // 
            // labelControlExposureIntensity
            // 
            this.labelControlExposureIntensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlExposureIntensity.Location = new System.Drawing.Point(11, 137);
            this.labelControlExposureIntensity.Name = "labelControlExposureIntensity";
            this.labelControlExposureIntensity.Size = new System.Drawing.Size(56, 15);
            this.labelControlExposureIntensity.TabIndex = 12;
            this.labelControlExposureIntensity.Text = "Intensity:";
            // 
            // labelControlConvexityStrength
            // 
            this.labelControlConvexityStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlConvexityStrength.Location = new System.Drawing.Point(11, 59);
            this.labelControlConvexityStrength.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlConvexityStrength.Name = "labelControlConvexityStrength";
            this.labelControlConvexityStrength.Size = new System.Drawing.Size(56, 15);
            this.labelControlConvexityStrength.TabIndex = 3;
            this.labelControlConvexityStrength.Text = "Strength:";
            // 
            // labelControlConvexityDetail
            // 
            this.labelControlConvexityDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlConvexityDetail.Location = new System.Drawing.Point(11, 33);
            this.labelControlConvexityDetail.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlConvexityDetail.Name = "labelControlConvexityDetail";
            this.labelControlConvexityDetail.Size = new System.Drawing.Size(56, 15);
            this.labelControlConvexityDetail.TabIndex = 0;
            this.labelControlConvexityDetail.Text = "Detail:";
            // 
            // checkEditConvexityInvert
            // 
            this.checkEditConvexityInvert.Location = new System.Drawing.Point(11, 163);
            this.checkEditConvexityInvert.Name = "checkEditConvexityInvert";
            this.checkEditConvexityInvert.Properties.Caption = "Invert";
            this.checkEditConvexityInvert.Size = new System.Drawing.Size(75, 20);
            this.checkEditConvexityInvert.TabIndex = 15;
            this.checkEditConvexityInvert.CheckedChanged += new System.EventHandler(this.checkEditConvexityInvert_CheckedChanged);
            // 
            // spinEditConvexityStrength
            // 
            this.spinEditConvexityStrength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditConvexityStrength.Location = new System.Drawing.Point(366, 57);
            this.spinEditConvexityStrength.Name = "spinEditConvexityStrength";
            this.spinEditConvexityStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditConvexityStrength.Size = new System.Drawing.Size(79, 20);
            this.spinEditConvexityStrength.TabIndex = 5;
            this.spinEditConvexityStrength.ValueChanged += new System.EventHandler(this.spinEditConvexityStrength_ValueChanged);
            // 
            // trackBarControlConvexityStrength
            // 
            this.trackBarControlConvexityStrength.EditValue = null;
            this.trackBarControlConvexityStrength.Location = new System.Drawing.Point(73, 56);
            this.trackBarControlConvexityStrength.Name = "trackBarControlConvexityStrength";
            this.trackBarControlConvexityStrength.Properties.AutoSize = false;
            this.trackBarControlConvexityStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlConvexityStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlConvexityStrength.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlConvexityStrength.TabIndex = 4;
            this.trackBarControlConvexityStrength.ValueChanged += new System.EventHandler(this.trackBarControlConvexityStrength_ValueChanged);
            // 
            // spinEditConvexityDetail
            // 
            this.spinEditConvexityDetail.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditConvexityDetail.Location = new System.Drawing.Point(366, 31);
            this.spinEditConvexityDetail.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditConvexityDetail.Name = "spinEditConvexityDetail";
            this.spinEditConvexityDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditConvexityDetail.Size = new System.Drawing.Size(79, 20);
            this.spinEditConvexityDetail.TabIndex = 2;
            this.spinEditConvexityDetail.ValueChanged += new System.EventHandler(this.spinEditConvexityDetail_ValueChanged);
            // 
            // trackBarControlConvexityDetail
            // 
            this.trackBarControlConvexityDetail.EditValue = null;
            this.trackBarControlConvexityDetail.Location = new System.Drawing.Point(73, 30);
            this.trackBarControlConvexityDetail.Name = "trackBarControlConvexityDetail";
            this.trackBarControlConvexityDetail.Properties.AutoSize = false;
            this.trackBarControlConvexityDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlConvexityDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlConvexityDetail.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlConvexityDetail.TabIndex = 1;
            this.trackBarControlConvexityDetail.ValueChanged += new System.EventHandler(this.trackBarControlConvexityDetail_ValueChanged);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 239);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 6;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 210);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 5;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 166);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 4;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 137);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 3;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            // 
            // simpleButtonPreview
            // 
            this.simpleButtonPreview.Location = new System.Drawing.Point(1285, 62);
            this.simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
            this.simpleButtonPreview.Name = "simpleButtonPreview";
            this.simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPreview.TabIndex = 1;
            this.simpleButtonPreview.Text = "Preview";
            this.simpleButtonPreview.Click += new System.EventHandler(this.simpleButtonPreview_Click);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 0;
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // xucPreviewMaskMain
            // 
            this.xucPreviewMaskMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewMaskMain.Name = "xucPreviewMaskMain";
            this.xucPreviewMaskMain.Size = new System.Drawing.Size(772, 846);
            this.xucPreviewMaskMain.TabIndex = 7;
            // 
            // comboBoxEditFileAlpha
            // 
            this.comboBoxEditFileAlpha.Location = new System.Drawing.Point(73, 57);
            this.comboBoxEditFileAlpha.Name = "comboBoxEditFileAlpha";
            this.comboBoxEditFileAlpha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFileAlpha.Size = new System.Drawing.Size(175, 20);
            this.comboBoxEditFileAlpha.TabIndex = 3;
            // 
            // labelControlFileAlpha
            // 
            this.labelControlFileAlpha.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFileAlpha.Location = new System.Drawing.Point(11, 59);
            this.labelControlFileAlpha.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlFileAlpha.Name = "labelControlFileAlpha";
            this.labelControlFileAlpha.Size = new System.Drawing.Size(56, 15);
            this.labelControlFileAlpha.TabIndex = 2;
            this.labelControlFileAlpha.Text = "Alpha:";
            // 
            // xformExtractorConvexity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.marqueeProgressBarControlBuild);
            this.Controls.Add(this.groupControlFileOutput);
            this.Controls.Add(this.groupControlSmooth);
            this.Controls.Add(this.groupControlParameters);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonPreview);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.xucPreviewMaskMain);
            this.Name = "xformExtractorConvexity";
            this.Text = "Convexity Weightmap Extractor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformExtractorConvexity_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformExtractorConvexity_FormClosed);
            this.Load += new System.EventHandler(this.xformExtractorConvexity_Load);
            this.Shown += new System.EventHandler(this.xformExtractorConvexity_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformExtractorConvexity_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFileOutput)).EndInit();
            this.groupControlFileOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSmooth)).EndInit();
            this.groupControlSmooth.ResumeLayout(false);
            this.groupControlSmooth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSmoothStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSmoothBypass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).EndInit();
            this.groupControlParameters.ResumeLayout(false);
            this.groupControlParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureIntensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureIntensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConvexityInvert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConvexityStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConvexityStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConvexityStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConvexityDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConvexityDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConvexityDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileAlpha.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
