/*
 * A DevExpress user control that shows one check box captioned Normalize; it exposes no property
 * or event, so the box's state is reachable only through the private field.
 */
using DevExpress.XtraEditors;

namespace QUAMERA.HMES.MaskGenerator
{
    internal class xUCNormalize : XtraUserControl
    {
        private System.ComponentModel.IContainer? components;
        /// <summary>
        /// The null! initializer only silences the nullable warning, because InitializeComponent
        /// assigns the real control from the constructor.
        /// </summary>
        private CheckEdit checkEditNormalize = null!;

        public xUCNormalize()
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

        private void InitializeComponent()
        {
            checkEditNormalize = new CheckEdit();
            ((System.ComponentModel.ISupportInitialize)checkEditNormalize.Properties).BeginInit();
            SuspendLayout();
            // 
            // checkEditNormalize
            // 
            checkEditNormalize.Location = new System.Drawing.Point(9, 9);
            checkEditNormalize.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            checkEditNormalize.Name = "checkEditNormalize";
            checkEditNormalize.Properties.Caption = "Normalize";
            checkEditNormalize.Size = new System.Drawing.Size(75, 20);
            checkEditNormalize.TabIndex = 0;
            // 
            // xUCNormalize
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(checkEditNormalize);
            Name = "xUCNormalize";
            Size = new System.Drawing.Size(470, 40);
            ((System.ComponentModel.ISupportInitialize)checkEditNormalize.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
