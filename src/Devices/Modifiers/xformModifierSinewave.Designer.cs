using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers;

internal partial class xformModifierSinewave : XtraForm
{
    private IContainer components;

    private xUCPreviewOpenGL xucPreviewOpenGLMain;

    private LabelControl labelControlXWaveCount;

    private SimpleButton simpleButtonCancel;

    private SimpleButton simpleButtonPaste;

    private SimpleButton simpleButtonCopy;

    private SimpleButton simpleButtonDefault;

    private SimpleButton simpleButtonReset;

    private SpinEdit spinEditYWaveCount;

    private TrackBarControl trackBarControlYWaveCount;

    private SimpleButton simpleButtonOK;

    private LabelControl labelControlYWaveCount;

    private TrackBarControl trackBarControlXWaveCount;

    private SpinEdit spinEditXWaveCount;

    private TrackBarControl trackBarControlXWaveAmplitude;

    private SpinEdit spinEditXWaveAmplitude;

    private LabelControl labelControlXWaveAmplitude;

    private TrackBarControl trackBarControlYWaveAmplitude;

    private SpinEdit spinEditYWaveAmplitude;

    private LabelControl labelControlYWaveAmplitude;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.labelControlXWaveCount = new DevExpress.XtraEditors.LabelControl();
        this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
        this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
        this.spinEditYWaveCount = new DevExpress.XtraEditors.SpinEdit();
        this.trackBarControlYWaveCount = new DevExpress.XtraEditors.TrackBarControl();
        this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
        this.labelControlYWaveCount = new DevExpress.XtraEditors.LabelControl();
        this.trackBarControlXWaveCount = new DevExpress.XtraEditors.TrackBarControl();
        this.spinEditXWaveCount = new DevExpress.XtraEditors.SpinEdit();
        this.trackBarControlXWaveAmplitude = new DevExpress.XtraEditors.TrackBarControl();
        this.spinEditXWaveAmplitude = new DevExpress.XtraEditors.SpinEdit();
        this.labelControlXWaveAmplitude = new DevExpress.XtraEditors.LabelControl();
        this.trackBarControlYWaveAmplitude = new DevExpress.XtraEditors.TrackBarControl();
        this.spinEditYWaveAmplitude = new DevExpress.XtraEditors.SpinEdit();
        this.labelControlYWaveAmplitude = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditYWaveCount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYWaveCount)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYWaveCount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXWaveCount)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXWaveCount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditXWaveCount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXWaveAmplitude)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXWaveAmplitude.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditXWaveAmplitude.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYWaveAmplitude)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYWaveAmplitude.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditYWaveAmplitude.Properties)).BeginInit();
        base.SuspendLayout();
        this.labelControlXWaveCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlXWaveCount.Location = new System.Drawing.Point(826, 22);
        this.labelControlXWaveCount.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
        this.labelControlXWaveCount.Name = "labelControlXWaveCount";
        this.labelControlXWaveCount.Size = new System.Drawing.Size(100, 15);
        this.labelControlXWaveCount.TabIndex = 7;
        this.labelControlXWaveCount.Text = "X Wave Count:";
        this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
        this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
        this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
        this.xucPreviewOpenGLMain.TabIndex = 6;
        this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
        this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
        this.simpleButtonCancel.Name = "simpleButtonCancel";
        this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonCancel.TabIndex = 1;
        this.simpleButtonCancel.Text = "Cancel";
        this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCancel_HelpRequested);
        this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 132);
        this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
        this.simpleButtonPaste.Name = "simpleButtonPaste";
        this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonPaste.TabIndex = 3;
        this.simpleButtonPaste.Text = "Paste";
        this.simpleButtonPaste.Click += new System.EventHandler(simpleButtonPaste_Click);
        this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonPaste_HelpRequested);
        this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 103);
        this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
        this.simpleButtonCopy.Name = "simpleButtonCopy";
        this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonCopy.TabIndex = 2;
        this.simpleButtonCopy.Text = "Copy";
        this.simpleButtonCopy.Click += new System.EventHandler(simpleButtonCopy_Click);
        this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCopy_HelpRequested);
        this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 202);
        this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
        this.simpleButtonDefault.Name = "simpleButtonDefault";
        this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonDefault.TabIndex = 5;
        this.simpleButtonDefault.Text = "Default";
        this.simpleButtonDefault.Click += new System.EventHandler(simpleButtonDefault_Click);
        this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonDefault_HelpRequested);
        this.simpleButtonReset.Location = new System.Drawing.Point(1285, 173);
        this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
        this.simpleButtonReset.Name = "simpleButtonReset";
        this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonReset.TabIndex = 4;
        this.simpleButtonReset.Text = "Reset";
        this.simpleButtonReset.Click += new System.EventHandler(simpleButtonReset_Click);
        this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonReset_HelpRequested);
        this.spinEditYWaveCount.EditValue = new decimal(new int[4]
        {
            0,
            0,
            0,
            0
        });
        this.spinEditYWaveCount.Location = new System.Drawing.Point(1192, 57);
        this.spinEditYWaveCount.Name = "spinEditYWaveCount";
        this.spinEditYWaveCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        this.spinEditYWaveCount.Size = new System.Drawing.Size(79, 20);
        this.spinEditYWaveCount.TabIndex = 12;
        this.spinEditYWaveCount.ValueChanged += new System.EventHandler(spinEditYWaveCount_ValueChanged);
        this.spinEditYWaveCount.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditYWaveCount_HelpRequested);
        this.trackBarControlYWaveCount.EditValue = null;
        this.trackBarControlYWaveCount.Location = new System.Drawing.Point(926, 57);
        this.trackBarControlYWaveCount.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
        this.trackBarControlYWaveCount.Name = "trackBarControlYWaveCount";
        this.trackBarControlYWaveCount.Properties.AutoSize = false;
        this.trackBarControlYWaveCount.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlYWaveCount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.trackBarControlYWaveCount.Size = new System.Drawing.Size(260, 31);
        this.trackBarControlYWaveCount.TabIndex = 11;
        this.trackBarControlYWaveCount.ValueChanged += new System.EventHandler(trackBarControlYWaveCount_ValueChanged);
        this.trackBarControlYWaveCount.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlYWaveCount_HelpRequested);
        this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
        this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
        this.simpleButtonOK.Name = "simpleButtonOK";
        this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonOK.TabIndex = 0;
        this.simpleButtonOK.Text = "OK";
        this.simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
        this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonOK_HelpRequested);
        this.labelControlYWaveCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlYWaveCount.Location = new System.Drawing.Point(826, 59);
        this.labelControlYWaveCount.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
        this.labelControlYWaveCount.Name = "labelControlYWaveCount";
        this.labelControlYWaveCount.Size = new System.Drawing.Size(100, 15);
        this.labelControlYWaveCount.TabIndex = 10;
        this.labelControlYWaveCount.Text = "Y Wave Count:";
        this.trackBarControlXWaveCount.EditValue = null;
        this.trackBarControlXWaveCount.Location = new System.Drawing.Point(926, 20);
        this.trackBarControlXWaveCount.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
        this.trackBarControlXWaveCount.Name = "trackBarControlXWaveCount";
        this.trackBarControlXWaveCount.Properties.AutoSize = false;
        this.trackBarControlXWaveCount.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlXWaveCount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.trackBarControlXWaveCount.Size = new System.Drawing.Size(260, 31);
        this.trackBarControlXWaveCount.TabIndex = 8;
        this.trackBarControlXWaveCount.ValueChanged += new System.EventHandler(trackBarControlXWaveCount_ValueChanged);
        this.trackBarControlXWaveCount.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlXWaveCount_HelpRequested);
        this.spinEditXWaveCount.EditValue = new decimal(new int[4]
        {
            0,
            0,
            0,
            0
        });
        this.spinEditXWaveCount.Location = new System.Drawing.Point(1192, 20);
        this.spinEditXWaveCount.Name = "spinEditXWaveCount";
        this.spinEditXWaveCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        this.spinEditXWaveCount.Size = new System.Drawing.Size(79, 20);
        this.spinEditXWaveCount.TabIndex = 9;
        this.spinEditXWaveCount.ValueChanged += new System.EventHandler(spinEditXWaveCount_ValueChanged);
        this.spinEditXWaveCount.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditXWaveCount_HelpRequested);
        this.trackBarControlXWaveAmplitude.EditValue = null;
        this.trackBarControlXWaveAmplitude.Location = new System.Drawing.Point(926, 94);
        this.trackBarControlXWaveAmplitude.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
        this.trackBarControlXWaveAmplitude.Name = "trackBarControlXWaveAmplitude";
        this.trackBarControlXWaveAmplitude.Properties.AutoSize = false;
        this.trackBarControlXWaveAmplitude.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlXWaveAmplitude.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.trackBarControlXWaveAmplitude.Size = new System.Drawing.Size(260, 31);
        this.trackBarControlXWaveAmplitude.TabIndex = 14;
        this.trackBarControlXWaveAmplitude.ValueChanged += new System.EventHandler(trackBarControlXWaveAmplitude_ValueChanged);
        this.trackBarControlXWaveAmplitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlXWaveAmplitude_HelpRequested);
        this.spinEditXWaveAmplitude.EditValue = new decimal(new int[4]
        {
            0,
            0,
            0,
            0
        });
        this.spinEditXWaveAmplitude.Location = new System.Drawing.Point(1192, 94);
        this.spinEditXWaveAmplitude.Name = "spinEditXWaveAmplitude";
        this.spinEditXWaveAmplitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        this.spinEditXWaveAmplitude.Size = new System.Drawing.Size(79, 20);
        this.spinEditXWaveAmplitude.TabIndex = 15;
        this.spinEditXWaveAmplitude.ValueChanged += new System.EventHandler(spinEditXWaveAmplitude_ValueChanged);
        this.spinEditXWaveAmplitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditXWaveAmplitude_HelpRequested);
        this.labelControlXWaveAmplitude.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlXWaveAmplitude.Location = new System.Drawing.Point(826, 96);
        this.labelControlXWaveAmplitude.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
        this.labelControlXWaveAmplitude.Name = "labelControlXWaveAmplitude";
        this.labelControlXWaveAmplitude.Size = new System.Drawing.Size(100, 15);
        this.labelControlXWaveAmplitude.TabIndex = 13;
        this.labelControlXWaveAmplitude.Text = "X Wave Amplitude:";
        this.trackBarControlYWaveAmplitude.EditValue = null;
        this.trackBarControlYWaveAmplitude.Location = new System.Drawing.Point(926, 131);
        this.trackBarControlYWaveAmplitude.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
        this.trackBarControlYWaveAmplitude.Name = "trackBarControlYWaveAmplitude";
        this.trackBarControlYWaveAmplitude.Properties.AutoSize = false;
        this.trackBarControlYWaveAmplitude.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlYWaveAmplitude.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.trackBarControlYWaveAmplitude.Size = new System.Drawing.Size(260, 31);
        this.trackBarControlYWaveAmplitude.TabIndex = 17;
        this.trackBarControlYWaveAmplitude.ValueChanged += new System.EventHandler(trackBarControlYWaveAmplitude_ValueChanged);
        this.trackBarControlYWaveAmplitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlYWaveAmplitude_HelpRequested);
        this.spinEditYWaveAmplitude.EditValue = new decimal(new int[4]
        {
            0,
            0,
            0,
            0
        });
        this.spinEditYWaveAmplitude.Location = new System.Drawing.Point(1192, 131);
        this.spinEditYWaveAmplitude.Name = "spinEditYWaveAmplitude";
        this.spinEditYWaveAmplitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        this.spinEditYWaveAmplitude.Size = new System.Drawing.Size(79, 20);
        this.spinEditYWaveAmplitude.TabIndex = 18;
        this.spinEditYWaveAmplitude.ValueChanged += new System.EventHandler(spinEditYWaveAmplitude_ValueChanged);
        this.spinEditYWaveAmplitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditYWaveAmplitude_HelpRequested);
        this.labelControlYWaveAmplitude.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControlYWaveAmplitude.Location = new System.Drawing.Point(826, 133);
        this.labelControlYWaveAmplitude.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
        this.labelControlYWaveAmplitude.Name = "labelControlYWaveAmplitude";
        this.labelControlYWaveAmplitude.Size = new System.Drawing.Size(100, 15);
        this.labelControlYWaveAmplitude.TabIndex = 16;
        this.labelControlYWaveAmplitude.Text = "Y Wave Amplitude:";
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(1378, 868);
        base.Controls.Add(this.trackBarControlYWaveAmplitude);
        base.Controls.Add(this.spinEditYWaveAmplitude);
        base.Controls.Add(this.labelControlYWaveAmplitude);
        base.Controls.Add(this.trackBarControlXWaveAmplitude);
        base.Controls.Add(this.spinEditXWaveAmplitude);
        base.Controls.Add(this.labelControlXWaveAmplitude);
        base.Controls.Add(this.trackBarControlXWaveCount);
        base.Controls.Add(this.spinEditXWaveCount);
        base.Controls.Add(this.labelControlYWaveCount);
        base.Controls.Add(this.trackBarControlYWaveCount);
        base.Controls.Add(this.spinEditYWaveCount);
        base.Controls.Add(this.simpleButtonDefault);
        base.Controls.Add(this.simpleButtonReset);
        base.Controls.Add(this.simpleButtonPaste);
        base.Controls.Add(this.simpleButtonCopy);
        base.Controls.Add(this.simpleButtonCancel);
        base.Controls.Add(this.simpleButtonOK);
        base.Controls.Add(this.labelControlXWaveCount);
        base.Controls.Add(this.xucPreviewOpenGLMain);
        base.Name = "xformModifierSinewave";
        this.Text = "Sinewave";
        base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(xformModifierSinewave_FormClosing);
        base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(xformModifierSinewave_FormClosed);
        base.Load += new System.EventHandler(xformModifierSinewave_Load);
        base.Shown += new System.EventHandler(xformModifierSinewave_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.spinEditYWaveCount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYWaveCount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYWaveCount)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXWaveCount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXWaveCount)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditXWaveCount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXWaveAmplitude.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXWaveAmplitude)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditXWaveAmplitude.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYWaveAmplitude.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYWaveAmplitude)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditYWaveAmplitude.Properties)).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
