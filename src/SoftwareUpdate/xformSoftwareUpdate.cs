using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.WinForms;

namespace QUAMERA.HMES.SoftwareUpdate
{
    /// <summary>Displays the current version of the application and, if an update is available, shows this information to the user.</summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]

    internal partial class xformSoftwareUpdate : DevExpress.XtraEditors.XtraForm
    {
        #region Private Data Structures

        /// <summary>BackgroundWorker thread to query "Latest Version Numbers" separately from the user interface thread.</summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        #endregion

        #region Public Interface

        /// <summary>Constructor.</summary>
        public xformSoftwareUpdate()
        {
            //Le Required for Designer support - do not remove.
            InitializeComponent();

            //Le Initialize form content.
            InitializeFormContent();
        }

        #endregion

        #region Private Methods

        /// <summary>Initialize form Content.</summary>
        private void InitializeFormContent()
        {
            //Le Default cursor.
            Cursor.Current = Cursors.AppStarting;

            //Le Set properties that must match between development and runtime.
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
            // Close is both the accept and the cancel button. Giving it DialogResult OK makes
            // Enter and Esc both close the dialog with the same result.
            SimpleButtonx.DialogResultOK(simpleButtonClose); // setcancelbutton dependency
            Panelx.BackgroundImage(panelIcon, Resources.imgDownload_32x32);
            LabelControlx.FontBold(labelControlState);
            SimpleButtonx.Image(simpleButtonWebsite, Resources.imgDownload);
            SimpleButtonx.Image(simpleButtonDownload, Resources.imgDownload);
            SimpleButtonx.Image(simpleButtonMirror, Resources.imgDownload);
            Panelx.BackgroundImage(panelIconBuild, Resources.imgQuestion);

            //Le Tool tips.
            labelControlCurrentVersionValue.ToolTip = Resources.zFormSoftwareUpdate_majminyeardoy;
            // Each tooltip gives the format of the value shown in its label.
            labelControlLatestVersionValue.ToolTip = Resources.zFormSoftwareUpdate_majminyeardoy;
            labelControlCurrentVersionDate.ToolTip = Resources.zFormSoftwareUpdate_mmddyyyy;
            labelControlLatestVersionDate.ToolTip = Resources.zFormSoftwareUpdate_mmddyyyy;
            LabelControlx.AlignRight(labelControlDayOfYear);
            // The year is formatted with "0000", so it is always four digits, zero padded.
            labelControlDayOfYear.Text = string.Join(" ", new string[] { Resources.zFormSoftwareUpdate_Info_Today, DateTime.Now.DayOfYear.ToString(), Resources.zFormSoftwareUpdate_Info_Of, DateTime.Now.Year.ToString("0000") });
            LabelControlx.AlignRight(labelControlDay);
            labelControlDay.Text = DateTimex.DateTimeToFormatDay(DateTime.Now);

            //Le Set controls to started state.
            labelControlCurrentVersionValue.Text = Platform.Application.VersionLong;
            labelControlCurrentVersionDate.Text = Platform.Application.VersionDate;
            labelControlState.Text = Resources.zFormSoftwareUpdate_State_Check;
            labelControlLastCheckTime.Visible = true;
            labelControlLastCheckTime.Text = Stringx.JoinWithSpace(Resources.zFormSoftwareUpdate_MostRecentCheck, Common.UpdateCheckDateTime);
            labelControlStatus.Text = string.Empty;
            // "?" stays here until a check succeeds and GetUpdateInformation fills in the value.
            labelControlLatestVersionValue.Text = "?";
            labelControlLatestVersionDate.Text = string.Empty;
            // The marquee bar sits over the last-check label, 6 px below its top (for example, a
            // label top of 102 puts the bar at 108). The two are shown one at a time: the label is
            // visible at startup, and the bar takes its place during a check.
            marqueeProgressBarControlStatus.Top = labelControlLastCheckTime.Top + 6;
            marqueeProgressBarControlStatus.Visible = false;

            //Le BackgroundWorker to query "Latest Version Number" thread.
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // Progress reporting and cancellation are both off. Once a check starts, it always
            // runs to RunWorkerCompleted, which is why SetInterfaceEnabled(false) has to stay
            // until then.
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;
        }

        /// <summary>Log xformSoftwareUpdate.Load() event.</summary>
        private void xformSoftwareUpdate_Load(object sender, EventArgs e)
        {
            //Le Enterprise application data log.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormSoftwareUpdate_Load_EventLog);
        }

        /// <summary>Set the .Cursor to Default when the form has been shown.</summary>
        private void xformSoftwareUpdate_Shown(object sender, EventArgs e)
        {
            // This undoes the AppStarting cursor set in InitializeFormContent, once the form is on
            // screen.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>Log xformSoftwareUpdate.FormClosed() event and dispose of the BackgroundWorker.</summary>
        private void xformSoftwareUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Le Enterprise application data log.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormSoftwareUpdate_Close_EventLog);

            //Le Dispose of BackgrounderWorker thread.
            m_backgroundWorker?.Dispose();
        }

        /// <summary>"Check button" clicked.</summary>
        private void simpleButtonCheck_Click(object sender, EventArgs e)
        {
            //Le Set interface.
            SetInterfaceEnabled(false);
            // The state text switches to checking and is replaced in GetUpdateInformation when the
            // worker completes.
            labelControlState.Text = Resources.zFormSoftwareUpdate_State_Checking;
            // The label is hidden because the marquee bar made visible below occupies the same
            // spot.
            labelControlLastCheckTime.Visible = false;
            marqueeProgressBarControlStatus.Visible = true;

            //Le Start querying for latest version.
            m_backgroundWorker.RunWorkerAsync();
        }

