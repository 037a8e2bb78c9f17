/*
 * Runs one GetProperties, LoadFile or SaveFile call of a BFileFormat on a BackgroundWorker while a
 * modal dialog shows a message, the file name and either a percentage bar or a marquee bar. The
 * caller sets the dlg properties and calls ShowDialog. Load picks the message and bar, Shown
 * starts the worker, and DoWork calls the format with the worker so the format can report progress
 * and see cancellation. RunWorkerCompleted turns the outcome into the dialog result and closes the
 * form. FormClosing refuses to close while the worker runs, so the form closes only after the work
 * has ended.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Material;

namespace QUAMERA.HMES.FileFormats
{
	/// <summary>
	/// Dialog that runs one parse, load or save of a file format on a background worker, shows its
	/// progress and closes itself with OK on success, Abort on failure or Cancel when the user
	/// cancelled.
	/// </summary>
	internal class xformFileProgress : XtraForm
	{
		public enum EMode
		{
			ParseFile,
			LoadFile,
			SaveFile,
		}

		/// <summary>
		/// Mode, format and filespec must be set before the form is shown; LoadFile needs the
		/// datamap and SaveFile the datamap and colorset.
		/// </summary>
		public EMode dlgMode { set { m_eMode = value; } }
		public BFileFormat dlgBFileFormat { set { m_cBFileFormat = value; } }
		public string dlgFilespec { set { m_zFilespec = value; } }
		public Datamap dlgDatamap { set { m_cDatamap = value; } }
		public Colorset dlgColorset { set { m_cColorset = value; } }
		/// <summary>
		/// For formats that report no progress while loading or saving.
		/// </summary>
		public bool dlgUseMarqueeLoadSave { set { m_nUseMarqueeLoadSave = value; } }

		/// <summary>
		/// ParseFile is the default, so a dialog shown without a mode runs GetProperties.
		/// </summary>
		private EMode m_eMode = EMode.ParseFile;
		private BFileFormat m_cBFileFormat = null;
		private string m_zFilespec = null;
		private Datamap m_cDatamap = null;
		private Colorset m_cColorset = null;
		private bool m_nUseMarqueeLoadSave = false;

		/// <summary>
		/// One worker belongs to each dialog and is disposed in FormClosed.
		/// </summary>
		private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

		private System.ComponentModel.IContainer components = null;
		private LabelControl labelControlInformation;
		private LabelControl labelControlFilespec;
		private SimpleButton simpleButtonCancel;
		private ProgressBarControl progressBarControlPercentComplete;
		private MarqueeProgressBarControl marqueeProgressBarControlOperation;

		public xformFileProgress()
		{
			InitializeComponent();

			InitializeFormContent();
		}

		private void InitializeFormContent()
		{
			// The busy cursor stays until RunWorkerCompleted restores the default.
			this.Cursor = Cursors.AppStarting;

			XtraFormx.SetFixedDialogProperties(this);

			// Both bars share one slot; Load shows the one the mode needs.
			marqueeProgressBarControlOperation.Location = progressBarControlPercentComplete.Location;
			marqueeProgressBarControlOperation.Size = progressBarControlPercentComplete.Size;
			marqueeProgressBarControlOperation.Visible = false;

			m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
			m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
			m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
			// Both flags are required, because BackgroundWorker throws InvalidOperationException
			// on ReportProgress or CancelAsync when the matching flag is false.
			m_backgroundWorker.WorkerReportsProgress = true;
			m_backgroundWorker.WorkerSupportsCancellation = true;
		}

		private void xformFileProgress_Load(object sender, EventArgs e)
		{
			string zMessage;
			switch (m_eMode)
			{
				case EMode.LoadFile:
					zMessage = m_cBFileFormat.LoadFileMessage;
					break;
				case EMode.SaveFile:
					zMessage = m_cBFileFormat.SaveFileMessage;
					break;
				default:
					zMessage = m_cBFileFormat.ParseFileMessage;
					break;
			}
			this.Text = zMessage ?? string.Empty;
			labelControlInformation.Text = zMessage ?? string.Empty;
			labelControlFilespec.Text = FileSystem.FileName.GetFileName(m_zFilespec);

			// Parsing reads only a header, so it has no percentage either.
			bool nMarquee = (m_eMode == EMode.ParseFile) || m_nUseMarqueeLoadSave;
			// Exactly one bar is visible: the marquee when parsing or when the flag is set, and
			// the percentage bar otherwise.
			marqueeProgressBarControlOperation.Visible = nMarquee;
			progressBarControlPercentComplete.Visible = !nMarquee;
		}

		/// <summary>
		/// Work starts on Shown so the dialog is painted before the first progress report.
		/// </summary>
		private void xformFileProgress_Shown(object sender, EventArgs e)
		{
			Refresh();

			m_backgroundWorker.RunWorkerAsync();
		}

		private void xformFileProgress_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The form closes only from RunWorkerCompleted; a close request cancels the work.
			if (m_backgroundWorker.IsBusy)
			{
				m_backgroundWorker.CancelAsync();
				// Cancelling the close keeps the form up until RunWorkerCompleted. By then IsBusy
				// is false, so that handler's Close goes through.
				e.Cancel = true;
			}
		}

		private void xformFileProgress_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_backgroundWorker.Dispose();
		}

		private void simpleButtonCancel_Click(object sender, EventArgs e)
		{
			if (m_backgroundWorker.IsBusy)
			{
				// CancelAsync only sets CancellationPending, so the work stops early only if the
				// format checks it. The button is disabled so the request is made once.
				m_backgroundWorker.CancelAsync();
				simpleButtonCancel.Enabled = false;
			}
		}

		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// Runs on the worker thread. The format's bool result travels back in e.Result,
				// and any exception is caught here and turned into false, with a read or write
				// error chosen by mode.
				switch (m_eMode)
				{
					case EMode.LoadFile:
						e.Result = m_cBFileFormat.LoadFile(m_zFilespec, m_cDatamap, m_backgroundWorker);
						break;
					case EMode.SaveFile:
						e.Result = m_cBFileFormat.SaveFile(m_zFilespec, m_cDatamap, m_cColorset, m_backgroundWorker);
						break;
					default:
						e.Result = m_cBFileFormat.GetProperties(m_zFilespec);
						break;
				}
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(m_eMode == EMode.SaveFile ? Properties.Resources.z_File_Error_Write : Properties.Resources.z_File_Error_Read, cException);
				e.Result = false;
			}
		}

		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Clamped to 0..100, so a report of 120 shows 100 and a report of -5 shows 0.
			progressBarControlPercentComplete.Position = Math.Max(0, Math.Min(100, e.ProgressPercentage));
		}

		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.Cursor = Cursors.Default;

			// Success needs no error and a result that is the boolean true; a missing or non-bool
			// result counts as failure.
			bool nResult = (e.Error == null) && (e.Result is bool nValue) && nValue;

			// A cancel request wins even if the operation then completed successfully, so the
			// result is Cancel rather than OK.
			if (m_backgroundWorker.CancellationPending)
			{
				base.DialogResult = DialogResult.Cancel;
			}
			else if (nResult)
			{
				base.DialogResult = DialogResult.OK;
			}
			else
			{
				if (e.Error != null)
				{
					ErrorManager.SetError(Properties.Resources.z_File_Error_Read, e.Error);
				}
				// Abort marks a failed operation, as distinct from a cancelled one.
				base.DialogResult = DialogResult.Abort;
			}

			this.Close();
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
			this.labelControlInformation = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.progressBarControlPercentComplete = new DevExpress.XtraEditors.ProgressBarControl();
			this.marqueeProgressBarControlOperation = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlPercentComplete.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlOperation.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlInformation
			// 
			this.labelControlInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlInformation.Location = new System.Drawing.Point(18, 18);
			this.labelControlInformation.Name = "labelControlInformation";
			this.labelControlInformation.Size = new System.Drawing.Size(278, 15);
			this.labelControlInformation.TabIndex = 0;
			this.labelControlInformation.Text = "-";
			// 
			// progressBarControlPercentComplete
			// 
			this.progressBarControlPercentComplete.Location = new System.Drawing.Point(18, 42);
			this.progressBarControlPercentComplete.Name = "progressBarControlPercentComplete";
			this.progressBarControlPercentComplete.Size = new System.Drawing.Size(278, 13);
			this.progressBarControlPercentComplete.TabIndex = 1;
			// 
			// marqueeProgressBarControlOperation
			// 
			this.marqueeProgressBarControlOperation.EditValue = 0;
			this.marqueeProgressBarControlOperation.Location = new System.Drawing.Point(18, 42);
			this.marqueeProgressBarControlOperation.Name = "marqueeProgressBarControlOperation";
			this.marqueeProgressBarControlOperation.Size = new System.Drawing.Size(278, 13);
			this.marqueeProgressBarControlOperation.TabIndex = 2;
			// 
			// labelControlFilespec
			// 
			this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlFilespec.Location = new System.Drawing.Point(18, 70);
			this.labelControlFilespec.Name = "labelControlFilespec";
			this.labelControlFilespec.Size = new System.Drawing.Size(190, 15);
			this.labelControlFilespec.TabIndex = 3;
			this.labelControlFilespec.Text = "-";
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Location = new System.Drawing.Point(221, 66);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCancel.TabIndex = 4;
			this.simpleButtonCancel.Text = "Cancel";
			this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
			// 
			// xformFileProgress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(314, 105);
			this.Controls.Add(this.marqueeProgressBarControlOperation);
			this.Controls.Add(this.progressBarControlPercentComplete);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.labelControlFilespec);
			this.Controls.Add(this.labelControlInformation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "xformFileProgress";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformFileProgress_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformFileProgress_FormClosed);
			this.Load += new System.EventHandler(this.xformFileProgress_Load);
			this.Shown += new System.EventHandler(this.xformFileProgress_Shown);
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlPercentComplete.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlOperation.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
