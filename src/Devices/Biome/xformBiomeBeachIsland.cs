/*
 * Runs a modal dialog that edits a working copy of a beach-island biome device, previews the
 * result in an OpenGL panel, and writes the copy back to the caller's device only when OK is
 * pressed. Load checks the source device, copies it into the local device, fills the controls from
 * it, prepares its buffers and sizes a texture bitmap capped at 16384 pixels per side. Each
 * trackbar and spin edit pair writes one local device setting and mirrors the other control, with
 * a shared blocking flag stopping the echo. DrawPreview runs the device on a BackgroundWorker.
 * DoWork fills the bitmap, and RunWorkerCompleted hands it to the panel, re-enables the controls
 * and starts at most one queued rebuild.
 */
#pragma warning disable CS1591
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.GDIDrawing;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Splatmap;
using Bitmapx = QUAMERA.HMES.GDIDrawing.Bitmapx;

namespace QUAMERA.HMES.Devices.Biome
{
    using Common = QUAMERA.HMES.Splatmap.Common;
	/// <summary>
	/// Must be given a device through dlgBeachIslandDevice before it is shown; otherwise Load
	/// closes it at once.
	/// </summary>
	internal class xformBiomeBeachIsland : DevExpress.XtraEditors.XtraForm
	{
		#region Members

		/// <summary>
		/// The caller's device. It is read by ResetForm and written only by the OK handler, so
		/// Cancel or a failed Load leaves it unchanged.
		/// </summary>
		private BeachIslandDevice m_cBeachIslandDeviceSource = null;
		/// <summary>
		/// The working copy that every control writes to and that the background build reads. It
		/// starts as a plain new instance and takes the source's settings in ResetForm.
		/// </summary>
		private BeachIslandDevice m_cBeachIslandDeviceLocal = new BeachIslandDevice();
		/// <summary>
		/// Raises DoWork on a pool thread and ProgressChanged and RunWorkerCompleted on the UI
		/// thread. It is disposed in FormClosed.
		/// </summary>
		private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
		/// <summary>
		/// Set only by the Build button, so the completion handler can return focus to Build after
		/// the build re-enables it. A build started with F5 leaves the focus alone.
		/// </summary>
		private bool m_nBuildWithBuildButton;
		/// <summary>
		/// Guard against re-entry. A handler sets it before writing the paired control, so the
		/// ValueChanged that write raises returns at once instead of writing the device again and
		/// bouncing between the two controls. Bulk updates such as Paste, Reset and Default hold it
		/// for the whole refresh.
		/// </summary>
		private bool m_nDoBlockEvents;

		/// <summary>
		/// True from just before RunWorkerAsync until the end of RunWorkerCompleted. While it is
		/// set, FormClosing refuses to close and DrawPreview queues a request instead of starting a
		/// build.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerBusy;
		/// <summary>
		/// One queued rebuild, not a count: several DrawPreview calls during a build collapse into
		/// a single rerun when the build finishes.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerRunPending;

		/// <summary>
		/// Target of DoWork's image conversion, later passed to the preview panel. Load sets its
		/// size from the capped datamap dimensions, and FormClosed disposes it.
		/// </summary>
		private Bitmap m_bitmapTexture = null;
        private xUCViewportControl m_cViewportControl = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControlSteepSlope;
        private DevExpress.XtraEditors.LabelControl labelControlFlatSlope;
        private DevExpress.XtraEditors.LabelControl labelControlBeachFalloff;
        private DevExpress.XtraEditors.LabelControl labelControlBeachAltitude;
        private DevExpress.XtraEditors.LabelControl labelControlSplatBlendMode;
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBuild;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
        private DevExpress.XtraEditors.GroupControl groupControlParameters;
        private DevExpress.XtraEditors.SpinEdit spinEditSteepSlope;
        private DevExpress.XtraEditors.SpinEdit spinEditFlatSlope;
        private DevExpress.XtraEditors.SpinEdit spinEditBeachFalloff;
        private DevExpress.XtraEditors.SpinEdit spinEditBeachAltitude;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSteepSlope;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSplatBlendMode;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFlatSlope;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlBeachFalloff;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlBeachAltitude;
        private DevExpress.XtraEditors.GroupControl groupControlRed;
        private DevExpress.XtraEditors.GroupControl groupControlFile;
        private DevExpress.XtraEditors.LabelControl labelControlFileFilespec;
        private DevExpress.XtraEditors.ButtonEdit buttonEditFilespec;
        private DevExpress.XtraEditors.GroupControl groupControlGreen;
        private DevExpress.XtraEditors.SpinEdit spinEditFlatFalloff;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFlatFalloff;
        private DevExpress.XtraEditors.LabelControl labelControlFlatFalloff;
        private DevExpress.XtraEditors.GroupControl groupControlAlpha;
        private DevExpress.XtraEditors.SpinEdit spinEditSteepFalloff;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSteepFalloff;
        private DevExpress.XtraEditors.LabelControl labelControlSteepFalloff;
        private DevExpress.XtraEditors.LabelControl labelControlBuildState;
        private DevExpress.XtraEditors.GroupControl groupControlBlue;
        private DevExpress.XtraEditors.SpinEdit spinEditFlowmapContrast;
        private DevExpress.XtraEditors.LabelControl labelControlFlowmapIterations;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFlowmapContrast;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFlowmapIterations;
        private DevExpress.XtraEditors.LabelControl labelControlFlowmapContrast;
        private DevExpress.XtraEditors.SpinEdit spinEditFlowmapIterations;
        private DevExpress.XtraEditors.CheckEdit checkEditDoSave16bit;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSplatRGBAMode;
        private DevExpress.XtraEditors.LabelControl labelControlSplatRGBAMode;

        #endregion


        #region Constructor

        /// <summary>
        /// Designer layout has to run first, because InitializeFormContent sets ranges, lists and
        /// handlers on the controls it creates.
        /// </summary>
        public xformBiomeBeachIsland()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        #endregion


        #region Form

        /// <summary>
        /// Sets up the controls once, at construction. Values are not loaded here; Load does that
        /// after the caller has supplied the device.
        /// </summary>
        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;

            // Blocks the value handlers while ranges and lists are set, so any ValueChanged raised
            // in the process cannot write into the still-default local device.
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            XtraFormx.SetKeyPreview(this);

            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // The handlers cast SelectedIndex straight to the enum, so the order of this list must
            // match the enum's values: item 0 is enum value 0, and so on.
            ComboBoxEditx.AddRange(comboBoxEditSplatBlendMode, Common.SplatBlendModeListRGBX);
            ComboBoxEditx.DisableTextEditor(comboBoxEditSplatBlendMode);

            // The same index-to-enum rule holds for the RGBA mode list and Common.ESplatRGBAMode.
            ComboBoxEditx.AddRange(comboBoxEditSplatRGBAMode, Common.SplatRGBAModeList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditSplatRGBAMode);


            // Each setting gets a trackbar and a spin edit with the same range, so a value copied
            // from one control always fits the other. The spin edit accepts fractions, while the
            // trackbar gets them truncated by an int cast: a spin value of 42.7 puts 42 on the
            // trackbar and 42.7 in the device.
            TrackBarControlx.MinimumMaximum(trackBarControlBeachAltitude, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlBeachAltitude);
            TrackBarControlx.TickFrequency(trackBarControlBeachAltitude);
            SpinEditx.MinimumMaximum(spinEditBeachAltitude, 0.0M, 100.0M);
            SpinEditx.FiringModeDefault(spinEditBeachAltitude);
            SpinEditx.MaskNumericDecimal(spinEditBeachAltitude);

            TrackBarControlx.MinimumMaximum(trackBarControlBeachFalloff, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlBeachFalloff);
            TrackBarControlx.TickFrequency(trackBarControlBeachFalloff);
            SpinEditx.MinimumMaximum(spinEditBeachFalloff, 0.0M, 100.0M);
            SpinEditx.FiringModeDefault(spinEditBeachFalloff);
            SpinEditx.MaskNumericDecimal(spinEditBeachFalloff);

