/*
 * Edits the settings of a SlopeDevice in a dialog. A working copy is loaded from the device handed
 * in through dlgSlopeDevice, changed through paired track bars and spin or combo editors, and
 * written back to that device only when Close is clicked. Each edit goes through a handler that
 * updates the working copy, mirrors the value into its partner control and may ask for a preview
 * rebuild. Rebuilds run on a BackgroundWorker that executes the device into its result mask and
 * redraws the preview panel. Requests that arrive during a run are folded into one follow-up run,
 * and the result mask can be saved to a file.
 */
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using DevExpress.Utils;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Size = System.Drawing.Size;

namespace QUAMERA.HMES.Devices.Weightmap
{
    /// <summary>
    /// Dialog that owns a working SlopeDevice and a background build loop; the caller must set
    /// dlgSlopeDevice before the form loads, or Load closes the form straight away.
    /// </summary>
    internal class xformExtractorSlope : XtraForm
    {
        /// <summary>
        /// Index of the filespec editor's built-in button, which always opens Save As.
        /// </summary>
        private const int EDITORBUTTONINDEX_ELLIPSES = 0;
        /// <summary>
        /// Index of the disk button added by AddButtonDisk during setup; it saves to the remembered
        /// path when there is one.
        /// </summary>
        private const int EDITORBUTTONINDEX_DISK = 1;

        /// <summary>
        /// Working copy that every control edits and every preview build executes; the source
        /// device only sees these values when Close copies them back.
        /// </summary>
        private SlopeDevice m_cSlopeDeviceLocal = new SlopeDevice();
        /// <summary>
        /// While true, the control change handlers return at once, so values set by code do not
        /// write to the working copy, clamp each other or start previews.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// Set by the Preview button so that the completion handler can give focus back to that
        /// button after the build re-enables it.
        /// </summary>
        private bool m_nDoBuildWithPreviewButton;
        /// <summary>
        /// Path used by the disk button; only MaskSaveAs assigns it, so it starts null and the
        /// first disk click always opens the save dialog.
        /// </summary>
        private string? m_zMaskFilespec;

        /// <summary>
        /// Device passed in by the caller; it is read on Load and Reset and written only on Close.
        /// </summary>
        private SlopeDevice? m_cSlopeDeviceSource;

        private BackgroundWorker m_backgroundWorker = new();
        /// <summary>
        /// True from the moment a build is started until its completion handler runs; it is
        /// volatile because it is written and read around the worker thread.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Records that at least one preview was requested while a build was running, so exactly
        /// one more build follows it.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;

        private IContainer? components = null;
        private xUCPreviewMask xucPreviewMaskMain = null!;
        private LabelControl labelControlSlopeFalloffDegrees = null!;
        private LabelControl labelControlSlopeMaximumDegrees = null!;
        private LabelControl labelControlSlopeMinimumDegrees = null!;
        private LabelControl labelControlSlopeMinimum = null!;
        private LabelControl labelControlSlopeMaximum = null!;
        private LabelControl labelControlSlopeFalloff = null!;
        private MarqueeProgressBarControl marqueeProgressBarControlBuild = null!;
        private SimpleButton simpleButtonPreview = null!;
        private SimpleButton simpleButtonClose = null!;
        private SimpleButton simpleButtonDefault = null!;
        private SimpleButton simpleButtonReset = null!;
        private SimpleButton simpleButtonPaste = null!;
        private SimpleButton simpleButtonCopy = null!;
        private GroupControl groupControlParameters = null!;
        private SpinEdit spinEditSlopeFalloff = null!;
        private TrackBarControl trackBarControlSlopeFalloff = null!;
        private SpinEdit spinEditSlopeMaximum = null!;
        private TrackBarControl trackBarControlSlopeMaximum = null!;
        private SpinEdit spinEditSlopeMinimum = null!;
        private TrackBarControl trackBarControlSlopeMinimum = null!;
        private CheckEdit checkEditSlopeInvert = null!;
        private GroupControl groupControlSmooth = null!;
        private SpinEdit spinEditSmoothStrength = null!;
        private ComboBoxEdit comboBoxEditSmoothSize = null!;
        private TrackBarControl trackBarControlSmoothStrength = null!;
        private TrackBarControl trackBarControlSmoothSize = null!;
        private CheckEdit checkEditSmoothBypass = null!;
        private LabelControl labelControlSmoothSize = null!;
        private LabelControl labelControlSmoothStrength = null!;
        private GroupControl groupControlFileOutput = null!;
        private ButtonEdit buttonEditFilespec = null!;
        private LabelControl labelControlFileName = null!;
        private ComboBoxEdit comboBoxEditFileFormat = null!;
        private LabelControl labelControlFileFormat = null!;
        private ComboBoxEdit comboBoxEditFileAlpha = null!;
        private LabelControl labelControlFileAlpha = null!;

        public xformExtractorSlope()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Sets ranges, masks, list contents and worker wiring. All of it runs with events blocked
        /// so that filling the editors fires no handler against the empty working copy.
        /// </summary>
        private void InitializeFormContent()
        {
            // The busy cursor set here stays until the Shown handler restores it after the first
            // preview.
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
            XtraFormx.SetKeyPreview(this);
            SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);

            // The moving marquee segment is half the bar's width; the bar stays stopped until
            // SetInterfaceEnabled(false) starts it during a build or save.
            MarqueeProgressBarControlx.MarqueeWidth(marqueeProgressBarControlBuild, marqueeProgressBarControlBuild.Width / 2);
            MarqueeProgressBarControlx.Stop(marqueeProgressBarControlBuild);

            // Slope values are degrees from 0 to 90. The track bar stores them through
            // FloatToTrackBar, and the spin editor next to it has the same 0–90 range with two
            // decimals.
            TrackBarControlx.MinimumMaximum(trackBarControlSlopeMinimum, TrackBarx.FloatToTrackBar(0), TrackBarx.FloatToTrackBar(90));
            TrackBarControlx.LargeChange(trackBarControlSlopeMinimum);
            TrackBarControlx.TickFrequency(trackBarControlSlopeMinimum);

            SpinEditx.MinimumMaximum(spinEditSlopeMinimum, 0M, 90M);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditSlopeMinimum, 2);

            TrackBarControlx.MinimumMaximum(trackBarControlSlopeMaximum, TrackBarx.FloatToTrackBar(0), TrackBarx.FloatToTrackBar(90));
            TrackBarControlx.LargeChange(trackBarControlSlopeMaximum);
            TrackBarControlx.TickFrequency(trackBarControlSlopeMaximum);

