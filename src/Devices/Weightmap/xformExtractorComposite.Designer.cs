namespace QUAMERA.HMES.Devices.Weightmap
{
    partial class xformExtractorComposite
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.marqueeProgressBarControlBuild = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.simpleButtonNew = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonBuild = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.propertyGridControlMain = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.propertyDescriptionControlMain = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.panelControlGraph = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonCombinerB100 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCombinerB50 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCombinerB0 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCombinerA100 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCombinerA50 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCombinerA0 = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlSmooth = new DevExpress.XtraEditors.GroupControl();
            this.labelControlSmooth = new DevExpress.XtraEditors.LabelControl();
            this.groupControlFile = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonFileBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlCombinerB = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditCombinerB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControlExtractorC = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditExtractorC = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControlCombinerA = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditCombinerA = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControlExtractorB = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditExtractorB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControlExtractorA = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditExtractorA = new DevExpress.XtraEditors.ComboBoxEdit();
            this.xucPreviewMaskMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewMask();
            this.simpleButtonFileSave = new DevExpress.XtraEditors.SimpleButton();
            this.panelControlPresets = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonFavoritesDelete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonFavoritesEdit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonFavoritesAdd = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditFavorites = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFavorites = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditPresets = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlPresets = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlBuild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlGraph)).BeginInit();
            this.panelControlGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSmooth)).BeginInit();
            this.groupControlSmooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).BeginInit();
            this.groupControlFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCombinerB)).BeginInit();
            this.groupControlCombinerB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCombinerB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlExtractorC)).BeginInit();
            this.groupControlExtractorC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExtractorC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCombinerA)).BeginInit();
            this.groupControlCombinerA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCombinerA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlExtractorB)).BeginInit();
            this.groupControlExtractorB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExtractorB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlExtractorA)).BeginInit();
            this.groupControlExtractorA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExtractorA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPresets)).BeginInit();
            this.panelControlPresets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFavorites.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPresets.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // marqueeProgressBarControlBuild
            // 
            this.marqueeProgressBarControlBuild.EditValue = 0;
            this.marqueeProgressBarControlBuild.Location = new System.Drawing.Point(1305, 117);
            this.marqueeProgressBarControlBuild.Name = "marqueeProgressBarControlBuild";
            this.marqueeProgressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.marqueeProgressBarControlBuild.TabIndex = 3;
            // 
            // simpleButtonNew
            // 
            this.simpleButtonNew.Location = new System.Drawing.Point(1305, 53);
            this.simpleButtonNew.Margin = new System.Windows.Forms.Padding(9, 9, 9, 3);
            this.simpleButtonNew.Name = "simpleButtonNew";
            this.simpleButtonNew.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonNew.TabIndex = 1;
            this.simpleButtonNew.Text = "New";
            this.simpleButtonNew.Click += new System.EventHandler(this.simpleButtonNew_Click);
            this.simpleButtonNew.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonNew_HelpRequested);
            // 
            // simpleButtonBuild
            // 
            this.simpleButtonBuild.Location = new System.Drawing.Point(1305, 88);
            this.simpleButtonBuild.Margin = new System.Windows.Forms.Padding(9, 9, 9, 3);
            this.simpleButtonBuild.Name = "simpleButtonBuild";
            this.simpleButtonBuild.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonBuild.TabIndex = 2;
            this.simpleButtonBuild.Text = "Build";
            this.simpleButtonBuild.Click += new System.EventHandler(this.simpleButtonBuild_Click);
            this.simpleButtonBuild.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonBuild_HelpRequested);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(1305, 18);
            this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(9, 9, 9, 3);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 0;
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            this.simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonClose_HelpRequested);
            // 
            // propertyGridControlMain
            // 
            this.propertyGridControlMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridControlMain.Location = new System.Drawing.Point(793, 274);
            this.propertyGridControlMain.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.propertyGridControlMain.Name = "propertyGridControlMain";
            this.propertyGridControlMain.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridControlMain.Size = new System.Drawing.Size(497, 491);
            this.propertyGridControlMain.TabIndex = 8;
            this.propertyGridControlMain.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.propertyGridControlMain_HelpRequested);
            this.propertyGridControlMain.Enter += new System.EventHandler(this.propertyGridControlMain_Enter);
            // 
            // propertyDescriptionControlMain
            // 
            this.propertyDescriptionControlMain.Location = new System.Drawing.Point(793, 771);
            this.propertyDescriptionControlMain.Margin = new System.Windows.Forms.Padding(6, 3, 3, 9);
            this.propertyDescriptionControlMain.Name = "propertyDescriptionControlMain";
            this.propertyDescriptionControlMain.Size = new System.Drawing.Size(497, 79);
            this.propertyDescriptionControlMain.TabIndex = 8;
            this.propertyDescriptionControlMain.TabStop = false;
            // 
            // panelControlGraph
            // 
            this.panelControlGraph.Controls.Add(this.simpleButtonCombinerB100);
            this.panelControlGraph.Controls.Add(this.simpleButtonCombinerB50);
            this.panelControlGraph.Controls.Add(this.simpleButtonCombinerB0);
            this.panelControlGraph.Controls.Add(this.simpleButtonCombinerA100);
            this.panelControlGraph.Controls.Add(this.simpleButtonCombinerA50);
            this.panelControlGraph.Controls.Add(this.simpleButtonCombinerA0);
            this.panelControlGraph.Controls.Add(this.groupControlSmooth);
            this.panelControlGraph.Controls.Add(this.groupControlFile);
            this.panelControlGraph.Controls.Add(this.groupControlCombinerB);
            this.panelControlGraph.Controls.Add(this.groupControlExtractorC);
            this.panelControlGraph.Controls.Add(this.groupControlCombinerA);
            this.panelControlGraph.Controls.Add(this.groupControlExtractorB);
            this.panelControlGraph.Controls.Add(this.groupControlExtractorA);
            this.panelControlGraph.Location = new System.Drawing.Point(793, 118);
            this.panelControlGraph.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.panelControlGraph.Name = "panelControlGraph";
            this.panelControlGraph.Size = new System.Drawing.Size(497, 150);
            this.panelControlGraph.TabIndex = 7;
            this.panelControlGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControlGraph_Paint);
            // 
            // simpleButtonCombinerB100
            // 
            this.simpleButtonCombinerB100.Location = new System.Drawing.Point(296, 36);
            this.simpleButtonCombinerB100.Name = "simpleButtonCombinerB100";
            this.simpleButtonCombinerB100.Size = new System.Drawing.Size(29, 23);
            this.simpleButtonCombinerB100.TabIndex = 9;
            this.simpleButtonCombinerB100.Text = "100";
            this.simpleButtonCombinerB100.Click += new System.EventHandler(this.simpleButtonCombinerB100_Click);
            this.simpleButtonCombinerB100.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCombinerB100_HelpRequested);
            // 
            // simpleButtonCombinerB50
            // 
            this.simpleButtonCombinerB50.Location = new System.Drawing.Point(261, 36);
            this.simpleButtonCombinerB50.Name = "simpleButtonCombinerB50";
            this.simpleButtonCombinerB50.Size = new System.Drawing.Size(29, 23);
            this.simpleButtonCombinerB50.TabIndex = 8;
            this.simpleButtonCombinerB50.Text = "50";
            this.simpleButtonCombinerB50.Click += new System.EventHandler(this.simpleButtonCombinerB50_Click);
            this.simpleButtonCombinerB50.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCombinerB50_HelpRequested);
            // 
            // simpleButtonCombinerB0
            // 
            this.simpleButtonCombinerB0.Location = new System.Drawing.Point(226, 36);
            this.simpleButtonCombinerB0.Name = "simpleButtonCombinerB0";
            this.simpleButtonCombinerB0.Size = new System.Drawing.Size(29, 23);
            this.simpleButtonCombinerB0.TabIndex = 7;
            this.simpleButtonCombinerB0.Text = "0";
            this.simpleButtonCombinerB0.Click += new System.EventHandler(this.simpleButtonCombinerB0_Click);
            this.simpleButtonCombinerB0.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCombinerB0_HelpRequested);
            // 
            // simpleButtonCombinerA100
            // 
            this.simpleButtonCombinerA100.Location = new System.Drawing.Point(187, 7);
            this.simpleButtonCombinerA100.Name = "simpleButtonCombinerA100";
            this.simpleButtonCombinerA100.Size = new System.Drawing.Size(29, 23);
            this.simpleButtonCombinerA100.TabIndex = 4;
            this.simpleButtonCombinerA100.Text = "100";
            this.simpleButtonCombinerA100.Click += new System.EventHandler(this.simpleButtonCombinerA100_Click);
            this.simpleButtonCombinerA100.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCombinerA100_HelpRequested);
            // 
            // simpleButtonCombinerA50
            // 
            this.simpleButtonCombinerA50.Location = new System.Drawing.Point(152, 7);
            this.simpleButtonCombinerA50.Name = "simpleButtonCombinerA50";
            this.simpleButtonCombinerA50.Size = new System.Drawing.Size(29, 23);
            this.simpleButtonCombinerA50.TabIndex = 3;
            this.simpleButtonCombinerA50.Text = "50";
            this.simpleButtonCombinerA50.Click += new System.EventHandler(this.simpleButtonCombinerA50_Click);
            this.simpleButtonCombinerA50.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCombinerA50_HelpRequested);
            // 
            // simpleButtonCombinerA0
            // 
            this.simpleButtonCombinerA0.Location = new System.Drawing.Point(117, 7);
            this.simpleButtonCombinerA0.Name = "simpleButtonCombinerA0";
            this.simpleButtonCombinerA0.Size = new System.Drawing.Size(29, 23);
            this.simpleButtonCombinerA0.TabIndex = 2;
            this.simpleButtonCombinerA0.Text = "0";
            this.simpleButtonCombinerA0.Click += new System.EventHandler(this.simpleButtonCombinerA0_Click);
            this.simpleButtonCombinerA0.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCombinerA0_HelpRequested);
            // 
            // groupControlSmooth
            // 
            this.groupControlSmooth.Controls.Add(this.labelControlSmooth);
            this.groupControlSmooth.Location = new System.Drawing.Point(335, 65);
            this.groupControlSmooth.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.groupControlSmooth.Name = "groupControlSmooth";
            this.groupControlSmooth.Size = new System.Drawing.Size(72, 50);
            this.groupControlSmooth.TabIndex = 11;
            this.groupControlSmooth.Text = "Smooth";
            this.groupControlSmooth.Click += new System.EventHandler(this.groupControlSmooth_Click);
            // 
            // labelControlSmooth
            // 
            this.labelControlSmooth.Appearance.Options.UseTextOptions = true;
            this.labelControlSmooth.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlSmooth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSmooth.Location = new System.Drawing.Point(5, 25);
            this.labelControlSmooth.Name = "labelControlSmooth";
            this.labelControlSmooth.Size = new System.Drawing.Size(62, 20);
            this.labelControlSmooth.TabIndex = 0;
            this.labelControlSmooth.Text = "Gaussian";
            this.labelControlSmooth.Click += new System.EventHandler(this.labelControlSmooth_Click);
            // 
            // groupControlFile
            // 
            this.groupControlFile.Controls.Add(this.simpleButtonFileBrowse);
            this.groupControlFile.Location = new System.Drawing.Point(416, 64);
            this.groupControlFile.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.groupControlFile.Name = "groupControlFile";
            this.groupControlFile.Size = new System.Drawing.Size(72, 50);
            this.groupControlFile.TabIndex = 12;
            this.groupControlFile.Text = "File";
            this.groupControlFile.Click += new System.EventHandler(this.groupControlFile_Click);
            // 
            // simpleButtonFileBrowse
            // 
            this.simpleButtonFileBrowse.Location = new System.Drawing.Point(5, 25);
            this.simpleButtonFileBrowse.Name = "simpleButtonFileBrowse";
            this.simpleButtonFileBrowse.Size = new System.Drawing.Size(62, 20);
            this.simpleButtonFileBrowse.TabIndex = 0;
            this.simpleButtonFileBrowse.Text = "Browse...";
            this.simpleButtonFileBrowse.Click += new System.EventHandler(this.simpleButtonFileBrowse_Click);
            this.simpleButtonFileBrowse.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonFileBrowse_HelpRequested);
            // 
            // groupControlCombinerB
            // 
            this.groupControlCombinerB.Controls.Add(this.comboBoxEditCombinerB);
            this.groupControlCombinerB.Location = new System.Drawing.Point(226, 64);
            this.groupControlCombinerB.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.groupControlCombinerB.Name = "groupControlCombinerB";
            this.groupControlCombinerB.Size = new System.Drawing.Size(100, 50);
            this.groupControlCombinerB.TabIndex = 10;
            this.groupControlCombinerB.Text = "Combiner B";
            this.groupControlCombinerB.Click += new System.EventHandler(this.groupControlCombinerB_Click);
            // 
            // comboBoxEditCombinerB
            // 
            this.comboBoxEditCombinerB.Location = new System.Drawing.Point(5, 25);
            this.comboBoxEditCombinerB.Name = "comboBoxEditCombinerB";
            this.comboBoxEditCombinerB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditCombinerB.Size = new System.Drawing.Size(90, 20);
            this.comboBoxEditCombinerB.TabIndex = 0;
            this.comboBoxEditCombinerB.Enter += new System.EventHandler(this.comboBoxEditCombinerB_Enter);
            // 
            // groupControlExtractorC
            // 
            this.groupControlExtractorC.Controls.Add(this.comboBoxEditExtractorC);
            this.groupControlExtractorC.Location = new System.Drawing.Point(117, 92);
            this.groupControlExtractorC.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.groupControlExtractorC.Name = "groupControlExtractorC";
            this.groupControlExtractorC.Size = new System.Drawing.Size(100, 50);
            this.groupControlExtractorC.TabIndex = 6;
            this.groupControlExtractorC.Text = "Extractor C";
            this.groupControlExtractorC.Click += new System.EventHandler(this.groupControlExtractorC_Click);
            // 
            // comboBoxEditExtractorC
            // 
            this.comboBoxEditExtractorC.Location = new System.Drawing.Point(5, 25);
            this.comboBoxEditExtractorC.Name = "comboBoxEditExtractorC";
            this.comboBoxEditExtractorC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditExtractorC.Size = new System.Drawing.Size(90, 20);
            this.comboBoxEditExtractorC.TabIndex = 0;
            this.comboBoxEditExtractorC.Enter += new System.EventHandler(this.comboBoxEditExtractorC_Enter);
            // 
            // groupControlCombinerA
            // 
            this.groupControlCombinerA.Controls.Add(this.comboBoxEditCombinerA);
            this.groupControlCombinerA.Location = new System.Drawing.Point(117, 36);
            this.groupControlCombinerA.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.groupControlCombinerA.Name = "groupControlCombinerA";
            this.groupControlCombinerA.Size = new System.Drawing.Size(100, 50);
            this.groupControlCombinerA.TabIndex = 5;
            this.groupControlCombinerA.Text = "Combiner A";
            this.groupControlCombinerA.Click += new System.EventHandler(this.groupControlCombinerA_Click);
            // 
            // comboBoxEditCombinerA
            // 
            this.comboBoxEditCombinerA.Location = new System.Drawing.Point(5, 25);
            this.comboBoxEditCombinerA.Name = "comboBoxEditCombinerA";
            this.comboBoxEditCombinerA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditCombinerA.Size = new System.Drawing.Size(90, 20);
            this.comboBoxEditCombinerA.TabIndex = 0;
            this.comboBoxEditCombinerA.Enter += new System.EventHandler(this.comboBoxEditCombinerA_Enter);
            // 
            // groupControlExtractorB
            // 
            this.groupControlExtractorB.Controls.Add(this.comboBoxEditExtractorB);
            this.groupControlExtractorB.Location = new System.Drawing.Point(8, 64);
            this.groupControlExtractorB.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.groupControlExtractorB.Name = "groupControlExtractorB";
            this.groupControlExtractorB.Size = new System.Drawing.Size(100, 50);
            this.groupControlExtractorB.TabIndex = 1;
            this.groupControlExtractorB.Text = "Extractor B";
            this.groupControlExtractorB.Click += new System.EventHandler(this.groupControlExtractorB_Click);
            // 
            // comboBoxEditExtractorB
            // 
            this.comboBoxEditExtractorB.Location = new System.Drawing.Point(5, 25);
            this.comboBoxEditExtractorB.Name = "comboBoxEditExtractorB";
            this.comboBoxEditExtractorB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditExtractorB.Size = new System.Drawing.Size(90, 20);
            this.comboBoxEditExtractorB.TabIndex = 0;
            this.comboBoxEditExtractorB.Enter += new System.EventHandler(this.comboBoxEditExtractorB_Enter);
            // 
            // groupControlExtractorA
            // 
            this.groupControlExtractorA.Controls.Add(this.comboBoxEditExtractorA);
            this.groupControlExtractorA.Location = new System.Drawing.Point(8, 8);
            this.groupControlExtractorA.Margin = new System.Windows.Forms.Padding(6, 6, 6, 3);
            this.groupControlExtractorA.Name = "groupControlExtractorA";
            this.groupControlExtractorA.Size = new System.Drawing.Size(100, 50);
            this.groupControlExtractorA.TabIndex = 0;
            this.groupControlExtractorA.Text = "Extractor A";
            this.groupControlExtractorA.Click += new System.EventHandler(this.groupControlExtractorA_Click);
            // 
            // comboBoxEditExtractorA
            // 
            this.comboBoxEditExtractorA.Location = new System.Drawing.Point(5, 25);
            this.comboBoxEditExtractorA.Name = "comboBoxEditExtractorA";
            this.comboBoxEditExtractorA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditExtractorA.Size = new System.Drawing.Size(90, 20);
            this.comboBoxEditExtractorA.TabIndex = 0;
            this.comboBoxEditExtractorA.Enter += new System.EventHandler(this.comboBoxEditExtractorA_Enter);
            // 
            // xucPreviewMaskMain
            // 
            this.xucPreviewMaskMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewMaskMain.Name = "xucPreviewMaskMain";
            this.xucPreviewMaskMain.Size = new System.Drawing.Size(772, 846);
            this.xucPreviewMaskMain.TabIndex = 5;
            // 
            // simpleButtonFileSave
            // 
            this.simpleButtonFileSave.Location = new System.Drawing.Point(1305, 142);
            this.simpleButtonFileSave.Margin = new System.Windows.Forms.Padding(9, 9, 9, 3);
            this.simpleButtonFileSave.Name = "simpleButtonFileSave";
            this.simpleButtonFileSave.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonFileSave.TabIndex = 4;
            this.simpleButtonFileSave.Text = "Save";
            this.simpleButtonFileSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            this.simpleButtonFileSave.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonFileSave_HelpRequested);
            // 
            // panelControlPresets
            // 
            this.panelControlPresets.Controls.Add(this.simpleButtonFavoritesDelete);
            this.panelControlPresets.Controls.Add(this.simpleButtonFavoritesEdit);
            this.panelControlPresets.Controls.Add(this.simpleButtonFavoritesAdd);
            this.panelControlPresets.Controls.Add(this.comboBoxEditFavorites);
            this.panelControlPresets.Controls.Add(this.labelControlFavorites);
            this.panelControlPresets.Controls.Add(this.comboBoxEditPresets);
            this.panelControlPresets.Controls.Add(this.labelControlPresets);
            this.panelControlPresets.Location = new System.Drawing.Point(793, 18);
            this.panelControlPresets.Name = "panelControlPresets";
            this.panelControlPresets.Size = new System.Drawing.Size(497, 94);
            this.panelControlPresets.TabIndex = 6;
            // 
            // simpleButtonFavoritesDelete
            // 
            this.simpleButtonFavoritesDelete.Location = new System.Drawing.Point(279, 63);
            this.simpleButtonFavoritesDelete.Name = "simpleButtonFavoritesDelete";
            this.simpleButtonFavoritesDelete.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonFavoritesDelete.TabIndex = 6;
            this.simpleButtonFavoritesDelete.Text = "Delete";
            this.simpleButtonFavoritesDelete.Click += new System.EventHandler(this.simpleButtonFavoritesDelete_Click);
            // 
            // simpleButtonFavoritesEdit
            // 
            this.simpleButtonFavoritesEdit.Location = new System.Drawing.Point(198, 63);
            this.simpleButtonFavoritesEdit.Name = "simpleButtonFavoritesEdit";
            this.simpleButtonFavoritesEdit.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonFavoritesEdit.TabIndex = 5;
            this.simpleButtonFavoritesEdit.Text = "Edit";
            this.simpleButtonFavoritesEdit.Click += new System.EventHandler(this.simpleButtonFavoritesEdit_Click);
            // 
            // simpleButtonFavoritesAdd
            // 
            this.simpleButtonFavoritesAdd.Location = new System.Drawing.Point(117, 63);
            this.simpleButtonFavoritesAdd.Name = "simpleButtonFavoritesAdd";
            this.simpleButtonFavoritesAdd.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonFavoritesAdd.TabIndex = 4;
            this.simpleButtonFavoritesAdd.Text = "Add";
            this.simpleButtonFavoritesAdd.Click += new System.EventHandler(this.simpleButtonFavoritesAdd_Click);
            // 
            // comboBoxEditFavorites
            // 
            this.comboBoxEditFavorites.Location = new System.Drawing.Point(117, 37);
            this.comboBoxEditFavorites.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.comboBoxEditFavorites.Name = "comboBoxEditFavorites";
            this.comboBoxEditFavorites.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFavorites.Size = new System.Drawing.Size(290, 20);
            this.comboBoxEditFavorites.TabIndex = 3;
            this.comboBoxEditFavorites.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFavorites_SelectedIndexChanged);
            // 
            // labelControlFavorites
            // 
            this.labelControlFavorites.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFavorites.Location = new System.Drawing.Point(13, 39);
            this.labelControlFavorites.Name = "labelControlFavorites";
            this.labelControlFavorites.Size = new System.Drawing.Size(60, 15);
            this.labelControlFavorites.TabIndex = 2;
            this.labelControlFavorites.Text = "Favorites:";
            // 
            // comboBoxEditPresets
            // 
            this.comboBoxEditPresets.Location = new System.Drawing.Point(117, 8);
            this.comboBoxEditPresets.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.comboBoxEditPresets.Name = "comboBoxEditPresets";
            this.comboBoxEditPresets.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPresets.Size = new System.Drawing.Size(290, 20);
            this.comboBoxEditPresets.TabIndex = 1;
            this.comboBoxEditPresets.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPresets_SelectedIndexChanged);
            // 
            // labelControlPresets
            // 
            this.labelControlPresets.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlPresets.Location = new System.Drawing.Point(13, 10);
            this.labelControlPresets.Name = "labelControlPresets";
            this.labelControlPresets.Size = new System.Drawing.Size(60, 15);
            this.labelControlPresets.TabIndex = 0;
            this.labelControlPresets.Text = "Presets:";
            // 
            // xformExtractorComposite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1398, 868);
            this.Controls.Add(this.panelControlPresets);
            this.Controls.Add(this.simpleButtonFileSave);
            this.Controls.Add(this.panelControlGraph);
            this.Controls.Add(this.propertyDescriptionControlMain);
            this.Controls.Add(this.propertyGridControlMain);
            this.Controls.Add(this.xucPreviewMaskMain);
            this.Controls.Add(this.marqueeProgressBarControlBuild);
            this.Controls.Add(this.simpleButtonNew);
            this.Controls.Add(this.simpleButtonBuild);
            this.Controls.Add(this.simpleButtonClose);
            this.HelpButton = true;
            this.Name = "xformExtractorComposite";
            this.Text = "Composite Weightmap Extractor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformExtractorComposite_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformExtractorComposite_FormClosed);
            this.Load += new System.EventHandler(this.xformExtractorComposite_Load);
            this.Shown += new System.EventHandler(this.xformExtractorComposite_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformExtractorComposite_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControlMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlGraph)).EndInit();
            this.panelControlGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSmooth)).EndInit();
            this.groupControlSmooth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).EndInit();
            this.groupControlFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCombinerB)).EndInit();
            this.groupControlCombinerB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCombinerB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlExtractorC)).EndInit();
            this.groupControlExtractorC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExtractorC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCombinerA)).EndInit();
            this.groupControlCombinerA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCombinerA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlExtractorB)).EndInit();
            this.groupControlExtractorB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExtractorB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlExtractorA)).EndInit();
            this.groupControlExtractorA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExtractorA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPresets)).EndInit();
            this.panelControlPresets.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFavorites.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPresets.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControlBuild;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNew;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBuild;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewMask xucPreviewMaskMain;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControlMain;
        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControlMain;
        private DevExpress.XtraEditors.PanelControl panelControlGraph;
        private DevExpress.XtraEditors.GroupControl groupControlCombinerA;
        private DevExpress.XtraEditors.GroupControl groupControlExtractorB;
        private DevExpress.XtraEditors.GroupControl groupControlExtractorA;
        private DevExpress.XtraEditors.GroupControl groupControlCombinerB;
        private DevExpress.XtraEditors.GroupControl groupControlExtractorC;
        private DevExpress.XtraEditors.GroupControl groupControlFile;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditCombinerB;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditExtractorC;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditCombinerA;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditExtractorB;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditExtractorA;
        private DevExpress.XtraEditors.GroupControl groupControlSmooth;
        private DevExpress.XtraEditors.LabelControl labelControlSmooth;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFileBrowse;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFileSave;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCombinerB100;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCombinerB50;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCombinerB0;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCombinerA100;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCombinerA50;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCombinerA0;
        private DevExpress.XtraEditors.PanelControl panelControlPresets;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPresets;
        private DevExpress.XtraEditors.LabelControl labelControlPresets;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFavoritesDelete;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFavoritesEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFavoritesAdd;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFavorites;
        private DevExpress.XtraEditors.LabelControl labelControlFavorites;
    }
}
