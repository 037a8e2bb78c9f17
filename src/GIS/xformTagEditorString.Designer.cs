namespace QUAMERA.HMES.GIS
{
    partial class xformTagEditorString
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlTagName = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTagValueText = new DevExpress.XtraEditors.LabelControl();
            this.textEditTagValue = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTagValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(443, 12);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(443, 41);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // labelControlTagName
            // 
            this.labelControlTagName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTagName.Location = new System.Drawing.Point(24, 16);
            this.labelControlTagName.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelControlTagName.Name = "labelControlTagName";
            this.labelControlTagName.Size = new System.Drawing.Size(386, 15);
            this.labelControlTagName.TabIndex = 2;
            this.labelControlTagName.Text = "-";
            // 
            // labelControlTagValueText
            // 
            this.labelControlTagValueText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTagValueText.Location = new System.Drawing.Point(24, 45);
            this.labelControlTagValueText.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelControlTagValueText.Name = "labelControlTagValueText";
            this.labelControlTagValueText.Size = new System.Drawing.Size(80, 15);
            this.labelControlTagValueText.TabIndex = 3;
            this.labelControlTagValueText.Text = "Tag value:";
            // 
            // textEditTagValue
            // 
            this.textEditTagValue.Location = new System.Drawing.Point(110, 43);
            this.textEditTagValue.Name = "textEditTagValue";
            this.textEditTagValue.Size = new System.Drawing.Size(300, 20);
            this.textEditTagValue.TabIndex = 4;
            // 
            // xformTagEditorString
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 118);
            this.Controls.Add(this.textEditTagValue);
            this.Controls.Add(this.labelControlTagValueText);
            this.Controls.Add(this.labelControlTagName);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Name = "xformTagEditorString";
            this.Text = "Tag Editor";
            this.Load += new System.EventHandler(this.xformTagEditorString_Load);
            this.Shown += new System.EventHandler(this.xformTagEditorString_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.textEditTagValue.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControlTagName;
        private DevExpress.XtraEditors.LabelControl labelControlTagValueText;
        private DevExpress.XtraEditors.TextEdit textEditTagValue;
    }
}
