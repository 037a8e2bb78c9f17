/*
 * Edits a dozer modifier in a dialog and previews the result on a heightmap. The caller's device
 * is copied into a local working copy in Load; paired track bars and spin edits write to that copy
 * and ask for a new preview. The preview runs a third copy, scaled down to the preview panel's
 * smaller datamap, on a BackgroundWorker; a busy flag and a pending flag merge requests made
 * during a build into one more run. OK writes the control values back into the caller's device.
 * The shared m_nDoBlockEvents flag stops programmatic control updates from re-entering the change
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Devices.Modifiers;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

using DatamapDataType = System.Single;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal partial class xformModifierDozer : XtraForm
    {
        /// <summary>
        /// Device passed in through dlgDozerDevice. It supplies the datamap, colorset and thread
        /// counts, and is written to only in the OK handler.
        /// </summary>
        private DozerDevice m_cDozerDeviceSource;

        /// <summary>
        /// Working copy that the controls edit. ResetForm, Default and Paste refill it, and OK
        /// copies it into the source.
        /// </summary>
        private DozerDevice m_cDozerDeviceLocal = new DozerDevice();
        /// <summary>
        /// Copy used only inside the worker. Its lengths are rescaled to the preview resolution, so
        /// the local copy stays in full-datamap units.
        /// </summary>
        private DozerDevice m_cDozerDevicePreview = new DozerDevice();

        /// <summary>
        /// Re-entrancy guard. Each change handler sets it before it mirrors the value into its
        /// partner control, so the partner's ValueChanged returns at once and does not start a
        /// second preview. Bulk updates set it too, so that filling the controls starts no
        /// previews.
        /// </summary>
        private bool m_nDoBlockEvents;

        /// <summary>
        /// Runs the preview build off the UI thread. Progress reporting is switched on and
        /// cancellation is off, so a build that has started always runs to completion.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        /// <summary>
        /// Set by the caller through dlgEditorViewportControl.
        /// </summary>
        private xUCViewportControl m_cViewportControl;
        /// <summary>
        /// True from the moment DrawPreview starts the worker until RunWorkerCompleted. It keeps
        /// DrawPreview from calling RunWorkerAsync on a busy worker, which BackgroundWorker rejects
        /// with an exception, and it makes FormClosing refuse to close.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Records that a preview was asked for during a build. Any number of changes during one
        /// build lead to only one more build, and that build uses the latest local values.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;

        /// <summary>
        /// The designer must build the controls before InitializeFormContent configures them.
        /// </summary>
        public xformModifierDozer()
        {
            InitializeComponent();

            InitializeFormContent();
        }

        /// <summary>
        /// Sets up the editors, their ranges and the worker. Load replaces the offset and size
        /// ranges with ones derived from the datamap dimensions.
        /// </summary>
        private void InitializeFormContent()
        {
            // Shown restores the default cursor once the first preview has been requested.
            Cursor.Current = Cursors.AppStarting;

            // Blocks the change handlers while the combo box and the ranges are filled.
            m_nDoBlockEvents = true;

            // XtraForm
            XtraFormx.SetFixedDialogHelpProperties(this);
            // Joins OK and Cancel to the form's accept and cancel keys.
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

            // SimpleButton
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // ComboBoxEdit
            ComboBoxEditx.AddRange(comboBoxEditType, Modifier.Dozer.ShapeTypeList);
            // With no free text, SelectedIndex always points at a list entry. The handlers cast
            // that index straight to Dozer.EShapeType, so index i becomes enum value i.
            ComboBoxEditx.DisableTextEditor(comboBoxEditType);

            // TrackBarControl, SpinEdit
            TrackBarControlx.MinimumMaximum(trackBarControlAltitude, 0, 100);
            // Step and tick settings are derived from the range just set, so they are called after
            // MinimumMaximum.
            TrackBarControlx.LargeChange(trackBarControlAltitude);
            TrackBarControlx.TickFrequency(trackBarControlAltitude);

            // Altitude keeps two decimals in the spin edit, but the track bar holds only whole
            // numbers.
            SpinEditx.MinimumMaximum(spinEditAltitude, 0.0M, 100.0M);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditAltitude, 2);

            // Offsets may be negative.
            TrackBarControlx.MinimumMaximum(trackBarControlOffsetX,-1000000, +1000000);
            TrackBarControlx.LargeChange(trackBarControlOffsetX);
            TrackBarControlx.TickFrequency(trackBarControlOffsetX);

            SpinEditx.MinimumMaximum(spinEditOffsetX, -1000000, +1000000);
            SpinEditx.MaskNumericDecimal(spinEditOffsetX);

            TrackBarControlx.MinimumMaximum(trackBarControlOffsetY,-1000000, +1000000);
            TrackBarControlx.LargeChange(trackBarControlOffsetY);
            TrackBarControlx.TickFrequency(trackBarControlOffsetY);

            SpinEditx.MinimumMaximum(spinEditOffsetY, -1000000, +1000000);
            SpinEditx.MaskNumericDecimal(spinEditOffsetY);

            // Sizes start at 1, so a shape is never empty.
            TrackBarControlx.MinimumMaximum(trackBarControlSize1, 1, 1000000);
            TrackBarControlx.LargeChange(trackBarControlSize1);
            TrackBarControlx.TickFrequency(trackBarControlSize1);

            SpinEditx.MinimumMaximum(spinEditSize1, 1, 1000000);
            SpinEditx.MaskNumericDecimal(spinEditSize1);

            TrackBarControlx.MinimumMaximum(trackBarControlSize2, 1, 1000000);
            TrackBarControlx.LargeChange(trackBarControlSize2);
            TrackBarControlx.TickFrequency(trackBarControlSize2);

            SpinEditx.MinimumMaximum(spinEditSize2, 1, 1000000);
            SpinEditx.MaskNumericDecimal(spinEditSize2);

            // Rotation covers 0 to 360, with two decimals in the spin edit.
            TrackBarControlx.MinimumMaximum(trackBarControlRotation, 0, 360);
            TrackBarControlx.LargeChange(trackBarControlRotation);
            TrackBarControlx.TickFrequency(trackBarControlRotation);

            SpinEditx.MinimumMaximum(spinEditRotation, 0.0M, 360.0M);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditRotation, 2);

            // Blur radius starts at 1, while blur strength may be 0.
            TrackBarControlx.MinimumMaximum(trackBarControlBlurRadius, 1, 256);
            TrackBarControlx.LargeChange(trackBarControlBlurRadius);
            TrackBarControlx.TickFrequency(trackBarControlBlurRadius);

            SpinEditx.MinimumMaximum(spinEditBlurRadius, 1, 256);
            SpinEditx.MaskNumericDecimal(spinEditBlurRadius);

            TrackBarControlx.MinimumMaximum(trackBarControlBlurStrength, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlBlurStrength);
            TrackBarControlx.TickFrequency(trackBarControlBlurStrength);

            SpinEditx.MinimumMaximum(spinEditBlurStrength, 0, 100);
            SpinEditx.MaskNumericDecimal(spinEditBlurStrength);

            // Both flags start cleared, so the first DrawPreview launches a build at once.
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;

            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = true;
            // With no cancellation, closing has to wait for a build to finish; FormClosing
            // enforces that.
            m_backgroundWorker.WorkerSupportsCancellation = false;

            // Lifts the guard so that user edits from now on reach the handlers.
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Write-only. It must be set before the form loads, or Load closes the form straight away.
        /// </summary>
        public DozerDevice dlgDozerDevice
        {
            set
            {
                m_cDozerDeviceSource = value;
            }
        }

        /// <summary>
        /// Write-only link to the editor viewport control.
        /// </summary>
        public xUCViewportControl dlgEditorViewportControl
        {
            set
            {
                m_cViewportControl = value;
            }
        }

        #region Form events

        /// <summary>
        /// Checks the input, sets up the preview panel, sizes the offset and size ranges to the
        /// datamap and fills the controls, all with the handlers blocked.
        /// </summary>
        private void xformModifierDozer_Load(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Without a device, or with an empty datamap, the dialog closes before showing
            // anything and the source is left unchanged.
            if (m_cDozerDeviceSource == null)
            {
                Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cDozerDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // The preview control and its OpenGL panel are both set up from the source datamap,
            // and the panel shows the original and modified maps side by side in perspective.
            xucPreviewOpenGLMain.Initialize(m_cDozerDeviceSource.Datamap);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(false);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            xucPreviewOpenGLMain.SetThreadsCaption(m_cDozerDeviceSource.SIMDCount, m_cDozerDeviceSource.ThreadCount);

            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cDozerDeviceSource.Datamap);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cDozerDeviceSource.Colorset.Name, m_cDozerDeviceSource.Colorset.IsAutoRange);

            // TrackBarControl, SpinEdit
            int nTempX = m_cDozerDeviceSource.Datamap.Width;
            // The ranges follow the map. Width drives X and Size1, Length drives Y and Size2.
            // Offsets run from minus one map extent to two extents, so a 512-wide map allows X
            // offsets from -512 to 1024 and Size1 from 1 to 512.
            int nTempY = m_cDozerDeviceSource.Datamap.Length;

            TrackBarControlx.MinimumMaximum(trackBarControlOffsetX, -nTempX, nTempX * 2);
            TrackBarControlx.LargeChange(trackBarControlOffsetX);
            TrackBarControlx.TickFrequency(trackBarControlOffsetX);
            SpinEditx.MinimumMaximum(spinEditOffsetX, -nTempX, nTempX * 2);

            TrackBarControlx.MinimumMaximum(trackBarControlOffsetY, -nTempY, nTempY * 2);
            TrackBarControlx.LargeChange(trackBarControlOffsetY);
            TrackBarControlx.TickFrequency(trackBarControlOffsetY);
            SpinEditx.MinimumMaximum(spinEditOffsetY, -nTempY, nTempY * 2);

            TrackBarControlx.MinimumMaximum(trackBarControlSize1, 1, nTempX);
            TrackBarControlx.LargeChange(trackBarControlSize1);
            TrackBarControlx.TickFrequency(trackBarControlSize1);
            SpinEditx.MinimumMaximum(spinEditSize1, 1.0M, nTempX);

            TrackBarControlx.MinimumMaximum(trackBarControlSize2, 1, nTempY);
            TrackBarControlx.LargeChange(trackBarControlSize2);
            TrackBarControlx.TickFrequency(trackBarControlSize2);
            SpinEditx.MinimumMaximum(spinEditSize2, 1.0M, nTempY);

            // Copies the source into the local copy, then puts those values into the controls. No
            // preview is drawn here; the first one comes in Shown.
            ResetForm();
            SetControlsToProperties();
            
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The first build waits until the form is visible; DrawPreview does nothing while the
        /// panel reports itself invalid.
        /// </summary>
        private void xformModifierDozer_Shown(object sender, EventArgs e)
        {
            DrawPreview();
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Refuses to close while a build runs, because the worker is still using the preview panel
        /// and the devices.
        /// </summary>
        private void xformModifierDozer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The worker is disposed after closing, and closing cannot happen while it is busy.
        /// </summary>
        private void xformModifierDozer_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_backgroundWorker.Dispose();
        }

        /// <summary>
        /// Commits the dialog. The control values are read into the local copy and then copied into
        /// the caller's device.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            m_nDoBlockEvents = true;

            GetPropertiesFromControls();
            // Copy takes its argument as the source, the same way ResetForm uses it, so here local
            // overwrites the caller's device.
            m_cDozerDeviceSource.Copy(m_cDozerDeviceLocal);

            Cursor.Current = Cursors.Default;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Puts the local copy's settings on the clipboard; the controls do not change.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Replaces the local settings with the ones on the clipboard and then refreshes the
        /// controls and the preview. The guard keeps each control assignment in
        /// SetControlsToProperties from starting its own preview.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.FromClipboard();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Throws away the edits by copying the caller's device back into the local copy.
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
        /// Puts the local copy back to the device defaults, then refreshes the controls and the
        /// preview.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        #endregion

        #region Control events

        /// <summary>
        /// Stores the chosen shape by casting its list index to the enum, then rebuilds the
        /// preview.
        /// </summary>
        private void comboBoxEditType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.ShapeType = (Dozer.EShapeType)comboBoxEditType.SelectedIndex;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The track bar gives whole numbers, so a drag stores an integer altitude and mirrors it
        /// into the spin edit. The guard is already set, so the spin edit's handler returns at
        /// once.
        /// </summary>
        private void trackBarControlAltitude_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.Altitude = trackBarControlAltitude.Value;
            spinEditAltitude.Value = trackBarControlAltitude.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The spin value keeps its decimals in the device, but the track bar gets a truncated
        /// copy. For 12.75, Altitude becomes 12.75 and the track bar shows 12.
        /// </summary>
        private void spinEditAltitude_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.Altitude = (float)spinEditAltitude.Value;
            trackBarControlAltitude.Value = (int)spinEditAltitude.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Each remaining track bar and spin edit pair follows the same pattern: store the value in
        /// the local copy, mirror it into the partner control under the guard, then request a
        /// preview.
        /// </summary>
        private void trackBarControlOffsetX_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.OffsetX = trackBarControlOffsetX.Value;
            spinEditOffsetX.Value = trackBarControlOffsetX.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Casting decimal to int truncates toward zero, so -3.7 becomes -3 in both the device and
        /// the track bar.
        /// </summary>
        private void spinEditOffsetX_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.OffsetX = (int)spinEditOffsetX.Value;
            trackBarControlOffsetX.Value = (int)spinEditOffsetX.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlOffsetY_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.OffsetY = trackBarControlOffsetY.Value;
            spinEditOffsetY.Value = trackBarControlOffsetY.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditOffsetY_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.OffsetY = (int)spinEditOffsetY.Value;
            trackBarControlOffsetY.Value = (int)spinEditOffsetY.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Size1 is the shape extent along the datamap width, with a range of 1 up to Width.
        /// </summary>
        private void trackBarControlSize1_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.Size1 = trackBarControlSize1.Value;
            spinEditSize1.Value = trackBarControlSize1.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditSize1_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.Size1 = (int)spinEditSize1.Value;
            trackBarControlSize1.Value = (int)spinEditSize1.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Size2 is the shape extent along the datamap length, with a range of 1 up to Length.
        /// </summary>
        private void trackBarControlSize2_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.Size2 = trackBarControlSize2.Value;
            spinEditSize2.Value = trackBarControlSize2.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditSize2_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.Size2 = (int)spinEditSize2.Value;
            trackBarControlSize2.Value = (int)spinEditSize2.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlRotation_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.Angle = trackBarControlRotation.Value;
            spinEditRotation.Value = trackBarControlRotation.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// As with altitude, the device keeps the fractional angle and the track bar shows the
        /// truncated whole degrees.
        /// </summary>
        private void spinEditRotation_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.Angle = (float)spinEditRotation.Value;
            trackBarControlRotation.Value = (int)spinEditRotation.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The blur radius here is in full-map cells; the worker divides it by the preview scale.
        /// </summary>
        private void trackBarControlBlurRadius_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.BlurRadius = trackBarControlBlurRadius.Value;
            spinEditBlurRadius.Value = trackBarControlBlurRadius.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditBlurRadius_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.BlurRadius = (int)spinEditBlurRadius.Value;
            trackBarControlBlurRadius.Value = (int)spinEditBlurRadius.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Blur strength is not a length, so the worker passes it to the preview unscaled.
        /// </summary>
        private void trackBarControlBlurStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.BlurStrength = trackBarControlBlurStrength.Value;
            spinEditBlurStrength.Value = trackBarControlBlurStrength.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditBlurStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cDozerDeviceLocal.BlurStrength = (int)spinEditBlurStrength.Value;
            trackBarControlBlurStrength.Value = (int)spinEditBlurStrength.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        #endregion

        #region HelpRequested

        /// <summary>
        /// Each HelpRequested handler shows a resource string in a popup at the mouse position,
        /// anchored to its control.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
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

        private void trackBarControlAltitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlAltitude, Resources.zFormModifierBlend_ContextHelp_BlendAmount, Cursor.Position);
        }

        private void spinEditAltitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditAltitude, Resources.zFormModifierBlend_ContextHelp_BlendAmount, Cursor.Position);
        }

        private void trackBarControlOffsetX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlOffsetX, Resources.zFormModifierBlend_ContextHelp_BlendAmount, Cursor.Position);
        }

        private void spinEditOffsetX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditOffsetX, Resources.zFormModifierBlend_ContextHelp_BlendAmount, Cursor.Position);
        }

        private void trackBarControlOffsetY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlOffsetY, Resources.zFormModifierBlend_ContextHelp_BlendAmount, Cursor.Position);
        }

        private void spinEditOffsetY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditOffsetY, Resources.zFormModifierBlend_ContextHelp_BlendAmount, Cursor.Position);
        }

        private void trackBarControlSize1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSize1, Resources.zFormModifierBlend_ContextHelp_BlendAmount, Cursor.Position);
        }

        private void spinEditSize1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSize1, Resources.zFormModifierBlend_ContextHelp_BlendAmount, Cursor.Position);
        }

        private void trackBarControlSize2_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSize2, Resources.zFormModifierBlend_ContextHelp_BlendAmount, Cursor.Position);
        }

        private void spinEditSize2_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSize2, Resources.zFormModifierBlend_ContextHelp_BlendAmount, Cursor.Position);
        }

        private void trackBarControlRotation_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlRotation, Resources.zFormModifierBlend_ContextHelp_BlendAmount, Cursor.Position);
        }

        private void spinEditRotation_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditRotation, Resources.zFormModifierBlend_ContextHelp_BlendAmount, Cursor.Position);
        }

        private void trackBarControlBlurRadius_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlBlurRadius, Resources.zFormModifierBlend_ContextHelp_BlendAmount, Cursor.Position);
        }

        private void spinEditBlurRadius_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditBlurRadius, Resources.zFormModifierBlend_ContextHelp_BlendAmount, Cursor.Position);
        }

        private void trackBarControlBlurStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlBlurStrength, Resources.zFormModifierBlend_ContextHelp_BlendAmount, Cursor.Position);
        }

        private void spinEditBlurStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditBlurStrength, Resources.zFormModifierBlend_ContextHelp_BlendAmount, Cursor.Position);
        }

        #endregion

        #region Data members

        /// <summary>
        /// Returns false, which turns off the DevExpress advanced title painting for this form.
        /// </summary>
        protected override bool SupportAdvancedTitlePainting
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Form functions

        /// <summary>
        /// Overwrites the local copy with the caller's device. Called on Load and on Reset.
        /// </summary>
        private void ResetForm()
        {
            m_cDozerDeviceLocal.Copy(m_cDozerDeviceSource);
        }

        /// <summary>
        /// Puts every local value into both controls of its pair. Callers hold the guard, so none
        /// of these assignments runs a handler. Altitude and angle are truncated for the track bars
        /// and keep their decimals in the spin edits.
        /// </summary>
        private void SetControlsToProperties()
        {
            comboBoxEditType.SelectedIndex = (int)m_cDozerDeviceLocal.ShapeType;
            trackBarControlAltitude.Value = (int)m_cDozerDeviceLocal.Altitude;
            spinEditAltitude.Value = (decimal)m_cDozerDeviceLocal.Altitude;
            trackBarControlOffsetX.Value = m_cDozerDeviceLocal.OffsetX;
            spinEditOffsetX.Value = m_cDozerDeviceLocal.OffsetX;
            trackBarControlOffsetY.Value = m_cDozerDeviceLocal.OffsetY;
            spinEditOffsetY.Value = m_cDozerDeviceLocal.OffsetY;
            trackBarControlSize1.Value = m_cDozerDeviceLocal.Size1;
            spinEditSize1.Value = m_cDozerDeviceLocal.Size1;
            trackBarControlSize2.Value = m_cDozerDeviceLocal.Size2;
            spinEditSize2.Value = m_cDozerDeviceLocal.Size2;
            trackBarControlRotation.Value = (int)m_cDozerDeviceLocal.Angle;
            spinEditRotation.Value = (decimal)m_cDozerDeviceLocal.Angle;
            trackBarControlBlurRadius.Value = m_cDozerDeviceLocal.BlurRadius;
            spinEditBlurRadius.Value = m_cDozerDeviceLocal.BlurRadius;
            trackBarControlBlurStrength.Value = m_cDozerDeviceLocal.BlurStrength;
            spinEditBlurStrength.Value = m_cDozerDeviceLocal.BlurStrength;
        }

        /// <summary>
        /// Reads the spin edits rather than the track bars, because only the spin edits keep the
        /// decimal parts of altitude and angle.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            m_cDozerDeviceLocal.ShapeType = (Dozer.EShapeType)comboBoxEditType.SelectedIndex;
            m_cDozerDeviceLocal.Altitude  = (float)spinEditAltitude.Value;
            m_cDozerDeviceLocal.OffsetX   = (int)spinEditOffsetX.Value;
            m_cDozerDeviceLocal.OffsetY   = (int)spinEditOffsetY.Value;
            m_cDozerDeviceLocal.Size1     = (int)spinEditSize1.Value;
            m_cDozerDeviceLocal.Size2     = (int)spinEditSize2.Value;
            m_cDozerDeviceLocal.Angle     = (float)spinEditRotation.Value;
            m_cDozerDeviceLocal.BlurRadius   = (int)spinEditBlurRadius.Value;
            m_cDozerDeviceLocal.BlurStrength = (int)spinEditBlurStrength.Value;
        }

        /// <summary>
        /// Asks for a preview build, and never runs two builds at once. If the worker is idle it
        /// starts now; if it is busy, one further run is queued for the completion handler.
        /// </summary>
        private void DrawPreview()
        {
            // An invalid panel cannot be drawn. The request is dropped and not queued.
            if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
            {
                return;
            }

            if (!m_nIsBackgroundWorkerBusy)
            {
                // OK, Cancel and the window close button are disabled until RunWorkerCompleted
                // turns them back on, so nothing can commit or close during a build.
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);
                xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
            
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                // The flag is set on the UI thread before the worker starts, so a second call from
                // a later change always takes the pending branch.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Only one pending run is kept; repeated requests just set the same flag again.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        #endregion

        #region Background worker

        /// <summary>
        /// Runs on the worker thread. It locks the panel, restores the modified map from the
        /// original, applies a scaled copy of the settings to it and renders. The result reports
        /// whether the lock was obtained.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
            {
                // Starting from a fresh copy of the original each time means the changes from the
                // previous build never pile up.
                if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
                {
                    m_cDozerDevicePreview.Copy(m_cDozerDeviceLocal);

                    // The preview map may be smaller than the source map. All lengths are divided
                    // by the width ratio. With a 4096 source and 1024 preview the scale is 4, so
                    // OffsetX 1000 becomes 250, Size1 300 becomes 75, and BlurRadius 10 becomes 2
                    // after truncating 2.5.
                    float fDatamapScale = (float)(m_cDozerDeviceSource.Datamap.Width) / (float)(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width);

                    m_cDozerDevicePreview.OffsetX = (int)(m_cDozerDevicePreview.OffsetX / fDatamapScale);
                    m_cDozerDevicePreview.OffsetY = (int)(m_cDozerDevicePreview.OffsetY / fDatamapScale);
                    m_cDozerDevicePreview.Size1 = (int)(m_cDozerDevicePreview.Size1 / fDatamapScale);
                    m_cDozerDevicePreview.Size2 = (int)(m_cDozerDevicePreview.Size2 / fDatamapScale);
                    m_cDozerDevicePreview.BlurRadius = (int)(m_cDozerDevicePreview.BlurRadius / fDatamapScale);

                    // Runs the scaled copy on the preview map in place. It also records the
                    // ExecuteTime that the completion handler reads.
                    m_cDozerDevicePreview.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);

                }

                // The panel is unlocked and rendered even when the copy step failed, and the
                // result is still true in that case.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

                e.Result = true;
            }
            else
            {
                // If the panel could not be locked, nothing is changed and the completion handler
                // skips Refresh3D.
                e.Result = false;
            }
        }

        /// <summary>
        /// Runs on the UI thread and moves the progress bar to the reported percentage.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread after each build. It refreshes the view, shows timings, turns the
        /// buttons back on and starts any queued build.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked first because reading e.Result after DoWork threw an exception
            // would throw again.
            if (e.Error == null && (bool)e.Result)
            {
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }

            // Time measured on the preview datamap, scaled by the size ratio of the two datamaps into
            // an estimate for the full datamap.
            int nExecuteTimeOriginal = m_cDozerDevicePreview.ExecuteTime;

            int nExecuteTimeModified = DateTimex.EstimatedMilliseconds(m_cDozerDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nExecuteTimeOriginal);

            // The measured preview time and the estimated full-map time are shown separately.
            xucPreviewOpenGLMain.SetTimeToBuild(nExecuteTimeOriginal);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nExecuteTimeModified);
            xucPreviewOpenGLMain.ShowModifiedAltitudeRange();
            
            // Turns the controls disabled in DrawPreview back on, whether or not the build
            // succeeded, and resets the progress bar.
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            progressBarControlBuild.Position = 0;

            // The busy flag is cleared before the pending check, so the DrawPreview call below
            // starts a new build instead of only setting the pending flag again.
            m_nIsBackgroundWorkerBusy = false;
            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                // The queued build reads the local copy as it is now, so it picks up every change
                // made during the build that just ended.
                DrawPreview();
            }
        }

        #endregion

    }
}
