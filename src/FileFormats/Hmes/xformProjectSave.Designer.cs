namespace QUAMERA.HMES.FileFormats.Hmes {
    partial class xformProjectSave {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlMessage = new DevExpress.XtraEditors.LabelControl();
            this.checkedListBoxControlComponents = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.simpleButtonSelectNone = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.doublebufferPanelThumbnail = new QUAMERA.HMES.WinForms.Controls.DoublebufferPanel();
            this.textEditTitle = new DevExpress.XtraEditors.TextEdit();
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlComponents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTitle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(411, 41);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(411, 12);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // labelControlMessage
            // 
            this.labelControlMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMessage.Location = new System.Drawing.Point(18, 74);
            this.labelControlMessage.Margin = new System.Windows.Forms.Padding(9, 3, 9, 3);
            this.labelControlMessage.Name = "labelControlMessage";
            this.labelControlMessage.Size = new System.Drawing.Size(250, 15);
            this.labelControlMessage.TabIndex = 8;
            this.labelControlMessage.Text = "Choose the project components to save:";
            // 
            // checkedListBoxControlComponents
            // 
            this.checkedListBoxControlComponents.Location = new System.Drawing.Point(18, 101);
            this.checkedListBoxControlComponents.Margin = new System.Windows.Forms.Padding(9, 3, 3, 9);
            this.checkedListBoxControlComponents.Name = "checkedListBoxControlComponents";
            this.checkedListBoxControlComponents.Size = new System.Drawing.Size(360, 101);
            this.checkedListBoxControlComponents.TabIndex = 9;
            // 
            // simpleButtonSelectNone
            // 
            this.simpleButtonSelectNone.Location = new System.Drawing.Point(411, 111);
            this.simpleButtonSelectNone.Name = "simpleButtonSelectNone";
            this.simpleButtonSelectNone.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSelectNone.TabIndex = 3;
            this.simpleButtonSelectNone.Text = "None";
            this.simpleButtonSelectNone.Click += new System.EventHandler(this.simpleButtonSelectNone_Click);
            // 
            // simpleButtonSelectAll
            // 
            this.simpleButtonSelectAll.Location = new System.Drawing.Point(411, 82);
            this.simpleButtonSelectAll.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.simpleButtonSelectAll.Name = "simpleButtonSelectAll";
            this.simpleButtonSelectAll.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSelectAll.TabIndex = 2;
            this.simpleButtonSelectAll.Text = "All";
            this.simpleButtonSelectAll.Click += new System.EventHandler(this.simpleButtonSelectAll_Click);
            // 
            // doublebufferPanelThumbnail
            // 
            this.doublebufferPanelThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.doublebufferPanelThumbnail.Location = new System.Drawing.Point(18, 214);
            this.doublebufferPanelThumbnail.Name = "doublebufferPanelThumbnail";
            this.doublebufferPanelThumbnail.Size = new System.Drawing.Size(130, 130);
            this.doublebufferPanelThumbnail.TabIndex = 10;
            // 
            // textEditTitle
            // 
            this.textEditTitle.Location = new System.Drawing.Point(90, 43);
            this.textEditTitle.Name = "textEditTitle";
            this.textEditTitle.Size = new System.Drawing.Size(288, 20);
            this.textEditTitle.TabIndex = 7;
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTitle.Location = new System.Drawing.Point(18, 45);
            this.labelControlTitle.Margin = new System.Windows.Forms.Padding(9, 3, 9, 3);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Size = new System.Drawing.Size(60, 15);
            this.labelControlTitle.TabIndex = 6;
            this.labelControlTitle.Text = "Title:";
            // 
            // labelControlFilespecValue
            // 
            this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFilespecValue.Location = new System.Drawing.Point(96, 16);
            this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(9, 3, 30, 3);
            this.labelControlFilespecValue.Name = "labelControlFilespecValue";
            this.labelControlFilespecValue.Size = new System.Drawing.Size(282, 15);
            this.labelControlFilespecValue.TabIndex = 5;
            this.labelControlFilespecValue.Text = "-";
            // 
            // labelControlFilespec
            // 
            this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFilespec.Location = new System.Drawing.Point(18, 16);
            this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(9, 3, 9, 3);
            this.labelControlFilespec.Name = "labelControlFilespec";
            this.labelControlFilespec.Size = new System.Drawing.Size(60, 15);
            this.labelControlFilespec.TabIndex = 4;
            this.labelControlFilespec.Text = "Filespec:";
            // 
            // xformProjectSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 363);
            this.Controls.Add(this.labelControlFilespecValue);
            this.Controls.Add(this.labelControlFilespec);
            this.Controls.Add(this.textEditTitle);
            this.Controls.Add(this.labelControlTitle);
            this.Controls.Add(this.doublebufferPanelThumbnail);
            this.Controls.Add(this.simpleButtonSelectNone);
            this.Controls.Add(this.simpleButtonSelectAll);
            this.Controls.Add(this.checkedListBoxControlComponents);
            this.Controls.Add(this.labelControlMessage);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformProjectSave";
            this.Text = "Project Save Options";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformProjectSave_FormClosed);
            this.Load += new System.EventHandler(this.xformProjectSave_Load);
            this.Shown += new System.EventHandler(this.xformProjectSave_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlComponents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTitle.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.LabelControl labelControlMessage;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlComponents;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectNone;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAll;
        private QUAMERA.HMES.WinForms.Controls.DoublebufferPanel doublebufferPanelThumbnail;
        private DevExpress.XtraEditors.TextEdit textEditTitle;
        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;
        private DevExpress.XtraEditors.LabelControl labelControlFilespec;
    }
}
