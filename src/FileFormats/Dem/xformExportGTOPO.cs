/*
 * Shows a fixed dialog for editing the export settings held on a GTOPO object before a DEM export,
 * with the target filespec and the Datamap's size and dimensions shown as read-only status. The
 * constructor stores the three inputs, then InitializeFormContent loads every control from the
 * GTOPO's export properties while m_nDoBlockEvents keeps the change handlers silent. While the
 * dialog is open, only the data type combo and the write-header check write straight back to the
 * GTOPO, each followed by a refresh of which controls are enabled. The OK button copies every
 * control back into the GTOPO and sets DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.FileScale;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.FileFormats.Dem
{
    class xformExportGTOPO: XtraForm
    {
        private DevExpress.XtraEditors.LabelControl labelControlFileOffset;
        private DevExpress.XtraEditors.LabelControl labelControlByteOrder;
        private DevExpress.XtraEditors.LabelControl labelControlFileScale;
        private DevExpress.XtraEditors.LabelControl labelControlHeaderType;
        private DevExpress.XtraEditors.LabelControl labelControlDataType;
        private DevExpress.XtraEditors.LabelControl labelControlStatisticsValue;
        private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;
        private DevExpress.XtraEditors.LabelControl labelControlStatistics;
        private DevExpress.XtraEditors.LabelControl labelControlFilespec;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDataType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditHeaderType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditByteOrder;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileScale;
        private DevExpress.XtraEditors.SpinEdit spinEditFileOffset;
        private DevExpress.XtraEditors.CheckEdit checkEditWriteHeader;
        private DevExpress.XtraEditors.GroupControl groupControlSettings;
        private DevExpress.XtraEditors.GroupControl groupControlStatus;

        //Form control box
        private System.ComponentModel.IContainer components = null;

        //Public storage
        GTOPO m_cGTOPO;
        /// <summary>
        /// Used only to build the compacted filespec text in the status group.
        /// </summary>
        string m_zFilespec;
        /// <summary>
        /// Read only for its FormattedSize and FormattedDimensions in the statistics label.
        /// </summary>
        Datamap m_cDatamap;

        //Private members
        bool m_nDoBlockEvents;


        /// <summary>
        /// Builds the controls only: the stored fields stay null and no values are loaded from a
        /// GTOPO.
        /// </summary>
        public xformExportGTOPO()
        {
            InitializeComponent();
        }


        public xformExportGTOPO(GTOPO cGTOPO, string zFilespec, Datamap cDatamap)
        {
            // Must run before InitializeFormContent, which sets values on the controls created
            // here.
            InitializeComponent();

            //store variables
            m_cGTOPO = cGTOPO;
            // The fields are stored before InitializeFormContent because it reads all three.
            m_zFilespec = zFilespec;
            m_cDatamap = cDatamap;

            //initialize the controls
            InitializeFormContent();
        }


        private void InitializeFormContent()
        {
            // The busy cursor set here is reset to the default in the Shown handler.
            Cursor.Current = Cursors.AppStarting;
            // Setting SelectedIndex and Checked below raises the change events, so the flag makes
            // those handlers return early instead of writing half-loaded values back to the GTOPO.
            m_nDoBlockEvents = true;

            //set the form's properties
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            //setupcombo boxes
            ComboBoxEditx.AddRange(comboBoxEditDataType, GTOPO.GTOPODataTypeList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditDataType);
            // The enum value is used directly as a list index, so GTOPODataTypeList must be in the
            // same order as the enum: enum value 2 selects the third entry. The same pairing holds
            // for the byte order, file scale and header type combos.
            comboBoxEditDataType.SelectedIndex = (int)m_cGTOPO.ExportDataType;

            ComboBoxEditx.AddRange(comboBoxEditByteOrder, FileLayout.ByteOrderList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditByteOrder);
            comboBoxEditByteOrder.SelectedIndex = (int)m_cGTOPO.ExportByteOrder;

            SpinEditx.MaskNumericDecimal(spinEditFileOffset);
            SpinEditx.MinimumMaximum(spinEditFileOffset, 0m, 65536);
            // FileOffset is cast back to long on OK, so it round-trips through the spin editor's
            // decimal value.
            spinEditFileOffset.Value = m_cGTOPO.FileOffset;

            ComboBoxEditx.AddRange(comboBoxEditFileScale, FileScale.Common.FileScaleList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditFileScale);
            comboBoxEditFileScale.SelectedIndex = (int)m_cGTOPO.ExportFileScale;

            checkEditWriteHeader.Checked = m_cGTOPO.ExportDoWriteHeader;

            //requires field set first
            ComboBoxEditx.AddRange(comboBoxEditHeaderType, GTOPO.GTOPOHeaderTypeList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditHeaderType);
            comboBoxEditHeaderType.SelectedIndex = (int)m_cGTOPO.ExportHeaderType;

            //set interface
            SetInterface();
            // Reads ExportDoWriteHeader, which was loaded into the check box above, to enable or
            // disable the header type controls.
            SetInterfaceHeader();  //requires checkbox set first

            //fill in dialog box values
            labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec, labelControlFilespecValue);
            // Produces text such as "Samples: <size>    Resolution: <dims>", with four spaces
            // between the two parts.
            labelControlStatisticsValue.Text = Resources.z_Samples + ": " + m_cDatamap.FormattedSize + "    " + Resources.z_Resolution + ": " + m_cDatamap.FormattedDimensions;

            //clear block events flag
            m_nDoBlockEvents = false;
        }


        private void xformExportGTOPO_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Each SelectedIndex is cast back to its enum, relying on the list order matching the enum
        /// order as set up in InitializeFormContent.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            //write values back to fileinfo class
            m_cGTOPO.ExportDataType = (GTOPO.EGTOPODataType)comboBoxEditDataType.SelectedIndex;
            m_cGTOPO.ExportByteOrder = (FileLayout.EByteOrder)comboBoxEditByteOrder.SelectedIndex;
            // The decimal-to-long cast truncates any fraction: 12.7 becomes 12.
            m_cGTOPO.FileOffset = (long)spinEditFileOffset.Value;
            m_cGTOPO.ExportFileScale = (FileScale.Common.EFileScale)comboBoxEditFileScale.SelectedIndex;
            m_cGTOPO.ExportDoWriteHeader = checkEditWriteHeader.Checked;
            m_cGTOPO.ExportHeaderType = (GTOPO.EGTOPOHeaderType)comboBoxEditHeaderType.SelectedIndex;

            //order export
            DialogResult = DialogResult.OK;

            //close the form
            Close();
        }


        #region MSWindowsDialogBox
        /// <summary>
        /// Writes the new data type straight to the GTOPO, so SetInterface can switch on it.
        /// </summary>
        private void comboBoxEditDataType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //guard to stop recursion
            if (m_nDoBlockEvents == true)
            {
                return;																//EXIT - AVOID EVENT
            }
            // Raised for the duration of the update so any change events raised by SetInterface
            // are ignored.
            m_nDoBlockEvents = true;

            //set from control
            m_cGTOPO.ExportDataType = (GTOPO.EGTOPODataType)comboBoxEditDataType.SelectedIndex;

            //set controls available
            SetInterface();

            //clear block events flag
            m_nDoBlockEvents = false;
        }


        /// <summary>
        /// Writes the flag through before SetInterfaceHeader, because that method reads the GTOPO
        /// property rather than the check box.
        /// </summary>
        private void checkEditWriteHeader_CheckedChanged(object sender, EventArgs e)
        {
            //guard to stop recursion
            if (m_nDoBlockEvents == true)
            {
                return;																//EXIT - AVOID EVENT
            }
            m_nDoBlockEvents = true;

            m_cGTOPO.ExportDoWriteHeader = checkEditWriteHeader.Checked;
            SetInterfaceHeader();

            //clear block events flag
            m_nDoBlockEvents = false;
        }
        #endregion


        #region ContextHelp

        /// <summary>
        /// Each HelpRequested handler in this region shows a resource string as a popup at the
        /// mouse position.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }


        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }


        private void comboBoxEditDataType_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditDataType, Resources.zFormExport_ContextHelp_DataType, Cursor.Position);
        }


        private void comboBoxEditByteOrder_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditByteOrder, Resources.zFormExport_ContextHelp_ByteOrder, Cursor.Position);
        }


        private void spinEditFileOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditFileOffset, Resources.zFormExport_ContextHelp_FileOffset, Cursor.Position);
        }


        private void comboBoxEditFileScale_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditFileScale, Resources.zFormExport_ContextHelp_FileScale, Cursor.Position);
        }


        private void checkEditWriteHeader_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditWriteHeader, Resources.zFormExport_ContextHelp_WriteHeaderFile, Cursor.Position);
        }


        private void comboBoxEditHeaderType_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditHeaderType, Resources.zFormExport_ContextHelp_WriteHeaderFileFormat, Cursor.Position);
        }
        #endregion ContextHelp


        #region Private
        /// <summary>
        /// Enables the controls that match the chosen sample type. File scale stays enabled in
        /// every case. Byte order is disabled only for Byte, because single-byte samples have no
        /// byte order. Any value that has no case of its own falls to the default branch and gets
        /// the same settings as Single.
        /// </summary>
        private void SetInterface()
        {
            switch (m_cGTOPO.ExportDataType)
            {
                case GTOPO.EGTOPODataType.Byte:
                    labelControlFileScale.Enabled = true;
                    comboBoxEditFileScale.Enabled = true;
                    labelControlByteOrder.Enabled = false;
                    comboBoxEditByteOrder.Enabled = false;
                    break;

                case GTOPO.EGTOPODataType.Short:
                case GTOPO.EGTOPODataType.UShort:
                    labelControlFileScale.Enabled = true;
                    comboBoxEditFileScale.Enabled = true;
                    labelControlByteOrder.Enabled = true;
                    comboBoxEditByteOrder.Enabled = true;
                    break;

                case GTOPO.EGTOPODataType.Single:
                case GTOPO.EGTOPODataType.USingle:
                default:
                    labelControlFileScale.Enabled = true;
                    comboBoxEditFileScale.Enabled = true;
                    labelControlByteOrder.Enabled = true;
                    comboBoxEditByteOrder.Enabled = true;
                    break;
            }
        }


        /// <summary>
        /// The header type matters only when a header is written, so its label and combo follow
        /// ExportDoWriteHeader.
        /// </summary>
        private void SetInterfaceHeader()
        {
            labelControlHeaderType.Enabled = m_cGTOPO.ExportDoWriteHeader;
            comboBoxEditHeaderType.Enabled = m_cGTOPO.ExportDoWriteHeader;
        }
        #endregion Private


        #region VisualInterface
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates and lays out the controls and wires their handlers. Only the data type combo and
        /// the write-header check have change handlers. The byte order, file scale, offset and
        /// header type values are read only when OK is clicked.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlFileOffset = new DevExpress.XtraEditors.LabelControl();
            this.labelControlByteOrder = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFileScale = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHeaderType = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDataType = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditDataType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditFileScale = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditByteOrder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditHeaderType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditFileOffset = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditWriteHeader = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
            this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDataType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditByteOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHeaderType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFileOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWriteHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
            this.groupControlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
            this.groupControlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControlFileOffset
            // 
            this.labelControlFileOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFileOffset.Location = new System.Drawing.Point(14, 84);
            this.labelControlFileOffset.Name = "labelControlFileOffset";
            this.labelControlFileOffset.Size = new System.Drawing.Size(80, 15);
            this.labelControlFileOffset.TabIndex = 4;
            this.labelControlFileOffset.Text = "File offset:";
            // 
            // labelControlByteOrder
            // 
            this.labelControlByteOrder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlByteOrder.Location = new System.Drawing.Point(14, 58);
            this.labelControlByteOrder.Name = "labelControlByteOrder";
            this.labelControlByteOrder.Size = new System.Drawing.Size(80, 15);
            this.labelControlByteOrder.TabIndex = 2;
            this.labelControlByteOrder.Text = "Byte order:";
            // 
            // labelControlFileScale
            // 
            this.labelControlFileScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFileScale.Location = new System.Drawing.Point(14, 110);
            this.labelControlFileScale.Name = "labelControlFileScale";
            this.labelControlFileScale.Size = new System.Drawing.Size(80, 15);
            this.labelControlFileScale.TabIndex = 6;
            this.labelControlFileScale.Text = "File scale:";
            // 
            // labelControlHeaderType
            // 
            this.labelControlHeaderType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlHeaderType.Location = new System.Drawing.Point(14, 161);
            this.labelControlHeaderType.Name = "labelControlHeaderType";
            this.labelControlHeaderType.Size = new System.Drawing.Size(80, 15);
            this.labelControlHeaderType.TabIndex = 9;
            this.labelControlHeaderType.Text = "Header Type:";
            // 
            // labelControlDataType
            // 
            this.labelControlDataType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlDataType.Location = new System.Drawing.Point(14, 32);
            this.labelControlDataType.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlDataType.Name = "labelControlDataType";
            this.labelControlDataType.Size = new System.Drawing.Size(80, 15);
            this.labelControlDataType.TabIndex = 0;
            this.labelControlDataType.Text = "Data type:";
            // 
            // labelControlStatisticsValue
            // 
            this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
            this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
            this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
            this.labelControlStatisticsValue.TabIndex = 3;
            this.labelControlStatisticsValue.Text = "-";
            // 
            // labelControlFilespecValue
            // 
            this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
            this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.labelControlFilespecValue.Name = "labelControlFilespecValue";
            this.labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
            this.labelControlFilespecValue.TabIndex = 1;
            this.labelControlFilespecValue.Text = "-";
            // 
            // labelControlStatistics
            // 
            this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
            this.labelControlStatistics.Name = "labelControlStatistics";
            this.labelControlStatistics.Size = new System.Drawing.Size(60, 15);
            this.labelControlStatistics.TabIndex = 2;
            this.labelControlStatistics.Text = "Statistics:";
            // 
            // labelControlFilespec
            // 
            this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFilespec.Location = new System.Drawing.Point(14, 29);
            this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
            this.labelControlFilespec.Name = "labelControlFilespec";
            this.labelControlFilespec.Size = new System.Drawing.Size(60, 15);
            this.labelControlFilespec.TabIndex = 0;
            this.labelControlFilespec.Text = "Filespec:";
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
            // comboBoxEditDataType
            // 
            this.comboBoxEditDataType.Location = new System.Drawing.Point(100, 30);
            this.comboBoxEditDataType.Name = "comboBoxEditDataType";
            this.comboBoxEditDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDataType.Size = new System.Drawing.Size(145, 20);
            this.comboBoxEditDataType.TabIndex = 1;
            this.comboBoxEditDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDataType_SelectedIndexChanged);
            this.comboBoxEditDataType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditDataType_HelpRequested);
            // 
            // comboBoxEditFileScale
            // 
            this.comboBoxEditFileScale.Location = new System.Drawing.Point(100, 108);
            this.comboBoxEditFileScale.Name = "comboBoxEditFileScale";
            this.comboBoxEditFileScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFileScale.Size = new System.Drawing.Size(115, 20);
            this.comboBoxEditFileScale.TabIndex = 7;
            this.comboBoxEditFileScale.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFileScale_HelpRequested);
            // 
            // comboBoxEditByteOrder
            // 
            this.comboBoxEditByteOrder.Location = new System.Drawing.Point(100, 56);
            this.comboBoxEditByteOrder.Name = "comboBoxEditByteOrder";
            this.comboBoxEditByteOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditByteOrder.Size = new System.Drawing.Size(115, 20);
            this.comboBoxEditByteOrder.TabIndex = 3;
            this.comboBoxEditByteOrder.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditByteOrder_HelpRequested);
            // 
            // comboBoxEditHeaderType
            // 
            this.comboBoxEditHeaderType.Location = new System.Drawing.Point(100, 159);
            this.comboBoxEditHeaderType.Name = "comboBoxEditHeaderType";
            this.comboBoxEditHeaderType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditHeaderType.Size = new System.Drawing.Size(96, 20);
            this.comboBoxEditHeaderType.TabIndex = 10;
            this.comboBoxEditHeaderType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditHeaderType_HelpRequested);
            // 
            // spinEditFileOffset
            // 
            this.spinEditFileOffset.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFileOffset.Location = new System.Drawing.Point(100, 82);
            this.spinEditFileOffset.Name = "spinEditFileOffset";
            this.spinEditFileOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFileOffset.Size = new System.Drawing.Size(96, 20);
            this.spinEditFileOffset.TabIndex = 5;
            this.spinEditFileOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFileOffset_HelpRequested);
            // 
            // checkEditWriteHeader
            // 
            this.checkEditWriteHeader.Location = new System.Drawing.Point(14, 134);
            this.checkEditWriteHeader.Name = "checkEditWriteHeader";
            this.checkEditWriteHeader.Properties.Caption = "Save .hdr .prj header property files";
            this.checkEditWriteHeader.Size = new System.Drawing.Size(231, 20);
            this.checkEditWriteHeader.TabIndex = 8;
            this.checkEditWriteHeader.CheckedChanged += new System.EventHandler(this.checkEditWriteHeader_CheckedChanged);
            this.checkEditWriteHeader.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditWriteHeader_HelpRequested);
            // 
            // groupControlSettings
            // 
            this.groupControlSettings.Controls.Add(this.checkEditWriteHeader);
            this.groupControlSettings.Controls.Add(this.labelControlDataType);
            this.groupControlSettings.Controls.Add(this.spinEditFileOffset);
            this.groupControlSettings.Controls.Add(this.labelControlFileOffset);
            this.groupControlSettings.Controls.Add(this.comboBoxEditHeaderType);
            this.groupControlSettings.Controls.Add(this.labelControlHeaderType);
            this.groupControlSettings.Controls.Add(this.comboBoxEditByteOrder);
            this.groupControlSettings.Controls.Add(this.labelControlByteOrder);
            this.groupControlSettings.Controls.Add(this.comboBoxEditFileScale);
            this.groupControlSettings.Controls.Add(this.labelControlFileScale);
            this.groupControlSettings.Controls.Add(this.comboBoxEditDataType);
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
            // xformExportGTOPO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 417);
            this.Controls.Add(this.groupControlStatus);
            this.Controls.Add(this.groupControlSettings);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformExportGTOPO";
            this.Text = "Export GTOPO30 DEM";
            this.Shown += new System.EventHandler(this.xformExportGTOPO_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDataType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditByteOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHeaderType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFileOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWriteHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
            this.groupControlSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
            this.groupControlStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion VisualInterface
    }
}
