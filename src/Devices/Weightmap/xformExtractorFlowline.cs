/*
 * Edits a working copy of a flowline device's settings, previews the mask that copy produces, and
 * can save that mask to a file. On Load the form checks the source device, copies it into the
 * local device and loads the controls from it; the Close button copies the local device back into
 * the source. Each parameter handler writes one setting into the local device and asks for a
 * preview, while m_nDoBlockEvents stops the events its own control writes would raise. Previews
 * run Execute on a BackgroundWorker; a request made during a run is remembered and run once the
 * current one completes, and the form refuses to close while a run is busy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.Devices.Weightmap
{
    internal class
        xformExtractorFlowline :
        XtraForm
    {
        /// <summary>
        /// Working copy that every control edits and every preview runs on. ResetForm fills it from
        /// the source, and only simpleButtonClose_Click copies it back, so edits are lost if the
        /// form closes any other way.
        /// </summary>
        private FlowlineDevice m_cFlowlineDeviceLocal = new Devices.Weightmap.FlowlineDevice();
        /// <summary>
        /// Runs Execute and the panel draw off the UI thread. Its handlers are attached in
        /// InitializeFormContent and it is disposed in FormClosed.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        /// <summary>
        /// Any button index other than EDITORBUTTONINDEX_DISK goes to MaskSaveAs in
        /// buttonEditFilespec_ButtonClick.
        /// </summary>
        private const int EDITORBUTTONINDEX_ELLIPSES = 0;                       // must be consistent with designer
        /// <summary>
        /// Index that buttonEditFilespec_ButtonClick treats as "save to the current path".
        /// </summary>
        private const int EDITORBUTTONINDEX_DISK = 1;                           // must be consistent with designer

        /// <summary>
        /// Re-entrancy guard. While code writes control values, the ValueChanged and CheckedChanged
        /// handlers those writes fire return at once, so they neither write back into the device
        /// nor start more previews.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// Set by the Preview button so that RunWorkerCompleted gives focus back to that button
        /// once the build ends. RunWorkerCompleted clears it.
        /// </summary>
        private bool m_nDoBuildWithPreviewButton;
        /// <summary>
        /// Path chosen by the last Save As in this session. It starts null, so the first
        /// disk-button click opens the dialog even when the device already holds a Filespec.
        /// </summary>
        private string m_zMaskFilespec;
        /// <summary>
        /// Device supplied by the caller through dlgFlowlineDevice. If it is not set before Load,
        /// the form closes itself.
        /// </summary>
        private FlowlineDevice m_cFlowlineDeviceSource;
        /// <summary>
        /// True from the moment DrawPreview starts the worker until RunWorkerCompleted. While it is
        /// true, new runs are deferred and FormClosing cancels.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Holds at most one deferred preview request. Any number of requests made during a run
        /// collapse into a single rerun.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;

        private System.ComponentModel.IContainer components;

        public xformExtractorFlowline()
        {
            InitializeComponent();
            // Must run after InitializeComponent because it configures the controls that the
            // designer code creates.
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            // AppStarting cursor stays until the Shown handler resets it, after the first preview
            // has started.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            // Holds the guard on while the Checked and SelectedIndex writes below fire change
            // events.
            m_nDoBlockEvents = true;

            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            // The same button serves as both accept and cancel, so Enter and Escape both go
            // through simpleButtonClose.
            DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
            DevExpressx.XtraFormx.SetKeyPreview(this);

            DevExpressx.SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);
            // Marquee block is half the bar width. The bar stays stopped until
            // SetInterfaceEnabled(false) starts it during a build or save.
            DevExpressx.MarqueeProgressBarControlx.MarqueeWidth(marqueeProgressBarControlBuild, marqueeProgressBarControlBuild.Width / 2);
            DevExpressx.MarqueeProgressBarControlx.Stop(marqueeProgressBarControlBuild);

            // Slope runs from 0 to 100 in float units. TrackBarx.FloatToTrackBar maps it to
            // integer trackbar positions, and the spin edit below shows the same 0..100 range as a
            // decimal.
            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlFlowlineSlopeMinimum, TrackBarx.FloatToTrackBar(0.0f), TrackBarx.FloatToTrackBar(100.0f));
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlFlowlineSlopeMinimum);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlFlowlineSlopeMinimum);

            DevExpressx.SpinEditx.MinimumMaximum(spinEditFlowlineSlopeMinimum, 0M, 100.0M);
            DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditFlowlineSlopeMinimum);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlFlowlineSlopeMaximum, TrackBarx.FloatToTrackBar(0.0f), TrackBarx.FloatToTrackBar(100.0f));
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlFlowlineSlopeMaximum);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlFlowlineSlopeMaximum);

            DevExpressx.SpinEditx.MinimumMaximum(spinEditFlowlineSlopeMaximum, 0M, 100.0M);
            DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditFlowlineSlopeMaximum);

            checkEditFlowlineInvert.Checked = false;
            checkEditFlowlineNormalize.Checked = true;

            // Positions 0..9 are used directly as indexes into comboBoxEditSmoothSize and as
            // Smooth.ESmoothSize values, so the trackbar and combo stay in step only while
            // SmoothSizeList has ten entries in enum order.
            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlSmoothSize, 0, 9);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlSmoothSize);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlSmoothSize);

            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditSmoothSize);
            comboBoxEditSmoothSize.Properties.Items.AddRange(Smooth.SmoothSizeList);
            comboBoxEditSmoothSize.SelectedIndex = 0;

            // Strength is a whole number from 0 to 100. The trackbar and the spin edit carry the
            // same integer.
            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlSmoothStrength, 0, 100);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlSmoothStrength);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlSmoothStrength);

            DevExpressx.SpinEditx.MinimumMaximum(spinEditSmoothStrength, 0M, 100.0M);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditSmoothStrength);

            // File output:
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditFileFormat);
            DevExpressx.ComboBoxEditx.AddRange(comboBoxEditFileFormat, FileFormats.Common.MaskFormatList);
            // The combo index is the EMaskFormat value, so the order of MaskFormatList must match
            // the enum.
            comboBoxEditFileFormat.SelectedIndex = (int)Settings.File.DefaultMaskFileFormat;

            // In MaskSave, index 1 maps to BlackToAlpha, index 2 to WhiteToAlpha, and any other
            // index to Grayscale.
            DevExpressx.ComboBoxEditx.AddRange(comboBoxEditFileAlpha, ColorComponents.ColorComponentAlphaList);
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditFileAlpha);
            DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditFileAlpha);

            DevExpressx.ButtonEditx.AddButtonDisk(buttonEditFilespec);
            DevExpressx.ButtonEditx.ButtonToolTip(buttonEditFilespec, EDITORBUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileSaveAs);
            DevExpressx.ButtonEditx.ButtonToolTip(buttonEditFilespec, EDITORBUTTONINDEX_DISK, Resources.z_ToolTip_FileSave);
            DevExpressx.ButtonEditx.SetMaxLengthToPathMaximum(buttonEditFilespec);
            // Read-only, so a path enters the box only through MaskSaveAs or from the device's
            // Filespec.
            DevExpressx.ButtonEditx.Readonly(buttonEditFilespec);

            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;

            // Wired once here. With progress and cancellation off, a started build always runs to
            // completion.
            m_backgroundWorker.DoWork += new DoWorkEventHandler(m_backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Write-only. The caller must assign it before the form loads.
        /// </summary>
        public FlowlineDevice dlgFlowlineDevice
        {
            set { m_cFlowlineDeviceSource = value; }
        }

        private void xformExtractorFlowline_Load(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Each of the three checks below (no source, empty datamap, empty result mask) closes
            // the form before anything is built.
            if (m_cFlowlineDeviceSource == null)
            {
                Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cFlowlineDeviceSource.Datamap))
            {
                Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cFlowlineDeviceSource.ResultMaskA))
            {
                Close();
                return;
            }

            xucPreviewMaskMain.Initialize(m_cFlowlineDeviceSource.Datamap, m_cFlowlineDeviceSource.ResultMaskA);
            xucPreviewMaskMain.SetPopsCaption(m_cFlowlineDeviceSource.SIMDCount, m_cFlowlineDeviceSource.ThreadCount);
            // ResetForm must come first because SetControlsToProperties reads from the local copy
            // that ResetForm fills.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void xformExtractorFlowline_Shown(object sender, EventArgs e)
        {
            // The first build starts only once the form is visible. The cursor is reset here while
            // that build is still running on the worker.
            DrawPreview();
            xucPreviewMaskMain.PreviewMaskPanel.Focus();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void xformExtractorFlowline_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing during a run is refused because DoWork is still using the local device and
            // the preview panel.
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }

        private void xformExtractorFlowline_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_backgroundWorker.Dispose();
        }

        private void xformExtractorFlowline_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 builds whatever the real-time setting is. If a run is busy, the request is queued
            // instead.
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // GetPropertiesFromControls re-reads every control, slopes from the spin edits and
            // size and strength from the trackbars, before the local copy is copied into the
            // source. The guard is left set because the form is closing.
            m_nDoBlockEvents = true;
            GetPropertiesFromControls();
            m_cFlowlineDeviceSource.Copy(m_cFlowlineDeviceLocal);
            Close();
        }

        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            m_nDoBuildWithPreviewButton = true;
            DrawPreview();
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cFlowlineDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // A paste replaces all local settings. The controls are then reloaded under the guard
            // and a build is forced, even when real-time preview is off.
            m_cFlowlineDeviceLocal.FromClipboard();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Re-copies the source, discarding every edit made since Load.
            ResetForm();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cFlowlineDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The minimum may not exceed the current maximum. For example, with maximum 40, dragging
        /// to 55 stores 40 and moves the trackbar back to 40. The guard makes the nested
        /// ValueChanged from that write return, and the spin edit is set to 40.
        /// </summary>
        private void trackBarControlFlowlineSlopeMinimum_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            float zFlowlineSlopeM = TrackBarx.TrackBarToFloat(trackBarControlFlowlineSlopeMinimum.Value);
            if (zFlowlineSlopeM > m_cFlowlineDeviceLocal.SlopeMaximum)
            {
                zFlowlineSlopeM = m_cFlowlineDeviceLocal.SlopeMaximum;
                trackBarControlFlowlineSlopeMinimum.Value = TrackBarx.FloatToTrackBar(zFlowlineSlopeM);
            }

            m_cFlowlineDeviceLocal.SlopeMinimum = zFlowlineSlopeM;
            spinEditFlowlineSlopeMinimum.Value = (decimal)zFlowlineSlopeM;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Same clamp as the trackbar handler. For example, with maximum 40, typing 60 stores 40,
        /// rewrites the spin edit to 40 and moves the trackbar to FloatToTrackBar(40).
        /// </summary>
        private void spinEditFlowlineSlopeMinimum_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            float zFlowlineSlopeM = (float)spinEditFlowlineSlopeMinimum.Value;
            if (zFlowlineSlopeM > m_cFlowlineDeviceLocal.SlopeMaximum)
            {
                zFlowlineSlopeM = m_cFlowlineDeviceLocal.SlopeMaximum;
                spinEditFlowlineSlopeMinimum.Value = (decimal)zFlowlineSlopeM;
            }

            m_cFlowlineDeviceLocal.SlopeMinimum = zFlowlineSlopeM;
            trackBarControlFlowlineSlopeMinimum.Value = TrackBarx.FloatToTrackBar(zFlowlineSlopeM);
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The maximum may not drop below the current minimum. For example, with minimum 20,
        /// dragging to 10 stores 20 and rewrites both controls to 20.
        /// </summary>
        private void trackBarControlFlowlineSlopeMaximum_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            float zFlowlineSlopeM = TrackBarx.TrackBarToFloat(trackBarControlFlowlineSlopeMaximum.Value);
            if (zFlowlineSlopeM < m_cFlowlineDeviceLocal.SlopeMinimum)
            {
                zFlowlineSlopeM = m_cFlowlineDeviceLocal.SlopeMinimum;
                trackBarControlFlowlineSlopeMaximum.Value = TrackBarx.FloatToTrackBar(zFlowlineSlopeM);
            }

            m_cFlowlineDeviceLocal.SlopeMaximum = zFlowlineSlopeM;
            spinEditFlowlineSlopeMaximum.Value = (decimal)zFlowlineSlopeM;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Mirror of the trackbar handler. A typed value below SlopeMinimum is raised to it before
        /// being stored.
        /// </summary>
        private void spinEditFlowlineSlopeMaximum_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            float zFlowlineSlopeM = (float)spinEditFlowlineSlopeMaximum.Value;
            if (zFlowlineSlopeM < m_cFlowlineDeviceLocal.SlopeMinimum)
            {
                zFlowlineSlopeM = m_cFlowlineDeviceLocal.SlopeMinimum;
                spinEditFlowlineSlopeMaximum.Value = (decimal)zFlowlineSlopeM;
            }

            m_cFlowlineDeviceLocal.SlopeMaximum = zFlowlineSlopeM;
            trackBarControlFlowlineSlopeMaximum.Value = TrackBarx.FloatToTrackBar(zFlowlineSlopeM);
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Checkboxes have no twin control, so only the device and the preview change.
        /// </summary>
        private void checkEditFlowlineInvert_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            m_cFlowlineDeviceLocal.DoInvert = checkEditFlowlineInvert.Checked;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void checkEditFlowlineNormalize_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            m_cFlowlineDeviceLocal.DoNormalize = checkEditFlowlineNormalize.Checked;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void checkEditSmoothBypass_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            m_cFlowlineDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The trackbar position is cast straight to ESmoothSize and copied into the combo's
        /// SelectedIndex.
        /// </summary>
        private void trackBarControlSmoothSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            int nHeightSizeIndex = trackBarControlSmoothSize.Value;
            m_cFlowlineDeviceLocal.SmoothSize = (Smooth.ESmoothSize)nHeightSizeIndex;

            comboBoxEditSmoothSize.SelectedIndex = nHeightSizeIndex;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The combo index feeds both the enum and the trackbar. The guard stops the trackbar's
        /// ValueChanged from running again.
        /// </summary>
        private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            int nHeightSizeIndex = comboBoxEditSmoothSize.SelectedIndex;
            m_cFlowlineDeviceLocal.SmoothSize = (Smooth.ESmoothSize)nHeightSizeIndex;

            trackBarControlSmoothSize.Value = nHeightSizeIndex;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The trackbar integer is written to the device and to the spin edit unchanged.
        /// </summary>
        private void trackBarControlSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            int nStrength = trackBarControlSmoothStrength.Value;

            m_cFlowlineDeviceLocal.SmoothStrength = nStrength;
            spinEditSmoothStrength.Value = nStrength;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The cast truncates the decimal. The spin edit is configured for whole numbers, so
        /// nothing is normally lost.
        /// </summary>
        private void spinEditSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            int nStrength = (int)spinEditSmoothStrength.Value;

            m_cFlowlineDeviceLocal.SmoothStrength = nStrength;
            trackBarControlSmoothStrength.Value = nStrength;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void buttonEditFilespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The disk button saves straight to m_zMaskFilespec when one exists, and otherwise
            // falls back to Save As. The ellipsis button, and any other index, always opens Save
            // As.
            switch (e.Button.Index)
            {
                case EDITORBUTTONINDEX_DISK:
                    if (string.IsNullOrEmpty(m_zMaskFilespec))
                    {
                        MaskSaveAs();
                    }
                    else
                    {
                        MaskSave();
                    }
                    break;

                default:
                    MaskSaveAs();
                    break;
            }
        }

        /// <summary>
        /// Each HelpRequested handler below shows that control's resource text as a popup at the
        /// cursor. Paired trackbars and spin edits share the same text.
        /// </summary>
        private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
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

        private void trackBarControlFlowlineSlopeMinimum_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlFlowlineSlopeMinimum, Resources.zFormExtractorFlowline_ContextHelp_SlopeMinimum, Cursor.Position);
        }

        private void spinEditFlowlineSlopeMinimum_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditFlowlineSlopeMinimum, Resources.zFormExtractorFlowline_ContextHelp_SlopeMinimum, Cursor.Position);
        }

        private void trackBarControlFlowlineSlopeMaximum_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlFlowlineSlopeMaximum, Resources.zFormExtractorFlowline_ContextHelp_SlopeMaximum, Cursor.Position);
        }

        private void spinEditFlowlineSlopeMaximum_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditFlowlineSlopeMaximum, Resources.zFormExtractorFlowline_ContextHelp_SlopeMaximum, Cursor.Position);
        }

        private void checkEditFlowlineInvert_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditFlowlineInvert, Resources.zFormExtractor_ContextHelp_Invert, Cursor.Position);
        }

        private void checkEditFlowlineNormalize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditFlowlineNormalize, Resources.zFormExtractorFlowline_ContextHelp_Normalize, Cursor.Position);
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

        /// <summary>
        /// Copies the source into the local copy. Load and Reset call it, always followed by
        /// SetControlsToProperties.
        /// </summary>
        private void ResetForm()
        {
            m_cFlowlineDeviceLocal.Copy(m_cFlowlineDeviceSource);
        }

        /// <summary>
        /// Disables only the buttons, the file box and the window close box, and runs the marquee
        /// while disabled. The parameter controls stay enabled, so edits made during a build become
        /// a pending rerun.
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
            DevExpressx.MarqueeProgressBarControlx.Stopped(marqueeProgressBarControlBuild, nEnabled);
        }

        /// <summary>
        /// Each write here can fire a change handler. Every caller sets m_nDoBlockEvents first, so
        /// those handlers return and neither clamp nor preview.
        /// </summary>
        private void SetControlsToProperties()
        {
            trackBarControlFlowlineSlopeMinimum.Value = TrackBarx.FloatToTrackBar(m_cFlowlineDeviceLocal.SlopeMinimum);
            spinEditFlowlineSlopeMinimum.Value = (decimal)m_cFlowlineDeviceLocal.SlopeMinimum;
            trackBarControlFlowlineSlopeMaximum.Value = TrackBarx.FloatToTrackBar(m_cFlowlineDeviceLocal.SlopeMaximum);
            spinEditFlowlineSlopeMaximum.Value = (decimal)m_cFlowlineDeviceLocal.SlopeMaximum;
            checkEditFlowlineInvert.Checked = m_cFlowlineDeviceLocal.DoInvert;
            checkEditFlowlineNormalize.Checked = m_cFlowlineDeviceLocal.DoNormalize;

            checkEditSmoothBypass.Checked = m_cFlowlineDeviceLocal.DoSmoothBypass;
            trackBarControlSmoothSize.Value = (int)m_cFlowlineDeviceLocal.SmoothSize;
            comboBoxEditSmoothSize.SelectedIndex = (int)m_cFlowlineDeviceLocal.SmoothSize;
            trackBarControlSmoothStrength.Value = m_cFlowlineDeviceLocal.SmoothStrength;
            spinEditSmoothStrength.Value = m_cFlowlineDeviceLocal.SmoothStrength;

            // Format and alpha are stored in the device as enum values and used here directly as
            // combo indexes.
            comboBoxEditFileFormat.SelectedIndex = (int)m_cFlowlineDeviceLocal.FileFormat;
            comboBoxEditFileAlpha.SelectedIndex = (int)m_cFlowlineDeviceLocal.FileAlpha;
            buttonEditFilespec.Text = m_cFlowlineDeviceLocal.Filespec;
        }

        /// <summary>
        /// Pulls every setting out of the controls. Slopes come from the spin edits, size and
        /// strength from the trackbars, and format, alpha and path from the file group.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            m_cFlowlineDeviceLocal.SlopeMinimum = (float)spinEditFlowlineSlopeMinimum.Value;
            m_cFlowlineDeviceLocal.SlopeMaximum = (float)spinEditFlowlineSlopeMaximum.Value;
            m_cFlowlineDeviceLocal.DoInvert = checkEditFlowlineInvert.Checked;
            m_cFlowlineDeviceLocal.DoNormalize = checkEditFlowlineNormalize.Checked;

            m_cFlowlineDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
            m_cFlowlineDeviceLocal.SmoothSize = (Smooth.ESmoothSize)trackBarControlSmoothSize.Value;
            m_cFlowlineDeviceLocal.SmoothStrength = trackBarControlSmoothStrength.Value;

            m_cFlowlineDeviceLocal.FileFormat = (FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
            m_cFlowlineDeviceLocal.FileAlpha = (ColorComponents.EColorComponent)comboBoxEditFileAlpha.SelectedIndex;
            m_cFlowlineDeviceLocal.Filespec = buttonEditFilespec.Text;
        }

        private void MaskSaveAs()
        {
            // Clears the stored path first, so a cancelled dialog leaves no path and the disk
            // button opens Save As again.
            m_zMaskFilespec = null;
            FileFormats.Common.EMaskFormat nMaskFileFormat = (FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;

            // When auto-naming is on, the proposed name is "W_Flowline_<min>_<max>". For example,
            // min 10 and max 45.5 give "W_Flowline_10_45.5". Convert.ToString uses the current
            // culture's decimal separator.
            if (Settings.Preferences.AutoNameWeightmaps)
            {
                m_zMaskFilespec = String.Join("_", new string[]
                {
                    "W_Flowline",
                    Convert.ToString(m_cFlowlineDeviceLocal.SlopeMinimum),
                    Convert.ToString(m_cFlowlineDeviceLocal.SlopeMaximum)
                });
            }

            m_zMaskFilespec = FileDialogx.GetMaskSaveFilespec(m_zMaskFilespec, nMaskFileFormat);

            // An empty result means the dialog was cancelled. The box is cleared and nothing is
            // saved.
            if (string.IsNullOrEmpty(m_zMaskFilespec))
            {
                buttonEditFilespec.Text = null;
                return;
            }

            buttonEditFilespec.Text = m_zMaskFilespec;
            MaskSave();
        }

        private void MaskSave()
        {
            // Returns quietly when there is no path. MaskSaveAs guards the same way before it gets
            // here.
            if (string.IsNullOrEmpty(m_zMaskFilespec))
            {
                return;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            SetInterfaceEnabled(false);
            // Repaints the disabled controls and marquee now, because the save below blocks the UI
            // thread.
            Refresh();

            FileFormats.Common.EMaskFormat nFileFormat = (FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
            ColorComponents.EColorComponent nColorComponent = ColorComponents.EColorComponent.Grayscale;

            switch (comboBoxEditFileAlpha.SelectedIndex)
            {
                case 1:
                    nColorComponent = ColorComponents.EColorComponent.BlackToAlpha;
                    break;

                case 2:
                    nColorComponent = ColorComponents.EColorComponent.WhiteToAlpha;
                    break;

                default:
                    nColorComponent = ColorComponents.EColorComponent.Grayscale;
                    break;
            }

            SplashScreenManagerx.ShowWaitForm(this, Resources.zFormWait_Saving);
            try
            {
                // Saves the local device's current ResultMaskA, that is, the last built preview,
                // not a fresh build. The device fields below are updated only if the save does not
                // throw.
                FileFormats.Common.MaskSave(m_zMaskFilespec, nFileFormat, nColorComponent, m_cFlowlineDeviceLocal.ResultMaskA);
                m_cFlowlineDeviceLocal.FileFormat = nFileFormat;
                m_cFlowlineDeviceLocal.FileAlpha = nColorComponent;
                m_cFlowlineDeviceLocal.Filespec = m_zMaskFilespec;
            }
            finally
            {
                // Runs even when the save throws, so the wait form closes and the controls come
                // back. The exception still propagates to the caller.
                SplashScreenManagerx.CloseWaitForm();
                SetInterfaceEnabled(true);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Builds only when the preview control's real-time option is on. Otherwise parameter
        /// changes wait for Preview, F5, Paste, Reset or Default.
        /// </summary>
        private void RealtimePreview()
        {
            if (xucPreviewMaskMain.IsRealTimePreview)
            {
                DrawPreview();
            }
        }

        private void DrawPreview()
        {
            // When idle, disables the interface and starts the worker. When busy, only raises the
            // pending flag. For example, three slider moves during one build lead to exactly one
            // extra build afterwards, using the latest settings.
            if (!m_nIsBackgroundWorkerBusy)
            {
                SetInterfaceEnabled(false);
                xucPreviewMaskMain.SetTimeToBuildCaption(Resources.z_building);
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        /// <summary>
        /// Runs on a worker thread. Execute reads the local device's Datamap, writes into its
        /// ResultMaskA, and the panel is then drawn from that mask. Result true marks success for
        /// RunWorkerCompleted.
        /// </summary>
        private void m_backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            m_cFlowlineDeviceLocal.Execute(m_cFlowlineDeviceLocal.Datamap, m_cFlowlineDeviceLocal.ResultMaskA, null);
            xucPreviewMaskMain.PreviewMaskPanel.Draw();
            e.Result = true;
        }

        private void m_backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Short-circuit order matters: e.Result is read only when e.Error is null, because
            // reading Result after a failed DoWork throws.
            if (e.Error == null && (bool)e.Result)
            {
                xucPreviewMaskMain.PreviewMaskPanel.Refresh();
            }

            // The build-time caption is updated even after a failure, using whatever ExecuteTime
            // the device holds.
            int nMilliseconds = m_cFlowlineDeviceLocal.ExecuteTime;
            xucPreviewMaskMain.SetTimeToBuildCaption(nMilliseconds);
            SetInterfaceEnabled(true);

            // Busy must be cleared before the pending check, otherwise the DrawPreview call below
            // would just set the pending flag again and nothing would run.
            m_nIsBackgroundWorkerBusy = false;

            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }

            if (m_nDoBuildWithPreviewButton)
            {
                simpleButtonPreview.Focus();
                m_nDoBuildWithPreviewButton = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Parameter and button handlers are wired here. The format and alpha
        /// combos get no change handlers, so they are read only by MaskSave, MaskSaveAs and
        /// GetPropertiesFromControls.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlFlowlineSlopeMaximum = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFlowlineSlopeMinimum = new DevExpress.XtraEditors.LabelControl();
            this.marqueeProgressBarControlBuild = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlSmooth = new DevExpress.XtraEditors.GroupControl();
            this.spinEditSmoothStrength = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEditSmoothSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.trackBarControlSmoothStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlSmoothSize = new DevExpress.XtraEditors.TrackBarControl();
            this.checkEditSmoothBypass = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlSmoothSize = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSmoothStrength = new DevExpress.XtraEditors.LabelControl();
            this.groupControlParameters = new DevExpress.XtraEditors.GroupControl();
            this.checkEditFlowlineNormalize = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditFlowlineInvert = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditFlowlineSlopeMaximum = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlFlowlineSlopeMaximum = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditFlowlineSlopeMinimum = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlFlowlineSlopeMinimum = new DevExpress.XtraEditors.TrackBarControl();
            this.groupControlFileOutput = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditFileFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFileFormat = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlFileName = new DevExpress.XtraEditors.LabelControl();
            this.xucPreviewMaskMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewMask();
            this.comboBoxEditFileAlpha = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFileAlpha = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlBuild.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFlowlineNormalize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFlowlineInvert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlowlineSlopeMaximum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowlineSlopeMaximum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowlineSlopeMaximum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlowlineSlopeMinimum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowlineSlopeMinimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowlineSlopeMinimum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFileOutput)).BeginInit();
            this.groupControlFileOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileAlpha.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlFlowlineSlopeMaximum
            // 
            this.labelControlFlowlineSlopeMaximum.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFlowlineSlopeMaximum.Location = new System.Drawing.Point(11, 59);
            this.labelControlFlowlineSlopeMaximum.Name = "labelControlFlowlineSlopeMaximum";
            this.labelControlFlowlineSlopeMaximum.Size = new System.Drawing.Size(65, 15);
            this.labelControlFlowlineSlopeMaximum.TabIndex = 3;
            this.labelControlFlowlineSlopeMaximum.Text = "Slope max:";
            // 
            // labelControlFlowlineSlopeMinimum
            // 
            this.labelControlFlowlineSlopeMinimum.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFlowlineSlopeMinimum.Location = new System.Drawing.Point(11, 34);
            this.labelControlFlowlineSlopeMinimum.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlFlowlineSlopeMinimum.Name = "labelControlFlowlineSlopeMinimum";
            this.labelControlFlowlineSlopeMinimum.Size = new System.Drawing.Size(59, 15);
            this.labelControlFlowlineSlopeMinimum.TabIndex = 0;
            this.labelControlFlowlineSlopeMinimum.Text = "Slope min:";
            // 
            // marqueeProgressBarControlBuild
            // 
            this.marqueeProgressBarControlBuild.EditValue = 0;
            this.marqueeProgressBarControlBuild.Location = new System.Drawing.Point(1285, 91);
            this.marqueeProgressBarControlBuild.Name = "marqueeProgressBarControlBuild";
            this.marqueeProgressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.marqueeProgressBarControlBuild.TabIndex = 2;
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
            this.simpleButtonPreview.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPreview_HelpRequested);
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
            this.simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonClose_HelpRequested);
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
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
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
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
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
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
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
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // groupControlSmooth
            // 
            this.groupControlSmooth.Controls.Add(this.spinEditSmoothStrength);
            this.groupControlSmooth.Controls.Add(this.comboBoxEditSmoothSize);
            this.groupControlSmooth.Controls.Add(this.trackBarControlSmoothStrength);
            this.groupControlSmooth.Controls.Add(this.trackBarControlSmoothSize);
            this.groupControlSmooth.Controls.Add(this.checkEditSmoothBypass);
            this.groupControlSmooth.Controls.Add(this.labelControlSmoothSize);
            this.groupControlSmooth.Controls.Add(this.labelControlSmoothStrength);
            this.groupControlSmooth.Location = new System.Drawing.Point(796, 163);
            this.groupControlSmooth.Name = "groupControlSmooth";
            this.groupControlSmooth.Size = new System.Drawing.Size(456, 119);
            this.groupControlSmooth.TabIndex = 9;
            this.groupControlSmooth.Text = "Smooth";
            // 
            // spinEditSmoothStrength
            // 
            this.spinEditSmoothStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSmoothStrength.Location = new System.Drawing.Point(366, 86);
            this.spinEditSmoothStrength.Name = "spinEditSmoothStrength";
            this.spinEditSmoothStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSmoothStrength.Size = new System.Drawing.Size(79, 20);
            this.spinEditSmoothStrength.TabIndex = 6;
            this.spinEditSmoothStrength.ValueChanged += new System.EventHandler(this.spinEditSmoothStrength_ValueChanged);
            this.spinEditSmoothStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSmoothStrength_HelpRequested);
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
            this.comboBoxEditSmoothSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSmoothSize_HelpRequested);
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
            this.trackBarControlSmoothStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSmoothStrength_HelpRequested);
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
            this.trackBarControlSmoothSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSmoothSize_HelpRequested);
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
            this.checkEditSmoothBypass.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditSmoothBypass_HelpRequested);
            // 
            // labelControlSmoothSize
            // 
            this.labelControlSmoothSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlSmoothSize.Location = new System.Drawing.Point(11, 61);
            this.labelControlSmoothSize.Margin = new System.Windows.Forms.Padding(9, 9, 3, 0);
            this.labelControlSmoothSize.Name = "labelControlSmoothSize";
            this.labelControlSmoothSize.Size = new System.Drawing.Size(59, 15);
            this.labelControlSmoothSize.TabIndex = 1;
            this.labelControlSmoothSize.Text = "Size:";
            // 
            // labelControlSmoothStrength
            // 
            this.labelControlSmoothStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlSmoothStrength.Location = new System.Drawing.Point(11, 88);
            this.labelControlSmoothStrength.Name = "labelControlSmoothStrength";
            this.labelControlSmoothStrength.Size = new System.Drawing.Size(59, 15);
            this.labelControlSmoothStrength.TabIndex = 4;
            this.labelControlSmoothStrength.Text = "Strength:";
            // 
            // groupControlParameters
            // 
            this.groupControlParameters.Controls.Add(this.checkEditFlowlineNormalize);
            this.groupControlParameters.Controls.Add(this.checkEditFlowlineInvert);
            this.groupControlParameters.Controls.Add(this.spinEditFlowlineSlopeMaximum);
            this.groupControlParameters.Controls.Add(this.trackBarControlFlowlineSlopeMaximum);
            this.groupControlParameters.Controls.Add(this.spinEditFlowlineSlopeMinimum);
            this.groupControlParameters.Controls.Add(this.trackBarControlFlowlineSlopeMinimum);
            this.groupControlParameters.Controls.Add(this.labelControlFlowlineSlopeMinimum);
            this.groupControlParameters.Controls.Add(this.labelControlFlowlineSlopeMaximum);
            this.groupControlParameters.Location = new System.Drawing.Point(796, 18);
            this.groupControlParameters.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.groupControlParameters.Name = "groupControlParameters";
            this.groupControlParameters.Size = new System.Drawing.Size(456, 139);
            this.groupControlParameters.TabIndex = 8;
            this.groupControlParameters.Text = "Parameters";
            // 
            // checkEditFlowlineNormalize
            // 
            this.checkEditFlowlineNormalize.Location = new System.Drawing.Point(11, 110);
            this.checkEditFlowlineNormalize.Name = "checkEditFlowlineNormalize";
            this.checkEditFlowlineNormalize.Properties.Caption = "Normalize";
            this.checkEditFlowlineNormalize.Size = new System.Drawing.Size(75, 20);
            this.checkEditFlowlineNormalize.TabIndex = 7;
            this.checkEditFlowlineNormalize.CheckedChanged += new System.EventHandler(this.checkEditFlowlineNormalize_CheckedChanged);
            this.checkEditFlowlineNormalize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditFlowlineNormalize_HelpRequested);
            // 
            // checkEditFlowlineInvert
            // 
            this.checkEditFlowlineInvert.Location = new System.Drawing.Point(11, 85);
            this.checkEditFlowlineInvert.Name = "checkEditFlowlineInvert";
            this.checkEditFlowlineInvert.Properties.Caption = "Invert";
            this.checkEditFlowlineInvert.Size = new System.Drawing.Size(75, 20);
            this.checkEditFlowlineInvert.TabIndex = 6;
            this.checkEditFlowlineInvert.CheckedChanged += new System.EventHandler(this.checkEditFlowlineInvert_CheckedChanged);
            this.checkEditFlowlineInvert.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditFlowlineInvert_HelpRequested);
            // 
            // spinEditFlowlineSlopeMaximum
            // 
            this.spinEditFlowlineSlopeMaximum.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFlowlineSlopeMaximum.Location = new System.Drawing.Point(366, 58);
            this.spinEditFlowlineSlopeMaximum.Name = "spinEditFlowlineSlopeMaximum";
            this.spinEditFlowlineSlopeMaximum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFlowlineSlopeMaximum.Size = new System.Drawing.Size(79, 20);
            this.spinEditFlowlineSlopeMaximum.TabIndex = 5;
            this.spinEditFlowlineSlopeMaximum.ValueChanged += new System.EventHandler(this.spinEditFlowlineSlopeMaximum_ValueChanged);
            this.spinEditFlowlineSlopeMaximum.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFlowlineSlopeMaximum_HelpRequested);
            // 
            // trackBarControlFlowlineSlopeMaximum
            // 
            this.trackBarControlFlowlineSlopeMaximum.EditValue = null;
            this.trackBarControlFlowlineSlopeMaximum.Location = new System.Drawing.Point(73, 56);
            this.trackBarControlFlowlineSlopeMaximum.Name = "trackBarControlFlowlineSlopeMaximum";
            this.trackBarControlFlowlineSlopeMaximum.Properties.AutoSize = false;
            this.trackBarControlFlowlineSlopeMaximum.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFlowlineSlopeMaximum.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFlowlineSlopeMaximum.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlFlowlineSlopeMaximum.TabIndex = 4;
            this.trackBarControlFlowlineSlopeMaximum.ValueChanged += new System.EventHandler(this.trackBarControlFlowlineSlopeMaximum_ValueChanged);
            this.trackBarControlFlowlineSlopeMaximum.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlFlowlineSlopeMaximum_HelpRequested);
            // 
            // spinEditFlowlineSlopeMinimum
            // 
            this.spinEditFlowlineSlopeMinimum.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFlowlineSlopeMinimum.Location = new System.Drawing.Point(366, 32);
            this.spinEditFlowlineSlopeMinimum.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditFlowlineSlopeMinimum.Name = "spinEditFlowlineSlopeMinimum";
            this.spinEditFlowlineSlopeMinimum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFlowlineSlopeMinimum.Size = new System.Drawing.Size(79, 20);
            this.spinEditFlowlineSlopeMinimum.TabIndex = 2;
            this.spinEditFlowlineSlopeMinimum.ValueChanged += new System.EventHandler(this.spinEditFlowlineSlopeMinimum_ValueChanged);
            this.spinEditFlowlineSlopeMinimum.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFlowlineSlopeMinimum_HelpRequested);
            // 
            // trackBarControlFlowlineSlopeMinimum
            // 
            this.trackBarControlFlowlineSlopeMinimum.EditValue = null;
            this.trackBarControlFlowlineSlopeMinimum.Location = new System.Drawing.Point(73, 30);
            this.trackBarControlFlowlineSlopeMinimum.Name = "trackBarControlFlowlineSlopeMinimum";
            this.trackBarControlFlowlineSlopeMinimum.Properties.AutoSize = false;
            this.trackBarControlFlowlineSlopeMinimum.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFlowlineSlopeMinimum.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFlowlineSlopeMinimum.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlFlowlineSlopeMinimum.TabIndex = 1;
            this.trackBarControlFlowlineSlopeMinimum.ValueChanged += new System.EventHandler(this.trackBarControlFlowlineSlopeMinimum_ValueChanged);
            this.trackBarControlFlowlineSlopeMinimum.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlFlowlineSlopeMinimum_HelpRequested);
            // 
            // groupControlFileOutput
            // 
            this.groupControlFileOutput.Controls.Add(this.comboBoxEditFileAlpha);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileAlpha);
            this.groupControlFileOutput.Controls.Add(this.comboBoxEditFileFormat);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileFormat);
            this.groupControlFileOutput.Controls.Add(this.buttonEditFilespec);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileName);
            this.groupControlFileOutput.Location = new System.Drawing.Point(796, 288);
            this.groupControlFileOutput.Name = "groupControlFileOutput";
            this.groupControlFileOutput.Size = new System.Drawing.Size(456, 117);
            this.groupControlFileOutput.TabIndex = 10;
            this.groupControlFileOutput.Text = "File output";
            // 
            // comboBoxEditFileFormat
            // 
            this.comboBoxEditFileFormat.Location = new System.Drawing.Point(73, 32);
            this.comboBoxEditFileFormat.Name = "comboBoxEditFileFormat";
            this.comboBoxEditFileFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFileFormat.Size = new System.Drawing.Size(175, 20);
            this.comboBoxEditFileFormat.TabIndex = 1;
            // 
            // labelControlFileFormat
            // 
            this.labelControlFileFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFileFormat.Location = new System.Drawing.Point(11, 34);
            this.labelControlFileFormat.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlFileFormat.Name = "labelControlFileFormat";
            this.labelControlFileFormat.Size = new System.Drawing.Size(56, 15);
            this.labelControlFileFormat.TabIndex = 0;
            this.labelControlFileFormat.Text = "Format:";
            // 
            // buttonEditFilespec
            // 
            this.buttonEditFilespec.Location = new System.Drawing.Point(73, 84);
            this.buttonEditFilespec.Name = "buttonEditFilespec";
            this.buttonEditFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditFilespec.Size = new System.Drawing.Size(372, 20);
            this.buttonEditFilespec.TabIndex = 5;
            this.buttonEditFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFilespec_ButtonClick);
            this.buttonEditFilespec.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditFilespec_HelpRequested);
            // 
            // labelControlFileName
            // 
            this.labelControlFileName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFileName.Location = new System.Drawing.Point(11, 86);
            this.labelControlFileName.Name = "labelControlFileName";
            this.labelControlFileName.Size = new System.Drawing.Size(59, 15);
            this.labelControlFileName.TabIndex = 4;
            this.labelControlFileName.Text = "File name:";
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
            this.comboBoxEditFileAlpha.Location = new System.Drawing.Point(73, 58);
            this.comboBoxEditFileAlpha.Name = "comboBoxEditFileAlpha";
            this.comboBoxEditFileAlpha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFileAlpha.Size = new System.Drawing.Size(175, 20);
            this.comboBoxEditFileAlpha.TabIndex = 3;
            // 
            // labelControlFileAlpha
            // 
            this.labelControlFileAlpha.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFileAlpha.Location = new System.Drawing.Point(11, 60);
            this.labelControlFileAlpha.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlFileAlpha.Name = "labelControlFileAlpha";
            this.labelControlFileAlpha.Size = new System.Drawing.Size(56, 15);
            this.labelControlFileAlpha.TabIndex = 2;
            this.labelControlFileAlpha.Text = "Alpha:";
            // 
            // xformExtractorFlowline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.groupControlFileOutput);
            this.Controls.Add(this.groupControlParameters);
            this.Controls.Add(this.groupControlSmooth);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.marqueeProgressBarControlBuild);
            this.Controls.Add(this.simpleButtonPreview);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.xucPreviewMaskMain);
            this.Name = "xformExtractorFlowline";
            this.Text = "Flowline Weightmap Extractor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformExtractorFlowline_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformExtractorFlowline_FormClosed);
            this.Load += new System.EventHandler(this.xformExtractorFlowline_Load);
            this.Shown += new System.EventHandler(this.xformExtractorFlowline_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformExtractorFlowline_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlBuild.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFlowlineNormalize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFlowlineInvert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlowlineSlopeMaximum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowlineSlopeMaximum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowlineSlopeMaximum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlowlineSlopeMinimum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowlineSlopeMinimum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowlineSlopeMinimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFileOutput)).EndInit();
            this.groupControlFileOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileAlpha.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl labelControlFlowlineSlopeMaximum;
        private DevExpress.XtraEditors.LabelControl labelControlFlowlineSlopeMinimum;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControlBuild;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.GroupControl groupControlSmooth;
        private DevExpress.XtraEditors.SpinEdit spinEditSmoothStrength;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSmoothSize;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothStrength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothSize;
        private DevExpress.XtraEditors.CheckEdit checkEditSmoothBypass;
        private DevExpress.XtraEditors.LabelControl labelControlSmoothSize;
        private DevExpress.XtraEditors.LabelControl labelControlSmoothStrength;
        private DevExpress.XtraEditors.GroupControl groupControlParameters;
        private DevExpress.XtraEditors.SpinEdit spinEditFlowlineSlopeMaximum;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFlowlineSlopeMaximum;
        private DevExpress.XtraEditors.SpinEdit spinEditFlowlineSlopeMinimum;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFlowlineSlopeMinimum;
        private DevExpress.XtraEditors.CheckEdit checkEditFlowlineNormalize;
        private DevExpress.XtraEditors.CheckEdit checkEditFlowlineInvert;
        private DevExpress.XtraEditors.GroupControl groupControlFileOutput;
        private DevExpress.XtraEditors.ButtonEdit buttonEditFilespec;
        private DevExpress.XtraEditors.LabelControl labelControlFileName;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileFormat;
        private DevExpress.XtraEditors.LabelControl labelControlFileFormat;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileAlpha;
        private DevExpress.XtraEditors.LabelControl labelControlFileAlpha;
        /// <summary>
        /// Preview control whose PreviewMaskPanel the worker draws into. Its IsRealTimePreview flag
        /// decides whether RealtimePreview builds.
        /// </summary>
        private WinForms.Preview.xUCPreviewMask xucPreviewMaskMain;
    }
}
