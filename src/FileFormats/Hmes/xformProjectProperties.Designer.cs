using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace QUAMERA.HMES.FileFormats.Hmes
{
    partial class xformProjectProperties
    {
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControlTitle;
        private LabelControl labelControlSubject;
        private LabelControl labelControlAuthor;
        private LabelControl labelControlCompany;
        private LabelControl labelControlDate;
        private LabelControl labelControlComments;
        private TextEdit textEditTitle;
        private TextEdit textEditSubject;
        private TextEdit textEditAuthor;
        private TextEdit textEditCompany;
        private MemoEdit memoEditComments;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;
        private DateEdit dateEditDate;
        private LabelControl labelControlFileName;
        private LabelControl labelControlFilePath;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControlTitle = new LabelControl();
            this.labelControlSubject = new LabelControl();
            this.labelControlAuthor = new LabelControl();
            this.labelControlCompany = new LabelControl();
            this.labelControlDate = new LabelControl();
            this.labelControlComments = new LabelControl();
            this.textEditTitle = new TextEdit();
            this.textEditSubject = new TextEdit();
            this.textEditAuthor = new TextEdit();
            this.textEditCompany = new TextEdit();
            this.memoEditComments = new MemoEdit();
            this.simpleButtonOK = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            this.dateEditDate = new DateEdit();
            this.labelControlFileName = new LabelControl();
            this.labelControlFilePath = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSubject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditComments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDate.Properties.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTitle.Location = new System.Drawing.Point(12, 66);
            this.labelControlTitle.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Size = new System.Drawing.Size(65, 15);
            this.labelControlTitle.TabIndex = 2;
            this.labelControlTitle.Text = "Title:";
            // 
            // labelControlSubject
            // 
            this.labelControlSubject.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSubject.Location = new System.Drawing.Point(12, 92);
            this.labelControlSubject.Name = "labelControlSubject";
            this.labelControlSubject.Size = new System.Drawing.Size(65, 15);
            this.labelControlSubject.TabIndex = 4;
            this.labelControlSubject.Text = "Subject:";
            // 
            // labelControlAuthor
            // 
            this.labelControlAuthor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlAuthor.Location = new System.Drawing.Point(12, 118);
            this.labelControlAuthor.Name = "labelControlAuthor";
            this.labelControlAuthor.Size = new System.Drawing.Size(65, 15);
            this.labelControlAuthor.TabIndex = 6;
            this.labelControlAuthor.Text = "Author:";
            // 
            // labelControlCompany
            // 
            this.labelControlCompany.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlCompany.Location = new System.Drawing.Point(12, 144);
            this.labelControlCompany.Name = "labelControlCompany";
            this.labelControlCompany.Size = new System.Drawing.Size(65, 15);
            this.labelControlCompany.TabIndex = 8;
            this.labelControlCompany.Text = "Company:";
            // 
            // labelControlDate
            // 
            this.labelControlDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlDate.Location = new System.Drawing.Point(12, 170);
            this.labelControlDate.Name = "labelControlDate";
            this.labelControlDate.Size = new System.Drawing.Size(65, 15);
            this.labelControlDate.TabIndex = 10;
            this.labelControlDate.Text = "Date:";
            // 
            // labelControlComments
            // 
            this.labelControlComments.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlComments.Location = new System.Drawing.Point(12, 197);
            this.labelControlComments.Name = "labelControlComments";
            this.labelControlComments.Size = new System.Drawing.Size(65, 15);
            this.labelControlComments.TabIndex = 12;
            this.labelControlComments.Text = "Comments:";
            // 
            // textEditTitle
            // 
            this.textEditTitle.Location = new System.Drawing.Point(83, 64);
            this.textEditTitle.Name = "textEditTitle";
            this.textEditTitle.Size = new System.Drawing.Size(301, 20);
            this.textEditTitle.TabIndex = 3;
            this.textEditTitle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textEditTitle_HelpRequested);
            // 
            // textEditSubject
            // 
            this.textEditSubject.Location = new System.Drawing.Point(83, 90);
            this.textEditSubject.Name = "textEditSubject";
            this.textEditSubject.Size = new System.Drawing.Size(301, 20);
            this.textEditSubject.TabIndex = 5;
            this.textEditSubject.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textEditSubject_HelpRequested);
            // 
            // textEditAuthor
            // 
            this.textEditAuthor.Location = new System.Drawing.Point(83, 116);
            this.textEditAuthor.Name = "textEditAuthor";
            this.textEditAuthor.Size = new System.Drawing.Size(301, 20);
            this.textEditAuthor.TabIndex = 7;
            this.textEditAuthor.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textEditAuthor_HelpRequested);
            // 
            // textEditCompany
            // 
            this.textEditCompany.Location = new System.Drawing.Point(83, 142);
            this.textEditCompany.Name = "textEditCompany";
            this.textEditCompany.Size = new System.Drawing.Size(301, 20);
            this.textEditCompany.TabIndex = 9;
            this.textEditCompany.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textEditCompany_HelpRequested);
            // 
            // memoEditComments
            // 
            this.memoEditComments.Location = new System.Drawing.Point(83, 194);
            this.memoEditComments.Name = "memoEditComments";
            this.memoEditComments.Size = new System.Drawing.Size(301, 150);
            this.memoEditComments.TabIndex = 13;
            this.memoEditComments.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.memoEditComments_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(228, 356);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 14;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(309, 356);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 15;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // dateEditDate
            // 
            this.dateEditDate.EditValue = null;
            this.dateEditDate.Location = new System.Drawing.Point(83, 168);
            this.dateEditDate.Name = "dateEditDate";
            this.dateEditDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditDate.Size = new System.Drawing.Size(301, 20);
            this.dateEditDate.TabIndex = 11;
            this.dateEditDate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.dateEditDate_HelpRequested);
            // 
            // labelControlFileName
            // 
            this.labelControlFileName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFileName.Location = new System.Drawing.Point(12, 12);
            this.labelControlFileName.Name = "labelControlFileName";
            this.labelControlFileName.Size = new System.Drawing.Size(372, 15);
            this.labelControlFileName.TabIndex = 0;
            this.labelControlFileName.Text = "-";
            // 
            // labelControlFilePath
            // 
            this.labelControlFilePath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFilePath.Location = new System.Drawing.Point(12, 33);
            this.labelControlFilePath.Name = "labelControlFilePath";
            this.labelControlFilePath.Size = new System.Drawing.Size(372, 15);
            this.labelControlFilePath.TabIndex = 1;
            this.labelControlFilePath.Text = "-";
            // 
            // xformProjectProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 391);
            this.Controls.Add(this.labelControlFilePath);
            this.Controls.Add(this.labelControlFileName);
            this.Controls.Add(this.dateEditDate);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.memoEditComments);
            this.Controls.Add(this.textEditCompany);
            this.Controls.Add(this.textEditAuthor);
            this.Controls.Add(this.textEditSubject);
            this.Controls.Add(this.textEditTitle);
            this.Controls.Add(this.labelControlComments);
            this.Controls.Add(this.labelControlDate);
            this.Controls.Add(this.labelControlCompany);
            this.Controls.Add(this.labelControlAuthor);
            this.Controls.Add(this.labelControlSubject);
            this.Controls.Add(this.labelControlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformProjectProperties";
            this.Text = "Project Properties";
            this.Load += new System.EventHandler(this.xformProjectProperties_Load);
            this.Shown += new System.EventHandler(this.xformProjectProperties_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.textEditTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSubject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditComments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDate.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
