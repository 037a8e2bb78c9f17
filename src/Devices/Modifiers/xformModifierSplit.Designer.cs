using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    public partial class xformModifierSplit : XtraForm
    {
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        public xformModifierSplit()
        {
            InitializeComponent();
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer Generated Code

        // Required method for Designer support - do not modify the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // xformSplit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 804);
            this.Name = "xformSplit";
            this.Text = "xformSplit";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
