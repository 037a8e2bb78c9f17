/*
 * Runs a dialog that edits a working copy of a CurveMax device and previews its result mask. On
 * load the caller's device is checked, copied into a local device, and its values are pushed into
 * pairs of track bars and spin edits. Each control change writes into the local device and, when
 * real-time preview is on, asks for a rebuild. Rebuilds run on one reused background worker: a
 * busy flag allows one run at a time, and a pending flag merges any requests made during a run
 * into one follow-up build. The Close button copies the local device back into the caller's
 * device, and the file buttons save the result mask to disk. The m_nDoBlockEvents flag stops
 * control changes made by code from re-entering the change handlers.
 */
namespace QUAMERA.HMES.Devices.Weightmap
{
    /// <inheritdoc />
    /// <summary>
    /// CurveMax weightmap dialog
    /// </summary>
    internal class xformExtractorCurveMax : DevExpress.XtraEditors.XtraForm
    {
        #region Private constants
        /// <summary>
        /// Edit button index 'Ellipses'
        /// </summary>
        private const int EDITORBUTTONINDEX_ELLIPSES = 0x0;

        /// <summary>
        /// Edit button index 'Disk'
        /// </summary>
        private const int EDITORBUTTONINDEX_DISK = 0x1;
        #endregion
        #region Private fields
        /// <summary>
        /// True for block object events, false for allow object events
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// Set by the Preview button and cleared in RunWorkerCompleted once focus goes back to that
        /// button, which SetInterfaceEnabled disabled while the build ran.
        /// </summary>
        private bool m_nDoBuildWithPreviewButton;
        /// <summary>
        /// Path of the last mask chosen in Save As. While null or empty, the Disk button falls back
        /// to Save As. It is cleared at the start of every Save As and stays cleared if that dialog
        /// is cancelled.
        /// </summary>
        private string m_zMaskFilespec;
        /// <summary>
        /// Working device that every control handler, the worker and the save path read and write.
        /// Its values reach the caller's device only through the Close button.
        /// </summary>
        private CurveMaxDevice m_cCurveMaxDeviceLocal = new CurveMaxDevice();
        /// <summary>
        /// Caller's device, given through dlgCurveMaxDevice. It is read by Load and Reset and
        /// written only when the Close button is clicked.
        /// </summary>
        private CurveMaxDevice m_cCurveMaxDeviceSource;
        /// <summary>
        /// True from the moment DrawPreview starts the worker until RunWorkerCompleted clears it.
        /// While it is set, further preview requests are held as pending and closing the form is
        /// cancelled.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Records that at least one preview was asked for during a running build. Any number of
        /// such requests collapse into a single rebuild after the current one completes.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
        /// <summary>
        /// A single worker is reused for every preview build, and its handlers are attached once in
        /// InitializeFormContent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_backgroundWorker = new System.ComponentModel.BackgroundWorker();
        #endregion

        #region Public methods
        /// <summary>
        /// Constructor
        /// </summary>
        public xformExtractorCurveMax()
        {
            // InitializeComponent must run first, because InitializeFormContent configures the
            // controls it creates.
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Sets the source CurveMax device
        /// </summary>
        public CurveMaxDevice dlgCurveMaxDevice
        {
            // Write-only. It must be set before the form loads, otherwise Load finds no source
            // device and closes the dialog at once.
            set
            {
                m_cCurveMaxDeviceSource = value;
            }
        }
        #endregion
        #region Private event handlers
        /// <summary>
        /// Checks the source device and fills the form before it is first shown. The first preview
        /// is built later, in Shown.
        /// </summary>
        private void xformExtractorCurveMax_Load(object sender, System.EventArgs e)
        {
            // Initialize and SetControlsToProperties assign control values, and those assignments
            // raise ValueChanged. The flag makes the handlers return early, so they neither write
            // back into the device nor start builds.
            m_nDoBlockEvents = true;

            // With no source device, a null datamap or a null ResultMaskA there is nothing to edit
            // or preview, so the dialog closes before showing anything.
            if (m_cCurveMaxDeviceSource == null)
            {
                this.Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cCurveMaxDeviceSource.Datamap))
            {
                this.Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cCurveMaxDeviceSource.ResultMaskA))
            {
                this.Close();
                return;
            }

            // The preview control is bound to the source device's datamap and result mask. The
            // pops caption shows the device's SIMD and thread counts.
            xucPreviewMaskMain.Initialize(m_cCurveMaxDeviceSource.Datamap, m_cCurveMaxDeviceSource.ResultMaskA);
            xucPreviewMaskMain.SetPopsCaption(m_cCurveMaxDeviceSource.SIMDCount, m_cCurveMaxDeviceSource.ThreadCount);

            // The order matters: ResetForm first copies the source into the local device, and only
            // then can the controls mirror the local values.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Sets up control ranges, list contents and worker handlers once, from the constructor,
        /// with events blocked while values are assigned.
        /// </summary>
        private void InitializeFormContent()
        {
            // The AppStarting cursor stays until the Shown handler sets it back to Default after
            // the first preview has started.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

            m_nDoBlockEvents = true;

            QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            // The Close button is passed for both the accept and the cancel role.
            QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
            QUAMERA.HMES.DevExpressx.XtraFormx.SetKeyPreview(this);
            QUAMERA.HMES.DevExpressx.SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);
            // The marquee block is half the bar's width using integer division, so the 75-pixel
            // bar from the designer gets a 37-pixel block.
            QUAMERA.HMES.DevExpressx.MarqueeProgressBarControlx.MarqueeWidth(marqueeProgressBarControlBuild, marqueeProgressBarControlBuild.Width / 2);
            QUAMERA.HMES.DevExpressx.MarqueeProgressBarControlx.Stop(marqueeProgressBarControlBuild);

