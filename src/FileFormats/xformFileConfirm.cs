/*
 * Shows a fixed-size modal confirmation with the file's name, the map's dimensions, and OK and
 * Cancel. Derived format dialogs supply the title and values through the protected constructor,
 * and the caller reads the outcome from ShowDialog's result.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;

namespace QUAMERA.HMES.FileFormats
{
	/// <summary>
	/// The plain confirmation the format classes show before an import or export: the file and the map's
	/// dimensions, with OK and Cancel. The format's own settings were already set on its object.
	/// </summary>
	internal class xformFileConfirm : XtraForm
	{
		private readonly string m_zFilespec;
		private readonly int m_iWidth;
		private readonly int m_iLength;

		private System.ComponentModel.IContainer components = null;
		private LabelControl labelControlFilespecCaption;
		private LabelControl labelControlFilespecValue;
		private LabelControl labelControlDimensionsCaption;
		private LabelControl labelControlDimensionsValue;
		private SimpleButton simpleButtonOK;
		private SimpleButton simpleButtonCancel;

		/// <summary>
		/// InitializeComponent must run first because it creates the labels, and the fields must be
		/// set before InitializeFormContent copies them into those labels.
		/// </summary>
		protected xformFileConfirm(string zTitle, string zFilespec, int iWidth, int iLength)
		{
			InitializeComponent();
			Text = zTitle;
			m_zFilespec = zFilespec;
			m_iWidth = iWidth;
			m_iLength = iLength;
			InitializeFormContent();
		}

		private void InitializeFormContent()
		{
			XtraFormx.SetFixedDialogProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

			labelControlFilespecValue.Text = FileName.GetFileName(m_zFilespec);
			labelControlDimensionsValue.Text = Stringx.FormatDimensions(m_iWidth, m_iLength);
		}

		/// <summary>
		/// OK sets the result itself and closes the form; Cancel has no click handler in this
		/// class.
		/// </summary>
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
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
			this.labelControlFilespecCaption = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlDimensionsCaption = new DevExpress.XtraEditors.LabelControl();
			this.labelControlDimensionsValue = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// labelControlFilespecCaption
			// 
			this.labelControlFilespecCaption.Location = new System.Drawing.Point(18, 18);
			this.labelControlFilespecCaption.Name = "labelControlFilespecCaption";
			this.labelControlFilespecCaption.Size = new System.Drawing.Size(80, 15);
			this.labelControlFilespecCaption.TabIndex = 0;
			this.labelControlFilespecCaption.Text = "File:";
			// 
			// labelControlFilespecValue
			// 
			this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlFilespecValue.Location = new System.Drawing.Point(104, 18);
			this.labelControlFilespecValue.Name = "labelControlFilespecValue";
			this.labelControlFilespecValue.Size = new System.Drawing.Size(220, 15);
			this.labelControlFilespecValue.TabIndex = 1;
			this.labelControlFilespecValue.Text = "-";
			// 
			// labelControlDimensionsCaption
			// 
			this.labelControlDimensionsCaption.Location = new System.Drawing.Point(18, 42);
			this.labelControlDimensionsCaption.Name = "labelControlDimensionsCaption";
			this.labelControlDimensionsCaption.Size = new System.Drawing.Size(80, 15);
			this.labelControlDimensionsCaption.TabIndex = 2;
			this.labelControlDimensionsCaption.Text = "Dimensions:";
			// 
			// labelControlDimensionsValue
			// 
			this.labelControlDimensionsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlDimensionsValue.Location = new System.Drawing.Point(104, 42);
			this.labelControlDimensionsValue.Name = "labelControlDimensionsValue";
			this.labelControlDimensionsValue.Size = new System.Drawing.Size(220, 15);
			this.labelControlDimensionsValue.TabIndex = 3;
			this.labelControlDimensionsValue.Text = "-";
			// 
			// simpleButtonOK
			// 
			this.simpleButtonOK.Location = new System.Drawing.Point(168, 76);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOK.TabIndex = 4;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Location = new System.Drawing.Point(249, 76);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCancel.TabIndex = 5;
			this.simpleButtonCancel.Text = "Cancel";
			// 
			// xformFileConfirm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(342, 115);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.Controls.Add(this.labelControlDimensionsValue);
			this.Controls.Add(this.labelControlDimensionsCaption);
			this.Controls.Add(this.labelControlFilespecValue);
			this.Controls.Add(this.labelControlFilespecCaption);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "xformFileConfirm";
			this.ResumeLayout(false);
		}
	}
}
