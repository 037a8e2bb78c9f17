namespace QUAMERA.HMES.FrameSequence
{
	partial class xformFrameSequence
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
      this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
      this.checkEditDoSaveFrameSequence = new DevExpress.XtraEditors.CheckEdit();
      this.buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
      this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
      this.labelControlFrameInterval = new DevExpress.XtraEditors.LabelControl();
      this.spinEditFrameInterval = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlPasses = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditDoSaveFrameSequence.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditFrameInterval.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // simpleButtonCancel
      // 
      this.simpleButtonCancel.Location = new System.Drawing.Point(514, 47);
      this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
      this.simpleButtonCancel.Name = "simpleButtonCancel";
      this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonCancel.TabIndex = 1;
      this.simpleButtonCancel.Text = "Cancel";
      // 
      // simpleButtonOK
      // 
      this.simpleButtonOK.Location = new System.Drawing.Point(514, 18);
      this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
      this.simpleButtonOK.Name = "simpleButtonOK";
      this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonOK.TabIndex = 0;
      this.simpleButtonOK.Text = "OK";
      this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
      // 
      // checkEditDoSaveFrameSequence
      // 
      this.checkEditDoSaveFrameSequence.Location = new System.Drawing.Point(15, 20);
      this.checkEditDoSaveFrameSequence.Name = "checkEditDoSaveFrameSequence";
      this.checkEditDoSaveFrameSequence.Properties.Caption = "Save frame sequence";
      this.checkEditDoSaveFrameSequence.Size = new System.Drawing.Size(135, 20);
      this.checkEditDoSaveFrameSequence.TabIndex = 2;
      this.checkEditDoSaveFrameSequence.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditDoSaveFrameSequence_HelpRequested);
      // 
      // buttonEditFilespec
      // 
      this.buttonEditFilespec.Location = new System.Drawing.Point(123, 49);
      this.buttonEditFilespec.Name = "buttonEditFilespec";
      this.buttonEditFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.buttonEditFilespec.Size = new System.Drawing.Size(349, 20);
      this.buttonEditFilespec.TabIndex = 4;
      this.buttonEditFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFilespec_ButtonClick);
      this.buttonEditFilespec.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditFilespec_HelpRequested);
      // 
      // labelControlFilespec
      // 
      this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlFilespec.Location = new System.Drawing.Point(15, 51);
      this.labelControlFilespec.Name = "labelControlFilespec";
      this.labelControlFilespec.Size = new System.Drawing.Size(102, 15);
      this.labelControlFilespec.TabIndex = 3;
      this.labelControlFilespec.Text = "Base Filespec:";
      // 
      // labelControlFrameInterval
      // 
      this.labelControlFrameInterval.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlFrameInterval.Location = new System.Drawing.Point(15, 77);
      this.labelControlFrameInterval.Name = "labelControlFrameInterval";
      this.labelControlFrameInterval.Size = new System.Drawing.Size(102, 15);
      this.labelControlFrameInterval.TabIndex = 5;
      this.labelControlFrameInterval.Text = "Save frame every:";
      // 
      // spinEditFrameInterval
      // 
      this.spinEditFrameInterval.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditFrameInterval.Location = new System.Drawing.Point(123, 75);
      this.spinEditFrameInterval.Name = "spinEditFrameInterval";
      this.spinEditFrameInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditFrameInterval.Size = new System.Drawing.Size(69, 20);
      this.spinEditFrameInterval.TabIndex = 6;
      this.spinEditFrameInterval.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFrameInterval_HelpRequested);
      // 
      // labelControlPasses
      // 
      this.labelControlPasses.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlPasses.Location = new System.Drawing.Point(198, 77);
      this.labelControlPasses.Name = "labelControlPasses";
      this.labelControlPasses.Size = new System.Drawing.Size(102, 15);
      this.labelControlPasses.TabIndex = 7;
      this.labelControlPasses.Text = "passes";
      // 
      // xformFrameSequence
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(607, 108);
      this.Controls.Add(this.labelControlPasses);
      this.Controls.Add(this.spinEditFrameInterval);
      this.Controls.Add(this.labelControlFrameInterval);
      this.Controls.Add(this.labelControlFilespec);
      this.Controls.Add(this.buttonEditFilespec);
      this.Controls.Add(this.checkEditDoSaveFrameSequence);
      this.Controls.Add(this.simpleButtonCancel);
      this.Controls.Add(this.simpleButtonOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.HelpButton = true;
      this.IconOptions.ShowIcon = false;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "xformFrameSequence";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Frame Sequence";
      this.Load += new System.EventHandler(this.xformFrameSequence_Load);
      this.Shown += new System.EventHandler(this.xformFrameSequence_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.checkEditDoSaveFrameSequence.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditFrameInterval.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
    private DevExpress.XtraEditors.CheckEdit checkEditDoSaveFrameSequence;
    private DevExpress.XtraEditors.ButtonEdit buttonEditFilespec;
    private DevExpress.XtraEditors.LabelControl labelControlFilespec;
    private DevExpress.XtraEditors.LabelControl labelControlFrameInterval;
    private DevExpress.XtraEditors.SpinEdit spinEditFrameInterval;
    private DevExpress.XtraEditors.LabelControl labelControlPasses;
  } // class
} // namespace