            SpinEditx.MinimumMaximum(spinEditSlopeMaximum, 0M, 90M);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditSlopeMaximum, 2);

            TrackBarControlx.MinimumMaximum(trackBarControlSlopeFalloff, TrackBarx.FloatToTrackBar(0), TrackBarx.FloatToTrackBar(90));
            TrackBarControlx.LargeChange(trackBarControlSlopeFalloff);
            TrackBarControlx.TickFrequency(trackBarControlSlopeFalloff);

            SpinEditx.MinimumMaximum(spinEditSlopeFalloff, 0M, 90M);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditSlopeFalloff, 2);

            checkEditSlopeInvert.Checked = false;

            // Smooth size uses ten track positions, 0 to 9. The position is used directly as the
            // combo index and as the Smooth.ESmoothSize value.
            TrackBarControlx.MinimumMaximum(trackBarControlSmoothSize, 0, 9);
            TrackBarControlx.LargeChange(trackBarControlSmoothSize);
            TrackBarControlx.TickFrequency(trackBarControlSmoothSize);

            ComboBoxEditx.DisableTextEditor(comboBoxEditSmoothSize);
            comboBoxEditSmoothSize.Properties.Items.AddRange(Smooth.SmoothSizeList);
            comboBoxEditSmoothSize.SelectedIndex = 0;

            // Smooth strength runs from 0 to 100 on both the track bar and its spin editor, so one
            // value can always be copied to the other.
            TrackBarControlx.MinimumMaximum(trackBarControlSmoothStrength, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlSmoothStrength);
            TrackBarControlx.TickFrequency(trackBarControlSmoothStrength);

            SpinEditx.MinimumMaximum(spinEditSmoothStrength, 0M, 100M);
            SpinEditx.MaskNumericDecimal(spinEditSmoothStrength);

            ComboBoxEditx.DisableTextEditor(comboBoxEditFileFormat);
            ComboBoxEditx.AddRange(comboBoxEditFileFormat, FileFormats.Common.MaskFormatList);
            // The format list starts at the default mask format from settings;
            // SetControlsToProperties later replaces it with the device's own format on Load.
            comboBoxEditFileFormat.SelectedIndex = (int)Settings.File.DefaultMaskFileFormat;

            ComboBoxEditx.AddRange(comboBoxEditFileAlpha, ColorComponents.ColorComponentAlphaList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditFileAlpha);
            ComboBoxEditx.SelectIndexZero(comboBoxEditFileAlpha);

            ButtonEditx.AddButtonDisk(buttonEditFilespec);
            ButtonEditx.ButtonToolTip(buttonEditFilespec, EDITORBUTTONINDEX_ELLIPSES, Properties.Resources.z_ToolTip_FileSaveAs);
            ButtonEditx.ButtonToolTip(buttonEditFilespec, EDITORBUTTONINDEX_DISK, Properties.Resources.z_ToolTip_FileSave);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditFilespec);
            // The path editor is read-only, so its text changes only through the save buttons or
            // SetControlsToProperties.
            ButtonEditx.Readonly(buttonEditFilespec);

            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            // The worker neither reports progress nor supports cancelling, so a started build
            // always runs until it ends.
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Write-only input. The form only stores the reference here, and Load checks it.
        /// </summary>
        public SlopeDevice? dlgSlopeDevice
        {
            set { m_cSlopeDeviceSource = value; }
        }

        private void xformExtractorSlope_Load(object sender, EventArgs e)
        {
            // Events stay blocked while the working copy is loaded and pushed into the controls,
            // so those assignments cannot trigger previews before the form is shown.
            m_nDoBlockEvents = true;

            // The dialog cannot work without a source device that has both a data map and a result
            // mask, so any missing piece closes the form before the preview is initialized.
            if (m_cSlopeDeviceSource == null) { Close(); return; }
            if (Datamap.IsNullOrEmpty(m_cSlopeDeviceSource.Datamap)) { Close(); return; }
            if (Datamap.IsNullOrEmpty(m_cSlopeDeviceSource.ResultMaskA)) { Close(); return; }

            xucPreviewMaskMain.Initialize(m_cSlopeDeviceSource.Datamap, m_cSlopeDeviceSource.ResultMaskA);
            xucPreviewMaskMain.SetPopsCaption(m_cSlopeDeviceSource.SIMDCount, m_cSlopeDeviceSource.ThreadCount);

            // The order matters: the working copy must first be loaded from the source, and only
            // then pushed into the editors.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void xformExtractorSlope_Shown(object sender, EventArgs e)
        {
            // The first build starts only once the form is visible, so the busy state and caption
            // are painted over a shown window.
            DrawPreview();
            xucPreviewMaskMain.PreviewMaskPanel.Focus();

            Cursor.Current = Cursors.Default;
        }

        private void xformExtractorSlope_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close is refused while a build is running, because the worker is disposed in
            // FormClosed and still works on the working copy and the preview panel.
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }

        private void xformExtractorSlope_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_backgroundWorker.Dispose();
        }

        private void xformExtractorSlope_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 rebuilds the preview the same way the Preview button does. The form receives the
            // key first because key preview was enabled during setup.
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reads every editor back into the working copy and copies it into the source device, so
        /// Close is the only path that commits edits. Events stay blocked because the form is about
        /// to close.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            GetPropertiesFromControls();
            m_cSlopeDeviceSource!.Copy(m_cSlopeDeviceLocal);

            DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            // DrawPreview disables the Preview button during the build, so this flag lets the
            // completion handler put focus back on it.
            m_nDoBuildWithPreviewButton = true;

            DrawPreview();
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cSlopeDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Loads settings from the clipboard into the working copy, shows them in the controls
        /// without firing their handlers, and then starts one build explicitly.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cSlopeDeviceLocal.FromClipboard();

            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Discards all edits by reloading the working copy from the source device, then refreshes
        /// the controls and the preview in the same way as Paste.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            ResetForm();

            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Same flow as Reset, but the working copy is filled by Default() instead of from the
        /// source.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cSlopeDeviceLocal.Default();

            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Keeps Minimum at or below Maximum. If Maximum is 40 and the bar is dragged to 55, the
        /// value becomes 40 and the bar moves back to the position for 40. The working copy and the
        /// spin editor then both receive 40.
        /// </summary>
        private void trackBarControlSlopeMinimum_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }

            // Blocking here stops the spin editor assignment below from calling its own handler
            // and clamping or previewing a second time.
            m_nDoBlockEvents = true;

            float zValue = TrackBarx.TrackBarToFloat(trackBarControlSlopeMinimum.Value);
            if (zValue > m_cSlopeDeviceLocal.Maximum)
            {
                zValue = m_cSlopeDeviceLocal.Maximum;
                trackBarControlSlopeMinimum.Value = TrackBarx.FloatToTrackBar(zValue);
            }
            m_cSlopeDeviceLocal.Minimum = zValue;
            spinEditSlopeMinimum.Value = (decimal)zValue;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Same clamp as the track bar handler, seen from the spin editor. A typed 55 with Maximum
        /// at 40 is replaced in the editor by 40 before the track bar follows.
        /// </summary>
        private void spinEditSlopeMinimum_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }

            m_nDoBlockEvents = true;

            float zValue = (float)spinEditSlopeMinimum.Value;
            if (zValue > m_cSlopeDeviceLocal.Maximum)
            {
                zValue = m_cSlopeDeviceLocal.Maximum;
                spinEditSlopeMinimum.Value = (decimal)zValue;
            }
            m_cSlopeDeviceLocal.Minimum = zValue;
            trackBarControlSlopeMinimum.Value = TrackBarx.FloatToTrackBar(zValue);
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Mirror of the Minimum rule: Maximum may not drop below Minimum. With Minimum at 20,
        /// dragging to 10 puts both the bar and the spin editor at 20.
        /// </summary>
        private void trackBarControlSlopeMaximum_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }

            m_nDoBlockEvents = true;

            float zValue = TrackBarx.TrackBarToFloat(trackBarControlSlopeMaximum.Value);
            if (zValue < m_cSlopeDeviceLocal.Minimum)
            {
                zValue = m_cSlopeDeviceLocal.Minimum;
                trackBarControlSlopeMaximum.Value = TrackBarx.FloatToTrackBar(zValue);
            }
            m_cSlopeDeviceLocal.Maximum = zValue;
            spinEditSlopeMaximum.Value = (decimal)zValue;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditSlopeMaximum_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }

            m_nDoBlockEvents = true;

            float zValue = (float)spinEditSlopeMaximum.Value;
            if (zValue < m_cSlopeDeviceLocal.Minimum)
            {
                zValue = m_cSlopeDeviceLocal.Minimum;
                spinEditSlopeMaximum.Value = (decimal)zValue;
            }
            m_cSlopeDeviceLocal.Maximum = zValue;
            trackBarControlSlopeMaximum.Value = TrackBarx.FloatToTrackBar(zValue);
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Falloff is not clamped against Minimum or Maximum. It is limited only by the 0–90 ranges
        /// set up at load time.
        /// </summary>
        private void trackBarControlSlopeFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }

            m_nDoBlockEvents = true;

            float zValue = TrackBarx.TrackBarToFloat(trackBarControlSlopeFalloff.Value);
            m_cSlopeDeviceLocal.Falloff = zValue;
            spinEditSlopeFalloff.Value = (decimal)zValue;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditSlopeFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }

            m_nDoBlockEvents = true;

            float zValue = (float)spinEditSlopeFalloff.Value;
            m_cSlopeDeviceLocal.Falloff = zValue;
            trackBarControlSlopeFalloff.Value = TrackBarx.FloatToTrackBar(zValue);
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Each check box maps straight onto one flag of the working copy and asks for a realtime
        /// preview.
        /// </summary>
        private void checkEditSlopeInvert_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }

            m_nDoBlockEvents = true;

            m_cSlopeDeviceLocal.DoInvert = checkEditSlopeInvert.Checked;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void checkEditSmoothBypass_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }

            m_nDoBlockEvents = true;

            m_cSlopeDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The track position and the combo index are kept identical; position 3, for example,
        /// stores SmoothSize 3 and selects combo entry 3.
        /// </summary>
        private void trackBarControlSmoothSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }

            m_nDoBlockEvents = true;

            int iSelectedIndex = trackBarControlSmoothSize.Value;
            m_cSlopeDeviceLocal.SmoothSize = (Smooth.ESmoothSize)iSelectedIndex;
            comboBoxEditSmoothSize.SelectedIndex = iSelectedIndex;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }

            m_nDoBlockEvents = true;

            int iSelectedIndex = comboBoxEditSmoothSize.SelectedIndex;
            m_cSlopeDeviceLocal.SmoothSize = (Smooth.ESmoothSize)iSelectedIndex;
            trackBarControlSmoothSize.Value = iSelectedIndex;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }

            m_nDoBlockEvents = true;

            // Strength is a whole number, so it is copied as an int to the working copy and to the
            // spin editor.
            int iSelectedIndex = trackBarControlSmoothStrength.Value;
            m_cSlopeDeviceLocal.SmoothStrength = iSelectedIndex;
            spinEditSmoothStrength.Value = iSelectedIndex;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }

            m_nDoBlockEvents = true;

            // The decimal value is cast to int, which drops any fraction: 42.7 would be stored as
            // 42 and the track bar set to 42.
            int iSelectedIndex = (int)spinEditSmoothStrength.Value;
            m_cSlopeDeviceLocal.SmoothStrength = iSelectedIndex;
            trackBarControlSmoothStrength.Value = iSelectedIndex;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void buttonEditFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The disk button saves again to the last chosen path, or opens Save As when no path
            // has been chosen in this session. Every other button index goes to Save As.
            switch (e.Button.Index)
            {
                case EDITORBUTTONINDEX_DISK:
                    {
                        if (string.IsNullOrEmpty(m_zMaskFilespec))
                        {
                            MaskSaveAs();
                        }
                        else
                        {
                            MaskSave();
                        }
                        return;
                    }
                default:
                    {
                        MaskSaveAs();
                        return;
                    }
            }
        }

        /// <summary>
        /// Each help handler shows a popup at the cursor with a resource text; paired controls,
        /// such as a track bar and its spin editor, share the same text.
        /// </summary>
        private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonClose, Properties.Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
        }

        private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPreview, Properties.Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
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

        private void trackBarControlSlopeMinimum_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSlopeMinimum, Properties.Resources.zFormExtractorSlope_ContextHelp_SlopeMinimum, Cursor.Position);
        }

        private void spinEditSlopeMinimum_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSlopeMinimum, Properties.Resources.zFormExtractorSlope_ContextHelp_SlopeMinimum, Cursor.Position);
        }

        private void trackBarControlSlopeMaximum_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSlopeMaximum, Properties.Resources.zFormExtractorSlope_ContextHelp_SlopeMaximum, Cursor.Position);
        }

        private void spinEditSlopeMaximum_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSlopeMaximum, Properties.Resources.zFormExtractorSlope_ContextHelp_SlopeMaximum, Cursor.Position);
        }

        private void trackBarControlSlopeFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSlopeFalloff, Properties.Resources.zFormExtractorSlope_ContextHelp_SlopeFalloff, Cursor.Position);
        }

        private void spinEditSlopeFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSlopeFalloff, Properties.Resources.zFormExtractorSlope_ContextHelp_SlopeFalloff, Cursor.Position);
        }

        private void checkEditSlopeInvert_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditSlopeInvert, Properties.Resources.zFormExtractor_ContextHelp_Invert, Cursor.Position);
        }

        private void checkEditSmoothBypass_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditSmoothBypass, Properties.Resources.zFormExtractor_ContextHelp_Smooth_Bypass, Cursor.Position);
        }

        private void trackBarControlSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSmoothSize, Properties.Resources.zFormExtractor_ContextHelp_Smooth_Size, Cursor.Position);
        }

        private void comboBoxEditSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSmoothSize, Properties.Resources.zFormExtractor_ContextHelp_Smooth_Size, Cursor.Position);
        }

        private void trackBarControlSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSmoothStrength, Properties.Resources.zFormExtractor_ContextHelp_Smooth_Strength, Cursor.Position);
        }

        private void spinEditSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSmoothStrength, Properties.Resources.zFormExtractor_ContextHelp_Smooth_Strength, Cursor.Position);
        }

        private void buttonEditFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditFilespec, Properties.Resources.zFormExtractor_ContextHelp_File_Name, Cursor.Position);
        }

        /// <summary>
        /// Overwrites every setting of the working copy from the source device; the source must not
        /// be null, which Load makes sure of before its first call.
        /// </summary>
        private void ResetForm()
        {
            m_cSlopeDeviceLocal.Copy(m_cSlopeDeviceSource!);
        }

        /// <summary>
        /// Locks the command buttons and the window's close box during a build or save, and runs
        /// the marquee while they are locked. The parameter editors stay enabled, so edits made
        /// during a build reach DrawPreview and are queued through the pending flag.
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

            MarqueeProgressBarControlx.Stopped(marqueeProgressBarControlBuild, nEnabled);
        }

        /// <summary>
        /// Pushes every value of the working copy into both controls of each pair. Callers block
        /// events first; otherwise each assignment would run its handler, clamp Minimum against a
        /// Maximum that has not been set yet, and start several previews.
        /// </summary>
        private void SetControlsToProperties()
        {
            trackBarControlSlopeMinimum.Value = TrackBarx.FloatToTrackBar(m_cSlopeDeviceLocal.Minimum);
            spinEditSlopeMinimum.Value = (decimal)m_cSlopeDeviceLocal.Minimum;

            trackBarControlSlopeMaximum.Value = TrackBarx.FloatToTrackBar(m_cSlopeDeviceLocal.Maximum);
            spinEditSlopeMaximum.Value = (decimal)m_cSlopeDeviceLocal.Maximum;

            trackBarControlSlopeFalloff.Value = TrackBarx.FloatToTrackBar(m_cSlopeDeviceLocal.Falloff);
            spinEditSlopeFalloff.Value = (decimal)m_cSlopeDeviceLocal.Falloff;

            checkEditSlopeInvert.Checked = m_cSlopeDeviceLocal.DoInvert;

            checkEditSmoothBypass.Checked = m_cSlopeDeviceLocal.DoSmoothBypass;

            // The enum values are used directly as track positions and combo indexes, matching the
            // casts in the change handlers.
            trackBarControlSmoothSize.Value = (int)m_cSlopeDeviceLocal.SmoothSize;
            comboBoxEditSmoothSize.SelectedIndex = (int)m_cSlopeDeviceLocal.SmoothSize;

            trackBarControlSmoothStrength.Value = m_cSlopeDeviceLocal.SmoothStrength;
            spinEditSmoothStrength.Value = m_cSlopeDeviceLocal.SmoothStrength;

            comboBoxEditFileFormat.SelectedIndex = (int)m_cSlopeDeviceLocal.FileFormat;
            comboBoxEditFileAlpha.SelectedIndex = (int)m_cSlopeDeviceLocal.FileAlpha;
            // Only the text box gets the stored path; m_zMaskFilespec is left alone, so the disk
            // button still asks for a path first.
            buttonEditFilespec.Text = m_cSlopeDeviceLocal.Filespec;
        }

        /// <summary>
        /// Reads the slope values from the spin editors and the smooth values from the track bars.
        /// The change handlers keep each pair equal, so either side holds the same value. The
        /// format and alpha combos have no change handlers, so this method and MaskSave are the
        /// only places their choice reaches the working copy.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            m_cSlopeDeviceLocal.Minimum = (float)spinEditSlopeMinimum.Value;
            m_cSlopeDeviceLocal.Maximum = (float)spinEditSlopeMaximum.Value;
            m_cSlopeDeviceLocal.Falloff = (float)spinEditSlopeFalloff.Value;

            m_cSlopeDeviceLocal.DoInvert = checkEditSlopeInvert.Checked;

            m_cSlopeDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
            m_cSlopeDeviceLocal.SmoothSize = (Smooth.ESmoothSize)trackBarControlSmoothSize.Value;
            m_cSlopeDeviceLocal.SmoothStrength = trackBarControlSmoothStrength.Value;

            m_cSlopeDeviceLocal.FileFormat = (FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
            m_cSlopeDeviceLocal.FileAlpha = (ColorComponents.EColorComponent)comboBoxEditFileAlpha.SelectedIndex;
            m_cSlopeDeviceLocal.Filespec = buttonEditFilespec.Text;
        }

        private void MaskSaveAs()
        {
            // The remembered path is cleared first, so cancelling the dialog leaves no path for
            // the disk button.
            m_zMaskFilespec = null;

            FileFormats.Common.EMaskFormat eMaskFormat = (FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;

            if (Settings.Preferences.AutoNameWeightmaps)
            {
                // Suggests a name built from the current slope values. Minimum 10, Maximum 45 and
                // Falloff 5 give "W_Slope_10_45_5". Convert.ToString follows the current culture,
                // so 12.5 may appear as "12,5".
                m_zMaskFilespec = string.Join("_", "W_Slope", Convert.ToString(m_cSlopeDeviceLocal.Minimum), Convert.ToString(m_cSlopeDeviceLocal.Maximum), Convert.ToString(m_cSlopeDeviceLocal.Falloff));
            }

            // The suggestion, or null when auto naming is off, seeds the save dialog. An empty
            // result means the user cancelled, and then the path box is cleared.
            m_zMaskFilespec = FileDialogx.GetMaskSaveFilespec(m_zMaskFilespec, eMaskFormat);

            if (string.IsNullOrEmpty(m_zMaskFilespec))
            {
                buttonEditFilespec.Text = null;
            }
            else
            {
                buttonEditFilespec.Text = m_zMaskFilespec;
                MaskSave();
            }
        }

        /// <summary>
        /// Writes the current result mask as it stands, without rebuilding it first. The saved file
        /// therefore matches the last preview build.
        /// </summary>
        private void MaskSave()
        {
            if (string.IsNullOrEmpty(m_zMaskFilespec)) { return; }

            // Refresh paints the locked controls and the running marquee before the save below
            // blocks the UI thread.
            Cursor.Current = Cursors.AppStarting; SetInterfaceEnabled(false); Refresh();
            FileFormats.Common.EMaskFormat eMaskFormat = (FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
            ColorComponents.EColorComponent eColorComponentAlpha;
            // Alpha combo index 1 gives BlackToAlpha and index 2 gives WhiteToAlpha. Index 0 and
            // any other index give Grayscale.
            switch (comboBoxEditFileAlpha.SelectedIndex)
            {
                case 1: { eColorComponentAlpha = ColorComponents.EColorComponent.BlackToAlpha; break; }
                case 2: { eColorComponentAlpha = ColorComponents.EColorComponent.WhiteToAlpha; break; }
                default: { eColorComponentAlpha = ColorComponents.EColorComponent.Grayscale; break; }
            }
            SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.zFormWait_Saving);
            FileFormats.Common.MaskSave(m_zMaskFilespec!, eMaskFormat, eColorComponentAlpha, m_cSlopeDeviceLocal.ResultMaskA);
            SplashScreenManagerx.CloseWaitForm();
            // The format, alpha mode and path that were used are recorded in the working copy, so
            // a later Close copies them into the source device.
            m_cSlopeDeviceLocal.FileFormat = eMaskFormat;
            m_cSlopeDeviceLocal.FileAlpha = eColorComponentAlpha;
            m_cSlopeDeviceLocal.Filespec = m_zMaskFilespec!;
            SetInterfaceEnabled(true); Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Editor changes rebuild the preview only when the preview control is in real-time mode;
        /// otherwise the user starts a build with Preview or F5.
        /// </summary>
        private void RealtimePreview()
        {
            if (xucPreviewMaskMain.IsRealTimePreview) { DrawPreview(); }
        }

        /// <summary>
        /// Starts a build, or queues one if a build is running. Three edits during one build set
        /// the pending flag three times but cause only one more build. The busy flag is needed
        /// because BackgroundWorker.RunWorkerAsync throws while the worker is still running.
        /// </summary>
        private void DrawPreview()
        {
            if (!m_nIsBackgroundWorkerBusy)
            {
                SetInterfaceEnabled(false);
                xucPreviewMaskMain.SetTimeToBuildCaption(Properties.Resources.z_building);

                // The flag is set before the worker is started, so a request arriving before the
                // worker thread begins is already queued and not started twice.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread: executes the working copy's slope settings over its data map
        /// into its result mask, then redraws the preview panel from that mask.
        /// </summary>
        private void backgroundWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            m_cSlopeDeviceLocal.Execute(m_cSlopeDeviceLocal.Datamap, m_cSlopeDeviceLocal.ResultMaskA, null);
            xucPreviewMaskMain.PreviewMaskPanel.Draw();
            e.Result = true;
        }

        private void backgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            // DoWork always sets the result to true, so the panel is refreshed after every build
            // that ends without an error.
            if (e.Error == null && (bool)e.Result!) { xucPreviewMaskMain.PreviewMaskPanel.Refresh(); }
            // The build-time caption shows the working copy's ExecuteTime whether or not the build
            // ended with an error.
            int nExecuteTime = m_cSlopeDeviceLocal.ExecuteTime;
            xucPreviewMaskMain.SetTimeToBuildCaption(nExecuteTime);

            SetInterfaceEnabled(true);

            // Busy is cleared before the pending check, so the DrawPreview call below actually
            // starts a new build rather than queueing itself again.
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

        /// <summary>
        /// Disposes the designer component container along with the form; the worker is disposed
        /// separately in FormClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, lays them out and wires every change and help handler. BeginInit
        /// and SuspendLayout calls delay property processing and layout until the matching EndInit
        /// and ResumeLayout calls at the end.
        /// </summary>
        private void InitializeComponent()
        {
            xucPreviewMaskMain = new xUCPreviewMask();
            labelControlSlopeFalloffDegrees = new LabelControl();
            labelControlSlopeMaximumDegrees = new LabelControl();
            labelControlSlopeMinimumDegrees = new LabelControl();
            labelControlSlopeMinimum = new LabelControl();
            labelControlSlopeMaximum = new LabelControl();
            labelControlSlopeFalloff = new LabelControl();
            marqueeProgressBarControlBuild = new MarqueeProgressBarControl();
            simpleButtonPreview = new SimpleButton();
            simpleButtonClose = new SimpleButton();
            simpleButtonDefault = new SimpleButton();
            simpleButtonReset = new SimpleButton();
            simpleButtonPaste = new SimpleButton();
            simpleButtonCopy = new SimpleButton();
            groupControlParameters = new GroupControl();
            checkEditSlopeInvert = new CheckEdit();
            spinEditSlopeFalloff = new SpinEdit();
            trackBarControlSlopeFalloff = new TrackBarControl();
            spinEditSlopeMaximum = new SpinEdit();
            trackBarControlSlopeMaximum = new TrackBarControl();
            spinEditSlopeMinimum = new SpinEdit();
            trackBarControlSlopeMinimum = new TrackBarControl();
            groupControlSmooth = new GroupControl();
            spinEditSmoothStrength = new SpinEdit();
            comboBoxEditSmoothSize = new ComboBoxEdit();
            trackBarControlSmoothStrength = new TrackBarControl();
            trackBarControlSmoothSize = new TrackBarControl();
            checkEditSmoothBypass = new CheckEdit();
            labelControlSmoothSize = new LabelControl();
            labelControlSmoothStrength = new LabelControl();
            groupControlFileOutput = new GroupControl();
            comboBoxEditFileFormat = new ComboBoxEdit();
            labelControlFileFormat = new LabelControl();
            buttonEditFilespec = new ButtonEdit();
            labelControlFileName = new LabelControl();
            comboBoxEditFileAlpha = new ComboBoxEdit();
            labelControlFileAlpha = new LabelControl();
            ((ISupportInitialize)marqueeProgressBarControlBuild.Properties).BeginInit();
            ((ISupportInitialize)groupControlParameters).BeginInit();
            groupControlParameters.SuspendLayout();
            ((ISupportInitialize)checkEditSlopeInvert.Properties).BeginInit();
            ((ISupportInitialize)spinEditSlopeFalloff.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlSlopeFalloff).BeginInit();
            ((ISupportInitialize)trackBarControlSlopeFalloff.Properties).BeginInit();
            ((ISupportInitialize)spinEditSlopeMaximum.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlSlopeMaximum).BeginInit();
            ((ISupportInitialize)trackBarControlSlopeMaximum.Properties).BeginInit();
            ((ISupportInitialize)spinEditSlopeMinimum.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlSlopeMinimum).BeginInit();
            ((ISupportInitialize)trackBarControlSlopeMinimum.Properties).BeginInit();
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
            ((ISupportInitialize)comboBoxEditFileAlpha.Properties).BeginInit();
            SuspendLayout();
            // 
            // xucPreviewMaskMain
            // 
            xucPreviewMaskMain.Location = new Point(12, 12);
            xucPreviewMaskMain.Name = "xucPreviewMaskMain";
            xucPreviewMaskMain.Size = new Size(772, 846);
            xucPreviewMaskMain.TabIndex = 7;
            // 
            // labelControlSlopeFalloffDegrees
            // 
            labelControlSlopeFalloffDegrees.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlSlopeFalloffDegrees.Location = new Point(442, 86);
            labelControlSlopeFalloffDegrees.Margin = new Padding(0, 0, 3, 0);
            labelControlSlopeFalloffDegrees.Name = "labelControlSlopeFalloffDegrees";
            labelControlSlopeFalloffDegrees.Size = new Size(9, 15);
            labelControlSlopeFalloffDegrees.TabIndex = 11;
            labelControlSlopeFalloffDegrees.Text = "°";
            // 
            // labelControlSlopeMaximumDegrees
            // 
            labelControlSlopeMaximumDegrees.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlSlopeMaximumDegrees.Location = new Point(442, 60);
            labelControlSlopeMaximumDegrees.Margin = new Padding(0, 0, 3, 0);
            labelControlSlopeMaximumDegrees.Name = "labelControlSlopeMaximumDegrees";
            labelControlSlopeMaximumDegrees.Size = new Size(9, 15);
            labelControlSlopeMaximumDegrees.TabIndex = 7;
            labelControlSlopeMaximumDegrees.Text = "°";
            // 
            // labelControlSlopeMinimumDegrees
            // 
            labelControlSlopeMinimumDegrees.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlSlopeMinimumDegrees.Location = new Point(442, 34);
            labelControlSlopeMinimumDegrees.Margin = new Padding(0, 0, 3, 0);
            labelControlSlopeMinimumDegrees.Name = "labelControlSlopeMinimumDegrees";
            labelControlSlopeMinimumDegrees.Size = new Size(9, 15);
            labelControlSlopeMinimumDegrees.TabIndex = 3;
            labelControlSlopeMinimumDegrees.Text = "°";
            // 
            // labelControlSlopeMinimum
            // 
            labelControlSlopeMinimum.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlSlopeMinimum.Location = new Point(11, 34);
            labelControlSlopeMinimum.Margin = new Padding(9, 12, 3, 0);
            labelControlSlopeMinimum.Name = "labelControlSlopeMinimum";
            labelControlSlopeMinimum.Size = new Size(59, 15);
            labelControlSlopeMinimum.TabIndex = 0;
            labelControlSlopeMinimum.Text = "Minimum:";
            // 
            // labelControlSlopeMaximum
            // 
            labelControlSlopeMaximum.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlSlopeMaximum.Location = new Point(11, 60);
            labelControlSlopeMaximum.Name = "labelControlSlopeMaximum";
            labelControlSlopeMaximum.Size = new Size(59, 15);
            labelControlSlopeMaximum.TabIndex = 4;
            labelControlSlopeMaximum.Text = "Maximum:";
            // 
            // labelControlSlopeFalloff
            // 
            labelControlSlopeFalloff.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlSlopeFalloff.Location = new Point(11, 86);
            labelControlSlopeFalloff.Name = "labelControlSlopeFalloff";
            labelControlSlopeFalloff.Size = new Size(59, 15);
            labelControlSlopeFalloff.TabIndex = 8;
            labelControlSlopeFalloff.Text = "Falloff:";
            // 
            // marqueeProgressBarControlBuild
            // 
            marqueeProgressBarControlBuild.EditValue = 0;
            marqueeProgressBarControlBuild.Location = new Point(1285, 91);
            marqueeProgressBarControlBuild.Name = "marqueeProgressBarControlBuild";
            marqueeProgressBarControlBuild.Size = new Size(75, 13);
            marqueeProgressBarControlBuild.TabIndex = 2;
            // 
            // simpleButtonPreview
            // 
            simpleButtonPreview.Location = new Point(1285, 62);
            simpleButtonPreview.Margin = new Padding(3, 18, 9, 3);
            simpleButtonPreview.Name = "simpleButtonPreview";
            simpleButtonPreview.Size = new Size(75, 23);
            simpleButtonPreview.TabIndex = 1;
            simpleButtonPreview.Text = "Preview";
            simpleButtonPreview.Click += new EventHandler(simpleButtonPreview_Click);
            simpleButtonPreview.HelpRequested += new HelpEventHandler(simpleButtonPreview_HelpRequested);
            // 
            // simpleButtonClose
            // 
            simpleButtonClose.Location = new Point(1285, 18);
            simpleButtonClose.Margin = new Padding(30, 9, 9, 3);
            simpleButtonClose.Name = "simpleButtonClose";
            simpleButtonClose.Size = new Size(75, 23);
            simpleButtonClose.TabIndex = 0;
            simpleButtonClose.Text = "Close";
            simpleButtonClose.Click += new EventHandler(simpleButtonClose_Click);
            simpleButtonClose.HelpRequested += new HelpEventHandler(simpleButtonClose_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            simpleButtonDefault.Location = new Point(1285, 239);
            simpleButtonDefault.Margin = new Padding(3, 3, 9, 9);
            simpleButtonDefault.Name = "simpleButtonDefault";
            simpleButtonDefault.Size = new Size(75, 23);
            simpleButtonDefault.TabIndex = 6;
            simpleButtonDefault.Text = "Default";
            simpleButtonDefault.Click += new EventHandler(simpleButtonDefault_Click);
            simpleButtonDefault.HelpRequested += new HelpEventHandler(simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonReset
            // 
            simpleButtonReset.Location = new Point(1285, 210);
            simpleButtonReset.Margin = new Padding(3, 18, 9, 3);
            simpleButtonReset.Name = "simpleButtonReset";
            simpleButtonReset.Size = new Size(75, 23);
            simpleButtonReset.TabIndex = 5;
            simpleButtonReset.Text = "Reset";
            simpleButtonReset.Click += new EventHandler(simpleButtonReset_Click);
            simpleButtonReset.HelpRequested += new HelpEventHandler(simpleButtonReset_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            simpleButtonPaste.Location = new Point(1285, 166);
            simpleButtonPaste.Margin = new Padding(3, 3, 9, 3);
            simpleButtonPaste.Name = "simpleButtonPaste";
            simpleButtonPaste.Size = new Size(75, 23);
            simpleButtonPaste.TabIndex = 4;
            simpleButtonPaste.Text = "Paste";
            simpleButtonPaste.Click += new EventHandler(simpleButtonPaste_Click);
            simpleButtonPaste.HelpRequested += new HelpEventHandler(simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            simpleButtonCopy.Location = new Point(1285, 137);
            simpleButtonCopy.Margin = new Padding(3, 30, 3, 3);
            simpleButtonCopy.Name = "simpleButtonCopy";
            simpleButtonCopy.Size = new Size(75, 23);
            simpleButtonCopy.TabIndex = 3;
            simpleButtonCopy.Text = "Copy";
            simpleButtonCopy.Click += new EventHandler(simpleButtonCopy_Click);
            simpleButtonCopy.HelpRequested += new HelpEventHandler(simpleButtonCopy_HelpRequested);
            // 
            // groupControlParameters
            // 
            groupControlParameters.Controls.Add(checkEditSlopeInvert);
            groupControlParameters.Controls.Add(spinEditSlopeFalloff);
            groupControlParameters.Controls.Add(trackBarControlSlopeFalloff);
            groupControlParameters.Controls.Add(labelControlSlopeFalloffDegrees);
            groupControlParameters.Controls.Add(spinEditSlopeMaximum);
            groupControlParameters.Controls.Add(trackBarControlSlopeMaximum);
            groupControlParameters.Controls.Add(labelControlSlopeMaximumDegrees);
            groupControlParameters.Controls.Add(spinEditSlopeMinimum);
            groupControlParameters.Controls.Add(labelControlSlopeMinimumDegrees);
            groupControlParameters.Controls.Add(trackBarControlSlopeMinimum);
            groupControlParameters.Controls.Add(labelControlSlopeMinimum);
            groupControlParameters.Controls.Add(labelControlSlopeFalloff);
            groupControlParameters.Controls.Add(labelControlSlopeMaximum);
            groupControlParameters.Location = new Point(796, 18);
            groupControlParameters.Margin = new Padding(9, 3, 3, 3);
            groupControlParameters.Name = "groupControlParameters";
            groupControlParameters.Size = new Size(456, 139);
            groupControlParameters.TabIndex = 8;
            groupControlParameters.Text = "Parameters";
            // 
            // checkEditSlopeInvert
            // 
            checkEditSlopeInvert.Location = new Point(11, 111);
            checkEditSlopeInvert.Name = "checkEditSlopeInvert";
            checkEditSlopeInvert.Properties.Caption = "Invert";
            checkEditSlopeInvert.Size = new Size(75, 20);
            checkEditSlopeInvert.TabIndex = 12;
            checkEditSlopeInvert.CheckedChanged += new EventHandler(checkEditSlopeInvert_CheckedChanged);
            checkEditSlopeInvert.HelpRequested += new HelpEventHandler(checkEditSlopeInvert_HelpRequested);
            // 
            // spinEditSlopeFalloff
            // 
            spinEditSlopeFalloff.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditSlopeFalloff.Location = new Point(370, 83);
            spinEditSlopeFalloff.Name = "spinEditSlopeFalloff";
            spinEditSlopeFalloff.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditSlopeFalloff.Size = new Size(69, 20);
            spinEditSlopeFalloff.TabIndex = 10;
            spinEditSlopeFalloff.ValueChanged += new EventHandler(spinEditSlopeFalloff_ValueChanged);
            spinEditSlopeFalloff.HelpRequested += new HelpEventHandler(spinEditSlopeFalloff_HelpRequested);
            // 
            // trackBarControlSlopeFalloff
            // 
            trackBarControlSlopeFalloff.EditValue = null;
            trackBarControlSlopeFalloff.Location = new Point(73, 82);
            trackBarControlSlopeFalloff.Name = "trackBarControlSlopeFalloff";
            trackBarControlSlopeFalloff.Properties.AutoSize = false;
            trackBarControlSlopeFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlSlopeFalloff.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            trackBarControlSlopeFalloff.Size = new Size(291, 23);
            trackBarControlSlopeFalloff.TabIndex = 9;
            trackBarControlSlopeFalloff.ValueChanged += new EventHandler(trackBarControlSlopeFalloff_ValueChanged);
            trackBarControlSlopeFalloff.HelpRequested += new HelpEventHandler(trackBarControlSlopeFalloff_HelpRequested);
            // 
            // spinEditSlopeMaximum
            // 
            spinEditSlopeMaximum.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditSlopeMaximum.Location = new Point(370, 57);
            spinEditSlopeMaximum.Name = "spinEditSlopeMaximum";
            spinEditSlopeMaximum.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditSlopeMaximum.Size = new Size(69, 20);
            spinEditSlopeMaximum.TabIndex = 6;
            spinEditSlopeMaximum.ValueChanged += new EventHandler(spinEditSlopeMaximum_ValueChanged);
            spinEditSlopeMaximum.HelpRequested += new HelpEventHandler(spinEditSlopeMaximum_HelpRequested);
            // 
            // trackBarControlSlopeMaximum
            // 
            trackBarControlSlopeMaximum.EditValue = null;
            trackBarControlSlopeMaximum.Location = new Point(73, 56);
            trackBarControlSlopeMaximum.Name = "trackBarControlSlopeMaximum";
            trackBarControlSlopeMaximum.Properties.AutoSize = false;
            trackBarControlSlopeMaximum.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlSlopeMaximum.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            trackBarControlSlopeMaximum.Size = new Size(291, 23);
            trackBarControlSlopeMaximum.TabIndex = 5;
            trackBarControlSlopeMaximum.ValueChanged += new EventHandler(trackBarControlSlopeMaximum_ValueChanged);
            trackBarControlSlopeMaximum.HelpRequested += new HelpEventHandler(trackBarControlSlopeMaximum_HelpRequested);
            // 
            // spinEditSlopeMinimum
            // 
            spinEditSlopeMinimum.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditSlopeMinimum.Location = new Point(370, 31);
            spinEditSlopeMinimum.Name = "spinEditSlopeMinimum";
            spinEditSlopeMinimum.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditSlopeMinimum.Size = new Size(69, 20);
            spinEditSlopeMinimum.TabIndex = 2;
            spinEditSlopeMinimum.ValueChanged += new EventHandler(spinEditSlopeMinimum_ValueChanged);
            spinEditSlopeMinimum.HelpRequested += new HelpEventHandler(spinEditSlopeMinimum_HelpRequested);
            // 
            // trackBarControlSlopeMinimum
            // 
            trackBarControlSlopeMinimum.EditValue = null;
            trackBarControlSlopeMinimum.Location = new Point(73, 30);
            trackBarControlSlopeMinimum.Name = "trackBarControlSlopeMinimum";
            trackBarControlSlopeMinimum.Properties.AutoSize = false;
            trackBarControlSlopeMinimum.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlSlopeMinimum.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            trackBarControlSlopeMinimum.Size = new Size(291, 23);
            trackBarControlSlopeMinimum.TabIndex = 1;
            trackBarControlSlopeMinimum.ValueChanged += new EventHandler(trackBarControlSlopeMinimum_ValueChanged);
            trackBarControlSlopeMinimum.HelpRequested += new HelpEventHandler(trackBarControlSlopeMinimum_HelpRequested);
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
            groupControlSmooth.Location = new Point(796, 163);
            groupControlSmooth.Name = "groupControlSmooth";
            groupControlSmooth.Size = new Size(456, 119);
            groupControlSmooth.TabIndex = 9;
            groupControlSmooth.Text = "Smooth";
            // 
            // spinEditSmoothStrength
            // 
            spinEditSmoothStrength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditSmoothStrength.Location = new Point(360, 87);
            spinEditSmoothStrength.Name = "spinEditSmoothStrength";
            spinEditSmoothStrength.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditSmoothStrength.Size = new Size(79, 20);
            spinEditSmoothStrength.TabIndex = 6;
            spinEditSmoothStrength.ValueChanged += new EventHandler(spinEditSmoothStrength_ValueChanged);
            spinEditSmoothStrength.HelpRequested += new HelpEventHandler(spinEditSmoothStrength_HelpRequested);
            // 
            // comboBoxEditSmoothSize
            // 
            comboBoxEditSmoothSize.Location = new Point(360, 60);
            comboBoxEditSmoothSize.Name = "comboBoxEditSmoothSize";
            comboBoxEditSmoothSize.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEditSmoothSize.Size = new Size(79, 20);
            comboBoxEditSmoothSize.TabIndex = 3;
            comboBoxEditSmoothSize.SelectedIndexChanged += new EventHandler(comboBoxEditSmoothSize_SelectedIndexChanged);
            comboBoxEditSmoothSize.HelpRequested += new HelpEventHandler(comboBoxEditSmoothSize_HelpRequested);
            // 
            // trackBarControlSmoothStrength
            // 
            trackBarControlSmoothStrength.EditValue = null;
            trackBarControlSmoothStrength.Location = new Point(73, 85);
            trackBarControlSmoothStrength.Name = "trackBarControlSmoothStrength";
            trackBarControlSmoothStrength.Properties.AutoSize = false;
            trackBarControlSmoothStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlSmoothStrength.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            trackBarControlSmoothStrength.Size = new Size(281, 23);
            trackBarControlSmoothStrength.TabIndex = 5;
            trackBarControlSmoothStrength.ValueChanged += new EventHandler(trackBarControlSmoothStrength_ValueChanged);
            trackBarControlSmoothStrength.HelpRequested += new HelpEventHandler(trackBarControlSmoothStrength_HelpRequested);
            // 
            // trackBarControlSmoothSize
            // 
            trackBarControlSmoothSize.EditValue = null;
            trackBarControlSmoothSize.Location = new Point(73, 58);
            trackBarControlSmoothSize.Name = "trackBarControlSmoothSize";
            trackBarControlSmoothSize.Properties.AutoSize = false;
            trackBarControlSmoothSize.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlSmoothSize.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            trackBarControlSmoothSize.Size = new Size(281, 23);
            trackBarControlSmoothSize.TabIndex = 2;
            trackBarControlSmoothSize.ValueChanged += new EventHandler(trackBarControlSmoothSize_ValueChanged);
            trackBarControlSmoothSize.HelpRequested += new HelpEventHandler(trackBarControlSmoothSize_HelpRequested);
            // 
            // checkEditSmoothBypass
            // 
            checkEditSmoothBypass.Location = new Point(11, 31);
            checkEditSmoothBypass.Margin = new Padding(3, 9, 3, 3);
            checkEditSmoothBypass.Name = "checkEditSmoothBypass";
            checkEditSmoothBypass.Properties.Caption = "Bypass";
            checkEditSmoothBypass.Size = new Size(75, 20);
            checkEditSmoothBypass.TabIndex = 0;
            checkEditSmoothBypass.CheckedChanged += new EventHandler(checkEditSmoothBypass_CheckedChanged);
            checkEditSmoothBypass.HelpRequested += new HelpEventHandler(checkEditSmoothBypass_HelpRequested);
            // 
            // labelControlSmoothSize
            // 
            labelControlSmoothSize.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlSmoothSize.Location = new Point(11, 62);
            labelControlSmoothSize.Margin = new Padding(9, 9, 3, 0);
            labelControlSmoothSize.Name = "labelControlSmoothSize";
            labelControlSmoothSize.Size = new Size(59, 15);
            labelControlSmoothSize.TabIndex = 1;
            labelControlSmoothSize.Text = "Size:";
            // 
            // labelControlSmoothStrength
            // 
            labelControlSmoothStrength.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlSmoothStrength.Location = new Point(11, 89);
            labelControlSmoothStrength.Name = "labelControlSmoothStrength";
            labelControlSmoothStrength.Size = new Size(59, 15);
            labelControlSmoothStrength.TabIndex = 4;
            labelControlSmoothStrength.Text = "Strength:";
            // 
            // groupControlFileOutput
            // 
            groupControlFileOutput.Controls.Add(comboBoxEditFileAlpha);
            groupControlFileOutput.Controls.Add(labelControlFileAlpha);
            groupControlFileOutput.Controls.Add(comboBoxEditFileFormat);
            groupControlFileOutput.Controls.Add(labelControlFileFormat);
            groupControlFileOutput.Controls.Add(buttonEditFilespec);
            groupControlFileOutput.Controls.Add(labelControlFileName);
            groupControlFileOutput.Location = new Point(796, 288);
            groupControlFileOutput.Name = "groupControlFileOutput";
            groupControlFileOutput.Size = new Size(456, 116);
            groupControlFileOutput.TabIndex = 10;
            groupControlFileOutput.Text = "File output";
            // 
            // comboBoxEditFileFormat
            // 
            comboBoxEditFileFormat.Location = new Point(76, 32);
            comboBoxEditFileFormat.Name = "comboBoxEditFileFormat";
            comboBoxEditFileFormat.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEditFileFormat.Size = new Size(175, 20);
            comboBoxEditFileFormat.TabIndex = 1;
            // 
            // labelControlFileFormat
            // 
            labelControlFileFormat.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlFileFormat.Location = new Point(11, 34);
            labelControlFileFormat.Margin = new Padding(9, 12, 3, 0);
            labelControlFileFormat.Name = "labelControlFileFormat";
            labelControlFileFormat.Size = new Size(56, 15);
            labelControlFileFormat.TabIndex = 0;
            labelControlFileFormat.Text = "Format:";
            // 
            // buttonEditFilespec
            // 
            buttonEditFilespec.Location = new Point(76, 84);
            buttonEditFilespec.Name = "buttonEditFilespec";
            buttonEditFilespec.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            buttonEditFilespec.Size = new Size(363, 20);
            buttonEditFilespec.TabIndex = 5;
            buttonEditFilespec.ButtonClick += new ButtonPressedEventHandler(buttonEditFilespec_ButtonClick);
            buttonEditFilespec.HelpRequested += new HelpEventHandler(buttonEditFilespec_HelpRequested);
            // 
            // labelControlFileName
            // 
            labelControlFileName.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlFileName.Location = new Point(11, 87);
            labelControlFileName.Name = "labelControlFileName";
            labelControlFileName.Size = new Size(59, 15);
            labelControlFileName.TabIndex = 4;
            labelControlFileName.Text = "File name:";
            // 
            // comboBoxEditFileAlpha
            // 
            comboBoxEditFileAlpha.Location = new Point(76, 58);
            comboBoxEditFileAlpha.Name = "comboBoxEditFileAlpha";
            comboBoxEditFileAlpha.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEditFileAlpha.Size = new Size(175, 20);
            comboBoxEditFileAlpha.TabIndex = 3;
            // 
            // labelControlFileAlpha
            // 
            labelControlFileAlpha.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlFileAlpha.Location = new Point(14, 60);
            labelControlFileAlpha.Margin = new Padding(9, 12, 3, 0);
            labelControlFileAlpha.Name = "labelControlFileAlpha";
            labelControlFileAlpha.Size = new Size(56, 15);
            labelControlFileAlpha.TabIndex = 2;
            labelControlFileAlpha.Text = "Alpha:";
            // 
            // xformExtractorSlope
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1378, 868);
            Controls.Add(groupControlFileOutput);
            Controls.Add(groupControlSmooth);
            Controls.Add(groupControlParameters);
            Controls.Add(simpleButtonDefault);
            Controls.Add(simpleButtonReset);
            Controls.Add(simpleButtonPaste);
            Controls.Add(simpleButtonCopy);
            Controls.Add(marqueeProgressBarControlBuild);
            Controls.Add(simpleButtonPreview);
            Controls.Add(simpleButtonClose);
            Controls.Add(xucPreviewMaskMain);
            Name = "xformExtractorSlope";
            Text = "Slope Weightmap Extractor";
            FormClosing += new FormClosingEventHandler(xformExtractorSlope_FormClosing);
            FormClosed += new FormClosedEventHandler(xformExtractorSlope_FormClosed);
            Load += new EventHandler(xformExtractorSlope_Load);
            Shown += new EventHandler(xformExtractorSlope_Shown);
            KeyDown += new KeyEventHandler(xformExtractorSlope_KeyDown);
            ((ISupportInitialize)marqueeProgressBarControlBuild.Properties).EndInit();
            ((ISupportInitialize)groupControlParameters).EndInit();
            groupControlParameters.ResumeLayout(false);
            groupControlParameters.PerformLayout();
            ((ISupportInitialize)checkEditSlopeInvert.Properties).EndInit();
            ((ISupportInitialize)spinEditSlopeFalloff.Properties).EndInit();
            ((ISupportInitialize)trackBarControlSlopeFalloff.Properties).EndInit();
            ((ISupportInitialize)trackBarControlSlopeFalloff).EndInit();
            ((ISupportInitialize)spinEditSlopeMaximum.Properties).EndInit();
            ((ISupportInitialize)trackBarControlSlopeMaximum.Properties).EndInit();
            ((ISupportInitialize)trackBarControlSlopeMaximum).EndInit();
            ((ISupportInitialize)spinEditSlopeMinimum.Properties).EndInit();
            ((ISupportInitialize)trackBarControlSlopeMinimum.Properties).EndInit();
            ((ISupportInitialize)trackBarControlSlopeMinimum).EndInit();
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
            ((ISupportInitialize)comboBoxEditFileAlpha.Properties).EndInit();
            ResumeLayout(false);
        }
    }

}
