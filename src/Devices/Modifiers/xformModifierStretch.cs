/*
 * Edits a stretch device's width and length on a working copy, previews the result in an OpenGL
 * panel, and writes the values back to the caller's device only when OK is pressed. The caller
 * assigns dlgStretchDevice before showing the form. Load copies that device into the local copy
 * and fills the controls, and every later change rebuilds the preview on a BackgroundWorker from a
 * fresh copy of the original datamap. m_nDoBlockEvents stops the value-change handlers from
 * reacting to values the code sets itself. While a build runs, OK, Cancel and closing are
 * disabled, and further preview requests collapse into one pending rerun.
 */
#nullable disable

using System;
using System.ComponentModel;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal class xformModifierStretch : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Device supplied by the caller. It is read by ResetForm and by the time estimate, and
        /// written only on OK. Load closes the form if it is null, has a null Colorset, or has an
        /// empty Datamap.
        /// </summary>
        private StretchDevice m_cStretchDeviceSource;

        /// <summary>
        /// Working copy that the controls and the Copy, Paste, Reset and Default buttons edit, and
        /// that the worker executes for the preview.
        /// </summary>
        private StretchDevice m_cStretchDeviceLocal = new StretchDevice();

        /// <summary>
        /// While true, the four ValueChanged handlers return at once. Without it, setting the spin
        /// edit from the track bar would fire the spin edit's handler and start a second
        /// DrawPreview.
        /// </summary>
        private bool m_nDoBlockEvents;

        private xUCViewportControl m_cViewportControl;

        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        /// <summary>
        /// Set when DrawPreview starts a build and cleared at the end of RunWorkerCompleted.
        /// FormClosing reads it to refuse closing mid-build.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;

        /// <summary>
        /// Records that at least one preview was requested during a build. Any number of requests
        /// leads to a single rerun.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;

        private IContainer components;

        private xUCPreviewOpenGL xucPreviewOpenGLMain;

        private DevExpress.XtraEditors.LabelControl labelControlWidth;

        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;

        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;

        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;

        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;

        private DevExpress.XtraEditors.SpinEdit spinEditLength;

        private DevExpress.XtraEditors.TrackBarControl trackBarControlLength;

        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;

        private DevExpress.XtraEditors.LabelControl labelControlLength;

        private DevExpress.XtraEditors.TrackBarControl trackBarControlWidth;

        private DevExpress.XtraEditors.SpinEdit spinEditWidth;

        /// <summary>
        /// InitializeComponent must run first, because InitializeFormContent configures the
        /// controls it creates.
        /// </summary>
        public xformModifierStretch()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Both dimensions use the same 100 to 500 range on the track bar and on the spin edit, so
        /// a value copied from one control is always in range for its partner. Events stay blocked
        /// while the ranges change. The worker has no cancellation support, so a build in progress
        /// can only be waited out.
        /// </summary>
        private void InitializeFormContent()
        {
            Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            m_nDoBlockEvents = true;
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
            TrackBarControlx.MinimumMaximum(trackBarControlWidth, 100, 500);
            TrackBarControlx.LargeChange(trackBarControlWidth);
            TrackBarControlx.TickFrequency(trackBarControlWidth);
            SpinEditx.MinimumMaximum(spinEditWidth, 100m, 500m);
            SpinEditx.FiringModeDefault(spinEditWidth);

            SpinEditx.MaskNumericDecimal(spinEditWidth);
            TrackBarControlx.MinimumMaximum(trackBarControlLength, 100, 500);
            TrackBarControlx.LargeChange(trackBarControlLength);
            TrackBarControlx.TickFrequency(trackBarControlLength);
            SpinEditx.MinimumMaximum(spinEditLength, 100m, 500m);
            SpinEditx.FiringModeDefault(spinEditLength);
            SpinEditx.MaskNumericDecimal(spinEditLength);
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Write-only; it must be set before the form loads, or Load closes the dialog.
        /// </summary>
        public StretchDevice dlgStretchDevice
        {
            set
            {
                m_cStretchDeviceSource = value;
            }
        }

        public xUCViewportControl dlgEditorViewportControl
        {
            set
            {
                m_cViewportControl = value;
            }
        }

        /// <summary>
        /// Each guard case closes the form and leaves m_nDoBlockEvents true. ResetForm must run
        /// before SetControlsToProperties so the controls show the source device's values, not the
        /// local copy's defaults.
        /// </summary>
        private void xformModifierStretch_Load(object sender, EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            m_nDoBlockEvents = true;
            if (m_cStretchDeviceSource == null)
            {
                Close();
            }
            else if (m_cStretchDeviceSource.Colorset == null)
            {
                Close();
            }
            else
            {
                if (!Datamap.IsNullOrEmpty(m_cStretchDeviceSource.Datamap))
                {
                    xucPreviewOpenGLMain.Initialize(m_cStretchDeviceSource.Datamap);
                    xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
                    xucPreviewOpenGLMain.DoShowAltitudePanel(true);
                    xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
                    xucPreviewOpenGLMain.SetThreadsCaption(m_cStretchDeviceSource.SIMDCount, m_cStretchDeviceSource.ThreadCount);
                    xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cStretchDeviceSource.Datamap);
                    xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cStretchDeviceSource.Colorset.Name, m_cStretchDeviceSource.Colorset.IsAutoRange);
                    ResetForm();
                    SetControlsToProperties();
                    m_nDoBlockEvents = false;
                    return;
                }
                Close();
            }
        }

        /// <summary>
        /// The first preview is built here, after Load has filled the local copy.
        /// </summary>
        private void xformModifierStretch_Shown(object sender, EventArgs e)
        {
            DrawPreview();
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// A build cannot be cancelled, and RunWorkerCompleted touches controls on this form, so
        /// closing is refused until the build finishes.
        /// </summary>
        private void xformModifierStretch_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }

        private void xformModifierStretch_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_backgroundWorker.Dispose();
        }

        /// <summary>
        /// Events stay blocked because the form is closing.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Re-reads the spin edits into the local copy before copying it back.
            GetPropertiesFromControls();
            // The source takes the local copy's values, the reverse of the direction used by
            // ResetForm.
            m_cStretchDeviceSource.Copy(m_cStretchDeviceLocal);
            base.DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Copy changes neither the controls nor the preview.
            m_cStretchDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // After pasting, the controls are refreshed under the event block and the preview is
            // rebuilt exactly once.
            m_cStretchDeviceLocal.FromClipboard();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Reset restores the values the dialog opened with, while Default applies the device's
            // own defaults.
            ResetForm();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cStretchDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Example: dragging the track bar to 250 sets StretchWidth to 250 and the spin edit to
        /// 250. The spin edit's handler then sees the block and returns, so DrawPreview runs once.
        /// </summary>
        private void trackBarControlWidth_ValueChanged(object sender, EventArgs e)
        {
            if (!m_nDoBlockEvents)
            {
                m_nDoBlockEvents = true;
                m_cStretchDeviceLocal.StretchWidth = trackBarControlWidth.Value;
                spinEditWidth.Value = trackBarControlWidth.Value;
                DrawPreview();
                m_nDoBlockEvents = false;
            }
        }

        private void spinEditWidth_ValueChanged(object sender, EventArgs e)
        {
            if (!m_nDoBlockEvents)
            {
                m_nDoBlockEvents = true;
                // The cast truncates the decimal value, so 250.7 becomes 250, and the track bar
                // receives that same whole number.
                m_cStretchDeviceLocal.StretchWidth = (int)spinEditWidth.Value;
                trackBarControlWidth.Value = (int)spinEditWidth.Value;
                DrawPreview();
                m_nDoBlockEvents = false;
            }
        }

        /// <summary>
        /// Mirrors the width pair for the length pair, with the same blocking and a single rebuild.
        /// </summary>
        private void trackBarControlLength_ValueChanged(object sender, EventArgs e)
        {
            if (!m_nDoBlockEvents)
            {
                m_nDoBlockEvents = true;
                m_cStretchDeviceLocal.StretchLength = trackBarControlLength.Value;
                spinEditLength.Value = trackBarControlLength.Value;
                DrawPreview();
                m_nDoBlockEvents = false;
            }
        }

        private void spinEditLength_ValueChanged(object sender, EventArgs e)
        {
            if (!m_nDoBlockEvents)
            {
                m_nDoBlockEvents = true;
                m_cStretchDeviceLocal.StretchLength = (int)spinEditLength.Value;
                trackBarControlLength.Value = (int)spinEditLength.Value;
                DrawPreview();
                m_nDoBlockEvents = false;
            }
        }

        /// <summary>
        /// Each help handler shows a resource string at the cursor. All four width and length
        /// controls share the same Amount text.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, global::QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, global::QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, global::QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
        }

        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste, global::QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
        }

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, global::QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, global::QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }

        private void trackBarControlWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlWidth, global::QUAMERA.HMES.Properties.Resources.zFormModifierStretch_ContextHelp_Amount, Cursor.Position);
        }

        private void spinEditWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditWidth, global::QUAMERA.HMES.Properties.Resources.zFormModifierStretch_ContextHelp_Amount, Cursor.Position);
        }

        private void trackBarControlLength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlLength, global::QUAMERA.HMES.Properties.Resources.zFormModifierStretch_ContextHelp_Amount, Cursor.Position);
        }

        private void spinEditLength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditLength, global::QUAMERA.HMES.Properties.Resources.zFormModifierStretch_ContextHelp_Amount, Cursor.Position);
        }

        /// <summary>
        /// The local copy takes the source's values.
        /// </summary>
        private void ResetForm()
        {
            m_cStretchDeviceLocal.Copy(m_cStretchDeviceSource);
        }

        /// <summary>
        /// Callers set m_nDoBlockEvents first; otherwise each of these four assignments would fire
        /// a handler and a rebuild.
        /// </summary>
        private void SetControlsToProperties()
        {
            trackBarControlWidth.Value = m_cStretchDeviceLocal.StretchWidth;
            spinEditWidth.Value = m_cStretchDeviceLocal.StretchWidth;
            trackBarControlLength.Value = m_cStretchDeviceLocal.StretchLength;
            spinEditLength.Value = m_cStretchDeviceLocal.StretchLength;
        }

        /// <summary>
        /// Reads only the spin edits and relies on the handlers keeping each track bar equal to its
        /// spin edit.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            m_cStretchDeviceLocal.StretchWidth = (int)spinEditWidth.Value;
            m_cStretchDeviceLocal.StretchLength = (int)spinEditLength.Value;
        }

        /// <summary>
        /// If the panel is not valid, the request is dropped rather than queued. When idle, the
        /// method marks the form busy, disables OK, Cancel and the close button, shows the building
        /// text, and starts the worker. When busy, it only sets the pending flag.
        /// </summary>
        private void DrawPreview()
        {
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
            {
                if (!m_nIsBackgroundWorkerBusy)
                {
                    m_nIsBackgroundWorkerBusy = true;
                    simpleButtonOK.Enabled = false;
                    simpleButtonCancel.Enabled = false;
                    FormCloseButton.Enable(this, nEnable: false);
                    xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
                    xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
                    m_backgroundWorker.RunWorkerAsync();
                }
                else
                {
                    m_nIsBackgroundWorkerRunPending = true;
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. If the panel's lock is not obtained, the result is false and
        /// nothing is rebuilt.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
            {
                // The modified datamap is refilled from the original each time, so the stretch is
                // applied to the unmodified data rather than stacked on the previous preview.
                if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
                {
                    m_cStretchDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
                }
                // The lock is released before RenderPreviewData. The result is true even when the
                // copy failed and Execute was skipped.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
                e.Result = true;
            }
            else
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// Runs on the UI thread. The check on Error comes first because reading Result after the
        /// worker threw rethrows the exception.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && e.Result.Equals(true))
            {
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }
            // The time and estimate are shown whether or not the 3D view was refreshed. The
            // estimate scales the last execute time using the source and modified datamap sizes.
            int executeTime = m_cStretchDeviceLocal.ExecuteTime;
            int timeEstimated = DateTimex.EstimatedMilliseconds(m_cStretchDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, executeTime);
            xucPreviewOpenGLMain.SetTimeToBuild(executeTime);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(timeEstimated);
            xucPreviewOpenGLMain.ShowModifiedAltitudeRange();
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, nEnable: true);
            // Busy is cleared before the pending check so that DrawPreview starts a new build
            // instead of re-queuing. For example, three slider moves during one build lead to
            // exactly one rerun here.
            m_nIsBackgroundWorkerBusy = false;
            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }

        protected override bool SupportAdvancedTitlePainting => false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and hooks the click, value-change, help and form
        /// lifecycle events. Because the ValueChanged handlers are attached here, the value changes
        /// made later in InitializeFormContent and Load rely on m_nDoBlockEvents to stay silent.
        /// </summary>
        private void InitializeComponent()
        {
            labelControlWidth = new DevExpress.XtraEditors.LabelControl();
            xucPreviewOpenGLMain = new xUCPreviewOpenGL();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            spinEditLength = new DevExpress.XtraEditors.SpinEdit();
            trackBarControlLength = new DevExpress.XtraEditors.TrackBarControl();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            labelControlLength = new DevExpress.XtraEditors.LabelControl();
            trackBarControlWidth = new DevExpress.XtraEditors.TrackBarControl();
            spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
            ((ISupportInitialize)spinEditLength.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlLength).BeginInit();
            ((ISupportInitialize)trackBarControlLength.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlWidth).BeginInit();
            ((ISupportInitialize)trackBarControlWidth.Properties).BeginInit();
            ((ISupportInitialize)spinEditWidth.Properties).BeginInit();
            SuspendLayout();
            // labelControlWidth
            labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlWidth.Location = new System.Drawing.Point(826, 22);
            labelControlWidth.Margin = new Padding(15, 3, 3, 3);
            labelControlWidth.Name = "labelControlWidth";
            labelControlWidth.Size = new System.Drawing.Size(69, 15);
            labelControlWidth.TabIndex = 7;
            labelControlWidth.Text = "Width:";
            // xucPreviewOpenGLMain
            xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            xucPreviewOpenGLMain.TabIndex = 6;
            // simpleButtonCancel
            simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            simpleButtonCancel.Margin = new Padding(3, 3, 9, 3);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            simpleButtonCancel.TabIndex = 1;
            simpleButtonCancel.Text = "Cancel";
            simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
            // simpleButtonPaste
            simpleButtonPaste.Location = new System.Drawing.Point(1285, 132);
            simpleButtonPaste.Margin = new Padding(3, 3, 3, 15);
            simpleButtonPaste.Name = "simpleButtonPaste";
            simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            simpleButtonPaste.TabIndex = 3;
            simpleButtonPaste.Text = "Paste";
            simpleButtonPaste.Click += simpleButtonPaste_Click;
            simpleButtonPaste.HelpRequested += simpleButtonPaste_HelpRequested;
            // simpleButtonCopy
            simpleButtonCopy.Location = new System.Drawing.Point(1285, 103);
            simpleButtonCopy.Margin = new Padding(3, 30, 3, 3);
            simpleButtonCopy.Name = "simpleButtonCopy";
            simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            simpleButtonCopy.TabIndex = 2;
            simpleButtonCopy.Text = "Copy";
            simpleButtonCopy.Click += simpleButtonCopy_Click;
            simpleButtonCopy.HelpRequested += simpleButtonCopy_HelpRequested;
            // simpleButtonDefault
            simpleButtonDefault.Location = new System.Drawing.Point(1285, 202);
            simpleButtonDefault.Margin = new Padding(3, 3, 9, 9);
            simpleButtonDefault.Name = "simpleButtonDefault";
            simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            simpleButtonDefault.TabIndex = 5;
            simpleButtonDefault.Text = "Default";
            simpleButtonDefault.Click += simpleButtonDefault_Click;
            simpleButtonDefault.HelpRequested += simpleButtonDefault_HelpRequested;
            // simpleButtonReset
            simpleButtonReset.Location = new System.Drawing.Point(1285, 173);
            simpleButtonReset.Margin = new Padding(3, 3, 9, 3);
            simpleButtonReset.Name = "simpleButtonReset";
            simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            simpleButtonReset.TabIndex = 4;
            simpleButtonReset.Text = "Reset";
            simpleButtonReset.Click += simpleButtonReset_Click;
            simpleButtonReset.HelpRequested += simpleButtonReset_HelpRequested;
            // spinEditLength
            spinEditLength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditLength.Location = new System.Drawing.Point(1173, 57);
            spinEditLength.Name = "spinEditLength";
            spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            spinEditLength.Size = new System.Drawing.Size(79, 20);
            spinEditLength.TabIndex = 12;
            spinEditLength.ValueChanged += spinEditLength_ValueChanged;
            spinEditLength.HelpRequested += spinEditLength_HelpRequested;
            // trackBarControlLength
            trackBarControlLength.EditValue = null;
            trackBarControlLength.Location = new System.Drawing.Point(895, 57);
            trackBarControlLength.Margin = new Padding(0, 3, 3, 3);
            trackBarControlLength.Name = "trackBarControlLength";
            trackBarControlLength.Properties.AutoSize = false;
            trackBarControlLength.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlLength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlLength.Size = new System.Drawing.Size(272, 31);
            trackBarControlLength.TabIndex = 11;
            trackBarControlLength.ValueChanged += trackBarControlLength_ValueChanged;
            trackBarControlLength.HelpRequested += trackBarControlLength_HelpRequested;
            // simpleButtonOK
            simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            simpleButtonOK.Margin = new Padding(30, 9, 9, 3);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            simpleButtonOK.TabIndex = 0;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
            // labelControlLength
            labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlLength.Location = new System.Drawing.Point(826, 59);
            labelControlLength.Margin = new Padding(15, 0, 0, 0);
            labelControlLength.Name = "labelControlLength";
            labelControlLength.Size = new System.Drawing.Size(69, 15);
            labelControlLength.TabIndex = 10;
            labelControlLength.Text = "Length:";
            // trackBarControlWidth
            trackBarControlWidth.EditValue = null;
            trackBarControlWidth.Location = new System.Drawing.Point(895, 20);
            trackBarControlWidth.Margin = new Padding(0, 3, 3, 3);
            trackBarControlWidth.Name = "trackBarControlWidth";
            trackBarControlWidth.Properties.AutoSize = false;
            trackBarControlWidth.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlWidth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlWidth.Size = new System.Drawing.Size(272, 31);
            trackBarControlWidth.TabIndex = 8;
            trackBarControlWidth.ValueChanged += trackBarControlWidth_ValueChanged;
            trackBarControlWidth.HelpRequested += trackBarControlWidth_HelpRequested;
            // spinEditWidth
            spinEditWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditWidth.Location = new System.Drawing.Point(1173, 20);
            spinEditWidth.Name = "spinEditWidth";
            spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            spinEditWidth.Size = new System.Drawing.Size(79, 20);
            spinEditWidth.TabIndex = 9;
            spinEditWidth.ValueChanged += spinEditWidth_ValueChanged;
            spinEditWidth.HelpRequested += spinEditWidth_HelpRequested;
            // xformModifierStretch
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1378, 868);
            Controls.Add(trackBarControlWidth);
            Controls.Add(spinEditWidth);
            Controls.Add(labelControlLength);
            Controls.Add(trackBarControlLength);
            Controls.Add(spinEditLength);
            Controls.Add(simpleButtonDefault);
            Controls.Add(simpleButtonReset);
            Controls.Add(simpleButtonPaste);
            Controls.Add(simpleButtonCopy);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            Controls.Add(labelControlWidth);
            Controls.Add(xucPreviewOpenGLMain);
            Name = "xformModifierStretch";
            Text = "Stretch";
            FormClosing += xformModifierStretch_FormClosing;
            FormClosed += xformModifierStretch_FormClosed;
            Load += xformModifierStretch_Load;
            Shown += xformModifierStretch_Shown;
            ((ISupportInitialize)spinEditLength.Properties).EndInit();
            ((ISupportInitialize)trackBarControlLength.Properties).EndInit();
            ((ISupportInitialize)trackBarControlLength).EndInit();
            ((ISupportInitialize)trackBarControlWidth.Properties).EndInit();
            ((ISupportInitialize)trackBarControlWidth).EndInit();
            ((ISupportInitialize)spinEditWidth.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
