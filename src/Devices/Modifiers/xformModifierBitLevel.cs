/*
 * Edits the bit level of a BitLevelDevice in a modal dialog and shows the result in an OpenGL
 * preview that is built on a background thread. The caller sets the source device before showing
 * the form. Load checks that device, copies it into a local working device and fills the controls.
 * Every edit changes only that local copy and calls DrawPreview, which runs the device on a fresh
 * copy of the datamap in a BackgroundWorker; edits made while a run is busy collapse into one
 * follow-up run. The source is written back only by the OK button, and the m_nDoBlockEvents flag
 * stops code-driven control updates from re-entering the ValueChanged handlers.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    /// <summary>
    /// The fixed-dialog, help and accept/cancel settings are applied in InitializeFormContent
    /// through the project's helper classes, not by the designer.
    /// </summary>
    internal class xformModifierBitLevel : XtraForm
    {
        // Device
        private BitLevelDevice m_cBitLevelDeviceSource;
        /// <summary>
        /// Working copy that all edits, clipboard actions and previews use. It is created with the
        /// form, so ResetForm, Default and FromClipboard always have an object to act on.
        /// </summary>
        private BitLevelDevice m_cBitLevelDeviceLocal = new BitLevelDevice();

        /// <summary>
        /// While true, both ValueChanged handlers return at once. Every code path that sets control
        /// values turns it on first, so no extra previews are triggered.
        /// </summary>
        private bool m_nDoBlockEvents;

        // Viewport control
        private xUCViewportControl m_cViewportControl = null;

        // Background processing
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Set when DrawPreview is called during a busy run. RunWorkerCompleted clears it and
        /// starts one more run, so any number of edits made during a run lead to a single rerun.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
        /// <summary>
        /// One worker serves the form for its whole life; it is disposed in FormClosed.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        private IContainer components;
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;
        private ProgressBarControl progressBarControlBuild;
        private SimpleButton simpleButtonPaste;
        private SimpleButton simpleButtonCopy;
        private SimpleButton simpleButtonDefault;
        private SimpleButton simpleButtonReset;
        private LabelControl labelControlBitLevel;
        private SpinEdit spinEditBitLevel;
        private TrackBarControl trackBarControlBitLevel;

        /// <summary>
        /// Constructor.
        /// </summary>
        public xformModifierBitLevel()
        {
            // InitializeComponent must run first, because InitializeFormContent configures the
            // controls it creates.
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Initialize form content and controls.
        /// </summary>
        private void InitializeFormContent()
        {
            // The AppStarting cursor is put back to Default in the Shown handler, after the first
            // preview has been requested.
            Cursor.Current = Cursors.AppStarting;

            // Setting ranges can change control values; blocking makes any ValueChanged raised
            // here return before it touches a device that has not been set yet.
            m_nDoBlockEvents = true;

            // xformModifierBitLevel
            QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);

            // simpleButtonOK / simpleButtonCancel
            QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            QUAMERA.HMES.DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // trackbarControlBitLevel
            QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlBitLevel, 2, 256);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlBitLevel);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlBitLevel);

            // spinEditBitLevel
            DevExpressx.SpinEditx.MinimumMaximum(spinEditBitLevel, 2, 256);
            // The spin edit gets the same 2 to 256 range as the trackbar, so a value copied from
            // one control to the other in the handlers stays in range.
            DevExpressx.SpinEditx.FiringModeDelay(spinEditBitLevel);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditBitLevel);

            // Background processing
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = true;
            // Progress reporting is on because the device's Execute is given the worker and drives
            // the progress bar. Cancellation is off, so a run always finishes, which is why
            // FormClosing refuses to close while busy.
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Set the dialog device.
        /// </summary>
        public BitLevelDevice dlgBitLevelDevice
        {
            set
            {
                // Held by reference, not copied: the OK handler copies the edited values into this
                // same object, and that is how the caller gets the result. It must be set before
                // the form loads, because a null value makes Load close the dialog.
                m_cBitLevelDeviceSource = value;
            }
        }

        /// <summary>
        /// Set the dialog viewport control.
        /// </summary>
        public xUCViewportControl dlgEditorViewportControl
        {
            set
            {
                m_cViewportControl = value;
            }
        }

        /// <summary>
        /// Handle Load event.
        /// </summary>
        private void xformModifierBitLevel_Load(object sender, EventArgs e)
        {
            // Events stay blocked through Load, so filling the controls does not start a preview;
            // the first preview is requested in Shown.
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;

            // Check for null device
            if (m_cBitLevelDeviceSource == null)
            {
                // The three checks close the dialog before the datamap or colorset is used by the
                // preview. A modal form closed without a DialogResult reports Cancel.
                Close();
                return;
            }

            // Check for null colorset
            if (m_cBitLevelDeviceSource.Colorset == null)
            {
                Close();
                return;
            }

            // Check for null datamap
            if (Datamap.IsNullOrEmpty(m_cBitLevelDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // Preview panel
            xucPreviewOpenGLMain.Initialize(m_cBitLevelDeviceSource.Datamap);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(false);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            xucPreviewOpenGLMain.SetThreadsCaption(m_cBitLevelDeviceSource.SIMDCount, m_cBitLevelDeviceSource.ThreadCount);
            // OriginalAndModified keeps the source datamap as the original; each background run
            // copies it into DatamapModified before applying the bit level.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.
                Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified,
                    PreviewOpenGLPanel.EViewMode.Perspective, m_cBitLevelDeviceSource.Datamap);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cBitLevelDeviceSource.Colorset.Name, m_cBitLevelDeviceSource.Colorset.IsAutoRange);

            // Set controls to source
            ResetForm();
            // The order matters: ResetForm fills the local device from the source, and only then
            // can SetControlsToProperties show its bit level.
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Handle Shown event.
        /// </summary>
        private void xformModifierBitLevel_Shown(object sender, EventArgs e)
        {
            // DrawPreview returns without doing anything while the panel's IsValid is false.
            DrawPreview();
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Handle FormClosing event.
        /// </summary>
        private void xformModifierBitLevel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prevent the form from being closed while it's processing.
            if (m_nIsBackgroundWorkerBusy == true)
            {
                // Cancelling the close is the only way to wait, because the worker cannot be
                // cancelled. DrawPreview also disables OK, Cancel and the X button during a run.
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Handle FormClosed event.
        /// </summary>
        private void xformModifierBitLevel_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosing does not let the form close during a busy run, so the worker is idle
            // when it is disposed here.
            m_backgroundWorker.Dispose();
        }

        /// <summary>
        /// Handle click event of the Ok button.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Left blocked because the form closes right after, so no handler should start a
            // preview now.
            m_nDoBlockEvents = true;

            // Reads the spin edit into the local device once more, so the source gets exactly the
            // value shown.
            GetPropertiesFromControls();
            // This is the only place the source device is changed. Cancel, Reset and Default never
            // reach it.
            m_cBitLevelDeviceSource.Copy(m_cBitLevelDeviceLocal);
            // The result is set before Close, so the caller sees OK and not the Cancel a plain
            // Close would give.
            DialogResult = DialogResult.OK;

            Close();
        }

        /// <summary>
        /// Handle click event of the Copy button.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Copy data to clipboard
            m_cBitLevelDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Handle click event of the Paste button.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Paste data from clipboard
            m_cBitLevelDeviceLocal.FromClipboard();

            // Show data in controls
            SetControlsToProperties();

            // Draw preview
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Handle click event of the Reset button.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Throws away all local edits by copying the source again, then refreshes the controls
            // and the preview.
            ResetForm();
            SetControlsToProperties();

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Handle click event of the Default button.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Set to default values.
            m_cBitLevelDeviceLocal.Default();

            // Set values into controls
            SetControlsToProperties();

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Handle value change event of the trackBarControlBitLevel control.
        /// </summary>
        private void trackBarControlBitLevel_ValueChanged(object sender, EventArgs e)
        {
            // Returns when the change came from code, for example the partner control being
            // synced, which would otherwise preview the same value twice.
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The device and the spin edit are updated together. For example, dragging to 16 sets
            // BitLevels to 16 and the spin edit to 16, and the blocked flag keeps the spin handler
            // from starting a second preview.
            m_cBitLevelDeviceLocal.BitLevels = trackBarControlBitLevel.Value;
            spinEditBitLevel.Value = trackBarControlBitLevel.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Handle value change event of the spinEditBitLevel control.
        /// </summary>
        private void spinEditBitLevel_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The int cast drops any fraction toward zero, so 7.9 becomes 7. The device and the
            // trackbar get the same truncated value.
            m_cBitLevelDeviceLocal.BitLevels = (int) spinEditBitLevel.Value;
            trackBarControlBitLevel.Value = (int) spinEditBitLevel.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Handle HelpRequested event for the simpleButtonOK control.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each help handler shows a popup at the cursor with a text from the resources; the
            // two bit-level controls share one text.
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        /// <summary>
        /// Handle HelpRequested event for the simpleButtonCancel control.
        /// </summary>
        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        /// <summary>
        /// Handle HelpRequested event for the simpleButtonCopy control.
        /// </summary>
        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
        }

        /// <summary>
        /// Handle HelpRequested event for the simpleButtonPaste control.
        /// </summary>
        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
        }

        /// <summary>
        /// Handle HelpRequested event for the simpleButtonReset control.
        /// </summary>
        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }

        /// <summary>
        /// Handle HelpRequested event for the simpleButtonDefault control.
        /// </summary>
        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }

        /// <summary>
        /// Handle HelpRequested event for the trackBarControlBitLevel control.
        /// </summary>
        private void trackBarControlBitLevel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlBitLevel, Properties.Resources.zFormModifierBitLevel_ContextHelp_BitLevels, Cursor.Position);
        }

        /// <summary>
        /// Handle HelpRequested event for the spinEditBitLevel control.
        /// </summary>
        private void spinEditBitLevel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditBitLevel, Properties.Resources.zFormModifierBitLevel_ContextHelp_BitLevels, Cursor.Position);
        }

        /// <summary>
        /// Reset form to original source filter data.
        /// </summary>
        private void ResetForm()
        {
            // Copies the source into the local working copy; this is what Load and the Reset
            // button use to start over.
            m_cBitLevelDeviceLocal.Copy(m_cBitLevelDeviceSource);
        }

        /// <summary>
        /// Set control data from properties.
        /// </summary>
        private void SetControlsToProperties()
        {
            // Both controls get the same value. Every caller blocks events first, so these
            // assignments start no preview.
            trackBarControlBitLevel.Value = m_cBitLevelDeviceLocal.BitLevels;
            spinEditBitLevel.Value = m_cBitLevelDeviceLocal.BitLevels;
        }

        /// <summary>
        /// Get properties from controls.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            // The bit level is the only property this dialog edits.
            m_cBitLevelDeviceLocal.BitLevels = (int) spinEditBitLevel.Value;
        }

        /// <summary>
        /// Draw preview bitmap and data.
        /// </summary>
        private void DrawPreview()
        {
            // When the panel is not valid, no run starts and no pending run is recorded, so this
            // edit is not previewed until a later call.
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid == false)
            {
                return;
            }

            // Only one run at a time. BackgroundWorker.RunWorkerAsync throws
            // InvalidOperationException if the worker is still busy, and this flag avoids that.
            if (m_nIsBackgroundWorkerBusy == false)
            {
                // Disable the OK, Cancel, X while we process
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                // The form's X button is disabled too, so a run cannot be interrupted by closing
                // from the title bar.
                FormCloseButton.Enable(this, false);

                xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                // Busy is set before the worker starts, so a DrawPreview call that comes in during
                // the run is queued through the pending flag.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Repeated calls during a run all set the same flag. For example, three spin
                // changes during one run give one rerun, and it uses the latest value because the
                // rerun reads the local device when it starts.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        /// <summary>
        /// Handle backgroundWorker DoWork event.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. If AccessLock returns false, nothing is built and the
            // false result stops the 3D refresh.
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock() == true)
            {
                // Each run starts from a fresh copy of the original datamap, so repeated previews
                // never apply the bit level on top of already reduced data.
                if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified() == true)
                {
                    // The worker is passed in so Execute can report progress, which the UI thread
                    // shows in progressBarControlBuild.
                    m_cBitLevelDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);
                }
                // The panel is unlocked before rendering, and it is unlocked even when the datamap
                // copy failed.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

                // Render the data.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
                e.Result = true;    // Force refresh 3D.
            }
            else
            {
                e.Result = false;   // Do not refresh 3D.
            }
        }

        /// <summary>
        /// Handle backgroundWorker ProgressChanged event.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises this on the UI thread, so the progress bar can be set
            // directly.
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        /// <summary>
        /// Handle backgroundWorker RunWorkerCompleted event.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result is always a Boolean, since DoWork sets it on both paths. It is not read when
            // DoWork threw, since it is then unreadable.
            if (e.Error == null && (Boolean)e.Result == true)
            {
                // The 3D view is refreshed only when DoWork got the lock and built new data.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }

            // The measured time of the local device's last Execute, together with the source and
            // preview datamap sizes, gives the estimate shown next to the actual build time.
            int iActualMilliseconds = m_cBitLevelDeviceLocal.ExecuteTime;
            int iEstimatedMilliseconds = DateTimex.EstimatedMilliseconds(m_cBitLevelDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, iActualMilliseconds);
            xucPreviewOpenGLMain.SetTimeToBuild(iActualMilliseconds);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(iEstimatedMilliseconds);


            // Enable the OK, Cancel, X now that we are finished
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            // Restores what DrawPreview disabled, so the dialog can be confirmed or closed again.
            FormCloseButton.Enable(this, true);

            // Reset the progress bar.
            progressBarControlBuild.Position = 0;

            // Clear the busy flag.
            m_nIsBackgroundWorkerBusy = false;

            // Check if another pending run is needed.
            if (m_nIsBackgroundWorkerRunPending == true)
            {
                // The flag is cleared before DrawPreview runs. Since busy was just cleared, the
                // rerun starts at once and is not queued again.
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }

        /// <summary>
        /// Disable AdvancedTitlePainting which can cause the Caption property to cut off characters when milliseconds caption is drawn in a lower font.
        /// </summary>
        protected override bool SupportAdvancedTitlePainting { get { return false; } }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-managed components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlBitLevel = new DevExpress.XtraEditors.LabelControl();
            this.spinEditBitLevel = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlBitLevel = new DevExpress.XtraEditors.TrackBarControl();
            this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBitLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBitLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBitLevel.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 76);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 2;
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 151);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 4;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 122);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 3;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 221);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 6;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 192);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 5;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // labelControlBitLevel
            // 
            this.labelControlBitLevel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBitLevel.Location = new System.Drawing.Point(826, 22);
            this.labelControlBitLevel.Margin = new System.Windows.Forms.Padding(15, 9, 3, 3);
            this.labelControlBitLevel.Name = "labelControlBitLevel";
            this.labelControlBitLevel.Size = new System.Drawing.Size(60, 15);
            this.labelControlBitLevel.TabIndex = 8;
            this.labelControlBitLevel.Text = "Bit level:";
            // 
            // spinEditBitLevel
            // 
            this.spinEditBitLevel.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBitLevel.Location = new System.Drawing.Point(1168, 20);
            this.spinEditBitLevel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditBitLevel.Name = "spinEditBitLevel";
            this.spinEditBitLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBitLevel.Size = new System.Drawing.Size(79, 20);
            this.spinEditBitLevel.TabIndex = 10;
            this.spinEditBitLevel.ValueChanged += new System.EventHandler(this.spinEditBitLevel_ValueChanged);
            this.spinEditBitLevel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBitLevel_HelpRequested);
            // 
            // trackBarControlBitLevel
            // 
            this.trackBarControlBitLevel.EditValue = null;
            this.trackBarControlBitLevel.Location = new System.Drawing.Point(892, 20);
            this.trackBarControlBitLevel.Name = "trackBarControlBitLevel";
            this.trackBarControlBitLevel.Properties.AutoSize = false;
            this.trackBarControlBitLevel.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBitLevel.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBitLevel.Size = new System.Drawing.Size(270, 23);
            this.trackBarControlBitLevel.TabIndex = 9;
            this.trackBarControlBitLevel.ValueChanged += new System.EventHandler(this.trackBarControlBitLevel_ValueChanged);
            this.trackBarControlBitLevel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBitLevel_HelpRequested);
            // 
            // xucPreviewOpenGLMain
            // 
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 7;
            // 
            // xformModifierBitLevel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.labelControlBitLevel);
            this.Controls.Add(this.spinEditBitLevel);
            this.Controls.Add(this.trackBarControlBitLevel);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Name = "xformModifierBitLevel";
            this.Text = "BitLevel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierBitLevel_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierBitLevel_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierBitLevel_Load);
            this.Shown += new System.EventHandler(this.xformModifierBitLevel_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBitLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBitLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBitLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
