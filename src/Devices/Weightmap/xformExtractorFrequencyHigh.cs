/*
 * Edits a working copy of a high-frequency extractor device in a dialog, previews the mask it
 * produces, and copies the working copy back into the caller's device when Close is pressed. The
 * caller sets dlgFrequencyHighDevice before the form loads. Load closes the dialog if that device,
 * its Datamap or its ResultMaskA is null or empty; otherwise it copies the source into the local
 * device and fills the controls from it. Each pair of linked controls writes the local device and
 * mirrors its partner under the m_nDoBlockEvents guard, then may request a preview. Previews call
 * Execute on a BackgroundWorker, and requests made while a build runs collapse into one rerun
 * started from the completion handler.
 */
namespace QUAMERA.HMES.Devices.Weightmap
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    using QUAMERA.HMES.WinForms;
    using QUAMERA.HMES.WinForms.Preview;
    using QUAMERA.HMES.DevExpressx;
    using QUAMERA.HMES.Modifier;
    using QUAMERA.HMES.FileFormats;
    using QUAMERA.HMES.Settings;
    using QUAMERA.HMES.Properties;

    // ______________________________________________________________________
    /// <summary>
    /// Dialog form for Frequency (High) weightmap extractor
    /// </summary>
    internal partial class xformExtractorFrequencyHigh : XtraForm
    {
        // ______________________________________________________________________
        #region Constants

        private const int EDITORBUTTONINDEX_ELLIPSES = 0;
        /// <summary>
        /// These are positions in buttonEditFilespec's button list. Index 0 is the button the
        /// designer creates and gets the save-as tool-tip; index 1 is added by AddButtonDisk and
        /// gets the save tool-tip. buttonEditFilespec_ButtonClick switches on these values.
        /// </summary>
        private const int EDITORBUTTONINDEX_DISK     = 1;

        #endregion
        // ______________________________________________________________________
        #region Fields

        private      bool                 m_nDoBlockEvents;
        /// <summary>
        /// m_nDoBlockEvents, declared above, is a re-entrancy guard: while it is true every change
        /// handler returns at once, so writing to a control from code neither changes the device
        /// nor starts a preview. m_nDoBuildWithPreviewButton marks a build started by the Preview
        /// button, so the completion handler can give that button focus again.
        /// </summary>
        private      bool                 m_nDoBuildWithPreviewButton;
        /// <summary>
        /// Only MaskSaveAs assigns this path. Null or empty makes the disk button fall back to
        /// save-as.
        /// </summary>
        private      string               m_zMaskFilespec;
        /// <summary>
        /// The caller's device. It is written only by the Close button, through Copy from the local
        /// device, and read by ResetForm to restore its values.
        /// </summary>
        private      FrequencyHighDevice  m_cFrequencyHighDeviceSource;
        /// <summary>
        /// The working copy that the controls edit and the background build executes. Its Datamap
        /// and ResultMaskA arrive from the source through Copy in ResetForm.
        /// </summary>
        private      FrequencyHighDevice  m_cFrequencyHighDeviceLocal   = new FrequencyHighDevice();

        /// <summary>
        /// These flags are shared between the UI thread and the worker. Busy is set just before
        /// RunWorkerAsync and cleared in the completion handler. Pending records that at least one
        /// preview was requested during a build.
        /// </summary>
        private volatile bool             m_nIsBackgroundWorkerBusy;
        private volatile bool             m_nIsBackgroundWorkerRunPending;
        /// <summary>
        /// The worker neither reports progress nor supports cancellation, so FormClosing refuses to
        /// close the form while a build runs.
        /// </summary>
        private          BackgroundWorker m_backgroundWorker              = new BackgroundWorker();

        #endregion
        // ______________________________________________________________________
        #region Constructors

        public xformExtractorFrequencyHigh()
        {
            // InitializeComponent must run first, because InitializeFormContent configures the
            // controls it creates.
            InitializeComponent();
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            // The busy cursor stays until the Shown handler resets it after starting the first
            // preview.
            Cursor.Current = Cursors.AppStarting;

            // Setting ranges and SelectedIndex below raises change events, and their handlers
            // would write into the local device before the source is loaded.
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            // The Close button is passed as both accept and cancel button, so both dialog keys
            // route to it.
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
            XtraFormx.SetKeyPreview(this);
            SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);

            // The marquee block is half the control's width, for example 75 / 2 = 37 with integer
            // division. The marquee stays stopped until a build or save disables the interface.
            MarqueeProgressBarControlx.MarqueeWidth(marqueeProgressBarControlBuild,
                (this.marqueeProgressBarControlBuild.Width / 2));
            MarqueeProgressBarControlx.Stop(marqueeProgressBarControlBuild);

            // Detail uses the same 0 to 50 range on the track bar and the spin edit. The handlers
            // cast the spin value to int, so any fraction is dropped: 12.7 becomes 12 in the
            // device and on the track bar.
            TrackBarControlx.MinimumMaximum(trackBarControlFrequencyDetail, 0, 50);
            TrackBarControlx.LargeChange(trackBarControlFrequencyDetail);
            TrackBarControlx.TickFrequency(trackBarControlFrequencyDetail);
            SpinEditx.MinimumMaximum(spinEditFrequencyDetail, 0.0M, 50.000000000000000M);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditFrequencyDetail);

            TrackBarControlx.MinimumMaximum(trackBarControlFrequencyStrength, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlFrequencyStrength);
            TrackBarControlx.TickFrequency(trackBarControlFrequencyStrength);
            SpinEditx.MinimumMaximum(spinEditFrequencyStrength, 0.0M, 100.000000000000000M);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditFrequencyStrength);

            checkEditFrequencyInvert.Checked = false;

            // Smooth size positions 0 to 9 double as combo indices. The two handlers copy one
            // control's index straight into the other and cast it to Smooth.ESmoothSize, so they
            // need a list entry for each track bar position.
            TrackBarControlx.MinimumMaximum(trackBarControlSmoothSize, 0, 9);
            TrackBarControlx.LargeChange(trackBarControlSmoothSize);
            TrackBarControlx.TickFrequency(trackBarControlSmoothSize);
            ComboBoxEditx.DisableTextEditor(comboBoxEditSmoothSize);
            comboBoxEditSmoothSize.Properties.Items.AddRange(Smooth.SmoothSizeList);
            // This raises SelectedIndexChanged, but the guard set above makes the handler return.
            comboBoxEditSmoothSize.SelectedIndex = 0;

            TrackBarControlx.MinimumMaximum(trackBarControlSmoothStrength, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlSmoothStrength);
            TrackBarControlx.TickFrequency(trackBarControlSmoothStrength);
            SpinEditx.MinimumMaximum(spinEditSmoothStrength, 0.0M, 100.000000000000000M);
            // Unlike the frequency spins, smooth strength uses the decimal mask. Its handler still
            // truncates the value to int.
            SpinEditx.MaskNumericDecimal(spinEditSmoothStrength);

            // Output mask file
            ComboBoxEditx.DisableTextEditor(comboBoxEditFileFormat);
            ComboBoxEditx.AddRange(comboBoxEditFileFormat, Common.MaskFormatList);
            // The default format enum is cast to a list index. The same cast is reversed in
            // GetPropertiesFromControls and MaskSave, so MaskFormatList order must follow
            // Common.EMaskFormat.
            comboBoxEditFileFormat.SelectedIndex = (int)QUAMERA.HMES.Settings.File.DefaultMaskFileFormat;
            ComboBoxEditx.AddRange(comboBoxEditFileAlpha, ColorComponents.ColorComponentAlphaList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditFileAlpha);
            // Index 0 is the choice that MaskSave maps to Grayscale.
            ComboBoxEditx.SelectIndexZero(comboBoxEditFileAlpha);
            ButtonEditx.AddButtonDisk(buttonEditFilespec);
            ButtonEditx.ButtonToolTip(buttonEditFilespec, EDITORBUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileSaveAs);
            ButtonEditx.ButtonToolTip(buttonEditFilespec, EDITORBUTTONINDEX_DISK, Resources.z_ToolTip_FileSave);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditFilespec);
            // The path box is read-only, so its text changes only through MaskSaveAs and
            // SetControlsToProperties.
            ButtonEditx.Readonly(buttonEditFilespec);

            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            // DoWork runs on a pool thread. RunWorkerCompleted is raised back on the UI thread
            // that started the worker.
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            // Released only after every control has its initial value, so later user edits reach
            // the handlers.
            m_nDoBlockEvents = false;

            return;
        }

        #endregion
        // ______________________________________________________________________
        #region Properties

        public FrequencyHighDevice dlgFrequencyHighDevice
        {
            // Write-only. It must be set before the form loads, or Load closes the dialog at once.
            set { m_cFrequencyHighDeviceSource = value; }
        }

        #endregion
        // ______________________________________________________________________
        #region Event Handlers

        private void xformExtractorFrequencyHigh_Load(object sender, EventArgs e)
        {
            // The guard stays on through ResetForm and SetControlsToProperties, because filling
            // the controls raises their change handlers.
            m_nDoBlockEvents = true;

            // Each early return closes the dialog without touching the source device.
            if (m_cFrequencyHighDeviceSource == null)
            {
                Close();
                return;
            }
            if (Datamap.IsNullOrEmpty(m_cFrequencyHighDeviceSource.Datamap))
            {
                Close();
                return;
            }
            if (Datamap.IsNullOrEmpty(m_cFrequencyHighDeviceSource.ResultMaskA))
            {
                Close();
                return;
            }

            xucPreviewMaskMain.Initialize(m_cFrequencyHighDeviceSource.Datamap,
                                          m_cFrequencyHighDeviceSource.ResultMaskA);
            xucPreviewMaskMain.SetPopsCaption(m_cFrequencyHighDeviceSource.SIMDCount,
                                              m_cFrequencyHighDeviceSource.ThreadCount);
            // ResetForm must come first: SetControlsToProperties reads the local device, which has
            // to hold the source values by then.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
            return;
        }

        private void xformExtractorFrequencyHigh_Shown(object sender, EventArgs e)
        {
            // The first build starts only once the dialog is visible, so the form paints before
            // the work begins.
            DrawPreview();

            xucPreviewMaskMain.PreviewMaskPanel.Focus();

            Cursor.Current = Cursors.Default;
            return;
        }

        private void xformExtractorFrequencyHigh_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running build cannot be cancelled, and its completion handler updates this form's
            // controls, so closing waits until the build finishes.
            if (m_nIsBackgroundWorkerBusy) e.Cancel = true;
            return;
        }

        private void xformExtractorFrequencyHigh_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosing has already refused to close while a build was busy, so the worker is
            // idle when it is disposed here.
            m_backgroundWorker.Dispose();
            return;
        }

        private void xformExtractorFrequencyHigh_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 calls DrawPreview directly, so it builds even when real-time preview is off. The
            // form sees the key because key preview was enabled in InitializeFormContent.
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
            return;
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Reading the controls back makes the local device match the display, including the
            // file format and alpha choices, which have no change handlers. Copying it into the
            // source is the only write back to the caller's device.
            GetPropertiesFromControls();
            m_cFrequencyHighDeviceSource.Copy(m_cFrequencyHighDeviceLocal);
            Close();

            return;
        }

        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            // SetInterfaceEnabled(false) disables this button during the build. The flag lets the
            // completion handler focus it again afterwards.
            m_nDoBuildWithPreviewButton = true;
            DrawPreview();
            return;
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Copies the local device as the handlers last set it. File format and alpha choices
            // reach the device only through MaskSave or Close.
            m_cFrequencyHighDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // The pasted values are pushed into the controls under the guard, so no handler echoes
            // them back. One explicit build then follows.
            m_cFrequencyHighDeviceLocal.FromClipboard();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
            return;
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Reset restores the values the dialog opened with. The Default handler below restores
            // the device's own defaults instead.
            ResetForm();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
            return;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cFrequencyHighDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
            return;
        }

        /// <summary>
        /// Every paired handler follows one pattern: check and set the guard, write the device,
        /// mirror the partner control (whose handler then returns early), request a preview, and
        /// clear the guard. For example, moving the track bar to 30 sets Detail to 30 and the spin
        /// edit to 30.
        /// </summary>
        private void trackBarControlFrequencyDetail_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            int nSelection = trackBarControlFrequencyDetail.Value;
            m_cFrequencyHighDeviceLocal.Detail = nSelection;
            spinEditFrequencyDetail.Value = nSelection;
            RealtimePreview();

            m_nDoBlockEvents = false;
            return;
        }

        private void spinEditFrequencyDetail_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            // The cast truncates, so 42.9 stores 42 and moves the track bar to 42, while the spin
            // keeps showing 42.9.
            int nSelection = (int)spinEditFrequencyDetail.Value;
            m_cFrequencyHighDeviceLocal.Detail = nSelection;
            trackBarControlFrequencyDetail.Value = nSelection;
            RealtimePreview();

            m_nDoBlockEvents = false;
            return;
        }

        private void trackBarControlFrequencyStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            int nSelection = trackBarControlFrequencyStrength.Value;
            m_cFrequencyHighDeviceLocal.Strength = nSelection;
            spinEditFrequencyStrength.Value = nSelection;
            RealtimePreview();

            m_nDoBlockEvents = false;
            return;
        }

        private void spinEditFrequencyStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            int nSelection = (int)spinEditFrequencyStrength.Value;
            m_cFrequencyHighDeviceLocal.Strength = nSelection;
            trackBarControlFrequencyStrength.Value = nSelection;
            RealtimePreview();

            m_nDoBlockEvents = false;
            return;
        }

        private void checkEditFrequencyInvert_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            m_cFrequencyHighDeviceLocal.DoInvert = checkEditFrequencyInvert.Checked;
            RealtimePreview();

            m_nDoBlockEvents = false;
            return;
        }

        private void checkEditSmoothBypass_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            m_cFrequencyHighDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
            RealtimePreview();

            m_nDoBlockEvents = false;
            return;
        }

        private void trackBarControlSmoothSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            int nSelection = trackBarControlSmoothSize.Value;
            // Position n is cast directly to ESmoothSize value n and used as the combo index.
            m_cFrequencyHighDeviceLocal.SmoothSize = (Smooth.ESmoothSize)nSelection;
            comboBoxEditSmoothSize.SelectedIndex = nSelection;
            RealtimePreview();

            m_nDoBlockEvents = false;
            return;
        }

        private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            int nSelection = comboBoxEditSmoothSize.SelectedIndex;
            m_cFrequencyHighDeviceLocal.SmoothSize = (Smooth.ESmoothSize)nSelection;
            trackBarControlSmoothSize.Value = nSelection;
            RealtimePreview();

            m_nDoBlockEvents = false;
            return;
        }

        private void trackBarControlSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            int nSelection = trackBarControlSmoothStrength.Value;
            m_cFrequencyHighDeviceLocal.SmoothStrength = nSelection;
            spinEditSmoothStrength.Value = nSelection;
            RealtimePreview();

            m_nDoBlockEvents = false;
            return;
        }

        private void spinEditSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            int nSelection = (int)spinEditSmoothStrength.Value;
            m_cFrequencyHighDeviceLocal.SmoothStrength = nSelection;
            trackBarControlSmoothStrength.Value = nSelection;
            RealtimePreview();

            m_nDoBlockEvents = false;
            return;
        }

        private void buttonEditFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The disk button saves straight to the remembered path, or falls back to save-as when
            // no path has been chosen since the form opened. The ellipsis button and any other
            // index always go to save-as.
            switch (e.Button.Index)
            {
                case EDITORBUTTONINDEX_DISK :
                    // m_zMaskFilespec starts null, and SetControlsToProperties fills only the text
                    // box, so the first disk click opens the save dialog.
                    if (String.IsNullOrEmpty(m_zMaskFilespec)) MaskSaveAs();
                    else                                       MaskSave();
                    break;
                case EDITORBUTTONINDEX_ELLIPSES :
                default : MaskSaveAs(); break;
            }
            return;
        }

        private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The popup text appears at the mouse position.
            Help.ShowPopup(simpleButtonClose, Resources.zForm_ContextHelp_ButtonClose,
                           Cursor.Position);
            return;
        }

        private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPreview, Resources.zForm_ContextHelp_ButtonPreview,
                           Cursor.Position);
            return;
        }

        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy,
                           Cursor.Position);
            return;
        }

        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste,
                           Cursor.Position);
            return;
        }

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset,
                           Cursor.Position);
            return;
        }

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault,
                           Cursor.Position);
            return;
        }

        private void trackBarControlFrequencyDetail_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlFrequencyDetail, Resources.zFormExtractorFrequency_ContextHelp_Detail,
                           Cursor.Position);
            return;
        }

        private void spinEditFrequencyDetail_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditFrequencyDetail, Resources.zFormExtractorFrequency_ContextHelp_Detail,
                           Cursor.Position);
            return;
        }

        private void trackBarControlFrequencyStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlFrequencyStrength, Resources.zFormExtractorFrequency_ContextHelp_Strength,
                           Cursor.Position);
            return;
        }

        private void spinEditFrequencyStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditFrequencyStrength, Resources.zFormExtractorFrequency_ContextHelp_Strength,
                           Cursor.Position);
            return;
        }

        private void checkEditFrequencyInvert_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditFrequencyInvert, Resources.zFormExtractor_ContextHelp_Invert,
                           Cursor.Position);
            return;
        }

        private void checkEditSmoothBypass_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditSmoothBypass, Resources.zFormExtractor_ContextHelp_Smooth_Bypass,
                           Cursor.Position);
            return;
        }

        private void trackBarControlSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSmoothSize, Resources.zFormExtractor_ContextHelp_Smooth_Size,
                           Cursor.Position);
            return;
        }

        private void comboBoxEditSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSmoothSize, Resources.zFormExtractor_ContextHelp_Smooth_Size,
                           Cursor.Position);
            return;
        }

        private void trackBarControlSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSmoothStrength, Resources.zFormExtractor_ContextHelp_Smooth_Strength,
                           Cursor.Position);
            return;
        }

        private void spinEditSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSmoothStrength, Resources.zFormExtractor_ContextHelp_Smooth_Strength,
                           Cursor.Position);
            return;
        }

        private void buttonEditFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditFilespec, Resources.zFormExtractor_ContextHelp_File_Name,
                           Cursor.Position);
            return;
        }

        #endregion
        // ______________________________________________________________________
        #region Methods

        private void ResetForm()
        {
            // Copy goes from the source into the local device. Edits made so far are replaced.
            m_cFrequencyHighDeviceLocal.Copy(m_cFrequencyHighDeviceSource);
            return;
        }

        /// <summary>
        /// Disables the command buttons, the path box and the window's close button during a build
        /// or save, and stops the marquee only when enabled is true. The parameter editors stay
        /// usable, so changes during a build become a pending rerun.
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

            return;
        }

        private void SetControlsToProperties()
        {
            // Both controls of each pair take the same device value. Callers hold the guard, so
            // the handlers don't echo these writes.
            trackBarControlFrequencyDetail.Value = m_cFrequencyHighDeviceLocal.Detail;
            spinEditFrequencyDetail.Value = m_cFrequencyHighDeviceLocal.Detail;
            trackBarControlFrequencyStrength.Value = m_cFrequencyHighDeviceLocal.Strength;
            spinEditFrequencyStrength.Value = m_cFrequencyHighDeviceLocal.Strength;
            checkEditFrequencyInvert.Checked = m_cFrequencyHighDeviceLocal.DoInvert;
            checkEditSmoothBypass.Checked = m_cFrequencyHighDeviceLocal.DoSmoothBypass;
            // The enum is cast to a position and a list index, the inverse of the cast in the
            // smooth size handlers.
            trackBarControlSmoothSize.Value = (int)m_cFrequencyHighDeviceLocal.SmoothSize;
            comboBoxEditSmoothSize.SelectedIndex = (int)m_cFrequencyHighDeviceLocal.SmoothSize;
            trackBarControlSmoothStrength.Value = m_cFrequencyHighDeviceLocal.SmoothStrength;
            spinEditSmoothStrength.Value = m_cFrequencyHighDeviceLocal.SmoothStrength;

            // File output
            comboBoxEditFileFormat.SelectedIndex = (int)m_cFrequencyHighDeviceLocal.FileFormat;
            comboBoxEditFileAlpha.SelectedIndex = (int)m_cFrequencyHighDeviceLocal.FileAlpha;
            buttonEditFilespec.Text = m_cFrequencyHighDeviceLocal.Filespec;

            return;
        }

        private void GetPropertiesFromControls()
        {
            m_cFrequencyHighDeviceLocal.Detail = (int)spinEditFrequencyDetail.Value;
            m_cFrequencyHighDeviceLocal.Strength = (int)spinEditFrequencyStrength.Value;
            m_cFrequencyHighDeviceLocal.DoInvert = checkEditFrequencyInvert.Checked;
            m_cFrequencyHighDeviceLocal.DoSmoothBypass = checkEditSmoothBypass.Checked;
            // Smooth values are read from the track bars and frequency values from the spins. The
            // handlers keep each pair equal, so either control gives the same truncated value.
            m_cFrequencyHighDeviceLocal.SmoothSize = (Smooth.ESmoothSize)trackBarControlSmoothSize.Value;
            m_cFrequencyHighDeviceLocal.SmoothStrength = trackBarControlSmoothStrength.Value;

            // File output
            m_cFrequencyHighDeviceLocal.FileFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
            m_cFrequencyHighDeviceLocal.FileAlpha = (ColorComponents.EColorComponent)comboBoxEditFileAlpha.SelectedIndex;
            m_cFrequencyHighDeviceLocal.Filespec = buttonEditFilespec.Text;

            return;
        }

        private void MaskSaveAs()
        {
            // Cleared first, so a cancelled dialog leaves no remembered path and the disk button
            // goes back to save-as.
            m_zMaskFilespec = null;

            Common.EMaskFormat nFileFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;
            if (Preferences.AutoNameWeightmaps)
            {
                // For Detail 12 and Strength 80 the suggested name is W_FrequencyHigh_12_80. It is
                // only offered to the save dialog as a starting name.
                m_zMaskFilespec = string.Join("_", "W_FrequencyHigh",
                    Convert.ToString(m_cFrequencyHighDeviceLocal.Detail),
                    Convert.ToString(m_cFrequencyHighDeviceLocal.Strength));
            }
            m_zMaskFilespec = FileDialogx.GetMaskSaveFilespec(m_zMaskFilespec, nFileFormat);

            // When the dialog is cancelled or returns nothing, the box is cleared and nothing is
            // saved.
            if (String.IsNullOrEmpty(m_zMaskFilespec))
            {
                buttonEditFilespec.Text = null;
                return;
            }
            buttonEditFilespec.Text = m_zMaskFilespec;

            MaskSave();
            return;
        }

        private void MaskSave()
        {
            // This guard covers direct calls from the disk button.
            if (String.IsNullOrEmpty(m_zMaskFilespec)) return;

            Cursor.Current = Cursors.AppStarting;
            SetInterfaceEnabled(false);
            // The save below runs on the UI thread, so the disabled state is repainted first.
            this.Refresh();

            Common.EMaskFormat nFileFormat = (Common.EMaskFormat)comboBoxEditFileFormat.SelectedIndex;

            // Alpha is mapped by position: 0 is Grayscale, 1 is BlackToAlpha, 2 is WhiteToAlpha.
            // Any other index keeps the Grayscale default set on the declaration.
            ColorComponents.EColorComponent nFileAlpha = ColorComponents.EColorComponent.Grayscale;
            switch (comboBoxEditFileAlpha.SelectedIndex)
            {
                case 0 : nFileAlpha = ColorComponents.EColorComponent.Grayscale; break;
                case 1 : nFileAlpha = ColorComponents.EColorComponent.BlackToAlpha; break;
                case 2 : nFileAlpha = ColorComponents.EColorComponent.WhiteToAlpha; break;
            }

            SplashScreenManagerx.ShowWaitForm(this, Resources.zFormWait_Saving);
            // Writes the mask from the last completed build while the wait form shows. The path
            // box is disabled during builds, so a save cannot start in the middle of one.
            Common.MaskSave(m_zMaskFilespec, nFileFormat, nFileAlpha,
                m_cFrequencyHighDeviceLocal.ResultMaskA);
            SplashScreenManagerx.CloseWaitForm();

            // The choices just used are stored on the local device, so Close carries them to the
            // source.
            m_cFrequencyHighDeviceLocal.FileFormat = nFileFormat;
            m_cFrequencyHighDeviceLocal.FileAlpha = nFileAlpha;
            m_cFrequencyHighDeviceLocal.Filespec = m_zMaskFilespec;

            SetInterfaceEnabled(true);
            Cursor.Current = Cursors.Default;
            return;
        }
        private void RealtimePreview()
        {
            // Parameter changes rebuild only when the preview control's real-time mode is on.
            // Otherwise a build needs Preview or F5.
            if (xucPreviewMaskMain.IsRealTimePreview) DrawPreview();
            return;
        }

        private void DrawPreview()
        {
            // A request made during a build is recorded, not queued, so any number of them
            // produces a single rerun. For example, three slider moves during one build lead to
            // exactly one more build.
            if (m_nIsBackgroundWorkerBusy)
            {
                m_nIsBackgroundWorkerRunPending = true;
                return;
            }
            SetInterfaceEnabled(false);
            xucPreviewMaskMain.SetTimeToBuildCaption(Resources.z_building);
            // Busy is set on the UI thread before the worker starts, so a second call arriving at
            // once sees it. Starting a BackgroundWorker that is already running throws an
            // exception.
            m_nIsBackgroundWorkerBusy = true;
            m_backgroundWorker.RunWorkerAsync();
            return;
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Executes the local device on its own Datamap into its ResultMaskA, draws the panel,
            // and returns true. The panel is refreshed later, on the UI thread, in the completion
            // handler.
            m_cFrequencyHighDeviceLocal.Execute(m_cFrequencyHighDeviceLocal.Datamap, m_cFrequencyHighDeviceLocal.ResultMaskA, null);
            xucPreviewMaskMain.PreviewMaskPanel.Draw();
            e.Result = true;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The panel is refreshed only after DoWork finishes without an exception. Reading
            // e.Result when e.Error is set throws, so the order of this test matters.
            if (e.Error == null && (bool)e.Result) xucPreviewMaskMain.PreviewMaskPanel.Refresh();
            // The build-time caption is updated even after a failed build, from ExecuteTime.
            int nBuildTime = m_cFrequencyHighDeviceLocal.ExecuteTime;
            xucPreviewMaskMain.SetTimeToBuildCaption(nBuildTime);
            SetInterfaceEnabled(true);
            // Busy is cleared before the pending check, so the rerun's DrawPreview starts a build
            // instead of only marking another pending request.
            m_nIsBackgroundWorkerBusy = false;
            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
            // This runs after SetInterfaceEnabled(true) has re-enabled the Preview button. The
            // flag is then cleared, so only builds started by that button move focus.
            if (m_nDoBuildWithPreviewButton)
            {
                simpleButtonPreview.Focus();
                m_nDoBuildWithPreviewButton = false;
            }
            return;
        }

        #endregion
    }
}
