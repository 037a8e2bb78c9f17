/*
 * A modal dialog that lets the user pick the file version, data type and file scale for a BT
 * export, and shows the target path and sample statistics for a datamap. The three-argument
 * constructor stores the BT object, path and datamap, then fills each combo box and preselects the
 * BT object's current settings. Combo indexes are cast straight to and from enum values, so each
 * list's order must match its enum's order. Only the OK handler writes the selections back to the
 * BT object. The wait cursor set during setup is reset once the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileScale;
using QUAMERA.HMES.FileSystem;

namespace QUAMERA.HMES.FileFormats.Dem
{
	/// <summary>
	/// Summary description for xformExportBT.
	/// </summary>
	internal class xformExportBT : XtraForm
	{
		private DevExpress.XtraEditors.LabelControl labelControlStatisticsValue;
		private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;
		private DevExpress.XtraEditors.LabelControl labelControlStatistics;
		private DevExpress.XtraEditors.LabelControl labelControlFilespec;
		private DevExpress.XtraEditors.LabelControl labelControlDataType;
		private DevExpress.XtraEditors.LabelControl labelControlFileScale;
		private DevExpress.XtraEditors.LabelControl labelControlFileVersion;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private DevExpress.XtraEditors.GroupControl groupControlSettings;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileScale;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDataType;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileVersion;
		private DevExpress.XtraEditors.GroupControl groupControlStatus;
		/// <summary>
		/// Settings object supplied by the caller; it is read when the form opens and written only
		/// when OK is clicked.
		/// </summary>
		private BT m_cBT;
		private string m_zFilespec;
		private Datamap m_cDatamap;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls only: the fields stay null and the combo boxes empty, because
		/// InitializeFormContent is not called.
		/// </summary>
		public xformExportBT()
		{
			InitializeComponent();
		}
		public xformExportBT(BT cBT, string zFilespec, Datamap cDatamap)
		{
			InitializeComponent();
			m_cBT = cBT;
			m_zFilespec = zFilespec;
			m_cDatamap = cDatamap;

			// Must run after InitializeComponent and after the fields are assigned, since it reads
			// both the created controls and m_cBT and m_cDatamap.
			InitializeFormContent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeFormContent()
		{
			// Set standard properties
			Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

			// Set up file version
			ComboBoxEditx.AddRange(comboBoxEditFileVersion, BT.BTFileVersionList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditFileVersion);
			// The enum value is used as the list index: a FileVersion value of 1 selects the
			// second entry of BTFileVersionList.
			comboBoxEditFileVersion.SelectedIndex = (int)m_cBT.FileVersion;

			// Set up data type
			ComboBoxEditx.AddRange(comboBoxEditDataType, BT.BTDataTypeList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditDataType);
			comboBoxEditDataType.SelectedIndex = (int)m_cBT.ExportDataType;

			// Set up file scale
			ComboBoxEditx.AddRange(comboBoxEditFileScale, FileScale.Common.FileScaleList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditFileScale);
			comboBoxEditFileScale.SelectedIndex = (int)m_cBT.ExportFileScale;

			// Set up status values
			labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec, labelControlFilespecValue);
			// Sample count and dimensions both come preformatted from the datamap; only the
			// captions come from resources.
			labelControlStatisticsValue.Text = Properties.Resources.z_Samples + ": " + m_cDatamap.FormattedSize + "    " + Properties.Resources.z_Resolution + ": " + m_cDatamap.FormattedDimensions;
			
		}
		private void xformExportBT_Shown(object sender, System.EventArgs e)
		{
			// Restores the AppStarting cursor set at the start of InitializeFormContent.
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
		}
		private void simpleButtonOK_Click(object sender, System.EventArgs e)
		{
			// The reverse of the index-to-enum mapping used when the form was filled: index 2
			// becomes enum value 2.
			m_cBT.FileVersion = (BT.EBTFileVersion)comboBoxEditFileVersion.SelectedIndex;
			m_cBT.ExportDataType = (BT.EBTDataType)comboBoxEditDataType.SelectedIndex;
			m_cBT.ExportFileScale = (FileScale.Common.EFileScale)comboBoxEditFileScale.SelectedIndex;
			
			// This event handler will set form DialogResult to OK
			this.DialogResult=System.Windows.Forms.DialogResult.OK;
			// The caller reads DialogResult after the form closes to learn whether the BT settings
			// were updated.
			this.Close();
		}
		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Each help handler shows a resource string as a popup at the mouse position, not at
			// the control.
			Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Cursor.Position); 
		}
		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Cursor.Position); 
		}
		private void comboBoxEditFileVersion_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditFileVersion, Properties.Resources.zForm_ContextHelp_FileVersion, System.Windows.Forms.Cursor.Position); 
		}
		private void comboBoxEditDataType_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditDataType, Properties.Resources.zFormExport_ContextHelp_DataType, System.Windows.Forms.Cursor.Position); 
		}
		private void comboBoxEditFileScale_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditFileScale, Properties.Resources.zFormExport_ContextHelp_FileScale, System.Windows.Forms.Cursor.Position); 
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
			this.labelControlDataType = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFileScale = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFileVersion = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
			this.comboBoxEditFileScale = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditDataType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditFileVersion = new DevExpress.XtraEditors.ComboBoxEdit();
			this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
			this.groupControlSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileScale.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDataType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileVersion.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
			this.groupControlStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelControlStatisticsValue
			// 
			this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
			this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
			this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
			this.labelControlStatisticsValue.TabIndex = 3;
			this.labelControlStatisticsValue.Text = "-";
			// 
			// labelControlFilespecValue
			// 
			this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
			this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
			this.labelControlFilespecValue.Name = "labelControlFilespecValue";
			this.labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
			this.labelControlFilespecValue.TabIndex = 1;
			this.labelControlFilespecValue.Text = "-";
			// 
			// labelControlStatistics
			// 
			this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
			this.labelControlStatistics.Name = "labelControlStatistics";
			this.labelControlStatistics.Size = new System.Drawing.Size(60, 15);
			this.labelControlStatistics.TabIndex = 2;
			this.labelControlStatistics.Text = "Statistics:";
			// 
			// labelControlFilespec
			// 
			this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlFilespec.Location = new System.Drawing.Point(14, 29);
			this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
			this.labelControlFilespec.Name = "labelControlFilespec";
			this.labelControlFilespec.Size = new System.Drawing.Size(60, 15);
			this.labelControlFilespec.TabIndex = 0;
			this.labelControlFilespec.Text = "Filespec:";
			// 
			// labelControlDataType
			// 
			this.labelControlDataType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlDataType.Location = new System.Drawing.Point(14, 58);
			this.labelControlDataType.Name = "labelControlDataType";
			this.labelControlDataType.Size = new System.Drawing.Size(80, 15);
			this.labelControlDataType.TabIndex = 2;
			this.labelControlDataType.Text = "Data type:";
			// 
			// labelControlFileScale
			// 
			this.labelControlFileScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlFileScale.Location = new System.Drawing.Point(14, 84);
			this.labelControlFileScale.Name = "labelControlFileScale";
			this.labelControlFileScale.Size = new System.Drawing.Size(80, 15);
			this.labelControlFileScale.TabIndex = 4;
			this.labelControlFileScale.Text = "File scale:";
			// 
			// labelControlFileVersion
			// 
			this.labelControlFileVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlFileVersion.Location = new System.Drawing.Point(14, 32);
			this.labelControlFileVersion.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
			this.labelControlFileVersion.Name = "labelControlFileVersion";
			this.labelControlFileVersion.Size = new System.Drawing.Size(80, 15);
			this.labelControlFileVersion.TabIndex = 0;
			this.labelControlFileVersion.Text = "File version:";
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Location = new System.Drawing.Point(432, 41);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCancel.TabIndex = 1;
			this.simpleButtonCancel.Text = "Cancel";
			this.simpleButtonCancel.HelpRequested += new HelpEventHandler(simpleButtonCancel_HelpRequested);
			// 
			// simpleButtonOK
			// 
			this.simpleButtonOK.Location = new System.Drawing.Point(432, 12);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOK.TabIndex = 0;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
			this.simpleButtonOK.HelpRequested += new HelpEventHandler(simpleButtonOK_HelpRequested);
			// 
			// groupControlSettings
			// 
			this.groupControlSettings.Controls.Add(this.comboBoxEditFileScale);
			this.groupControlSettings.Controls.Add(this.labelControlFileVersion);
			this.groupControlSettings.Controls.Add(this.labelControlDataType);
			this.groupControlSettings.Controls.Add(this.labelControlFileScale);
			this.groupControlSettings.Controls.Add(this.comboBoxEditDataType);
			this.groupControlSettings.Controls.Add(this.comboBoxEditFileVersion);
			this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
			this.groupControlSettings.Name = "groupControlSettings";
			this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
			this.groupControlSettings.TabIndex = 2;
			this.groupControlSettings.Text = "Settings";
			// 
			// comboBoxEditFileScale
			// 
			this.comboBoxEditFileScale.Location = new System.Drawing.Point(100, 82);
			this.comboBoxEditFileScale.Name = "comboBoxEditFileScale";
			this.comboBoxEditFileScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditFileScale.Size = new System.Drawing.Size(115, 20);
			this.comboBoxEditFileScale.TabIndex = 5;
			this.comboBoxEditFileScale.HelpRequested += new HelpEventHandler(comboBoxEditFileScale_HelpRequested);
			// 
			// comboBoxEditDataType
			// 
			this.comboBoxEditDataType.Location = new System.Drawing.Point(100, 56);
			this.comboBoxEditDataType.Name = "comboBoxEditDataType";
			this.comboBoxEditDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditDataType.Size = new System.Drawing.Size(145, 20);
			this.comboBoxEditDataType.TabIndex = 3;
			this.comboBoxEditDataType.HelpRequested += new HelpEventHandler(comboBoxEditDataType_HelpRequested);
			// 
			// comboBoxEditFileVersion
			// 
			this.comboBoxEditFileVersion.Location = new System.Drawing.Point(100, 30);
			this.comboBoxEditFileVersion.Name = "comboBoxEditFileVersion";
			this.comboBoxEditFileVersion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditFileVersion.Size = new System.Drawing.Size(115, 20);
			this.comboBoxEditFileVersion.TabIndex = 1;
			this.comboBoxEditFileVersion.HelpRequested += new HelpEventHandler(comboBoxEditFileVersion_HelpRequested);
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
			// xformExportBT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(519, 417);
			this.Controls.Add(this.groupControlStatus);
			this.Controls.Add(this.groupControlSettings);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "xformExportBT";
			this.Text = "Export BT Binary Terrain";
			this.Shown += new System.EventHandler(this.xformExportBT_Shown);
			((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
			this.groupControlSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileScale.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDataType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileVersion.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
			this.groupControlStatus.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	
	}
}
