using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.WinForms.Controls;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    partial class xformModifierGamma
    {
        private GammaDevice m_cGammaDeviceSource;
        private GammaDevice m_cGammaDeviceLocal = new GammaDevice();
        private bool m_nDoBlockEvents;
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        private volatile bool m_nIsBackgroundWorkerBusy;
        private volatile bool m_nIsBackgroundWorkerRunPending;
        private IContainer components = null;
        private LabelControl labelControlGamma;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonDefault;
        private SimpleButton simpleButtonReset;
        private SimpleButton simpleButtonPaste;
        private SimpleButton simpleButtonCopy;
        private TrackBarControl trackBarControlGamma;
        private SpinEdit spinEditGamma;
        private xUCPreviewDatamap xucPreviewBitmapMain;
        private SimpleButton simpleButtonPreview;
        private AltitudePanel altitudePanelMain;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.labelControlGamma = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.trackBarControlGamma = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditGamma = new DevExpress.XtraEditors.SpinEdit();
            this.xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.altitudePanelMain = new QUAMERA.HMES.WinForms.Controls.AltitudePanel();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGamma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGamma.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlGamma
            // 
            this.labelControlGamma.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGamma.Location = new System.Drawing.Point(824, 22);
            this.labelControlGamma.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelControlGamma.Name = "labelControlGamma";
            this.labelControlGamma.Size = new System.Drawing.Size(65, 15);
            this.labelControlGamma.TabIndex = 9;
            this.labelControlGamma.Text = "Gamma:";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 246);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 6;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 217);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 5;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 176);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 4;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 147);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 3;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // trackBarControlGamma
            // 
            this.trackBarControlGamma.EditValue = null;
            this.trackBarControlGamma.Location = new System.Drawing.Point(895, 19);
            this.trackBarControlGamma.Name = "trackBarControlGamma";
            this.trackBarControlGamma.Properties.AutoSize = false;
            this.trackBarControlGamma.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlGamma.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlGamma.Size = new System.Drawing.Size(272, 31);
            this.trackBarControlGamma.TabIndex = 10;
            this.trackBarControlGamma.ValueChanged += new System.EventHandler(this.trackBarControlGamma_ValueChanged);
            this.trackBarControlGamma.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlGamma_HelpRequested);
            // 
            // spinEditGamma
            // 
            this.spinEditGamma.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditGamma.Location = new System.Drawing.Point(1173, 20);
            this.spinEditGamma.Name = "spinEditGamma";
            this.spinEditGamma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditGamma.Size = new System.Drawing.Size(79, 20);
            this.spinEditGamma.TabIndex = 11;
            this.spinEditGamma.ValueChanged += new System.EventHandler(this.spinEditGamma_ValueChanged);
            this.spinEditGamma.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditGamma_HelpRequested);
            // 
            // xucPreviewBitmapMain
            // 
            this.xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
            this.xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
            this.xucPreviewBitmapMain.TabIndex = 7;
            // 
            // simpleButtonPreview
            // 
            this.simpleButtonPreview.Location = new System.Drawing.Point(1285, 91);
            this.simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
            this.simpleButtonPreview.Name = "simpleButtonPreview";
            this.simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPreview.TabIndex = 2;
            this.simpleButtonPreview.Text = "Preview";
            this.simpleButtonPreview.Click += new System.EventHandler(this.simpleButtonPreview_Click);
            this.simpleButtonPreview.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPreview_HelpRequested);
            // 
            // altitudePanelMain
            // 
            this.altitudePanelMain.Location = new System.Drawing.Point(790, 12);
            this.altitudePanelMain.Name = "altitudePanelMain";
            this.altitudePanelMain.Size = new System.Drawing.Size(16, 846);
            this.altitudePanelMain.TabIndex = 8;
            // 
            // xformModifierGamma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.altitudePanelMain);
            this.Controls.Add(this.simpleButtonPreview);
            this.Controls.Add(this.xucPreviewBitmapMain);
            this.Controls.Add(this.spinEditGamma);
            this.Controls.Add(this.trackBarControlGamma);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlGamma);
            this.Name = "xformModifierGamma";
            this.Text = "Gamma";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierGamma_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierGamma_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierGamma_Load);
            this.Shown += new System.EventHandler(this.xformModifierGamma_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformModifierGamma_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGamma.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
