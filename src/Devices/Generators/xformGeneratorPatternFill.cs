/*
 * Builds the layout of a fixed tool-window dialog using DevExpress and WinForms controls. An
 * OpenGL preview fills the left side. OK, Cancel, Preview and a progress bar sit in a column on
 * the right. Between them are three group panels: pattern-fill toolbars with a presets combo,
 * generator offset/seed/type inputs, and high/low/range statistics labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace QUAMERA.HMES.Devices.Generators
{
    internal class xformGeneratorPatternFill : XtraForm
    {
        /// <summary>
        /// Every control field stays null until InitializeComponent has run, so no member may touch
        /// them before this call.
        /// </summary>
        public xformGeneratorPatternFill()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each container is frozen with BeginInit/SuspendLayout before its properties are set. It
        /// is resumed in the same order at the end, so the layout is computed once rather than
        /// after every assignment. Toolbar images are read from the form's resource file under the
        /// key "&lt;control name&gt;.Image".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xformGeneratorPatternFill));
            previewControlMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            groupControlPatternFill = new DevExpress.XtraEditors.GroupControl();
            toolStripGeneratorPresets = new System.Windows.Forms.ToolStrip();
            toolStripButtonGeneratorPresetAdd = new System.Windows.Forms.ToolStripButton();
            toolStripButtonGeneratorPresetEdit = new System.Windows.Forms.ToolStripButton();
            comboBoxEditGeneratorPresets = new DevExpress.XtraEditors.ComboBoxEdit();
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
            labelGeneratorPresets = new System.Windows.Forms.Label();
            groupControlGenerator = new DevExpress.XtraEditors.GroupControl();
            comboBoxEditGeneratorType = new DevExpress.XtraEditors.ComboBoxEdit();
            labelGeneratorNoisefieldOffsetXY = new System.Windows.Forms.Label();
            checkEditGeneratorReseed = new DevExpress.XtraEditors.CheckEdit();
            labelGeneratorNoisefieldOffsetX = new System.Windows.Forms.Label();
            spinEditGeneratorSeed = new DevExpress.XtraEditors.SpinEdit();
            labelGeneratorNoisefieldOffsetY = new System.Windows.Forms.Label();
            spinEditGeneratorNoisefieldOffsetY = new DevExpress.XtraEditors.SpinEdit();
            labelGeneratorSeed = new System.Windows.Forms.Label();
            spinEditGeneratorNoisefieldOffsetX = new DevExpress.XtraEditors.SpinEdit();
            simpleButtonGeneratorNoisefieldOffsetXYZero = new DevExpress.XtraEditors.SimpleButton();
            checkEditGeneratorNoisefieldOffsetXY10 = new DevExpress.XtraEditors.CheckEdit();
            labelGeneratorType = new System.Windows.Forms.Label();
            simpleButtonGeneratorRandomSeed = new DevExpress.XtraEditors.SimpleButton();
            groupControlStatistics = new DevExpress.XtraEditors.GroupControl();
            labelStatisticsHigh = new System.Windows.Forms.Label();
            labelStatisticsRangeValue = new System.Windows.Forms.Label();
            labelStatisticsLowValue = new System.Windows.Forms.Label();
            labelStatisticsHighValue = new System.Windows.Forms.Label();
            labelStatisticsLow = new System.Windows.Forms.Label();
            labelStatisticsRange = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(progressBarControlBuild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControlPatternFill)).BeginInit();
            groupControlPatternFill.SuspendLayout();
            toolStripGeneratorPresets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditGeneratorPresets.Properties)).BeginInit();
            toolStripNoisemap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControlGenerator)).BeginInit();
            groupControlGenerator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditGeneratorType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditGeneratorReseed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditGeneratorSeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditGeneratorNoisefieldOffsetY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditGeneratorNoisefieldOffsetX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditGeneratorNoisefieldOffsetXY10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControlStatistics)).BeginInit();
            groupControlStatistics.SuspendLayout();
            SuspendLayout();
            // 
            // previewControlMain
            // 
            previewControlMain.Location = new System.Drawing.Point(12, 12);
            previewControlMain.Name = "previewControlMain";
            previewControlMain.Size = new System.Drawing.Size(550, 590);
            previewControlMain.TabIndex = 4;
            // 
            // progressBarControlBuild
            // 
            progressBarControlBuild.Location = new System.Drawing.Point(1037, 120);
            progressBarControlBuild.Name = "progressBarControlBuild";
            progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            progressBarControlBuild.TabIndex = 3;
            // 
            // simpleButtonPreview
            // 
            simpleButtonPreview.Location = new System.Drawing.Point(1037, 91);
            simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
            simpleButtonPreview.Name = "simpleButtonPreview";
            simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
            simpleButtonPreview.TabIndex = 2;
            simpleButtonPreview.Text = "Preview";
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new System.Drawing.Point(1037, 47);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            simpleButtonCancel.TabIndex = 1;
            simpleButtonCancel.Text = "Cancel";
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(1037, 18);
            simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            simpleButtonOK.TabIndex = 0;
            simpleButtonOK.Text = "OK";
            // 
            // groupControlPatternFill
            // 
            groupControlPatternFill.Controls.Add(toolStripGeneratorPresets);
            groupControlPatternFill.Controls.Add(comboBoxEditGeneratorPresets);
            groupControlPatternFill.Controls.Add(toolStripNoisemap);
            groupControlPatternFill.Controls.Add(labelGeneratorPresets);
            groupControlPatternFill.Location = new System.Drawing.Point(568, 18);
            groupControlPatternFill.Name = "groupControlPatternFill";
            groupControlPatternFill.Size = new System.Drawing.Size(451, 81);
            groupControlPatternFill.TabIndex = 5;
            groupControlPatternFill.Text = "Pattern Fill";
            // 
            // toolStripGeneratorPresets
            // 
            toolStripGeneratorPresets.AutoSize = false;
            toolStripGeneratorPresets.Dock = System.Windows.Forms.DockStyle.None;
            toolStripGeneratorPresets.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStripGeneratorPresets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButtonGeneratorPresetAdd, toolStripButtonGeneratorPresetEdit });
            toolStripGeneratorPresets.Location = new System.Drawing.Point(246, 50);
            toolStripGeneratorPresets.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            toolStripGeneratorPresets.Name = "toolStripGeneratorPresets";
            toolStripGeneratorPresets.Size = new System.Drawing.Size(114, 25);
            toolStripGeneratorPresets.TabIndex = 3;
            // 
            // toolStripButtonGeneratorPresetAdd
            // 
            toolStripButtonGeneratorPresetAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonGeneratorPresetAdd.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonGeneratorPresetAdd.Image");
            toolStripButtonGeneratorPresetAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonGeneratorPresetAdd.Name = "toolStripButtonGeneratorPresetAdd";
            toolStripButtonGeneratorPresetAdd.Size = new System.Drawing.Size(23, 22);
            // 
            // toolStripButtonGeneratorPresetEdit
            // 
            toolStripButtonGeneratorPresetEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonGeneratorPresetEdit.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonGeneratorPresetEdit.Image");
            toolStripButtonGeneratorPresetEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonGeneratorPresetEdit.Name = "toolStripButtonGeneratorPresetEdit";
            toolStripButtonGeneratorPresetEdit.Size = new System.Drawing.Size(23, 22);
            // 
            // comboBoxEditGeneratorPresets
            // 
            comboBoxEditGeneratorPresets.Location = new System.Drawing.Point(79, 53);
            comboBoxEditGeneratorPresets.Name = "comboBoxEditGeneratorPresets";
            comboBoxEditGeneratorPresets.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEditGeneratorPresets.Size = new System.Drawing.Size(161, 20);
            comboBoxEditGeneratorPresets.TabIndex = 2;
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
            // 
            // toolStripButtonNoisemapSwap
            // 
            toolStripButtonNoisemapSwap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonNoisemapSwap.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapSwap.Image");
            toolStripButtonNoisemapSwap.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonNoisemapSwap.Name = "toolStripButtonNoisemapSwap";
            toolStripButtonNoisemapSwap.Size = new System.Drawing.Size(23, 22);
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
            // 
            // toolStripButtonNoisemapSave
            // 
            toolStripButtonNoisemapSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonNoisemapSave.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapSave.Image");
            toolStripButtonNoisemapSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonNoisemapSave.Name = "toolStripButtonNoisemapSave";
            toolStripButtonNoisemapSave.Size = new System.Drawing.Size(23, 22);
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
            // 
            // toolStripButtonNoisemapPaste
            // 
            toolStripButtonNoisemapPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonNoisemapPaste.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapPaste.Image");
            toolStripButtonNoisemapPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonNoisemapPaste.Name = "toolStripButtonNoisemapPaste";
            toolStripButtonNoisemapPaste.Size = new System.Drawing.Size(23, 22);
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
            // 
            // toolStripButtonNoisemapDefault
            // 
            toolStripButtonNoisemapDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonNoisemapDefault.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNoisemapDefault.Image");
            toolStripButtonNoisemapDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonNoisemapDefault.Name = "toolStripButtonNoisemapDefault";
            toolStripButtonNoisemapDefault.Size = new System.Drawing.Size(23, 22);
            // 
            // labelGeneratorPresets
            // 
            labelGeneratorPresets.Location = new System.Drawing.Point(8, 56);
            labelGeneratorPresets.Margin = new System.Windows.Forms.Padding(6, 6, 3, 0);
            labelGeneratorPresets.Name = "labelGeneratorPresets";
            labelGeneratorPresets.Size = new System.Drawing.Size(65, 15);
            labelGeneratorPresets.TabIndex = 1;
            labelGeneratorPresets.Text = "Presets:";
            // 
            // groupControlGenerator
            // 
            groupControlGenerator.Controls.Add(comboBoxEditGeneratorType);
            groupControlGenerator.Controls.Add(labelGeneratorNoisefieldOffsetXY);
            groupControlGenerator.Controls.Add(checkEditGeneratorReseed);
            groupControlGenerator.Controls.Add(labelGeneratorNoisefieldOffsetX);
            groupControlGenerator.Controls.Add(spinEditGeneratorSeed);
            groupControlGenerator.Controls.Add(labelGeneratorNoisefieldOffsetY);
            groupControlGenerator.Controls.Add(spinEditGeneratorNoisefieldOffsetY);
            groupControlGenerator.Controls.Add(labelGeneratorSeed);
            groupControlGenerator.Controls.Add(spinEditGeneratorNoisefieldOffsetX);
            groupControlGenerator.Controls.Add(simpleButtonGeneratorNoisefieldOffsetXYZero);
            groupControlGenerator.Controls.Add(checkEditGeneratorNoisefieldOffsetXY10);
            groupControlGenerator.Controls.Add(labelGeneratorType);
            groupControlGenerator.Controls.Add(simpleButtonGeneratorRandomSeed);
            groupControlGenerator.Location = new System.Drawing.Point(568, 105);
            groupControlGenerator.Name = "groupControlGenerator";
            groupControlGenerator.Size = new System.Drawing.Size(451, 134);
            groupControlGenerator.TabIndex = 6;
            groupControlGenerator.Text = "Generator";
            // 
            // comboBoxEditGeneratorType
            // 
            comboBoxEditGeneratorType.Location = new System.Drawing.Point(79, 106);
            comboBoxEditGeneratorType.Name = "comboBoxEditGeneratorType";
            comboBoxEditGeneratorType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEditGeneratorType.Size = new System.Drawing.Size(161, 20);
            comboBoxEditGeneratorType.TabIndex = 12;
            // 
            // labelGeneratorNoisefieldOffsetXY
            // 
            labelGeneratorNoisefieldOffsetXY.Location = new System.Drawing.Point(8, 31);
            labelGeneratorNoisefieldOffsetXY.Margin = new System.Windows.Forms.Padding(6, 9, 3, 0);
            labelGeneratorNoisefieldOffsetXY.Name = "labelGeneratorNoisefieldOffsetXY";
            labelGeneratorNoisefieldOffsetXY.Size = new System.Drawing.Size(43, 15);
            labelGeneratorNoisefieldOffsetXY.TabIndex = 0;
            labelGeneratorNoisefieldOffsetXY.Text = "Offset:";
            // 
            // checkEditGeneratorReseed
            // 
            checkEditGeneratorReseed.Location = new System.Drawing.Point(79, 81);
            checkEditGeneratorReseed.Name = "checkEditGeneratorReseed";
            checkEditGeneratorReseed.Properties.Caption = "Re-seed each Detail level";
            checkEditGeneratorReseed.Size = new System.Drawing.Size(148, 19);
            checkEditGeneratorReseed.TabIndex = 10;
            // 
            // labelGeneratorNoisefieldOffsetX
            // 
            labelGeneratorNoisefieldOffsetX.Location = new System.Drawing.Point(56, 31);
            labelGeneratorNoisefieldOffsetX.Name = "labelGeneratorNoisefieldOffsetX";
            labelGeneratorNoisefieldOffsetX.Size = new System.Drawing.Size(17, 15);
            labelGeneratorNoisefieldOffsetX.TabIndex = 1;
            labelGeneratorNoisefieldOffsetX.Text = "X:";
            // 
            // spinEditGeneratorSeed
            // 
            spinEditGeneratorSeed.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditGeneratorSeed.Location = new System.Drawing.Point(79, 55);
            spinEditGeneratorSeed.Name = "spinEditGeneratorSeed";
            spinEditGeneratorSeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditGeneratorSeed.Size = new System.Drawing.Size(161, 20);
            spinEditGeneratorSeed.TabIndex = 8;
            // 
            // labelGeneratorNoisefieldOffsetY
            // 
            labelGeneratorNoisefieldOffsetY.Location = new System.Drawing.Point(151, 31);
            labelGeneratorNoisefieldOffsetY.Name = "labelGeneratorNoisefieldOffsetY";
            labelGeneratorNoisefieldOffsetY.Size = new System.Drawing.Size(17, 15);
            labelGeneratorNoisefieldOffsetY.TabIndex = 3;
            labelGeneratorNoisefieldOffsetY.Text = "Y:";
            // 
            // spinEditGeneratorNoisefieldOffsetY
            // 
            spinEditGeneratorNoisefieldOffsetY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditGeneratorNoisefieldOffsetY.Location = new System.Drawing.Point(174, 29);
            spinEditGeneratorNoisefieldOffsetY.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            spinEditGeneratorNoisefieldOffsetY.Name = "spinEditGeneratorNoisefieldOffsetY";
            spinEditGeneratorNoisefieldOffsetY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditGeneratorNoisefieldOffsetY.Size = new System.Drawing.Size(66, 20);
            spinEditGeneratorNoisefieldOffsetY.TabIndex = 4;
            // 
            // labelGeneratorSeed
            // 
            labelGeneratorSeed.Location = new System.Drawing.Point(8, 58);
            labelGeneratorSeed.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            labelGeneratorSeed.Name = "labelGeneratorSeed";
            labelGeneratorSeed.Size = new System.Drawing.Size(65, 15);
            labelGeneratorSeed.TabIndex = 7;
            labelGeneratorSeed.Text = "Seed:";
            // 
            // spinEditGeneratorNoisefieldOffsetX
            // 
            spinEditGeneratorNoisefieldOffsetX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditGeneratorNoisefieldOffsetX.Location = new System.Drawing.Point(79, 28);
            spinEditGeneratorNoisefieldOffsetX.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            spinEditGeneratorNoisefieldOffsetX.Name = "spinEditGeneratorNoisefieldOffsetX";
            spinEditGeneratorNoisefieldOffsetX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditGeneratorNoisefieldOffsetX.Size = new System.Drawing.Size(66, 20);
            spinEditGeneratorNoisefieldOffsetX.TabIndex = 2;
            // 
            // simpleButtonGeneratorNoisefieldOffsetXYZero
            // 
            simpleButtonGeneratorNoisefieldOffsetXYZero.Location = new System.Drawing.Point(292, 27);
            simpleButtonGeneratorNoisefieldOffsetXYZero.Name = "simpleButtonGeneratorNoisefieldOffsetXYZero";
            simpleButtonGeneratorNoisefieldOffsetXYZero.Size = new System.Drawing.Size(75, 23);
            simpleButtonGeneratorNoisefieldOffsetXYZero.TabIndex = 6;
            simpleButtonGeneratorNoisefieldOffsetXYZero.Text = "Zero";
            // 
            // checkEditGeneratorNoisefieldOffsetXY10
            // 
            checkEditGeneratorNoisefieldOffsetXY10.Location = new System.Drawing.Point(246, 30);
            checkEditGeneratorNoisefieldOffsetXY10.Name = "checkEditGeneratorNoisefieldOffsetXY10";
            checkEditGeneratorNoisefieldOffsetXY10.Properties.Caption = "x10";
            checkEditGeneratorNoisefieldOffsetXY10.Size = new System.Drawing.Size(40, 19);
            checkEditGeneratorNoisefieldOffsetXY10.TabIndex = 5;
            // 
            // labelGeneratorType
            // 
            labelGeneratorType.Location = new System.Drawing.Point(9, 109);
            labelGeneratorType.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            labelGeneratorType.Name = "labelGeneratorType";
            labelGeneratorType.Size = new System.Drawing.Size(65, 15);
            labelGeneratorType.TabIndex = 11;
            labelGeneratorType.Text = "Type:";
            // 
            // simpleButtonGeneratorRandomSeed
            // 
            simpleButtonGeneratorRandomSeed.Location = new System.Drawing.Point(246, 53);
            simpleButtonGeneratorRandomSeed.Name = "simpleButtonGeneratorRandomSeed";
            simpleButtonGeneratorRandomSeed.Size = new System.Drawing.Size(75, 23);
            simpleButtonGeneratorRandomSeed.TabIndex = 9;
            simpleButtonGeneratorRandomSeed.Text = "Randomize";
            // 
            // groupControlStatistics
            // 
            groupControlStatistics.Controls.Add(labelStatisticsHigh);
            groupControlStatistics.Controls.Add(labelStatisticsRangeValue);
            groupControlStatistics.Controls.Add(labelStatisticsLowValue);
            groupControlStatistics.Controls.Add(labelStatisticsHighValue);
            groupControlStatistics.Controls.Add(labelStatisticsLow);
            groupControlStatistics.Controls.Add(labelStatisticsRange);
            groupControlStatistics.Location = new System.Drawing.Point(568, 245);
            groupControlStatistics.Name = "groupControlStatistics";
            groupControlStatistics.Size = new System.Drawing.Size(451, 51);
            groupControlStatistics.TabIndex = 7;
            groupControlStatistics.Text = "Statistics";
            // 
            // labelStatisticsHigh
            // 
            labelStatisticsHigh.Location = new System.Drawing.Point(9, 28);
            labelStatisticsHigh.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            labelStatisticsHigh.Name = "labelStatisticsHigh";
            labelStatisticsHigh.Size = new System.Drawing.Size(49, 15);
            labelStatisticsHigh.TabIndex = 0;
            labelStatisticsHigh.Text = "High:";
            // 
            // labelStatisticsRangeValue
            // 
            labelStatisticsRangeValue.Location = new System.Drawing.Point(316, 28);
            labelStatisticsRangeValue.Name = "labelStatisticsRangeValue";
            labelStatisticsRangeValue.Size = new System.Drawing.Size(65, 15);
            labelStatisticsRangeValue.TabIndex = 5;
            labelStatisticsRangeValue.Text = "0";
            // 
            // labelStatisticsLowValue
            // 
            labelStatisticsLowValue.Location = new System.Drawing.Point(190, 28);
            labelStatisticsLowValue.Name = "labelStatisticsLowValue";
            labelStatisticsLowValue.Size = new System.Drawing.Size(65, 15);
            labelStatisticsLowValue.TabIndex = 3;
            labelStatisticsLowValue.Text = "0";
            // 
            // labelStatisticsHighValue
            // 
            labelStatisticsHighValue.Location = new System.Drawing.Point(64, 28);
            labelStatisticsHighValue.Name = "labelStatisticsHighValue";
            labelStatisticsHighValue.Size = new System.Drawing.Size(65, 15);
            labelStatisticsHighValue.TabIndex = 1;
            labelStatisticsHighValue.Text = "0";
            // 
            // labelStatisticsLow
            // 
            labelStatisticsLow.Location = new System.Drawing.Point(135, 28);
            labelStatisticsLow.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            labelStatisticsLow.Name = "labelStatisticsLow";
            labelStatisticsLow.Size = new System.Drawing.Size(49, 15);
            labelStatisticsLow.TabIndex = 2;
            labelStatisticsLow.Text = "Low:";
            // 
            // labelStatisticsRange
            // 
            labelStatisticsRange.Location = new System.Drawing.Point(261, 28);
            labelStatisticsRange.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            labelStatisticsRange.Name = "labelStatisticsRange";
            labelStatisticsRange.Size = new System.Drawing.Size(49, 15);
            labelStatisticsRange.TabIndex = 4;
            labelStatisticsRange.Text = "Range:";
            // 
            // xformGeneratorPatternFill
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1130, 612);
            Controls.Add(groupControlStatistics);
            Controls.Add(groupControlGenerator);
            Controls.Add(groupControlPatternFill);
            Controls.Add(progressBarControlBuild);
            Controls.Add(simpleButtonPreview);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            Controls.Add(previewControlMain);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "formGeneratorPatternFill";
            ((System.ComponentModel.ISupportInitialize)(progressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControlPatternFill)).EndInit();
            groupControlPatternFill.ResumeLayout(false);
            toolStripGeneratorPresets.ResumeLayout(false);
            toolStripGeneratorPresets.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditGeneratorPresets.Properties)).EndInit();
            toolStripNoisemap.ResumeLayout(false);
            toolStripNoisemap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControlGenerator)).EndInit();
            groupControlGenerator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditGeneratorType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditGeneratorReseed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditGeneratorSeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditGeneratorNoisefieldOffsetY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditGeneratorNoisefieldOffsetX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditGeneratorNoisefieldOffsetXY10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControlStatistics)).EndInit();
            groupControlStatistics.ResumeLayout(false);
            ResumeLayout(false);
        }
        /// <summary>
        /// Nothing in this file assigns components, so that branch is skipped. The child controls
        /// are disposed by base.Dispose through the Controls tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Occupies the left 550x590 area. Tab index 4 puts it after the OK, Cancel, Preview and
        /// progress-bar column, which holds indices 0 to 3.
        /// </summary>
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL previewControlMain;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.GroupControl groupControlPatternFill;
        private System.Windows.Forms.ToolStrip toolStripGeneratorPresets;
        private System.Windows.Forms.ToolStripButton toolStripButtonGeneratorPresetAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonGeneratorPresetEdit;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditGeneratorPresets;
        /// <summary>
        /// Holds nine image buttons, split by four separators into five groups: Random | Hold, Swap
        /// | Open, Save | Copy, Paste | Reset, Default.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStripNoisemap;
        private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapRandom;
        private System.Windows.Forms.ToolStripSeparator toolStripNoisemapSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapHold;
        private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapSwap;
        private System.Windows.Forms.ToolStripSeparator toolStripNoisemapSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapOpen;
        private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapSave;
        private System.Windows.Forms.ToolStripSeparator toolStripNoisemapSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapCopy;
        private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripNoisemapSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapReset;
        private System.Windows.Forms.ToolStripButton toolStripButtonNoisemapDefault;
        private System.Windows.Forms.Label labelGeneratorPresets;
        private DevExpress.XtraEditors.GroupControl groupControlGenerator;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditGeneratorType;
        private System.Windows.Forms.Label labelGeneratorNoisefieldOffsetXY;
        private DevExpress.XtraEditors.CheckEdit checkEditGeneratorReseed;
        private System.Windows.Forms.Label labelGeneratorNoisefieldOffsetX;
        /// <summary>
        /// Like both offset spin edits, it starts at zero, because the decimal built from four zero
        /// ints is 0.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEditGeneratorSeed;
        private System.Windows.Forms.Label labelGeneratorNoisefieldOffsetY;
        private DevExpress.XtraEditors.SpinEdit spinEditGeneratorNoisefieldOffsetY;
        private System.Windows.Forms.Label labelGeneratorSeed;
        private DevExpress.XtraEditors.SpinEdit spinEditGeneratorNoisefieldOffsetX;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGeneratorNoisefieldOffsetXYZero;
        /// <summary>
        /// Captioned "x10" and placed between the Y offset spin edit and the Zero button.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditGeneratorNoisefieldOffsetXY10;
        private System.Windows.Forms.Label labelGeneratorType;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGeneratorRandomSeed;
        private DevExpress.XtraEditors.GroupControl groupControlStatistics;
        private System.Windows.Forms.Label labelStatisticsHigh;
        /// <summary>
        /// This label and the other two value labels start as "0" until they are updated elsewhere.
        /// </summary>
        private System.Windows.Forms.Label labelStatisticsRangeValue;
        private System.Windows.Forms.Label labelStatisticsLowValue;
        private System.Windows.Forms.Label labelStatisticsHighValue;
        private System.Windows.Forms.Label labelStatisticsLow;
        private System.Windows.Forms.Label labelStatisticsRange;
    }
}
