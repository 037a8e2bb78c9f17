using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.OpenGL;
using System;
using System.Windows.Forms;

namespace QUAMERA.HMES.Editor.Function
{
    partial class xUCTerrainTopologyExtend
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditTileFilespec = new DevExpress.XtraEditors.ButtonEdit();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClear = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlFileInformation = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlTileColumn = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditTileColumn = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlTileColumn = new DevExpress.XtraEditors.LabelControl();
            this.spinEditTileRow = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlTileRow = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlTileRow = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTileDimensions = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonRotate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonFlipVertical = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonFlipHorizontal = new DevExpress.XtraEditors.SimpleButton();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditTileFilespec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTileColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTileColumn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTileColumn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTileRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTileRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTileRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlFilespec
            // 
            this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFilespec.Location = new System.Drawing.Point(9, 9);
            this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlFilespec.Name = "labelControlFilespec";
            this.labelControlFilespec.Size = new System.Drawing.Size(75, 17);
            this.labelControlFilespec.TabIndex = 0;
            this.labelControlFilespec.Text = "Filespec:";
            // 
            // buttonEditTileFilespec
            // 
            this.buttonEditTileFilespec.Location = new System.Drawing.Point(90, 8);
            this.buttonEditTileFilespec.Name = "buttonEditTileFilespec";
            this.buttonEditTileFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditTileFilespec.Size = new System.Drawing.Size(290, 20);
            this.buttonEditTileFilespec.TabIndex = 1;
            this.buttonEditTileFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditTileFilespec_ButtonClick);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(90, 277);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 15;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            // 
            // simpleButtonClear
            // 
            this.simpleButtonClear.Location = new System.Drawing.Point(90, 248);
            this.simpleButtonClear.Name = "simpleButtonClear";
            this.simpleButtonClear.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClear.TabIndex = 14;
            this.simpleButtonClear.Text = "Clear";
            this.simpleButtonClear.Click += new System.EventHandler(this.simpleButtonClear_Click);
            // 
            // labelControlFileInformation
            // 
            this.labelControlFileInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFileInformation.Location = new System.Drawing.Point(90, 34);
            this.labelControlFileInformation.Name = "labelControlFileInformation";
            this.labelControlFileInformation.Size = new System.Drawing.Size(290, 17);
            this.labelControlFileInformation.TabIndex = 2;
            this.labelControlFileInformation.Text = "-";
            // 
            // trackBarControlTileColumn
            // 
            this.trackBarControlTileColumn.EditValue = null;
            this.trackBarControlTileColumn.Location = new System.Drawing.Point(90, 80);
            this.trackBarControlTileColumn.Name = "trackBarControlTileColumn";
            this.trackBarControlTileColumn.Properties.AutoSize = false;
            this.trackBarControlTileColumn.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlTileColumn.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlTileColumn.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlTileColumn.TabIndex = 5;
            this.trackBarControlTileColumn.ValueChanged += new System.EventHandler(this.trackBarControlTileColumn_ValueChanged);
            // 
            // spinEditTileColumn
            // 
            this.spinEditTileColumn.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditTileColumn.Location = new System.Drawing.Point(280, 80);
            this.spinEditTileColumn.Name = "spinEditTileColumn";
            this.spinEditTileColumn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditTileColumn.Size = new System.Drawing.Size(100, 20);
            this.spinEditTileColumn.TabIndex = 6;
            this.spinEditTileColumn.ValueChanged += new System.EventHandler(this.spinEditTileColumn_ValueChanged);
            // 
            // labelControlTileColumn
            // 
            this.labelControlTileColumn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTileColumn.Location = new System.Drawing.Point(9, 81);
            this.labelControlTileColumn.Name = "labelControlTileColumn";
            this.labelControlTileColumn.Size = new System.Drawing.Size(75, 17);
            this.labelControlTileColumn.TabIndex = 4;
            this.labelControlTileColumn.Text = "Tile column:";
            // 
            // spinEditTileRow
            // 
            this.spinEditTileRow.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditTileRow.Location = new System.Drawing.Point(280, 105);
            this.spinEditTileRow.Name = "spinEditTileRow";
            this.spinEditTileRow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditTileRow.Size = new System.Drawing.Size(100, 20);
            this.spinEditTileRow.TabIndex = 9;
            this.spinEditTileRow.ValueChanged += new System.EventHandler(this.spinEditTileRow_ValueChanged);
            // 
            // trackBarControlTileRow
            // 
            this.trackBarControlTileRow.EditValue = null;
            this.trackBarControlTileRow.Location = new System.Drawing.Point(90, 106);
            this.trackBarControlTileRow.Name = "trackBarControlTileRow";
            this.trackBarControlTileRow.Properties.AutoSize = false;
            this.trackBarControlTileRow.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlTileRow.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlTileRow.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlTileRow.TabIndex = 8;
            this.trackBarControlTileRow.ValueChanged += new System.EventHandler(this.trackBarControlTileRow_ValueChanged);
            // 
            // labelControlTileRow
            // 
            this.labelControlTileRow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTileRow.Location = new System.Drawing.Point(9, 106);
            this.labelControlTileRow.Name = "labelControlTileRow";
            this.labelControlTileRow.Size = new System.Drawing.Size(75, 17);
            this.labelControlTileRow.TabIndex = 7;
            this.labelControlTileRow.Text = "Tile row:";
            // 
            // labelControlTileDimensions
            // 
            this.labelControlTileDimensions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTileDimensions.Location = new System.Drawing.Point(90, 57);
            this.labelControlTileDimensions.Name = "labelControlTileDimensions";
            this.labelControlTileDimensions.Size = new System.Drawing.Size(290, 17);
            this.labelControlTileDimensions.TabIndex = 3;
            this.labelControlTileDimensions.Text = "-";
            // 
            // simpleButtonRotate
            // 
            this.simpleButtonRotate.Location = new System.Drawing.Point(90, 219);
            this.simpleButtonRotate.Name = "simpleButtonRotate";
            this.simpleButtonRotate.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonRotate.TabIndex = 13;
            this.simpleButtonRotate.Text = "Rotate";
            this.simpleButtonRotate.Click += new System.EventHandler(this.simpleButtonRotate_Click);
            // 
            // simpleButtonFlipVertical
            // 
            this.simpleButtonFlipVertical.Location = new System.Drawing.Point(90, 190);
            this.simpleButtonFlipVertical.Name = "simpleButtonFlipVertical";
            this.simpleButtonFlipVertical.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonFlipVertical.TabIndex = 12;
            this.simpleButtonFlipVertical.Text = "Flip Vert";
            this.simpleButtonFlipVertical.Click += new System.EventHandler(this.simpleButtonFlipVertical_Click);
            // 
            // simpleButtonFlipHorizontal
            // 
            this.simpleButtonFlipHorizontal.Location = new System.Drawing.Point(90, 161);
            this.simpleButtonFlipHorizontal.Name = "simpleButtonFlipHorizontal";
            this.simpleButtonFlipHorizontal.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonFlipHorizontal.TabIndex = 11;
            this.simpleButtonFlipHorizontal.Text = "Flip Horz";
            this.simpleButtonFlipHorizontal.Click += new System.EventHandler(this.simpleButtonFlipHorizontal_Click);
            // 
            // separatorControl1
            // 
            this.separatorControl1.Location = new System.Drawing.Point(3, 132);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Size = new System.Drawing.Size(394, 23);
            this.separatorControl1.TabIndex = 10;
            // 
            // xUCTerrainTopologyExtend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.labelControlTileDimensions);
            this.Controls.Add(this.simpleButtonFlipVertical);
            this.Controls.Add(this.simpleButtonFlipHorizontal);
            this.Controls.Add(this.trackBarControlTileColumn);
            this.Controls.Add(this.spinEditTileColumn);
            this.Controls.Add(this.labelControlTileColumn);
            this.Controls.Add(this.spinEditTileRow);
            this.Controls.Add(this.trackBarControlTileRow);
            this.Controls.Add(this.labelControlTileRow);
            this.Controls.Add(this.labelControlFileInformation);
            this.Controls.Add(this.simpleButtonClear);
            this.Controls.Add(this.simpleButtonRotate);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.buttonEditTileFilespec);
            this.Controls.Add(this.labelControlFilespec);
            this.Name = "xUCTerrainTopologyExtend";
            this.Size = new System.Drawing.Size(400, 320);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditTileFilespec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTileColumn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTileColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTileColumn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTileRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTileRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTileRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlFilespec;
        private DevExpress.XtraEditors.ButtonEdit buttonEditTileFilespec;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClear;
        private DevExpress.XtraEditors.LabelControl labelControlFileInformation;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlTileColumn;
        private DevExpress.XtraEditors.SpinEdit spinEditTileColumn;
        private DevExpress.XtraEditors.LabelControl labelControlTileColumn;
        private DevExpress.XtraEditors.SpinEdit spinEditTileRow;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlTileRow;
        private DevExpress.XtraEditors.LabelControl labelControlTileRow;
        private DevExpress.XtraEditors.LabelControl labelControlTileDimensions;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRotate;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFlipVertical;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFlipHorizontal;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
    }
}
