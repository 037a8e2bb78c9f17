/*
 * Shows a dialog that lists the colorset names beside a narrow preview panel. Choosing a name
 * rebuilds the form's Colorset and repaints the panel, which draws that colorset as a vertical
 * gradient from bottom to top. A single Close button serves as both the accept button and the
 * cancel button, and two handlers show help popups.
 */
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using System.Windows.Forms;

namespace QUAMERA.HMES.Material
{
	internal class xformColorsetViewer : XtraForm
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		private DevExpress.XtraEditors.ListBoxControl listBoxControlColorsetName;
		private QUAMERA.HMES.WinForms.Controls.DoublebufferPanel doublebufferPanelColorsetPreview;

		public xformColorsetViewer()
		{
			InitializeComponent();

			// Must run after InitializeComponent, because it uses the controls created there.
			InitializeFormContent();
		}

		private void InitializeFormContent()
		{
			// The busy cursor stays until the Shown handler resets it.
			Cursor.Current = Cursors.AppStarting;

			XtraFormx.SetFixedDialogHelpProperties(this);

			XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
			SimpleButtonx.DialogResultCancel(simpleButtonClose);

			ListBoxControlx.AddRange(listBoxControlColorsetName, Colorset.NameList);
			ListBoxControlx.SelectIndexZero(listBoxControlColorsetName);
		}

		private void xformColorsetViewer_Shown(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// A field initializer runs before the constructor body, so the Colorset already exists
		/// before any selection handler can use it.
		/// </summary>
		private Colorset m_cColorset = new Colorset();

		private void listBoxControlColorsetName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_cColorset.Create((Colorset.EName)listBoxControlColorsetName.SelectedIndex);
			doublebufferPanelColorsetPreview.Refresh();
		}

		private void doublebufferPanelColorsetPreview_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			var colorIndex = 0;
			// Integer step per pixel row; for a client height of 384 the step is 170, so the lines
			// use indices 0 to 65110. A client height of 0 throws DivideByZeroException.
			var colorIndexAccumulator = 65535 / doublebufferPanelColorsetPreview.ClientSize.Height;
			var clientWidth = doublebufferPanelColorsetPreview.ClientSize.Width;
			var clientHeight = doublebufferPanelColorsetPreview.ClientSize.Height - 1;

			using (var pen = new System.Drawing.Pen(System.Drawing.Color.Black))
			{
				// Draws from the bottom row upward, so index 0 is at the bottom.
				for (var y = clientHeight; y >= 0; --y)
				{
					pen.Color = m_cColorset.Color(colorIndex);
					e.Graphics.DrawLine(pen, 0, y, clientWidth, y);
					colorIndex += colorIndexAccumulator;
				}
			}
		}

		// ---------------------------------------------------------------------
		// --------------Context Help ------------------------------------------
		// ---------------------------------------------------------------------

		private void simpleButtonClose_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonClose, Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
		}

		private void listBoxControlColorsetName_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowPopup(listBoxControlColorsetName, Resources.zFormColorsetViewer_ContextHelp_ColorsetName, Cursor.Position);
		}

		// ---------------------------------------------------------------------
		// --------------Form Layout -------------------------------------------
		// ---------------------------------------------------------------------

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
			this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			this.listBoxControlColorsetName = new DevExpress.XtraEditors.ListBoxControl();
			this.doublebufferPanelColorsetPreview = new QUAMERA.HMES.WinForms.Controls.DoublebufferPanel();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlColorsetName)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonClose
			// 
			this.simpleButtonClose.Location = new System.Drawing.Point(281, 12);
			this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
			this.simpleButtonClose.Name = "simpleButtonClose";
			this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonClose.TabIndex = 0;
			this.simpleButtonClose.Text = "Close";
			this.simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonClose_HelpRequested);
			// 
			// listBoxControlColorsetName
			// 
			this.listBoxControlColorsetName.Location = new System.Drawing.Point(12, 12);
			this.listBoxControlColorsetName.Name = "listBoxControlColorsetName";
			this.listBoxControlColorsetName.Size = new System.Drawing.Size(192, 386);
			this.listBoxControlColorsetName.TabIndex = 1;
			this.listBoxControlColorsetName.SelectedIndexChanged += new System.EventHandler(this.listBoxControlColorsetName_SelectedIndexChanged);
			this.listBoxControlColorsetName.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.listBoxControlColorsetName_HelpRequested);
			// 
			// doublebufferPanelColorsetPreview
			// 
			this.doublebufferPanelColorsetPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.doublebufferPanelColorsetPreview.Location = new System.Drawing.Point(216, 12);
			this.doublebufferPanelColorsetPreview.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.doublebufferPanelColorsetPreview.Name = "doublebufferPanelColorsetPreview";
			this.doublebufferPanelColorsetPreview.Size = new System.Drawing.Size(32, 386);
			this.doublebufferPanelColorsetPreview.TabIndex = 2;
			this.doublebufferPanelColorsetPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.doublebufferPanelColorsetPreview_Paint);
			// 
			// xformColorsetViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(368, 410);
			this.Controls.Add(this.doublebufferPanelColorsetPreview);
			this.Controls.Add(this.listBoxControlColorsetName);
			this.Controls.Add(this.simpleButtonClose);
			this.Name = "xformColorsetViewer";
			this.Text = "Colorset Viewer";
			this.Shown += new System.EventHandler(this.xformColorsetViewer_Shown);
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlColorsetName)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
