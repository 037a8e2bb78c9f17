using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    /// <summary>
    /// Edits a local copy of a TransformDevice against a 3D preview of the device's datamap. OK
    /// copies the local copy into the source device, and Cancel leaves it as it was.
    /// </summary>
    internal class xformModifierTransform : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl labelControlYOffset;
        private DevExpress.XtraEditors.LabelControl labelControlXOffset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SpinEdit spinEditXOffset;
        private DevExpress.XtraEditors.SpinEdit spinEditYOffset;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlXOffset;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlYOffset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlHOffset;
        private DevExpress.XtraEditors.SpinEdit spinEditHOffset;
        private DevExpress.XtraEditors.LabelControl labelControlHOffset;


        /// <summary>
        /// Source is the caller's device, written only on OK. Local holds the edits. Preview is a
        /// copy of local with X/Y scaled to the preview datamap, and only the worker uses it.
        /// </summary>
        private TransformDevice m_cTransformDeviceSource, m_cTransformDeviceLocal = new TransformDevice(), m_cTransformDevicePreview = new TransformDevice();
        private bool m_nDoBlockEvents;
        private QUAMERA.HMES.Editor.Viewport.xUCViewportControl m_cViewportControl;
        private volatile bool m_nIsBackgroundWorkerBusy, m_nIsBackgroundWorkerRunPending;
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        private IContainer components = null;

        private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;

        public xformModifierTransform()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;

            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);

            DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
            // The H range is fixed at -100..100. The X/Y ranges depend on the datamap and are set
            // in Load.
            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlHOffset, -100, 100);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlHOffset);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlHOffset);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditHOffset, -100, 100);
            DevExpressx.SpinEditx.FiringModeDefault(spinEditHOffset);
            DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditHOffset);

            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;

            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            // Execute gets a null worker, so no progress is reported.
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

#pragma warning disable IDE1006 // Naming Styles
        public TransformDevice dlgTransformDevice { set { m_cTransformDeviceSource = value; } }

        public QUAMERA.HMES.Editor.Viewport.xUCViewportControl dlgEditorViewportControl { set { m_cViewportControl = value; } }