            // Steep slope uses degrees from 0 to 90. The controls show the value inverted against
            // the stored one, as the handlers below show.
            TrackBarControlx.MinimumMaximum(trackBarControlSteepSlope, 0, 90);
            TrackBarControlx.LargeChange(trackBarControlSteepSlope);
            TrackBarControlx.TickFrequency(trackBarControlSteepSlope);
            SpinEditx.MinimumMaximum(spinEditSteepSlope, 0.0M, 90.0M);
            SpinEditx.FiringModeDefault(spinEditSteepSlope);
            SpinEditx.MaskNumericDecimal(spinEditSteepSlope);

            TrackBarControlx.MinimumMaximum(trackBarControlSteepFalloff, 0, 90);
            TrackBarControlx.LargeChange(trackBarControlSteepFalloff);
            TrackBarControlx.TickFrequency(trackBarControlSteepFalloff);
            SpinEditx.MinimumMaximum(spinEditSteepFalloff, 0.0M, 90.0M);
            SpinEditx.FiringModeDefault(spinEditSteepFalloff);
            SpinEditx.MaskNumericDecimal(spinEditSteepFalloff);

            TrackBarControlx.MinimumMaximum(trackBarControlFlowmapIterations, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlFlowmapIterations);
            TrackBarControlx.TickFrequency(trackBarControlFlowmapIterations);
            SpinEditx.MinimumMaximum(spinEditFlowmapIterations, 0.0M, 100.0M);
            SpinEditx.FiringModeDefault(spinEditFlowmapIterations);
            SpinEditx.MaskNumericDecimal(spinEditFlowmapIterations);

            // Flowmap contrast is the only signed range, from -100 to 100. Its handlers store the
            // value as an int.
            TrackBarControlx.MinimumMaximum(trackBarControlFlowmapContrast, -100, 100);
            TrackBarControlx.LargeChange(trackBarControlFlowmapContrast);
            TrackBarControlx.TickFrequency(trackBarControlFlowmapContrast);
            SpinEditx.MinimumMaximum(spinEditFlowmapContrast, -100.0M, 100.0M);
            SpinEditx.FiringModeDefault(spinEditFlowmapContrast);
            SpinEditx.MaskNumericDecimal(spinEditFlowmapContrast);

            TrackBarControlx.MinimumMaximum(trackBarControlFlatSlope, 0, 90);
            TrackBarControlx.LargeChange(trackBarControlFlatSlope);
            TrackBarControlx.TickFrequency(trackBarControlFlatSlope);
            SpinEditx.MinimumMaximum(spinEditFlatSlope, 0.0M, 90.0M);
            SpinEditx.FiringModeDefault(spinEditFlatSlope);
            SpinEditx.MaskNumericDecimal(spinEditFlatSlope);

            TrackBarControlx.MinimumMaximum(trackBarControlFlatFalloff, 0, 90);
            TrackBarControlx.LargeChange(trackBarControlFlatFalloff);
            TrackBarControlx.TickFrequency(trackBarControlFlatFalloff);
            SpinEditx.MinimumMaximum(spinEditFlatFalloff, 0.0M, 90.0M);
            SpinEditx.FiringModeDefault(spinEditFlatFalloff);
            SpinEditx.MaskNumericDecimal(spinEditFlatFalloff);

            // Button index 0 is the single editor button the designer adds to this edit; it opens
            // the save dialog.
            ButtonEditx.ButtonToolTip(buttonEditFilespec, 0, global::QUAMERA.HMES.Properties.Resources.z_Tooltip_FileBrowse);
            ButtonEditx.SetMaxLengthToPathNameMaximum(buttonEditFilespec);

            // Both flags start cleared, so the first DrawPreview starts a build immediately.
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            m_backgroundWorker.WorkerReportsProgress = true;
            // Cancellation is off, so a build always runs to its end; closing waits for it through
            // FormClosing.
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Write-only. It must be set before the form loads. The form keeps the reference rather
        /// than a copy and writes to it only on OK.
        /// </summary>
        public BeachIslandDevice dlgBeachIslandDevice
        {
            set
            {
                m_cBeachIslandDeviceSource = value;
            }
        }
        /// <summary>
        /// Write-only. Stores the viewport control supplied by the caller.
        /// </summary>
        public xUCViewportControl dlgEditorViewportControl
        {
            set
            {
                m_cViewportControl = value;
            }
        }

        /// <summary>
        /// Runs after the caller has set the properties. It validates the source, sets up the
        /// preview, copies settings into the local device and allocates buffers. On each early exit
        /// the form closes without touching the source device.
        /// </summary>
        private void xformBiomeBeachIsland_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;

            // The three checks close the form if the device is missing, has no colorset, or has an
            // empty datamap; every later call here relies on all three being present.
            if (m_cBeachIslandDeviceSource == null) { Close(); return; }
            if (m_cBeachIslandDeviceSource.Colorset == null) { Close(); return; }
            if (Datamap.IsNullOrEmpty(m_cBeachIslandDeviceSource.Datamap)) { Close(); return; }

            // The preview is built on the source's datamap. The build later reads the local
            // device's datamap, which holds whatever Copy placed there.
            xucPreviewOpenGLMain.Initialize(m_cBeachIslandDeviceSource.Datamap);
            xucPreviewOpenGLMain.DoShowToolStripColorsetButton(false);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(false);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);

            // The caption reports the source device's SIMD and thread counts.
            xucPreviewOpenGLMain.SetThreadsCaption(m_cBeachIslandDeviceSource.SIMDCount, m_cBeachIslandDeviceSource.ThreadCount);

            xucPreviewOpenGLMain.PreviewOpenGLPanel.DoSupportLocalTexture = true;
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(
                QUAMERA.HMES.WinForms.Preview.PreviewOpenGLPanel.EPanelMode.OriginalOnly,
                QUAMERA.HMES.WinForms.Preview.PreviewOpenGLPanel.EViewMode.Perspective,
                m_cBeachIslandDeviceSource.Datamap);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(QUAMERA.HMES.Material.Colorset.EName.Single, true);

            // ResetForm copies the source into the local device before SetControlsToProperties
            // reads it. Because events are still blocked, filling the controls does not write back
            // into the device.
            ResetForm();
            SetControlsToProperties();

            // Prepare is called after the copy, so it works from the copied settings and datamap.
            // If it fails the form closes, and the user sees the message about the weightmap and
            // splatmap buffers.
            if (!m_cBeachIslandDeviceLocal.Prepare())
            {
                MessageBoxx.Exclamation("Unable to allocate weightmap and splatmap buffers");
                Close();
                return;
            }

            int nWidth = 0;
            int nLength = 0;
            // Asks for dimensions no larger than 16384 on each side. DoWork uses the same limit to
            // decide whether the biome image must be resampled to fit this bitmap.
            Dimensions.GetSmallerDimensions(m_cBeachIslandDeviceLocal.Datamap.Width, m_cBeachIslandDeviceLocal.Datamap.Length, 16384, 16384, ref nWidth, ref nLength);
            m_bitmapTexture = new Bitmap(nWidth, nLength, PixelFormat.Format32bppArgb);