            // Each track bar and its spin edit get the same range, because the paired handlers
            // copy values straight from one to the other.
            QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlCellSize, 1, 200);
            QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlCellSize);
            QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlCellSize);
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(this.spinEditCellSize, 1, 200);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditCellSize);

            QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlTerrainHeight, 1, 200);
            QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlTerrainHeight);
            QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlTerrainHeight);
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditTerrainHeight, 1, 200);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditTerrainHeight);

            QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlExposureBrightness, -100, 100);
            QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlExposureBrightness);
            QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlExposureBrightness);
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditExposureBrightness, -100, 100);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditExposureBrightness);

            QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlExposureContrast, -100, 100);
            QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlExposureContrast);
            QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlExposureContrast);
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditExposureContrast, -100, 100);
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditExposureContrast);

            // The intensity range runs from -100 to 500, unlike the symmetric -100 to 100 used for
            // brightness and contrast.
            QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlExposureIntensity, -100, 500);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlExposureIntensity);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlExposureIntensity);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditExposureIntensity, -100, 500);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditExposureIntensity);

            checkEditFlowmapInvert.Checked = false;

            // The smooth-size track bar value and the combo index are used interchangeably as the
            // ESmoothSize value, so both need to cover the same positions 0 through 9.
            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlSmoothSize, 0, 9);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlSmoothSize);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlSmoothSize);
            DevExpressx.ComboBoxEditx.AddRange(comboBoxEditSmoothSize, QUAMERA.HMES.Modifier.Smooth.SmoothSizeList);
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditSmoothSize);
            comboBoxEditSmoothSize.SelectedIndex = 0;

            DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlSmoothStrength, 0, 100);
            DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlSmoothStrength);
            DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlSmoothStrength);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditSmoothStrength, 0, 100);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditSmoothStrength);

            DevExpressx.ComboBoxEditx.AddRange(comboBoxEditFileFormat, HMES.FileFormats.Common.MaskFormatList);
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditFileFormat);
            // The format combo index is the integer value of EMaskFormat. The combo order
            // therefore has to match that enum for the default setting and the later casts to pick
            // the right format.
            comboBoxEditFileFormat.SelectedIndex = (int)Settings.File.DefaultMaskFileFormat;
            DevExpressx.ComboBoxEditx.AddRange(comboBoxEditFileAlpha, ColorComponents.ColorComponentAlphaList);
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditFileAlpha);
            DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditFileAlpha);

            // The designer gives the button editor one button, at index 0 (ellipsis). The disk
            // button added here takes index 1, which matches the two index constants.
            DevExpressx.ButtonEditx.AddButtonDisk(buttonEditFilespec);
            DevExpressx.ButtonEditx.ButtonToolTip(buttonEditFilespec, EDITORBUTTONINDEX_ELLIPSES, QUAMERA.HMES.Properties.Resources.z_ToolTip_FileSaveAs);
            DevExpressx.ButtonEditx.ButtonToolTip(buttonEditFilespec, EDITORBUTTONINDEX_DISK, QUAMERA.HMES.Properties.Resources.z_ToolTip_FileSave);
            DevExpressx.ButtonEditx.SetMaxLengthToPathMaximum(buttonEditFilespec);
            // The text box is read-only, so the path shown only changes through Save As, Load or
            // Paste.
            DevExpressx.ButtonEditx.Readonly(buttonEditFilespec);
            // Background worker
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            // The handlers are attached once here, and the same worker object is used for every
            // build until FormClosed disposes it.
            m_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // The worker reports no progress and cannot be cancelled, so a running build always
            // runs to the end. FormClosing waits for it by refusing to close.
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The first build starts only after the form is visible. The cursor is reset here, which
        /// ends the AppStarting state set in InitializeFormContent.
        /// </summary>
        private void xformExtractorCurveMax_Shown(object sender, System.EventArgs e)
        {
            DrawPreview();

            xucPreviewMaskMain.PreviewMaskPanel.Focus();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Closing is refused while the worker runs, because the build writes into the local device
        /// and draws into the preview panel. FormClosed would also dispose the worker mid-run.
        /// </summary>
        private void xformExtractorCurveMax_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs only after closing was allowed, so the worker is idle at this point.
        /// </summary>
        private void xformExtractorCurveMax_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Dispose background worker.
            m_backgroundWorker.Dispose();
        }

        /// <summary>
        /// F5 forces a rebuild whatever the real-time setting. Key preview is turned on in
        /// InitializeFormContent, so the form sees the key before the focused control does.
        /// </summary>
        private void xformExtractorCurveMax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }

        /// <summary>
        /// This is the only path that writes edits back. It reads the controls into the local
        /// device, copies the local device into the caller's device, then closes the form.
        /// </summary>
        private void simpleButtonClose_Click(object sender, System.EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Reads the controls again so the local device matches what the user sees, including
            // the format, alpha and path fields, which have no change handlers.
            GetPropertiesFromControls();
            m_cCurveMaxDeviceSource.Copy(m_cCurveMaxDeviceLocal);

            this.Close();
        }

        private void simpleButtonPreview_Click(object sender, System.EventArgs e)
        {
            // The Preview button is disabled during the build, so this flag lets
            // RunWorkerCompleted put focus back on it afterwards.
            m_nDoBuildWithPreviewButton = true;

            DrawPreview();
        }

        private void simpleButtonCopy_Click(object sender, System.EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Copies the local device's current settings to the clipboard. The controls and the
            // preview are left unchanged.
            m_cCurveMaxDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, System.EventArgs e)
        {
            m_nDoBlockEvents = true;

            // After pasting, the controls are synced and a build is started without checking
            // real-time preview, so the panel always reflects the pasted settings.
            m_cCurveMaxDeviceLocal.FromClipboard();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonReset_Click(object sender, System.EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Discards all edits by copying the caller's device over the local one again, then
            // syncs the controls and rebuilds.
            ResetForm();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, System.EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Restores the device's own default values, then syncs the controls and rebuilds.
            m_cCurveMaxDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Every paired handler uses the same steps: return if blocked, block, mirror the value
        /// into the partner control, store it in the device, preview, unblock. For example,
        /// dragging to 50 sets the spin edit to 50. The spin edit's ValueChanged then returns
        /// early, and CellSize becomes 50.
        /// </summary>
        private void trackBarControlCellSize_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            spinEditCellSize.Value = trackBarControlCellSize.Value;
            m_cCurveMaxDeviceLocal.CellSize = trackBarControlCellSize.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditCellSize_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The cast drops any fraction of the decimal spin value, so a typed 12.7 becomes 12
            // for both the track bar and CellSize.
            trackBarControlCellSize.Value = (int)(spinEditCellSize.Value);
            m_cCurveMaxDeviceLocal.CellSize = (int)(spinEditCellSize.Value);
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlTerrainHeight_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            spinEditTerrainHeight.Value = trackBarControlTerrainHeight.Value;
            m_cCurveMaxDeviceLocal.TerrainHeight = trackBarControlTerrainHeight.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditTerrainHeight_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The same truncation applies here, and the track bar is updated before the device so
            // the two controls never show different values.
            trackBarControlTerrainHeight.Value = (int)(spinEditTerrainHeight.Value);
            m_cCurveMaxDeviceLocal.TerrainHeight = (int)(spinEditTerrainHeight.Value);
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlExposureBrightness_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            spinEditExposureBrightness.Value = trackBarControlExposureBrightness.Value;
            m_cCurveMaxDeviceLocal.Brightness = trackBarControlExposureBrightness.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditExposureBrightness_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The cast truncates toward zero, so a brightness of -3.6 becomes -3 rather than -4.
            trackBarControlExposureBrightness.Value = (int)(spinEditExposureBrightness.Value);
            m_cCurveMaxDeviceLocal.Brightness = (int)(spinEditExposureBrightness.Value);
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlExposureContrast_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            spinEditExposureContrast.Value = trackBarControlExposureContrast.Value;
            m_cCurveMaxDeviceLocal.Contrast = trackBarControlExposureContrast.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditExposureContrast_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            trackBarControlExposureContrast.Value = (int)(spinEditExposureContrast.Value);
            m_cCurveMaxDeviceLocal.Contrast = (int)(spinEditExposureContrast.Value);
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlExposureIntensity_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            spinEditExposureIntensity.Value = trackBarControlExposureIntensity.Value;
            m_cCurveMaxDeviceLocal.Intensity = trackBarControlExposureIntensity.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditExposureIntensity_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            trackBarControlExposureIntensity.Value = (int)(spinEditExposureIntensity.Value);
            m_cCurveMaxDeviceLocal.Intensity = (int)(spinEditExposureIntensity.Value);
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// A checkbox has no partner control, so only the device flag is updated before the
        /// optional preview.
        /// </summary>
        private void checkEditFlowmapInvert_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cCurveMaxDeviceLocal.DoInvert = checkEditFlowmapInvert.Checked;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void checkEditSmoothBypass_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cCurveMaxDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlSmoothSize_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The track position is used directly as the ESmoothSize value and as the combo index.
            // For example, position 3 selects the fourth entry of SmoothSizeList.
            int nSize = trackBarControlSmoothSize.Value;
            m_cCurveMaxDeviceLocal.SmoothSize = (QUAMERA.HMES.Modifier.Smooth.ESmoothSize)nSize;
            comboBoxEditSmoothSize.SelectedIndex = nSize;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The combo index feeds both the enum and the track bar, and the track bar's handler
            // is blocked by the flag set just above.
            int nSize = comboBoxEditSmoothSize.SelectedIndex;
            m_cCurveMaxDeviceLocal.SmoothSize = (QUAMERA.HMES.Modifier.Smooth.ESmoothSize)nSize;
            trackBarControlSmoothSize.Value = nSize;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlSmoothStrength_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            int nStrength = trackBarControlSmoothStrength.Value;
            m_cCurveMaxDeviceLocal.SmoothStrength = nStrength;
            spinEditSmoothStrength.Value = nStrength;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditSmoothStrength_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The strength is truncated like the other spin edits before it is stored and mirrored
            // into the track bar.
            int nStrength = (int)(spinEditSmoothStrength.Value);
            m_cCurveMaxDeviceLocal.SmoothStrength = nStrength;
            trackBarControlSmoothStrength.Value = nStrength;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Chooses the save path by which editor button was pressed.
        /// </summary>
        private void buttonEditFilespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case EDITORBUTTONINDEX_DISK:
                    {
                        // The first Disk click with no remembered path acts like Save As. After a
                        // path is chosen, later Disk clicks overwrite that file without asking.
                        if (string.IsNullOrEmpty(m_zMaskFilespec))
                        {
                            MaskSaveAs();
                        }
                        else
                        {
                            MaskSave();
                        }
                        break;
                    }
                // The ellipsis button and any other index always open the Save As dialog.
                case EDITORBUTTONINDEX_ELLIPSES:
                default:
                    {
                        MaskSaveAs();
                        break;
                    }
            }
        }

        /// <summary>
        /// Each help handler shows a popup with the control's resource text at the current cursor
        /// position.
        /// </summary>
        private void simpleButtonClose_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonClose, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonClose, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonPreview_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonPreview, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonPreview, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonCopy_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonCopy, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCopy, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonPaste_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonPaste, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonPaste, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonReset_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonReset, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonReset, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonDefault_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonDefault, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonDefault, System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// Both controls of a pair point to the same help text, so the two can only be changed
        /// together.
        /// </summary>
        private void trackBarControlCellSize_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(this.trackBarControlCellSize, QUAMERA.HMES.Properties.Resources.zFormExtractorCurve_ContextHelp_CellSize, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditCellSize_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(this.spinEditCellSize, QUAMERA.HMES.Properties.Resources.zFormExtractorCurve_ContextHelp_CellSize, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlTerrainHeight_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(this.trackBarControlTerrainHeight, QUAMERA.HMES.Properties.Resources.zFormExtractorCurve_ContextHelp_TerrainHeight, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditTerrainHeight_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(this.spinEditTerrainHeight, QUAMERA.HMES.Properties.Resources.zFormExtractorCurve_ContextHelp_TerrainHeight, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlExposureBrightness_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(this.trackBarControlExposureBrightness, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Brightness, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditExposureBrightness_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(this.spinEditExposureBrightness, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Brightness, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlExposureContrast_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(this.trackBarControlExposureContrast, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Contrast, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditExposureContrast_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(this.spinEditExposureContrast, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Contrast, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlExposureIntensity_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(this.trackBarControlExposureIntensity, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Intensity, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditExposureIntensity_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(this.spinEditExposureIntensity, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Intensity, System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// The invert checkbox shows the general extractor invert help text.
        /// </summary>
        private void checkEditExposureInvert_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(this.checkEditFlowmapInvert, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Invert, System.Windows.Forms.Cursor.Position);
        }

        private void checkEditSmoothBypass_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(this.checkEditSmoothBypass, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Smooth_Bypass, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlSmoothSize_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(this.trackBarControlSmoothSize, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Smooth_Size, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditSmoothSize_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(this.comboBoxEditSmoothSize, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Smooth_Size, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlSmoothStrength_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(this.trackBarControlSmoothStrength, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Smooth_Strength, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditSmoothStrength_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(this.spinEditSmoothStrength, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_Smooth_Strength, System.Windows.Forms.Cursor.Position);
        }

        private void buttonEditFilespec_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(this.buttonEditFilespec, QUAMERA.HMES.Properties.Resources.zFormExtractor_ContextHelp_File_Name, System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// Overwrites the local device with the caller's device. Load and Reset both call this
        /// before SetControlsToProperties.
        /// </summary>
        private void ResetForm()
        {
            m_cCurveMaxDeviceLocal.Copy(m_cCurveMaxDeviceSource);
        }

        /// <summary>
        /// Only the buttons, the file editor and the form's close button are toggled. The parameter
        /// controls stay enabled during a build, so edits made meanwhile are stored and turned into
        /// a pending rebuild.
        /// </summary>
        private void SetInterfaceEnabled(bool nEnabled)
        {
            this.simpleButtonClose.Enabled = nEnabled;
            this.simpleButtonPreview.Enabled = nEnabled;
            this.simpleButtonCopy.Enabled = nEnabled;
            this.simpleButtonPaste.Enabled = nEnabled;
            this.simpleButtonReset.Enabled = nEnabled;
            this.simpleButtonDefault.Enabled = nEnabled;
            this.buttonEditFilespec.Enabled = nEnabled;
            QUAMERA.HMES.WinForms.FormCloseButton.Enable(this, nEnabled);
            // Marquee Progress Bar.
            QUAMERA.HMES.DevExpressx.MarqueeProgressBarControlx.Stopped(marqueeProgressBarControlBuild, nEnabled);
        }

        /// <summary>
        /// Set all form controls to their corresponding local properties.
        /// Usage - to set form's initial state.
        /// </summary>
        private void SetControlsToProperties()
        {
            // Each callers sets m_nDoBlockEvents before this runs, so these assignments don't
            // trigger the change handlers, which would otherwise store values and start builds one
            // control at a time.
            trackBarControlCellSize.Value = m_cCurveMaxDeviceLocal.CellSize;
            spinEditCellSize.Value = m_cCurveMaxDeviceLocal.CellSize;

            trackBarControlTerrainHeight.Value = m_cCurveMaxDeviceLocal.TerrainHeight;
            spinEditTerrainHeight.Value = m_cCurveMaxDeviceLocal.TerrainHeight;

            trackBarControlExposureBrightness.Value = m_cCurveMaxDeviceLocal.Brightness;
            spinEditExposureBrightness.Value = m_cCurveMaxDeviceLocal.Brightness;

            trackBarControlExposureContrast.Value = m_cCurveMaxDeviceLocal.Contrast;
            spinEditExposureContrast.Value = m_cCurveMaxDeviceLocal.Contrast;

            trackBarControlExposureIntensity.Value = m_cCurveMaxDeviceLocal.Intensity;
            spinEditExposureIntensity.Value = m_cCurveMaxDeviceLocal.Intensity;

            checkEditFlowmapInvert.Checked = m_cCurveMaxDeviceLocal.DoInvert;

            checkEditSmoothBypass.Checked = m_cCurveMaxDeviceLocal.DoSmoothBypass;
            // The integer value of SmoothSize serves as both the track position and the combo
            // index, matching how the two handlers translate it back.
            trackBarControlSmoothSize.Value = (int)m_cCurveMaxDeviceLocal.SmoothSize;
            comboBoxEditSmoothSize.SelectedIndex = (int)m_cCurveMaxDeviceLocal.SmoothSize;

            trackBarControlSmoothStrength.Value = m_cCurveMaxDeviceLocal.SmoothStrength;
            spinEditSmoothStrength.Value = m_cCurveMaxDeviceLocal.SmoothStrength;

            // The stored FileFormat and FileAlpha enum values are cast to integers and used as
            // combo indices.
            comboBoxEditFileFormat.SelectedIndex = (int)m_cCurveMaxDeviceLocal.FileFormat;
            comboBoxEditFileAlpha.SelectedIndex = (int)m_cCurveMaxDeviceLocal.FileAlpha;
            buttonEditFilespec.Text = m_cCurveMaxDeviceLocal.Filespec;
        }

        /// <summary>
        /// Reads the track bars rather than the spin edits. That works because every paired handler
        /// keeps the two controls of a pair equal.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            m_cCurveMaxDeviceLocal.CellSize = trackBarControlCellSize.Value;
            m_cCurveMaxDeviceLocal.TerrainHeight = trackBarControlTerrainHeight.Value;

            m_cCurveMaxDeviceLocal.Brightness = trackBarControlExposureBrightness.Value;
            m_cCurveMaxDeviceLocal.Contrast = trackBarControlExposureContrast.Value;
            m_cCurveMaxDeviceLocal.Intensity = trackBarControlExposureIntensity.Value;

            m_cCurveMaxDeviceLocal.DoInvert = checkEditFlowmapInvert.Checked;

            m_cCurveMaxDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
            m_cCurveMaxDeviceLocal.SmoothSize = (QUAMERA.HMES.Modifier.Smooth.ESmoothSize)trackBarControlSmoothSize.Value;
            m_cCurveMaxDeviceLocal.SmoothStrength = trackBarControlSmoothStrength.Value;

            // The format index and the alpha index are cast directly to their enums here, while
            // MaskSave maps the alpha index through a switch.
            m_cCurveMaxDeviceLocal.FileFormat = (FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
            m_cCurveMaxDeviceLocal.FileAlpha = (ColorComponents.EColorComponent)comboBoxEditFileAlpha.SelectedIndex;
            m_cCurveMaxDeviceLocal.Filespec = buttonEditFilespec.Text;
        }

        /// <summary>
        /// Suggests a name, asks the user for a path, and saves at once if one was chosen.
        /// </summary>
        private void MaskSaveAs()
        {
            // Cleared first, so that without auto-naming the dialog receives null as its
            // suggestion.
            m_zMaskFilespec = null;
            FileFormats.Common.EMaskFormat nFileFormat = (FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;

            if (QUAMERA.HMES.Settings.Preferences.AutoNameWeightmaps)
            {
                // The suggested name joins a prefix with four values. For example, CellSize 20,
                // Brightness -10, Contrast 0 and Intensity 100 give W_CurveMax_20_-10_0_100.
                // Terrain height and the smooth settings are not part of the name.
                m_zMaskFilespec =
                    string.Join("_",
                        "W_CurveMax",
                        System.Convert.ToString(m_cCurveMaxDeviceLocal.CellSize),
                        System.Convert.ToString(m_cCurveMaxDeviceLocal.Brightness),
                        System.Convert.ToString(m_cCurveMaxDeviceLocal.Contrast),
                        System.Convert.ToString(m_cCurveMaxDeviceLocal.Intensity));
            }

            // A null or empty result from the dialog is treated as a cancel by the check below.
            m_zMaskFilespec = FileDialogx.GetMaskSaveFilespec(m_zMaskFilespec, nFileFormat);

            // On cancel the path box is emptied and nothing is saved. The remembered path also
            // stays empty, so the next Disk click opens Save As.
            if (string.IsNullOrEmpty(m_zMaskFilespec))
            {
                buttonEditFilespec.Text = null;
                return;
            }

            buttonEditFilespec.Text = m_zMaskFilespec;
            MaskSave();
        }

        /// <summary>
        /// Writes the local device's ResultMaskA to the remembered path. It runs on the UI thread
        /// and blocks the form until the write returns.
        /// </summary>
        private void MaskSave()
        {
            // Returns quietly when no path has been chosen, which keeps the disk button from
            // writing to an empty path.
            if (string.IsNullOrEmpty(m_zMaskFilespec))
            {
                return;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            SetInterfaceEnabled(false);
            // Repaints now, so the disabled controls and the cursor show before the blocking save
            // starts.
            this.Refresh();

            FileFormats.Common.EMaskFormat nFileFormat = (FileFormats.Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
            ColorComponents.EColorComponent nColorComponent;
            // Index 1 maps to BlackToAlpha, index 2 to WhiteToAlpha, and index 0 or any other
            // index to Grayscale.
            switch (comboBoxEditFileAlpha.SelectedIndex)
            {
                case 1:
                    {
                        nColorComponent = ColorComponents.EColorComponent.BlackToAlpha;
                        break;
                    }
                case 2:
                    {
                        nColorComponent = ColorComponents.EColorComponent.WhiteToAlpha;
                        break;
                    }
                default:
                    {
                        nColorComponent = ColorComponents.EColorComponent.Grayscale;
                        break;
                    }
            }

            // The wait form is closed on both the success path and the failure path below.
            QUAMERA.HMES.DevExpressx.SplashScreenManagerx.ShowWaitForm(this, QUAMERA.HMES.Properties.Resources.zFormWait_Saving);
            try
            {
                FileFormats.Common.MaskSave(m_zMaskFilespec, nFileFormat, nColorComponent, m_cCurveMaxDeviceLocal.ResultMaskA);
            }
            catch
            {
                // On failure the wait form, controls and cursor are restored before the exception
                // is rethrown. The device's file settings are left untouched.
                QUAMERA.HMES.DevExpressx.SplashScreenManagerx.CloseWaitForm();
                SetInterfaceEnabled(true);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                throw;
            }
            QUAMERA.HMES.DevExpressx.SplashScreenManagerx.CloseWaitForm();

            // These are written only after a successful save. They reach the caller's device only
            // if the dialog is then closed with the Close button.
            m_cCurveMaxDeviceLocal.FileFormat = nFileFormat;
            m_cCurveMaxDeviceLocal.FileAlpha = nColorComponent;
            m_cCurveMaxDeviceLocal.Filespec = m_zMaskFilespec;

            SetInterfaceEnabled(true);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Control changes rebuild only when the preview control is in real-time mode. Otherwise
        /// the user rebuilds with Preview or F5.
        /// </summary>
        private void RealtimePreview()
        {
            if (xucPreviewMaskMain.IsRealTimePreview)
            {
                DrawPreview();
            }
        }

        /// <summary>
        /// Draws the preview (mask) panel by launching the background worker thread.
        /// If another build is already running, the request is set pending and
        /// executed upon completion of the earlier one.
        /// </summary>
        private void DrawPreview()
        {
            // This check runs only on the UI thread, so no lock is needed. For example, three
            // slider moves during one build set the pending flag three times but cause just one
            // follow-up build.
            if (!m_nIsBackgroundWorkerBusy)
            {
                SetInterfaceEnabled(false);
                xucPreviewMaskMain.SetTimeToBuildCaption(QUAMERA.HMES.Properties.Resources.z_building);
                m_nIsBackgroundWorkerBusy = true;
                // RunWorkerAsync throws when the worker is already running, and the busy flag is
                // what keeps this call from being reached in that state.
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        /// <summary>
        /// Runs on a worker thread. It computes the mask from the local device's datamap into its
        /// ResultMaskA, passing the worker to Execute, then draws the panel.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            m_cCurveMaxDeviceLocal.Execute(m_cCurveMaxDeviceLocal.Datamap, m_cCurveMaxDeviceLocal.ResultMaskA, m_backgroundWorker);

            this.xucPreviewMaskMain.PreviewMaskPanel.Draw();

            // RunWorkerCompleted casts e.Result to bool when DoWork ends without an error, so this
            // assignment must stay.
            e.Result = true;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Error is checked first because reading Result on a failed run throws. When DoWork
            // threw, the panel is not refreshed, but the caption and controls are still restored.
            if (e.Error == null && (bool)e.Result)
            {
                xucPreviewMaskMain.PreviewMaskPanel.Refresh();
            }
            // The caption shows the device's ExecuteTime, whether or not the build succeeded.
            int nTypicalTimeToBuild = m_cCurveMaxDeviceLocal.ExecuteTime;
            xucPreviewMaskMain.SetTimeToBuildCaption(nTypicalTimeToBuild);
            SetInterfaceEnabled(true);

            // The busy flag must be cleared before the pending check. Otherwise DrawPreview would
            // just set pending again and no follow-up build would ever start.
            m_nIsBackgroundWorkerBusy = false;
            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }

            // Runs after any follow-up build has started, so focus goes back to Preview even while
            // that build disables the buttons again.
            if (m_nDoBuildWithPreviewButton)
            {
                simpleButtonPreview.Focus();
                m_nDoBuildWithPreviewButton = false;
            }
        }
        #endregion

        #region Control Members

        /// <summary>
        /// Disposed by Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.GroupControl groupControlParameters;
        private DevExpress.XtraEditors.GroupControl groupControlSmooth;
        private DevExpress.XtraEditors.GroupControl groupControlFileOutput;
        private DevExpress.XtraEditors.LabelControl labelControlCellSize;
        private DevExpress.XtraEditors.LabelControl labelControlExposureBrightness;
        private DevExpress.XtraEditors.LabelControl labelControlTerrainHeight;
        private DevExpress.XtraEditors.LabelControl labelControlExposureContrast;
        private DevExpress.XtraEditors.LabelControl labelControlExposureIntensity;
        private DevExpress.XtraEditors.LabelControl labelControlSmoothSize;
        private DevExpress.XtraEditors.LabelControl labelControlSmoothStrength;
        private DevExpress.XtraEditors.LabelControl labelControlFileName;
        private DevExpress.XtraEditors.LabelControl labelControlFileFormat;
        private DevExpress.XtraEditors.LabelControl labelControlFileAlpha;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
        private DevExpress.XtraEditors.CheckEdit checkEditFlowmapInvert;
        private DevExpress.XtraEditors.CheckEdit checkEditSmoothBypass;
        private DevExpress.XtraEditors.SpinEdit spinEditCellSize;
        private DevExpress.XtraEditors.SpinEdit spinEditTerrainHeight;
        private DevExpress.XtraEditors.SpinEdit spinEditExposureBrightness;
        private DevExpress.XtraEditors.SpinEdit spinEditExposureContrast;
        private DevExpress.XtraEditors.SpinEdit spinEditExposureIntensity;
        private DevExpress.XtraEditors.SpinEdit spinEditSmoothStrength;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControlBuild;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlCellSize;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlTerrainHeight;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlExposureBrightness;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlExposureContrast;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlExposureIntensity;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothSize;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothStrength;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileFormat;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSmoothSize;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileAlpha;
        private DevExpress.XtraEditors.ButtonEdit buttonEditFilespec;
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewMask xucPreviewMaskMain;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container for an explicit dispose, then lets the base form
            // release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The format and alpha combos get no change handlers, so
        /// their values are read only when saving or on Close.
        /// </summary>
        private void InitializeComponent()
        {
            this.xucPreviewMaskMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewMask();
            this.labelControlExposureIntensity = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExposureContrast = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFileName = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSmoothStrength = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSmoothSize = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlParameters = new DevExpress.XtraEditors.GroupControl();
            this.labelControlTerrainHeight = new DevExpress.XtraEditors.LabelControl();
            this.spinEditTerrainHeight = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlTerrainHeight = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlExposureBrightness = new DevExpress.XtraEditors.LabelControl();
            this.spinEditExposureBrightness = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlExposureBrightness = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlCellSize = new DevExpress.XtraEditors.LabelControl();
            this.checkEditFlowmapInvert = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditExposureIntensity = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlExposureIntensity = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditExposureContrast = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlExposureContrast = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditCellSize = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlCellSize = new DevExpress.XtraEditors.TrackBarControl();
            this.groupControlSmooth = new DevExpress.XtraEditors.GroupControl();
            this.spinEditSmoothStrength = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEditSmoothSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.trackBarControlSmoothStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlSmoothSize = new DevExpress.XtraEditors.TrackBarControl();
            this.checkEditSmoothBypass = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlFileOutput = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditFileFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFileFormat = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
            this.marqueeProgressBarControlBuild = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.comboBoxEditFileAlpha = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFileAlpha = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).BeginInit();
            this.groupControlParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTerrainHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTerrainHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTerrainHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureBrightness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureBrightness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFlowmapInvert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureIntensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureIntensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureContrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureContrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCellSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCellSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCellSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSmooth)).BeginInit();
            this.groupControlSmooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSmoothStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSmoothBypass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFileOutput)).BeginInit();
            this.groupControlFileOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlBuild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileAlpha.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xucPreviewMaskMain
            // 
            this.xucPreviewMaskMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewMaskMain.Name = "xucPreviewMaskMain";
            this.xucPreviewMaskMain.Size = new System.Drawing.Size(772, 846);
            this.xucPreviewMaskMain.TabIndex = 7;
            // 
            // labelControlExposureIntensity
            // 
            this.labelControlExposureIntensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlExposureIntensity.Location = new System.Drawing.Point(11, 138);
            this.labelControlExposureIntensity.Name = "labelControlExposureIntensity";
            this.labelControlExposureIntensity.Size = new System.Drawing.Size(56, 15);
            this.labelControlExposureIntensity.TabIndex = 12;
            this.labelControlExposureIntensity.Text = "Intensity:";
            // 
            // labelControlExposureContrast
            // 
            this.labelControlExposureContrast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlExposureContrast.Location = new System.Drawing.Point(11, 112);
            this.labelControlExposureContrast.Name = "labelControlExposureContrast";
            this.labelControlExposureContrast.Size = new System.Drawing.Size(56, 15);
            this.labelControlExposureContrast.TabIndex = 9;
            this.labelControlExposureContrast.Text = "Contrast:";
            // 
            // labelControlFileName
            // 
            this.labelControlFileName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFileName.Location = new System.Drawing.Point(11, 86);
            this.labelControlFileName.Name = "labelControlFileName";
            this.labelControlFileName.Size = new System.Drawing.Size(56, 15);
            this.labelControlFileName.TabIndex = 4;
            this.labelControlFileName.Text = "File name:";
            // 
            // labelControlSmoothStrength
            // 
            this.labelControlSmoothStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSmoothStrength.Location = new System.Drawing.Point(11, 88);
            this.labelControlSmoothStrength.Name = "labelControlSmoothStrength";
            this.labelControlSmoothStrength.Size = new System.Drawing.Size(56, 15);
            this.labelControlSmoothStrength.TabIndex = 4;
            this.labelControlSmoothStrength.Text = "Strength:";
            // 
            // labelControlSmoothSize
            // 
            this.labelControlSmoothSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSmoothSize.Location = new System.Drawing.Point(11, 61);
            this.labelControlSmoothSize.Margin = new System.Windows.Forms.Padding(9, 9, 3, 0);
            this.labelControlSmoothSize.Name = "labelControlSmoothSize";
            this.labelControlSmoothSize.Size = new System.Drawing.Size(56, 15);
            this.labelControlSmoothSize.TabIndex = 1;
            this.labelControlSmoothSize.Text = "Size:";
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
            // groupControlParameters
            // 
            this.groupControlParameters.Controls.Add(this.labelControlTerrainHeight);
            this.groupControlParameters.Controls.Add(this.spinEditTerrainHeight);
            this.groupControlParameters.Controls.Add(this.trackBarControlTerrainHeight);
            this.groupControlParameters.Controls.Add(this.labelControlExposureBrightness);
            this.groupControlParameters.Controls.Add(this.spinEditExposureBrightness);
            this.groupControlParameters.Controls.Add(this.trackBarControlExposureBrightness);
            this.groupControlParameters.Controls.Add(this.labelControlCellSize);
            this.groupControlParameters.Controls.Add(this.checkEditFlowmapInvert);
            this.groupControlParameters.Controls.Add(this.spinEditExposureIntensity);
            this.groupControlParameters.Controls.Add(this.trackBarControlExposureIntensity);
            this.groupControlParameters.Controls.Add(this.spinEditExposureContrast);
            this.groupControlParameters.Controls.Add(this.trackBarControlExposureContrast);
            this.groupControlParameters.Controls.Add(this.spinEditCellSize);
            this.groupControlParameters.Controls.Add(this.trackBarControlCellSize);
            this.groupControlParameters.Controls.Add(this.labelControlExposureContrast);
            this.groupControlParameters.Controls.Add(this.labelControlExposureIntensity);
            this.groupControlParameters.Location = new System.Drawing.Point(796, 18);
            this.groupControlParameters.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.groupControlParameters.Name = "groupControlParameters";
            this.groupControlParameters.Size = new System.Drawing.Size(456, 193);
            this.groupControlParameters.TabIndex = 8;
            this.groupControlParameters.Text = "Parameters";
            // 
            // labelControlTerrainHeight
            // 
            this.labelControlTerrainHeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTerrainHeight.Location = new System.Drawing.Point(11, 60);
            this.labelControlTerrainHeight.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
            this.labelControlTerrainHeight.Name = "labelControlTerrainHeight";
            this.labelControlTerrainHeight.Size = new System.Drawing.Size(56, 15);
            this.labelControlTerrainHeight.TabIndex = 3;
            this.labelControlTerrainHeight.Text = "Height:";
            // 
            // spinEditTerrainHeight
            // 
            this.spinEditTerrainHeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditTerrainHeight.Location = new System.Drawing.Point(366, 58);
            this.spinEditTerrainHeight.Name = "spinEditTerrainHeight";
            this.spinEditTerrainHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditTerrainHeight.Size = new System.Drawing.Size(79, 20);
            this.spinEditTerrainHeight.TabIndex = 5;
            this.spinEditTerrainHeight.ValueChanged += new System.EventHandler(this.spinEditTerrainHeight_ValueChanged);
            this.spinEditTerrainHeight.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditTerrainHeight_HelpRequested);
            // 
            // trackBarControlTerrainHeight
            // 
            this.trackBarControlTerrainHeight.EditValue = null;
            this.trackBarControlTerrainHeight.Location = new System.Drawing.Point(73, 57);
            this.trackBarControlTerrainHeight.Name = "trackBarControlTerrainHeight";
            this.trackBarControlTerrainHeight.Properties.AutoSize = false;
            this.trackBarControlTerrainHeight.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlTerrainHeight.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlTerrainHeight.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlTerrainHeight.TabIndex = 4;
            this.trackBarControlTerrainHeight.ValueChanged += new System.EventHandler(this.trackBarControlTerrainHeight_ValueChanged);
            this.trackBarControlTerrainHeight.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlTerrainHeight_HelpRequested);
            // 
            // labelControlExposureBrightness
            // 
            this.labelControlExposureBrightness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlExposureBrightness.Location = new System.Drawing.Point(11, 86);
            this.labelControlExposureBrightness.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
            this.labelControlExposureBrightness.Name = "labelControlExposureBrightness";
            this.labelControlExposureBrightness.Size = new System.Drawing.Size(56, 15);
            this.labelControlExposureBrightness.TabIndex = 6;
            this.labelControlExposureBrightness.Text = "Brightness:";
            // 
            // spinEditExposureBrightness
            // 
            this.spinEditExposureBrightness.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditExposureBrightness.Location = new System.Drawing.Point(366, 84);
            this.spinEditExposureBrightness.Name = "spinEditExposureBrightness";
            this.spinEditExposureBrightness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditExposureBrightness.Size = new System.Drawing.Size(79, 20);
            this.spinEditExposureBrightness.TabIndex = 8;
            this.spinEditExposureBrightness.ValueChanged += new System.EventHandler(this.spinEditExposureBrightness_ValueChanged);
            this.spinEditExposureBrightness.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExposureBrightness_HelpRequested);
            // 
            // trackBarControlExposureBrightness
            // 
            this.trackBarControlExposureBrightness.EditValue = null;
            this.trackBarControlExposureBrightness.Location = new System.Drawing.Point(73, 83);
            this.trackBarControlExposureBrightness.Name = "trackBarControlExposureBrightness";
            this.trackBarControlExposureBrightness.Properties.AutoSize = false;
            this.trackBarControlExposureBrightness.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlExposureBrightness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlExposureBrightness.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlExposureBrightness.TabIndex = 7;
            this.trackBarControlExposureBrightness.ValueChanged += new System.EventHandler(this.trackBarControlExposureBrightness_ValueChanged);
            this.trackBarControlExposureBrightness.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlExposureBrightness_HelpRequested);
            // 
            // labelControlCellSize
            // 
            this.labelControlCellSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCellSize.Location = new System.Drawing.Point(11, 34);
            this.labelControlCellSize.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
            this.labelControlCellSize.Name = "labelControlCellSize";
            this.labelControlCellSize.Size = new System.Drawing.Size(56, 15);
            this.labelControlCellSize.TabIndex = 0;
            this.labelControlCellSize.Text = "Size:";
            // 
            // checkEditFlowmapInvert
            // 
            this.checkEditFlowmapInvert.Location = new System.Drawing.Point(11, 164);
            this.checkEditFlowmapInvert.Name = "checkEditFlowmapInvert";
            this.checkEditFlowmapInvert.Properties.Caption = "Invert";
            this.checkEditFlowmapInvert.Size = new System.Drawing.Size(75, 20);
            this.checkEditFlowmapInvert.TabIndex = 15;
            this.checkEditFlowmapInvert.CheckedChanged += new System.EventHandler(this.checkEditFlowmapInvert_CheckedChanged);
            this.checkEditFlowmapInvert.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditExposureInvert_HelpRequested);
            // 
            // spinEditExposureIntensity
            // 
            this.spinEditExposureIntensity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditExposureIntensity.Location = new System.Drawing.Point(366, 136);
            this.spinEditExposureIntensity.Name = "spinEditExposureIntensity";
            this.spinEditExposureIntensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditExposureIntensity.Size = new System.Drawing.Size(79, 20);
            this.spinEditExposureIntensity.TabIndex = 14;
            this.spinEditExposureIntensity.ValueChanged += new System.EventHandler(this.spinEditExposureIntensity_ValueChanged);
            this.spinEditExposureIntensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExposureIntensity_HelpRequested);
            // 
            // trackBarControlExposureIntensity
            // 
            this.trackBarControlExposureIntensity.EditValue = null;
            this.trackBarControlExposureIntensity.Location = new System.Drawing.Point(73, 135);
            this.trackBarControlExposureIntensity.Name = "trackBarControlExposureIntensity";
            this.trackBarControlExposureIntensity.Properties.AutoSize = false;
            this.trackBarControlExposureIntensity.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlExposureIntensity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlExposureIntensity.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlExposureIntensity.TabIndex = 13;
            this.trackBarControlExposureIntensity.ValueChanged += new System.EventHandler(this.trackBarControlExposureIntensity_ValueChanged);
            this.trackBarControlExposureIntensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlExposureIntensity_HelpRequested);
            // 
            // spinEditExposureContrast
            // 
            this.spinEditExposureContrast.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditExposureContrast.Location = new System.Drawing.Point(366, 110);
            this.spinEditExposureContrast.Name = "spinEditExposureContrast";
            this.spinEditExposureContrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditExposureContrast.Size = new System.Drawing.Size(79, 20);
            this.spinEditExposureContrast.TabIndex = 11;
            this.spinEditExposureContrast.ValueChanged += new System.EventHandler(this.spinEditExposureContrast_ValueChanged);
            this.spinEditExposureContrast.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExposureContrast_HelpRequested);
            // 
            // trackBarControlExposureContrast
            // 
            this.trackBarControlExposureContrast.EditValue = null;
            this.trackBarControlExposureContrast.Location = new System.Drawing.Point(73, 109);
            this.trackBarControlExposureContrast.Name = "trackBarControlExposureContrast";
            this.trackBarControlExposureContrast.Properties.AutoSize = false;
            this.trackBarControlExposureContrast.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlExposureContrast.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlExposureContrast.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlExposureContrast.TabIndex = 10;
            this.trackBarControlExposureContrast.ValueChanged += new System.EventHandler(this.trackBarControlExposureContrast_ValueChanged);
            this.trackBarControlExposureContrast.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlExposureContrast_HelpRequested);
            // 
            // spinEditCellSize
            // 
            this.spinEditCellSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditCellSize.Location = new System.Drawing.Point(366, 32);
            this.spinEditCellSize.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditCellSize.Name = "spinEditCellSize";
            this.spinEditCellSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCellSize.Size = new System.Drawing.Size(79, 20);
            this.spinEditCellSize.TabIndex = 2;
            this.spinEditCellSize.ValueChanged += new System.EventHandler(this.spinEditCellSize_ValueChanged);
            this.spinEditCellSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditCellSize_HelpRequested);
            // 
            // trackBarControlCellSize
            // 
            this.trackBarControlCellSize.EditValue = null;
            this.trackBarControlCellSize.Location = new System.Drawing.Point(73, 31);
            this.trackBarControlCellSize.Name = "trackBarControlCellSize";
            this.trackBarControlCellSize.Properties.AutoSize = false;
            this.trackBarControlCellSize.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlCellSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlCellSize.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlCellSize.TabIndex = 1;
            this.trackBarControlCellSize.ValueChanged += new System.EventHandler(this.trackBarControlCellSize_ValueChanged);
            this.trackBarControlCellSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlCellSize_HelpRequested);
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
            this.groupControlSmooth.Location = new System.Drawing.Point(796, 217);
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
            // groupControlFileOutput
            // 
            this.groupControlFileOutput.Controls.Add(this.comboBoxEditFileAlpha);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileAlpha);
            this.groupControlFileOutput.Controls.Add(this.comboBoxEditFileFormat);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileFormat);
            this.groupControlFileOutput.Controls.Add(this.buttonEditFilespec);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileName);
            this.groupControlFileOutput.Location = new System.Drawing.Point(796, 342);
            this.groupControlFileOutput.Name = "groupControlFileOutput";
            this.groupControlFileOutput.Size = new System.Drawing.Size(456, 118);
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
            this.labelControlFileFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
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
            // marqueeProgressBarControlBuild
            // 
            this.marqueeProgressBarControlBuild.EditValue = 0;
            this.marqueeProgressBarControlBuild.Location = new System.Drawing.Point(1285, 91);
            this.marqueeProgressBarControlBuild.Name = "marqueeProgressBarControlBuild";
            this.marqueeProgressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.marqueeProgressBarControlBuild.TabIndex = 11;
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
            this.labelControlFileAlpha.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFileAlpha.Location = new System.Drawing.Point(11, 60);
            this.labelControlFileAlpha.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlFileAlpha.Name = "labelControlFileAlpha";
            this.labelControlFileAlpha.Size = new System.Drawing.Size(56, 15);
            this.labelControlFileAlpha.TabIndex = 2;
            this.labelControlFileAlpha.Text = "Alpha:";
            // 
            // xformExtractorCurveMax
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.marqueeProgressBarControlBuild);
            this.Controls.Add(this.groupControlFileOutput);
            this.Controls.Add(this.groupControlSmooth);
            this.Controls.Add(this.groupControlParameters);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonPreview);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.xucPreviewMaskMain);
            this.Name = "xformExtractorCurveMax";
            this.Text = "CurveMax Weightmap Extractor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformExtractorCurveMax_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformExtractorCurveMax_FormClosed);
            this.Load += new System.EventHandler(this.xformExtractorCurveMax_Load);
            this.Shown += new System.EventHandler(this.xformExtractorCurveMax_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformExtractorCurveMax_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).EndInit();
            this.groupControlParameters.ResumeLayout(false);
            this.groupControlParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTerrainHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTerrainHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTerrainHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFlowmapInvert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureIntensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureIntensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCellSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCellSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCellSize)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFileOutput)).EndInit();
            this.groupControlFileOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileAlpha.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
