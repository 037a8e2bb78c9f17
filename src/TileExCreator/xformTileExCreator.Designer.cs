namespace QUAMERA.HMES.TileExCreator
{
  partial class xformTileExCreator
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
      this.labelControlWidthTileCount = new DevExpress.XtraEditors.LabelControl();
      this.spinEditWidthTileCount = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlHeightTileCount = new DevExpress.XtraEditors.LabelControl();
      this.spinEditHeightTileCount = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlTotalTileCount = new DevExpress.XtraEditors.LabelControl();
      this.checkEditShareTileEdges = new DevExpress.XtraEditors.CheckEdit();
      this.comboBoxEditTileNaming = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControlTileNaming = new DevExpress.XtraEditors.LabelControl();
      this.comboBoxEditTileStartingDigit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControlTileStartingDigit = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
      this.labelControlSourceDimensions = new DevExpress.XtraEditors.LabelControl();
      this.labelControlSourceDimensionsValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlTotalTileCountValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlTileProperties = new DevExpress.XtraEditors.LabelControl();
      this.labelControlTileTrimWasteValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlTileTrimWaste = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtonNew = new DevExpress.XtraEditors.SimpleButton();
      this.pictureEditOutput = new DevExpress.XtraEditors.PictureEdit();
      this.listBoxControlTileProperties = new DevExpress.XtraEditors.ListBoxControl();
      this.checkEditIncludeNonEqualDimensions = new DevExpress.XtraEditors.CheckEdit();
      this.groupControlSource = new DevExpress.XtraEditors.GroupControl();
      this.groupControlTiles = new DevExpress.XtraEditors.GroupControl();
      this.spinEditOptimize = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlOptimize = new DevExpress.XtraEditors.LabelControl();
      this.checkEditOptimize = new DevExpress.XtraEditors.CheckEdit();
      this.checkEditScaleByTerrainSpacing = new DevExpress.XtraEditors.CheckEdit();
      this.spinEditMeshZScale = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlMeshZScale = new DevExpress.XtraEditors.LabelControl();
      this.checkEditDatamapRotate270 = new DevExpress.XtraEditors.CheckEdit();
      this.checkEditDatamapRotate90 = new DevExpress.XtraEditors.CheckEdit();
      this.checkEditDatamapFlipHorizontal = new DevExpress.XtraEditors.CheckEdit();
      this.labelControlDatamap = new DevExpress.XtraEditors.LabelControl();
      this.checkEditDatamapFlipVertical = new DevExpress.XtraEditors.CheckEdit();
      this.labelControlMeshVertexSpacing = new DevExpress.XtraEditors.LabelControl();
      this.spinEditMeshVertexSpacing = new DevExpress.XtraEditors.SpinEdit();
      this.checkEditFlipTileY = new DevExpress.XtraEditors.CheckEdit();
      this.spinEditWidthTileSize = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlWidthTileSize = new DevExpress.XtraEditors.LabelControl();
      this.labelControlHeightTileSize = new DevExpress.XtraEditors.LabelControl();
      this.spinEditHeightTileSize = new DevExpress.XtraEditors.SpinEdit();
      this.comboBoxEditTileSplitMode = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControlTileSplitMode = new DevExpress.XtraEditors.LabelControl();
      this.groupControlOutput = new DevExpress.XtraEditors.GroupControl();
      this.labelControlPerformance = new DevExpress.XtraEditors.LabelControl();
      this.buttonEditOutputFile = new DevExpress.XtraEditors.ButtonEdit();
      this.labelControlOutputFile = new DevExpress.XtraEditors.LabelControl();
      this.labelControlThreadCount = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditWidthTileCount.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightTileCount.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditShareTileEdges.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTileNaming.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTileStartingDigit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEditOutput.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.listBoxControlTileProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditIncludeNonEqualDimensions.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlSource)).BeginInit();
      this.groupControlSource.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlTiles)).BeginInit();
      this.groupControlTiles.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditOptimize.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditOptimize.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditScaleByTerrainSpacing.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditMeshZScale.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditDatamapRotate270.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditDatamapRotate90.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditDatamapFlipHorizontal.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditDatamapFlipVertical.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditMeshVertexSpacing.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditFlipTileY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditWidthTileSize.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightTileSize.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTileSplitMode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlOutput)).BeginInit();
      this.groupControlOutput.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditOutputFile.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // labelControlWidthTileCount
      // 
      this.labelControlWidthTileCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlWidthTileCount.Location = new System.Drawing.Point(11, 56);
      this.labelControlWidthTileCount.Name = "labelControlWidthTileCount";
      this.labelControlWidthTileCount.Size = new System.Drawing.Size(100, 15);
      this.labelControlWidthTileCount.TabIndex = 2;
      this.labelControlWidthTileCount.Text = "Width tile count:";
      // 
      // spinEditWidthTileCount
      // 
      this.spinEditWidthTileCount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditWidthTileCount.Location = new System.Drawing.Point(120, 54);
      this.spinEditWidthTileCount.Name = "spinEditWidthTileCount";
      this.spinEditWidthTileCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditWidthTileCount.Size = new System.Drawing.Size(79, 20);
      this.spinEditWidthTileCount.TabIndex = 3;
      this.spinEditWidthTileCount.ValueChanged += new System.EventHandler(this.spinEditWidthTileCount_ValueChanged);
      this.spinEditWidthTileCount.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWidthTileCount_HelpRequested);
      // 
      // labelControlHeightTileCount
      // 
      this.labelControlHeightTileCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlHeightTileCount.Location = new System.Drawing.Point(11, 82);
      this.labelControlHeightTileCount.Name = "labelControlHeightTileCount";
      this.labelControlHeightTileCount.Size = new System.Drawing.Size(100, 15);
      this.labelControlHeightTileCount.TabIndex = 4;
      this.labelControlHeightTileCount.Text = "Height tile count:";
      // 
      // spinEditHeightTileCount
      // 
      this.spinEditHeightTileCount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditHeightTileCount.Location = new System.Drawing.Point(120, 80);
      this.spinEditHeightTileCount.Name = "spinEditHeightTileCount";
      this.spinEditHeightTileCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditHeightTileCount.Size = new System.Drawing.Size(79, 20);
      this.spinEditHeightTileCount.TabIndex = 5;
      this.spinEditHeightTileCount.ValueChanged += new System.EventHandler(this.spinEditHeightTileCount_ValueChanged);
      this.spinEditHeightTileCount.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightTileCount_HelpRequested);
      // 
      // labelControlTotalTileCount
      // 
      this.labelControlTotalTileCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlTotalTileCount.Location = new System.Drawing.Point(11, 299);
      this.labelControlTotalTileCount.Name = "labelControlTotalTileCount";
      this.labelControlTotalTileCount.Size = new System.Drawing.Size(100, 15);
      this.labelControlTotalTileCount.TabIndex = 26;
      this.labelControlTotalTileCount.Text = "Total tiles:";
      // 
      // checkEditShareTileEdges
      // 
      this.checkEditShareTileEdges.Location = new System.Drawing.Point(120, 216);
      this.checkEditShareTileEdges.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
      this.checkEditShareTileEdges.Name = "checkEditShareTileEdges";
      this.checkEditShareTileEdges.Properties.Caption = "Share tile edges";
      this.checkEditShareTileEdges.Size = new System.Drawing.Size(200, 20);
      this.checkEditShareTileEdges.TabIndex = 23;
      this.checkEditShareTileEdges.CheckedChanged += new System.EventHandler(this.checkEditShareTileEdges_CheckedChanged);
      this.checkEditShareTileEdges.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditShareTileEdges_HelpRequested);
      // 
      // comboBoxEditTileNaming
      // 
      this.comboBoxEditTileNaming.Location = new System.Drawing.Point(120, 347);
      this.comboBoxEditTileNaming.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
      this.comboBoxEditTileNaming.Name = "comboBoxEditTileNaming";
      this.comboBoxEditTileNaming.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditTileNaming.Size = new System.Drawing.Size(131, 20);
      this.comboBoxEditTileNaming.TabIndex = 31;
      this.comboBoxEditTileNaming.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditTileNaming_SelectedIndexChanged);
      this.comboBoxEditTileNaming.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditTileNaming_HelpRequested);
      // 
      // labelControlTileNaming
      // 
      this.labelControlTileNaming.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlTileNaming.Location = new System.Drawing.Point(11, 349);
      this.labelControlTileNaming.Name = "labelControlTileNaming";
      this.labelControlTileNaming.Size = new System.Drawing.Size(100, 15);
      this.labelControlTileNaming.TabIndex = 30;
      this.labelControlTileNaming.Text = "Tile X Y naming:";
      // 
      // comboBoxEditTileStartingDigit
      // 
      this.comboBoxEditTileStartingDigit.Location = new System.Drawing.Point(120, 373);
      this.comboBoxEditTileStartingDigit.Name = "comboBoxEditTileStartingDigit";
      this.comboBoxEditTileStartingDigit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditTileStartingDigit.Size = new System.Drawing.Size(79, 20);
      this.comboBoxEditTileStartingDigit.TabIndex = 33;
      this.comboBoxEditTileStartingDigit.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditTileStartingDigit_SelectedIndexChanged);
      this.comboBoxEditTileStartingDigit.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditTileStartingDigit_HelpRequested);
      // 
      // labelControlTileStartingDigit
      // 
      this.labelControlTileStartingDigit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlTileStartingDigit.Location = new System.Drawing.Point(11, 375);
      this.labelControlTileStartingDigit.Name = "labelControlTileStartingDigit";
      this.labelControlTileStartingDigit.Size = new System.Drawing.Size(100, 15);
      this.labelControlTileStartingDigit.TabIndex = 32;
      this.labelControlTileStartingDigit.Text = "Tile starting digit:";
      // 
      // simpleButtonClose
      // 
      this.simpleButtonClose.Location = new System.Drawing.Point(1073, 18);
      this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
      this.simpleButtonClose.Name = "simpleButtonClose";
      this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonClose.TabIndex = 0;
      this.simpleButtonClose.Text = "Close";
      this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
      this.simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonClose_HelpRequested);
      // 
      // labelControlSourceDimensions
      // 
      this.labelControlSourceDimensions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlSourceDimensions.Location = new System.Drawing.Point(11, 30);
      this.labelControlSourceDimensions.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
      this.labelControlSourceDimensions.Name = "labelControlSourceDimensions";
      this.labelControlSourceDimensions.Size = new System.Drawing.Size(100, 15);
      this.labelControlSourceDimensions.TabIndex = 0;
      this.labelControlSourceDimensions.Text = "Datamap dimensions:";
      // 
      // labelControlSourceDimensionsValue
      // 
      this.labelControlSourceDimensionsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlSourceDimensionsValue.Location = new System.Drawing.Point(120, 30);
      this.labelControlSourceDimensionsValue.Name = "labelControlSourceDimensionsValue";
      this.labelControlSourceDimensionsValue.Size = new System.Drawing.Size(280, 15);
      this.labelControlSourceDimensionsValue.TabIndex = 1;
      this.labelControlSourceDimensionsValue.Text = "0 x 0";
      // 
      // labelControlTotalTileCountValue
      // 
      this.labelControlTotalTileCountValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlTotalTileCountValue.Location = new System.Drawing.Point(120, 299);
      this.labelControlTotalTileCountValue.Name = "labelControlTotalTileCountValue";
      this.labelControlTotalTileCountValue.Size = new System.Drawing.Size(368, 15);
      this.labelControlTotalTileCountValue.TabIndex = 27;
      this.labelControlTotalTileCountValue.Text = "0";
      // 
      // labelControlTileProperties
      // 
      this.labelControlTileProperties.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlTileProperties.Location = new System.Drawing.Point(11, 402);
      this.labelControlTileProperties.Name = "labelControlTileProperties";
      this.labelControlTileProperties.Size = new System.Drawing.Size(100, 15);
      this.labelControlTileProperties.TabIndex = 34;
      this.labelControlTileProperties.Text = "Tile properties:";
      // 
      // labelControlTileTrimWasteValue
      // 
      this.labelControlTileTrimWasteValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlTileTrimWasteValue.Location = new System.Drawing.Point(120, 320);
      this.labelControlTileTrimWasteValue.Name = "labelControlTileTrimWasteValue";
      this.labelControlTileTrimWasteValue.Size = new System.Drawing.Size(368, 15);
      this.labelControlTileTrimWasteValue.TabIndex = 29;
      this.labelControlTileTrimWasteValue.Text = "0";
      // 
      // labelControlTileTrimWaste
      // 
      this.labelControlTileTrimWaste.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlTileTrimWaste.Location = new System.Drawing.Point(11, 320);
      this.labelControlTileTrimWaste.Name = "labelControlTileTrimWaste";
      this.labelControlTileTrimWaste.Size = new System.Drawing.Size(100, 15);
      this.labelControlTileTrimWaste.TabIndex = 28;
      this.labelControlTileTrimWaste.Text = "Tile trim waste:";
      // 
      // simpleButtonNew
      // 
      this.simpleButtonNew.Location = new System.Drawing.Point(1073, 53);
      this.simpleButtonNew.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
      this.simpleButtonNew.Name = "simpleButtonNew";
      this.simpleButtonNew.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonNew.TabIndex = 1;
      this.simpleButtonNew.Text = "New";
      this.simpleButtonNew.Click += new System.EventHandler(this.simpleButtonNew_Click);
      this.simpleButtonNew.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonNew_HelpRequested);
      // 
      // pictureEditOutput
      // 
      this.pictureEditOutput.Location = new System.Drawing.Point(11, 55);
      this.pictureEditOutput.Margin = new System.Windows.Forms.Padding(9, 4, 9, 3);
      this.pictureEditOutput.Name = "pictureEditOutput";
      this.pictureEditOutput.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
      this.pictureEditOutput.Size = new System.Drawing.Size(516, 516);
      this.pictureEditOutput.TabIndex = 2;
      // 
      // listBoxControlTileProperties
      // 
      this.listBoxControlTileProperties.Location = new System.Drawing.Point(120, 399);
      this.listBoxControlTileProperties.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
      this.listBoxControlTileProperties.Name = "listBoxControlTileProperties";
      this.listBoxControlTileProperties.Size = new System.Drawing.Size(368, 111);
      this.listBoxControlTileProperties.TabIndex = 35;
      this.listBoxControlTileProperties.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.listBoxControlTileProperties_HelpRequested);
      // 
      // checkEditIncludeNonEqualDimensions
      // 
      this.checkEditIncludeNonEqualDimensions.Location = new System.Drawing.Point(120, 241);
      this.checkEditIncludeNonEqualDimensions.Name = "checkEditIncludeNonEqualDimensions";
      this.checkEditIncludeNonEqualDimensions.Properties.Caption = "Include non-equal tile dimensions";
      this.checkEditIncludeNonEqualDimensions.Size = new System.Drawing.Size(200, 20);
      this.checkEditIncludeNonEqualDimensions.TabIndex = 24;
      this.checkEditIncludeNonEqualDimensions.CheckedChanged += new System.EventHandler(this.checkEditIncludeNonEqualDimensions_CheckedChanged);
      this.checkEditIncludeNonEqualDimensions.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditIncludeNonEqualDimensions_HelpRequested);
      // 
      // groupControlSource
      // 
      this.groupControlSource.Controls.Add(this.labelControlSourceDimensionsValue);
      this.groupControlSource.Controls.Add(this.labelControlSourceDimensions);
      this.groupControlSource.Location = new System.Drawing.Point(12, 12);
      this.groupControlSource.Name = "groupControlSource";
      this.groupControlSource.Size = new System.Drawing.Size(499, 55);
      this.groupControlSource.TabIndex = 2;
      this.groupControlSource.Text = "Source";
      // 
      // groupControlTiles
      // 
      this.groupControlTiles.Controls.Add(this.spinEditOptimize);
      this.groupControlTiles.Controls.Add(this.labelControlOptimize);
      this.groupControlTiles.Controls.Add(this.checkEditOptimize);
      this.groupControlTiles.Controls.Add(this.checkEditScaleByTerrainSpacing);
      this.groupControlTiles.Controls.Add(this.spinEditMeshZScale);
      this.groupControlTiles.Controls.Add(this.labelControlMeshZScale);
      this.groupControlTiles.Controls.Add(this.checkEditDatamapRotate270);
      this.groupControlTiles.Controls.Add(this.checkEditDatamapRotate90);
      this.groupControlTiles.Controls.Add(this.checkEditDatamapFlipHorizontal);
      this.groupControlTiles.Controls.Add(this.labelControlDatamap);
      this.groupControlTiles.Controls.Add(this.checkEditDatamapFlipVertical);
      this.groupControlTiles.Controls.Add(this.labelControlMeshVertexSpacing);
      this.groupControlTiles.Controls.Add(this.spinEditMeshVertexSpacing);
      this.groupControlTiles.Controls.Add(this.checkEditFlipTileY);
      this.groupControlTiles.Controls.Add(this.spinEditWidthTileSize);
      this.groupControlTiles.Controls.Add(this.labelControlWidthTileSize);
      this.groupControlTiles.Controls.Add(this.labelControlHeightTileSize);
      this.groupControlTiles.Controls.Add(this.spinEditHeightTileSize);
      this.groupControlTiles.Controls.Add(this.comboBoxEditTileSplitMode);
      this.groupControlTiles.Controls.Add(this.labelControlTileSplitMode);
      this.groupControlTiles.Controls.Add(this.spinEditWidthTileCount);
      this.groupControlTiles.Controls.Add(this.labelControlWidthTileCount);
      this.groupControlTiles.Controls.Add(this.labelControlHeightTileCount);
      this.groupControlTiles.Controls.Add(this.spinEditHeightTileCount);
      this.groupControlTiles.Controls.Add(this.labelControlTotalTileCount);
      this.groupControlTiles.Controls.Add(this.checkEditShareTileEdges);
      this.groupControlTiles.Controls.Add(this.checkEditIncludeNonEqualDimensions);
      this.groupControlTiles.Controls.Add(this.comboBoxEditTileNaming);
      this.groupControlTiles.Controls.Add(this.labelControlTileNaming);
      this.groupControlTiles.Controls.Add(this.comboBoxEditTileStartingDigit);
      this.groupControlTiles.Controls.Add(this.listBoxControlTileProperties);
      this.groupControlTiles.Controls.Add(this.labelControlTileStartingDigit);
      this.groupControlTiles.Controls.Add(this.labelControlTotalTileCountValue);
      this.groupControlTiles.Controls.Add(this.labelControlTileTrimWasteValue);
      this.groupControlTiles.Controls.Add(this.labelControlTileProperties);
      this.groupControlTiles.Controls.Add(this.labelControlTileTrimWaste);
      this.groupControlTiles.Location = new System.Drawing.Point(12, 73);
      this.groupControlTiles.Name = "groupControlTiles";
      this.groupControlTiles.Size = new System.Drawing.Size(499, 546);
      this.groupControlTiles.TabIndex = 3;
      this.groupControlTiles.Text = "Tiles";
      // 
      // spinEditOptimize
      // 
      this.spinEditOptimize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditOptimize.Location = new System.Drawing.Point(368, 184);
      this.spinEditOptimize.Name = "spinEditOptimize";
      this.spinEditOptimize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditOptimize.Size = new System.Drawing.Size(79, 20);
      this.spinEditOptimize.TabIndex = 22;
      // 
      // labelControlOptimize
      // 
      this.labelControlOptimize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlOptimize.Location = new System.Drawing.Point(262, 186);
      this.labelControlOptimize.Name = "labelControlOptimize";
      this.labelControlOptimize.Size = new System.Drawing.Size(100, 15);
      this.labelControlOptimize.TabIndex = 21;
      this.labelControlOptimize.Text = "Optimize percent:";
      // 
      // checkEditOptimize
      // 
      this.checkEditOptimize.Location = new System.Drawing.Point(262, 158);
      this.checkEditOptimize.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
      this.checkEditOptimize.Name = "checkEditOptimize";
      this.checkEditOptimize.Properties.Caption = "Optimize mesh (FBX or OBJ only!)";
      this.checkEditOptimize.Size = new System.Drawing.Size(200, 20);
      this.checkEditOptimize.TabIndex = 20;
      // 
      // checkEditScaleByTerrainSpacing
      // 
      this.checkEditScaleByTerrainSpacing.Location = new System.Drawing.Point(120, 132);
      this.checkEditScaleByTerrainSpacing.Name = "checkEditScaleByTerrainSpacing";
      this.checkEditScaleByTerrainSpacing.Properties.Caption = "Scale Mesh by Terrain Properties Spacing";
      this.checkEditScaleByTerrainSpacing.Size = new System.Drawing.Size(278, 20);
      this.checkEditScaleByTerrainSpacing.TabIndex = 15;
      this.checkEditScaleByTerrainSpacing.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditScaleByTerrainSpacing_HelpRequested);
      // 
      // spinEditMeshZScale
      // 
      this.spinEditMeshZScale.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditMeshZScale.Location = new System.Drawing.Point(120, 184);
      this.spinEditMeshZScale.Name = "spinEditMeshZScale";
      this.spinEditMeshZScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditMeshZScale.Size = new System.Drawing.Size(79, 20);
      this.spinEditMeshZScale.TabIndex = 19;
      this.spinEditMeshZScale.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditMeshZScale_HelpRequested);
      // 
      // labelControlMeshZScale
      // 
      this.labelControlMeshZScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlMeshZScale.Location = new System.Drawing.Point(11, 186);
      this.labelControlMeshZScale.Name = "labelControlMeshZScale";
      this.labelControlMeshZScale.Size = new System.Drawing.Size(100, 15);
      this.labelControlMeshZScale.TabIndex = 18;
      this.labelControlMeshZScale.Text = "Mesh Z scale:";
      // 
      // checkEditDatamapRotate270
      // 
      this.checkEditDatamapRotate270.Location = new System.Drawing.Point(333, 106);
      this.checkEditDatamapRotate270.Name = "checkEditDatamapRotate270";
      this.checkEditDatamapRotate270.Properties.Caption = "Rot 270";
      this.checkEditDatamapRotate270.Size = new System.Drawing.Size(65, 20);
      this.checkEditDatamapRotate270.TabIndex = 14;
      this.checkEditDatamapRotate270.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditDatamapRotate270_HelpRequested);
      // 
      // checkEditDatamapRotate90
      // 
      this.checkEditDatamapRotate90.Location = new System.Drawing.Point(262, 106);
      this.checkEditDatamapRotate90.Name = "checkEditDatamapRotate90";
      this.checkEditDatamapRotate90.Properties.Caption = "Rot 90";
      this.checkEditDatamapRotate90.Size = new System.Drawing.Size(65, 20);
      this.checkEditDatamapRotate90.TabIndex = 13;
      this.checkEditDatamapRotate90.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditDatamapRotate90_HelpRequested);
      // 
      // checkEditDatamapFlipHorizontal
      // 
      this.checkEditDatamapFlipHorizontal.Location = new System.Drawing.Point(120, 106);
      this.checkEditDatamapFlipHorizontal.Name = "checkEditDatamapFlipHorizontal";
      this.checkEditDatamapFlipHorizontal.Properties.Caption = "Flip H";
      this.checkEditDatamapFlipHorizontal.Size = new System.Drawing.Size(65, 20);
      this.checkEditDatamapFlipHorizontal.TabIndex = 11;
      this.checkEditDatamapFlipHorizontal.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditDatamapFlipHorizontal_HelpRequested);
      // 
      // labelControlDatamap
      // 
      this.labelControlDatamap.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlDatamap.Location = new System.Drawing.Point(11, 108);
      this.labelControlDatamap.Name = "labelControlDatamap";
      this.labelControlDatamap.Size = new System.Drawing.Size(100, 15);
      this.labelControlDatamap.TabIndex = 10;
      this.labelControlDatamap.Text = "Datamap:";
      // 
      // checkEditDatamapFlipVertical
      // 
      this.checkEditDatamapFlipVertical.Location = new System.Drawing.Point(191, 106);
      this.checkEditDatamapFlipVertical.Name = "checkEditDatamapFlipVertical";
      this.checkEditDatamapFlipVertical.Properties.Caption = "Flip V";
      this.checkEditDatamapFlipVertical.Size = new System.Drawing.Size(65, 20);
      this.checkEditDatamapFlipVertical.TabIndex = 12;
      this.checkEditDatamapFlipVertical.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditDatamapFlipVertical_HelpRequested);
      // 
      // labelControlMeshVertexSpacing
      // 
      this.labelControlMeshVertexSpacing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlMeshVertexSpacing.Location = new System.Drawing.Point(11, 160);
      this.labelControlMeshVertexSpacing.Name = "labelControlMeshVertexSpacing";
      this.labelControlMeshVertexSpacing.Size = new System.Drawing.Size(100, 15);
      this.labelControlMeshVertexSpacing.TabIndex = 16;
      this.labelControlMeshVertexSpacing.Text = "Mesh vertex space:";
      // 
      // spinEditMeshVertexSpacing
      // 
      this.spinEditMeshVertexSpacing.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditMeshVertexSpacing.Location = new System.Drawing.Point(120, 158);
      this.spinEditMeshVertexSpacing.Name = "spinEditMeshVertexSpacing";
      this.spinEditMeshVertexSpacing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditMeshVertexSpacing.Size = new System.Drawing.Size(79, 20);
      this.spinEditMeshVertexSpacing.TabIndex = 17;
      this.spinEditMeshVertexSpacing.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditMeshVertexSpacing_HelpRequested);
      // 
      // checkEditFlipTileY
      // 
      this.checkEditFlipTileY.Location = new System.Drawing.Point(120, 267);
      this.checkEditFlipTileY.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
      this.checkEditFlipTileY.Name = "checkEditFlipTileY";
      this.checkEditFlipTileY.Properties.Caption = "Set origin to bottom left (flip tile Y)";
      this.checkEditFlipTileY.Size = new System.Drawing.Size(200, 20);
      this.checkEditFlipTileY.TabIndex = 25;
      this.checkEditFlipTileY.CheckedChanged += new System.EventHandler(this.checkEditFlipTileY_CheckedChanged);
      this.checkEditFlipTileY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditFlipTileY_HelpRequested);
      // 
      // spinEditWidthTileSize
      // 
      this.spinEditWidthTileSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditWidthTileSize.Location = new System.Drawing.Point(409, 54);
      this.spinEditWidthTileSize.Name = "spinEditWidthTileSize";
      this.spinEditWidthTileSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditWidthTileSize.Size = new System.Drawing.Size(79, 20);
      this.spinEditWidthTileSize.TabIndex = 7;
      this.spinEditWidthTileSize.ValueChanged += new System.EventHandler(this.spinEditWidthTileSize_ValueChanged);
      this.spinEditWidthTileSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWidthTileSize_HelpRequested);
      // 
      // labelControlWidthTileSize
      // 
      this.labelControlWidthTileSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlWidthTileSize.Location = new System.Drawing.Point(300, 56);
      this.labelControlWidthTileSize.Name = "labelControlWidthTileSize";
      this.labelControlWidthTileSize.Size = new System.Drawing.Size(100, 15);
      this.labelControlWidthTileSize.TabIndex = 6;
      this.labelControlWidthTileSize.Text = "Width tile size:";
      // 
      // labelControlHeightTileSize
      // 
      this.labelControlHeightTileSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlHeightTileSize.Location = new System.Drawing.Point(300, 82);
      this.labelControlHeightTileSize.Name = "labelControlHeightTileSize";
      this.labelControlHeightTileSize.Size = new System.Drawing.Size(100, 15);
      this.labelControlHeightTileSize.TabIndex = 8;
      this.labelControlHeightTileSize.Text = "Height tile size:";
      // 
      // spinEditHeightTileSize
      // 
      this.spinEditHeightTileSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditHeightTileSize.Location = new System.Drawing.Point(409, 80);
      this.spinEditHeightTileSize.Name = "spinEditHeightTileSize";
      this.spinEditHeightTileSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditHeightTileSize.Size = new System.Drawing.Size(79, 20);
      this.spinEditHeightTileSize.TabIndex = 9;
      this.spinEditHeightTileSize.ValueChanged += new System.EventHandler(this.spinEditHeightTileSize_ValueChanged);
      this.spinEditHeightTileSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightTileSize_HelpRequested);
      // 
      // comboBoxEditTileSplitMode
      // 
      this.comboBoxEditTileSplitMode.Location = new System.Drawing.Point(120, 28);
      this.comboBoxEditTileSplitMode.Name = "comboBoxEditTileSplitMode";
      this.comboBoxEditTileSplitMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditTileSplitMode.Size = new System.Drawing.Size(131, 20);
      this.comboBoxEditTileSplitMode.TabIndex = 1;
      this.comboBoxEditTileSplitMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditTileSplitMode_SelectedIndexChanged);
      this.comboBoxEditTileSplitMode.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditTileSplitMode_HelpRequested);
      // 
      // labelControlTileSplitMode
      // 
      this.labelControlTileSplitMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlTileSplitMode.Location = new System.Drawing.Point(11, 30);
      this.labelControlTileSplitMode.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
      this.labelControlTileSplitMode.Name = "labelControlTileSplitMode";
      this.labelControlTileSplitMode.Size = new System.Drawing.Size(100, 15);
      this.labelControlTileSplitMode.TabIndex = 0;
      this.labelControlTileSplitMode.Text = "Tile split mode:";
      // 
      // groupControlOutput
      // 
      this.groupControlOutput.Controls.Add(this.labelControlPerformance);
      this.groupControlOutput.Controls.Add(this.buttonEditOutputFile);
      this.groupControlOutput.Controls.Add(this.labelControlOutputFile);
      this.groupControlOutput.Controls.Add(this.labelControlThreadCount);
      this.groupControlOutput.Controls.Add(this.pictureEditOutput);
      this.groupControlOutput.Location = new System.Drawing.Point(517, 12);
      this.groupControlOutput.Name = "groupControlOutput";
      this.groupControlOutput.Size = new System.Drawing.Size(538, 607);
      this.groupControlOutput.TabIndex = 4;
      this.groupControlOutput.Text = "Output";
      // 
      // labelControlPerformance
      // 
      this.labelControlPerformance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlPerformance.Location = new System.Drawing.Point(11, 580);
      this.labelControlPerformance.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
      this.labelControlPerformance.Name = "labelControlPerformance";
      this.labelControlPerformance.Size = new System.Drawing.Size(200, 15);
      this.labelControlPerformance.TabIndex = 3;
      this.labelControlPerformance.Text = "-";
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
      this.labelControlOutputFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlOutputFile.Location = new System.Drawing.Point(11, 30);
      this.labelControlOutputFile.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
      this.labelControlOutputFile.Name = "labelControlOutputFile";
      this.labelControlOutputFile.Size = new System.Drawing.Size(65, 15);
      this.labelControlOutputFile.TabIndex = 0;
      this.labelControlOutputFile.Text = "File:";
      // 
      // labelControlThreadCount
      // 
      this.labelControlThreadCount.Appearance.Options.UseTextOptions = true;
      this.labelControlThreadCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.labelControlThreadCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.labelControlThreadCount.Location = new System.Drawing.Point(427, 580);
      this.labelControlThreadCount.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
      this.labelControlThreadCount.Name = "labelControlThreadCount";
      this.labelControlThreadCount.Size = new System.Drawing.Size(100, 15);
      this.labelControlThreadCount.TabIndex = 4;
      this.labelControlThreadCount.Text = "1 thread";
      // 
      // xformTileExCreator
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1166, 631);
      this.Controls.Add(this.groupControlOutput);
      this.Controls.Add(this.groupControlTiles);
      this.Controls.Add(this.groupControlSource);
      this.Controls.Add(this.simpleButtonNew);
      this.Controls.Add(this.simpleButtonClose);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "xformTileExCreator";
      this.Text = "Tile Datamap Creator";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformTileExCreator_FormClosed);
      this.Load += new System.EventHandler(this.xformTileExCreator_Load);
      this.Shown += new System.EventHandler(this.xformTileExCreator_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.spinEditWidthTileCount.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightTileCount.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditShareTileEdges.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTileNaming.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTileStartingDigit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEditOutput.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.listBoxControlTileProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditIncludeNonEqualDimensions.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlSource)).EndInit();
      this.groupControlSource.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupControlTiles)).EndInit();
      this.groupControlTiles.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.spinEditOptimize.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditOptimize.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditScaleByTerrainSpacing.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditMeshZScale.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditDatamapRotate270.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditDatamapRotate90.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditDatamapFlipHorizontal.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditDatamapFlipVertical.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditMeshVertexSpacing.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditFlipTileY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditWidthTileSize.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditHeightTileSize.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTileSplitMode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlOutput)).EndInit();
      this.groupControlOutput.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditOutputFile.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl labelControlWidthTileCount;
    private DevExpress.XtraEditors.SpinEdit spinEditWidthTileCount;
    private DevExpress.XtraEditors.LabelControl labelControlHeightTileCount;
    private DevExpress.XtraEditors.SpinEdit spinEditHeightTileCount;
    private DevExpress.XtraEditors.LabelControl labelControlTotalTileCount;
    private DevExpress.XtraEditors.CheckEdit checkEditShareTileEdges;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTileNaming;
    private DevExpress.XtraEditors.LabelControl labelControlTileNaming;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTileStartingDigit;
    private DevExpress.XtraEditors.LabelControl labelControlTileStartingDigit;
    private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
    private DevExpress.XtraEditors.LabelControl labelControlSourceDimensions;
    private DevExpress.XtraEditors.LabelControl labelControlSourceDimensionsValue;
    private DevExpress.XtraEditors.LabelControl labelControlTotalTileCountValue;
    private DevExpress.XtraEditors.LabelControl labelControlTileProperties;
    private DevExpress.XtraEditors.LabelControl labelControlTileTrimWasteValue;
    private DevExpress.XtraEditors.LabelControl labelControlTileTrimWaste;
    private DevExpress.XtraEditors.SimpleButton simpleButtonNew;
    private DevExpress.XtraEditors.PictureEdit pictureEditOutput;
    private DevExpress.XtraEditors.ListBoxControl listBoxControlTileProperties;
    private DevExpress.XtraEditors.CheckEdit checkEditIncludeNonEqualDimensions;
    private DevExpress.XtraEditors.GroupControl groupControlSource;
    private DevExpress.XtraEditors.GroupControl groupControlTiles;
    private DevExpress.XtraEditors.GroupControl groupControlOutput;
    private DevExpress.XtraEditors.LabelControl labelControlThreadCount;
    private DevExpress.XtraEditors.ButtonEdit buttonEditOutputFile;
    private DevExpress.XtraEditors.LabelControl labelControlOutputFile;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTileSplitMode;
    private DevExpress.XtraEditors.LabelControl labelControlTileSplitMode;
    private DevExpress.XtraEditors.SpinEdit spinEditWidthTileSize;
    private DevExpress.XtraEditors.LabelControl labelControlWidthTileSize;
    private DevExpress.XtraEditors.LabelControl labelControlHeightTileSize;
    private DevExpress.XtraEditors.SpinEdit spinEditHeightTileSize;
    private DevExpress.XtraEditors.LabelControl labelControlPerformance;
    private DevExpress.XtraEditors.CheckEdit checkEditFlipTileY;
    private DevExpress.XtraEditors.LabelControl labelControlMeshVertexSpacing;
    private DevExpress.XtraEditors.SpinEdit spinEditMeshVertexSpacing;
    private DevExpress.XtraEditors.CheckEdit checkEditDatamapFlipVertical;
    private DevExpress.XtraEditors.LabelControl labelControlDatamap;
    private DevExpress.XtraEditors.CheckEdit checkEditDatamapFlipHorizontal;
    private DevExpress.XtraEditors.CheckEdit checkEditDatamapRotate270;
    private DevExpress.XtraEditors.CheckEdit checkEditDatamapRotate90;
    private DevExpress.XtraEditors.LabelControl labelControlMeshZScale;
    private DevExpress.XtraEditors.SpinEdit spinEditMeshZScale;
    private DevExpress.XtraEditors.CheckEdit checkEditScaleByTerrainSpacing;
    private DevExpress.XtraEditors.SpinEdit spinEditOptimize;
    private DevExpress.XtraEditors.LabelControl labelControlOptimize;
    private DevExpress.XtraEditors.CheckEdit checkEditOptimize;
  }
}
