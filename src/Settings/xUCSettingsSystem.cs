/*
 * Settings page for the event log, renderer and scaling options. SheetInitialize fills the combo
 * boxes and copies the current values from DataLog and Systemx into the controls.
 * SheetSettingsSave writes the control values back. The combo items are added only in
 * SheetInitialize, so it has to run before SheetSettingsSave. The enable checkbox acts at once
 * through its CheckedChanged handler; the backup flag, log level, mesh buffer mode, vertical sync
 * and thread count change only when SheetSettingsSave runs.
 */
namespace QUAMERA.HMES.Settings
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    using QUAMERA.HMES.DevExpressx;
    using QUAMERA.HMES.EventLog;
    using QUAMERA.HMES.Platform;
    using QUAMERA.HMES.Properties;
    using QUAMERA.HMES.WinForms;

    internal class xUCSettingsSystem :
        XtraUserControl
    {
        /// <summary>
        /// True while SheetInitialize writes values into the controls. The CheckedChanged handler
        /// returns early while it is set, so loading the stored state does not count as a user
        /// change and does not clear the log.
        /// </summary>
        private bool m_nDoBlockEvents;

        /// <summary>
        /// Owns the two ToolTip components, which are created with it as their container, so
        /// Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControlEventLogLevel;
        private LabelControl labelControlScalingThreads;
        private LabelControl labelControlRendererVerticalSync;
        private LabelControl labelControlRendererMeshBufferMode;
        private ToolTip toolTipScalingThreads;
        private SimpleButton simpleButtonEventLogView;
        private CheckEdit checkEditEventLogEnable;
        private CheckEdit checkEditEventLogBackup;
        private ComboBoxEdit comboBoxEditEventLogLevel;
        private ComboBoxEdit comboBoxEditRendererMeshBufferMode;
        private ComboBoxEdit comboBoxEditRendererVerticalSync;
        private ComboBoxEdit comboBoxEditScalingThreads;
        private LabelControl labelControlEventLogTitle;
        private SeparatorControl separatorControlEventLog;
        private LabelControl labelControlRendererTitle;
        private SeparatorControl separatorControlRenderer;
        private LabelControl labelControlScalingTitle;
        private SeparatorControl separatorControlScaling;
        private LabelControl labelControlScalingVectors;
        private ToolTip toolTipScalingVectors;
        private Panel panelScalingThreadsInformation;
        private Panel panelScalingVectors;
        private Panel panelScalingVectorsInformation;

        public xUCSettingsSystem()
        {
            this.InitializeComponent();
        }

        // Methods
        public void SheetInitialize()
        {
            // Set before any Checked assignment below; otherwise setting checkEditEventLogEnable
            // would run its handler and could clear the log.
            this.m_nDoBlockEvents = true;

            LabelControlx.FontBold(this.labelControlEventLogTitle);
            LabelControlx.FontBold(this.labelControlRendererTitle);
            LabelControlx.FontBold(this.labelControlScalingTitle);

            this.checkEditEventLogEnable.Checked = DataLog.IsEventLogEnabled;
            this.checkEditEventLogBackup.Checked = DataLog.BackupDeletedLogs;

            ComboBoxEditx.DisableTextEditor(this.comboBoxEditEventLogLevel);
            this.comboBoxEditEventLogLevel.Properties.Items.AddRange(DataLog.LoggingLevelList);
            // The selected index is the enum value cast to int, so LoggingLevelList must list
            // items in the same order as ELoggingLevel. The same rule holds for the mesh buffer
            // and vertical sync lists below.
            this.comboBoxEditEventLogLevel.SelectedIndex = (Int32)DataLog.LoggingLevel;

            ComboBoxEditx.DisableTextEditor(this.comboBoxEditRendererMeshBufferMode);
            this.comboBoxEditRendererMeshBufferMode.Properties.Items.AddRange(Systemx.MeshBufferModesList);
            this.comboBoxEditRendererMeshBufferMode.SelectedIndex = (Int32)Systemx.MeshBufferMode;

            ComboBoxEditx.DisableTextEditor(this.comboBoxEditRendererVerticalSync);
            this.comboBoxEditRendererVerticalSync.Properties.Items.AddRange(Systemx.VerticalSyncModesList);
            this.comboBoxEditRendererVerticalSync.SelectedIndex = (Int32)Systemx.VerticalSync;

            ComboBoxEditx.DisableTextEditor(this.comboBoxEditScalingThreads);
            this.comboBoxEditScalingThreads.Properties.Items.AddRange(Scaling.GetThreadStringList());
            // The thread count is used directly as the index. For example, ThreadCount 4 selects
            // the fifth entry of GetThreadStringList, so the list must start at a count of zero.
            this.comboBoxEditScalingThreads.SelectedIndex = Systemx.ThreadCount;

            Panelx.BackgroundImage(this.panelScalingThreadsInformation, global::QUAMERA.HMES.Properties.Resources.imgInformationComment);
            Panelx.BackgroundImage(this.panelScalingVectorsInformation, global::QUAMERA.HMES.Properties.Resources.imgInformationComment);

            // Shows a deny or accept icon for whether vectoring is used; the panel shows only this
            // icon, not a control the user can change.
            if (Systemx.DoUseVectoring == false)
            {
                Panelx.BackgroundImage(this.panelScalingVectors, global::QUAMERA.HMES.Properties.Resources.imgActionDeny);
            }
            else
            {
                Panelx.BackgroundImage(this.panelScalingVectors, global::QUAMERA.HMES.Properties.Resources.imgActionAccept);
            }

            // Keeps the balloon open for 10000 ms, which is 10 seconds, long enough to read the
            // CPU name and thread lines.
            this.toolTipScalingThreads.AutoPopDelay = 10000;
            this.toolTipScalingThreads.IsBalloon = true;
            this.toolTipScalingThreads.SetToolTip(this.panelScalingThreadsInformation, Stringx.JoinWithReturnNewLine(CPU.CPU0Name, CPU.CPUThreads));

            this.toolTipScalingVectors.AutoPopDelay = 10000;
            this.toolTipScalingVectors.IsBalloon = true;
            this.toolTipScalingVectors.SetToolTip(this.panelScalingVectorsInformation, Scaling.GetSSEAVXString());

            // Cleared only after every control is filled, so changes the user makes from here on
            // reach the handler.
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Converts each index back into its enum or count, the reverse of the mapping in
        /// SheetInitialize. The enable flag is written again even though its handler may already
        /// have set it.
        /// </summary>
        public void SheetSettingsSave()
        {
            DataLog.IsEventLogEnabled = this.checkEditEventLogEnable.Checked;
            DataLog.BackupDeletedLogs = this.checkEditEventLogBackup.Checked;
            DataLog.LoggingLevel = (DataLog.ELoggingLevel)this.comboBoxEditEventLogLevel.SelectedIndex;

            Systemx.MeshBufferMode = (Systemx.EMeshBufferMode)this.comboBoxEditRendererMeshBufferMode.SelectedIndex;
            Systemx.VerticalSync = (Systemx.EVerticalSyncMode)this.comboBoxEditRendererVerticalSync.SelectedIndex;

            Systemx.ThreadCount = this.comboBoxEditScalingThreads.SelectedIndex;
        }

        // Event Handling
        private void checkEditEventLogEnable_CheckedChanged(Object sender, EventArgs e)
        {
            // Skips the changes that SheetInitialize makes programmatically.
            if (this.m_nDoBlockEvents == true)
            {
                return;
            }

            // Turning the log off only clears the flag. Turning it on also calls DataLog.Clear
            // right away, before any save, and not only when the dialog is confirmed.
            if (this.checkEditEventLogEnable.Checked == false)
            {
                DataLog.IsEventLogEnabled = false;
            }
            else
            {
                DataLog.IsEventLogEnabled = true;
                DataLog.Clear();
            }
        }

        private void simpleButtonEventLogView_Click(Object sender, EventArgs e)
        {
            // Shown modally; the using block disposes the viewer form after ShowDialog returns.
            using (xformEventLogViewer formEventLogViewer = new EventLog.xformEventLogViewer())
            {
                formEventLogViewer.ShowDialog();
            }
        }



        // Context-Help
        private void checkEditEventLogEnable_HelpRequested(Object sender, HelpEventArgs hlpevent)
        {
            // Each context-help handler shows its resource text as a popup at the mouse cursor and
            // not at the control's position.
            Help.ShowPopup(this.checkEditEventLogEnable, global::QUAMERA.HMES.Properties.Resources.zUCSettingsSystem_ContextHelp_LogFile_Enable, Cursor.Position);
        }

        private void checkEditEventLogBackup_HelpRequested(Object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.checkEditEventLogBackup, global::QUAMERA.HMES.Properties.Resources.zUCSettingsSystem_ContextHelp_LogFile_Backup, Cursor.Position);
        }

        private void comboBoxEditEventLogLevel_HelpRequested(Object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.comboBoxEditEventLogLevel, global::QUAMERA.HMES.Properties.Resources.zUCSettingsSystem_ContextHelp_LogFile_LogLevel, Cursor.Position);
        }

        private void simpleButtonEventLogView_HelpRequested(Object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonEventLogView, global::QUAMERA.HMES.Properties.Resources.zUCSettingsSystem_ContextHelp_LogFile_ViewLog, Cursor.Position);
        }

        private void comboBoxEditRendererMeshBufferMode_HelpRequested(Object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.comboBoxEditRendererMeshBufferMode, global::QUAMERA.HMES.Properties.Resources.zUCSettingsSystem_ContextHelp_Render_MeshBufferMode, Cursor.Position);
        }

        private void comboBoxEditRendererVerticalSync_HelpRequested(Object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.comboBoxEditRendererVerticalSync, global::QUAMERA.HMES.Properties.Resources.zUCSettingsSystem_ContextHelp_Render_VerticalSyncMode, Cursor.Position);
        }

        private void comboBoxEditScalingThreads_HelpRequested(Object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.comboBoxEditScalingThreads, global::QUAMERA.HMES.Properties.Resources.zUCSettingsSystem_ContextHelp_ThreadsMode, Cursor.Position);
        }



        /// <summary>
        /// Disposes the designer container only on explicit disposal; the child controls are
        /// released by base.Dispose.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing == true && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout of three titled sections, each a bold label and a separator. Only
        /// checkEditEventLogEnable has a CheckedChanged handler wired, so the other editors take
        /// effect only through SheetSettingsSave. The BeginInit and EndInit calls and the
        /// SuspendLayout and ResumeLayout pair batch property setup and layout until all controls
        /// are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControlEventLogLevel = new DevExpress.XtraEditors.LabelControl();
            this.labelControlScalingThreads = new DevExpress.XtraEditors.LabelControl();
            this.labelControlRendererVerticalSync = new DevExpress.XtraEditors.LabelControl();
            this.labelControlRendererMeshBufferMode = new DevExpress.XtraEditors.LabelControl();
            this.toolTipScalingThreads = new System.Windows.Forms.ToolTip(this.components);
            this.simpleButtonEventLogView = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditEventLogEnable = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditEventLogBackup = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditEventLogLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditRendererMeshBufferMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditRendererVerticalSync = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditScalingThreads = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlEventLogTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlEventLog = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlRendererTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlRenderer = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlScalingTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlScaling = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlScalingVectors = new DevExpress.XtraEditors.LabelControl();
            this.toolTipScalingVectors = new System.Windows.Forms.ToolTip(this.components);
            this.panelScalingThreadsInformation = new System.Windows.Forms.Panel();
            this.panelScalingVectors = new System.Windows.Forms.Panel();
            this.panelScalingVectorsInformation = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEventLogEnable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEventLogBackup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEventLogLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRendererMeshBufferMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRendererVerticalSync.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditScalingThreads.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlEventLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlRenderer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlScaling)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlEventLogLevel
            // 
            this.labelControlEventLogLevel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlEventLogLevel.Location = new System.Drawing.Point(12, 88);
            this.labelControlEventLogLevel.Name = "labelControlEventLogLevel";
            this.labelControlEventLogLevel.Size = new System.Drawing.Size(100, 15);
            this.labelControlEventLogLevel.TabIndex = 4;
            this.labelControlEventLogLevel.Text = "Logging level:";
            // 
            // labelControlScalingThreads
            // 
            this.labelControlScalingThreads.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScalingThreads.Location = new System.Drawing.Point(12, 232);
            this.labelControlScalingThreads.Name = "labelControlScalingThreads";
            this.labelControlScalingThreads.Size = new System.Drawing.Size(100, 15);
            this.labelControlScalingThreads.TabIndex = 15;
            this.labelControlScalingThreads.Text = "Threads:";
            // 
            // labelControlRendererVerticalSync
            // 
            this.labelControlRendererVerticalSync.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRendererVerticalSync.Location = new System.Drawing.Point(12, 173);
            this.labelControlRendererVerticalSync.Name = "labelControlRendererVerticalSync";
            this.labelControlRendererVerticalSync.Size = new System.Drawing.Size(100, 15);
            this.labelControlRendererVerticalSync.TabIndex = 11;
            this.labelControlRendererVerticalSync.Text = "Vertical sync:";
            // 
            // labelControlRendererMeshBufferMode
            // 
            this.labelControlRendererMeshBufferMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRendererMeshBufferMode.Location = new System.Drawing.Point(12, 147);
            this.labelControlRendererMeshBufferMode.Name = "labelControlRendererMeshBufferMode";
            this.labelControlRendererMeshBufferMode.Size = new System.Drawing.Size(100, 15);
            this.labelControlRendererMeshBufferMode.TabIndex = 9;
            this.labelControlRendererMeshBufferMode.Text = "Mesh buffer mode:";
            // 
            // simpleButtonEventLogView
            // 
            this.simpleButtonEventLogView.Location = new System.Drawing.Point(336, 36);
            this.simpleButtonEventLogView.Name = "simpleButtonEventLogView";
            this.simpleButtonEventLogView.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonEventLogView.TabIndex = 6;
            this.simpleButtonEventLogView.Text = "View log";
            this.simpleButtonEventLogView.Click += new System.EventHandler(this.simpleButtonEventLogView_Click);
            this.simpleButtonEventLogView.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonEventLogView_HelpRequested);
            // 
            // checkEditEventLogEnable
            // 
            this.checkEditEventLogEnable.Location = new System.Drawing.Point(12, 36);
            this.checkEditEventLogEnable.Name = "checkEditEventLogEnable";
            this.checkEditEventLogEnable.Properties.Caption = "Enable event log";
            this.checkEditEventLogEnable.Size = new System.Drawing.Size(200, 20);
            this.checkEditEventLogEnable.TabIndex = 2;
            this.checkEditEventLogEnable.CheckedChanged += new System.EventHandler(this.checkEditEventLogEnable_CheckedChanged);
            this.checkEditEventLogEnable.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditEventLogEnable_HelpRequested);
            // 
            // checkEditEventLogBackup
            // 
            this.checkEditEventLogBackup.Location = new System.Drawing.Point(12, 61);
            this.checkEditEventLogBackup.Name = "checkEditEventLogBackup";
            this.checkEditEventLogBackup.Properties.Caption = "Backup deleted logs";
            this.checkEditEventLogBackup.Size = new System.Drawing.Size(200, 20);
            this.checkEditEventLogBackup.TabIndex = 3;
            this.checkEditEventLogBackup.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditEventLogBackup_HelpRequested);
            // 
            // comboBoxEditEventLogLevel
            // 
            this.comboBoxEditEventLogLevel.Location = new System.Drawing.Point(120, 86);
            this.comboBoxEditEventLogLevel.Name = "comboBoxEditEventLogLevel";
            this.comboBoxEditEventLogLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditEventLogLevel.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditEventLogLevel.TabIndex = 5;
            this.comboBoxEditEventLogLevel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditEventLogLevel_HelpRequested);
            // 
            // comboBoxEditRendererMeshBufferMode
            // 
            this.comboBoxEditRendererMeshBufferMode.Location = new System.Drawing.Point(120, 145);
            this.comboBoxEditRendererMeshBufferMode.Name = "comboBoxEditRendererMeshBufferMode";
            this.comboBoxEditRendererMeshBufferMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditRendererMeshBufferMode.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditRendererMeshBufferMode.TabIndex = 10;
            this.comboBoxEditRendererMeshBufferMode.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditRendererMeshBufferMode_HelpRequested);
            // 
            // comboBoxEditRendererVerticalSync
            // 
            this.comboBoxEditRendererVerticalSync.Location = new System.Drawing.Point(120, 171);
            this.comboBoxEditRendererVerticalSync.Name = "comboBoxEditRendererVerticalSync";
            this.comboBoxEditRendererVerticalSync.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditRendererVerticalSync.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditRendererVerticalSync.TabIndex = 12;
            this.comboBoxEditRendererVerticalSync.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditRendererVerticalSync_HelpRequested);
            // 
            // comboBoxEditScalingThreads
            // 
            this.comboBoxEditScalingThreads.Location = new System.Drawing.Point(120, 230);
            this.comboBoxEditScalingThreads.Name = "comboBoxEditScalingThreads";
            this.comboBoxEditScalingThreads.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditScalingThreads.Size = new System.Drawing.Size(89, 20);
            this.comboBoxEditScalingThreads.TabIndex = 16;
            this.comboBoxEditScalingThreads.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditScalingThreads_HelpRequested);
            // 
            // labelControlEventLogTitle
            // 
            this.labelControlEventLogTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlEventLogTitle.Location = new System.Drawing.Point(12, 12);
            this.labelControlEventLogTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlEventLogTitle.Name = "labelControlEventLogTitle";
            this.labelControlEventLogTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlEventLogTitle.TabIndex = 0;
            this.labelControlEventLogTitle.Text = "Event Log";
            // 
            // separatorControlEventLog
            // 
            this.separatorControlEventLog.Location = new System.Drawing.Point(90, 12);
            this.separatorControlEventLog.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlEventLog.Name = "separatorControlEventLog";
            this.separatorControlEventLog.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlEventLog.Size = new System.Drawing.Size(330, 15);
            this.separatorControlEventLog.TabIndex = 1;
            // 
            // labelControlRendererTitle
            // 
            this.labelControlRendererTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRendererTitle.Location = new System.Drawing.Point(12, 121);
            this.labelControlRendererTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlRendererTitle.Name = "labelControlRendererTitle";
            this.labelControlRendererTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlRendererTitle.TabIndex = 7;
            this.labelControlRendererTitle.Text = "Renderer";
            // 
            // separatorControlRenderer
            // 
            this.separatorControlRenderer.Location = new System.Drawing.Point(90, 121);
            this.separatorControlRenderer.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlRenderer.Name = "separatorControlRenderer";
            this.separatorControlRenderer.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlRenderer.Size = new System.Drawing.Size(330, 15);
            this.separatorControlRenderer.TabIndex = 8;
            // 
            // labelControlScalingTitle
            // 
            this.labelControlScalingTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScalingTitle.Location = new System.Drawing.Point(12, 206);
            this.labelControlScalingTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlScalingTitle.Name = "labelControlScalingTitle";
            this.labelControlScalingTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlScalingTitle.TabIndex = 13;
            this.labelControlScalingTitle.Text = "Scaling";
            // 
            // separatorControlScaling
            // 
            this.separatorControlScaling.Location = new System.Drawing.Point(90, 206);
            this.separatorControlScaling.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlScaling.Name = "separatorControlScaling";
            this.separatorControlScaling.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlScaling.Size = new System.Drawing.Size(330, 15);
            this.separatorControlScaling.TabIndex = 14;
            // 
            // labelControlScalingVectors
            // 
            this.labelControlScalingVectors.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScalingVectors.Location = new System.Drawing.Point(12, 258);
            this.labelControlScalingVectors.Name = "labelControlScalingVectors";
            this.labelControlScalingVectors.Size = new System.Drawing.Size(100, 15);
            this.labelControlScalingVectors.TabIndex = 18;
            this.labelControlScalingVectors.Text = "Vectors available:";
            // 
            // panelScalingThreadsInformation
            // 
            this.panelScalingThreadsInformation.Location = new System.Drawing.Point(215, 232);
            this.panelScalingThreadsInformation.Name = "panelScalingThreadsInformation";
            this.panelScalingThreadsInformation.Size = new System.Drawing.Size(16, 16);
            this.panelScalingThreadsInformation.TabIndex = 17;
            // 
            // panelScalingVectors
            // 
            this.panelScalingVectors.Location = new System.Drawing.Point(120, 258);
            this.panelScalingVectors.Name = "panelScalingVectors";
            this.panelScalingVectors.Size = new System.Drawing.Size(16, 16);
            this.panelScalingVectors.TabIndex = 19;
            // 
            // panelScalingVectorsInformation
            // 
            this.panelScalingVectorsInformation.Location = new System.Drawing.Point(142, 258);
            this.panelScalingVectorsInformation.Name = "panelScalingVectorsInformation";
            this.panelScalingVectorsInformation.Size = new System.Drawing.Size(16, 16);
            this.panelScalingVectorsInformation.TabIndex = 20;
            // 
            // xUCSettingsSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelScalingVectorsInformation);
            this.Controls.Add(this.panelScalingVectors);
            this.Controls.Add(this.panelScalingThreadsInformation);
            this.Controls.Add(this.labelControlScalingVectors);
            this.Controls.Add(this.labelControlScalingTitle);
            this.Controls.Add(this.separatorControlScaling);
            this.Controls.Add(this.labelControlRendererTitle);
            this.Controls.Add(this.separatorControlRenderer);
            this.Controls.Add(this.labelControlEventLogTitle);
            this.Controls.Add(this.separatorControlEventLog);
            this.Controls.Add(this.comboBoxEditScalingThreads);
            this.Controls.Add(this.comboBoxEditRendererVerticalSync);
            this.Controls.Add(this.comboBoxEditRendererMeshBufferMode);
            this.Controls.Add(this.comboBoxEditEventLogLevel);
            this.Controls.Add(this.checkEditEventLogBackup);
            this.Controls.Add(this.checkEditEventLogEnable);
            this.Controls.Add(this.simpleButtonEventLogView);
            this.Controls.Add(this.labelControlEventLogLevel);
            this.Controls.Add(this.labelControlScalingThreads);
            this.Controls.Add(this.labelControlRendererVerticalSync);
            this.Controls.Add(this.labelControlRendererMeshBufferMode);
            this.Name = "xUCSettingsSystem";
            this.Size = new System.Drawing.Size(440, 510);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEventLogEnable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEventLogBackup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEventLogLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRendererMeshBufferMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRendererVerticalSync.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditScalingThreads.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlEventLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlRenderer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlScaling)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
