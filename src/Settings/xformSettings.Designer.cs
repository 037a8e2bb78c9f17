namespace QUAMERA.HMES.Settings
{
  internal partial class xformSettings
  {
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

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonDefaults = new DevExpress.XtraEditors.SimpleButton();
      this.xtraTabControlSettings = new DevExpress.XtraTab.XtraTabControl();
      this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSettings)).BeginInit();
      this.SuspendLayout();
      // 
      // simpleButtonOK
      // 
      this.simpleButtonOK.Location = new System.Drawing.Point(477, 18);
      this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
      this.simpleButtonOK.Name = "simpleButtonOK";
      this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonOK.TabIndex = 0;
      this.simpleButtonOK.Text = "OK";
      this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
      this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
      // 
      // simpleButtonCancel
      // 
      this.simpleButtonCancel.Location = new System.Drawing.Point(477, 47);
      this.simpleButtonCancel.Name = "simpleButtonCancel";
      this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonCancel.TabIndex = 1;
      this.simpleButtonCancel.Text = "Cancel";
      this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
      this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
      // 
      // simpleButtonDefaults
      // 
      this.simpleButtonDefaults.Location = new System.Drawing.Point(477, 567);
      this.simpleButtonDefaults.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
      this.simpleButtonDefaults.Name = "simpleButtonDefaults";
      this.simpleButtonDefaults.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonDefaults.TabIndex = 3;
      this.simpleButtonDefaults.Text = "Defaults";
      this.simpleButtonDefaults.Click += new System.EventHandler(this.simpleButtonDefaults_Click);
      this.simpleButtonDefaults.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefaults_HelpRequested);
      // 
      // xtraTabControlSettings
      // 
      this.xtraTabControlSettings.Location = new System.Drawing.Point(9, 9);
      this.xtraTabControlSettings.Name = "xtraTabControlSettings";
      this.xtraTabControlSettings.Size = new System.Drawing.Size(445, 584);
      this.xtraTabControlSettings.TabIndex = 4;
      this.xtraTabControlSettings.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControlSettings_SelectedPageChanged);
      // 
      // simpleButtonCopy
      // 
      this.simpleButtonCopy.Location = new System.Drawing.Point(477, 103);
      this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
      this.simpleButtonCopy.Name = "simpleButtonCopy";
      this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonCopy.TabIndex = 2;
      this.simpleButtonCopy.Text = "Copy";
      this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
      // 
      // xformSettings
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(564, 616);
      this.Controls.Add(this.simpleButtonCopy);
      this.Controls.Add(this.xtraTabControlSettings);
      this.Controls.Add(this.simpleButtonDefaults);
      this.Controls.Add(this.simpleButtonCancel);
      this.Controls.Add(this.simpleButtonOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "xformSettings";
      this.Text = "Settings";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformSettings_FormClosed);
      this.Shown += new System.EventHandler(this.xformSettings_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSettings)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.SimpleButton simpleButtonDefaults;
    private DevExpress.XtraTab.XtraTabControl xtraTabControlSettings;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
  }
}
