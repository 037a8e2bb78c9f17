/*
 * Opens a fixed-size dialog whose memo shows the whole text of the file given to the constructor,
 * read-only, in a fixed font with both scrollbars. The dialog is titled with the file's name, and
 * OK closes it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;

namespace QUAMERA.HMES.FileFormats.Dem
{
	/// <summary>
	/// Shows the text of a header, projection or world file read-only.
	/// </summary>
	internal class xformFileViewHeader : XtraForm
	{
		private readonly string m_zFilespec;

		private System.ComponentModel.IContainer components = null;
		private MemoEdit memoEditText;
		private SimpleButton simpleButtonOK;

		/// <summary>
		/// Builds only the controls; without the filespec constructor nothing is read and the memo
		/// stays empty.
		/// </summary>
		public xformFileViewHeader()
		{
			InitializeComponent();
		}

		public xformFileViewHeader(string zFilespec)
			: this()
		{
			m_zFilespec = zFilespec;
			InitializeFormContent();
		}

		private void InitializeFormContent()
		{
			XtraFormx.SetFixedDialogProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonOK);
			MemoEditx.ReadOnly(memoEditText);
			MemoEditx.FixedFont(memoEditText);
			MemoEditx.BothScrollbars(memoEditText);

			this.Text = FileName.GetFileName(m_zFilespec);
			// A read failure is reported through ErrorManager and leaves the memo empty, yet the
			// dialog still opens.
			try
			{
				memoEditText.Text = File.ReadAllText(m_zFilespec);
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Properties.Resources.z_File_Error_Read, cException);
				memoEditText.Text = string.Empty;
			}
		}

		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			// Set before Close so that ShowDialog returns OK.
			base.DialogResult = DialogResult.OK;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.memoEditText = new DevExpress.XtraEditors.MemoEdit();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.memoEditText.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// memoEditText
			// 
			this.memoEditText.Location = new System.Drawing.Point(12, 12);
			this.memoEditText.Name = "memoEditText";
			this.memoEditText.Size = new System.Drawing.Size(460, 300);
			this.memoEditText.TabIndex = 0;
			// 
			// simpleButtonOK
			// 
			this.simpleButtonOK.Location = new System.Drawing.Point(397, 324);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOK.TabIndex = 1;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
			// 
			// xformFileViewHeader
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(484, 359);
			this.Controls.Add(this.simpleButtonOK);
			this.Controls.Add(this.memoEditText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "xformFileViewHeader";
			((System.ComponentModel.ISupportInitialize)(this.memoEditText.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
