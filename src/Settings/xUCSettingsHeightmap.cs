/*
 * Settings page for heightmap import and export options. The import side has byte order and data
 * type, and the export side adds orientation and a header-file flag. SheetInitialize fills each
 * combo box from a FileLayout list and selects the item whose index equals the matching enum value
 * in Settings. SheetSettingsSave casts the selected indices back to those enums and writes them.
 * This round trip only holds while each list's order matches its enum's ordinal order. The
 * HelpRequested handlers show context-help popups at the mouse cursor.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.Settings
{
    internal class xUCSettingsHeightmap : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Disposed together with this control in Dispose, but only when it has been assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.LabelControl labelControlExportOrientation;
        private DevExpress.XtraEditors.LabelControl labelControlExportDataType;
        private DevExpress.XtraEditors.LabelControl labelControlExportByteOrder;
        private DevExpress.XtraEditors.LabelControl labelControlImportDataType;
        private DevExpress.XtraEditors.LabelControl labelControlImportByteOrder;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditImportByteOrder;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditImportDataType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditExportByteOrder;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditExportDataType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditExportOrientation;
        private DevExpress.XtraEditors.CheckEdit checkEditExportWriteHeaderFile;
        private DevExpress.XtraEditors.LabelControl labelControlImportTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlImport;
        private DevExpress.XtraEditors.LabelControl labelControlExportTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlExport;
        private DevExpress.XtraEditors.LabelControl labelControlFormats;
        private DevExpress.XtraEditors.LabelControl labelControlFormats2;

        /// <summary>
        /// Only builds and lays out the controls; no setting values are shown until SheetInitialize
        /// runs.
        /// </summary>
        public xUCSettingsHeightmap()
        {
            InitializeComponent();
        }

        #region Sheet

        /// <summary>
        /// Call once per instance, before the page is shown: AddRange appends, so a second call
        /// would list every entry twice. Each selection is the enum's integer value, so an import
        /// ByteOrder whose ordinal is 1 selects the second entry of FileLayout.ByteOrderList.
        /// </summary>
        public void SheetInitialize()
        {
            LabelControlx.FontBold(labelControlImportTitle);
            LabelControlx.FontBold(labelControlExportTitle);

            // These replace the "formats" placeholder text set in InitializeComponent. The list is
            // split over two 408-pixel-wide labels stacked at y 12 and 33.
            labelControlFormats.Text = "File Formats: ASC CSV DSV PAM PBM PFM PGM PNM PPM PSV";
            labelControlFormats2.Text = "R8 R16 R32 R64 RAW RSV SB SSV TAB TER TSV TXT XYZ";

            ComboBoxEditx.DisableTextEditor(comboBoxEditImportByteOrder);
            this.comboBoxEditImportByteOrder.Properties.Items.AddRange(FileLayout.ByteOrderList);
            this.comboBoxEditImportByteOrder.SelectedIndex = (int)Settings.Import.Heightmap.ByteOrder;

            ComboBoxEditx.DisableTextEditor(comboBoxEditImportDataType);
            this.comboBoxEditImportDataType.Properties.Items.AddRange(FileLayout.DataTypeList);
            this.comboBoxEditImportDataType.SelectedIndex = (int)Settings.Import.Heightmap.DataType;

            ComboBoxEditx.DisableTextEditor(comboBoxEditExportByteOrder);
            this.comboBoxEditExportByteOrder.Properties.Items.AddRange(FileLayout.ByteOrderList);
            this.comboBoxEditExportByteOrder.SelectedIndex = (int)Settings.Export.Heightmap.ByteOrder;

            ComboBoxEditx.DisableTextEditor(comboBoxEditExportDataType);
            this.comboBoxEditExportDataType.Properties.Items.AddRange(FileLayout.DataTypeList);
            this.comboBoxEditExportDataType.SelectedIndex = (int)Settings.Export.Heightmap.DataType;

            ComboBoxEditx.DisableTextEditor(comboBoxEditExportOrientation);
            this.comboBoxEditExportOrientation.Properties.Items.AddRange(FileLayout.OrientationList);
            this.comboBoxEditExportOrientation.SelectedIndex = (int)Settings.Export.Heightmap.Orientation;

            this.checkEditExportWriteHeaderFile.Checked = Settings.Export.Heightmap.DoWriteHeaderFile;
        }

        /// <summary>
        /// Each combo must hold a selection, which SheetInitialize gives it. The casts are
        /// unchecked, so whatever index is selected is stored as that enum value, with no range
        /// test. Nothing is written back until this is called.
        /// </summary>
        public void SheetSettingsSave()
        {
            Settings.Import.Heightmap.ByteOrder = (FileLayout.EByteOrder)this.comboBoxEditImportByteOrder.SelectedIndex;
            Settings.Import.Heightmap.DataType = (FileLayout.EDataType)this.comboBoxEditImportDataType.SelectedIndex;

            Settings.Export.Heightmap.ByteOrder = (FileLayout.EByteOrder)this.comboBoxEditExportByteOrder.SelectedIndex;
            Settings.Export.Heightmap.DataType = (FileLayout.EDataType)this.comboBoxEditExportDataType.SelectedIndex;
            Settings.Export.Heightmap.Orientation = (FileLayout.EOrientation)this.comboBoxEditExportOrientation.SelectedIndex;
            Settings.Export.Heightmap.DoWriteHeaderFile = this.checkEditExportWriteHeaderFile.Checked;
        }

        #endregion

        #region ComboBox controls context help

        /// <summary>
        /// Unlike the other help handlers, this one passes its resource text through
        /// Stringx.FormatResourceMultiLine before showing it. The popup is anchored to the control
        /// and placed at the current cursor position, not at the control.
        /// </summary>
        private void comboBoxEditImportByteOrder_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditImportByteOrder,
                                                Stringx.FormatResourceMultiLine(Properties.Resources.zFormImport_ContextHelp_ByteOrder),
                                                System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// Shows the import data-type help text as stored in resources.
        /// </summary>
        private void comboBoxEditImportDataType_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditImportDataType,
                                                Properties.Resources.zFormImport_ContextHelp_DataType,
                                                System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// Export byte order uses its own resource entry, separate from the import one above.
        /// </summary>
        private void comboBoxEditExportByteOrder_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditExportByteOrder,
                                                Properties.Resources.zFormExport_ContextHelp_ByteOrder,
                                                System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditExportDataType_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditExportDataType,
                                                Properties.Resources.zFormExport_ContextHelp_DataType,
                                                System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// Orientation applies only to export; the import side has no orientation control.
        /// </summary>
        private void comboBoxEditExportOrientation_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditExportOrientation,
                                                Properties.Resources.zFormExport_ContextHelp_Orientation,
                                                System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// Despite its name, this handler is wired in InitializeComponent to
        /// checkEditExportWriteHeaderFile's HelpRequested event.
        /// </summary>
        private void checkEditExportHeader_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditExportWriteHeaderFile,
                                                Properties.Resources.zFormExport_ContextHelp_WriteFileHeader,
                                                System.Windows.Forms.Cursor.Position);
        }

        #endregion

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The disposing flag is false when called from a finalizer, and then managed
            // components are not touched.
            if (disposing && components is not null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs bracket all property setting,
        /// so the editors and layout settle once at the end. Every HelpRequested handler is wired
        /// here. TabIndex runs from 0 to 16 from the top of the page to the bottom, and each label
        /// sits just before its editor in that order. Edit Location and TabIndex values together to
        /// keep keyboard order matching the visual order.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.labelControlExportOrientation = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExportDataType = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExportByteOrder = new DevExpress.XtraEditors.LabelControl();
            this.labelControlImportDataType = new DevExpress.XtraEditors.LabelControl();
            this.labelControlImportByteOrder = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditImportByteOrder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditImportDataType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditExportByteOrder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditExportDataType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditExportOrientation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditExportWriteHeaderFile = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlImportTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlImport = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlExportTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlExport = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlFormats = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFormats2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEditImportByteOrder.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEditImportDataType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEditExportByteOrder.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEditExportDataType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEditExportOrientation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.checkEditExportWriteHeaderFile.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.separatorControlImport).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.separatorControlExport).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlExportOrientation
            // 
            this.labelControlExportOrientation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExportOrientation.Location = new System.Drawing.Point(12, 229);
            this.labelControlExportOrientation.Name = "labelControlExportOrientation";
            this.labelControlExportOrientation.Size = new System.Drawing.Size(100, 15);
            this.labelControlExportOrientation.TabIndex = 14;
            this.labelControlExportOrientation.Text = "Orientation:";
            // 
            // labelControlExportDataType
            // 
            this.labelControlExportDataType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExportDataType.Location = new System.Drawing.Point(12, 203);
            this.labelControlExportDataType.Name = "labelControlExportDataType";
            this.labelControlExportDataType.Size = new System.Drawing.Size(100, 15);
            this.labelControlExportDataType.TabIndex = 12;
            this.labelControlExportDataType.Text = "Data type:";
            // 
            // labelControlExportByteOrder
            // 
            this.labelControlExportByteOrder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExportByteOrder.Location = new System.Drawing.Point(12, 177);
            this.labelControlExportByteOrder.Name = "labelControlExportByteOrder";
            this.labelControlExportByteOrder.Size = new System.Drawing.Size(100, 15);
            this.labelControlExportByteOrder.TabIndex = 10;
            this.labelControlExportByteOrder.Text = "Byte order:";
            // 
            // labelControlImportDataType
            // 
            this.labelControlImportDataType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlImportDataType.Location = new System.Drawing.Point(12, 115);
            this.labelControlImportDataType.Name = "labelControlImportDataType";
            this.labelControlImportDataType.Size = new System.Drawing.Size(100, 15);
            this.labelControlImportDataType.TabIndex = 6;
            this.labelControlImportDataType.Text = "Data type:";
            // 
            // labelControlImportByteOrder
            // 
            this.labelControlImportByteOrder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlImportByteOrder.Location = new System.Drawing.Point(12, 89);
            this.labelControlImportByteOrder.Name = "labelControlImportByteOrder";
            this.labelControlImportByteOrder.Size = new System.Drawing.Size(100, 15);
            this.labelControlImportByteOrder.TabIndex = 4;
            this.labelControlImportByteOrder.Text = "Byte order:";
            // 
            // comboBoxEditImportByteOrder
            // 
            this.comboBoxEditImportByteOrder.Location = new System.Drawing.Point(120, 87);
            this.comboBoxEditImportByteOrder.Name = "comboBoxEditImportByteOrder";
            this.comboBoxEditImportByteOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditImportByteOrder.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditImportByteOrder.TabIndex = 5;
            this.comboBoxEditImportByteOrder.HelpRequested += comboBoxEditImportByteOrder_HelpRequested;
            // 
            // comboBoxEditImportDataType
            // 
            this.comboBoxEditImportDataType.Location = new System.Drawing.Point(120, 113);
            this.comboBoxEditImportDataType.Name = "comboBoxEditImportDataType";
            this.comboBoxEditImportDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditImportDataType.Size = new System.Drawing.Size(145, 20);
            this.comboBoxEditImportDataType.TabIndex = 7;
            this.comboBoxEditImportDataType.HelpRequested += comboBoxEditImportDataType_HelpRequested;
            // 
            // comboBoxEditExportByteOrder
            // 
            this.comboBoxEditExportByteOrder.Location = new System.Drawing.Point(120, 175);
            this.comboBoxEditExportByteOrder.Name = "comboBoxEditExportByteOrder";
            this.comboBoxEditExportByteOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditExportByteOrder.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditExportByteOrder.TabIndex = 11;
            this.comboBoxEditExportByteOrder.HelpRequested += comboBoxEditExportByteOrder_HelpRequested;
            // 
            // comboBoxEditExportDataType
            // 
            this.comboBoxEditExportDataType.Location = new System.Drawing.Point(120, 201);
            this.comboBoxEditExportDataType.Name = "comboBoxEditExportDataType";
            this.comboBoxEditExportDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditExportDataType.Size = new System.Drawing.Size(145, 20);
            this.comboBoxEditExportDataType.TabIndex = 13;
            this.comboBoxEditExportDataType.HelpRequested += comboBoxEditExportDataType_HelpRequested;
            // 
            // comboBoxEditExportOrientation
            // 
            this.comboBoxEditExportOrientation.Location = new System.Drawing.Point(120, 227);
            this.comboBoxEditExportOrientation.Name = "comboBoxEditExportOrientation";
            this.comboBoxEditExportOrientation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditExportOrientation.Size = new System.Drawing.Size(171, 20);
            this.comboBoxEditExportOrientation.TabIndex = 15;
            this.comboBoxEditExportOrientation.HelpRequested += comboBoxEditExportOrientation_HelpRequested;
            // 
            // checkEditExportWriteHeaderFile
            // 
            this.checkEditExportWriteHeaderFile.Location = new System.Drawing.Point(12, 253);
            this.checkEditExportWriteHeaderFile.Name = "checkEditExportWriteHeaderFile";
            this.checkEditExportWriteHeaderFile.Properties.Caption = "Write header files when applicable";
            this.checkEditExportWriteHeaderFile.Size = new System.Drawing.Size(200, 20);
            this.checkEditExportWriteHeaderFile.TabIndex = 16;
            this.checkEditExportWriteHeaderFile.HelpRequested += checkEditExportHeader_HelpRequested;
            // 
            // labelControlImportTitle
            // 
            this.labelControlImportTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlImportTitle.Location = new System.Drawing.Point(12, 63);
            this.labelControlImportTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlImportTitle.Name = "labelControlImportTitle";
            this.labelControlImportTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlImportTitle.TabIndex = 2;
            this.labelControlImportTitle.Text = "Import";
            // 
            // separatorControlImport
            // 
            this.separatorControlImport.Location = new System.Drawing.Point(90, 63);
            this.separatorControlImport.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlImport.Name = "separatorControlImport";
            this.separatorControlImport.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlImport.Size = new System.Drawing.Size(330, 15);
            this.separatorControlImport.TabIndex = 3;
            // 
            // labelControlExportTitle
            // 
            this.labelControlExportTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExportTitle.Location = new System.Drawing.Point(12, 151);
            this.labelControlExportTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlExportTitle.Name = "labelControlExportTitle";
            this.labelControlExportTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlExportTitle.TabIndex = 8;
            this.labelControlExportTitle.Text = "Export";
            // 
            // separatorControlExport
            // 
            this.separatorControlExport.Location = new System.Drawing.Point(90, 151);
            this.separatorControlExport.Margin = new System.Windows.Forms.Padding(3, 15, 3, 6);
            this.separatorControlExport.Name = "separatorControlExport";
            this.separatorControlExport.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlExport.Size = new System.Drawing.Size(330, 15);
            this.separatorControlExport.TabIndex = 9;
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
            // labelControlFormats2
            // 
            this.labelControlFormats2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFormats2.Location = new System.Drawing.Point(12, 33);
            this.labelControlFormats2.Name = "labelControlFormats2";
            this.labelControlFormats2.Size = new System.Drawing.Size(408, 15);
            this.labelControlFormats2.TabIndex = 1;
            this.labelControlFormats2.Text = "formats";
            // 
            // xUCSettingsHeightmap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlFormats2);
            this.Controls.Add(this.labelControlFormats);
            this.Controls.Add(this.labelControlExportTitle);
            this.Controls.Add(this.separatorControlExport);
            this.Controls.Add(this.labelControlImportTitle);
            this.Controls.Add(this.separatorControlImport);
            this.Controls.Add(this.checkEditExportWriteHeaderFile);
            this.Controls.Add(this.comboBoxEditExportOrientation);
            this.Controls.Add(this.comboBoxEditExportDataType);
            this.Controls.Add(this.comboBoxEditExportByteOrder);
            this.Controls.Add(this.comboBoxEditImportDataType);
            this.Controls.Add(this.comboBoxEditImportByteOrder);
            this.Controls.Add(this.labelControlExportOrientation);
            this.Controls.Add(this.labelControlExportDataType);
            this.Controls.Add(this.labelControlExportByteOrder);
            this.Controls.Add(this.labelControlImportDataType);
            this.Controls.Add(this.labelControlImportByteOrder);
            this.Name = "xUCSettingsHeightmap";
            this.Size = new System.Drawing.Size(440, 510);
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEditImportByteOrder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEditImportDataType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEditExportByteOrder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEditExportDataType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEditExportOrientation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.checkEditExportWriteHeaderFile.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.separatorControlImport).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.separatorControlExport).EndInit();
            this.ResumeLayout(false);
        }
    }
}
