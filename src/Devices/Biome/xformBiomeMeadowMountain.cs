/*
 * A dialog that edits the settings of a MeadowMountainDevice and previews the result on a 3D
 * terrain view before the settings are committed. The caller passes the device in through
 * dlgMeadowMountainDevice, and Load copies it into a private local device. Every slider, spin box,
 * combo and file field then writes only to that local copy, so Cancel leaves the caller's device
 * as it was and OK copies the local device back. Builds run on a BackgroundWorker, which executes
 * the local device, turns its biome image into a bitmap and gives it to the preview panel when the
 * run completes. m_nDoBlockEvents stops the control handlers from feeding each other, and the busy
 * and pending flags allow one build at a time with at most one queued rerun.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.Devices.Biome
{
    /// <summary>
    /// Expected call order: create the form, set dlgMeadowMountainDevice (and, if needed,
    /// dlgEditorViewportControl), then show it. Load refuses to run without a usable source device
    /// and closes the form at once.
    /// </summary>
    internal class xformBiomeMeadowMountain : XtraForm
    {
        /// <summary>
        /// The caller's device. It is written only in simpleButtonOK_Click, and ResetForm reads it
        /// to discard local edits.
        /// </summary>
        private MeadowMountainDevice m_cMeadowMountainDeviceSource;
        /// <summary>
        /// Working copy that all controls edit and that the background worker executes. It starts
        /// as a fresh instance and receives the source settings in ResetForm during Load.
        /// </summary>
        private MeadowMountainDevice m_cMeadowMountainDeviceLocal = new MeadowMountainDevice();
        /// <summary>
        /// Single worker reused for every build. Its handlers are attached once in
        /// InitializeFormContent, and it is disposed in FormClosed.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Set only by the Build button. RunWorkerCompleted uses it to return focus to that button,
        /// then clears it. Builds started with F5 or by a pending rerun leave it false.
        /// </summary>
        private bool m_nBuildWithBuildButton;
        /// <summary>
        /// While true, every control ValueChanged or SelectedIndexChanged handler returns at once.
        /// It is set around programmatic control updates so that, for example, setting a spin box
        /// from its slider does not call the slider handler back.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// True from RunWorkerAsync in DrawPreview until the end of RunWorkerCompleted. While it is
        /// true the form refuses to close and further build requests are only recorded.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Records that DrawPreview was called during a running build. Several such calls collapse
        /// into one, because this is a single flag that RunWorkerCompleted clears before it starts
        /// the rerun.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
        /// <summary>
        /// Preview texture. It is allocated in Load with a size capped per side, filled by the
        /// worker on each build, passed to the panel in RunWorkerCompleted, and disposed in
        /// FormClosed.
        /// </summary>
        private Bitmap m_bitmapTexture;
        /// <summary>
        /// Stored from dlgEditorViewportControl.
        /// </summary>
        private Editor.Viewport.xUCViewportControl m_cViewportControl;
        /// <summary>
        /// InitializeComponent must run first, because InitializeFormContent configures controls
        /// that it creates.
        /// </summary>
        public xformBiomeMeadowMountain()
        {
            this.InitializeComponent();
            this.InitializeFormContent();
        }

        /// <summary>
        /// Configures the controls and the worker once. Events are blocked for the whole setup, so
        /// assigning ranges cannot reach the device through the value handlers. The AppStarting
        /// cursor set here is restored in the Shown handler.
        /// </summary>
        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;
            this.m_nDoBlockEvents = true;

            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            // OK and Cancel become the Enter and Escape buttons, and key preview lets the form's
            // KeyDown handler see F5 even when a child control has focus.
            DevExpressx.XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);
            DevExpressx.XtraFormx.SetKeyPreview(this);
            DevExpressx.SimpleButtonx.DialogResult(this.simpleButtonOK, this.simpleButtonCancel);

            // The combo is filled from a list, and its handler casts SelectedIndex straight to
            // ESplatBlendMode. The list order must therefore match the enum values: index 2
            // becomes enum value 2.
            DevExpressx.ComboBoxEditx.AddRange(this.comboBoxEditSplatBlendMode, Splatmap.Common.SplatBlendModeListRGBX);
            DevExpressx.ComboBoxEditx.DisableTextEditor(this.comboBoxEditSplatBlendMode);

            // Same rule as the blend mode combo: the position in SplatRGBAModeList is cast
            // directly to ESplatRGBAMode.
            DevExpressx.ComboBoxEditx.AddRange(this.comboBoxEditSplatRGBAMode, Splatmap.Common.SplatRGBAModeList);
            DevExpressx.ComboBoxEditx.DisableTextEditor(this.comboBoxEditSplatRGBAMode);

            // Each numeric parameter has a slider and a spin box with the same range, so values
            // copied between them stay valid. Iterations use 0 to 100.
            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlFlowmapIterations, 0, 100);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlFlowmapIterations);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlFlowmapIterations);

            DevExpressx.SpinEditx.MinimumMaximum(this.spinEditFlowmapIterations, 0.0m, 100.0m);
            DevExpressx.SpinEditx.FiringModeDefault(this.spinEditFlowmapIterations);
            DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditFlowmapIterations);

            // Contrast is the only parameter that allows negative values, from -100 to 100.
            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlFlowmapContrast, -100, 100);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlFlowmapContrast);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlFlowmapContrast);

            DevExpressx.SpinEditx.MinimumMaximum(this.spinEditFlowmapContrast, -100.0m, 100.0m);
            DevExpressx.SpinEditx.FiringModeDefault(this.spinEditFlowmapContrast);
            DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditFlowmapContrast);

            // The slopes and falloffs of the steep and flat groups are limited to 0 to 90. For the
            // steep slope, the control value is stored inverted in the device (90 minus the
            // value).
            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlSteepSlope, 0, 90);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlSteepSlope);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlSteepSlope);

            DevExpressx.SpinEditx.MinimumMaximum(this.spinEditSteepSlope, 0.0m, 90.0m);
            DevExpressx.SpinEditx.FiringModeDefault(this.spinEditSteepSlope);
            DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditSteepSlope);

            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlSteepFalloff, 0, 90);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlSteepFalloff);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlSteepFalloff);

            DevExpressx.SpinEditx.MinimumMaximum(this.spinEditSteepFalloff, 0.0m, 90.0m);
            DevExpressx.SpinEditx.FiringModeDefault(this.spinEditSteepFalloff);
            DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditSteepFalloff);

            // High altitude and its falloff use 0 to 100. Altitude is stored inverted in the
            // device (100 minus the control value).
            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlHighAltitude, 0, 100);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlHighAltitude);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlHighAltitude);

            DevExpressx.SpinEditx.MinimumMaximum(this.spinEditHighAltitude, 0.0m, 100.0m);
            DevExpressx.SpinEditx.FiringModeDefault(this.spinEditHighAltitude);
            DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditHighAltitude);

            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlHighFalloff, 0, 100);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlHighFalloff);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlHighFalloff);

            DevExpressx.SpinEditx.MinimumMaximum(this.spinEditHighFalloff, 0.0m, 100.0m);
            DevExpressx.SpinEditx.FiringModeDefault(this.spinEditHighFalloff);
            DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditHighFalloff);

            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlFlatSlope, 0, 90);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlFlatSlope);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlFlatSlope);

            DevExpressx.SpinEditx.MinimumMaximum(this.spinEditFlatSlope, 0.0m, 90.0m);
            DevExpressx.SpinEditx.FiringModeDefault(this.spinEditFlatSlope);
            DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditFlatSlope);

            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlFlatFalloff, 0, 90);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlFlatFalloff);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlFlatFalloff);

            DevExpressx.SpinEditx.MinimumMaximum(this.spinEditFlatFalloff, 0.0m, 90.0m);
            DevExpressx.SpinEditx.FiringModeDefault(this.spinEditFlatFalloff);
            DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditFlatFalloff);

            DevExpressx.ButtonEditx.ButtonToolTip(this.buttonEditFilespec, 0, Properties.Resources.z_Tooltip_FileBrowse);
            // Limits the filespec text to the helper's maximum path length.
            DevExpressx.ButtonEditx.SetMaxLengthToPathNameMaximum(this.buttonEditFilespec);

            // Both flags start cleared, so the first DrawPreview call starts a build directly.
            this.m_nIsBackgroundWorkerBusy = false;
            this.m_nIsBackgroundWorkerRunPending = false;

            // These handlers are attached once for the form's lifetime. ProgressChanged and
            // RunWorkerCompleted update controls, so they rely on the worker raising them on the
            // UI thread that started it.
            this.m_backgroundWorker.DoWork += this.backgroundWorker_DoWork;
            this.m_backgroundWorker.ProgressChanged += this.backgroundWorker_ProgressChanged;
            this.m_backgroundWorker.RunWorkerCompleted += this.backgroundWorker_RunWorkerCompleted;

            this.m_backgroundWorker.WorkerReportsProgress = true;
            // A build cannot be cancelled. Closing the form and committing with OK wait until the
            // run completes.
            this.m_backgroundWorker.WorkerSupportsCancellation = false;

            // From here on, user edits in the controls reach the local device.
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Write-only. It must be set before the form loads; a null value makes Load close the
        /// form.
        /// </summary>
        public MeadowMountainDevice dlgMeadowMountainDevice
        {
            set
            {
                this.m_cMeadowMountainDeviceSource = value;
            }
        }

        /// <summary>
        /// Write-only. It only stores the control reference.
        /// </summary>
        public Editor.Viewport.xUCViewportControl dlgEditorViewportControl
        {
            set
            {
                this.m_cViewportControl = value;
            }
        }

        /// <summary>
        /// Validates the source device, sets up the preview panel, copies the source into the local
        /// device, loads the controls and allocates the texture. The form closes quietly if the
        /// device, its Colorset or its Datamap is missing or empty. All of this runs with events
        /// blocked, so SetControlsToProperties does not write back into the device.
        /// </summary>
        private void xformBiomeMeadowMountain_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            this.m_nDoBlockEvents = true;

            if (this.m_cMeadowMountainDeviceSource == null)
            {
                this.Close();
                return;
            }

            if (this.m_cMeadowMountainDeviceSource.Colorset == null)
            {
                this.Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(this.m_cMeadowMountainDeviceSource.Datamap))
            {
                this.Close();
                return;
            }

            // Set the PreviewOpenGL controls ...
            this.xucPreviewOpenGLMain.Initialize(this.m_cMeadowMountainDeviceSource.Datamap);
            this.xucPreviewOpenGLMain.DoShowToolStripColorsetButton(false);
            this.xucPreviewOpenGLMain.DoShowToolStripSourceButton(false);
            this.xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            // The thread caption shows the SIMD and thread counts taken from the source device.
            this.xucPreviewOpenGLMain.SetThreadsCaption(this.m_cMeadowMountainDeviceSource.SIMDCount, this.m_cMeadowMountainDeviceSource.ThreadCount);
            // Lets the panel accept the bitmap that RunWorkerCompleted passes to SetLocalTexture
            // after each build.
            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DoSupportLocalTexture = true;
            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(WinForms.Preview.PreviewOpenGLPanel.EPanelMode.OriginalOnly, WinForms.Preview.PreviewOpenGLPanel.EViewMode.Perspective, this.m_cMeadowMountainDeviceSource.Datamap);
            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(Material.Colorset.EName.Single, true);

            // ResetForm must come before SetControlsToProperties and Prepare, because both read
            // the local device, which holds default state until the source has been copied into
            // it.
            this.ResetForm();
            this.SetControlsToProperties();

            // Prepare allocates the weightmap and splatmap buffers that Execute fills. If
            // allocation fails, a message is shown and the form is asked to close.
            if (!this.m_cMeadowMountainDeviceLocal.Prepare())
            {
                MessageBoxx.Exclamation("Unable to allocate weightmap and splatmap buffers");
                this.Close();
            }

            // The bitmap is sized from the local datamap with 16384 as the limit for each side.
            // DoWork uses the same limit to decide whether it must resample before converting the
            // image.
            int width0 = 0;
            int length0 = 0;
            Dimensions.GetSmallerDimensions(this.m_cMeadowMountainDeviceLocal.Datamap.Width, this.m_cMeadowMountainDeviceLocal.Datamap.Length, 16384, 16384, ref width0, ref length0);
            this.m_bitmapTexture = new System.Drawing.Bitmap(width0, length0, PixelFormat.Format32bppArgb);

            this.m_nDoBlockEvents = false;
        }

        private void xformBiomeMeadowMountain_Shown(object sender, EventArgs e)
        {
            // Restores the cursor that was set to AppStarting during construction and Load.
            Cursor.Current = Cursors.Default;
        }

        private void xformBiomeMeadowMountain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Refuses to close while a build runs, because FormClosed disposes the bitmap that the
            // worker may still be writing.
            if (this.m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }

        private void xformBiomeMeadowMountain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The bitmap is released here rather than in Dispose. It is passed by ref so the
            // helper can update the field.
            GDIDrawing.Bitmapx.Dispose(ref this.m_bitmapTexture);
            this.m_backgroundWorker.Dispose();
        }

        private void xformBiomeMeadowMountain_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 starts or queues a build, the same as Build, but it leaves
            // m_nBuildWithBuildButton unchanged, so focus does not move afterwards.
            if (e.KeyCode == Keys.F5)
            {
                this.DrawPreview();
                e.Handled = true;
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The only place the caller's device is changed. OK is disabled during builds, so this
            // never copies a device that the worker is executing.
            this.m_cMeadowMountainDeviceSource.Copy(this.m_cMeadowMountainDeviceLocal);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButtonBuild_Click(object sender, EventArgs e)
        {
            // Marks the build so RunWorkerCompleted returns focus to this button, which was
            // disabled during the run.
            this.m_nBuildWithBuildButton = true;
            this.DrawPreview();
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            this.m_nDoBlockEvents = true;
            
            this.m_cMeadowMountainDeviceLocal.ToClipboard();

            this.m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            this.m_nDoBlockEvents = true;
            
            // After a paste, SetControlsToProperties shows the new values. Events are blocked so
            // the controls do not write them back through their handlers.
            this.m_cMeadowMountainDeviceLocal.FromClipboard();
            this.SetControlsToProperties();

            this.m_nDoBlockEvents = false;
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            this.m_nDoBlockEvents = true;
            
            // Discards all local edits by copying the source device over the local one again, then
            // refreshes the controls.
            this.ResetForm();
            this.SetControlsToProperties();

            this.m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            this.m_nDoBlockEvents = true;
            
            // Resets the local device to its own defaults, not to the caller's values, and
            // refreshes the controls under the event block.
            this.m_cMeadowMountainDeviceLocal.Default();
            this.SetControlsToProperties();

            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Casts the selected index directly to the enum, so the list filled in
        /// InitializeFormContent must keep enum order.
        /// </summary>
        private void comboBoxEditSplatBlendMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.SplatBlendMode = (Splatmap.Common.ESplatBlendMode)this.comboBoxEditSplatBlendMode.SelectedIndex;
            this.m_nDoBlockEvents = false;
        }

        private void comboBoxEditSplatRGBAMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.SplatRGBAMode = (Splatmap.Common.ESplatRGBAMode)this.comboBoxEditSplatRGBAMode.SelectedIndex;
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Pattern shared by every slider and spin-box pair: ignore the event while blocked, write
        /// the device, then mirror the value to the partner control under the block. Without the
        /// block, the partner's handler would fire and write the device a second time.
        /// </summary>
        private void trackBarControlFlowmapIterations_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.FlowmapIterations = this.trackBarControlFlowmapIterations.Value;
            this.spinEditFlowmapIterations.Value = this.trackBarControlFlowmapIterations.Value;
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The spin box holds a decimal, and the (int) casts drop the fraction. A typed 12.7
        /// becomes 12 both in the device and on the slider.
        /// </summary>
        private void spinEditFlowmapIterations_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.FlowmapIterations = (int)this.spinEditFlowmapIterations.Value;
            this.trackBarControlFlowmapIterations.Value = (int)this.spinEditFlowmapIterations.Value;
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The slider value can be negative here; -35 goes unchanged to both the device and the
        /// spin box.
        /// </summary>
        private void trackBarControlFlowmapContrast_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.FlowmapContrast = this.trackBarControlFlowmapContrast.Value;
            this.spinEditFlowmapContrast.Value = this.trackBarControlFlowmapContrast.Value;
            this.m_nDoBlockEvents = false;
        }

        private void spinEditFlowmapContrast_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.FlowmapContrast = (int)this.spinEditFlowmapContrast.Value;
            this.trackBarControlFlowmapContrast.Value = (int)this.spinEditFlowmapContrast.Value;
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The device stores the complement of the slider. Slider 30 makes SteepSlope 90 - 30 = 60,
        /// while the spin box shows 30.
        /// </summary>
        private void trackBarControlSteepSlope_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.SteepSlope = 90.0f - this.trackBarControlSteepSlope.Value;
            this.spinEditSteepSlope.Value = this.trackBarControlSteepSlope.Value;
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Complement as with the slider, but the fraction is kept for the device. Spin 30.5 gives
        /// SteepSlope 59.5, while the slider is truncated to 30.
        /// </summary>
        private void spinEditSteepSlope_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.SteepSlope = 90.0f - (float)this.spinEditSteepSlope.Value;
            this.trackBarControlSteepSlope.Value = (int)this.spinEditSteepSlope.Value;
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Falloff is stored as shown, without inversion: slider 20 gives SteepFalloff 20.
        /// </summary>
        private void trackBarControlSteepFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.SteepFalloff = this.trackBarControlSteepFalloff.Value;
            this.spinEditSteepFalloff.Value = this.trackBarControlSteepFalloff.Value;
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The device keeps the fractional value (17.5), while the slider receives the truncated
        /// 17.
        /// </summary>
        private void spinEditSteepFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.SteepFalloff = (float)this.spinEditSteepFalloff.Value;
            this.trackBarControlSteepFalloff.Value = (int)this.spinEditSteepFalloff.Value;
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Inverted over 100: slider 25 stores HighAltitude 75, and SetControlsToProperties later
        /// turns 75 back into 25.
        /// </summary>
        private void trackBarControlHighAltitude_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.HighAltitude = 100.0f - this.trackBarControlHighAltitude.Value;
            this.spinEditHighAltitude.Value = this.trackBarControlHighAltitude.Value;
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Spin 25.5 stores HighAltitude 74.5; the slider is set to 25.
        /// </summary>
        private void spinEditHighAltitude_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.HighAltitude = 100.0f - (float)this.spinEditHighAltitude.Value;
            this.trackBarControlHighAltitude.Value = (int)this.spinEditHighAltitude.Value;
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Direct copy with no inversion, unlike altitude in the same group.
        /// </summary>
        private void trackBarControlHighFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.HighFalloff = this.trackBarControlHighFalloff.Value;
            this.spinEditHighFalloff.Value = this.trackBarControlHighFalloff.Value;
            this.m_nDoBlockEvents = false;
        }

        private void spinEditHighFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.HighFalloff = (float)this.spinEditHighFalloff.Value;
            this.trackBarControlHighFalloff.Value = (int)this.spinEditHighFalloff.Value;
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// FlatSlope is stored as shown, unlike SteepSlope, which is stored as 90 minus the control
        /// value.
        /// </summary>
        private void trackBarControlFlatSlope_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.FlatSlope = this.trackBarControlFlatSlope.Value;
            this.spinEditFlatSlope.Value = this.trackBarControlFlatSlope.Value;
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Keeps the fraction for the device and truncates it for the slider, as the other spin-box
        /// handlers do.
        /// </summary>
        private void spinEditFlatSlope_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.FlatSlope = (float)this.spinEditFlatSlope.Value;
            this.trackBarControlFlatSlope.Value = (int)this.spinEditFlatSlope.Value;
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Direct copy, within the 0 to 90 range set in InitializeFormContent.
        /// </summary>
        private void trackBarControlFlatFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.FlatFalloff = this.trackBarControlFlatFalloff.Value;
            this.spinEditFlatFalloff.Value = this.trackBarControlFlatFalloff.Value;
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Spin 10.9 stores FlatFalloff 10.9 and sets the slider to 10.
        /// </summary>
        private void spinEditFlatFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            this.m_nDoBlockEvents = true;
            this.m_cMeadowMountainDeviceLocal.FlatFalloff = (float)this.spinEditFlatFalloff.Value;
            this.trackBarControlFlatFalloff.Value = (int)this.spinEditFlatFalloff.Value;
            this.m_nDoBlockEvents = false;
        }

        private void buttonEditFilespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Whatever the save dialog returns becomes the text. The EditValueChanged handler then
            // stores it in the local device.
            this.buttonEditFilespec.Text = FileDialogx.GetImageSaveFilespec("Save Weightmaps and Splatmap", FileFilter.FilterBigImageSave, null);
        }

        private void buttonEditFilespec_EditValueChanged(object sender, EventArgs e)
        {
            // This handler does not check m_nDoBlockEvents, so it also runs when
            // SetControlsToProperties sets the text, storing the same value again.
            this.m_cMeadowMountainDeviceLocal.Filespec = this.buttonEditFilespec.Text;
        }

        private void checkEditDoSave16bit_CheckedChanged(object sender, EventArgs e)
        {
            // Not blocked either. A programmatic Checked change from SetControlsToProperties
            // writes the same value back.
            this.m_cMeadowMountainDeviceLocal.DoSave16bit = this.checkEditDoSave16bit.Checked;
        }

        /// <summary>
        /// Each help handler shows a resource text in a popup at the cursor. The slider and spin
        /// box of a pair show the same text, so the pair reads as one setting.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void simpleButtonBuild_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonBuild, Properties.Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
        }

        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
        }

        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
        }

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }

        private void comboBoxEditSplatBlendMode_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.comboBoxEditSplatBlendMode, Properties.Resources.zFormBiome_ContextHelp_SplatBlendMode, Cursor.Position);
        }

        /// <summary>
        /// Iterations help is wired to both controls of the pair. The contrast, slope, falloff and
        /// altitude pairs below follow the same scheme.
        /// </summary>
        private void trackBarControlFlowmapIterations_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlFlowmapIterations, Properties.Resources.zFormBiome_ContextHelp_FlowmapIterations, Cursor.Position);
        }

        private void spinEditFlowmapIterations_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditFlowmapIterations, Properties.Resources.zFormBiome_ContextHelp_FlowmapIterations, Cursor.Position);
        }

        private void trackBarControlFlowmapContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlFlowmapContrast, Properties.Resources.zFormBiome_ContextHelp_FlowmapContrast, Cursor.Position);
        }

        private void spinEditFlowmapContrast_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditFlowmapContrast, Properties.Resources.zFormBiome_ContextHelp_FlowmapContrast, Cursor.Position);
        }

        private void trackBarControlSteepSlope_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlSteepSlope, Properties.Resources.zFormBiome_ContextHelp_SteepSlope, Cursor.Position);
        }

        private void spinEditSteepSlope_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditSteepSlope, Properties.Resources.zFormBiome_ContextHelp_SteepSlope, Cursor.Position);
        }

        private void trackBarControlSteepFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlSteepFalloff, Properties.Resources.zFormBiome_ContextHelp_SteepFalloff, Cursor.Position);
        }

        private void spinEditSteepFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditSteepFalloff, Properties.Resources.zFormBiome_ContextHelp_SteepFalloff, Cursor.Position);
        }

        private void trackBarControlHighAltitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlHighAltitude, Properties.Resources.zFormBiome_ContextHelp_HighAltitude, Cursor.Position);
        }

        private void spinEditHighAltitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditHighAltitude, Properties.Resources.zFormBiome_ContextHelp_HighAltitude, Cursor.Position);
        }

        private void trackBarControlHighFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlHighFalloff, Properties.Resources.zFormBiome_ContextHelp_HighFalloff, Cursor.Position);
        }

        private void spinEditHighFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditHighFalloff, Properties.Resources.zFormBiome_ContextHelp_HighFalloff, Cursor.Position);
        }

        private void trackBarControlFlatSlope_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlFlatSlope, Properties.Resources.zFormBiome_ContextHelp_FlatSlope, Cursor.Position);
        }

        private void spinEditFlatSlope_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditFlatSlope, Properties.Resources.zFormBiome_ContextHelp_FlatSlope, Cursor.Position);
        }

        private void trackBarControlFlatFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.trackBarControlFlatFalloff, Properties.Resources.zFormBiome_ContextHelp_FlatFalloff, Cursor.Position);
        }

        private void spinEditFlatFalloff_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditFlatFalloff, Properties.Resources.zFormBiome_ContextHelp_FlatFalloff, Cursor.Position);
        }

        private void buttonEditFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.buttonEditFilespec, Properties.Resources.zFormBiome_ContextHelp_Filespec, Cursor.Position);
        }

        private void ResetForm()
        {
            // Overwrites the local device, including unsaved edits, with the caller's device.
            // Callers update the controls afterwards.
            this.m_cMeadowMountainDeviceLocal.Copy(this.m_cMeadowMountainDeviceSource);
        }

        /// <summary>
        /// Pushes the local device into the controls. Callers must block events first, or each
        /// assignment would run its handler and write the device back. Example: SteepSlope 60 gives
        /// slider and spin 90 - 60 = 30, and HighAltitude 75 gives 100 - 75 = 25. Slider values are
        /// cast to int, so a stored 17.5 shows as 17 on the slider and 17.5 in the spin box.
        /// </summary>
        private void SetControlsToProperties()
        {
            this.comboBoxEditSplatBlendMode.SelectedIndex = (int)this.m_cMeadowMountainDeviceLocal.SplatBlendMode;
            this.comboBoxEditSplatRGBAMode.SelectedIndex = (int)this.m_cMeadowMountainDeviceLocal.SplatRGBAMode;
            this.trackBarControlFlowmapIterations.Value = this.m_cMeadowMountainDeviceLocal.FlowmapIterations;
            this.spinEditFlowmapIterations.Value = this.m_cMeadowMountainDeviceLocal.FlowmapIterations;
            this.trackBarControlFlowmapContrast.Value = this.m_cMeadowMountainDeviceLocal.FlowmapContrast;
            this.spinEditFlowmapContrast.Value = this.m_cMeadowMountainDeviceLocal.FlowmapContrast;
            this.trackBarControlSteepSlope.Value = (int)(90.0f - this.m_cMeadowMountainDeviceLocal.SteepSlope);
            this.spinEditSteepSlope.Value = (decimal)(90.0f - this.m_cMeadowMountainDeviceLocal.SteepSlope);
            this.trackBarControlSteepFalloff.Value = (int)this.m_cMeadowMountainDeviceLocal.SteepFalloff;
            this.spinEditSteepFalloff.Value = (decimal)this.m_cMeadowMountainDeviceLocal.SteepFalloff;
            this.trackBarControlHighAltitude.Value = (int)(100.0f - this.m_cMeadowMountainDeviceLocal.HighAltitude);
            this.spinEditHighAltitude.Value = (decimal)(100.0f - this.m_cMeadowMountainDeviceLocal.HighAltitude);
            this.trackBarControlHighFalloff.Value = (int)this.m_cMeadowMountainDeviceLocal.HighFalloff;
            this.spinEditHighFalloff.Value = (decimal)this.m_cMeadowMountainDeviceLocal.HighFalloff;
            this.trackBarControlFlatSlope.Value = (int)this.m_cMeadowMountainDeviceLocal.FlatSlope;
            this.spinEditFlatSlope.Value = (decimal)this.m_cMeadowMountainDeviceLocal.FlatSlope;
            this.trackBarControlFlatFalloff.Value = (int)this.m_cMeadowMountainDeviceLocal.FlatFalloff;
            this.spinEditFlatFalloff.Value = (decimal)this.m_cMeadowMountainDeviceLocal.FlatFalloff;
            this.buttonEditFilespec.Text = this.m_cMeadowMountainDeviceLocal.Filespec;
            this.checkEditDoSave16bit.Checked = this.m_cMeadowMountainDeviceLocal.DoSave16bit;
        }

        private void DrawPreview()
        {
            // No build starts unless the preview panel reports itself valid, and no rerun is
            // queued in that case.
            if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid == false)
            {
                return;
            }

            // Only one worker run can exist. A request during a run sets the pending flag instead
            // of calling RunWorkerAsync, which would throw on a busy worker.
            if (this.m_nIsBackgroundWorkerBusy == false)
            {
                // OK, Cancel, Build, the editing controls and the window close button are disabled
                // for the whole build. This prevents committing or closing while the worker is
                // still writing to the device and the bitmap.
                this.simpleButtonOK.Enabled = false;
                this.simpleButtonCancel.Enabled = false;
                this.simpleButtonBuild.Enabled = false;
                this.SetEditControlsEnabled(false);
                WinForms.FormCloseButton.Enable(this, false);
                this.xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);
                this.xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
                // The flag is set before RunWorkerAsync, so a DrawPreview call arriving before the
                // worker starts still sees the form as busy.
                this.m_nIsBackgroundWorkerBusy = true;
                this.m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                this.m_nIsBackgroundWorkerRunPending = true; // The background worker is running. Can not run it now so signal it to run next time.
            }
        }

        /// <summary>
        /// Runs on the worker thread. Execute receives the worker so it can report its own
        /// progress. The final report of 100 with "Texture" switches the label to the texture
        /// conversion step.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.m_cMeadowMountainDeviceLocal.Execute(this.m_cMeadowMountainDeviceLocal.Datamap, this.m_backgroundWorker);
            BackgroundWorkerx.ReportProgress(this.m_backgroundWorker, 100, "Texture");
            // Oversized datamaps are resampled into an image of the capped texture size first.
            // Smaller ones are converted directly.
            if ((this.m_cMeadowMountainDeviceLocal.Datamap.Width > 16384) || (this.m_cMeadowMountainDeviceLocal.Datamap.Length > 16384))
            {
                Imagemap.Image imageResize = new Imagemap.Image();
                imageResize.Allocate(this.m_bitmapTexture.Width, this.m_bitmapTexture.Height);
                // The biome image is resampled into a temporary image of the bitmap's capped size,
                // then converted, so the bitmap is never given an image larger than itself.
                Imagemap.Common.Resample(this.m_cMeadowMountainDeviceLocal.GetBiomeClass.Image, imageResize);
                Imagemap.Bitmapx.ImageToBitmapRGBY(imageResize, this.m_bitmapTexture);
            }
            else
            {
                Imagemap.Bitmapx.ImageToBitmapRGBY(this.m_cMeadowMountainDeviceLocal.GetBiomeClass.Image, this.m_bitmapTexture);
            }
            // The panel renders its data before the result is set. The texture is attached only
            // later, in RunWorkerCompleted.
            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
            // RunWorkerCompleted applies the texture only when this is true. If an exception
            // escapes, the result stays unset and Error carries the exception.
            e.Result = true;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread. The position is the percentage passed to ReportProgress.
            this.progressBarControlBuild.Position = e.ProgressPercentage;
            if (e.UserState != null)
            {
                // When UserState is set, it must be a string, because this cast throws for any
                // other type.
                string stateS = (string)e.UserState;
                this.labelControlBuildState.Text = stateS;
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is tested first so Result is never read after a failed run, since reading
            // Result when Error is set throws. After a failure the texture is left unchanged and
            // the status label keeps its last text.
            if ((e.Error == null) && ((bool)e.Result == true))
            {
                this.xucPreviewOpenGLMain.PreviewOpenGLPanel.SetLocalTexture(this.m_bitmapTexture);
                this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
                this.labelControlBuildState.Text = "";
            }
            // The build time is shown even after a failed run, using whatever ExecuteTime the
            // local device holds.
            int milliseconds = this.m_cMeadowMountainDeviceLocal.ExecuteTime;
            this.xucPreviewOpenGLMain.SetTimeToBuild(milliseconds);
            // Controls are re-enabled on both success and failure, so the form cannot stay locked
            // after an error.
            this.simpleButtonOK.Enabled = true;
            this.simpleButtonCancel.Enabled = true;
            this.simpleButtonBuild.Enabled = true;
            this.SetEditControlsEnabled(true);
            WinForms.FormCloseButton.Enable(this, true);
            this.progressBarControlBuild.Position = 0;

            if (this.m_nBuildWithBuildButton)
            {
                this.m_nBuildWithBuildButton = false;
                this.simpleButtonBuild.Focus();
            }

            // Busy must be cleared before the pending check, or the DrawPreview call below would
            // see a running build and queue itself again instead of starting.
            this.m_nIsBackgroundWorkerBusy = false;
            if (this.m_nIsBackgroundWorkerRunPending)
            {
                this.m_nIsBackgroundWorkerRunPending = false;
                // The rerun uses the settings at this moment, so edits made during the previous
                // build are picked up once.
                this.DrawPreview();
            }
        }

        /// <summary>
        /// Turns the editing surfaces on or off together. OK, Cancel and Build are switched
        /// separately in DrawPreview and RunWorkerCompleted, and Copy is in neither set.
        /// </summary>
        private void SetEditControlsEnabled(bool enabled)
        {
            this.simpleButtonPaste.Enabled = enabled;
            this.simpleButtonReset.Enabled = enabled;
            this.simpleButtonDefault.Enabled = enabled;
            this.groupControlParameters.Enabled = enabled;
            this.groupControlRed.Enabled = enabled;
            this.groupControlGreen.Enabled = enabled;
            this.groupControlBlue.Enabled = enabled;
            this.groupControlAlpha.Enabled = enabled;
            this.groupControlFile.Enabled = enabled;
        }

        #region windows-form

        protected override bool SupportAdvancedTitlePainting => false;

        /// <summary>
        /// Designer disposal only. The bitmap and worker are released in FormClosed instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout and event wiring. The Cancel button gets no Click handler here, so
        /// closing through it never copies the local device to the source.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlSplatBlendMode = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSteepSlope = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFlatSlope = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHighFalloff = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHighAltitude = new DevExpress.XtraEditors.LabelControl();
            this.xucPreviewOpenGLMain = new WinForms.Preview.xUCPreviewOpenGL();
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
            this.spinEditHighFalloff = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditHighAltitude = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlSteepSlope = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlFlatSlope = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlHighFalloff = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlHighAltitude = new DevExpress.XtraEditors.TrackBarControl();
            this.groupControlBlue = new DevExpress.XtraEditors.GroupControl();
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
            this.groupControlRed = new DevExpress.XtraEditors.GroupControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHighFalloff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHighAltitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepSlope)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepSlope.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatSlope)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatSlope.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighFalloff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighFalloff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighAltitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighAltitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlBlue)).BeginInit();
            this.groupControlBlue.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRed)).BeginInit();
            this.groupControlRed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlowmapContrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowmapContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowmapContrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowmapIterations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowmapIterations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlowmapIterations.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlSplatBlendMode
            // 
            this.labelControlSplatBlendMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSplatBlendMode.Location = new System.Drawing.Point(11, 32);
            this.labelControlSplatBlendMode.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlSplatBlendMode.Name = "labelControlSplatBlendMode";
            this.labelControlSplatBlendMode.Size = new System.Drawing.Size(65, 15);
            this.labelControlSplatBlendMode.TabIndex = 0;
            this.labelControlSplatBlendMode.Text = "Blend mode:";
            // 
            // labelControlSteepSlope
            // 
            this.labelControlSteepSlope.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSteepSlope.Location = new System.Drawing.Point(11, 32);
            this.labelControlSteepSlope.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlSteepSlope.Name = "labelControlSteepSlope";
            this.labelControlSteepSlope.Size = new System.Drawing.Size(65, 15);
            this.labelControlSteepSlope.TabIndex = 0;
            this.labelControlSteepSlope.Text = "Slope:";
            // 
            // labelControlFlatSlope
            // 
            this.labelControlFlatSlope.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFlatSlope.Location = new System.Drawing.Point(11, 32);
            this.labelControlFlatSlope.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlFlatSlope.Name = "labelControlFlatSlope";
            this.labelControlFlatSlope.Size = new System.Drawing.Size(65, 15);
            this.labelControlFlatSlope.TabIndex = 0;
            this.labelControlFlatSlope.Text = "Slope:";
            // 
            // labelControlHighFalloff
            // 
            this.labelControlHighFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlHighFalloff.Location = new System.Drawing.Point(11, 59);
            this.labelControlHighFalloff.Name = "labelControlHighFalloff";
            this.labelControlHighFalloff.Size = new System.Drawing.Size(65, 15);
            this.labelControlHighFalloff.TabIndex = 3;
            this.labelControlHighFalloff.Text = "Falloff:";
            // 
            // labelControlHighAltitude
            // 
            this.labelControlHighAltitude.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlHighAltitude.Location = new System.Drawing.Point(11, 32);
            this.labelControlHighAltitude.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlHighAltitude.Name = "labelControlHighAltitude";
            this.labelControlHighAltitude.Size = new System.Drawing.Size(65, 15);
            this.labelControlHighAltitude.TabIndex = 0;
            this.labelControlHighAltitude.Text = "Altitude:";
            // 
            // xucPreviewOpenGLMain
            // 
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 9;
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 286);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 8;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 257);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 7;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 216);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 6;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 187);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 5;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // simpleButtonBuild
            // 
            this.simpleButtonBuild.Location = new System.Drawing.Point(1285, 91);
            this.simpleButtonBuild.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
            this.simpleButtonBuild.Name = "simpleButtonBuild";
            this.simpleButtonBuild.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonBuild.TabIndex = 2;
            this.simpleButtonBuild.Text = "Build";
            this.simpleButtonBuild.Click += new System.EventHandler(this.simpleButtonBuild_Click);
            this.simpleButtonBuild.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonBuild_HelpRequested);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // progressBarControlBuild
            // 
            this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 120);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 3;
            // 
            // groupControlParameters
            // 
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
            // 
            // comboBoxEditSplatRGBAMode
            // 
            this.comboBoxEditSplatRGBAMode.Location = new System.Drawing.Point(82, 56);
            this.comboBoxEditSplatRGBAMode.Name = "comboBoxEditSplatRGBAMode";
            this.comboBoxEditSplatRGBAMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSplatRGBAMode.Size = new System.Drawing.Size(200, 20);
            this.comboBoxEditSplatRGBAMode.TabIndex = 3;
            this.comboBoxEditSplatRGBAMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSplatRGBAMode_SelectedIndexChanged);
            // 
            // labelControlSplatRGBAMode
            // 
            this.labelControlSplatRGBAMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSplatRGBAMode.Location = new System.Drawing.Point(11, 58);
            this.labelControlSplatRGBAMode.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlSplatRGBAMode.Name = "labelControlSplatRGBAMode";
            this.labelControlSplatRGBAMode.Size = new System.Drawing.Size(65, 15);
            this.labelControlSplatRGBAMode.TabIndex = 2;
            this.labelControlSplatRGBAMode.Text = "RGBA mode:";
            // 
            // comboBoxEditSplatBlendMode
            // 
            this.comboBoxEditSplatBlendMode.Location = new System.Drawing.Point(82, 30);
            this.comboBoxEditSplatBlendMode.Name = "comboBoxEditSplatBlendMode";
            this.comboBoxEditSplatBlendMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSplatBlendMode.Size = new System.Drawing.Size(200, 20);
            this.comboBoxEditSplatBlendMode.TabIndex = 1;
            this.comboBoxEditSplatBlendMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSplatBlendMode_SelectedIndexChanged);
            this.comboBoxEditSplatBlendMode.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSplatBlendMode_HelpRequested);
            // 
            // spinEditSteepSlope
            // 
            this.spinEditSteepSlope.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSteepSlope.Location = new System.Drawing.Point(370, 30);
            this.spinEditSteepSlope.Name = "spinEditSteepSlope";
            this.spinEditSteepSlope.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSteepSlope.Size = new System.Drawing.Size(69, 20);
            this.spinEditSteepSlope.TabIndex = 2;
            this.spinEditSteepSlope.ValueChanged += new System.EventHandler(this.spinEditSteepSlope_ValueChanged);
            this.spinEditSteepSlope.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSteepSlope_HelpRequested);
            // 
            // spinEditFlatSlope
            // 
            this.spinEditFlatSlope.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFlatSlope.Location = new System.Drawing.Point(370, 30);
            this.spinEditFlatSlope.Name = "spinEditFlatSlope";
            this.spinEditFlatSlope.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFlatSlope.Size = new System.Drawing.Size(69, 20);
            this.spinEditFlatSlope.TabIndex = 2;
            this.spinEditFlatSlope.ValueChanged += new System.EventHandler(this.spinEditFlatSlope_ValueChanged);
            this.spinEditFlatSlope.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFlatSlope_HelpRequested);
            // 
            // spinEditHighFalloff
            // 
            this.spinEditHighFalloff.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditHighFalloff.Location = new System.Drawing.Point(370, 57);
            this.spinEditHighFalloff.Name = "spinEditHighFalloff";
            this.spinEditHighFalloff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditHighFalloff.Size = new System.Drawing.Size(69, 20);
            this.spinEditHighFalloff.TabIndex = 5;
            this.spinEditHighFalloff.ValueChanged += new System.EventHandler(this.spinEditHighFalloff_ValueChanged);
            this.spinEditHighFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHighFalloff_HelpRequested);
            // 
            // spinEditHighAltitude
            // 
            this.spinEditHighAltitude.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditHighAltitude.Location = new System.Drawing.Point(370, 30);
            this.spinEditHighAltitude.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditHighAltitude.Name = "spinEditHighAltitude";
            this.spinEditHighAltitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditHighAltitude.Size = new System.Drawing.Size(69, 20);
            this.spinEditHighAltitude.TabIndex = 2;
            this.spinEditHighAltitude.ValueChanged += new System.EventHandler(this.spinEditHighAltitude_ValueChanged);
            this.spinEditHighAltitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHighAltitude_HelpRequested);
            // 
            // trackBarControlSteepSlope
            // 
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
            // 
            // trackBarControlFlatSlope
            // 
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
            // 
            // trackBarControlHighFalloff
            // 
            this.trackBarControlHighFalloff.EditValue = null;
            this.trackBarControlHighFalloff.Location = new System.Drawing.Point(82, 56);
            this.trackBarControlHighFalloff.Name = "trackBarControlHighFalloff";
            this.trackBarControlHighFalloff.Properties.AutoSize = false;
            this.trackBarControlHighFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlHighFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlHighFalloff.Size = new System.Drawing.Size(282, 23);
            this.trackBarControlHighFalloff.TabIndex = 4;
            this.trackBarControlHighFalloff.ValueChanged += new System.EventHandler(this.trackBarControlHighFalloff_ValueChanged);
            this.trackBarControlHighFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHighFalloff_HelpRequested);
            // 
            // trackBarControlHighAltitude
            // 
            this.trackBarControlHighAltitude.EditValue = null;
            this.trackBarControlHighAltitude.Location = new System.Drawing.Point(82, 27);
            this.trackBarControlHighAltitude.Name = "trackBarControlHighAltitude";
            this.trackBarControlHighAltitude.Properties.AutoSize = false;
            this.trackBarControlHighAltitude.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlHighAltitude.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlHighAltitude.Size = new System.Drawing.Size(282, 23);
            this.trackBarControlHighAltitude.TabIndex = 1;
            this.trackBarControlHighAltitude.ValueChanged += new System.EventHandler(this.trackBarControlHighAltitude_ValueChanged);
            this.trackBarControlHighAltitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHighAltitude_HelpRequested);
            // 
            // groupControlBlue
            // 
            this.groupControlBlue.Controls.Add(this.labelControlHighAltitude);
            this.groupControlBlue.Controls.Add(this.spinEditHighFalloff);
            this.groupControlBlue.Controls.Add(this.trackBarControlHighAltitude);
            this.groupControlBlue.Controls.Add(this.spinEditHighAltitude);
            this.groupControlBlue.Controls.Add(this.trackBarControlHighFalloff);
            this.groupControlBlue.Controls.Add(this.labelControlHighFalloff);
            this.groupControlBlue.Location = new System.Drawing.Point(820, 301);
            this.groupControlBlue.Name = "groupControlBlue";
            this.groupControlBlue.Size = new System.Drawing.Size(450, 90);
            this.groupControlBlue.TabIndex = 13;
            this.groupControlBlue.Text = "Blue - High Altitude";
            // 
            // groupControlFile
            // 
            this.groupControlFile.Controls.Add(this.checkEditDoSave16bit);
            this.groupControlFile.Controls.Add(this.buttonEditFilespec);
            this.groupControlFile.Controls.Add(this.labelControlFileFilespec);
            this.groupControlFile.Location = new System.Drawing.Point(820, 493);
            this.groupControlFile.Name = "groupControlFile";
            this.groupControlFile.Size = new System.Drawing.Size(450, 85);
            this.groupControlFile.TabIndex = 15;
            this.groupControlFile.Text = "File Parameters";
            // 
            // checkEditDoSave16bit
            // 
            this.checkEditDoSave16bit.Location = new System.Drawing.Point(104, 56);
            this.checkEditDoSave16bit.Name = "checkEditDoSave16bit";
            this.checkEditDoSave16bit.Properties.Caption = "Save weightmaps as 16-bit (PNG and TIF only)";
            this.checkEditDoSave16bit.Size = new System.Drawing.Size(335, 20);
            this.checkEditDoSave16bit.TabIndex = 2;
            this.checkEditDoSave16bit.CheckedChanged += new System.EventHandler(this.checkEditDoSave16bit_CheckedChanged);
            // 
            // buttonEditFilespec
            // 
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
            // 
            // labelControlFileFilespec
            // 
            this.labelControlFileFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFileFilespec.Location = new System.Drawing.Point(11, 32);
            this.labelControlFileFilespec.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlFileFilespec.Name = "labelControlFileFilespec";
            this.labelControlFileFilespec.Size = new System.Drawing.Size(87, 15);
            this.labelControlFileFilespec.TabIndex = 0;
            this.labelControlFileFilespec.Text = "Base filespec:";
            // 
            // groupControlGreen
            // 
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
            // 
            // spinEditSteepFalloff
            // 
            this.spinEditSteepFalloff.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSteepFalloff.Location = new System.Drawing.Point(370, 57);
            this.spinEditSteepFalloff.Name = "spinEditSteepFalloff";
            this.spinEditSteepFalloff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSteepFalloff.Size = new System.Drawing.Size(69, 20);
            this.spinEditSteepFalloff.TabIndex = 5;
            this.spinEditSteepFalloff.ValueChanged += new System.EventHandler(this.spinEditSteepFalloff_ValueChanged);
            this.spinEditSteepFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSteepFalloff_HelpRequested);
            // 
            // trackBarControlSteepFalloff
            // 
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
            // 
            // labelControlSteepFalloff
            // 
            this.labelControlSteepFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSteepFalloff.Location = new System.Drawing.Point(11, 59);
            this.labelControlSteepFalloff.Name = "labelControlSteepFalloff";
            this.labelControlSteepFalloff.Size = new System.Drawing.Size(65, 15);
            this.labelControlSteepFalloff.TabIndex = 3;
            this.labelControlSteepFalloff.Text = "Falloff:";
            // 
            // spinEditFlatFalloff
            // 
            this.spinEditFlatFalloff.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFlatFalloff.Location = new System.Drawing.Point(370, 59);
            this.spinEditFlatFalloff.Name = "spinEditFlatFalloff";
            this.spinEditFlatFalloff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFlatFalloff.Size = new System.Drawing.Size(69, 20);
            this.spinEditFlatFalloff.TabIndex = 5;
            this.spinEditFlatFalloff.ValueChanged += new System.EventHandler(this.spinEditFlatFalloff_ValueChanged);
            this.spinEditFlatFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFlatFalloff_HelpRequested);
            // 
            // trackBarControlFlatFalloff
            // 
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
            // 
            // labelControlFlatFalloff
            // 
            this.labelControlFlatFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFlatFalloff.Location = new System.Drawing.Point(11, 61);
            this.labelControlFlatFalloff.Name = "labelControlFlatFalloff";
            this.labelControlFlatFalloff.Size = new System.Drawing.Size(65, 15);
            this.labelControlFlatFalloff.TabIndex = 3;
            this.labelControlFlatFalloff.Text = "Falloff:";
            // 
            // groupControlAlpha
            // 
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
            // 
            // labelControlBuildState
            // 
            this.labelControlBuildState.Appearance.Options.UseTextOptions = true;
            this.labelControlBuildState.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlBuildState.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBuildState.Location = new System.Drawing.Point(1285, 139);
            this.labelControlBuildState.Name = "labelControlBuildState";
            this.labelControlBuildState.Size = new System.Drawing.Size(75, 15);
            this.labelControlBuildState.TabIndex = 4;
            // 
            // groupControlRed
            // 
            this.groupControlRed.Controls.Add(this.spinEditFlowmapContrast);
            this.groupControlRed.Controls.Add(this.labelControlFlowmapIterations);
            this.groupControlRed.Controls.Add(this.trackBarControlFlowmapContrast);
            this.groupControlRed.Controls.Add(this.trackBarControlFlowmapIterations);
            this.groupControlRed.Controls.Add(this.labelControlFlowmapContrast);
            this.groupControlRed.Controls.Add(this.spinEditFlowmapIterations);
            this.groupControlRed.Location = new System.Drawing.Point(820, 109);
            this.groupControlRed.Name = "groupControlRed";
            this.groupControlRed.Size = new System.Drawing.Size(450, 90);
            this.groupControlRed.TabIndex = 11;
            this.groupControlRed.Text = "Red - Water Flowmap";
            // 
            // spinEditFlowmapContrast
            // 
            this.spinEditFlowmapContrast.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFlowmapContrast.Location = new System.Drawing.Point(370, 57);
            this.spinEditFlowmapContrast.Name = "spinEditFlowmapContrast";
            this.spinEditFlowmapContrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFlowmapContrast.Size = new System.Drawing.Size(69, 20);
            this.spinEditFlowmapContrast.TabIndex = 5;
            this.spinEditFlowmapContrast.ValueChanged += new System.EventHandler(this.spinEditFlowmapContrast_ValueChanged);
            this.spinEditFlowmapContrast.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFlowmapContrast_HelpRequested);
            // 
            // labelControlFlowmapIterations
            // 
            this.labelControlFlowmapIterations.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFlowmapIterations.Location = new System.Drawing.Point(11, 32);
            this.labelControlFlowmapIterations.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlFlowmapIterations.Name = "labelControlFlowmapIterations";
            this.labelControlFlowmapIterations.Size = new System.Drawing.Size(65, 15);
            this.labelControlFlowmapIterations.TabIndex = 0;
            this.labelControlFlowmapIterations.Text = "Iterations:";
            // 
            // trackBarControlFlowmapContrast
            // 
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
            // 
            // trackBarControlFlowmapIterations
            // 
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
            // 
            // labelControlFlowmapContrast
            // 
            this.labelControlFlowmapContrast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFlowmapContrast.Location = new System.Drawing.Point(11, 59);
            this.labelControlFlowmapContrast.Name = "labelControlFlowmapContrast";
            this.labelControlFlowmapContrast.Size = new System.Drawing.Size(65, 15);
            this.labelControlFlowmapContrast.TabIndex = 3;
            this.labelControlFlowmapContrast.Text = "Contrast:";
            // 
            // spinEditFlowmapIterations
            // 
            this.spinEditFlowmapIterations.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFlowmapIterations.Location = new System.Drawing.Point(370, 30);
            this.spinEditFlowmapIterations.Name = "spinEditFlowmapIterations";
            this.spinEditFlowmapIterations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFlowmapIterations.Size = new System.Drawing.Size(69, 20);
            this.spinEditFlowmapIterations.TabIndex = 2;
            this.spinEditFlowmapIterations.ValueChanged += new System.EventHandler(this.spinEditFlowmapIterations_ValueChanged);
            this.spinEditFlowmapIterations.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFlowmapIterations_HelpRequested);
            // 
            // xformBiomeMeadowMountain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.groupControlRed);
            this.Controls.Add(this.labelControlBuildState);
            this.Controls.Add(this.groupControlAlpha);
            this.Controls.Add(this.groupControlGreen);
            this.Controls.Add(this.groupControlFile);
            this.Controls.Add(this.groupControlBlue);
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
            this.Name = "xformBiomeMeadowMountain";
            this.Text = "Meadow Mountain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformBiomeMeadowMountain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformBiomeMeadowMountain_FormClosed);
            this.Load += new System.EventHandler(this.xformBiomeMeadowMountain_Load);
            this.Shown += new System.EventHandler(this.xformBiomeMeadowMountain_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformBiomeMeadowMountain_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).EndInit();
            this.groupControlParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSplatRGBAMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSplatBlendMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSteepSlope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlatSlope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHighFalloff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHighAltitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepSlope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepSlope)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatSlope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatSlope)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighFalloff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighFalloff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighAltitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighAltitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlBlue)).EndInit();
            this.groupControlBlue.ResumeLayout(false);
            this.groupControlBlue.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRed)).EndInit();
            this.groupControlRed.ResumeLayout(false);
            this.groupControlRed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlowmapContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowmapContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowmapContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowmapIterations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowmapIterations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlowmapIterations.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer-created controls. Each numeric setting is a TrackBarControl and SpinEdit pair,
        /// kept in step by its ValueChanged handlers.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControlSteepSlope;
        private DevExpress.XtraEditors.LabelControl labelControlFlatSlope;
        private DevExpress.XtraEditors.LabelControl labelControlHighFalloff;
        private DevExpress.XtraEditors.LabelControl labelControlHighAltitude;
        private DevExpress.XtraEditors.LabelControl labelControlSplatBlendMode;
        private WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBuild;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
        /// <summary>
        /// Parameters, Red, Green, Blue, Alpha and File groups are switched as a unit by
        /// SetEditControlsEnabled during builds.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControlParameters;
        private DevExpress.XtraEditors.SpinEdit spinEditSteepSlope;
        private DevExpress.XtraEditors.SpinEdit spinEditFlatSlope;
        private DevExpress.XtraEditors.SpinEdit spinEditHighFalloff;
        private DevExpress.XtraEditors.SpinEdit spinEditHighAltitude;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSteepSlope;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSplatBlendMode;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFlatSlope;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlHighFalloff;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlHighAltitude;
        private DevExpress.XtraEditors.GroupControl groupControlBlue;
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
        /// <summary>
        /// Shows the state string reported by the worker. It is cleared after a successful build.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlBuildState;
        private DevExpress.XtraEditors.GroupControl groupControlRed;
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
    }
}
