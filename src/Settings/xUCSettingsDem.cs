/*
 * A settings page that shows and edits the byte order and data type used for importing and
 * exporting the file formats named on it, plus an export header-file flag. SheetInitialize fills
 * each combo box from the FileLayout lists and selects the entry whose position equals the stored
 * enum's integer value. SheetSettingsSave reverses this by casting each selected index back to the
 * enum and writing it to Settings.Import.Dem or Settings.Export.Dem. SheetInitialize must run
 * before any save so that the lists hold items. The HelpRequested handlers show resource text in a
 * popup at the cursor.
 */
namespace QUAMERA.HMES.Settings;
internal class xUCSettingsDem : DevExpress.XtraEditors.XtraUserControl
{
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.LabelControl labelControlFormats;
    private DevExpress.XtraEditors.LabelControl labelControlExportTitle;
    private DevExpress.XtraEditors.SeparatorControl separatorControlExport;
    private DevExpress.XtraEditors.LabelControl labelControlImportTitle;
    private DevExpress.XtraEditors.SeparatorControl separatorControlImport;
    private DevExpress.XtraEditors.CheckEdit checkEditExportWriteHeaderFile;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditExportDataType;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditExportByteOrder;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditImportDataType;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditImportByteOrder;
    private DevExpress.XtraEditors.LabelControl labelControlExportDataType;
    private DevExpress.XtraEditors.LabelControl labelControlExportByteOrder;
    private DevExpress.XtraEditors.LabelControl labelControlImportDataType;
    private DevExpress.XtraEditors.LabelControl labelControlImportByteOrder;

    public xUCSettingsDem()
    {
        InitializeComponent();
    }

    public void SheetInitialize()
    {
        // The section titles are made bold here at runtime rather than in the designer code below.
        DevExpressx.LabelControlx.FontBold(labelControlImportTitle);
        DevExpressx.LabelControlx.FontBold(labelControlExportTitle);

        // List the file formats supported

        labelControlFormats.Text = "File Formats: ASC BIL BT DEM FLT HGT";

        // Import settings

        DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditImportByteOrder);
        // AddRange appends to the items already there, so calling SheetInitialize a second time
        // would list every byte order twice.
        comboBoxEditImportByteOrder.Properties.Items.AddRange(FileLayout.ByteOrderList);
        // Index and enum value must line up, so ByteOrderList order has to match EByteOrder's
        // numeric values from zero. For example, a stored value of 1 selects the second list
        // entry.
        comboBoxEditImportByteOrder.SelectedIndex = (int)QUAMERA.HMES.Settings.Import.Dem.ByteOrder;

        DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditImportDataType);
        // Data types use the same index-to-enum mapping, so DataTypeList order has to follow
        // EDataType's numbering.
        comboBoxEditImportDataType.Properties.Items.AddRange(FileLayout.DataTypeList);
        comboBoxEditImportDataType.SelectedIndex = (int)QUAMERA.HMES.Settings.Import.Dem.DataType;

        // Export settings

        DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditExportByteOrder);
        comboBoxEditExportByteOrder.Properties.Items.AddRange(FileLayout.ByteOrderList);
        comboBoxEditExportByteOrder.SelectedIndex = (int)QUAMERA.HMES.Settings.Export.Dem.ByteOrder;

        DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditExportDataType);
        comboBoxEditExportDataType.Properties.Items.AddRange(FileLayout.DataTypeList);
        comboBoxEditExportDataType.SelectedIndex = (int)QUAMERA.HMES.Settings.Export.Dem.DataType;

        // The header-file option exists only on the export side, so there is no matching import
        // checkbox.
        checkEditExportWriteHeaderFile.Checked = QUAMERA.HMES.Settings.Export.Dem.DoWriteHeaderFile;
    }

    /// <summary>
    /// Writes straight into the shared settings with no validation. Whatever indices the combo
    /// boxes hold at this moment become the stored values.
    /// </summary>
    public void SheetSettingsSave()
    {
        // Import settings

        QUAMERA.HMES.Settings.Import.Dem.ByteOrder = (FileLayout.EByteOrder)comboBoxEditImportByteOrder.SelectedIndex;
        // This is the inverse of the SheetInitialize mapping. If the second entry is selected,
        // index 1 is cast back to the EDataType value 1.
        QUAMERA.HMES.Settings.Import.Dem.DataType = (FileLayout.EDataType)comboBoxEditImportDataType.SelectedIndex;

        // Export settings

        QUAMERA.HMES.Settings.Export.Dem.ByteOrder = (FileLayout.EByteOrder)comboBoxEditExportByteOrder.SelectedIndex;
        QUAMERA.HMES.Settings.Export.Dem.DataType = (FileLayout.EDataType)comboBoxEditExportDataType.SelectedIndex;
        // The checkbox state is copied as is into the export flag.
        QUAMERA.HMES.Settings.Export.Dem.DoWriteHeaderFile = checkEditExportWriteHeaderFile.Checked;
    }

    private void comboBoxEditImportByteOrder_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        // Only this handler passes its resource text through Stringx.FormatResourceMultiLine
        // before showing it. The other handlers show the resource string directly.
        System.Windows.Forms.Help.ShowPopup(comboBoxEditImportByteOrder,
            Stringx.FormatResourceMultiLine(QUAMERA.HMES.Properties.Resources.zFormImport_ContextHelp_ByteOrder),
            System.Windows.Forms.Cursor.Position);
    }

    private void comboBoxEditImportDataType_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(comboBoxEditImportDataType,
            QUAMERA.HMES.Properties.Resources.zFormImport_ContextHelp_DataType,
            System.Windows.Forms.Cursor.Position);
    }

    private void comboBoxEditExportByteOrder_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(comboBoxEditExportByteOrder,
            QUAMERA.HMES.Properties.Resources.zFormExport_ContextHelp_ByteOrder,
            System.Windows.Forms.Cursor.Position);
    }

    private void comboBoxEditExportDataType_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        System.Windows.Forms.Help.ShowPopup(comboBoxEditExportDataType,
            QUAMERA.HMES.Properties.Resources.zFormExport_ContextHelp_DataType,
            System.Windows.Forms.Cursor.Position);
    }

    private void checkEditExportHeader_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
        // The popup is anchored to the checkbox and appears at the current mouse position, like
        // the other help popups.
        System.Windows.Forms.Help.ShowPopup(checkEditExportWriteHeaderFile,
            QUAMERA.HMES.Properties.Resources.zFormExport_ContextHelp_WriteFileHeader,
            System.Windows.Forms.Cursor.Position);
    }

    protected override void Dispose(bool disposing)
    {
        // The designer container is released only on an explicit dispose and only if one was
        // created. The base class cleanup runs in every case.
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
            this.labelControlFormats = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExportTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlExport = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlImportTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlImport = new DevExpress.XtraEditors.SeparatorControl();
            this.checkEditExportWriteHeaderFile = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditExportDataType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditExportByteOrder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditImportDataType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditImportByteOrder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlExportDataType = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExportByteOrder = new DevExpress.XtraEditors.LabelControl();
            this.labelControlImportDataType = new DevExpress.XtraEditors.LabelControl();
            this.labelControlImportByteOrder = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportWriteHeaderFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportDataType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportByteOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditImportDataType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditImportByteOrder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlFormats
            // 
            this.labelControlFormats.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFormats.Location = new System.Drawing.Point(12, 12);
            this.labelControlFormats.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlFormats.Name = "labelControlFormats";
            this.labelControlFormats.Size = new System.Drawing.Size(408, 15);
            this.labelControlFormats.TabIndex = 0;
            this.labelControlFormats.Text = "formats";
            // 
            // labelControlExportTitle
            // 
            this.labelControlExportTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExportTitle.Location = new System.Drawing.Point(12, 130);
            this.labelControlExportTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlExportTitle.Name = "labelControlExportTitle";
            this.labelControlExportTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlExportTitle.TabIndex = 7;
            this.labelControlExportTitle.Text = "Export";
            // 
            // separatorControlExport
            // 
            this.separatorControlExport.Location = new System.Drawing.Point(90, 130);
            this.separatorControlExport.Margin = new System.Windows.Forms.Padding(3, 15, 3, 6);
            this.separatorControlExport.Name = "separatorControlExport";
            this.separatorControlExport.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlExport.Size = new System.Drawing.Size(330, 15);
            this.separatorControlExport.TabIndex = 8;
            // 
            // labelControlImportTitle
            // 
            this.labelControlImportTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlImportTitle.Location = new System.Drawing.Point(12, 42);
            this.labelControlImportTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlImportTitle.Name = "labelControlImportTitle";
            this.labelControlImportTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlImportTitle.TabIndex = 1;
            this.labelControlImportTitle.Text = "Import";
            // 
            // separatorControlImport
            // 
            this.separatorControlImport.Location = new System.Drawing.Point(90, 42);
            this.separatorControlImport.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlImport.Name = "separatorControlImport";
            this.separatorControlImport.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlImport.Size = new System.Drawing.Size(330, 15);
            this.separatorControlImport.TabIndex = 2;
            // 
            // checkEditExportWriteHeaderFile
            // 
            this.checkEditExportWriteHeaderFile.Location = new System.Drawing.Point(12, 206);
            this.checkEditExportWriteHeaderFile.Name = "checkEditExportWriteHeaderFile";
            this.checkEditExportWriteHeaderFile.Properties.Caption = "Write header files when applicable";
            this.checkEditExportWriteHeaderFile.Size = new System.Drawing.Size(200, 20);
            this.checkEditExportWriteHeaderFile.TabIndex = 13;
            // 
            // comboBoxEditExportDataType
            // 
            this.comboBoxEditExportDataType.Location = new System.Drawing.Point(120, 180);
            this.comboBoxEditExportDataType.Name = "comboBoxEditExportDataType";
            this.comboBoxEditExportDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditExportDataType.Size = new System.Drawing.Size(145, 20);
            this.comboBoxEditExportDataType.TabIndex = 12;
            // 
            // comboBoxEditExportByteOrder
            // 
            this.comboBoxEditExportByteOrder.Location = new System.Drawing.Point(120, 154);
            this.comboBoxEditExportByteOrder.Name = "comboBoxEditExportByteOrder";
            this.comboBoxEditExportByteOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditExportByteOrder.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditExportByteOrder.TabIndex = 10;
            // 
            // comboBoxEditImportDataType
            // 
            this.comboBoxEditImportDataType.Location = new System.Drawing.Point(120, 92);
            this.comboBoxEditImportDataType.Name = "comboBoxEditImportDataType";
            this.comboBoxEditImportDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditImportDataType.Size = new System.Drawing.Size(145, 20);
            this.comboBoxEditImportDataType.TabIndex = 6;
            // 
            // comboBoxEditImportByteOrder
            // 
            this.comboBoxEditImportByteOrder.Location = new System.Drawing.Point(120, 66);
            this.comboBoxEditImportByteOrder.Name = "comboBoxEditImportByteOrder";
            this.comboBoxEditImportByteOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditImportByteOrder.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditImportByteOrder.TabIndex = 4;
            // 
            // labelControlExportDataType
            // 
            this.labelControlExportDataType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExportDataType.Location = new System.Drawing.Point(12, 182);
            this.labelControlExportDataType.Name = "labelControlExportDataType";
            this.labelControlExportDataType.Size = new System.Drawing.Size(100, 15);
            this.labelControlExportDataType.TabIndex = 11;
            this.labelControlExportDataType.Text = "Data type:";
            // 
            // labelControlExportByteOrder
            // 
            this.labelControlExportByteOrder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExportByteOrder.Location = new System.Drawing.Point(12, 156);
            this.labelControlExportByteOrder.Name = "labelControlExportByteOrder";
            this.labelControlExportByteOrder.Size = new System.Drawing.Size(100, 15);
            this.labelControlExportByteOrder.TabIndex = 9;
            this.labelControlExportByteOrder.Text = "Byte order:";
            // 
            // labelControlImportDataType
            // 
            this.labelControlImportDataType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlImportDataType.Location = new System.Drawing.Point(12, 94);
            this.labelControlImportDataType.Name = "labelControlImportDataType";
            this.labelControlImportDataType.Size = new System.Drawing.Size(100, 15);
            this.labelControlImportDataType.TabIndex = 5;
            this.labelControlImportDataType.Text = "Data type:";
            // 
            // labelControlImportByteOrder
            // 
            this.labelControlImportByteOrder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlImportByteOrder.Location = new System.Drawing.Point(12, 68);
            this.labelControlImportByteOrder.Name = "labelControlImportByteOrder";
            this.labelControlImportByteOrder.Size = new System.Drawing.Size(100, 15);
            this.labelControlImportByteOrder.TabIndex = 3;
            this.labelControlImportByteOrder.Text = "Byte order:";
            // 
            // xUCSettingsDem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlFormats);
            this.Controls.Add(this.labelControlExportTitle);
            this.Controls.Add(this.separatorControlExport);
            this.Controls.Add(this.labelControlImportTitle);
            this.Controls.Add(this.separatorControlImport);
            this.Controls.Add(this.checkEditExportWriteHeaderFile);
            this.Controls.Add(this.comboBoxEditExportDataType);
            this.Controls.Add(this.comboBoxEditExportByteOrder);
            this.Controls.Add(this.comboBoxEditImportDataType);
            this.Controls.Add(this.comboBoxEditImportByteOrder);
            this.Controls.Add(this.labelControlExportDataType);
            this.Controls.Add(this.labelControlExportByteOrder);
            this.Controls.Add(this.labelControlImportDataType);
            this.Controls.Add(this.labelControlImportByteOrder);
            this.Name = "xUCSettingsDem";
            this.Size = new System.Drawing.Size(440, 510);
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportWriteHeaderFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportDataType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportByteOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditImportDataType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditImportByteOrder.Properties)).EndInit();
            this.ResumeLayout(false);

    }
    #endregion
}
