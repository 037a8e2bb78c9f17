namespace QUAMERA.HMES.NormalmapCreator
{
	partial class xformNormalmapCreator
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
			this.groupControlSource = new DevExpress.XtraEditors.GroupControl();
			this.simpleButtonFetchEditor = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlSourceFetchEditor = new DevExpress.XtraEditors.LabelControl();
			this.pictureEditSource = new DevExpress.XtraEditors.PictureEdit();
			this.labelControlSourceStatisticsInformation = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSourceStatistics = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonSourceRotate90 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonSourceFlipVertical = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonSourceFlipHorizontal = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlSourceEdit = new DevExpress.XtraEditors.LabelControl();
			this.buttonEditSourceFile = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControlSourceFile = new DevExpress.XtraEditors.LabelControl();
			this.groupControlOutput = new DevExpress.XtraEditors.GroupControl();
			this.labelControlThreadCount = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonOutputZoom200 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOutputZoom50 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOutputZoom100 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOutputZoomToFit = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlOutputView = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControlOutputInfo1 = new DevExpress.XtraEditors.LabelControl();
			this.pictureEditOutput = new DevExpress.XtraEditors.PictureEdit();
			this.buttonEditOutputFile = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControlOutputFile = new DevExpress.XtraEditors.LabelControl();
			this.toggleSwitchNormalmapFlipGreen = new DevExpress.XtraEditors.ToggleSwitch();
			this.labelControlNormalmapFlipGreen = new DevExpress.XtraEditors.LabelControl();
			this.labelControlNormalmapFlipRed = new DevExpress.XtraEditors.LabelControl();
			this.toggleSwitchNormalmapFlipRed = new DevExpress.XtraEditors.ToggleSwitch();
			this.spinEditNormalmapLevel = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlNormalmapLevel = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonNew = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			this.groupControlHeightmap = new DevExpress.XtraEditors.GroupControl();
			this.spinEditHeightmapIntensity = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlHeightmapIntensity = new DevExpress.XtraEditors.LabelControl();
			this.spinEditHeightmapBrightness = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlHeightmapBrightness = new DevExpress.XtraEditors.LabelControl();
			this.spinEditHeightmapContrast = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlHeightmapContrast = new DevExpress.XtraEditors.LabelControl();
			this.spinEditHeightmapBlur = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlHeightmapBlur = new DevExpress.XtraEditors.LabelControl();
			this.checkEditHeightmapNormalize = new DevExpress.XtraEditors.CheckEdit();
			this.labelControlHeightmapLevel = new DevExpress.XtraEditors.LabelControl();
			this.spinEditHeightmapLevel = new DevExpress.XtraEditors.SpinEdit();
			this.pictureEditHeightmap = new DevExpress.XtraEditors.PictureEdit();
			this.buttonEditHeightmapFile = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControlHeightmapFile = new DevExpress.XtraEditors.LabelControl();
			this.groupControlNormalmap = new DevExpress.XtraEditors.GroupControl();
			this.checkEditNormalmapAutoLevel = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEditNormalmapFormat = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditNormalmapEdge = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlNormalmapFormat = new DevExpress.XtraEditors.LabelControl();
			this.labelControlNormalmapEdge = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSource)).BeginInit();
			this.groupControlSource.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureEditSource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditSourceFile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlOutput)).BeginInit();
			this.groupControlOutput.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureEditOutput.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditOutputFile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleSwitchNormalmapFlipGreen.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleSwitchNormalmapFlipRed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditNormalmapLevel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlHeightmap)).BeginInit();
			this.groupControlHeightmap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightmapIntensity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightmapBrightness.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightmapContrast.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightmapBlur.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditHeightmapNormalize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightmapLevel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEditHeightmap.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditHeightmapFile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlNormalmap)).BeginInit();
			this.groupControlNormalmap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditNormalmapAutoLevel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNormalmapFormat.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNormalmapEdge.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControlSource
			// 
			this.groupControlSource.Controls.Add(this.simpleButtonFetchEditor);
			this.groupControlSource.Controls.Add(this.labelControlSourceFetchEditor);
			this.groupControlSource.Controls.Add(this.pictureEditSource);
			this.groupControlSource.Controls.Add(this.labelControlSourceStatisticsInformation);
			this.groupControlSource.Controls.Add(this.labelControlSourceStatistics);
			this.groupControlSource.Controls.Add(this.simpleButtonSourceRotate90);
			this.groupControlSource.Controls.Add(this.simpleButtonSourceFlipVertical);
			this.groupControlSource.Controls.Add(this.simpleButtonSourceFlipHorizontal);
			this.groupControlSource.Controls.Add(this.labelControlSourceEdit);
			this.groupControlSource.Controls.Add(this.buttonEditSourceFile);
			this.groupControlSource.Controls.Add(this.labelControlSourceFile);
			this.groupControlSource.Location = new System.Drawing.Point(12, 12);
			this.groupControlSource.Name = "groupControlSource";
			this.groupControlSource.Size = new System.Drawing.Size(422, 137);
			this.groupControlSource.TabIndex = 2;
			this.groupControlSource.Text = "Source Image";
			// 
			// simpleButtonFetchEditor
			// 
			this.simpleButtonFetchEditor.Location = new System.Drawing.Point(82, 52);
			this.simpleButtonFetchEditor.Name = "simpleButtonFetchEditor";
			this.simpleButtonFetchEditor.Size = new System.Drawing.Size(69, 23);
			this.simpleButtonFetchEditor.TabIndex = 3;
			this.simpleButtonFetchEditor.Text = "Fetch";
			this.simpleButtonFetchEditor.Click += new System.EventHandler(this.simpleButtonFetchEditor_Click);
			// 
			// labelControlSourceFetchEditor
			// 
			this.labelControlSourceFetchEditor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSourceFetchEditor.Location = new System.Drawing.Point(11, 56);
			this.labelControlSourceFetchEditor.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
			this.labelControlSourceFetchEditor.Name = "labelControlSourceFetchEditor";
			this.labelControlSourceFetchEditor.Size = new System.Drawing.Size(65, 15);
			this.labelControlSourceFetchEditor.TabIndex = 2;
			this.labelControlSourceFetchEditor.Text = "Editor:";
			// 
			// pictureEditSource
			// 
			this.pictureEditSource.Cursor = System.Windows.Forms.Cursors.Default;
			this.pictureEditSource.Location = new System.Drawing.Point(314, 28);
			this.pictureEditSource.Name = "pictureEditSource";
			this.pictureEditSource.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
			this.pictureEditSource.Size = new System.Drawing.Size(100, 100);
			this.pictureEditSource.TabIndex = 10;
			this.pictureEditSource.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureEditSource_DragDrop);
			this.pictureEditSource.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureEditSource_DragEnter);
			// 
			// labelControlSourceStatisticsInformation
			// 
			this.labelControlSourceStatisticsInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSourceStatisticsInformation.Location = new System.Drawing.Point(82, 113);
			this.labelControlSourceStatisticsInformation.Name = "labelControlSourceStatisticsInformation";
			this.labelControlSourceStatisticsInformation.Size = new System.Drawing.Size(219, 15);
			this.labelControlSourceStatisticsInformation.TabIndex = 9;
			this.labelControlSourceStatisticsInformation.Text = "-";
			// 
			// labelControlSourceStatistics
			// 
			this.labelControlSourceStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSourceStatistics.Location = new System.Drawing.Point(11, 113);
			this.labelControlSourceStatistics.Name = "labelControlSourceStatistics";
			this.labelControlSourceStatistics.Size = new System.Drawing.Size(65, 15);
			this.labelControlSourceStatistics.TabIndex = 8;
			this.labelControlSourceStatistics.Text = "Statistics:";
			// 
			// simpleButtonSourceRotate90
			// 
			this.simpleButtonSourceRotate90.Location = new System.Drawing.Point(232, 80);
			this.simpleButtonSourceRotate90.Name = "simpleButtonSourceRotate90";
			this.simpleButtonSourceRotate90.Size = new System.Drawing.Size(69, 23);
			this.simpleButtonSourceRotate90.TabIndex = 7;
			this.simpleButtonSourceRotate90.Text = "Rotate 90";
			this.simpleButtonSourceRotate90.Click += new System.EventHandler(this.simpleButtonSourceRotate90_Click);
			this.simpleButtonSourceRotate90.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonSourceRotate90_HelpRequested);
			// 
			// simpleButtonSourceFlipVertical
			// 
			this.simpleButtonSourceFlipVertical.Location = new System.Drawing.Point(157, 80);
			this.simpleButtonSourceFlipVertical.Name = "simpleButtonSourceFlipVertical";
			this.simpleButtonSourceFlipVertical.Size = new System.Drawing.Size(69, 23);
			this.simpleButtonSourceFlipVertical.TabIndex = 6;
			this.simpleButtonSourceFlipVertical.Text = "Flip Vertical";
			this.simpleButtonSourceFlipVertical.Click += new System.EventHandler(this.simpleButtonSourceFlipVertical_Click);
			this.simpleButtonSourceFlipVertical.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonSourceFlipVertical_HelpRequested);
			// 
			// simpleButtonSourceFlipHorizontal
			// 
			this.simpleButtonSourceFlipHorizontal.Location = new System.Drawing.Point(82, 80);
			this.simpleButtonSourceFlipHorizontal.Name = "simpleButtonSourceFlipHorizontal";
			this.simpleButtonSourceFlipHorizontal.Size = new System.Drawing.Size(69, 23);
			this.simpleButtonSourceFlipHorizontal.TabIndex = 5;
			this.simpleButtonSourceFlipHorizontal.Text = "Flip Horiz";
			this.simpleButtonSourceFlipHorizontal.Click += new System.EventHandler(this.simpleButtonSourceFlipHorizontal_Click);
			this.simpleButtonSourceFlipHorizontal.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonSourceFlipHorizontal_HelpRequested);
			// 
			// labelControlSourceEdit
			// 
			this.labelControlSourceEdit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSourceEdit.Location = new System.Drawing.Point(11, 84);
			this.labelControlSourceEdit.Name = "labelControlSourceEdit";
			this.labelControlSourceEdit.Size = new System.Drawing.Size(65, 15);
			this.labelControlSourceEdit.TabIndex = 4;
			this.labelControlSourceEdit.Text = "Edit:";
			// 
			// buttonEditSourceFile
			// 
			this.buttonEditSourceFile.Location = new System.Drawing.Point(82, 28);
			this.buttonEditSourceFile.Name = "buttonEditSourceFile";
			this.buttonEditSourceFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditSourceFile.Size = new System.Drawing.Size(219, 20);
			this.buttonEditSourceFile.TabIndex = 1;
			this.buttonEditSourceFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditSourceFile_ButtonClick);
			this.buttonEditSourceFile.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditSourceFile_HelpRequested);
			this.buttonEditSourceFile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonEditSourceFile_KeyPress);
			// 
			// labelControlSourceFile
			// 
			this.labelControlSourceFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSourceFile.Location = new System.Drawing.Point(11, 30);
			this.labelControlSourceFile.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
			this.labelControlSourceFile.Name = "labelControlSourceFile";
			this.labelControlSourceFile.Size = new System.Drawing.Size(65, 15);
			this.labelControlSourceFile.TabIndex = 0;
			this.labelControlSourceFile.Text = "File:";
			// 
			// groupControlOutput
			// 
			this.groupControlOutput.Controls.Add(this.labelControlThreadCount);
			this.groupControlOutput.Controls.Add(this.simpleButtonOutputZoom200);
			this.groupControlOutput.Controls.Add(this.simpleButtonOutputZoom50);
			this.groupControlOutput.Controls.Add(this.simpleButtonOutputZoom100);
			this.groupControlOutput.Controls.Add(this.simpleButtonOutputZoomToFit);
			this.groupControlOutput.Controls.Add(this.labelControlOutputView);
			this.groupControlOutput.Controls.Add(this.labelControl1);
			this.groupControlOutput.Controls.Add(this.labelControlOutputInfo1);
			this.groupControlOutput.Controls.Add(this.pictureEditOutput);
			this.groupControlOutput.Controls.Add(this.buttonEditOutputFile);
			this.groupControlOutput.Controls.Add(this.labelControlOutputFile);
			this.groupControlOutput.Location = new System.Drawing.Point(440, 12);
			this.groupControlOutput.Name = "groupControlOutput";
			this.groupControlOutput.Size = new System.Drawing.Size(538, 654);
			this.groupControlOutput.TabIndex = 6;
			this.groupControlOutput.Text = "Output";
			// 
			// labelControlThreadCount
			// 
			this.labelControlThreadCount.Appearance.Options.UseTextOptions = true;
			this.labelControlThreadCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControlThreadCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlThreadCount.Location = new System.Drawing.Point(427, 609);
			this.labelControlThreadCount.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
			this.labelControlThreadCount.Name = "labelControlThreadCount";
			this.labelControlThreadCount.Size = new System.Drawing.Size(100, 15);
			this.labelControlThreadCount.TabIndex = 10;
			this.labelControlThreadCount.Text = "1 thread";
			// 
			// simpleButtonOutputZoom200
			// 
			this.simpleButtonOutputZoom200.Location = new System.Drawing.Point(223, 54);
			this.simpleButtonOutputZoom200.Name = "simpleButtonOutputZoom200";
			this.simpleButtonOutputZoom200.Size = new System.Drawing.Size(41, 23);
			this.simpleButtonOutputZoom200.TabIndex = 6;
			this.simpleButtonOutputZoom200.Text = "200%";
			this.simpleButtonOutputZoom200.Click += new System.EventHandler(this.simpleButtonOutputZoom200_Click);
			this.simpleButtonOutputZoom200.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOutputZoom200_HelpRequested);
			// 
			// simpleButtonOutputZoom50
			// 
			this.simpleButtonOutputZoom50.Location = new System.Drawing.Point(129, 54);
			this.simpleButtonOutputZoom50.Name = "simpleButtonOutputZoom50";
			this.simpleButtonOutputZoom50.Size = new System.Drawing.Size(41, 23);
			this.simpleButtonOutputZoom50.TabIndex = 4;
			this.simpleButtonOutputZoom50.Text = "50%";
			this.simpleButtonOutputZoom50.Click += new System.EventHandler(this.simpleButtonOutputZoom50_Click);
			this.simpleButtonOutputZoom50.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOutputZoom50_HelpRequested);
			// 
			// simpleButtonOutputZoom100
			// 
			this.simpleButtonOutputZoom100.Location = new System.Drawing.Point(176, 54);
			this.simpleButtonOutputZoom100.Name = "simpleButtonOutputZoom100";
			this.simpleButtonOutputZoom100.Size = new System.Drawing.Size(41, 23);
			this.simpleButtonOutputZoom100.TabIndex = 5;
			this.simpleButtonOutputZoom100.Text = "100%";
			this.simpleButtonOutputZoom100.Click += new System.EventHandler(this.simpleButtonOutputZoom100_Click);
			this.simpleButtonOutputZoom100.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOutputZoom100_HelpRequested);
			// 
			// simpleButtonOutputZoomToFit
			// 
			this.simpleButtonOutputZoomToFit.Location = new System.Drawing.Point(82, 54);
			this.simpleButtonOutputZoomToFit.Name = "simpleButtonOutputZoomToFit";
			this.simpleButtonOutputZoomToFit.Size = new System.Drawing.Size(41, 23);
			this.simpleButtonOutputZoomToFit.TabIndex = 3;
			this.simpleButtonOutputZoomToFit.Text = "Fit";
			this.simpleButtonOutputZoomToFit.Click += new System.EventHandler(this.simpleButtonOutputZoomToFit_Click);
			this.simpleButtonOutputZoomToFit.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOutputZoomToFit_HelpRequested);
			// 
			// labelControlOutputView
			// 
			this.labelControlOutputView.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlOutputView.Location = new System.Drawing.Point(11, 58);
			this.labelControlOutputView.Name = "labelControlOutputView";
			this.labelControlOutputView.Size = new System.Drawing.Size(65, 15);
			this.labelControlOutputView.TabIndex = 2;
			this.labelControlOutputView.Text = "View:";
			// 
			// labelControl1
			// 
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl1.Location = new System.Drawing.Point(11, 627);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(200, 15);
			this.labelControl1.TabIndex = 9;
			this.labelControl1.Text = "Zoom: mouse wheel or keypad + and -";
			// 
			// labelControlOutputInfo1
			// 
			this.labelControlOutputInfo1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlOutputInfo1.Location = new System.Drawing.Point(11, 609);
			this.labelControlOutputInfo1.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
			this.labelControlOutputInfo1.Name = "labelControlOutputInfo1";
			this.labelControlOutputInfo1.Size = new System.Drawing.Size(200, 15);
			this.labelControlOutputInfo1.TabIndex = 8;
			this.labelControlOutputInfo1.Text = "Pan: mouse left button";
			// 
			// pictureEditOutput
			// 
			this.pictureEditOutput.Cursor = System.Windows.Forms.Cursors.Default;
			this.pictureEditOutput.Location = new System.Drawing.Point(11, 84);
			this.pictureEditOutput.Margin = new System.Windows.Forms.Padding(9, 9, 9, 3);
			this.pictureEditOutput.Name = "pictureEditOutput";
			this.pictureEditOutput.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
			this.pictureEditOutput.Size = new System.Drawing.Size(516, 516);
			this.pictureEditOutput.TabIndex = 7;
			// 
			// buttonEditOutputFile
			// 
			this.buttonEditOutputFile.Location = new System.Drawing.Point(82, 28);
			this.buttonEditOutputFile.Name = "buttonEditOutputFile";
			this.buttonEditOutputFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditOutputFile.Size = new System.Drawing.Size(445, 20);
			this.buttonEditOutputFile.TabIndex = 1;
			this.buttonEditOutputFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditOutputFile_ButtonClick);
			this.buttonEditOutputFile.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditOutputFile_HelpRequested);
			// 
			// labelControlOutputFile
			// 
			this.labelControlOutputFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlOutputFile.Location = new System.Drawing.Point(11, 30);
			this.labelControlOutputFile.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
			this.labelControlOutputFile.Name = "labelControlOutputFile";
			this.labelControlOutputFile.Size = new System.Drawing.Size(65, 15);
			this.labelControlOutputFile.TabIndex = 0;
			this.labelControlOutputFile.Text = "File:";
			// 
			// toggleSwitchNormalmapFlipGreen
			// 
			this.toggleSwitchNormalmapFlipGreen.Location = new System.Drawing.Point(82, 130);
			this.toggleSwitchNormalmapFlipGreen.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.toggleSwitchNormalmapFlipGreen.Name = "toggleSwitchNormalmapFlipGreen";
			this.toggleSwitchNormalmapFlipGreen.Properties.AutoWidth = true;
			this.toggleSwitchNormalmapFlipGreen.Properties.OffText = "Off";
			this.toggleSwitchNormalmapFlipGreen.Properties.OnText = "On";
			this.toggleSwitchNormalmapFlipGreen.Properties.ShowText = false;
			this.toggleSwitchNormalmapFlipGreen.Size = new System.Drawing.Size(50, 18);
			this.toggleSwitchNormalmapFlipGreen.TabIndex = 10;
			this.toggleSwitchNormalmapFlipGreen.Toggled += new System.EventHandler(this.toggleSwitchSettingsNormalmapFlipGreen_Toggled);
			this.toggleSwitchNormalmapFlipGreen.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.toggleSwitchNormalmapFlipGreen_HelpRequested);
			// 
			// labelControlNormalmapFlipGreen
			// 
			this.labelControlNormalmapFlipGreen.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlNormalmapFlipGreen.Location = new System.Drawing.Point(11, 134);
			this.labelControlNormalmapFlipGreen.Name = "labelControlNormalmapFlipGreen";
			this.labelControlNormalmapFlipGreen.Size = new System.Drawing.Size(65, 15);
			this.labelControlNormalmapFlipGreen.TabIndex = 9;
			this.labelControlNormalmapFlipGreen.Text = "Flip Green:";
			// 
			// labelControlNormalmapFlipRed
			// 
			this.labelControlNormalmapFlipRed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlNormalmapFlipRed.Location = new System.Drawing.Point(11, 108);
			this.labelControlNormalmapFlipRed.Name = "labelControlNormalmapFlipRed";
			this.labelControlNormalmapFlipRed.Size = new System.Drawing.Size(65, 15);
			this.labelControlNormalmapFlipRed.TabIndex = 7;
			this.labelControlNormalmapFlipRed.Text = "Flip Red:";
			// 
			// toggleSwitchNormalmapFlipRed
			// 
			this.toggleSwitchNormalmapFlipRed.Location = new System.Drawing.Point(82, 104);
			this.toggleSwitchNormalmapFlipRed.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.toggleSwitchNormalmapFlipRed.Name = "toggleSwitchNormalmapFlipRed";
			this.toggleSwitchNormalmapFlipRed.Properties.AutoWidth = true;
			this.toggleSwitchNormalmapFlipRed.Properties.OffText = "Off";
			this.toggleSwitchNormalmapFlipRed.Properties.OnText = "On";
			this.toggleSwitchNormalmapFlipRed.Properties.ShowText = false;
			this.toggleSwitchNormalmapFlipRed.Size = new System.Drawing.Size(50, 18);
			this.toggleSwitchNormalmapFlipRed.TabIndex = 8;
			this.toggleSwitchNormalmapFlipRed.Toggled += new System.EventHandler(this.toggleSwitchSettingsNormalmapFlipRed_Toggled);
			this.toggleSwitchNormalmapFlipRed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.toggleSwitchNormalmapFlipRed_HelpRequested);
			// 
			// spinEditNormalmapLevel
			// 
			this.spinEditNormalmapLevel.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinEditNormalmapLevel.Location = new System.Drawing.Point(82, 79);
			this.spinEditNormalmapLevel.Name = "spinEditNormalmapLevel";
			this.spinEditNormalmapLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditNormalmapLevel.Size = new System.Drawing.Size(69, 20);
			this.spinEditNormalmapLevel.TabIndex = 5;
			this.spinEditNormalmapLevel.ValueChanged += new System.EventHandler(this.spinEditSettingsNormalmapLevel_ValueChanged);
			this.spinEditNormalmapLevel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditNormalmapLevel_HelpRequested);
			// 
			// labelControlNormalmapLevel
			// 
			this.labelControlNormalmapLevel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlNormalmapLevel.Location = new System.Drawing.Point(11, 81);
			this.labelControlNormalmapLevel.Name = "labelControlNormalmapLevel";
			this.labelControlNormalmapLevel.Size = new System.Drawing.Size(65, 15);
			this.labelControlNormalmapLevel.TabIndex = 4;
			this.labelControlNormalmapLevel.Text = "Level:";
			// 
			// simpleButtonNew
			// 
			this.simpleButtonNew.Location = new System.Drawing.Point(996, 53);
			this.simpleButtonNew.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
			this.simpleButtonNew.Name = "simpleButtonNew";
			this.simpleButtonNew.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonNew.TabIndex = 1;
			this.simpleButtonNew.Text = "New";
			this.simpleButtonNew.Click += new System.EventHandler(this.simpleButtonNew_Click);
			this.simpleButtonNew.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonNew_HelpRequested);
			// 
			// simpleButtonClose
			// 
			this.simpleButtonClose.Location = new System.Drawing.Point(996, 18);
			this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
			this.simpleButtonClose.Name = "simpleButtonClose";
			this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonClose.TabIndex = 0;
			this.simpleButtonClose.Text = "Close";
			this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
			this.simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonClose_HelpRequested);
			// 
			// groupControlHeightmap
			// 
			this.groupControlHeightmap.Controls.Add(this.spinEditHeightmapIntensity);
			this.groupControlHeightmap.Controls.Add(this.labelControlHeightmapIntensity);
			this.groupControlHeightmap.Controls.Add(this.spinEditHeightmapBrightness);
			this.groupControlHeightmap.Controls.Add(this.labelControlHeightmapBrightness);
			this.groupControlHeightmap.Controls.Add(this.spinEditHeightmapContrast);
			this.groupControlHeightmap.Controls.Add(this.labelControlHeightmapContrast);
			this.groupControlHeightmap.Controls.Add(this.spinEditHeightmapBlur);
			this.groupControlHeightmap.Controls.Add(this.labelControlHeightmapBlur);
			this.groupControlHeightmap.Controls.Add(this.checkEditHeightmapNormalize);
			this.groupControlHeightmap.Controls.Add(this.labelControlHeightmapLevel);
			this.groupControlHeightmap.Controls.Add(this.spinEditHeightmapLevel);
			this.groupControlHeightmap.Controls.Add(this.pictureEditHeightmap);
			this.groupControlHeightmap.Controls.Add(this.buttonEditHeightmapFile);
			this.groupControlHeightmap.Controls.Add(this.labelControlHeightmapFile);
			this.groupControlHeightmap.Location = new System.Drawing.Point(12, 155);
			this.groupControlHeightmap.Name = "groupControlHeightmap";
			this.groupControlHeightmap.Size = new System.Drawing.Size(422, 189);
			this.groupControlHeightmap.TabIndex = 3;
			this.groupControlHeightmap.Text = "Heightmap";
			// 
			// spinEditHeightmapIntensity
			// 
			this.spinEditHeightmapIntensity.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinEditHeightmapIntensity.Location = new System.Drawing.Point(82, 132);
			this.spinEditHeightmapIntensity.Name = "spinEditHeightmapIntensity";
			this.spinEditHeightmapIntensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditHeightmapIntensity.Size = new System.Drawing.Size(69, 20);
			this.spinEditHeightmapIntensity.TabIndex = 10;
			this.spinEditHeightmapIntensity.ValueChanged += new System.EventHandler(this.spinEditHeightmapIntensity_ValueChanged);
			this.spinEditHeightmapIntensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightmapIntensity_HelpRequested);
			// 
			// labelControlHeightmapIntensity
			// 
			this.labelControlHeightmapIntensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlHeightmapIntensity.Location = new System.Drawing.Point(11, 134);
			this.labelControlHeightmapIntensity.Name = "labelControlHeightmapIntensity";
			this.labelControlHeightmapIntensity.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightmapIntensity.TabIndex = 9;
			this.labelControlHeightmapIntensity.Text = "Intensity:";
			// 
			// spinEditHeightmapBrightness
			// 
			this.spinEditHeightmapBrightness.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinEditHeightmapBrightness.Location = new System.Drawing.Point(82, 80);
			this.spinEditHeightmapBrightness.Name = "spinEditHeightmapBrightness";
			this.spinEditHeightmapBrightness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditHeightmapBrightness.Size = new System.Drawing.Size(69, 20);
			this.spinEditHeightmapBrightness.TabIndex = 6;
			this.spinEditHeightmapBrightness.ValueChanged += new System.EventHandler(this.spinEditHeightmapBrightness_ValueChanged);
			this.spinEditHeightmapBrightness.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightmapBrightness_HelpRequested);
			// 
			// labelControlHeightmapBrightness
			// 
			this.labelControlHeightmapBrightness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlHeightmapBrightness.Location = new System.Drawing.Point(11, 82);
			this.labelControlHeightmapBrightness.Name = "labelControlHeightmapBrightness";
			this.labelControlHeightmapBrightness.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightmapBrightness.TabIndex = 5;
			this.labelControlHeightmapBrightness.Text = "Brightness:";
			// 
			// spinEditHeightmapContrast
			// 
			this.spinEditHeightmapContrast.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinEditHeightmapContrast.Location = new System.Drawing.Point(82, 106);
			this.spinEditHeightmapContrast.Name = "spinEditHeightmapContrast";
			this.spinEditHeightmapContrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditHeightmapContrast.Size = new System.Drawing.Size(69, 20);
			this.spinEditHeightmapContrast.TabIndex = 8;
			this.spinEditHeightmapContrast.ValueChanged += new System.EventHandler(this.spinEditHeightmapContrast_ValueChanged);
			this.spinEditHeightmapContrast.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightmapContrast_HelpRequested);
			// 
			// labelControlHeightmapContrast
			// 
			this.labelControlHeightmapContrast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlHeightmapContrast.Location = new System.Drawing.Point(11, 108);
			this.labelControlHeightmapContrast.Name = "labelControlHeightmapContrast";
			this.labelControlHeightmapContrast.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightmapContrast.TabIndex = 7;
			this.labelControlHeightmapContrast.Text = "Contrast:";
			// 
			// spinEditHeightmapBlur
			// 
			this.spinEditHeightmapBlur.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinEditHeightmapBlur.Location = new System.Drawing.Point(82, 158);
			this.spinEditHeightmapBlur.Name = "spinEditHeightmapBlur";
			this.spinEditHeightmapBlur.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditHeightmapBlur.Size = new System.Drawing.Size(69, 20);
			this.spinEditHeightmapBlur.TabIndex = 12;
			this.spinEditHeightmapBlur.ValueChanged += new System.EventHandler(this.spinEditHeightmapBlur_ValueChanged);
			this.spinEditHeightmapBlur.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightmapBlur_HelpRequested);
			// 
			// labelControlHeightmapBlur
			// 
			this.labelControlHeightmapBlur.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlHeightmapBlur.Location = new System.Drawing.Point(11, 160);
			this.labelControlHeightmapBlur.Name = "labelControlHeightmapBlur";
			this.labelControlHeightmapBlur.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightmapBlur.TabIndex = 11;
			this.labelControlHeightmapBlur.Text = "Blur:";
			// 
			// checkEditHeightmapNormalize
			// 
			this.checkEditHeightmapNormalize.Location = new System.Drawing.Point(157, 54);
			this.checkEditHeightmapNormalize.Name = "checkEditHeightmapNormalize";
			this.checkEditHeightmapNormalize.Properties.Caption = "Normalize";
			this.checkEditHeightmapNormalize.Size = new System.Drawing.Size(80, 20);
			this.checkEditHeightmapNormalize.TabIndex = 4;
			this.checkEditHeightmapNormalize.CheckedChanged += new System.EventHandler(this.checkEditHeightmapNormalize_CheckedChanged);
			this.checkEditHeightmapNormalize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditHeightmapNormalize_HelpRequested);
			// 
			// labelControlHeightmapLevel
			// 
			this.labelControlHeightmapLevel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlHeightmapLevel.Location = new System.Drawing.Point(11, 56);
			this.labelControlHeightmapLevel.Name = "labelControlHeightmapLevel";
			this.labelControlHeightmapLevel.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightmapLevel.TabIndex = 2;
			this.labelControlHeightmapLevel.Text = "Level:";
			// 
			// spinEditHeightmapLevel
			// 
			this.spinEditHeightmapLevel.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinEditHeightmapLevel.Location = new System.Drawing.Point(82, 54);
			this.spinEditHeightmapLevel.Name = "spinEditHeightmapLevel";
			this.spinEditHeightmapLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditHeightmapLevel.Size = new System.Drawing.Size(69, 20);
			this.spinEditHeightmapLevel.TabIndex = 3;
			this.spinEditHeightmapLevel.ValueChanged += new System.EventHandler(this.spinEditHeightmapLevel_ValueChanged);
			this.spinEditHeightmapLevel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightmapLevel_HelpRequested);
			// 
			// pictureEditHeightmap
			// 
			this.pictureEditHeightmap.Cursor = System.Windows.Forms.Cursors.Default;
			this.pictureEditHeightmap.Location = new System.Drawing.Point(314, 28);
			this.pictureEditHeightmap.Name = "pictureEditHeightmap";
			this.pictureEditHeightmap.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
			this.pictureEditHeightmap.Size = new System.Drawing.Size(100, 100);
			this.pictureEditHeightmap.TabIndex = 13;
			// 
			// buttonEditHeightmapFile
			// 
			this.buttonEditHeightmapFile.Location = new System.Drawing.Point(82, 28);
			this.buttonEditHeightmapFile.Name = "buttonEditHeightmapFile";
			this.buttonEditHeightmapFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditHeightmapFile.Size = new System.Drawing.Size(219, 20);
			this.buttonEditHeightmapFile.TabIndex = 1;
			this.buttonEditHeightmapFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditHeightmapFile_ButtonClick);
			this.buttonEditHeightmapFile.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditHeightmapFile_HelpRequested);
			// 
			// labelControlHeightmapFile
			// 
			this.labelControlHeightmapFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlHeightmapFile.Location = new System.Drawing.Point(11, 30);
			this.labelControlHeightmapFile.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
			this.labelControlHeightmapFile.Name = "labelControlHeightmapFile";
			this.labelControlHeightmapFile.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightmapFile.TabIndex = 0;
			this.labelControlHeightmapFile.Text = "Save file:";
			// 
			// groupControlNormalmap
			// 
			this.groupControlNormalmap.Controls.Add(this.checkEditNormalmapAutoLevel);
			this.groupControlNormalmap.Controls.Add(this.comboBoxEditNormalmapFormat);
			this.groupControlNormalmap.Controls.Add(this.comboBoxEditNormalmapEdge);
			this.groupControlNormalmap.Controls.Add(this.toggleSwitchNormalmapFlipGreen);
			this.groupControlNormalmap.Controls.Add(this.labelControlNormalmapFlipGreen);
			this.groupControlNormalmap.Controls.Add(this.labelControlNormalmapFormat);
			this.groupControlNormalmap.Controls.Add(this.labelControlNormalmapEdge);
			this.groupControlNormalmap.Controls.Add(this.labelControlNormalmapFlipRed);
			this.groupControlNormalmap.Controls.Add(this.spinEditNormalmapLevel);
			this.groupControlNormalmap.Controls.Add(this.toggleSwitchNormalmapFlipRed);
			this.groupControlNormalmap.Controls.Add(this.labelControlNormalmapLevel);
			this.groupControlNormalmap.Location = new System.Drawing.Point(12, 350);
			this.groupControlNormalmap.Name = "groupControlNormalmap";
			this.groupControlNormalmap.Size = new System.Drawing.Size(422, 164);
			this.groupControlNormalmap.TabIndex = 4;
			this.groupControlNormalmap.Text = "Normalmap";
			// 
			// checkEditNormalmapAutoLevel
			// 
			this.checkEditNormalmapAutoLevel.Location = new System.Drawing.Point(157, 79);
			this.checkEditNormalmapAutoLevel.Name = "checkEditNormalmapAutoLevel";
			this.checkEditNormalmapAutoLevel.Properties.Caption = "Auto Level";
			this.checkEditNormalmapAutoLevel.Size = new System.Drawing.Size(80, 20);
			this.checkEditNormalmapAutoLevel.TabIndex = 6;
			this.checkEditNormalmapAutoLevel.CheckedChanged += new System.EventHandler(this.checkEditNormalmapAutoLevel_CheckedChanged);
			this.checkEditNormalmapAutoLevel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditNormalmapAutoLevel_HelpRequested);
			// 
			// comboBoxEditNormalmapFormat
			// 
			this.comboBoxEditNormalmapFormat.Location = new System.Drawing.Point(82, 27);
			this.comboBoxEditNormalmapFormat.Name = "comboBoxEditNormalmapFormat";
			this.comboBoxEditNormalmapFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditNormalmapFormat.Size = new System.Drawing.Size(100, 20);
			this.comboBoxEditNormalmapFormat.TabIndex = 1;
			this.comboBoxEditNormalmapFormat.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditNormalmapFormat_HelpRequested);
			// 
			// comboBoxEditNormalmapEdge
			// 
			this.comboBoxEditNormalmapEdge.Location = new System.Drawing.Point(82, 53);
			this.comboBoxEditNormalmapEdge.Name = "comboBoxEditNormalmapEdge";
			this.comboBoxEditNormalmapEdge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditNormalmapEdge.Size = new System.Drawing.Size(100, 20);
			this.comboBoxEditNormalmapEdge.TabIndex = 3;
			this.comboBoxEditNormalmapEdge.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSettingsNormalmapEdge_SelectedIndexChanged);
			this.comboBoxEditNormalmapEdge.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditNormalmapEdge_HelpRequested);
			// 
			// labelControlNormalmapFormat
			// 
			this.labelControlNormalmapFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlNormalmapFormat.Location = new System.Drawing.Point(11, 30);
			this.labelControlNormalmapFormat.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
			this.labelControlNormalmapFormat.Name = "labelControlNormalmapFormat";
			this.labelControlNormalmapFormat.Size = new System.Drawing.Size(65, 15);
			this.labelControlNormalmapFormat.TabIndex = 0;
			this.labelControlNormalmapFormat.Text = "Format:";
			// 
			// labelControlNormalmapEdge
			// 
			this.labelControlNormalmapEdge.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlNormalmapEdge.Location = new System.Drawing.Point(11, 55);
			this.labelControlNormalmapEdge.Name = "labelControlNormalmapEdge";
			this.labelControlNormalmapEdge.Size = new System.Drawing.Size(65, 15);
			this.labelControlNormalmapEdge.TabIndex = 2;
			this.labelControlNormalmapEdge.Text = "Edge:";
			// 
			// xformNormalmapCreator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1089, 677);
			this.Controls.Add(this.groupControlNormalmap);
			this.Controls.Add(this.groupControlHeightmap);
			this.Controls.Add(this.simpleButtonNew);
			this.Controls.Add(this.simpleButtonClose);
			this.Controls.Add(this.groupControlOutput);
			this.Controls.Add(this.groupControlSource);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "xformNormalmapCreator";
			this.Text = "Normalmap Creator";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformNormalmapCreator_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformNormalmapCreator_FormClosed);
			this.Load += new System.EventHandler(this.xformNormalmapCreator_Load);
			this.Shown += new System.EventHandler(this.xformNormalmapCreator_Shown);
			((System.ComponentModel.ISupportInitialize)(this.groupControlSource)).EndInit();
			this.groupControlSource.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureEditSource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditSourceFile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlOutput)).EndInit();
			this.groupControlOutput.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureEditOutput.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditOutputFile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleSwitchNormalmapFlipGreen.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleSwitchNormalmapFlipRed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditNormalmapLevel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlHeightmap)).EndInit();
			this.groupControlHeightmap.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightmapIntensity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightmapBrightness.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightmapContrast.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightmapBlur.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditHeightmapNormalize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightmapLevel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEditHeightmap.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditHeightmapFile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlNormalmap)).EndInit();
			this.groupControlNormalmap.ResumeLayout(false);
			this.groupControlNormalmap.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditNormalmapAutoLevel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNormalmapFormat.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNormalmapEdge.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.GroupControl groupControlSource;
		private DevExpress.XtraEditors.PictureEdit pictureEditSource;
		private DevExpress.XtraEditors.LabelControl labelControlSourceStatisticsInformation;
		private DevExpress.XtraEditors.LabelControl labelControlSourceStatistics;
		private DevExpress.XtraEditors.ButtonEdit buttonEditSourceFile;
		private DevExpress.XtraEditors.LabelControl labelControlSourceFile;
		private DevExpress.XtraEditors.GroupControl groupControlOutput;
		private DevExpress.XtraEditors.PictureEdit pictureEditOutput;
		private DevExpress.XtraEditors.ButtonEdit buttonEditOutputFile;
		private DevExpress.XtraEditors.LabelControl labelControlOutputFile;
		private DevExpress.XtraEditors.SimpleButton simpleButtonNew;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		private DevExpress.XtraEditors.GroupControl groupControlHeightmap;
		private DevExpress.XtraEditors.PictureEdit pictureEditHeightmap;
		private DevExpress.XtraEditors.ButtonEdit buttonEditHeightmapFile;
		private DevExpress.XtraEditors.LabelControl labelControlHeightmapFile;
		private DevExpress.XtraEditors.LabelControl labelControlHeightmapLevel;
		private DevExpress.XtraEditors.SpinEdit spinEditHeightmapLevel;
		private DevExpress.XtraEditors.CheckEdit checkEditHeightmapNormalize;
		private DevExpress.XtraEditors.LabelControl labelControlNormalmapLevel;
		private DevExpress.XtraEditors.SpinEdit spinEditNormalmapLevel;
		private DevExpress.XtraEditors.LabelControl labelControlNormalmapFlipRed;
		private DevExpress.XtraEditors.ToggleSwitch toggleSwitchNormalmapFlipRed;
		private DevExpress.XtraEditors.SpinEdit spinEditHeightmapBlur;
		private DevExpress.XtraEditors.LabelControl labelControlHeightmapBlur;
		private DevExpress.XtraEditors.ToggleSwitch toggleSwitchNormalmapFlipGreen;
		private DevExpress.XtraEditors.LabelControl labelControlNormalmapFlipGreen;
		private DevExpress.XtraEditors.GroupControl groupControlNormalmap;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNormalmapFormat;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNormalmapEdge;
		private DevExpress.XtraEditors.LabelControl labelControlNormalmapFormat;
		private DevExpress.XtraEditors.LabelControl labelControlNormalmapEdge;
		private DevExpress.XtraEditors.SpinEdit spinEditHeightmapContrast;
		private DevExpress.XtraEditors.LabelControl labelControlHeightmapContrast;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControlOutputInfo1;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOutputZoom200;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOutputZoom50;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOutputZoom100;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOutputZoomToFit;
		private DevExpress.XtraEditors.LabelControl labelControlOutputView;
		private DevExpress.XtraEditors.SpinEdit spinEditHeightmapIntensity;
		private DevExpress.XtraEditors.LabelControl labelControlHeightmapIntensity;
		private DevExpress.XtraEditors.SpinEdit spinEditHeightmapBrightness;
		private DevExpress.XtraEditors.LabelControl labelControlHeightmapBrightness;
		private DevExpress.XtraEditors.LabelControl labelControlThreadCount;
		private DevExpress.XtraEditors.LabelControl labelControlSourceFetchEditor;
		private DevExpress.XtraEditors.CheckEdit checkEditNormalmapAutoLevel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonFetchEditor;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSourceRotate90;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSourceFlipVertical;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSourceFlipHorizontal;
		private DevExpress.XtraEditors.LabelControl labelControlSourceEdit;
	}
}
