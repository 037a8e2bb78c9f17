/*
 * A DevExpress user control that lays out a seed spin editor with a Randomize button, plus minimum
 * and maximum rows that each pair a track bar with a spin editor; no event handlers are attached
 * here.
 */
using DevExpress.XtraEditors;

namespace QUAMERA.HMES.MaskGenerator
{
    internal class xUCRandom : XtraUserControl
    {
        private System.ComponentModel.IContainer? components;
        private SpinEdit spinEditGeneratorSeed = null!;
        private LabelControl labelControlGeneratorSeed = null!;
        private SimpleButton simpleButtonGeneratorRandomSeed = null!;
        private LabelControl labelControlMinimum = null!;
        private TrackBarControl trackBarControlMaximum = null!;
        private LabelControl labelControlMaximum = null!;
        private SpinEdit spinEditMaximum = null!;
        private TrackBarControl trackBarControlMinimum = null!;
        private SpinEdit spinEditMinimum = null!;

        public xUCRandom()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit on a control or its Properties defers processing of its settings until
        /// the matching EndInit near the end, once all values are set.
        /// </summary>
        private void InitializeComponent()
        {
            spinEditGeneratorSeed = new SpinEdit();
            labelControlGeneratorSeed = new LabelControl();
            simpleButtonGeneratorRandomSeed = new SimpleButton();
            labelControlMinimum = new LabelControl();
            trackBarControlMaximum = new TrackBarControl();
            labelControlMaximum = new LabelControl();
            spinEditMaximum = new SpinEdit();
            trackBarControlMinimum = new TrackBarControl();
            spinEditMinimum = new SpinEdit();
            ((System.ComponentModel.ISupportInitialize)spinEditGeneratorSeed.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlMaximum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlMaximum.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditMaximum.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlMinimum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlMinimum.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditMinimum.Properties).BeginInit();
            SuspendLayout();
            // 
            // spinEditGeneratorSeed
            // 
            spinEditGeneratorSeed.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditGeneratorSeed.Location = new System.Drawing.Point(80, 10);
            spinEditGeneratorSeed.Name = "spinEditGeneratorSeed";
            spinEditGeneratorSeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditGeneratorSeed.Size = new System.Drawing.Size(161, 20);
            spinEditGeneratorSeed.TabIndex = 1;
            // 
            // labelControlGeneratorSeed
            // 
            labelControlGeneratorSeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlGeneratorSeed.Location = new System.Drawing.Point(9, 12);
            labelControlGeneratorSeed.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
            labelControlGeneratorSeed.Name = "labelControlGeneratorSeed";
            labelControlGeneratorSeed.Size = new System.Drawing.Size(65, 15);
            labelControlGeneratorSeed.TabIndex = 0;
            labelControlGeneratorSeed.Text = "Seed:";
            // 
            // simpleButtonGeneratorRandomSeed
            // 
            simpleButtonGeneratorRandomSeed.Location = new System.Drawing.Point(247, 8);
            simpleButtonGeneratorRandomSeed.Name = "simpleButtonGeneratorRandomSeed";
            simpleButtonGeneratorRandomSeed.Size = new System.Drawing.Size(75, 23);
            simpleButtonGeneratorRandomSeed.TabIndex = 2;
            simpleButtonGeneratorRandomSeed.Text = "Randomize";
            // 
            // labelControlMinimum
            // 
            labelControlMinimum.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlMinimum.Location = new System.Drawing.Point(9, 40);
            labelControlMinimum.Name = "labelControlMinimum";
            labelControlMinimum.Size = new System.Drawing.Size(65, 15);
            labelControlMinimum.TabIndex = 3;
            labelControlMinimum.Text = "Minimum:";
            // 
            // trackBarControlMaximum
            // 
            trackBarControlMaximum.EditValue = null;
            trackBarControlMaximum.Location = new System.Drawing.Point(80, 63);
            trackBarControlMaximum.Name = "trackBarControlMaximum";
            trackBarControlMaximum.Properties.AutoSize = false;
            trackBarControlMaximum.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlMaximum.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlMaximum.Size = new System.Drawing.Size(275, 23);
            trackBarControlMaximum.TabIndex = 7;
            // 
            // labelControlMaximum
            // 
            labelControlMaximum.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlMaximum.Location = new System.Drawing.Point(9, 66);
            labelControlMaximum.Name = "labelControlMaximum";
            labelControlMaximum.Size = new System.Drawing.Size(65, 15);
            labelControlMaximum.TabIndex = 6;
            labelControlMaximum.Text = "Maximum:";
            // 
            // spinEditMaximum
            // 
            spinEditMaximum.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditMaximum.Location = new System.Drawing.Point(361, 64);
            spinEditMaximum.Name = "spinEditMaximum";
            spinEditMaximum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditMaximum.Size = new System.Drawing.Size(100, 20);
            spinEditMaximum.TabIndex = 8;
            // 
            // trackBarControlMinimum
            // 
            trackBarControlMinimum.EditValue = null;
            trackBarControlMinimum.Location = new System.Drawing.Point(80, 37);
            trackBarControlMinimum.Name = "trackBarControlMinimum";
            trackBarControlMinimum.Properties.AutoSize = false;
            trackBarControlMinimum.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlMinimum.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlMinimum.Size = new System.Drawing.Size(275, 23);
            trackBarControlMinimum.TabIndex = 4;
            // 
            // spinEditMinimum
            // 
            spinEditMinimum.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditMinimum.Location = new System.Drawing.Point(361, 38);
            spinEditMinimum.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            spinEditMinimum.Name = "spinEditMinimum";
            spinEditMinimum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditMinimum.Size = new System.Drawing.Size(100, 20);
            spinEditMinimum.TabIndex = 5;
            // 
            // xUCRandom
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(labelControlMinimum);
            Controls.Add(trackBarControlMaximum);
            Controls.Add(labelControlMaximum);
            Controls.Add(spinEditMaximum);
            Controls.Add(trackBarControlMinimum);
            Controls.Add(spinEditMinimum);
            Controls.Add(spinEditGeneratorSeed);
            Controls.Add(labelControlGeneratorSeed);
            Controls.Add(simpleButtonGeneratorRandomSeed);
            Name = "xUCRandom";
            Size = new System.Drawing.Size(470, 94);
            ((System.ComponentModel.ISupportInitialize)spinEditGeneratorSeed.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlMaximum.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlMaximum).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditMaximum.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlMinimum.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlMinimum).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditMinimum.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
