/*
 * A settings page, built on a DevExpress user control, for the backup, save, startup and undo
 * options. SheetInitialize copies the stored values from Settings.General and Settings.Undo into
 * the editors, and SheetSettingsSave copies the editor state back. The constructor only builds the
 * controls, so SheetInitialize must run before the page is shown. Otherwise the editors keep their
 * designer defaults, and a later save would write those defaults. The undo folder button opens a
 * folder browser. Each editor's HelpRequested handler shows a popup help text at the mouse
 * pointer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace QUAMERA.HMES.Settings
{
    /// <summary>
    /// Neither SheetInitialize nor SheetSettingsSave is called from inside this class, so the code
    /// that hosts the page decides when values are loaded and committed.
    /// </summary>
    internal class xUCSettingsGeneral : XtraUserControl
    {
        #region Form controls
        // BEGIN of CAUTION! Keep these Controls field names and their definitions always alphabetically sorted by name!

        private DevExpress.XtraEditors.ButtonEdit buttonEditAutoBackupFolder;
        private DevExpress.XtraEditors.ButtonEdit buttonEditUndoFolder;
        private DevExpress.XtraEditors.CheckEdit checkEditAutoBackupEnable;
        private DevExpress.XtraEditors.CheckEdit checkEditAutoUpdateCheck;
        private DevExpress.XtraEditors.CheckEdit checkEditCreateBackupOnSave;
        private DevExpress.XtraEditors.CheckEdit checkEditShowWelcome;
        private DevExpress.XtraEditors.CheckEdit checkEditUndoDisable;
        private DevExpress.XtraEditors.CheckEdit checkEditUseRecycleBin;
        private DevExpress.XtraEditors.LabelControl labelControlAutoBackupFileCount;
        private DevExpress.XtraEditors.LabelControl labelControlAutoBackupFolder;
        private DevExpress.XtraEditors.LabelControl labelControlAutoBackupInterval;
        private DevExpress.XtraEditors.LabelControl labelControlAutoBackupIntervalMinutes;
        private DevExpress.XtraEditors.LabelControl labelControlAutoBackupTitle;
        private DevExpress.XtraEditors.LabelControl labelControlSaveTitle;
        private DevExpress.XtraEditors.LabelControl labelControlStartupTitle;
        private DevExpress.XtraEditors.LabelControl labelControlUndoFolder;
        private DevExpress.XtraEditors.LabelControl labelControlUndoTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlAutoBackup;
        private DevExpress.XtraEditors.SeparatorControl separatorControlSave;
        private DevExpress.XtraEditors.SeparatorControl separatorControlStartup;
        private DevExpress.XtraEditors.SeparatorControl separatorControlUndo;
        private DevExpress.XtraEditors.SpinEdit spinEditAutoBackupFileCount;
        private DevExpress.XtraEditors.SpinEdit spinEditAutoBackupInterval;

        // END of CAUTION! Keep these Controls field names and their definitions always alphabetically sorted by name!
        #endregion

        private IContainer components = null;

        /// <summary>
        /// After this call both spin editors hold an EditValue of 0 and the text fields are empty,
        /// until SheetInitialize fills them.
        /// </summary>
        public xUCSettingsGeneral()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For each spin editor, the firing mode, numeric mask and range are set before Value is
        /// assigned, so the stored number lands in an editor that is already configured.
        /// </summary>
        public void SheetInitialize()
        {
            // The section titles are made bold here at run time, not in InitializeComponent.
            DevExpressx.LabelControlx.FontBold(labelControlAutoBackupTitle);
            DevExpressx.LabelControlx.FontBold(labelControlSaveTitle);
            DevExpressx.LabelControlx.FontBold(labelControlStartupTitle);
            DevExpressx.LabelControlx.FontBold(labelControlUndoTitle);

            checkEditAutoBackupEnable.Checked = Settings.General.AutoBackupEnable;
            DevExpressx.SpinEditx.FiringModeDefault(spinEditAutoBackupInterval);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditAutoBackupInterval);
            // The interval is limited to 1 through 60, which matches the "minutes" label placed
            // beside the editor.
            DevExpressx.SpinEditx.MinimumMaximum(spinEditAutoBackupInterval, 1M, 60);
            spinEditAutoBackupInterval.Value = Settings.General.AutoBackupInterval;
            DevExpressx.SpinEditx.FiringModeDefault(spinEditAutoBackupFileCount);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditAutoBackupFileCount);
            // The number of kept backup files is limited to 1 through 10.
            DevExpressx.SpinEditx.MinimumMaximum(spinEditAutoBackupFileCount, 1M, 10);
            spinEditAutoBackupFileCount.Value = Settings.General.AutoBackupFileCount;
            DevExpressx.ButtonEditx.ButtonToolTip(buttonEditAutoBackupFolder, 0, Properties.Resources.z_BrowseFolder);
            // The text length is capped at the path maximum, so a folder path longer than the
            // system allows cannot be typed.
            DevExpressx.ButtonEditx.SetMaxLengthToPathMaximum(buttonEditAutoBackupFolder);
            buttonEditAutoBackupFolder.Text = Settings.General.AutoBackupFolder;
            // All four auto-backup editors are filled and then disabled. They show the stored
            // values, but the user cannot change them, and their browse button does nothing.
            checkEditAutoBackupEnable.Enabled = false;
            spinEditAutoBackupInterval.Enabled = false;
            spinEditAutoBackupFileCount.Enabled = false;
            buttonEditAutoBackupFolder.Enabled = false;

            checkEditCreateBackupOnSave.Checked = Settings.General.CreateBackupOnSave;
            checkEditUseRecycleBin.Checked = Settings.General.UseRecycleBinOnOverwrite;

            checkEditShowWelcome.Checked = Settings.General.ShowWelcomeOnStartup;
            checkEditAutoUpdateCheck.Checked = Settings.General.AutoUpdateCheck;

            // The undo options come from Settings.Undo rather than Settings.General, and
            // SheetSettingsSave writes them back to the same place.
            checkEditUndoDisable.Checked = Settings.Undo.UndoDisable;
            DevExpressx.ButtonEditx.ButtonToolTip(buttonEditUndoFolder, 0, Properties.Resources.z_BrowseFolder);
            DevExpressx.ButtonEditx.SetMaxLengthToPathMaximum(buttonEditUndoFolder);
            buttonEditUndoFolder.Text = Settings.Undo.UndoFolder;
        }

        /// <summary>
        /// The editor values are written straight into the settings without validation. Folder
        /// paths are stored exactly as they appear in the text boxes, including an empty string.
        /// </summary>
        public void SheetSettingsSave()
        {
            Settings.General.AutoBackupEnable = checkEditAutoBackupEnable.Checked;
            // The (int) cast drops any fraction of the decimal spin value, so 2.7 is saved as 2.
            Settings.General.AutoBackupInterval = (int)spinEditAutoBackupInterval.Value;
            Settings.General.AutoBackupFileCount = (int)spinEditAutoBackupFileCount.Value;
            Settings.General.AutoBackupFolder = buttonEditAutoBackupFolder.Text;

            Settings.General.CreateBackupOnSave = checkEditCreateBackupOnSave.Checked;
            Settings.General.UseRecycleBinOnOverwrite = checkEditUseRecycleBin.Checked;

            Settings.General.ShowWelcomeOnStartup = checkEditShowWelcome.Checked;
            Settings.General.AutoUpdateCheck = checkEditAutoUpdateCheck.Checked;

            Settings.Undo.UndoDisable = checkEditUndoDisable.Checked;

            Settings.Undo.UndoFolder = buttonEditUndoFolder.Text;
        }

        private void buttonEditAutoBackupFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        /// <summary>
        /// The dialog starts at the saved Settings.Undo.UndoFolder, not at the text currently in
        /// the box. Cancelling the dialog leaves the box unchanged.
        /// </summary>
        private void buttonEditUndoFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (XtraFolderBrowserDialog folderBrowserDialog = new XtraFolderBrowserDialog())
            {
                folderBrowserDialog.Description = Properties.Resources.zUCSettingsGeneral_UndoFolderBrowse;
                // Without the new-folder button, only an existing folder can be chosen.
                folderBrowserDialog.ShowNewFolderButton = false;
                folderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                folderBrowserDialog.SelectedPath = Settings.Undo.UndoFolder;

                // The chosen path only goes into the text box. It reaches Settings.Undo.UndoFolder
                // when SheetSettingsSave runs.
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    buttonEditUndoFolder.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Each HelpRequested handler below is wired in InitializeComponent, and WinForms raises
        /// the event when F1 is pressed on the control. The handler shows one resource text as a
        /// popup at the current cursor position, owned by that control.
        /// </summary>
        private void checkEditAutoBackupEnable_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditAutoBackupEnable, Properties.Resources.zUCSettingsGeneral_ContextHelp_AutoBackup, Cursor.Position);
        }

        private void spinEditAutoBackupInterval_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditAutoBackupInterval, Properties.Resources.zUCSettingsGeneral_ContextHelp_AutoBackupInterval, Cursor.Position);
        }

        private void spinEditAutoBackupFileCount_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditAutoBackupFileCount, Properties.Resources.zUCSettingsGeneral_ContextHelp_AutoBackupNumber, Cursor.Position);
        }

        private void buttonEditAutoBackupFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditAutoBackupFolder, Properties.Resources.zUCSettingsGeneral_ContextHelp_AutoBackupFolder, Cursor.Position);
        }

        private void checkEditCreateBackupOnSave_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditCreateBackupOnSave, Properties.Resources.zUCSettingsGeneral_ContextHelp_FileSaveCreateBackup, Cursor.Position);
        }

        private void checkEditUseRecycleBin_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditUseRecycleBin, Properties.Resources.zUCSettingsGeneral_ContextHelp_FileOverwriteToRecycleBin, Cursor.Position);
        }

        private void checkEditShowWelcome_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditShowWelcome, Properties.Resources.zUCSettingsGeneral_ContextHelp_StartupShowWelcome, Cursor.Position);
        }

        private void checkEditAutoUpdateCheck_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditAutoUpdateCheck, Properties.Resources.zUCSettingsGeneral_ContextHelp_StartupAutoUpdateCheck, Cursor.Position);
        }

        private void checkEditUndoDisable_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditUndoDisable, Properties.Resources.zUCSettingsGeneral_ContextHelp_UndoDisable, Cursor.Position);
        }

        private void buttonEditUndoFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditUndoFolder, Properties.Resources.zUCSettingsGeneral_ContextHelp_UndoFolder, Cursor.Position);
        }

        /// <summary>
        /// The components container is disposed only when disposing is true and the container is
        /// non-null. The base class disposes the child controls added to Controls.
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
        /// Every control is created first. Each editor's Properties is wrapped in
        /// BeginInit/EndInit, and the whole block sits inside SuspendLayout/ResumeLayout, so no
        /// editor reacts to property changes or layout until setup is complete. TabIndex runs from
        /// 0 to 22, top to bottom across the four sections, so keyboard order follows the visual
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            labelControlAutoBackupFolder = new LabelControl();
            labelControlAutoBackupFileCount = new LabelControl();
            labelControlAutoBackupIntervalMinutes = new LabelControl();
            labelControlAutoBackupInterval = new LabelControl();
            labelControlUndoFolder = new LabelControl();
            checkEditAutoBackupEnable = new CheckEdit();
            spinEditAutoBackupInterval = new SpinEdit();
            spinEditAutoBackupFileCount = new SpinEdit();
            checkEditCreateBackupOnSave = new CheckEdit();
            checkEditUseRecycleBin = new CheckEdit();
            checkEditShowWelcome = new CheckEdit();
            checkEditAutoUpdateCheck = new CheckEdit();
            checkEditUndoDisable = new CheckEdit();
            labelControlAutoBackupTitle = new LabelControl();
            separatorControlAutoBackup = new SeparatorControl();
            labelControlSaveTitle = new LabelControl();
            separatorControlSave = new SeparatorControl();
            labelControlStartupTitle = new LabelControl();
            separatorControlStartup = new SeparatorControl();
            labelControlUndoTitle = new LabelControl();
            separatorControlUndo = new SeparatorControl();
            buttonEditAutoBackupFolder = new ButtonEdit();
            buttonEditUndoFolder = new ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)checkEditAutoBackupEnable.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditAutoBackupInterval.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditAutoBackupFileCount.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditCreateBackupOnSave.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditUseRecycleBin.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditShowWelcome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAutoUpdateCheck.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditUndoDisable.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlAutoBackup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlSave).BeginInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlStartup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlUndo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditAutoBackupFolder.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditUndoFolder.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControlAutoBackupFolder
            // 
            labelControlAutoBackupFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlAutoBackupFolder.Location = new Point(12, 115);
            labelControlAutoBackupFolder.Margin = new Padding(9, 0, 3, 0);
            labelControlAutoBackupFolder.Name = "labelControlAutoBackupFolder";
            labelControlAutoBackupFolder.Size = new Size(100, 15);
            labelControlAutoBackupFolder.TabIndex = 8;
            labelControlAutoBackupFolder.Text = "Backup folder:";
            // 
            // labelControlAutoBackupFileCount
            // 
            labelControlAutoBackupFileCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlAutoBackupFileCount.Location = new Point(12, 89);
            labelControlAutoBackupFileCount.Name = "labelControlAutoBackupFileCount";
            labelControlAutoBackupFileCount.Size = new Size(100, 15);
            labelControlAutoBackupFileCount.TabIndex = 6;
            labelControlAutoBackupFileCount.Text = "Number of files:";
            // 
            // labelControlAutoBackupIntervalMinutes
            // 
            labelControlAutoBackupIntervalMinutes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlAutoBackupIntervalMinutes.Location = new Point(195, 63);
            labelControlAutoBackupIntervalMinutes.Name = "labelControlAutoBackupIntervalMinutes";
            labelControlAutoBackupIntervalMinutes.Size = new Size(79, 15);
            labelControlAutoBackupIntervalMinutes.TabIndex = 5;
            labelControlAutoBackupIntervalMinutes.Text = "minutes";
            // 
            // labelControlAutoBackupInterval
            // 
            labelControlAutoBackupInterval.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlAutoBackupInterval.Location = new Point(12, 63);
            labelControlAutoBackupInterval.Name = "labelControlAutoBackupInterval";
            labelControlAutoBackupInterval.Size = new Size(100, 15);
            labelControlAutoBackupInterval.TabIndex = 3;
            labelControlAutoBackupInterval.Text = "Backup interval:";
            // 
            // labelControlUndoFolder
            // 
            labelControlUndoFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlUndoFolder.Location = new Point(12, 374);
            labelControlUndoFolder.Margin = new Padding(9, 0, 3, 0);
            labelControlUndoFolder.Name = "labelControlUndoFolder";
            labelControlUndoFolder.Size = new Size(100, 15);
            labelControlUndoFolder.TabIndex = 21;
            labelControlUndoFolder.Text = "Undo folder:";
            // 
            // checkEditAutoBackupEnable
            // 
            checkEditAutoBackupEnable.Location = new Point(12, 36);
            checkEditAutoBackupEnable.Name = "checkEditAutoBackupEnable";
            checkEditAutoBackupEnable.Properties.Caption = "Enable Project auto-backup";
            checkEditAutoBackupEnable.Size = new Size(179, 20);
            checkEditAutoBackupEnable.TabIndex = 2;
            checkEditAutoBackupEnable.HelpRequested += checkEditAutoBackupEnable_HelpRequested;
            // 
            // spinEditAutoBackupInterval
            // 
            spinEditAutoBackupInterval.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditAutoBackupInterval.Location = new Point(120, 61);
            spinEditAutoBackupInterval.Name = "spinEditAutoBackupInterval";
            spinEditAutoBackupInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditAutoBackupInterval.Size = new Size(69, 20);
            spinEditAutoBackupInterval.TabIndex = 4;
            spinEditAutoBackupInterval.HelpRequested += spinEditAutoBackupInterval_HelpRequested;
            // 
            // spinEditAutoBackupFileCount
            // 
            spinEditAutoBackupFileCount.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditAutoBackupFileCount.Location = new Point(120, 87);
            spinEditAutoBackupFileCount.Name = "spinEditAutoBackupFileCount";
            spinEditAutoBackupFileCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditAutoBackupFileCount.Size = new Size(69, 20);
            spinEditAutoBackupFileCount.TabIndex = 7;
            spinEditAutoBackupFileCount.HelpRequested += spinEditAutoBackupFileCount_HelpRequested;
            // 
            // checkEditCreateBackupOnSave
            // 
            checkEditCreateBackupOnSave.Location = new Point(12, 175);
            checkEditCreateBackupOnSave.Name = "checkEditCreateBackupOnSave";
            checkEditCreateBackupOnSave.Properties.Caption = "Create backup on save";
            checkEditCreateBackupOnSave.Size = new Size(200, 20);
            checkEditCreateBackupOnSave.TabIndex = 12;
            checkEditCreateBackupOnSave.HelpRequested += checkEditCreateBackupOnSave_HelpRequested;
            // 
            // checkEditUseRecycleBin
            // 
            checkEditUseRecycleBin.Location = new Point(12, 200);
            checkEditUseRecycleBin.Name = "checkEditUseRecycleBin";
            checkEditUseRecycleBin.Properties.Caption = "Use Recycle Bin on overwrite";
            checkEditUseRecycleBin.Size = new Size(200, 20);
            checkEditUseRecycleBin.TabIndex = 13;
            checkEditUseRecycleBin.HelpRequested += checkEditUseRecycleBin_HelpRequested;
            // 
            // checkEditShowWelcome
            // 
            checkEditShowWelcome.Location = new Point(12, 261);
            checkEditShowWelcome.Name = "checkEditShowWelcome";
            checkEditShowWelcome.Properties.Caption = "Show Welcome dialog on startup";
            checkEditShowWelcome.Size = new Size(200, 20);
            checkEditShowWelcome.TabIndex = 16;
            checkEditShowWelcome.HelpRequested += checkEditShowWelcome_HelpRequested;
            // 
            // checkEditAutoUpdateCheck
            // 
            checkEditAutoUpdateCheck.Location = new Point(12, 286);
            checkEditAutoUpdateCheck.Name = "checkEditAutoUpdateCheck";
            checkEditAutoUpdateCheck.Properties.Caption = "Automatic check for updates";
            checkEditAutoUpdateCheck.Size = new Size(200, 20);
            checkEditAutoUpdateCheck.TabIndex = 17;
            checkEditAutoUpdateCheck.HelpRequested += checkEditAutoUpdateCheck_HelpRequested;
            // 
            // checkEditUndoDisable
            // 
            checkEditUndoDisable.Location = new Point(12, 347);
            checkEditUndoDisable.Name = "checkEditUndoDisable";
            checkEditUndoDisable.Properties.Caption = "Disable Undo and Redo";
            checkEditUndoDisable.Size = new Size(179, 20);
            checkEditUndoDisable.TabIndex = 20;
            checkEditUndoDisable.HelpRequested += checkEditUndoDisable_HelpRequested;
            // 
            // labelControlAutoBackupTitle
            // 
            labelControlAutoBackupTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlAutoBackupTitle.Location = new Point(12, 12);
            labelControlAutoBackupTitle.Margin = new Padding(12, 12, 3, 3);
            labelControlAutoBackupTitle.Name = "labelControlAutoBackupTitle";
            labelControlAutoBackupTitle.Size = new Size(70, 15);
            labelControlAutoBackupTitle.TabIndex = 0;
            labelControlAutoBackupTitle.Text = "Backup";
            // 
            // separatorControlAutoBackup
            // 
            separatorControlAutoBackup.Location = new Point(90, 12);
            separatorControlAutoBackup.Margin = new Padding(3, 12, 3, 6);
            separatorControlAutoBackup.Name = "separatorControlAutoBackup";
            separatorControlAutoBackup.Padding = new Padding(0);
            separatorControlAutoBackup.Size = new Size(330, 15);
            separatorControlAutoBackup.TabIndex = 1;
            // 
            // labelControlSaveTitle
            // 
            labelControlSaveTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlSaveTitle.Location = new Point(12, 151);
            labelControlSaveTitle.Margin = new Padding(12, 12, 3, 3);
            labelControlSaveTitle.Name = "labelControlSaveTitle";
            labelControlSaveTitle.Size = new Size(52, 15);
            labelControlSaveTitle.TabIndex = 10;
            labelControlSaveTitle.Text = "Save";
            // 
            // separatorControlSave
            // 
            separatorControlSave.Location = new Point(90, 151);
            separatorControlSave.Margin = new Padding(3, 15, 3, 6);
            separatorControlSave.Name = "separatorControlSave";
            separatorControlSave.Padding = new Padding(0);
            separatorControlSave.Size = new Size(330, 15);
            separatorControlSave.TabIndex = 11;
            // 
            // labelControlStartupTitle
            // 
            labelControlStartupTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlStartupTitle.Location = new Point(12, 237);
            labelControlStartupTitle.Margin = new Padding(12, 12, 3, 3);
            labelControlStartupTitle.Name = "labelControlStartupTitle";
            labelControlStartupTitle.Size = new Size(70, 15);
            labelControlStartupTitle.TabIndex = 14;
            labelControlStartupTitle.Text = "Startup";
            // 
            // separatorControlStartup
            // 
            separatorControlStartup.Location = new Point(90, 237);
            separatorControlStartup.Margin = new Padding(3, 15, 3, 6);
            separatorControlStartup.Name = "separatorControlStartup";
            separatorControlStartup.Padding = new Padding(0);
            separatorControlStartup.Size = new Size(330, 15);
            separatorControlStartup.TabIndex = 15;
            // 
            // labelControlUndoTitle
            // 
            labelControlUndoTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlUndoTitle.Location = new Point(12, 323);
            labelControlUndoTitle.Margin = new Padding(12, 12, 3, 3);
            labelControlUndoTitle.Name = "labelControlUndoTitle";
            labelControlUndoTitle.Size = new Size(70, 15);
            labelControlUndoTitle.TabIndex = 18;
            labelControlUndoTitle.Text = "Undo";
            // 
            // separatorControlUndo
            // 
            separatorControlUndo.Location = new Point(90, 323);
            separatorControlUndo.Margin = new Padding(3, 15, 3, 6);
            separatorControlUndo.Name = "separatorControlUndo";
            separatorControlUndo.Padding = new Padding(0);
            separatorControlUndo.Size = new Size(330, 15);
            separatorControlUndo.TabIndex = 19;
            // 
            // buttonEditAutoBackupFolder
            // 
            buttonEditAutoBackupFolder.Location = new Point(120, 113);
            buttonEditAutoBackupFolder.Name = "buttonEditAutoBackupFolder";
            buttonEditAutoBackupFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditAutoBackupFolder.Size = new Size(290, 20);
            buttonEditAutoBackupFolder.TabIndex = 9;
            buttonEditAutoBackupFolder.ButtonClick += buttonEditAutoBackupFolder_ButtonClick;
            buttonEditAutoBackupFolder.HelpRequested += buttonEditAutoBackupFolder_HelpRequested;
            // 
            // buttonEditUndoFolder
            // 
            buttonEditUndoFolder.Location = new Point(120, 372);
            buttonEditUndoFolder.Name = "buttonEditUndoFolder";
            buttonEditUndoFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditUndoFolder.Size = new Size(290, 20);
            buttonEditUndoFolder.TabIndex = 22;
            buttonEditUndoFolder.ButtonClick += buttonEditUndoFolder_ButtonClick;
            buttonEditUndoFolder.HelpRequested += buttonEditUndoFolder_HelpRequested;
            // 
            // xUCSettingsGeneral
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(buttonEditUndoFolder);
            Controls.Add(buttonEditAutoBackupFolder);
            Controls.Add(labelControlUndoTitle);
            Controls.Add(separatorControlUndo);
            Controls.Add(labelControlStartupTitle);
            Controls.Add(separatorControlStartup);
            Controls.Add(labelControlSaveTitle);
            Controls.Add(separatorControlSave);
            Controls.Add(labelControlAutoBackupTitle);
            Controls.Add(separatorControlAutoBackup);
            Controls.Add(checkEditUndoDisable);
            Controls.Add(checkEditAutoUpdateCheck);
            Controls.Add(checkEditShowWelcome);
            Controls.Add(checkEditUseRecycleBin);
            Controls.Add(checkEditCreateBackupOnSave);
            Controls.Add(spinEditAutoBackupFileCount);
            Controls.Add(spinEditAutoBackupInterval);
            Controls.Add(checkEditAutoBackupEnable);
            Controls.Add(labelControlAutoBackupFolder);
            Controls.Add(labelControlAutoBackupFileCount);
            Controls.Add(labelControlAutoBackupIntervalMinutes);
            Controls.Add(labelControlAutoBackupInterval);
            Controls.Add(labelControlUndoFolder);
            Name = "xUCSettingsGeneral";
            Size = new Size(440, 510);
            ((System.ComponentModel.ISupportInitialize)checkEditAutoBackupEnable.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditAutoBackupInterval.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditAutoBackupFileCount.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditCreateBackupOnSave.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditUseRecycleBin.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditShowWelcome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditAutoUpdateCheck.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditUndoDisable.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlAutoBackup).EndInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlSave).EndInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlStartup).EndInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlUndo).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditAutoBackupFolder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditUndoFolder.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
