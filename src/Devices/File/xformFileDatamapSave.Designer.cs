using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.File
{
    ////////////////////////////////////////////////////////////////////////////////
    //
    // xformFileDatamapSave
    //
    ////////////////////////////////////////////////////////////////////////////////

    internal partial class xformFileDatamapSave : XtraForm
    {
        // Designer fields
        private System.ComponentModel.IContainer components = null;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;
        private LabelControl labelControlFilespec;
        private ButtonEdit buttonEditFilespec;
        private CheckEdit checkEditEnableSave;

        ////////////////////////////////////////////////////////////////////////////////
        //
        // Designer
        //
        ////////////////////////////////////////////////////////////////////////////////

        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the device reference belongs to the
            // caller and is not disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
            this.checkEditEnableSave = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnableSave.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(545, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(545, 18);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // labelControlFilespec
            // 
            this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFilespec.Location = new System.Drawing.Point(18, 22);
            this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelControlFilespec.Name = "labelControlFilespec";
            this.labelControlFilespec.Size = new System.Drawing.Size(69, 15);
            this.labelControlFilespec.TabIndex = 2;
            this.labelControlFilespec.Text = "Filespec:";
            // 
            // buttonEditFilespec
            // 
            this.buttonEditFilespec.Location = new System.Drawing.Point(93, 20);
            this.buttonEditFilespec.Name = "buttonEditFilespec";
            this.buttonEditFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditFilespec.Size = new System.Drawing.Size(434, 20);
            this.buttonEditFilespec.TabIndex = 3;
            this.buttonEditFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFilespec_ButtonClick);
            this.buttonEditFilespec.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditFolder_HelpRequested);
            // 
            // checkEditEnableSave
            // 
            this.checkEditEnableSave.Location = new System.Drawing.Point(18, 50);
            this.checkEditEnableSave.Name = "checkEditEnableSave";
            this.checkEditEnableSave.Properties.Caption = "Enable saving";
            this.checkEditEnableSave.Size = new System.Drawing.Size(130, 20);
            this.checkEditEnableSave.TabIndex = 4;
            this.checkEditEnableSave.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditEnableSave_HelpRequested);
            // 
            // xformFileDatamapSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 88);
            this.Controls.Add(this.checkEditEnableSave);
            this.Controls.Add(this.buttonEditFilespec);
            this.Controls.Add(this.labelControlFilespec);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Name = "xformFileDatamapSave";
            this.Text = "Save Datamap";
            this.Load += new System.EventHandler(this.xformFileDatamapSave_Load);
            this.Shown += new System.EventHandler(this.xformFileDatamapSave_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnableSave.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
