/*
 * A user control holding a single DevExpress check box captioned Invert, laid out in code by
 * InitializeComponent when constructed.
 */
using DevExpress.XtraEditors;

namespace QUAMERA.HMES.MaskGenerator
{
    internal class xUCInvert : XtraUserControl
    {
        private System.ComponentModel.IContainer? components;
        private CheckEdit checkEditInvert = null!;

        public xUCInvert()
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
        /// BeginInit and EndInit bracket the check box property setup, and layout stays suspended
        /// until the control is added.
        /// </summary>
        private void InitializeComponent()
        {
            checkEditInvert = new CheckEdit();
            ((System.ComponentModel.ISupportInitialize)checkEditInvert.Properties).BeginInit();
            SuspendLayout();
            // 
            // checkEditInvert
            // 
            checkEditInvert.Location = new System.Drawing.Point(9, 9);
            checkEditInvert.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            checkEditInvert.Name = "checkEditInvert";
            checkEditInvert.Properties.Caption = "Invert";
            checkEditInvert.Size = new System.Drawing.Size(75, 20);
            checkEditInvert.TabIndex = 0;
            // 
            // xUCInvert
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(checkEditInvert);
            Name = "xUCInvert";
            Size = new System.Drawing.Size(470, 40);
            ((System.ComponentModel.ISupportInitialize)checkEditInvert.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