#pragma warning restore IDE1006 // Naming Styles



        // -- FORM EVENT FUNCTIONS -----------------------------------------------------------------

        private void xformModifierTransform_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;

            // The colorset is required because Load selects it by name for the preview panel.
            if (m_cTransformDeviceSource == null) { Close(); return; }
            if (m_cTransformDeviceSource.Colorset == null) { Close(); return; }
            if (Datamap.IsNullOrEmpty(m_cTransformDeviceSource.Datamap)) { Close(); return; }

            // Offsets may shift by up to one full map size. A width of 512 gives -512..512, and Y
            // uses Length the same way.
            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlXOffset, -m_cTransformDeviceSource.Datamap.Width, m_cTransformDeviceSource.Datamap.Width);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlXOffset);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlXOffset);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditXOffset, -m_cTransformDeviceSource.Datamap.Width, m_cTransformDeviceSource.Datamap.Width);
            DevExpressx.SpinEditx.FiringModeDefault(spinEditXOffset);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditXOffset);

            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlYOffset, -m_cTransformDeviceSource.Datamap.Length, m_cTransformDeviceSource.Datamap.Length);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlYOffset);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlYOffset);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditYOffset, -m_cTransformDeviceSource.Datamap.Length, m_cTransformDeviceSource.Datamap.Length);
            DevExpressx.SpinEditx.FiringModeDefault(spinEditYOffset);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditYOffset);

            xucPreviewOpenGLMain.Initialize(m_cTransformDeviceSource.Datamap);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(true);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            xucPreviewOpenGLMain.SetThreadsCaption(m_cTransformDeviceSource.SIMDCount, m_cTransformDeviceSource.ThreadCount);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(WinForms.Preview.PreviewOpenGLPanel.EPanelMode.OriginalAndModified, WinForms.Preview.PreviewOpenGLPanel.EViewMode.Perspective, m_cTransformDeviceSource.Datamap);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cTransformDeviceSource.Colorset.Name, m_cTransformDeviceSource.Colorset.IsAutoRange);

            // The ranges are set above, before the controls are filled with the device's offsets.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }


        private void xformModifierTransform_Shown(object sender, EventArgs e)
        {
            DrawPreview();

            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();

            // The cursor resets once the first build has started, not when it finishes.
            Cursor.Current = Cursors.Default;
        }


        private void xformModifierTransform_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy) { e.Cancel = true; }
        }


        private void xformModifierTransform_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_backgroundWorker.Dispose();
        }



        // -- COMMAND BUTTON EVENT FUNCTIONS -------------------------------------------------------

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Events stay blocked because the form closes next.
            m_nDoBlockEvents = true;

            // X/Y are truncated to whole cells, while H keeps its fraction through the float cast.
            GetPropertiesFromControls();
            // Copies the local copy into the source. OK is disabled during a build, so this never
            // overlaps the worker.
            m_cTransformDeviceSource.Copy(m_cTransformDeviceLocal);

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }


        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Copy leaves the local device unchanged, so no preview is needed.
            m_cTransformDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }


        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // The pasted values replace the local copy. The controls are refilled with events
            // blocked, so only the explicit DrawPreview builds.
            m_cTransformDeviceLocal.FromClipboard();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            ResetForm();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cTransformDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }



        // -- FORM CONTROL EVENT FUNCTIONS -------------------------------------------------------

        private void trackBarControlXOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cTransformDeviceLocal.XOffset = trackBarControlXOffset.Value;
            spinEditXOffset.Value = trackBarControlXOffset.Value;
            // Every offset change builds a preview; there is no real-time preview switch here.
            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void spinEditXOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cTransformDeviceLocal.XOffset = (int)spinEditXOffset.Value;
            trackBarControlXOffset.Value = (int)spinEditXOffset.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void trackBarControlYOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cTransformDeviceLocal.YOffset = trackBarControlYOffset.Value;
            spinEditYOffset.Value = trackBarControlYOffset.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void spinEditYOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            m_cTransformDeviceLocal.YOffset = (int)spinEditYOffset.Value;
            trackBarControlYOffset.Value = (int)spinEditYOffset.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void trackBarControlHOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            // From the track bar, H is always a whole number.
            m_cTransformDeviceLocal.HOffset = trackBarControlHOffset.Value;
            spinEditHOffset.Value = trackBarControlHOffset.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }


        private void spinEditHOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;

            // A spin value of 12.5 gives HOffset 12.5 and a track bar position of 12.
            m_cTransformDeviceLocal.HOffset = (float)spinEditHOffset.Value;
            trackBarControlHOffset.Value = (int)spinEditHOffset.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }



        // -- FORM CONTROL EVENT FUNCTIONS ---------------------------------------------------------

        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position); }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position); }

        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position); }

        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position); }

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position); }

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position); }


        private void trackBarControlXOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(trackBarControlXOffset, Properties.Resources.zFormModifierTransform_ContextHelp_XOffset, Cursor.Position); }

        private void spinEditXOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(spinEditXOffset, Properties.Resources.zFormModifierTransform_ContextHelp_XOffset, Cursor.Position); }


        private void trackBarControlYOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(trackBarControlYOffset, Properties.Resources.zFormModifierTransform_ContextHelp_YOffset, Cursor.Position); }

        private void spinEditYOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(spinEditYOffset, Properties.Resources.zFormModifierTransform_ContextHelp_YOffset, Cursor.Position); }


        /// <summary>
        /// Wired to the H offset track bar; it uses the Z offset help text.
        /// </summary>
        private void trackBarControlZOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(trackBarControlHOffset, Properties.Resources.zFormModifierTransform_ContextHelp_ZOffset, Cursor.Position); }

        private void spinEditZOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(spinEditHOffset, Properties.Resources.zFormModifierTransform_ContextHelp_ZOffset, Cursor.Position); }



        // -- SUPPORT FUNCTIONS --------------------------------------------------------------------

        private void ResetForm()
        {
            m_cTransformDeviceLocal.Copy(m_cTransformDeviceSource);
        }


        private void SetControlsToProperties()
        {
            trackBarControlXOffset.Value = m_cTransformDeviceLocal.XOffset;
            spinEditXOffset.Value = m_cTransformDeviceLocal.XOffset;
            trackBarControlYOffset.Value = m_cTransformDeviceLocal.YOffset;
            spinEditYOffset.Value = m_cTransformDeviceLocal.YOffset;
            // The track bar shows H truncated, and the spin edit keeps the fraction.
            trackBarControlHOffset.Value = (int)m_cTransformDeviceLocal.HOffset;
            spinEditHOffset.Value = (decimal)m_cTransformDeviceLocal.HOffset;
        }


        private void GetPropertiesFromControls()
        {
            m_cTransformDeviceLocal.XOffset = (int)spinEditXOffset.Value;
            m_cTransformDeviceLocal.YOffset = (int)spinEditYOffset.Value;
            m_cTransformDeviceLocal.HOffset = (float)spinEditHOffset.Value;
        }


        private void DrawPreview()
        {
            // An invalid panel drops the request, and nothing is queued for later.
            if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid) { return; }

            if (!m_nIsBackgroundWorkerBusy)
            {
                // Busy is set before the worker starts, so a request raised meanwhile is queued
                // instead of calling RunWorkerAsync twice.
                m_nIsBackgroundWorkerBusy = true;
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                WinForms.FormCloseButton.Enable(this, false);

                xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                m_nIsBackgroundWorkerRunPending = true;
            }
        }


        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // If the lock is not obtained, the build does nothing and returns false, so no 3D
            // refresh follows.
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
            {
                if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
                {
                    // Scaling a copy keeps the local offsets in source-map cells for OK.
                    m_cTransformDevicePreview.Copy(m_cTransformDeviceLocal);
                    // Source width 2048 and preview width 512 give factor 4. X offset 102 becomes
                    // 25 preview cells (truncated toward zero), and Y uses the same width-based
                    // factor.
                    float factor = (float)m_cTransformDeviceSource.Datamap.Width / xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width;
                    m_cTransformDevicePreview.XOffset = (int)((float)m_cTransformDevicePreview.XOffset / factor);
                    m_cTransformDevicePreview.YOffset = (int)((float)m_cTransformDevicePreview.YOffset / factor);

                    m_cTransformDevicePreview.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
                }

                // The lock is released before rendering, including when the copy fails.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

                e.Result = true;
            }
            else
            {
                e.Result = false;
            }
        }


        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is tested first, since Result throws on a failed run. Result is false when the
            // lock was not obtained.
            if (e.Error == null && (bool)e.Result) { xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D(); }

            int executeTime = m_cTransformDevicePreview.ExecuteTime;
            // The full-size estimate is derived from the preview execute time and the two datamap
            // sizes.
            int estimatedTime = DateTimex.EstimatedMilliseconds(m_cTransformDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, executeTime);
            xucPreviewOpenGLMain.SetTimeToBuild(executeTime);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(estimatedTime);
            xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cTransformDevicePreview.IsClipping;
            xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            WinForms.FormCloseButton.Enable(this, true);

            // Busy must be cleared before the pending check, or DrawPreview would only queue
            // again.
            m_nIsBackgroundWorkerBusy = false;

            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }


        protected override bool SupportAdvancedTitlePainting
        { get { return false; } }


        // -- SUPPORT DECLARATIONS -----------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            { components.Dispose(); }

            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControlYOffset = new DevExpress.XtraEditors.LabelControl();
            this.labelControlXOffset = new DevExpress.XtraEditors.LabelControl();
            this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditXOffset = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditYOffset = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlXOffset = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlYOffset = new DevExpress.XtraEditors.TrackBarControl();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.trackBarControlHOffset = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditHOffset = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlHOffset = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHOffset.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlYOffset
            // 
            this.labelControlYOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlYOffset.Location = new System.Drawing.Point(826, 59);
            this.labelControlYOffset.Name = "labelControlYOffset";
            this.labelControlYOffset.Size = new System.Drawing.Size(69, 15);
            this.labelControlYOffset.TabIndex = 10;
            this.labelControlYOffset.Text = "Y offset:";
            // 
            // labelControlXOffset
            // 
            this.labelControlXOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlXOffset.Location = new System.Drawing.Point(826, 22);
            this.labelControlXOffset.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelControlXOffset.Name = "labelControlXOffset";
            this.labelControlXOffset.Size = new System.Drawing.Size(69, 15);
            this.labelControlXOffset.TabIndex = 7;
            this.labelControlXOffset.Text = "X offset:";
            // 
            // xucPreviewOpenGLMain
            // 
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 6;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 132);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 3;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 103);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 2;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 202);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 5;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 173);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 4;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // spinEditXOffset
            // 
            this.spinEditXOffset.EditValue = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.spinEditXOffset.Location = new System.Drawing.Point(1173, 20);
            this.spinEditXOffset.Name = "spinEditXOffset";
            this.spinEditXOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditXOffset.Size = new System.Drawing.Size(79, 20);
            this.spinEditXOffset.TabIndex = 9;
            this.spinEditXOffset.ValueChanged += new System.EventHandler(this.spinEditXOffset_ValueChanged);
            this.spinEditXOffset.HelpRequested += new HelpEventHandler(this.spinEditXOffset_HelpRequested);
            // 
            // spinEditYOffset
            // 
            this.spinEditYOffset.EditValue = new decimal(new int[] {
                0,
                0,
                0,
                0});
            this.spinEditYOffset.Location = new System.Drawing.Point(1173, 56);
            this.spinEditYOffset.Name = "spinEditYOffset";
            this.spinEditYOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditYOffset.Size = new System.Drawing.Size(79, 20);
            this.spinEditYOffset.TabIndex = 12;
            this.spinEditYOffset.ValueChanged += new System.EventHandler(this.spinEditYOffset_ValueChanged);
            this.spinEditYOffset.HelpRequested += new HelpEventHandler(this.spinEditYOffset_HelpRequested);
            // 
            // trackBarControlXOffset
            // 
            this.trackBarControlXOffset.EditValue = null;
            this.trackBarControlXOffset.Location = new System.Drawing.Point(895, 19);
            this.trackBarControlXOffset.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlXOffset.Name = "trackBarControlXOffset";
            this.trackBarControlXOffset.Properties.AutoSize = false;
            this.trackBarControlXOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlXOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlXOffset.Size = new System.Drawing.Size(272, 31);
            this.trackBarControlXOffset.TabIndex = 8;
            this.trackBarControlXOffset.ValueChanged += new System.EventHandler(this.trackBarControlXOffset_ValueChanged);
            this.trackBarControlXOffset.HelpRequested += new HelpEventHandler(this.trackBarControlXOffset_HelpRequested);
            // 
            // trackBarControlYOffset
            // 
            this.trackBarControlYOffset.EditValue = null;
            this.trackBarControlYOffset.Location = new System.Drawing.Point(895, 56);
            this.trackBarControlYOffset.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlYOffset.Name = "trackBarControlYOffset";
            this.trackBarControlYOffset.Properties.AutoSize = false;
            this.trackBarControlYOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlYOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlYOffset.Size = new System.Drawing.Size(272, 31);
            this.trackBarControlYOffset.TabIndex = 11;
            this.trackBarControlYOffset.ValueChanged += new System.EventHandler(this.trackBarControlYOffset_ValueChanged);
            this.trackBarControlYOffset.HelpRequested += new HelpEventHandler(this.trackBarControlYOffset_HelpRequested);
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
            this.simpleButtonOK.HelpRequested += new HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // trackBarControlHOffset
            // 
            this.trackBarControlHOffset.EditValue = null;
            this.trackBarControlHOffset.Location = new System.Drawing.Point(895, 93);
            this.trackBarControlHOffset.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlHOffset.Name = "trackBarControlHOffset";
            this.trackBarControlHOffset.Properties.AutoSize = false;
            this.trackBarControlHOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlHOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlHOffset.Size = new System.Drawing.Size(272, 31);
            this.trackBarControlHOffset.TabIndex = 14;
            this.trackBarControlHOffset.ValueChanged += new System.EventHandler(this.trackBarControlHOffset_ValueChanged);
            this.trackBarControlHOffset.HelpRequested += new HelpEventHandler(this.trackBarControlZOffset_HelpRequested);
            // 
            // spinEditHOffset
            // 
            this.spinEditHOffset.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditHOffset.Location = new System.Drawing.Point(1173, 93);
            this.spinEditHOffset.Name = "spinEditHOffset";
            this.spinEditHOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditHOffset.Size = new System.Drawing.Size(79, 20);
            this.spinEditHOffset.TabIndex = 15;
            this.spinEditHOffset.ValueChanged += new System.EventHandler(this.spinEditHOffset_ValueChanged);
            this.spinEditHOffset.HelpRequested += new HelpEventHandler(this.spinEditZOffset_HelpRequested);
            // 
            // labelControlHOffset
            // 
            this.labelControlHOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlHOffset.Location = new System.Drawing.Point(826, 96);
            this.labelControlHOffset.Name = "labelControlHOffset";
            this.labelControlHOffset.Size = new System.Drawing.Size(69, 15);
            this.labelControlHOffset.TabIndex = 13;
            this.labelControlHOffset.Text = "H offset:";
            // 
            // xformModifierTransform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.trackBarControlHOffset);
            this.Controls.Add(this.spinEditHOffset);
            this.Controls.Add(this.labelControlHOffset);
            this.Controls.Add(this.trackBarControlYOffset);
            this.Controls.Add(this.trackBarControlXOffset);
            this.Controls.Add(this.spinEditYOffset);
            this.Controls.Add(this.spinEditXOffset);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlYOffset);
            this.Controls.Add(this.labelControlXOffset);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Name = "xformModifierTransform";
            this.Text = "Transform";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierTransform_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierTransform_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierTransform_Load);
            this.Shown += new System.EventHandler(this.xformModifierTransform_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHOffset.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
