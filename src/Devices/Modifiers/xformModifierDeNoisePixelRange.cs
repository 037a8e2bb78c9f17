/*
 * Dialog that previews the pixel range de-noise on a device's datamap and lets the user accept it.
 * It keeps a local device built from the source by ResetForm and runs that copy on a
 * BackgroundWorker against the preview panel's modified datamap. On OK it copies the local device
 * back into the source. While a run is busy, OK, Cancel and the close box are disabled,
 * FormClosing refuses to close, and further preview requests only set a pending flag that triggers
 * one more run when the current one finishes. The source must be set through
 * dlgDeNoisePixelRangeDevice before Load, which closes the form if the source, its colorset or its
 * datamap is missing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Filter;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Properties;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal class xformModifierDeNoisePixelRange : XtraForm
    {
        /// <summary>
        /// The caller's device; it is written to only by the Copy in simpleButtonOK_Click.
        /// </summary>
        private DeNoisePixelRangeDevice m_cPixelRangeDeviceSource;

        /// <summary>
        /// Working copy that previews and the Copy, Paste, Reset and Default buttons act on, so
        /// Cancel leaves the source untouched.
        /// </summary>
        private DeNoisePixelRangeDevice m_cPixelRangeDeviceLocal = new DeNoisePixelRangeDevice();
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        private bool m_nDoBlockEvents;
        /// <summary>
        /// Busy runs from RunWorkerAsync until RunWorkerCompleted; pending records that a preview
        /// was requested in between.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        private volatile bool m_nIsBackgroundWorkerRunPending;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap xucPreviewBitmapMain;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;

        public xformModifierDeNoisePixelRange()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;

            this.SetFixedDialogHelpProperties();
            this.SetAcceptCancelButtons(simpleButtonOK, simpleButtonCancel);
            this.SetKeyPreview();

            simpleButtonOK.DialogResult(simpleButtonCancel);

            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;

            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // No progress or cancellation is used, so a started run always goes to completion.
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        // --- Public properties ---
        public DeNoisePixelRangeDevice dlgDeNoisePixelRangeDevice
        {
            set
            {
                m_cPixelRangeDeviceSource = value;
            }
        }

        private void xformModifierDeNoisePixelRange_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;

            if (m_cPixelRangeDeviceSource == null)
            {
                Close();
                return;
            }
            if (m_cPixelRangeDeviceSource.Colorset == null)
            {
                Close();
                return;
            }
            // The preview panel is built from this datamap below, so an empty or null one ends the
            // dialog before any setup.
            if (Datamap.IsNullOrEmpty(m_cPixelRangeDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // Original-and-modified mode gives DoWork a source to copy from and a modified datamap
            // to filter.
            xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cPixelRangeDeviceSource.Datamap);
            xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
            xucPreviewBitmapMain.SetPopsCaption(m_cPixelRangeDeviceSource.SIMDCount, m_cPixelRangeDeviceSource.ThreadCount);

            // ResetForm copies from the source first, so the controls then show the source
            // device's values.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void xformModifierDeNoisePixelRange_Shown(object sender, EventArgs e)
        {
            // The first preview waits until the form is visible and runs only if real-time preview
            // is on.
            RealtimePreview();

            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
            Cursor.Current = Cursors.Default;
        }

        private void xformModifierDeNoisePixelRange_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while DoWork is still using the preview panel and the local
            // device.
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }

        private void xformModifierDeNoisePixelRange_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_backgroundWorker != null)
            {
                m_backgroundWorker.Dispose();
            }
        }

        private void xformModifierDeNoisePixelRange_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 == refresh
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Controls are read into the local device before it is copied back, so the source gets
            // the latest values.
            GetPropertiesFromControls();

            // The direction is source.Copy(local): the source takes the local device's colorset
            // and datamap.
            m_cPixelRangeDeviceSource.Copy(m_cPixelRangeDeviceLocal);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            DrawPreview();
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cPixelRangeDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // After pasting, controls and preview are refreshed from the pasted values.
            m_cPixelRangeDeviceLocal.FromClipboard();
            SetControlsToProperties();
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Re-copies the source into the local device, discarding changes made in the dialog.
            ResetForm();

            SetControlsToProperties();
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cPixelRangeDeviceLocal.Default();

            SetControlsToProperties();
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Each help handler shows its button's resource text as a popup at the current cursor
        /// position.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Cursor.Position);
        }
        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Cursor.Position);
        }
        private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPreview, Resources.zForm_ContextHelp_ButtonPreview, System.Windows.Forms.Cursor.Position);
        }
        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, System.Windows.Forms.Cursor.Position);
        }
        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, System.Windows.Forms.Cursor.Position);
        }
        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, System.Windows.Forms.Cursor.Position);
        }
        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, System.Windows.Forms.Cursor.Position);
        }

        private void ResetForm()
        {
            m_cPixelRangeDeviceLocal.Copy(m_cPixelRangeDeviceSource);
        }
        private void SetControlsToProperties()
        {
        }
        private void GetPropertiesFromControls()
        {
        }

        /// <summary>
        /// If "Real-Time Preview" is enabled, then update the datamap immediately.
        /// </summary>
        private void RealtimePreview()
        {
            if (xucPreviewBitmapMain.IsRealTimePreview)
            {
                DrawPreview();
            }
        }

        /// <summary>
        /// Draw preview (uses a background thread)
        /// </summary>
        private void DrawPreview()
        {
            // The busy flag is set on the UI thread before RunWorkerAsync, so requests during a
            // run only set pending; for example, three clicks during one run lead to exactly one
            // more run.
            if (!m_nIsBackgroundWorkerBusy)
            {
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);

                xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The filter runs only when copying source to modified succeeds, but the panel is
            // drawn either way. Execute gets no worker because progress is not reported.
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
            {
                m_cPixelRangeDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, null);
            }
            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();

            e.Result = true;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The Error check comes first because reading e.Result after DoWork has thrown raises
            // an exception.
            if (e.Error == null && (bool)e.Result == true)
            {
                // Update Image Viewer if we didn't get cancelled:
                xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
            }
            // Reads the local device's execute time from its last run for the caption.
            int nElapsedTimeInMsec = m_cPixelRangeDeviceLocal.ExecuteTime;
            xucPreviewBitmapMain.SetTimeToBuildCaption(nElapsedTimeInMsec);

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);

            // Busy is cleared before the pending check so the DrawPreview call below can start a
            // new run instead of setting pending again.
            m_nIsBackgroundWorkerBusy = false;

            if (m_nIsBackgroundWorkerRunPending)
            {
                // Pending is cleared before drawing so only one follow-up run is queued.
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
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
        /// Places the buttons in a column to the right of the preview and attaches the click, help,
        /// Load, Shown, FormClosing, FormClosed and KeyDown handlers the rest of the form relies
        /// on.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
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
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 246);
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
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 217);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 5;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 176);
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
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 147);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 3;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // xucPreviewBitmapMain
            // 
            this.xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
            this.xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
            this.xucPreviewBitmapMain.TabIndex = 7;
            // 
            // simpleButtonPreview
            // 
            this.simpleButtonPreview.Location = new System.Drawing.Point(1285, 91);
            this.simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 3, 3);
            this.simpleButtonPreview.Name = "simpleButtonPreview";
            this.simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPreview.TabIndex = 2;
            this.simpleButtonPreview.Text = "Preview";
            this.simpleButtonPreview.Click += new System.EventHandler(this.simpleButtonPreview_Click);
            this.simpleButtonPreview.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPreview_HelpRequested);
            // 
            // xformModifierDeNoisePixelRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.simpleButtonPreview);
            this.Controls.Add(this.xucPreviewBitmapMain);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Name = "xformModifierDeNoisePixelRange";
            this.Text = "Pixel Range";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierDeNoisePixelRange_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierDeNoisePixelRange_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierDeNoisePixelRange_Load);
            this.Shown += new System.EventHandler(this.xformModifierDeNoisePixelRange_Shown);
            this.KeyDown += new KeyEventHandler(this.xformModifierDeNoisePixelRange_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
