using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace QUAMERA.HMES.Snap
{
    /// <summary>
    /// This form allows the user to change the snap settings.
    /// </summary>
    public partial class xformSnapSettings : XtraForm
    {
        private const float ANGLE_MINIMUM = 1f;
        private const float ANGLE_MAXIMUM = 360f;

        private const float PERCENT_MINIMUM = 1f;
        private const float PERCENT_MAXIMUM = 100f;

        private System.ComponentModel.IContainer components = null;

        private LabelControl labelControlSnapAngle;
        private SpinEdit spinEditSnapAngle;
        private LabelControl labelControlDegrees;
        private LabelControl labelControlSnapPercent;
        private SpinEdit spinEditSnapPercent;
        private LabelControl labelControlPercent;
        private SimpleButton simpleButtonOK;
        private CheckEdit checkEditDoSnapAngle;
        private CheckEdit checkEditDoSnapPercent;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlSnapAngle = new LabelControl();
            this.spinEditSnapAngle = new SpinEdit();
            this.labelControlDegrees = new LabelControl();
            this.labelControlSnapPercent = new LabelControl();
            this.spinEditSnapPercent = new SpinEdit();
            this.labelControlPercent = new LabelControl();
            this.simpleButtonOK = new SimpleButton();
            this.checkEditDoSnapAngle = new CheckEdit();
            this.checkEditDoSnapPercent = new CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSnapAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSnapPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDoSnapAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDoSnapPercent.Properties)).BeginInit();
            this.SuspendLayout();

            // 
            // labelControlSnapAngle
            // 
            this.labelControlSnapAngle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSnapAngle.Location = new System.Drawing.Point(11, 42);
            this.labelControlSnapAngle.Name = "labelControlSnapAngle";
            this.labelControlSnapAngle.Size = new System.Drawing.Size(75, 15);
            this.labelControlSnapAngle.TabIndex = 2;
            this.labelControlSnapAngle.Text = "Snap angle:";

            // 
            // spinEditSnapAngle
            // 
            this.spinEditSnapAngle.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSnapAngle.Location = new System.Drawing.Point(92, 40);
            this.spinEditSnapAngle.Name = "spinEditSnapAngle";
            this.spinEditSnapAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSnapAngle.Size = new System.Drawing.Size(100, 20);
            this.spinEditSnapAngle.TabIndex = 3;
            this.spinEditSnapAngle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSnapAngle_HelpRequested);

            // 
            // labelControlDegrees
            // 
            this.labelControlDegrees.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDegrees.Location = new System.Drawing.Point(198, 42);
            this.labelControlDegrees.Name = "labelControlDegrees";
            this.labelControlDegrees.Size = new System.Drawing.Size(60, 15);
            this.labelControlDegrees.TabIndex = 4;
            this.labelControlDegrees.Text = "degrees";

            // 
            // labelControlSnapPercent
            // 
            this.labelControlSnapPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSnapPercent.Location = new System.Drawing.Point(11, 94);
            this.labelControlSnapPercent.Name = "labelControlSnapPercent";
            this.labelControlSnapPercent.Size = new System.Drawing.Size(75, 15);
            this.labelControlSnapPercent.TabIndex = 6;
            this.labelControlSnapPercent.Text = "Snap percent:";

            // 
            // spinEditSnapPercent
            // 
            this.spinEditSnapPercent.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSnapPercent.Location = new System.Drawing.Point(92, 92);
            this.spinEditSnapPercent.Name = "spinEditSnapPercent";
            this.spinEditSnapPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSnapPercent.Size = new System.Drawing.Size(100, 20);
            this.spinEditSnapPercent.TabIndex = 7;
            this.spinEditSnapPercent.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSnapPercent_HelpRequested);

            // 
            // labelControlPercent
            // 
            this.labelControlPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlPercent.Location = new System.Drawing.Point(198, 94);
            this.labelControlPercent.Name = "labelControlPercent";
            this.labelControlPercent.Size = new System.Drawing.Size(60, 15);
            this.labelControlPercent.TabIndex = 8;
            this.labelControlPercent.Text = "percent";

            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(285, 12);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);

            // 
            // checkEditDoSnapAngle
            // 
            this.checkEditDoSnapAngle.Location = new System.Drawing.Point(92, 14);
            this.checkEditDoSnapAngle.Name = "checkEditDoSnapAngle";
            this.checkEditDoSnapAngle.Properties.Caption = "Snap rotation to angle";
            this.checkEditDoSnapAngle.Size = new System.Drawing.Size(166, 20);
            this.checkEditDoSnapAngle.TabIndex = 1;
            this.checkEditDoSnapAngle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditDoSnapAngle_HelpRequested);

            // 
            // checkEditDoSnapPercent
            // 
            this.checkEditDoSnapPercent.Location = new System.Drawing.Point(92, 66);
            this.checkEditDoSnapPercent.Name = "checkEditDoSnapPercent";
            this.checkEditDoSnapPercent.Properties.Caption = "Snap scale to percent";
            this.checkEditDoSnapPercent.Size = new System.Drawing.Size(166, 20);
            this.checkEditDoSnapPercent.TabIndex = 5;
            this.checkEditDoSnapPercent.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditDoSnapPercent_HelpRequested);

            // 
            // xformSnapSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 128);
            this.Controls.Add(this.checkEditDoSnapPercent);
            this.Controls.Add(this.checkEditDoSnapAngle);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlPercent);
            this.Controls.Add(this.spinEditSnapPercent);
            this.Controls.Add(this.labelControlSnapPercent);
            this.Controls.Add(this.labelControlDegrees);
            this.Controls.Add(this.spinEditSnapAngle);
            this.Controls.Add(this.labelControlSnapAngle);
            this.Name = "xformSnapSettings";
            this.Text = "Snap Settings";
            this.Shown += new System.EventHandler(this.xformSnapSettings_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSnapAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSnapPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDoSnapAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDoSnapPercent.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