        /// <summary>"Website button" clicked.</summary>
        private void simpleButtonWebsite_Click(object sender, EventArgs e)
        {
            LinkLauncher.LaunchUrlWebsite();
        }

        /// <summary>"Download button" clicked.</summary>
        private void simpleButtonDownload_Click(object sender, EventArgs e)
        {
            // The download and mirror buttons open separate targets, so one can be used if the
            // other is unavailable.
            LinkLauncher.LaunchUrlGoogleDrive1_40();
        }

        /// <summary>"Mirror button" clicked.</summary>
        private void simpleButtonMirror_Click(object sender, EventArgs e)
        {
            LinkLauncher.LaunchUrlGoogleDrive2_40();
        }

        /// <summary>"Close button" help requested.</summary>
        private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonClose, Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
        }

        /// <summary>"Check button" help requested.</summary>
        private void simpleButtonCheck_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCheck, Resources.zFormSoftwareUpdate_ContextHelp_ButtonCheck, Cursor.Position);
        }

        /// <summary>"Website button" help requested.</summary>
        private void simpleButtonWebsite_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonWebsite, Resources.zFormSoftwareUpdate_ContextHelp_ButtonUpdate, Cursor.Position);
        }

        /// <summary>"Download button" help requested.</summary>
        private void simpleButtonDownload_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDownload, Resources.zFormSoftwareUpdate_ContextHelp_ButtonUpdate, Cursor.Position);
        }

        /// <summary>"Mirror button" help requested.</summary>
        private void simpleButtonMirror_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonMirror, Resources.zFormSoftwareUpdate_ContextHelp_ButtonUpdate, Cursor.Position);
        }

        /// <summary>.NET Backgroundworker .DoWork() thread is starting. Do nothing with DevExpress, Windows.Forms, etc controls here.</summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //Le Time for form the show up and latest version to be looked up.
            System.Threading.Thread.Sleep(1000);

            //Le Current version from network.
            Common.GetVersionFromInternet();
        }

        /// <summary>.NET Backgroundworker thread is complete.</summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //Le Reset interface.
            SetInterfaceEnabled(true);
            // RunWorkerCompleted is raised on the thread that called RunWorkerAsync, which is the
            // UI thread here, so controls can be changed directly. DoWork must not touch them.
            marqueeProgressBarControlStatus.Visible = false;

            //Le Show the version information.
            GetUpdateInformation();
        }

        /// <summary>Show the update information.</summary>
        private void GetUpdateInformation()
        {
            //Le Error?
            if (Common.IsUpdateError)
            {
                // On error, the latest-version labels keep their earlier values ("?" before any
                // successful check), and the build icon is left unchanged because the method
                // returns early.
                labelControlState.Text = Resources.zFormSoftwareUpdate_State_Error;
                labelControlStatus.Text = Common.UpdateErrorMessage;
                return;
            }

            //Le Dates.
            labelControlState.Text = Resources.zFormSoftwareUpdate_State_Check;
            labelControlLatestVersionValue.Text = Common.LatestVersion;
            labelControlLatestVersionDate.Text = Common.LatestVersionDate;

            //Le Reset status build plus icon.
            Panelx.BackgroundImage(panelIconBuild, null);

            //Le New version available?
            if (Common.IsUpdateAvailable)
            {
                // IsUpdateAvailable is tested before HasLatestVersion, so an available update
                // always wins. If neither is true, the install is treated as a development build.
                Panelx.BackgroundImage(panelIconBuild, Resources.imgNewPlus);
                labelControlState.Text = Resources.zFormSoftwareUpdate_State_UpdateAvailable;
            }

            //Le No new version.
            else if (Common.HasLatestVersion)
            {
                Panelx.BackgroundImage(panelIconBuild, Resources.imgActionAccept);
                labelControlState.Text = Resources.zFormSoftwareUpdate_State_UpToDate;
            }

            //Le In development version.
            else
            {
                // A development build gets its own icon but the same up-to-date state text.
                Panelx.BackgroundImage(panelIconBuild, Resources.imgSoftwareUpdateBetaBug);
                labelControlState.Text = Resources.zFormSoftwareUpdate_State_UpToDate;
            }

            //Le Update status message.
            string upToDateMessage = string.Empty;
            // The update or up-to-date line is added only when a latest version was actually read.
            // Otherwise the status shows only the most-recent-check time.
            if (string.IsNullOrEmpty(Common.LatestVersion) == false)
            {
                if (Common.IsUpdateAvailable)
                {
                    upToDateMessage = Resources.zFormSoftwareUpdate_UpdateAvailable + "\n\n";
                }
                else
                {
                    upToDateMessage = Resources.zFormSoftwareUpdate_UpToDate + "\n\n";
                }
            }
            // The optional message is followed by a blank line and then the check time, because
            // the status label is 60 px tall and holds several lines.
            labelControlStatus.Text = upToDateMessage + Resources.zFormSoftwareUpdate_MostRecentCheck + " " + Common.UpdateCheckDateTime;
        }

        /// <summary>Set the interface enabled/disabled states.</summary>
        private void SetInterfaceEnabled(bool nEnabled)
        {
            //Le Buttons.
            simpleButtonCheck.Enabled = nEnabled;
            // The Close button and the title bar X are disabled while a check runs, so the form
            // cannot close while the worker is busy. The worker has no cancellation, and
            // FormClosed disposes it, so closing early would let RunWorkerCompleted update
            // controls on a closed form.
            simpleButtonClose.Enabled = nEnabled;

            //Le X close button.
            FormCloseButton.Enable(this, nEnabled);
        }

        #endregion
    }
}
