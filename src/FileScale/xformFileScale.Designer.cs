namespace QUAMERA.HMES.FileScale
{
   partial class xformFileScale
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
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
      /// Required method for Designer support.
      /// </summary>
      private void InitializeComponent()
      {
         simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
         simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
         labelControlFileScaleLow = new DevExpress.XtraEditors.LabelControl();
         spinEditFileScaleLow = new DevExpress.XtraEditors.SpinEdit();
         labelControlFileScaleHigh = new DevExpress.XtraEditors.LabelControl();
         spinEditFileScaleHigh = new DevExpress.XtraEditors.SpinEdit();
         labelControlRange = new DevExpress.XtraEditors.LabelControl();
         labelControlRangeValue = new DevExpress.XtraEditors.LabelControl();
         labelControlWarning = new DevExpress.XtraEditors.LabelControl();
         labelControlWarningMessage = new DevExpress.XtraEditors.LabelControl();
         separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
         ((System.ComponentModel.ISupportInitialize)spinEditFileScaleLow.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize)spinEditFileScaleHigh.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize)separatorControl1).BeginInit();
         SuspendLayout();
         // 
         // simpleButtonCancel
         // 
         simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         simpleButtonCancel.Location = new System.Drawing.Point(331, 41);
         simpleButtonCancel.Name = "simpleButtonCancel";
         simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
         simpleButtonCancel.TabIndex = 1;
         simpleButtonCancel.Text = "Cancel";
         simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCancel_HelpRequested);
         // 
         // simpleButtonOK
         // 
         simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         simpleButtonOK.Location = new System.Drawing.Point(331, 12);
         simpleButtonOK.Name = "simpleButtonOK";
         simpleButtonOK.Size = new System.Drawing.Size(75, 23);
         simpleButtonOK.TabIndex = 0;
         simpleButtonOK.Text = "OK";
         simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
         simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonOK_HelpRequested);
         // 
         // labelControlFileScaleLow
         // 
         labelControlFileScaleLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
         labelControlFileScaleLow.Location = new System.Drawing.Point(12, 16);
         labelControlFileScaleLow.Name = "labelControlFileScaleLow";
         labelControlFileScaleLow.Size = new System.Drawing.Size(85, 15);
         labelControlFileScaleLow.TabIndex = 2;
         labelControlFileScaleLow.Text = "File scale low:";
         // 
         // spinEditFileScaleLow
         // 
         spinEditFileScaleLow.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
         spinEditFileScaleLow.Location = new System.Drawing.Point(103, 14);
         spinEditFileScaleLow.Name = "spinEditFileScaleLow";
         spinEditFileScaleLow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         spinEditFileScaleLow.Size = new System.Drawing.Size(200, 20);
         spinEditFileScaleLow.TabIndex = 3;
         spinEditFileScaleLow.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditFileScaleLow_HelpRequested);
         // 
         // labelControlFileScaleHigh
         // 
         labelControlFileScaleHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
         labelControlFileScaleHigh.Location = new System.Drawing.Point(12, 42);
         labelControlFileScaleHigh.Name = "labelControlFileScaleHigh";
         labelControlFileScaleHigh.Size = new System.Drawing.Size(85, 15);
         labelControlFileScaleHigh.TabIndex = 4;
         labelControlFileScaleHigh.Text = "File scale high:";
         // 
         // spinEditFileScaleHigh
         // 
         spinEditFileScaleHigh.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
         spinEditFileScaleHigh.Location = new System.Drawing.Point(103, 40);
         spinEditFileScaleHigh.Name = "spinEditFileScaleHigh";
         spinEditFileScaleHigh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         spinEditFileScaleHigh.Size = new System.Drawing.Size(200, 20);
         spinEditFileScaleHigh.TabIndex = 5;
         spinEditFileScaleHigh.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditFileScaleHigh_HelpRequested);
         // 
         // labelControlRange
         // 
         labelControlRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
         labelControlRange.Location = new System.Drawing.Point(12, 69);
         labelControlRange.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
         labelControlRange.Name = "labelControlRange";
         labelControlRange.Size = new System.Drawing.Size(85, 15);
         labelControlRange.TabIndex = 6;
         labelControlRange.Text = "Elevation range:";
         // 
         // labelControlRangeValue
         // 
         labelControlRangeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
         labelControlRangeValue.Location = new System.Drawing.Point(103, 69);
         labelControlRangeValue.Name = "labelControlRangeValue";
         labelControlRangeValue.Size = new System.Drawing.Size(200, 15);
         labelControlRangeValue.TabIndex = 7;
         labelControlRangeValue.Text = "-";
         // 
         // labelControlWarning
         // 
         labelControlWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
         labelControlWarning.Location = new System.Drawing.Point(12, 119);
         labelControlWarning.Name = "labelControlWarning";
         labelControlWarning.Size = new System.Drawing.Size(85, 15);
         labelControlWarning.TabIndex = 9;
         labelControlWarning.Text = "Warnings:";
         // 
         // labelControlWarningMessage
         // 
         labelControlWarningMessage.Appearance.Options.UseTextOptions = true;
         labelControlWarningMessage.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
         labelControlWarningMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
         labelControlWarningMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
         labelControlWarningMessage.Location = new System.Drawing.Point(103, 119);
         labelControlWarningMessage.Name = "labelControlWarningMessage";
         labelControlWarningMessage.Size = new System.Drawing.Size(303, 51);
         labelControlWarningMessage.TabIndex = 10;
         labelControlWarningMessage.Text = "-";
         // 
         // separatorControl1
         // 
         separatorControl1.Location = new System.Drawing.Point(12, 90);
         separatorControl1.Name = "separatorControl1";
         separatorControl1.Size = new System.Drawing.Size(394, 23);
         separatorControl1.TabIndex = 8;
         // 
         // xformFileScale
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         ClientSize = new System.Drawing.Size(418, 186);
         Controls.Add(separatorControl1);
         Controls.Add(labelControlWarningMessage);
         Controls.Add(labelControlWarning);
         Controls.Add(labelControlRangeValue);
         Controls.Add(labelControlRange);
         Controls.Add(spinEditFileScaleHigh);
         Controls.Add(labelControlFileScaleHigh);
         Controls.Add(spinEditFileScaleLow);
         Controls.Add(labelControlFileScaleLow);
         Controls.Add(simpleButtonCancel);
         Controls.Add(simpleButtonOK);
         Name = "xformFileScale";
         Text = "File Scale";
         Shown += new System.EventHandler(xformFileScale_Shown);
         ((System.ComponentModel.ISupportInitialize)spinEditFileScaleLow.Properties).EndInit();
         ((System.ComponentModel.ISupportInitialize)spinEditFileScaleHigh.Properties).EndInit();
         ((System.ComponentModel.ISupportInitialize)separatorControl1).EndInit();
         ResumeLayout(false);
      }

      #endregion

      private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
      private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
      private DevExpress.XtraEditors.LabelControl labelControlFileScaleLow;
      private DevExpress.XtraEditors.SpinEdit spinEditFileScaleLow;
      private DevExpress.XtraEditors.LabelControl labelControlFileScaleHigh;
      private DevExpress.XtraEditors.SpinEdit spinEditFileScaleHigh;
      private DevExpress.XtraEditors.LabelControl labelControlRange;
      private DevExpress.XtraEditors.LabelControl labelControlRangeValue;
      private DevExpress.XtraEditors.LabelControl labelControlWarning;
      private DevExpress.XtraEditors.LabelControl labelControlWarningMessage;
      private DevExpress.XtraEditors.SeparatorControl separatorControl1;
   }
}
