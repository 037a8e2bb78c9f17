/*
 * Runs a terrain stack build on a BackgroundWorker behind a modal progress dialog, and reports the
 * outcome through DialogResult. The caller sets the build type and the current item index, then
 * shows the form. The Shown handler disables the close button, starts the elapsed-time display and
 * launches the worker. DoWork picks which stack items to build and calls BuildItem for each in
 * order, posting a shared UserState with the overall percent and a label text before each one.
 * ProgressChanged applies that state on the UI thread, and RunWorkerCompleted logs the result,
 * sets DialogResult to OK or Abort and closes the form.
 */
using System.ComponentModel;
using DevExpress.Utils.Taskbar;
using DevExpress.Utils.Taskbar.Core;
using DevExpress.XtraEditors;
using QUAMERA.HMES.BgndWorker;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WinForms;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace QUAMERA.HMES.TerrainStack
{
    /// <summary>
    /// Modal dialog whose DialogResult after closing is OK when the selected items built, or Abort
    /// when a build returned false or DoWork threw.
    /// </summary>
    internal class xformBuildProgress
        : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set through dlgEBuildType; selects the branch taken in backgroundWorker_DoWork.
        /// </summary>
        private Stack.EBuildType m_eBuildType;
        /// <summary>
        /// Stack index the build is measured from. Index 0 is the environment item, which
        /// BuildCurrentDevice and BuildToCurrentDevice treat as nothing to build.
        /// </summary>
        private int m_iBuildCurrentItemIndex;

        /// <summary>
        /// Created with the form and disposed in FormClosed; the same object is also passed into
        /// every device's Execute call.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// One instance is reused for every ReportProgress call rather than a new object per
        /// report.
        /// </summary>
        private UserState m_bgwUserState = new UserState();
        private ElapsedTime m_cElapsedTime;
        /// <summary>
        /// Times a single BuildItem call for its log line; it is reset at the start of each item.
        /// </summary>
        private Stopwatch m_swStopwatch = new Stopwatch();

        /// <summary>
        /// Taken from xformMain and may be null, so every use is guarded.
        /// </summary>
        private TaskbarAssistant m_taskbarAssistant;

        public xformBuildProgress()
        {
            InitializeComponent();
            InitializeFormContent();
        }
        /// <summary>
        /// Must run after InitializeComponent because it uses the designer-created controls.
        /// </summary>
        private void InitializeFormContent()
        {
            // The AppStarting cursor stays in place until RunWorkerCompleted restores the default.
            Cursor = Cursors.AppStarting;
            XtraFormx.SetFixedDialogProperties(this);                   // Adjust the dialog's look and feel.
            ProgressBarControlx.ShowProgressInTaskBar(progressBarControlBuild);

            labelControlThreadCountValue.Text = Scaling.GetThreadCount().ToString() + " maximum";

            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            // ReportProgress throws unless WorkerReportsProgress is true, and CancelAsync throws
            // unless WorkerSupportsCancellation is true.
            m_backgroundWorker.WorkerReportsProgress = true;
            m_backgroundWorker.WorkerSupportsCancellation = true;

            m_cElapsedTime = new ElapsedTime(100, labelControlElapsedTimeValue);

            // Keep the taskbar progress informed.
            m_taskbarAssistant = xformMain.dlgTaskbarAssistant;
            if (m_taskbarAssistant != null)
            {
                // With taskbar progress switched off in the settings, the button shows no
                // progress. Otherwise it is primed as a 0 to 100 scale to match
                // BuildProgressPercent.
                if (Interface.DoShowProgressInTaskbar == false)
                {
                    m_taskbarAssistant.ProgressMode = TaskbarButtonProgressMode.NoProgress;
                }
                else
                {
                    m_taskbarAssistant.ProgressCurrentValue = 0;
                    m_taskbarAssistant.ProgressMaximumValue = 100;
                    m_taskbarAssistant.ProgressMode = TaskbarButtonProgressMode.Normal;
                }
            }
        }
        #region Form Properties

        /// <summary>
        /// Write-only. It must be set before the form is shown, because Shown starts the worker
        /// that reads it.
        /// </summary>
        public Stack.EBuildType dlgEBuildType
        {
            set { m_eBuildType = value; }
        }
        public int dlgBuildCurrentItemIndex
        {
            set { m_iBuildCurrentItemIndex = value; }
        }

        #endregion
        #region Form Events

        /// <summary>
        /// Refresh paints the dialog before the worker begins. The close button stays disabled for
        /// the whole build, and FormClosing also refuses to close while the worker is busy.
        /// </summary>
        private void xformBuildProgress_Shown(object sender, System.EventArgs e)
        {
            Refresh();
            FormCloseButton.Enable(this, false);

            m_cElapsedTime.Start();
            m_backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Blocks every close attempt, from the user or from code, while the worker runs.
        /// RunWorkerCompleted's own Close succeeds because the worker no longer reports busy when
        /// that event is raised.
        /// </summary>
        private void xformBuildProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_backgroundWorker.IsBusy)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Cleans up once the dialog has closed and zeroes the taskbar value so the main window's
        /// button is left empty.
        /// </summary>
        private void xformBuildProgress_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_cElapsedTime.Stop();
            m_cElapsedTime.Dispose();
            m_backgroundWorker.Dispose();

            if (m_taskbarAssistant != null)
            {
                m_taskbarAssistant.ProgressCurrentValue = 0;
            }
        }

        #endregion

        #region Button Events

        // Command Buttons

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // CancelAsync only raises the worker's CancellationPending flag; the same worker
            // object is handed to each device's Execute call.
            if (m_backgroundWorker.WorkerSupportsCancellation)
            {
                m_backgroundWorker.CancelAsync();
            }
        }
        #endregion

        #region Background Worker

        /// <summary>
        /// Counts how many of the 16 group slots hold at least one stack item, with the environment
        /// item included. Each item's ItemGroup indexes a 16-element array, so it must lie between
        /// 0 and 15. Only whether a slot's count is above zero matters: items in groups 0, 0 and 3
        /// give 2.
        /// </summary>
        private int GetGroupsInUseCount()
        {
            int[] iGroupCounts = new int[16];
            for(int group = 0; group < 16; group++)
                for (int index = 0; index < Stack.Items.Count; index++)
                    iGroupCounts[Stack.Items[index].ItemGroup]++;

            int groupCount = 0;
            for (int group = 0; group < 16; group++)
                if (iGroupCounts[group] > 0)
                    groupCount++;

            return groupCount;
        }
        /// <summary>
        /// Runs on a worker thread, so it reaches the controls only through ReportProgress. Every
        /// return sets e.Result to a bool. The result is true when there is nothing to build or all
        /// chosen items built. It is false as soon as one BuildItem call fails, which leaves later
        /// items unbuilt.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (Stack.Items.Count == 0)
            {
                e.Result = true;
                return;
            }

            // A stack holding only the environment item at index 0 has nothing to build.
            if (Stack.Items.Count == 1)
            {
                e.Result = true;
                return;
            }

            switch (m_eBuildType)
            {
                case Stack.EBuildType.BuildCurrentDevice:
                {
                    if (m_iBuildCurrentItemIndex == 0)
                    {
                        e.Result = true;
                        return;
                    }

                    m_bgwUserState.BuildProgressPercent = 100;  // Next action is to build this item only
                    m_bgwUserState.InformationText = GetInformationText(m_iBuildCurrentItemIndex);
                    // Passing 0 as the percentage resets the per-item bar, while the overall
                    // percent travels in the user state.
                    m_backgroundWorker.ReportProgress(0, m_bgwUserState);
                    if (BuildItem(m_iBuildCurrentItemIndex) == false)
                    {
                        e.Result = false;
                        return;
                    }
                }
                break;

                case Stack.EBuildType.BuildToCurrentDevice:
                {
                    if (m_iBuildCurrentItemIndex == 0)
                    {
                        e.Result = true;
                        return;
                    }

                    // Items 1 through the current index each get an equal share. The share is
                    // counted before the first build, so the bar shows the percent reached once
                    // that item finishes. For index 4 the reports are 25, 50, 75 and 100.
                    float fIncrementPercent = 100.0f / (float)m_iBuildCurrentItemIndex;
                    float fTotalPercent = fIncrementPercent;

                    // Item zero is an instance of xformEnvironment.
                    for (int index = 1; index <= m_iBuildCurrentItemIndex; index++)
                    {
                        m_bgwUserState.BuildProgressPercent = (int)fTotalPercent;
                        m_bgwUserState.InformationText = GetInformationText(index);
                        m_backgroundWorker.ReportProgress(0, m_bgwUserState);
                        if (BuildItem(index) == false)
                        {
                            e.Result = false;
                            return;
                        }

                        fTotalPercent += fIncrementPercent;
                    }
                }
                break;

                case Stack.EBuildType.BuildFromCurrentDevice:
                {
                    // The share is 100 divided by the number of items after the current one; the
                    // loop starts at the current index itself and runs to the last item.
                    float fIncrementPercent = 100.0f / (float)((Stack.Items.Count - 1) - m_iBuildCurrentItemIndex);
                    float fTotalPercent = fIncrementPercent;

                    for (int index = m_iBuildCurrentItemIndex; index < Stack.Items.Count; index++)
                    {
                        m_bgwUserState.BuildProgressPercent = (int)fTotalPercent;
                        m_bgwUserState.InformationText = GetInformationText(index);
                        m_backgroundWorker.ReportProgress(0, m_bgwUserState);
                        if (BuildItem(index) == false)
                        {
                            e.Result = false;
                            return;
                        }

                        fTotalPercent += fIncrementPercent;
                    }
                }
                break;

                case Stack.EBuildType.BuildAll:
                default:
                {
                    int iGroupCount;      // Item zero is an environment.
                    bool bStandAlone;
                    // The group count covers every item, including index 0, while itemsCount
                    // leaves out the environment item.
                    int groupsInUseCount = GetGroupsInUseCount();
                    int itemsCount = Stack.Items.Count - 1;                               // Item zero is an environment.

                    // With a single group in use, progress advances per item, otherwise per group.
                    if (groupsInUseCount == 1)
                    {
                        iGroupCount = itemsCount;
                        bStandAlone = false;
                    }
                    else
                    {
                        iGroupCount = groupsInUseCount;
                        bStandAlone = true;
                    }
                    // With one group and 4 buildable items, the share is 25 and is added after
                    // each built item. With three groups in use, about 33.3 is added after each
                    // group pass. Both paths cap the total at 100.
                    float fIncrementPercent = 100.0f / iGroupCount;
                    float fTotalPercent = fIncrementPercent;

                    // Builds group 0 first, then group 1 and so on, keeping stack order within a
                    // group. The inner loop scans all items on every pass, and the label and
                    // percent are posted for each scanned item, not only those in the current
                    // group.
                    for (int group = 0; group < 16; group++)
                    {
                        // Item zero is an instance of xformEnvironment.
                        for (int index = 1; index < Stack.Items.Count; index++)
                        {
                            m_bgwUserState.BuildProgressPercent = (int)fTotalPercent;
                            m_bgwUserState.InformationText = GetInformationText(index);
                            m_backgroundWorker.ReportProgress(0, m_bgwUserState);
                            // Only items in the current group are built on this pass.
                            if (Stack.Items[index].ItemGroup == group)
                            {
                                if (BuildItem(index) == false)
                                {
                                    e.Result = false;
                                    return;
                                }

                                if (bStandAlone == false)
                                {
                                    fTotalPercent += fIncrementPercent;
                                    if (fTotalPercent > 100)
                                        fTotalPercent = 100;
                                }
                            }
                        }

                        if (bStandAlone == true)
                        {
                            fTotalPercent += fIncrementPercent;
                            if (fTotalPercent > 100)
                                fTotalPercent = 100;
                        }
                    }
                }
                break;
            }
            // Reached when a switch branch finishes without a failed build.
            e.Result = true;
        }
        /// <summary>
        /// Runs on the UI thread. The per-item bar takes the report's percentage directly. From the
        /// shared UserState, only the parts whose change flag is set are applied, and the overall
        /// bar and the taskbar get the same value.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarControlBuildItem.Position = e.ProgressPercentage;

            if (e.UserState != null)
            {
                try
                {
                    UserState theBgwWithGuiState = (UserState)e.UserState;

                    if (theBgwWithGuiState.ChangeBuildProgressPercent == true)
                    {
                        progressBarControlBuild.Position = theBgwWithGuiState.BuildProgressPercent;
                        if (m_taskbarAssistant != null)
                        {
                            m_taskbarAssistant.ProgressCurrentValue = theBgwWithGuiState.BuildProgressPercent;
                        }
                    }

                    if (theBgwWithGuiState.ChangeInformationText == true)
                    {
                        labelControlBuildDeviceValue.Text = theBgwWithGuiState.InformationText;
                    }
                }
                catch
                {
                    // Any failure while casting or applying the user state is logged at
                    // information level and the report is dropped; the build itself carries on.
                    DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zFormProgress_DeviceExecute_UserState_EventLog);
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread after DoWork returns or throws. It resets the taskbar button and
        /// the cursor before deciding the result.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_cElapsedTime.Stop();

            if (m_taskbarAssistant != null)
            {
                m_taskbarAssistant.ProgressCurrentValue = 0;
                m_taskbarAssistant.ProgressMode = TaskbarButtonProgressMode.NoProgress;
            }
            Cursor = Cursors.Default;

            // DoWork sets Result to a bool on every path it returns through. An exception in DoWork
            // is checked first, as reading Result would rethrow it; it and a false result show the
            // error box and end the dialog with Abort.
            if ((e.Error != null) || ((bool)e.Result == false))
            {
                ErrorManager.ShowErrorMsgbox();
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_General, MethodBase.GetCurrentMethod(), Resources.zTerrainStack_xformBuildProgress_EventLog_BuildError);
                DialogResult = System.Windows.Forms.DialogResult.Abort;
            }
            else
            {
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zTerrainStack_xformBuildProgress_EventLog_Completed, m_cElapsedTime.Time));
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }

            // Close is allowed here because the worker is no longer busy; FormClosed then disposes
            // the timer and the worker.
            Close();
        }
        #endregion
        #region Build Threads
        /// <summary>
        /// Builds one stack item from the output of the item before it, so index must be at least 1
        /// for every device group except Control and None. It returns false at the first failing
        /// allocation, copy, Prepare or Execute step, leaving IsItemBuilt false. A disabled item
        /// still has its Datamap set up and is marked built, without running its device.
        /// </summary>
        private bool BuildItem
        (
            int index)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_TerrainStack, MethodBase.GetCurrentMethod(), "Building Terrain Stack Item:" + " " + index.ToString("000") + "...");

            // Assume the item will not be built successfully.
            Stack.Items[index].IsItemBuilt = false;

            // An item with no device is treated as group None and passes straight through.
            switch (Stack.Items[index].Device == null
                ? BDevice.EDeviceGroup.None
                : Stack.Items[index].Device.Group)
            {
                // Data conversion devices.
                case BDevice.EDeviceGroup.Control:
                    {
                        // Control devices work on the item's own Datamap and take nothing from the
                        // previous item.
                        Stack.Items[index].Device.Datamap = Stack.Items[index].Datamap;
                        if (Stack.Items[index].IsItemEnabled == true)
                        {
                            if (Stack.Items[index].Device.Execute(m_backgroundWorker) == false)
                            {
                                return false;
                            }
                        }
                    }
                    break;

                // Reset devices.
                case BDevice.EDeviceGroup.FileLoad:
                case BDevice.EDeviceGroup.Generator:
                case BDevice.EDeviceGroup.Noisemap:
                    {
                        // Resizes the item's map to the previous item's width and length only when
                        // they differ, then fills it with 50. The device therefore starts from a
                        // uniform base rather than from the previous data.
                        if (!Stack.Items[index].Datamap.AreDimensionsEqual(Stack.Items[index - 1].Datamap))
                        {
                            if (!Stack.Items[index].Datamap.Allocate(Stack.Items[index - 1].Datamap.Width, Stack.Items[index - 1].Datamap.Length))
                            {
                                return false;
                            }
                        }
                        Stack.Items[index].Datamap.Fill(50.0f);

                        Stack.Items[index].Device.Datamap = Stack.Items[index].Datamap;
                        if (Stack.Items[index].IsItemEnabled == true)
                        {
                            if (Stack.Items[index].Device.Execute(m_backgroundWorker) == false)
                            {
                                return false;
                            }
                        }
                    }
                    break;

                // Extract map data to disk or Hightmap output.
                case BDevice.EDeviceGroup.Extractor:
                case BDevice.EDeviceGroup.FileSave:
                    {
                        // The item takes the previous item's Datamap as its own, so the device
                        // reads the stack's result up to this point.
                        Stack.Items[index].Datamap = Stack.Items[index - 1].Datamap;
                        Stack.Items[index].Device.Datamap = Stack.Items[index].Datamap;
                        if (Stack.Items[index].IsItemEnabled == true)
                        {
                            if (Stack.Items[index].Device.Execute(m_backgroundWorker) == false)
                            {
                                return false;
                            }
                        }
                    }
                    break;

                // Data composition devices.
                case BDevice.EDeviceGroup.Modifier:
                case BDevice.EDeviceGroup.ModifierErosion:
                    {
                        if (!Stack.Items[index].Datamap.AreDimensionsEqual(Stack.Items[index - 1].Datamap))
                        {
                            if (!Stack.Items[index].Datamap.Allocate(Stack.Items[index - 1].Datamap.Width, Stack.Items[index - 1].Datamap.Length))
                            {
                                return false;
                            }
                        }
                        // The previous map is copied into this item's map so the modifier works on
                        // its own data, and the previous item's map stays available for the mask
                        // blend below.
                        if (!Stack.Items[index].Datamap.Copy(Stack.Items[index - 1].Datamap))
                        {
                            return false;
                        }
                        Stack.Items[index].Device.Datamap = Stack.Items[index].Datamap;
                        if (Stack.Items[index].IsItemEnabled == true)
                        {
                            // Prepare must succeed before Execute runs.
                            if (!Stack.Items[index].Device.Prepare())
                            {
                                return false;
                            }

                            if (Stack.Items[index].Device.Execute(m_backgroundWorker) == false)
                            {
                                return false;
                            }
                        }

                        // Mask blending
                        if (!Datamap.IsNullOrEmpty(Stack.Items[index].Mask))
                        {
                            // When a mask is present, the item's result is blended with the
                            // previous item's map through that mask.
                            MaskBlend.Execute(Stack.Items[index - 1].Datamap, Stack.Items[index].Datamap, Stack.Items[index].Mask);
                        }

                        // Update the result masks.
                        Stack.Items[index].ResultMaskA = Stack.Items[index].Device.ResultMaskA;
                        // Result masks are taken from the device even when the item is disabled.
                        Stack.Items[index].ResultMaskB = Stack.Items[index].Device.ResultMaskB;
                    }
                    break;

                // Method to block an item from being built and pass along previous results.
                case BDevice.EDeviceGroup.None:
                default:
                    break;
            }

            // No errors if we got to here.
            Stack.Items[index].IsItemBuilt = true;

            // The stopwatch is stopped only on success; items that fail return before this point
            // and log no timing.
            m_swStopwatch.Stop();

            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_TerrainStack, MethodBase.GetCurrentMethod(), "Successfully Built Terrain Stack Item:" + " " + index.ToString("000") + " " + (Stack.Items[index].Device == null ? "None" : Stack.Items[index].Device.Name) + " in " + Convert.ToString(m_swStopwatch.ElapsedMilliseconds) + " ms.");
            return true;
        }

        /// <summary>
        /// For index 7 with no device, this gives "Stack item index 007 : None Device".
        /// </summary>
        private string GetInformationText(int index)
        {
            return "Stack item index " + index.ToString("000") + " : " + (Stack.Items[index].Device == null ? "None" : Stack.Items[index].Device.Name) + " Device";
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer's component container, if there is one, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-built layout: two 420-pixel progress bars, label pairs for device, elapsed time
        /// and thread count, and the Cancel button. It also wires the Shown, FormClosing and
        /// FormClosed events that drive the build.
        /// </summary>
        private void InitializeComponent()
        {
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            labelControlBuildDevice = new DevExpress.XtraEditors.LabelControl();
            labelControlBuildDeviceValue = new DevExpress.XtraEditors.LabelControl();
            labelControlElapsedTime = new DevExpress.XtraEditors.LabelControl();
            labelControlElapsedTimeValue = new DevExpress.XtraEditors.LabelControl();
            progressBarControlBuildItem = new DevExpress.XtraEditors.ProgressBarControl();
            labelControlThreadCount = new DevExpress.XtraEditors.LabelControl();
            labelControlThreadCountValue = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)progressBarControlBuildItem.Properties).BeginInit();
            SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new Point(384, 131);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new Size(75, 23);
            simpleButtonCancel.TabIndex = 0;
            simpleButtonCancel.Text = "Cancel";
            simpleButtonCancel.Click += simpleButtonCancel_Click;
            // 
            // progressBarControlBuild
            // 
            progressBarControlBuild.Location = new Point(39, 24);
            progressBarControlBuild.Margin = new Padding(30, 15, 30, 15);
            progressBarControlBuild.Name = "progressBarControlBuild";
            progressBarControlBuild.Size = new Size(420, 18);
            progressBarControlBuild.TabIndex = 1;
            // 
            // labelControlBuildDevice
            // 
            labelControlBuildDevice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlBuildDevice.Location = new Point(39, 91);
            labelControlBuildDevice.Margin = new Padding(3, 9, 3, 0);
            labelControlBuildDevice.Name = "labelControlBuildDevice";
            labelControlBuildDevice.Size = new Size(75, 15);
            labelControlBuildDevice.TabIndex = 3;
            labelControlBuildDevice.Text = "Building device:";
            // 
            // labelControlBuildDeviceValue
            // 
            labelControlBuildDeviceValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlBuildDeviceValue.Location = new Point(120, 91);
            labelControlBuildDeviceValue.Margin = new Padding(3, 9, 3, 0);
            labelControlBuildDeviceValue.Name = "labelControlBuildDeviceValue";
            labelControlBuildDeviceValue.Size = new Size(240, 15);
            labelControlBuildDeviceValue.TabIndex = 4;
            labelControlBuildDeviceValue.Text = "-";
            // 
            // labelControlElapsedTime
            // 
            labelControlElapsedTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlElapsedTime.Location = new Point(39, 115);
            labelControlElapsedTime.Margin = new Padding(3, 9, 3, 0);
            labelControlElapsedTime.Name = "labelControlElapsedTime";
            labelControlElapsedTime.Size = new Size(75, 15);
            labelControlElapsedTime.TabIndex = 5;
            labelControlElapsedTime.Text = "Elapsed time:";
            // 
            // labelControlElapsedTimeValue
            // 
            labelControlElapsedTimeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlElapsedTimeValue.Location = new Point(120, 115);
            labelControlElapsedTimeValue.Margin = new Padding(3, 9, 3, 0);
            labelControlElapsedTimeValue.Name = "labelControlElapsedTimeValue";
            labelControlElapsedTimeValue.Size = new Size(240, 15);
            labelControlElapsedTimeValue.TabIndex = 6;
            labelControlElapsedTimeValue.Text = "00:00:00.00";
            // 
            // progressBarControlBuildItem
            // 
            progressBarControlBuildItem.Location = new Point(39, 49);
            progressBarControlBuildItem.Margin = new Padding(30, 15, 30, 15);
            progressBarControlBuildItem.Name = "progressBarControlBuildItem";
            progressBarControlBuildItem.Size = new Size(420, 18);
            progressBarControlBuildItem.TabIndex = 2;
            // 
            // labelControlThreadCount
            // 
            labelControlThreadCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlThreadCount.Location = new Point(39, 139);
            labelControlThreadCount.Margin = new Padding(3, 9, 3, 0);
            labelControlThreadCount.Name = "labelControlThreadCount";
            labelControlThreadCount.Size = new Size(75, 15);
            labelControlThreadCount.TabIndex = 7;
            labelControlThreadCount.Text = "Threads:";
            // 
            // labelControlThreadCountValue
            // 
            labelControlThreadCountValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlThreadCountValue.Location = new Point(120, 139);
            labelControlThreadCountValue.Margin = new Padding(3, 9, 3, 0);
            labelControlThreadCountValue.Name = "labelControlThreadCountValue";
            labelControlThreadCountValue.Size = new Size(240, 15);
            labelControlThreadCountValue.TabIndex = 8;
            labelControlThreadCountValue.Text = "0";
            // 
            // xformBuildProgress
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new Size(498, 178);
            Controls.Add(labelControlThreadCountValue);
            Controls.Add(labelControlThreadCount);
            Controls.Add(progressBarControlBuildItem);
            Controls.Add(labelControlElapsedTimeValue);
            Controls.Add(labelControlElapsedTime);
            Controls.Add(labelControlBuildDeviceValue);
            Controls.Add(labelControlBuildDevice);
            Controls.Add(progressBarControlBuild);
            Controls.Add(simpleButtonCancel);
            Name = "xformBuildProgress";
            Text = "Terrain Stack Build Progress";
            FormClosing += xformBuildProgress_FormClosing;
            FormClosed += xformBuildProgress_FormClosed;
            Shown += xformBuildProgress_Shown;
            ((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)progressBarControlBuildItem.Properties).EndInit();
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        /// <summary>
        /// Overall bar, fed from UserState.BuildProgressPercent.
        /// </summary>
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
        private DevExpress.XtraEditors.LabelControl labelControlBuildDevice;
        private DevExpress.XtraEditors.LabelControl labelControlBuildDeviceValue;
        private DevExpress.XtraEditors.LabelControl labelControlElapsedTime;
        private DevExpress.XtraEditors.LabelControl labelControlElapsedTimeValue;
        /// <summary>
        /// Per-item bar, fed from the ReportProgress percentage.
        /// </summary>
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuildItem;
        private DevExpress.XtraEditors.LabelControl labelControlThreadCount;
        private DevExpress.XtraEditors.LabelControl labelControlThreadCountValue;
        #endregion
    }
}