            // Events are unblocked only on this success path.
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Restores the cursor set to AppStarting during construction and Load.
        /// </summary>
        private void xformBiomeBeachIsland_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Refuses any close request while a build runs, including calls to Close from code, so the
        /// bitmap and worker are never disposed while DoWork is still using them.
        /// </summary>
        private void xformBiomeBeachIsland_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy) { e.Cancel = true; }
        }

        /// <summary>
        /// Runs only once no build is active, because FormClosing cancels while one is. The bitmap
        /// and worker are released here, not in Dispose.
        /// </summary>
        private void xformBiomeBeachIsland_FormClosed(object sender, FormClosedEventArgs e)
        {
            Bitmapx.Dispose(ref m_bitmapTexture);
            m_backgroundWorker.Dispose();
        }

        /// <summary>
        /// F5 still reaches the form while the buttons are disabled, because key preview is
        /// enabled. Pressed during a build, it queues a rerun through DrawPreview.
        /// </summary>
        private void xformBiomeBeachIsland_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5) { DrawPreview(); e.Handled = true; }
        }

        #endregion


        #region Controls

        /// <summary>
        /// Copies every local setting into the caller's device. Cancel has no Click handler here,
        /// so cancelling skips this step and the caller's device stays as it was.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            m_cBeachIslandDeviceSource.Copy(m_cBeachIslandDeviceLocal);

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The flag is set before DrawPreview, which may only queue the request; the completion
        /// handler clears it later.
        /// </summary>
        private void simpleButtonBuild_Click(object sender, EventArgs e)
        {
            m_nBuildWithBuildButton = true;
            DrawPreview();
        }

        /// <summary>
        /// Copies the local settings, including edits not yet built or accepted, not the caller's
        /// device.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cBeachIslandDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // The pasted values go into the device first, and the controls are then refreshed from
            // it. The blocking flag stops that refresh from writing back through the handlers.
            m_cBeachIslandDeviceLocal.FromClipboard();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Throws away all edits by copying the caller's device over the local one again.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Replaces the local settings with the device's defaults; the caller's device is not
            // changed until OK.
            m_cBeachIslandDeviceLocal.Default();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }


        private void comboBoxEditSplatBlendMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            // Relies on the list order set up in InitializeFormContent: index 2 becomes enum value
            // 2.
            m_cBeachIslandDeviceLocal.SplatBlendMode = (Common.ESplatBlendMode)comboBoxEditSplatBlendMode.SelectedIndex;

            m_nDoBlockEvents = false;
        }

        private void comboBoxEditSplatRGBAMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cBeachIslandDeviceLocal.SplatRGBAMode = (Common.ESplatRGBAMode)comboBoxEditSplatRGBAMode.SelectedIndex;

            m_nDoBlockEvents = false;
        }


        /// <summary>
        /// The pattern shared by every trackbar and spin edit pair: skip if blocked, block, write
        /// the device, mirror the other control, unblock. Without the block, the mirrored write
        /// would call the partner handler and write the device a second time.
        /// </summary>
        private void trackBarControlBeachAltitude_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cBeachIslandDeviceLocal.BeachAltitude = trackBarControlBeachAltitude.Value;
            spinEditBeachAltitude.Value = trackBarControlBeachAltitude.Value;

            m_nDoBlockEvents = false;
        }

        private void spinEditBeachAltitude_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            // The device keeps the spin edit's full fractional value; only the trackbar copy below
            // is truncated.
            m_cBeachIslandDeviceLocal.BeachAltitude = (float)spinEditBeachAltitude.Value;
            trackBarControlBeachAltitude.Value = (int)spinEditBeachAltitude.Value;

            m_nDoBlockEvents = false;
        }

        private void trackBarControlBeachFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cBeachIslandDeviceLocal.BeachFalloff = trackBarControlBeachFalloff.Value;
            spinEditBeachFalloff.Value = trackBarControlBeachFalloff.Value;

            m_nDoBlockEvents = false;
        }

        private void spinEditBeachFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cBeachIslandDeviceLocal.BeachFalloff = (float)spinEditBeachFalloff.Value;
            trackBarControlBeachFalloff.Value = (int)spinEditBeachFalloff.Value;

            m_nDoBlockEvents = false;
        }

        private void trackBarControlSteepSlope_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            // The device stores 90 minus the control value. With the trackbar at 30, SteepSlope
            // becomes 60; SetControlsToProperties subtracts from 90 again and shows 30.
            m_cBeachIslandDeviceLocal.SteepSlope = 90.0f - trackBarControlSteepSlope.Value;
            spinEditSteepSlope.Value = trackBarControlSteepSlope.Value;

            m_nDoBlockEvents = false;
        }

        private void spinEditSteepSlope_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            // Same inversion as the trackbar handler, applied to the fractional spin value: 12.5
            // on the control stores 77.5.
            m_cBeachIslandDeviceLocal.SteepSlope = 90.0f - (float)spinEditSteepSlope.Value;
            trackBarControlSteepSlope.Value = (int)spinEditSteepSlope.Value;

            m_nDoBlockEvents = false;
        }

        private void trackBarControlSteepFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cBeachIslandDeviceLocal.SteepFalloff = trackBarControlSteepFalloff.Value;
            spinEditSteepFalloff.Value = trackBarControlSteepFalloff.Value;

            m_nDoBlockEvents = false;
        }

        private void spinEditSteepFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cBeachIslandDeviceLocal.SteepFalloff = (float)spinEditSteepFalloff.Value;
            trackBarControlSteepFalloff.Value = (int)spinEditSteepFalloff.Value;

            m_nDoBlockEvents = false;
        }

        private void trackBarControlFlowmapIterations_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cBeachIslandDeviceLocal.FlowmapIterations = trackBarControlFlowmapIterations.Value;
            spinEditFlowmapIterations.Value = trackBarControlFlowmapIterations.Value;

            m_nDoBlockEvents = false;
        }

        private void spinEditFlowmapIterations_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            // Iterations are whole numbers in the device, so a spin value of 12.9 is stored as 12
            // and the trackbar shows 12.
            m_cBeachIslandDeviceLocal.FlowmapIterations = (int)spinEditFlowmapIterations.Value;
            trackBarControlFlowmapIterations.Value = (int)spinEditFlowmapIterations.Value;

            m_nDoBlockEvents = false;
        }

        private void trackBarControlFlowmapContrast_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cBeachIslandDeviceLocal.FlowmapContrast = trackBarControlFlowmapContrast.Value;
            spinEditFlowmapContrast.Value = trackBarControlFlowmapContrast.Value;

            m_nDoBlockEvents = false;
        }

        private void spinEditFlowmapContrast_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            // Contrast is also truncated to an int before storing; -40.6 becomes -40, since the
            // cast rounds toward zero.
            m_cBeachIslandDeviceLocal.FlowmapContrast = (int)spinEditFlowmapContrast.Value;
            trackBarControlFlowmapContrast.Value = (int)spinEditFlowmapContrast.Value;

            m_nDoBlockEvents = false;
        }

        private void trackBarControlFlatSlope_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cBeachIslandDeviceLocal.FlatSlope = trackBarControlFlatSlope.Value;
            spinEditFlatSlope.Value = trackBarControlFlatSlope.Value;

            m_nDoBlockEvents = false;
        }

        private void spinEditFlatSlope_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cBeachIslandDeviceLocal.FlatSlope = (float)spinEditFlatSlope.Value;
            trackBarControlFlatSlope.Value = (int)spinEditFlatSlope.Value;

            m_nDoBlockEvents = false;
        }

        private void trackBarControlFlatFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cBeachIslandDeviceLocal.FlatFalloff = trackBarControlFlatFalloff.Value;
            spinEditFlatFalloff.Value = trackBarControlFlatFalloff.Value;

            m_nDoBlockEvents = false;
        }

        private void spinEditFlatFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cBeachIslandDeviceLocal.FlatFalloff = (float)spinEditFlatFalloff.Value;
            trackBarControlFlatFalloff.Value = (int)spinEditFlatFalloff.Value;

            m_nDoBlockEvents = false;
        }


        private void buttonEditFilespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The result is written into the edit's text, which raises EditValueChanged and so
            // stores the path in the local device.
            buttonEditFilespec.Text = FileDialogx.GetImageSaveFilespec("Save Weightmaps and Splatmap", FileFilter.FilterBigImageSave, null);
        }

        private void buttonEditFilespec_EditValueChanged(object sender, EventArgs e)
        {
            // This handler does not check the blocking flag. When SetControlsToProperties sets the
            // text, the same value is simply written back to the device.
            m_cBeachIslandDeviceLocal.Filespec = this.buttonEditFilespec.Text;
        }

        private void checkEditDoSave16bit_CheckedChanged(object sender, EventArgs e)
        {
            // Also unguarded. Filling the controls writes back the value just read from the
            // device.
            m_cBeachIslandDeviceLocal.DoSave16bit = this.checkEditDoSave16bit.Checked;
        }


        /// <summary>
        /// Each HelpRequested handler shows a resource string as a popup at the cursor for its
        /// control. Paired trackbars and spin edits share one string.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void simpleButtonBuild_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonBuild, Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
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


        private void comboBoxEditSplatBlendMode_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSplatBlendMode, Resources.zFormBiome_ContextHelp_SplatBlendMode, Cursor.Position);
        }

        private void trackBarControlBeachAltitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlBeachAltitude, Resources.zFormBiome_ContextHelp_BeachAltitude, Cursor.Position);
        }

        private void spinEditBeachAltitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditBeachAltitude, Resources.zFormBiome_ContextHelp_BeachAltitude, Cursor.Position);
        }

        private void trackBarControlBeachFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlBeachFalloff, Resources.zFormBiome_ContextHelp_BeachFalloff, Cursor.Position);
        }

        private void spinEditBeachFalloff_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditBeachFalloff, Resources.zFormBiome_ContextHelp_BeachFalloff, Cursor.Position);
        }

        private void trackBarControlSteepSlope_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSteepSlope, Resources.zFormBiome_ContextHelp_SteepSlope, Cursor.Position);
        }

        private void spinEditSteepSlope_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSteepSlope, Resources.zFormBiome_ContextHelp_SteepSlope, Cursor.Position);
        }

        private void trackBarControlSteepFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSteepFalloff, Resources.zFormBiome_ContextHelp_SteepFalloff, Cursor.Position);
        }

        private void spinEditSteepFalloff_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSteepFalloff, Resources.zFormBiome_ContextHelp_SteepFalloff, Cursor.Position);
        }

        private void trackBarControlFlowmapIterations_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlFlowmapIterations, Resources.zFormBiome_ContextHelp_FlowmapIterations, Cursor.Position);
        }

        private void spinEditFlowmapIterations_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditFlowmapIterations, Resources.zFormBiome_ContextHelp_FlowmapIterations, Cursor.Position);
        }

        private void trackBarControlFlowmapContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlFlowmapContrast, Resources.zFormBiome_ContextHelp_FlowmapContrast, Cursor.Position);
        }

        private void spinEditFlowmapContrast_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditFlowmapContrast, Resources.zFormBiome_ContextHelp_FlowmapContrast, Cursor.Position);
        }

        private void trackBarControlFlatSlope_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlFlatSlope, Resources.zFormBiome_ContextHelp_FlatSlope, Cursor.Position);
        }

        private void spinEditFlatSlope_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditFlatSlope, Resources.zFormBiome_ContextHelp_FlatSlope, Cursor.Position);
        }

        private void trackBarControlFlatFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlFlatFalloff, Resources.zFormBiome_ContextHelp_FlatFalloff, Cursor.Position);
        }

        private void spinEditFlatFalloff_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditFlatFalloff, Resources.zFormBiome_ContextHelp_FlatFalloff, Cursor.Position);
        }

        private void buttonEditFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditFilespec, Resources.zFormBiome_ContextHelp_Filespec, Cursor.Position);
        }

        #endregion


        #region Methods

        /// <summary>
        /// Overwrites every local setting with the caller's device. It is called from Load before
        /// Prepare and from the Reset button.
        /// </summary>
        private void ResetForm()
        {
            m_cBeachIslandDeviceLocal.Copy(m_cBeachIslandDeviceSource);
        }

        /// <summary>
        /// Pushes the local device's values into all controls. Every caller holds the blocking
        /// flag, so the writes do not feed back through the value handlers. Trackbars receive
        /// int-truncated values and spin edits the exact ones.
        /// </summary>
        private void SetControlsToProperties()
        {
            comboBoxEditSplatBlendMode.SelectedIndex = (int)m_cBeachIslandDeviceLocal.SplatBlendMode;
            comboBoxEditSplatRGBAMode.SelectedIndex = (int)m_cBeachIslandDeviceLocal.SplatRGBAMode;

            trackBarControlBeachAltitude.Value = (int)m_cBeachIslandDeviceLocal.BeachAltitude;
            spinEditBeachAltitude.Value = (decimal)m_cBeachIslandDeviceLocal.BeachAltitude;
            trackBarControlBeachFalloff.Value = (int)m_cBeachIslandDeviceLocal.BeachFalloff;
            spinEditBeachFalloff.Value = (decimal)m_cBeachIslandDeviceLocal.BeachFalloff;

            // Reverses the inversion in the steep slope handlers: a stored SteepSlope of 60 shows
            // 30 on both controls.
            trackBarControlSteepSlope.Value = (int)(90.0f - m_cBeachIslandDeviceLocal.SteepSlope);
            spinEditSteepSlope.Value = (decimal)(90.0f - m_cBeachIslandDeviceLocal.SteepSlope);
            trackBarControlSteepFalloff.Value = (int)m_cBeachIslandDeviceLocal.SteepFalloff;
            spinEditSteepFalloff.Value = (decimal)m_cBeachIslandDeviceLocal.SteepFalloff;

            trackBarControlFlowmapIterations.Value = m_cBeachIslandDeviceLocal.FlowmapIterations;
            spinEditFlowmapIterations.Value = m_cBeachIslandDeviceLocal.FlowmapIterations;
            trackBarControlFlowmapContrast.Value = m_cBeachIslandDeviceLocal.FlowmapContrast;
            spinEditFlowmapContrast.Value = m_cBeachIslandDeviceLocal.FlowmapContrast;

            trackBarControlFlatSlope.Value = (int)m_cBeachIslandDeviceLocal.FlatSlope;
            spinEditFlatSlope.Value = (decimal)m_cBeachIslandDeviceLocal.FlatSlope;
            trackBarControlFlatFalloff.Value = (int)m_cBeachIslandDeviceLocal.FlatFalloff;
            spinEditFlatFalloff.Value = (decimal)m_cBeachIslandDeviceLocal.FlatFalloff;

            // Setting the text raises EditValueChanged, which writes the same path back to the
            // device.
            buttonEditFilespec.Text = m_cBeachIslandDeviceLocal.Filespec;
            checkEditDoSave16bit.Checked = m_cBeachIslandDeviceLocal.DoSave16bit;
        }


        /// <summary>
        /// Starts a build, or queues one if a build is running. It is called from Build, F5 and the
        /// completion handler's rerun.
        /// </summary>
        private void DrawPreview()
        {
            // If the preview panel is not valid the request is dropped silently and nothing is
            // queued.
            if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid) { return; }

            // Only the UI thread calls this method and changes the busy flag, so checking and then
            // setting it cannot start two builds at once.
            if (!m_nIsBackgroundWorkerBusy)
            {
                // OK, Cancel, Build, the editing controls and the caption close button stay
                // disabled for the whole build, so the form cannot be accepted, edited or closed
                // while the shared device and bitmap are still being written. RunWorkerCompleted
                // turns them back on.
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                simpleButtonBuild.Enabled = false;
                SetEditControlsEnabled(false);
                FormCloseButton.Enable(this, false);

                // Shows the building caption and an estimate in the preview header until the
                // completion handler reports the real time.
                xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                // The flag is set before RunWorkerAsync so that an F5 during the build finds it
                // set and queues a request.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // A repeat request only sets the flag; RunWorkerCompleted turns it into one new
                // build after the current one.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }


		/// <summary>
		/// Runs on a pool thread. It reads the local device and writes the shared bitmap; the
		/// disabled controls and the blocked close keep both stable until RunWorkerCompleted.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
            // The worker is passed in so the device can report its own progress, which
            // ProgressChanged shows on the progress bar.
            m_cBeachIslandDeviceLocal.Execute(m_cBeachIslandDeviceLocal.Datamap, m_backgroundWorker);

            // The last progress step sets the bar to 100 and puts the label "Texture" under it
            // while the bitmap is filled.
            BackgroundWorkerx.ReportProgress(m_backgroundWorker, 100, "Texture");

            // The texture is capped at 16384 on each side, matching the bitmap allocated in Load.
            // A larger biome image is first resampled to the size of that bitmap, so
            // ImageToBitmapRGBY always writes into a bitmap of the same size as its source. For
            // example, a 20000 x 8000 map takes this branch.
            if (m_cBeachIslandDeviceLocal.Datamap.Width > 16384 || m_cBeachIslandDeviceLocal.Datamap.Length > 16384)
            {
                // The temporary image takes the bitmap's capped size, so the resample shrinks the
                // biome image to exactly the bitmap's dimensions.
                var cBeachIslandBiomeResampled = new QUAMERA.HMES.Imagemap.Image();
                cBeachIslandBiomeResampled.Allocate(m_bitmapTexture.Width, m_bitmapTexture.Height);
                QUAMERA.HMES.Imagemap.Common.Resample(m_cBeachIslandDeviceLocal.GetBiomeClass.Image, cBeachIslandBiomeResampled);
                QUAMERA.HMES.Imagemap.Bitmapx.ImageToBitmapRGBY(cBeachIslandBiomeResampled, m_bitmapTexture);
            }
            else
            {
                QUAMERA.HMES.Imagemap.Bitmapx.ImageToBitmapRGBY(m_cBeachIslandDeviceLocal.GetBiomeClass.Image, m_bitmapTexture);
            }

            // Called from the worker thread, before the completion handler sets the new texture.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

            // Set only when every step above has finished; any exception leaves Result unset and
            // shows up as e.Error instead.
            e.Result = true;
		}

		/// <summary>
		/// Runs on the UI thread. Every progress report has to pass a string or null as its user
		/// state, because any other type fails the cast below.
		/// </summary>
		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
            progressBarControlBuild.Position = e.ProgressPercentage;

            if (e.UserState != null)
            {
                var strUserState = (string)e.UserState;
                labelControlBuildState.Text = strUserState;
            }
		}

		/// <summary>
		/// Runs on the UI thread after every build, successful or not. It always re-enables the
		/// controls and clears the busy flag, so the form never stays locked after a failed build.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If DoWork threw, e.Result is not read, so the controls are still re-enabled below.
            if (e.Error == null && (bool)e.Result)
            {
                // The bitmap is shown and the 3D view refreshed only after success; after an error
                // the previous texture stays.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.SetLocalTexture(m_bitmapTexture);
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
                // The status label is cleared only on success; after an error it keeps the last
                // progress text.
                labelControlBuildState.Text = "";
            }

            // The build time is read from the device and shown whether or not the build succeeded.
            var nBuildMilliseconds = m_cBeachIslandDeviceLocal.ExecuteTime;

            xucPreviewOpenGLMain.SetTimeToBuild(nBuildMilliseconds);

            // Reverses every disable done in DrawPreview, including the caption close button.
            simpleButtonOK.Enabled = true;
			simpleButtonCancel.Enabled = true;
            simpleButtonBuild.Enabled = true;
            SetEditControlsEnabled(true);
            FormCloseButton.Enable(this, true);

            progressBarControlBuild.Position = 0;

            // Focus returns to Build only for builds started from it, after the button has been
            // re-enabled.
            if (m_nBuildWithBuildButton) { m_nBuildWithBuildButton = false; simpleButtonBuild.Focus(); }

            // The busy flag must be cleared before the queued request is handled. Otherwise
            // DrawPreview would see it still set and queue again, and nothing would ever start
            // that build.
            m_nIsBackgroundWorkerBusy = false;
            if (m_nIsBackgroundWorkerRunPending) { m_nIsBackgroundWorkerRunPending = false; DrawPreview(); }
        }

        /// <summary>
        /// Enables or disables the editing buttons and the parameter groups together. Copy is not
        /// in the list, so it stays usable during a build; it only reads the local device.
        /// </summary>
        private void SetEditControlsEnabled(bool enabled)
        {
            simpleButtonPaste.Enabled = enabled;
            simpleButtonReset.Enabled = enabled;
            simpleButtonDefault.Enabled = enabled;
            groupControlParameters.Enabled = enabled;
            groupControlRed.Enabled = enabled;
            groupControlGreen.Enabled = enabled;
            groupControlBlue.Enabled = enabled;
            groupControlAlpha.Enabled = enabled;
            groupControlFile.Enabled = enabled;
        }

        protected override bool SupportAdvancedTitlePainting { get { return false; } }


        #endregion


        #region Designer

        /// <summary>
        /// Disposes the designer's component container only; FormClosed releases the bitmap and
        /// worker.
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
        /// Creates and lays out the controls and wires each handler in this form to its control
        /// event. Renaming a handler needs a matching change here. Cancel has no Click handler
        /// wired, and the 16-bit check box has no help handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlSplatBlendMode = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSteepSlope = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFlatSlope = new DevExpress.XtraEditors.LabelControl();
            this.labelControlBeachFalloff = new DevExpress.XtraEditors.LabelControl();
            this.labelControlBeachAltitude = new DevExpress.XtraEditors.LabelControl();
            this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonBuild = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.groupControlParameters = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditSplatRGBAMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlSplatRGBAMode = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditSplatBlendMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditSteepSlope = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditFlatSlope = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditBeachFalloff = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditBeachAltitude = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlSteepSlope = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlFlatSlope = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlBeachFalloff = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlBeachAltitude = new DevExpress.XtraEditors.TrackBarControl();
            this.groupControlRed = new DevExpress.XtraEditors.GroupControl();
            this.groupControlFile = new DevExpress.XtraEditors.GroupControl();
            this.checkEditDoSave16bit = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlFileFilespec = new DevExpress.XtraEditors.LabelControl();
            this.groupControlGreen = new DevExpress.XtraEditors.GroupControl();
            this.spinEditSteepFalloff = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlSteepFalloff = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlSteepFalloff = new DevExpress.XtraEditors.LabelControl();
            this.spinEditFlatFalloff = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlFlatFalloff = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlFlatFalloff = new DevExpress.XtraEditors.LabelControl();
            this.groupControlAlpha = new DevExpress.XtraEditors.GroupControl();
            this.labelControlBuildState = new DevExpress.XtraEditors.LabelControl();
            this.groupControlBlue = new DevExpress.XtraEditors.GroupControl();
            this.spinEditFlowmapContrast = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlFlowmapIterations = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlFlowmapContrast = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlFlowmapIterations = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlFlowmapContrast = new DevExpress.XtraEditors.LabelControl();
            this.spinEditFlowmapIterations = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).BeginInit();
            this.groupControlParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSplatRGBAMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSplatBlendMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSteepSlope.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlatSlope.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBeachFalloff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBeachAltitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepSlope)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepSlope.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatSlope)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatSlope.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachFalloff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachFalloff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachAltitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachAltitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRed)).BeginInit();
            this.groupControlRed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).BeginInit();
            this.groupControlFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDoSave16bit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlGreen)).BeginInit();
            this.groupControlGreen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSteepFalloff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepFalloff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepFalloff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlatFalloff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatFalloff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatFalloff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlAlpha)).BeginInit();
            this.groupControlAlpha.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlBlue)).BeginInit();
            this.groupControlBlue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlowmapContrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowmapContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowmapContrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowmapIterations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowmapIterations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlowmapIterations.Properties)).BeginInit();
            this.SuspendLayout();

            this.labelControlSplatBlendMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSplatBlendMode.Location = new System.Drawing.Point(11, 32);
            this.labelControlSplatBlendMode.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlSplatBlendMode.Name = "labelControlSplatBlendMode";
            this.labelControlSplatBlendMode.Size = new System.Drawing.Size(65, 15);
            this.labelControlSplatBlendMode.TabIndex = 0;
            this.labelControlSplatBlendMode.Text = "Blend mode:";

            this.labelControlSteepSlope.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSteepSlope.Location = new System.Drawing.Point(11, 32);
            this.labelControlSteepSlope.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlSteepSlope.Name = "labelControlSteepSlope";
            this.labelControlSteepSlope.Size = new System.Drawing.Size(65, 15);
            this.labelControlSteepSlope.TabIndex = 0;
            this.labelControlSteepSlope.Text = "Slope:";

            this.labelControlFlatSlope.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFlatSlope.Location = new System.Drawing.Point(11, 32);
            this.labelControlFlatSlope.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlFlatSlope.Name = "labelControlFlatSlope";
            this.labelControlFlatSlope.Size = new System.Drawing.Size(65, 15);
            this.labelControlFlatSlope.TabIndex = 0;
            this.labelControlFlatSlope.Text = "Slope:";

            this.labelControlBeachFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBeachFalloff.Location = new System.Drawing.Point(11, 59);
            this.labelControlBeachFalloff.Name = "labelControlBeachFalloff";
            this.labelControlBeachFalloff.Size = new System.Drawing.Size(65, 15);
            this.labelControlBeachFalloff.TabIndex = 3;
            this.labelControlBeachFalloff.Text = "Falloff:";

            this.labelControlBeachAltitude.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBeachAltitude.Location = new System.Drawing.Point(11, 32);
            this.labelControlBeachAltitude.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlBeachAltitude.Name = "labelControlBeachAltitude";
            this.labelControlBeachAltitude.Size = new System.Drawing.Size(65, 15);
            this.labelControlBeachAltitude.TabIndex = 0;
            this.labelControlBeachAltitude.Text = "Altitude:";

            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 9;

            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 265);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 8;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);

            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 236);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 7;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);

            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 195);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 6;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);

            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 166);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 5;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);

            this.simpleButtonBuild.Location = new System.Drawing.Point(1285, 91);
            this.simpleButtonBuild.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
            this.simpleButtonBuild.Name = "simpleButtonBuild";
            this.simpleButtonBuild.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonBuild.TabIndex = 2;
            this.simpleButtonBuild.Text = "Build";
            this.simpleButtonBuild.Click += new System.EventHandler(this.simpleButtonBuild_Click);
            this.simpleButtonBuild.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonBuild_HelpRequested);

            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);

            this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);

            this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 120);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 3;

            this.groupControlParameters.Controls.Add(this.comboBoxEditSplatRGBAMode);
            this.groupControlParameters.Controls.Add(this.labelControlSplatRGBAMode);
            this.groupControlParameters.Controls.Add(this.comboBoxEditSplatBlendMode);
            this.groupControlParameters.Controls.Add(this.labelControlSplatBlendMode);
            this.groupControlParameters.Location = new System.Drawing.Point(820, 18);
            this.groupControlParameters.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.groupControlParameters.Name = "groupControlParameters";
            this.groupControlParameters.Size = new System.Drawing.Size(450, 85);
            this.groupControlParameters.TabIndex = 10;
            this.groupControlParameters.Text = "Parameters";

            this.comboBoxEditSplatRGBAMode.Location = new System.Drawing.Point(82, 56);
            this.comboBoxEditSplatRGBAMode.Name = "comboBoxEditSplatRGBAMode";
            this.comboBoxEditSplatRGBAMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSplatRGBAMode.Size = new System.Drawing.Size(200, 20);
            this.comboBoxEditSplatRGBAMode.TabIndex = 3;
            this.comboBoxEditSplatRGBAMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSplatRGBAMode_SelectedIndexChanged);

            this.labelControlSplatRGBAMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSplatRGBAMode.Location = new System.Drawing.Point(11, 58);
            this.labelControlSplatRGBAMode.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlSplatRGBAMode.Name = "labelControlSplatRGBAMode";
            this.labelControlSplatRGBAMode.Size = new System.Drawing.Size(65, 15);
            this.labelControlSplatRGBAMode.TabIndex = 2;
            this.labelControlSplatRGBAMode.Text = "RGBA mode:";

            this.comboBoxEditSplatBlendMode.Location = new System.Drawing.Point(82, 30);
            this.comboBoxEditSplatBlendMode.Name = "comboBoxEditSplatBlendMode";
            this.comboBoxEditSplatBlendMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSplatBlendMode.Size = new System.Drawing.Size(200, 20);
            this.comboBoxEditSplatBlendMode.TabIndex = 1;
            this.comboBoxEditSplatBlendMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSplatBlendMode_SelectedIndexChanged);
            this.comboBoxEditSplatBlendMode.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSplatBlendMode_HelpRequested);

            this.spinEditSteepSlope.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditSteepSlope.Location = new System.Drawing.Point(370, 30);
            this.spinEditSteepSlope.Name = "spinEditSteepSlope";
            this.spinEditSteepSlope.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSteepSlope.Size = new System.Drawing.Size(69, 20);
            this.spinEditSteepSlope.TabIndex = 2;
            this.spinEditSteepSlope.ValueChanged += new System.EventHandler(this.spinEditSteepSlope_ValueChanged);
            this.spinEditSteepSlope.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSteepSlope_HelpRequested);

            this.spinEditFlatSlope.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditFlatSlope.Location = new System.Drawing.Point(370, 30);
            this.spinEditFlatSlope.Name = "spinEditFlatSlope";
            this.spinEditFlatSlope.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFlatSlope.Size = new System.Drawing.Size(69, 20);
            this.spinEditFlatSlope.TabIndex = 2;
            this.spinEditFlatSlope.ValueChanged += new System.EventHandler(this.spinEditFlatSlope_ValueChanged);
            this.spinEditFlatSlope.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFlatSlope_HelpRequested);

            this.spinEditBeachFalloff.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditBeachFalloff.Location = new System.Drawing.Point(370, 57);
            this.spinEditBeachFalloff.Name = "spinEditBeachFalloff";
            this.spinEditBeachFalloff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBeachFalloff.Size = new System.Drawing.Size(69, 20);
            this.spinEditBeachFalloff.TabIndex = 5;
            this.spinEditBeachFalloff.ValueChanged += new System.EventHandler(this.spinEditBeachFalloff_ValueChanged);
            this.spinEditBeachFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBeachFalloff_HelpRequested);

            this.spinEditBeachAltitude.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditBeachAltitude.Location = new System.Drawing.Point(370, 30);
            this.spinEditBeachAltitude.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditBeachAltitude.Name = "spinEditBeachAltitude";
            this.spinEditBeachAltitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBeachAltitude.Size = new System.Drawing.Size(69, 20);
            this.spinEditBeachAltitude.TabIndex = 2;
            this.spinEditBeachAltitude.ValueChanged += new System.EventHandler(this.spinEditBeachAltitude_ValueChanged);
            this.spinEditBeachAltitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBeachAltitude_HelpRequested);

            this.trackBarControlSteepSlope.EditValue = null;
            this.trackBarControlSteepSlope.Location = new System.Drawing.Point(82, 27);
            this.trackBarControlSteepSlope.Name = "trackBarControlSteepSlope";
            this.trackBarControlSteepSlope.Properties.AutoSize = false;
            this.trackBarControlSteepSlope.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSteepSlope.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSteepSlope.Size = new System.Drawing.Size(282, 23);
            this.trackBarControlSteepSlope.TabIndex = 1;
            this.trackBarControlSteepSlope.ValueChanged += new System.EventHandler(this.trackBarControlSteepSlope_ValueChanged);
            this.trackBarControlSteepSlope.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSteepSlope_HelpRequested);

            this.trackBarControlFlatSlope.EditValue = null;
            this.trackBarControlFlatSlope.Location = new System.Drawing.Point(82, 29);
            this.trackBarControlFlatSlope.Name = "trackBarControlFlatSlope";
            this.trackBarControlFlatSlope.Properties.AutoSize = false;
            this.trackBarControlFlatSlope.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFlatSlope.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFlatSlope.Size = new System.Drawing.Size(282, 23);
            this.trackBarControlFlatSlope.TabIndex = 1;
            this.trackBarControlFlatSlope.ValueChanged += new System.EventHandler(this.trackBarControlFlatSlope_ValueChanged);
            this.trackBarControlFlatSlope.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlFlatSlope_HelpRequested);

            this.trackBarControlBeachFalloff.EditValue = null;
            this.trackBarControlBeachFalloff.Location = new System.Drawing.Point(82, 56);
            this.trackBarControlBeachFalloff.Name = "trackBarControlBeachFalloff";
            this.trackBarControlBeachFalloff.Properties.AutoSize = false;
            this.trackBarControlBeachFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBeachFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBeachFalloff.Size = new System.Drawing.Size(282, 23);
            this.trackBarControlBeachFalloff.TabIndex = 4;
            this.trackBarControlBeachFalloff.ValueChanged += new System.EventHandler(this.trackBarControlBeachFalloff_ValueChanged);
            this.trackBarControlBeachFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBeachFalloff_HelpRequested);

            this.trackBarControlBeachAltitude.EditValue = null;
            this.trackBarControlBeachAltitude.Location = new System.Drawing.Point(82, 27);
            this.trackBarControlBeachAltitude.Name = "trackBarControlBeachAltitude";
            this.trackBarControlBeachAltitude.Properties.AutoSize = false;
            this.trackBarControlBeachAltitude.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBeachAltitude.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBeachAltitude.Size = new System.Drawing.Size(282, 23);
            this.trackBarControlBeachAltitude.TabIndex = 1;
            this.trackBarControlBeachAltitude.ValueChanged += new System.EventHandler(this.trackBarControlBeachAltitude_ValueChanged);
            this.trackBarControlBeachAltitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBeachAltitude_HelpRequested);

            this.groupControlRed.Controls.Add(this.labelControlBeachAltitude);
            this.groupControlRed.Controls.Add(this.spinEditBeachFalloff);
            this.groupControlRed.Controls.Add(this.trackBarControlBeachAltitude);
            this.groupControlRed.Controls.Add(this.spinEditBeachAltitude);
            this.groupControlRed.Controls.Add(this.trackBarControlBeachFalloff);
            this.groupControlRed.Controls.Add(this.labelControlBeachFalloff);
            this.groupControlRed.Location = new System.Drawing.Point(820, 109);
            this.groupControlRed.Name = "groupControlRed";
            this.groupControlRed.Size = new System.Drawing.Size(450, 90);
            this.groupControlRed.TabIndex = 11;
            this.groupControlRed.Text = "Red - Beach";

            this.groupControlFile.Controls.Add(this.checkEditDoSave16bit);
            this.groupControlFile.Controls.Add(this.buttonEditFilespec);
            this.groupControlFile.Controls.Add(this.labelControlFileFilespec);
            this.groupControlFile.Location = new System.Drawing.Point(820, 493);
            this.groupControlFile.Name = "groupControlFile";
            this.groupControlFile.Size = new System.Drawing.Size(450, 85);
            this.groupControlFile.TabIndex = 15;
            this.groupControlFile.Text = "File Parameters";

            this.checkEditDoSave16bit.Location = new System.Drawing.Point(104, 57);
            this.checkEditDoSave16bit.Name = "checkEditDoSave16bit";
            this.checkEditDoSave16bit.Properties.Caption = "Save weightmaps as 16-bit (PNG and TIF only)";
            this.checkEditDoSave16bit.Size = new System.Drawing.Size(335, 20);
            this.checkEditDoSave16bit.TabIndex = 2;
            this.checkEditDoSave16bit.CheckedChanged += new System.EventHandler(this.checkEditDoSave16bit_CheckedChanged);

            this.buttonEditFilespec.Location = new System.Drawing.Point(104, 30);
            this.buttonEditFilespec.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.buttonEditFilespec.Name = "buttonEditFilespec";
            this.buttonEditFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditFilespec.Size = new System.Drawing.Size(335, 20);
            this.buttonEditFilespec.TabIndex = 1;
            this.buttonEditFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFilespec_ButtonClick);
            this.buttonEditFilespec.EditValueChanged += new System.EventHandler(this.buttonEditFilespec_EditValueChanged);
            this.buttonEditFilespec.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditFilespec_HelpRequested);

            this.labelControlFileFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFileFilespec.Location = new System.Drawing.Point(11, 32);
            this.labelControlFileFilespec.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlFileFilespec.Name = "labelControlFileFilespec";
            this.labelControlFileFilespec.Size = new System.Drawing.Size(87, 15);
            this.labelControlFileFilespec.TabIndex = 0;
            this.labelControlFileFilespec.Text = "Base filespec:";

            this.groupControlGreen.Controls.Add(this.spinEditSteepFalloff);
            this.groupControlGreen.Controls.Add(this.labelControlSteepSlope);
            this.groupControlGreen.Controls.Add(this.trackBarControlSteepFalloff);
            this.groupControlGreen.Controls.Add(this.trackBarControlSteepSlope);
            this.groupControlGreen.Controls.Add(this.labelControlSteepFalloff);
            this.groupControlGreen.Controls.Add(this.spinEditSteepSlope);
            this.groupControlGreen.Location = new System.Drawing.Point(820, 205);
            this.groupControlGreen.Name = "groupControlGreen";
            this.groupControlGreen.Size = new System.Drawing.Size(450, 90);
            this.groupControlGreen.TabIndex = 12;
            this.groupControlGreen.Text = "Green - Steep Terrain";

            this.spinEditSteepFalloff.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditSteepFalloff.Location = new System.Drawing.Point(370, 57);
            this.spinEditSteepFalloff.Name = "spinEditSteepFalloff";
            this.spinEditSteepFalloff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSteepFalloff.Size = new System.Drawing.Size(69, 20);
            this.spinEditSteepFalloff.TabIndex = 5;
            this.spinEditSteepFalloff.ValueChanged += new System.EventHandler(this.spinEditSteepFalloff_ValueChanged);
            this.spinEditSteepFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSteepFalloff_HelpRequested);

            this.trackBarControlSteepFalloff.EditValue = null;
            this.trackBarControlSteepFalloff.Location = new System.Drawing.Point(82, 56);
            this.trackBarControlSteepFalloff.Name = "trackBarControlSteepFalloff";
            this.trackBarControlSteepFalloff.Properties.AutoSize = false;
            this.trackBarControlSteepFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSteepFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSteepFalloff.Size = new System.Drawing.Size(282, 23);
            this.trackBarControlSteepFalloff.TabIndex = 4;
            this.trackBarControlSteepFalloff.ValueChanged += new System.EventHandler(this.trackBarControlSteepFalloff_ValueChanged);
            this.trackBarControlSteepFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSteepFalloff_HelpRequested);

            this.labelControlSteepFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSteepFalloff.Location = new System.Drawing.Point(11, 59);
            this.labelControlSteepFalloff.Name = "labelControlSteepFalloff";
            this.labelControlSteepFalloff.Size = new System.Drawing.Size(65, 15);
            this.labelControlSteepFalloff.TabIndex = 3;
            this.labelControlSteepFalloff.Text = "Falloff:";

            this.spinEditFlatFalloff.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditFlatFalloff.Location = new System.Drawing.Point(370, 59);
            this.spinEditFlatFalloff.Name = "spinEditFlatFalloff";
            this.spinEditFlatFalloff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFlatFalloff.Size = new System.Drawing.Size(69, 20);
            this.spinEditFlatFalloff.TabIndex = 5;
            this.spinEditFlatFalloff.ValueChanged += new System.EventHandler(this.spinEditFlatFalloff_ValueChanged);
            this.spinEditFlatFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFlatFalloff_HelpRequested);

            this.trackBarControlFlatFalloff.EditValue = null;
            this.trackBarControlFlatFalloff.Location = new System.Drawing.Point(82, 58);
            this.trackBarControlFlatFalloff.Name = "trackBarControlFlatFalloff";
            this.trackBarControlFlatFalloff.Properties.AutoSize = false;
            this.trackBarControlFlatFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFlatFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFlatFalloff.Size = new System.Drawing.Size(282, 23);
            this.trackBarControlFlatFalloff.TabIndex = 4;
            this.trackBarControlFlatFalloff.ValueChanged += new System.EventHandler(this.trackBarControlFlatFalloff_ValueChanged);
            this.trackBarControlFlatFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlFlatFalloff_HelpRequested);

            this.labelControlFlatFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFlatFalloff.Location = new System.Drawing.Point(11, 61);
            this.labelControlFlatFalloff.Name = "labelControlFlatFalloff";
            this.labelControlFlatFalloff.Size = new System.Drawing.Size(65, 15);
            this.labelControlFlatFalloff.TabIndex = 3;
            this.labelControlFlatFalloff.Text = "Falloff:";

            this.groupControlAlpha.Controls.Add(this.spinEditFlatFalloff);
            this.groupControlAlpha.Controls.Add(this.labelControlFlatSlope);
            this.groupControlAlpha.Controls.Add(this.trackBarControlFlatSlope);
            this.groupControlAlpha.Controls.Add(this.trackBarControlFlatFalloff);
            this.groupControlAlpha.Controls.Add(this.spinEditFlatSlope);
            this.groupControlAlpha.Controls.Add(this.labelControlFlatFalloff);
            this.groupControlAlpha.Location = new System.Drawing.Point(820, 397);
            this.groupControlAlpha.Name = "groupControlAlpha";
            this.groupControlAlpha.Size = new System.Drawing.Size(450, 90);
            this.groupControlAlpha.TabIndex = 14;
            this.groupControlAlpha.Text = "Alpha - Flat Terrain";

            this.labelControlBuildState.Appearance.Options.UseTextOptions = true;
            this.labelControlBuildState.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlBuildState.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBuildState.Location = new System.Drawing.Point(1285, 139);
            this.labelControlBuildState.Name = "labelControlBuildState";
            this.labelControlBuildState.Size = new System.Drawing.Size(75, 15);
            this.labelControlBuildState.TabIndex = 4;

            this.groupControlBlue.Controls.Add(this.spinEditFlowmapContrast);
            this.groupControlBlue.Controls.Add(this.labelControlFlowmapIterations);
            this.groupControlBlue.Controls.Add(this.trackBarControlFlowmapContrast);
            this.groupControlBlue.Controls.Add(this.trackBarControlFlowmapIterations);
            this.groupControlBlue.Controls.Add(this.labelControlFlowmapContrast);
            this.groupControlBlue.Controls.Add(this.spinEditFlowmapIterations);
            this.groupControlBlue.Location = new System.Drawing.Point(820, 301);
            this.groupControlBlue.Name = "groupControlBlue";
            this.groupControlBlue.Size = new System.Drawing.Size(450, 90);
            this.groupControlBlue.TabIndex = 13;
            this.groupControlBlue.Text = "Blue - Water Flowmap";

            this.spinEditFlowmapContrast.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditFlowmapContrast.Location = new System.Drawing.Point(370, 57);
            this.spinEditFlowmapContrast.Name = "spinEditFlowmapContrast";
            this.spinEditFlowmapContrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFlowmapContrast.Size = new System.Drawing.Size(69, 20);
            this.spinEditFlowmapContrast.TabIndex = 5;
            this.spinEditFlowmapContrast.ValueChanged += new System.EventHandler(this.spinEditFlowmapContrast_ValueChanged);
            this.spinEditFlowmapContrast.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFlowmapContrast_HelpRequested);

            this.labelControlFlowmapIterations.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFlowmapIterations.Location = new System.Drawing.Point(11, 32);
            this.labelControlFlowmapIterations.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlFlowmapIterations.Name = "labelControlFlowmapIterations";
            this.labelControlFlowmapIterations.Size = new System.Drawing.Size(65, 15);
            this.labelControlFlowmapIterations.TabIndex = 0;
            this.labelControlFlowmapIterations.Text = "Iterations:";

            this.trackBarControlFlowmapContrast.EditValue = null;
            this.trackBarControlFlowmapContrast.Location = new System.Drawing.Point(82, 56);
            this.trackBarControlFlowmapContrast.Name = "trackBarControlFlowmapContrast";
            this.trackBarControlFlowmapContrast.Properties.AutoSize = false;
            this.trackBarControlFlowmapContrast.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFlowmapContrast.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFlowmapContrast.Size = new System.Drawing.Size(282, 23);
            this.trackBarControlFlowmapContrast.TabIndex = 4;
            this.trackBarControlFlowmapContrast.ValueChanged += new System.EventHandler(this.trackBarControlFlowmapContrast_ValueChanged);
            this.trackBarControlFlowmapContrast.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlFlowmapContrast_HelpRequested);

            this.trackBarControlFlowmapIterations.EditValue = null;
            this.trackBarControlFlowmapIterations.Location = new System.Drawing.Point(82, 27);
            this.trackBarControlFlowmapIterations.Name = "trackBarControlFlowmapIterations";
            this.trackBarControlFlowmapIterations.Properties.AutoSize = false;
            this.trackBarControlFlowmapIterations.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFlowmapIterations.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFlowmapIterations.Size = new System.Drawing.Size(282, 23);
            this.trackBarControlFlowmapIterations.TabIndex = 1;
            this.trackBarControlFlowmapIterations.ValueChanged += new System.EventHandler(this.trackBarControlFlowmapIterations_ValueChanged);
            this.trackBarControlFlowmapIterations.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlFlowmapIterations_HelpRequested);

            this.labelControlFlowmapContrast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFlowmapContrast.Location = new System.Drawing.Point(11, 59);
            this.labelControlFlowmapContrast.Name = "labelControlFlowmapContrast";
            this.labelControlFlowmapContrast.Size = new System.Drawing.Size(65, 15);
            this.labelControlFlowmapContrast.TabIndex = 3;
            this.labelControlFlowmapContrast.Text = "Contrast:";

            this.spinEditFlowmapIterations.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditFlowmapIterations.Location = new System.Drawing.Point(370, 30);
            this.spinEditFlowmapIterations.Name = "spinEditFlowmapIterations";
            this.spinEditFlowmapIterations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFlowmapIterations.Size = new System.Drawing.Size(69, 20);
            this.spinEditFlowmapIterations.TabIndex = 2;
            this.spinEditFlowmapIterations.ValueChanged += new System.EventHandler(this.spinEditFlowmapIterations_ValueChanged);
            this.spinEditFlowmapIterations.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFlowmapIterations_HelpRequested);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.groupControlBlue);
            this.Controls.Add(this.labelControlBuildState);
            this.Controls.Add(this.groupControlAlpha);
            this.Controls.Add(this.groupControlGreen);
            this.Controls.Add(this.groupControlFile);
            this.Controls.Add(this.groupControlRed);
            this.Controls.Add(this.groupControlParameters);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonBuild);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.HelpButton = true;
            this.Name = "xformBiomeBeachIsland";
            this.Text = "Beach Island";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformBiomeBeachIsland_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformBiomeBeachIsland_FormClosed);
            this.Load += new System.EventHandler(this.xformBiomeBeachIsland_Load);
            this.Shown += new System.EventHandler(this.xformBiomeBeachIsland_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformBiomeBeachIsland_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).EndInit();
            this.groupControlParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSplatRGBAMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSplatBlendMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSteepSlope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlatSlope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBeachFalloff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBeachAltitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepSlope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepSlope)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatSlope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatSlope)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachFalloff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachFalloff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachAltitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachAltitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRed)).EndInit();
            this.groupControlRed.ResumeLayout(false);
            this.groupControlRed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).EndInit();
            this.groupControlFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDoSave16bit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlGreen)).EndInit();
            this.groupControlGreen.ResumeLayout(false);
            this.groupControlGreen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSteepFalloff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepFalloff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepFalloff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlatFalloff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatFalloff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatFalloff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlAlpha)).EndInit();
            this.groupControlAlpha.ResumeLayout(false);
            this.groupControlAlpha.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlBlue)).EndInit();
            this.groupControlBlue.ResumeLayout(false);
            this.groupControlBlue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlowmapContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowmapContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowmapContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowmapIterations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowmapIterations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlowmapIterations.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
