using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#pragma warning disable 1591

namespace QUAMERA.HMES.FileFormats.Mesh {
    partial class xformExportT3D : DevExpress.XtraEditors.XtraForm {
        private IContainer components;

        private LabelControl labelControlDrawScale3DZ;
        private LabelControl labelControlDrawScale3DY;
        private LabelControl labelControlDrawScale3DX;

        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;

        private GroupControl groupControlStatus;
        private LabelControl labelControlStatisticsValue;
        private LabelControl labelControlFilespec;
        private LabelControl labelControlFilespecValue;
        private LabelControl labelControlStatistics;
        private GroupControl groupControlSettings;
        private CheckEdit checkEditUseUnrealEdOrientation;
        private SpinEdit spinEditDrawScale3DZ;
        private SpinEdit spinEditDrawScale3DX;
        private SpinEdit spinEditDrawScale3DY;

        /////////////////////////////////////////////////////////////////
        // Methods - Form - Dispose 
        /////////////////////////////////////////////////////////////////

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            labelControlDrawScale3DZ = new LabelControl();
            labelControlDrawScale3DY = new LabelControl();
            labelControlDrawScale3DX = new LabelControl();
            simpleButtonCancel = new SimpleButton();
            simpleButtonOK = new SimpleButton();
            groupControlStatus = new GroupControl();
            labelControlStatisticsValue = new LabelControl();
            labelControlFilespec = new LabelControl();
            labelControlFilespecValue = new LabelControl();
            labelControlStatistics = new LabelControl();
            groupControlSettings = new GroupControl();
            checkEditUseUnrealEdOrientation = new CheckEdit();
            spinEditDrawScale3DZ = new SpinEdit();
            spinEditDrawScale3DX = new SpinEdit();
            spinEditDrawScale3DY = new SpinEdit();
            ((System.ComponentModel.ISupportInitialize)groupControlStatus).BeginInit();
            groupControlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControlSettings).BeginInit();
            groupControlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEditUseUnrealEdOrientation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDrawScale3DZ.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDrawScale3DX.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDrawScale3DY.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControlDrawScale3DZ
            // 
            labelControlDrawScale3DZ.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            labelControlDrawScale3DZ.Location = new System.Drawing.Point(14, 84);
            labelControlDrawScale3DZ.Name = "labelControlDrawScale3DZ";
            labelControlDrawScale3DZ.Size = new System.Drawing.Size(90, 15);
            labelControlDrawScale3DZ.TabIndex = 4;
            labelControlDrawScale3DZ.Text = "DrawScale3D.Z:";
            // 
            // labelControlDrawScale3DY
            // 
            labelControlDrawScale3DY.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            labelControlDrawScale3DY.Location = new System.Drawing.Point(14, 58);
            labelControlDrawScale3DY.Name = "labelControlDrawScale3DY";
            labelControlDrawScale3DY.Size = new System.Drawing.Size(90, 15);
            labelControlDrawScale3DY.TabIndex = 2;
            labelControlDrawScale3DY.Text = "DrawScale3D.Y:";
            // 
            // labelControlDrawScale3DX
            // 
            labelControlDrawScale3DX.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            labelControlDrawScale3DX.Location = new System.Drawing.Point(14, 32);
            labelControlDrawScale3DX.Margin = new Padding(12, 12, 3, 3);
            labelControlDrawScale3DX.Name = "labelControlDrawScale3DX";
            labelControlDrawScale3DX.Size = new System.Drawing.Size(90, 15);
            labelControlDrawScale3DX.TabIndex = 0;
            labelControlDrawScale3DX.Text = "DrawScale3D.X:";
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new System.Drawing.Point(432, 41);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            simpleButtonCancel.TabIndex = 1;
            simpleButtonCancel.Text = "Cancel";
            simpleButtonCancel.HelpRequested += new HelpEventHandler(simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(432, 12);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            simpleButtonOK.TabIndex = 0;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
            simpleButtonOK.HelpRequested += new HelpEventHandler(simpleButtonOK_HelpRequested);
            // 
            // groupControlStatus
            // 
            groupControlStatus.Controls.Add(labelControlStatisticsValue);
            groupControlStatus.Controls.Add(labelControlFilespec);
            groupControlStatus.Controls.Add(labelControlFilespecValue);
            groupControlStatus.Controls.Add(labelControlStatistics);
            groupControlStatus.Location = new System.Drawing.Point(12, 326);
            groupControlStatus.Name = "groupControlStatus";
            groupControlStatus.Size = new System.Drawing.Size(384, 79);
            groupControlStatus.TabIndex = 3;
            groupControlStatus.Text = "Status";
            // 
            // labelControlStatisticsValue
            // 
            labelControlStatisticsValue.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
            labelControlStatisticsValue.Name = "labelControlStatisticsValue";
            labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
            labelControlStatisticsValue.TabIndex = 3;
            labelControlStatisticsValue.Text = "-";
            // 
            // labelControlFilespec
            // 
            labelControlFilespec.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            labelControlFilespec.Location = new System.Drawing.Point(14, 29);
            labelControlFilespec.Margin = new Padding(12, 9, 3, 3);
            labelControlFilespec.Name = "labelControlFilespec";
            labelControlFilespec.Size = new System.Drawing.Size(60, 15);
            labelControlFilespec.TabIndex = 0;
            labelControlFilespec.Text = "Filespec:";
            // 
            // labelControlFilespecValue
            // 
            labelControlFilespecValue.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
            labelControlFilespecValue.Margin = new Padding(3, 3, 12, 3);
            labelControlFilespecValue.Name = "labelControlFilespecValue";
            labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
            labelControlFilespecValue.TabIndex = 1;
            labelControlFilespecValue.Text = "-";
            // 
            // labelControlStatistics
            // 
            labelControlStatistics.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            labelControlStatistics.Location = new System.Drawing.Point(14, 50);
            labelControlStatistics.Name = "labelControlStatistics";
            labelControlStatistics.Size = new System.Drawing.Size(60, 15);
            labelControlStatistics.TabIndex = 2;
            labelControlStatistics.Text = "Statistics:";
            // 
            // groupControlSettings
            // 
            groupControlSettings.Controls.Add(checkEditUseUnrealEdOrientation);
            groupControlSettings.Controls.Add(labelControlDrawScale3DX);
            groupControlSettings.Controls.Add(spinEditDrawScale3DZ);
            groupControlSettings.Controls.Add(labelControlDrawScale3DY);
            groupControlSettings.Controls.Add(labelControlDrawScale3DZ);
            groupControlSettings.Controls.Add(spinEditDrawScale3DX);
            groupControlSettings.Controls.Add(spinEditDrawScale3DY);
            groupControlSettings.Location = new System.Drawing.Point(12, 12);
            groupControlSettings.Name = "groupControlSettings";
            groupControlSettings.Size = new System.Drawing.Size(384, 308);
            groupControlSettings.TabIndex = 2;
            groupControlSettings.Text = "Settings";
            // 
            // checkEditUseUnrealEdOrientation
            // 
            checkEditUseUnrealEdOrientation.Location = new System.Drawing.Point(14, 108);
            checkEditUseUnrealEdOrientation.Name = "checkEditUseUnrealEdOrientation";
            checkEditUseUnrealEdOrientation.Properties.Caption = "Use UnrealEd Orientation";
            checkEditUseUnrealEdOrientation.Size = new System.Drawing.Size(149, 20);
            checkEditUseUnrealEdOrientation.TabIndex = 6;
            checkEditUseUnrealEdOrientation.HelpRequested += new HelpEventHandler(checkEditUseUnrealEdOrientation_HelpRequested);
            // 
            // spinEditDrawScale3DZ
            // 
            spinEditDrawScale3DZ.EditValue = 0M;
            spinEditDrawScale3DZ.Location = new System.Drawing.Point(110, 82);
            spinEditDrawScale3DZ.Name = "spinEditDrawScale3DZ";
            spinEditDrawScale3DZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDrawScale3DZ.Size = new System.Drawing.Size(81, 20);
            spinEditDrawScale3DZ.TabIndex = 5;
            spinEditDrawScale3DZ.HelpRequested += new HelpEventHandler(spinEditDrawScale3DZ_HelpRequested);
            // 
            // spinEditDrawScale3DX
            // 
            spinEditDrawScale3DX.EditValue = 0M;
            spinEditDrawScale3DX.Location = new System.Drawing.Point(110, 30);
            spinEditDrawScale3DX.Name = "spinEditDrawScale3DX";
            spinEditDrawScale3DX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDrawScale3DX.Size = new System.Drawing.Size(81, 20);
            spinEditDrawScale3DX.TabIndex = 1;
            spinEditDrawScale3DX.HelpRequested += new HelpEventHandler(spinEditDrawScale3DX_HelpRequested);
            // 
            // spinEditDrawScale3DY
            // 
            spinEditDrawScale3DY.EditValue = 0M;
            spinEditDrawScale3DY.Location = new System.Drawing.Point(110, 56);
            spinEditDrawScale3DY.Name = "spinEditDrawScale3DY";
            spinEditDrawScale3DY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDrawScale3DY.Size = new System.Drawing.Size(81, 20);
            spinEditDrawScale3DY.TabIndex = 3;
            spinEditDrawScale3DY.HelpRequested += new HelpEventHandler(spinEditDrawScale3DY_HelpRequested);
            // 
            // xformExportT3D
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(519, 417);
            Controls.Add(groupControlSettings);
            Controls.Add(groupControlStatus);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "xformExportT3D";
            Text = "Export Epic T3D";
            Shown += new System.EventHandler(xformExportT3D_Shown);
            ((System.ComponentModel.ISupportInitialize)groupControlStatus).EndInit();
            groupControlStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControlSettings).EndInit();
            groupControlSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEditUseUnrealEdOrientation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDrawScale3DZ.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDrawScale3DX.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDrawScale3DY.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}

#pragma warning restore 1591
