namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
	partial class xformNoisemapGradient
	{
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xformNoisemapGradient));
			toolStripNoisemap = new System.Windows.Forms.ToolStrip();
			toolStripButtonNoisemapRandom = new System.Windows.Forms.ToolStripButton();
			toolStripNoisemapSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			toolStripButtonNoisemapHold = new System.Windows.Forms.ToolStripButton();
			toolStripButtonNoisemapSwap = new System.Windows.Forms.ToolStripButton();
			toolStripNoisemapSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			toolStripButtonNoisemapOpen = new System.Windows.Forms.ToolStripButton();
			toolStripButtonNoisemapSave = new System.Windows.Forms.ToolStripButton();
			toolStripNoisemapSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			toolStripButtonNoisemapCopy = new System.Windows.Forms.ToolStripButton();
			toolStripButtonNoisemapPaste = new System.Windows.Forms.ToolStripButton();
			toolStripNoisemapSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			toolStripButtonNoisemapReset = new System.Windows.Forms.ToolStripButton();
			toolStripButtonNoisemapDefault = new System.Windows.Forms.ToolStripButton();
			labelControlModifiersDampen = new DevExpress.XtraEditors.LabelControl();
			labelControlModifiersDisplace = new DevExpress.XtraEditors.LabelControl();
			labelControlModifiersAbsModifier = new DevExpress.XtraEditors.LabelControl();
			xucPreviewOpenGLMain = new WinForms.Preview.xUCPreviewOpenGL();
			imageListShape = new System.Windows.Forms.ImageList(components);
			progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
			simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			xtraScrollableControlNoisemap = new DevExpress.XtraEditors.XtraScrollableControl();
			groupControlWarp = new DevExpress.XtraEditors.GroupControl();
			comboBoxEditWarpInterpolateType = new DevExpress.XtraEditors.ComboBoxEdit();
			simpleButtonWarpSeedRandom = new DevExpress.XtraEditors.SimpleButton();
			labelControlWarpInterpolationType = new DevExpress.XtraEditors.LabelControl();
			spinEditWarpSeed = new DevExpress.XtraEditors.SpinEdit();
			labelControlWarpSeed = new DevExpress.XtraEditors.LabelControl();
			checkEditWarpEnable = new DevExpress.XtraEditors.CheckEdit();
			spinEditWarpFrequency = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlWarpFrequency = new DevExpress.XtraEditors.TrackBarControl();
			labelControlWarpFrequency = new DevExpress.XtraEditors.LabelControl();
			trackBarControlWarpGain = new DevExpress.XtraEditors.TrackBarControl();
			spinEditWarpGain = new DevExpress.XtraEditors.SpinEdit();
			labelControlWarpGain = new DevExpress.XtraEditors.LabelControl();
			groupControlModifiers = new DevExpress.XtraEditors.GroupControl();
			trackBarControlModifiersDisplace = new DevExpress.XtraEditors.TrackBarControl();
			trackBarControlModifiersDampen = new DevExpress.XtraEditors.TrackBarControl();
			spinEditModifiersDisplace = new DevExpress.XtraEditors.SpinEdit();
			spinEditModifiersDampen = new DevExpress.XtraEditors.SpinEdit();
			checkEditModifiersAddDerivativeY = new DevExpress.XtraEditors.CheckEdit();
			checkEditModifiersAddDerivativeX = new DevExpress.XtraEditors.CheckEdit();
			comboBoxEditModifiersAbsModifier = new DevExpress.XtraEditors.ComboBoxEdit();
			groupControlNoisemap = new DevExpress.XtraEditors.GroupControl();
			comboBoxEditGeneratorPresets = new DevExpress.XtraEditors.ComboBoxEdit();
			labelControlGeneratorPresets = new DevExpress.XtraEditors.LabelControl();
			groupControlStatistics = new DevExpress.XtraEditors.GroupControl();
			labelControlStatisticsHigh = new DevExpress.XtraEditors.LabelControl();
			labelControlStatisticsRangeValue = new DevExpress.XtraEditors.LabelControl();
			labelControlStatisticsLowValue = new DevExpress.XtraEditors.LabelControl();
			labelControlStatisticsHighValue = new DevExpress.XtraEditors.LabelControl();
			labelControlStatisticsLow = new DevExpress.XtraEditors.LabelControl();
			labelControlStatisticsRange = new DevExpress.XtraEditors.LabelControl();
			groupControlHeightfield = new DevExpress.XtraEditors.GroupControl();
			trackBarControlHeightfieldOutputOffset = new DevExpress.XtraEditors.TrackBarControl();
			trackBarControlHeightfieldOutputGain = new DevExpress.XtraEditors.TrackBarControl();
			trackBarControlHeightfieldDensity = new DevExpress.XtraEditors.TrackBarControl();
			trackBarControlHeightfieldShape = new DevExpress.XtraEditors.TrackBarControl();
			trackBarControlHeightfieldRoughness = new DevExpress.XtraEditors.TrackBarControl();
			trackBarControlHeightfieldDetail = new DevExpress.XtraEditors.TrackBarControl();
			trackBarControlHeightfieldNoisefieldLayout = new DevExpress.XtraEditors.TrackBarControl();
			imageComboBoxEditHeightfieldShape = new DevExpress.XtraEditors.ImageComboBoxEdit();
			spinEditHeightfieldOutputOffset = new DevExpress.XtraEditors.SpinEdit();
			spinEditHeightfieldOutputGain = new DevExpress.XtraEditors.SpinEdit();
			labelControlHeightfieldNoisefieldLayout = new DevExpress.XtraEditors.LabelControl();
			spinEditHeightfieldDensity = new DevExpress.XtraEditors.SpinEdit();
			spinEditHeightfieldRoughness = new DevExpress.XtraEditors.SpinEdit();
			spinEditHeightfieldDetail = new DevExpress.XtraEditors.SpinEdit();
			spinEditHeightfieldNoisefieldLayout = new DevExpress.XtraEditors.SpinEdit();
			labelControlHeightfieldOutputGain = new DevExpress.XtraEditors.LabelControl();
			labelControlHeightfieldShape = new DevExpress.XtraEditors.LabelControl();
			labelControlHeightfieldDensity = new DevExpress.XtraEditors.LabelControl();
			labelControlHeightfieldDetail = new DevExpress.XtraEditors.LabelControl();
			labelControlHeightfieldRoughness = new DevExpress.XtraEditors.LabelControl();
			labelControlHeightfieldOutputOffset = new DevExpress.XtraEditors.LabelControl();
			groupControlSize = new DevExpress.XtraEditors.GroupControl();
			trackBarControlSize = new DevExpress.XtraEditors.TrackBarControl();
			labelControlSizeBoulder = new DevExpress.XtraEditors.LabelControl();
			spinEditSize = new DevExpress.XtraEditors.SpinEdit();
			labelControlSizeHill = new DevExpress.XtraEditors.LabelControl();
			labelControlSizeContinent = new DevExpress.XtraEditors.LabelControl();
			labelControlSizeMountain = new DevExpress.XtraEditors.LabelControl();
			groupControlGenerator = new DevExpress.XtraEditors.GroupControl();
			comboBoxEditGeneratorType = new DevExpress.XtraEditors.ComboBoxEdit();
			labelControlGeneratorNoisefieldOffsetXY = new DevExpress.XtraEditors.LabelControl();
			checkEditGeneratorReseed = new DevExpress.XtraEditors.CheckEdit();
			labelControlGeneratorNoisefieldOffsetX = new DevExpress.XtraEditors.LabelControl();
			spinEditGeneratorSeed = new DevExpress.XtraEditors.SpinEdit();
			labelControlGeneratorNoisefieldOffsetY = new DevExpress.XtraEditors.LabelControl();
			spinEditGeneratorNoisefieldOffsetY = new DevExpress.XtraEditors.SpinEdit();
			labelControlGeneratorSeed = new DevExpress.XtraEditors.LabelControl();
			spinEditGeneratorNoisefieldOffsetX = new DevExpress.XtraEditors.SpinEdit();
			simpleButtonGeneratorNoisefieldOffsetXYZero = new DevExpress.XtraEditors.SimpleButton();
			checkEditGeneratorNoisefieldOffsetXY10 = new DevExpress.XtraEditors.CheckEdit();
			labelControlGeneratorType = new DevExpress.XtraEditors.LabelControl();
			simpleButtonGeneratorRandomSeed = new DevExpress.XtraEditors.SimpleButton();
			toolStripNoisemap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).BeginInit();
			xtraScrollableControlNoisemap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)groupControlWarp).BeginInit();
			groupControlWarp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)comboBoxEditWarpInterpolateType.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditWarpSeed.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEditWarpEnable.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditWarpFrequency.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlWarpFrequency).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlWarpFrequency.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlWarpGain).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlWarpGain.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditWarpGain.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupControlModifiers).BeginInit();
			groupControlModifiers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)trackBarControlModifiersDisplace).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlModifiersDisplace.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlModifiersDampen).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlModifiersDampen.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditModifiersDisplace.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditModifiersDampen.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEditModifiersAddDerivativeY.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEditModifiersAddDerivativeX.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)comboBoxEditModifiersAbsModifier.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupControlNoisemap).BeginInit();
			groupControlNoisemap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)comboBoxEditGeneratorPresets.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupControlStatistics).BeginInit();
			groupControlStatistics.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)groupControlHeightfield).BeginInit();
			groupControlHeightfield.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldOutputOffset).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldOutputOffset.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldOutputGain).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldOutputGain.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldDensity).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldDensity.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldShape).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldShape.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldRoughness).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldRoughness.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldDetail).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldDetail.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldNoisefieldLayout).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldNoisefieldLayout.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)imageComboBoxEditHeightfieldShape.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldOutputOffset.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldOutputGain.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldDensity.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldRoughness.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldDetail.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldNoisefieldLayout.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupControlSize).BeginInit();
			groupControlSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)trackBarControlSize).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlSize.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditSize.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupControlGenerator).BeginInit();
			groupControlGenerator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)comboBoxEditGeneratorType.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEditGeneratorReseed.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditGeneratorSeed.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditGeneratorNoisefieldOffsetY.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditGeneratorNoisefieldOffsetX.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)checkEditGeneratorNoisefieldOffsetXY10.Properties).BeginInit();
			SuspendLayout();
			// 
			// toolStripNoisemap
			// 
			toolStripNoisemap.AutoSize = false;
			toolStripNoisemap.Dock = System.Windows.Forms.DockStyle.None;
			toolStripNoisemap.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			toolStripNoisemap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButtonNoisemapRandom, toolStripNoisemapSeparator1, toolStripButtonNoisemapHold, toolStripButtonNoisemapSwap, toolStripNoisemapSeparator2, toolStripButtonNoisemapOpen, toolStripButtonNoisemapSave, toolStripNoisemapSeparator3, toolStripButtonNoisemapCopy, toolStripButtonNoisemapPaste, toolStripNoisemapSeparator4, toolStripButtonNoisemapReset, toolStripButtonNoisemapDefault });
			toolStripNoisemap.Location = new System.Drawing.Point(11, 22);
			toolStripNoisemap.Margin = new System.Windows.Forms.Padding(9, 0, 0, 3);
			toolStripNoisemap.Name = "toolStripNoisemap";
			toolStripNoisemap.Size = new System.Drawing.Size(310, 25);
			toolStripNoisemap.TabIndex = 0;
			// 
			// toolStripButtonNoisemapRandom
			// 
			toolStripButtonNoisemapRandom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapRandom.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapRandom.Image");
			toolStripButtonNoisemapRandom.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapRandom.Name = "toolStripButtonNoisemapRandom";
			toolStripButtonNoisemapRandom.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapRandom.Click += toolStripButtonNoisemapRandom_Click;
			// 
			// toolStripNoisemapSeparator1
			// 
			toolStripNoisemapSeparator1.Name = "toolStripNoisemapSeparator1";
			toolStripNoisemapSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonNoisemapHold
			// 
			toolStripButtonNoisemapHold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapHold.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapHold.Image");
			toolStripButtonNoisemapHold.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapHold.Name = "toolStripButtonNoisemapHold";
			toolStripButtonNoisemapHold.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapHold.Click += toolStripButtonNoisemapHold_Click;
			// 
			// toolStripButtonNoisemapSwap
			// 
			toolStripButtonNoisemapSwap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapSwap.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapSwap.Image");
			toolStripButtonNoisemapSwap.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapSwap.Name = "toolStripButtonNoisemapSwap";
			toolStripButtonNoisemapSwap.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapSwap.Click += toolStripButtonNoisemapSwap_Click;
			// 
			// toolStripNoisemapSeparator2
			// 
			toolStripNoisemapSeparator2.Name = "toolStripNoisemapSeparator2";
			toolStripNoisemapSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonNoisemapOpen
			// 
			toolStripButtonNoisemapOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapOpen.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapOpen.Image");
			toolStripButtonNoisemapOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapOpen.Name = "toolStripButtonNoisemapOpen";
			toolStripButtonNoisemapOpen.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapOpen.Click += toolStripButtonNoisemapOpen_Click;
			// 
			// toolStripButtonNoisemapSave
			// 
			toolStripButtonNoisemapSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapSave.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapSave.Image");
			toolStripButtonNoisemapSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapSave.Name = "toolStripButtonNoisemapSave";
			toolStripButtonNoisemapSave.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapSave.Click += toolStripButtonNoisemapSave_Click;
			// 
			// toolStripNoisemapSeparator3
			// 
			toolStripNoisemapSeparator3.Name = "toolStripNoisemapSeparator3";
			toolStripNoisemapSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonNoisemapCopy
			// 
			toolStripButtonNoisemapCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapCopy.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapCopy.Image");
			toolStripButtonNoisemapCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapCopy.Name = "toolStripButtonNoisemapCopy";
			toolStripButtonNoisemapCopy.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapCopy.Click += toolStripButtonNoisemapCopy_Click;
			// 
			// toolStripButtonNoisemapPaste
			// 
			toolStripButtonNoisemapPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapPaste.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapPaste.Image");
			toolStripButtonNoisemapPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapPaste.Name = "toolStripButtonNoisemapPaste";
			toolStripButtonNoisemapPaste.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapPaste.Click += toolStripButtonNoisemapPaste_Click;
			// 
			// toolStripNoisemapSeparator4
			// 
			toolStripNoisemapSeparator4.Name = "toolStripNoisemapSeparator4";
			toolStripNoisemapSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonNoisemapReset
			// 
			toolStripButtonNoisemapReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapReset.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapReset.Image");
			toolStripButtonNoisemapReset.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapReset.Name = "toolStripButtonNoisemapReset";
			toolStripButtonNoisemapReset.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapReset.Click += toolStripButtonNoisemapReset_Click;
			// 
			// toolStripButtonNoisemapDefault
			// 
			toolStripButtonNoisemapDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolStripButtonNoisemapDefault.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapDefault.Image");
			toolStripButtonNoisemapDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonNoisemapDefault.Name = "toolStripButtonNoisemapDefault";
			toolStripButtonNoisemapDefault.Size = new System.Drawing.Size(23, 22);
			toolStripButtonNoisemapDefault.Click += toolStripButtonNoisemapDefault_Click;
			// 
			// labelControlModifiersDampen
			// 
			labelControlModifiersDampen.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlModifiersDampen.Location = new System.Drawing.Point(8, 106);
			labelControlModifiersDampen.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlModifiersDampen.Name = "labelControlModifiersDampen";
			labelControlModifiersDampen.Size = new System.Drawing.Size(65, 15);
			labelControlModifiersDampen.TabIndex = 4;
			labelControlModifiersDampen.Text = "Dampen:";
			// 
			// labelControlModifiersDisplace
			// 
			labelControlModifiersDisplace.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlModifiersDisplace.Location = new System.Drawing.Point(8, 132);
			labelControlModifiersDisplace.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlModifiersDisplace.Name = "labelControlModifiersDisplace";
			labelControlModifiersDisplace.Size = new System.Drawing.Size(65, 15);
			labelControlModifiersDisplace.TabIndex = 7;
			labelControlModifiersDisplace.Text = "Displace:";
			// 
			// labelControlModifiersAbsModifier
			// 
			labelControlModifiersAbsModifier.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlModifiersAbsModifier.Location = new System.Drawing.Point(8, 30);
			labelControlModifiersAbsModifier.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlModifiersAbsModifier.Name = "labelControlModifiersAbsModifier";
			labelControlModifiersAbsModifier.Size = new System.Drawing.Size(65, 15);
			labelControlModifiersAbsModifier.TabIndex = 0;
			labelControlModifiersAbsModifier.Text = "Abs mode:";
			// 
			// xucPreviewOpenGLMain
			// 
			xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
			xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
			xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
			xucPreviewOpenGLMain.TabIndex = 4;
			// 
			// imageListShape
			// 
			imageListShape.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			imageListShape.ImageSize = new System.Drawing.Size(16, 16);
			imageListShape.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// progressBarControlBuild
			// 
			progressBarControlBuild.Location = new System.Drawing.Point(1305, 120);
			progressBarControlBuild.Name = "progressBarControlBuild";
			progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
			progressBarControlBuild.TabIndex = 3;
			// 
			// simpleButtonPreview
			// 
			simpleButtonPreview.Location = new System.Drawing.Point(1305, 91);
			simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
			simpleButtonPreview.Name = "simpleButtonPreview";
			simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
			simpleButtonPreview.TabIndex = 2;
			simpleButtonPreview.Text = "Preview";
			simpleButtonPreview.Click += simpleButtonPreview_Click;
			simpleButtonPreview.HelpRequested += simpleButtonPreview_HelpRequested;
			// 
			// simpleButtonCancel
			// 
			simpleButtonCancel.Location = new System.Drawing.Point(1305, 47);
			simpleButtonCancel.Name = "simpleButtonCancel";
			simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			simpleButtonCancel.TabIndex = 1;
			simpleButtonCancel.Text = "Cancel";
			simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
			// 
			// simpleButtonOK
			// 
			simpleButtonOK.Location = new System.Drawing.Point(1305, 18);
			simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
			simpleButtonOK.Name = "simpleButtonOK";
			simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			simpleButtonOK.TabIndex = 0;
			simpleButtonOK.Text = "OK";
			simpleButtonOK.Click += simpleButtonOK_Click;
			simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
			// 
			// xtraScrollableControlNoisemap
			// 
			xtraScrollableControlNoisemap.Controls.Add(groupControlWarp);
			xtraScrollableControlNoisemap.Controls.Add(groupControlModifiers);
			xtraScrollableControlNoisemap.Controls.Add(groupControlNoisemap);
			xtraScrollableControlNoisemap.Controls.Add(groupControlStatistics);
			xtraScrollableControlNoisemap.Controls.Add(groupControlHeightfield);
			xtraScrollableControlNoisemap.Controls.Add(groupControlSize);
			xtraScrollableControlNoisemap.Controls.Add(groupControlGenerator);
			xtraScrollableControlNoisemap.Location = new System.Drawing.Point(817, 18);
			xtraScrollableControlNoisemap.Margin = new System.Windows.Forms.Padding(6);
			xtraScrollableControlNoisemap.Name = "xtraScrollableControlNoisemap";
			xtraScrollableControlNoisemap.Size = new System.Drawing.Size(475, 803);
			xtraScrollableControlNoisemap.TabIndex = 5;
			// 
			// groupControlWarp
			// 
			groupControlWarp.Controls.Add(comboBoxEditWarpInterpolateType);
			groupControlWarp.Controls.Add(simpleButtonWarpSeedRandom);
			groupControlWarp.Controls.Add(labelControlWarpInterpolationType);
			groupControlWarp.Controls.Add(spinEditWarpSeed);
			groupControlWarp.Controls.Add(labelControlWarpSeed);
			groupControlWarp.Controls.Add(checkEditWarpEnable);
			groupControlWarp.Controls.Add(spinEditWarpFrequency);
			groupControlWarp.Controls.Add(trackBarControlWarpFrequency);
			groupControlWarp.Controls.Add(labelControlWarpFrequency);
			groupControlWarp.Controls.Add(trackBarControlWarpGain);
			groupControlWarp.Controls.Add(spinEditWarpGain);
			groupControlWarp.Controls.Add(labelControlWarpGain);
			groupControlWarp.Location = new System.Drawing.Point(3, 691);
			groupControlWarp.Name = "groupControlWarp";
			groupControlWarp.Size = new System.Drawing.Size(451, 163);
			groupControlWarp.TabIndex = 5;
			groupControlWarp.Text = "Warp";
			// 
			// comboBoxEditWarpInterpolateType
			// 
			comboBoxEditWarpInterpolateType.Location = new System.Drawing.Point(79, 82);
			comboBoxEditWarpInterpolateType.Name = "comboBoxEditWarpInterpolateType";
			comboBoxEditWarpInterpolateType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEditWarpInterpolateType.Size = new System.Drawing.Size(161, 20);
			comboBoxEditWarpInterpolateType.TabIndex = 5;
			comboBoxEditWarpInterpolateType.SelectedIndexChanged += comboBoxEditWarpInterpolateType_SelectedIndexChanged;
			comboBoxEditWarpInterpolateType.HelpRequested += comboBoxEditWarpInterpolateType_HelpRequested;
			// 
			// simpleButtonWarpSeedRandom
			// 
			simpleButtonWarpSeedRandom.Location = new System.Drawing.Point(249, 54);
			simpleButtonWarpSeedRandom.Name = "simpleButtonWarpSeedRandom";
			simpleButtonWarpSeedRandom.Size = new System.Drawing.Size(75, 23);
			simpleButtonWarpSeedRandom.TabIndex = 3;
			simpleButtonWarpSeedRandom.Text = "Randomize";
			simpleButtonWarpSeedRandom.Click += simpleButtonWarpSeedRandom_Click;
			simpleButtonWarpSeedRandom.HelpRequested += simpleButtonWarpSeedRandom_HelpRequested;
			// 
			// labelControlWarpInterpolationType
			// 
			labelControlWarpInterpolationType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlWarpInterpolationType.Location = new System.Drawing.Point(8, 84);
			labelControlWarpInterpolationType.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlWarpInterpolationType.Name = "labelControlWarpInterpolationType";
			labelControlWarpInterpolationType.Size = new System.Drawing.Size(65, 15);
			labelControlWarpInterpolationType.TabIndex = 4;
			labelControlWarpInterpolationType.Text = "Interpolate:";
			// 
			// spinEditWarpSeed
			// 
			spinEditWarpSeed.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditWarpSeed.Location = new System.Drawing.Point(79, 56);
			spinEditWarpSeed.Margin = new System.Windows.Forms.Padding(3, 6, 6, 3);
			spinEditWarpSeed.Name = "spinEditWarpSeed";
			spinEditWarpSeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditWarpSeed.Size = new System.Drawing.Size(161, 20);
			spinEditWarpSeed.TabIndex = 2;
			spinEditWarpSeed.ValueChanged += spinEditWarpSeed_ValueChanged;
			spinEditWarpSeed.HelpRequested += spinEditWarpSeed_HelpRequested;
			// 
			// labelControlWarpSeed
			// 
			labelControlWarpSeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlWarpSeed.Location = new System.Drawing.Point(8, 59);
			labelControlWarpSeed.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlWarpSeed.Name = "labelControlWarpSeed";
			labelControlWarpSeed.Size = new System.Drawing.Size(65, 15);
			labelControlWarpSeed.TabIndex = 1;
			labelControlWarpSeed.Text = "Seed:";
			// 
			// checkEditWarpEnable
			// 
			checkEditWarpEnable.Location = new System.Drawing.Point(11, 28);
			checkEditWarpEnable.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
			checkEditWarpEnable.Name = "checkEditWarpEnable";
			checkEditWarpEnable.Properties.Caption = "Enable";
			checkEditWarpEnable.Size = new System.Drawing.Size(75, 20);
			checkEditWarpEnable.TabIndex = 0;
			checkEditWarpEnable.CheckedChanged += checkEditWarpEnable_CheckedChanged;
			checkEditWarpEnable.HelpRequested += checkEditWarpEnable_HelpRequested;
			// 
			// spinEditWarpFrequency
			// 
			spinEditWarpFrequency.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditWarpFrequency.Location = new System.Drawing.Point(374, 109);
			spinEditWarpFrequency.Name = "spinEditWarpFrequency";
			spinEditWarpFrequency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditWarpFrequency.Size = new System.Drawing.Size(69, 20);
			spinEditWarpFrequency.TabIndex = 8;
			spinEditWarpFrequency.ValueChanged += spinEditWarpFrequency_ValueChanged;
			spinEditWarpFrequency.HelpRequested += spinEditWarpFrequency_HelpRequested;
			// 
			// trackBarControlWarpFrequency
			// 
			trackBarControlWarpFrequency.EditValue = null;
			trackBarControlWarpFrequency.Location = new System.Drawing.Point(79, 108);
			trackBarControlWarpFrequency.Name = "trackBarControlWarpFrequency";
			trackBarControlWarpFrequency.Properties.AutoSize = false;
			trackBarControlWarpFrequency.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlWarpFrequency.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlWarpFrequency.Size = new System.Drawing.Size(289, 23);
			trackBarControlWarpFrequency.TabIndex = 7;
			trackBarControlWarpFrequency.ValueChanged += trackBarControlWarpFrequency_ValueChanged;
			trackBarControlWarpFrequency.HelpRequested += trackBarControlWarpFrequency_HelpRequested;
			// 
			// labelControlWarpFrequency
			// 
			labelControlWarpFrequency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlWarpFrequency.Location = new System.Drawing.Point(8, 111);
			labelControlWarpFrequency.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlWarpFrequency.Name = "labelControlWarpFrequency";
			labelControlWarpFrequency.Size = new System.Drawing.Size(65, 15);
			labelControlWarpFrequency.TabIndex = 6;
			labelControlWarpFrequency.Text = "Frequency:";
			// 
			// trackBarControlWarpGain
			// 
			trackBarControlWarpGain.EditValue = null;
			trackBarControlWarpGain.Location = new System.Drawing.Point(79, 134);
			trackBarControlWarpGain.Name = "trackBarControlWarpGain";
			trackBarControlWarpGain.Properties.AutoSize = false;
			trackBarControlWarpGain.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlWarpGain.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlWarpGain.Size = new System.Drawing.Size(289, 23);
			trackBarControlWarpGain.TabIndex = 10;
			trackBarControlWarpGain.ValueChanged += trackBarControlWarpGain_ValueChanged;
			trackBarControlWarpGain.HelpRequested += trackBarControlWarpGain_HelpRequested;
			// 
			// spinEditWarpGain
			// 
			spinEditWarpGain.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditWarpGain.Location = new System.Drawing.Point(374, 135);
			spinEditWarpGain.Name = "spinEditWarpGain";
			spinEditWarpGain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditWarpGain.Size = new System.Drawing.Size(69, 20);
			spinEditWarpGain.TabIndex = 11;
			spinEditWarpGain.ValueChanged += spinEditWarpGain_ValueChanged;
			spinEditWarpGain.HelpRequested += spinEditWarpGain_HelpRequested;
			// 
			// labelControlWarpGain
			// 
			labelControlWarpGain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlWarpGain.Location = new System.Drawing.Point(8, 137);
			labelControlWarpGain.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlWarpGain.Name = "labelControlWarpGain";
			labelControlWarpGain.Size = new System.Drawing.Size(65, 15);
			labelControlWarpGain.TabIndex = 9;
			labelControlWarpGain.Text = "Gain:";
			// 
			// groupControlModifiers
			// 
			groupControlModifiers.Controls.Add(trackBarControlModifiersDisplace);
			groupControlModifiers.Controls.Add(trackBarControlModifiersDampen);
			groupControlModifiers.Controls.Add(spinEditModifiersDisplace);
			groupControlModifiers.Controls.Add(spinEditModifiersDampen);
			groupControlModifiers.Controls.Add(labelControlModifiersDampen);
			groupControlModifiers.Controls.Add(checkEditModifiersAddDerivativeY);
			groupControlModifiers.Controls.Add(checkEditModifiersAddDerivativeX);
			groupControlModifiers.Controls.Add(labelControlModifiersDisplace);
			groupControlModifiers.Controls.Add(comboBoxEditModifiersAbsModifier);
			groupControlModifiers.Controls.Add(labelControlModifiersAbsModifier);
			groupControlModifiers.Location = new System.Drawing.Point(3, 526);
			groupControlModifiers.Name = "groupControlModifiers";
			groupControlModifiers.Size = new System.Drawing.Size(451, 159);
			groupControlModifiers.TabIndex = 4;
			groupControlModifiers.Text = "Modifiers";
			// 
			// trackBarControlModifiersDisplace
			// 
			trackBarControlModifiersDisplace.EditValue = null;
			trackBarControlModifiersDisplace.Location = new System.Drawing.Point(79, 127);
			trackBarControlModifiersDisplace.Name = "trackBarControlModifiersDisplace";
			trackBarControlModifiersDisplace.Properties.AutoSize = false;
			trackBarControlModifiersDisplace.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlModifiersDisplace.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlModifiersDisplace.Size = new System.Drawing.Size(289, 23);
			trackBarControlModifiersDisplace.TabIndex = 8;
			trackBarControlModifiersDisplace.ValueChanged += trackBarControlModifiersDisplace_ValueChanged;
			trackBarControlModifiersDisplace.HelpRequested += trackBarControlModifiersDisplace_HelpRequested;
			// 
			// trackBarControlModifiersDampen
			// 
			trackBarControlModifiersDampen.EditValue = null;
			trackBarControlModifiersDampen.Location = new System.Drawing.Point(79, 101);
			trackBarControlModifiersDampen.Name = "trackBarControlModifiersDampen";
			trackBarControlModifiersDampen.Properties.AutoSize = false;
			trackBarControlModifiersDampen.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlModifiersDampen.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlModifiersDampen.Size = new System.Drawing.Size(289, 23);
			trackBarControlModifiersDampen.TabIndex = 5;
			trackBarControlModifiersDampen.ValueChanged += trackBarControlModifiersDampen_ValueChanged;
			trackBarControlModifiersDampen.HelpRequested += trackBarControlModifiersDampen_HelpRequested;
			// 
			// spinEditModifiersDisplace
			// 
			spinEditModifiersDisplace.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditModifiersDisplace.Location = new System.Drawing.Point(374, 130);
			spinEditModifiersDisplace.Name = "spinEditModifiersDisplace";
			spinEditModifiersDisplace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditModifiersDisplace.Size = new System.Drawing.Size(69, 20);
			spinEditModifiersDisplace.TabIndex = 9;
			spinEditModifiersDisplace.ValueChanged += spinEditModifiersDisplace_ValueChanged;
			spinEditModifiersDisplace.HelpRequested += spinEditModifiersDisplace_HelpRequested;
			// 
			// spinEditModifiersDampen
			// 
			spinEditModifiersDampen.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditModifiersDampen.Location = new System.Drawing.Point(374, 104);
			spinEditModifiersDampen.Name = "spinEditModifiersDampen";
			spinEditModifiersDampen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditModifiersDampen.Size = new System.Drawing.Size(69, 20);
			spinEditModifiersDampen.TabIndex = 6;
			spinEditModifiersDampen.ValueChanged += spinEditModifiersDampen_ValueChanged;
			spinEditModifiersDampen.HelpRequested += spinEditModifiersDampen_HelpRequested;
			// 
			// checkEditModifiersAddDerivativeY
			// 
			checkEditModifiersAddDerivativeY.Location = new System.Drawing.Point(11, 79);
			checkEditModifiersAddDerivativeY.Name = "checkEditModifiersAddDerivativeY";
			checkEditModifiersAddDerivativeY.Properties.Caption = "Derivative Y";
			checkEditModifiersAddDerivativeY.Size = new System.Drawing.Size(95, 20);
			checkEditModifiersAddDerivativeY.TabIndex = 3;
			checkEditModifiersAddDerivativeY.CheckedChanged += checkEditModifiersAddDerivativeY_CheckedChanged;
			checkEditModifiersAddDerivativeY.HelpRequested += checkEditModifiersAddDerivativeY_HelpRequested;
			// 
			// checkEditModifiersAddDerivativeX
			// 
			checkEditModifiersAddDerivativeX.Location = new System.Drawing.Point(11, 54);
			checkEditModifiersAddDerivativeX.Name = "checkEditModifiersAddDerivativeX";
			checkEditModifiersAddDerivativeX.Properties.Caption = "Derivative X";
			checkEditModifiersAddDerivativeX.Size = new System.Drawing.Size(95, 20);
			checkEditModifiersAddDerivativeX.TabIndex = 2;
			checkEditModifiersAddDerivativeX.CheckedChanged += checkEditModifiersAddDerivativeX_CheckedChanged;
			checkEditModifiersAddDerivativeX.HelpRequested += checkEditModifiersAddDerivativeX_HelpRequested;
			// 
			// comboBoxEditModifiersAbsModifier
			// 
			comboBoxEditModifiersAbsModifier.Location = new System.Drawing.Point(79, 28);
			comboBoxEditModifiersAbsModifier.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			comboBoxEditModifiersAbsModifier.Name = "comboBoxEditModifiersAbsModifier";
			comboBoxEditModifiersAbsModifier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEditModifiersAbsModifier.Size = new System.Drawing.Size(161, 20);
			comboBoxEditModifiersAbsModifier.TabIndex = 1;
			comboBoxEditModifiersAbsModifier.SelectedIndexChanged += comboBoxEditModifiersAbsModifier_SelectedIndexChanged;
			comboBoxEditModifiersAbsModifier.HelpRequested += comboBoxEditModifiersAbsModifier_HelpRequested;
			// 
			// groupControlNoisemap
			// 
			groupControlNoisemap.Controls.Add(toolStripNoisemap);
			groupControlNoisemap.Controls.Add(comboBoxEditGeneratorPresets);
			groupControlNoisemap.Controls.Add(labelControlGeneratorPresets);
			groupControlNoisemap.Location = new System.Drawing.Point(3, 3);
			groupControlNoisemap.Name = "groupControlNoisemap";
			groupControlNoisemap.Size = new System.Drawing.Size(451, 81);
			groupControlNoisemap.TabIndex = 0;
			groupControlNoisemap.Text = "Noisemap";
			// 
			// comboBoxEditGeneratorPresets
			// 
			comboBoxEditGeneratorPresets.Location = new System.Drawing.Point(79, 53);
			comboBoxEditGeneratorPresets.Name = "comboBoxEditGeneratorPresets";
			comboBoxEditGeneratorPresets.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEditGeneratorPresets.Size = new System.Drawing.Size(161, 20);
			comboBoxEditGeneratorPresets.TabIndex = 2;
			comboBoxEditGeneratorPresets.SelectedIndexChanged += comboBoxEditGeneratorPresets_SelectedIndexChanged;
			comboBoxEditGeneratorPresets.HelpRequested += comboBoxEditGeneratorPresets_HelpRequested;
			// 
			// labelControlGeneratorPresets
			// 
			labelControlGeneratorPresets.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlGeneratorPresets.Location = new System.Drawing.Point(8, 55);
			labelControlGeneratorPresets.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlGeneratorPresets.Name = "labelControlGeneratorPresets";
			labelControlGeneratorPresets.Size = new System.Drawing.Size(65, 15);
			labelControlGeneratorPresets.TabIndex = 1;
			labelControlGeneratorPresets.Text = "Presets:";
			// 
			// groupControlStatistics
			// 
			groupControlStatistics.Controls.Add(labelControlStatisticsHigh);
			groupControlStatistics.Controls.Add(labelControlStatisticsRangeValue);
			groupControlStatistics.Controls.Add(labelControlStatisticsLowValue);
			groupControlStatistics.Controls.Add(labelControlStatisticsHighValue);
			groupControlStatistics.Controls.Add(labelControlStatisticsLow);
			groupControlStatistics.Controls.Add(labelControlStatisticsRange);
			groupControlStatistics.Location = new System.Drawing.Point(3, 860);
			groupControlStatistics.Name = "groupControlStatistics";
			groupControlStatistics.Size = new System.Drawing.Size(451, 51);
			groupControlStatistics.TabIndex = 6;
			groupControlStatistics.Text = "Statistics";
			// 
			// labelControlStatisticsHigh
			// 
			labelControlStatisticsHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlStatisticsHigh.Location = new System.Drawing.Point(8, 28);
			labelControlStatisticsHigh.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
			labelControlStatisticsHigh.Name = "labelControlStatisticsHigh";
			labelControlStatisticsHigh.Size = new System.Drawing.Size(49, 15);
			labelControlStatisticsHigh.TabIndex = 0;
			labelControlStatisticsHigh.Text = "High:";
			// 
			// labelControlStatisticsRangeValue
			// 
			labelControlStatisticsRangeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlStatisticsRangeValue.Location = new System.Drawing.Point(315, 28);
			labelControlStatisticsRangeValue.Name = "labelControlStatisticsRangeValue";
			labelControlStatisticsRangeValue.Size = new System.Drawing.Size(65, 15);
			labelControlStatisticsRangeValue.TabIndex = 5;
			labelControlStatisticsRangeValue.Text = "0";
			// 
			// labelControlStatisticsLowValue
			// 
			labelControlStatisticsLowValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlStatisticsLowValue.Location = new System.Drawing.Point(189, 28);
			labelControlStatisticsLowValue.Name = "labelControlStatisticsLowValue";
			labelControlStatisticsLowValue.Size = new System.Drawing.Size(65, 15);
			labelControlStatisticsLowValue.TabIndex = 3;
			labelControlStatisticsLowValue.Text = "0";
			// 
			// labelControlStatisticsHighValue
			// 
			labelControlStatisticsHighValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlStatisticsHighValue.Location = new System.Drawing.Point(63, 28);
			labelControlStatisticsHighValue.Name = "labelControlStatisticsHighValue";
			labelControlStatisticsHighValue.Size = new System.Drawing.Size(65, 15);
			labelControlStatisticsHighValue.TabIndex = 1;
			labelControlStatisticsHighValue.Text = "0";
			// 
			// labelControlStatisticsLow
			// 
			labelControlStatisticsLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlStatisticsLow.Location = new System.Drawing.Point(134, 28);
			labelControlStatisticsLow.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			labelControlStatisticsLow.Name = "labelControlStatisticsLow";
			labelControlStatisticsLow.Size = new System.Drawing.Size(49, 15);
			labelControlStatisticsLow.TabIndex = 2;
			labelControlStatisticsLow.Text = "Low:";
			// 
			// labelControlStatisticsRange
			// 
			labelControlStatisticsRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlStatisticsRange.Location = new System.Drawing.Point(260, 28);
			labelControlStatisticsRange.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			labelControlStatisticsRange.Name = "labelControlStatisticsRange";
			labelControlStatisticsRange.Size = new System.Drawing.Size(49, 15);
			labelControlStatisticsRange.TabIndex = 4;
			labelControlStatisticsRange.Text = "Range:";
			// 
			// groupControlHeightfield
			// 
			groupControlHeightfield.Controls.Add(trackBarControlHeightfieldOutputOffset);
			groupControlHeightfield.Controls.Add(trackBarControlHeightfieldOutputGain);
			groupControlHeightfield.Controls.Add(trackBarControlHeightfieldDensity);
			groupControlHeightfield.Controls.Add(trackBarControlHeightfieldShape);
			groupControlHeightfield.Controls.Add(trackBarControlHeightfieldRoughness);
			groupControlHeightfield.Controls.Add(trackBarControlHeightfieldDetail);
			groupControlHeightfield.Controls.Add(trackBarControlHeightfieldNoisefieldLayout);
			groupControlHeightfield.Controls.Add(imageComboBoxEditHeightfieldShape);
			groupControlHeightfield.Controls.Add(spinEditHeightfieldOutputOffset);
			groupControlHeightfield.Controls.Add(spinEditHeightfieldOutputGain);
			groupControlHeightfield.Controls.Add(labelControlHeightfieldNoisefieldLayout);
			groupControlHeightfield.Controls.Add(spinEditHeightfieldDensity);
			groupControlHeightfield.Controls.Add(spinEditHeightfieldRoughness);
			groupControlHeightfield.Controls.Add(spinEditHeightfieldDetail);
			groupControlHeightfield.Controls.Add(spinEditHeightfieldNoisefieldLayout);
			groupControlHeightfield.Controls.Add(labelControlHeightfieldOutputGain);
			groupControlHeightfield.Controls.Add(labelControlHeightfieldShape);
			groupControlHeightfield.Controls.Add(labelControlHeightfieldDensity);
			groupControlHeightfield.Controls.Add(labelControlHeightfieldDetail);
			groupControlHeightfield.Controls.Add(labelControlHeightfieldRoughness);
			groupControlHeightfield.Controls.Add(labelControlHeightfieldOutputOffset);
			groupControlHeightfield.Location = new System.Drawing.Point(3, 308);
			groupControlHeightfield.Name = "groupControlHeightfield";
			groupControlHeightfield.Size = new System.Drawing.Size(451, 212);
			groupControlHeightfield.TabIndex = 3;
			groupControlHeightfield.Text = "Heightfield";
			// 
			// trackBarControlHeightfieldOutputOffset
			// 
			trackBarControlHeightfieldOutputOffset.EditValue = null;
			trackBarControlHeightfieldOutputOffset.Location = new System.Drawing.Point(79, 183);
			trackBarControlHeightfieldOutputOffset.Name = "trackBarControlHeightfieldOutputOffset";
			trackBarControlHeightfieldOutputOffset.Properties.AutoSize = false;
			trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlHeightfieldOutputOffset.Size = new System.Drawing.Size(289, 23);
			trackBarControlHeightfieldOutputOffset.TabIndex = 19;
			trackBarControlHeightfieldOutputOffset.ValueChanged += trackBarControlHeightfieldOutputOffset_ValueChanged;
			trackBarControlHeightfieldOutputOffset.HelpRequested += trackBarControlHeightfieldOutputOffset_HelpRequested;
			// 
			// trackBarControlHeightfieldOutputGain
			// 
			trackBarControlHeightfieldOutputGain.EditValue = null;
			trackBarControlHeightfieldOutputGain.Location = new System.Drawing.Point(79, 157);
			trackBarControlHeightfieldOutputGain.Name = "trackBarControlHeightfieldOutputGain";
			trackBarControlHeightfieldOutputGain.Properties.AutoSize = false;
			trackBarControlHeightfieldOutputGain.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlHeightfieldOutputGain.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlHeightfieldOutputGain.Size = new System.Drawing.Size(289, 23);
			trackBarControlHeightfieldOutputGain.TabIndex = 16;
			trackBarControlHeightfieldOutputGain.ValueChanged += trackBarControlHeightfieldOutputGain_ValueChanged;
			trackBarControlHeightfieldOutputGain.HelpRequested += trackBarControlHeightfieldOutputGain_HelpRequested;
			// 
			// trackBarControlHeightfieldDensity
			// 
			trackBarControlHeightfieldDensity.EditValue = null;
			trackBarControlHeightfieldDensity.Location = new System.Drawing.Point(79, 131);
			trackBarControlHeightfieldDensity.Name = "trackBarControlHeightfieldDensity";
			trackBarControlHeightfieldDensity.Properties.AutoSize = false;
			trackBarControlHeightfieldDensity.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlHeightfieldDensity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlHeightfieldDensity.Size = new System.Drawing.Size(289, 23);
			trackBarControlHeightfieldDensity.TabIndex = 13;
			trackBarControlHeightfieldDensity.ValueChanged += trackBarControlHeightfieldDensity_ValueChanged;
			trackBarControlHeightfieldDensity.HelpRequested += trackBarControlHeightfieldDensity_HelpRequested;
			// 
			// trackBarControlHeightfieldShape
			// 
			trackBarControlHeightfieldShape.EditValue = null;
			trackBarControlHeightfieldShape.Location = new System.Drawing.Point(79, 105);
			trackBarControlHeightfieldShape.Name = "trackBarControlHeightfieldShape";
			trackBarControlHeightfieldShape.Properties.AutoSize = false;
			trackBarControlHeightfieldShape.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlHeightfieldShape.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlHeightfieldShape.Size = new System.Drawing.Size(289, 23);
			trackBarControlHeightfieldShape.TabIndex = 10;
			trackBarControlHeightfieldShape.ValueChanged += trackBarControlHeightfieldShape_ValueChanged;
			trackBarControlHeightfieldShape.HelpRequested += trackBarControlHeightfieldShape_HelpRequested;
			// 
			// trackBarControlHeightfieldRoughness
			// 
			trackBarControlHeightfieldRoughness.EditValue = null;
			trackBarControlHeightfieldRoughness.Location = new System.Drawing.Point(79, 79);
			trackBarControlHeightfieldRoughness.Name = "trackBarControlHeightfieldRoughness";
			trackBarControlHeightfieldRoughness.Properties.AutoSize = false;
			trackBarControlHeightfieldRoughness.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlHeightfieldRoughness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlHeightfieldRoughness.Size = new System.Drawing.Size(289, 23);
			trackBarControlHeightfieldRoughness.TabIndex = 7;
			trackBarControlHeightfieldRoughness.ValueChanged += trackBarControlHeightfieldRoughness_ValueChanged;
			trackBarControlHeightfieldRoughness.HelpRequested += trackBarControlHeightfieldRoughness_HelpRequested;
			// 
			// trackBarControlHeightfieldDetail
			// 
			trackBarControlHeightfieldDetail.EditValue = null;
			trackBarControlHeightfieldDetail.Location = new System.Drawing.Point(79, 53);
			trackBarControlHeightfieldDetail.Name = "trackBarControlHeightfieldDetail";
			trackBarControlHeightfieldDetail.Properties.AutoSize = false;
			trackBarControlHeightfieldDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlHeightfieldDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlHeightfieldDetail.Size = new System.Drawing.Size(289, 23);
			trackBarControlHeightfieldDetail.TabIndex = 4;
			trackBarControlHeightfieldDetail.ValueChanged += trackBarControlHeightfieldDetail_ValueChanged;
			trackBarControlHeightfieldDetail.HelpRequested += trackBarControlHeightfieldDetail_HelpRequested;
			// 
			// trackBarControlHeightfieldNoisefieldLayout
			// 
			trackBarControlHeightfieldNoisefieldLayout.EditValue = null;
			trackBarControlHeightfieldNoisefieldLayout.Location = new System.Drawing.Point(79, 27);
			trackBarControlHeightfieldNoisefieldLayout.Name = "trackBarControlHeightfieldNoisefieldLayout";
			trackBarControlHeightfieldNoisefieldLayout.Properties.AutoSize = false;
			trackBarControlHeightfieldNoisefieldLayout.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlHeightfieldNoisefieldLayout.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlHeightfieldNoisefieldLayout.Size = new System.Drawing.Size(289, 23);
			trackBarControlHeightfieldNoisefieldLayout.TabIndex = 1;
			trackBarControlHeightfieldNoisefieldLayout.ValueChanged += trackBarControlHeightfieldNoisefieldLayout_ValueChanged;
			trackBarControlHeightfieldNoisefieldLayout.HelpRequested += trackBarControlHeightfieldNoisefieldLayout_HelpRequested;
			// 
			// imageComboBoxEditHeightfieldShape
			// 
			imageComboBoxEditHeightfieldShape.Location = new System.Drawing.Point(374, 106);
			imageComboBoxEditHeightfieldShape.Name = "imageComboBoxEditHeightfieldShape";
			imageComboBoxEditHeightfieldShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			imageComboBoxEditHeightfieldShape.Size = new System.Drawing.Size(69, 20);
			imageComboBoxEditHeightfieldShape.TabIndex = 11;
			imageComboBoxEditHeightfieldShape.SelectedIndexChanged += imageComboBoxEditHeightfieldShape_SelectedIndexChanged;
			imageComboBoxEditHeightfieldShape.HelpRequested += imageComboBoxEditHeightfieldShape_HelpRequested;
			// 
			// spinEditHeightfieldOutputOffset
			// 
			spinEditHeightfieldOutputOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditHeightfieldOutputOffset.Location = new System.Drawing.Point(374, 184);
			spinEditHeightfieldOutputOffset.Name = "spinEditHeightfieldOutputOffset";
			spinEditHeightfieldOutputOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditHeightfieldOutputOffset.Size = new System.Drawing.Size(69, 20);
			spinEditHeightfieldOutputOffset.TabIndex = 20;
			spinEditHeightfieldOutputOffset.ValueChanged += spinEditHeightfieldOutputOffset_ValueChanged;
			spinEditHeightfieldOutputOffset.HelpRequested += spinEditHeightfieldOutputOffset_HelpRequested;
			// 
			// spinEditHeightfieldOutputGain
			// 
			spinEditHeightfieldOutputGain.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditHeightfieldOutputGain.Location = new System.Drawing.Point(374, 158);
			spinEditHeightfieldOutputGain.Name = "spinEditHeightfieldOutputGain";
			spinEditHeightfieldOutputGain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditHeightfieldOutputGain.Size = new System.Drawing.Size(69, 20);
			spinEditHeightfieldOutputGain.TabIndex = 17;
			spinEditHeightfieldOutputGain.ValueChanged += spinEditHeightfieldOutputGain_ValueChanged;
			spinEditHeightfieldOutputGain.HelpRequested += spinEditHeightfieldOutputGain_HelpRequested;
			// 
			// labelControlHeightfieldNoisefieldLayout
			// 
			labelControlHeightfieldNoisefieldLayout.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlHeightfieldNoisefieldLayout.Location = new System.Drawing.Point(8, 30);
			labelControlHeightfieldNoisefieldLayout.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlHeightfieldNoisefieldLayout.Name = "labelControlHeightfieldNoisefieldLayout";
			labelControlHeightfieldNoisefieldLayout.Size = new System.Drawing.Size(65, 15);
			labelControlHeightfieldNoisefieldLayout.TabIndex = 0;
			labelControlHeightfieldNoisefieldLayout.Text = "Layout:";
			// 
			// spinEditHeightfieldDensity
			// 
			spinEditHeightfieldDensity.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditHeightfieldDensity.Location = new System.Drawing.Point(374, 132);
			spinEditHeightfieldDensity.Name = "spinEditHeightfieldDensity";
			spinEditHeightfieldDensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditHeightfieldDensity.Size = new System.Drawing.Size(69, 20);
			spinEditHeightfieldDensity.TabIndex = 14;
			spinEditHeightfieldDensity.ValueChanged += spinEditHeightfieldDensity_ValueChanged;
			spinEditHeightfieldDensity.HelpRequested += spinEditHeightfieldDensity_HelpRequested;
			// 
			// spinEditHeightfieldRoughness
			// 
			spinEditHeightfieldRoughness.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditHeightfieldRoughness.Location = new System.Drawing.Point(374, 80);
			spinEditHeightfieldRoughness.Name = "spinEditHeightfieldRoughness";
			spinEditHeightfieldRoughness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditHeightfieldRoughness.Size = new System.Drawing.Size(69, 20);
			spinEditHeightfieldRoughness.TabIndex = 8;
			spinEditHeightfieldRoughness.ValueChanged += spinEditHeightfieldRoughness_ValueChanged;
			spinEditHeightfieldRoughness.HelpRequested += spinEditHeightfieldRoughness_HelpRequested;
			// 
			// spinEditHeightfieldDetail
			// 
			spinEditHeightfieldDetail.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditHeightfieldDetail.Location = new System.Drawing.Point(374, 54);
			spinEditHeightfieldDetail.Name = "spinEditHeightfieldDetail";
			spinEditHeightfieldDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditHeightfieldDetail.Size = new System.Drawing.Size(69, 20);
			spinEditHeightfieldDetail.TabIndex = 5;
			spinEditHeightfieldDetail.ValueChanged += spinEditHeightfieldDetail_ValueChanged;
			spinEditHeightfieldDetail.HelpRequested += spinEditHeightfieldDetail_HelpRequested;
			// 
			// spinEditHeightfieldNoisefieldLayout
			// 
			spinEditHeightfieldNoisefieldLayout.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditHeightfieldNoisefieldLayout.Location = new System.Drawing.Point(374, 28);
			spinEditHeightfieldNoisefieldLayout.Margin = new System.Windows.Forms.Padding(3, 6, 6, 3);
			spinEditHeightfieldNoisefieldLayout.Name = "spinEditHeightfieldNoisefieldLayout";
			spinEditHeightfieldNoisefieldLayout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditHeightfieldNoisefieldLayout.Size = new System.Drawing.Size(69, 20);
			spinEditHeightfieldNoisefieldLayout.TabIndex = 2;
			spinEditHeightfieldNoisefieldLayout.ValueChanged += spinEditHeightfieldNoisefieldLayout_ValueChanged;
			spinEditHeightfieldNoisefieldLayout.HelpRequested += spinEditHeightfieldNoisefieldLayout_HelpRequested;
			// 
			// labelControlHeightfieldOutputGain
			// 
			labelControlHeightfieldOutputGain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlHeightfieldOutputGain.Location = new System.Drawing.Point(8, 160);
			labelControlHeightfieldOutputGain.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlHeightfieldOutputGain.Name = "labelControlHeightfieldOutputGain";
			labelControlHeightfieldOutputGain.Size = new System.Drawing.Size(65, 15);
			labelControlHeightfieldOutputGain.TabIndex = 15;
			labelControlHeightfieldOutputGain.Text = "Gain:";
			// 
			// labelControlHeightfieldShape
			// 
			labelControlHeightfieldShape.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlHeightfieldShape.Location = new System.Drawing.Point(8, 108);
			labelControlHeightfieldShape.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlHeightfieldShape.Name = "labelControlHeightfieldShape";
			labelControlHeightfieldShape.Size = new System.Drawing.Size(65, 15);
			labelControlHeightfieldShape.TabIndex = 9;
			labelControlHeightfieldShape.Text = "Shape:";
			// 
			// labelControlHeightfieldDensity
			// 
			labelControlHeightfieldDensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlHeightfieldDensity.Location = new System.Drawing.Point(8, 134);
			labelControlHeightfieldDensity.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlHeightfieldDensity.Name = "labelControlHeightfieldDensity";
			labelControlHeightfieldDensity.Size = new System.Drawing.Size(65, 15);
			labelControlHeightfieldDensity.TabIndex = 12;
			labelControlHeightfieldDensity.Text = "Density:";
			// 
			// labelControlHeightfieldDetail
			// 
			labelControlHeightfieldDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlHeightfieldDetail.Location = new System.Drawing.Point(8, 56);
			labelControlHeightfieldDetail.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlHeightfieldDetail.Name = "labelControlHeightfieldDetail";
			labelControlHeightfieldDetail.Size = new System.Drawing.Size(65, 15);
			labelControlHeightfieldDetail.TabIndex = 3;
			labelControlHeightfieldDetail.Text = "Detail:";
			// 
			// labelControlHeightfieldRoughness
			// 
			labelControlHeightfieldRoughness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlHeightfieldRoughness.Location = new System.Drawing.Point(8, 82);
			labelControlHeightfieldRoughness.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlHeightfieldRoughness.Name = "labelControlHeightfieldRoughness";
			labelControlHeightfieldRoughness.Size = new System.Drawing.Size(65, 15);
			labelControlHeightfieldRoughness.TabIndex = 6;
			labelControlHeightfieldRoughness.Text = "Roughness:";
			// 
			// labelControlHeightfieldOutputOffset
			// 
			labelControlHeightfieldOutputOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlHeightfieldOutputOffset.Location = new System.Drawing.Point(8, 186);
			labelControlHeightfieldOutputOffset.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlHeightfieldOutputOffset.Name = "labelControlHeightfieldOutputOffset";
			labelControlHeightfieldOutputOffset.Size = new System.Drawing.Size(65, 15);
			labelControlHeightfieldOutputOffset.TabIndex = 18;
			labelControlHeightfieldOutputOffset.Text = "Offset:";
			// 
			// groupControlSize
			// 
			groupControlSize.Controls.Add(trackBarControlSize);
			groupControlSize.Controls.Add(labelControlSizeBoulder);
			groupControlSize.Controls.Add(spinEditSize);
			groupControlSize.Controls.Add(labelControlSizeHill);
			groupControlSize.Controls.Add(labelControlSizeContinent);
			groupControlSize.Controls.Add(labelControlSizeMountain);
			groupControlSize.Location = new System.Drawing.Point(3, 231);
			groupControlSize.Name = "groupControlSize";
			groupControlSize.Size = new System.Drawing.Size(451, 71);
			groupControlSize.TabIndex = 2;
			groupControlSize.Text = "Size";
			// 
			// trackBarControlSize
			// 
			trackBarControlSize.EditValue = null;
			trackBarControlSize.Location = new System.Drawing.Point(11, 27);
			trackBarControlSize.Name = "trackBarControlSize";
			trackBarControlSize.Properties.AutoSize = false;
			trackBarControlSize.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlSize.Size = new System.Drawing.Size(357, 23);
			trackBarControlSize.TabIndex = 0;
			trackBarControlSize.ValueChanged += trackBarControlSize_ValueChanged;
			trackBarControlSize.HelpRequested += trackBarControlSize_HelpRequested;
			// 
			// labelControlSizeBoulder
			// 
			labelControlSizeBoulder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlSizeBoulder.Location = new System.Drawing.Point(303, 51);
			labelControlSizeBoulder.Name = "labelControlSizeBoulder";
			labelControlSizeBoulder.Size = new System.Drawing.Size(65, 15);
			labelControlSizeBoulder.TabIndex = 5;
			labelControlSizeBoulder.Text = "Boulder";
			// 
			// spinEditSize
			// 
			spinEditSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditSize.Location = new System.Drawing.Point(374, 28);
			spinEditSize.Margin = new System.Windows.Forms.Padding(3, 6, 6, 3);
			spinEditSize.Name = "spinEditSize";
			spinEditSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditSize.Size = new System.Drawing.Size(69, 20);
			spinEditSize.TabIndex = 1;
			spinEditSize.ValueChanged += spinEditSize_ValueChanged;
			spinEditSize.HelpRequested += spinEditSize_HelpRequested;
			// 
			// labelControlSizeHill
			// 
			labelControlSizeHill.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlSizeHill.Location = new System.Drawing.Point(189, 51);
			labelControlSizeHill.Margin = new System.Windows.Forms.Padding(33, 3, 3, 3);
			labelControlSizeHill.Name = "labelControlSizeHill";
			labelControlSizeHill.Size = new System.Drawing.Size(65, 15);
			labelControlSizeHill.TabIndex = 4;
			labelControlSizeHill.Text = "Hill";
			// 
			// labelControlSizeContinent
			// 
			labelControlSizeContinent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlSizeContinent.Location = new System.Drawing.Point(8, 51);
			labelControlSizeContinent.Name = "labelControlSizeContinent";
			labelControlSizeContinent.Size = new System.Drawing.Size(65, 15);
			labelControlSizeContinent.TabIndex = 2;
			labelControlSizeContinent.Text = "Continent";
			// 
			// labelControlSizeMountain
			// 
			labelControlSizeMountain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlSizeMountain.Location = new System.Drawing.Point(88, 51);
			labelControlSizeMountain.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			labelControlSizeMountain.Name = "labelControlSizeMountain";
			labelControlSizeMountain.Size = new System.Drawing.Size(65, 15);
			labelControlSizeMountain.TabIndex = 3;
			labelControlSizeMountain.Text = "Mountain";
			// 
			// groupControlGenerator
			// 
			groupControlGenerator.Controls.Add(comboBoxEditGeneratorType);
			groupControlGenerator.Controls.Add(labelControlGeneratorNoisefieldOffsetXY);
			groupControlGenerator.Controls.Add(checkEditGeneratorReseed);
			groupControlGenerator.Controls.Add(labelControlGeneratorNoisefieldOffsetX);
			groupControlGenerator.Controls.Add(spinEditGeneratorSeed);
			groupControlGenerator.Controls.Add(labelControlGeneratorNoisefieldOffsetY);
			groupControlGenerator.Controls.Add(spinEditGeneratorNoisefieldOffsetY);
			groupControlGenerator.Controls.Add(labelControlGeneratorSeed);
			groupControlGenerator.Controls.Add(spinEditGeneratorNoisefieldOffsetX);
			groupControlGenerator.Controls.Add(simpleButtonGeneratorNoisefieldOffsetXYZero);
			groupControlGenerator.Controls.Add(checkEditGeneratorNoisefieldOffsetXY10);
			groupControlGenerator.Controls.Add(labelControlGeneratorType);
			groupControlGenerator.Controls.Add(simpleButtonGeneratorRandomSeed);
			groupControlGenerator.Location = new System.Drawing.Point(3, 90);
			groupControlGenerator.Name = "groupControlGenerator";
			groupControlGenerator.Size = new System.Drawing.Size(451, 135);
			groupControlGenerator.TabIndex = 1;
			groupControlGenerator.Text = "Generator";
			// 
			// comboBoxEditGeneratorType
			// 
			comboBoxEditGeneratorType.Location = new System.Drawing.Point(79, 106);
			comboBoxEditGeneratorType.Name = "comboBoxEditGeneratorType";
			comboBoxEditGeneratorType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEditGeneratorType.Size = new System.Drawing.Size(161, 20);
			comboBoxEditGeneratorType.TabIndex = 12;
			comboBoxEditGeneratorType.SelectedIndexChanged += comboBoxEditGeneratorType_SelectedIndexChanged;
			comboBoxEditGeneratorType.HelpRequested += comboBoxEditGeneratorType_HelpRequested;
			// 
			// labelControlGeneratorNoisefieldOffsetXY
			// 
			labelControlGeneratorNoisefieldOffsetXY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlGeneratorNoisefieldOffsetXY.Location = new System.Drawing.Point(8, 31);
			labelControlGeneratorNoisefieldOffsetXY.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlGeneratorNoisefieldOffsetXY.Name = "labelControlGeneratorNoisefieldOffsetXY";
			labelControlGeneratorNoisefieldOffsetXY.Size = new System.Drawing.Size(43, 15);
			labelControlGeneratorNoisefieldOffsetXY.TabIndex = 0;
			labelControlGeneratorNoisefieldOffsetXY.Text = "Offset:";
			// 
			// checkEditGeneratorReseed
			// 
			checkEditGeneratorReseed.Location = new System.Drawing.Point(79, 81);
			checkEditGeneratorReseed.Name = "checkEditGeneratorReseed";
			checkEditGeneratorReseed.Properties.Caption = "Re-seed each Detail level";
			checkEditGeneratorReseed.Size = new System.Drawing.Size(148, 20);
			checkEditGeneratorReseed.TabIndex = 10;
			checkEditGeneratorReseed.CheckedChanged += checkEditGeneratorReseed_CheckedChanged;
			checkEditGeneratorReseed.HelpRequested += checkEditGeneratorReseed_HelpRequested;
			// 
			// labelControlGeneratorNoisefieldOffsetX
			// 
			labelControlGeneratorNoisefieldOffsetX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlGeneratorNoisefieldOffsetX.Location = new System.Drawing.Point(56, 31);
			labelControlGeneratorNoisefieldOffsetX.Name = "labelControlGeneratorNoisefieldOffsetX";
			labelControlGeneratorNoisefieldOffsetX.Size = new System.Drawing.Size(17, 15);
			labelControlGeneratorNoisefieldOffsetX.TabIndex = 1;
			labelControlGeneratorNoisefieldOffsetX.Text = "X:";
			// 
			// spinEditGeneratorSeed
			// 
			spinEditGeneratorSeed.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditGeneratorSeed.Location = new System.Drawing.Point(79, 55);
			spinEditGeneratorSeed.Name = "spinEditGeneratorSeed";
			spinEditGeneratorSeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditGeneratorSeed.Size = new System.Drawing.Size(161, 20);
			spinEditGeneratorSeed.TabIndex = 8;
			spinEditGeneratorSeed.ValueChanged += spinEditGeneratorSeed_ValueChanged;
			spinEditGeneratorSeed.HelpRequested += spinEditGeneratorSeed_HelpRequested;
			// 
			// labelControlGeneratorNoisefieldOffsetY
			// 
			labelControlGeneratorNoisefieldOffsetY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlGeneratorNoisefieldOffsetY.Location = new System.Drawing.Point(151, 31);
			labelControlGeneratorNoisefieldOffsetY.Name = "labelControlGeneratorNoisefieldOffsetY";
			labelControlGeneratorNoisefieldOffsetY.Size = new System.Drawing.Size(17, 15);
			labelControlGeneratorNoisefieldOffsetY.TabIndex = 3;
			labelControlGeneratorNoisefieldOffsetY.Text = "Y:";
			// 
			// spinEditGeneratorNoisefieldOffsetY
			// 
			spinEditGeneratorNoisefieldOffsetY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditGeneratorNoisefieldOffsetY.Location = new System.Drawing.Point(174, 29);
			spinEditGeneratorNoisefieldOffsetY.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			spinEditGeneratorNoisefieldOffsetY.Name = "spinEditGeneratorNoisefieldOffsetY";
			spinEditGeneratorNoisefieldOffsetY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditGeneratorNoisefieldOffsetY.Size = new System.Drawing.Size(66, 20);
			spinEditGeneratorNoisefieldOffsetY.TabIndex = 4;
			spinEditGeneratorNoisefieldOffsetY.ValueChanged += spinEditGeneratorNoisefieldOffsetY_ValueChanged;
			spinEditGeneratorNoisefieldOffsetY.HelpRequested += spinEditGeneratorNoisefieldOffsetY_HelpRequested;
			// 
			// labelControlGeneratorSeed
			// 
			labelControlGeneratorSeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlGeneratorSeed.Location = new System.Drawing.Point(8, 57);
			labelControlGeneratorSeed.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlGeneratorSeed.Name = "labelControlGeneratorSeed";
			labelControlGeneratorSeed.Size = new System.Drawing.Size(65, 15);
			labelControlGeneratorSeed.TabIndex = 7;
			labelControlGeneratorSeed.Text = "Seed:";
			// 
			// spinEditGeneratorNoisefieldOffsetX
			// 
			spinEditGeneratorNoisefieldOffsetX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditGeneratorNoisefieldOffsetX.Location = new System.Drawing.Point(79, 29);
			spinEditGeneratorNoisefieldOffsetX.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			spinEditGeneratorNoisefieldOffsetX.Name = "spinEditGeneratorNoisefieldOffsetX";
			spinEditGeneratorNoisefieldOffsetX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditGeneratorNoisefieldOffsetX.Size = new System.Drawing.Size(66, 20);
			spinEditGeneratorNoisefieldOffsetX.TabIndex = 2;
			spinEditGeneratorNoisefieldOffsetX.ValueChanged += spinEditGeneratorNoisefieldOffsetX_ValueChanged;
			spinEditGeneratorNoisefieldOffsetX.HelpRequested += spinEditGeneratorNoisefieldOffsetX_HelpRequested;
			// 
			// simpleButtonGeneratorNoisefieldOffsetXYZero
			// 
			simpleButtonGeneratorNoisefieldOffsetXYZero.Location = new System.Drawing.Point(292, 27);
			simpleButtonGeneratorNoisefieldOffsetXYZero.Name = "simpleButtonGeneratorNoisefieldOffsetXYZero";
			simpleButtonGeneratorNoisefieldOffsetXYZero.Size = new System.Drawing.Size(75, 23);
			simpleButtonGeneratorNoisefieldOffsetXYZero.TabIndex = 6;
			simpleButtonGeneratorNoisefieldOffsetXYZero.Text = "Zero";
			simpleButtonGeneratorNoisefieldOffsetXYZero.Click += simpleButtonGeneratorNoisefieldOffsetXYZero_Click;
			simpleButtonGeneratorNoisefieldOffsetXYZero.HelpRequested += simpleButtonGeneratorNoisefieldOffsetXYZero_HelpRequested;
			// 
			// checkEditGeneratorNoisefieldOffsetXY10
			// 
			checkEditGeneratorNoisefieldOffsetXY10.Location = new System.Drawing.Point(246, 29);
			checkEditGeneratorNoisefieldOffsetXY10.Name = "checkEditGeneratorNoisefieldOffsetXY10";
			checkEditGeneratorNoisefieldOffsetXY10.Properties.Caption = "x10";
			checkEditGeneratorNoisefieldOffsetXY10.Size = new System.Drawing.Size(40, 20);
			checkEditGeneratorNoisefieldOffsetXY10.TabIndex = 5;
			checkEditGeneratorNoisefieldOffsetXY10.CheckedChanged += checkEditGeneratorNoisefieldOffsetXY10_CheckedChanged;
			checkEditGeneratorNoisefieldOffsetXY10.HelpRequested += checkEditGeneratorNoisefieldOffsetXY10_HelpRequested;
			// 
			// labelControlGeneratorType
			// 
			labelControlGeneratorType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlGeneratorType.Location = new System.Drawing.Point(8, 108);
			labelControlGeneratorType.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			labelControlGeneratorType.Name = "labelControlGeneratorType";
			labelControlGeneratorType.Size = new System.Drawing.Size(65, 15);
			labelControlGeneratorType.TabIndex = 11;
			labelControlGeneratorType.Text = "Type:";
			// 
			// simpleButtonGeneratorRandomSeed
			// 
			simpleButtonGeneratorRandomSeed.Location = new System.Drawing.Point(246, 53);
			simpleButtonGeneratorRandomSeed.Name = "simpleButtonGeneratorRandomSeed";
			simpleButtonGeneratorRandomSeed.Size = new System.Drawing.Size(75, 23);
			simpleButtonGeneratorRandomSeed.TabIndex = 9;
			simpleButtonGeneratorRandomSeed.Text = "Randomize";
			simpleButtonGeneratorRandomSeed.Click += simpleButtonGeneratorRandomSeed_Click;
			simpleButtonGeneratorRandomSeed.HelpRequested += simpleButtonGeneratorRandomSeed_HelpRequested;
			// 
			// xformNoisemapGradient
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1398, 868);
			Controls.Add(xtraScrollableControlNoisemap);
			Controls.Add(progressBarControlBuild);
			Controls.Add(simpleButtonPreview);
			Controls.Add(simpleButtonCancel);
			Controls.Add(simpleButtonOK);
			Controls.Add(xucPreviewOpenGLMain);
			Name = "xformNoisemapGradient";
			Text = "Gradient Noisemap Generator";
			FormClosed += xformNoisemapGradient_FormClosed;
			Load += xformNoisemapGradient_Load;
			Shown += xformNoisemapGradient_Shown;
			KeyDown += xformNoisemapGradient_KeyDown;
			toolStripNoisemap.ResumeLayout(false);
			toolStripNoisemap.PerformLayout();
			((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).EndInit();
			xtraScrollableControlNoisemap.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)groupControlWarp).EndInit();
			groupControlWarp.ResumeLayout(false);
			groupControlWarp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)comboBoxEditWarpInterpolateType.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditWarpSeed.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEditWarpEnable.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditWarpFrequency.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlWarpFrequency.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlWarpFrequency).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlWarpGain.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlWarpGain).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditWarpGain.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)groupControlModifiers).EndInit();
			groupControlModifiers.ResumeLayout(false);
			groupControlModifiers.PerformLayout();
			((System.ComponentModel.ISupportInitialize)trackBarControlModifiersDisplace.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlModifiersDisplace).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlModifiersDampen.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlModifiersDampen).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditModifiersDisplace.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditModifiersDampen.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEditModifiersAddDerivativeY.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEditModifiersAddDerivativeX.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)comboBoxEditModifiersAbsModifier.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)groupControlNoisemap).EndInit();
			groupControlNoisemap.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)comboBoxEditGeneratorPresets.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)groupControlStatistics).EndInit();
			groupControlStatistics.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)groupControlHeightfield).EndInit();
			groupControlHeightfield.ResumeLayout(false);
			groupControlHeightfield.PerformLayout();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldOutputOffset.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldOutputOffset).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldOutputGain.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldOutputGain).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldDensity.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldDensity).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldShape.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldShape).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldRoughness.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldRoughness).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldDetail.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldDetail).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldNoisefieldLayout.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlHeightfieldNoisefieldLayout).EndInit();
			((System.ComponentModel.ISupportInitialize)imageComboBoxEditHeightfieldShape.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldOutputOffset.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldOutputGain.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldDensity.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldRoughness.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldDetail.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditHeightfieldNoisefieldLayout.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)groupControlSize).EndInit();
			groupControlSize.ResumeLayout(false);
			groupControlSize.PerformLayout();
			((System.ComponentModel.ISupportInitialize)trackBarControlSize.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlSize).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditSize.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)groupControlGenerator).EndInit();
			groupControlGenerator.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)comboBoxEditGeneratorType.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEditGeneratorReseed.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditGeneratorSeed.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditGeneratorNoisefieldOffsetY.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditGeneratorNoisefieldOffsetX.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)checkEditGeneratorNoisefieldOffsetXY10.Properties).EndInit();
			ResumeLayout(false);
		}
	}
}
