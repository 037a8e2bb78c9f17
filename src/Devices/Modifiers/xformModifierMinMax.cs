/*
 * A dialog edits the Min, Max and DoInvert settings of a MinMaxDevice and shows their effect in an
 * OpenGL preview. The caller hands over the source device before showing the form. Load checks the
 * source, sets the preview up from its datamap and copies the source into a private working copy.
 * The sliders, spin edits and checkbox change only that copy, and each change calls DrawPreview.
 * DrawPreview runs the device on a background worker; requests made while a run is busy collapse
 * into one follow-up run. Only the OK button writes the working copy back onto the source.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.Devices.Modifiers;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal class xformModifierMinMax : XtraForm
    {
        /// <summary>
        /// Device handed in through dlgMinMaxDevice. Its datamap, colorset and thread counts drive
        /// the preview, and only simpleButtonOK_Click writes to it.
        /// </summary>
        private MinMaxDevice m_cMinMaxDeviceSource;
        /// <summary>
        /// Working copy that every control edits and that backgroundWorker_DoWork executes against
        /// the preview datamap.
        /// </summary>
        private MinMaxDevice m_cMinMaxDeviceLocal = new MinMaxDevice();

        /// <summary>
        /// Re-entrancy guard. It is set while the form itself changes control values, so the
        /// ValueChanged handlers return at once instead of writing back to the working copy and
        /// starting another preview.
        /// </summary>
        private bool m_nDoBlockEvents;

        private xUCViewportControl m_cViewportControl;

        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// True from the moment DrawPreview starts a run until RunWorkerCompleted has re-enabled
        /// the controls. While it is true, the form also refuses to close.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Records that one or more preview requests arrived during a busy run. Any number of them
        /// leads to a single rerun with the latest settings.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;

        public xformModifierMinMax()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it configures the controls created there.
            InitializeFormContent();
        }

        #region Initialize Form / Control Tree

        private void InitializeFormContent()
        {
            Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

            // Blocking events here means any ValueChanged raised while the ranges are being set is
            // ignored.
            m_nDoBlockEvents = true;

            // System
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // TrackBarControls
            TrackBarControlx.MinimumMaximum(trackBarControlMinimum, TrackBarx.DatamapToTrackBar(0f), TrackBarx.DatamapToTrackBar(100f));
            TrackBarControlx.LargeChange(trackBarControlMinimum);
            TrackBarControlx.TickFrequency(trackBarControlMinimum);

            // SpinEdits
            SpinEditx.MinimumMaximum(spinEditMinimum, 0.0m, 0.0m + 100.0m);
            SpinEditx.FiringModeDefault(spinEditMinimum);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditMinimum);

            // TrackBarControls
            TrackBarControlx.MinimumMaximum(trackBarControlMaximum, TrackBarx.DatamapToTrackBar(0f), TrackBarx.DatamapToTrackBar(100f));
            TrackBarControlx.LargeChange(trackBarControlMaximum);
            TrackBarControlx.TickFrequency(trackBarControlMaximum);

            // SpinEdits
            SpinEditx.MinimumMaximum(spinEditMaximum, 0.0m, 0.0m + 100.0m);
            SpinEditx.FiringModeDefault(spinEditMaximum);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditMaximum);

            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            // The handlers are wired once and the same worker is reused for every preview. It has
            // no progress or cancellation support, so each started run goes to completion.
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Write-only. It must be set before the form loads, otherwise Load closes the dialog at
        /// once.
        /// </summary>
        public MinMaxDevice dlgMinMaxDevice
        {
            set { m_cMinMaxDeviceSource = value; }
        }

        public xUCViewportControl dlgEditorViewportControl
        {
            set { m_cViewportControl = value; }
        }

        #endregion

        #region Form Events

        private void xformModifierMinMax_Load(object sender, EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

            m_nDoBlockEvents = true;

            // The dialog closes immediately, with no preview, when the source, its colorset or its
            // datamap is missing or empty.
            if(m_cMinMaxDeviceSource == null)
            {
                Close();
                return;
            }

            if(m_cMinMaxDeviceSource.Colorset == null)
            {
                Close();
                return;
            }

            if(Datamap.IsNullOrEmpty(m_cMinMaxDeviceSource.Datamap))
            {
                Close();
                return;
            }

            xucPreviewOpenGLMain.Initialize(m_cMinMaxDeviceSource.Datamap);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(true);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            xucPreviewOpenGLMain.SetThreadsCaption(m_cMinMaxDeviceSource.SIMDCount, m_cMinMaxDeviceSource.ThreadCount);

            // OriginalAndModified mode keeps the unmodified datamap available, so each preview run
            // can start again from the original.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified,
                    PreviewOpenGLPanel.EViewMode.Perspective,
                    m_cMinMaxDeviceSource.Datamap);

            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cMinMaxDeviceSource.Colorset.Name, m_cMinMaxDeviceSource.Colorset.IsAutoRange);

            // ResetForm must come first, because SetControlsToProperties fills the controls from
            // the working copy. The first preview is left to the Shown event.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void xformModifierMinMax_Shown(object sender, EventArgs e)
        {
            // The first preview is drawn only once the form is visible.
            DrawPreview();

            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();

            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void xformModifierMinMax_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a preview runs. The completion handler still has to update
            // this form's controls.
            if(m_nIsBackgroundWorkerBusy == true)
                e.Cancel = true;
        }

        private void xformModifierMinMax_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The worker is disposed here, not in Dispose, which only releases the components
            // container.
            m_backgroundWorker.Dispose();
        }

        #endregion

        #region Events

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Events stay blocked because the form is closing. GetPropertiesFromControls then
            // copies the current control values into the working copy before it replaces the
            // source's settings.
            m_nDoBlockEvents = true;

            GetPropertiesFromControls();

            m_cMinMaxDeviceSource.Copy(m_cMinMaxDeviceLocal);

            DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Only the working copy goes to the clipboard; the source is unchanged.
            m_cMinMaxDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // The clipboard contents replace the working copy. The controls are then refreshed
            // with events blocked, followed by one explicit preview.
            m_cMinMaxDeviceLocal.FromClipboard();

            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Discards every edit by copying the source into the working copy again.
            ResetForm();

            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Applies the device's defaults to the working copy only. The source changes only if
            // the user then presses OK.
            m_cMinMaxDeviceLocal.Default();

            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Converts the slider position to a datamap value, stores it as Min and mirrors it into
        /// the spin edit. Events are blocked so the spin edit's own handler does not fire back.
        /// </summary>
        private void trackBarControlMinimum_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;

            float nMinimumFlt = TrackBarx.TrackBarToDatamap(trackBarControlMinimum.Value);
            m_cMinMaxDeviceLocal.Min = nMinimumFlt;
            spinEditMinimum.Value = (decimal)nMinimumFlt;

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Reverse path: the spin edit value is stored as Min and the slider is moved to the
        /// matching position. The stored Min keeps the spin edit's value, not the slider position.
        /// </summary>
        private void spinEditMinimum_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;

            float nMinimumFlt = (float)spinEditMinimum.Value;
            m_cMinMaxDeviceLocal.Min = nMinimumFlt;
            trackBarControlMinimum.Value = TrackBarx.DatamapToTrackBar(nMinimumFlt);

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Same pattern as the Minimum slider, applied to Max.
        /// </summary>
        private void trackBarControlMaximum_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;

            float nMaximumFlt = TrackBarx.TrackBarToDatamap(trackBarControlMaximum.Value);
            m_cMinMaxDeviceLocal.Max = nMaximumFlt;
            spinEditMaximum.Value = (decimal)nMaximumFlt;

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Same pattern as the Minimum spin edit, applied to Max.
        /// </summary>
        private void spinEditMaximum_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents == true)
                return;

            m_nDoBlockEvents = true;

            float nMaximumFlt = (float)spinEditMaximum.Value;
            m_cMinMaxDeviceLocal.Max = nMaximumFlt;
            trackBarControlMaximum.Value = TrackBarx.DatamapToTrackBar(nMaximumFlt);

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// This handler does not check m_nDoBlockEvents. A programmatic change of Checked in
        /// SetControlsToProperties therefore also lands here and requests a preview.
        /// </summary>
        private void checkEditInvert_CheckedChanged(object sender, EventArgs e)
        {
            m_cMinMaxDeviceLocal.DoInvert = checkEditInvert.Checked;

            DrawPreview();
        }

        #region ContextHelp

        /// <summary>
        /// Each HelpRequested handler pops up the control's help text from Resources at the cursor.
        /// The slider and spin edit for one bound share the same text.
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

        private void trackBarControlMinimum_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlMinimum, Resources.zFormModifierMinMax_ContextHelp_Minimum, Cursor.Position);
        }

        private void spinEditMinimum_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditMinimum, Resources.zFormModifierMinMax_ContextHelp_Minimum, Cursor.Position);
        }

        private void trackBarControlMaximum_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlMaximum, Resources.zFormModifierMinMax_ContextHelp_Maximum, Cursor.Position);
        }

        private void spinEditMaximum_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditMaximum, Resources.zFormModifierMinMax_ContextHelp_Maximum, Cursor.Position);
        }

        private void checkEditInvert_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditInvert, Resources.zFormModifierMinMax_ContextHelp_Invert, Cursor.Position);
        }

        #endregion
        #endregion

        #region Helper

        private void ResetForm()
        {
            // Copy takes the argument's settings into the receiver, the same direction
            // simpleButtonOK_Click uses when it writes back.
            m_cMinMaxDeviceLocal.Copy(m_cMinMaxDeviceSource);
        }

        /// <summary>
        /// Callers block events first, so these assignments do not go back through the ValueChanged
        /// handlers into the working copy.
        /// </summary>
        private void SetControlsToProperties()
        {
            trackBarControlMinimum.Value = TrackBarx.DatamapToTrackBar(m_cMinMaxDeviceLocal.Min);
            spinEditMinimum.Value = (decimal)m_cMinMaxDeviceLocal.Min;

            trackBarControlMaximum.Value = TrackBarx.DatamapToTrackBar(m_cMinMaxDeviceLocal.Max);
            spinEditMaximum.Value = (decimal)m_cMinMaxDeviceLocal.Max;

            checkEditInvert.Checked = m_cMinMaxDeviceLocal.DoInvert;
        }

        /// <summary>
        /// Reads the spin edits rather than the sliders, so the spin edit values are the ones kept.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            m_cMinMaxDeviceLocal.Min = (float)spinEditMinimum.Value;
            m_cMinMaxDeviceLocal.Max = (float)spinEditMaximum.Value;

            m_cMinMaxDeviceLocal.DoInvert = checkEditInvert.Checked;
        }

        #endregion

        #region DrawPreview

        /// <summary>
        /// Does nothing while the preview panel is not valid. If the worker is idle, it marks the
        /// worker busy, disables OK, Cancel and the close button, shows the building text and
        /// starts the worker. Otherwise it only flags a pending run. For example, three slider
        /// moves during one run lead to a single follow-up run that uses the latest working copy.
        /// </summary>
        private void DrawPreview()
        {
            if(xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid == false)
                return;

            if(m_nIsBackgroundWorkerBusy == false)
            {
                m_nIsBackgroundWorkerBusy = true;

                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;

                FormCloseButton.Enable(this, false);

                xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                m_backgroundWorker.RunWorkerAsync();
            }
            else
                m_nIsBackgroundWorkerRunPending = true;
        }

        /// <summary>
        /// Runs on the worker thread. The device runs on the modified datamap only after it has
        /// been copied afresh from the original, so effects never stack. The result is true
        /// whenever the lock was taken, even if the copy failed, and false when the lock was not
        /// obtained.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if(xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock() == true)
            {
                if(xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified() == true)
                    m_cMinMaxDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

                e.Result = true;
            }
            else
                e.Result = false;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The short-circuit reads e.Result only when the worker raised no error. Reading
            // Result after an error would throw.
            if(e.Error == null && (bool)e.Result == true)
            {
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }

            // The timing display is updated even when the run failed. The estimate gets both
            // datamap sizes and the measured execution time.
            int nTime = m_cMinMaxDeviceLocal.ExecuteTime;
            int nEstimated = DateTimex.EstimatedMilliseconds(m_cMinMaxDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nTime);

            xucPreviewOpenGLMain.SetTimeToBuild(nTime);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimated);

            xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;

            FormCloseButton.Enable(this, true);

            // The busy flag is cleared only after the controls are re-enabled. Only then is a
            // pending request checked, and it starts a new run from the latest settings.
            m_nIsBackgroundWorkerBusy = false;

            if(m_nIsBackgroundWorkerRunPending == true)
            {
                m_nIsBackgroundWorkerRunPending = false;

                DrawPreview();
            }
        }

        #endregion

        protected override bool SupportAdvancedTitlePainting
        {
            get { return false; }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private xUCPreviewOpenGL xucPreviewOpenGLMain;
        private LabelControl labelControlMaximum;
        private LabelControl labelControlMinimum;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonPaste;
        private SimpleButton simpleButtonCopy;
        private SimpleButton simpleButtonDefault;
        private SimpleButton simpleButtonReset;
        private SpinEdit spinEditMinimum;
        private SpinEdit spinEditMaximum;
        private TrackBarControl trackBarControlMinimum;
        private TrackBarControl trackBarControlMaximum;
        private SimpleButton simpleButtonOK;
        private CheckEdit checkEditInvert;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the Load, Shown, FormClosing and FormClosed events, and the
        /// ValueChanged, Click and HelpRequested handlers. The Cancel button has no Click handler
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlMaximum = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMinimum = new DevExpress.XtraEditors.LabelControl();
            this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditMinimum = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditMaximum = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlMinimum = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlMaximum = new DevExpress.XtraEditors.TrackBarControl();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditInvert = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMinimum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaximum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlMinimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlMinimum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlMaximum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlMaximum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditInvert.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlMaximum
            // 
            this.labelControlMaximum.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMaximum.Location = new System.Drawing.Point(826, 59);
            this.labelControlMaximum.Name = "labelControlMaximum";
            this.labelControlMaximum.Size = new System.Drawing.Size(69, 15);
            this.labelControlMaximum.TabIndex = 10;
            this.labelControlMaximum.Text = "Maximum:";
            // 
            // labelControlMinimum
            // 
            this.labelControlMinimum.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMinimum.Location = new System.Drawing.Point(826, 22);
            this.labelControlMinimum.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelControlMinimum.Name = "labelControlMinimum";
            this.labelControlMinimum.Size = new System.Drawing.Size(69, 15);
            this.labelControlMinimum.TabIndex = 7;
            this.labelControlMinimum.Text = "Minimum:";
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
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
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
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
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
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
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
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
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
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // spinEditMinimum
            // 
            this.spinEditMinimum.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditMinimum.Location = new System.Drawing.Point(1173, 20);
            this.spinEditMinimum.Name = "spinEditMinimum";
            this.spinEditMinimum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMinimum.Size = new System.Drawing.Size(79, 20);
            this.spinEditMinimum.TabIndex = 9;
            this.spinEditMinimum.ValueChanged += new System.EventHandler(this.spinEditMinimum_ValueChanged);
            this.spinEditMinimum.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditMinimum_HelpRequested);
            // 
            // spinEditMaximum
            // 
            this.spinEditMaximum.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditMaximum.Location = new System.Drawing.Point(1173, 57);
            this.spinEditMaximum.Name = "spinEditMaximum";
            this.spinEditMaximum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMaximum.Size = new System.Drawing.Size(79, 20);
            this.spinEditMaximum.TabIndex = 12;
            this.spinEditMaximum.ValueChanged += new System.EventHandler(this.spinEditMaximum_ValueChanged);
            this.spinEditMaximum.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditMaximum_HelpRequested);
            // 
            // trackBarControlMinimum
            // 
            this.trackBarControlMinimum.EditValue = null;
            this.trackBarControlMinimum.Location = new System.Drawing.Point(895, 19);
            this.trackBarControlMinimum.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlMinimum.Name = "trackBarControlMinimum";
            this.trackBarControlMinimum.Properties.AutoSize = false;
            this.trackBarControlMinimum.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlMinimum.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlMinimum.Size = new System.Drawing.Size(272, 31);
            this.trackBarControlMinimum.TabIndex = 8;
            this.trackBarControlMinimum.ValueChanged += new System.EventHandler(this.trackBarControlMinimum_ValueChanged);
            this.trackBarControlMinimum.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlMinimum_HelpRequested);
            // 
            // trackBarControlMaximum
            // 
            this.trackBarControlMaximum.EditValue = null;
            this.trackBarControlMaximum.Location = new System.Drawing.Point(895, 56);
            this.trackBarControlMaximum.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.trackBarControlMaximum.Name = "trackBarControlMaximum";
            this.trackBarControlMaximum.Properties.AutoSize = false;
            this.trackBarControlMaximum.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlMaximum.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlMaximum.Size = new System.Drawing.Size(272, 31);
            this.trackBarControlMaximum.TabIndex = 11;
            this.trackBarControlMaximum.ValueChanged += new System.EventHandler(this.trackBarControlMaximum_ValueChanged);
            this.trackBarControlMaximum.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlMaximum_HelpRequested);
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
            // checkEditInvert
            // 
            this.checkEditInvert.Location = new System.Drawing.Point(826, 93);
            this.checkEditInvert.Name = "checkEditInvert";
            this.checkEditInvert.Properties.Caption = "Invert";
            this.checkEditInvert.Size = new System.Drawing.Size(75, 20);
            this.checkEditInvert.TabIndex = 13;
            this.checkEditInvert.CheckedChanged += new System.EventHandler(this.checkEditInvert_CheckedChanged);
            this.checkEditInvert.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditInvert_HelpRequested);
            // 
            // xformModifierMinMax
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.checkEditInvert);
            this.Controls.Add(this.trackBarControlMaximum);
            this.Controls.Add(this.trackBarControlMinimum);
            this.Controls.Add(this.spinEditMaximum);
            this.Controls.Add(this.spinEditMinimum);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlMaximum);
            this.Controls.Add(this.labelControlMinimum);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Name = "xformModifierMinMax";
            this.Text = "MinMax";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierMinMax_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierMinMax_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierMinMax_Load);
            this.Shown += new System.EventHandler(this.xformModifierMinMax_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMinimum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaximum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlMinimum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlMinimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlMaximum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlMaximum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditInvert.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
