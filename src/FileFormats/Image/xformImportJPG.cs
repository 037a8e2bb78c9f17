/*
 * Dialog shown before a JPEG import: it shows the pixel format found for the file and the file's
 * path, size details and dimensions, and lets the user choose which color source to import. Which
 * pixel format is shown depends on the JPG object's image API, GDI or WIC. The chosen color source
 * is written back to the JPG object only when OK is clicked. The form needs the two-argument
 * constructor to fill its content.
 */
namespace QUAMERA.HMES.FileFormats.Image;

using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WICImage;

using DevExpress.XtraEditors;

using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The JPG file format   : https://en.wikipedia.org/wiki/JPEG
/// </summary>
internal class xformImportJPG : XtraForm {
  /// <summary>
  /// Only builds the controls; the JPG object and filespec stay unset and InitializeFormContent is
  /// not run.
  /// </summary>
  public xformImportJPG() {
    InitializeComponent();
  }

  public xformImportJPG(JPG cJPG, string zFilespec) {
    InitializeComponent();

    m_cJPG     = cJPG;
    m_zFilespec = zFilespec;
    // This must run after both fields are set and the controls exist, because it reads m_cJPG and
    // m_zFilespec and fills the controls.
    InitializeFormContent();
  }
  #region Class Variables
  JPG m_cJPG;
  string m_zFilespec;
  #endregion

  #region Form
  private System.ComponentModel.IContainer components = null;
  private LabelControl  labelControlStatisticsValue;
  private LabelControl  labelControlFilespecValue;
  private LabelControl  labelControlStatistics;
  private LabelControl  labelControlFilespec;
  private LabelControl  labelControlFormat;
  private LabelControl  labelControlSource;
  private SimpleButton  simpleButtonCancel;
  private SimpleButton  simpleButtonOK;
  private ComboBoxEdit  comboBoxEditColorSource;
  private ComboBoxEdit  comboBoxEditColorFormat;
  private GroupControl  groupControlSettings;
  private GroupControl  groupControlStatus;
  #endregion

  #region Initializers
  void InitializeFormContent() {
    // The busy cursor set here is reset in the Shown handler.
    Cursor.Current = Cursors.AppStarting;

    XtraFormx.SetFixedDialogHelpProperties(         this );
    XtraFormx.SetAcceptCancelButtons(               this, simpleButtonOK, simpleButtonCancel );
    SimpleButtonx.DialogResult(                     simpleButtonOK, simpleButtonCancel );
    // With the text editor off, the format box can only show its list item.
    ComboBoxEditx.DisableTextEditor(                comboBoxEditColorFormat );

    // The selected API decides which detected pixel format is described; any API value other than
    // GDI falls to the WIC branch.
    switch ( m_cJPG.ImageAPIToUse ) {
      case BFileFormatImage.EImageAPI.GDI:
        ComboBoxEditx.AddItem(                      comboBoxEditColorFormat, GDIImage.Common.GetPixelFormatString( m_cJPG.ImportGDIColorFormat ) );
        if ( GDIImage.Common.IsPixelFormatColor( m_cJPG.ImportGDIColorFormat ) )
             SetComboBoxEditColorSourceToColor();
        else SetComboBoxEditColorSourceToGrayscale();
        break;
      case BFileFormatImage.EImageAPI.WIC: default:
        ComboBoxEditx.AddItem(                      comboBoxEditColorFormat, WICImage.Common.GetPixelFormatString( m_cJPG.ImportWICColorFormat ) );
        if ( WICImage.Common.IsPixelFormatColor( m_cJPG.ImportWICColorFormat ) )
             SetComboBoxEditColorSourceToColor();
        else SetComboBoxEditColorSourceToGrayscale();
        break;
    }
    comboBoxEditColorFormat.SelectedIndex         = 0;  // Default to only item in list

    // The path is shortened to fit the label's width.
    labelControlFilespecValue.Text                = Filespec.Compact( m_zFilespec, labelControlFilespecValue );
    // File details are joined with the image's Width and Length, as formatted by
    // Stringx.FormatDimensions.
    labelControlStatisticsValue.Text              = Filex.GetFileInformation( m_zFilespec ).JoinWithDash( Stringx.FormatDimensions( m_cJPG.Width, m_cJPG.Length ) );
  }

