namespace QUAMERA.HMES.Devices.Create
{
    public class xformSplatmap : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;

        public xformSplatmap()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditSettingsMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlSettingsFormat = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSettingsMode = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditSettingsFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControlMask1 = new DevExpress.XtraEditors.GroupControl();
            this.checkEditMask1AutoExposure = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditMask1Gamma = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditMask1Intensity = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlMask1Gamma = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMask1Intensity = new DevExpress.XtraEditors.LabelControl();
            this.spinEditMask1Contrast = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditMask1Brightness = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEditMask1StackIndex = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pictureEditMask1 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlMask1Contrast = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMask1Brightness = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMask1StackIndex = new DevExpress.XtraEditors.LabelControl();
            this.groupControlMask2 = new DevExpress.XtraEditors.GroupControl();
            this.checkEditMask2AutoExposure = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditMask2Gamma = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditMask2Intensity = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlMask2Gamma = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMask2Intensity = new DevExpress.XtraEditors.LabelControl();
            this.spinEditMask2Contrast = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditMask2Brightness = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlMask2Contrast = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMask2Brightness = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditMask2StackIndex = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pictureEditMask2 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlMask2StackIndex = new DevExpress.XtraEditors.LabelControl();
            this.groupControlMask3 = new DevExpress.XtraEditors.GroupControl();
            this.checkEditMask3AutoExposure = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditMask3Gamma = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditMask3Intensity = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlMask3Gamma = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMask3Intensity = new DevExpress.XtraEditors.LabelControl();
            this.spinEditMask3Contrast = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditMask3Brightness = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlMask3Contrast = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMask3Brightness = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditMask3StackIndex = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pictureEditMask3 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlMask3StackIndex = new DevExpress.XtraEditors.LabelControl();
            this.groupControlMask4 = new DevExpress.XtraEditors.GroupControl();
            this.checkEditMask4AutoExposure = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditMask4Gamma = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditMask4Intensity = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlMask4Gamma = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMask4Intensity = new DevExpress.XtraEditors.LabelControl();
            this.spinEditMask4Contrrast = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditMask4Brightness = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlMask4Contrast = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMask4Brightness = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditMask4StackIndex = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlMask4StackIndex = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMask4Information = new DevExpress.XtraEditors.LabelControl();
            this.pictureEditMask4 = new DevExpress.XtraEditors.PictureEdit();
            this.groupControlOutput = new DevExpress.XtraEditors.GroupControl();
            this.labelControlMemoryUsage = new DevExpress.XtraEditors.LabelControl();
            this.checkButtonOutputViewK = new DevExpress.XtraEditors.CheckButton();
            this.labelControlThreadCount = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOutputZoom200 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOutputZoom50 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlOutputInfo2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlOutputInfo1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOutputZoom100 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOutputZoomToFit = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEditOutput = new DevExpress.XtraEditors.PictureEdit();
            this.checkButtonOutputViewA = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonOutputViewRGB = new DevExpress.XtraEditors.CheckButton();
            this.labelControlOutputView = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditOutputFile = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlOutputFile = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonBuild = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
            this.groupControlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMask1)).BeginInit();
            this.groupControlMask1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMask1AutoExposure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask1Gamma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask1Intensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask1Contrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask1Brightness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMask1StackIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMask1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMask2)).BeginInit();
            this.groupControlMask2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMask2AutoExposure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask2Gamma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask2Intensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask2Contrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask2Brightness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMask2StackIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMask2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMask3)).BeginInit();
            this.groupControlMask3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMask3AutoExposure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask3Gamma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask3Intensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask3Contrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask3Brightness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMask3StackIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMask3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMask4)).BeginInit();
            this.groupControlMask4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMask4AutoExposure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask4Gamma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask4Intensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask4Contrrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask4Brightness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMask4StackIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMask4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlOutput)).BeginInit();
            this.groupControlOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditOutput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditOutputFile.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.Location = new System.Drawing.Point(996, 18);
            this.simpleButtonOk.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOk.TabIndex = 0;
            this.simpleButtonOk.Text = "Ok";
            // 
            // groupControlSettings
            // 
            this.groupControlSettings.Controls.Add(this.comboBoxEditSettingsMode);
            this.groupControlSettings.Controls.Add(this.labelControlSettingsFormat);
            this.groupControlSettings.Controls.Add(this.labelControlSettingsMode);
            this.groupControlSettings.Controls.Add(this.comboBoxEditSettingsFormat);
            this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
            this.groupControlSettings.Name = "groupControlSettings";
            this.groupControlSettings.Size = new System.Drawing.Size(422, 82);
            this.groupControlSettings.TabIndex = 3;
            this.groupControlSettings.Text = "Settings";
            // 
            // comboBoxEditSettingsMode
            // 
            this.comboBoxEditSettingsMode.Location = new System.Drawing.Point(82, 54);
            this.comboBoxEditSettingsMode.Name = "comboBoxEditSettingsMode";
            this.comboBoxEditSettingsMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSettingsMode.Size = new System.Drawing.Size(219, 20);
            this.comboBoxEditSettingsMode.TabIndex = 3;
            // 
            // labelControlSettingsFormat
            // 
            this.labelControlSettingsFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSettingsFormat.Location = new System.Drawing.Point(11, 30);
            this.labelControlSettingsFormat.Margin = new System.Windows.Forms.Padding(9, 10, 3, 0);
            this.labelControlSettingsFormat.Name = "labelControlSettingsFormat";
            this.labelControlSettingsFormat.Size = new System.Drawing.Size(65, 15);
            this.labelControlSettingsFormat.TabIndex = 0;
            this.labelControlSettingsFormat.Text = "Format:";
            // 
            // labelControlSettingsMode
            // 
            this.labelControlSettingsMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSettingsMode.Location = new System.Drawing.Point(11, 56);
            this.labelControlSettingsMode.Name = "labelControlSettingsMode";
            this.labelControlSettingsMode.Size = new System.Drawing.Size(65, 15);
            this.labelControlSettingsMode.TabIndex = 2;
            this.labelControlSettingsMode.Text = "Mode:";
            // 
            // comboBoxEditSettingsFormat
            // 
            this.comboBoxEditSettingsFormat.Location = new System.Drawing.Point(82, 28);
            this.comboBoxEditSettingsFormat.Name = "comboBoxEditSettingsFormat";
            this.comboBoxEditSettingsFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSettingsFormat.Size = new System.Drawing.Size(219, 20);
            this.comboBoxEditSettingsFormat.TabIndex = 1;
            // 
            // groupControlMask1
            // 
            this.groupControlMask1.Controls.Add(this.checkEditMask1AutoExposure);
            this.groupControlMask1.Controls.Add(this.spinEditMask1Gamma);
            this.groupControlMask1.Controls.Add(this.spinEditMask1Intensity);
            this.groupControlMask1.Controls.Add(this.labelControlMask1Gamma);
            this.groupControlMask1.Controls.Add(this.labelControlMask1Intensity);
            this.groupControlMask1.Controls.Add(this.spinEditMask1Contrast);
            this.groupControlMask1.Controls.Add(this.spinEditMask1Brightness);
            this.groupControlMask1.Controls.Add(this.comboBoxEditMask1StackIndex);
            this.groupControlMask1.Controls.Add(this.pictureEditMask1);
            this.groupControlMask1.Controls.Add(this.labelControlMask1Contrast);
            this.groupControlMask1.Controls.Add(this.labelControlMask1Brightness);
            this.groupControlMask1.Controls.Add(this.labelControlMask1StackIndex);
            this.groupControlMask1.Location = new System.Drawing.Point(12, 100);
            this.groupControlMask1.Name = "groupControlMask1";
            this.groupControlMask1.Size = new System.Drawing.Size(422, 137);
            this.groupControlMask1.TabIndex = 4;
            this.groupControlMask1.Text = "Mask 1 - Red Channel";
            // 
            // checkEditMask1AutoExposure
            // 
            this.checkEditMask1AutoExposure.Location = new System.Drawing.Point(82, 106);
            this.checkEditMask1AutoExposure.Name = "checkEditMask1AutoExposure";
            this.checkEditMask1AutoExposure.Properties.Caption = "Auto-exposure";
            this.checkEditMask1AutoExposure.Size = new System.Drawing.Size(143, 20);
            this.checkEditMask1AutoExposure.TabIndex = 10;
            // 
            // spinEditMask1Gamma
            // 
            this.spinEditMask1Gamma.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMask1Gamma.Location = new System.Drawing.Point(231, 80);
            this.spinEditMask1Gamma.Name = "spinEditMask1Gamma";
            this.spinEditMask1Gamma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMask1Gamma.Size = new System.Drawing.Size(70, 20);
            this.spinEditMask1Gamma.TabIndex = 9;
            // 
            // spinEditMask1Intensity
            // 
            this.spinEditMask1Intensity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMask1Intensity.Location = new System.Drawing.Point(82, 80);
            this.spinEditMask1Intensity.Name = "spinEditMask1Intensity";
            this.spinEditMask1Intensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMask1Intensity.Size = new System.Drawing.Size(70, 20);
            this.spinEditMask1Intensity.TabIndex = 7;
            // 
            // labelControlMask1Gamma
            // 
            this.labelControlMask1Gamma.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask1Gamma.Location = new System.Drawing.Point(160, 82);
            this.labelControlMask1Gamma.Name = "labelControlMask1Gamma";
            this.labelControlMask1Gamma.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask1Gamma.TabIndex = 8;
            this.labelControlMask1Gamma.Text = "Gamma:";
            // 
            // labelControlMask1Intensity
            // 
            this.labelControlMask1Intensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask1Intensity.Location = new System.Drawing.Point(11, 82);
            this.labelControlMask1Intensity.Name = "labelControlMask1Intensity";
            this.labelControlMask1Intensity.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask1Intensity.TabIndex = 6;
            this.labelControlMask1Intensity.Text = "Intensity:";
            // 
            // spinEditMask1Contrast
            // 
            this.spinEditMask1Contrast.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMask1Contrast.Location = new System.Drawing.Point(231, 54);
            this.spinEditMask1Contrast.Name = "spinEditMask1Contrast";
            this.spinEditMask1Contrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMask1Contrast.Size = new System.Drawing.Size(70, 20);
            this.spinEditMask1Contrast.TabIndex = 5;
            // 
            // spinEditMask1Brightness
            // 
            this.spinEditMask1Brightness.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMask1Brightness.Location = new System.Drawing.Point(82, 54);
            this.spinEditMask1Brightness.Name = "spinEditMask1Brightness";
            this.spinEditMask1Brightness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMask1Brightness.Size = new System.Drawing.Size(70, 20);
            this.spinEditMask1Brightness.TabIndex = 3;
            // 
            // comboBoxEditMask1StackIndex
            // 
            this.comboBoxEditMask1StackIndex.Location = new System.Drawing.Point(82, 28);
            this.comboBoxEditMask1StackIndex.Name = "comboBoxEditMask1StackIndex";
            this.comboBoxEditMask1StackIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMask1StackIndex.Size = new System.Drawing.Size(219, 20);
            this.comboBoxEditMask1StackIndex.TabIndex = 1;
            // 
            // pictureEditMask1
            // 
            this.pictureEditMask1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditMask1.Location = new System.Drawing.Point(314, 28);
            this.pictureEditMask1.Name = "pictureEditMask1";
            this.pictureEditMask1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditMask1.Size = new System.Drawing.Size(100, 100);
            this.pictureEditMask1.TabIndex = 11;
            // 
            // labelControlMask1Contrast
            // 
            this.labelControlMask1Contrast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask1Contrast.Location = new System.Drawing.Point(160, 56);
            this.labelControlMask1Contrast.Name = "labelControlMask1Contrast";
            this.labelControlMask1Contrast.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask1Contrast.TabIndex = 4;
            this.labelControlMask1Contrast.Text = "Contrast:";
            // 
            // labelControlMask1Brightness
            // 
            this.labelControlMask1Brightness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask1Brightness.Location = new System.Drawing.Point(11, 56);
            this.labelControlMask1Brightness.Name = "labelControlMask1Brightness";
            this.labelControlMask1Brightness.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask1Brightness.TabIndex = 2;
            this.labelControlMask1Brightness.Text = "Brightness:";
            // 
            // labelControlMask1StackIndex
            // 
            this.labelControlMask1StackIndex.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask1StackIndex.Location = new System.Drawing.Point(11, 30);
            this.labelControlMask1StackIndex.Margin = new System.Windows.Forms.Padding(9, 7, 3, 3);
            this.labelControlMask1StackIndex.Name = "labelControlMask1StackIndex";
            this.labelControlMask1StackIndex.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask1StackIndex.TabIndex = 0;
            this.labelControlMask1StackIndex.Text = "Stack index:";
            // 
            // groupControlMask2
            // 
            this.groupControlMask2.Controls.Add(this.checkEditMask2AutoExposure);
            this.groupControlMask2.Controls.Add(this.spinEditMask2Gamma);
            this.groupControlMask2.Controls.Add(this.spinEditMask2Intensity);
            this.groupControlMask2.Controls.Add(this.labelControlMask2Gamma);
            this.groupControlMask2.Controls.Add(this.labelControlMask2Intensity);
            this.groupControlMask2.Controls.Add(this.spinEditMask2Contrast);
            this.groupControlMask2.Controls.Add(this.spinEditMask2Brightness);
            this.groupControlMask2.Controls.Add(this.labelControlMask2Contrast);
            this.groupControlMask2.Controls.Add(this.labelControlMask2Brightness);
            this.groupControlMask2.Controls.Add(this.comboBoxEditMask2StackIndex);
            this.groupControlMask2.Controls.Add(this.pictureEditMask2);
            this.groupControlMask2.Controls.Add(this.labelControlMask2StackIndex);
            this.groupControlMask2.Location = new System.Drawing.Point(12, 243);
            this.groupControlMask2.Name = "groupControlMask2";
            this.groupControlMask2.Size = new System.Drawing.Size(422, 137);
            this.groupControlMask2.TabIndex = 5;
            this.groupControlMask2.Text = "Mask 2 - Green Channel";
            // 
            // checkEditMask2AutoExposure
            // 
            this.checkEditMask2AutoExposure.Location = new System.Drawing.Point(82, 106);
            this.checkEditMask2AutoExposure.Name = "checkEditMask2AutoExposure";
            this.checkEditMask2AutoExposure.Properties.Caption = "Auto-exposure";
            this.checkEditMask2AutoExposure.Size = new System.Drawing.Size(143, 20);
            this.checkEditMask2AutoExposure.TabIndex = 10;
            // 
            // spinEditMask2Gamma
            // 
            this.spinEditMask2Gamma.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMask2Gamma.Location = new System.Drawing.Point(231, 80);
            this.spinEditMask2Gamma.Name = "spinEditMask2Gamma";
            this.spinEditMask2Gamma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMask2Gamma.Size = new System.Drawing.Size(70, 20);
            this.spinEditMask2Gamma.TabIndex = 9;
            // 
            // spinEditMask2Intensity
            // 
            this.spinEditMask2Intensity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMask2Intensity.Location = new System.Drawing.Point(82, 80);
            this.spinEditMask2Intensity.Name = "spinEditMask2Intensity";
            this.spinEditMask2Intensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMask2Intensity.Size = new System.Drawing.Size(70, 20);
            this.spinEditMask2Intensity.TabIndex = 7;
            // 
            // labelControlMask2Gamma
            // 
            this.labelControlMask2Gamma.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask2Gamma.Location = new System.Drawing.Point(160, 82);
            this.labelControlMask2Gamma.Name = "labelControlMask2Gamma";
            this.labelControlMask2Gamma.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask2Gamma.TabIndex = 8;
            this.labelControlMask2Gamma.Text = "Gamma:";
            // 
            // labelControlMask2Intensity
            // 
            this.labelControlMask2Intensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask2Intensity.Location = new System.Drawing.Point(11, 82);
            this.labelControlMask2Intensity.Name = "labelControlMask2Intensity";
            this.labelControlMask2Intensity.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask2Intensity.TabIndex = 6;
            this.labelControlMask2Intensity.Text = "Intensity:";
            // 
            // spinEditMask2Contrast
            // 
            this.spinEditMask2Contrast.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMask2Contrast.Location = new System.Drawing.Point(231, 54);
            this.spinEditMask2Contrast.Name = "spinEditMask2Contrast";
            this.spinEditMask2Contrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMask2Contrast.Size = new System.Drawing.Size(70, 20);
            this.spinEditMask2Contrast.TabIndex = 5;
            // 
            // spinEditMask2Brightness
            // 
            this.spinEditMask2Brightness.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMask2Brightness.Location = new System.Drawing.Point(82, 54);
            this.spinEditMask2Brightness.Name = "spinEditMask2Brightness";
            this.spinEditMask2Brightness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMask2Brightness.Size = new System.Drawing.Size(70, 20);
            this.spinEditMask2Brightness.TabIndex = 3;
            // 
            // labelControlMask2Contrast
            // 
            this.labelControlMask2Contrast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask2Contrast.Location = new System.Drawing.Point(160, 56);
            this.labelControlMask2Contrast.Name = "labelControlMask2Contrast";
            this.labelControlMask2Contrast.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask2Contrast.TabIndex = 4;
            this.labelControlMask2Contrast.Text = "Contrast:";
            // 
            // labelControlMask2Brightness
            // 
            this.labelControlMask2Brightness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask2Brightness.Location = new System.Drawing.Point(11, 56);
            this.labelControlMask2Brightness.Name = "labelControlMask2Brightness";
            this.labelControlMask2Brightness.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask2Brightness.TabIndex = 2;
            this.labelControlMask2Brightness.Text = "Brightness:";
            // 
            // comboBoxEditMask2StackIndex
            // 
            this.comboBoxEditMask2StackIndex.Location = new System.Drawing.Point(82, 28);
            this.comboBoxEditMask2StackIndex.Name = "comboBoxEditMask2StackIndex";
            this.comboBoxEditMask2StackIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMask2StackIndex.Size = new System.Drawing.Size(219, 20);
            this.comboBoxEditMask2StackIndex.TabIndex = 1;
            // 
            // pictureEditMask2
            // 
            this.pictureEditMask2.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditMask2.Location = new System.Drawing.Point(314, 28);
            this.pictureEditMask2.Name = "pictureEditMask2";
            this.pictureEditMask2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditMask2.Size = new System.Drawing.Size(100, 100);
            this.pictureEditMask2.TabIndex = 11;
            // 
            // labelControlMask2StackIndex
            // 
            this.labelControlMask2StackIndex.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask2StackIndex.Location = new System.Drawing.Point(11, 30);
            this.labelControlMask2StackIndex.Margin = new System.Windows.Forms.Padding(9, 7, 3, 3);
            this.labelControlMask2StackIndex.Name = "labelControlMask2StackIndex";
            this.labelControlMask2StackIndex.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask2StackIndex.TabIndex = 0;
            this.labelControlMask2StackIndex.Text = "Stack index:";
            // 
            // groupControlMask3
            // 
            this.groupControlMask3.Controls.Add(this.checkEditMask3AutoExposure);
            this.groupControlMask3.Controls.Add(this.spinEditMask3Gamma);
            this.groupControlMask3.Controls.Add(this.spinEditMask3Intensity);
            this.groupControlMask3.Controls.Add(this.labelControlMask3Gamma);
            this.groupControlMask3.Controls.Add(this.labelControlMask3Intensity);
            this.groupControlMask3.Controls.Add(this.spinEditMask3Contrast);
            this.groupControlMask3.Controls.Add(this.spinEditMask3Brightness);
            this.groupControlMask3.Controls.Add(this.labelControlMask3Contrast);
            this.groupControlMask3.Controls.Add(this.labelControlMask3Brightness);
            this.groupControlMask3.Controls.Add(this.comboBoxEditMask3StackIndex);
            this.groupControlMask3.Controls.Add(this.pictureEditMask3);
            this.groupControlMask3.Controls.Add(this.labelControlMask3StackIndex);
            this.groupControlMask3.Location = new System.Drawing.Point(12, 386);
            this.groupControlMask3.Name = "groupControlMask3";
            this.groupControlMask3.Size = new System.Drawing.Size(422, 137);
            this.groupControlMask3.TabIndex = 6;
            this.groupControlMask3.Text = "Mask 3 - Blue Channel";
            // 
            // checkEditMask3AutoExposure
            // 
            this.checkEditMask3AutoExposure.Location = new System.Drawing.Point(82, 106);
            this.checkEditMask3AutoExposure.Name = "checkEditMask3AutoExposure";
            this.checkEditMask3AutoExposure.Properties.Caption = "Auto-exposure";
            this.checkEditMask3AutoExposure.Size = new System.Drawing.Size(143, 20);
            this.checkEditMask3AutoExposure.TabIndex = 10;
            // 
            // spinEditMask3Gamma
            // 
            this.spinEditMask3Gamma.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMask3Gamma.Location = new System.Drawing.Point(231, 80);
            this.spinEditMask3Gamma.Name = "spinEditMask3Gamma";
            this.spinEditMask3Gamma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMask3Gamma.Size = new System.Drawing.Size(70, 20);
            this.spinEditMask3Gamma.TabIndex = 9;
            // 
            // spinEditMask3Intensity
            // 
            this.spinEditMask3Intensity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMask3Intensity.Location = new System.Drawing.Point(82, 80);
            this.spinEditMask3Intensity.Name = "spinEditMask3Intensity";
            this.spinEditMask3Intensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMask3Intensity.Size = new System.Drawing.Size(70, 20);
            this.spinEditMask3Intensity.TabIndex = 7;
            // 
            // labelControlMask3Gamma
            // 
            this.labelControlMask3Gamma.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask3Gamma.Location = new System.Drawing.Point(160, 82);
            this.labelControlMask3Gamma.Name = "labelControlMask3Gamma";
            this.labelControlMask3Gamma.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask3Gamma.TabIndex = 8;
            this.labelControlMask3Gamma.Text = "Gamma:";
            // 
            // labelControlMask3Intensity
            // 
            this.labelControlMask3Intensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask3Intensity.Location = new System.Drawing.Point(11, 82);
            this.labelControlMask3Intensity.Name = "labelControlMask3Intensity";
            this.labelControlMask3Intensity.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask3Intensity.TabIndex = 6;
            this.labelControlMask3Intensity.Text = "Intensity:";
            // 
            // spinEditMask3Contrast
            // 
            this.spinEditMask3Contrast.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMask3Contrast.Location = new System.Drawing.Point(231, 54);
            this.spinEditMask3Contrast.Name = "spinEditMask3Contrast";
            this.spinEditMask3Contrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMask3Contrast.Size = new System.Drawing.Size(70, 20);
            this.spinEditMask3Contrast.TabIndex = 5;
            // 
            // spinEditMask3Brightness
            // 
            this.spinEditMask3Brightness.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMask3Brightness.Location = new System.Drawing.Point(82, 54);
            this.spinEditMask3Brightness.Name = "spinEditMask3Brightness";
            this.spinEditMask3Brightness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMask3Brightness.Size = new System.Drawing.Size(70, 20);
            this.spinEditMask3Brightness.TabIndex = 3;
            // 
            // labelControlMask3Contrast
            // 
            this.labelControlMask3Contrast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask3Contrast.Location = new System.Drawing.Point(160, 56);
            this.labelControlMask3Contrast.Name = "labelControlMask3Contrast";
            this.labelControlMask3Contrast.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask3Contrast.TabIndex = 4;
            this.labelControlMask3Contrast.Text = "Contrast:";
            // 
            // labelControlMask3Brightness
            // 
            this.labelControlMask3Brightness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask3Brightness.Location = new System.Drawing.Point(11, 56);
            this.labelControlMask3Brightness.Name = "labelControlMask3Brightness";
            this.labelControlMask3Brightness.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask3Brightness.TabIndex = 2;
            this.labelControlMask3Brightness.Text = "Brightness:";
            // 
            // comboBoxEditMask3StackIndex
            // 
            this.comboBoxEditMask3StackIndex.Location = new System.Drawing.Point(82, 28);
            this.comboBoxEditMask3StackIndex.Name = "comboBoxEditMask3StackIndex";
            this.comboBoxEditMask3StackIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMask3StackIndex.Size = new System.Drawing.Size(219, 20);
            this.comboBoxEditMask3StackIndex.TabIndex = 1;
            // 
            // pictureEditMask3
            // 
            this.pictureEditMask3.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditMask3.Location = new System.Drawing.Point(314, 28);
            this.pictureEditMask3.Name = "pictureEditMask3";
            this.pictureEditMask3.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditMask3.Size = new System.Drawing.Size(100, 100);
            this.pictureEditMask3.TabIndex = 11;
            // 
            // labelControlMask3StackIndex
            // 
            this.labelControlMask3StackIndex.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask3StackIndex.Location = new System.Drawing.Point(11, 30);
            this.labelControlMask3StackIndex.Margin = new System.Windows.Forms.Padding(9, 7, 3, 3);
            this.labelControlMask3StackIndex.Name = "labelControlMask3StackIndex";
            this.labelControlMask3StackIndex.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask3StackIndex.TabIndex = 0;
            this.labelControlMask3StackIndex.Text = "Stack index:";
            // 
            // groupControlMask4
            // 
            this.groupControlMask4.Controls.Add(this.checkEditMask4AutoExposure);
            this.groupControlMask4.Controls.Add(this.spinEditMask4Gamma);
            this.groupControlMask4.Controls.Add(this.spinEditMask4Intensity);
            this.groupControlMask4.Controls.Add(this.labelControlMask4Gamma);
            this.groupControlMask4.Controls.Add(this.labelControlMask4Intensity);
            this.groupControlMask4.Controls.Add(this.spinEditMask4Contrrast);
            this.groupControlMask4.Controls.Add(this.spinEditMask4Brightness);
            this.groupControlMask4.Controls.Add(this.labelControlMask4Contrast);
            this.groupControlMask4.Controls.Add(this.labelControlMask4Brightness);
            this.groupControlMask4.Controls.Add(this.comboBoxEditMask4StackIndex);
            this.groupControlMask4.Controls.Add(this.labelControlMask4StackIndex);
            this.groupControlMask4.Controls.Add(this.labelControlMask4Information);
            this.groupControlMask4.Controls.Add(this.pictureEditMask4);
            this.groupControlMask4.Location = new System.Drawing.Point(12, 529);
            this.groupControlMask4.Name = "groupControlMask4";
            this.groupControlMask4.Size = new System.Drawing.Size(422, 137);
            this.groupControlMask4.TabIndex = 7;
            this.groupControlMask4.Text = "Mask 4 - Alpha Channel - Base Map";
            // 
            // checkEditMask4AutoExposure
            // 
            this.checkEditMask4AutoExposure.Location = new System.Drawing.Point(82, 109);
            this.checkEditMask4AutoExposure.Name = "checkEditMask4AutoExposure";
            this.checkEditMask4AutoExposure.Properties.Caption = "Auto-exposure";
            this.checkEditMask4AutoExposure.Size = new System.Drawing.Size(143, 20);
            this.checkEditMask4AutoExposure.TabIndex = 10;
            // 
            // spinEditMask4Gamma
            // 
            this.spinEditMask4Gamma.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMask4Gamma.Location = new System.Drawing.Point(231, 83);
            this.spinEditMask4Gamma.Name = "spinEditMask4Gamma";
            this.spinEditMask4Gamma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMask4Gamma.Size = new System.Drawing.Size(70, 20);
            this.spinEditMask4Gamma.TabIndex = 9;
            // 
            // spinEditMask4Intensity
            // 
            this.spinEditMask4Intensity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMask4Intensity.Location = new System.Drawing.Point(82, 83);
            this.spinEditMask4Intensity.Name = "spinEditMask4Intensity";
            this.spinEditMask4Intensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMask4Intensity.Size = new System.Drawing.Size(70, 20);
            this.spinEditMask4Intensity.TabIndex = 7;
            // 
            // labelControlMask4Gamma
            // 
            this.labelControlMask4Gamma.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask4Gamma.Location = new System.Drawing.Point(160, 85);
            this.labelControlMask4Gamma.Name = "labelControlMask4Gamma";
            this.labelControlMask4Gamma.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask4Gamma.TabIndex = 8;
            this.labelControlMask4Gamma.Text = "Gamma:";
            // 
            // labelControlMask4Intensity
            // 
            this.labelControlMask4Intensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask4Intensity.Location = new System.Drawing.Point(11, 85);
            this.labelControlMask4Intensity.Name = "labelControlMask4Intensity";
            this.labelControlMask4Intensity.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask4Intensity.TabIndex = 6;
            this.labelControlMask4Intensity.Text = "Intensity:";
            // 
            // spinEditMask4Contrrast
            // 
            this.spinEditMask4Contrrast.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMask4Contrrast.Location = new System.Drawing.Point(231, 57);
            this.spinEditMask4Contrrast.Name = "spinEditMask4Contrrast";
            this.spinEditMask4Contrrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMask4Contrrast.Size = new System.Drawing.Size(70, 20);
            this.spinEditMask4Contrrast.TabIndex = 5;
            // 
            // spinEditMask4Brightness
            // 
            this.spinEditMask4Brightness.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMask4Brightness.Location = new System.Drawing.Point(82, 57);
            this.spinEditMask4Brightness.Name = "spinEditMask4Brightness";
            this.spinEditMask4Brightness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMask4Brightness.Size = new System.Drawing.Size(70, 20);
            this.spinEditMask4Brightness.TabIndex = 3;
            // 
            // labelControlMask4Contrast
            // 
            this.labelControlMask4Contrast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask4Contrast.Location = new System.Drawing.Point(160, 59);
            this.labelControlMask4Contrast.Name = "labelControlMask4Contrast";
            this.labelControlMask4Contrast.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask4Contrast.TabIndex = 4;
            this.labelControlMask4Contrast.Text = "Contrast:";
            // 
            // labelControlMask4Brightness
            // 
            this.labelControlMask4Brightness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask4Brightness.Location = new System.Drawing.Point(11, 59);
            this.labelControlMask4Brightness.Name = "labelControlMask4Brightness";
            this.labelControlMask4Brightness.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask4Brightness.TabIndex = 2;
            this.labelControlMask4Brightness.Text = "Brightness:";
            // 
            // comboBoxEditMask4StackIndex
            // 
            this.comboBoxEditMask4StackIndex.Location = new System.Drawing.Point(82, 31);
            this.comboBoxEditMask4StackIndex.Name = "comboBoxEditMask4StackIndex";
            this.comboBoxEditMask4StackIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMask4StackIndex.Size = new System.Drawing.Size(219, 20);
            this.comboBoxEditMask4StackIndex.TabIndex = 1;
            // 
            // labelControlMask4StackIndex
            // 
            this.labelControlMask4StackIndex.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask4StackIndex.Location = new System.Drawing.Point(11, 33);
            this.labelControlMask4StackIndex.Margin = new System.Windows.Forms.Padding(9, 7, 3, 3);
            this.labelControlMask4StackIndex.Name = "labelControlMask4StackIndex";
            this.labelControlMask4StackIndex.Size = new System.Drawing.Size(65, 15);
            this.labelControlMask4StackIndex.TabIndex = 0;
            this.labelControlMask4StackIndex.Text = "Stack index:";
            // 
            // labelControlMask4Information
            // 
            this.labelControlMask4Information.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMask4Information.Location = new System.Drawing.Point(11, 113);
            this.labelControlMask4Information.Name = "labelControlMask4Information";
            this.labelControlMask4Information.Size = new System.Drawing.Size(290, 15);
            this.labelControlMask4Information.TabIndex = 12;
            this.labelControlMask4Information.Text = "This mask is automatically generated from masks 1,2,3.";
            // 
            // pictureEditMask4
            // 
            this.pictureEditMask4.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditMask4.Location = new System.Drawing.Point(314, 28);
            this.pictureEditMask4.Name = "pictureEditMask4";
            this.pictureEditMask4.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditMask4.Size = new System.Drawing.Size(100, 100);
            this.pictureEditMask4.TabIndex = 11;
            // 
            // groupControlOutput
            // 
            this.groupControlOutput.Controls.Add(this.labelControlMemoryUsage);
            this.groupControlOutput.Controls.Add(this.checkButtonOutputViewK);
            this.groupControlOutput.Controls.Add(this.labelControlThreadCount);
            this.groupControlOutput.Controls.Add(this.simpleButtonOutputZoom200);
            this.groupControlOutput.Controls.Add(this.simpleButtonOutputZoom50);
            this.groupControlOutput.Controls.Add(this.labelControlOutputInfo2);
            this.groupControlOutput.Controls.Add(this.labelControlOutputInfo1);
            this.groupControlOutput.Controls.Add(this.simpleButtonOutputZoom100);
            this.groupControlOutput.Controls.Add(this.simpleButtonOutputZoomToFit);
            this.groupControlOutput.Controls.Add(this.pictureEditOutput);
            this.groupControlOutput.Controls.Add(this.checkButtonOutputViewA);
            this.groupControlOutput.Controls.Add(this.checkButtonOutputViewRGB);
            this.groupControlOutput.Controls.Add(this.labelControlOutputView);
            this.groupControlOutput.Controls.Add(this.buttonEditOutputFile);
            this.groupControlOutput.Controls.Add(this.labelControlOutputFile);
            this.groupControlOutput.Location = new System.Drawing.Point(440, 12);
            this.groupControlOutput.Name = "groupControlOutput";
            this.groupControlOutput.Size = new System.Drawing.Size(538, 654);
            this.groupControlOutput.TabIndex = 8;
            this.groupControlOutput.Text = "Output";
            // 
            // labelControlMemoryUsage
            // 
            this.labelControlMemoryUsage.Appearance.Options.UseTextOptions = true;
            this.labelControlMemoryUsage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlMemoryUsage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMemoryUsage.Location = new System.Drawing.Point(327, 630);
            this.labelControlMemoryUsage.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
            this.labelControlMemoryUsage.Name = "labelControlMemoryUsage";
            this.labelControlMemoryUsage.Size = new System.Drawing.Size(200, 15);
            this.labelControlMemoryUsage.TabIndex = 14;
            this.labelControlMemoryUsage.Text = "MB";
            // 
            // checkButtonOutputViewK
            // 
            this.checkButtonOutputViewK.Location = new System.Drawing.Point(160, 54);
            this.checkButtonOutputViewK.Name = "checkButtonOutputViewK";
            this.checkButtonOutputViewK.Size = new System.Drawing.Size(25, 23);
            this.checkButtonOutputViewK.TabIndex = 5;
            this.checkButtonOutputViewK.Text = "K";
            // 
            // labelControlThreadCount
            // 
            this.labelControlThreadCount.Appearance.Options.UseTextOptions = true;
            this.labelControlThreadCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlThreadCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlThreadCount.Location = new System.Drawing.Point(427, 609);
            this.labelControlThreadCount.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
            this.labelControlThreadCount.Name = "labelControlThreadCount";
            this.labelControlThreadCount.Size = new System.Drawing.Size(100, 15);
            this.labelControlThreadCount.TabIndex = 13;
            this.labelControlThreadCount.Text = "1 thread";
            // 
            // simpleButtonOutputZoom200
            // 
            this.simpleButtonOutputZoom200.Location = new System.Drawing.Point(344, 54);
            this.simpleButtonOutputZoom200.Name = "simpleButtonOutputZoom200";
            this.simpleButtonOutputZoom200.Size = new System.Drawing.Size(41, 23);
            this.simpleButtonOutputZoom200.TabIndex = 9;
            this.simpleButtonOutputZoom200.Text = "200%";
            // 
            // simpleButtonOutputZoom50
            // 
            this.simpleButtonOutputZoom50.Location = new System.Drawing.Point(250, 54);
            this.simpleButtonOutputZoom50.Name = "simpleButtonOutputZoom50";
            this.simpleButtonOutputZoom50.Size = new System.Drawing.Size(41, 23);
            this.simpleButtonOutputZoom50.TabIndex = 7;
            this.simpleButtonOutputZoom50.Text = "50%";
            // 
            // labelControlOutputInfo2
            // 
            this.labelControlOutputInfo2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlOutputInfo2.Location = new System.Drawing.Point(11, 630);
            this.labelControlOutputInfo2.Name = "labelControlOutputInfo2";
            this.labelControlOutputInfo2.Size = new System.Drawing.Size(200, 15);
            this.labelControlOutputInfo2.TabIndex = 12;
            this.labelControlOutputInfo2.Text = "Zoom: mouse wheel or keypad + and -";
            // 
            // labelControlOutputInfo1
            // 
            this.labelControlOutputInfo1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlOutputInfo1.Location = new System.Drawing.Point(11, 609);
            this.labelControlOutputInfo1.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
            this.labelControlOutputInfo1.Name = "labelControlOutputInfo1";
            this.labelControlOutputInfo1.Size = new System.Drawing.Size(200, 15);
            this.labelControlOutputInfo1.TabIndex = 11;
            this.labelControlOutputInfo1.Text = "Pan: mouse left button";
            // 
            // simpleButtonOutputZoom100
            // 
            this.simpleButtonOutputZoom100.Location = new System.Drawing.Point(297, 54);
            this.simpleButtonOutputZoom100.Name = "simpleButtonOutputZoom100";
            this.simpleButtonOutputZoom100.Size = new System.Drawing.Size(41, 23);
            this.simpleButtonOutputZoom100.TabIndex = 8;
            this.simpleButtonOutputZoom100.Text = "100%";
            // 
            // simpleButtonOutputZoomToFit
            // 
            this.simpleButtonOutputZoomToFit.Location = new System.Drawing.Point(203, 54);
            this.simpleButtonOutputZoomToFit.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.simpleButtonOutputZoomToFit.Name = "simpleButtonOutputZoomToFit";
            this.simpleButtonOutputZoomToFit.Size = new System.Drawing.Size(41, 23);
            this.simpleButtonOutputZoomToFit.TabIndex = 6;
            this.simpleButtonOutputZoomToFit.Text = "Fit";
            // 
            // pictureEditOutput
            // 
            this.pictureEditOutput.Location = new System.Drawing.Point(11, 84);
            this.pictureEditOutput.Margin = new System.Windows.Forms.Padding(9, 9, 9, 3);
            this.pictureEditOutput.Name = "pictureEditOutput";
            this.pictureEditOutput.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditOutput.Size = new System.Drawing.Size(516, 516);
            this.pictureEditOutput.TabIndex = 10;
            // 
            // checkButtonOutputViewA
            // 
            this.checkButtonOutputViewA.Location = new System.Drawing.Point(129, 54);
            this.checkButtonOutputViewA.Name = "checkButtonOutputViewA";
            this.checkButtonOutputViewA.Size = new System.Drawing.Size(25, 23);
            this.checkButtonOutputViewA.TabIndex = 4;
            this.checkButtonOutputViewA.Text = "A";
            // 
            // checkButtonOutputViewRGB
            // 
            this.checkButtonOutputViewRGB.Location = new System.Drawing.Point(82, 54);
            this.checkButtonOutputViewRGB.Name = "checkButtonOutputViewRGB";
            this.checkButtonOutputViewRGB.Size = new System.Drawing.Size(41, 23);
            this.checkButtonOutputViewRGB.TabIndex = 3;
            this.checkButtonOutputViewRGB.Text = "RGB";
            // 
            // labelControlOutputView
            // 
            this.labelControlOutputView.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlOutputView.Location = new System.Drawing.Point(11, 58);
            this.labelControlOutputView.Name = "labelControlOutputView";
            this.labelControlOutputView.Size = new System.Drawing.Size(65, 15);
            this.labelControlOutputView.TabIndex = 2;
            this.labelControlOutputView.Text = "View:";
            // 
            // buttonEditOutputFile
            // 
            this.buttonEditOutputFile.Location = new System.Drawing.Point(82, 28);
            this.buttonEditOutputFile.Name = "buttonEditOutputFile";
            this.buttonEditOutputFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditOutputFile.Size = new System.Drawing.Size(445, 20);
            this.buttonEditOutputFile.TabIndex = 1;
            // 
            // labelControlOutputFile
            // 
            this.labelControlOutputFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlOutputFile.Location = new System.Drawing.Point(11, 30);
            this.labelControlOutputFile.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlOutputFile.Name = "labelControlOutputFile";
            this.labelControlOutputFile.Size = new System.Drawing.Size(65, 15);
            this.labelControlOutputFile.TabIndex = 0;
            this.labelControlOutputFile.Text = "File:";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(996, 47);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // simpleButtonBuild
            // 
            this.simpleButtonBuild.Location = new System.Drawing.Point(996, 88);
            this.simpleButtonBuild.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.simpleButtonBuild.Name = "simpleButtonBuild";
            this.simpleButtonBuild.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonBuild.TabIndex = 2;
            this.simpleButtonBuild.Text = "Build";
            // 
            // xformSplatmap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1089, 678);
            this.Controls.Add(this.simpleButtonBuild);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.groupControlOutput);
            this.Controls.Add(this.groupControlMask4);
            this.Controls.Add(this.groupControlMask3);
            this.Controls.Add(this.groupControlMask2);
            this.Controls.Add(this.groupControlMask1);
            this.Controls.Add(this.groupControlSettings);
            this.Controls.Add(this.simpleButtonOk);
            this.Name = "xformSplatmap";
            this.Text = "Splatmap Device";
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
            this.groupControlSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMask1)).EndInit();
            this.groupControlMask1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMask1AutoExposure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask1Gamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask1Intensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask1Contrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask1Brightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMask1StackIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMask1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMask2)).EndInit();
            this.groupControlMask2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMask2AutoExposure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask2Gamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask2Intensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask2Contrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask2Brightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMask2StackIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMask2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMask3)).EndInit();
            this.groupControlMask3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMask3AutoExposure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask3Gamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask3Intensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask3Contrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask3Brightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMask3StackIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMask3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMask4)).EndInit();
            this.groupControlMask4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMask4AutoExposure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask4Gamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask4Intensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask4Contrrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMask4Brightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMask4StackIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditMask4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlOutput)).EndInit();
            this.groupControlOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditOutput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditOutputFile.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.GroupControl groupControlSettings;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSettingsMode;
        private DevExpress.XtraEditors.LabelControl labelControlSettingsFormat;
        private DevExpress.XtraEditors.LabelControl labelControlSettingsMode;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSettingsFormat;
        private DevExpress.XtraEditors.GroupControl groupControlMask1;
        private DevExpress.XtraEditors.PictureEdit pictureEditMask1;
        private DevExpress.XtraEditors.LabelControl labelControlMask1Contrast;
        private DevExpress.XtraEditors.LabelControl labelControlMask1Brightness;
        private DevExpress.XtraEditors.LabelControl labelControlMask1StackIndex;
        private DevExpress.XtraEditors.GroupControl groupControlMask2;
        private DevExpress.XtraEditors.PictureEdit pictureEditMask2;
        private DevExpress.XtraEditors.LabelControl labelControlMask2StackIndex;
        private DevExpress.XtraEditors.GroupControl groupControlMask3;
        private DevExpress.XtraEditors.PictureEdit pictureEditMask3;
        private DevExpress.XtraEditors.LabelControl labelControlMask3StackIndex;
        private DevExpress.XtraEditors.GroupControl groupControlMask4;
        private DevExpress.XtraEditors.LabelControl labelControlMask4StackIndex;
        private DevExpress.XtraEditors.LabelControl labelControlMask4Information;
        private DevExpress.XtraEditors.PictureEdit pictureEditMask4;
        private DevExpress.XtraEditors.GroupControl groupControlOutput;
        private DevExpress.XtraEditors.LabelControl labelControlMemoryUsage;
        private DevExpress.XtraEditors.CheckButton checkButtonOutputViewK;
        private DevExpress.XtraEditors.LabelControl labelControlThreadCount;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOutputZoom200;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOutputZoom50;
        private DevExpress.XtraEditors.LabelControl labelControlOutputInfo2;
        private DevExpress.XtraEditors.LabelControl labelControlOutputInfo1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOutputZoom100;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOutputZoomToFit;
        private DevExpress.XtraEditors.PictureEdit pictureEditOutput;
        private DevExpress.XtraEditors.CheckButton checkButtonOutputViewA;
        private DevExpress.XtraEditors.CheckButton checkButtonOutputViewRGB;
        private DevExpress.XtraEditors.LabelControl labelControlOutputView;
        private DevExpress.XtraEditors.ButtonEdit buttonEditOutputFile;
        private DevExpress.XtraEditors.LabelControl labelControlOutputFile;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMask1StackIndex;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMask2StackIndex;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMask3StackIndex;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMask4StackIndex;
        private DevExpress.XtraEditors.SpinEdit spinEditMask1Brightness;
        private DevExpress.XtraEditors.SpinEdit spinEditMask1Gamma;
        private DevExpress.XtraEditors.SpinEdit spinEditMask1Intensity;
        private DevExpress.XtraEditors.LabelControl labelControlMask1Gamma;
        private DevExpress.XtraEditors.LabelControl labelControlMask1Intensity;
        private DevExpress.XtraEditors.SpinEdit spinEditMask1Contrast;
        private DevExpress.XtraEditors.CheckEdit checkEditMask1AutoExposure;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBuild;
        private DevExpress.XtraEditors.CheckEdit checkEditMask2AutoExposure;
        private DevExpress.XtraEditors.SpinEdit spinEditMask2Gamma;
        private DevExpress.XtraEditors.SpinEdit spinEditMask2Intensity;
        private DevExpress.XtraEditors.LabelControl labelControlMask2Gamma;
        private DevExpress.XtraEditors.LabelControl labelControlMask2Intensity;
        private DevExpress.XtraEditors.SpinEdit spinEditMask2Contrast;
        private DevExpress.XtraEditors.SpinEdit spinEditMask2Brightness;
        private DevExpress.XtraEditors.LabelControl labelControlMask2Contrast;
        private DevExpress.XtraEditors.LabelControl labelControlMask2Brightness;
        private DevExpress.XtraEditors.CheckEdit checkEditMask3AutoExposure;
        private DevExpress.XtraEditors.SpinEdit spinEditMask3Gamma;
        private DevExpress.XtraEditors.SpinEdit spinEditMask3Intensity;
        private DevExpress.XtraEditors.LabelControl labelControlMask3Gamma;
        private DevExpress.XtraEditors.LabelControl labelControlMask3Intensity;
        private DevExpress.XtraEditors.SpinEdit spinEditMask3Contrast;
        private DevExpress.XtraEditors.SpinEdit spinEditMask3Brightness;
        private DevExpress.XtraEditors.LabelControl labelControlMask3Contrast;
        private DevExpress.XtraEditors.LabelControl labelControlMask3Brightness;
        private DevExpress.XtraEditors.CheckEdit checkEditMask4AutoExposure;
        private DevExpress.XtraEditors.SpinEdit spinEditMask4Gamma;
        private DevExpress.XtraEditors.SpinEdit spinEditMask4Intensity;
        private DevExpress.XtraEditors.LabelControl labelControlMask4Gamma;
        private DevExpress.XtraEditors.LabelControl labelControlMask4Intensity;
        private DevExpress.XtraEditors.SpinEdit spinEditMask4Contrrast;
        private DevExpress.XtraEditors.SpinEdit spinEditMask4Brightness;
        private DevExpress.XtraEditors.LabelControl labelControlMask4Contrast;
        private DevExpress.XtraEditors.LabelControl labelControlMask4Brightness;
    }
}
