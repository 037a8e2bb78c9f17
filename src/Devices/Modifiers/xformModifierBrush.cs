/*
 * Lets the user tune a brush device on a private copy and see its effect on a preview datamap that
 * is built off the UI thread. Load checks the source device, copies it into the local device,
 * loads the brush source and fills the controls while the event guard is set, and Shown starts the
 * first preview. Each control handler writes one property of the local copy, keeps its slider and
 * spin edit partner in step, and asks for a rebuild. The background worker refills the modified
 * datamap, runs the local device on it and reports progress. On completion the buttons come back
 * on and at most one queued rebuild starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Devices.Modifiers
{
    /// <summary>
    /// Edits a local copy of a BrushDevice against a preview of the device's datamap; OK copies the
    /// local copy into the source device, Cancel leaves it as it was.
    /// </summary>
    internal partial class xformModifierBrush : XtraForm
    {
        /// <summary>
        /// Device handed in by the caller; in this form it is only read by ResetForm and written by
        /// the OK handler.
        /// </summary>
        private BrushDevice m_cBrushDeviceSource;
        /// <summary>
        /// Every edit and every preview build works on this copy; ResetForm overwrites it from the
        /// source, and Default resets it in place.
        /// </summary>
        private BrushDevice m_cBrushDeviceLocal = new BrushDevice();
        private xUCViewportControl m_cViewportControl;

        /// <summary>
        /// Re-entrancy guard: while set, the value-changed handlers return at once, so filling the
        /// controls from the device neither writes back nor starts a preview.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// DoWork runs on a pool thread; ProgressChanged and RunWorkerCompleted come back on the UI
        /// thread, because the worker is started from UI event handlers.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Set on the UI thread just before RunWorkerAsync and cleared in the completion handler;
        /// FormClosing and DrawPreview read it.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Set when a preview is asked for during a build; the completion handler clears it and
        /// starts one more build, so three requests during one build give one rebuild, not three.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
        /// <summary>
        /// Maps a control to its popup help text; a control with no entry, such as the edge blend
        /// pair, shows no popup.
        /// </summary>
        private Dictionary<System.Windows.Forms.Control, string> m_dictHelp = new Dictionary<System.Windows.Forms.Control, string>();

        /// <summary>
        /// InitializeComponent must run first, because InitializeFormContent configures the
        /// controls that it creates.
        /// </summary>
        public xformModifierBrush()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Must be set before the form is shown; Load closes the dialog without a device.
        /// </summary>
        public BrushDevice dlgBrushDevice { set { m_cBrushDeviceSource = value; } }

        public xUCViewportControl dlgEditorViewportControl { set { m_cViewportControl = value; } }

        /// <summary>
        /// Runs under the event guard, so setting ranges and lists cannot fire a value-changed
        /// handler before any source device exists.
        /// </summary>
        private void InitializeFormContent()
        {
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            XtraFormx.SetKeyPreview(this);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // The handlers cast SelectedIndex straight to the brush enums, so the order of these
            // lists must match the order of the enum values.
            ComboBoxEditx.AddRange(comboBoxEditBrushSource, Brush.BrushSourceList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditBrushSource);
            ComboBoxEditx.AddRange(comboBoxEditBlendType, Brush.BlendTypeList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditBlendType);
            // The path can only change through the file dialog in the button handler.
            buttonEditBrushFilespec.Properties.ReadOnly = true;
            // Load narrows the upper bound to the last index of the terrain stack.
            SpinEditx.MinimumMaximum(spinEditTerrainStackIndex, 0m, 998m);
            SpinEditx.FiringModeDelay(spinEditTerrainStackIndex);
            SpinEditx.MaskNumericDecimal(spinEditTerrainStackIndex);
            SpinEditx.MinimumMaximum(spinEditLocationX, -500000m, 500000m);
            SpinEditx.FiringModeDelay(spinEditLocationX);
            SpinEditx.MaskNumericDecimal(spinEditLocationX);
            SpinEditx.MinimumMaximum(spinEditLocationY, -500000m, 500000m);
            SpinEditx.FiringModeDelay(spinEditLocationY);
            SpinEditx.MaskNumericDecimal(spinEditLocationY);
            SpinEditx.MinimumMaximum(spinEditLocationH, -100m, 200m);
            SpinEditx.FiringModeDelay(spinEditLocationH);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditLocationH);
            // Slider and spin edit share each range, so copying one value into the other stays in
            // range.
            TrackBarControlx.MinimumMaximum(trackBarControlScaleX, 1, 500);
            TrackBarControlx.LargeChange(trackBarControlScaleX);
            TrackBarControlx.TickFrequency(trackBarControlScaleX);
            SpinEditx.MinimumMaximum(spinEditScaleX, 1m, 500m);
            SpinEditx.FiringModeDelay(spinEditScaleX);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditScaleX);
            TrackBarControlx.MinimumMaximum(trackBarControlScaleY, 1, 500);
            TrackBarControlx.LargeChange(trackBarControlScaleY);
            TrackBarControlx.TickFrequency(trackBarControlScaleY);
            SpinEditx.MinimumMaximum(spinEditScaleY, 1m, 500m);
            SpinEditx.FiringModeDelay(spinEditScaleY);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditScaleY);
            TrackBarControlx.MinimumMaximum(trackBarControlScaleH, 1, 100);
            TrackBarControlx.LargeChange(trackBarControlScaleH);
            TrackBarControlx.TickFrequency(trackBarControlScaleH);
            SpinEditx.MinimumMaximum(spinEditScaleH, 1m, 100m);
            SpinEditx.FiringModeDelay(spinEditScaleH);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditScaleH);
            TrackBarControlx.MinimumMaximum(trackBarControlRotation, 0, 360);
            TrackBarControlx.LargeChange(trackBarControlRotation);
            TrackBarControlx.TickFrequency(trackBarControlRotation);
            SpinEditx.MinimumMaximum(spinEditRotation, 0m, 360m);
            SpinEditx.FiringModeDelay(spinEditRotation);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditRotation);
            // Edge blend is whole-numbered on both controls and in the device, so neither side
            // loses a fraction.
            TrackBarControlx.MinimumMaximum(trackBarControlEdgeBlend, 0, 25);
            TrackBarControlx.LargeChange(trackBarControlEdgeBlend);
            TrackBarControlx.TickFrequency(trackBarControlEdgeBlend);
            SpinEditx.MinimumMaximum(spinEditEdgeBlend, 0m, 25m);
            SpinEditx.FiringModeDelay(spinEditEdgeBlend);
            SpinEditx.MaskNumericDecimal(spinEditEdgeBlend);

            m_dictHelp[simpleButtonOK] = Resources.zForm_ContextHelp_ButtonOK;
            m_dictHelp[simpleButtonCancel] = Resources.zForm_ContextHelp_ButtonCancel;
            m_dictHelp[simpleButtonReset] = Resources.zForm_ContextHelp_ButtonReset;
            m_dictHelp[simpleButtonDefault] = Resources.zForm_ContextHelp_ButtonDefault;
            m_dictHelp[comboBoxEditBrushSource] = Resources.zFormModifierBrush_ContextHelp_BrushSource;
            m_dictHelp[buttonEditBrushFilespec] = Resources.zFormModifierBrush_ContextHelp_BrushFilespec;
            m_dictHelp[spinEditTerrainStackIndex] = Resources.zFormModifierBrush_ContextHelp_BrushTerrainStack;
            m_dictHelp[comboBoxEditBlendType] = Resources.zFormModifierBrush_ContextHelp_BlendType;
            m_dictHelp[spinEditLocationX] = Resources.zFormModifierBrush_ContextHelp_LocationX;
            m_dictHelp[spinEditLocationY] = Resources.zFormModifierBrush_ContextHelp_LocationY;
            m_dictHelp[spinEditLocationH] = Resources.zFormModifierBrush_ContextHelp_LocationZ;
            m_dictHelp[trackBarControlScaleX] = Resources.zFormModifierBrush_ContextHelp_ScaleX;
            m_dictHelp[spinEditScaleX] = Resources.zFormModifierBrush_ContextHelp_ScaleX;
            m_dictHelp[trackBarControlScaleY] = Resources.zFormModifierBrush_ContextHelp_ScaleY;
            m_dictHelp[spinEditScaleY] = Resources.zFormModifierBrush_ContextHelp_ScaleY;
            m_dictHelp[trackBarControlScaleH] = Resources.zFormModifierBrush_ContextHelp_ScaleZ;
            m_dictHelp[spinEditScaleH] = Resources.zFormModifierBrush_ContextHelp_ScaleZ;
            m_dictHelp[trackBarControlRotation] = Resources.zFormModifierBrush_ContextHelp_RotationY;
            m_dictHelp[spinEditRotation] = Resources.zFormModifierBrush_ContextHelp_RotationY;

            // With cancellation off, a started build always runs to its end; this is why closing
            // is refused while one is busy.
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            m_backgroundWorker.WorkerReportsProgress = true;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            // From here on, user changes reach the handlers.
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// A null source, or one whose datamap is null or empty, closes the dialog at once without
        /// touching any control.
        /// </summary>
        private void xformModifierBrush_Load(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            if (m_cBrushDeviceSource == null || Datamap.IsNullOrEmpty(m_cBrushDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // The panel keeps the source datamap as the original and shows it beside the modified
            // copy that each build fills.
            xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cBrushDeviceSource.Datamap);
            xucPreviewBitmapMain.SetPopsCaption(m_cBrushDeviceSource.SIMDCount, m_cBrushDeviceSource.ThreadCount);

            // ResetForm must come before LoadBrushSource and SetControlsToProperties, because both
            // read the local copy it fills.
            ResetForm();
            // Math.Max keeps the range valid for an empty stack: no items gives 0..0, three items
            // give 0..2.
            SpinEditx.MinimumMaximum(spinEditTerrainStackIndex, 0m, Math.Max(0, TerrainStack.Stack.Count - 1));
            // The result is not checked here; a failure shows the error box, but the dialog stays
            // open.
            LoadBrushSource();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The first build starts only once the form is visible; focus then goes to the preview
        /// panel.
        /// </summary>
        private void xformModifierBrush_Shown(object sender, EventArgs e)
        {
            DrawPreview();
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
        }

        /// <summary>
        /// Closing waits for a running preview build, which still writes the preview datamaps.
        /// </summary>
        private void xformModifierBrush_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK, Cancel and the close button are already disabled during a build, so this catches
            // any close path that is still open.
            if (m_nIsBackgroundWorkerBusy) e.Cancel = true;
        }

        private void xformModifierBrush_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosing has made sure that no build is running by this point.
            m_backgroundWorker.Dispose();
        }

        /// <summary>
        /// F5 rebuilds even when real-time preview is off; the key preview set during
        /// initialization lets the form see the key before the focused control does.
        /// </summary>
        private void xformModifierBrush_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // This is the only place the source device changes; the button is disabled during a
            // build, so the copy never races the worker.
            m_cBrushDeviceSource.Copy(m_cBrushDeviceLocal);
            DialogResult = DialogResult.OK;

            Close();
        }

        /// <summary>
        /// Discards all edits by recopying the source, then rebuilds, whatever the real-time
        /// setting.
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
        /// Resets only the local copy; the source is untouched until OK.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cBrushDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Shows the text at the cursor; a sender missing from the dictionary is ignored.
        /// </summary>
        private void control_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (sender is System.Windows.Forms.Control cControl && m_dictHelp.TryGetValue(cControl, out string zHelp))
            {
                Help.ShowPopup(cControl, zHelp, Cursor.Position);
            }
        }

        /// <summary>
        /// Every handler below follows one pattern: return while guarded, set the guard so the
        /// partner control it updates does not re-enter, write the property, then preview.
        /// </summary>
        private void comboBoxEditBlendType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            m_cBrushDeviceLocal.BlendType = (Brush.EBlendType)comboBoxEditBlendType.SelectedIndex;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// A new brush source loads and previews at once, even with real-time preview off, because
        /// LoadBrush calls DrawPreview directly.
        /// </summary>
        private void comboBoxEditBrushSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            m_cBrushDeviceLocal.BrushSource = (Brush.EBrushSource)comboBoxEditBrushSource.SelectedIndex;
            LoadBrush();

            m_nDoBlockEvents = false;
        }

        private void buttonEditBrushFilespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // A cancelled dialog or an empty path returns before anything changes.
            string zFilespec = FileDialogx.GetBrushOpenFilespec();
            if (String.IsNullOrEmpty(zFilespec)) return;

            m_nDoBlockEvents = true;

            buttonEditBrushFilespec.Text = zFilespec;
            m_cBrushDeviceLocal.BrushFilespec = zFilespec;
            m_cBrushDeviceLocal.BrushSource = Brush.EBrushSource.ExternalFile;
            // Because the guard is set, selecting the combo here does not run its handler, so
            // LoadBrush runs only once.
            comboBoxEditBrushSource.SelectedIndex = (int)Brush.EBrushSource.ExternalFile;
            LoadBrush();

            m_nDoBlockEvents = false;
        }

        private void spinEditTerrainStackIndex_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            // The GUID is taken only when the index exists: with an empty stack and index 0, 0 < 0
            // fails and the old GUID stays.
            m_cBrushDeviceLocal.TerrainStackIndex = (int)spinEditTerrainStackIndex.Value;
            if (m_cBrushDeviceLocal.TerrainStackIndex < TerrainStack.Stack.Count)
            {
                m_cBrushDeviceLocal.TerrainStackIndexGUID = TerrainStack.Stack.Items[m_cBrushDeviceLocal.TerrainStackIndex].ItemGUID;
            }
            // The brush is reloaded only when it comes from the stack; otherwise the index is just
            // stored.
            if (m_cBrushDeviceLocal.BrushSource == Brush.EBrushSource.TerrainStack) LoadBrush();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Loads the brush from its file or stack item, then previews it; a missing file shows the
        /// error and leaves the preview as it is.
        /// </summary>
        private void LoadBrush()
        {
            if (LoadBrushSource()) DrawPreview();
        }

        private bool LoadBrushSource()
        {
            // An index past the end of the stack fails silently, with no error box; for example,
            // an empty stack with index 0.
            if (m_cBrushDeviceLocal.BrushSource == Brush.EBrushSource.TerrainStack && m_cBrushDeviceLocal.TerrainStackIndex >= TerrainStack.Stack.Count) return false;

            // A failed build shows the error box and returns false, so LoadBrush skips the
            // preview.
            if (!m_cBrushDeviceLocal.CreateBrushSource())
            {
                ErrorManager.ShowErrorMsgbox();
                return false;
            }
            return true;
        }

        private void spinEditLocationX_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            // The cast to int drops any fraction toward zero.
            m_cBrushDeviceLocal.LocationX = (int)spinEditLocationX.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditLocationY_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            m_cBrushDeviceLocal.LocationY = (int)spinEditLocationY.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditLocationH_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            m_cBrushDeviceLocal.LocationH = (float)spinEditLocationH.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlScaleX_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            // The slider holds whole numbers, so the spin edit and the device both get a whole
            // value.
            spinEditScaleX.Value = trackBarControlScaleX.Value;
            m_cBrushDeviceLocal.ScaleX = trackBarControlScaleX.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditScaleX_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            // The slider gets the truncated value but the device keeps the exact one: 2.5 puts the
            // slider at 2 and ScaleX at 2.5.
            trackBarControlScaleX.Value = (int)spinEditScaleX.Value;
            m_cBrushDeviceLocal.ScaleX = (float)spinEditScaleX.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlScaleY_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            spinEditScaleY.Value = trackBarControlScaleY.Value;
            m_cBrushDeviceLocal.ScaleY = trackBarControlScaleY.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditScaleY_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            trackBarControlScaleY.Value = (int)spinEditScaleY.Value;
            m_cBrushDeviceLocal.ScaleY = (float)spinEditScaleY.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlScaleH_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            spinEditScaleH.Value = trackBarControlScaleH.Value;
            m_cBrushDeviceLocal.ScaleH = trackBarControlScaleH.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditScaleH_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            trackBarControlScaleH.Value = (int)spinEditScaleH.Value;
            m_cBrushDeviceLocal.ScaleH = (float)spinEditScaleH.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlRotation_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            spinEditRotation.Value = trackBarControlRotation.Value;
            m_cBrushDeviceLocal.Rotation = trackBarControlRotation.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditRotation_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            trackBarControlRotation.Value = (int)spinEditRotation.Value;
            m_cBrushDeviceLocal.Rotation = (float)spinEditRotation.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlEdgeBlend_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            spinEditEdgeBlend.Value = trackBarControlEdgeBlend.Value;
            m_cBrushDeviceLocal.EdgeBlend = trackBarControlEdgeBlend.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditEdgeBlend_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            trackBarControlEdgeBlend.Value = (int)spinEditEdgeBlend.Value;
            // Both sides are integers here, so the slider and the device always agree.
            m_cBrushDeviceLocal.EdgeBlend = (int)spinEditEdgeBlend.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }


        /// <summary>
        /// The local copy starts as the source device, with its datamap and colorset.
        /// </summary>
        private void ResetForm()
        {
            m_cBrushDeviceLocal.Copy(m_cBrushDeviceSource);
        }

        /// <summary>
        /// Callers must hold the event guard; otherwise each assignment fires its handler, which
        /// writes back into the device and starts a preview.
        /// </summary>
        private void SetControlsToProperties()
        {
            // The enum values are used as list indices, matching the list order set during
            // initialization.
            comboBoxEditBrushSource.SelectedIndex = (int)m_cBrushDeviceLocal.BrushSource;
            buttonEditBrushFilespec.Text = m_cBrushDeviceLocal.BrushFilespec;
            spinEditTerrainStackIndex.Value = m_cBrushDeviceLocal.TerrainStackIndex;
            comboBoxEditBlendType.SelectedIndex = (int)m_cBrushDeviceLocal.BlendType;
            spinEditLocationX.Value = m_cBrushDeviceLocal.LocationX;
            spinEditLocationY.Value = m_cBrushDeviceLocal.LocationY;
            spinEditLocationH.Value = (decimal)m_cBrushDeviceLocal.LocationH;
            // Each slider gets the truncated value and its spin edit the exact one, the same way
            // the handlers split them.
            trackBarControlScaleX.Value = (int)m_cBrushDeviceLocal.ScaleX;
            spinEditScaleX.Value = (decimal)m_cBrushDeviceLocal.ScaleX;
            trackBarControlScaleY.Value = (int)m_cBrushDeviceLocal.ScaleY;
            spinEditScaleY.Value = (decimal)m_cBrushDeviceLocal.ScaleY;
            trackBarControlScaleH.Value = (int)m_cBrushDeviceLocal.ScaleH;
            spinEditScaleH.Value = (decimal)m_cBrushDeviceLocal.ScaleH;
            trackBarControlRotation.Value = (int)m_cBrushDeviceLocal.Rotation;
            spinEditRotation.Value = (decimal)m_cBrushDeviceLocal.Rotation;
            trackBarControlEdgeBlend.Value = m_cBrushDeviceLocal.EdgeBlend;
            spinEditEdgeBlend.Value = m_cBrushDeviceLocal.EdgeBlend;
        }

        /// <summary>
        /// With real-time preview off, edits change only the device; F5, Reset, Default or a brush
        /// reload bring the preview up to date.
        /// </summary>
        private void RealtimePreview()
        {
            if (xucPreviewBitmapMain.IsRealTimePreview) DrawPreview();
        }

        /// <summary>
        /// One build runs at a time; requests during a build collapse into one more build.
        /// </summary>
        private void DrawPreview()
        {
            // RunWorkerAsync throws if the worker is still busy, so this flag routes a request
            // made during a build to the pending flag instead.
            if (!m_nIsBackgroundWorkerBusy)
            {
                // Disabling OK, Cancel and close stops the local device from being copied, or the
                // form closed, while the worker is using it.
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);
                xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);

                // The flag is set before the worker starts, so a request that arrives before
                // DoWork begins is still queued.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Only one pending build is kept; it reads the device as it is when it starts, so
                // it reflects the latest edit.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        /// <summary>
        /// Runs on a pool thread and touches only the local device and the preview panel's
        /// datamaps, not the form's editors.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The modified map is refilled from the source first, so each preview starts from the
            // original heights.
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
            {
                // The worker is passed in so the device can report progress; if the copy fails,
                // the device is not run, but the panel still draws and the result is still true.
                m_cBrushDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
            }

            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
            e.Result = true;
        }

        /// <summary>
        /// Raised on the UI thread, so the progress bar can be set directly.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked first because reading Result after DoWork has thrown raises an
            // exception; a failed build skips the refresh, but the form is still unlocked below.
            if (e.Error == null && e.Result is bool nResult && nResult) xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();

            // Shows the device's last execute time in place of the building caption.
            xucPreviewBitmapMain.SetTimeToBuildCaption(m_cBrushDeviceLocal.ExecuteTime);

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            progressBarControlBuild.Position = 0;

            // Busy is cleared before the pending check, so the DrawPreview below starts a new
            // build instead of only queuing it again.
            m_nIsBackgroundWorkerBusy = false;

            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }
    }
}
