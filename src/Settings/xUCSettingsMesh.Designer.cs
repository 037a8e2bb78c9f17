using DevExpress.XtraEditors;

namespace QUAMERA.HMES.Settings
{
    partial class xUCSettingsMesh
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
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlExportZOffset = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExportVertexAccuracyDigits = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExportVertexAccuracy = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExportZScaleRange = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExportZScale = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExportVertexSpacing = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExportYOriginOffset = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExportXOriginOffset = new DevExpress.XtraEditors.LabelControl();
            this.checkEditImportFlipYAxis = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditImportSwapYZ = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditExportVertexSpacing = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditExportXOriginOffset = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditExportYOriginOffset = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditExportZScale = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditExportVertexAccuracy = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEditExportZOffset = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditExportReverseVertexOrder = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditExportFlipYAxis = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditExportSwapYZ = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditExportIncludeSmoothingGroup = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditExportIncludeObjectName = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlImportTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlImport = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlExportTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlExport = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlFormats = new DevExpress.XtraEditors.LabelControl();
            this.checkEditExportCenterXY = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditExportIncludeTextureCoordinates = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditExportIncludeVertexColors = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditExportCreateMaterial = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditExportSaveTextures = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditImportFlipYAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditImportSwapYZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExportVertexSpacing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExportXOriginOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExportYOriginOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExportZScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExportVertexAccuracy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportZOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportReverseVertexOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportFlipYAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportSwapYZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportIncludeSmoothingGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportIncludeObjectName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportCenterXY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportIncludeTextureCoordinates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportIncludeVertexColors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportCreateMaterial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportSaveTextures.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlExportZOffset
            // 
            this.labelControlExportZOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlExportZOffset.Location = new System.Drawing.Point(12, 258);
            this.labelControlExportZOffset.Name = "labelControlExportZOffset";
            this.labelControlExportZOffset.Size = new System.Drawing.Size(100, 15);
            this.labelControlExportZOffset.TabIndex = 14;
            this.labelControlExportZOffset.Text = "Z offset:";
            // 
            // labelControlExportVertexAccuracyDigits
            // 
            this.labelControlExportVertexAccuracyDigits.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlExportVertexAccuracyDigits.Location = new System.Drawing.Point(207, 310);
            this.labelControlExportVertexAccuracyDigits.Name = "labelControlExportVertexAccuracyDigits";
            this.labelControlExportVertexAccuracyDigits.Size = new System.Drawing.Size(100, 15);
            this.labelControlExportVertexAccuracyDigits.TabIndex = 21;
            this.labelControlExportVertexAccuracyDigits.Text = "decimal digits";
            // 
            // labelControlExportVertexAccuracy
            // 
            this.labelControlExportVertexAccuracy.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlExportVertexAccuracy.Location = new System.Drawing.Point(12, 310);
            this.labelControlExportVertexAccuracy.Name = "labelControlExportVertexAccuracy";
            this.labelControlExportVertexAccuracy.Size = new System.Drawing.Size(100, 15);
            this.labelControlExportVertexAccuracy.TabIndex = 19;
            this.labelControlExportVertexAccuracy.Text = "Vertex accuracy:";
            // 
            // labelControlExportZScaleRange
            // 
            this.labelControlExportZScaleRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlExportZScaleRange.Location = new System.Drawing.Point(207, 284);
            this.labelControlExportZScaleRange.Name = "labelControlExportZScaleRange";
            this.labelControlExportZScaleRange.Size = new System.Drawing.Size(100, 15);
            this.labelControlExportZScaleRange.TabIndex = 18;
            this.labelControlExportZScaleRange.Text = "% altitude range";
            // 
            // labelControlExportZScale
            // 
            this.labelControlExportZScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlExportZScale.Location = new System.Drawing.Point(12, 284);
            this.labelControlExportZScale.Name = "labelControlExportZScale";
            this.labelControlExportZScale.Size = new System.Drawing.Size(100, 15);
            this.labelControlExportZScale.TabIndex = 16;
            this.labelControlExportZScale.Text = "Z scale:";
            // 
            // labelControlExportVertexSpacing
            // 
            this.labelControlExportVertexSpacing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlExportVertexSpacing.Location = new System.Drawing.Point(12, 154);
            this.labelControlExportVertexSpacing.Name = "labelControlExportVertexSpacing";
            this.labelControlExportVertexSpacing.Size = new System.Drawing.Size(100, 15);
            this.labelControlExportVertexSpacing.TabIndex = 7;
            this.labelControlExportVertexSpacing.Text = "Vertex spacing:";
            // 
            // labelControlExportYOriginOffset
            // 
            this.labelControlExportYOriginOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlExportYOriginOffset.Location = new System.Drawing.Point(12, 232);
            this.labelControlExportYOriginOffset.Name = "labelControlExportYOriginOffset";
            this.labelControlExportYOriginOffset.Size = new System.Drawing.Size(100, 15);
            this.labelControlExportYOriginOffset.TabIndex = 12;
            this.labelControlExportYOriginOffset.Text = "Y origin offset:";
            // 
            // labelControlExportXOriginOffset
            // 
            this.labelControlExportXOriginOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlExportXOriginOffset.Location = new System.Drawing.Point(12, 206);
            this.labelControlExportXOriginOffset.Name = "labelControlExportXOriginOffset";
            this.labelControlExportXOriginOffset.Size = new System.Drawing.Size(100, 15);
            this.labelControlExportXOriginOffset.TabIndex = 10;
            this.labelControlExportXOriginOffset.Text = "X origin offset:";
            // 
            // checkEditImportFlipYAxis
            // 
            this.checkEditImportFlipYAxis.Location = new System.Drawing.Point(12, 66);
            this.checkEditImportFlipYAxis.Name = "checkEditImportFlipYAxis";
            this.checkEditImportFlipYAxis.Properties.Caption = "Flip Y axis";
            this.checkEditImportFlipYAxis.Size = new System.Drawing.Size(200, 20);
            this.checkEditImportFlipYAxis.TabIndex = 3;
            this.checkEditImportFlipYAxis.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditImportRotateOrigin_HelpRequested);
            // 
            // checkEditImportSwapYZ
            // 
            this.checkEditImportSwapYZ.Location = new System.Drawing.Point(12, 91);
            this.checkEditImportSwapYZ.Name = "checkEditImportSwapYZ";
            this.checkEditImportSwapYZ.Properties.Caption = "Swap Y and Z axis";
            this.checkEditImportSwapYZ.Size = new System.Drawing.Size(200, 20);
            this.checkEditImportSwapYZ.TabIndex = 4;
            this.checkEditImportSwapYZ.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditImportSwapYZ_HelpRequested);
            // 
            // spinEditExportVertexSpacing
            // 
            this.spinEditExportVertexSpacing.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditExportVertexSpacing.Location = new System.Drawing.Point(120, 152);
            this.spinEditExportVertexSpacing.Name = "spinEditExportVertexSpacing";
            this.spinEditExportVertexSpacing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditExportVertexSpacing.Size = new System.Drawing.Size(81, 20);
            this.spinEditExportVertexSpacing.TabIndex = 8;
            this.spinEditExportVertexSpacing.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExportVertexSpacing_HelpRequested);
            // 
            // spinEditExportXOriginOffset
            // 
            this.spinEditExportXOriginOffset.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditExportXOriginOffset.Location = new System.Drawing.Point(120, 204);
            this.spinEditExportXOriginOffset.Name = "spinEditExportXOriginOffset";
            this.spinEditExportXOriginOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditExportXOriginOffset.Size = new System.Drawing.Size(81, 20);
            this.spinEditExportXOriginOffset.TabIndex = 11;
            this.spinEditExportXOriginOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExportXOriginOffset_HelpRequested);
            // 
            // spinEditExportYOriginOffset
            // 
            this.spinEditExportYOriginOffset.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditExportYOriginOffset.Location = new System.Drawing.Point(120, 230);
            this.spinEditExportYOriginOffset.Name = "spinEditExportYOriginOffset";
            this.spinEditExportYOriginOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditExportYOriginOffset.Size = new System.Drawing.Size(81, 20);
            this.spinEditExportYOriginOffset.TabIndex = 13;
            this.spinEditExportYOriginOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExportYOriginOffset_HelpRequested);
            // 
            // spinEditExportZScale
            // 
            this.spinEditExportZScale.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditExportZScale.Location = new System.Drawing.Point(120, 282);
            this.spinEditExportZScale.Name = "spinEditExportZScale";
            this.spinEditExportZScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditExportZScale.Size = new System.Drawing.Size(81, 20);
            this.spinEditExportZScale.TabIndex = 17;
            this.spinEditExportZScale.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExportZScale_HelpRequested);
            // 
            // spinEditExportVertexAccuracy
            // 
            this.spinEditExportVertexAccuracy.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditExportVertexAccuracy.Location = new System.Drawing.Point(120, 308);
            this.spinEditExportVertexAccuracy.Name = "spinEditExportVertexAccuracy";
            this.spinEditExportVertexAccuracy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditExportVertexAccuracy.Size = new System.Drawing.Size(81, 20);
            this.spinEditExportVertexAccuracy.TabIndex = 20;
            this.spinEditExportVertexAccuracy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExportVertexAccuracy_HelpRequested);
            // 
            // comboBoxEditExportZOffset
            // 
            this.comboBoxEditExportZOffset.Location = new System.Drawing.Point(120, 256);
            this.comboBoxEditExportZOffset.Name = "comboBoxEditExportZOffset";
            this.comboBoxEditExportZOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditExportZOffset.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditExportZOffset.TabIndex = 15;
            this.comboBoxEditExportZOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditExportZOffset_HelpRequested);
            // 
            // checkEditExportReverseVertexOrder
            // 
            this.checkEditExportReverseVertexOrder.Location = new System.Drawing.Point(12, 334);
            this.checkEditExportReverseVertexOrder.Name = "checkEditExportReverseVertexOrder";
            this.checkEditExportReverseVertexOrder.Properties.Caption = "Reverse vertex order";
            this.checkEditExportReverseVertexOrder.Size = new System.Drawing.Size(189, 20);
            this.checkEditExportReverseVertexOrder.TabIndex = 22;
            this.checkEditExportReverseVertexOrder.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditExportReverseVertexOrder_HelpRequested);
            // 
            // checkEditExportFlipYAxis
            // 
            this.checkEditExportFlipYAxis.Location = new System.Drawing.Point(12, 359);
            this.checkEditExportFlipYAxis.Name = "checkEditExportFlipYAxis";
            this.checkEditExportFlipYAxis.Properties.Caption = "Flip Y axis";
            this.checkEditExportFlipYAxis.Size = new System.Drawing.Size(189, 20);
            this.checkEditExportFlipYAxis.TabIndex = 23;
            this.checkEditExportFlipYAxis.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditExportRotateOrigin_HelpRequested);
            // 
            // checkEditExportSwapYZ
            // 
            this.checkEditExportSwapYZ.Location = new System.Drawing.Point(12, 384);
            this.checkEditExportSwapYZ.Name = "checkEditExportSwapYZ";
            this.checkEditExportSwapYZ.Properties.Caption = "Swap Y and Z axis";
            this.checkEditExportSwapYZ.Size = new System.Drawing.Size(189, 20);
            this.checkEditExportSwapYZ.TabIndex = 24;
            this.checkEditExportSwapYZ.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditExportSwapYZ_HelpRequested);
            // 
            // checkEditExportIncludeSmoothingGroup
            // 
            this.checkEditExportIncludeSmoothingGroup.Location = new System.Drawing.Point(12, 436);
            this.checkEditExportIncludeSmoothingGroup.Name = "checkEditExportIncludeSmoothingGroup";
            this.checkEditExportIncludeSmoothingGroup.Properties.Caption = "Include smoothing group";
            this.checkEditExportIncludeSmoothingGroup.Size = new System.Drawing.Size(189, 20);
            this.checkEditExportIncludeSmoothingGroup.TabIndex = 26;
            this.checkEditExportIncludeSmoothingGroup.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditExportIncludeSmoothingGroup_HelpRequested);
            // 
            // checkEditExportIncludeObjectName
            // 
            this.checkEditExportIncludeObjectName.Location = new System.Drawing.Point(12, 410);
            this.checkEditExportIncludeObjectName.Name = "checkEditExportIncludeObjectName";
            this.checkEditExportIncludeObjectName.Properties.Caption = "Include object name";
            this.checkEditExportIncludeObjectName.Size = new System.Drawing.Size(189, 20);
            this.checkEditExportIncludeObjectName.TabIndex = 25;
            this.checkEditExportIncludeObjectName.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditExportIncludeObjectName_HelpRequested);
            // 
            // labelControlImportTitle
            // 
            this.labelControlImportTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlImportTitle.Location = new System.Drawing.Point(12, 42);
            this.labelControlImportTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlImportTitle.Name = "labelControlImportTitle";
            this.labelControlImportTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlImportTitle.TabIndex = 1;
            this.labelControlImportTitle.Text = "Import";
            // 
            // separatorControlImport
            // 
            this.separatorControlImport.Location = new System.Drawing.Point(90, 42);
            this.separatorControlImport.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlImport.Name = "separatorControlImport";
            this.separatorControlImport.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlImport.Size = new System.Drawing.Size(330, 15);
            this.separatorControlImport.TabIndex = 2;
            // 
            // labelControlExportTitle
            // 
            this.labelControlExportTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlExportTitle.Location = new System.Drawing.Point(12, 128);
            this.labelControlExportTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlExportTitle.Name = "labelControlExportTitle";
            this.labelControlExportTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlExportTitle.TabIndex = 5;
            this.labelControlExportTitle.Text = "Export";
            // 
            // separatorControlExport
            // 
            this.separatorControlExport.Location = new System.Drawing.Point(90, 128);
            this.separatorControlExport.Margin = new System.Windows.Forms.Padding(3, 15, 3, 6);
            this.separatorControlExport.Name = "separatorControlExport";
            this.separatorControlExport.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlExport.Size = new System.Drawing.Size(330, 15);
            this.separatorControlExport.TabIndex = 6;
            // 
            // labelControlFormats
            // 
            this.labelControlFormats.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFormats.Location = new System.Drawing.Point(12, 12);
            this.labelControlFormats.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlFormats.Name = "labelControlFormats";
            this.labelControlFormats.Size = new System.Drawing.Size(408, 15);
            this.labelControlFormats.TabIndex = 0;
            this.labelControlFormats.Text = "formats";
            // 
            // checkEditExportCenterXY
            // 
            this.checkEditExportCenterXY.Location = new System.Drawing.Point(12, 178);
            this.checkEditExportCenterXY.Name = "checkEditExportCenterXY";
            this.checkEditExportCenterXY.Properties.Caption = "Center XY";
            this.checkEditExportCenterXY.Size = new System.Drawing.Size(189, 20);
            this.checkEditExportCenterXY.TabIndex = 9;
            this.checkEditExportCenterXY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditExportCenterXY_HelpRequested);
            // 
            // checkEditExportIncludeTextureCoordinates
            // 
            this.checkEditExportIncludeTextureCoordinates.Location = new System.Drawing.Point(231, 410);
            this.checkEditExportIncludeTextureCoordinates.Name = "checkEditExportIncludeTextureCoordinates";
            this.checkEditExportIncludeTextureCoordinates.Properties.Caption = "Include texture coordinates";
            this.checkEditExportIncludeTextureCoordinates.Size = new System.Drawing.Size(189, 20);
            this.checkEditExportIncludeTextureCoordinates.TabIndex = 27;
            this.checkEditExportIncludeTextureCoordinates.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditExportIncludeTextureCoordinates_HelpRequested);
            // 
            // checkEditExportIncludeVertexColors
            // 
            this.checkEditExportIncludeVertexColors.Location = new System.Drawing.Point(231, 436);
            this.checkEditExportIncludeVertexColors.Name = "checkEditExportIncludeVertexColors";
            this.checkEditExportIncludeVertexColors.Properties.Caption = "Include vertex colors";
            this.checkEditExportIncludeVertexColors.Size = new System.Drawing.Size(189, 20);
            this.checkEditExportIncludeVertexColors.TabIndex = 28;
            this.checkEditExportIncludeVertexColors.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditExportIncludeVertexColors_HelpRequested);
            // 
            // checkEditExportCreateMaterial
            // 
            this.checkEditExportCreateMaterial.Location = new System.Drawing.Point(12, 462);
            this.checkEditExportCreateMaterial.Name = "checkEditExportCreateMaterial";
            this.checkEditExportCreateMaterial.Properties.Caption = "Create material";
            this.checkEditExportCreateMaterial.Size = new System.Drawing.Size(189, 20);
            this.checkEditExportCreateMaterial.TabIndex = 29;
            this.checkEditExportCreateMaterial.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditExportCreateMaterial_HelpRequested);
            // 
            // checkEditExportSaveTextures
            // 
            this.checkEditExportSaveTextures.Location = new System.Drawing.Point(231, 462);
            this.checkEditExportSaveTextures.Name = "checkEditExportSaveTextures";
            this.checkEditExportSaveTextures.Properties.Caption = "Save textures";
            this.checkEditExportSaveTextures.Size = new System.Drawing.Size(189, 20);
            this.checkEditExportSaveTextures.TabIndex = 30;
            this.checkEditExportSaveTextures.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditExportSaveTextures_HelpRequested);
            // 
            // xUCSettingsMesh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkEditExportSaveTextures);
            this.Controls.Add(this.checkEditExportCreateMaterial);
            this.Controls.Add(this.checkEditExportIncludeVertexColors);
            this.Controls.Add(this.checkEditExportIncludeTextureCoordinates);
            this.Controls.Add(this.checkEditExportCenterXY);
            this.Controls.Add(this.labelControlFormats);
            this.Controls.Add(this.labelControlExportTitle);
            this.Controls.Add(this.separatorControlExport);
            this.Controls.Add(this.labelControlImportTitle);
            this.Controls.Add(this.separatorControlImport);
            this.Controls.Add(this.checkEditExportIncludeObjectName);
            this.Controls.Add(this.checkEditExportIncludeSmoothingGroup);
            this.Controls.Add(this.checkEditExportSwapYZ);
            this.Controls.Add(this.checkEditExportFlipYAxis);
            this.Controls.Add(this.checkEditExportReverseVertexOrder);
            this.Controls.Add(this.comboBoxEditExportZOffset);
            this.Controls.Add(this.spinEditExportVertexAccuracy);
            this.Controls.Add(this.spinEditExportZScale);
            this.Controls.Add(this.spinEditExportYOriginOffset);
            this.Controls.Add(this.spinEditExportXOriginOffset);
            this.Controls.Add(this.spinEditExportVertexSpacing);
            this.Controls.Add(this.checkEditImportSwapYZ);
            this.Controls.Add(this.checkEditImportFlipYAxis);
            this.Controls.Add(this.labelControlExportYOriginOffset);
            this.Controls.Add(this.labelControlExportXOriginOffset);
            this.Controls.Add(this.labelControlExportZOffset);
            this.Controls.Add(this.labelControlExportVertexAccuracyDigits);
            this.Controls.Add(this.labelControlExportVertexAccuracy);
            this.Controls.Add(this.labelControlExportZScaleRange);
            this.Controls.Add(this.labelControlExportZScale);
            this.Controls.Add(this.labelControlExportVertexSpacing);
            this.Name = "xUCSettingsMesh";
            this.Size = new System.Drawing.Size(440, 510);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditImportFlipYAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditImportSwapYZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExportVertexSpacing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExportXOriginOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExportYOriginOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExportZScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExportVertexAccuracy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportZOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportReverseVertexOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportFlipYAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportSwapYZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportIncludeSmoothingGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportIncludeObjectName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportCenterXY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportIncludeTextureCoordinates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportIncludeVertexColors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportCreateMaterial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportSaveTextures.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private LabelControl labelControlExportZOffset;
        private LabelControl labelControlExportVertexAccuracyDigits;
        private LabelControl labelControlExportVertexAccuracy;
        private LabelControl labelControlExportZScaleRange;
        private LabelControl labelControlExportZScale;
        private LabelControl labelControlExportVertexSpacing;
        private LabelControl labelControlExportYOriginOffset;
        private LabelControl labelControlExportXOriginOffset;
        private CheckEdit checkEditImportFlipYAxis;
        private CheckEdit checkEditImportSwapYZ;
        private SpinEdit spinEditExportVertexSpacing;
        private SpinEdit spinEditExportXOriginOffset;
        private SpinEdit spinEditExportYOriginOffset;
        private SpinEdit spinEditExportZScale;
        private SpinEdit spinEditExportVertexAccuracy;
        private ComboBoxEdit comboBoxEditExportZOffset;
        private CheckEdit checkEditExportReverseVertexOrder;
        private CheckEdit checkEditExportFlipYAxis;
        private CheckEdit checkEditExportSwapYZ;
        private CheckEdit checkEditExportIncludeSmoothingGroup;
        private CheckEdit checkEditExportIncludeObjectName;
        private LabelControl labelControlImportTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlImport;
        private LabelControl labelControlExportTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlExport;
        private LabelControl labelControlFormats;
        private CheckEdit checkEditExportCenterXY;
        private CheckEdit checkEditExportIncludeTextureCoordinates;
        private CheckEdit checkEditExportIncludeVertexColors;
        private CheckEdit checkEditExportCreateMaterial;
        private CheckEdit checkEditExportSaveTextures;
    }
}
