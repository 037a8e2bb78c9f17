/*
 * Shows a modal DevExpress dialog where the user sets RAW heightmap export options, editing a RAW
 * object passed in by the caller. The constructor fills the controls from that object and picks a
 * data type list from its Format. Changing the data type combo writes the chosen type straight
 * back to the RAW object and enables or disables the byte order controls. The OK handler copies
 * the remaining control values into the RAW object and closes with DialogResult.OK. A shared flag
 * stops the combo's change handler from running while the form fills itself.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#nullable disable
namespace QUAMERA.HMES.FileFormats.Heightmap;

internal class xformExportRAW : XtraForm
{
  /// <summary>
  /// The RAW object being edited; settings are written into it directly, so the caller reads the
  /// results from it after the dialog closes.
  /// </summary>
  private RAW m_cRAW;
  private string m_zFilespec;
  private Datamap m_cDatamap;
  /// <summary>
  /// True while form code is setting controls, so comboBoxEditDataType_SelectedIndexChanged returns
  /// early instead of overwriting ExportDataType.
  /// </summary>
  private bool m_nDoBlockEvents;
  private IContainer components;
  private LabelControl labelControlDataType;
  private LabelControl labelControlByteOrder;
  private LabelControl labelControlFileOffset;
  private SimpleButton simpleButtonCancel;
  private SimpleButton simpleButtonOK;
  private GroupControl groupControlSettings;
  private CheckEdit checkEditWriteHeader;
  private SpinEdit spinEditFileOffset;
  private ComboBoxEdit comboBoxEditByteOrder;
  private ComboBoxEdit comboBoxEditDataType;
  private GroupControl groupControlStatus;
  private LabelControl labelControlStatisticsValue;
  private LabelControl labelControlFilespec;
  private LabelControl labelControlFilespecValue;
  private LabelControl labelControlStatistics;
  private SpinEdit spinEditSaveChannel;
  private LabelControl labelControlSaveChannel;
  private SpinEdit spinEditChannels;
  private LabelControl labelControlChannels;
  private CheckEdit checkEditInterleaved;

  /// <summary>
  /// Leaves the RAW object, filespec and datamap unset and does not fill the controls.
  /// </summary>
  public xformExportRAW() => this.InitializeComponent();

  public xformExportRAW(RAW cRAW, string zFilespec, Datamap cDatamap)
  {
    this.InitializeComponent();
    this.m_cRAW = cRAW;
    this.m_zFilespec = zFilespec;
    this.m_cDatamap = cDatamap;
    // Must follow InitializeComponent, because it reads and writes the controls created there.
    this.InitializeFormContent();
  }

  private void InitializeFormContent()
  {
    Cursor.Current = Cursors.AppStarting;
    // Set before any SelectedIndex is assigned so the data type handler does not fire mid-setup;
    // cleared again at the end of this method.
    this.m_nDoBlockEvents = true;
    XtraFormx.SetFixedDialogHelpProperties(this);
    XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);
    SimpleButtonx.DialogResult(this.simpleButtonOK, this.simpleButtonCancel);
    // Resets ExportDataType from Format and discards any earlier value, so the dialog always opens
    // on the format's default type; for example Raw32 gives USingle, and Raw or any unlisted
    // format gives UShort.
    switch (this.m_cRAW.Format)
    {
      case RAW.ERAWFormat.Raw8:
        this.m_cRAW.ExportDataType = FileLayout.EDataType.Byte;
        break;
      case RAW.ERAWFormat.Raw16:
        this.m_cRAW.ExportDataType = FileLayout.EDataType.UShort;
        break;
      case RAW.ERAWFormat.Raw32:
        this.m_cRAW.ExportDataType = FileLayout.EDataType.USingle;
        break;
      case RAW.ERAWFormat.Raw64:
        this.m_cRAW.ExportDataType = FileLayout.EDataType.UDouble;
        break;
      case RAW.ERAWFormat.Sb:
        this.m_cRAW.ExportDataType = FileLayout.EDataType.SByte;
        break;
      default:
        this.m_cRAW.ExportDataType = FileLayout.EDataType.UShort;
        break;
    }
    // Raw16, Raw32 and Raw64 convert the enum to a position in their own list through the
    // DataType_FLto methods. Raw8 and Sb always select index 0. The default list is indexed by the
    // enum value itself, so its order must match EDataType.
    switch (this.m_cRAW.Format)
    {
      case RAW.ERAWFormat.Raw8:
        ComboBoxEditx.AddRange(this.comboBoxEditDataType, RAW.DataTypesR8List);
        this.comboBoxEditDataType.SelectedIndex = 0;
        break;
      case RAW.ERAWFormat.Raw16:
        ComboBoxEditx.AddRange(this.comboBoxEditDataType, RAW.DataTypesR16List);
        this.comboBoxEditDataType.SelectedIndex = this.m_cRAW.DataType_FLtoR16(this.m_cRAW.ExportDataType);
        break;
      case RAW.ERAWFormat.Raw32:
        ComboBoxEditx.AddRange(this.comboBoxEditDataType, RAW.DataTypesR32List);
        this.comboBoxEditDataType.SelectedIndex = this.m_cRAW.DataType_FLtoR32(this.m_cRAW.ExportDataType);
        break;
      case RAW.ERAWFormat.Raw64:
        ComboBoxEditx.AddRange(this.comboBoxEditDataType, RAW.DataTypesR64List);
        this.comboBoxEditDataType.SelectedIndex = this.m_cRAW.DataType_FLtoR64(this.m_cRAW.ExportDataType);
        break;
      case RAW.ERAWFormat.Sb:
        ComboBoxEditx.AddRange(this.comboBoxEditDataType, RAW.DataTypesSBList);
        this.comboBoxEditDataType.SelectedIndex = 0;
        break;
      default:
        ComboBoxEditx.AddRange(this.comboBoxEditDataType, FileLayout.DataTypeList);
        this.comboBoxEditDataType.SelectedIndex = (int) this.m_cRAW.ExportDataType;
        break;
    }
    ComboBoxEditx.DisableTextEditor(this.comboBoxEditDataType);
    ComboBoxEditx.DisableTextEditor(this.comboBoxEditByteOrder);
    ComboBoxEditx.AddRange(this.comboBoxEditByteOrder, FileLayout.ByteOrderList);
    // The index is the enum value cast to int, so ByteOrderList must be in EByteOrder order.
    this.comboBoxEditByteOrder.SelectedIndex = (int) this.m_cRAW.ExportByteOrder;
    SpinEditx.MaskNumericDecimal(this.spinEditFileOffset);
    // Limits the offset to 0 through 65536.
    SpinEditx.MinimumMaximum(this.spinEditFileOffset, 0M, 65536M);
    this.spinEditFileOffset.Value = this.m_cRAW.FileOffset;
    this.checkEditInterleaved.Checked = this.m_cRAW.IsInterleaved;
    SpinEditx.MaskNumericDecimal(this.spinEditChannels);
    // Channels and SaveChannel both allow 1 to 256; SaveChannel is not limited to the channel
    // count here.
    SpinEditx.MinimumMaximum(this.spinEditChannels, 1M, 256M);
    this.spinEditChannels.Value = this.m_cRAW.Channels;
    SpinEditx.MaskNumericDecimal(this.spinEditSaveChannel);
    SpinEditx.MinimumMaximum(this.spinEditSaveChannel, 1M, 256M);
    this.spinEditSaveChannel.Value = this.m_cRAW.SaveChannel;
    this.checkEditWriteHeader.Checked = this.m_cRAW.ExportDoWriteHeader;
    // Called directly because the blocked combo handler will not apply the initial data type to
    // the byte order controls.
    this.SetInterfaceForDataType();
    this.labelControlFilespecValue.Text = Filespec.Compact(this.m_zFilespec, this.labelControlFilespecValue);
    this.labelControlStatisticsValue.Text = Stringx.JoinWithColon(Resources.z_Resolution, this.m_cDatamap.FormattedDimensions);
    this.m_nDoBlockEvents = false;
  }

  /// <summary>
  /// Restores the busy cursor set at the start of InitializeFormContent once the form is visible.
  /// </summary>
  private void xformExportRAW_Shown(object sender, EventArgs e) => Cursor.Current = Cursors.Default;

  private void simpleButtonOK_Click(object sender, EventArgs e)
  {
    // ExportDataType is not read here because the combo handler already stored it; the decimal
    // spin values are cast to long and int.
    this.m_cRAW.ExportByteOrder = (FileLayout.EByteOrder) this.comboBoxEditByteOrder.SelectedIndex;
    this.m_cRAW.FileOffset = (long) this.spinEditFileOffset.Value;
    this.m_cRAW.IsInterleaved = this.checkEditInterleaved.Checked;
    this.m_cRAW.Channels = (int) this.spinEditChannels.Value;
    this.m_cRAW.SaveChannel = (int) this.spinEditSaveChannel.Value;
    this.m_cRAW.ExportDoWriteHeader = this.checkEditWriteHeader.Checked;
    this.DialogResult = DialogResult.OK;
    this.Close();
  }

  private void comboBoxEditDataType_SelectedIndexChanged(object sender, EventArgs e)
  {
    // Skips changes made by the form's own setup code.
    if (this.m_nDoBlockEvents)
      return;
    this.m_nDoBlockEvents = true;
    // Maps the list position back to an EDataType, the reverse of the lookup done at load. Raw8
    // and Sb are fixed to one type. With no default case, any other format leaves ExportDataType
    // unchanged.
    switch (this.m_cRAW.Format)
    {
      case RAW.ERAWFormat.Raw8:
        this.m_cRAW.ExportDataType = FileLayout.EDataType.Byte;
        break;
      case RAW.ERAWFormat.Raw16:
        this.m_cRAW.ExportDataType = this.m_cRAW.DataType_R16toFL(this.comboBoxEditDataType.SelectedIndex);
        break;
      case RAW.ERAWFormat.Raw32:
        this.m_cRAW.ExportDataType = this.m_cRAW.DataType_R32toFL(this.comboBoxEditDataType.SelectedIndex);
        break;
      case RAW.ERAWFormat.Raw64:
        this.m_cRAW.ExportDataType = this.m_cRAW.DataType_R64toFL(this.comboBoxEditDataType.SelectedIndex);
        break;
      case RAW.ERAWFormat.Raw:
        this.m_cRAW.ExportDataType = (FileLayout.EDataType) this.comboBoxEditDataType.SelectedIndex;
        break;
      case RAW.ERAWFormat.Sb:
        this.m_cRAW.ExportDataType = FileLayout.EDataType.SByte;
        break;
    }
    // Keeps the byte order controls in step with the type just chosen.
    this.SetInterfaceForDataType();
    this.m_nDoBlockEvents = false;
  }

  private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
    // Each HelpRequested handler shows its resource text as a popup at the mouse position.
    Help.ShowPopup(this.simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
  }

  private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
    Help.ShowPopup(this.simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
  }

  private void comboBoxEditDataType_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
    Help.ShowPopup(this.comboBoxEditDataType, Resources.zFormExport_ContextHelp_DataType, Cursor.Position);
  }

  private void comboBoxEditByteOrder_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
    Help.ShowPopup(this.comboBoxEditByteOrder, Resources.zFormExport_ContextHelp_ByteOrder, Cursor.Position);
  }

  private void spinEditFileOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
    Help.ShowPopup(this.spinEditFileOffset, Resources.zFormExport_ContextHelp_FileOffset, Cursor.Position);
  }

  private void checkEditWriteHeader_HelpRequested(object sender, HelpEventArgs hlpevent)
  {
    Help.ShowPopup(this.checkEditWriteHeader, Resources.zFormExport_ContextHelp_WriteHeaderFile, Cursor.Position);
  }

  /// <summary>
  /// Disables byte order for the one-byte types SByte and Byte and enables it for every other type.
  /// </summary>
  private void SetInterfaceForDataType()
  {
    switch (this.m_cRAW.ExportDataType)
    {
      case FileLayout.EDataType.SByte:
      case FileLayout.EDataType.Byte:
        this.labelControlByteOrder.Enabled = false;
        this.comboBoxEditByteOrder.Enabled = false;
        break;
      default:
        this.labelControlByteOrder.Enabled = true;
        this.comboBoxEditByteOrder.Enabled = true;
        break;
    }
  }

  protected override void Dispose(bool disposing)
  {
    // Disposes the component container when it exists, then lets the base form release its own
    // resources.
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// Creates and places the controls, then attaches the Click, SelectedIndexChanged, HelpRequested
  /// and Shown handlers used above.
  /// </summary>
  private void InitializeComponent()
  {
    this.labelControlDataType = new LabelControl();
    this.labelControlByteOrder = new LabelControl();
    this.labelControlFileOffset = new LabelControl();
    this.simpleButtonCancel = new SimpleButton();
    this.simpleButtonOK = new SimpleButton();
    this.groupControlSettings = new GroupControl();
    this.spinEditSaveChannel = new SpinEdit();
    this.labelControlSaveChannel = new LabelControl();
    this.spinEditChannels = new SpinEdit();
    this.labelControlChannels = new LabelControl();
    this.checkEditInterleaved = new CheckEdit();
    this.checkEditWriteHeader = new CheckEdit();
    this.spinEditFileOffset = new SpinEdit();
    this.comboBoxEditByteOrder = new ComboBoxEdit();
    this.comboBoxEditDataType = new ComboBoxEdit();
    this.groupControlStatus = new GroupControl();
    this.labelControlStatisticsValue = new LabelControl();
    this.labelControlFilespec = new LabelControl();
    this.labelControlFilespecValue = new LabelControl();
    this.labelControlStatistics = new LabelControl();
    ((ISupportInitialize) this.groupControlSettings).BeginInit();
    this.groupControlSettings.SuspendLayout();
    this.spinEditSaveChannel.Properties.BeginInit();
    this.spinEditChannels.Properties.BeginInit();
    this.checkEditInterleaved.Properties.BeginInit();
    this.checkEditWriteHeader.Properties.BeginInit();
    this.spinEditFileOffset.Properties.BeginInit();
    this.comboBoxEditByteOrder.Properties.BeginInit();
    this.comboBoxEditDataType.Properties.BeginInit();
    ((ISupportInitialize) this.groupControlStatus).BeginInit();
    this.groupControlStatus.SuspendLayout();
    this.SuspendLayout();
    this.labelControlDataType.AutoSizeMode = LabelAutoSizeMode.None;
    this.labelControlDataType.Location = new Point(14, 32 /*0x20*/);
    this.labelControlDataType.Margin = new Padding(12, 12, 3, 3);
    this.labelControlDataType.Name = "labelControlDataType";
    this.labelControlDataType.Size = new Size(80 /*0x50*/, 15);
    this.labelControlDataType.TabIndex = 0;
    this.labelControlDataType.Text = "Data type:";
    this.labelControlByteOrder.AutoSizeMode = LabelAutoSizeMode.None;
    this.labelControlByteOrder.Location = new Point(14, 57);
    this.labelControlByteOrder.Name = "labelControlByteOrder";
    this.labelControlByteOrder.Size = new Size(80 /*0x50*/, 15);
    this.labelControlByteOrder.TabIndex = 2;
    this.labelControlByteOrder.Text = "Byte order:";
    this.labelControlFileOffset.AutoSizeMode = LabelAutoSizeMode.None;
    this.labelControlFileOffset.Location = new Point(14, 83);
    this.labelControlFileOffset.Name = "labelControlFileOffset";
    this.labelControlFileOffset.Size = new Size(80 /*0x50*/, 15);
    this.labelControlFileOffset.TabIndex = 4;
    this.labelControlFileOffset.Text = "File offset:";
    this.simpleButtonCancel.Location = new Point(432, 41);
    this.simpleButtonCancel.Name = "simpleButtonCancel";
    this.simpleButtonCancel.Size = new Size(75, 23);
    this.simpleButtonCancel.TabIndex = 1;
    this.simpleButtonCancel.Text = "Cancel";
    this.simpleButtonCancel.HelpRequested += new HelpEventHandler(this.simpleButtonCancel_HelpRequested);
    this.simpleButtonOK.Location = new Point(432, 12);
    this.simpleButtonOK.Name = "simpleButtonOK";
    this.simpleButtonOK.Size = new Size(75, 23);
    this.simpleButtonOK.TabIndex = 0;
    this.simpleButtonOK.Text = "OK";
    this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
    this.simpleButtonOK.HelpRequested += new HelpEventHandler(this.simpleButtonOK_HelpRequested);
    this.groupControlSettings.Controls.Add(this.spinEditSaveChannel);
    this.groupControlSettings.Controls.Add(this.labelControlSaveChannel);
    this.groupControlSettings.Controls.Add(this.spinEditChannels);
    this.groupControlSettings.Controls.Add(this.labelControlChannels);
    this.groupControlSettings.Controls.Add(this.checkEditInterleaved);
    this.groupControlSettings.Controls.Add(this.checkEditWriteHeader);
    this.groupControlSettings.Controls.Add(this.spinEditFileOffset);
    this.groupControlSettings.Controls.Add(this.comboBoxEditByteOrder);
    this.groupControlSettings.Controls.Add(this.comboBoxEditDataType);
    this.groupControlSettings.Controls.Add(this.labelControlDataType);
    this.groupControlSettings.Controls.Add(this.labelControlFileOffset);
    this.groupControlSettings.Controls.Add(this.labelControlByteOrder);
    this.groupControlSettings.Location = new Point(12, 12);
    this.groupControlSettings.Name = "groupControlSettings";
    this.groupControlSettings.Size = new Size(384, 308);
    this.groupControlSettings.TabIndex = 2;
    this.groupControlSettings.Text = "Settings";
    this.spinEditSaveChannel.EditValue = 0M;
    this.spinEditSaveChannel.Location = new Point(100, 159);
    this.spinEditSaveChannel.Name = "spinEditSaveChannel";
    this.spinEditSaveChannel.Properties.Buttons.AddRange(new EditorButton[1]
    {
      new EditorButton(ButtonPredefines.Combo)
    });
    this.spinEditSaveChannel.Size = new Size(95, 20);
    this.spinEditSaveChannel.TabIndex = 10;
    this.labelControlSaveChannel.AutoSizeMode = LabelAutoSizeMode.None;
    this.labelControlSaveChannel.Location = new Point(14, 161);
    this.labelControlSaveChannel.Name = "labelControlSaveChannel";
    this.labelControlSaveChannel.Size = new Size(80 /*0x50*/, 15);
    this.labelControlSaveChannel.TabIndex = 9;
    this.labelControlSaveChannel.Text = "Save channel:";
    this.spinEditChannels.EditValue = 0M;
    this.spinEditChannels.Location = new Point(100, 133);
    this.spinEditChannels.Name = "spinEditChannels";
    this.spinEditChannels.Properties.Buttons.AddRange(new EditorButton[1]
    {
      new EditorButton(ButtonPredefines.Combo)
    });
    this.spinEditChannels.Size = new Size(95, 20);
    this.spinEditChannels.TabIndex = 8;
    this.labelControlChannels.AutoSizeMode = LabelAutoSizeMode.None;
    this.labelControlChannels.Location = new Point(14, 135);
    this.labelControlChannels.Name = "labelControlChannels";
    this.labelControlChannels.Size = new Size(80 /*0x50*/, 15);
    this.labelControlChannels.TabIndex = 7;
    this.labelControlChannels.Text = "Channels:";
    this.checkEditInterleaved.Location = new Point(14, 107);
    this.checkEditInterleaved.Name = "checkEditInterleaved";
    this.checkEditInterleaved.Properties.Caption = "Interleaved";
    this.checkEditInterleaved.Size = new Size(181, 20);
    this.checkEditInterleaved.TabIndex = 6;
    this.checkEditWriteHeader.Location = new Point(14, 185);
    this.checkEditWriteHeader.Name = "checkEditWriteHeader";
    this.checkEditWriteHeader.Properties.Caption = "Save NIST .rpl parameter header file";
    this.checkEditWriteHeader.Size = new Size(220, 20);
    this.checkEditWriteHeader.TabIndex = 11;
    this.checkEditWriteHeader.HelpRequested += new HelpEventHandler(this.checkEditWriteHeader_HelpRequested);
    this.spinEditFileOffset.EditValue = 0M;
    this.spinEditFileOffset.Location = new Point(100, 81 /*0x51*/);
    this.spinEditFileOffset.Name = "spinEditFileOffset";
    this.spinEditFileOffset.Properties.Buttons.AddRange(new EditorButton[1]
    {
      new EditorButton(ButtonPredefines.Combo)
    });
    this.spinEditFileOffset.Size = new Size(95, 20);
    this.spinEditFileOffset.TabIndex = 5;
    this.spinEditFileOffset.HelpRequested += new HelpEventHandler(this.spinEditFileOffset_HelpRequested);
    this.comboBoxEditByteOrder.Location = new Point(100, 55);
    this.comboBoxEditByteOrder.Name = "comboBoxEditByteOrder";
    this.comboBoxEditByteOrder.Properties.Buttons.AddRange(new EditorButton[1]
    {
      new EditorButton(ButtonPredefines.Combo)
    });
    this.comboBoxEditByteOrder.Size = new Size(115, 20);
    this.comboBoxEditByteOrder.TabIndex = 3;
    this.comboBoxEditByteOrder.HelpRequested += new HelpEventHandler(this.comboBoxEditByteOrder_HelpRequested);
    this.comboBoxEditDataType.Location = new Point(100, 29);
    this.comboBoxEditDataType.Name = "comboBoxEditDataType";
    this.comboBoxEditDataType.Properties.Buttons.AddRange(new EditorButton[1]
    {
      new EditorButton(ButtonPredefines.Combo)
    });
    this.comboBoxEditDataType.Size = new Size(145, 20);
    this.comboBoxEditDataType.TabIndex = 1;
    this.comboBoxEditDataType.SelectedIndexChanged += new EventHandler(this.comboBoxEditDataType_SelectedIndexChanged);
    this.comboBoxEditDataType.HelpRequested += new HelpEventHandler(this.comboBoxEditDataType_HelpRequested);
    this.groupControlStatus.Controls.Add(this.labelControlStatisticsValue);
    this.groupControlStatus.Controls.Add(this.labelControlFilespec);
    this.groupControlStatus.Controls.Add(this.labelControlFilespecValue);
    this.groupControlStatus.Controls.Add(this.labelControlStatistics);
    this.groupControlStatus.Location = new Point(12, 326);
    this.groupControlStatus.Name = "groupControlStatus";
    this.groupControlStatus.Size = new Size(384, 79);
    this.groupControlStatus.TabIndex = 3;
    this.groupControlStatus.Text = "Status";
    this.labelControlStatisticsValue.AutoSizeMode = LabelAutoSizeMode.None;
    this.labelControlStatisticsValue.Location = new Point(80 /*0x50*/, 50);
    this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
    this.labelControlStatisticsValue.Size = new Size(285, 15);
    this.labelControlStatisticsValue.TabIndex = 3;
    this.labelControlStatisticsValue.Text = "-";
    this.labelControlFilespec.AutoSizeMode = LabelAutoSizeMode.None;
    this.labelControlFilespec.Location = new Point(14, 29);
    this.labelControlFilespec.Margin = new Padding(12, 9, 3, 3);
    this.labelControlFilespec.Name = "labelControlFilespec";
    this.labelControlFilespec.Size = new Size(60 /*0x3C*/, 15);
    this.labelControlFilespec.TabIndex = 0;
    this.labelControlFilespec.Text = "Filespec:";
    this.labelControlFilespecValue.AutoSizeMode = LabelAutoSizeMode.None;
    this.labelControlFilespecValue.Location = new Point(80 /*0x50*/, 29);
    this.labelControlFilespecValue.Margin = new Padding(3, 3, 12, 3);
    this.labelControlFilespecValue.Name = "labelControlFilespecValue";
    this.labelControlFilespecValue.Size = new Size(290, 15);
    this.labelControlFilespecValue.TabIndex = 1;
    this.labelControlFilespecValue.Text = "-";
    this.labelControlStatistics.AutoSizeMode = LabelAutoSizeMode.None;
    this.labelControlStatistics.Location = new Point(14, 50);
    this.labelControlStatistics.Name = "labelControlStatistics";
    this.labelControlStatistics.Size = new Size(60 /*0x3C*/, 15);
    this.labelControlStatistics.TabIndex = 2;
    this.labelControlStatistics.Text = "Statistics:";
    this.AutoScaleDimensions = new SizeF(6f, 13f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.ClientSize = new Size(519, 417);
    this.Controls.Add(this.groupControlStatus);
    this.Controls.Add(this.groupControlSettings);
    this.Controls.Add(this.simpleButtonCancel);
    this.Controls.Add(this.simpleButtonOK);
    this.FormBorderStyle = FormBorderStyle.FixedDialog;
    this.Name = nameof (xformExportRAW);
    this.Text = "Export RAW";
    this.Shown += new EventHandler(this.xformExportRAW_Shown);
    ((ISupportInitialize) this.groupControlSettings).EndInit();
    this.groupControlSettings.ResumeLayout(false);
    this.spinEditSaveChannel.Properties.EndInit();
    this.spinEditChannels.Properties.EndInit();
    this.checkEditInterleaved.Properties.EndInit();
    this.checkEditWriteHeader.Properties.EndInit();
    this.spinEditFileOffset.Properties.EndInit();
    this.comboBoxEditByteOrder.Properties.EndInit();
    this.comboBoxEditDataType.Properties.EndInit();
    ((ISupportInitialize) this.groupControlStatus).EndInit();
    this.groupControlStatus.ResumeLayout(false);
    this.ResumeLayout(false);
  }
}
