namespace QUAMERA.HMES.Editor.Toolbox
{
    partial class xUCSelection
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
            this.labelControlSelectionTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSelectionName = new DevExpress.XtraEditors.LabelControl();
            this.labelControlWidgetScale = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // labelControlSelectionTitle
            // 
            this.labelControlSelectionTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSelectionTitle.Location = new System.Drawing.Point(9, 9);
            this.labelControlSelectionTitle.Margin = new System.Windows.Forms.Padding(9, 9, 6, 3);
            this.labelControlSelectionTitle.Name = "labelControlSelectionTitle";
            this.labelControlSelectionTitle.Size = new System.Drawing.Size(125, 15);
            this.labelControlSelectionTitle.TabIndex = 0;
            this.labelControlSelectionTitle.Text = "Selection";
            // 
            // labelControlSelectionName
            // 
            this.labelControlSelectionName.Appearance.Options.UseTextOptions = true;
            this.labelControlSelectionName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlSelectionName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSelectionName.Location = new System.Drawing.Point(15, 33);
            this.labelControlSelectionName.Margin = new System.Windows.Forms.Padding(15, 6, 6, 6);
            this.labelControlSelectionName.Name = "labelControlSelectionName";
            this.labelControlSelectionName.Size = new System.Drawing.Size(119, 32);
            this.labelControlSelectionName.TabIndex = 1;
            this.labelControlSelectionName.Text = "None";
            // 
            // labelControlWidgetScale
            // 
            this.labelControlWidgetScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlWidgetScale.Location = new System.Drawing.Point(9, 74);
            this.labelControlWidgetScale.Margin = new System.Windows.Forms.Padding(9, 3, 6, 3);
            this.labelControlWidgetScale.Name = "labelControlWidgetScale";
            this.labelControlWidgetScale.Size = new System.Drawing.Size(125, 15);
            this.labelControlWidgetScale.TabIndex = 2;
            this.labelControlWidgetScale.Text = "Scale";
            // 
            // xUCSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlWidgetScale);
            this.Controls.Add(this.labelControlSelectionName);
            this.Controls.Add(this.labelControlSelectionTitle);
            this.Name = "xUCSelection";
            this.Size = new System.Drawing.Size(140, 140);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlSelectionTitle;
        private DevExpress.XtraEditors.LabelControl labelControlSelectionName;
        private DevExpress.XtraEditors.LabelControl labelControlWidgetScale;
    }
}
