/*
 * A modal dialog that edits the brightness value of a BrightnessDevice and previews its effect on
 * a datamap. The caller sets dlgBrightnessDevice before showing the form. Load closes the form if
 * that device, its Colorset or its Datamap is missing; otherwise it copies the device into a local
 * working copy and fills the controls from it. The track bar and the spin edit write to the local
 * copy and to each other, and every change asks for a preview. A BackgroundWorker builds each
 * preview, and requests that arrive while it runs collapse into one rerun. Only OK copies the
 * local settings back into the source device.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    /// <summary>
    /// FORM dialog modifier.
    /// Adjusts overall brightness of datamap.
    /// </summary>
    internal class xformModifierBrightness : XtraForm
    {
        /// <summary>
        /// Device supplied by the caller. It is written only by OK and read by ResetForm to restore
        /// the working copy.
        /// </summary>
        private BrightnessDevice m_cBrightnessDeviceSource;
        /// <summary>
        /// Working copy used by the controls, the clipboard buttons and the preview, so edits never
        /// reach the source before OK.
        /// </summary>
        private BrightnessDevice m_cBrightnessDeviceLocal = new();

        /// <summary>
        /// Set while code changes controls or state itself, so the ValueChanged handlers return at
        /// once instead of echoing the change and starting extra previews.
        /// </summary>
        private bool m_nDoBlockEvents;

        /// <summary>
        /// True from RunWorkerAsync until RunWorkerCompleted ends. It refuses closing and prevents
        /// a second concurrent run, which BackgroundWorker would reject with an exception.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Records that a preview was requested during a build. Any number of such requests lead to
        /// a single rerun after completion.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
        private BackgroundWorker m_backgroundWorker = new();

        private IContainer components;
        private LabelControl labelControlBrightness;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonDefault;
        private SimpleButton simpleButtonReset;
        private SimpleButton simpleButtonPaste;
        private SimpleButton simpleButtonCopy;
        private TrackBarControl trackBarControlBrightness;
        private SpinEdit spinEditBrightness;
        private WinForms.Preview.xUCPreviewDatamap xucPreviewBitmapMain;
        private SimpleButton simpleButtonPreview;
        private WinForms.Controls.AltitudePanel altitudePanelMain;


        public xformModifierBrightness()
        {
            // Must run first, because InitializeFormContent configures the controls it creates.
            InitializeComponent();
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;

            // Setting ranges and values below can raise ValueChanged. Blocking keeps the handlers
            // from writing to the local device or starting previews before a source device exists.
            m_nDoBlockEvents = true;

            this.SetFixedDialogHelpProperties();
            this.SetAcceptCancelButtons(simpleButtonOK, simpleButtonCancel);
            this.SetKeyPreview();

            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Both controls share the -100..100 range, so a value copied from one into the other
            // stays in range.
            trackBarControlBrightness.MinimumMaximum(-100, 100);
            trackBarControlBrightness.LargeChange();
            trackBarControlBrightness.TickFrequency();

            spinEditBrightness.MinimumMaximum(-100, 100);
            spinEditBrightness.FiringModeDefault();
            spinEditBrightness.MaskNumericDecimal();

            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;

            // DoWork runs on a pool thread. RunWorkerCompleted returns to the UI thread when the
            // worker is started from it, as DrawPreview does. With cancellation off, a started
            // build always runs to its end.
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }



        public BrightnessDevice dlgBrightnessDevice
        {
            // Write-only. It must be set before the form loads, because Load reads it.
            set
            {
                m_cBrightnessDeviceSource = value;
            }
        }


        // ### FORM ##################################################################################
        private void xformModifierBrightness_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;

            // A failed check closes the dialog before any control is filled, and the source device
            // is left unchanged.
            if (m_cBrightnessDeviceSource == null)
            {
                Close();
                return;
            }

            if (m_cBrightnessDeviceSource.Colorset == null)
            {
                Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cBrightnessDeviceSource.Datamap))
            {
                Close();
                return;
            }

            xucPreviewBitmapMain.Initialize(WinForms.Preview.PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cBrightnessDeviceSource.Datamap);
            xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);

            xucPreviewBitmapMain.SetPopsCaption(m_cBrightnessDeviceSource.SIMDCount, m_cBrightnessDeviceSource.ThreadCount);

            // ResetForm copies the source into the local device first, and SetControlsToProperties
            // then shows that value. In the reverse order the controls would show the local
            // device's initial value.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }


        private void xformModifierBrightness_Shown(object sender, EventArgs e)
        {
            // Runs only after the form is visible. It follows the real-time setting, so with
            // real-time off nothing is drawn until Preview or F5 is used.
            RealtimePreview();
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();

            Cursor.Current = Cursors.Default;
        }


        private void xformModifierBrightness_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing during a build is refused, because the worker still writes into the preview
            // panel.
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }


        private void xformModifierBrightness_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_backgroundWorker != null)
            {
                m_backgroundWorker.Dispose();
            }
        }


        private void xformModifierBrightness_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 bypasses the real-time check, the same as the Preview button.
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }




        // ### BUTTONS ###############################################################################
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The flag is never cleared here, because the form closes.
            m_nDoBlockEvents = true;

            GetPropertiesFromControls();
            // Copies the whole local device into the source, including any settings that came from
            // Paste or Default.
            m_cBrightnessDeviceSource.Copy(m_cBrightnessDeviceLocal);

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

            m_cBrightnessDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }


        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // FromClipboard replaces the local settings. The controls are then refreshed from them
            // with events blocked, so setting their values does not run the handlers again.
            m_cBrightnessDeviceLocal.FromClipboard();

            SetControlsToProperties();
            RealtimePreview();

            m_nDoBlockEvents = false;
        }


        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            ResetForm();
            SetControlsToProperties();
            RealtimePreview();

            m_nDoBlockEvents = false;
        }


        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Unlike Reset, which restores the source's values, this uses the device's own
            // defaults.
            m_cBrightnessDeviceLocal.Default();
            SetControlsToProperties();
            RealtimePreview();

            m_nDoBlockEvents = false;
        }




        // ### TRACK BAR #############################################################################
        private void trackBarControlBrightness_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Set before changing the spin edit, so its ValueChanged returns at once. Without it
            // the spin handler would set the track bar back and request a second preview.
            m_nDoBlockEvents = true;

            m_cBrightnessDeviceLocal.BrightnessValue = trackBarControlBrightness.Value;

            spinEditBrightness.Value = trackBarControlBrightness.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }




        // ### SPIN ##################################################################################
        private void spinEditBrightness_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The cast truncates toward zero, for example 12.7 becomes 12 and -3.5 becomes -3, so
            // the track bar always receives a whole number.
            m_cBrightnessDeviceLocal.BrightnessValue = (int)spinEditBrightness.Value;

            trackBarControlBrightness.Value = (int)spinEditBrightness.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }




        // ### CONTEXT HELP ##########################################################################
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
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

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }

        private void trackBarControlBrightness_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlBrightness, Resources.zFormModifier_ContextHelp_Brightness, Cursor.Position);
        }

        private void spinEditBrightness_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditBrightness, Resources.zFormModifier_ContextHelp_Brightness, Cursor.Position);
        }




        #region ---- COMMON ------------

        private void ResetForm()
        {
            m_cBrightnessDeviceLocal.Copy(m_cBrightnessDeviceSource);
        }



        private void SetControlsToProperties()
        {
            trackBarControlBrightness.Value = m_cBrightnessDeviceLocal.BrightnessValue;

            spinEditBrightness.Value = m_cBrightnessDeviceLocal.BrightnessValue;
        }

        /// <summary>
        /// Only the spin edit is read, because the handlers keep the two controls equal.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            m_cBrightnessDeviceLocal.BrightnessValue = (int)spinEditBrightness.Value;
        }


        private void RealtimePreview()
        {
            if (xucPreviewBitmapMain.IsRealTimePreview)
            {
                DrawPreview();
            }
        }


        private void DrawPreview()
        {
            // While idle, OK, Cancel and the window's close button are disabled so the dialog
            // cannot end mid-build. Otherwise the request only sets the pending flag: three slider
            // moves during one build leave one flag, and one more build then runs with the latest
            // value.
            if (m_nIsBackgroundWorkerBusy == false)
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
            // Runs on the worker thread. The modified datamap is restored from the source on every
            // build, so brightness is never applied on top of a previous result. If the copy
            // fails, Execute is skipped but Draw still runs.
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
            {
                m_cBrightnessDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, null);
            }

            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();

            e.Result = true;
        }


        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The Error check must come first, because reading e.Result after an exception in
            // DoWork throws.
            if (e.Error == null && (bool)e.Result)
            {
                xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
            }

            // The caption shows the local device's last execution time, and the altitude panel
            // gets the modified datamap's Low and High.
            int nTimeToBuildToPreview = m_cBrightnessDeviceLocal.ExecuteTime;
            xucPreviewBitmapMain.SetTimeToBuildCaption(nTimeToBuildToPreview);

            altitudePanelMain.AltitudeLow = xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified.Low;
            altitudePanelMain.AltitudeHigh = xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified.High;

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);

            // Busy is cleared before the pending check, so the rerun starts the worker instead of
            // setting the pending flag again. The buttons enabled above are disabled again by that
            // rerun.
            m_nIsBackgroundWorkerBusy = false;

            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }


        #endregion


        #region ---- DESIGNER ------------

        protected override void Dispose(bool disposing)
        {
            // Releases only the designer's components container. The background worker is not in
            // it and is disposed in FormClosed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout. It also wires the form's Load, Shown, FormClosing, FormClosed and
        /// KeyDown handlers, and the Click, ValueChanged and HelpRequested handlers of the
        /// controls.
        /// </summary>
        private void InitializeComponent()
        {
            labelControlBrightness = new LabelControl();
            simpleButtonCancel = new SimpleButton();
            simpleButtonOK = new SimpleButton();
            simpleButtonDefault = new SimpleButton();
            simpleButtonReset = new SimpleButton();
            simpleButtonPaste = new SimpleButton();
            simpleButtonCopy = new SimpleButton();
            trackBarControlBrightness = new TrackBarControl();
            spinEditBrightness = new SpinEdit();
            xucPreviewBitmapMain = new WinForms.Preview.xUCPreviewDatamap();
            simpleButtonPreview = new SimpleButton();
            altitudePanelMain = new WinForms.Controls.AltitudePanel();
            ((ISupportInitialize)trackBarControlBrightness).BeginInit();
            ((ISupportInitialize)trackBarControlBrightness.Properties).BeginInit();
            ((ISupportInitialize)spinEditBrightness.Properties).BeginInit();
            SuspendLayout();
            //
            // labelControlBrightness
            //
            labelControlBrightness.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            labelControlBrightness.Location = new Point(824, 22);
            labelControlBrightness.Margin = new Padding(15, 3, 3, 3);
            labelControlBrightness.Name = "labelControlBrightness";
            labelControlBrightness.Size = new Size(65, 15);
            labelControlBrightness.TabIndex = 9;
            labelControlBrightness.Text = "Brightness:";
            //
            // simpleButtonCancel
            //
            simpleButtonCancel.Location = new Point(1285, 47);
            simpleButtonCancel.Margin = new Padding(3, 3, 9, 3);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new Size(75, 23);
            simpleButtonCancel.TabIndex = 1;
            simpleButtonCancel.Text = "Cancel";
            simpleButtonCancel.HelpRequested += new HelpEventHandler(simpleButtonCancel_HelpRequested);
            //
            // simpleButtonOK
            //
            simpleButtonOK.Location = new Point(1285, 18);
            simpleButtonOK.Margin = new Padding(30, 9, 9, 3);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new Size(75, 23);
            simpleButtonOK.TabIndex = 0;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += new EventHandler(simpleButtonOK_Click);
            simpleButtonOK.HelpRequested += new HelpEventHandler(simpleButtonOK_HelpRequested);
            //
            // simpleButtonDefault
            //
            simpleButtonDefault.Location = new Point(1285, 246);
            simpleButtonDefault.Margin = new Padding(3, 3, 9, 9);
            simpleButtonDefault.Name = "simpleButtonDefault";
            simpleButtonDefault.Size = new Size(75, 23);
            simpleButtonDefault.TabIndex = 6;
            simpleButtonDefault.Text = "Default";
            simpleButtonDefault.Click += new EventHandler(simpleButtonDefault_Click);
            simpleButtonDefault.HelpRequested += new HelpEventHandler(simpleButtonDefault_HelpRequested);
            //
            // simpleButtonReset
            //
            simpleButtonReset.Location = new Point(1285, 217);
            simpleButtonReset.Margin = new Padding(3, 3, 9, 3);
            simpleButtonReset.Name = "simpleButtonReset";
            simpleButtonReset.Size = new Size(75, 23);
            simpleButtonReset.TabIndex = 5;
            simpleButtonReset.Text = "Reset";
            simpleButtonReset.Click += new EventHandler(simpleButtonReset_Click);
            simpleButtonReset.HelpRequested += new HelpEventHandler(simpleButtonReset_HelpRequested);
            //
            // simpleButtonPaste
            //
            simpleButtonPaste.Location = new Point(1285, 176);
            simpleButtonPaste.Margin = new Padding(3, 3, 3, 15);
            simpleButtonPaste.Name = "simpleButtonPaste";
            simpleButtonPaste.Size = new Size(75, 23);
            simpleButtonPaste.TabIndex = 4;
            simpleButtonPaste.Text = "Paste";
            simpleButtonPaste.Click += new EventHandler(simpleButtonPaste_Click);
            simpleButtonPaste.HelpRequested += new HelpEventHandler(simpleButtonPaste_HelpRequested);
            //
            // simpleButtonCopy
            //
            simpleButtonCopy.Location = new Point(1285, 147);
            simpleButtonCopy.Margin = new Padding(3, 30, 3, 3);
            simpleButtonCopy.Name = "simpleButtonCopy";
            simpleButtonCopy.Size = new Size(75, 23);
            simpleButtonCopy.TabIndex = 3;
            simpleButtonCopy.Text = "Copy";
            simpleButtonCopy.Click += new EventHandler(simpleButtonCopy_Click);
            simpleButtonCopy.HelpRequested += new HelpEventHandler(simpleButtonCopy_HelpRequested);
            //
            // trackBarControlBrightness
            //
            trackBarControlBrightness.EditValue = null;
            trackBarControlBrightness.Location = new Point(895, 17);
            trackBarControlBrightness.Name = "trackBarControlBrightness";
            trackBarControlBrightness.Properties.AutoSize = false;
            trackBarControlBrightness.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlBrightness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlBrightness.Size = new Size(272, 31);
            trackBarControlBrightness.TabIndex = 10;
            trackBarControlBrightness.ValueChanged += new EventHandler(trackBarControlBrightness_ValueChanged);
            trackBarControlBrightness.HelpRequested += new HelpEventHandler(trackBarControlBrightness_HelpRequested);
            //
            // spinEditBrightness
            //
            spinEditBrightness.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditBrightness.Location = new Point(1173, 20);
            spinEditBrightness.Name = "spinEditBrightness";
            spinEditBrightness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditBrightness.Size = new Size(79, 20);
            spinEditBrightness.TabIndex = 11;
            spinEditBrightness.ValueChanged += new EventHandler(spinEditBrightness_ValueChanged);
            spinEditBrightness.HelpRequested += new HelpEventHandler(spinEditBrightness_HelpRequested);
            //
            // xucPreviewBitmapMain
            //
            xucPreviewBitmapMain.Location = new Point(12, 12);
            xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
            xucPreviewBitmapMain.Size = new Size(772, 846);
            xucPreviewBitmapMain.TabIndex = 7;
            //
            // simpleButtonPreview
            //
            simpleButtonPreview.Location = new Point(1285, 91);
            simpleButtonPreview.Margin = new Padding(3, 18, 3, 3);
            simpleButtonPreview.Name = "simpleButtonPreview";
            simpleButtonPreview.Size = new Size(75, 23);
            simpleButtonPreview.TabIndex = 2;
            simpleButtonPreview.Text = "Preview";
            simpleButtonPreview.Click += new EventHandler(simpleButtonPreview_Click);
            simpleButtonPreview.HelpRequested += new HelpEventHandler(simpleButtonPreview_HelpRequested);
            //
            // altitudePanelMain
            //
            altitudePanelMain.Location = new Point(790, 12);
            altitudePanelMain.Name = "altitudePanelMain";
            altitudePanelMain.Size = new Size(16, 846);
            altitudePanelMain.TabIndex = 8;
            //
            // xformModifierBrightness
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1378, 868);
            Controls.Add(altitudePanelMain);
            Controls.Add(simpleButtonPreview);
            Controls.Add(xucPreviewBitmapMain);
            Controls.Add(spinEditBrightness);
            Controls.Add(trackBarControlBrightness);
            Controls.Add(simpleButtonDefault);
            Controls.Add(simpleButtonReset);
            Controls.Add(simpleButtonPaste);
            Controls.Add(simpleButtonCopy);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            Controls.Add(labelControlBrightness);
            Name = "xformModifierBrightness";
            Text = "Brightness";
            FormClosing += new FormClosingEventHandler(xformModifierBrightness_FormClosing);
            FormClosed += new FormClosedEventHandler(xformModifierBrightness_FormClosed);
            Load += new EventHandler(xformModifierBrightness_Load);
            Shown += new EventHandler(xformModifierBrightness_Shown);
            KeyDown += new KeyEventHandler(xformModifierBrightness_KeyDown);
            ((ISupportInitialize)trackBarControlBrightness.Properties).EndInit();
            ((ISupportInitialize)trackBarControlBrightness).EndInit();
            ((ISupportInitialize)spinEditBrightness.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

    }
}