  private void xformImportJPG_Shown( object sender, EventArgs e ) {
    Cursor.Current = Cursors.Default;               // Vestigial hourglass after ParseFile
  }
  #endregion

  #region HelpRequested
  private void simpleButtonOK_Click( object sender, EventArgs e ) {
    // The selected index is cast straight to the component enum, so list order must match the
    // enum; in the grayscale case only index 0 exists, giving component value 0.
    m_cJPG.ImportColorSource = (ColorComponents.EColorComponent)comboBoxEditColorSource.SelectedIndex;

    DialogResult                                  = DialogResult.OK;
    Close();
  }

  private void simpleButtonOK_HelpRequested( object sender, HelpEventArgs hlpevent ) {
    Help.ShowPopup(                                 simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position );
  }

  private void simpleButtonCancel_HelpRequested( object sender, HelpEventArgs hlpevent ) {
    Help.ShowPopup(                                 simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position );
  }

  private void comboBoxEditColorFormat_HelpRequested( object sender, HelpEventArgs hlpevent ) {
    Help.ShowPopup(                                 comboBoxEditColorFormat, Resources.zFormExportImport_ContextHelp_ColorFormat, Cursor.Position );
  }

  private void comboBoxEditColorSource_HelpRequested( object sender, HelpEventArgs hlpevent ) {
    Help.ShowPopup(                                 comboBoxEditColorSource, Resources.zFormImport_ContextHelp_ColorSource, Cursor.Position );
  }
  #endregion

  void SetComboBoxEditColorSourceToColor() {
    ComboBoxEditx.AddRange(                         comboBoxEditColorSource, ColorComponents.ColorComponentGRGBList );
    // The JPG object's current color source is reselected, so its enum value must be a valid index
    // into the GRGB list.
    comboBoxEditColorSource.SelectedIndex         = (int)m_cJPG.ImportColorSource;
  }

  void SetComboBoxEditColorSourceToGrayscale() {
    ComboBoxEditx.AddItem(                          comboBoxEditColorSource, Resources.z_Color_Grayscale );
    // Grayscale images offer a single source entry, which is preselected.
    comboBoxEditColorSource.SelectedIndex         = 0;
  }

  #region Dispose
  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
  protected override void Dispose( bool disposing ) {
    // Disposes the designer component container, which exists only if the designer created one.
    if ( disposing && ( components != null ) ) components.Dispose();
    base.Dispose( disposing );
  }
  #endregion

