/*
 * A dialog that shows the header fields of a VP4 object and the file being imported, and lets the
 * user set two import options. The two-argument constructor builds the controls, stores the object
 * and path, then fills the labels and check boxes from them. Only the OK handler writes the check
 * box states back into the VP4 object. The cursor is set to a busy state while the content is
 * filled and reset when the form is first shown.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.FileFormats.Dem {

	internal class xformImportVP4 : XtraForm {
		/// <summary>
		/// Source of every displayed header value and target of the two import flags. It is read
		/// without a null check, so it must be non-null when the two-argument constructor is used.
		/// </summary>
		private VP4 m_cVP4;
		/// <summary>
		/// Path of the imported file. It is used only to build the Filespec and Statistics labels.
		/// </summary>
		private string m_zFilespec;

		private System.ComponentModel.IContainer components;
		private LabelControl labelControlID;
		private LabelControl labelControlIDValue;
		private LabelControl labelControlName;
		private LabelControl labelControlNameValue;
		private LabelControl labelControlComment;
		private LabelControl labelControlCommentValue;
		private LabelControl labelControlCompression;
		private LabelControl labelControlCompressionValue;
		private LabelControl labelControlDimensions;
		private LabelControl labelControlDimensionsValue;
		private LabelControl labelControlStatisticsValue;
		private LabelControl labelControlFilespecValue;
		private LabelControl labelControlStatistics;
		private LabelControl labelControlFilespec;
		private LabelControl labelControlSizeValue;
		private LabelControl labelControlSize;
		private LabelControl labelControlHeaderTypeValue;
		private LabelControl labelControlHeaderType;
		private SimpleButton simpleButtonCancel;
		private SimpleButton simpleButtonOK;
		private GroupControl groupControlSettings;
		private GroupControl groupControlStatus;
		private CheckEdit checkEditAutoScale;
		private CheckEdit checkEditClampToBounds;

		#region XtraForm Initialization

		/// <summary>
		/// Builds only the controls. The VP4 object and path stay unset and InitializeFormContent
		/// is not run, so the value labels keep their "-" placeholder.
		/// </summary>
		public xformImportVP4() {
			InitializeComponent();
		}

		/// <summary>
		/// InitializeComponent has to run first, because InitializeFormContent writes into the
		/// controls it creates.
		/// </summary>
		public xformImportVP4(VP4 cVP4,string zFilespec) {
			InitializeComponent();
			m_cVP4 = cVP4;
			m_zFilespec = zFilespec;
			InitializeFormContent();
		}

		/// <summary>
		/// The check boxes start from the object's current import flags, so opening the dialog
		/// again shows the previous choice.
		/// </summary>
		private void InitializeFormContent() {
			Cursor.Current = Cursors.AppStarting;
			this.SetFixedDialogHelpProperties();
			this.SetAcceptCancelButtons(this.simpleButtonOK,this.simpleButtonCancel);
			simpleButtonOK.DialogResult(simpleButtonCancel);

			labelControlIDValue.Text = m_cVP4.ID;
			labelControlNameValue.Text = m_cVP4.Name;
			labelControlCommentValue.Text = m_cVP4.Comment;
			labelControlCompressionValue.Text = Stringx.BoolYesNo(m_cVP4.DoCompression);
			labelControlHeaderTypeValue.Text = m_cVP4.HeaderType;
			labelControlDimensionsValue.Text = Stringx.FormatDimensionsSpaced(m_cVP4.Width,m_cVP4.Length);
			labelControlSizeValue.Text = m_cVP4.ImportSize;

			checkEditAutoScale.Checked = m_cVP4.ImportDoAutoScale;
			checkEditClampToBounds.Checked = m_cVP4.ImportDoClampToBounds;

			// The label control is passed along with the path, so the compacted text can depend on
			// that control.
			labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec,labelControlFilespecValue);
			// Joins the file information and the width-by-length dimensions into one Statistics
			// line.
			labelControlStatisticsValue.Text = Stringx.JoinWithDash(Filex.GetFileInformation(m_zFilespec),Stringx.FormatDimensions(m_cVP4.Width,m_cVP4.Length));
		}

		/// <summary>
		/// Restores the cursor that InitializeFormContent set to AppStarting.
		/// </summary>
		private void xformImportVP4_Shown(object sender,EventArgs e) {
			Cursor.Current = Cursors.Default;
		}
		#endregion

		#region XtraForm Exit Methods

		/// <summary>
		/// The import flags change only here. Closing by any other route leaves them as they were
		/// before the dialog opened.
		/// </summary>
		private void simpleButtonOK_Click(object sender,EventArgs e) {
			m_cVP4.ImportDoAutoScale = checkEditAutoScale.Checked;
			m_cVP4.ImportDoClampToBounds = checkEditClampToBounds.Checked;
			DialogResult = DialogResult.OK;
			Close();
		}
		#endregion

		#region Context Help
		/// <summary>
		/// Each help handler shows one resource string as a popup at the cursor for its own
		/// control. The Filespec and Statistics labels have no handler attached.
		/// </summary>
		private void simpleButtonOK_HelpRequested(object sender,HelpEventArgs hlpevent) {
			Help.ShowPopup(simpleButtonOK,Resources.zForm_ContextHelp_ButtonOK,Cursor.Position);
		}

		private void simpleButtonCancel_HelpRequested(object sender,HelpEventArgs hlpevent) {
			Help.ShowPopup(simpleButtonCancel,Resources.zForm_ContextHelp_ButtonCancel,Cursor.Position);
		}

		private void labelIDValue_HelpRequested(object sender,HelpEventArgs hlpevent) {
			Help.ShowPopup(labelControlIDValue,Resources.zFormImportVP4_ContextHelp_HeaderID,Cursor.Position);
		}

		private void labelNameValue_HelpRequested(object sender,HelpEventArgs hlpevent) {
			Help.ShowPopup(labelControlNameValue,Resources.zFormExportImportVP4_ContextHelp_HeaderName,Cursor.Position);
		}

		private void labelCommentValue_HelpRequested(object sender,HelpEventArgs hlpevent) {
			Help.ShowPopup(labelControlCommentValue,Resources.zFormExportImportVP4_ContextHelp_HeaderComment,Cursor.Position);
		}

		private void labelCompressionValue_HelpRequested(object sender,HelpEventArgs hlpevent) {
			Help.ShowPopup(labelControlCompressionValue,Resources.zFormExportImportVP4_ContextHelp_Compression,Cursor.Position);
		}

		private void labelHeaderTypeValue_HelpRequested(object sender,HelpEventArgs hlpevent) {
			Help.ShowPopup(labelControlHeaderTypeValue,Resources.zFormImportVP4_ContextHelp_HeaderType,Cursor.Position);
		}

		private void labelDimensionsValue_HelpRequested(object sender,HelpEventArgs hlpevent) {
			Help.ShowPopup(labelControlDimensionsValue,Resources.zFormImport_ContextHelp_Dimensions,Cursor.Position);
		}

		private void labelSizeValue_HelpRequested(object sender,HelpEventArgs hlpevent) {
			Help.ShowPopup(labelControlSizeValue,Resources.zFormExportImportVP4_ContextHelp_Size,Cursor.Position);
		}

		private void checkEditAutoScale_HelpRequested(object sender,HelpEventArgs hlpevent) {
			Help.ShowPopup(checkEditAutoScale,Resources.zFormImport_ContextHelp_Autoscale,Cursor.Position);
		}

		private void checkEditClampToBounds_HelpRequested(object sender,HelpEventArgs hlpevent) {
			Help.ShowPopup(checkEditClampToBounds,Resources.zFormImportVP4_ContextHelp_ClampToBounds,Cursor.Position);
		}
		#endregion

		#region Designer

		/// <summary>
		/// Disposes the designer component container only on an explicit dispose, then defers to
		/// the base form.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The Settings group holds the header labels and both check boxes, and the Status group
		/// holds the filespec and statistics labels. This method also attaches the Shown, OK Click
		/// and HelpRequested handlers.
		/// </summary>
		private void InitializeComponent() {
			this.labelControlID = new LabelControl();
			this.labelControlIDValue = new LabelControl();
			this.labelControlName = new LabelControl();
			this.labelControlNameValue = new LabelControl();
			this.labelControlComment = new LabelControl();
			this.labelControlCommentValue = new LabelControl();
			this.labelControlCompression = new LabelControl();
			this.labelControlCompressionValue = new LabelControl();
			this.labelControlDimensions = new LabelControl();
			this.labelControlDimensionsValue = new LabelControl();
			this.labelControlSizeValue = new LabelControl();
			this.labelControlSize = new LabelControl();
			this.labelControlHeaderTypeValue = new LabelControl();
			this.labelControlHeaderType = new LabelControl();
			this.labelControlStatisticsValue = new LabelControl();
			this.labelControlFilespecValue = new LabelControl();
			this.labelControlStatistics = new LabelControl();
			this.labelControlFilespec = new LabelControl();
			this.simpleButtonCancel = new SimpleButton();
			this.simpleButtonOK = new SimpleButton();
			this.groupControlSettings = new GroupControl();
			this.checkEditClampToBounds = new CheckEdit();
			this.checkEditAutoScale = new CheckEdit();
			this.groupControlStatus = new GroupControl();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
			this.groupControlSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditClampToBounds.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAutoScale.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
			this.groupControlStatus.SuspendLayout();
			this.SuspendLayout();
			//
			// labelControlID
			//
			this.labelControlID.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlID.Location = new System.Drawing.Point(14,32);
			this.labelControlID.Margin = new Padding(12,12,3,3);
			this.labelControlID.Name = "labelControlID";
			this.labelControlID.Size = new System.Drawing.Size(80,15);
			this.labelControlID.TabIndex = 0;
			this.labelControlID.Text = "ID:";
			//
			// labelControlIDValue
			//
			this.labelControlIDValue.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlIDValue.Location = new System.Drawing.Point(100,32);
			this.labelControlIDValue.Margin = new Padding(3,3,12,3);
			this.labelControlIDValue.Name = "labelControlIDValue";
			this.labelControlIDValue.Size = new System.Drawing.Size(270,15);
			this.labelControlIDValue.TabIndex = 1;
			this.labelControlIDValue.Text = "-";
			this.labelControlIDValue.HelpRequested += new HelpEventHandler(this.labelIDValue_HelpRequested);
			//
			// labelControlName
			//
			this.labelControlName.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlName.Location = new System.Drawing.Point(14,53);
			this.labelControlName.Name = "labelControlName";
			this.labelControlName.Size = new System.Drawing.Size(80,15);
			this.labelControlName.TabIndex = 2;
			this.labelControlName.Text = "Name:";
			//
			// labelControlNameValue
			//
			this.labelControlNameValue.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlNameValue.Location = new System.Drawing.Point(100,53);
			this.labelControlNameValue.Name = "labelControlNameValue";
			this.labelControlNameValue.Size = new System.Drawing.Size(270,15);
			this.labelControlNameValue.TabIndex = 3;
			this.labelControlNameValue.Text = "-";
			this.labelControlNameValue.HelpRequested += new HelpEventHandler(this.labelNameValue_HelpRequested);
			//
			// labelControlComment
			//
			this.labelControlComment.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlComment.Location = new System.Drawing.Point(14,74);
			this.labelControlComment.Name = "labelControlComment";
			this.labelControlComment.Size = new System.Drawing.Size(80,15);
			this.labelControlComment.TabIndex = 4;
			this.labelControlComment.Text = "Comment:";
			//
			// labelControlCommentValue
			//
			this.labelControlCommentValue.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlCommentValue.Location = new System.Drawing.Point(100,74);
			this.labelControlCommentValue.Name = "labelControlCommentValue";
			this.labelControlCommentValue.Size = new System.Drawing.Size(270,15);
			this.labelControlCommentValue.TabIndex = 5;
			this.labelControlCommentValue.Text = "-";
			this.labelControlCommentValue.HelpRequested += new HelpEventHandler(this.labelCommentValue_HelpRequested);
			//
			// labelControlCompression
			//
			this.labelControlCompression.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlCompression.Location = new System.Drawing.Point(14,95);
			this.labelControlCompression.Name = "labelControlCompression";
			this.labelControlCompression.Size = new System.Drawing.Size(80,15);
			this.labelControlCompression.TabIndex = 6;
			this.labelControlCompression.Text = "Compression:";
			//
			// labelControlCompressionValue
			//
			this.labelControlCompressionValue.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlCompressionValue.Location = new System.Drawing.Point(100,95);
			this.labelControlCompressionValue.Name = "labelControlCompressionValue";
			this.labelControlCompressionValue.Size = new System.Drawing.Size(270,15);
			this.labelControlCompressionValue.TabIndex = 7;
			this.labelControlCompressionValue.Text = "-";
			this.labelControlCompressionValue.HelpRequested += new HelpEventHandler(this.labelCompressionValue_HelpRequested);
			//
			// labelControlDimensions
			//
			this.labelControlDimensions.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlDimensions.Location = new System.Drawing.Point(14,137);
			this.labelControlDimensions.Name = "labelControlDimensions";
			this.labelControlDimensions.Size = new System.Drawing.Size(80,15);
			this.labelControlDimensions.TabIndex = 10;
			this.labelControlDimensions.Text = "Dimensions:";
			//
			// labelControlDimensionsValue
			//
			this.labelControlDimensionsValue.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlDimensionsValue.Location = new System.Drawing.Point(100,137);
			this.labelControlDimensionsValue.Name = "labelControlDimensionsValue";
			this.labelControlDimensionsValue.Size = new System.Drawing.Size(270,15);
			this.labelControlDimensionsValue.TabIndex = 11;
			this.labelControlDimensionsValue.Text = "-";
			this.labelControlDimensionsValue.HelpRequested += new HelpEventHandler(this.labelDimensionsValue_HelpRequested);
			//
			// labelControlSizeValue
			//
			this.labelControlSizeValue.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlSizeValue.Location = new System.Drawing.Point(100,158);
			this.labelControlSizeValue.Name = "labelControlSizeValue";
			this.labelControlSizeValue.Size = new System.Drawing.Size(270,15);
			this.labelControlSizeValue.TabIndex = 13;
			this.labelControlSizeValue.Text = "-";
			this.labelControlSizeValue.HelpRequested += new HelpEventHandler(this.labelSizeValue_HelpRequested);
			//
			// labelControlSize
			//
			this.labelControlSize.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlSize.Location = new System.Drawing.Point(14,158);
			this.labelControlSize.Name = "labelControlSize";
			this.labelControlSize.Size = new System.Drawing.Size(80,15);
			this.labelControlSize.TabIndex = 12;
			this.labelControlSize.Text = "Size:";
			//
			// labelControlHeaderTypeValue
			//
			this.labelControlHeaderTypeValue.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlHeaderTypeValue.Location = new System.Drawing.Point(100,116);
			this.labelControlHeaderTypeValue.Name = "labelControlHeaderTypeValue";
			this.labelControlHeaderTypeValue.Size = new System.Drawing.Size(270,15);
			this.labelControlHeaderTypeValue.TabIndex = 9;
			this.labelControlHeaderTypeValue.Text = "-";
			this.labelControlHeaderTypeValue.HelpRequested += new HelpEventHandler(this.labelHeaderTypeValue_HelpRequested);
			//
			// labelControlHeaderType
			//
			this.labelControlHeaderType.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlHeaderType.Location = new System.Drawing.Point(14,116);
			this.labelControlHeaderType.Name = "labelControlHeaderType";
			this.labelControlHeaderType.Size = new System.Drawing.Size(80,15);
			this.labelControlHeaderType.TabIndex = 8;
			this.labelControlHeaderType.Text = "Header type:";
			//
			// labelControlStatisticsValue
			//
			this.labelControlStatisticsValue.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlStatisticsValue.Location = new System.Drawing.Point(80,50);
			this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
			this.labelControlStatisticsValue.Size = new System.Drawing.Size(290,15);
			this.labelControlStatisticsValue.TabIndex = 3;
			this.labelControlStatisticsValue.Text = "-";
			//
			// labelControlFilespecValue
			//
			this.labelControlFilespecValue.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlFilespecValue.Location = new System.Drawing.Point(80,29);
			this.labelControlFilespecValue.Margin = new Padding(3,3,12,3);
			this.labelControlFilespecValue.Name = "labelControlFilespecValue";
			this.labelControlFilespecValue.Size = new System.Drawing.Size(290,15);
			this.labelControlFilespecValue.TabIndex = 1;
			this.labelControlFilespecValue.Text = "-";
			//
			// labelControlStatistics
			//
			this.labelControlStatistics.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlStatistics.Location = new System.Drawing.Point(14,50);
			this.labelControlStatistics.Name = "labelControlStatistics";
			this.labelControlStatistics.Size = new System.Drawing.Size(60,15);
			this.labelControlStatistics.TabIndex = 2;
			this.labelControlStatistics.Text = "Statistics:";
			//
			// labelControlFilespec
			//
			this.labelControlFilespec.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelControlFilespec.Location = new System.Drawing.Point(14,29);
			this.labelControlFilespec.Margin = new Padding(12,9,3,3);
			this.labelControlFilespec.Name = "labelControlFilespec";
			this.labelControlFilespec.Size = new System.Drawing.Size(60,15);
			this.labelControlFilespec.TabIndex = 0;
			this.labelControlFilespec.Text = "Filespec:";
			//
			// simpleButtonCancel
			//
			this.simpleButtonCancel.Location = new System.Drawing.Point(432,41);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75,23);
			this.simpleButtonCancel.TabIndex = 1;
			this.simpleButtonCancel.Text = "Cancel";
			this.simpleButtonCancel.HelpRequested += new HelpEventHandler(this.simpleButtonCancel_HelpRequested);
			//
			// simpleButtonOK
			//
			this.simpleButtonOK.Location = new System.Drawing.Point(432,12);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(75,23);
			this.simpleButtonOK.TabIndex = 0;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
			this.simpleButtonOK.HelpRequested += new HelpEventHandler(this.simpleButtonOK_HelpRequested);
			//
			// groupControlSettings
			//
			this.groupControlSettings.Controls.Add(this.checkEditClampToBounds);
			this.groupControlSettings.Controls.Add(this.labelControlID);
			this.groupControlSettings.Controls.Add(this.checkEditAutoScale);
			this.groupControlSettings.Controls.Add(this.labelControlCommentValue);
			this.groupControlSettings.Controls.Add(this.labelControlSizeValue);
			this.groupControlSettings.Controls.Add(this.labelControlComment);
			this.groupControlSettings.Controls.Add(this.labelControlSize);
			this.groupControlSettings.Controls.Add(this.labelControlCompression);
			this.groupControlSettings.Controls.Add(this.labelControlHeaderTypeValue);
			this.groupControlSettings.Controls.Add(this.labelControlNameValue);
			this.groupControlSettings.Controls.Add(this.labelControlHeaderType);
			this.groupControlSettings.Controls.Add(this.labelControlCompressionValue);
			this.groupControlSettings.Controls.Add(this.labelControlName);
			this.groupControlSettings.Controls.Add(this.labelControlDimensionsValue);
			this.groupControlSettings.Controls.Add(this.labelControlDimensions);
			this.groupControlSettings.Controls.Add(this.labelControlIDValue);
			this.groupControlSettings.Location = new System.Drawing.Point(12,12);
			this.groupControlSettings.Name = "groupControlSettings";
			this.groupControlSettings.Size = new System.Drawing.Size(384,308);
			this.groupControlSettings.TabIndex = 2;
			this.groupControlSettings.Text = "Settings";
			//
			// checkEditClampToBounds
			//
			this.checkEditClampToBounds.Location = new System.Drawing.Point(14,204);
			this.checkEditClampToBounds.Name = "checkEditClampToBounds";
			this.checkEditClampToBounds.Properties.Caption = "Clamp to standard VP4 bounds (0 to 16000)";
			this.checkEditClampToBounds.Size = new System.Drawing.Size(240,20);
			this.checkEditClampToBounds.TabIndex = 15;
			this.checkEditClampToBounds.HelpRequested += new HelpEventHandler(this.checkEditClampToBounds_HelpRequested);
			//
			// checkEditAutoScale
			//
			this.checkEditAutoScale.Location = new System.Drawing.Point(14,179);
			this.checkEditAutoScale.Name = "checkEditAutoScale";
			this.checkEditAutoScale.Properties.Caption = "Auto-scale to Datamap range";
			this.checkEditAutoScale.Size = new System.Drawing.Size(170,20);
			this.checkEditAutoScale.TabIndex = 14;
			this.checkEditAutoScale.HelpRequested += new HelpEventHandler(this.checkEditAutoScale_HelpRequested);
			//
			// groupControlStatus
			//
			this.groupControlStatus.Controls.Add(this.labelControlStatisticsValue);
			this.groupControlStatus.Controls.Add(this.labelControlFilespec);
			this.groupControlStatus.Controls.Add(this.labelControlFilespecValue);
			this.groupControlStatus.Controls.Add(this.labelControlStatistics);
			this.groupControlStatus.Location = new System.Drawing.Point(12,326);
			this.groupControlStatus.Name = "groupControlStatus";
			this.groupControlStatus.Size = new System.Drawing.Size(384,79);
			this.groupControlStatus.TabIndex = 3;
			this.groupControlStatus.Text = "Status";
			//
			// xformImportVP4
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(519,417);
			this.Controls.Add(this.groupControlStatus);
			this.Controls.Add(this.groupControlSettings);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "xformImportVP4";
			this.Text = "Import VistaPro 4 DEM";
			this.Shown += new EventHandler(this.xformImportVP4_Shown);
			((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
			this.groupControlSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditClampToBounds.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAutoScale.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
			this.groupControlStatus.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
