/*
 * Shows a dialog that loads the bitmap named by dlgFilespec, previews it beside a resized copy and
 * can save that copy to disk. The caller must set dlgFilespec before the form loads; an empty path
 * or a load failure shows a message and closes the form. On load, the width and height combos are
 * set to the nearest listed texture size, and each selection change rebuilds m_bmpTarget from
 * m_bmpSource and repaints the right-hand panel. OK saves the copy if asked and closes the form,
 * after which dlgNewTextureWidth and dlgNewTextureHeight give the chosen size; FormClosed disposes
 * both bitmaps.
 */
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.GDIDrawing;
using QUAMERA.HMES.GDIImage;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms.Controls;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using Bitmapx = QUAMERA.HMES.GDIDrawing.Bitmapx;

namespace QUAMERA.HMES.Formx
{
	internal class xformTextureResize : DevExpress.XtraEditors.XtraForm
	{
		private QUAMERA.HMES.WinForms.Controls.DoublebufferPanel doublebufferPanelSource;

		private QUAMERA.HMES.WinForms.Controls.BorderPanel borderPanelSource;

		private QUAMERA.HMES.WinForms.Controls.BorderPanel borderPanelTarget;

		private QUAMERA.HMES.WinForms.Controls.DoublebufferPanel doublebufferPanelTarget;

		private System.Windows.Forms.Label labelSourceFormat;

		private System.Windows.Forms.Label labelSourceFormatValue;

		private System.Windows.Forms.Label labelSourceResolution;

		private System.Windows.Forms.Label labelSourceResolutionValue;

		private System.Windows.Forms.Label labelSourceColorDepth;

		private System.Windows.Forms.Label labelSourceColorDepthValue;

		private System.Windows.Forms.Label labelTargetFormat;

		private System.Windows.Forms.Label labelTargetColorDepthValue;

		private System.Windows.Forms.Label labelTargetFormatValue;

		private System.Windows.Forms.Label labelTargetColorDepth;

		private System.Windows.Forms.Label labelTargetWidth;

		private System.Windows.Forms.Label labelFileSaveAs;

		private System.Windows.Forms.Label labelSourceFilespec;

		private System.Windows.Forms.Label labelSourceFilespecValue;

		private System.Windows.Forms.Label labelTargetHeight;

		private System.Windows.Forms.Label labelResolutionInformation;

		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;

		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

		private DevExpress.XtraEditors.GroupControl groupControlSource;

		private DevExpress.XtraEditors.CheckEdit checkEditFileSave;

		private DevExpress.XtraEditors.CheckEdit checkEditFileOverwrite;

		private DevExpress.XtraEditors.TextEdit textEditFileSaveAs;

		private DevExpress.XtraEditors.SimpleButton simpleButtonFileBrowse;

		private DevExpress.XtraEditors.GroupControl groupControlFile;

		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTargetWidth;

		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTargetHeight;

		private DevExpress.XtraEditors.GroupControl groupControlTarget;

		/// <summary>
		/// Path of the image to resize, supplied through dlgFilespec; if it is null or empty when
		/// the form loads, the form closes without loading anything.
		/// </summary>
		private string m_zFilespec;

		private string m_zFilePath;

		private string m_zFileName;

		private string m_zFileExtension;

		/// <summary>
		/// Set only by the width combo handler from Texture.TextureSizeListInt, so it stays 0 until
		/// a width is selected.
		/// </summary>
		private int m_iNewTextureWidth;

		private int m_iNewTextureHeight;

		/// <summary>
		/// Owned by the form: loaded in Load, disposed on close, or earlier by OK when overwriting
		/// its own file.
		/// </summary>
		private Bitmap m_bmpSource;

		/// <summary>
		/// Produced by Bitmapx.ResizeBitmap through a ref argument on each size change, then drawn
		/// by the target panel and written by OK.
		/// </summary>
		private Bitmap m_bmpTarget;

		private System.ComponentModel.IContainer components = null;

		public string dlgFilespec
		{
			get
			{
				return m_zFilespec;
			}
			set
			{
				m_zFilespec = value;
			}
		}

		public int dlgNewTextureWidth => m_iNewTextureWidth;

		public int dlgNewTextureHeight => m_iNewTextureHeight;

