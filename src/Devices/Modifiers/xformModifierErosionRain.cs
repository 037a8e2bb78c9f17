/*
 * Edits a rain erosion device's parameters in a dialog with a live preview. The caller assigns a
 * source device, which Load checks and then copies into a private local device. Each slider and
 * spinner pair and each combo box writes its edits straight into that local copy, and
 * m_nDoBlockEvents keeps the partner control's echo from writing the value back a second time.
 * Preview, F5 and Open run the local device on a background worker against a copy of the preview
 * datamap. A request made while a build is running is queued as one more pass, started when that
 * build completes. Only OK copies the mask settings from the controls into the local device and
 * then copies the whole local device over the source; nothing else in this form writes to the
 * source.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Erosion;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Common;
    /// <summary>
    /// Define the screen dialog for editing the Rain Erosion modifier.
    /// </summary>
    internal partial class xformModifierErosionRain : XtraForm
    {

        #region constants

        /// <summary>
        /// The three rain amount buttons divide the source datamap's Size by this value, and Half
        /// and Quarter divide that result again by 2 and 4. For a Size of 1048576, Auto gives
        /// 102400, Half gives 51200 and Quarter gives 25600. Any result below 1 is raised to 1 to
        /// keep within the rain amount minimum.
        /// </summary>
        private const float AUTO_DIVISOR = 10.24f;

        #endregion

        #region private data

        /// <summary>
        /// Source properties, as they come in from the caller.
        /// </summary>
        private ErosionRainDevice m_cErosionRainDeviceSource;

        /// <summary>
        /// Local properties, which the dialog works on directly.
        /// </summary>
        private ErosionRainDevice m_cErosionRainDeviceLocal = new ErosionRainDevice();

        /// <summary>
        /// Background worker thread.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        /// <summary>
        /// Preview was requested as a result of preview button click.
        /// </summary>
        private bool m_nPreviewWithPreviewButton;

        /// <summary>
        /// Suppresses events.
        /// </summary>
        private bool m_nDoBlockEvents;

        /// <summary>
        /// Viewport control.
        /// </summary>
        private xUCViewportControl m_cViewportControl;

        /// <summary>
        /// Background preview draw is in progress.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;

        /// <summary>
        /// Redraw flag.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;

        #endregion

        #region constructors and destructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public xformModifierErosionRain()
        {
            //  Initialize the designer.
            this.InitializeComponent();

            //  Initialize the form contents.
            this.InitializeFormContent();
        }

        /// <summary>
        /// Initialize form content.
        /// </summary>
        private void InitializeFormContent()
        {
            // The AppStarting cursor stays until xformErosionRain_Shown restores the default. The
            // block flag stays set until the end of this method, so the guarded handlers ignore
            // the range changes and combo fills made here.
            Cursor.Current = Cursors.AppStarting;
            // While this flag is set, every guarded ValueChanged or SelectedIndexChanged handler
            // returns at once. Assigning control values from code therefore does not feed back
            // into the local device.
            m_nDoBlockEvents = true;

            // Common help properties.
            XtraFormx.SetFixedDialogHelpProperties(this);

            // Common button properties.
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            XtraFormx.SetKeyPreview(this);

            // Common button properties.
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Trackbars - Rain
            TrackBarControlx.MinimumMaximum(trackBarControlRainAmount, 1, 500000000);
            // The range just set, 1 to 500000000, must match the spin edit's range below. The
            // ValueChanged handlers copy each control's value into its partner without any range
            // check.
            TrackBarControlx.LargeChange(trackBarControlRainAmount);
            TrackBarControlx.TickFrequency(trackBarControlRainAmount);

            // Spin edit - Rain
            SpinEditx.MinimumMaximum(spinEditRainAmount, 1, 500000000);
            // Every plain spin edit here gets this firing mode and the decimal numeric mask. Only
            // the subterrain depth spinner gets a fixed two-decimal mask instead.
            SpinEditx.FiringModeDefault(spinEditRainAmount);
            SpinEditx.MaskNumericDecimal(spinEditRainAmount);

            // Trackbars - Deposition rate.
            TrackBarControlx.MinimumMaximum(trackBarControlDepositionRate, 1, 200);
            // Deposition rate runs from 1 to 200 on both controls. The handlers store the integer
            // value in DepositionRate unchanged.
            TrackBarControlx.LargeChange(trackBarControlDepositionRate);
            TrackBarControlx.TickFrequency(trackBarControlDepositionRate);

            // Spin edit - Deposition rate.
            SpinEditx.MinimumMaximum(spinEditDepositionRate, 1, 200);
            SpinEditx.FiringModeDefault(spinEditDepositionRate);
            SpinEditx.MaskNumericDecimal(spinEditDepositionRate);

            // Trackbars - Deposition smooth.
            TrackBarControlx.MinimumMaximum(trackBarControlDepositionSmooth, 0, 50);
            // Deposition smooth runs from 0 to 50. Besides this one, only subterrain depth and
            // smooth strength allow 0; every other range starts at 1.
            TrackBarControlx.LargeChange(trackBarControlDepositionSmooth);
            TrackBarControlx.TickFrequency(trackBarControlDepositionSmooth);

            // Spin edit - Deposition smooth.
            SpinEditx.MinimumMaximum(spinEditDepositionSmooth, 0, 50);
            SpinEditx.FiringModeDefault(spinEditDepositionSmooth);
            SpinEditx.MaskNumericDecimal(spinEditDepositionSmooth);

			// Erosion type.
			ComboBoxEditx.AddRange(comboBoxEditErosionType, ErosionRain.ErosionTypeList);
            // The erosion type combo is filled from ErosionRain.ErosionTypeList, and its
            // SelectedIndex is cast straight to EErosionType. The list order must therefore match
            // the enum values: index 2, for example, selects the enum member whose value is 2.
            ComboBoxEditx.DisableTextEditor(comboBoxEditErosionType);

            // Trackbars - Erosion rate.
            TrackBarControlx.MinimumMaximum(trackBarControlErosionRate, 1, 5000);
            TrackBarControlx.LargeChange(trackBarControlErosionRate);
            TrackBarControlx.TickFrequency(trackBarControlErosionRate);

            // Spin edit - Erosion rate.
            SpinEditx.MinimumMaximum(spinEditErosionRate, 1, 5000);
            SpinEditx.FiringModeDefault(spinEditErosionRate);
            SpinEditx.MaskNumericDecimal(spinEditErosionRate);

            // Trackbars - Soil carry capacity.
            TrackBarControlx.MinimumMaximum(trackBarControlSoilCarryCapacity, 1, 100000);
            // Soil carry capacity runs from 1 to 100000 on both controls, the widest range after
            // rain amount.
            TrackBarControlx.LargeChange(trackBarControlSoilCarryCapacity);
            TrackBarControlx.TickFrequency(trackBarControlSoilCarryCapacity);

            // Spin edit - Soil carry capacity.
            SpinEditx.MinimumMaximum(spinEditSoilCarryCapacity, 1, 100000);
            SpinEditx.FiringModeDefault(spinEditSoilCarryCapacity);
            SpinEditx.MaskNumericDecimal(spinEditSoilCarryCapacity);

            // Trackbars - Evaporation rate.
            TrackBarControlx.MinimumMaximum(trackBarControlWaterEvaporationRate, 1, 500);
            // Evaporation rate and direction inertia share the range 1 to 500. Minimum slope and
            // gravity further down share 1 to 100.
            TrackBarControlx.LargeChange(trackBarControlWaterEvaporationRate);
            TrackBarControlx.TickFrequency(trackBarControlWaterEvaporationRate);

            // Spin edit - Evaporation rate.
            SpinEditx.MinimumMaximum(spinEditWaterEvaporationRate, 1, 500);
            SpinEditx.FiringModeDefault(spinEditWaterEvaporationRate);
            SpinEditx.MaskNumericDecimal(spinEditWaterEvaporationRate);

            // Trackbars - Direction inertia.
            TrackBarControlx.MinimumMaximum(trackBarControlDirectionInertia, 1, 500);
            TrackBarControlx.LargeChange(trackBarControlDirectionInertia);
            TrackBarControlx.TickFrequency(trackBarControlDirectionInertia);

            // Spin edit - Direction inertia.
            SpinEditx.MinimumMaximum(spinEditDirectionInertia, 1, 500);
            SpinEditx.FiringModeDefault(spinEditDirectionInertia);
            SpinEditx.MaskNumericDecimal(spinEditDirectionInertia);

            // Trackbars - Minimum slope.
            TrackBarControlx.MinimumMaximum(trackBarControlMinimumSlope, 1, 100);
            TrackBarControlx.LargeChange(trackBarControlMinimumSlope);
            TrackBarControlx.TickFrequency(trackBarControlMinimumSlope);

            // Spin edit - Minimum slope.
            SpinEditx.MinimumMaximum(spinEditMinimumSlope, 1, 100);
            SpinEditx.FiringModeDefault(spinEditMinimumSlope);
            SpinEditx.MaskNumericDecimal(spinEditMinimumSlope);

            // Trackbars - Gravity.
            TrackBarControlx.MinimumMaximum(trackBarControlGravity, 1, 100);
            TrackBarControlx.LargeChange(trackBarControlGravity);
            TrackBarControlx.TickFrequency(trackBarControlGravity);

            // Spin edit - Gravity.
            SpinEditx.MinimumMaximum(spinEditGravity, 1, 100);
            SpinEditx.FiringModeDefault(spinEditGravity);
            SpinEditx.MaskNumericDecimal(spinEditGravity);

            // Trackbars - Subterrain depth.
            TrackBarControlx.MinimumMaximum(trackBarControlSubterrainDepth, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlSubterrainDepth);
            TrackBarControlx.TickFrequency(trackBarControlSubterrainDepth);

            // Spinner - Subterrain depth.
            SpinEditx.MinimumMaximum(spinEditSubterrainDepth, 0, 100);
            SpinEditx.FiringModeDefault(spinEditSubterrainDepth);
            // SubterrainDepth is a float, so the spinner shows two decimals while the trackbar
            // holds only whole numbers from 0 to 100. A spinner value of 2.75 puts the trackbar at
            // 2.
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditSubterrainDepth, 2);

            // Combo box - Smooth size.
            ComboBoxEditx.AddRange(comboBoxEditSmoothSize, Smooth.SmoothSizeList);
            // Smooth size uses the same index-to-enum cast as erosion type, so
            // Smooth.SmoothSizeList must list the sizes in ESmoothSize order.
            ComboBoxEditx.DisableTextEditor(comboBoxEditSmoothSize);

            // Trackbars - Smooth strength.
            TrackBarControlx.MinimumMaximum(trackBarControlSmoothStrength, 0, 100);
            // Smooth strength runs from 0 to 100 on both controls.
            TrackBarControlx.LargeChange(trackBarControlSmoothStrength);
            TrackBarControlx.TickFrequency(trackBarControlSmoothStrength);

            // Spin edit - Smooth strength.
            SpinEditx.MinimumMaximum(spinEditSmoothStrength, 0, 100);
            SpinEditx.FiringModeDefault(spinEditSmoothStrength);
            SpinEditx.MaskNumericDecimal(spinEditSmoothStrength);

            // Text edit - Mask filenames.
            TextEditx.MaxLengthToFileNameMaximum(textEditMaskErosion);
            // Both mask file name boxes are capped at the file name length limit. The folder box
            // below gets the path length limit instead.
            TextEditx.MaxLengthToFileNameMaximum(textEditMaskSediment);

			// Combo box - File format.  
			ComboBoxEditx.AddRange(comboBoxEditFileFormat, Common.MaskFormatList);
            // SelectedIndex of this combo is cast to Common.EMaskFormat in both its handler and
            // the OK handler, so Common.MaskFormatList must follow that enum's order.
            ComboBoxEditx.DisableTextEditor(comboBoxEditFileFormat);
            // The file format handler has no block check, so this assignment already writes the
            // settings default into the fresh local device. At load, ResetForm copies the source
            // over it and SetControlsToProperties selects the local device's format.
            comboBoxEditFileFormat.SelectedIndex = (int)Settings.File.DefaultMaskFileFormat;

            // Button edit - Folder browse tooltip.
            ButtonEditx.ButtonToolTip(buttonEditFileFolder, 0, Resources.z_ToolTip_FolderBrowse);

            // Text edit - Outputs path.
            ButtonEditx.SetMaxLengthToPathNameMaximum(this.buttonEditFileFolder);

            // Note on preview selection.
            this.labelControlNotePreviewType.Text = Resources.z_NotePreviewType;

            // Background worker.
            m_nIsBackgroundWorkerBusy = false;
            // Busy is set from when DrawPreview starts a build until RunWorkerCompleted clears it.
            // Pending records that at least one more preview was asked for in the meantime.
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // Execute is handed this worker, and BackgroundWorker.ReportProgress throws
            // InvalidOperationException when WorkerReportsProgress is false.
            // progressBarControlBuild moves only through ProgressChanged.
            m_backgroundWorker.WorkerReportsProgress = true;
            // Cancellation is off. Instead, FormClosing refuses to close while a build runs, so a
            // started build is always left to finish.
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        #endregion

        #region public properties

        /// <summary>
        /// Set the erosion rain device.
        /// </summary>
        public ErosionRainDevice dlgErosionRainDevice
        {
            // This property is write-only and must be set before the form loads, because Load
            // closes the form when no source device is set. The reference is stored as given, so
            // the Copy in simpleButtonOK_Click writes into the caller's own object.
            set
            {
                m_cErosionRainDeviceSource = value;
            }
        }

        /// <summary>
        /// Set the viewport control for updating after preview or modifying.
        /// </summary>
        public xUCViewportControl dlgEditorViewportControl
        {
            set
            {
                m_cViewportControl = value;
            }
        }

        #endregion

        #region event-handlers

        /// <summary>
        /// On form load.
        /// </summary>
        private void xformErosionRain_Load(object sender, EventArgs e)
        {
            // Each guard below closes the form before it is shown if the source device, its
            // colorset or its preview datamap is missing. The preview setup reads all three, and
            // the rain amount buttons read the datamap's Size.
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;

            // No erosion rain device?
            if (m_cErosionRainDeviceSource == null)
            {
                // Exit without showing the form.
                this.Close();
                return;
            }

            // No color set?
            if (m_cErosionRainDeviceSource.Colorset == null)
            {
                // Exit without showing the form.
                this.Close();
                return;
            }

            // No preview data?
            if (Datamap.IsNullOrEmpty(m_cErosionRainDeviceSource.Datamap))
            {
                // Exit without showing the form.
                this.Close();
                return;
            }

            // Initialize the preview panel.
            xucPreviewOpenGLMain.Initialize(m_cErosionRainDeviceSource.Datamap);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(true);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            // The preview shows the SIMD and thread counts taken from the source device.
            xucPreviewOpenGLMain.SetThreadsCaption(m_cErosionRainDeviceSource.SIMDCount, m_cErosionRainDeviceSource.ThreadCount);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.PreviewType = PreviewOpenGLPanel.EPreviewType.Crop;
            // In OriginalAndModified mode, the panel keeps the source datamap as the original.
            // DoWork copies that original into the modified datamap before each run, so edits
            // never pile up from one preview to the next.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(
                PreviewOpenGLPanel.EPanelMode.OriginalAndModified,
                PreviewOpenGLPanel.EViewMode.Perspective,
                m_cErosionRainDeviceSource.Datamap);
            // The colorset is chosen by the source colorset's name and auto-range flag.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(
            m_cErosionRainDeviceSource.Colorset.Name,
            m_cErosionRainDeviceSource.Colorset.IsAutoRange);

            // Copy source to dialog, then dialog to controls.
            this.ResetForm();
            // ResetForm must run first. SetControlsToProperties reads only the local device, which
            // holds a new ErosionRainDevice's values until the source is copied into it.
            this.SetControlsToProperties();

            // Events are unblocked only after every control holds the copied values, so the
            // guarded handlers ignored all of those assignments.
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// On form shown, restore default cursor.
        /// </summary>
        private void xformErosionRain_Shown(object sender, EventArgs e)
        {
            // This restores the cursor that InitializeFormContent and Load switched to
            // AppStarting.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// On form closing.
        /// </summary>
        private void xformErosionRain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Is the preview building?
            if (m_nIsBackgroundWorkerBusy)
            {
                // A close is refused while a build runs, because DoWork is still writing the
                // modified datamap and FormClosed disposes the worker. DrawPreview also disables
                // OK, Cancel and the title-bar close for the same period.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// On form closed, dispose of background worker.
        /// </summary>
        private void xformErosionRain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_backgroundWorker != null)
            {
                // This runs only after a close that FormClosing allowed, so no build is in
                // progress when the worker is disposed.
                m_backgroundWorker.Dispose();
            }
        }

        /// <summary>
        /// On form key down.
        /// </summary>
        private void xformErosionRain_KeyDown(object sender, KeyEventArgs e)
        {
            // <F5> preview.
            if (e.KeyCode == Keys.F5)
            {
                // F5 calls DrawPreview without setting m_nPreviewWithPreviewButton, so the Preview
                // button does not take focus when this build completes.
                this.DrawPreview();
                // Marking the key handled stops F5 from being processed further.
                e.Handled = true;
            }
        }

        //
        //  - Buttons.
        //

        /// <summary>
        /// On ok button click.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Copy from controls to local properties.
            m_cErosionRainDeviceLocal.ErosionMaskFileName = this.textEditMaskErosion.Text;
            // The mask names, mask check boxes and folder have no change handlers, so this is the
            // only place their control values reach the local device. Until then, the local device
            // keeps whatever values were loaded into it.
            m_cErosionRainDeviceLocal.SedimentMaskFileName = this.textEditMaskSediment.Text;
            m_cErosionRainDeviceLocal.DoSaveMasks = this.checkEditFileSave.Checked;
            m_cErosionRainDeviceLocal.DoAutoExposureMasks = this.checkEditMaskAuto.Checked;
            m_cErosionRainDeviceLocal.DoSmoothMasks = this.checkEditMaskSmooth.Checked;
            // The format is also tracked by its SelectedIndexChanged handler; it is assigned again
            // here with the same cast.
            m_cErosionRainDeviceLocal.MaskFileFormat = (Common.EMaskFormat)this.comboBoxEditFileFormat.SelectedIndex;
            // Typed folders go through Path.Qualify here, the same as browsed folders in
            // buttonEditFileFolder_ButtonClick.
            m_cErosionRainDeviceLocal.MaskFolder = Path.Qualify(this.buttonEditFileFolder.Text);

            // Copy from local properties to source properties.
            m_cErosionRainDeviceSource.Copy(m_cErosionRainDeviceLocal);

            // Return with success.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            // DialogResult is set before Close so the caller can tell an OK close from any other
            // close.
            this.Close();
        }

        /// <summary>
        /// On preview button click.
        /// </summary>
        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            // Initiate preview update.
            m_nPreviewWithPreviewButton = true;
            // The flag makes RunWorkerCompleted give focus back to the Preview button. If a build
            // is already running, DrawPreview only queues a pass, and the flag is then acted on
            // when the running build completes.
            this.DrawPreview();
        }

        /// <summary>
        /// On copy button click, copy local and erosion settings together to clip board.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // ToClipboard takes the local device as it stands, so mask text and check box changes
            // made since load are not in it until OK.
            m_cErosionRainDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// On paste button click, past local and erosion settings together from clip board.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cErosionRainDeviceLocal.FromClipboard();
            // SetControlsToProperties pushes the pasted values into every control while blocked,
            // refreshing each pair without echoes. Unlike Open, no preview is started.
            this.SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// On open button click.
        /// </summary>
        private void simpleButtonOpen_Click(object sender, EventArgs e)
        {
			// Open only the erosion parameters.
			if (m_cErosionRainDeviceLocal.LoadFile())
			{
                // When LoadFile returns false, the controls and preview are left as they were.
                m_nDoBlockEvents = true;
                this.SetControlsToProperties();
                // DrawPreview runs while events are still blocked. It touches only the buttons,
                // the close box and the worker, none of which are guarded controls.
                this.DrawPreview();
                m_nDoBlockEvents = false;
            }
		}

        /// <summary>
        /// On save button click.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            // Save only the erosion parameters.
            m_cErosionRainDeviceLocal.SaveFile();
        }

        /// <summary>
        /// On reset button click.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            // Reset goes back to the source device's values as passed in. Default goes to whatever
            // ErosionRainDevice.Default sets. Both refresh the controls, but neither starts a
            // preview.
            m_nDoBlockEvents = true;
            this.ResetForm();
            this.SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// On default button click.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            // Only the local device changes; the source keeps its values until OK.
            m_nDoBlockEvents = true;

            // Change the local properties to default.
            m_cErosionRainDeviceLocal.Default();

            // Copy back the dialog to controls.
            this.SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// On frame sequence button click.
        /// </summary>
        private void simpleButtonFrameSequence_Click(object sender, EventArgs e)
        {
            // The frame settings edited here are those of the local device, not the source.
            m_cErosionRainDeviceLocal.FrameSettings.Edit();
        }

        /// <summary>
        /// The rain amount is the source datamap's Size divided by AUTO_DIVISOR, truncated to int
        /// and raised to at least 1. Half and Quarter repeat this with a further division by 2 or
        /// 4.
        /// </summary>
        private void simpleButtonRainAmountAuto_Click(object sender, EventArgs e)
        {
            // Dividing by the float constant makes this a float division. For example, a Size of
            // 262144 gives 25600.
            float nAmount = m_cErosionRainDeviceSource.Datamap.Size / AUTO_DIVISOR;

            // The result falls below 1 only when Size is under 10.24. A Size of 5 gives about
            // 0.49, which is raised to 1 to meet the trackbar and spinner minimum.
            if (nAmount < 1.0f)
            {
                nAmount = 1.0f;
            }

            // All three targets are set under the block flag, so neither control's handler runs
            // and the local value is written only once.
            m_nDoBlockEvents = true;
            m_cErosionRainDeviceLocal.RainAmount = (int)nAmount;
            // The cast truncates, so 25600.7 would become 25600. The same truncated value goes to
            // the device and both controls, keeping them equal.
            trackBarControlRainAmount.Value = (int)nAmount;
            spinEditRainAmount.Value = (int)nAmount;
            m_nDoBlockEvents = false;
        }

        private void simpleButtonRainAmountHalf_Click(object sender, EventArgs e)
        {
            // With the 262144 example, this gives 25600 / 2 = 12800.
            float nAmount = (m_cErosionRainDeviceSource.Datamap.Size / AUTO_DIVISOR) / 2.0f;

            // Because the clamp comes after the halving, Half reaches the minimum of 1 whenever
            // Size is under 20.48.
            if (nAmount < 1.0f)
            {
                nAmount = 1.0f;
            }

            m_nDoBlockEvents = true;
            m_cErosionRainDeviceLocal.RainAmount = (int)nAmount;
            trackBarControlRainAmount.Value = (int)nAmount;
            spinEditRainAmount.Value = (int)nAmount;
            m_nDoBlockEvents = false;
        }

        private void simpleButtonRainAmountQuarter_Click(object sender, EventArgs e)
        {
            // With the 262144 example, this gives 6400. Any Size under 40.96 ends at the minimum
            // of 1.
            float nAmount = (m_cErosionRainDeviceSource.Datamap.Size / AUTO_DIVISOR) / 4.0f;

            if (nAmount < 1.0f)
            {
                nAmount = 1.0f;
            }

            m_nDoBlockEvents = true;
            m_cErosionRainDeviceLocal.RainAmount = (int)nAmount;
            trackBarControlRainAmount.Value = (int)nAmount;
            spinEditRainAmount.Value = (int)nAmount;
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The trackbar value goes to both the local device and the spin edit. Setting the block
        /// flag first makes the spin edit's own ValueChanged return at once, so the value does not
        /// bounce back and forth between the two controls.
        /// </summary>
        private void trackBarControlRainAmount_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            m_cErosionRainDeviceLocal.RainAmount = trackBarControlRainAmount.Value;
            spinEditRainAmount.Value = trackBarControlRainAmount.Value;
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The decimal spin value is cast to int, which drops any fraction toward zero; 7.9 would
        /// become 7.
        /// </summary>
        private void spinEditRainAmount_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            m_cErosionRainDeviceLocal.RainAmount = (int)spinEditRainAmount.Value;
            // The trackbar receives the same truncated value that the local device stores, so the
            // pair stays in step.
            trackBarControlRainAmount.Value = (int)spinEditRainAmount.Value;
            m_nDoBlockEvents = false;
        }

        private void trackBarControlDepositionRate_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            // The trackbar Value is already an int, so it goes to DepositionRate without a cast;
            // the spin edit takes it as a decimal.
            m_cErosionRainDeviceLocal.DepositionRate = trackBarControlDepositionRate.Value;
            spinEditDepositionRate.Value = trackBarControlDepositionRate.Value;
            m_nDoBlockEvents = false;
        }

        private void spinEditDepositionRate_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            m_cErosionRainDeviceLocal.DepositionRate = (int)spinEditDepositionRate.Value;
            trackBarControlDepositionRate.Value = (int)spinEditDepositionRate.Value;
            m_nDoBlockEvents = false;
        }

		private void trackBarControlDepositionSmooth_ValueChanged(object sender, EventArgs e)
		{
			// Block events.
			if (m_nDoBlockEvents)
			{
				return;
			}

			// Set property.
			m_nDoBlockEvents = true;
			// The range starts at 0, so 0 is a value that can legitimately reach DepositionSmooth
			// from either control.
			m_cErosionRainDeviceLocal.DepositionSmooth = trackBarControlDepositionSmooth.Value;
			spinEditDepositionSmooth.Value = trackBarControlDepositionSmooth.Value;
			m_nDoBlockEvents = false;
		}

		private void spinEditDepositionSmooth_ValueChanged(object sender, EventArgs e)
		{
			// Block events.
			if (m_nDoBlockEvents)
			{
				return;
			}

			// Set property.
			m_nDoBlockEvents = true;
			m_cErosionRainDeviceLocal.DepositionSmooth = (int)spinEditDepositionSmooth.Value;
			trackBarControlDepositionSmooth.Value = (int)spinEditDepositionSmooth.Value;
			m_nDoBlockEvents = false;
		}

		private void comboBoxEditErosionType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Block events.
			if (m_nDoBlockEvents)
			{
				return;
			}

			// Set property.
			m_nDoBlockEvents = true;
			// There is no partner control, so this handler only stores the cast index.
			m_cErosionRainDeviceLocal.ErosionType = (ErosionRain.EErosionType)comboBoxEditErosionType.SelectedIndex;
			m_nDoBlockEvents = false;
		}

        private void trackBarControlErosionRate_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            m_cErosionRainDeviceLocal.ErosionRate = trackBarControlErosionRate.Value;
            spinEditErosionRate.Value = trackBarControlErosionRate.Value;
            m_nDoBlockEvents = false;
        }

        private void spinEditErosionRate_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            m_cErosionRainDeviceLocal.ErosionRate = (int)spinEditErosionRate.Value;
            trackBarControlErosionRate.Value = (int)spinEditErosionRate.Value;
            m_nDoBlockEvents = false;
        }
        
        private void trackBarControlSoilCarryCapacity_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            // SoilCarryCapacity values up to 100000 pass between int and decimal without loss in
            // either direction.
            m_cErosionRainDeviceLocal.SoilCarryCapacity = trackBarControlSoilCarryCapacity.Value;
            spinEditSoilCarryCapacity.Value = trackBarControlSoilCarryCapacity.Value;
            m_nDoBlockEvents = false;
        }

        private void spinEditSoilCarryCapacity_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            m_cErosionRainDeviceLocal.SoilCarryCapacity = (int)spinEditSoilCarryCapacity.Value;
            trackBarControlSoilCarryCapacity.Value = (int)spinEditSoilCarryCapacity.Value;
            m_nDoBlockEvents = false;
        }

        private void trackBarControlWaterEvaporationRate_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            // This follows the same pair pattern; the value is stored in WaterEvaporationRate.
            m_cErosionRainDeviceLocal.WaterEvaporationRate = trackBarControlWaterEvaporationRate.Value;
            spinEditWaterEvaporationRate.Value = trackBarControlWaterEvaporationRate.Value;
            m_nDoBlockEvents = false;
        }

        private void spinEditWaterEvaporationRate_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            m_cErosionRainDeviceLocal.WaterEvaporationRate = (int)spinEditWaterEvaporationRate.Value;
            trackBarControlWaterEvaporationRate.Value = (int)spinEditWaterEvaporationRate.Value;
            m_nDoBlockEvents = false;
        }

        private void trackBarControlDirectionInertia_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            // This follows the same pair pattern; the value is stored in DirectionInertia.
            m_cErosionRainDeviceLocal.DirectionInertia = trackBarControlDirectionInertia.Value;
            spinEditDirectionInertia.Value = trackBarControlDirectionInertia.Value;
            m_nDoBlockEvents = false;
        }

        private void spinEditDirectionInertia_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            m_cErosionRainDeviceLocal.DirectionInertia = (int)spinEditDirectionInertia.Value;
            trackBarControlDirectionInertia.Value = (int)spinEditDirectionInertia.Value;
            m_nDoBlockEvents = false;
        }

        private void trackBarControlMinimumSlope_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            // This follows the same pair pattern; the value is stored in MinimumSlope.
            m_cErosionRainDeviceLocal.MinimumSlope = trackBarControlMinimumSlope.Value;
            spinEditMinimumSlope.Value = trackBarControlMinimumSlope.Value;
            m_nDoBlockEvents = false;
        }

        private void spinEditMinimumSlope_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            m_cErosionRainDeviceLocal.MinimumSlope = (int)spinEditMinimumSlope.Value;
            trackBarControlMinimumSlope.Value = (int)spinEditMinimumSlope.Value;
            m_nDoBlockEvents = false;
        }

        private void trackBarControlGravity_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            // This follows the same pair pattern; the value is stored in Gravity.
            m_cErosionRainDeviceLocal.Gravity = trackBarControlGravity.Value;
            spinEditGravity.Value = trackBarControlGravity.Value;
            m_nDoBlockEvents = false;
        }

        private void spinEditGravity_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            m_cErosionRainDeviceLocal.Gravity = (int)spinEditGravity.Value;
            trackBarControlGravity.Value = (int)spinEditGravity.Value;
            m_nDoBlockEvents = false;
        }

        private void trackBarControlChannelDepth_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            // A trackbar move stores a whole number. After typing 2.75 in the spinner, moving the
            // trackbar to 3 stores 3.0 and puts 3 in the spinner.
            m_cErosionRainDeviceLocal.SubterrainDepth = trackBarControlSubterrainDepth.Value;
            spinEditSubterrainDepth.Value = trackBarControlSubterrainDepth.Value;
            m_nDoBlockEvents = false;
        }

        private void spinEditChannelDepth_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            // Only this path keeps the fraction. The float gets the full two-decimal value, for
            // example 2.75, while the trackbar gets the truncated 2.
            m_cErosionRainDeviceLocal.SubterrainDepth = (float)spinEditSubterrainDepth.Value;
            trackBarControlSubterrainDepth.Value = (int)spinEditSubterrainDepth.Value;
            m_nDoBlockEvents = false;
        }

        private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            // As with erosion type, the index is cast straight to the enum.
            m_cErosionRainDeviceLocal.SmoothSize = (Smooth.ESmoothSize)comboBoxEditSmoothSize.SelectedIndex;
            m_nDoBlockEvents = false;
        }

        private void trackBarControlSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            // The 0 to 100 range on both controls lets 0 reach SmoothStrength.
            m_cErosionRainDeviceLocal.SmoothStrength = trackBarControlSmoothStrength.Value;
            spinEditSmoothStrength.Value = trackBarControlSmoothStrength.Value;
            m_nDoBlockEvents = false;
        }

        private void spinEditSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            // Block events.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set property.
            m_nDoBlockEvents = true;
            m_cErosionRainDeviceLocal.SmoothStrength = (int)spinEditSmoothStrength.Value;
            trackBarControlSmoothStrength.Value = (int)spinEditSmoothStrength.Value;
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// On file format selection.
        /// </summary>
        private void comboBoxEditFileFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one ignores m_nDoBlockEvents. Every SelectedIndex
            // change made from code, in InitializeFormContent and SetControlsToProperties, also
            // writes MaskFileFormat. Those writes store either the settings default or the value
            // that was just read from the local device.
            m_cErosionRainDeviceLocal.MaskFileFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
        }

        /// <summary>
        /// The folder browser starts at the local device's MaskFolder, or at the Documents folder
        /// when that is null or empty. A folder typed into the box is not used as the start,
        /// because the box reaches MaskFolder only in simpleButtonOK_Click.
        /// </summary>
        private void buttonEditFileFolder_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Determine what the initial folder is.
            string strInitialFolder;

            // Has one already been specified?
            if (!string.IsNullOrEmpty(m_cErosionRainDeviceLocal.MaskFolder))
            {
                strInitialFolder = m_cErosionRainDeviceLocal.MaskFolder;
            }
            // Use the documents folder.
            else
            {
                strInitialFolder = Folders.DocumentsFolder();
            }

            // The using block disposes the browser dialog whichever way it was closed.
            using (XtraFolderBrowserDialog folderBrowserDialog = new XtraFolderBrowserDialog())
            {
                folderBrowserDialog.Description = Resources.z_BrowseFolder_Mask;
                // This hides the button for creating a new folder, so the user picks from folders
                // that already exist.
                folderBrowserDialog.ShowNewFolderButton = false;
                folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
                folderBrowserDialog.SelectedPath = strInitialFolder;

                // Show the dialog.
                if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Save the dialog result to the form.
                    buttonEditFileFolder.Text = Path.Qualify(folderBrowserDialog.SelectedPath);
                }
            }
        }

        //
        //  - Control help events.  
        //

        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each help handler shows a resource text in a popup at the mouse position, anchored
            // to its own control.
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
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

        private void simpleButtonOpen_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Open and Save share the general erosion modifier texts rather than rain-specific
            // ones.
            Help.ShowPopup(simpleButtonOpen, Resources.zFormModifierErosion_ContextHelp_ButtonOpen, Cursor.Position);
        }

        private void simpleButtonSave_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonSave, Resources.zFormModifierErosion_ContextHelp_ButtonSave, Cursor.Position);
        }

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }

        private void simpleButtonFrameSequence_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonFrameSequence, Resources.zFormModifierErosion_ContextHelp_FrameSequence, Cursor.Position);
        }

        private void trackBarControlRainAmount_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The trackbar and spin edit of each pair share one help text, so both controls
            // explain the same parameter.
            Help.ShowPopup(trackBarControlRainAmount, Resources.zFormModifierErosionRain_ContextHelp_RainAmount, Cursor.Position);
        }

        private void spinEditRainAmount_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditRainAmount, Resources.zFormModifierErosionRain_ContextHelp_RainAmount, Cursor.Position);
        }

        private void trackBarControlDepositionRate_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlDepositionRate, Resources.zFormModifierErosionRain_ContextHelp_DepositionRate, Cursor.Position);
        }

        private void spinEditDepositionRate_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditDepositionRate, Resources.zFormModifierErosionRain_ContextHelp_DepositionRate, Cursor.Position);
        }

		private void trackBarControlDepositionSmooth_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlDepositionSmooth, Resources.zFormModifierErosionRain_ContextHelp_DepositionSmooth, Cursor.Position);
		}

		private void spinEditDepositionSmooth_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditDepositionSmooth, Resources.zFormModifierErosionRain_ContextHelp_DepositionSmooth, Cursor.Position);
		}

		private void comboBoxEditErosionType_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditErosionType, Resources.zFormModifierErosionRain_ContextHelp_ErosionType, Cursor.Position);
		}

        private void trackBarControlErosionRate_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlErosionRate, Resources.zFormModifierErosionRain_ContextHelp_ErosionRate, Cursor.Position);
        }

        private void spinEditErosionRate_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditErosionRate, Resources.zFormModifierErosionRain_ContextHelp_ErosionRate, Cursor.Position);
        }
        
        private void trackBarControlSoilCarryCapacity_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSoilCarryCapacity, Resources.zFormModifierErosionRain_ContextHelp_SoilCarryCapacity, Cursor.Position);
        }

        private void spinEditSoilCarryCapacity_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSoilCarryCapacity, Resources.zFormModifierErosionRain_ContextHelp_SoilCarryCapacity, Cursor.Position);
        }

        private void trackBarControlWaterEvaporationRate_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlWaterEvaporationRate, Resources.zFormModifierErosionRain_ContextHelp_WaterEvaporationRate, Cursor.Position);
        }

        private void spinEditWaterEvaporationRate_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditWaterEvaporationRate, Resources.zFormModifierErosionRain_ContextHelp_WaterEvaporationRate, Cursor.Position);
        }

        private void trackBarControlDirectionInertia_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlDirectionInertia, Resources.zFormModifierErosionRain_ContextHelp_DirectionInertia, Cursor.Position);
        }

        private void spinEditDirectionInertia_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditDirectionInertia, Resources.zFormModifierErosionRain_ContextHelp_DirectionInertia, Cursor.Position);
        }

        private void trackBarControlMinimumSlope_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlMinimumSlope, Resources.zFormModifierErosionRain_ContextHelp_MinimumSlope, Cursor.Position);
        }

        private void spinEditMinimumSlope_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditMinimumSlope, Resources.zFormModifierErosionRain_ContextHelp_MinimumSlope, Cursor.Position);
        }

        private void trackBarControlGravity_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlGravity, Resources.zFormModifierErosionRain_ContextHelp_Gravity, Cursor.Position);
        }

        private void spinEditGravity_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditGravity, Resources.zFormModifierErosionRain_ContextHelp_Gravity, Cursor.Position);
        }

        private void trackBarControlSubterrainDepth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSubterrainDepth, Resources.zFormModifierErosionRain_ContextHelp_SubterrainDepth, Cursor.Position);
        }

        private void spinEditSubterrainDepth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSubterrainDepth, Resources.zFormModifierErosionRain_ContextHelp_SubterrainDepth, Cursor.Position);
        }

        private void comboBoxEditSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSmoothSize, Resources.zFormModifierErosionRain_ContextHelp_SmoothSize, Cursor.Position);
        }

        private void trackBarControlSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSmoothStrength, Resources.zFormModifierErosionRain_ContextHelp_SmoothStrength, Cursor.Position);
        }

        private void spinEditSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSmoothStrength, Resources.zFormModifierErosionRain_ContextHelp_SmoothStrength, Cursor.Position);
        }

        private void textEditMaskErosion_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The erosion and sediment mask name boxes share one help text.
            Help.ShowPopup(textEditMaskErosion, Resources.zFormModifierErosion_ContextHelp_MaskFileName, Cursor.Position);
        }

        private void textEditMaskSediment_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(textEditMaskSediment, Resources.zFormModifierErosion_ContextHelp_MaskFileName, Cursor.Position);
        }

        private void checkEditMaskAuto_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditMaskAuto, Resources.zFormModifierErosion_ContextHelp_MaskAutoexposure, Cursor.Position);
        }

        private void checkEditMaskSmooth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditMaskSmooth, Resources.zFormModifierErosion_ContextHelp_MaskSmooth, Cursor.Position);
        }

        private void checkEditFileSave_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditFileSave, Resources.zFormModifierErosion_ContextHelp_MaskDoSave, Cursor.Position);
        }

        private void comboBoxEditFileFormat_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditFileFormat, Resources.zFormModifierErosion_ContextHelp_MaskFormat, Cursor.Position);
        }

        private void buttonEditFileFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditFileFolder, Resources.zFormModifierErosion_ContextHelp_MaskFolder, Cursor.Position);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Copy current values back over local values.
        /// </summary>
        private void ResetForm()
        {
            // Copy existing settings to local properties.
            m_cErosionRainDeviceLocal.Copy(m_cErosionRainDeviceSource);
        }

        /// <summary>
        /// Set controls to properties.
        /// </summary>
        private void SetControlsToProperties()
        {
			// Rain.
			this.trackBarControlRainAmount.Value = m_cErosionRainDeviceLocal.RainAmount;
			// Every caller holds m_nDoBlockEvents while this runs. Without it, each assignment
			// would fire its handler and write the value back into the local device.
			this.spinEditRainAmount.Value = m_cErosionRainDeviceLocal.RainAmount;

			// Deposition rate.
			this.trackBarControlDepositionRate.Value = m_cErosionRainDeviceLocal.DepositionRate;
			this.spinEditDepositionRate.Value = m_cErosionRainDeviceLocal.DepositionRate;

			// Deposition smooth.
			this.trackBarControlDepositionSmooth.Value = m_cErosionRainDeviceLocal.DepositionSmooth;
			this.spinEditDepositionSmooth.Value = m_cErosionRainDeviceLocal.DepositionSmooth;

			// Erosion type.
			this.comboBoxEditErosionType.SelectedIndex = (int)m_cErosionRainDeviceLocal.ErosionType;

            // Erosion rate.
            this.trackBarControlErosionRate.Value = m_cErosionRainDeviceLocal.ErosionRate;
            this.spinEditErosionRate.Value = m_cErosionRainDeviceLocal.ErosionRate;

            // Soil carry capacity.
            this.trackBarControlSoilCarryCapacity.Value = m_cErosionRainDeviceLocal.SoilCarryCapacity;
            this.spinEditSoilCarryCapacity.Value = m_cErosionRainDeviceLocal.SoilCarryCapacity;

            // Water evaporation rate.
            this.trackBarControlWaterEvaporationRate.Value = m_cErosionRainDeviceLocal.WaterEvaporationRate;
            this.spinEditWaterEvaporationRate.Value = m_cErosionRainDeviceLocal.WaterEvaporationRate;

            // Direction inertia.
            this.trackBarControlDirectionInertia.Value = m_cErosionRainDeviceLocal.DirectionInertia;
            this.spinEditDirectionInertia.Value = m_cErosionRainDeviceLocal.DirectionInertia;

            // Minimum slope.
            this.trackBarControlMinimumSlope.Value = m_cErosionRainDeviceLocal.MinimumSlope;
            this.spinEditMinimumSlope.Value = m_cErosionRainDeviceLocal.MinimumSlope;

            // Gravity.
            this.trackBarControlGravity.Value = m_cErosionRainDeviceLocal.Gravity;
            this.spinEditGravity.Value = m_cErosionRainDeviceLocal.Gravity;

            // Subterrain depth.
            this.trackBarControlSubterrainDepth.Value = (int)m_cErosionRainDeviceLocal.SubterrainDepth;
            // The spinner gets the full float as a decimal, for example 2.75, while the trackbar
            // gets its truncated whole part, 2.
            this.spinEditSubterrainDepth.Value = (decimal)m_cErosionRainDeviceLocal.SubterrainDepth;

            // Smooth size.
            this.comboBoxEditSmoothSize.SelectedIndex = (int)m_cErosionRainDeviceLocal.SmoothSize;

            // Smooth strength.
            this.trackBarControlSmoothStrength.Value = m_cErosionRainDeviceLocal.SmoothStrength;
            this.spinEditSmoothStrength.Value = m_cErosionRainDeviceLocal.SmoothStrength;

			//  Output masks.
			textEditMaskErosion.Text = m_cErosionRainDeviceLocal.ErosionMaskFileName;
            textEditMaskSediment.Text = m_cErosionRainDeviceLocal.SedimentMaskFileName;
            checkEditFileSave.Checked = m_cErosionRainDeviceLocal.DoSaveMasks;
            checkEditMaskAuto.Checked = m_cErosionRainDeviceLocal.DoAutoExposureMasks;
			checkEditMaskSmooth.Checked = m_cErosionRainDeviceLocal.DoSmoothMasks;
			// This assignment also fires the unguarded format handler, which writes the same value
			// straight back.
			comboBoxEditFileFormat.SelectedIndex = (int)m_cErosionRainDeviceLocal.MaskFileFormat;
            // The folder goes into the box unqualified; Path.Qualify is applied only when OK reads
            // it back.
            buttonEditFileFolder.Text = m_cErosionRainDeviceLocal.MaskFolder;
        }

        /// <summary>
        /// Run a preview, but only once at a time.
        /// </summary>
        private void DrawPreview()
        {
            // Preview not possible?
            if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
            {
                // When the panel reports it is not valid, the method returns without queuing
                // anything, so no pending flag is set either.
                return;
            }

            // Rebuild not busy.
            if (!m_nIsBackgroundWorkerBusy)
            {
                // Disallow changes while the rebuild is maybe about to kick-off.
                simpleButtonOK.Enabled = false;
                // OK, Cancel, Preview and the title-bar close stay disabled until
                // RunWorkerCompleted re-enables them. This pairs with FormClosing refusing to
                // close during a build.
                simpleButtonCancel.Enabled = false;
                simpleButtonPreview.Enabled = false;
                FormCloseButton.Enable(this, false);
                xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);

                // Display the estimated time.
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                // Busy is set on the UI thread before RunWorkerAsync, so a second request that
                // arrives before DoWork starts already takes the pending branch. Calling
                // RunWorkerAsync on a running worker would throw InvalidOperationException.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }

            // Rebuild busy.  Set the flag to request another pass.
            else
            {
                // Any number of requests during one build collapse into a single extra pass, which
                // runs with the settings current when that build completes. For example, three F5
                // presses during a build produce exactly one more build.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        /// <summary>
        /// This runs on a worker thread. If AccessLock fails, nothing is changed and the result is
        /// false. Otherwise the modified datamap is reset from the original, the local device runs
        /// on it with a scaled rain amount, and the lock is released before rendering.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // If the viewport datamap is already in use, exit.
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
            {
                // Always recopy original to modified before applying edits.
                if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
                {
                    // Suppose the preview area is X by Y, each in the range of 0 to Size exclusive.
                    // Scale the rain amount by:  ( 512.0f / X ) * ( 512.0f / Y )
                    // Make the calculation in place on the devices properties, then restore the original value after done.
                    int nRainAmount = m_cErosionRainDeviceLocal.RainAmount;
                    // Example: 1000 rain on a 256 by 256 datamap scales by 2 × 2 = 4, giving 4000.
                    // On 1024 by 1024 it scales by 0.25, giving 250. Adding 0.5 before the cast
                    // rounds the result, so 1000 on 700 by 700 (factor about 0.535) gives 535.
                    float nAmount = nRainAmount;
                    float nScaleUpX = 512.0f / m_cErosionRainDeviceLocal.Datamap.Width;
                    float nScaleUpY = 512.0f / m_cErosionRainDeviceLocal.Datamap.Length;
                    nAmount *= nScaleUpX;
                    nAmount *= nScaleUpY;
                    m_cErosionRainDeviceLocal.RainAmount = (int)(nAmount + 0.5f);

                    // Execute receives the worker, so progress it reports reaches
                    // backgroundWorker_ProgressChanged on the UI thread.
                    m_cErosionRainDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);

                    // Restoring the amount right after Execute keeps the scaled value out of the
                    // local device. If Execute throws, this line is skipped, and
                    // RunWorkerCompleted's reload from the spin edit puts the amount back.
                    m_cErosionRainDeviceLocal.RainAmount = nRainAmount;
                }

                // The lock is released and the panel rendered even when
                // CopyDatamapOriginalToModified returns false. The result is still true in that
                // case, so RunWorkerCompleted calls Refresh3D as well.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
                e.Result = true;
            }
            // The datamap is in use.
            else
            {
                // False makes RunWorkerCompleted skip Refresh3D, but the timings, the button
                // re-enabling and any queued pass still go ahead.
                e.Result = false;
            }
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // This runs on the UI thread, so the progress bar can be set directly.
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        /// <summary>
        /// This runs on the UI thread after every build, whether DoWork succeeded, skipped or
        /// threw. e.Error is tested first because reading e.Result when DoWork threw raises
        /// TargetInvocationException.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the background worked refreshed the datamap, update the display.
            if (e.Error == null && (bool)e.Result)
            {
                // Run the GLSL shaders to render the content with the new data.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }

            // Update status;
            int nMillisecondsTaken = m_cErosionRainDeviceLocal.ExecuteTime;
            // ExecuteTime is read even after a skipped or failed build. It is passed with the full
            // and the preview datamap sizes to get an estimated time for the whole datamap.
            int nMillisecondsEstimated = DateTimex.EstimatedMilliseconds(
                m_cErosionRainDeviceSource.Datamap.Size,
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size,
                nMillisecondsTaken);
            xucPreviewOpenGLMain.SetTimeToBuild(nMillisecondsTaken);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nMillisecondsEstimated);
            xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

            // Re-enable form controls after rebuild is done.
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            simpleButtonPreview.Enabled = true;
            // The title-bar close is re-enabled together with the buttons, so closing becomes
            // possible again at the same moment that FormClosing stops refusing.
            FormCloseButton.Enable(this, true);
            // The bar is reset to 0 so the next build starts from an empty bar.
            progressBarControlBuild.Position = 0;

            // Restore the focus only if this method started from preview button.
            if (m_nPreviewWithPreviewButton)
            {
                // Clearing the flag means a later F5 build does not move focus to the Preview
                // button.
                m_nPreviewWithPreviewButton = false;
                simpleButtonPreview.Focus();
            }

            // The worker puts back the amount it read before scaling, which may predate an edit
            // made during the build. The controls always hold the current amount, so take it again
            // before any queued build starts.
            m_cErosionRainDeviceLocal.RainAmount = (int)spinEditRainAmount.Value;

            // Flag not busy.
            m_nIsBackgroundWorkerBusy = false;

            // Handle missed events.
            if (m_nIsBackgroundWorkerRunPending)
            {
                // Busy was cleared just above, so this DrawPreview starts a real build instead of
                // queuing again. Pending is cleared first so the new build begins with no request
                // outstanding.
                m_nIsBackgroundWorkerRunPending = false;
                this.DrawPreview();
            }
        }

        #endregion

        #region protected properties

        /// <summary>
        /// Supports advanced form title painting?
        /// </summary>
        protected override bool SupportAdvancedTitlePainting
        {
            // No, this form does not support the advanced title painting.
            get { return false; }
        }

        #endregion

    }
}
