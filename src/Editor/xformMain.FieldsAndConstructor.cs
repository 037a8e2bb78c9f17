/*
 * Holds the main editor form's long-lived state and builds it at startup. That state includes the
 * project, undo manager, toolbox, recent-file list, and the timers, tooltips and alert controls
 * for license and software-update notices. The constructor builds the designer controls, shows a
 * splash form and then runs InitializeFormContent. That method works through startup in a fixed
 * order: docking and DPI, platform checks, event log, settings, project and terrain stack, alert
 * handlers, snapping, and license validation. It advances the splash status text and progress bar
 * between stages. Public properties give other code the viewport, function control, toolbox and
 * undo manager, and a static property gives the taskbar assistant.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.Editor.Function;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Formx;
using QUAMERA.HMES.License;
using System.Windows.Forms;

namespace QUAMERA.HMES.Editor
{
    /// <summary>
    /// Main application form class.
    /// </summary>
    internal partial class xformMain : DevExpress.XtraEditors.XtraForm
    {
        private QUAMERA.HMES.FileFormats.Hmes.TSworld m_cFileFormatTSW = new QUAMERA.HMES.FileFormats.Hmes.TSworld();

        private DeviceExecute.DeviceManager m_cDeviceExecuteDeviceManager = new DeviceExecute.DeviceManager();


            // * Objects

        /// <summary>
        /// The project.
        /// </summary>
        private Project m_cProject = new Project();


            // * Containers

        /// <summary>
        /// The viewports.
        /// </summary>
        public xUCViewportControl dlgViewportControl {
        	// Returns the designer-created viewport control, the same instance that
        	// InitializeFormContent docks to fill the form.
        	get {return viewportControlMain;}
        }

        /// <summary>
        /// The function control.
        /// </summary>
        public xUCFunctionControl dlgFunctionControl {
        	// Returns the designer-created function control, which InitializeFormContent docks to
        	// the right edge.
        	get {return functionControlMain;}
        }


            // * Files

        /// <summary>
        /// The recent file list.
        /// </summary>
        private RecentFileList m_cRecentFileList = new RecentFileList();


            // * License items

        /// <summary>
        /// Initial demo time length.
        /// </summary>
        private int m_iLicenseDemoTime = 10;

        /// <summary>
        /// The license timer.
        /// </summary>
        private System.Windows.Forms.Timer m_timerLicense = new System.Windows.Forms.Timer();

        /// <summary>
        /// The license super tool tip.
        /// </summary>
        private SuperToolTip m_superToolTipLicense = new SuperToolTip();

        /// <summary>
        /// Whether or not the license timer is on the one minute interval.
        /// </summary>
        private bool m_nLicenseTimerIsOnMinuteInterval = true;

        /// <summary>
        /// The license alert control.
        /// </summary>
        private DevExpress.XtraBars.Alerter.AlertControl m_alertControlLicense = new DevExpress.XtraBars.Alerter.AlertControl();


            // * Software update
        /// <summary>
        /// Whether or not the software update alert should be shown.
        /// </summary>
        private bool m_nDoShowSoftwareUpdateAlerter = true;

        /// <summary>
        /// The software update timer;
        /// </summary>
        private System.Windows.Forms.Timer m_timerSoftwareUpdate = new();


            // * Background tasks
        /// <summary>
        /// The software check update background worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_backgroundWorkerSoftwareUpdate = new System.ComponentModel.BackgroundWorker();


            // * Tool tips

        /// <summary>
        /// The software update super tool tip.
        /// </summary>
        private SuperToolTip m_superToolTipSoftwareUpdate = new SuperToolTip();

        /// <summary>
        /// The software update tooltip contoller.
        /// </summary>
        private ToolTipController m_toolTipControllerSoftwareUpdate = new DevExpress.Utils.ToolTipController();


            // * Alerter control objects

        /// <summary>
        /// The software update alert control.
        /// </summary>
        private DevExpress.XtraBars.Alerter.AlertControl m_alertControlSoftwareUpdate = new DevExpress.XtraBars.Alerter.AlertControl();


            // * Undo-redo

        /// <summary>
        /// The undo-redo manager.
        /// </summary>
        private UndoManager m_cUndoManager = new UndoManager();


            // * Toolbox

        /// <summary>
        /// The toolbox user control.
        /// </summary>
        private Toolbox.xUCToolbox m_xucToolboxUserControl = new Toolbox.xUCToolbox();
        public Toolbox.xUCToolbox dlgToolboxPanel
        {
            // Always the instance created by the field initializer; nothing in this class
            // reassigns it.
            get { return m_xucToolboxUserControl;  }
        }


        public UndoManager dlgUndoManager
        {
        	// Exposes the form's single undo manager so other controls record into the same
        	// history.
        	get {return m_cUndoManager;}
        }

        /// <summary>
        /// The taskbar assistant.
        /// </summary>
        public static DevExpress.Utils.Taskbar.TaskbarAssistant dlgTaskbarAssistant
        {
            // Static, so callers can reach it without a form reference; InitializeFormContent sets
            // its ParentControl to this form.
            get { return m_taskbarAssistant; }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public xformMain()
        {
            // Must run first, because InitializeFormContent docks panelToolbox,
            // functionControlMain and viewportControlMain, which this call creates.
            InitializeComponent();

            m_formSplash = new xformSplash();
            // Refresh paints the splash immediately, since the message loop is not yet running
            // while the constructor works.
            m_formSplash.Show();
            m_formSplash.Refresh();

            // Every startup stage runs here inside the constructor, before the form itself is
            // shown.
            InitializeFormContent();
        }

        /// <summary>
        /// Initialize the main form content.
        /// </summary>
        private void InitializeFormContent()
        {
            // The startup cursor is set here and is not reset in this method.
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            this.Icon = Properties.Resources.icoApplication;

            // Toolbox takes the left edge and the function panel the right, and the viewport fills
            // the space left between them.
            panelToolbox.Dock = DockStyle.Left;
            functionControlMain.Dock = DockStyle.Right;
            viewportControlMain.Dock = DockStyle.Fill;

            DevExpress.XtraEditors.WindowsFormsSettings.SetDPIAware();
            // DPI scaling starts on; it is switched off further down only after settings have been
            // loaded and read.
            DevExpress.XtraEditors.WindowsFormsSettings.AllowDpiScale = true;

            m_formSplash.UpdateStatusText(Properties.Resources.zFormSplash_Status_Initializing);
            // Must precede the checks below, which read the CPU, Memory, RAM and OS results this
            // call produces.
            Platform.Startup.Initialize();
            // With the bypass flag set, all four hardware and OS checks are skipped.
            if (!Platform.Startup.DoBypassStartupChecks)
            {
                // Each failed check shows its own message and calls Close, but checking continues,
                // so several error boxes can appear one after another.
                if (Platform.CPU.HasErrors == true)
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.zFormMain_InitializeForm_ErrorNoCPU, Platform.Application.Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    this.Close();
                }
                if (Platform.Memory.HasErrors == true)
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.zFormMain_InitializeForm_ErrorNoMemory, Platform.Application.Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    this.Close();
                }
                if (Platform.RAM.HasErrors == true)
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.zFormMain_InitializeForm_ErrorNoRAM, Platform.Application.Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    this.Close();
                }
                // Any OS version ordered below the Windows 7 1 enum value is rejected with the
                // minimum-OS message.
                if (Platform.OS.Version < Platform.EOSVersion.Windows_Version_7_1)
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.zFormMain_InitializeForm_MinimumOS, Platform.Application.Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    this.Close();
                }
                // Stops here if a Close above left the form disposed, so no logging, settings or
                // license work runs for it.
                if (this.IsDisposed)
                {
                    return;
                }
            }

            // Configuration is loaded before Initialize, and no Write call is made until both have
            // run.
            DataLog.LoadConfig();
            DataLog.Initialize();
            // The current method, InitializeFormContent, is passed as the source of each entry.
            // These four entries are written together once the log exists, though they describe
            // earlier stages too.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_InitializeForm_EventLog_AppStartup);
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_InitializeForm_EventLog_VisualStyles);
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_InitializeForm_EventLog_PlatformInitialized);
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_InitializeForm_EventLog_EventLogInitialized);
            // The progress bar is advanced once after each stage finishes.
            m_formSplash.UpdateProgressBar();

            m_formSplash.UpdateStatusText(Properties.Resources.zFormSplash_Status_ReadSettings);
            // Defaults is applied before Load, so Load works over the default values.
            Settings.AllSettings.Defaults();
            Settings.AllSettings.Load();
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_InitializeForm_EventLog_SettingsLoaded);
            m_formSplash.UpdateProgressBar();

            m_formSplash.UpdateStatusText(Properties.Resources.zFormSplash_Status_InitProject);
            // A new project takes the application name until something renames it.
            m_cProject.Name = Platform.Application.Name;
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_InitializeForm_EventLog_ProjectSet);

            // The stack receives this form and the project, which the field initializer has
            // already created.
            TerrainStack.Stack.Initialize(this, m_cProject);
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFormMain_InitializeForm_EventLog_StackInitialized);

            // Runs after settings are loaded, so the stored interface preference can override the
            // earlier AllowDpiScale setting.
            if (!QUAMERA.HMES.Settings.Interface.DoAllowDpiScale)
            {
                DevExpress.XtraEditors.WindowsFormsSettings.AllowDpiScale = false;
            }

            // Handlers are attached once per form; attaching them again would run each handler
            // twice per click.
            m_alertControlLicense.AlertClick += new DevExpress.XtraBars.Alerter.AlertClickEventHandler(alertControlLicense_AlertClick);
            m_alertControlSoftwareUpdate.AlertClick += new DevExpress.XtraBars.Alerter.AlertClickEventHandler(alertControlSoftwareUpdate_AlertClick);

            // Ties the taskbar assistant to this form's window.
            m_taskbarAssistant.ParentControl = this;

            Snap.SnapManager.Initialize();

            // The command-line flag raises the demo time from its initial 10 to 120, before the
            // license validation below.
            if (CommandLine.Parser.DoExtendDemoTime == true)
            { 
                m_iLicenseDemoTime = 120;
            }

            // License validation is the last startup step and runs after settings, logging and
            // alert handlers are in place.
            LicenseKeyManager.ValidateLicenseInRegistry();
        }
    }
}
