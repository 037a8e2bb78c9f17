namespace QUAMERA.HMES.Editor.Toolbox
{
    partial class xUCConstrain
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
            this.checkButtonConstrainNone = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonConstrainYZ = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonConstrainXZ = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonConstrainXY = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonConstrainZ = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonConstrainY = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonConstrainX = new DevExpress.XtraEditors.CheckButton();
            this.SuspendLayout();
            // 
            // checkButtonConstrainNone
            // 
            this.checkButtonConstrainNone.GroupIndex = 0;
            this.checkButtonConstrainNone.Location = new System.Drawing.Point(6, 3);
            this.checkButtonConstrainNone.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.checkButtonConstrainNone.Name = "checkButtonConstrainNone";
            this.checkButtonConstrainNone.Size = new System.Drawing.Size(79, 23);
            this.checkButtonConstrainNone.TabIndex = 0;
            this.checkButtonConstrainNone.TabStop = false;
            this.checkButtonConstrainNone.Text = "No Constraint";
            // 
            // checkButtonConstrainYZ
            // 
            this.checkButtonConstrainYZ.GroupIndex = 0;
            this.checkButtonConstrainYZ.Location = new System.Drawing.Point(6, 153);
            this.checkButtonConstrainYZ.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.checkButtonConstrainYZ.Name = "checkButtonConstrainYZ";
            this.checkButtonConstrainYZ.Size = new System.Drawing.Size(79, 23);
            this.checkButtonConstrainYZ.TabIndex = 6;
            this.checkButtonConstrainYZ.TabStop = false;
            this.checkButtonConstrainYZ.Text = "axis";
            // 
            // checkButtonConstrainXZ
            // 
            this.checkButtonConstrainXZ.GroupIndex = 0;
            this.checkButtonConstrainXZ.Location = new System.Drawing.Point(6, 128);
            this.checkButtonConstrainXZ.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.checkButtonConstrainXZ.Name = "checkButtonConstrainXZ";
            this.checkButtonConstrainXZ.Size = new System.Drawing.Size(79, 23);
            this.checkButtonConstrainXZ.TabIndex = 5;
            this.checkButtonConstrainXZ.TabStop = false;
            this.checkButtonConstrainXZ.Text = "axis";
            // 
            // checkButtonConstrainXY
            // 
            this.checkButtonConstrainXY.GroupIndex = 0;
            this.checkButtonConstrainXY.Location = new System.Drawing.Point(6, 103);
            this.checkButtonConstrainXY.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.checkButtonConstrainXY.Name = "checkButtonConstrainXY";
            this.checkButtonConstrainXY.Size = new System.Drawing.Size(79, 23);
            this.checkButtonConstrainXY.TabIndex = 4;
            this.checkButtonConstrainXY.TabStop = false;
            this.checkButtonConstrainXY.Text = "axis";
            // 
            // checkButtonConstrainZ
            // 
            this.checkButtonConstrainZ.GroupIndex = 0;
            this.checkButtonConstrainZ.Location = new System.Drawing.Point(6, 78);
            this.checkButtonConstrainZ.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.checkButtonConstrainZ.Name = "checkButtonConstrainZ";
            this.checkButtonConstrainZ.Size = new System.Drawing.Size(79, 23);
            this.checkButtonConstrainZ.TabIndex = 3;
            this.checkButtonConstrainZ.TabStop = false;
            this.checkButtonConstrainZ.Text = "axis";
            // 
            // checkButtonConstrainY
            // 
            this.checkButtonConstrainY.GroupIndex = 0;
            this.checkButtonConstrainY.Location = new System.Drawing.Point(6, 53);
            this.checkButtonConstrainY.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.checkButtonConstrainY.Name = "checkButtonConstrainY";
            this.checkButtonConstrainY.Size = new System.Drawing.Size(79, 23);
            this.checkButtonConstrainY.TabIndex = 2;
            this.checkButtonConstrainY.TabStop = false;
            this.checkButtonConstrainY.Text = "axis";
            // 
            // checkButtonConstrainX
            // 
            this.checkButtonConstrainX.GroupIndex = 0;
            this.checkButtonConstrainX.Location = new System.Drawing.Point(6, 28);
            this.checkButtonConstrainX.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.checkButtonConstrainX.Name = "checkButtonConstrainX";
            this.checkButtonConstrainX.Size = new System.Drawing.Size(79, 23);
            this.checkButtonConstrainX.TabIndex = 1;
            this.checkButtonConstrainX.TabStop = false;
            this.checkButtonConstrainX.Text = "axis";
            // 
            // xUCConstrain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkButtonConstrainNone);
            this.Controls.Add(this.checkButtonConstrainYZ);
            this.Controls.Add(this.checkButtonConstrainXZ);
            this.Controls.Add(this.checkButtonConstrainXY);
            this.Controls.Add(this.checkButtonConstrainZ);
            this.Controls.Add(this.checkButtonConstrainY);
            this.Controls.Add(this.checkButtonConstrainX);
            this.Name = "xUCConstrain";
            this.Size = new System.Drawing.Size(140, 186);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckButton checkButtonConstrainNone;
        private DevExpress.XtraEditors.CheckButton checkButtonConstrainYZ;
        private DevExpress.XtraEditors.CheckButton checkButtonConstrainXZ;
        private DevExpress.XtraEditors.CheckButton checkButtonConstrainXY;
        private DevExpress.XtraEditors.CheckButton checkButtonConstrainZ;
        private DevExpress.XtraEditors.CheckButton checkButtonConstrainY;
        private DevExpress.XtraEditors.CheckButton checkButtonConstrainX;
    }
}
