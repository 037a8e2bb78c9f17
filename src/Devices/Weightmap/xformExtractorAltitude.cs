/*
 * Hosts a modal editor for an altitude weightmap device: it works on a private copy of the
 * caller's device, previews the result mask on a background worker, and can save that mask to a
 * file. Load copies the caller's device into the working copy and pushes its values into the
 * controls. From then on, each paired slider and editor writes the working copy and may trigger a
 * preview. Preview requests made during a running build are folded into one follow-up run. Only
 * the Close handler writes the working copy back to the caller's device.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;

using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.FileFormats;

namespace QUAMERA.HMES.Devices.Weightmap
{
    using Common = QUAMERA.HMES.FileFormats.Common;
    /// <summary>
    /// Dialog form; set dlgAltitudeDevice before it is shown, because Load closes the form when no
    /// device with a datamap and result mask was supplied.
    /// </summary>
    internal class xformExtractorAltitude : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Indexes into buttonEditFilespec's button collection. The designer adds one button (index
        /// 0), and InitializeFormContent adds the disk button next. The ButtonClick switch and the
        /// tooltips both depend on this order.
        /// </summary>
        private const int EDITORBUTTONINDEX_ELLIPSES = 0;
        private const int EDITORBUTTONINDEX_DISK     = 1;
        //
        //  DataMembers
        //
        private bool
            m_nDoBlockEvents;
        /// <summary>
        /// Set when the Preview button starts a build, so that focus returns to that button once
        /// the build finishes and re-enables it.
        /// </summary>
        private bool
            m_nIsBuildWithPreviewButton;
        /// <summary>
        /// Path chosen in the last Save As in this session. It starts null, so the first disk click
        /// always goes through Save As, even when the file box shows a saved Filespec.
        /// </summary>
        private string
            m_zMaskFilespec;
        /// <summary>
        /// The caller's device. It is read by Load and Reset and written only by the Close handler.
        /// </summary>
        private AltitudeDevice
            m_cAltitudeDeviceSource;
        /// <summary>
        /// Working copy that every control edits, Copy/Paste/Default act on, and the background
        /// build executes.
        /// </summary>
        private readonly AltitudeDevice
            m_cAltitudeDeviceLocal = new AltitudeDevice();
        /// <summary>
        /// True from the moment DrawPreview starts a build until RunWorkerCompleted handles it; it
        /// blocks closing and new builds.
        /// </summary>
        private volatile bool
            m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Records that a preview was asked for during a build. Any number of such requests
        /// collapse into one rerun.
        /// </summary>
        private volatile bool
            m_nIsBackgroundWorkerRunPending;
        private readonly BackgroundWorker
            m_backgroundWorker = new BackgroundWorker();
        //
        //  Controls
        //
        private System.ComponentModel.IContainer components = null;
        private xUCPreviewMask xucPreviewMaskMain;
        private DevExpress.XtraEditors.LabelControl labelControlAltitudeFalloff;
        private DevExpress.XtraEditors.LabelControl labelControlAltitudeLow;
        private DevExpress.XtraEditors.LabelControl labelControlAltitudeHigh;
        private DevExpress.XtraEditors.LabelControl labelControlFileName;
        private DevExpress.XtraEditors.LabelControl labelControlSmoothSize;
        private DevExpress.XtraEditors.LabelControl labelControlSmoothStrength;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.GroupControl groupControlParameters;
        private DevExpress.XtraEditors.CheckEdit checkEditAltitudeInvert;
        private DevExpress.XtraEditors.SpinEdit spinEditAltitudeFalloff;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlAltitudeFalloff;
        private DevExpress.XtraEditors.SpinEdit spinEditAltitudeHigh;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlAltitudeHigh;
        private DevExpress.XtraEditors.SpinEdit spinEditAltitudeLow;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlAltitudeLow;
        private DevExpress.XtraEditors.GroupControl groupControlSmooth;
        private DevExpress.XtraEditors.SpinEdit spinEditSmoothStrength;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSmoothSize;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothStrength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothSize;
        private DevExpress.XtraEditors.CheckEdit checkEditSmoothBypass;
        private DevExpress.XtraEditors.GroupControl groupControlFileOutput;
        private DevExpress.XtraEditors.ButtonEdit buttonEditFilespec;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControlBuild;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileFormat;
        private DevExpress.XtraEditors.LabelControl labelControlFileFormat;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileAlpha;
        private DevExpress.XtraEditors.LabelControl labelControlFileAlpha;
        //
        //  Constructor
        //
        public xformExtractorAltitude()
        {
            InitializeComponent();
            InitializeFormContent();
        }
        //
        //  SetupForm
        //
        private void InitializeFormContent()
        {
            // The busy cursor set here is restored in the Shown handler after the first preview
            // has started.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            // Blocks the control handlers while ranges and initial selections are set, so that no
            // setup assignment writes the device or starts a preview.
            m_nDoBlockEvents = true;
            //
            //  System
            //
            XtraFormx.SetFixedDialogHelpProperties(this);
            // Close is set as both the accept and the cancel button, so both routes end in the
            // Close handler, which commits the edits.
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
            XtraFormx.SetKeyPreview(this);
            SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);
            //
            //  Build Timing
            //
            MarqueeProgressBarControlx.MarqueeWidth(marqueeProgressBarControlBuild, marqueeProgressBarControlBuild.Width / 2);
            // The marquee stays stopped until SetInterfaceEnabled(false) runs during a build or
            // save.
            MarqueeProgressBarControlx.Stop(marqueeProgressBarControlBuild);
            //
            //  Altitudes
            //
            TrackBarControlx.MinimumMaximum(trackBarControlAltitudeLow, TrackBarx.DatamapToTrackBar(0f), TrackBarx.DatamapToTrackBar(100f));
            // The track bar limits are the 0–100 altitude range passed through
            // TrackBarx.DatamapToTrackBar, the same conversion the handlers use. This keeps slider
            // and spin edit over the same range; the High and Falloff controls below follow the
            // same pattern.
            TrackBarControlx.LargeChange(trackBarControlAltitudeLow);
            TrackBarControlx.TickFrequency(trackBarControlAltitudeLow);
            SpinEditx.MinimumMaximum(spinEditAltitudeLow, 0M, 100M);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditAltitudeLow);

            TrackBarControlx.MinimumMaximum(trackBarControlAltitudeHigh, TrackBarx.DatamapToTrackBar(0f), TrackBarx.DatamapToTrackBar(100f));
            TrackBarControlx.LargeChange(trackBarControlAltitudeHigh);
            TrackBarControlx.TickFrequency(trackBarControlAltitudeHigh);
            SpinEditx.MinimumMaximum(spinEditAltitudeHigh, 0M, 100M);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditAltitudeHigh);

            TrackBarControlx.MinimumMaximum(trackBarControlAltitudeFalloff, TrackBarx.DatamapToTrackBar(0f), TrackBarx.DatamapToTrackBar(100f));
            TrackBarControlx.LargeChange(trackBarControlAltitudeFalloff);
            TrackBarControlx.TickFrequency(trackBarControlAltitudeFalloff);
            SpinEditx.MinimumMaximum(spinEditAltitudeFalloff, 0M, 100M); 
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditAltitudeFalloff);

            checkEditAltitudeInvert.Checked = false;
            //
            //  Smooth
            //
            TrackBarControlx.MinimumMaximum(trackBarControlSmoothSize, 0, 9);
            // The smooth size track bar runs 0–9 in steps of one index, and its value is used
            // directly as the combo index and the enum value.
            TrackBarControlx.LargeChange(trackBarControlSmoothSize);
            TrackBarControlx.TickFrequency(trackBarControlSmoothSize);
            // Combo item order must match Smooth.ESmoothSize, because both handlers cast the
            // selected index straight to that enum.
            ComboBoxEditx.AddRange(comboBoxEditSmoothSize, Smooth.SmoothSizeList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditSmoothSize);
            comboBoxEditSmoothSize.SelectedIndex = 0;

            // Smooth strength is an integer 0–100 on both controls, with no conversion between
            // them.
            TrackBarControlx.MinimumMaximum(trackBarControlSmoothStrength, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlSmoothStrength);
            TrackBarControlx.TickFrequency(trackBarControlSmoothStrength);
            SpinEditx.MinimumMaximum(spinEditSmoothStrength, 0M, 100M);
            SpinEditx.MaskNumericDecimal(spinEditSmoothStrength);
            //
            //  Output
            //
            ComboBoxEditx.AddRange(comboBoxEditFileFormat, Common.MaskFormatList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditFileFormat);
            // Relies on the order of Common.MaskFormatList matching the numeric values of the
            // default-format setting.
            comboBoxEditFileFormat.SelectedIndex = (int)Settings.File.DefaultMaskFileFormat;

            ComboBoxEditx.AddRange(comboBoxEditFileAlpha, ColorComponents.ColorComponentAlphaList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditFileAlpha);
            // Alpha index 0 maps to grayscale in MaskSave; indexes 1 and 2 choose the alpha
            // variants.
            ComboBoxEditx.SelectIndexZero(comboBoxEditFileAlpha);

            ButtonEditx.AddButtonDisk(buttonEditFilespec);
            ButtonEditx.ButtonToolTip(buttonEditFilespec, EDITORBUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileSaveAs);
            ButtonEditx.ButtonToolTip(buttonEditFilespec, EDITORBUTTONINDEX_DISK,     Resources.z_ToolTip_FileSave  );
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditFilespec);
            // Read-only, so a path can enter the box only through Save As or from the device's
            // stored Filespec.
            ButtonEditx.Readonly(buttonEditFilespec);
            //
            //  BackgroundWorker
            //
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            // DoWork runs off the UI thread, and RunWorkerCompleted finishes the build. Progress
            // and cancellation are not used, so a started build always runs to the end.
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            // Handlers go live only after every control holds its initial value.
            m_nDoBlockEvents = false;
     }
        //
        //  Properties
        //
        public AltitudeDevice dlgAltitudeDevice
        {
            // Write-only; the form keeps the reference and writes into it on Close.
            set => m_cAltitudeDeviceSource = value;
        }
        //
        //  Events (form, dialog)
        //
        private void xformExtractorAltitude_Load(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Each guard closes the form before any control is filled, because the preview and the
            // build both need the datamap and the result mask.
            if (m_cAltitudeDeviceSource == null) { Close(); return; }
            if (Datamap.IsNullOrEmpty(m_cAltitudeDeviceSource.Datamap)) { Close(); return; }
            if (Datamap.IsNullOrEmpty(m_cAltitudeDeviceSource.ResultMaskA)) { Close(); return; }

            xucPreviewMaskMain.Initialize(m_cAltitudeDeviceSource.Datamap, m_cAltitudeDeviceSource.ResultMaskA);
            xucPreviewMaskMain.SetPopsCaption(m_cAltitudeDeviceSource.SIMDCount, m_cAltitudeDeviceSource.ThreadCount);

            // ResetForm must run before SetControlsToProperties, so the controls show the caller's
            // values and not the defaults of a new device.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }
        private void xformExtractorAltitude_Shown(object sender, EventArgs e)
        {
            // The first build starts only once the form is visible, so the disabled buttons and
            // the running marquee can be seen.
            DrawPreview();
            xucPreviewMaskMain.PreviewMaskPanel.Focus();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        private void xformExtractorAltitude_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a build is running, because the worker still writes the
            // working device and draws the preview panel.
            if (m_nIsBackgroundWorkerBusy) { e.Cancel = true; return; }
        }
        private void xformExtractorAltitude_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The worker is disposed here, not in Dispose, because it is not part of the
            // designer's components container.
            if (!(m_backgroundWorker == null))
            {
                m_backgroundWorker.Dispose();
            }
        }
        private void xformExtractorAltitude_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 reaches the form because key preview is enabled in InitializeFormContent. It runs
            // a full preview even when real-time preview is off.
            if (e.KeyCode == System.Windows.Forms.Keys.F5) { DrawPreview(); e.Handled = true; return; }
        }
        //
        //  Events (Control)
        //
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Controls are read back first, so the filespec, format and alpha shown in the file
            // box also reach the caller's device.
            GetPropertiesFromControls();
            m_cAltitudeDeviceSource.Copy(m_cAltitudeDeviceLocal);

            // Closing is still refused by FormClosing if a build is running, but the button is
            // disabled during builds anyway.
            Close();
        }
        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            // The flag is read and cleared in RunWorkerCompleted.
            m_nIsBuildWithPreviewButton = true;
            DrawPreview();
        }
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Copies the working device, not the controls; the handlers keep the two in step.
            m_cAltitudeDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // After a paste, the controls are refreshed under the event block and one preview is
            // started, in place of one preview per changed control.
            m_cAltitudeDeviceLocal.FromClipboard();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Throws away all edits by copying the caller's device over the working copy again.
            ResetForm();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Same sequence as Paste, but the working copy takes its own default values.
            m_cAltitudeDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The slider and spin edit for Low each update the other under the event block, so setting
        /// the partner does not call this handler back and start a second preview.
        /// </summary>
        private void trackBarControlAltitudeLow_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            float zAltitudeLow = TrackBarx.TrackBarToDatamap(trackBarControlAltitudeLow.Value);
            // Keeps Low ≤ High. Example: with High at 40, dragging Low to 55 stores 40 and snaps
            // the slider back to 40.
            if (zAltitudeLow > m_cAltitudeDeviceLocal.High)
            {
                zAltitudeLow = m_cAltitudeDeviceLocal.High;
                trackBarControlAltitudeLow.Value = TrackBarx.DatamapToTrackBar(zAltitudeLow);
            }
            // The clamped value goes to the device and to the spin edit, so all three agree.
            m_cAltitudeDeviceLocal.Low = zAltitudeLow;
            spinEditAltitudeLow.Value = (decimal)zAltitudeLow;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Mirror of the Low slider handler, with the spin edit as the source of the value.
        /// </summary>
        private void spinEditAltitudeLow_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            float zAltitudeLow = (float)spinEditAltitudeLow.Value;
            // Same clamp as the slider: with High at 40, typing 55 is reset to 40 in the spin edit
            // itself.
            if (zAltitudeLow > m_cAltitudeDeviceLocal.High)
            {
                zAltitudeLow = m_cAltitudeDeviceLocal.High;
                spinEditAltitudeLow.Value = (decimal)zAltitudeLow;
            }
            m_cAltitudeDeviceLocal.Low = zAltitudeLow;
            trackBarControlAltitudeLow.Value = TrackBarx.DatamapToTrackBar(zAltitudeLow);

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Keeps High ≥ Low. Example: with Low at 30, dragging High to 20 stores 30.
        /// </summary>
        private void trackBarControlAltitudeHigh_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            float zAltitudeHigh = TrackBarx.TrackBarToDatamap(trackBarControlAltitudeHigh.Value);
            // Clamped against the stored Low, so a Low of 30 forces the slider back to
            // DatamapToTrackBar(30).
            if (zAltitudeHigh < m_cAltitudeDeviceLocal.Low)
            {
                zAltitudeHigh = m_cAltitudeDeviceLocal.Low;
                trackBarControlAltitudeHigh.Value = TrackBarx.DatamapToTrackBar(zAltitudeHigh);
            }
            m_cAltitudeDeviceLocal.High = zAltitudeHigh;
            spinEditAltitudeHigh.Value = (decimal)zAltitudeHigh;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Mirror of the High slider handler, with the spin edit as the source of the value.
        /// </summary>
        private void spinEditAltitudeHigh_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            float zAltitudeHigh = (float)spinEditAltitudeHigh.Value;
            if (zAltitudeHigh < m_cAltitudeDeviceLocal.Low)
            {
                zAltitudeHigh = m_cAltitudeDeviceLocal.Low;
                spinEditAltitudeHigh.Value = (decimal)zAltitudeHigh;
            }
            m_cAltitudeDeviceLocal.High = zAltitudeHigh;
            trackBarControlAltitudeHigh.Value = TrackBarx.DatamapToTrackBar(zAltitudeHigh);

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Falloff has no cross-control rule; only the 0–100 control limits bound it.
        /// </summary>
        private void trackBarControlAltitudeFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            float zAltitudeFalloff = TrackBarx.TrackBarToDatamap(trackBarControlAltitudeFalloff.Value);
            m_cAltitudeDeviceLocal.Falloff = zAltitudeFalloff;
            spinEditAltitudeFalloff.Value = (decimal)zAltitudeFalloff;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }
        private void spinEditAltitudeFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            float zAltitudeFalloff = (float)spinEditAltitudeFalloff.Value;
            m_cAltitudeDeviceLocal.Falloff = zAltitudeFalloff;
            trackBarControlAltitudeFalloff.Value = TrackBarx.DatamapToTrackBar(zAltitudeFalloff);

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The invert and bypass flags need no partner control, so each only writes the device and
        /// may preview.
        /// </summary>
        private void checkEditAltitudeInvert_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            m_cAltitudeDeviceLocal.DoInvert = checkEditAltitudeInvert.Checked;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void checkEditSmoothBypass_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            m_cAltitudeDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// The slider value is both the combo index and the enum value. For example, slider 3
        /// selects combo item 3 and ESmoothSize value 3.
        /// </summary>
        private void trackBarControlSmoothSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            int iSmoothSize = trackBarControlSmoothSize.Value;
            m_cAltitudeDeviceLocal.SmoothSize = (Smooth.ESmoothSize)iSmoothSize;
            comboBoxEditSmoothSize.SelectedIndex = iSmoothSize;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Mirror of the slider handler; the selected index drives the slider and the enum.
        /// </summary>
        private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            int iSmoothSize = comboBoxEditSmoothSize.SelectedIndex;
            m_cAltitudeDeviceLocal.SmoothSize = (Smooth.ESmoothSize)iSmoothSize;
            trackBarControlSmoothSize.Value = iSmoothSize;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Integer slider value copied to the spin edit through the implicit int-to-decimal
        /// conversion.
        /// </summary>
        private void trackBarControlSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            int iSmoothStrength = trackBarControlSmoothStrength.Value;
            m_cAltitudeDeviceLocal.SmoothStrength = iSmoothStrength;
            spinEditSmoothStrength.Value = iSmoothStrength;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }
        private void spinEditSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            m_nDoBlockEvents = true;

            // The cast drops any fraction, so 37.9 would store 37 and move the slider to 37.
            int iSmoothStrength = (int)spinEditSmoothStrength.Value;
            m_cAltitudeDeviceLocal.SmoothStrength = iSmoothStrength;
            trackBarControlSmoothStrength.Value = iSmoothStrength;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Only the disk button can save without a dialog, and only after a Save As in this session
        /// set m_zMaskFilespec. Any other button, including the ellipsis at index 0, opens Save As.
        /// </summary>
        private void buttonEditFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case EDITORBUTTONINDEX_DISK:
                {
                    if (string.IsNullOrEmpty(m_zMaskFilespec)) { MaskSaveAs(); return; }
                    MaskSave();
                    return;
                }
                default: MaskSaveAs(); return;
            }
        }

        /// <summary>
        /// Each help handler shows a popup at the cursor position, anchored to the control that
        /// asked for help.
        /// </summary>
        private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonClose, Resources.zForm_ContextHelp_ButtonClose, System.Windows.Forms.Cursor.Position);
        }
        private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPreview, Resources.zForm_ContextHelp_ButtonPreview, System.Windows.Forms.Cursor.Position);
        }
        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, System.Windows.Forms.Cursor.Position);
        }
        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, System.Windows.Forms.Cursor.Position);
        }
        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, System.Windows.Forms.Cursor.Position);
        }
        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// The slider and the spin edit of each pair show the same help text.
        /// </summary>
        private void trackBarControlAltitudeLow_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlAltitudeLow, Resources.zFormExtractorAltitude_ContextHelp_AltitudeLow, System.Windows.Forms.Cursor.Position);
        }
        private void spinEditAltitudeLow_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditAltitudeLow, Resources.zFormExtractorAltitude_ContextHelp_AltitudeLow, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlAltitudeHigh_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlAltitudeHigh, Resources.zFormExtractorAltitude_ContextHelp_AltitudeHigh, System.Windows.Forms.Cursor.Position);
        }
        private void spinEditAltitudeHigh_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditAltitudeHigh, Resources.zFormExtractorAltitude_ContextHelp_AltitudeHigh, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlAltitudeFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlAltitudeFalloff, Resources.zFormExtractorAltitude_ContextHelp_Falloff, System.Windows.Forms.Cursor.Position);
        }
        private void spinEditAltitudeFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditAltitudeFalloff, Resources.zFormExtractorAltitude_ContextHelp_Falloff, System.Windows.Forms.Cursor.Position);
        }

        private void checkEditAltitudeInvert_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditAltitudeInvert, Resources.zFormExtractor_ContextHelp_Invert, System.Windows.Forms.Cursor.Position);
        }

        private void checkEditSmoothBypass_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditSmoothBypass, Resources.zFormExtractor_ContextHelp_Smooth_Bypass, System.Windows.Forms.Cursor.Position);
        }
        private void trackBarControlSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSmoothSize, Resources.zFormExtractor_ContextHelp_Smooth_Size, System.Windows.Forms.Cursor.Position);
        }
        private void comboBoxEditSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSmoothSize, Resources.zFormExtractor_ContextHelp_Smooth_Size, System.Windows.Forms.Cursor.Position);
        }
        private void trackBarControlSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSmoothStrength, Resources.zFormExtractor_ContextHelp_Smooth_Strength, System.Windows.Forms.Cursor.Position);
        }
        private void spinEditSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSmoothStrength, Resources.zFormExtractor_ContextHelp_Smooth_Strength, System.Windows.Forms.Cursor.Position);
        }

        private void buttonEditFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditFilespec, Resources.zFormExtractor_ContextHelp_File_Name, System.Windows.Forms.Cursor.Position);
        }
        //
        //  Methods
        //
        private void ResetForm()
        {
            // Makes the working copy match the caller's device again.
            m_cAltitudeDeviceLocal.Copy(m_cAltitudeDeviceSource);
        }
        /// <summary>
        /// Disables only the buttons, the file box and the window's close button. The sliders, spin
        /// edits and combos stay usable during a build, which is why DrawPreview queues a pending
        /// run.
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
            // The marquee's stopped state follows nEnabled, so it runs only while the interface is
            // disabled.
            MarqueeProgressBarControlx.Stopped(marqueeProgressBarControlBuild, nEnabled);
        }
        /// <summary>
        /// Callers hold m_nDoBlockEvents true, so these assignments do not each start a partner
        /// update and a preview.
        /// </summary>
        private void SetControlsToProperties()
        {
            trackBarControlAltitudeLow.Value = TrackBarx.DatamapToTrackBar(m_cAltitudeDeviceLocal.Low);
            spinEditAltitudeLow.Value = (decimal)m_cAltitudeDeviceLocal.Low;
            trackBarControlAltitudeHigh.Value = TrackBarx.DatamapToTrackBar(m_cAltitudeDeviceLocal.High);
            spinEditAltitudeHigh.Value = (decimal)m_cAltitudeDeviceLocal.High;
            trackBarControlAltitudeFalloff.Value = TrackBarx.DatamapToTrackBar(m_cAltitudeDeviceLocal.Falloff);
            spinEditAltitudeFalloff.Value = (decimal)m_cAltitudeDeviceLocal.Falloff;
            checkEditAltitudeInvert.Checked = m_cAltitudeDeviceLocal.DoInvert;

            checkEditSmoothBypass.Checked = m_cAltitudeDeviceLocal.DoSmoothBypass;
            // Both smooth size controls take the same enum value as an index.
            trackBarControlSmoothSize.Value = (int)m_cAltitudeDeviceLocal.SmoothSize;
            comboBoxEditSmoothSize.SelectedIndex = (int)m_cAltitudeDeviceLocal.SmoothSize;
            trackBarControlSmoothStrength.Value = m_cAltitudeDeviceLocal.SmoothStrength;
            spinEditSmoothStrength.Value = m_cAltitudeDeviceLocal.SmoothStrength;

            // Format and alpha enums are used as combo indexes, so the item lists must follow enum
            // order.
            comboBoxEditFileFormat.SelectedIndex = (int)m_cAltitudeDeviceLocal.FileFormat;
            comboBoxEditFileAlpha.SelectedIndex = (int)m_cAltitudeDeviceLocal.FileAlpha;
            buttonEditFilespec.Text = m_cAltitudeDeviceLocal.Filespec;
        }
        /// <summary>
        /// Altitudes are read from the spin edits and smoothing from the sliders. Because the
        /// handlers keep each pair equal, either control would give the same value.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            m_cAltitudeDeviceLocal.Low     = (float)spinEditAltitudeLow.Value;
            m_cAltitudeDeviceLocal.High    = (float)spinEditAltitudeHigh.Value;
            m_cAltitudeDeviceLocal.Falloff = (float)spinEditAltitudeFalloff.Value;
            m_cAltitudeDeviceLocal.DoInvert = checkEditAltitudeInvert.Checked;
            m_cAltitudeDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
            // The slider value is cast directly, as in the size handlers.
            m_cAltitudeDeviceLocal.SmoothSize = (Smooth.ESmoothSize)trackBarControlSmoothSize.Value;
            m_cAltitudeDeviceLocal.SmoothStrength = trackBarControlSmoothStrength.Value;
            // Format and alpha are read only here and at save time; no handler tracks their
            // combos.
            m_cAltitudeDeviceLocal.FileFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
            m_cAltitudeDeviceLocal.FileAlpha = (ColorComponents.EColorComponent)comboBoxEditFileAlpha.SelectedIndex;
            m_cAltitudeDeviceLocal.Filespec = buttonEditFilespec.Text;
        }

        /// <summary>
        /// Clears the stored path first, so a cancelled dialog leaves no previous path for the disk
        /// button.
        /// </summary>
        private void MaskSaveAs()
        {
            m_zMaskFilespec = null;
            // The dialog is given the current format so it can offer the matching file type.
            var eMaskFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
            //
            //  Suggest generated File Name based on settings
            //
            if (Settings.Preferences.AutoNameWeightmaps)
            {
                // Name hint built from the working values. For example, Low 10, High 60 and
                // Falloff 5 give W_Altitude_10_60_5. Fractions are formatted by the current
                // culture.
                m_zMaskFilespec =
                    $"W_Altitude_{m_cAltitudeDeviceLocal.Low}_" +
                    $"{m_cAltitudeDeviceLocal.High}_" +
                    m_cAltitudeDeviceLocal.Falloff;
            }
            //
            //  Get File Name
            //
            m_zMaskFilespec = FileDialogx.GetMaskSaveFilespec(m_zMaskFilespec, eMaskFormat);
            // A cancelled dialog also clears the file box, so a later Close stores an empty
            // Filespec.
            if (string.IsNullOrEmpty(m_zMaskFilespec))
            {
                buttonEditFilespec.Text = null;
                return;
            }
            // The chosen path is shown before the save runs.
            buttonEditFilespec.Text = m_zMaskFilespec;
            //
            MaskSave();
        }
        private void MaskSave()
        {
            // Guards the disk-button path against saving with no chosen file.
            if (string.IsNullOrEmpty(m_zMaskFilespec)) return;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            SetInterfaceEnabled(false);
            // Repaints now, because the save below runs on the UI thread and blocks painting until
            // it returns.
            Refresh();

            var eMaskFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
            // Maps the alpha combo index to the save mode; any index other than 1 or 2 saves
            // grayscale.
            var nMaskAlpha = comboBoxEditFileAlpha.SelectedIndex switch
            {
                1 => ColorComponents.EColorComponent.BlackToAlpha,
                2 => ColorComponents.EColorComponent.WhiteToAlpha,
                _ => ColorComponents.EColorComponent.Grayscale
            };

            SplashScreenManagerx.ShowWaitForm(this, Resources.zFormWait_Saving);
            // Saves the working device's current result mask, that is, the output of the last
            // finished build.
            Common.MaskSave(m_zMaskFilespec, eMaskFormat, nMaskAlpha, m_cAltitudeDeviceLocal.ResultMaskA);
            SplashScreenManagerx.CloseWaitForm();

            // The used settings are stored in the working copy and reach the caller's device only
            // through Close.
            m_cAltitudeDeviceLocal.FileFormat = eMaskFormat;
            m_cAltitudeDeviceLocal.FileAlpha = nMaskAlpha;
            m_cAltitudeDeviceLocal.Filespec = m_zMaskFilespec;

            SetInterfaceEnabled(true);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void RealtimePreview()
        {
            // Only real-time mode previews on every control change; otherwise Preview or F5 must
            // be used.
            if (xucPreviewMaskMain.IsRealTimePreview) DrawPreview();
        }

        private void DrawPreview()
        {
            // A request during a build is not started; one rerun happens after the current build
            // ends.
            if (m_nIsBackgroundWorkerBusy)
            {
                m_nIsBackgroundWorkerRunPending = true;
                return;
            }
            SetInterfaceEnabled(false);
            xucPreviewMaskMain.SetTimeToBuildCaption(Resources.z_building);
            // Set before RunWorkerAsync so that any request arriving before completion is queued
            // instead of calling RunWorkerAsync on a busy worker.
            m_nIsBackgroundWorkerBusy = true;
            m_backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread. It executes the working device on its own datamap into its
            // own result mask and passes null as the third argument.
            m_cAltitudeDeviceLocal.Execute(
                                  m_cAltitudeDeviceLocal.Datamap,
                                  m_cAltitudeDeviceLocal.ResultMaskA,
                                  null
                              );
            // The panel's Draw call is made here; the on-screen Refresh follows in
            // RunWorkerCompleted.
            xucPreviewMaskMain.PreviewMaskPanel.Draw();
            //
            e.Result = true;
        }
        /// <summary>
        /// Completion handler for every build. It shows the result, reports the build time and
        /// starts a queued rerun.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is tested first because reading Result after a failed DoWork throws. A failed
            // build skips the refresh but still re-enables the interface.
            if (e.Error == null && (bool)e.Result) xucPreviewMaskMain.PreviewMaskPanel.Refresh();

            // Reports the working device's ExecuteTime as the build time.
            int nBuildTime = m_cAltitudeDeviceLocal.ExecuteTime;
            xucPreviewMaskMain.SetTimeToBuildCaption(nBuildTime);

            SetInterfaceEnabled(true);
            // Cleared before the pending check; otherwise the DrawPreview below would only queue
            // itself again and no build would start.
            m_nIsBackgroundWorkerBusy = false;

            // Starts one rerun with whatever values the controls hold now.
            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }

            // Returns focus to the Preview button, which was disabled during the build.
            if (m_nIsBuildWithPreviewButton)
            {
                simpleButtonPreview.Focus();
                m_nIsBuildWithPreviewButton = false;
            }
        }
        //
        //  Designer
        //
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's components container. The worker is disposed separately in
            // FormClosed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The event subscriptions made here are the only link between the
        /// controls and their handlers, so a renamed or removed handler must also be updated here.
        /// </summary>
        private void InitializeComponent()
        {
            labelControlAltitudeFalloff = new DevExpress.XtraEditors.LabelControl();
            labelControlAltitudeLow = new DevExpress.XtraEditors.LabelControl();
            labelControlAltitudeHigh = new DevExpress.XtraEditors.LabelControl();
            labelControlFileName = new DevExpress.XtraEditors.LabelControl();
            labelControlSmoothStrength = new DevExpress.XtraEditors.LabelControl();
            labelControlSmoothSize = new DevExpress.XtraEditors.LabelControl();
            simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            groupControlParameters = new DevExpress.XtraEditors.GroupControl();
            checkEditAltitudeInvert = new DevExpress.XtraEditors.CheckEdit();
            spinEditAltitudeFalloff = new DevExpress.XtraEditors.SpinEdit();
            trackBarControlAltitudeFalloff = new DevExpress.XtraEditors.TrackBarControl();
            spinEditAltitudeHigh = new DevExpress.XtraEditors.SpinEdit();
            trackBarControlAltitudeHigh = new DevExpress.XtraEditors.TrackBarControl();
            spinEditAltitudeLow = new DevExpress.XtraEditors.SpinEdit();
            trackBarControlAltitudeLow = new DevExpress.XtraEditors.TrackBarControl();
            groupControlSmooth = new DevExpress.XtraEditors.GroupControl();
            spinEditSmoothStrength = new DevExpress.XtraEditors.SpinEdit();
            comboBoxEditSmoothSize = new DevExpress.XtraEditors.ComboBoxEdit();
            trackBarControlSmoothStrength = new DevExpress.XtraEditors.TrackBarControl();
            trackBarControlSmoothSize = new DevExpress.XtraEditors.TrackBarControl();
            checkEditSmoothBypass = new DevExpress.XtraEditors.CheckEdit();
            groupControlFileOutput = new DevExpress.XtraEditors.GroupControl();
            comboBoxEditFileFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlFileFormat = new DevExpress.XtraEditors.LabelControl();
            buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
            marqueeProgressBarControlBuild = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            xucPreviewMaskMain = new xUCPreviewMask();
            comboBoxEditFileAlpha = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlFileAlpha = new DevExpress.XtraEditors.LabelControl();
            ((ISupportInitialize)groupControlParameters).BeginInit();
            groupControlParameters.SuspendLayout();
            ((ISupportInitialize)checkEditAltitudeInvert.Properties).BeginInit();
            ((ISupportInitialize)spinEditAltitudeFalloff.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlAltitudeFalloff).BeginInit();
            ((ISupportInitialize)trackBarControlAltitudeFalloff.Properties).BeginInit();
            ((ISupportInitialize)spinEditAltitudeHigh.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlAltitudeHigh).BeginInit();
            ((ISupportInitialize)trackBarControlAltitudeHigh.Properties).BeginInit();
            ((ISupportInitialize)spinEditAltitudeLow.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlAltitudeLow).BeginInit();
            ((ISupportInitialize)trackBarControlAltitudeLow.Properties).BeginInit();
            ((ISupportInitialize)groupControlSmooth).BeginInit();
            groupControlSmooth.SuspendLayout();
            ((ISupportInitialize)spinEditSmoothStrength.Properties).BeginInit();
            ((ISupportInitialize)comboBoxEditSmoothSize.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlSmoothStrength).BeginInit();
            ((ISupportInitialize)trackBarControlSmoothStrength.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlSmoothSize).BeginInit();
            ((ISupportInitialize)trackBarControlSmoothSize.Properties).BeginInit();
            ((ISupportInitialize)checkEditSmoothBypass.Properties).BeginInit();
            ((ISupportInitialize)groupControlFileOutput).BeginInit();
            groupControlFileOutput.SuspendLayout();
            ((ISupportInitialize)comboBoxEditFileFormat.Properties).BeginInit();
            ((ISupportInitialize)buttonEditFilespec.Properties).BeginInit();
            ((ISupportInitialize)marqueeProgressBarControlBuild.Properties).BeginInit();
            ((ISupportInitialize)comboBoxEditFileAlpha.Properties).BeginInit();
            SuspendLayout();
            //
            // labelControlAltitudeFalloff
            //
            labelControlAltitudeFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlAltitudeFalloff.Location = new System.Drawing.Point(11, 85);
            labelControlAltitudeFalloff.Name = "labelControlAltitudeFalloff";
            labelControlAltitudeFalloff.Size = new System.Drawing.Size(56, 15);
            labelControlAltitudeFalloff.TabIndex = 6;
            labelControlAltitudeFalloff.Text = "Falloff:";
            //
            // labelControlAltitudeLow
            //
            labelControlAltitudeLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlAltitudeLow.Location = new System.Drawing.Point(11, 33);
            labelControlAltitudeLow.Margin = new Padding(9, 12, 3, 0);
            labelControlAltitudeLow.Name = "labelControlAltitudeLow";
            labelControlAltitudeLow.Size = new System.Drawing.Size(56, 15);
            labelControlAltitudeLow.TabIndex = 0;
            labelControlAltitudeLow.Text = "Low:";
            //
            // labelControlAltitudeHigh
            //
            labelControlAltitudeHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlAltitudeHigh.Location = new System.Drawing.Point(11, 59);
            labelControlAltitudeHigh.Name = "labelControlAltitudeHigh";
            labelControlAltitudeHigh.Size = new System.Drawing.Size(56, 15);
            labelControlAltitudeHigh.TabIndex = 3;
            labelControlAltitudeHigh.Text = "High:";
            //
            // labelControlFileName
            //
            labelControlFileName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlFileName.Location = new System.Drawing.Point(11, 86);
            labelControlFileName.Name = "labelControlFileName";
            labelControlFileName.Size = new System.Drawing.Size(56, 15);
            labelControlFileName.TabIndex = 4;
            labelControlFileName.Text = "File name:";
            //
            // labelControlSmoothStrength
            //
            labelControlSmoothStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlSmoothStrength.Location = new System.Drawing.Point(11, 88);
            labelControlSmoothStrength.Name = "labelControlSmoothStrength";
            labelControlSmoothStrength.Size = new System.Drawing.Size(56, 15);
            labelControlSmoothStrength.TabIndex = 4;
            labelControlSmoothStrength.Text = "Strength:";
            //
            // labelControlSmoothSize
            //
            labelControlSmoothSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlSmoothSize.Location = new System.Drawing.Point(11, 61);
            labelControlSmoothSize.Margin = new Padding(9, 9, 3, 0);
            labelControlSmoothSize.Name = "labelControlSmoothSize";
            labelControlSmoothSize.Size = new System.Drawing.Size(56, 15);
            labelControlSmoothSize.TabIndex = 1;
            labelControlSmoothSize.Text = "Size:";
            //
            // simpleButtonClose
            //
            simpleButtonClose.Location = new System.Drawing.Point(1285, 18);
            simpleButtonClose.Margin = new Padding(30, 9, 9, 3);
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
            simpleButtonPreview.Margin = new Padding(3, 18, 9, 3);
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
            simpleButtonCopy.Margin = new Padding(3, 30, 3, 3);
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
            simpleButtonPaste.Margin = new Padding(3, 3, 9, 3);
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
            simpleButtonReset.Margin = new Padding(3, 18, 9, 3);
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
            simpleButtonDefault.Margin = new Padding(3, 3, 9, 9);
            simpleButtonDefault.Name = "simpleButtonDefault";
            simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            simpleButtonDefault.TabIndex = 6;
            simpleButtonDefault.Text = "Default";
            simpleButtonDefault.Click += simpleButtonDefault_Click;
            simpleButtonDefault.HelpRequested += simpleButtonDefault_HelpRequested;
            //
            // groupControlParameters
            //
            groupControlParameters.Controls.Add(checkEditAltitudeInvert);
            groupControlParameters.Controls.Add(spinEditAltitudeFalloff);
            groupControlParameters.Controls.Add(trackBarControlAltitudeFalloff);
            groupControlParameters.Controls.Add(spinEditAltitudeHigh);
            groupControlParameters.Controls.Add(trackBarControlAltitudeHigh);
            groupControlParameters.Controls.Add(spinEditAltitudeLow);
            groupControlParameters.Controls.Add(trackBarControlAltitudeLow);
            groupControlParameters.Controls.Add(labelControlAltitudeLow);
            groupControlParameters.Controls.Add(labelControlAltitudeHigh);
            groupControlParameters.Controls.Add(labelControlAltitudeFalloff);
            groupControlParameters.Location = new System.Drawing.Point(796, 18);
            groupControlParameters.Margin = new Padding(9, 3, 3, 3);
            groupControlParameters.Name = "groupControlParameters";
            groupControlParameters.Size = new System.Drawing.Size(456, 139);
            groupControlParameters.TabIndex = 8;
            groupControlParameters.Text = "Parameters";
            //
            // checkEditAltitudeInvert
            //
            checkEditAltitudeInvert.Location = new System.Drawing.Point(11, 111);
            checkEditAltitudeInvert.Name = "checkEditAltitudeInvert";
            checkEditAltitudeInvert.Properties.Caption = "Invert";
            checkEditAltitudeInvert.Size = new System.Drawing.Size(75, 20);
            checkEditAltitudeInvert.TabIndex = 9;
            checkEditAltitudeInvert.CheckedChanged += checkEditAltitudeInvert_CheckedChanged;
            checkEditAltitudeInvert.HelpRequested += checkEditAltitudeInvert_HelpRequested;
            //
            // spinEditAltitudeFalloff
            //
            spinEditAltitudeFalloff.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditAltitudeFalloff.Location = new System.Drawing.Point(366, 83);
            spinEditAltitudeFalloff.Name = "spinEditAltitudeFalloff";
            spinEditAltitudeFalloff.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditAltitudeFalloff.Size = new System.Drawing.Size(79, 20);
            spinEditAltitudeFalloff.TabIndex = 8;
            spinEditAltitudeFalloff.ValueChanged += spinEditAltitudeFalloff_ValueChanged;
            spinEditAltitudeFalloff.HelpRequested += spinEditAltitudeFalloff_HelpRequested;
            //
            // trackBarControlAltitudeFalloff
            //
            trackBarControlAltitudeFalloff.EditValue = null;
            trackBarControlAltitudeFalloff.Location = new System.Drawing.Point(73, 82);
            trackBarControlAltitudeFalloff.Name = "trackBarControlAltitudeFalloff";
            trackBarControlAltitudeFalloff.Properties.AutoSize = false;
            trackBarControlAltitudeFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlAltitudeFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlAltitudeFalloff.Size = new System.Drawing.Size(287, 23);
            trackBarControlAltitudeFalloff.TabIndex = 7;
            trackBarControlAltitudeFalloff.ValueChanged += trackBarControlAltitudeFalloff_ValueChanged;
            trackBarControlAltitudeFalloff.HelpRequested += trackBarControlAltitudeFalloff_HelpRequested;
            //
            // spinEditAltitudeHigh
            //
            spinEditAltitudeHigh.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditAltitudeHigh.Location = new System.Drawing.Point(366, 57);
            spinEditAltitudeHigh.Name = "spinEditAltitudeHigh";
            spinEditAltitudeHigh.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditAltitudeHigh.Size = new System.Drawing.Size(79, 20);
            spinEditAltitudeHigh.TabIndex = 5;
            spinEditAltitudeHigh.ValueChanged += spinEditAltitudeHigh_ValueChanged;
            spinEditAltitudeHigh.HelpRequested += spinEditAltitudeHigh_HelpRequested;
            //
            // trackBarControlAltitudeHigh
            //
            trackBarControlAltitudeHigh.EditValue = null;
            trackBarControlAltitudeHigh.Location = new System.Drawing.Point(73, 56);
            trackBarControlAltitudeHigh.Name = "trackBarControlAltitudeHigh";
            trackBarControlAltitudeHigh.Properties.AutoSize = false;
            trackBarControlAltitudeHigh.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlAltitudeHigh.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlAltitudeHigh.Size = new System.Drawing.Size(287, 23);
            trackBarControlAltitudeHigh.TabIndex = 4;
            trackBarControlAltitudeHigh.ValueChanged += trackBarControlAltitudeHigh_ValueChanged;
            trackBarControlAltitudeHigh.HelpRequested += trackBarControlAltitudeHigh_HelpRequested;
            //
            // spinEditAltitudeLow
            //
            spinEditAltitudeLow.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditAltitudeLow.Location = new System.Drawing.Point(366, 31);
            spinEditAltitudeLow.Margin = new Padding(3, 3, 9, 3);
            spinEditAltitudeLow.Name = "spinEditAltitudeLow";
            spinEditAltitudeLow.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditAltitudeLow.Size = new System.Drawing.Size(79, 20);
            spinEditAltitudeLow.TabIndex = 2;
            spinEditAltitudeLow.ValueChanged += spinEditAltitudeLow_ValueChanged;
            spinEditAltitudeLow.HelpRequested += spinEditAltitudeLow_HelpRequested;
            //
            // trackBarControlAltitudeLow
            //
            trackBarControlAltitudeLow.EditValue = null;
            trackBarControlAltitudeLow.Location = new System.Drawing.Point(73, 30);
            trackBarControlAltitudeLow.Name = "trackBarControlAltitudeLow";
            trackBarControlAltitudeLow.Properties.AutoSize = false;
            trackBarControlAltitudeLow.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlAltitudeLow.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlAltitudeLow.Size = new System.Drawing.Size(287, 23);
            trackBarControlAltitudeLow.TabIndex = 1;
            trackBarControlAltitudeLow.ValueChanged += trackBarControlAltitudeLow_ValueChanged;
            trackBarControlAltitudeLow.HelpRequested += trackBarControlAltitudeLow_HelpRequested;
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
            groupControlSmooth.Location = new System.Drawing.Point(796, 163);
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
            spinEditSmoothStrength.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditSmoothStrength.Size = new System.Drawing.Size(79, 20);
            spinEditSmoothStrength.TabIndex = 6;
            spinEditSmoothStrength.ValueChanged += spinEditSmoothStrength_ValueChanged;
            spinEditSmoothStrength.HelpRequested += spinEditSmoothStrength_HelpRequested;
            //
            // comboBoxEditSmoothSize
            //
            comboBoxEditSmoothSize.Location = new System.Drawing.Point(366, 59);
            comboBoxEditSmoothSize.Name = "comboBoxEditSmoothSize";
            comboBoxEditSmoothSize.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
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
            checkEditSmoothBypass.Margin = new Padding(3, 9, 3, 3);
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
            groupControlFileOutput.Location = new System.Drawing.Point(796, 288);
            groupControlFileOutput.Name = "groupControlFileOutput";
            groupControlFileOutput.Size = new System.Drawing.Size(456, 117);
            groupControlFileOutput.TabIndex = 10;
            groupControlFileOutput.Text = "File output";
            //
            // comboBoxEditFileFormat
            //
            comboBoxEditFileFormat.Location = new System.Drawing.Point(73, 32);
            comboBoxEditFileFormat.Name = "comboBoxEditFileFormat";
            comboBoxEditFileFormat.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEditFileFormat.Size = new System.Drawing.Size(175, 20);
            comboBoxEditFileFormat.TabIndex = 1;
            //
            // labelControlFileFormat
            //
            labelControlFileFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlFileFormat.Location = new System.Drawing.Point(11, 34);
            labelControlFileFormat.Margin = new Padding(9, 12, 3, 0);
            labelControlFileFormat.Name = "labelControlFileFormat";
            labelControlFileFormat.Size = new System.Drawing.Size(56, 15);
            labelControlFileFormat.TabIndex = 0;
            labelControlFileFormat.Text = "Format:";
            //
            // buttonEditFilespec
            //
            buttonEditFilespec.Location = new System.Drawing.Point(73, 84);
            buttonEditFilespec.Name = "buttonEditFilespec";
            buttonEditFilespec.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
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
            // xucPreviewMaskMain
            //
            xucPreviewMaskMain.Location = new System.Drawing.Point(12, 12);
            xucPreviewMaskMain.Name = "xucPreviewMaskMain";
            xucPreviewMaskMain.Size = new System.Drawing.Size(772, 846);
            xucPreviewMaskMain.TabIndex = 7;
            //
            // comboBoxEditFileAlpha
            //
            comboBoxEditFileAlpha.Location = new System.Drawing.Point(73, 58);
            comboBoxEditFileAlpha.Name = "comboBoxEditFileAlpha";
            comboBoxEditFileAlpha.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEditFileAlpha.Size = new System.Drawing.Size(175, 20);
            comboBoxEditFileAlpha.TabIndex = 3;
            //
            // labelControlFileAlpha
            //
            labelControlFileAlpha.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlFileAlpha.Location = new System.Drawing.Point(11, 60);
            labelControlFileAlpha.Margin = new Padding(9, 12, 3, 0);
            labelControlFileAlpha.Name = "labelControlFileAlpha";
            labelControlFileAlpha.Size = new System.Drawing.Size(56, 15);
            labelControlFileAlpha.TabIndex = 2;
            labelControlFileAlpha.Text = "Alpha:";
            //
            // xformExtractorAltitude
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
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
            Name = "xformExtractorAltitude";
            Text = "Altitude Weightmap Extractor";
            FormClosing += xformExtractorAltitude_FormClosing;
            FormClosed += xformExtractorAltitude_FormClosed;
            Load += xformExtractorAltitude_Load;
            Shown += xformExtractorAltitude_Shown;
            KeyDown += xformExtractorAltitude_KeyDown;
            ((ISupportInitialize)groupControlParameters).EndInit();
            groupControlParameters.ResumeLayout(false);
            groupControlParameters.PerformLayout();
            ((ISupportInitialize)checkEditAltitudeInvert.Properties).EndInit();
            ((ISupportInitialize)spinEditAltitudeFalloff.Properties).EndInit();
            ((ISupportInitialize)trackBarControlAltitudeFalloff.Properties).EndInit();
            ((ISupportInitialize)trackBarControlAltitudeFalloff).EndInit();
            ((ISupportInitialize)spinEditAltitudeHigh.Properties).EndInit();
            ((ISupportInitialize)trackBarControlAltitudeHigh.Properties).EndInit();
            ((ISupportInitialize)trackBarControlAltitudeHigh).EndInit();
            ((ISupportInitialize)spinEditAltitudeLow.Properties).EndInit();
            ((ISupportInitialize)trackBarControlAltitudeLow.Properties).EndInit();
            ((ISupportInitialize)trackBarControlAltitudeLow).EndInit();
            ((ISupportInitialize)groupControlSmooth).EndInit();
            groupControlSmooth.ResumeLayout(false);
            groupControlSmooth.PerformLayout();
            ((ISupportInitialize)spinEditSmoothStrength.Properties).EndInit();
            ((ISupportInitialize)comboBoxEditSmoothSize.Properties).EndInit();
            ((ISupportInitialize)trackBarControlSmoothStrength.Properties).EndInit();
            ((ISupportInitialize)trackBarControlSmoothStrength).EndInit();
            ((ISupportInitialize)trackBarControlSmoothSize.Properties).EndInit();
            ((ISupportInitialize)trackBarControlSmoothSize).EndInit();
            ((ISupportInitialize)checkEditSmoothBypass.Properties).EndInit();
            ((ISupportInitialize)groupControlFileOutput).EndInit();
            groupControlFileOutput.ResumeLayout(false);
            ((ISupportInitialize)comboBoxEditFileFormat.Properties).EndInit();
            ((ISupportInitialize)buttonEditFilespec.Properties).EndInit();
            ((ISupportInitialize)marqueeProgressBarControlBuild.Properties).EndInit();
            ((ISupportInitialize)comboBoxEditFileAlpha.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
