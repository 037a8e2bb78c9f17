using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace QUAMERA.HMES.Editor.Function;
// ##########################################################################################################################

partial class xUCSceneBackdropCubeGradient
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    private LabelControl labelControlHeight;
    private LabelControl labelControlSize;
    private LabelControl labelControlCenterPercent;
    private LabelControl labelControlColorTop;
    private LabelControl labelControlCenter;
    private LabelControl labelControlColorBottom;
    private LabelControl labelControlColorMiddle;
    private SpinEdit spinEditSize;
    private CheckEdit checkEditCube;
    private SpinEdit spinEditHeight;
    private SpinEdit spinEditCenter;
    private ColorPickEdit colorPickEditColorTop;
    private ColorPickEdit colorPickEditColorMiddle;
    private ColorPickEdit colorPickEditColorBottom;
    private TrackBarControl trackBarControlHeight;
    private TrackBarControl trackBarControlSize;
    private TrackBarControl trackBarControlCenter;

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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        labelControlHeight = new LabelControl();
        labelControlSize = new LabelControl();
        labelControlCenterPercent = new LabelControl();
        labelControlColorTop = new LabelControl();
        labelControlCenter = new LabelControl();
        labelControlColorBottom = new LabelControl();
        labelControlColorMiddle = new LabelControl();
        spinEditSize = new SpinEdit();
        checkEditCube = new CheckEdit();
        spinEditHeight = new SpinEdit();
        spinEditCenter = new SpinEdit();
        colorPickEditColorTop = new ColorPickEdit();
        colorPickEditColorMiddle = new ColorPickEdit();
        colorPickEditColorBottom = new ColorPickEdit();
        trackBarControlHeight = new TrackBarControl();
        trackBarControlSize = new TrackBarControl();
        trackBarControlCenter = new TrackBarControl();
        ((ISupportInitialize)spinEditSize.Properties).BeginInit();
        ((ISupportInitialize)checkEditCube.Properties).BeginInit();
        ((ISupportInitialize)spinEditHeight.Properties).BeginInit();
        ((ISupportInitialize)spinEditCenter.Properties).BeginInit();
        ((ISupportInitialize)colorPickEditColorTop.Properties).BeginInit();
        ((ISupportInitialize)colorPickEditColorMiddle.Properties).BeginInit();
        ((ISupportInitialize)colorPickEditColorBottom.Properties).BeginInit();
        ((ISupportInitialize)trackBarControlHeight).BeginInit();
        ((ISupportInitialize)trackBarControlHeight.Properties).BeginInit();
        ((ISupportInitialize)trackBarControlSize).BeginInit();
        ((ISupportInitialize)trackBarControlSize.Properties).BeginInit();
        ((ISupportInitialize)trackBarControlCenter).BeginInit();
        ((ISupportInitialize)trackBarControlCenter.Properties).BeginInit();
        SuspendLayout();
        // labelControlHeight
        labelControlHeight.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlHeight.Location = new Point(9, 30);
        labelControlHeight.Name = "labelControlHeight";
        labelControlHeight.Size = new Size(89, 17);
        labelControlHeight.TabIndex = 4;
        labelControlHeight.Text = "Height:";
        // labelControlSize
        labelControlSize.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlSize.Location = new Point(9, 4);
        labelControlSize.Margin = new Padding(9, 12, 3, 0);
        labelControlSize.Name = "labelControlSize";
        labelControlSize.Size = new Size(89, 17);
        labelControlSize.TabIndex = 0;
        labelControlSize.Text = "Size:";
        // labelControlCenterPercent
        labelControlCenterPercent.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlCenterPercent.Location = new Point(187, 134);
        labelControlCenterPercent.Margin = new Padding(1, 0, 3, 0);
        labelControlCenterPercent.Name = "labelControlCenterPercent";
        labelControlCenterPercent.Size = new Size(20, 17);
        labelControlCenterPercent.TabIndex = 15;
        labelControlCenterPercent.Text = "%";
        // labelControlColorTop
        labelControlColorTop.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlColorTop.Location = new Point(9, 56);
        labelControlColorTop.Name = "labelControlColorTop";
        labelControlColorTop.Size = new Size(89, 17);
        labelControlColorTop.TabIndex = 7;
        labelControlColorTop.Text = "Top color:";
        // labelControlCenter
        labelControlCenter.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlCenter.Location = new Point(9, 136);
        labelControlCenter.Name = "labelControlCenter";
        labelControlCenter.Size = new Size(89, 17);
        labelControlCenter.TabIndex = 13;
        labelControlCenter.Text = "Midpoint:";
        // labelControlColorBottom
        labelControlColorBottom.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlColorBottom.Location = new Point(9, 108);
        labelControlColorBottom.Name = "labelControlColorBottom";
        labelControlColorBottom.Size = new Size(89, 17);
        labelControlColorBottom.TabIndex = 11;
        labelControlColorBottom.Text = "Bottom color:";
        // labelControlColorMiddle
        labelControlColorMiddle.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlColorMiddle.Location = new Point(9, 82);
        labelControlColorMiddle.Name = "labelControlColorMiddle";
        labelControlColorMiddle.Size = new Size(89, 17);
        labelControlColorMiddle.TabIndex = 9;
        labelControlColorMiddle.Text = "Middle color:";
        // spinEditSize
        spinEditSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        spinEditSize.Location = new Point(104, 3);
        spinEditSize.Name = "spinEditSize";
        spinEditSize.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        spinEditSize.Size = new Size(79, 20);
        spinEditSize.TabIndex = 1;
        spinEditSize.ValueChanged += spinEditSize_ValueChanged;
        // checkEditCube
        checkEditCube.Location = new Point(189, 3);
        checkEditCube.Name = "checkEditCube";
        checkEditCube.Properties.Caption = "Cube";
        checkEditCube.Size = new Size(50, 20);
        checkEditCube.TabIndex = 2;
        checkEditCube.CheckedChanged += checkEditCube_CheckedChanged;
        // spinEditHeight
        spinEditHeight.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        spinEditHeight.Location = new Point(104, 29);
        spinEditHeight.Name = "spinEditHeight";
        spinEditHeight.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        spinEditHeight.Size = new Size(79, 20);
        spinEditHeight.TabIndex = 5;
        spinEditHeight.ValueChanged += spinEditHeight_ValueChanged;
        // spinEditCenter
        spinEditCenter.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        spinEditCenter.Location = new Point(104, 133);
        spinEditCenter.Name = "spinEditCenter";
        spinEditCenter.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        spinEditCenter.Size = new Size(79, 20);
        spinEditCenter.TabIndex = 14;
        spinEditCenter.ValueChanged += spinEditCenter_ValueChanged;
        // colorPickEditColorTop
        colorPickEditColorTop.EditValue = Color.Empty;
        colorPickEditColorTop.Location = new Point(104, 55);
        colorPickEditColorTop.Name = "colorPickEditColorTop";
        colorPickEditColorTop.Properties.AutomaticColor = Color.Black;
        colorPickEditColorTop.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        colorPickEditColorTop.Size = new Size(131, 20);
        colorPickEditColorTop.TabIndex = 8;
        colorPickEditColorTop.ColorChanged += colorPickEditColorTop_ColorChanged;
        // colorPickEditColorMiddle
        colorPickEditColorMiddle.EditValue = Color.Empty;
        colorPickEditColorMiddle.Location = new Point(104, 81);
        colorPickEditColorMiddle.Name = "colorPickEditColorMiddle";
        colorPickEditColorMiddle.Properties.AutomaticColor = Color.Black;
        colorPickEditColorMiddle.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        colorPickEditColorMiddle.Size = new Size(131, 20);
        colorPickEditColorMiddle.TabIndex = 10;
        colorPickEditColorMiddle.ColorChanged += colorPickEditColorMiddle_ColorChanged;
        // colorPickEditColorBottom
        colorPickEditColorBottom.EditValue = Color.Empty;
        colorPickEditColorBottom.Location = new Point(104, 107);
        colorPickEditColorBottom.Name = "colorPickEditColorBottom";
        colorPickEditColorBottom.Properties.AutomaticColor = Color.Black;
        colorPickEditColorBottom.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        colorPickEditColorBottom.Size = new Size(131, 20);
        colorPickEditColorBottom.TabIndex = 12;
        colorPickEditColorBottom.ColorChanged += colorPickEditColorBottom_ColorChanged;
        // trackBarControlHeight
        trackBarControlHeight.EditValue = null;
        trackBarControlHeight.Location = new Point(189, 29);
        trackBarControlHeight.Name = "trackBarControlHeight";
        trackBarControlHeight.Properties.AutoSize = false;
        trackBarControlHeight.Properties.LabelAppearance.Options.UseTextOptions = true;
        trackBarControlHeight.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
        trackBarControlHeight.Size = new Size(205, 21);
        trackBarControlHeight.TabIndex = 6;
        trackBarControlHeight.ValueChanged += trackBarControlHeight_ValueChanged;
        // trackBarControlSize
        trackBarControlSize.EditValue = null;
        trackBarControlSize.Location = new Point(245, 3);
        trackBarControlSize.Name = "trackBarControlSize";
        trackBarControlSize.Properties.AutoSize = false;
        trackBarControlSize.Properties.LabelAppearance.Options.UseTextOptions = true;
        trackBarControlSize.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
        trackBarControlSize.Size = new Size(149, 21);
        trackBarControlSize.TabIndex = 3;
        trackBarControlSize.ValueChanged += trackBarControlSize_ValueChanged;
        // trackBarControlCenter
        trackBarControlCenter.EditValue = null;
        trackBarControlCenter.Location = new Point(213, 133);
        trackBarControlCenter.Name = "trackBarControlCenter";
        trackBarControlCenter.Properties.AutoSize = false;
        trackBarControlCenter.Properties.LabelAppearance.Options.UseTextOptions = true;
        trackBarControlCenter.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
        trackBarControlCenter.Size = new Size(181, 21);
        trackBarControlCenter.TabIndex = 16;
        trackBarControlCenter.ValueChanged += trackBarControlCenter_ValueChanged;
        // xUCSceneBackdropCubeGradient
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(trackBarControlCenter);
        Controls.Add(trackBarControlSize);
        Controls.Add(trackBarControlHeight);
        Controls.Add(colorPickEditColorBottom);
        Controls.Add(colorPickEditColorMiddle);
        Controls.Add(colorPickEditColorTop);
        Controls.Add(spinEditCenter);
        Controls.Add(spinEditHeight);
        Controls.Add(checkEditCube);
        Controls.Add(spinEditSize);
        Controls.Add(labelControlHeight);
        Controls.Add(labelControlSize);
        Controls.Add(labelControlCenterPercent);
        Controls.Add(labelControlColorTop);
        Controls.Add(labelControlCenter);
        Controls.Add(labelControlColorBottom);
        Controls.Add(labelControlColorMiddle);
        Name = "xUCSceneBackdropCubeGradient";
        Size = new Size(400, 180);
        ((ISupportInitialize)spinEditSize.Properties).EndInit();
        ((ISupportInitialize)checkEditCube.Properties).EndInit();
        ((ISupportInitialize)spinEditHeight.Properties).EndInit();
        ((ISupportInitialize)spinEditCenter.Properties).EndInit();
        ((ISupportInitialize)colorPickEditColorTop.Properties).EndInit();
        ((ISupportInitialize)colorPickEditColorMiddle.Properties).EndInit();
        ((ISupportInitialize)colorPickEditColorBottom.Properties).EndInit();
        ((ISupportInitialize)trackBarControlHeight.Properties).EndInit();
        ((ISupportInitialize)trackBarControlHeight).EndInit();
        ((ISupportInitialize)trackBarControlSize.Properties).EndInit();
        ((ISupportInitialize)trackBarControlSize).EndInit();
        ((ISupportInitialize)trackBarControlCenter.Properties).EndInit();
        ((ISupportInitialize)trackBarControlCenter).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
// ##########################################################################################################################