  #region Windows Form Designer generated code
  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent() {
    this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
    this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
    this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
    this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
    this.labelControlFormat = new DevExpress.XtraEditors.LabelControl();
    this.labelControlSource = new DevExpress.XtraEditors.LabelControl();
    this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
    this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
    this.comboBoxEditColorSource = new DevExpress.XtraEditors.ComboBoxEdit();
    this.comboBoxEditColorFormat = new DevExpress.XtraEditors.ComboBoxEdit();
    this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
    this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
    ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSource.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorFormat.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
    this.groupControlSettings.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
    this.groupControlStatus.SuspendLayout();
    this.SuspendLayout();
    // 
    // labelControlStatisticsValue
    // 
    this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
    this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
    this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
    this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
    this.labelControlStatisticsValue.TabIndex = 3;
    this.labelControlStatisticsValue.Text = "-";
    // 
    // labelControlFilespecValue
    // 
    this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
    this.labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
    this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
    this.labelControlFilespecValue.Name = "labelControlFilespecValue";
    this.labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
    this.labelControlFilespecValue.TabIndex = 1;
    this.labelControlFilespecValue.Text = "-";
    // 
    // labelControlStatistics
    // 
    this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
    this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
    this.labelControlStatistics.Name = "labelControlStatistics";
    this.labelControlStatistics.Size = new System.Drawing.Size(60, 15);
    this.labelControlStatistics.TabIndex = 2;
    this.labelControlStatistics.Text = "Statistics:";
    // 
    // labelControlFilespec
    // 
    this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
    this.labelControlFilespec.Location = new System.Drawing.Point(14, 29);
    this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
    this.labelControlFilespec.Name = "labelControlFilespec";
    this.labelControlFilespec.Size = new System.Drawing.Size(60, 15);
    this.labelControlFilespec.TabIndex = 0;
    this.labelControlFilespec.Text = "Filespec:";
    // 
    // labelControlFormat
    // 
    this.labelControlFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
    this.labelControlFormat.Location = new System.Drawing.Point(14, 32);
    this.labelControlFormat.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
    this.labelControlFormat.Name = "labelControlFormat";
    this.labelControlFormat.Size = new System.Drawing.Size(80, 15);
    this.labelControlFormat.TabIndex = 0;
    this.labelControlFormat.Text = "Format:";
    // 
    // labelControlSource
    // 
    this.labelControlSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
    this.labelControlSource.Location = new System.Drawing.Point(14, 58);
    this.labelControlSource.Name = "labelControlSource";
    this.labelControlSource.Size = new System.Drawing.Size(80, 15);
    this.labelControlSource.TabIndex = 2;
    this.labelControlSource.Text = "Source:";
    // 
    // simpleButtonCancel
    // 
    this.simpleButtonCancel.Location = new System.Drawing.Point(432, 41);
    this.simpleButtonCancel.Name = "simpleButtonCancel";
    this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
    this.simpleButtonCancel.TabIndex = 1;
    this.simpleButtonCancel.Text = "Cancel";
    this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
    // 
    // simpleButtonOK
    // 
    this.simpleButtonOK.Location = new System.Drawing.Point(432, 12);
    this.simpleButtonOK.Name = "simpleButtonOK";
    this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
    this.simpleButtonOK.TabIndex = 0;
    this.simpleButtonOK.Text = "OK";
    this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
    this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
    // 
    // comboBoxEditColorSource
    // 
    this.comboBoxEditColorSource.Location = new System.Drawing.Point(100, 56);
    this.comboBoxEditColorSource.Name = "comboBoxEditColorSource";
    this.comboBoxEditColorSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.comboBoxEditColorSource.Size = new System.Drawing.Size(160, 20);
    this.comboBoxEditColorSource.TabIndex = 3;
    this.comboBoxEditColorSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditColorSource_HelpRequested);
    // 
    // comboBoxEditColorFormat
    // 
    this.comboBoxEditColorFormat.Location = new System.Drawing.Point(100, 30);
    this.comboBoxEditColorFormat.Name = "comboBoxEditColorFormat";
    this.comboBoxEditColorFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.comboBoxEditColorFormat.Size = new System.Drawing.Size(160, 20);
    this.comboBoxEditColorFormat.TabIndex = 1;
    this.comboBoxEditColorFormat.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditColorFormat_HelpRequested);
    // 
    // groupControlSettings
    // 
    this.groupControlSettings.Controls.Add(this.labelControlFormat);
    this.groupControlSettings.Controls.Add(this.labelControlSource);
    this.groupControlSettings.Controls.Add(this.comboBoxEditColorSource);
    this.groupControlSettings.Controls.Add(this.comboBoxEditColorFormat);
    this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
    this.groupControlSettings.Name = "groupControlSettings";
    this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
    this.groupControlSettings.TabIndex = 2;
    this.groupControlSettings.Text = "Settings";
    // 
    // groupControlStatus
    // 
    this.groupControlStatus.Controls.Add(this.labelControlStatisticsValue);
    this.groupControlStatus.Controls.Add(this.labelControlFilespec);
    this.groupControlStatus.Controls.Add(this.labelControlFilespecValue);
    this.groupControlStatus.Controls.Add(this.labelControlStatistics);
    this.groupControlStatus.Location = new System.Drawing.Point(12, 326);
    this.groupControlStatus.Name = "groupControlStatus";
    this.groupControlStatus.Size = new System.Drawing.Size(384, 79);
    this.groupControlStatus.TabIndex = 3;
    this.groupControlStatus.Text = "Status";
    // 
    // xformImportJPG
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(519, 417);
    this.Controls.Add(this.groupControlStatus);
    this.Controls.Add(this.groupControlSettings);
    this.Controls.Add(this.simpleButtonCancel);
    this.Controls.Add(this.simpleButtonOK);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    this.Name = "xformImportJPG";
    this.Text = "Import JPE/JPG/JPEG";
    this.Shown += new System.EventHandler(this.xformImportJPG_Shown);
    ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSource.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorFormat.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
    this.groupControlSettings.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
    this.groupControlStatus.ResumeLayout(false);
    this.ResumeLayout(false);

  }

  #endregion
}
