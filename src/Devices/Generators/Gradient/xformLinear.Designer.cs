using System;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Generators.Gradient {
    internal partial class xformLinear {
        //==================================================================================================
        //
        // Variables
        //
        //==================================================================================================
        private System.ComponentModel.IContainer                components                = null;
        
        private System.ComponentModel.BackgroundWorker          m_backgroundWorker        = new System.ComponentModel.BackgroundWorker();
        private volatile bool                                   m_nIsBackgroundWorkerBusy;
        private volatile bool                                   m_nIsBackgroundWorkerRunPending;
        
        private bool                                            m_nDoBlockEvents;
        
        private DevExpress.XtraEditors.SimpleButton             simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton             simpleButtonOK;
        
        private DevExpress.XtraEditors.LabelControl             labelControlX;
        private DevExpress.XtraEditors.TrackBarControl          trackBarControlX;
        private DevExpress.XtraEditors.SpinEdit                 spinEditX;
        private DevExpress.XtraEditors.LabelControl             labelControlY;
        private DevExpress.XtraEditors.TrackBarControl          trackBarControlY;
        private DevExpress.XtraEditors.SpinEdit                 spinEditY;
        private DevExpress.XtraEditors.LabelControl             labelControlWidth;
        private DevExpress.XtraEditors.TrackBarControl          trackBarControlWidth;
        private DevExpress.XtraEditors.SpinEdit                 spinEditWidth;
        private DevExpress.XtraEditors.LabelControl             labelControlStartValue;
        private DevExpress.XtraEditors.TrackBarControl          trackBarControlStartValue;
        private DevExpress.XtraEditors.SpinEdit                 spinEditStartValue;
        private DevExpress.XtraEditors.LabelControl             labelControlEndValue;
        private DevExpress.XtraEditors.TrackBarControl          trackBarControlEndValue;
        private DevExpress.XtraEditors.SpinEdit                 spinEditEndValue;
        private DevExpress.XtraEditors.LabelControl             labelControlFillValue;
        private DevExpress.XtraEditors.TrackBarControl          trackBarControlFillValue;
        private DevExpress.XtraEditors.SpinEdit                 spinEditFillValue;
        private DevExpress.XtraEditors.CheckEdit                checkEditFillOutside;
        private DevExpress.XtraEditors.LabelControl             labelControlLength;
        private DevExpress.XtraEditors.TrackBarControl          trackBarControlLength;
        private DevExpress.XtraEditors.SpinEdit                 spinEditLength;
        private DevExpress.XtraEditors.SimpleButton             simpleButtonRandom;
        private DevExpress.XtraEditors.SimpleButton             simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton             simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton             simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton             simpleButtonReset;
        private DevExpress.XtraEditors.SpinEdit                 spinEditDegrees;
        private DevExpress.XtraEditors.TrackBarControl          trackBarControlDegrees;
        private DevExpress.XtraEditors.LabelControl             labelControlDegrees;
        private DevExpress.XtraEditors.ProgressBarControl       progressBarControlBuild;
        private DevExpress.XtraEditors.SimpleButton             simpleButtonPreview;
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap     xucPreviewBitmapMain;

        private const int                                       MinX                    = 0;
        private const int                                       MaxX                    = 1000000;
        private const int                                       MinY                    = 0;
        private const int                                       MaxY                    = 1000000;
        private const int                                       MinWidth                = 0;
        private const int                                       MaxWidth                = 1000000;
        private const int                                       MinLength               = 0;
        private const int                                       MaxLength               = 1000000;
        private const int                                       MinDegrees              = 0;
        private const int                                       MaxDegrees              = 360;
        private const int                                       MinSV                   = 0;
        private const int                                       MaxSV                   = 100;
        private const int                                       MinEV                   = 0;
        private const int                                       MaxEV                   = 100;
        private const int                                       MinFv                   = 0;
        private const int                                       MaxFv                   = 100;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        ///содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            labelControlX = new DevExpress.XtraEditors.LabelControl();
            trackBarControlX = new DevExpress.XtraEditors.TrackBarControl();
            spinEditX = new DevExpress.XtraEditors.SpinEdit();
            labelControlY = new DevExpress.XtraEditors.LabelControl();
            trackBarControlY = new DevExpress.XtraEditors.TrackBarControl();
            spinEditY = new DevExpress.XtraEditors.SpinEdit();
            labelControlWidth = new DevExpress.XtraEditors.LabelControl();
            trackBarControlWidth = new DevExpress.XtraEditors.TrackBarControl();
            spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
            labelControlStartValue = new DevExpress.XtraEditors.LabelControl();
            trackBarControlStartValue = new DevExpress.XtraEditors.TrackBarControl();
            spinEditStartValue = new DevExpress.XtraEditors.SpinEdit();
            labelControlEndValue = new DevExpress.XtraEditors.LabelControl();
            trackBarControlEndValue = new DevExpress.XtraEditors.TrackBarControl();
            spinEditEndValue = new DevExpress.XtraEditors.SpinEdit();
            labelControlFillValue = new DevExpress.XtraEditors.LabelControl();
            trackBarControlFillValue = new DevExpress.XtraEditors.TrackBarControl();
            spinEditFillValue = new DevExpress.XtraEditors.SpinEdit();
            checkEditFillOutside = new DevExpress.XtraEditors.CheckEdit();
            labelControlLength = new DevExpress.XtraEditors.LabelControl();
            trackBarControlLength = new DevExpress.XtraEditors.TrackBarControl();
            spinEditLength = new DevExpress.XtraEditors.SpinEdit();
            simpleButtonRandom = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            spinEditDegrees = new DevExpress.XtraEditors.SpinEdit();
            trackBarControlDegrees = new DevExpress.XtraEditors.TrackBarControl();
            labelControlDegrees = new DevExpress.XtraEditors.LabelControl();
            progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
            ((System.ComponentModel.ISupportInitialize)trackBarControlX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlX.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditX.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlY.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditY.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlWidth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlWidth.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditWidth.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlStartValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlStartValue.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditStartValue.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlEndValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlEndValue.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditEndValue.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlFillValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlFillValue.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditFillValue.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditFillOutside.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLength).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLength.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditLength.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDegrees.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlDegrees).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlDegrees.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).BeginInit();
            SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            simpleButtonCancel.TabIndex = 1;
            simpleButtonCancel.Text = "Cancel";
            simpleButtonCancel.HelpRequested += new HelpEventHandler(simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            simpleButtonOK.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            simpleButtonOK.TabIndex = 0;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
            simpleButtonOK.HelpRequested += new HelpEventHandler(simpleButtonOK_HelpRequested);
            // 
            // labelControlX
            // 
            labelControlX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlX.Location = new System.Drawing.Point(796, 22);
            labelControlX.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            labelControlX.Name = "labelControlX";
            labelControlX.Size = new System.Drawing.Size(69, 15);
            labelControlX.TabIndex = 10;
            labelControlX.Text = "X:";
            // 
            // trackBarControlX
            // 
            trackBarControlX.EditValue = null;
            trackBarControlX.Location = new System.Drawing.Point(871, 18);
            trackBarControlX.Name = "trackBarControlX";
            trackBarControlX.Properties.AutoSize = false;
            trackBarControlX.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            trackBarControlX.Size = new System.Drawing.Size(263, 23);
            trackBarControlX.TabIndex = 11;
            trackBarControlX.ValueChanged += new System.EventHandler(trackBarControlX_ValueChanged);
            trackBarControlX.HelpRequested += new HelpEventHandler(trackBarControlX_HelpRequested);
            // 
            // spinEditX
            // 
            spinEditX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditX.Location = new System.Drawing.Point(1140, 20);
            spinEditX.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            spinEditX.Name = "spinEditX";
            spinEditX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditX.Size = new System.Drawing.Size(100, 20);
            spinEditX.TabIndex = 12;
            spinEditX.ValueChanged += new System.EventHandler(spinEditX_ValueChanged);
            spinEditX.HelpRequested += new HelpEventHandler(spinEditX_HelpRequested);
            // 
            // labelControlY
            // 
            labelControlY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlY.Location = new System.Drawing.Point(796, 51);
            labelControlY.Name = "labelControlY";
            labelControlY.Size = new System.Drawing.Size(69, 15);
            labelControlY.TabIndex = 13;
            labelControlY.Text = "Y:";
            // 
            // trackBarControlY
            // 
            trackBarControlY.EditValue = null;
            trackBarControlY.Location = new System.Drawing.Point(871, 47);
            trackBarControlY.Name = "trackBarControlY";
            trackBarControlY.Properties.AutoSize = false;
            trackBarControlY.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            trackBarControlY.Size = new System.Drawing.Size(263, 23);
            trackBarControlY.TabIndex = 14;
            trackBarControlY.ValueChanged += new System.EventHandler(trackBarControlY_ValueChanged);
            trackBarControlY.HelpRequested += new HelpEventHandler(trackBarControlY_HelpRequested);
            // 
            // spinEditY
            // 
            spinEditY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditY.Location = new System.Drawing.Point(1140, 49);
            spinEditY.Name = "spinEditY";
            spinEditY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditY.Size = new System.Drawing.Size(100, 20);
            spinEditY.TabIndex = 15;
            spinEditY.ValueChanged += new System.EventHandler(spinEditY_ValueChanged);
            spinEditY.HelpRequested += new HelpEventHandler(spinEditY_HelpRequested);
            // 
            // labelControlWidth
            // 
            labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlWidth.Location = new System.Drawing.Point(796, 80);
            labelControlWidth.Name = "labelControlWidth";
            labelControlWidth.Size = new System.Drawing.Size(69, 15);
            labelControlWidth.TabIndex = 16;
            labelControlWidth.Text = "Width:";
            // 
            // trackBarControlWidth
            // 
            trackBarControlWidth.EditValue = null;
            trackBarControlWidth.Location = new System.Drawing.Point(871, 76);
            trackBarControlWidth.Name = "trackBarControlWidth";
            trackBarControlWidth.Properties.AutoSize = false;
            trackBarControlWidth.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlWidth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            trackBarControlWidth.Size = new System.Drawing.Size(263, 23);
            trackBarControlWidth.TabIndex = 17;
            trackBarControlWidth.ValueChanged += new System.EventHandler(trackBarControlWidth_ValueChanged);
            trackBarControlWidth.HelpRequested += new HelpEventHandler(trackBarControlWidth_HelpRequested);
            // 
            // spinEditWidth
            // 
            spinEditWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditWidth.Location = new System.Drawing.Point(1140, 78);
            spinEditWidth.Name = "spinEditWidth";
            spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditWidth.Size = new System.Drawing.Size(100, 20);
            spinEditWidth.TabIndex = 18;
            spinEditWidth.ValueChanged += new System.EventHandler(spinEditWidth_ValueChanged);
            spinEditWidth.HelpRequested += new HelpEventHandler(spinEditWidth_HelpRequested);
            // 
            // labelControlStartValue
            // 
            labelControlStartValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlStartValue.Location = new System.Drawing.Point(796, 167);
            labelControlStartValue.Name = "labelControlStartValue";
            labelControlStartValue.Size = new System.Drawing.Size(69, 15);
            labelControlStartValue.TabIndex = 25;
            labelControlStartValue.Text = "Start value:";
            // 
            // trackBarControlStartValue
            // 
            trackBarControlStartValue.EditValue = null;
            trackBarControlStartValue.Location = new System.Drawing.Point(871, 163);
            trackBarControlStartValue.Name = "trackBarControlStartValue";
            trackBarControlStartValue.Properties.AutoSize = false;
            trackBarControlStartValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlStartValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            trackBarControlStartValue.Size = new System.Drawing.Size(263, 23);
            trackBarControlStartValue.TabIndex = 26;
            trackBarControlStartValue.ValueChanged += new System.EventHandler(trackBarControlStartValue_ValueChanged);
            trackBarControlStartValue.HelpRequested += new HelpEventHandler(trackBarControlStartValue_HelpRequested);
            // 
            // spinEditStartValue
            // 
            spinEditStartValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditStartValue.Location = new System.Drawing.Point(1140, 165);
            spinEditStartValue.Name = "spinEditStartValue";
            spinEditStartValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditStartValue.Size = new System.Drawing.Size(100, 20);
            spinEditStartValue.TabIndex = 27;
            spinEditStartValue.ValueChanged += new System.EventHandler(spinEditStartValue_ValueChanged);
            spinEditStartValue.HelpRequested += new HelpEventHandler(spinEditStartValue_HelpRequested);
            // 
            // labelControlEndValue
            // 
            labelControlEndValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlEndValue.Location = new System.Drawing.Point(796, 196);
            labelControlEndValue.Name = "labelControlEndValue";
            labelControlEndValue.Size = new System.Drawing.Size(69, 15);
            labelControlEndValue.TabIndex = 28;
            labelControlEndValue.Text = "End value:";
            // 
            // trackBarControlEndValue
            // 
            trackBarControlEndValue.EditValue = null;
            trackBarControlEndValue.Location = new System.Drawing.Point(871, 192);
            trackBarControlEndValue.Name = "trackBarControlEndValue";
            trackBarControlEndValue.Properties.AutoSize = false;
            trackBarControlEndValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlEndValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            trackBarControlEndValue.Size = new System.Drawing.Size(263, 23);
            trackBarControlEndValue.TabIndex = 29;
            trackBarControlEndValue.ValueChanged += new System.EventHandler(trackBarControlEndValue_ValueChanged);
            trackBarControlEndValue.HelpRequested += new HelpEventHandler(trackBarControlEndValue_HelpRequested);
            // 
            // spinEditEndValue
            // 
            spinEditEndValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditEndValue.Location = new System.Drawing.Point(1140, 194);
            spinEditEndValue.Name = "spinEditEndValue";
            spinEditEndValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditEndValue.Size = new System.Drawing.Size(100, 20);
            spinEditEndValue.TabIndex = 30;
            spinEditEndValue.ValueChanged += new System.EventHandler(spinEditEndValue_ValueChanged);
            spinEditEndValue.HelpRequested += new HelpEventHandler(spinEditEndValue_HelpRequested);
            // 
            // labelControlFillValue
            // 
            labelControlFillValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlFillValue.Location = new System.Drawing.Point(796, 225);
            labelControlFillValue.Name = "labelControlFillValue";
            labelControlFillValue.Size = new System.Drawing.Size(69, 15);
            labelControlFillValue.TabIndex = 31;
            labelControlFillValue.Text = "Fill value:";
            // 
            // trackBarControlFillValue
            // 
            trackBarControlFillValue.EditValue = null;
            trackBarControlFillValue.Location = new System.Drawing.Point(871, 221);
            trackBarControlFillValue.Name = "trackBarControlFillValue";
            trackBarControlFillValue.Properties.AutoSize = false;
            trackBarControlFillValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlFillValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            trackBarControlFillValue.Size = new System.Drawing.Size(263, 23);
            trackBarControlFillValue.TabIndex = 32;
            trackBarControlFillValue.ValueChanged += new System.EventHandler(trackBarControlFillValue_ValueChanged);
            trackBarControlFillValue.HelpRequested += new HelpEventHandler(trackBarControlFillValue_HelpRequested);
            // 
            // spinEditFillValue
            // 
            spinEditFillValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditFillValue.Location = new System.Drawing.Point(1140, 223);
            spinEditFillValue.Name = "spinEditFillValue";
            spinEditFillValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditFillValue.Size = new System.Drawing.Size(100, 20);
            spinEditFillValue.TabIndex = 33;
            spinEditFillValue.ValueChanged += new System.EventHandler(spinEditFillValue_ValueChanged);
            spinEditFillValue.HelpRequested += new HelpEventHandler(spinEditFillValue_HelpRequested);
            // 
            // checkEditFillOutside
            // 
            checkEditFillOutside.Location = new System.Drawing.Point(871, 250);
            checkEditFillOutside.Name = "checkEditFillOutside";
            checkEditFillOutside.Properties.Caption = "Fill outside";
            checkEditFillOutside.Size = new System.Drawing.Size(75, 20);
            checkEditFillOutside.TabIndex = 34;
            checkEditFillOutside.CheckedChanged += new System.EventHandler(checkEditFillOutside_CheckedChanged);
            checkEditFillOutside.HelpRequested += new HelpEventHandler(checkEditFillOutside_HelpRequested);
            // 
            // labelControlLength
            // 
            labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlLength.Location = new System.Drawing.Point(796, 109);
            labelControlLength.Name = "labelControlLength";
            labelControlLength.Size = new System.Drawing.Size(69, 15);
            labelControlLength.TabIndex = 19;
            labelControlLength.Text = "Length:";
            // 
            // trackBarControlLength
            // 
            trackBarControlLength.EditValue = null;
            trackBarControlLength.Location = new System.Drawing.Point(871, 105);
            trackBarControlLength.Name = "trackBarControlLength";
            trackBarControlLength.Properties.AutoSize = false;
            trackBarControlLength.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlLength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            trackBarControlLength.Size = new System.Drawing.Size(263, 23);
            trackBarControlLength.TabIndex = 20;
            trackBarControlLength.ValueChanged += new System.EventHandler(trackBarControlLength_ValueChanged);
            trackBarControlLength.HelpRequested += new HelpEventHandler(trackBarControlLength_HelpRequested);
            // 
            // spinEditLength
            // 
            spinEditLength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditLength.Location = new System.Drawing.Point(1140, 107);
            spinEditLength.Name = "spinEditLength";
            spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditLength.Size = new System.Drawing.Size(100, 20);
            spinEditLength.TabIndex = 21;
            spinEditLength.ValueChanged += new System.EventHandler(spinEditLength_ValueChanged);
            spinEditLength.HelpRequested += new HelpEventHandler(spinEditLength_HelpRequested);
            // 
            // simpleButtonRandom
            // 
            simpleButtonRandom.Location = new System.Drawing.Point(1285, 82);
            simpleButtonRandom.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
            simpleButtonRandom.Name = "simpleButtonRandom";
            simpleButtonRandom.Size = new System.Drawing.Size(75, 23);
            simpleButtonRandom.TabIndex = 2;
            simpleButtonRandom.Text = "Random";
            simpleButtonRandom.Click += new System.EventHandler(simpleButtonRandom_Click);
            simpleButtonRandom.HelpRequested += new HelpEventHandler(simpleButtonRandom_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            simpleButtonPaste.Location = new System.Drawing.Point(1285, 230);
            simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 9, 15);
            simpleButtonPaste.Name = "simpleButtonPaste";
            simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            simpleButtonPaste.TabIndex = 6;
            simpleButtonPaste.Text = "Paste";
            simpleButtonPaste.Click += new System.EventHandler(simpleButtonPaste_Click);
            simpleButtonPaste.HelpRequested += new HelpEventHandler(simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            simpleButtonCopy.Location = new System.Drawing.Point(1285, 201);
            simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            simpleButtonCopy.Name = "simpleButtonCopy";
            simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            simpleButtonCopy.TabIndex = 5;
            simpleButtonCopy.Text = "Copy";
            simpleButtonCopy.Click += new System.EventHandler(simpleButtonCopy_Click);
            simpleButtonCopy.HelpRequested += new HelpEventHandler(simpleButtonCopy_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            simpleButtonDefault.Location = new System.Drawing.Point(1285, 300);
            simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            simpleButtonDefault.Name = "simpleButtonDefault";
            simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            simpleButtonDefault.TabIndex = 8;
            simpleButtonDefault.Text = "Default";
            simpleButtonDefault.Click += new System.EventHandler(simpleButtonDefault_Click);
            simpleButtonDefault.HelpRequested += new HelpEventHandler(simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonReset
            // 
            simpleButtonReset.Location = new System.Drawing.Point(1285, 271);
            simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            simpleButtonReset.Name = "simpleButtonReset";
            simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            simpleButtonReset.TabIndex = 7;
            simpleButtonReset.Text = "Reset";
            simpleButtonReset.Click += new System.EventHandler(simpleButtonReset_Click);
            simpleButtonReset.HelpRequested += new HelpEventHandler(simpleButtonReset_HelpRequested);
            // 
            // spinEditDegrees
            // 
            spinEditDegrees.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDegrees.Location = new System.Drawing.Point(1140, 136);
            spinEditDegrees.Name = "spinEditDegrees";
            spinEditDegrees.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDegrees.Size = new System.Drawing.Size(100, 20);
            spinEditDegrees.TabIndex = 24;
            spinEditDegrees.ValueChanged += new System.EventHandler(spinEditDegrees_ValueChanged);
            spinEditDegrees.HelpRequested += new HelpEventHandler(spinEditDegrees_HelpRequested);
            // 
            // trackBarControlDegrees
            // 
            trackBarControlDegrees.EditValue = null;
            trackBarControlDegrees.Location = new System.Drawing.Point(871, 134);
            trackBarControlDegrees.Name = "trackBarControlDegrees";
            trackBarControlDegrees.Properties.AutoSize = false;
            trackBarControlDegrees.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlDegrees.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            trackBarControlDegrees.Size = new System.Drawing.Size(263, 23);
            trackBarControlDegrees.TabIndex = 23;
            trackBarControlDegrees.ValueChanged += new System.EventHandler(trackBarControlDegrees_ValueChanged);
            trackBarControlDegrees.HelpRequested += new HelpEventHandler(trackBarControlDegrees_HelpRequested);
            // 
            // labelControlDegrees
            // 
            labelControlDegrees.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlDegrees.Location = new System.Drawing.Point(796, 138);
            labelControlDegrees.Name = "labelControlDegrees";
            labelControlDegrees.Size = new System.Drawing.Size(69, 15);
            labelControlDegrees.TabIndex = 22;
            labelControlDegrees.Text = "Degrees:";
            // 
            // progressBarControlBuild
            // 
            progressBarControlBuild.Location = new System.Drawing.Point(1285, 155);
            progressBarControlBuild.Name = "progressBarControlBuild";
            progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            progressBarControlBuild.TabIndex = 4;
            // 
            // simpleButtonPreview
            // 
            simpleButtonPreview.Location = new System.Drawing.Point(1285, 126);
            simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
            simpleButtonPreview.Name = "simpleButtonPreview";
            simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
            simpleButtonPreview.TabIndex = 3;
            simpleButtonPreview.Text = "Preview";
            simpleButtonPreview.Click += new System.EventHandler(simpleButtonPreview_Click);
            simpleButtonPreview.HelpRequested += new HelpEventHandler(simpleButtonPreview_HelpRequested);
            // 
            // xucPreviewBitmapMain
            // 
            xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
            xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
            xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
            xucPreviewBitmapMain.TabIndex = 9;
            // 
            // xformLinear
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1378, 868);
            Controls.Add(xucPreviewBitmapMain);
            Controls.Add(progressBarControlBuild);
            Controls.Add(simpleButtonPreview);
            Controls.Add(spinEditDegrees);
            Controls.Add(trackBarControlDegrees);
            Controls.Add(labelControlDegrees);
            Controls.Add(simpleButtonPaste);
            Controls.Add(simpleButtonCopy);
            Controls.Add(simpleButtonDefault);
            Controls.Add(simpleButtonReset);
            Controls.Add(simpleButtonRandom);
            Controls.Add(spinEditLength);
            Controls.Add(trackBarControlLength);
            Controls.Add(labelControlLength);
            Controls.Add(checkEditFillOutside);
            Controls.Add(spinEditFillValue);
            Controls.Add(trackBarControlFillValue);
            Controls.Add(labelControlFillValue);
            Controls.Add(spinEditEndValue);
            Controls.Add(trackBarControlEndValue);
            Controls.Add(labelControlEndValue);
            Controls.Add(spinEditStartValue);
            Controls.Add(trackBarControlStartValue);
            Controls.Add(labelControlStartValue);
            Controls.Add(spinEditWidth);
            Controls.Add(trackBarControlWidth);
            Controls.Add(labelControlWidth);
            Controls.Add(spinEditY);
            Controls.Add(trackBarControlY);
            Controls.Add(labelControlY);
            Controls.Add(spinEditX);
            Controls.Add(trackBarControlX);
            Controls.Add(labelControlX);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            Name = "xformLinear";
            Text = "Linear Gradient";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(xformLinear_FormClosing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(xformLinear_FormClosed);
            Load += new System.EventHandler(xformLinear_Load);
            Shown += new System.EventHandler(xformLinear_Shown);
            KeyDown += new System.Windows.Forms.KeyEventHandler(xformLinear_KeyDown);
            ((System.ComponentModel.ISupportInitialize)trackBarControlX.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlX).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditX.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlY.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlY).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditY.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlWidth.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlWidth).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditWidth.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlStartValue.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlStartValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditStartValue.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlEndValue.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlEndValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditEndValue.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlFillValue.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlFillValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditFillValue.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditFillOutside.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLength.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlLength).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditLength.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditDegrees.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlDegrees.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlDegrees).EndInit();
            ((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
   }
}
