/*
 * Runs a modal dialog that edits a local copy of a feedback device, previews its effect on the
 * source datamap in an OpenGL preview control, and copies the local settings back to the source
 * only when OK is clicked. The host sets the source device through a write-only property before
 * showing the form. Load validates the source and fills the local copy from it, and Shown draws
 * the first preview. Each control change writes into the local copy and calls DrawPreview, which
 * runs the device on a background worker. A busy flag and a pending flag ensure only one run
 * happens at a time.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.WinForms;

using QUAMERA.HMES.WinForms.Preview;

using QUAMERA.HMES.Editor.Viewport;

namespace QUAMERA.HMES.Devices.Modifiers
{
    // Meant to be owned (but not a child) and show-dialogged by a host editor form.
    internal class xformModifierFeedback : XtraForm
    {
        /// <summary>
        /// Set by the host through dlgFeedbackDevice and null until then. It is read to fill the
        /// local copy and is written back only by the OK handler.
        /// </summary>
        private FeedbackDevice m_cFeedbackDeviceSource = null;
        /// <summary>
        /// Working copy that every control edits and that the background worker executes, so
        /// cancelling leaves the source untouched.
        /// </summary>
        private FeedbackDevice m_cFeedbackDeviceLocal = new FeedbackDevice();

        /// <summary>
        /// True while code, rather than the user, changes control values, so the depth ValueChanged
        /// handlers return early instead of writing back and redrawing.
        /// </summary>
        private bool m_nDoBlockEvents = false;

        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        private xUCViewportControl m_cViewportControl = null;

        /// <summary>
        /// Busy runs from DrawPreview starting the worker until RunWorkerCompleted ends, and
        /// FormClosing reads it to refuse closing. Pending records that a redraw was requested
        /// during a busy run.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy = false;
        private volatile bool m_nIsBackgroundWorkerRunPending = false;

        private System.ComponentModel.IContainer components = null;
        private xUCPreviewOpenGL xucPreviewOpenGLMain;
        private DevExpress.XtraEditors.LabelControl labelControlDepth;
        private DevExpress.XtraEditors.LabelControl labelControlFeedbackType;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SpinEdit spinEditDepth;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlDepth;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFeedbackType;

        /// <summary>
        /// Only control setup happens here, because the source device is assigned afterwards
        /// through the properties and is first read in Load.
        /// </summary>
        public xformModifierFeedback()
        {
            InitializeComponent();

            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

            m_nDoBlockEvents = true;

            // Form
            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);

            DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

            DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // ComboBoxEdit
            DevExpressx.ComboBoxEditx.AddRange(comboBoxEditFeedbackType, Feedback.FeedbackTypeList);
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditFeedbackType);
            DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditFeedbackType);

            // Depth
            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlDepth, 0, 100);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlDepth);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlDepth);

            DevExpressx.SpinEditx.MinimumMaximum(spinEditDepth, 0.0M, 100);
            DevExpressx.SpinEditx.FiringModeDefault(spinEditDepth);
            DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditDepth);

            // Background worker
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;

            // RunWorkerCompleted is raised on the thread that started the worker, here the UI
            // thread, so its handler may touch controls directly.
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Must be set before the form is shown, otherwise Load finds it null and closes the form
        /// at once.
        /// </summary>
        public FeedbackDevice dlgFeedbackDevice
        {
            set { m_cFeedbackDeviceSource = value; }
        }

        public xUCViewportControl dlgEditorViewportControl
        {
            set { m_cViewportControl = value; }
        }

        /// <summary>
        /// A null device, a null colorset or an empty datamap closes the form before the preview is
        /// initialised. Otherwise the preview is built from the source datamap in a mode that shows
        /// the original and modified data side by side.
        /// </summary>
        private void xformModifierFeedback_Load(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

            m_nDoBlockEvents = true;

            if (m_cFeedbackDeviceSource == null)
            {
                Close();

                return;
            }

            // Preview
            if (m_cFeedbackDeviceSource.Colorset == null)
            {
                Close();

                return;
            }

            if (Datamap.IsNullOrEmpty(m_cFeedbackDeviceSource.Datamap))
            {
                Close();

                return;
            }

            this.xucPreviewOpenGLMain.Initialize(m_cFeedbackDeviceSource.Datamap);
            this.xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            this.xucPreviewOpenGLMain.DoShowAltitudePanel(true);
            this.xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);

            this.xucPreviewOpenGLMain.SetThreadsCaption(m_cFeedbackDeviceSource.SIMDCount, m_cFeedbackDeviceSource.ThreadCount);

            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cFeedbackDeviceSource.Datamap);

            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cFeedbackDeviceSource.Colorset.Name, m_cFeedbackDeviceSource.Colorset.IsAutoRange);

            // Default state
            ResetForm();

            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Draws the first preview once the form is visible. DrawPreview returns without drawing
        /// while the preview panel reports itself invalid.
        /// </summary>
        private void xformModifierFeedback_Shown(object sender, EventArgs e)
        {
            DrawPreview();

            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void xformModifierFeedback_FormClosing(object sender, FormClosingEventArgs e)
        {
            // NEED to delay closing the form until the background worker thread is no longer accessing the viewport.
            if (m_nIsBackgroundWorkerBusy)
            {
                // Closing is refused rather than deferred, so the user must close again after the
                // run finishes. DrawPreview also disables OK, Cancel and the close button for the
                // same span.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Closing only gets this far when no run is busy, so the worker is disposed while it is
        /// idle.
        /// </summary>
        private void xformModifierFeedback_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_backgroundWorker.Dispose();
        }

        /// <summary>
        /// Control values are read into the local copy before copying it to the source, so the
        /// applied depth is the spin edit's value.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            GetPropertiesFromControls();

            // Copy fills the object it is called on from its argument, here the source from the
            // local copy. ResetForm uses the same call in the reverse direction.
            m_cFeedbackDeviceSource.Copy(m_cFeedbackDeviceLocal);

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Copies the local device, not the raw control values. The change handlers keep the two in
        /// step.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cFeedbackDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // The pasted settings replace the local copy. The controls are then refilled with
            // events blocked, so the depth handlers add no redraws of their own.
            m_cFeedbackDeviceLocal.FromClipboard();

            SetControlsToProperties();

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Discards every edit by reloading the local copy from the source device.
            ResetForm();

            SetControlsToProperties();

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Restores the device's own default values, unlike Reset, which restores the source's
            // settings.
            m_cFeedbackDeviceLocal.Default();

            SetControlsToProperties();

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void comboBoxEditFeedbackType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler does not check m_nDoBlockEvents. When SetControlsToProperties actually
            // changes the index, it requests a preview too, and the explicit DrawPreview that
            // follows is then folded into the pending rerun.
            m_cFeedbackDeviceLocal.FeedbackType = (QUAMERA.HMES.Modifier.Feedback.EFeedbackType) comboBoxEditFeedbackType.SelectedIndex;

            DrawPreview();
        }

        /// <summary>
        /// A track bar move writes its integer value into both the local depth and the spin edit.
        /// The block flag stops the spin edit's ValueChanged from echoing back into this handler.
        /// </summary>
        private void trackBarControlBiasUpper_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cFeedbackDeviceLocal.Depth = trackBarControlDepth.Value;

            spinEditDepth.Value = trackBarControlDepth.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The spin edit keeps the fraction while the track bar truncates it: a value of 42.7 sets
        /// the local depth to 42.7 but moves the track bar to 42.
        /// </summary>
        private void spinEditBiasUpper_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cFeedbackDeviceLocal.Depth = (float) spinEditDepth.Value;

            trackBarControlDepth.Value = (int) spinEditDepth.Value;

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        // Context help support
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each help handler shows a resource string as a popup at the cursor. The depth track
            // bar and spin edit share the same text.
            Help.ShowPopup(simpleButtonOK, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCopy, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonPaste, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonReset, System.Windows.Forms.Cursor.Position);
        }

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonDefault, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditFeedbackType_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditFeedbackType, QUAMERA.HMES.Properties.Resources.zFormModifierFeedback_ContextHelp_FeedbackType, System.Windows.Forms.Cursor.Position);
        }

        private void trackBarControlDepth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlDepth, QUAMERA.HMES.Properties.Resources.zFormModifierFeedback_ContextHelp_Depth, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditDepth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditDepth, QUAMERA.HMES.Properties.Resources.zFormModifierFeedback_ContextHelp_Depth, System.Windows.Forms.Cursor.Position);
        }

        private void ResetForm()
        {
            // Called from Load and from Reset, before the controls are refilled from the local
            // copy.
            m_cFeedbackDeviceLocal.Copy(m_cFeedbackDeviceSource);
        }

        private void SetControlsToProperties()
        {
            comboBoxEditFeedbackType.SelectedIndex = (int) m_cFeedbackDeviceLocal.FeedbackType;
            // The caller must block events first. Otherwise setting the track bar fires its
            // handler, which overwrites the depth with the truncated value, so a depth of 42.7
            // would end up as 42 in both controls and in the local copy.
            trackBarControlDepth.Value = (int) m_cFeedbackDeviceLocal.Depth;
            spinEditDepth.Value = (decimal) m_cFeedbackDeviceLocal.Depth;
        }

        /// <summary>
        /// Used only by the OK handler, just before the local copy is written to the source.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            m_cFeedbackDeviceLocal.FeedbackType = (QUAMERA.HMES.Modifier.Feedback.EFeedbackType) comboBoxEditFeedbackType.SelectedIndex;
            m_cFeedbackDeviceLocal.Depth = (float) spinEditDepth.Value;
        }

        /// <summary>
        /// Starts at most one worker run. While a run is busy, each request only sets the pending
        /// flag, so several changes made during one run collapse into a single rerun that uses the
        /// latest local settings. OK, Cancel and the close button stay disabled until the run
        /// completes.
        /// </summary>
        private void DrawPreview()
        {
            if (!this.xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
            {
                return;
            }

            if (!m_nIsBackgroundWorkerBusy)
            {
                m_nIsBackgroundWorkerBusy = true;

                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;

                FormCloseButton.Enable(this, false);

                this.xucPreviewOpenGLMain.SetTimeToBuild(QUAMERA.HMES.Properties.Resources.z_building);
                this.xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. The modified datamap is reset from the original before each
        /// Execute, so the feedback is applied once to unmodified data instead of stacking on the
        /// previous result. If the copy fails, Execute is skipped, but the lock is still released
        /// and the preview still rendered. Result is false only when the access lock cannot be
        /// taken.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
            {
                if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
                {
                    m_cFeedbackDeviceLocal.Execute(this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
                }

                this.xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

                this.xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

                e.Result = true;
            }
            else
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// The 3D view is refreshed only after a run that threw nothing and took the lock. Testing
        /// e.Error first matters, because reading e.Result after an exception throws.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && (bool) e.Result)
            {
                this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }

            // The timing, estimate and clipping state are updated even after a failed run, using
            // whatever the local device last reported.
            int nExecuteTime = m_cFeedbackDeviceLocal.ExecuteTime;
            int nEstimatedTimeToBuild = DateTimex.EstimatedMilliseconds(m_cFeedbackDeviceSource.Datamap.Size, this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nExecuteTime);

            this.xucPreviewOpenGLMain.SetTimeToBuild(nExecuteTime);
            this.xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedTimeToBuild);

            this.xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cFeedbackDeviceLocal.IsClipping;
            this.xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;

            FormCloseButton.Enable(this, true);

            // Busy is cleared before the pending check, so the DrawPreview call below starts a new
            // run instead of only setting pending again.
            m_nIsBackgroundWorkerBusy = false;

            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;

                DrawPreview();
            }
        }

        protected override bool SupportAdvancedTitlePainting
        {
            get { return false; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout and event wiring. The depth track bar and spin edit ValueChanged
        /// events go to the handlers named trackBarControlBiasUpper_ValueChanged and
        /// spinEditBiasUpper_ValueChanged, and Cancel has no Click handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlDepth = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFeedbackType = new DevExpress.XtraEditors.LabelControl();
            this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditDepth = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlDepth = new DevExpress.XtraEditors.TrackBarControl();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditFeedbackType = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize) (this.spinEditDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.trackBarControlDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.trackBarControlDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.comboBoxEditFeedbackType.Properties)).BeginInit();
            this.SuspendLayout();
            // labelControlDepth
            this.labelControlDepth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDepth.Location = new System.Drawing.Point(826, 59);
            this.labelControlDepth.Name = "labelControlDepth";
            this.labelControlDepth.Size = new System.Drawing.Size(69, 15);
            this.labelControlDepth.TabIndex = 9;
            this.labelControlDepth.Text = "Depth:";
            // labelControlFeedbackType
            this.labelControlFeedbackType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFeedbackType.Location = new System.Drawing.Point(826, 22);
            this.labelControlFeedbackType.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelControlFeedbackType.Name = "labelControlFeedbackType";
            this.labelControlFeedbackType.Size = new System.Drawing.Size(69, 15);
            this.labelControlFeedbackType.TabIndex = 7;
            this.labelControlFeedbackType.Text = "Type:";
            // xucPreviewOpenGLMain
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 6;
            // simpleButtonCancel
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(30, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // simpleButtonPaste
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 132);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 3;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // simpleButtonCopy
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 103);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 2;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // simpleButtonDefault
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 202);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 5;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            // simpleButtonReset
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 173);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 4;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // spinEditDepth
            this.spinEditDepth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditDepth.Location = new System.Drawing.Point(1173, 57);
            this.spinEditDepth.Name = "spinEditDepth";
            this.spinEditDepth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDepth.Size = new System.Drawing.Size(79, 20);
            this.spinEditDepth.TabIndex = 11;
            this.spinEditDepth.ValueChanged += new System.EventHandler(this.spinEditBiasUpper_ValueChanged);
            this.spinEditDepth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditDepth_HelpRequested);
            // trackBarControlDepth
            this.trackBarControlDepth.EditValue = null;
            this.trackBarControlDepth.Location = new System.Drawing.Point(895, 56);
            this.trackBarControlDepth.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlDepth.Name = "trackBarControlDepth";
            this.trackBarControlDepth.Properties.AutoSize = false;
            this.trackBarControlDepth.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlDepth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlDepth.Size = new System.Drawing.Size(272, 31);
            this.trackBarControlDepth.TabIndex = 10;
            this.trackBarControlDepth.ValueChanged += new System.EventHandler(this.trackBarControlBiasUpper_ValueChanged);
            this.trackBarControlDepth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlDepth_HelpRequested);
            // simpleButtonOK
            this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // comboBoxEditFeedbackType
            this.comboBoxEditFeedbackType.Location = new System.Drawing.Point(898, 20);
            this.comboBoxEditFeedbackType.Name = "comboBoxEditFeedbackType";
            this.comboBoxEditFeedbackType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFeedbackType.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditFeedbackType.TabIndex = 8;
            this.comboBoxEditFeedbackType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFeedbackType_SelectedIndexChanged);
            this.comboBoxEditFeedbackType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFeedbackType_HelpRequested);
            // xformModifierFeedback
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.comboBoxEditFeedbackType);
            this.Controls.Add(this.trackBarControlDepth);
            this.Controls.Add(this.spinEditDepth);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlDepth);
            this.Controls.Add(this.labelControlFeedbackType);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Name = "xformModifierFeedback";
            this.Text = "Feedback";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierFeedback_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierFeedback_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierFeedback_Load);
            this.Shown += new System.EventHandler(this.xformModifierFeedback_Shown);
            ((System.ComponentModel.ISupportInitialize) (this.spinEditDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.trackBarControlDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.trackBarControlDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.comboBoxEditFeedbackType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    } // End of internal class xformModifierFeedback : XtraForm
} // End of namespace QUAMERA.HMES.Devices.Modifiers
