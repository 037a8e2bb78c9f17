using System.Collections.Generic;

using DevExpress.XtraEditors.Controls;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;

//======================================================================
// Note: Beware of editing this too often outside of the Designer.
// It is a generated file, and you can break the Designer when doing this.
//======================================================================


namespace QUAMERA.HMES.Editor.Function
{
    partial class xUCSceneBackdropSkydome
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Private methods (InitializeComponent)

        // DO NOT EDIT this method body unless you have been able
        // to open and modify this UserControl using the Designer.
        private void InitializeComponent()
        {
            labelControlTriangleCount = new DevExpress.XtraEditors.LabelControl();
            labelControlShape = new DevExpress.XtraEditors.LabelControl();
            labelControlTextureInformation = new DevExpress.XtraEditors.LabelControl();
            labelControlRadius = new DevExpress.XtraEditors.LabelControl();
            labelControlTexture = new DevExpress.XtraEditors.LabelControl();
            labelControlRotation = new DevExpress.XtraEditors.LabelControl();
            labelControlYoffset = new DevExpress.XtraEditors.LabelControl();
            labelControlResolution = new DevExpress.XtraEditors.LabelControl();
            spinEditRadius = new DevExpress.XtraEditors.SpinEdit();
            spinEditShape = new DevExpress.XtraEditors.SpinEdit();
            spinEditResolution = new DevExpress.XtraEditors.SpinEdit();
            spinEditYOffset = new DevExpress.XtraEditors.SpinEdit();
            spinEditRotation = new DevExpress.XtraEditors.SpinEdit();
            buttonEditTextureFilespec = new DevExpress.XtraEditors.ButtonEdit();
            colorPickEditColor = new DevExpress.XtraEditors.ColorPickEdit();
            labelControlColor = new DevExpress.XtraEditors.LabelControl();
            trackBarControlRotation = new DevExpress.XtraEditors.TrackBarControl();
            trackBarControlYOffset = new DevExpress.XtraEditors.TrackBarControl();
            trackBarControlRadius = new DevExpress.XtraEditors.TrackBarControl();
            ((System.ComponentModel.ISupportInitialize)spinEditRadius.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditShape.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditResolution.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditYOffset.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditRotation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditTextureFilespec.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEditColor.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRotation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRotation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlYOffset).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlYOffset.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRadius).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRadius.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControlTriangleCount
            // 
            labelControlTriangleCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlTriangleCount.Location = new System.Drawing.Point(189, 56);
            labelControlTriangleCount.Name = "labelControlTriangleCount";
            labelControlTriangleCount.Size = new System.Drawing.Size(96, 17);
            labelControlTriangleCount.TabIndex = 7;
            labelControlTriangleCount.Text = "-";
            // 
            // labelControlShape
            // 
            labelControlShape.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlShape.Location = new System.Drawing.Point(9, 30);
            labelControlShape.Name = "labelControlShape";
            labelControlShape.Size = new System.Drawing.Size(89, 17);
            labelControlShape.TabIndex = 3;
            labelControlShape.Text = "Shape:";
            // 
            // labelControlTextureInformation
            // 
            labelControlTextureInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlTextureInformation.Location = new System.Drawing.Point(104, 188);
            labelControlTextureInformation.Margin = new System.Windows.Forms.Padding(3, 6, 3, 4);
            labelControlTextureInformation.Name = "labelControlTextureInformation";
            labelControlTextureInformation.Size = new System.Drawing.Size(175, 17);
            labelControlTextureInformation.TabIndex = 18;
            labelControlTextureInformation.Text = "-";
            // 
            // labelControlRadius
            // 
            labelControlRadius.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlRadius.Location = new System.Drawing.Point(9, 4);
            labelControlRadius.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            labelControlRadius.Name = "labelControlRadius";
            labelControlRadius.Size = new System.Drawing.Size(89, 17);
            labelControlRadius.TabIndex = 0;
            labelControlRadius.Text = "Radius:";
            // 
            // labelControlTexture
            // 
            labelControlTexture.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlTexture.Location = new System.Drawing.Point(9, 160);
            labelControlTexture.Name = "labelControlTexture";
            labelControlTexture.Size = new System.Drawing.Size(89, 17);
            labelControlTexture.TabIndex = 16;
            labelControlTexture.Text = "Texture:";
            // 
            // labelControlRotation
            // 
            labelControlRotation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlRotation.Location = new System.Drawing.Point(9, 108);
            labelControlRotation.Name = "labelControlRotation";
            labelControlRotation.Size = new System.Drawing.Size(89, 17);
            labelControlRotation.TabIndex = 11;
            labelControlRotation.Text = "Rotation:";
            // 
            // labelControlYoffset
            // 
            labelControlYoffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlYoffset.Location = new System.Drawing.Point(9, 82);
            labelControlYoffset.Name = "labelControlYoffset";
            labelControlYoffset.Size = new System.Drawing.Size(89, 17);
            labelControlYoffset.TabIndex = 8;
            labelControlYoffset.Text = "Y offset:";
            // 
            // labelControlResolution
            // 
            labelControlResolution.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlResolution.Location = new System.Drawing.Point(9, 56);
            labelControlResolution.Name = "labelControlResolution";
            labelControlResolution.Size = new System.Drawing.Size(89, 17);
            labelControlResolution.TabIndex = 5;
            labelControlResolution.Text = "Resolution:";
            // 
            // spinEditRadius
            // 
            spinEditRadius.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditRadius.Location = new System.Drawing.Point(104, 3);
            spinEditRadius.Name = "spinEditRadius";
            spinEditRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditRadius.Size = new System.Drawing.Size(79, 20);
            spinEditRadius.TabIndex = 1;
            spinEditRadius.ValueChanged += spinEditRadius_ValueChanged;
            // 
            // spinEditShape
            // 
            spinEditShape.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditShape.Location = new System.Drawing.Point(104, 29);
            spinEditShape.Name = "spinEditShape";
            spinEditShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditShape.Size = new System.Drawing.Size(79, 20);
            spinEditShape.TabIndex = 4;
            spinEditShape.ValueChanged += spinEditShape_ValueChanged;
            // 
            // spinEditResolution
            // 
            spinEditResolution.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditResolution.Location = new System.Drawing.Point(104, 55);
            spinEditResolution.Name = "spinEditResolution";
            spinEditResolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditResolution.Size = new System.Drawing.Size(79, 20);
            spinEditResolution.TabIndex = 6;
            spinEditResolution.ValueChanged += spinEditResolution_ValueChanged;
            // 
            // spinEditYOffset
            // 
            spinEditYOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditYOffset.Location = new System.Drawing.Point(104, 81);
            spinEditYOffset.Name = "spinEditYOffset";
            spinEditYOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditYOffset.Size = new System.Drawing.Size(79, 20);
            spinEditYOffset.TabIndex = 9;
            spinEditYOffset.ValueChanged += spinEditYOffset_ValueChanged;
            // 
            // spinEditRotation
            // 
            spinEditRotation.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditRotation.Location = new System.Drawing.Point(104, 107);
            spinEditRotation.Name = "spinEditRotation";
            spinEditRotation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditRotation.Size = new System.Drawing.Size(79, 20);
            spinEditRotation.TabIndex = 12;
            spinEditRotation.ValueChanged += spinEditRotation_ValueChanged;
            // 
            // buttonEditTextureFilespec
            // 
            buttonEditTextureFilespec.Location = new System.Drawing.Point(104, 159);
            buttonEditTextureFilespec.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            buttonEditTextureFilespec.Name = "buttonEditTextureFilespec";
            buttonEditTextureFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditTextureFilespec.Size = new System.Drawing.Size(287, 20);
            buttonEditTextureFilespec.TabIndex = 17;
            buttonEditTextureFilespec.ButtonClick += buttonEditTextureFilespec_ButtonClick;
            // 
            // colorPickEditColor
            // 
            colorPickEditColor.EditValue = System.Drawing.Color.Empty;
            colorPickEditColor.Location = new System.Drawing.Point(104, 133);
            colorPickEditColor.Name = "colorPickEditColor";
            colorPickEditColor.Properties.AutomaticColor = System.Drawing.Color.Black;
            colorPickEditColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            colorPickEditColor.Size = new System.Drawing.Size(131, 20);
            colorPickEditColor.TabIndex = 15;
            colorPickEditColor.ColorChanged += colorPickEditColor_ColorChanged;
            // 
            // labelControlColor
            // 
            labelControlColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlColor.Location = new System.Drawing.Point(9, 134);
            labelControlColor.Name = "labelControlColor";
            labelControlColor.Size = new System.Drawing.Size(89, 17);
            labelControlColor.TabIndex = 14;
            labelControlColor.Text = "Color:";
            // 
            // trackBarControlRotation
            // 
            trackBarControlRotation.EditValue = null;
            trackBarControlRotation.Location = new System.Drawing.Point(189, 107);
            trackBarControlRotation.Name = "trackBarControlRotation";
            trackBarControlRotation.Properties.AutoSize = false;
            trackBarControlRotation.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlRotation.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlRotation.Size = new System.Drawing.Size(205, 21);
            trackBarControlRotation.TabIndex = 13;
            trackBarControlRotation.ValueChanged += trackBarControlRotation_ValueChanged;
            // 
            // trackBarControlYOffset
            // 
            trackBarControlYOffset.EditValue = null;
            trackBarControlYOffset.Location = new System.Drawing.Point(189, 81);
            trackBarControlYOffset.Name = "trackBarControlYOffset";
            trackBarControlYOffset.Properties.AutoSize = false;
            trackBarControlYOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlYOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlYOffset.Size = new System.Drawing.Size(205, 21);
            trackBarControlYOffset.TabIndex = 10;
            trackBarControlYOffset.ValueChanged += trackBarControlYOffset_ValueChanged;
            // 
            // trackBarControlRadius
            // 
            trackBarControlRadius.EditValue = null;
            trackBarControlRadius.Location = new System.Drawing.Point(189, 3);
            trackBarControlRadius.Name = "trackBarControlRadius";
            trackBarControlRadius.Properties.AutoSize = false;
            trackBarControlRadius.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlRadius.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlRadius.Size = new System.Drawing.Size(205, 21);
            trackBarControlRadius.TabIndex = 2;
            trackBarControlRadius.ValueChanged += trackBarControlRadius_ValueChanged;
            // 
            // xUCSceneBackdropSkydome
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(trackBarControlRotation);
            Controls.Add(trackBarControlYOffset);
            Controls.Add(trackBarControlRadius);
            Controls.Add(colorPickEditColor);
            Controls.Add(labelControlColor);
            Controls.Add(buttonEditTextureFilespec);
            Controls.Add(spinEditRotation);
            Controls.Add(spinEditYOffset);
            Controls.Add(spinEditResolution);
            Controls.Add(spinEditShape);
            Controls.Add(spinEditRadius);
            Controls.Add(labelControlTriangleCount);
            Controls.Add(labelControlShape);
            Controls.Add(labelControlTextureInformation);
            Controls.Add(labelControlRadius);
            Controls.Add(labelControlTexture);
            Controls.Add(labelControlRotation);
            Controls.Add(labelControlYoffset);
            Controls.Add(labelControlResolution);
            Name = "xUCSceneBackdropSkydome";
            Size = new System.Drawing.Size(400, 221);
            ((System.ComponentModel.ISupportInitialize)spinEditRadius.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditShape.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditResolution.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditYOffset.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditRotation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditTextureFilespec.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEditColor.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRotation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRotation).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlYOffset.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlYOffset).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRadius.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlRadius).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        #region Windows Form Designer generated code (InitializeComponent)




        private DevExpress.XtraEditors.LabelControl labelControlTriangleCount;
        private DevExpress.XtraEditors.LabelControl labelControlShape;
        private DevExpress.XtraEditors.LabelControl labelControlTextureInformation;
        private DevExpress.XtraEditors.LabelControl labelControlRadius;
        private DevExpress.XtraEditors.LabelControl labelControlTexture;
        private DevExpress.XtraEditors.LabelControl labelControlRotation;
        private DevExpress.XtraEditors.LabelControl labelControlYoffset;
        private DevExpress.XtraEditors.LabelControl labelControlResolution;
        private DevExpress.XtraEditors.SpinEdit spinEditRadius;
        private DevExpress.XtraEditors.SpinEdit spinEditShape;
        private DevExpress.XtraEditors.SpinEdit spinEditResolution;
        private DevExpress.XtraEditors.SpinEdit spinEditYOffset;
        private DevExpress.XtraEditors.SpinEdit spinEditRotation;
        private DevExpress.XtraEditors.ButtonEdit buttonEditTextureFilespec;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditColor;
        private DevExpress.XtraEditors.LabelControl labelControlColor;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlRotation;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlYOffset;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlRadius;
        #endregion
    }
}