		public xformTextureResize()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it configures controls that
			// InitializeComponent creates.
			InitializeFormContent();
		}

		private void InitializeFormContent()
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
			DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
			DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
			// Both handlers map SelectedIndex straight into Texture.TextureSizeListInt, so the
			// combo items must stay in step with that array.
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditTargetWidth);
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditTargetHeight);
			labelResolutionInformation.Text = Stringx.FormatResourceMultiLine(Resources.zFormTextureResize_Information);
		}

		private void xformTextureResize_Load(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
			// Exits before any bitmap is created, so FormClosed later finds both bitmap fields
			// null.
			if (string.IsNullOrEmpty(m_zFilespec))
			{
				DevExpressx.MessageBoxx.Exclamation(Resources.zFormTextureResize_FilespecNotSpecified);
				Close();
				return;
			}
			try
			{
				// Bitmap(string) throws on a missing or unreadable image, which the catch turns
				// into a message and a closed form.
				m_bmpSource = new Bitmap(m_zFilespec);
			}
			catch
			{
				DevExpressx.MessageBoxx.Exclamation(Resources.z_Error_BitmapLoadFromFileError);
				Close();
				return;
			}
			if (m_bmpSource == null)
			{
				DevExpressx.MessageBoxx.Exclamation(Resources.z_Error_BitmapLoadFromFileError);
				Close();
				return;
			}
			// Fills path, name and extension through ref; the extension picks the format text and
			// all three build the default save-as path.
			Filespec.Split(m_zFilespec, ref m_zFilePath, ref m_zFileName, ref m_zFileExtension);
			labelSourceFilespecValue.Text = Filespec.Compact(m_zFilespec, labelSourceFilespecValue);
			labelSourceFormatValue.Text = FileFormatIndex.IndexListFromExtension(m_zFileExtension);
			labelSourceResolutionValue.Text = Stringx.FormatDimensionsSpaced(m_bmpSource.Width, m_bmpSource.Height);
			labelSourceColorDepthValue.Text = Common.GetPixelFormatString(m_bmpSource.PixelFormat);
			labelTargetFormatValue.Text = Resources.zFormTextureResize_GDIBitmap;
			object[] textureSizeList = Texture.TextureSizeList;
			comboBoxEditTargetWidth.Properties.Items.AddRange(textureSizeList);
			// The first and tenth entries of the integer list bound the range that the source
			// dimensions are clamped to.
			int iTextureSizeMinimum = Texture.TextureSizeListInt[0];
			int iTextureSizeMaximum = Texture.TextureSizeListInt[9];
			int iNearestWidth = Mathx.GetNearestPowerOfTwo(m_bmpSource.Width, iTextureSizeMinimum, iTextureSizeMaximum);
			// Setting SelectedIndex raises comboBoxTargetWidth_SelectedIndexChanged. That resize
			// runs while m_iNewTextureHeight is still 0, and the height selection below resizes
			// again with both values set.
			comboBoxEditTargetWidth.SelectedIndex = Array.IndexOf(Texture.TextureSizeListInt, iNearestWidth);
			textureSizeList = Texture.TextureSizeList;
			comboBoxEditTargetHeight.Properties.Items.AddRange(textureSizeList);
			int iNearestHeight = Mathx.GetNearestPowerOfTwo(m_bmpSource.Height, iTextureSizeMinimum, iTextureSizeMaximum);
			comboBoxEditTargetHeight.SelectedIndex = Array.IndexOf(Texture.TextureSizeListInt, iNearestHeight);
			labelTargetColorDepthValue.Text = Common.GetPixelFormatString(System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			// Saving starts switched on, with the save-as path defaulting to the source name plus
			// a resource suffix in the same folder.
			checkEditFileSave.Checked = true;
			textEditFileSaveAs.Text = m_zFilePath + m_zFileName + Resources.zFormTextureResize_FileAppendResized + m_zFileExtension;
		}

		private void xformTextureResize_Shown(object sender, System.EventArgs e)
		{
			// Restores the cursor that the constructor and Load set to AppStarting.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void xformTextureResize_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Null-conditional, because the load may have failed or OK may already have released
			// the source.
			m_bmpSource?.Dispose();
			m_bmpTarget?.Dispose();
		}

		private void simpleButtonOK_Click(object sender, System.EventArgs e)
		{
			if (checkEditFileSave.Checked)
			{
				if (checkEditFileOverwrite.Checked)
				{
					// A GDI+ Bitmap opened from a file keeps that file locked until disposed, so
					// the source is released before it is overwritten. The source panel then
					// paints only its background.
					m_bmpSource?.Dispose();
					m_bmpSource = null;
					// With overwrite checked, the save-as text box is ignored and the original
					// path is used.
					Bitmapx.SaveBitmap(m_bmpTarget, m_zFilespec);
				}
				else
				{
					Bitmapx.SaveBitmap(m_bmpTarget, textEditFileSaveAs.Text);
				}
			}
			// Reached only if the save returns, so an exception from SaveBitmap leaves the dialog
			// open without an OK result.
			base.DialogResult = DialogResult.OK;
			Close();
		}

		private void comboBoxTargetWidth_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Converts the combo position back to a pixel size and rebuilds the target from the
			// untouched source, so repeated changes never resample an already resized copy.
			m_iNewTextureWidth = Texture.TextureSizeListInt[comboBoxEditTargetWidth.SelectedIndex];
			Bitmapx.ResizeBitmap(m_bmpSource, ref m_bmpTarget, m_iNewTextureWidth, m_iNewTextureHeight);
			// Refresh repaints at once, so the preview matches the new size before the next
			// selection.
			doublebufferPanelTarget.Refresh();
		}

		private void comboBoxTargetHeight_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_iNewTextureHeight = Texture.TextureSizeListInt[comboBoxEditTargetHeight.SelectedIndex];
			Bitmapx.ResizeBitmap(m_bmpSource, ref m_bmpTarget, m_iNewTextureWidth, m_iNewTextureHeight);
			doublebufferPanelTarget.Refresh();
		}

		private void checkBoxFileOverwrite_CheckedChanged(object sender, System.EventArgs e)
		{
			// Save-as controls are live only when not overwriting, matching the path choice in
			// simpleButtonOK_Click.
			if (!checkEditFileOverwrite.Checked)
			{
				labelFileSaveAs.Enabled = true;
				textEditFileSaveAs.Enabled = true;
				simpleButtonFileBrowse.Enabled = true;
			}
			else
			{
				labelFileSaveAs.Enabled = false;
				textEditFileSaveAs.Enabled = false;
				simpleButtonFileBrowse.Enabled = false;
			}
		}

		private void buttonFileBrowse_Click(object sender, System.EventArgs e)
		{
			string text = FileBrowse.BrowseForSaveBitmap(Resources.zFormTextureResize_FileSaveDialogTitle_Texture, m_zFilespec, FileSystem.Path.GetName(m_zFilespec));
			// An empty result from the browse dialog leaves the current save-as path unchanged.
			if (text.Length > 0)
			{
				textEditFileSaveAs.Text = text;
			}
		}

		private void doublebufferPanelSource_Paint(object sender, PaintEventArgs e)
		{
			OnPaint(e);
			if (m_bmpSource != null)
			{
				// Scales the image into the panel's client area; ZoomToFitRect computes the
				// destination rectangle from both sizes.
				Rectangle destRect = Bitmapx.ZoomToFitRect(m_bmpSource.Width, m_bmpSource.Height, doublebufferPanelSource.ClientSize.Width, doublebufferPanelSource.ClientSize.Height);
				e.Graphics.DrawImage(m_bmpSource, destRect);
			}
			else
			{
				// Without a bitmap, the panel is cleared to its background colour instead of
				// drawing.
				e.Graphics.Clear(doublebufferPanelSource.BackColor);
			}
		}

		private void doublebufferPanelTarget_Paint(object sender, PaintEventArgs e)
		{
			OnPaint(e);
			if (m_bmpTarget != null)
			{
				// The same fit as the source panel, so both previews fill panels of equal size and
				// their sizes can be compared by eye.
				Rectangle destRect = Bitmapx.ZoomToFitRect(m_bmpTarget.Width, m_bmpTarget.Height, doublebufferPanelTarget.ClientSize.Width, doublebufferPanelTarget.ClientSize.Height);
				e.Graphics.DrawImage(m_bmpTarget, destRect);
			}
			else
			{
				e.Graphics.Clear(doublebufferPanelTarget.BackColor);
			}
		}

		private void buttonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Each HelpRequested handler shows a resource text popup for its control at the
			// current mouse position.
			System.Windows.Forms.Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Cursor.Position);
		}

		private void buttonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			System.Windows.Forms.Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Cursor.Position);
		}

		private void comboBoxTargetWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			System.Windows.Forms.Help.ShowPopup(comboBoxEditTargetWidth, Resources.zFormTextureResize_ContextHelp_Resolution, System.Windows.Forms.Cursor.Position);
		}

		private void comboBoxTargetHeight_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			System.Windows.Forms.Help.ShowPopup(comboBoxEditTargetHeight, Resources.zFormTextureResize_ContextHelp_Resolution, System.Windows.Forms.Cursor.Position);
		}

		private void checkBoxFileSave_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			System.Windows.Forms.Help.ShowPopup(checkEditFileSave, Resources.zFormTextureResize_ContextHelp_SaveFile, System.Windows.Forms.Cursor.Position);
		}

		private void checkBoxFileOverwrite_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			System.Windows.Forms.Help.ShowPopup(checkEditFileOverwrite, Resources.zFormTextureResize_ContextHelp_SaveFileOverwrite, System.Windows.Forms.Cursor.Position);
		}

		private void textBoxFileSaveAs_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			System.Windows.Forms.Help.ShowPopup(textEditFileSaveAs, Resources.zFormTextureResize_ContextHelp_SaveAsFilespec, System.Windows.Forms.Cursor.Position);
		}

		private void buttonFileBrowse_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			System.Windows.Forms.Help.ShowPopup(simpleButtonFileBrowse, Resources.zFormTextureResize_ContextHelp_SaveAsBrowse, System.Windows.Forms.Cursor.Position);
		}

		protected override void Dispose(bool disposing)
		{
			// Frees only the designer components; the two bitmaps are disposed in
			// xformTextureResize_FormClosed.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: two 388-pixel bordered preview panels on top and the Source, Resized
		/// and File groups below, plus OK and Cancel. It also wires the Load, Shown, FormClosed,
		/// selection and help handlers that drive the rest of the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelSourceFormat = new System.Windows.Forms.Label();
			this.labelSourceFormatValue = new System.Windows.Forms.Label();
			this.labelSourceResolution = new System.Windows.Forms.Label();
			this.labelSourceResolutionValue = new System.Windows.Forms.Label();
			this.labelSourceColorDepth = new System.Windows.Forms.Label();
			this.labelSourceColorDepthValue = new System.Windows.Forms.Label();
			this.labelSourceFilespec = new System.Windows.Forms.Label();
			this.labelSourceFilespecValue = new System.Windows.Forms.Label();
			this.labelTargetHeight = new System.Windows.Forms.Label();
			this.labelTargetFormat = new System.Windows.Forms.Label();
			this.labelTargetColorDepthValue = new System.Windows.Forms.Label();
			this.labelTargetFormatValue = new System.Windows.Forms.Label();
			this.labelTargetColorDepth = new System.Windows.Forms.Label();
			this.labelTargetWidth = new System.Windows.Forms.Label();
			this.labelFileSaveAs = new System.Windows.Forms.Label();
			this.labelResolutionInformation = new System.Windows.Forms.Label();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.groupControlSource = new DevExpress.XtraEditors.GroupControl();
			this.checkEditFileSave = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditFileOverwrite = new DevExpress.XtraEditors.CheckEdit();
			this.textEditFileSaveAs = new DevExpress.XtraEditors.TextEdit();
			this.simpleButtonFileBrowse = new DevExpress.XtraEditors.SimpleButton();
			this.groupControlFile = new DevExpress.XtraEditors.GroupControl();
			this.comboBoxEditTargetWidth = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEditTargetHeight = new DevExpress.XtraEditors.ComboBoxEdit();
			this.groupControlTarget = new DevExpress.XtraEditors.GroupControl();
			this.borderPanelTarget = new QUAMERA.HMES.WinForms.Controls.BorderPanel();
			this.doublebufferPanelTarget = new QUAMERA.HMES.WinForms.Controls.DoublebufferPanel();
			this.borderPanelSource = new QUAMERA.HMES.WinForms.Controls.BorderPanel();
			this.doublebufferPanelSource = new QUAMERA.HMES.WinForms.Controls.DoublebufferPanel();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSource)).BeginInit();
			this.groupControlSource.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFileSave.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFileOverwrite.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditFileSaveAs.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).BeginInit();
			this.groupControlFile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTargetWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTargetHeight.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlTarget)).BeginInit();
			this.groupControlTarget.SuspendLayout();
			this.borderPanelTarget.SuspendLayout();
			this.borderPanelSource.SuspendLayout();
			base.SuspendLayout();
			this.labelSourceFormat.Location = new System.Drawing.Point(9, 46);
			this.labelSourceFormat.Margin = new System.Windows.Forms.Padding(3);
			this.labelSourceFormat.Name = "labelSourceFormat";
			this.labelSourceFormat.Size = new System.Drawing.Size(69, 15);
			this.labelSourceFormat.TabIndex = 2;
			this.labelSourceFormat.Text = "Format:";
			this.labelSourceFormatValue.Location = new System.Drawing.Point(84, 46);
			this.labelSourceFormatValue.Name = "labelSourceFormatValue";
			this.labelSourceFormatValue.Size = new System.Drawing.Size(200, 15);
			this.labelSourceFormatValue.TabIndex = 3;
			this.labelSourceFormatValue.Text = "-";
			this.labelSourceResolution.Location = new System.Drawing.Point(9, 67);
			this.labelSourceResolution.Margin = new System.Windows.Forms.Padding(3);
			this.labelSourceResolution.Name = "labelSourceResolution";
			this.labelSourceResolution.Size = new System.Drawing.Size(69, 15);
			this.labelSourceResolution.TabIndex = 4;
			this.labelSourceResolution.Text = "Resolution:";
			this.labelSourceResolutionValue.Location = new System.Drawing.Point(84, 67);
			this.labelSourceResolutionValue.Name = "labelSourceResolutionValue";
			this.labelSourceResolutionValue.Size = new System.Drawing.Size(200, 15);
			this.labelSourceResolutionValue.TabIndex = 5;
			this.labelSourceResolutionValue.Text = "-";
			this.labelSourceColorDepth.Location = new System.Drawing.Point(9, 88);
			this.labelSourceColorDepth.Margin = new System.Windows.Forms.Padding(3);
			this.labelSourceColorDepth.Name = "labelSourceColorDepth";
			this.labelSourceColorDepth.Size = new System.Drawing.Size(69, 15);
			this.labelSourceColorDepth.TabIndex = 6;
			this.labelSourceColorDepth.Text = "Color depth:";
			this.labelSourceColorDepthValue.Location = new System.Drawing.Point(84, 88);
			this.labelSourceColorDepthValue.Name = "labelSourceColorDepthValue";
			this.labelSourceColorDepthValue.Size = new System.Drawing.Size(200, 15);
			this.labelSourceColorDepthValue.TabIndex = 7;
			this.labelSourceColorDepthValue.Text = "-";
			this.labelSourceFilespec.Location = new System.Drawing.Point(9, 25);
			this.labelSourceFilespec.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
			this.labelSourceFilespec.Name = "labelSourceFilespec";
			this.labelSourceFilespec.Size = new System.Drawing.Size(69, 15);
			this.labelSourceFilespec.TabIndex = 0;
			this.labelSourceFilespec.Text = "File:";
			this.labelSourceFilespecValue.Location = new System.Drawing.Point(84, 25);
			this.labelSourceFilespecValue.Name = "labelSourceFilespecValue";
			this.labelSourceFilespecValue.Size = new System.Drawing.Size(291, 15);
			this.labelSourceFilespecValue.TabIndex = 1;
			this.labelSourceFilespecValue.Text = "-";
			this.labelTargetHeight.Location = new System.Drawing.Point(169, 46);
			this.labelTargetHeight.Margin = new System.Windows.Forms.Padding(3);
			this.labelTargetHeight.Name = "labelTargetHeight";
			this.labelTargetHeight.Size = new System.Drawing.Size(69, 15);
			this.labelTargetHeight.TabIndex = 4;
			this.labelTargetHeight.Text = "x &Height:";
			this.labelTargetFormat.Location = new System.Drawing.Point(9, 25);
			this.labelTargetFormat.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
			this.labelTargetFormat.Name = "labelTargetFormat";
			this.labelTargetFormat.Size = new System.Drawing.Size(69, 15);
			this.labelTargetFormat.TabIndex = 0;
			this.labelTargetFormat.Text = "Format:";
			this.labelTargetColorDepthValue.Location = new System.Drawing.Point(81, 67);
			this.labelTargetColorDepthValue.Name = "labelTargetColorDepthValue";
			this.labelTargetColorDepthValue.Size = new System.Drawing.Size(200, 15);
			this.labelTargetColorDepthValue.TabIndex = 7;
			this.labelTargetColorDepthValue.Text = "-";
			this.labelTargetFormatValue.Location = new System.Drawing.Point(84, 25);
			this.labelTargetFormatValue.Name = "labelTargetFormatValue";
			this.labelTargetFormatValue.Size = new System.Drawing.Size(200, 15);
			this.labelTargetFormatValue.TabIndex = 1;
			this.labelTargetFormatValue.Text = "-";
			this.labelTargetColorDepth.Location = new System.Drawing.Point(9, 67);
			this.labelTargetColorDepth.Margin = new System.Windows.Forms.Padding(3);
			this.labelTargetColorDepth.Name = "labelTargetColorDepth";
			this.labelTargetColorDepth.Size = new System.Drawing.Size(69, 15);
			this.labelTargetColorDepth.TabIndex = 6;
			this.labelTargetColorDepth.Text = "Color depth:";
			this.labelTargetWidth.Location = new System.Drawing.Point(9, 46);
			this.labelTargetWidth.Margin = new System.Windows.Forms.Padding(3);
			this.labelTargetWidth.Name = "labelTargetWidth";
			this.labelTargetWidth.Size = new System.Drawing.Size(69, 15);
			this.labelTargetWidth.TabIndex = 2;
			this.labelTargetWidth.Text = "&Width:";
			this.labelFileSaveAs.Location = new System.Drawing.Point(9, 78);
			this.labelFileSaveAs.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelFileSaveAs.Name = "labelFileSaveAs";
			this.labelFileSaveAs.Size = new System.Drawing.Size(69, 15);
			this.labelFileSaveAs.TabIndex = 2;
			this.labelFileSaveAs.Text = "Save &as:";
			this.labelResolutionInformation.Location = new System.Drawing.Point(412, 528);
			this.labelResolutionInformation.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
			this.labelResolutionInformation.Name = "labelResolutionInformation";
			this.labelResolutionInformation.Size = new System.Drawing.Size(238, 90);
			this.labelResolutionInformation.TabIndex = 7;
			this.labelResolutionInformation.Text = "info";
			this.simpleButtonOK.Location = new System.Drawing.Point(713, 566);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOK.TabIndex = 0;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
			this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(buttonOK_HelpRequested);
			this.simpleButtonCancel.Location = new System.Drawing.Point(713, 595);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCancel.TabIndex = 1;
			this.simpleButtonCancel.Text = "Cancel";
			this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(buttonCancel_HelpRequested);
			this.groupControlSource.Controls.Add(this.labelSourceFilespec);
			this.groupControlSource.Controls.Add(this.labelSourceFilespecValue);
			this.groupControlSource.Controls.Add(this.labelSourceResolutionValue);
			this.groupControlSource.Controls.Add(this.labelSourceFormat);
			this.groupControlSource.Controls.Add(this.labelSourceResolution);
			this.groupControlSource.Controls.Add(this.labelSourceColorDepthValue);
			this.groupControlSource.Controls.Add(this.labelSourceColorDepth);
			this.groupControlSource.Controls.Add(this.labelSourceFormatValue);
			this.groupControlSource.Location = new System.Drawing.Point(12, 406);
			this.groupControlSource.Name = "groupControlSource";
			this.groupControlSource.Size = new System.Drawing.Size(388, 110);
			this.groupControlSource.TabIndex = 4;
			this.groupControlSource.Text = "Source";
			this.checkEditFileSave.Location = new System.Drawing.Point(8, 25);
			this.checkEditFileSave.Name = "checkEditFileSave";
			this.checkEditFileSave.Properties.Caption = "&Save resized copy";
			this.checkEditFileSave.Size = new System.Drawing.Size(150, 20);
			this.checkEditFileSave.TabIndex = 0;
			this.checkEditFileSave.HelpRequested += new System.Windows.Forms.HelpEventHandler(checkBoxFileSave_HelpRequested);
			this.checkEditFileOverwrite.Location = new System.Drawing.Point(8, 50);
			this.checkEditFileOverwrite.Name = "checkEditFileOverwrite";
			this.checkEditFileOverwrite.Properties.Caption = "&Overwrite original file";
			this.checkEditFileOverwrite.Size = new System.Drawing.Size(150, 20);
			this.checkEditFileOverwrite.TabIndex = 1;
			this.checkEditFileOverwrite.CheckedChanged += new System.EventHandler(checkBoxFileOverwrite_CheckedChanged);
			this.checkEditFileOverwrite.HelpRequested += new System.Windows.Forms.HelpEventHandler(checkBoxFileOverwrite_HelpRequested);
			this.textEditFileSaveAs.Location = new System.Drawing.Point(84, 75);
			this.textEditFileSaveAs.Name = "textEditFileSaveAs";
			this.textEditFileSaveAs.Size = new System.Drawing.Size(260, 20);
			this.textEditFileSaveAs.TabIndex = 3;
			this.textEditFileSaveAs.HelpRequested += new System.Windows.Forms.HelpEventHandler(textBoxFileSaveAs_HelpRequested);
			this.simpleButtonFileBrowse.Location = new System.Drawing.Point(350, 73);
			this.simpleButtonFileBrowse.Name = "simpleButtonFileBrowse";
			this.simpleButtonFileBrowse.Size = new System.Drawing.Size(25, 23);
			this.simpleButtonFileBrowse.TabIndex = 4;
			this.simpleButtonFileBrowse.Text = "...";
			this.simpleButtonFileBrowse.Click += new System.EventHandler(buttonFileBrowse_Click);
			this.simpleButtonFileBrowse.HelpRequested += new System.Windows.Forms.HelpEventHandler(buttonFileBrowse_HelpRequested);
			this.groupControlFile.Controls.Add(this.simpleButtonFileBrowse);
			this.groupControlFile.Controls.Add(this.checkEditFileSave);
			this.groupControlFile.Controls.Add(this.textEditFileSaveAs);
			this.groupControlFile.Controls.Add(this.labelFileSaveAs);
			this.groupControlFile.Controls.Add(this.checkEditFileOverwrite);
			this.groupControlFile.Location = new System.Drawing.Point(12, 522);
			this.groupControlFile.Name = "groupControlFile";
			this.groupControlFile.Size = new System.Drawing.Size(388, 102);
			this.groupControlFile.TabIndex = 6;
			this.groupControlFile.Text = "File";
			this.comboBoxEditTargetWidth.Location = new System.Drawing.Point(84, 43);
			this.comboBoxEditTargetWidth.Name = "comboBoxEditTargetWidth";
			this.comboBoxEditTargetWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboBoxEditTargetWidth.Size = new System.Drawing.Size(79, 20);
			this.comboBoxEditTargetWidth.TabIndex = 3;
			this.comboBoxEditTargetWidth.SelectedIndexChanged += new System.EventHandler(comboBoxTargetWidth_SelectedIndexChanged);
			this.comboBoxEditTargetWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxTargetWidth_HelpRequested);
			this.comboBoxEditTargetHeight.Location = new System.Drawing.Point(244, 43);
			this.comboBoxEditTargetHeight.Name = "comboBoxEditTargetHeight";
			this.comboBoxEditTargetHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			this.comboBoxEditTargetHeight.Size = new System.Drawing.Size(79, 20);
			this.comboBoxEditTargetHeight.TabIndex = 5;
			this.comboBoxEditTargetHeight.SelectedIndexChanged += new System.EventHandler(comboBoxTargetHeight_SelectedIndexChanged);
			this.comboBoxEditTargetHeight.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxTargetHeight_HelpRequested);
			this.groupControlTarget.Controls.Add(this.comboBoxEditTargetHeight);
			this.groupControlTarget.Controls.Add(this.labelTargetFormat);
			this.groupControlTarget.Controls.Add(this.comboBoxEditTargetWidth);
			this.groupControlTarget.Controls.Add(this.labelTargetWidth);
			this.groupControlTarget.Controls.Add(this.labelTargetHeight);
			this.groupControlTarget.Controls.Add(this.labelTargetColorDepth);
			this.groupControlTarget.Controls.Add(this.labelTargetFormatValue);
			this.groupControlTarget.Controls.Add(this.labelTargetColorDepthValue);
			this.groupControlTarget.Location = new System.Drawing.Point(406, 406);
			this.groupControlTarget.Name = "groupControlTarget";
			this.groupControlTarget.Size = new System.Drawing.Size(388, 110);
			this.groupControlTarget.TabIndex = 5;
			this.groupControlTarget.Text = "Resized";
			this.borderPanelTarget.BorderColorFlat = System.Drawing.SystemColors.ControlDark;
			this.borderPanelTarget.BorderStyleII = QUAMERA.HMES.WinForms.Controls.BorderPanel.EBorderPanelBorderStyle.Single;
			this.borderPanelTarget.Controls.Add(this.doublebufferPanelTarget);
			this.borderPanelTarget.Location = new System.Drawing.Point(406, 12);
			this.borderPanelTarget.Name = "borderPanelTarget";
			this.borderPanelTarget.Size = new System.Drawing.Size(388, 388);
			this.borderPanelTarget.TabIndex = 3;
			this.doublebufferPanelTarget.Location = new System.Drawing.Point(2, 2);
			this.doublebufferPanelTarget.Margin = new System.Windows.Forms.Padding(2);
			this.doublebufferPanelTarget.Name = "doublebufferPanelTarget";
			this.doublebufferPanelTarget.Size = new System.Drawing.Size(384, 384);
			this.doublebufferPanelTarget.TabIndex = 0;
			this.doublebufferPanelTarget.Paint += new System.Windows.Forms.PaintEventHandler(doublebufferPanelTarget_Paint);
			this.borderPanelSource.BorderColorFlat = System.Drawing.SystemColors.ControlDark;
			this.borderPanelSource.BorderStyleII = QUAMERA.HMES.WinForms.Controls.BorderPanel.EBorderPanelBorderStyle.Single;
			this.borderPanelSource.Controls.Add(this.doublebufferPanelSource);
			this.borderPanelSource.Location = new System.Drawing.Point(12, 12);
			this.borderPanelSource.Name = "borderPanelSource";
			this.borderPanelSource.Size = new System.Drawing.Size(388, 388);
			this.borderPanelSource.TabIndex = 2;
			this.doublebufferPanelSource.Location = new System.Drawing.Point(2, 2);
			this.doublebufferPanelSource.Margin = new System.Windows.Forms.Padding(2);
			this.doublebufferPanelSource.Name = "doublebufferPanelSource";
			this.doublebufferPanelSource.Size = new System.Drawing.Size(384, 384);
			this.doublebufferPanelSource.TabIndex = 0;
			this.doublebufferPanelSource.Paint += new System.Windows.Forms.PaintEventHandler(doublebufferPanelSource_Paint);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(806, 636);
			base.Controls.Add(this.groupControlTarget);
			base.Controls.Add(this.groupControlFile);
			base.Controls.Add(this.groupControlSource);
			base.Controls.Add(this.simpleButtonCancel);
			base.Controls.Add(this.simpleButtonOK);
			base.Controls.Add(this.labelResolutionInformation);
			base.Controls.Add(this.borderPanelTarget);
			base.Controls.Add(this.borderPanelSource);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Name = "xformTextureResize";
			this.Text = "Texture Resize";
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(xformTextureResize_FormClosed);
			base.Load += new System.EventHandler(xformTextureResize_Load);
			base.Shown += new System.EventHandler(xformTextureResize_Shown);
			((System.ComponentModel.ISupportInitialize)(this.groupControlSource)).EndInit();
			this.groupControlSource.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditFileSave.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFileOverwrite.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditFileSaveAs.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).EndInit();
			this.groupControlFile.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTargetWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTargetHeight.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlTarget)).EndInit();
			this.groupControlTarget.ResumeLayout(false);
			this.borderPanelTarget.ResumeLayout(false);
			this.borderPanelSource.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
