/*
 * Shows a fixed-size, read-only form with the header values of a TSmap: compression, scales,
 * comment and thumbnail, plus the file's information and dimensions. Before the form is shown, the
 * caller must set dlgTSmap and dlgFilespec, because the Load handler reads both without a null
 * check. OK closes the form with DialogResult.OK. Closing disposes the thumbnail bitmap that Load
 * took from the map.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.WinForms.Controls;

namespace QUAMERA.HMES.FileFormats.Hmes
{
	internal class xformImportTSmap : XtraForm
	{
		/// <summary>
		/// Write-only through dlgTSmap and read only in the Load handler, so it has to be assigned
		/// before the form loads.
		/// </summary>
		private TSmap? m_cTSmap;

		private string? m_zFilespec;

		/// <summary>
		/// Kept so FormClosed can dispose the same bitmap that is set as the panel's
		/// BackgroundImage.
		/// </summary>
		private Bitmap? m_bitmapThumbnail;

		private IContainer components = null;

		private GroupControl groupControlSettings;

		private SimpleButton simpleButtonCancel;

		private SimpleButton simpleButtonOK;

		private GroupControl groupControlStatus;

		private LabelControl labelControlStatisticsValue;

		private LabelControl labelControlFilespec;

		private LabelControl labelControlFilespecValue;

		private LabelControl labelControlStatistics;

		private LabelControl labelControlComment;

		private DoublebufferPanel doublebufferPanelThumbnail;

		private LabelControl labelControlScaleHValue;

		private LabelControl labelControlScaleH;

		private LabelControl labelControlScaleYValue;

		private LabelControl labelControlScaleY;

		private LabelControl labelControlScaleXValue;

		private LabelControl labelControlScaleX;

		private LabelControl labelControlDataTypeValue;

		private LabelControl labelControlDataType;

		private LabelControl labelControlThumbnail;

		private LabelControl labelControlCompressionValue;

		private LabelControl labelControlCompression;

		private LabelControl labelControlCommentValue;

		public string? dlgFilespec
		{
			set
			{
				m_zFilespec = value;
			}
		}

		public TSmap? dlgTSmap
		{
			set
			{
				m_cTSmap = value;
			}
		}

		public xformImportTSmap()
		{
			InitializeComponent();
			// Runs after InitializeComponent because it uses the OK and Cancel buttons that
			// InitializeComponent creates.
			InitializeFormContent();
		}

		private void InitializeFormContent()
		{
			// The busy cursor set here stays until the Shown handler restores the default.
			Cursor.Current = Cursors.AppStarting;
			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
		}

		private void xformImportTSmap_Load(object? sender, EventArgs? e)
		{
			// Only a FileCompression of 0 shows No; any other value shows Yes.
			if (m_cTSmap!.FileCompression == 0)
			{
				labelControlCompressionValue.Text = Properties.Resources.z_No;
			}
			else
			{
				labelControlCompressionValue.Text = Properties.Resources.z_Yes;
			}

			// This text is fixed and does not come from the map.
			labelControlDataTypeValue.Text = "32-bit Floating-Point";

			labelControlScaleXValue.Text = Convert.ToString(m_cTSmap.ScaleX);
			labelControlScaleYValue.Text = Convert.ToString(m_cTSmap.ScaleY);
			labelControlScaleHValue.Text = Convert.ToString(m_cTSmap.ScaleH);
			labelControlCommentValue.Text = m_cTSmap.Comment;
			// The bitmap is held in a field so that FormClosed can dispose it.
			m_bitmapThumbnail = m_cTSmap.Thumbnail;
			doublebufferPanelThumbnail.BackgroundImage = m_bitmapThumbnail;
			labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec, labelControlFilespecValue);
			// Joins the file information and the Width × Length dimensions into one line with a
			// dash.
			labelControlStatisticsValue.Text = Stringx.JoinWithDash(Filex.GetFileInformation(m_zFilespec), Stringx.FormatDimensions(m_cTSmap.Width, m_cTSmap.Length));
		}

		private void xformImportTSmap_Shown(object? sender, EventArgs? e)
		{
			Cursor.Current = Cursors.Default;
		}

		private void xformImportTSmap_FormClosed(object? sender, FormClosedEventArgs? e)
		{
			// The check covers a close that happens before Load has set the bitmap.
			if (m_bitmapThumbnail != null)
			{
				m_bitmapThumbnail.Dispose();
			}
		}

		private void simpleButtonOK_Click(object? sender, EventArgs? e)
		{
			// Sets the result explicitly before Close so the caller sees OK.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void simpleButtonOK_HelpRequested(object? sender, HelpEventArgs? hlpevent)
		{
			// Shows the help text as a popup at the current mouse position.
			Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}

		private void simpleButtonCancel_HelpRequested(object? sender, HelpEventArgs? hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}

		protected override void Dispose(bool disposing)
		{
			// The designer components are disposed only on an explicit dispose, not from a
			// finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			groupControlSettings = new DevExpress.XtraEditors.GroupControl();
			labelControlCommentValue = new DevExpress.XtraEditors.LabelControl();
			labelControlCompressionValue = new DevExpress.XtraEditors.LabelControl();
			labelControlCompression = new DevExpress.XtraEditors.LabelControl();
			labelControlThumbnail = new DevExpress.XtraEditors.LabelControl();
			labelControlScaleHValue = new DevExpress.XtraEditors.LabelControl();
			labelControlScaleH = new DevExpress.XtraEditors.LabelControl();
			labelControlScaleYValue = new DevExpress.XtraEditors.LabelControl();
			labelControlScaleY = new DevExpress.XtraEditors.LabelControl();
			labelControlScaleXValue = new DevExpress.XtraEditors.LabelControl();
			labelControlScaleX = new DevExpress.XtraEditors.LabelControl();
			labelControlDataTypeValue = new DevExpress.XtraEditors.LabelControl();
			labelControlDataType = new DevExpress.XtraEditors.LabelControl();
			this.doublebufferPanelThumbnail = new QUAMERA.HMES.WinForms.Controls.DoublebufferPanel();
			labelControlComment = new DevExpress.XtraEditors.LabelControl();
			simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			groupControlStatus = new DevExpress.XtraEditors.GroupControl();
			labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
			labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
			labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
			labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)groupControlSettings).BeginInit();
			groupControlSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)groupControlStatus).BeginInit();
			groupControlStatus.SuspendLayout();
			SuspendLayout();
			// 
			// groupControlSettings
			// 
			groupControlSettings.Controls.Add(labelControlCommentValue);
			groupControlSettings.Controls.Add(labelControlCompressionValue);
			groupControlSettings.Controls.Add(labelControlCompression);
			groupControlSettings.Controls.Add(labelControlThumbnail);
			groupControlSettings.Controls.Add(labelControlScaleHValue);
			groupControlSettings.Controls.Add(labelControlScaleH);
			groupControlSettings.Controls.Add(labelControlScaleYValue);
			groupControlSettings.Controls.Add(labelControlScaleY);
			groupControlSettings.Controls.Add(labelControlScaleXValue);
			groupControlSettings.Controls.Add(labelControlScaleX);
			groupControlSettings.Controls.Add(labelControlDataTypeValue);
			groupControlSettings.Controls.Add(labelControlDataType);
			groupControlSettings.Controls.Add(this.doublebufferPanelThumbnail);
			groupControlSettings.Controls.Add(labelControlComment);
			groupControlSettings.Location = new System.Drawing.Point(12, 12);
			groupControlSettings.Name = "groupControlSettings";
			groupControlSettings.Size = new System.Drawing.Size(384, 316);
			groupControlSettings.TabIndex = 2;
			groupControlSettings.Text = "Settings";
			// 
			// labelControlCommentValue
			// 
			labelControlCommentValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseMinimumSize;
			labelControlCommentValue.Location = new System.Drawing.Point(100, 151);
			labelControlCommentValue.Name = "labelControlCommentValue";
			labelControlCommentValue.Size = new System.Drawing.Size(275, 15);
			labelControlCommentValue.TabIndex = 11;
			labelControlCommentValue.Text = "-";
			// 
			// labelControlCompressionValue
			// 
			labelControlCompressionValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseMinimumSize;
			labelControlCompressionValue.Location = new System.Drawing.Point(100, 36);
			labelControlCompressionValue.Name = "labelControlCompressionValue";
			labelControlCompressionValue.Size = new System.Drawing.Size(130, 15);
			labelControlCompressionValue.TabIndex = 1;
			labelControlCompressionValue.Text = "-";
			// 
			// labelControlCompression
			// 
			labelControlCompression.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseMinimumSize;
			labelControlCompression.Location = new System.Drawing.Point(14, 36);
			labelControlCompression.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			labelControlCompression.Name = "labelControlCompression";
			labelControlCompression.Size = new System.Drawing.Size(80, 15);
			labelControlCompression.TabIndex = 0;
			labelControlCompression.Text = "Compression:";
			// 
			// labelControlThumbnail
			// 
			labelControlThumbnail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseMinimumSize;
			labelControlThumbnail.Location = new System.Drawing.Point(14, 175);
			labelControlThumbnail.Name = "labelControlThumbnail";
			labelControlThumbnail.Size = new System.Drawing.Size(80, 15);
			labelControlThumbnail.TabIndex = 12;
			labelControlThumbnail.Text = "Thumbnail:";
			// 
			// labelControlScaleHValue
			// 
			labelControlScaleHValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseMinimumSize;
			labelControlScaleHValue.Location = new System.Drawing.Point(100, 128);
			labelControlScaleHValue.Name = "labelControlScaleHValue";
			labelControlScaleHValue.Size = new System.Drawing.Size(130, 15);
			labelControlScaleHValue.TabIndex = 9;
			labelControlScaleHValue.Text = "0";
			// 
			// labelControlScaleH
			// 
			labelControlScaleH.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseMinimumSize;
			labelControlScaleH.Location = new System.Drawing.Point(14, 128);
			labelControlScaleH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			labelControlScaleH.Name = "labelControlScaleH";
			labelControlScaleH.Size = new System.Drawing.Size(80, 15);
			labelControlScaleH.TabIndex = 8;
			labelControlScaleH.Text = "Scale H:";
			// 
			// labelControlScaleYValue
			// 
			labelControlScaleYValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseMinimumSize;
			labelControlScaleYValue.Location = new System.Drawing.Point(100, 105);
			labelControlScaleYValue.Name = "labelControlScaleYValue";
			labelControlScaleYValue.Size = new System.Drawing.Size(130, 15);
			labelControlScaleYValue.TabIndex = 7;
			labelControlScaleYValue.Text = "0";
			// 
			// labelControlScaleY
			// 
			labelControlScaleY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseMinimumSize;
			labelControlScaleY.Location = new System.Drawing.Point(14, 105);
			labelControlScaleY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			labelControlScaleY.Name = "labelControlScaleY";
			labelControlScaleY.Size = new System.Drawing.Size(80, 15);
			labelControlScaleY.TabIndex = 6;
			labelControlScaleY.Text = "Scale Y:";
			// 
			// labelControlScaleXValue
			// 
			labelControlScaleXValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseMinimumSize;
			labelControlScaleXValue.Location = new System.Drawing.Point(100, 82);
			labelControlScaleXValue.Name = "labelControlScaleXValue";
			labelControlScaleXValue.Size = new System.Drawing.Size(130, 15);
			labelControlScaleXValue.TabIndex = 5;
			labelControlScaleXValue.Text = "0";
			// 
			// labelControlScaleX
			// 
			labelControlScaleX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseMinimumSize;
			labelControlScaleX.Location = new System.Drawing.Point(14, 82);
			labelControlScaleX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			labelControlScaleX.Name = "labelControlScaleX";
			labelControlScaleX.Size = new System.Drawing.Size(80, 15);
			labelControlScaleX.TabIndex = 4;
			labelControlScaleX.Text = "Scale X:";
			// 
			// labelControlDataTypeValue
			// 
			labelControlDataTypeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseMinimumSize;
			labelControlDataTypeValue.Location = new System.Drawing.Point(100, 59);
			labelControlDataTypeValue.Name = "labelControlDataTypeValue";
			labelControlDataTypeValue.Size = new System.Drawing.Size(130, 15);
			labelControlDataTypeValue.TabIndex = 3;
			labelControlDataTypeValue.Text = "-";
			// 
			// labelControlDataType
			// 
			labelControlDataType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseMinimumSize;
			labelControlDataType.Location = new System.Drawing.Point(14, 59);
			labelControlDataType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			labelControlDataType.Name = "labelControlDataType";
			labelControlDataType.Size = new System.Drawing.Size(80, 15);
			labelControlDataType.TabIndex = 2;
			labelControlDataType.Text = "Data type:";
			// 
			// doublebufferPanelThumbnail
			// 
			this.doublebufferPanelThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.doublebufferPanelThumbnail.Location = new System.Drawing.Point(100, 175);
			this.doublebufferPanelThumbnail.Name = "doublebufferPanelThumbnail";
			this.doublebufferPanelThumbnail.Size = new System.Drawing.Size(130, 130);
			this.doublebufferPanelThumbnail.TabIndex = 13;
			// 
			// labelControlComment
			// 
			labelControlComment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseMinimumSize;
			labelControlComment.Location = new System.Drawing.Point(14, 151);
			labelControlComment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
			labelControlComment.Name = "labelControlComment";
			labelControlComment.Size = new System.Drawing.Size(80, 15);
			labelControlComment.TabIndex = 10;
			labelControlComment.Text = "Comment:";
			// 
			// simpleButtonCancel
			// 
			simpleButtonCancel.Location = new System.Drawing.Point(432, 41);
			simpleButtonCancel.Name = "simpleButtonCancel";
			simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			simpleButtonCancel.TabIndex = 1;
			simpleButtonCancel.Text = "Cancel";
			simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCancel_HelpRequested);
			// 
			// simpleButtonOK
			// 
			simpleButtonOK.Location = new System.Drawing.Point(432, 12);
			simpleButtonOK.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			simpleButtonOK.Name = "simpleButtonOK";
			simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			simpleButtonOK.TabIndex = 0;
			simpleButtonOK.Text = "OK";
			simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
			simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonOK_HelpRequested);
			// 
			// groupControlStatus
			// 
			groupControlStatus.Controls.Add(labelControlStatisticsValue);
			groupControlStatus.Controls.Add(labelControlFilespec);
			groupControlStatus.Controls.Add(labelControlFilespecValue);
			groupControlStatus.Controls.Add(labelControlStatistics);
			groupControlStatus.Location = new System.Drawing.Point(12, 334);
			groupControlStatus.Name = "groupControlStatus";
			groupControlStatus.Size = new System.Drawing.Size(384, 79);
			groupControlStatus.TabIndex = 3;
			groupControlStatus.Text = "Status";
			// 
			// labelControlStatisticsValue
			// 
			labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseMinimumSize;
			labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
			labelControlStatisticsValue.Name = "labelControlStatisticsValue";
			labelControlStatisticsValue.Size = new System.Drawing.Size(295, 15);
			labelControlStatisticsValue.TabIndex = 3;
			labelControlStatisticsValue.Text = "-";
			// 
			// labelControlFilespec
			// 
			labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseMinimumSize;
			labelControlFilespec.Location = new System.Drawing.Point(14, 29);
			labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
			labelControlFilespec.Name = "labelControlFilespec";
			labelControlFilespec.Size = new System.Drawing.Size(60, 15);
			labelControlFilespec.TabIndex = 0;
			labelControlFilespec.Text = "Filespec:";
			// 
			// labelControlFilespecValue
			// 
			labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseMinimumSize;
			labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
			labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
			labelControlFilespecValue.Name = "labelControlFilespecValue";
			labelControlFilespecValue.Size = new System.Drawing.Size(295, 15);
			labelControlFilespecValue.TabIndex = 1;
			labelControlFilespecValue.Text = "-";
			// 
			// labelControlStatistics
			// 
			labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseMinimumSize;
			labelControlStatistics.Location = new System.Drawing.Point(14, 50);
			labelControlStatistics.Name = "labelControlStatistics";
			labelControlStatistics.Size = new System.Drawing.Size(60, 15);
			labelControlStatistics.TabIndex = 2;
			labelControlStatistics.Text = "Statistics:";
			// 
			// xformImportTSmap
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(519, 425);
			Controls.Add(groupControlStatus);
			Controls.Add(simpleButtonCancel);
			Controls.Add(simpleButtonOK);
			Controls.Add(groupControlSettings);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Name = "xformImportTSmap";
			Text = "Open TerreSculptor TSmap File";
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(xformImportTSmap_FormClosed);
			Load += new System.EventHandler(xformImportTSmap_Load);
			Shown += new System.EventHandler(xformImportTSmap_Shown);
			((System.ComponentModel.ISupportInitialize)groupControlSettings).EndInit();
			groupControlSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)groupControlStatus).EndInit();
			groupControlStatus.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
