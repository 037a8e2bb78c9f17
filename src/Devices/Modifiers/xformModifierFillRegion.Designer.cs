namespace QUAMERA.HMES.Devices.Modifiers
{
    partial class xformModifierFillRegion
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
            this.components = new System.ComponentModel.Container();
            this.labelControlShape = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLeft = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTop = new DevExpress.XtraEditors.LabelControl();
            this.labelControlWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLength = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFillStyle = new DevExpress.XtraEditors.LabelControl();
            this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            this.labelControlCustomValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlBottom = new DevExpress.XtraEditors.LabelControl();
            this.labelControlRight = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFillValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSourceLength = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSourceWidth = new DevExpress.XtraEditors.LabelControl();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.labelControlBottomMargin = new DevExpress.XtraEditors.LabelControl();
            this.labelControlRightMargin = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFillValueLabel = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditRegionShape = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditLeft = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditTop = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditRight = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditBottom = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditLength = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEditFillStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditCustomFillValue = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRegionShape.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFillStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCustomFillValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlShape
            // 
            this.labelControlShape.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlShape.Location = new System.Drawing.Point(826, 22);
            this.labelControlShape.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelControlShape.Name = "labelControlShape";
            this.labelControlShape.Size = new System.Drawing.Size(89, 15);
            this.labelControlShape.TabIndex = 7;
            this.labelControlShape.Text = "Shape:";
            // 
            // labelControlLeft
            // 
            this.labelControlLeft.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlLeft.Location = new System.Drawing.Point(826, 57);
            this.labelControlLeft.Name = "labelControlLeft";
            this.labelControlLeft.Size = new System.Drawing.Size(89, 15);
            this.labelControlLeft.TabIndex = 9;
            this.labelControlLeft.Text = "Left  ( X ):";
            // 
            // labelControlTop
            // 
            this.labelControlTop.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTop.Location = new System.Drawing.Point(826, 83);
            this.labelControlTop.Name = "labelControlTop";
            this.labelControlTop.Size = new System.Drawing.Size(89, 15);
            this.labelControlTop.TabIndex = 11;
            this.labelControlTop.Text = "Top  ( Y ):";
            // 
            // labelControlWidth
            // 
            this.labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlWidth.Location = new System.Drawing.Point(826, 175);
            this.labelControlWidth.Name = "labelControlWidth";
            this.labelControlWidth.Size = new System.Drawing.Size(89, 15);
            this.labelControlWidth.TabIndex = 19;
            this.labelControlWidth.Text = "Width:";
            // 
            // labelControlLength
            // 
            this.labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlLength.Location = new System.Drawing.Point(826, 201);
            this.labelControlLength.Name = "labelControlLength";
            this.labelControlLength.Size = new System.Drawing.Size(89, 15);
            this.labelControlLength.TabIndex = 22;
            this.labelControlLength.Text = "Length:";
            // 
            // labelControlFillStyle
            // 
            this.labelControlFillStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFillStyle.Location = new System.Drawing.Point(826, 237);
            this.labelControlFillStyle.Name = "labelControlFillStyle";
            this.labelControlFillStyle.Size = new System.Drawing.Size(89, 15);
            this.labelControlFillStyle.TabIndex = 25;
            this.labelControlFillStyle.Text = "Fill style:";
            // 
            // xucPreviewOpenGLMain
            // 
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 6;
            // 
            // labelControlCustomValue
            // 
            this.labelControlCustomValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlCustomValue.Location = new System.Drawing.Point(826, 290);
            this.labelControlCustomValue.Name = "labelControlCustomValue";
            this.labelControlCustomValue.Size = new System.Drawing.Size(89, 15);
            this.labelControlCustomValue.TabIndex = 29;
            this.labelControlCustomValue.Text = "Custom fill value:";
            // 
            // labelControlBottom
            // 
            this.labelControlBottom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlBottom.Location = new System.Drawing.Point(826, 142);
            this.labelControlBottom.Name = "labelControlBottom";
            this.labelControlBottom.Size = new System.Drawing.Size(89, 15);
            this.labelControlBottom.TabIndex = 16;
            this.labelControlBottom.Text = "Bottom  ( Y2 ):";
            // 
            // labelControlRight
            // 
            this.labelControlRight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlRight.Location = new System.Drawing.Point(826, 116);
            this.labelControlRight.Name = "labelControlRight";
            this.labelControlRight.Size = new System.Drawing.Size(89, 15);
            this.labelControlRight.TabIndex = 13;
            this.labelControlRight.Text = "Right  ( X2 ):";
            // 
            // labelControlFillValue
            // 
            this.labelControlFillValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFillValue.Location = new System.Drawing.Point(921, 264);
            this.labelControlFillValue.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.labelControlFillValue.Name = "labelControlFillValue";
            this.labelControlFillValue.Size = new System.Drawing.Size(69, 15);
            this.labelControlFillValue.TabIndex = 28;
            this.labelControlFillValue.Text = "100.00000";
            // 
            // labelControlSourceLength
            // 
            this.labelControlSourceLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSourceLength.Location = new System.Drawing.Point(1052, 201);
            this.labelControlSourceLength.Name = "labelControlSourceLength";
            this.labelControlSourceLength.Size = new System.Drawing.Size(55, 15);
            this.labelControlSourceLength.TabIndex = 24;
            this.labelControlSourceLength.Text = "65536";
            // 
            // labelControlSourceWidth
            // 
            this.labelControlSourceWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSourceWidth.Location = new System.Drawing.Point(1052, 175);
            this.labelControlSourceWidth.Name = "labelControlSourceWidth";
            this.labelControlSourceWidth.Size = new System.Drawing.Size(55, 15);
            this.labelControlSourceWidth.TabIndex = 21;
            this.labelControlSourceWidth.Text = "65536";
            // 
            // labelControlBottomMargin
            // 
            this.labelControlBottomMargin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlBottomMargin.Location = new System.Drawing.Point(1052, 142);
            this.labelControlBottomMargin.Name = "labelControlBottomMargin";
            this.labelControlBottomMargin.Size = new System.Drawing.Size(55, 15);
            this.labelControlBottomMargin.TabIndex = 18;
            this.labelControlBottomMargin.Text = "65536";
            // 
            // labelControlRightMargin
            // 
            this.labelControlRightMargin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlRightMargin.Location = new System.Drawing.Point(1052, 116);
            this.labelControlRightMargin.Name = "labelControlRightMargin";
            this.labelControlRightMargin.Size = new System.Drawing.Size(55, 15);
            this.labelControlRightMargin.TabIndex = 15;
            this.labelControlRightMargin.Text = "65536";
            // 
            // labelControlFillValueLabel
            // 
            this.labelControlFillValueLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFillValueLabel.Location = new System.Drawing.Point(826, 264);
            this.labelControlFillValueLabel.Name = "labelControlFillValueLabel";
            this.labelControlFillValueLabel.Size = new System.Drawing.Size(89, 15);
            this.labelControlFillValueLabel.TabIndex = 27;
            this.labelControlFillValueLabel.Text = "Fill value:";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 132);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 3;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 103);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 2;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 202);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 5;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 173);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 4;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // comboBoxEditRegionShape
            // 
            this.comboBoxEditRegionShape.Location = new System.Drawing.Point(921, 19);
            this.comboBoxEditRegionShape.Name = "comboBoxEditRegionShape";
            this.comboBoxEditRegionShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditRegionShape.Size = new System.Drawing.Size(125, 20);
            this.comboBoxEditRegionShape.TabIndex = 8;
            this.comboBoxEditRegionShape.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditRegionShape_SelectedIndexChanged);
            this.comboBoxEditRegionShape.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditRegionShape_HelpRequested);
            // 
            // spinEditLeft
            // 
            this.spinEditLeft.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditLeft.Location = new System.Drawing.Point(921, 54);
            this.spinEditLeft.Name = "spinEditLeft";
            this.spinEditLeft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLeft.Size = new System.Drawing.Size(125, 20);
            this.spinEditLeft.TabIndex = 10;
            this.spinEditLeft.ValueChanged += new System.EventHandler(this.spinEditLeft_ValueChanged);
            this.spinEditLeft.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLeft_HelpRequested);
            // 
            // spinEditTop
            // 
            this.spinEditTop.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditTop.Location = new System.Drawing.Point(921, 80);
            this.spinEditTop.Name = "spinEditTop";
            this.spinEditTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditTop.Size = new System.Drawing.Size(125, 20);
            this.spinEditTop.TabIndex = 12;
            this.spinEditTop.ValueChanged += new System.EventHandler(this.spinEditTop_ValueChanged);
            this.spinEditTop.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditTop_HelpRequested);
            // 
            // spinEditRight
            // 
            this.spinEditRight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditRight.Location = new System.Drawing.Point(921, 113);
            this.spinEditRight.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.spinEditRight.Name = "spinEditRight";
            this.spinEditRight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditRight.Size = new System.Drawing.Size(125, 20);
            this.spinEditRight.TabIndex = 14;
            this.spinEditRight.ValueChanged += new System.EventHandler(this.spinEditRight_ValueChanged);
            this.spinEditRight.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditRight_HelpRequested);
            // 
            // spinEditBottom
            // 
            this.spinEditBottom.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBottom.Location = new System.Drawing.Point(921, 139);
            this.spinEditBottom.Name = "spinEditBottom";
            this.spinEditBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBottom.Size = new System.Drawing.Size(125, 20);
            this.spinEditBottom.TabIndex = 17;
            this.spinEditBottom.ValueChanged += new System.EventHandler(this.spinEditBottom_ValueChanged);
            this.spinEditBottom.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBottom_HelpRequested);
            // 
            // spinEditWidth
            // 
            this.spinEditWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditWidth.Location = new System.Drawing.Point(921, 172);
            this.spinEditWidth.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.spinEditWidth.Name = "spinEditWidth";
            this.spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditWidth.Size = new System.Drawing.Size(125, 20);
            this.spinEditWidth.TabIndex = 20;
            this.spinEditWidth.ValueChanged += new System.EventHandler(this.spinEditWidth_ValueChanged);
            this.spinEditWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWidth_HelpRequested);
            // 
            // spinEditLength
            // 
            this.spinEditLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditLength.Location = new System.Drawing.Point(921, 198);
            this.spinEditLength.Name = "spinEditLength";
            this.spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLength.Size = new System.Drawing.Size(125, 20);
            this.spinEditLength.TabIndex = 23;
            this.spinEditLength.ValueChanged += new System.EventHandler(this.spinEditLength_ValueChanged);
            this.spinEditLength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLength_HelpRequested);
            // 
            // comboBoxEditFillStyle
            // 
            this.comboBoxEditFillStyle.Location = new System.Drawing.Point(921, 234);
            this.comboBoxEditFillStyle.Name = "comboBoxEditFillStyle";
            this.comboBoxEditFillStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFillStyle.Size = new System.Drawing.Size(125, 20);
            this.comboBoxEditFillStyle.TabIndex = 26;
            this.comboBoxEditFillStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFillStyle_SelectedIndexChanged);
            this.comboBoxEditFillStyle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFillStyle_HelpRequested);
            // 
            // spinEditCustomFillValue
            // 
            this.spinEditCustomFillValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditCustomFillValue.Location = new System.Drawing.Point(921, 287);
            this.spinEditCustomFillValue.Name = "spinEditCustomFillValue";
            this.spinEditCustomFillValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCustomFillValue.Size = new System.Drawing.Size(125, 20);
            this.spinEditCustomFillValue.TabIndex = 30;
            this.spinEditCustomFillValue.ValueChanged += new System.EventHandler(this.spinEditCustomFillValue_ValueChanged);
            this.spinEditCustomFillValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditCustomFillValue_HelpRequested);
            // 
            // xformModifierFillRegion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.spinEditCustomFillValue);
            this.Controls.Add(this.comboBoxEditFillStyle);
            this.Controls.Add(this.spinEditLength);
            this.Controls.Add(this.spinEditWidth);
            this.Controls.Add(this.spinEditBottom);
            this.Controls.Add(this.spinEditRight);
            this.Controls.Add(this.spinEditTop);
            this.Controls.Add(this.spinEditLeft);
            this.Controls.Add(this.comboBoxEditRegionShape);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlFillValueLabel);
            this.Controls.Add(this.labelControlBottomMargin);
            this.Controls.Add(this.labelControlRightMargin);
            this.Controls.Add(this.labelControlSourceLength);
            this.Controls.Add(this.labelControlSourceWidth);
            this.Controls.Add(this.labelControlFillValue);
            this.Controls.Add(this.labelControlBottom);
            this.Controls.Add(this.labelControlRight);
            this.Controls.Add(this.labelControlCustomValue);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Controls.Add(this.labelControlFillStyle);
            this.Controls.Add(this.labelControlLength);
            this.Controls.Add(this.labelControlWidth);
            this.Controls.Add(this.labelControlTop);
            this.Controls.Add(this.labelControlLeft);
            this.Controls.Add(this.labelControlShape);
            this.Name = "xformModifierFillRegion";
            this.Text = "Fill Region";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierFillRegion_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierFillRegion_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierFillRegion_Load);
            this.Shown += new System.EventHandler(this.xformModifierFillRegion_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRegionShape.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFillStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCustomFillValue.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlShape;
        private DevExpress.XtraEditors.LabelControl labelControlLeft;
        private DevExpress.XtraEditors.LabelControl labelControlTop;
        private DevExpress.XtraEditors.LabelControl labelControlWidth;
        private DevExpress.XtraEditors.LabelControl labelControlLength;
        private DevExpress.XtraEditors.LabelControl labelControlFillStyle;
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
        private DevExpress.XtraEditors.LabelControl labelControlCustomValue;
        private DevExpress.XtraEditors.LabelControl labelControlBottom;
        private DevExpress.XtraEditors.LabelControl labelControlRight;
        private DevExpress.XtraEditors.LabelControl labelControlFillValue;
        private DevExpress.XtraEditors.LabelControl labelControlSourceLength;
        private DevExpress.XtraEditors.LabelControl labelControlSourceWidth;
        private System.Windows.Forms.ToolTip toolTipMain;
        private DevExpress.XtraEditors.LabelControl labelControlBottomMargin;
        private DevExpress.XtraEditors.LabelControl labelControlRightMargin;
        private DevExpress.XtraEditors.LabelControl labelControlFillValueLabel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRegionShape;
        private DevExpress.XtraEditors.SpinEdit spinEditLeft;
        private DevExpress.XtraEditors.SpinEdit spinEditTop;
        private DevExpress.XtraEditors.SpinEdit spinEditRight;
        private DevExpress.XtraEditors.SpinEdit spinEditBottom;
        private DevExpress.XtraEditors.SpinEdit spinEditWidth;
        private DevExpress.XtraEditors.SpinEdit spinEditLength;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFillStyle;
        private DevExpress.XtraEditors.SpinEdit spinEditCustomFillValue;
    }
}
