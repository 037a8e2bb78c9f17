namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
	partial class xformNoisemapRidged
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xformNoisemapRidged));
			this.toolStripNoisemap = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonNoisemapRandom = new System.Windows.Forms.ToolStripButton();
			this.toolStripNoisemapSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonNoisemapHold = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonNoisemapSwap = new System.Windows.Forms.ToolStripButton();
			this.toolStripNoisemapSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonNoisemapOpen = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonNoisemapSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripNoisemapSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonNoisemapCopy = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonNoisemapPaste = new System.Windows.Forms.ToolStripButton();
			this.toolStripNoisemapSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonNoisemapReset = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonNoisemapDefault = new System.Windows.Forms.ToolStripButton();
			this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
			this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
			this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.groupControlNoisemap = new DevExpress.XtraEditors.GroupControl();
			this.comboBoxEditGeneratorPresets = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlGeneratorPresets = new DevExpress.XtraEditors.LabelControl();
			this.groupControlStatistics = new DevExpress.XtraEditors.GroupControl();
			this.labelControlStatisticsHigh = new DevExpress.XtraEditors.LabelControl();
			this.labelControlStatisticsRangeValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlStatisticsLowValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlStatisticsHighValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlStatisticsLow = new DevExpress.XtraEditors.LabelControl();
			this.labelControlStatisticsRange = new DevExpress.XtraEditors.LabelControl();
			this.groupControlHeightfield = new DevExpress.XtraEditors.GroupControl();
			this.spinEditHeightfieldShape = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlHeightfieldAltitude = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditHeightfieldAltitude = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlHeightfieldAltitude = new DevExpress.XtraEditors.LabelControl();
			this.trackBarControlHeightfieldOutputOffset = new DevExpress.XtraEditors.TrackBarControl();
			this.trackBarControlHeightfieldOutputGain = new DevExpress.XtraEditors.TrackBarControl();
			this.trackBarControlHeightfieldDensity = new DevExpress.XtraEditors.TrackBarControl();
			this.trackBarControlHeightfieldShape = new DevExpress.XtraEditors.TrackBarControl();
			this.trackBarControlHeightfieldStrength = new DevExpress.XtraEditors.TrackBarControl();
			this.trackBarControlHeightfieldDetail = new DevExpress.XtraEditors.TrackBarControl();
			this.trackBarControlHeightfieldNoisefieldLayout = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditHeightfieldOutputOffset = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditHeightfieldOutputGain = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlHeightfieldNoisefieldLayout = new DevExpress.XtraEditors.LabelControl();
			this.spinEditHeightfieldDensity = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditHeightfieldStrength = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditHeightfieldDetail = new DevExpress.XtraEditors.SpinEdit();
			this.spinEditHeightfieldNoisefieldLayout = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlHeightfieldOutputGain = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHeightfieldShape = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHeightfieldDensity = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHeightfieldDetail = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHeightfieldStrength = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHeightfieldOutputOffset = new DevExpress.XtraEditors.LabelControl();
			this.groupControlSize = new DevExpress.XtraEditors.GroupControl();
			this.trackBarControlSize = new DevExpress.XtraEditors.TrackBarControl();
			this.labelControlSizeBoulder = new DevExpress.XtraEditors.LabelControl();
			this.spinEditSize = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlSizeHill = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSizeContinent = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSizeMountain = new DevExpress.XtraEditors.LabelControl();
			this.groupControlGenerator = new DevExpress.XtraEditors.GroupControl();
			this.comboBoxEditGeneratorType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlGeneratorNoisefieldOffsetXY = new DevExpress.XtraEditors.LabelControl();
			this.checkEditGeneratorReseed = new DevExpress.XtraEditors.CheckEdit();
			this.labelControlGeneratorNoisefieldOffsetX = new DevExpress.XtraEditors.LabelControl();
			this.spinEditGeneratorSeed = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlGeneratorNoisefieldOffsetY = new DevExpress.XtraEditors.LabelControl();
			this.spinEditGeneratorNoisefieldOffsetY = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlGeneratorSeed = new DevExpress.XtraEditors.LabelControl();
			this.spinEditGeneratorNoisefieldOffsetX = new DevExpress.XtraEditors.SpinEdit();
			this.simpleButtonGeneratorNoisefieldOffsetXYZero = new DevExpress.XtraEditors.SimpleButton();
			this.checkEditGeneratorNoisefieldOffsetXY10 = new DevExpress.XtraEditors.CheckEdit();
			this.labelControlGeneratorType = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonGeneratorRandomSeed = new DevExpress.XtraEditors.SimpleButton();
			this.groupControlWarp = new DevExpress.XtraEditors.GroupControl();
			this.comboBoxEditWarpInterpolateType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.simpleButtonWarpSeedRandom = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlWarpInterpolationType = new DevExpress.XtraEditors.LabelControl();
			this.spinEditWarpSeed = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlWarpSeed = new DevExpress.XtraEditors.LabelControl();
			this.checkEditWarpEnable = new DevExpress.XtraEditors.CheckEdit();
			this.spinEditWarpFrequency = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlWarpFrequency = new DevExpress.XtraEditors.TrackBarControl();
			this.labelControlWarpFrequency = new DevExpress.XtraEditors.LabelControl();
			this.trackBarControlWarpGain = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditWarpGain = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlWarpGain = new DevExpress.XtraEditors.LabelControl();
			this.toolStripNoisemap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlNoisemap)).BeginInit();
			this.groupControlNoisemap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGeneratorPresets.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlStatistics)).BeginInit();
			this.groupControlStatistics.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControlHeightfield)).BeginInit();
			this.groupControlHeightfield.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldShape.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldAltitude)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldAltitude.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldAltitude.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputGain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputGain.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldDensity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldDensity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldShape)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldShape.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldStrength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldStrength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldDetail.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldNoisefieldLayout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldNoisefieldLayout.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldOutputOffset.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldOutputGain.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldDensity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldStrength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldDetail.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldNoisefieldLayout.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSize)).BeginInit();
			this.groupControlSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlGenerator)).BeginInit();
			this.groupControlGenerator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGeneratorType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditGeneratorReseed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorSeed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorNoisefieldOffsetY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorNoisefieldOffsetX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditGeneratorNoisefieldOffsetXY10.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlWarp)).BeginInit();
			this.groupControlWarp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWarpInterpolateType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWarpSeed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditWarpEnable.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWarpFrequency.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlWarpFrequency)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlWarpFrequency.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlWarpGain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlWarpGain.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWarpGain.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStripNoisemap
			// 
			this.toolStripNoisemap.AutoSize = false;
			this.toolStripNoisemap.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripNoisemap.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripNoisemap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNoisemapRandom,
            this.toolStripNoisemapSeparator1,
            this.toolStripButtonNoisemapHold,
            this.toolStripButtonNoisemapSwap,
            this.toolStripNoisemapSeparator2,
            this.toolStripButtonNoisemapOpen,
            this.toolStripButtonNoisemapSave,
            this.toolStripNoisemapSeparator3,
            this.toolStripButtonNoisemapCopy,
            this.toolStripButtonNoisemapPaste,
            this.toolStripNoisemapSeparator4,
            this.toolStripButtonNoisemapReset,
            this.toolStripButtonNoisemapDefault});
			this.toolStripNoisemap.Location = new System.Drawing.Point(11, 22);
			this.toolStripNoisemap.Margin = new System.Windows.Forms.Padding(9, 0, 0, 3);
			this.toolStripNoisemap.Name = "toolStripNoisemap";
			this.toolStripNoisemap.Size = new System.Drawing.Size(310, 25);
			this.toolStripNoisemap.TabIndex = 0;
			// 
			// toolStripButtonNoisemapRandom
			// 
			this.toolStripButtonNoisemapRandom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNoisemapRandom.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapRandom.Image")));
			this.toolStripButtonNoisemapRandom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNoisemapRandom.Name = "toolStripButtonNoisemapRandom";
			this.toolStripButtonNoisemapRandom.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonNoisemapRandom.Click += new System.EventHandler(this.toolStripButtonNoisemapRandom_Click);
			// 
			// toolStripNoisemapSeparator1
			// 
			this.toolStripNoisemapSeparator1.Name = "toolStripNoisemapSeparator1";
			this.toolStripNoisemapSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonNoisemapHold
			// 
			this.toolStripButtonNoisemapHold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNoisemapHold.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapHold.Image")));
			this.toolStripButtonNoisemapHold.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNoisemapHold.Name = "toolStripButtonNoisemapHold";
			this.toolStripButtonNoisemapHold.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonNoisemapHold.Click += new System.EventHandler(this.toolStripButtonNoisemapHold_Click);
			// 
			// toolStripButtonNoisemapSwap
			// 
			this.toolStripButtonNoisemapSwap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNoisemapSwap.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapSwap.Image")));
			this.toolStripButtonNoisemapSwap.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNoisemapSwap.Name = "toolStripButtonNoisemapSwap";
			this.toolStripButtonNoisemapSwap.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonNoisemapSwap.Click += new System.EventHandler(this.toolStripButtonNoisemapSwap_Click);
			// 
			// toolStripNoisemapSeparator2
			// 
			this.toolStripNoisemapSeparator2.Name = "toolStripNoisemapSeparator2";
			this.toolStripNoisemapSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonNoisemapOpen
			// 
			this.toolStripButtonNoisemapOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNoisemapOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapOpen.Image")));
			this.toolStripButtonNoisemapOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNoisemapOpen.Name = "toolStripButtonNoisemapOpen";
			this.toolStripButtonNoisemapOpen.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonNoisemapOpen.Click += new System.EventHandler(this.toolStripButtonNoisemapOpen_Click);
			// 
			// toolStripButtonNoisemapSave
			// 
			this.toolStripButtonNoisemapSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNoisemapSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapSave.Image")));
			this.toolStripButtonNoisemapSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNoisemapSave.Name = "toolStripButtonNoisemapSave";
			this.toolStripButtonNoisemapSave.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonNoisemapSave.Click += new System.EventHandler(this.toolStripButtonNoisemapSave_Click);
			// 
			// toolStripNoisemapSeparator3
			// 
			this.toolStripNoisemapSeparator3.Name = "toolStripNoisemapSeparator3";
			this.toolStripNoisemapSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonNoisemapCopy
			// 
			this.toolStripButtonNoisemapCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNoisemapCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapCopy.Image")));
			this.toolStripButtonNoisemapCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNoisemapCopy.Name = "toolStripButtonNoisemapCopy";
			this.toolStripButtonNoisemapCopy.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonNoisemapCopy.Click += new System.EventHandler(this.toolStripButtonNoisemapCopy_Click);
			// 
			// toolStripButtonNoisemapPaste
			// 
			this.toolStripButtonNoisemapPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNoisemapPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapPaste.Image")));
			this.toolStripButtonNoisemapPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNoisemapPaste.Name = "toolStripButtonNoisemapPaste";
			this.toolStripButtonNoisemapPaste.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonNoisemapPaste.Click += new System.EventHandler(this.toolStripButtonNoisemapPaste_Click);
			// 
			// toolStripNoisemapSeparator4
			// 
			this.toolStripNoisemapSeparator4.Name = "toolStripNoisemapSeparator4";
			this.toolStripNoisemapSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonNoisemapReset
			// 
			this.toolStripButtonNoisemapReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNoisemapReset.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapReset.Image")));
			this.toolStripButtonNoisemapReset.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNoisemapReset.Name = "toolStripButtonNoisemapReset";
			this.toolStripButtonNoisemapReset.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonNoisemapReset.Click += new System.EventHandler(this.toolStripButtonNoisemapReset_Click);
			// 
			// toolStripButtonNoisemapDefault
			// 
			this.toolStripButtonNoisemapDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNoisemapDefault.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapDefault.Image")));
			this.toolStripButtonNoisemapDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNoisemapDefault.Name = "toolStripButtonNoisemapDefault";
			this.toolStripButtonNoisemapDefault.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonNoisemapDefault.Click += new System.EventHandler(this.toolStripButtonNoisemapDefault_Click);
			// 
			// xucPreviewOpenGLMain
			// 
			this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
			this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
			this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
			this.xucPreviewOpenGLMain.TabIndex = 4;
			// 
			// progressBarControlBuild
			// 
			this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 120);
			this.progressBarControlBuild.Name = "progressBarControlBuild";
			this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
			this.progressBarControlBuild.TabIndex = 3;
			// 
			// simpleButtonPreview
			// 
			this.simpleButtonPreview.Location = new System.Drawing.Point(1285, 91);
			this.simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
			this.simpleButtonPreview.Name = "simpleButtonPreview";
			this.simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonPreview.TabIndex = 2;
			this.simpleButtonPreview.Text = "Preview";
			this.simpleButtonPreview.Click += new System.EventHandler(this.simpleButtonPreview_Click);
			this.simpleButtonPreview.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPreview_HelpRequested);
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCancel.TabIndex = 1;
			this.simpleButtonCancel.Text = "Cancel";
			this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
			// 
			// simpleButtonOK
			// 
			this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
			this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOK.TabIndex = 0;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
			this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
			// 
			// groupControlNoisemap
			// 
			this.groupControlNoisemap.Controls.Add(this.toolStripNoisemap);
			this.groupControlNoisemap.Controls.Add(this.comboBoxEditGeneratorPresets);
			this.groupControlNoisemap.Controls.Add(this.labelControlGeneratorPresets);
			this.groupControlNoisemap.Location = new System.Drawing.Point(820, 18);
			this.groupControlNoisemap.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.groupControlNoisemap.Name = "groupControlNoisemap";
			this.groupControlNoisemap.Size = new System.Drawing.Size(451, 81);
			this.groupControlNoisemap.TabIndex = 5;
			this.groupControlNoisemap.Text = "Noisemap";
			// 
			// comboBoxEditGeneratorPresets
			// 
			this.comboBoxEditGeneratorPresets.Location = new System.Drawing.Point(79, 53);
			this.comboBoxEditGeneratorPresets.Name = "comboBoxEditGeneratorPresets";
			this.comboBoxEditGeneratorPresets.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditGeneratorPresets.Size = new System.Drawing.Size(161, 20);
			this.comboBoxEditGeneratorPresets.TabIndex = 2;
			this.comboBoxEditGeneratorPresets.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditGeneratorPresets_SelectedIndexChanged);
			this.comboBoxEditGeneratorPresets.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditGeneratorPresets_HelpRequested);
			// 
			// labelControlGeneratorPresets
			// 
			this.labelControlGeneratorPresets.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlGeneratorPresets.Location = new System.Drawing.Point(8, 55);
			this.labelControlGeneratorPresets.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlGeneratorPresets.Name = "labelControlGeneratorPresets";
			this.labelControlGeneratorPresets.Size = new System.Drawing.Size(65, 15);
			this.labelControlGeneratorPresets.TabIndex = 1;
			this.labelControlGeneratorPresets.Text = "Presets:";
			// 
			// groupControlStatistics
			// 
			this.groupControlStatistics.Controls.Add(this.labelControlStatisticsHigh);
			this.groupControlStatistics.Controls.Add(this.labelControlStatisticsRangeValue);
			this.groupControlStatistics.Controls.Add(this.labelControlStatisticsLowValue);
			this.groupControlStatistics.Controls.Add(this.labelControlStatisticsHighValue);
			this.groupControlStatistics.Controls.Add(this.labelControlStatisticsLow);
			this.groupControlStatistics.Controls.Add(this.labelControlStatisticsRange);
			this.groupControlStatistics.Location = new System.Drawing.Point(820, 737);
			this.groupControlStatistics.Name = "groupControlStatistics";
			this.groupControlStatistics.Size = new System.Drawing.Size(451, 51);
			this.groupControlStatistics.TabIndex = 10;
			this.groupControlStatistics.Text = "Statistics";
			// 
			// labelControlStatisticsHigh
			// 
			this.labelControlStatisticsHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlStatisticsHigh.Location = new System.Drawing.Point(8, 28);
			this.labelControlStatisticsHigh.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
			this.labelControlStatisticsHigh.Name = "labelControlStatisticsHigh";
			this.labelControlStatisticsHigh.Size = new System.Drawing.Size(49, 15);
			this.labelControlStatisticsHigh.TabIndex = 0;
			this.labelControlStatisticsHigh.Text = "High:";
			// 
			// labelControlStatisticsRangeValue
			// 
			this.labelControlStatisticsRangeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlStatisticsRangeValue.Location = new System.Drawing.Point(315, 28);
			this.labelControlStatisticsRangeValue.Name = "labelControlStatisticsRangeValue";
			this.labelControlStatisticsRangeValue.Size = new System.Drawing.Size(65, 15);
			this.labelControlStatisticsRangeValue.TabIndex = 5;
			this.labelControlStatisticsRangeValue.Text = "0";
			// 
			// labelControlStatisticsLowValue
			// 
			this.labelControlStatisticsLowValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlStatisticsLowValue.Location = new System.Drawing.Point(189, 28);
			this.labelControlStatisticsLowValue.Name = "labelControlStatisticsLowValue";
			this.labelControlStatisticsLowValue.Size = new System.Drawing.Size(65, 15);
			this.labelControlStatisticsLowValue.TabIndex = 3;
			this.labelControlStatisticsLowValue.Text = "0";
			// 
			// labelControlStatisticsHighValue
			// 
			this.labelControlStatisticsHighValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlStatisticsHighValue.Location = new System.Drawing.Point(63, 28);
			this.labelControlStatisticsHighValue.Name = "labelControlStatisticsHighValue";
			this.labelControlStatisticsHighValue.Size = new System.Drawing.Size(65, 15);
			this.labelControlStatisticsHighValue.TabIndex = 1;
			this.labelControlStatisticsHighValue.Text = "0";
			// 
			// labelControlStatisticsLow
			// 
			this.labelControlStatisticsLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlStatisticsLow.Location = new System.Drawing.Point(134, 28);
			this.labelControlStatisticsLow.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this.labelControlStatisticsLow.Name = "labelControlStatisticsLow";
			this.labelControlStatisticsLow.Size = new System.Drawing.Size(49, 15);
			this.labelControlStatisticsLow.TabIndex = 2;
			this.labelControlStatisticsLow.Text = "Low:";
			// 
			// labelControlStatisticsRange
			// 
			this.labelControlStatisticsRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlStatisticsRange.Location = new System.Drawing.Point(260, 28);
			this.labelControlStatisticsRange.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this.labelControlStatisticsRange.Name = "labelControlStatisticsRange";
			this.labelControlStatisticsRange.Size = new System.Drawing.Size(49, 15);
			this.labelControlStatisticsRange.TabIndex = 4;
			this.labelControlStatisticsRange.Text = "Range:";
			// 
			// groupControlHeightfield
			// 
			this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldShape);
			this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldAltitude);
			this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldAltitude);
			this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldAltitude);
			this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldOutputOffset);
			this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldOutputGain);
			this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldDensity);
			this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldShape);
			this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldStrength);
			this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldDetail);
			this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldNoisefieldLayout);
			this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldOutputOffset);
			this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldOutputGain);
			this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldNoisefieldLayout);
			this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldDensity);
			this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldStrength);
			this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldDetail);
			this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldNoisefieldLayout);
			this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldOutputGain);
			this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldShape);
			this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldDensity);
			this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldDetail);
			this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldStrength);
			this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldOutputOffset);
			this.groupControlHeightfield.Location = new System.Drawing.Point(820, 323);
			this.groupControlHeightfield.Name = "groupControlHeightfield";
			this.groupControlHeightfield.Size = new System.Drawing.Size(451, 239);
			this.groupControlHeightfield.TabIndex = 8;
			this.groupControlHeightfield.Text = "Heightfield";
			// 
			// spinEditHeightfieldShape
			// 
			this.spinEditHeightfieldShape.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditHeightfieldShape.Location = new System.Drawing.Point(374, 158);
			this.spinEditHeightfieldShape.Name = "spinEditHeightfieldShape";
			this.spinEditHeightfieldShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditHeightfieldShape.Size = new System.Drawing.Size(69, 20);
			this.spinEditHeightfieldShape.TabIndex = 17;
			this.spinEditHeightfieldShape.ValueChanged += new System.EventHandler(this.spinEditHeightfieldShape_ValueChanged);
			this.spinEditHeightfieldShape.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldShape_HelpRequested);
			// 
			// trackBarControlHeightfieldAltitude
			// 
			this.trackBarControlHeightfieldAltitude.EditValue = null;
			this.trackBarControlHeightfieldAltitude.Location = new System.Drawing.Point(79, 131);
			this.trackBarControlHeightfieldAltitude.Name = "trackBarControlHeightfieldAltitude";
			this.trackBarControlHeightfieldAltitude.Properties.AutoSize = false;
			this.trackBarControlHeightfieldAltitude.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlHeightfieldAltitude.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlHeightfieldAltitude.Size = new System.Drawing.Size(289, 23);
			this.trackBarControlHeightfieldAltitude.TabIndex = 13;
			this.trackBarControlHeightfieldAltitude.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldAltitude_ValueChanged);
			this.trackBarControlHeightfieldAltitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldAltitude_HelpRequested);
			// 
			// spinEditHeightfieldAltitude
			// 
			this.spinEditHeightfieldAltitude.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditHeightfieldAltitude.Location = new System.Drawing.Point(374, 132);
			this.spinEditHeightfieldAltitude.Name = "spinEditHeightfieldAltitude";
			this.spinEditHeightfieldAltitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditHeightfieldAltitude.Size = new System.Drawing.Size(69, 20);
			this.spinEditHeightfieldAltitude.TabIndex = 14;
			this.spinEditHeightfieldAltitude.ValueChanged += new System.EventHandler(this.spinEditHeightfieldAltitude_ValueChanged);
			this.spinEditHeightfieldAltitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldAltitude_HelpRequested);
			// 
			// labelControlHeightfieldAltitude
			// 
			this.labelControlHeightfieldAltitude.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlHeightfieldAltitude.Location = new System.Drawing.Point(8, 134);
			this.labelControlHeightfieldAltitude.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlHeightfieldAltitude.Name = "labelControlHeightfieldAltitude";
			this.labelControlHeightfieldAltitude.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightfieldAltitude.TabIndex = 12;
			this.labelControlHeightfieldAltitude.Text = "Altitude:";
			// 
			// trackBarControlHeightfieldOutputOffset
			// 
			this.trackBarControlHeightfieldOutputOffset.EditValue = null;
			this.trackBarControlHeightfieldOutputOffset.Location = new System.Drawing.Point(79, 209);
			this.trackBarControlHeightfieldOutputOffset.Name = "trackBarControlHeightfieldOutputOffset";
			this.trackBarControlHeightfieldOutputOffset.Properties.AutoSize = false;
			this.trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlHeightfieldOutputOffset.Size = new System.Drawing.Size(289, 23);
			this.trackBarControlHeightfieldOutputOffset.TabIndex = 22;
			this.trackBarControlHeightfieldOutputOffset.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldOutputOffset_ValueChanged);
			this.trackBarControlHeightfieldOutputOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldOutputOffset_HelpRequested);
			// 
			// trackBarControlHeightfieldOutputGain
			// 
			this.trackBarControlHeightfieldOutputGain.EditValue = null;
			this.trackBarControlHeightfieldOutputGain.Location = new System.Drawing.Point(79, 183);
			this.trackBarControlHeightfieldOutputGain.Name = "trackBarControlHeightfieldOutputGain";
			this.trackBarControlHeightfieldOutputGain.Properties.AutoSize = false;
			this.trackBarControlHeightfieldOutputGain.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlHeightfieldOutputGain.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlHeightfieldOutputGain.Size = new System.Drawing.Size(289, 23);
			this.trackBarControlHeightfieldOutputGain.TabIndex = 19;
			this.trackBarControlHeightfieldOutputGain.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldOutputGain_ValueChanged);
			this.trackBarControlHeightfieldOutputGain.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldOutputGain_HelpRequested);
			// 
			// trackBarControlHeightfieldDensity
			// 
			this.trackBarControlHeightfieldDensity.EditValue = null;
			this.trackBarControlHeightfieldDensity.Location = new System.Drawing.Point(79, 79);
			this.trackBarControlHeightfieldDensity.Name = "trackBarControlHeightfieldDensity";
			this.trackBarControlHeightfieldDensity.Properties.AutoSize = false;
			this.trackBarControlHeightfieldDensity.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlHeightfieldDensity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlHeightfieldDensity.Size = new System.Drawing.Size(289, 23);
			this.trackBarControlHeightfieldDensity.TabIndex = 7;
			this.trackBarControlHeightfieldDensity.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldDensity_ValueChanged);
			this.trackBarControlHeightfieldDensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldDensity_HelpRequested);
			// 
			// trackBarControlHeightfieldShape
			// 
			this.trackBarControlHeightfieldShape.EditValue = null;
			this.trackBarControlHeightfieldShape.Location = new System.Drawing.Point(79, 157);
			this.trackBarControlHeightfieldShape.Name = "trackBarControlHeightfieldShape";
			this.trackBarControlHeightfieldShape.Properties.AutoSize = false;
			this.trackBarControlHeightfieldShape.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlHeightfieldShape.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlHeightfieldShape.Size = new System.Drawing.Size(289, 23);
			this.trackBarControlHeightfieldShape.TabIndex = 16;
			this.trackBarControlHeightfieldShape.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldShape_ValueChanged);
			this.trackBarControlHeightfieldShape.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldShape_HelpRequested);
			// 
			// trackBarControlHeightfieldStrength
			// 
			this.trackBarControlHeightfieldStrength.EditValue = null;
			this.trackBarControlHeightfieldStrength.Location = new System.Drawing.Point(79, 105);
			this.trackBarControlHeightfieldStrength.Name = "trackBarControlHeightfieldStrength";
			this.trackBarControlHeightfieldStrength.Properties.AutoSize = false;
			this.trackBarControlHeightfieldStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlHeightfieldStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlHeightfieldStrength.Size = new System.Drawing.Size(289, 23);
			this.trackBarControlHeightfieldStrength.TabIndex = 10;
			this.trackBarControlHeightfieldStrength.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldStrength_ValueChanged);
			this.trackBarControlHeightfieldStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldStrength_HelpRequested);
			// 
			// trackBarControlHeightfieldDetail
			// 
			this.trackBarControlHeightfieldDetail.EditValue = null;
			this.trackBarControlHeightfieldDetail.Location = new System.Drawing.Point(79, 53);
			this.trackBarControlHeightfieldDetail.Name = "trackBarControlHeightfieldDetail";
			this.trackBarControlHeightfieldDetail.Properties.AutoSize = false;
			this.trackBarControlHeightfieldDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlHeightfieldDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlHeightfieldDetail.Size = new System.Drawing.Size(289, 23);
			this.trackBarControlHeightfieldDetail.TabIndex = 4;
			this.trackBarControlHeightfieldDetail.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldDetail_ValueChanged);
			this.trackBarControlHeightfieldDetail.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldDetail_HelpRequested);
			// 
			// trackBarControlHeightfieldNoisefieldLayout
			// 
			this.trackBarControlHeightfieldNoisefieldLayout.EditValue = null;
			this.trackBarControlHeightfieldNoisefieldLayout.Location = new System.Drawing.Point(79, 27);
			this.trackBarControlHeightfieldNoisefieldLayout.Name = "trackBarControlHeightfieldNoisefieldLayout";
			this.trackBarControlHeightfieldNoisefieldLayout.Properties.AutoSize = false;
			this.trackBarControlHeightfieldNoisefieldLayout.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlHeightfieldNoisefieldLayout.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlHeightfieldNoisefieldLayout.Size = new System.Drawing.Size(289, 23);
			this.trackBarControlHeightfieldNoisefieldLayout.TabIndex = 1;
			this.trackBarControlHeightfieldNoisefieldLayout.ValueChanged += new System.EventHandler(this.trackBarControlHeightfieldNoisefieldLayout_ValueChanged);
			this.trackBarControlHeightfieldNoisefieldLayout.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHeightfieldNoisefieldLayout_HelpRequested);
			// 
			// spinEditHeightfieldOutputOffset
			// 
			this.spinEditHeightfieldOutputOffset.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditHeightfieldOutputOffset.Location = new System.Drawing.Point(374, 210);
			this.spinEditHeightfieldOutputOffset.Name = "spinEditHeightfieldOutputOffset";
			this.spinEditHeightfieldOutputOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditHeightfieldOutputOffset.Size = new System.Drawing.Size(69, 20);
			this.spinEditHeightfieldOutputOffset.TabIndex = 23;
			this.spinEditHeightfieldOutputOffset.ValueChanged += new System.EventHandler(this.spinEditHeightfieldOutputOffset_ValueChanged);
			this.spinEditHeightfieldOutputOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldOutputOffset_HelpRequested);
			// 
			// spinEditHeightfieldOutputGain
			// 
			this.spinEditHeightfieldOutputGain.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditHeightfieldOutputGain.Location = new System.Drawing.Point(374, 184);
			this.spinEditHeightfieldOutputGain.Name = "spinEditHeightfieldOutputGain";
			this.spinEditHeightfieldOutputGain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditHeightfieldOutputGain.Size = new System.Drawing.Size(69, 20);
			this.spinEditHeightfieldOutputGain.TabIndex = 20;
			this.spinEditHeightfieldOutputGain.ValueChanged += new System.EventHandler(this.spinEditHeightfieldOutputGain_ValueChanged);
			this.spinEditHeightfieldOutputGain.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldOutputGain_HelpRequested);
			// 
			// labelControlHeightfieldNoisefieldLayout
			// 
			this.labelControlHeightfieldNoisefieldLayout.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlHeightfieldNoisefieldLayout.Location = new System.Drawing.Point(8, 30);
			this.labelControlHeightfieldNoisefieldLayout.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlHeightfieldNoisefieldLayout.Name = "labelControlHeightfieldNoisefieldLayout";
			this.labelControlHeightfieldNoisefieldLayout.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightfieldNoisefieldLayout.TabIndex = 0;
			this.labelControlHeightfieldNoisefieldLayout.Text = "Layout:";
			// 
			// spinEditHeightfieldDensity
			// 
			this.spinEditHeightfieldDensity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditHeightfieldDensity.Location = new System.Drawing.Point(374, 80);
			this.spinEditHeightfieldDensity.Name = "spinEditHeightfieldDensity";
			this.spinEditHeightfieldDensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditHeightfieldDensity.Size = new System.Drawing.Size(69, 20);
			this.spinEditHeightfieldDensity.TabIndex = 8;
			this.spinEditHeightfieldDensity.ValueChanged += new System.EventHandler(this.spinEditHeightfieldDensity_ValueChanged);
			this.spinEditHeightfieldDensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldDensity_HelpRequested);
			// 
			// spinEditHeightfieldStrength
			// 
			this.spinEditHeightfieldStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditHeightfieldStrength.Location = new System.Drawing.Point(374, 106);
			this.spinEditHeightfieldStrength.Name = "spinEditHeightfieldStrength";
			this.spinEditHeightfieldStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditHeightfieldStrength.Size = new System.Drawing.Size(69, 20);
			this.spinEditHeightfieldStrength.TabIndex = 11;
			this.spinEditHeightfieldStrength.ValueChanged += new System.EventHandler(this.spinEditHeightfieldStrength_ValueChanged);
			this.spinEditHeightfieldStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldStrength_HelpRequested);
			// 
			// spinEditHeightfieldDetail
			// 
			this.spinEditHeightfieldDetail.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditHeightfieldDetail.Location = new System.Drawing.Point(374, 54);
			this.spinEditHeightfieldDetail.Name = "spinEditHeightfieldDetail";
			this.spinEditHeightfieldDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditHeightfieldDetail.Size = new System.Drawing.Size(69, 20);
			this.spinEditHeightfieldDetail.TabIndex = 5;
			this.spinEditHeightfieldDetail.ValueChanged += new System.EventHandler(this.spinEditHeightfieldDetail_ValueChanged);
			this.spinEditHeightfieldDetail.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldDetail_HelpRequested);
			// 
			// spinEditHeightfieldNoisefieldLayout
			// 
			this.spinEditHeightfieldNoisefieldLayout.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditHeightfieldNoisefieldLayout.Location = new System.Drawing.Point(374, 28);
			this.spinEditHeightfieldNoisefieldLayout.Margin = new System.Windows.Forms.Padding(3, 6, 6, 3);
			this.spinEditHeightfieldNoisefieldLayout.Name = "spinEditHeightfieldNoisefieldLayout";
			this.spinEditHeightfieldNoisefieldLayout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditHeightfieldNoisefieldLayout.Size = new System.Drawing.Size(69, 20);
			this.spinEditHeightfieldNoisefieldLayout.TabIndex = 2;
			this.spinEditHeightfieldNoisefieldLayout.ValueChanged += new System.EventHandler(this.spinEditHeightfieldNoisefieldLayout_ValueChanged);
			this.spinEditHeightfieldNoisefieldLayout.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightfieldNoisefieldLayout_HelpRequested);
			// 
			// labelControlHeightfieldOutputGain
			// 
			this.labelControlHeightfieldOutputGain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlHeightfieldOutputGain.Location = new System.Drawing.Point(8, 186);
			this.labelControlHeightfieldOutputGain.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlHeightfieldOutputGain.Name = "labelControlHeightfieldOutputGain";
			this.labelControlHeightfieldOutputGain.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightfieldOutputGain.TabIndex = 18;
			this.labelControlHeightfieldOutputGain.Text = "Gain:";
			// 
			// labelControlHeightfieldShape
			// 
			this.labelControlHeightfieldShape.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlHeightfieldShape.Location = new System.Drawing.Point(8, 160);
			this.labelControlHeightfieldShape.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlHeightfieldShape.Name = "labelControlHeightfieldShape";
			this.labelControlHeightfieldShape.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightfieldShape.TabIndex = 15;
			this.labelControlHeightfieldShape.Text = "Shape:";
			// 
			// labelControlHeightfieldDensity
			// 
			this.labelControlHeightfieldDensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlHeightfieldDensity.Location = new System.Drawing.Point(8, 82);
			this.labelControlHeightfieldDensity.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlHeightfieldDensity.Name = "labelControlHeightfieldDensity";
			this.labelControlHeightfieldDensity.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightfieldDensity.TabIndex = 6;
			this.labelControlHeightfieldDensity.Text = "Density:";
			// 
			// labelControlHeightfieldDetail
			// 
			this.labelControlHeightfieldDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlHeightfieldDetail.Location = new System.Drawing.Point(8, 56);
			this.labelControlHeightfieldDetail.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlHeightfieldDetail.Name = "labelControlHeightfieldDetail";
			this.labelControlHeightfieldDetail.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightfieldDetail.TabIndex = 3;
			this.labelControlHeightfieldDetail.Text = "Detail:";
			// 
			// labelControlHeightfieldStrength
			// 
			this.labelControlHeightfieldStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlHeightfieldStrength.Location = new System.Drawing.Point(8, 108);
			this.labelControlHeightfieldStrength.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlHeightfieldStrength.Name = "labelControlHeightfieldStrength";
			this.labelControlHeightfieldStrength.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightfieldStrength.TabIndex = 9;
			this.labelControlHeightfieldStrength.Text = "Strength:";
			// 
			// labelControlHeightfieldOutputOffset
			// 
			this.labelControlHeightfieldOutputOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlHeightfieldOutputOffset.Location = new System.Drawing.Point(8, 212);
			this.labelControlHeightfieldOutputOffset.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlHeightfieldOutputOffset.Name = "labelControlHeightfieldOutputOffset";
			this.labelControlHeightfieldOutputOffset.Size = new System.Drawing.Size(65, 15);
			this.labelControlHeightfieldOutputOffset.TabIndex = 21;
			this.labelControlHeightfieldOutputOffset.Text = "Offset:";
			// 
			// groupControlSize
			// 
			this.groupControlSize.Controls.Add(this.trackBarControlSize);
			this.groupControlSize.Controls.Add(this.labelControlSizeBoulder);
			this.groupControlSize.Controls.Add(this.spinEditSize);
			this.groupControlSize.Controls.Add(this.labelControlSizeHill);
			this.groupControlSize.Controls.Add(this.labelControlSizeContinent);
			this.groupControlSize.Controls.Add(this.labelControlSizeMountain);
			this.groupControlSize.Location = new System.Drawing.Point(820, 246);
			this.groupControlSize.Name = "groupControlSize";
			this.groupControlSize.Size = new System.Drawing.Size(451, 71);
			this.groupControlSize.TabIndex = 7;
			this.groupControlSize.Text = "Size";
			// 
			// trackBarControlSize
			// 
			this.trackBarControlSize.EditValue = null;
			this.trackBarControlSize.Location = new System.Drawing.Point(11, 27);
			this.trackBarControlSize.Name = "trackBarControlSize";
			this.trackBarControlSize.Properties.AutoSize = false;
			this.trackBarControlSize.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlSize.Size = new System.Drawing.Size(357, 23);
			this.trackBarControlSize.TabIndex = 0;
			this.trackBarControlSize.ValueChanged += new System.EventHandler(this.trackBarControlSize_ValueChanged);
			this.trackBarControlSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSize_HelpRequested);
			// 
			// labelControlSizeBoulder
			// 
			this.labelControlSizeBoulder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSizeBoulder.Location = new System.Drawing.Point(303, 51);
			this.labelControlSizeBoulder.Name = "labelControlSizeBoulder";
			this.labelControlSizeBoulder.Size = new System.Drawing.Size(65, 15);
			this.labelControlSizeBoulder.TabIndex = 5;
			this.labelControlSizeBoulder.Text = "Boulder";
			// 
			// spinEditSize
			// 
			this.spinEditSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditSize.Location = new System.Drawing.Point(374, 28);
			this.spinEditSize.Margin = new System.Windows.Forms.Padding(3, 6, 6, 3);
			this.spinEditSize.Name = "spinEditSize";
			this.spinEditSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditSize.Size = new System.Drawing.Size(69, 20);
			this.spinEditSize.TabIndex = 1;
			this.spinEditSize.ValueChanged += new System.EventHandler(this.spinEditSize_ValueChanged);
			this.spinEditSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSize_HelpRequested);
			// 
			// labelControlSizeHill
			// 
			this.labelControlSizeHill.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSizeHill.Location = new System.Drawing.Point(189, 51);
			this.labelControlSizeHill.Margin = new System.Windows.Forms.Padding(33, 3, 3, 3);
			this.labelControlSizeHill.Name = "labelControlSizeHill";
			this.labelControlSizeHill.Size = new System.Drawing.Size(65, 15);
			this.labelControlSizeHill.TabIndex = 4;
			this.labelControlSizeHill.Text = "Hill";
			// 
			// labelControlSizeContinent
			// 
			this.labelControlSizeContinent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSizeContinent.Location = new System.Drawing.Point(8, 51);
			this.labelControlSizeContinent.Name = "labelControlSizeContinent";
			this.labelControlSizeContinent.Size = new System.Drawing.Size(65, 15);
			this.labelControlSizeContinent.TabIndex = 2;
			this.labelControlSizeContinent.Text = "Continent";
			// 
			// labelControlSizeMountain
			// 
			this.labelControlSizeMountain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSizeMountain.Location = new System.Drawing.Point(88, 51);
			this.labelControlSizeMountain.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this.labelControlSizeMountain.Name = "labelControlSizeMountain";
			this.labelControlSizeMountain.Size = new System.Drawing.Size(65, 15);
			this.labelControlSizeMountain.TabIndex = 3;
			this.labelControlSizeMountain.Text = "Mountain";
			// 
			// groupControlGenerator
			// 
			this.groupControlGenerator.Controls.Add(this.comboBoxEditGeneratorType);
			this.groupControlGenerator.Controls.Add(this.labelControlGeneratorNoisefieldOffsetXY);
			this.groupControlGenerator.Controls.Add(this.checkEditGeneratorReseed);
			this.groupControlGenerator.Controls.Add(this.labelControlGeneratorNoisefieldOffsetX);
			this.groupControlGenerator.Controls.Add(this.spinEditGeneratorSeed);
			this.groupControlGenerator.Controls.Add(this.labelControlGeneratorNoisefieldOffsetY);
			this.groupControlGenerator.Controls.Add(this.spinEditGeneratorNoisefieldOffsetY);
			this.groupControlGenerator.Controls.Add(this.labelControlGeneratorSeed);
			this.groupControlGenerator.Controls.Add(this.spinEditGeneratorNoisefieldOffsetX);
			this.groupControlGenerator.Controls.Add(this.simpleButtonGeneratorNoisefieldOffsetXYZero);
			this.groupControlGenerator.Controls.Add(this.checkEditGeneratorNoisefieldOffsetXY10);
			this.groupControlGenerator.Controls.Add(this.labelControlGeneratorType);
			this.groupControlGenerator.Controls.Add(this.simpleButtonGeneratorRandomSeed);
			this.groupControlGenerator.Location = new System.Drawing.Point(820, 105);
			this.groupControlGenerator.Name = "groupControlGenerator";
			this.groupControlGenerator.Size = new System.Drawing.Size(451, 135);
			this.groupControlGenerator.TabIndex = 6;
			this.groupControlGenerator.Text = "Generator";
			// 
			// comboBoxEditGeneratorType
			// 
			this.comboBoxEditGeneratorType.Location = new System.Drawing.Point(79, 106);
			this.comboBoxEditGeneratorType.Name = "comboBoxEditGeneratorType";
			this.comboBoxEditGeneratorType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditGeneratorType.Size = new System.Drawing.Size(161, 20);
			this.comboBoxEditGeneratorType.TabIndex = 12;
			this.comboBoxEditGeneratorType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditGeneratorType_SelectedIndexChanged);
			this.comboBoxEditGeneratorType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditGeneratorType_HelpRequested);
			// 
			// labelControlGeneratorNoisefieldOffsetXY
			// 
			this.labelControlGeneratorNoisefieldOffsetXY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlGeneratorNoisefieldOffsetXY.Location = new System.Drawing.Point(8, 31);
			this.labelControlGeneratorNoisefieldOffsetXY.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlGeneratorNoisefieldOffsetXY.Name = "labelControlGeneratorNoisefieldOffsetXY";
			this.labelControlGeneratorNoisefieldOffsetXY.Size = new System.Drawing.Size(43, 15);
			this.labelControlGeneratorNoisefieldOffsetXY.TabIndex = 0;
			this.labelControlGeneratorNoisefieldOffsetXY.Text = "Offset:";
			// 
			// checkEditGeneratorReseed
			// 
			this.checkEditGeneratorReseed.Location = new System.Drawing.Point(79, 81);
			this.checkEditGeneratorReseed.Name = "checkEditGeneratorReseed";
			this.checkEditGeneratorReseed.Properties.Caption = "Re-seed each Detail level";
			this.checkEditGeneratorReseed.Size = new System.Drawing.Size(148, 20);
			this.checkEditGeneratorReseed.TabIndex = 10;
			this.checkEditGeneratorReseed.CheckedChanged += new System.EventHandler(this.checkEditGeneratorReseed_CheckedChanged);
			this.checkEditGeneratorReseed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditGeneratorReseed_HelpRequested);
			// 
			// labelControlGeneratorNoisefieldOffsetX
			// 
			this.labelControlGeneratorNoisefieldOffsetX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlGeneratorNoisefieldOffsetX.Location = new System.Drawing.Point(56, 31);
			this.labelControlGeneratorNoisefieldOffsetX.Name = "labelControlGeneratorNoisefieldOffsetX";
			this.labelControlGeneratorNoisefieldOffsetX.Size = new System.Drawing.Size(17, 15);
			this.labelControlGeneratorNoisefieldOffsetX.TabIndex = 1;
			this.labelControlGeneratorNoisefieldOffsetX.Text = "X:";
			// 
			// spinEditGeneratorSeed
			// 
			this.spinEditGeneratorSeed.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditGeneratorSeed.Location = new System.Drawing.Point(79, 55);
			this.spinEditGeneratorSeed.Name = "spinEditGeneratorSeed";
			this.spinEditGeneratorSeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditGeneratorSeed.Size = new System.Drawing.Size(161, 20);
			this.spinEditGeneratorSeed.TabIndex = 8;
			this.spinEditGeneratorSeed.ValueChanged += new System.EventHandler(this.spinEditGeneratorSeed_ValueChanged);
			this.spinEditGeneratorSeed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditGeneratorSeed_HelpRequested);
			// 
			// labelControlGeneratorNoisefieldOffsetY
			// 
			this.labelControlGeneratorNoisefieldOffsetY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlGeneratorNoisefieldOffsetY.Location = new System.Drawing.Point(151, 31);
			this.labelControlGeneratorNoisefieldOffsetY.Name = "labelControlGeneratorNoisefieldOffsetY";
			this.labelControlGeneratorNoisefieldOffsetY.Size = new System.Drawing.Size(17, 15);
			this.labelControlGeneratorNoisefieldOffsetY.TabIndex = 3;
			this.labelControlGeneratorNoisefieldOffsetY.Text = "Y:";
			// 
			// spinEditGeneratorNoisefieldOffsetY
			// 
			this.spinEditGeneratorNoisefieldOffsetY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditGeneratorNoisefieldOffsetY.Location = new System.Drawing.Point(174, 29);
			this.spinEditGeneratorNoisefieldOffsetY.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this.spinEditGeneratorNoisefieldOffsetY.Name = "spinEditGeneratorNoisefieldOffsetY";
			this.spinEditGeneratorNoisefieldOffsetY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditGeneratorNoisefieldOffsetY.Size = new System.Drawing.Size(66, 20);
			this.spinEditGeneratorNoisefieldOffsetY.TabIndex = 4;
			this.spinEditGeneratorNoisefieldOffsetY.ValueChanged += new System.EventHandler(this.spinEditGeneratorNoisefieldOffsetY_ValueChanged);
			this.spinEditGeneratorNoisefieldOffsetY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditGeneratorNoisefieldOffsetY_HelpRequested);
			// 
			// labelControlGeneratorSeed
			// 
			this.labelControlGeneratorSeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlGeneratorSeed.Location = new System.Drawing.Point(8, 57);
			this.labelControlGeneratorSeed.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlGeneratorSeed.Name = "labelControlGeneratorSeed";
			this.labelControlGeneratorSeed.Size = new System.Drawing.Size(65, 15);
			this.labelControlGeneratorSeed.TabIndex = 7;
			this.labelControlGeneratorSeed.Text = "Seed:";
			// 
			// spinEditGeneratorNoisefieldOffsetX
			// 
			this.spinEditGeneratorNoisefieldOffsetX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditGeneratorNoisefieldOffsetX.Location = new System.Drawing.Point(79, 29);
			this.spinEditGeneratorNoisefieldOffsetX.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this.spinEditGeneratorNoisefieldOffsetX.Name = "spinEditGeneratorNoisefieldOffsetX";
			this.spinEditGeneratorNoisefieldOffsetX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditGeneratorNoisefieldOffsetX.Size = new System.Drawing.Size(66, 20);
			this.spinEditGeneratorNoisefieldOffsetX.TabIndex = 2;
			this.spinEditGeneratorNoisefieldOffsetX.ValueChanged += new System.EventHandler(this.spinEditGeneratorNoisefieldOffsetX_ValueChanged);
			this.spinEditGeneratorNoisefieldOffsetX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditGeneratorNoisefieldOffsetX_HelpRequested);
			// 
			// simpleButtonGeneratorNoisefieldOffsetXYZero
			// 
			this.simpleButtonGeneratorNoisefieldOffsetXYZero.Location = new System.Drawing.Point(292, 27);
			this.simpleButtonGeneratorNoisefieldOffsetXYZero.Name = "simpleButtonGeneratorNoisefieldOffsetXYZero";
			this.simpleButtonGeneratorNoisefieldOffsetXYZero.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonGeneratorNoisefieldOffsetXYZero.TabIndex = 6;
			this.simpleButtonGeneratorNoisefieldOffsetXYZero.Text = "Zero";
			this.simpleButtonGeneratorNoisefieldOffsetXYZero.Click += new System.EventHandler(this.simpleButtonGeneratorNoisefieldOffsetXYZero_Click);
			this.simpleButtonGeneratorNoisefieldOffsetXYZero.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonGeneratorNoisefieldOffsetXYZero_HelpRequested);
			// 
			// checkEditGeneratorNoisefieldOffsetXY10
			// 
			this.checkEditGeneratorNoisefieldOffsetXY10.Location = new System.Drawing.Point(246, 29);
			this.checkEditGeneratorNoisefieldOffsetXY10.Name = "checkEditGeneratorNoisefieldOffsetXY10";
			this.checkEditGeneratorNoisefieldOffsetXY10.Properties.Caption = "x10";
			this.checkEditGeneratorNoisefieldOffsetXY10.Size = new System.Drawing.Size(40, 20);
			this.checkEditGeneratorNoisefieldOffsetXY10.TabIndex = 5;
			this.checkEditGeneratorNoisefieldOffsetXY10.CheckedChanged += new System.EventHandler(this.checkEditGeneratorNoisefieldOffsetXY10_CheckedChanged);
			this.checkEditGeneratorNoisefieldOffsetXY10.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditGeneratorNoisefieldOffsetXY10_HelpRequested);
			// 
			// labelControlGeneratorType
			// 
			this.labelControlGeneratorType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlGeneratorType.Location = new System.Drawing.Point(8, 108);
			this.labelControlGeneratorType.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlGeneratorType.Name = "labelControlGeneratorType";
			this.labelControlGeneratorType.Size = new System.Drawing.Size(65, 15);
			this.labelControlGeneratorType.TabIndex = 11;
			this.labelControlGeneratorType.Text = "Type:";
			// 
			// simpleButtonGeneratorRandomSeed
			// 
			this.simpleButtonGeneratorRandomSeed.Location = new System.Drawing.Point(246, 53);
			this.simpleButtonGeneratorRandomSeed.Name = "simpleButtonGeneratorRandomSeed";
			this.simpleButtonGeneratorRandomSeed.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonGeneratorRandomSeed.TabIndex = 9;
			this.simpleButtonGeneratorRandomSeed.Text = "Randomize";
			this.simpleButtonGeneratorRandomSeed.Click += new System.EventHandler(this.simpleButtonGeneratorRandomSeed_Click);
			this.simpleButtonGeneratorRandomSeed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonGeneratorRandomSeed_HelpRequested);
			// 
			// groupControlWarp
			// 
			this.groupControlWarp.Controls.Add(this.comboBoxEditWarpInterpolateType);
			this.groupControlWarp.Controls.Add(this.simpleButtonWarpSeedRandom);
			this.groupControlWarp.Controls.Add(this.labelControlWarpInterpolationType);
			this.groupControlWarp.Controls.Add(this.spinEditWarpSeed);
			this.groupControlWarp.Controls.Add(this.labelControlWarpSeed);
			this.groupControlWarp.Controls.Add(this.checkEditWarpEnable);
			this.groupControlWarp.Controls.Add(this.spinEditWarpFrequency);
			this.groupControlWarp.Controls.Add(this.trackBarControlWarpFrequency);
			this.groupControlWarp.Controls.Add(this.labelControlWarpFrequency);
			this.groupControlWarp.Controls.Add(this.trackBarControlWarpGain);
			this.groupControlWarp.Controls.Add(this.spinEditWarpGain);
			this.groupControlWarp.Controls.Add(this.labelControlWarpGain);
			this.groupControlWarp.Location = new System.Drawing.Point(820, 568);
			this.groupControlWarp.Name = "groupControlWarp";
			this.groupControlWarp.Size = new System.Drawing.Size(451, 163);
			this.groupControlWarp.TabIndex = 9;
			this.groupControlWarp.Text = "Warp";
			// 
			// comboBoxEditWarpInterpolateType
			// 
			this.comboBoxEditWarpInterpolateType.Location = new System.Drawing.Point(79, 82);
			this.comboBoxEditWarpInterpolateType.Name = "comboBoxEditWarpInterpolateType";
			this.comboBoxEditWarpInterpolateType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditWarpInterpolateType.Size = new System.Drawing.Size(161, 20);
			this.comboBoxEditWarpInterpolateType.TabIndex = 5;
			this.comboBoxEditWarpInterpolateType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditWarpInterpolateType_SelectedIndexChanged);
			this.comboBoxEditWarpInterpolateType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditWarpInterpolateType_HelpRequested);
			// 
			// simpleButtonWarpSeedRandom
			// 
			this.simpleButtonWarpSeedRandom.Location = new System.Drawing.Point(249, 54);
			this.simpleButtonWarpSeedRandom.Name = "simpleButtonWarpSeedRandom";
			this.simpleButtonWarpSeedRandom.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonWarpSeedRandom.TabIndex = 3;
			this.simpleButtonWarpSeedRandom.Text = "Randomize";
			this.simpleButtonWarpSeedRandom.Click += new System.EventHandler(this.simpleButtonWarpSeedRandom_Click);
			this.simpleButtonWarpSeedRandom.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonWarpSeedRandom_HelpRequested);
			// 
			// labelControlWarpInterpolationType
			// 
			this.labelControlWarpInterpolationType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlWarpInterpolationType.Location = new System.Drawing.Point(8, 84);
			this.labelControlWarpInterpolationType.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlWarpInterpolationType.Name = "labelControlWarpInterpolationType";
			this.labelControlWarpInterpolationType.Size = new System.Drawing.Size(65, 15);
			this.labelControlWarpInterpolationType.TabIndex = 4;
			this.labelControlWarpInterpolationType.Text = "Interpolate:";
			// 
			// spinEditWarpSeed
			// 
			this.spinEditWarpSeed.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditWarpSeed.Location = new System.Drawing.Point(79, 56);
			this.spinEditWarpSeed.Margin = new System.Windows.Forms.Padding(3, 6, 6, 3);
			this.spinEditWarpSeed.Name = "spinEditWarpSeed";
			this.spinEditWarpSeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditWarpSeed.Size = new System.Drawing.Size(161, 20);
			this.spinEditWarpSeed.TabIndex = 2;
			this.spinEditWarpSeed.ValueChanged += new System.EventHandler(this.spinEditWarpSeed_ValueChanged);
			this.spinEditWarpSeed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWarpSeed_HelpRequested);
			// 
			// labelControlWarpSeed
			// 
			this.labelControlWarpSeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlWarpSeed.Location = new System.Drawing.Point(8, 59);
			this.labelControlWarpSeed.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlWarpSeed.Name = "labelControlWarpSeed";
			this.labelControlWarpSeed.Size = new System.Drawing.Size(65, 15);
			this.labelControlWarpSeed.TabIndex = 1;
			this.labelControlWarpSeed.Text = "Seed:";
			// 
			// checkEditWarpEnable
			// 
			this.checkEditWarpEnable.Location = new System.Drawing.Point(11, 28);
			this.checkEditWarpEnable.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
			this.checkEditWarpEnable.Name = "checkEditWarpEnable";
			this.checkEditWarpEnable.Properties.Caption = "Enable";
			this.checkEditWarpEnable.Size = new System.Drawing.Size(75, 20);
			this.checkEditWarpEnable.TabIndex = 0;
			this.checkEditWarpEnable.CheckedChanged += new System.EventHandler(this.checkEditWarpEnable_CheckedChanged);
			this.checkEditWarpEnable.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditWarpEnable_HelpRequested);
			// 
			// spinEditWarpFrequency
			// 
			this.spinEditWarpFrequency.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditWarpFrequency.Location = new System.Drawing.Point(374, 109);
			this.spinEditWarpFrequency.Name = "spinEditWarpFrequency";
			this.spinEditWarpFrequency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditWarpFrequency.Size = new System.Drawing.Size(69, 20);
			this.spinEditWarpFrequency.TabIndex = 8;
			this.spinEditWarpFrequency.ValueChanged += new System.EventHandler(this.spinEditWarpFrequency_ValueChanged);
			this.spinEditWarpFrequency.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWarpFrequency_HelpRequested);
			// 
			// trackBarControlWarpFrequency
			// 
			this.trackBarControlWarpFrequency.EditValue = null;
			this.trackBarControlWarpFrequency.Location = new System.Drawing.Point(79, 108);
			this.trackBarControlWarpFrequency.Name = "trackBarControlWarpFrequency";
			this.trackBarControlWarpFrequency.Properties.AutoSize = false;
			this.trackBarControlWarpFrequency.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlWarpFrequency.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlWarpFrequency.Size = new System.Drawing.Size(289, 23);
			this.trackBarControlWarpFrequency.TabIndex = 7;
			this.trackBarControlWarpFrequency.ValueChanged += new System.EventHandler(this.trackBarControlWarpFrequency_ValueChanged);
			this.trackBarControlWarpFrequency.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlWarpFrequency_HelpRequested);
			// 
			// labelControlWarpFrequency
			// 
			this.labelControlWarpFrequency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlWarpFrequency.Location = new System.Drawing.Point(8, 111);
			this.labelControlWarpFrequency.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlWarpFrequency.Name = "labelControlWarpFrequency";
			this.labelControlWarpFrequency.Size = new System.Drawing.Size(65, 15);
			this.labelControlWarpFrequency.TabIndex = 6;
			this.labelControlWarpFrequency.Text = "Frequency:";
			// 
			// trackBarControlWarpGain
			// 
			this.trackBarControlWarpGain.EditValue = null;
			this.trackBarControlWarpGain.Location = new System.Drawing.Point(79, 134);
			this.trackBarControlWarpGain.Name = "trackBarControlWarpGain";
			this.trackBarControlWarpGain.Properties.AutoSize = false;
			this.trackBarControlWarpGain.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlWarpGain.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlWarpGain.Size = new System.Drawing.Size(289, 23);
			this.trackBarControlWarpGain.TabIndex = 10;
			this.trackBarControlWarpGain.ValueChanged += new System.EventHandler(this.trackBarControlWarpGain_ValueChanged);
			this.trackBarControlWarpGain.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlWarpGain_HelpRequested);
			// 
			// spinEditWarpGain
			// 
			this.spinEditWarpGain.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditWarpGain.Location = new System.Drawing.Point(374, 135);
			this.spinEditWarpGain.Name = "spinEditWarpGain";
			this.spinEditWarpGain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditWarpGain.Size = new System.Drawing.Size(69, 20);
			this.spinEditWarpGain.TabIndex = 11;
			this.spinEditWarpGain.ValueChanged += new System.EventHandler(this.spinEditWarpGain_ValueChanged);
			this.spinEditWarpGain.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWarpGain_HelpRequested);
			// 
			// labelControlWarpGain
			// 
			this.labelControlWarpGain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlWarpGain.Location = new System.Drawing.Point(8, 137);
			this.labelControlWarpGain.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.labelControlWarpGain.Name = "labelControlWarpGain";
			this.labelControlWarpGain.Size = new System.Drawing.Size(65, 15);
			this.labelControlWarpGain.TabIndex = 9;
			this.labelControlWarpGain.Text = "Gain:";
			// 
			// xformNoisemapRidged
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1378, 868);
			this.Controls.Add(this.groupControlStatistics);
			this.Controls.Add(this.groupControlWarp);
			this.Controls.Add(this.groupControlNoisemap);
			this.Controls.Add(this.groupControlHeightfield);
			this.Controls.Add(this.groupControlGenerator);
			this.Controls.Add(this.groupControlSize);
			this.Controls.Add(this.progressBarControlBuild);
			this.Controls.Add(this.simpleButtonPreview);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.Controls.Add(this.xucPreviewOpenGLMain);
			this.Name = "xformNoisemapRidged";
			this.Text = "Ridged Noisemap Generator";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformNoisemapRidged_FormClosed);
			this.Load += new System.EventHandler(this.xformNoisemapRidged_Load);
			this.Shown += new System.EventHandler(this.xformNoisemapRidged_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformNoisemapRidged_KeyDown);
			this.toolStripNoisemap.ResumeLayout(false);
			this.toolStripNoisemap.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlNoisemap)).EndInit();
			this.groupControlNoisemap.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGeneratorPresets.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlStatistics)).EndInit();
			this.groupControlStatistics.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControlHeightfield)).EndInit();
			this.groupControlHeightfield.ResumeLayout(false);
			this.groupControlHeightfield.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldShape.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldAltitude.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldAltitude)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldAltitude.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputGain.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldOutputGain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldDensity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldDensity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldShape.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldShape)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldStrength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldStrength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldDetail.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldNoisefieldLayout.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlHeightfieldNoisefieldLayout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldOutputOffset.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldOutputGain.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldDensity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldStrength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldDetail.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightfieldNoisefieldLayout.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSize)).EndInit();
			this.groupControlSize.ResumeLayout(false);
			this.groupControlSize.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlGenerator)).EndInit();
			this.groupControlGenerator.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGeneratorType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditGeneratorReseed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorSeed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorNoisefieldOffsetY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditGeneratorNoisefieldOffsetX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditGeneratorNoisefieldOffsetXY10.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlWarp)).EndInit();
			this.groupControlWarp.ResumeLayout(false);
			this.groupControlWarp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWarpInterpolateType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWarpSeed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditWarpEnable.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWarpFrequency.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlWarpFrequency.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlWarpFrequency)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlWarpGain.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlWarpGain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWarpGain.Properties)).EndInit();
			this.ResumeLayout(false);

		}
#endregion
	}
}
