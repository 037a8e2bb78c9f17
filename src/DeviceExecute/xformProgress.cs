/*
 * Progress dialog that runs a device's Prepare and Execute on a BackgroundWorker and reports the
 * outcome through DialogResult. The caller sets dlgDevice and dlgDeviceManagerDeviceType before
 * showing the form, since Load reads both. Shown starts the elapsed-time display and the worker.
 * DoWork runs off the UI thread, while ProgressChanged and RunWorkerCompleted run on it and update
 * the labels, the progress bar and the taskbar button. Closing is refused while the worker is
 * busy, and RunWorkerCompleted sets DialogResult to OK or Abort and then closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils.Taskbar;
using DevExpress.Utils.Taskbar.Core;
using QUAMERA.HMES.BgndWorker;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor;


namespace QUAMERA.HMES.DeviceExecute
{
    internal class xformProgress : XtraForm
    {
        /// <summary>
        /// Write-only inputs stored in the m_ fields below; they have no getters, so the form reads
        /// only the fields.
        /// </summary>
        public Devices.BDevice dlgDevice { set { m_cDevice = value; } }
        public DeviceManager dlgDeviceManager { set { m_cDeviceManager = value; } }
        public DeviceManager.EDeviceType dlgDeviceManagerDeviceType { set { m_eDeviceType = value; } }

        private Devices.BDevice m_cDevice = null;
        private DeviceManager m_cDeviceManager = null;
        private DeviceManager.EDeviceType m_eDeviceType = DeviceManager.EDeviceType.None;

        /// <summary>
        /// Each form instance has its own worker, which is disposed in FormClosed.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        private WinForms.ElapsedTime m_cElapsedTime = null;

        /// <summary>
        /// Shared taskbar assistant taken from xformMain.dlgTaskbarAssistant in
        /// InitializeFormContent; FormClosed checks it for null before using it.
        /// </summary>
        private TaskbarAssistant m_taskbarAssistant = null;

        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControlInformation;
        private LabelControl labelControlElapsedTimeCaption;
        private LabelControl labelControlElapsedTimeValue;
        private LabelControl labelControlThreadsCaption;
        private LabelControl labelControlThreadsValue;
        private SimpleButton simpleButtonCancel;
        private ProgressBarControl progressBarControlPercentComplete;
        private MarqueeProgressBarControl marqueeProgressBarControlOperation;

        /// <summary>
        /// Builds the designer controls first, because InitializeFormContent moves them and wires
        /// their events.
        /// </summary>
        public xformProgress()
        {
            InitializeComponent();

            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            this.Cursor = Cursors.AppStarting;

            XtraFormx.SetFixedDialogProperties(this);

            // progressBarControlPercentComplete and marqueeProgressBarControlOperation 
            // are placed apart on the form Designer. Now from same location and same size.

            ProgressBarControlx.ShowProgressInTaskBar(progressBarControlPercentComplete);

            // The marquee bar is laid over the percent bar and hidden, so either one can show in
            // the same place.
            marqueeProgressBarControlOperation.Location = progressBarControlPercentComplete.Location;
            marqueeProgressBarControlOperation.Size = progressBarControlPercentComplete.Size;
            marqueeProgressBarControlOperation.Visible = false;

            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = true;
            // Cancellation starts off; a UserState with ChangeCanCancel can switch it on while the
            // work runs.
            m_backgroundWorker.WorkerSupportsCancellation = false;

            // Elapsed time int value in Tenths of 1 second
            m_cElapsedTime = new WinForms.ElapsedTime(100, labelControlElapsedTimeValue);

            // Taskbar for 'Out of Main Window' operation.     
            m_taskbarAssistant = xformMain.dlgTaskbarAssistant;
            // Prepared here so that ProgressChanged can set its progress value.
            TaskbarAssistantx.Initialize(m_taskbarAssistant);
        }

        private void xformProgress_Load(object sender, EventArgs e)
        {
            // The title and the status text are looked up by casting the device's group and the
            // device type enums to int and using them as indexes into static lists.
            this.Text = Devices.BDevice.DeviceGroupTypeActionList[(int)m_cDevice.Group];

            // Cancel stays off at the start, matching the worker flag that
            // simpleButtonCancel_Click checks.
            m_backgroundWorker.WorkerSupportsCancellation = false;
            simpleButtonCancel.Enabled = false;

            labelControlInformation.Text = DeviceManager.DeviceStatusText[(int)m_eDeviceType];
            labelControlThreadsValue.Text = Convert.ToString(m_cDevice.ThreadCount);
        }

        private void xformProgress_Shown(object sender, EventArgs e)
        {
            // Refresh paints the values set in Load at once, before the worker starts sending
            // progress.
            Refresh();

            // The close button is disabled for the run; FormClosing also refuses to close while
            // the worker is busy.
            WinForms.FormCloseButton.Enable(this, false);

            m_cElapsedTime.Start();
            m_backgroundWorker.RunWorkerAsync();
        }

        private void xformProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // IsBusy is already false when RunWorkerCompleted runs, so the Close call made there
            // goes through, while other close attempts during the run are cancelled.
            if (m_backgroundWorker.IsBusy)
            {
                e.Cancel = true;
            }
        }

        private void xformProgress_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops and disposes the elapsed-time display and the worker, then sets the shared
            // taskbar progress back to 0.
            m_cElapsedTime.Stop();
            m_cElapsedTime.Dispose();

            m_backgroundWorker.Dispose();

            if (m_taskbarAssistant != null)
            {
                m_taskbarAssistant.ProgressCurrentValue = 0;
            }
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // BackgroundWorker.CancelAsync throws InvalidOperationException when
            // WorkerSupportsCancellation is false, hence this check; the button is also disabled
            // in that state.
            if (m_backgroundWorker.WorkerSupportsCancellation)
            {
                m_backgroundWorker.CancelAsync();
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Execute runs only when Prepare succeeds, and the result is false if either step fails.
            Boolean bPrepareOK = m_cDevice.Prepare();
            Boolean bExecuteOK = bPrepareOK && m_cDevice.Execute(m_backgroundWorker);

            if ((bPrepareOK == false) || (bExecuteOK == false))
            {
                // RunWorkerCompleted casts Result to Boolean, so it is set on both paths.
                e.Result = false;
            }
            else
            {
                e.Result = true;
            }
        }

        /// <summary>
        /// Raised on the UI thread for each ReportProgress call on this worker, so the controls can
        /// be set directly.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Update the percentage complete in both the progressbar and the taskbar button.

            progressBarControlPercentComplete.Position = e.ProgressPercentage;

            TaskbarAssistantx.SetProgressCurrentValue(m_taskbarAssistant, e.ProgressPercentage);

            // UserState can be null.

            if (e.UserState != null)
            {
                // A UserState of any other type makes the cast throw InvalidCastException; the
                // catch only logs it and leaves the form as it is.
                try
                {
                    // If user state is valid, update the form information text.

                    UserState cUserState = (UserState)e.UserState;

                    if (cUserState.ChangeInformationText == true)
                    {
                        labelControlInformation.Text = cUserState.InformationText;
                    }

                    // If user state is valid, update thread count.

                    if (cUserState.ChangeThreadCount == true)
                    {
                        labelControlThreadsValue.Text = Convert.ToString(cUserState.ThreadCount);
                    }

                    // If user state is valid, update the form.

                    if (cUserState.ChangeCanCancel == true)
                    {
                        // The flag and the button change only when the requested state differs,
                        // and they change together, so the button stays in step with
                        // WorkerSupportsCancellation.
                        if (cUserState.CanCancel == false)
                        {
                            if (m_backgroundWorker.WorkerSupportsCancellation == true)
                            {
                                m_backgroundWorker.WorkerSupportsCancellation = false;
                                simpleButtonCancel.Enabled = false;
                            }
                        }
                        else
                        {
                            if (m_backgroundWorker.WorkerSupportsCancellation == false)
                            {
                                m_backgroundWorker.WorkerSupportsCancellation = true;
                                simpleButtonCancel.Enabled = true;
                            }
                        }
                    }
                }
                catch
                {
                    // Eat exceptions: only write to the data log file.

                    EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information, EventLog.DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zFormProgress_DeviceExecute_UserState_EventLog);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. It clears the taskbar progress and restores the
        /// cursor. On an exception or a false result it shows any ErrorManager messages and logs a
        /// warning; otherwise it logs the device's ExecuteTime. Then it sets DialogResult and
        /// closes the form.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Clear the progress in the taskbar button.

            TaskbarAssistantx.NoProgress(m_taskbarAssistant);

            // Restore cursor to original.

            this.Cursor = Cursors.Default;

            // Get device object, title, to use in each log message.

            String zDeviceTitle = m_cDevice.Title;

            // An exception thrown in DoWork is treated as a failure before Result is read, since
            // reading Result would rethrow it.
            if ((e.Error != null) || ((Boolean)e.Result == false))
            {
                // Show error messages from ErrorManager, if any.  If not, skip it.

                ErrorManager.ShowErrorMsgbox();

                // Write to the data log file.

                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Warning, EventLog.DataLog.EEventID.Warning_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithColon(zDeviceTitle, Properties.Resources.zDeviceExecute_xformProgress_EventLog_DeviceExecuteWarning));

                // Close this form. Set DialogResult to Abort.

                base.DialogResult = DialogResult.Abort;
            }
            else
            {
                // Write to the data log file.

                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information, EventLog.DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), zDeviceTitle + " " + Properties.Resources.zDeviceExecute_xformProgress_EventLog_DeviceExecuteTime + " " + Convert.ToString(m_cDevice.ExecuteTime));

                // Close this form. Set DialogResult to OK.

                base.DialogResult = DialogResult.OK;
            }

            // Close this form.

            this.Close();
        }

        /// <summary>
        /// Disposes the designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the marquee bar gets its own position here, but InitializeFormContent
        /// moves it over the percent bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlInformation = new DevExpress.XtraEditors.LabelControl();
            this.labelControlElapsedTimeCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelControlElapsedTimeValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlThreadsCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelControlThreadsValue = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControlPercentComplete = new DevExpress.XtraEditors.ProgressBarControl();
            this.marqueeProgressBarControlOperation = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlPercentComplete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlOperation.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlInformation
            // 
            this.labelControlInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlInformation.Location = new System.Drawing.Point(18, 18);
            this.labelControlInformation.Margin = new System.Windows.Forms.Padding(9, 9, 3, 0);
            this.labelControlInformation.Name = "labelControlInformation";
            this.labelControlInformation.Size = new System.Drawing.Size(278, 15);
            this.labelControlInformation.TabIndex = 0;
            this.labelControlInformation.Text = "-";
            // 
            // labelControlElapsedTimeCaption
            // 
            this.labelControlElapsedTimeCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlElapsedTimeCaption.Location = new System.Drawing.Point(18, 91);
            this.labelControlElapsedTimeCaption.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelControlElapsedTimeCaption.Name = "labelControlElapsedTimeCaption";
            this.labelControlElapsedTimeCaption.Size = new System.Drawing.Size(79, 15);
            this.labelControlElapsedTimeCaption.TabIndex = 4;
            this.labelControlElapsedTimeCaption.Text = "Elapsed time:";
            // 
            // labelControlElapsedTimeValue
            // 
            this.labelControlElapsedTimeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlElapsedTimeValue.Location = new System.Drawing.Point(103, 91);
            this.labelControlElapsedTimeValue.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelControlElapsedTimeValue.Name = "labelControlElapsedTimeValue";
            this.labelControlElapsedTimeValue.Size = new System.Drawing.Size(79, 15);
            this.labelControlElapsedTimeValue.TabIndex = 5;
            this.labelControlElapsedTimeValue.Text = "--:--:--:--";
            // 
            // labelControlThreadsCaption
            // 
            this.labelControlThreadsCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlThreadsCaption.Location = new System.Drawing.Point(18, 73);
            this.labelControlThreadsCaption.Margin = new System.Windows.Forms.Padding(3, 15, 3, 0);
            this.labelControlThreadsCaption.Name = "labelControlThreadsCaption";
            this.labelControlThreadsCaption.Size = new System.Drawing.Size(79, 15);
            this.labelControlThreadsCaption.TabIndex = 2;
            this.labelControlThreadsCaption.Text = "Threads:";
            // 
            // labelControlThreadsValue
            // 
            this.labelControlThreadsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlThreadsValue.Location = new System.Drawing.Point(103, 73);
            this.labelControlThreadsValue.Margin = new System.Windows.Forms.Padding(3, 15, 3, 0);
            this.labelControlThreadsValue.Name = "labelControlThreadsValue";
            this.labelControlThreadsValue.Size = new System.Drawing.Size(79, 15);
            this.labelControlThreadsValue.TabIndex = 3;
            this.labelControlThreadsValue.Text = "0";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(221, 86);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 7);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 7;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // progressBarControlPercentComplete
            // 
            this.progressBarControlPercentComplete.Location = new System.Drawing.Point(18, 42);
            this.progressBarControlPercentComplete.Margin = new System.Windows.Forms.Padding(9, 9, 9, 3);
            this.progressBarControlPercentComplete.Name = "progressBarControlPercentComplete";
            this.progressBarControlPercentComplete.Size = new System.Drawing.Size(278, 13);
            this.progressBarControlPercentComplete.TabIndex = 1;
            // 
            // marqueeProgressBarControlOperation
            // 
            this.marqueeProgressBarControlOperation.EditValue = 0;
            this.marqueeProgressBarControlOperation.Location = new System.Drawing.Point(221, 67);
            this.marqueeProgressBarControlOperation.Name = "marqueeProgressBarControlOperation";
            this.marqueeProgressBarControlOperation.Size = new System.Drawing.Size(75, 13);
            this.marqueeProgressBarControlOperation.TabIndex = 6;
            // 
            // xformProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 125);
            this.Controls.Add(this.marqueeProgressBarControlOperation);
            this.Controls.Add(this.progressBarControlPercentComplete);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.labelControlThreadsValue);
            this.Controls.Add(this.labelControlThreadsCaption);
            this.Controls.Add(this.labelControlElapsedTimeValue);
            this.Controls.Add(this.labelControlElapsedTimeCaption);
            this.Controls.Add(this.labelControlInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "formProgress";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformProgress_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformProgress_FormClosed);
            this.Load += new System.EventHandler(this.xformProgress_Load);
            this.Shown += new System.EventHandler(this.xformProgress_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlPercentComplete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlOperation.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
