/*
 * Hosts a dialog that edits a copy of a direction weightmap device and previews the mask it
 * builds. The caller hands in its device through dlgDirectionDevice before the form loads. Load
 * copies it into m_cDirectionDeviceLocal, every editor handler writes into that local copy, and
 * only the Close button copies it back into the caller's device. Each slider is paired with an
 * editor, and the two mirror each other under the m_nDoBlockEvents guard; a change may request a
 * rebuild. Rebuilds run Execute on a BackgroundWorker one at a time, later requests fold into one
 * pending rerun, and the built mask can be saved through the file name editor's two buttons.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.Extractor;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.WinForms;

namespace QUAMERA.HMES.Devices.Weightmap
{
    internal partial class xformExtractorDirection : XtraForm
    {
        /// <summary>
        /// Index of the editor's first button, the one the designer adds to buttonEditFilespec;
        /// buttonEditFilespec_ButtonClick always routes it to Save As.
        /// </summary>
        private const int EDITORBUTTONINDEX_ELLIPSES = 0;
        /// <summary>
        /// Index of the second button, which InitializeFormContent adds with AddButtonDisk; it does
        /// a plain save, or falls back to Save As when this session has no path yet.
        /// </summary>
        private const int EDITORBUTTONINDEX_DISK = 1;

        /// <summary>
        /// The caller's device, set through dlgDirectionDevice. It is read on Load and Reset, and
        /// written only when the Close button is clicked.
        /// </summary>
        private DirectionDevice m_cDirectionDeviceSource;
        /// <summary>
        /// Working copy that all editors, Copy, Paste, Default and background builds act on, so
        /// closing the form any other way leaves the caller's device unchanged.
        /// </summary>
        private DirectionDevice m_cDirectionDeviceLocal = new DirectionDevice();
        /// <summary>
        /// Guard that makes the value-changed handlers return early. A handler sets it before
        /// mirroring its value into the partner control, so the partner's handler neither writes
        /// back nor requests a second preview; bulk updates set it for the same reason.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// Set when the Preview button started a build, so that RunWorkerCompleted can give focus
        /// back to the button after SetInterfaceEnabled has disabled and re-enabled it.
        /// </summary>
        private bool m_nDoBuildWithPreviewButton;
        /// <summary>
        /// Path chosen by this session's Save As. It is not loaded from the device's Filespec, so
        /// until Save As succeeds the disk button behaves like Save As.
        /// </summary>
        private string m_zMaskFilespec;
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// True from RunWorkerAsync until RunWorkerCompleted; it prevents a second concurrent run
        /// and cancels form closing.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Records that a build was requested while one was running; any number of such requests
        /// collapse into a single rerun.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;

        public xformExtractorDirection()
        {
            // The designer controls must exist before InitializeFormContent configures them.
            InitializeComponent();
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            // Busy cursor during setup; xformExtractorDirection_Shown sets it back after the first
            // preview.
            Cursor.Current = Cursors.AppStarting;
            // Setting initial selections below would otherwise fire the handlers. The device has
            // not been handed in yet, so the real values arrive in Load; the type handler still
            // runs, since it ignores the guard.
            m_nDoBlockEvents = true;

            // Events - Form
                DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
                DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
                DevExpressx.XtraFormx.SetKeyPreview(this);
                DevExpressx.SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);

            // Events - Controls
                DevExpressx.MarqueeProgressBarControlx.MarqueeWidth(marqueeProgressBarControlBuild, marqueeProgressBarControlBuild.Width / 2);
                // The marquee starts stopped; SetInterfaceEnabled later switches it together with
                // the buttons.
                DevExpressx.MarqueeProgressBarControlx.Stop(marqueeProgressBarControlBuild);

                DevExpressx.ComboBoxEditx.AddRange(comboBoxEditDirectionType, Direction.DirectionTypeList);
                DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditDirectionType);
                // Selecting index 0 raises comboBoxEditDirectionType_SelectedIndexChanged even
                // under the guard, which sets the device's type and rebuilds the direction range.
                comboBoxEditDirectionType.SelectedIndex = 0;

                // Eight directions, positions 0 through 7, matching the Direction8 list; the type
                // handler widens this to 0..15 for Direction16.
                DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlDirectionDirection, 0, 7);
                DevExpressx.TrackBarControlx.LargeChange(trackBarControlDirectionDirection);
                DevExpressx.TrackBarControlx.TickFrequency(trackBarControlDirectionDirection);

                DevExpressx.ComboBoxEditx.AddRange(comboBoxEditDirectionDirection, Direction8.Direction8List);
                DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditDirectionDirection);
                comboBoxEditDirectionDirection.SelectedIndex = 0;

                // The slider works in TrackBarx's integer scale, so both ends of the 0 to 10
                // threshold range go through DatamapToTrackBar; the spin editor holds the same
                // range as plain decimals, and the two handlers convert between the scales.
                DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlDirectionFlatThreshold, WinForms.TrackBarx.DatamapToTrackBar(0.0f), WinForms.TrackBarx.DatamapToTrackBar(10.0f));
                DevExpressx.TrackBarControlx.LargeChange(trackBarControlDirectionFlatThreshold);
                DevExpressx.TrackBarControlx.TickFrequency(trackBarControlDirectionFlatThreshold);
                DevExpressx.SpinEditx.MinimumMaximum(spinEditDirectionFlatThreshold, new decimal(0), new decimal(10));
                DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditDirectionFlatThreshold);

                // Falloff uses the same integer range 0 to 100 on slider and spin editor, so their
                // handlers copy values across without conversion.
                DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlDirectionFalloff, 0, 100);
                DevExpressx.TrackBarControlx.LargeChange(trackBarControlDirectionFalloff);
                DevExpressx.TrackBarControlx.TickFrequency(trackBarControlDirectionFalloff);
                DevExpressx.SpinEditx.MinimumMaximum(spinEditDirectionFalloff, new decimal(0), new decimal(100));
                DevExpressx.SpinEditx.MaskNumericDecimal(spinEditDirectionFalloff);

                checkEditDirectionInvert.Checked = false;

                // Ten positions, 0 through 9, which the handlers use both as indexes into the
                // smooth size list and as Smooth.ESmoothSize values.
                DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlSmoothSize, 0, 9);
                DevExpressx.TrackBarControlx.LargeChange(trackBarControlSmoothSize);
                DevExpressx.TrackBarControlx.TickFrequency(trackBarControlSmoothSize);

                DevExpressx.ComboBoxEditx.AddRange(comboBoxEditSmoothSize, Smooth.SmoothSizeList);
                DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditSmoothSize);
                comboBoxEditSmoothSize.SelectedIndex = 0;

                DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlSmoothStrength, 0, 100);
                DevExpressx.TrackBarControlx.LargeChange(trackBarControlSmoothStrength);
                DevExpressx.TrackBarControlx.TickFrequency(trackBarControlSmoothStrength);
                DevExpressx.SpinEditx.MinimumMaximum(spinEditSmoothStrength, new decimal(0), new decimal(100));
                DevExpressx.SpinEditx.MaskNumericDecimal(spinEditSmoothStrength);

                DevExpressx.ComboBoxEditx.AddRange(comboBoxEditFileFormat, QUAMERA.HMES.FileFormats.Common.MaskFormatList);
                DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditFileFormat);
                // The setting's enum value is cast straight to a list index; Load later overwrites
                // this selection from the device through SetControlsToProperties.
                comboBoxEditFileFormat.SelectedIndex = (int)QUAMERA.HMES.Settings.File.DefaultMaskFileFormat;

                DevExpressx.ComboBoxEditx.AddRange(comboBoxEditFileAlpha, ColorComponents.ColorComponentAlphaList);
                DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditFileAlpha);
                DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditFileAlpha);

                // Adds the second editor button, so the tooltips and the button handler can
                // address indexes 0 and 1.
                DevExpressx.ButtonEditx.AddButtonDisk(buttonEditFilespec);
                DevExpressx.ButtonEditx.ButtonToolTip(buttonEditFilespec, EDITORBUTTONINDEX_ELLIPSES, Properties.Resources.z_ToolTip_FileSaveAs);
                DevExpressx.ButtonEditx.ButtonToolTip(buttonEditFilespec, EDITORBUTTONINDEX_DISK, Properties.Resources.z_ToolTip_FileSave);
                DevExpressx.ButtonEditx.SetMaxLengthToPathMaximum(buttonEditFilespec);
                // The path changes only through the buttons, never by typing.
                DevExpressx.ButtonEditx.Readonly(buttonEditFilespec);

                // The worker's events are hooked once here. DoWork runs off the UI thread, and
                // RunWorkerCompleted comes back on the UI thread because RunWorkerAsync is only
                // called from UI-thread code.
                m_nIsBackgroundWorkerBusy = false;
                m_nIsBackgroundWorkerRunPending = false;
                m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
                m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
                // No progress or cancellation: a started build always runs to completion, which is
                // why closing is refused while one runs.
                m_backgroundWorker.WorkerReportsProgress = false;
                m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Write-only hand-over of the caller's device; it must be set before the form loads, or
        /// Load closes the form.
        /// </summary>
        public DirectionDevice dlgDirectionDevice
        {
            set
            {
                m_cDirectionDeviceSource = value;
            }
        }

        private void xformExtractorDirection_Load(object sender, EventArgs e)
        {
            // Keeps the handlers quiet while ResetForm and SetControlsToProperties fill the
            // editors.
            m_nDoBlockEvents = true;

            // The form closes at once, without building, when there is no device, or when the
            // device's source datamap or result mask is empty.
            if (m_cDirectionDeviceSource == null)
            {
                Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cDirectionDeviceSource.Datamap))
            {
                Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cDirectionDeviceSource.ResultMaskA))
            {
                Close();
                return;
            }

            // The preview control is bound to the caller's datamap and result mask.
            xucPreviewMaskMain.Initialize(m_cDirectionDeviceSource.Datamap, m_cDirectionDeviceSource.ResultMaskA);
            xucPreviewMaskMain.SetPopsCaption(m_cDirectionDeviceSource.SIMDCount, m_cDirectionDeviceSource.ThreadCount);

            // Copies the caller's settings into the local device first, so that
            // SetControlsToProperties shows them.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void xformExtractorDirection_Shown(object sender, EventArgs e)
        {
            // The first build starts only once the form is visible, not in Load.
            DrawPreview();
            xucPreviewMaskMain.PreviewMaskPanel.Focus();
            Cursor.Current = Cursors.Default;
        }

        private void xformExtractorDirection_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Refuses every close while a build runs, since the worker cannot be cancelled and its
            // completion handler touches the form's controls.
            if (m_nIsBackgroundWorkerBusy)
                e.Cancel = true;
        }

        private void xformExtractorDirection_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reached only after any build has finished, because FormClosing refuses to close
            // while one runs.
            m_backgroundWorker.Dispose();
        }

        private void xformExtractorDirection_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 reaches this form-level handler through the key preview set up in
            // InitializeFormContent, and it forces a build even when real-time preview is off.
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Refreshes the local device from the editors, then copies it into the caller's
            // device; this is the only place the caller's device is changed.
            GetPropertiesFromControls();
            m_cDirectionDeviceSource.Copy(m_cDirectionDeviceLocal);

            Close();
        }

        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            m_nDoBuildWithPreviewButton = true;
            // Always builds, whatever the real-time preview setting.
            DrawPreview();
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // The local device already holds every edit, since each handler writes into it.
            m_cDirectionDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Pasted settings replace the local device, are pushed into the editors while handlers
            // are muted, and are then previewed explicitly.
            m_cDirectionDeviceLocal.FromClipboard();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Discards the edits by copying the caller's device back into the local copy.
            ResetForm();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Restores defaults on the local copy only; the caller's device changes only when
            // Close is clicked.
            m_cDirectionDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// This handler writes the type even while events are blocked, so it also runs during setup. Rebuilding the list
        /// and selecting index 0 changes the valid direction range, 0..7 or 0..15, and the slider
        /// range is kept to the same bounds. The new selection may also reset the direction.
        /// </summary>
        private void comboBoxEditDirectionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Example: with real-time preview on, switching from Direction8 at direction 5 to
            // Direction16 selects index 0 in the rebuilt list. If that raises the direction
            // combo's handler, it stores Direction 0, moves the slider to 0 and requests a build,
            // and this handler then requests another, which DrawPreview turns into a pending rerun
            // if the first build is still running.
            m_cDirectionDeviceLocal.DirectionType = (Direction.EDirectionType)comboBoxEditDirectionType.SelectedIndex;
            switch (m_cDirectionDeviceLocal.DirectionType)
            {
                // A type value without a case falls back to the eight-direction setup, while the
                // device keeps the cast value.
                default :
                case Direction.EDirectionType.Direction8 :
                    DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlDirectionDirection, 0, 7);
                    DevExpressx.TrackBarControlx.LargeChange(trackBarControlDirectionDirection);
                    DevExpressx.TrackBarControlx.TickFrequency(trackBarControlDirectionDirection);
                    // Under the guard, as when called from SetControlsToProperties, the direction
                    // combo's handler ignores the index 0 chosen here, so the device's Direction
                    // survives and is applied to the editors next.
                    DevExpressx.ComboBoxEditx.Clear(comboBoxEditDirectionDirection);
                    DevExpressx.ComboBoxEditx.AddRange(comboBoxEditDirectionDirection, Direction8.Direction8List);
                    comboBoxEditDirectionDirection.SelectedIndex = 0;
                    break;
                case Direction.EDirectionType.Direction16 :
                    DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlDirectionDirection, 0, 15);
                    DevExpressx.TrackBarControlx.LargeChange(trackBarControlDirectionDirection);
                    DevExpressx.TrackBarControlx.TickFrequency(trackBarControlDirectionDirection);
                    DevExpressx.ComboBoxEditx.Clear(comboBoxEditDirectionDirection);
                    DevExpressx.ComboBoxEditx.AddRange(comboBoxEditDirectionDirection, Direction16.Direction16List);
                    comboBoxEditDirectionDirection.SelectedIndex = 0;
                    break;
            }
            if (!m_nDoBlockEvents)
                RealtimePreview();
        }

        private void trackBarControlDirectionDirection_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            // Set before the partner is changed, so the partner's handler sees the guard and
            // returns; the same pattern is repeated in every paired handler below.
            m_nDoBlockEvents = true;
            int nValue = trackBarControlDirectionDirection.Value;
            m_cDirectionDeviceLocal.Direction = nValue;
            // The slider and combo share indexes: slider position 3 selects the fourth list entry.
            comboBoxEditDirectionDirection.SelectedIndex = nValue;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void comboBoxEditDirectionDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;
            int nValue = comboBoxEditDirectionDirection.SelectedIndex;
            m_cDirectionDeviceLocal.Direction = nValue;
            trackBarControlDirectionDirection.Value = nValue;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlDirectionFlatThreshold_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;
            // Converts the slider's integer position back to a threshold; the spin editor then
            // gets that float as a decimal.
            float fValue = TrackBarx.TrackBarToDatamap(trackBarControlDirectionFlatThreshold.Value);
            m_cDirectionDeviceLocal.FlatThreshold = fValue;
            spinEditDirectionFlatThreshold.Value = (decimal)fValue;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditDirectionFlatThreshold_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;
            // The decimal is narrowed to float before it is stored and converted to a slider
            // position.
            float fValue = (float)spinEditDirectionFlatThreshold.Value;
            m_cDirectionDeviceLocal.FlatThreshold = fValue;
            trackBarControlDirectionFlatThreshold.Value = TrackBarx.DatamapToTrackBar(fValue);
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlDirectionFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;
            int nValue = trackBarControlDirectionFalloff.Value;
            m_cDirectionDeviceLocal.Falloff = nValue;
            spinEditDirectionFalloff.Value = nValue;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditDirectionFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;
            // The cast truncates toward zero, so a spin value of 42.7 stores 42 and moves the
            // slider to 42 while the spin editor still shows 42.7.
            int nValue = (int)spinEditDirectionFalloff.Value;
            m_cDirectionDeviceLocal.Falloff = nValue;
            trackBarControlDirectionFalloff.Value = nValue;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void checkEditDirectionInvert_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;
            m_cDirectionDeviceLocal.DoInvert = checkEditDirectionInvert.Checked;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void checkEditSmoothBypass_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;
            m_cDirectionDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlSmoothSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;
            int nValue = trackBarControlSmoothSize.Value;
            // The slider position is cast straight to Smooth.ESmoothSize, so positions 0 to 9 must
            // line up with the enum values and with the list indexes used by the combo.
            m_cDirectionDeviceLocal.SmoothSize = (Smooth.ESmoothSize)nValue;
            comboBoxEditSmoothSize.SelectedIndex = nValue;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;
            int nValue = comboBoxEditSmoothSize.SelectedIndex;
            m_cDirectionDeviceLocal.SmoothSize = (Smooth.ESmoothSize)nValue;
            trackBarControlSmoothSize.Value = nValue;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;
            int nValue = trackBarControlSmoothStrength.Value;
            m_cDirectionDeviceLocal.SmoothStrength = nValue;
            spinEditSmoothStrength.Value = nValue;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;
            m_nDoBlockEvents = true;
            int nValue = (int)spinEditSmoothStrength.Value;
            m_cDirectionDeviceLocal.SmoothStrength = nValue;
            trackBarControlSmoothStrength.Value = nValue;
            RealtimePreview();
            m_nDoBlockEvents = false;
        }

        private void buttonEditFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button 0 always asks for a path; button 1 saves to this session's path when there is
            // one.
            switch (e.Button.Index)
            {
                case EDITORBUTTONINDEX_ELLIPSES :
                    MaskSaveAs();
                    break;
                case EDITORBUTTONINDEX_DISK :
                    if (String.IsNullOrEmpty(m_zMaskFilespec))
                        MaskSaveAs();
                    else
                        MaskSave();
                    break;
            }
        }

        /// <summary>
        /// Each help handler shows a resource text in a popup at the mouse position; both controls
        /// of a pair share one text, and the invert, smooth and file name texts are shared
        /// extractor texts.
        /// </summary>
        private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonClose, Properties.Resources.zForm_ContextHelp_ButtonClose, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPreview, Properties.Resources.zForm_ContextHelp_ButtonPreview, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditDirectionType_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditDirectionType, Properties.Resources.zFormExtractorDirection_ContextHelp_Type, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlDirectionDirection_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlDirectionDirection, Properties.Resources.zFormExtractorDirection_ContextHelp_Direction, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditDirectionDirection_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditDirectionDirection, Properties.Resources.zFormExtractorDirection_ContextHelp_Direction, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlDirectionFlatThreshold_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlDirectionFlatThreshold, Properties.Resources.zFormExtractorDirection_ContextHelp_FlatThreshold, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditDirectionFlatThreshold_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditDirectionFlatThreshold, Properties.Resources.zFormExtractorDirection_ContextHelp_FlatThreshold, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlDirectionFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlDirectionFalloff, Properties.Resources.zFormExtractorDirection_ContextHelp_Falloff, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditDirectionFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditDirectionFalloff, Properties.Resources.zFormExtractorDirection_ContextHelp_Falloff, System.Windows.Forms.Cursor.Position);
        }

        private void checkEditDirectionInvert_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditDirectionInvert, Properties.Resources.zFormExtractor_ContextHelp_Invert, System.Windows.Forms.Cursor.Position);
        }

        private void checkEditSmoothBypass_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditSmoothBypass, Properties.Resources.zFormExtractor_ContextHelp_Smooth_Bypass, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSmoothSize, Properties.Resources.zFormExtractor_ContextHelp_Smooth_Size, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSmoothSize, Properties.Resources.zFormExtractor_ContextHelp_Smooth_Size, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSmoothStrength, Properties.Resources.zFormExtractor_ContextHelp_Smooth_Strength, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSmoothStrength, Properties.Resources.zFormExtractor_ContextHelp_Smooth_Strength, System.Windows.Forms.Cursor.Position);
        }

        private void buttonEditFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditFilespec, Properties.Resources.zFormExtractor_ContextHelp_File_Name, System.Windows.Forms.Cursor.Position);
        }

        private void ResetForm()
        {
            // The caller's settings go into the local copy here, while the Close button copies in
            // the other direction.
            m_cDirectionDeviceLocal.Copy(m_cDirectionDeviceSource);
        }

        /// <summary>
        /// The parameter editors stay enabled, so edits made during a build still reach the local
        /// device and only set the pending flag.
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
            QUAMERA.HMES.WinForms.FormCloseButton.Enable(this, nEnabled);
            DevExpressx.MarqueeProgressBarControlx.Stopped(marqueeProgressBarControlBuild, nEnabled);
        }

        private void SetControlsToProperties()
        {
            // The type must be set first: its handler resets the direction slider's range and
            // list, so setting a Direction16 value such as 12 before it would fall outside the
            // previous 0..7 range.
            comboBoxEditDirectionType.SelectedIndex = (int)m_cDirectionDeviceLocal.DirectionType;
            trackBarControlDirectionDirection.Value = m_cDirectionDeviceLocal.Direction;
            comboBoxEditDirectionDirection.SelectedIndex = m_cDirectionDeviceLocal.Direction;

            trackBarControlDirectionFlatThreshold.Value = TrackBarx.DatamapToTrackBar(m_cDirectionDeviceLocal.FlatThreshold);
            // Both editors of each pair are set while events are blocked, so neither one writes
            // back into the device.
            spinEditDirectionFlatThreshold.Value = (decimal)m_cDirectionDeviceLocal.FlatThreshold;

            trackBarControlDirectionFalloff.Value = m_cDirectionDeviceLocal.Falloff;
            spinEditDirectionFalloff.Value = m_cDirectionDeviceLocal.Falloff;

            checkEditDirectionInvert.Checked = m_cDirectionDeviceLocal.DoInvert;

            checkEditSmoothBypass.Checked = m_cDirectionDeviceLocal.DoSmoothBypass;

            trackBarControlSmoothSize.Value = (int)m_cDirectionDeviceLocal.SmoothSize;
            comboBoxEditSmoothSize.SelectedIndex = (int)m_cDirectionDeviceLocal.SmoothSize;

            trackBarControlSmoothStrength.Value = m_cDirectionDeviceLocal.SmoothStrength;
            spinEditSmoothStrength.Value = m_cDirectionDeviceLocal.SmoothStrength;

            // Enum values are used as list indexes. The path shown may differ from
            // m_zMaskFilespec, which only Save As sets.
            comboBoxEditFileFormat.SelectedIndex = (int)m_cDirectionDeviceLocal.FileFormat;
            comboBoxEditFileAlpha.SelectedIndex = (int)m_cDirectionDeviceLocal.FileAlpha;
            buttonEditFilespec.Text = m_cDirectionDeviceLocal.Filespec;
        }

        private void GetPropertiesFromControls()
        {
            // Reads one member of each mirrored pair; the handlers keep pairs equal, so either
            // side gives the same value. The direction type isn't read here because its handler
            // writes it on every change.
            m_cDirectionDeviceLocal.Direction = comboBoxEditDirectionDirection.SelectedIndex;
            m_cDirectionDeviceLocal.FlatThreshold = (float)spinEditDirectionFlatThreshold.Value;
            m_cDirectionDeviceLocal.Falloff = (int)spinEditDirectionFalloff.Value;
            m_cDirectionDeviceLocal.DoInvert = checkEditDirectionInvert.Checked;
            m_cDirectionDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
            m_cDirectionDeviceLocal.SmoothSize = (Smooth.ESmoothSize)trackBarControlSmoothSize.Value;
            m_cDirectionDeviceLocal.SmoothStrength = trackBarControlSmoothStrength.Value;
            // Format and alpha come from the combos even when no save happened, so Close stores
            // the current selections.
            m_cDirectionDeviceLocal.FileFormat = (FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
            m_cDirectionDeviceLocal.FileAlpha = (ColorComponents.EColorComponent)comboBoxEditFileAlpha.SelectedIndex;
            m_cDirectionDeviceLocal.Filespec = buttonEditFilespec.Text;
        }

        private void MaskSaveAs()
        {
            // Cleared first, so that a cancelled dialog leaves no path and the disk button asks
            // again.
            m_zMaskFilespec = null;
            QUAMERA.HMES.FileFormats.Common.EMaskFormat eFormat = (QUAMERA.HMES.FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;

            // Example: with Direction 3, FlatThreshold 2.5 and Falloff 40, the suggested name is
            // W_Direction_3_2.5_40; Convert.ToString uses the current culture, so the decimal
            // separator can differ.
            if (Settings.Preferences.AutoNameWeightmaps)
                m_zMaskFilespec = String.Join("_", "W_Direction", Convert.ToString(m_cDirectionDeviceLocal.Direction), Convert.ToString(m_cDirectionDeviceLocal.FlatThreshold), Convert.ToString(m_cDirectionDeviceLocal.Falloff));

            // The dialog receives the suggested name, or null when auto-naming is off.
            m_zMaskFilespec = FileDialogx.GetMaskSaveFilespec(m_zMaskFilespec, eFormat);
            if (String.IsNullOrEmpty(m_zMaskFilespec))
            {
                // A cancelled or empty choice clears the shown path and saves nothing.
                buttonEditFilespec.Text = null;
                return;
            }

            buttonEditFilespec.Text = m_zMaskFilespec;

            MaskSave();
        }

        private void MaskSave()
        {
            QUAMERA.HMES.FileFormats.Common.EMaskFormat eFormat;
            ColorComponents.EColorComponent eAlpha;

            // Without a path nothing is saved; buttonEditFilespec_ButtonClick sends that case to
            // MaskSaveAs instead.
            if (String.IsNullOrEmpty(m_zMaskFilespec))
                return;

            Cursor.Current = Cursors.AppStarting;
            SetInterfaceEnabled(false);
            // Repaints now, because the save below runs on the UI thread and would otherwise keep
            // the disabled state from showing.
            Refresh();

            eFormat = (QUAMERA.HMES.FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
            // Alpha list indexes 0, 1 and 2 map to grayscale, black to alpha and white to alpha;
            // any other index saves as grayscale.
            switch (comboBoxEditFileAlpha.SelectedIndex)
            {
                default :
                case 0 :
                    eAlpha = ColorComponents.EColorComponent.Grayscale;
                    break;
                case 1 :
                    eAlpha = ColorComponents.EColorComponent.BlackToAlpha;
                    break;
                case 2 :
                    eAlpha = ColorComponents.EColorComponent.WhiteToAlpha;
                    break;
            }

            QUAMERA.HMES.DevExpressx.SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.zFormWait_Saving);
            try
            {
                // Saves the mask the last build left in ResultMaskA; no new build runs here, so
                // with real-time preview off it may predate the latest edits.
                QUAMERA.HMES.FileFormats.Common.MaskSave(m_zMaskFilespec, eFormat, eAlpha, m_cDirectionDeviceLocal.ResultMaskA);

                // The device records format, alpha and path only after MaskSave returns; if it
                // throws, these stay unchanged and the exception passes on after the finally
                // block.
                m_cDirectionDeviceLocal.FileFormat = eFormat;
                m_cDirectionDeviceLocal.FileAlpha = eAlpha;
                m_cDirectionDeviceLocal.Filespec = m_zMaskFilespec;
            }
            finally
            {
                // Runs even when saving throws, so the wait form is always closed and the
                // interface re-enabled.
                QUAMERA.HMES.DevExpressx.SplashScreenManagerx.CloseWaitForm();

                SetInterfaceEnabled(true);
                Cursor.Current = Cursors.Default;
            }
        }

        private void RealtimePreview()
        {
            // Editor changes build only when the preview control has real-time preview on;
            // otherwise Preview or F5 is needed.
            if (xucPreviewMaskMain.IsRealTimePreview)
                DrawPreview();
        }

        private void DrawPreview()
        {
            // Example: dragging the falloff slider through 10, 20 and 30 during a build sets the
            // pending flag three times but yields one rerun, which reads falloff 30 from the local
            // device when it starts.
            if (!m_nIsBackgroundWorkerBusy)
            {
                SetInterfaceEnabled(false);
                xucPreviewMaskMain.SetTimeToBuildCaption(Properties.Resources.z_building);
                // Set before RunWorkerAsync, so any request arriving while this run is active is
                // queued as pending.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
                m_nIsBackgroundWorkerRunPending = true;
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread and reads the local device's settings as they are at that
            // moment.
            m_cDirectionDeviceLocal.Execute(m_cDirectionDeviceLocal.Datamap, m_cDirectionDeviceLocal.ResultMaskA, null);
            xucPreviewMaskMain.PreviewMaskPanel.Draw();
            // Result is read on completion only when no error is set.
            e.Result = true;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The error is checked first because reading Result after DoWork threw raises an
            // exception; a failed build skips the refresh but still updates the caption and
            // re-enables the interface.
            if (e.Error == null && (bool)e.Result)
                xucPreviewMaskMain.PreviewMaskPanel.Refresh();

            int nExecuteTime = m_cDirectionDeviceLocal.ExecuteTime;
            xucPreviewMaskMain.SetTimeToBuildCaption(nExecuteTime);

            SetInterfaceEnabled(true);

            // Cleared before the pending check, so the DrawPreview below starts a run instead of
            // only setting the pending flag again.
            m_nIsBackgroundWorkerBusy = false;

            if (m_nIsBackgroundWorkerRunPending)
            {
                // Cleared before DrawPreview, so requests made during the rerun can set it again.
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }

            if (m_nDoBuildWithPreviewButton)
            {
                // Focus goes back to the Preview button, which was disabled during the build.
                simpleButtonPreview.Focus();
                m_nDoBuildWithPreviewButton = false;
            }
        }
    }
}
