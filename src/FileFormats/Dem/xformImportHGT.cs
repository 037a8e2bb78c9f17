/*
 * Shows an import dialog for an HGT elevation object and the file path passed to the constructor:
 * its file size, width, length, resolution, whether a header exists, and its no-data value. It
 * also lets the user choose void-fill options. The constructor stores both arguments, then
 * InitializeFormContent fills the controls from them. On OK, the handler copies the void-fill
 * choices into the stored HGT before closing with DialogResult.OK. Side buttons save or view the
 * header at HeaderFilespec, and each HelpRequested handler shows a resource text as a popup at the
 * cursor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;

namespace QUAMERA.HMES.FileFormats.Dem
	{
	internal class xformImportHGT : XtraForm
		{
		#region Private Fields

		/// <summary>
		/// The dialog reads this to fill the labels and to save or view the header; the OK handler
		/// writes the chosen void-fill settings into it.
		/// </summary>
		private HGT m_cHGT;
		private string m_zFilespec;
	
		#endregion  Private Fields

		private IContainer components;
	
		private LabelControl labelControlLengthValue;
		private LabelControl labelControlWidthValue;
		private LabelControl labelControlLength;
		private LabelControl labelControlWidth;
		private LabelControl labelControlFileSizeValue;
		private LabelControl labelControlFileSize;
		private LabelControl labelControlResolutionValue;
		private LabelControl labelControlResolution;
		private LabelControl labelControlStatisticsValue;
		private LabelControl labelControlFilespecValue;
		private LabelControl labelControlStatistics;
		private LabelControl labelControlFilespec;
		private LabelControl labelControlHeaderExists;
		private LabelControl labelControlHeaderExistsValue;
		private SimpleButton simpleButtonViewHeader;
		private SimpleButton simpleButtonSaveHeader;
		private SimpleButton simpleButtonCancel;
		private SimpleButton simpleButtonOK;
		private GroupControl groupControlSettings;
		private GroupControl groupControlStatus;
		private LabelControl labelControlNoDataValueValue;
		private LabelControl labelControlNoDataValue;
		private ButtonEdit buttonEditVoidFillProxy;
		private LabelControl labelControlVoidFillProxy;
		private ComboBoxEdit comboBoxEditVoidFillType;
		private LabelControl labelControlVoidFillType;
		private CheckEdit checkEditDoVoidFill;

		#region Construction

		/// <summary>
		/// This constructor skips InitializeFormContent and leaves m_cHGT and m_zFilespec unset, so
		/// every handler that reads them expects the two-argument constructor.
		/// </summary>
		public xformImportHGT()
			{
			InitializeComponent();
			}

		public xformImportHGT(HGT cHGT, string zFilespec)
			{
			InitializeComponent();

			m_cHGT = cHGT;
			m_zFilespec = zFilespec;

			// Runs after InitializeComponent because it writes into controls created there.
			InitializeFormContent();
			}

		#endregion Construction


		#region Private Methods

		/// <summary>
		/// Initialize
		/// </summary>
		private void InitializeFormContent()
			{
			// The busy cursor set here lasts while the labels fill; the Shown handler restores the
			// default cursor.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

			XtraFormx.SetFixedDialogHelpProperties(this);

			XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			// Cancel has no Click handler in InitializeComponent, so closing the dialog with
			// Cancel depends on the button setup done by these two calls.
			SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

			labelControlFileSizeValue.Text = Stringx.FormatFileLength(m_cHGT.ImportFileLength);

			labelControlWidthValue.Text = Convert.ToString(m_cHGT.Width);

			labelControlLengthValue.Text = Convert.ToString(m_cHGT.Length);

			labelControlResolutionValue.Text = Stringx.FormatMeters(m_cHGT.SpatialResolution);

			labelControlHeaderExistsValue.Text = Stringx.BoolYesNo(m_cHGT.ImportDoesHeaderExist);
			labelControlNoDataValueValue.Text = Convert.ToString(m_cHGT.VoidNodataValue);

			// Items are added in VoidFillTypeList order, and the next lines map the saved enum to
			// an index by casting it to int. The list order must therefore match EVoidFillType
			// values; for example, a saved value of 2 selects the third item.
			ComboBoxEditx.AddRange(comboBoxEditVoidFillType, Modifier.VoidFill.VoidFillTypeList);
			ComboBoxEditx.DisableTextEditor(comboBoxEditVoidFillType);
			comboBoxEditVoidFillType.SelectedIndex = (int)Settings.Modifiers.VoidFillType;

			labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec, labelControlFilespecValue);
			// The status line joins the file information and the formatted width-by-length
			// dimensions with a dash.
			labelControlStatisticsValue.Text = Stringx.JoinWithDash(Filex.GetFileInformation(m_zFilespec),
					Stringx.FormatDimensions(m_cHGT.Width, m_cHGT.Length));
			}

		private void xformImportHGT_Shown(object sender, EventArgs e)
			{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}

		private void simpleButtonOK_Click(object sender, EventArgs e)
			{
			// Only this handler copies settings into the HGT. The proxy path is taken as it stands
			// in the editor, which is empty if no file was chosen.
			m_cHGT.DoVoidFill = checkEditDoVoidFill.Checked;
			// Reverses the int cast from InitializeFormContent, so the combo's index maps straight
			// back to the enum.
			m_cHGT.VoidFillType = (Modifier.VoidFill.EVoidFillType)comboBoxEditVoidFillType.SelectedIndex;
			m_cHGT.VoidProxyFilespec = buttonEditVoidFillProxy.Text;

			DialogResult = DialogResult.OK;
			Close();
			}

		private void simpleButtonSaveHeader_Click(object sender, EventArgs e)
			{
			// If the user declines to overwrite an existing header, nothing is written.
			if (!Filex.ConfirmOverwrite(m_cHGT.HeaderFilespec))
				return;

			// Writes the header with the HGT's width and length, but takes the resolution from
			// GIS.Common.XResolution rather than the SpatialResolution shown on the form.
			m_cHGT.SaveHeaderFile(m_cHGT.HeaderFilespec, m_cHGT.Width, m_cHGT.Length, GIS.Common.XResolution);

			ErrorManager.ShowErrorMsgbox();
			}

		private void simpleButtonViewHeader_Click(object sender, EventArgs e)
			{
			// If no header file exists at HeaderFilespec, the button does nothing and shows no
			// message.
			if (!System.IO.File.Exists(m_cHGT.HeaderFilespec))
				return;

			// The viewer form is shown modally and disposed as soon as it closes.
			using (xformFileViewHeader cForm = new xformFileViewHeader(m_cHGT.HeaderFilespec))
				cForm.ShowDialog();
			}

		private void buttonEditVoidFillProxy_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
			{
			string filespec = FileDialogx.GetDemOpenFilespec();

			// If the file dialog returns null or empty, the earlier proxy path stays in place.
			if (string.IsNullOrEmpty(filespec))
				return;

			buttonEditVoidFillProxy.Text = filespec;
			}

		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
			Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
			}

		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
			Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
			}

		private void simpleButtonSaveHeader_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
			Help.ShowPopup(simpleButtonSaveHeader, Properties.Resources.zForm_ContextHelp_HeaderFileSave, Cursor.Position);
			}

		private void simpleButtonViewHeader_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
			Help.ShowPopup(simpleButtonViewHeader, Properties.Resources.zForm_ContextHelp_HeaderFileView, Cursor.Position);
			}

		private void labelFileSizeValue_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
			Help.ShowPopup(labelControlFileSizeValue, Properties.Resources.zFormImportHGT_ContextHelp_FileSizeInBytes, Cursor.Position);
			}

		private void labelWidthValue_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
			Help.ShowPopup(labelControlWidthValue, Properties.Resources.zForm_ContextHelp_DatamapWidth, Cursor.Position);
			}

		private void labelLengthValue_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
			Help.ShowPopup(labelControlLengthValue, Properties.Resources.zForm_ContextHelp_DatamapLength, Cursor.Position);
			}

		private void labelResolutionValue_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
			Help.ShowPopup(labelControlResolutionValue, Properties.Resources.zForm_ContextHelp_DemResolutionValue, Cursor.Position);
			}

		private void labelHeaderExistsValue_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
			Help.ShowPopup(labelControlHeaderExistsValue, Properties.Resources.zForm_ContextHelp_HeaderFileExists, Cursor.Position);
			}

		private void checkEditDoVoidFill_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
			Help.ShowPopup(checkEditDoVoidFill, Properties.Resources.zFormImport_ContextHelp_DoVoidFill, Cursor.Position);
			}

		private void comboBoxEditVoidFillType_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
			Help.ShowPopup(comboBoxEditVoidFillType, Properties.Resources.zFormImport_ContextHelp_VoidFillType, Cursor.Position);
			}

		private void buttonEditVoidFillProxy_HelpRequested(object sender, HelpEventArgs hlpevent)
			{
			Help.ShowPopup(buttonEditVoidFillProxy, Properties.Resources.zFormImport_ContextHelp_VoidFillProxy, Cursor.Position);
			}

		#endregion Private Methods


		#region Windows Forms code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
			{
			// Designer-owned components are released only on an explicit Dispose call, not during
			// finalization.
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
			}

		/// <summary>
		/// Creates the controls, suspends layout and init on the grouped editors while setting
		/// positions and tab order, and wires the Click, ButtonClick, HelpRequested and Shown
		/// handlers. It then resumes layout in reverse order.
		/// </summary>
		private void InitializeComponent()
			{
			labelControlLengthValue = new LabelControl();
			labelControlWidthValue = new LabelControl();
			labelControlLength = new LabelControl();
			labelControlWidth = new LabelControl();
			labelControlFileSizeValue = new LabelControl();
			labelControlFileSize = new LabelControl();
			labelControlResolutionValue = new LabelControl();
			labelControlResolution = new LabelControl();
			labelControlHeaderExistsValue = new LabelControl();
			labelControlHeaderExists = new LabelControl();
			labelControlStatisticsValue = new LabelControl();
			labelControlFilespecValue = new LabelControl();
			labelControlStatistics = new LabelControl();
			labelControlFilespec = new LabelControl();
			simpleButtonViewHeader = new SimpleButton();
			simpleButtonSaveHeader = new SimpleButton();
			simpleButtonCancel = new SimpleButton();
			simpleButtonOK = new SimpleButton();
			groupControlSettings = new GroupControl();
			labelControlNoDataValueValue = new LabelControl();
			labelControlNoDataValue = new LabelControl();
			buttonEditVoidFillProxy = new ButtonEdit();
			labelControlVoidFillProxy = new LabelControl();
			comboBoxEditVoidFillType = new ComboBoxEdit();
			labelControlVoidFillType = new LabelControl();
			checkEditDoVoidFill = new CheckEdit();
			groupControlStatus = new GroupControl();

			((ISupportInitialize)groupControlSettings).BeginInit();
			groupControlSettings.SuspendLayout();
			((ISupportInitialize)buttonEditVoidFillProxy.Properties).BeginInit();
			((ISupportInitialize)comboBoxEditVoidFillType.Properties).BeginInit();
			((ISupportInitialize)checkEditDoVoidFill.Properties).BeginInit();
			((ISupportInitialize)groupControlStatus).BeginInit();
			groupControlStatus.SuspendLayout();

			SuspendLayout();

			labelControlLengthValue.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlLengthValue.Location = new System.Drawing.Point(100, 80);
			labelControlLengthValue.Name = "labelControlLengthValue";
			labelControlLengthValue.Size = new System.Drawing.Size(270, 15);
			labelControlLengthValue.TabIndex = 5;
			labelControlLengthValue.Text = "0";
			labelControlLengthValue.HelpRequested += new HelpEventHandler(labelLengthValue_HelpRequested);

			labelControlWidthValue.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlWidthValue.Location = new System.Drawing.Point(100, 56);
			labelControlWidthValue.Name = "labelControlWidthValue";
			labelControlWidthValue.Size = new System.Drawing.Size(270, 15);
			labelControlWidthValue.TabIndex = 3;
			labelControlWidthValue.Text = "0";
			labelControlWidthValue.HelpRequested += new HelpEventHandler(labelWidthValue_HelpRequested);

			labelControlLength.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlLength.Location = new System.Drawing.Point(14, 80);
			labelControlLength.Name = "labelControlLength";
			labelControlLength.Size = new System.Drawing.Size(80, 15);
			labelControlLength.TabIndex = 4;
			labelControlLength.Text = "Length:";

			labelControlWidth.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlWidth.Location = new System.Drawing.Point(14, 56);
			labelControlWidth.Name = "labelControlWidth";
			labelControlWidth.Size = new System.Drawing.Size(80, 15);
			labelControlWidth.TabIndex = 2;
			labelControlWidth.Text = "Width:";

			labelControlFileSizeValue.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlFileSizeValue.Location = new System.Drawing.Point(100, 32);
			labelControlFileSizeValue.Margin = new Padding(3, 3, 12, 3);
			labelControlFileSizeValue.Name = "labelControlFileSizeValue";
			labelControlFileSizeValue.Size = new System.Drawing.Size(270, 15);
			labelControlFileSizeValue.TabIndex = 1;
			labelControlFileSizeValue.Text = "0";
			labelControlFileSizeValue.HelpRequested += new HelpEventHandler(labelFileSizeValue_HelpRequested);

			labelControlFileSize.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlFileSize.Location = new System.Drawing.Point(14, 32);
			labelControlFileSize.Margin = new Padding(12, 12, 3, 3);
			labelControlFileSize.Name = "labelControlFileSize";
			labelControlFileSize.Size = new System.Drawing.Size(80, 15);
			labelControlFileSize.TabIndex = 0;
			labelControlFileSize.Text = "File size:";

			labelControlResolutionValue.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlResolutionValue.Location = new System.Drawing.Point(100, 104);
			labelControlResolutionValue.Name = "labelControlResolutionValue";
			labelControlResolutionValue.Size = new System.Drawing.Size(270, 15);
			labelControlResolutionValue.TabIndex = 7;
			labelControlResolutionValue.Text = "0";
			labelControlResolutionValue.HelpRequested += new HelpEventHandler(labelResolutionValue_HelpRequested);

			labelControlResolution.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlResolution.Location = new System.Drawing.Point(14, 104);
			labelControlResolution.Name = "labelControlResolution";
			labelControlResolution.Size = new System.Drawing.Size(80, 15);
			labelControlResolution.TabIndex = 6;
			labelControlResolution.Text = "Resolution:";

			labelControlHeaderExistsValue.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlHeaderExistsValue.Location = new System.Drawing.Point(100, 128);
			labelControlHeaderExistsValue.Name = "labelControlHeaderExistsValue";
			labelControlHeaderExistsValue.Size = new System.Drawing.Size(270, 15);
			labelControlHeaderExistsValue.TabIndex = 9;
			labelControlHeaderExistsValue.Text = "-";
			labelControlHeaderExistsValue.HelpRequested += new HelpEventHandler(labelHeaderExistsValue_HelpRequested);

			labelControlHeaderExists.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlHeaderExists.Location = new System.Drawing.Point(14, 128);
			labelControlHeaderExists.Name = "labelControlHeaderExists";
			labelControlHeaderExists.Size = new System.Drawing.Size(80, 15);
			labelControlHeaderExists.TabIndex = 8;
			labelControlHeaderExists.Text = "Header file:";

			labelControlStatisticsValue.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
			labelControlStatisticsValue.Name = "labelControlStatisticsValue";
			labelControlStatisticsValue.Size = new System.Drawing.Size(294, 15);
			labelControlStatisticsValue.TabIndex = 3;
			labelControlStatisticsValue.Text = "-";

			labelControlFilespecValue.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
			labelControlFilespecValue.Margin = new Padding(3, 3, 12, 3);
			labelControlFilespecValue.Name = "labelControlFilespecValue";
			labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
			labelControlFilespecValue.TabIndex = 1;
			labelControlFilespecValue.Text = "-";

			labelControlStatistics.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlStatistics.Location = new System.Drawing.Point(14, 50);
			labelControlStatistics.Name = "labelControlStatistics";
			labelControlStatistics.Size = new System.Drawing.Size(60, 15);
			labelControlStatistics.TabIndex = 2;
			labelControlStatistics.Text = "Statistics:";

			labelControlFilespec.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlFilespec.Location = new System.Drawing.Point(14, 29);
			labelControlFilespec.Margin = new Padding(12, 9, 3, 3);
			labelControlFilespec.Name = "labelControlFilespec";
			labelControlFilespec.Size = new System.Drawing.Size(60, 15);
			labelControlFilespec.TabIndex = 0;
			labelControlFilespec.Text = "Filespec:";

			simpleButtonViewHeader.Location = new System.Drawing.Point(432, 126);
			simpleButtonViewHeader.Name = "simpleButtonViewHeader";
			simpleButtonViewHeader.Size = new System.Drawing.Size(75, 23);
			simpleButtonViewHeader.TabIndex = 5;
			simpleButtonViewHeader.Text = "View .hdr";
			simpleButtonViewHeader.Click += new System.EventHandler(simpleButtonViewHeader_Click);
			simpleButtonViewHeader.HelpRequested += new HelpEventHandler(simpleButtonViewHeader_HelpRequested);

			simpleButtonSaveHeader.Location = new System.Drawing.Point(432, 97);
			simpleButtonSaveHeader.Margin = new Padding(3, 30, 3, 3);
			simpleButtonSaveHeader.Name = "simpleButtonSaveHeader";
			simpleButtonSaveHeader.Size = new System.Drawing.Size(75, 23);
			simpleButtonSaveHeader.TabIndex = 4;
			simpleButtonSaveHeader.Text = "Save .hdr";
			simpleButtonSaveHeader.Click += new System.EventHandler(simpleButtonSaveHeader_Click);
			simpleButtonSaveHeader.HelpRequested += new HelpEventHandler(simpleButtonSaveHeader_HelpRequested);

			simpleButtonCancel.Location = new System.Drawing.Point(432, 41);
			simpleButtonCancel.Name = "simpleButtonCancel";
			simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			simpleButtonCancel.TabIndex = 1;
			simpleButtonCancel.Text = "Cancel";
			simpleButtonCancel.HelpRequested += new HelpEventHandler(simpleButtonCancel_HelpRequested);

			simpleButtonOK.Location = new System.Drawing.Point(432, 12);
			simpleButtonOK.Name = "simpleButtonOK";
			simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			simpleButtonOK.TabIndex = 0;
			simpleButtonOK.Text = "OK";
			simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
			simpleButtonOK.HelpRequested += new HelpEventHandler(simpleButtonOK_HelpRequested);

			groupControlSettings.Controls.Add(labelControlNoDataValueValue);
			groupControlSettings.Controls.Add(labelControlNoDataValue);
			groupControlSettings.Controls.Add(buttonEditVoidFillProxy);
			groupControlSettings.Controls.Add(labelControlVoidFillProxy);
			groupControlSettings.Controls.Add(comboBoxEditVoidFillType);
			groupControlSettings.Controls.Add(labelControlVoidFillType);
			groupControlSettings.Controls.Add(checkEditDoVoidFill);
			groupControlSettings.Controls.Add(labelControlHeaderExistsValue);
			groupControlSettings.Controls.Add(labelControlFileSize);
			groupControlSettings.Controls.Add(labelControlHeaderExists);
			groupControlSettings.Controls.Add(labelControlWidthValue);
			groupControlSettings.Controls.Add(labelControlLength);
			groupControlSettings.Controls.Add(labelControlResolutionValue);
			groupControlSettings.Controls.Add(labelControlLengthValue);
			groupControlSettings.Controls.Add(labelControlFileSizeValue);
			groupControlSettings.Controls.Add(labelControlWidth);
			groupControlSettings.Controls.Add(labelControlResolution);
			groupControlSettings.Location = new System.Drawing.Point(12, 12);
			groupControlSettings.Name = "groupControlSettings";
			groupControlSettings.Size = new System.Drawing.Size(384, 308);
			groupControlSettings.TabIndex = 2;
			groupControlSettings.Text = "Settings";

			labelControlNoDataValueValue.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlNoDataValueValue.Location = new System.Drawing.Point(100, 152);
			labelControlNoDataValueValue.Margin = new Padding(3, 6, 3, 3);
			labelControlNoDataValueValue.Name = "labelControlNoDataValueValue";
			labelControlNoDataValueValue.Size = new System.Drawing.Size(270, 15);
			labelControlNoDataValueValue.TabIndex = 11;
			labelControlNoDataValueValue.Text = "-";

			labelControlNoDataValue.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlNoDataValue.Location = new System.Drawing.Point(14, 152);
			labelControlNoDataValue.Margin = new Padding(3, 5, 3, 3);
			labelControlNoDataValue.Name = "labelControlNoDataValue";
			labelControlNoDataValue.Size = new System.Drawing.Size(80, 15);
			labelControlNoDataValue.TabIndex = 10;
			labelControlNoDataValue.Text = "NoData value:";

			buttonEditVoidFillProxy.Location = new System.Drawing.Point(100, 225);
			buttonEditVoidFillProxy.Name = "buttonEditVoidFillProxy";
			buttonEditVoidFillProxy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
			buttonEditVoidFillProxy.Size = new System.Drawing.Size(270, 20);
			buttonEditVoidFillProxy.TabIndex = 16;
			buttonEditVoidFillProxy.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(buttonEditVoidFillProxy_ButtonClick);
			buttonEditVoidFillProxy.HelpRequested += new HelpEventHandler(buttonEditVoidFillProxy_HelpRequested);

			labelControlVoidFillProxy.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlVoidFillProxy.Location = new System.Drawing.Point(14, 227);
			labelControlVoidFillProxy.Name = "labelControlVoidFillProxy";
			labelControlVoidFillProxy.Size = new System.Drawing.Size(80, 15);
			labelControlVoidFillProxy.TabIndex = 15;
			labelControlVoidFillProxy.Text = "Proxy filespec:";

			comboBoxEditVoidFillType.Location = new System.Drawing.Point(100, 199);
			comboBoxEditVoidFillType.Name = "comboBoxEditVoidFillType";
			comboBoxEditVoidFillType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEditVoidFillType.Size = new System.Drawing.Size(150, 20);
			comboBoxEditVoidFillType.TabIndex = 14;
			comboBoxEditVoidFillType.HelpRequested += new HelpEventHandler(comboBoxEditVoidFillType_HelpRequested);

			labelControlVoidFillType.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControlVoidFillType.Location = new System.Drawing.Point(14, 201);
			labelControlVoidFillType.Name = "labelControlVoidFillType";
			labelControlVoidFillType.Size = new System.Drawing.Size(80, 15);
			labelControlVoidFillType.TabIndex = 13;
			labelControlVoidFillType.Text = "Void fill type:";

			checkEditDoVoidFill.Location = new System.Drawing.Point(100, 173);
			checkEditDoVoidFill.Name = "checkEditDoVoidFill";
			checkEditDoVoidFill.Properties.Caption = "Fill voids";
			checkEditDoVoidFill.Size = new System.Drawing.Size(75, 20);
			checkEditDoVoidFill.TabIndex = 12;
			checkEditDoVoidFill.HelpRequested += new HelpEventHandler(checkEditDoVoidFill_HelpRequested);

			groupControlStatus.Controls.Add(labelControlStatisticsValue);
			groupControlStatus.Controls.Add(labelControlFilespec);
			groupControlStatus.Controls.Add(labelControlFilespecValue);
			groupControlStatus.Controls.Add(labelControlStatistics);
			groupControlStatus.Location = new System.Drawing.Point(12, 326);
			groupControlStatus.Name = "groupControlStatus";
			groupControlStatus.Size = new System.Drawing.Size(384, 79);
			groupControlStatus.TabIndex = 3;
			groupControlStatus.Text = "Status";

			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(519, 417);
			Controls.Add(groupControlStatus);
			Controls.Add(groupControlSettings);
			Controls.Add(simpleButtonViewHeader);
			Controls.Add(simpleButtonSaveHeader);
			Controls.Add(simpleButtonCancel);
			Controls.Add(simpleButtonOK);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Name = "xformImportHGT";
			Text = "Import SRTM HGT DEM";
			Shown += new System.EventHandler(xformImportHGT_Shown);

			((ISupportInitialize)groupControlSettings).EndInit();
			groupControlSettings.ResumeLayout(false);
			((ISupportInitialize)buttonEditVoidFillProxy.Properties).EndInit();
			((ISupportInitialize)comboBoxEditVoidFillType.Properties).EndInit();
			((ISupportInitialize)checkEditDoVoidFill.Properties).EndInit();
			((ISupportInitialize)groupControlStatus).EndInit();
			groupControlStatus.ResumeLayout(false);
			ResumeLayout(false);
			}

		#endregion Windows Forms code
		}
	}
