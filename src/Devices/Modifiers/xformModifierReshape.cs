/*
 * Runs a modal dialog that edits the settings of a ReshapeDevice and previews their effect on a
 * reduced datamap in the 3D preview control. The caller's device is copied into a local working
 * copy on load. Each slider and spin-box pair writes into that local copy, and the OK button
 * copies the local copy back into the caller's device. Every edit calls DrawPreview, which runs
 * the device on a background worker against the preview panel's modified datamap, using a third
 * copy whose spatial values are scaled down to the preview size. Edits made while a build is
 * running are collapsed into one follow-up build, and closing the form is refused until the
 * running build finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal partial class xformModifierReshape : XtraForm
    {
        #region Fields

        /// <summary>
        /// The caller's device, assigned through dlgReshapeDevice; it is read on load and reset,
        /// and only written by the OK button.
        /// </summary>
        private ReshapeDevice               m_cReshapeDeviceSource;
        /// <summary>
        /// Re-entrancy guard shared by all value handlers: while true they return at once, so
        /// setting a partner control or reloading every control does not raise further edits and
        /// previews.
        /// </summary>
        private bool                        m_nDoBlockEvents;
        private xUCViewportControl          m_cViewportControl;

        /// <summary>
        /// Working copy that the controls edit; the caller's device stays untouched until OK.
        /// </summary>
        private ReshapeDevice               m_cReshapeDeviceLocal = new ReshapeDevice();
        /// <summary>
        /// Copy used only inside the background worker, so the downscaling of offsets and sizes
        /// never touches the working copy.
        /// </summary>
        private ReshapeDevice               m_cReshapeDevicePreview = new ReshapeDevice();

        /// <summary>
        /// One worker serves every preview build; it is disposed when the form has closed.
        /// </summary>
        private BackgroundWorker            m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// True from the start of a build until its completion handler runs; it gates both new
        /// builds and form closing.
        /// </summary>
        private volatile bool               m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Set when DrawPreview is called during a running build; any number of such calls collapse
        /// into one rebuild after completion.
        /// </summary>
        private volatile bool               m_nIsBackgroundWorkerRunPending;

        #endregion

        #region Construction

        /// <summary>
        /// Sets up the designer controls first, because InitializeFormContent configures their
        /// ranges and masks.
        /// </summary>
        public xformModifierReshape()
        {
            InitializeComponent();
            InitializeFormContent();
        }
        /// <summary>
        /// Configures combo items, control ranges, input masks and the worker with events blocked,
        /// so range changes that move a control's value do not reach the handlers.
        /// </summary>
        private void InitializeFormContent()
        {
            // The start-up cursor stays until the Shown handler resets it.
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

            // Setup form content
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // The combo index is cast directly to the shape enum in both directions, so
            // ShapeTypeList must be listed in enum value order.
            ComboBoxEditx.AddRange(comboBoxEditType, Modifier.Reshape.ShapeTypeList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditType);

            // The altitude slider holds whole numbers 0 to 100 while its spin box allows two
            // decimals over the same range.
            TrackBarControlx.MinimumMaximum(trackBarControlAltitude, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlAltitude);
            TrackBarControlx.TickFrequency(trackBarControlAltitude);

            SpinEditx.MinimumMaximum(spinEditAltitude, 0M, 100M);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditAltitude, 2);

            // These offset and size ranges are wide placeholders; the Load handler replaces them
            // with limits derived from the datamap dimensions.
            TrackBarControlx.MinimumMaximum(trackBarControlOffsetX, -1000000, 1000000);
            TrackBarControlx.LargeChange(trackBarControlOffsetX);
            TrackBarControlx.TickFrequency(trackBarControlOffsetX);

            SpinEditx.MinimumMaximum(spinEditOffsetX, -1000000M, 1000000M);
            SpinEditx.MaskNumericDecimal(spinEditOffsetX);

            TrackBarControlx.MinimumMaximum(trackBarControlOffsetY, -1000000, 1000000);
            TrackBarControlx.LargeChange(trackBarControlOffsetY);
            TrackBarControlx.TickFrequency(trackBarControlOffsetY);

            SpinEditx.MinimumMaximum(spinEditOffsetY, -1000000M, 1000000M);
            SpinEditx.MaskNumericDecimal(spinEditOffsetY);

            TrackBarControlx.MinimumMaximum(trackBarControlSize1, 1, 1000000);
            TrackBarControlx.LargeChange(trackBarControlSize1);
            TrackBarControlx.TickFrequency(trackBarControlSize1);

            SpinEditx.MinimumMaximum(spinEditSize1, 1M, 1000000M);
            SpinEditx.MaskNumericDecimal(spinEditSize1);

            TrackBarControlx.MinimumMaximum(trackBarControlSize2, 1, 1000000);
            TrackBarControlx.LargeChange(trackBarControlSize2);
            TrackBarControlx.TickFrequency(trackBarControlSize2);

            SpinEditx.MinimumMaximum(spinEditSize2, 1M, 1000000M);
            SpinEditx.MaskNumericDecimal(spinEditSize2);

            // Rotation slider stops at 359 while the spin box reaches 359.9, so a spin value like
            // 359.5 moves the slider to 359.
            TrackBarControlx.MinimumMaximum(trackBarControlRotation, 0, 359);
            TrackBarControlx.LargeChange(trackBarControlRotation);
            TrackBarControlx.TickFrequency(trackBarControlRotation);

            SpinEditx.MinimumMaximum(spinEditRotation, 0, 359.9M);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditRotation, 2);

            // Blur radius ranges 1 to 256 on both controls; it is not narrowed by the Load
            // handler.
            TrackBarControlx.MinimumMaximum(trackBarControlBlurRadius, 1, 256);
            TrackBarControlx.LargeChange(trackBarControlBlurRadius);
            TrackBarControlx.TickFrequency(trackBarControlBlurRadius);

            SpinEditx.MinimumMaximum(spinEditBlurRadius, 1M, 256M);
            SpinEditx.MaskNumericDecimal(spinEditBlurRadius);

            TrackBarControlx.MinimumMaximum(trackBarControlBlurStrength, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlBlurStrength);
            TrackBarControlx.TickFrequency(trackBarControlBlurStrength);

            SpinEditx.MinimumMaximum(spinEditBlurStrength, 0M, 100M);
            SpinEditx.MaskNumericDecimal(spinEditBlurStrength);

            // Setup background worker
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            // The completion handler is raised on the thread that called RunWorkerAsync, which
            // lets it re-enable buttons and restart a pending build directly.
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // Progress reporting is enabled so ProgressChanged can drive the progress bar;
            // cancellation is off, so a build always runs to its end.
            m_backgroundWorker.WorkerReportsProgress = true;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            // Events are unblocked only after every control is configured.
            m_nDoBlockEvents = false;
        }

        #endregion

        /// <summary>
        /// Write-only input; it must be set before the form loads, because the Load handler closes
        /// the form when it is still null.
        /// </summary>
        public ReshapeDevice dlgReshapeDevice
        {
            set { m_cReshapeDeviceSource = value; }
        }

        public xUCViewportControl dlgEditorViewportControl
        {
            set { m_cViewportControl = value; }
        }

        protected override bool SupportAdvancedTitlePainting
        {
            get { return false; }
        }

        /// <summary>
        /// Validates the source device, initialises the preview panel with its datamap, narrows
        /// control ranges to that datamap and loads the controls, all with events blocked.
        /// </summary>
        private void xformModifierReshape_Load(object sender, EventArgs e)
        { m_nDoBlockEvents = true;

            // With no device or an empty datamap there is nothing to edit or preview, so the
            // dialog closes before touching the preview control.
            if (m_cReshapeDeviceSource == null)
            { this.Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cReshapeDeviceSource.Datamap))
            { this.Close();
                return;
            }

            // Setup the main 3D preview window
            xucPreviewOpenGLMain.Initialize(m_cReshapeDeviceSource.Datamap);
            // The preview panel shows the original and modified datamaps side by side in
            // perspective, using the colour set chosen in the device.
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(false);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            xucPreviewOpenGLMain.SetThreadsCaption(m_cReshapeDeviceSource.SIMDCount, m_cReshapeDeviceSource.ThreadCount);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cReshapeDeviceSource.Datamap);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cReshapeDeviceSource.Colorset.Name, m_cReshapeDeviceSource.Colorset.IsAutoRange);

            // Set control ranges
            int                 nW = m_cReshapeDeviceSource.Datamap.Width;
            // Offsets may range from minus one datamap side to twice that side; with a width of
            // 512, Offset X spans -512 to 1024.
            int                 nL = m_cReshapeDeviceSource.Datamap.Length;

            TrackBarControlx.MinimumMaximum(trackBarControlOffsetX, -nW, nW * 2);
            TrackBarControlx.LargeChange(trackBarControlOffsetX);
            TrackBarControlx.TickFrequency(trackBarControlOffsetX);

            SpinEditx.MinimumMaximum(spinEditOffsetX, -nW, nW * 2);

            TrackBarControlx.MinimumMaximum(trackBarControlOffsetY, -nL, nL * 2);
            TrackBarControlx.LargeChange(trackBarControlOffsetY);
            TrackBarControlx.TickFrequency(trackBarControlOffsetY);

            SpinEditx.MinimumMaximum(spinEditOffsetY, -nL, nL * 2);

            // Size 1 is limited to the datamap width and Size 2 to its length, each with a minimum
            // of 1.
            TrackBarControlx.MinimumMaximum(trackBarControlSize1, 1, nW);
            TrackBarControlx.LargeChange(trackBarControlSize1);
            TrackBarControlx.TickFrequency(trackBarControlSize1);

            SpinEditx.MinimumMaximum(spinEditSize1, 1M, nW);

            TrackBarControlx.MinimumMaximum(trackBarControlSize2, 1, nL);
            TrackBarControlx.LargeChange(trackBarControlSize2);
            TrackBarControlx.TickFrequency(trackBarControlSize2);

            SpinEditx.MinimumMaximum(spinEditSize2, 1M, nL);

            // Setup form controls
            ResetForm();
            // The ranges above are set before the values are loaded so values from the source
            // device fall inside the narrowed limits.
            SetControlsToProperties();

            // The first preview build is started from the Shown handler, once the panel is
            // visible.
            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Starts the first preview build, focuses the 3D panel and restores the cursor set during
        /// construction.
        /// </summary>
        private void xformModifierReshape_Shown(object sender, EventArgs e)
        { DrawPreview();

            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();

            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// The worker still writes into the preview panel, so closing is cancelled while a build
        /// runs; OK, Cancel and the close box are also disabled during builds.
        /// </summary>
        private void xformModifierReshape_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy)
            { e.Cancel = true;
            }
        }
        /// <summary>
        /// The worker is no longer needed once the form is gone.
        /// </summary>
        private void xformModifierReshape_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_backgroundWorker.Dispose();
        }

        /// <summary>
        /// Reads every control into the working copy and copies it into the caller's device; events
        /// stay blocked because the form is closing.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {   Cursor.Current = Cursors.WaitCursor;
            m_nDoBlockEvents = true;

            // Spin boxes are read rather than sliders because they hold the fractional values for
            // altitude and rotation.
            GetPropertiesFromControls();
            // Copies the working copy into the caller's device, which is the only write to it in
            // this form.
            m_cReshapeDeviceSource.Copy(m_cReshapeDeviceLocal);

            Cursor.Current = Cursors.Default;
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Only the working copy is placed on the clipboard, so the controls need no reload.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        { m_nDoBlockEvents = true;

            m_cReshapeDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Paste, Reset and Default follow one pattern: change the working copy, reload all
        /// controls with events blocked, then start exactly one preview build.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        { m_nDoBlockEvents = true;

            m_cReshapeDeviceLocal.FromClipboard();
            // Without the blocked flag, each control set here would fire its handler and start its
            // own preview build.
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void simpleButtonReset_Click(object sender, EventArgs e)
        { m_nDoBlockEvents = true;

            // Reset discards all edits by copying the caller's device back into the working copy.
            ResetForm();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        { m_nDoBlockEvents = true;

            // Default replaces the working copy with the device's own defaults, not with the
            // caller's values.
            m_cReshapeDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        
        /// <summary>
        /// Type changes are written straight to the working copy and previewed; the combo has no
        /// partner control to update.
        /// </summary>
        private void comboBoxEditType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            { return;
            }
            m_nDoBlockEvents = true;

            // The selected index becomes the enum value unchanged, so index 2 selects the enum
            // member whose value is 2.
            m_cReshapeDeviceLocal.ShapeType = (Modifier.Reshape.EShapeType)comboBoxEditType.SelectedIndex;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Each slider handler writes its whole number into the working copy, mirrors it into the
        /// partner spin box and rebuilds the preview.
        /// </summary>
        private void trackBarControlAltitude_ValueChanged(object sender, EventArgs e)
        {   if (m_nDoBlockEvents)
            { return;
            }
            // The flag stops the spin box handler that setting its value raises from writing back
            // and rebuilding a second time.
            m_nDoBlockEvents = true;

            m_cReshapeDeviceLocal.Altitude = trackBarControlAltitude.Value;
            // Moving the slider replaces any fraction in the spin box; a spin value of 42.75
            // becomes 42 once the slider is moved to 42.
            spinEditAltitude.Value = trackBarControlAltitude.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Each spin box handler stores the full decimal where the device field is a float, and a
        /// truncated integer elsewhere.
        /// </summary>
        private void spinEditAltitude_ValueChanged(object sender, EventArgs e)
        { if (m_nDoBlockEvents)
            { return;
            }
            m_nDoBlockEvents = true;

            m_cReshapeDeviceLocal.Altitude = (float)spinEditAltitude.Value;
            // The slider receives the value truncated toward zero, so 42.75 shows as 42 while the
            // working copy keeps 42.75.
            trackBarControlAltitude.Value = (int)spinEditAltitude.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlOffsetX_ValueChanged(object sender, EventArgs e)
        {   if (m_nDoBlockEvents)
            { return;
            }
            m_nDoBlockEvents = true;

            m_cReshapeDeviceLocal.OffsetX = trackBarControlOffsetX.Value;
            spinEditOffsetX.Value = trackBarControlOffsetX.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void spinEditOffsetX_ValueChanged(object sender, EventArgs e)
        { if (m_nDoBlockEvents)
            { return;
            }
            m_nDoBlockEvents = true;

            // Offsets are integers in the device, so a fractional spin value is truncated before
            // it is stored.
            m_cReshapeDeviceLocal.OffsetX = (int)spinEditOffsetX.Value;
            trackBarControlOffsetX.Value = (int)spinEditOffsetX.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlOffsetY_ValueChanged(object sender, EventArgs e)
        {   if (m_nDoBlockEvents)
            { return;
            }
            m_nDoBlockEvents = true;

            m_cReshapeDeviceLocal.OffsetY = trackBarControlOffsetY.Value;
            spinEditOffsetY.Value = trackBarControlOffsetY.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void spinEditOffsetY_ValueChanged(object sender, EventArgs e)
        { if (m_nDoBlockEvents)
            { return;
            }
            m_nDoBlockEvents = true;

            m_cReshapeDeviceLocal.OffsetY = (int)spinEditOffsetY.Value;
            trackBarControlOffsetY.Value = (int)spinEditOffsetY.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Sizes follow the same slider and spin box pattern, bounded by the datamap sides set in
        /// the Load handler.
        /// </summary>
        private void trackBarControlSize1_ValueChanged(object sender, EventArgs e)
        {   if (m_nDoBlockEvents)
            { return;
            }
            m_nDoBlockEvents = true;

            m_cReshapeDeviceLocal.Size1 = trackBarControlSize1.Value;
            spinEditSize1.Value = trackBarControlSize1.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void spinEditSize1_ValueChanged(object sender, EventArgs e)
        { if (m_nDoBlockEvents)
            { return;
            }
            m_nDoBlockEvents = true;

            m_cReshapeDeviceLocal.Size1 = (int)spinEditSize1.Value;
            trackBarControlSize1.Value = (int)spinEditSize1.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlSize2_ValueChanged(object sender, EventArgs e)
        {   if (m_nDoBlockEvents)
            { return;
            }
            m_nDoBlockEvents = true;

            m_cReshapeDeviceLocal.Size2 = trackBarControlSize2.Value;
            spinEditSize2.Value = trackBarControlSize2.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void spinEditSize2_ValueChanged(object sender, EventArgs e)
        { if (m_nDoBlockEvents)
            { return;
            }
            m_nDoBlockEvents = true;

            m_cReshapeDeviceLocal.Size2 = (int)spinEditSize2.Value;
            trackBarControlSize2.Value = (int)spinEditSize2.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlRotation_ValueChanged(object sender, EventArgs e)
        {   if (m_nDoBlockEvents)
            { return;
            }
            m_nDoBlockEvents = true;

            m_cReshapeDeviceLocal.Angle = trackBarControlRotation.Value;
            spinEditRotation.Value = trackBarControlRotation.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Rotation is stored as a float, so spin values keep their decimals in the device while
        /// the slider shows the integer part.
        /// </summary>
        private void spinEditRotation_ValueChanged(object sender, EventArgs e)
        { if (m_nDoBlockEvents)
            { return;
            }
            m_nDoBlockEvents = true;

            m_cReshapeDeviceLocal.Angle = (float)spinEditRotation.Value;
            // A spin value of 359.9 puts the slider at 359, its upper limit.
            trackBarControlRotation.Value = (int)spinEditRotation.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Blur radius and blur strength are whole numbers in the device, so both directions store
        /// integers.
        /// </summary>
        private void trackBarControlBlurRadius_ValueChanged(object sender, EventArgs e)
        {   if (m_nDoBlockEvents)
            { return;
            }
            m_nDoBlockEvents = true;

            m_cReshapeDeviceLocal.BlurRadius = trackBarControlBlurRadius.Value;
            spinEditBlurRadius.Value = trackBarControlBlurRadius.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void spinEditBlurRadius_ValueChanged(object sender, EventArgs e)
        { if (m_nDoBlockEvents)
            { return;
            }
            m_nDoBlockEvents = true;

            m_cReshapeDeviceLocal.BlurRadius = (int)spinEditBlurRadius.Value;
            trackBarControlBlurRadius.Value = (int)spinEditBlurRadius.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Blur strength is not scaled for the preview, unlike blur radius.
        /// </summary>
        private void trackBarControlBlurStrength_ValueChanged(object sender, EventArgs e)
        {   if (m_nDoBlockEvents)
            { return;
            }
            m_nDoBlockEvents = true;

            m_cReshapeDeviceLocal.BlurStrength = trackBarControlBlurStrength.Value;
            spinEditBlurStrength.Value = trackBarControlBlurStrength.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void spinEditBlurStrength_ValueChanged(object sender, EventArgs e)
        { if (m_nDoBlockEvents)
            { return;
            }
            m_nDoBlockEvents = true;

            m_cReshapeDeviceLocal.BlurStrength = (int)spinEditBlurStrength.Value;
            trackBarControlBlurStrength.Value = (int)spinEditBlurStrength.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Each help handler shows a resource text in a popup at the current cursor position for
        /// the control that requested help.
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

        /// <summary>
        /// Copies the caller's device into the working copy; called on load and by the Reset
        /// button.
        /// </summary>
        private void ResetForm()
        {
            m_cReshapeDeviceLocal.Copy(m_cReshapeDeviceSource);
        }
        /// <summary>
        /// Pushes every working-copy value into both controls of its pair; callers block events
        /// first so no handler runs and no build starts per control.
        /// </summary>
        private void SetControlsToProperties()
        {
            // Float fields fill the slider with their truncated integer and the spin box with the
            // full value.
            comboBoxEditType.SelectedIndex      = (int)m_cReshapeDeviceLocal.ShapeType;
            trackBarControlAltitude.Value       = (int)m_cReshapeDeviceLocal.Altitude;
            spinEditAltitude.Value              = (decimal)m_cReshapeDeviceLocal.Altitude;
            trackBarControlOffsetX.Value        = m_cReshapeDeviceLocal.OffsetX;
            spinEditOffsetX.Value               = m_cReshapeDeviceLocal.OffsetX;
            trackBarControlOffsetY.Value        = m_cReshapeDeviceLocal.OffsetY;
            spinEditOffsetY.Value               = m_cReshapeDeviceLocal.OffsetY;
            trackBarControlSize1.Value          = m_cReshapeDeviceLocal.Size1;
            spinEditSize1.Value                 = m_cReshapeDeviceLocal.Size1;
            trackBarControlSize2.Value          = m_cReshapeDeviceLocal.Size2;
            spinEditSize2.Value                 = m_cReshapeDeviceLocal.Size2;
            trackBarControlRotation.Value       = (int)m_cReshapeDeviceLocal.Angle;
            spinEditRotation.Value              = (decimal)m_cReshapeDeviceLocal.Angle;
            trackBarControlBlurRadius.Value     = m_cReshapeDeviceLocal.BlurRadius;
            spinEditBlurRadius.Value            = m_cReshapeDeviceLocal.BlurRadius;
            trackBarControlBlurStrength.Value   = m_cReshapeDeviceLocal.BlurStrength;
            spinEditBlurStrength.Value          = m_cReshapeDeviceLocal.BlurStrength;
        }
        /// <summary>
        /// Reads spin boxes only, since they are kept in step with their sliders and carry the
        /// decimals for altitude and rotation.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            m_cReshapeDeviceLocal.ShapeType     = (Modifier.Reshape.EShapeType)comboBoxEditType.SelectedIndex;
            m_cReshapeDeviceLocal.Altitude      = (float)spinEditAltitude.Value;
            m_cReshapeDeviceLocal.OffsetX       = (int)spinEditOffsetX.Value;
            m_cReshapeDeviceLocal.OffsetY       = (int)spinEditOffsetY.Value;
            m_cReshapeDeviceLocal.Size1         = (int)spinEditSize1.Value;
            m_cReshapeDeviceLocal.Size2         = (int)spinEditSize2.Value;
            m_cReshapeDeviceLocal.Angle         = (float)spinEditRotation.Value;
            m_cReshapeDeviceLocal.BlurRadius    = (int)spinEditBlurRadius.Value;
            m_cReshapeDeviceLocal.BlurStrength  = (int)spinEditBlurStrength.Value;
        }

        /// <summary>
        /// Apply the modifier to the modified datamap and update preview graphic
        /// </summary>
        private void DrawPreview()
        {   if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
            { return;
            }
            // When the preview panel is not valid, the request returns without being queued as
            // pending.
            if (!m_nIsBackgroundWorkerBusy)
            {
                // OK, Cancel and the close box stay disabled until the completion handler, so the
                // dialog cannot close mid-build.
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);

                xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                // The busy flag is set before the worker starts so a second edit arriving during
                // the build is turned into a pending request.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
                // RunWorkerAsync starts thread execution with Event backgroundWorker_DoWork(), progress and completion will be reported with Events backgroundWorker_ProgressChanged() and backgroundWorker_RunWorkerCompleted()
            }
            else
            { m_nIsBackgroundWorkerRunPending = true;
            }
        }
        /// <summary>
        /// Runs on a worker thread: locks the preview panel, resets its modified datamap to the
        /// original, runs a scaled copy of the device on it and renders the result.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // If the panel lock cannot be taken, the build is skipped and the completion handler
            // sees a false result and does not refresh the 3D view.
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
            {
                // Copy to original data to modified buffer and hand over to modifier to manipulate data buffer
                if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
                {   // Downscale
                    // Working on a separate copy keeps the scaled values out of the working copy
                    // that OK later saves.
                    m_cReshapeDevicePreview.Copy(m_cReshapeDeviceLocal);
                    // Scale factor from full datamap to preview datamap, taken from widths only; a
                    // 4096 source shown in a 1024 preview gives 4.0.
                    float           rScaleMain2Preview = (float)m_cReshapeDeviceSource.Datamap.Width / (float)xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width;
                    // With a factor of 4.0, Offset X 200 becomes 50; Offset Y is divided by the
                    // same width-based factor.
                    m_cReshapeDevicePreview.OffsetX = (int)(m_cReshapeDevicePreview.OffsetX / rScaleMain2Preview);
                    m_cReshapeDevicePreview.OffsetY = (int)(m_cReshapeDevicePreview.OffsetY / rScaleMain2Preview);
                    m_cReshapeDevicePreview.Size1 = (int)(m_cReshapeDevicePreview.Size1 / rScaleMain2Preview);
                    m_cReshapeDevicePreview.Size2 = (int)(m_cReshapeDevicePreview.Size2 / rScaleMain2Preview);
                    // Integer casts truncate toward zero, so a blur radius of 10 at a factor of
                    // 4.0 becomes 2; altitude, angle and blur strength are left unscaled.
                    m_cReshapeDevicePreview.BlurRadius = (int)(m_cReshapeDevicePreview.BlurRadius / rScaleMain2Preview);
                    // Execute
                    m_cReshapeDevicePreview.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
                }

                // Unlocks whether or not the copy succeeded, so the panel never stays locked after
                // a build.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

                // Rendering runs after the unlock and still on the worker thread.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

                // The result is true whenever the lock was taken, even when copying the original
                // datamap failed.
                e.Result = true;
            }
            else
            { e.Result = false;
            }
        }
        /// <summary>
        /// Moves the progress bar to the reported percentage; it is reset to zero when the build
        /// completes.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarControlBuild.Position = e.ProgressPercentage;
        }
        /// <summary>
        /// Runs on the UI thread after each build: refreshes the 3D view on success, shows timings,
        /// re-enables closing, and starts one more build if edits arrived meanwhile.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked first because reading Result after the worker threw an exception
            // raises that exception again; the short-circuit avoids it.
            if (e.Error == null && (bool)e.Result)
            { xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }

            // Build time is reported from the preview device and turned into an estimate for the
            // full-size datamap from the ratio of the two datamap sizes.
            int     nTimeElapsed = m_cReshapeDevicePreview.ExecuteTime;
            // The preview run time is scaled by the ratio of full and preview datamap sizes to
            // estimate the time for the full datamap.
            int     nTimeEstimated = DateTimex.EstimatedMilliseconds(m_cReshapeDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nTimeElapsed);
            xucPreviewOpenGLMain.SetTimeToBuild(nTimeElapsed);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nTimeEstimated);
            xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

            // Buttons are re-enabled even when a pending build follows, and that build disables
            // them again at once.
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);

            // Clears the bar so the next build starts from zero.
            progressBarControlBuild.Position = 0;

            // Cleared before the pending check so the DrawPreview call below starts a new build
            // instead of queuing itself again.
            m_nIsBackgroundWorkerBusy = false;
            // One rebuild covers every edit made during the last build, because the pending flag
            // only records that a change happened.
            if (m_nIsBackgroundWorkerRunPending)
            { m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }
    }
}
