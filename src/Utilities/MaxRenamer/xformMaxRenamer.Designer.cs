namespace QUAMERA.HMES.Utilities.MaxRenamer
{
	partial class xformMaxRenamer
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			this.buttonEditFolder = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControlFolder = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonRename = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlFilesFound = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFilesRenamed = new DevExpress.XtraEditors.LabelControl();
			this.labelControlDigitCount = new DevExpress.XtraEditors.LabelControl();
			this.spinEditDigitCount = new DevExpress.XtraEditors.SpinEdit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditFolder.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDigitCount.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonClose
			// 
			this.simpleButtonClose.Location = new System.Drawing.Point(537, 10);
			this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
			this.simpleButtonClose.Name = "simpleButtonClose";
			this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonClose.TabIndex = 0;
			this.simpleButtonClose.Text = "Close";
			this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
			// 
			// buttonEditFolder
			// 
			this.buttonEditFolder.Location = new System.Drawing.Point(104, 12);
			this.buttonEditFolder.Name = "buttonEditFolder";
			this.buttonEditFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditFolder.Size = new System.Drawing.Size(400, 20);
			this.buttonEditFolder.TabIndex = 2;
			this.buttonEditFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFolder_ButtonClick);
			// 
			// labelControlFolder
			// 
			this.labelControlFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlFolder.Location = new System.Drawing.Point(18, 14);
			this.labelControlFolder.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.labelControlFolder.Name = "labelControlFolder";
			this.labelControlFolder.Size = new System.Drawing.Size(80, 15);
			this.labelControlFolder.TabIndex = 1;
			this.labelControlFolder.Text = "Folder:";
			// 
			// simpleButtonRename
			// 
			this.simpleButtonRename.Location = new System.Drawing.Point(104, 64);
			this.simpleButtonRename.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
			this.simpleButtonRename.Name = "simpleButtonRename";
			this.simpleButtonRename.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonRename.TabIndex = 5;
			this.simpleButtonRename.Text = "Rename";
			this.simpleButtonRename.Click += new System.EventHandler(this.simpleButtonRename_Click);
			// 
			// labelControlFilesFound
			// 
			this.labelControlFilesFound.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlFilesFound.Location = new System.Drawing.Point(104, 93);
			this.labelControlFilesFound.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.labelControlFilesFound.Name = "labelControlFilesFound";
			this.labelControlFilesFound.Size = new System.Drawing.Size(200, 20);
			this.labelControlFilesFound.TabIndex = 6;
			this.labelControlFilesFound.Text = "0 files found";
			// 
			// labelControlFilesRenamed
			// 
			this.labelControlFilesRenamed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlFilesRenamed.Location = new System.Drawing.Point(104, 119);
			this.labelControlFilesRenamed.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.labelControlFilesRenamed.Name = "labelControlFilesRenamed";
			this.labelControlFilesRenamed.Size = new System.Drawing.Size(200, 20);
			this.labelControlFilesRenamed.TabIndex = 7;
			this.labelControlFilesRenamed.Text = "0 files renamed";
			// 
			// labelControlDigitCount
			// 
			this.labelControlDigitCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlDigitCount.Location = new System.Drawing.Point(18, 40);
			this.labelControlDigitCount.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.labelControlDigitCount.Name = "labelControlDigitCount";
			this.labelControlDigitCount.Size = new System.Drawing.Size(80, 15);
			this.labelControlDigitCount.TabIndex = 3;
			this.labelControlDigitCount.Text = "Digit count:";
			// 
			// spinEditDigitCount
			// 
			this.spinEditDigitCount.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinEditDigitCount.Location = new System.Drawing.Point(104, 38);
			this.spinEditDigitCount.Name = "spinEditDigitCount";
			this.spinEditDigitCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditDigitCount.Size = new System.Drawing.Size(100, 20);
			this.spinEditDigitCount.TabIndex = 4;
			this.spinEditDigitCount.ValueChanged += new System.EventHandler(this.spinEditDigitCount_ValueChanged);
			// 
			// xformMaxRenamer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(628, 168);
			this.Controls.Add(this.spinEditDigitCount);
			this.Controls.Add(this.labelControlDigitCount);
			this.Controls.Add(this.labelControlFilesRenamed);
			this.Controls.Add(this.labelControlFilesFound);
			this.Controls.Add(this.simpleButtonRename);
			this.Controls.Add(this.simpleButtonClose);
			this.Controls.Add(this.buttonEditFolder);
			this.Controls.Add(this.labelControlFolder);
			this.Name = "xformMaxRenamer";
			this.Text = "Autodesk Max Batch Optimizer Renamer";
			this.Shown += new System.EventHandler(this.xformMaxRenamer_Shown);
			((System.ComponentModel.ISupportInitialize)(this.buttonEditFolder.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDigitCount.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		private DevExpress.XtraEditors.ButtonEdit buttonEditFolder;
		private DevExpress.XtraEditors.LabelControl labelControlFolder;
		private DevExpress.XtraEditors.SimpleButton simpleButtonRename;
		private DevExpress.XtraEditors.LabelControl labelControlFilesFound;
		private DevExpress.XtraEditors.LabelControl labelControlFilesRenamed;
		private DevExpress.XtraEditors.LabelControl labelControlDigitCount;
		private DevExpress.XtraEditors.SpinEdit spinEditDigitCount;
	}
}
