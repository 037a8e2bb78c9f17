/*
 * Shows a borderless startup splash window whose outline is cut to two overlapping rectangles,
 * with a title drawn in the upper one and a status label and progress bar in the lower one. The
 * constructor builds the controls, then shapes the window, places the controls and composes the
 * title from the platform application name and the assembly's major.minor version. Callers report
 * startup work through UpdateStatusText and UpdateProgressBar. On close, the original window
 * region is put back and the custom region is released.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Reflection;
using QUAMERA.HMES.Platform;
using Font = System.Drawing.Font;

namespace QUAMERA.HMES.Formx
{
	class xformSplash : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// The upper block spans 0..350 by 0..190 and the lower block spans 120..360 by 60..220, so
		/// together they fill the designer's 360x220 client area.
		/// </summary>
		private const int						BLOCK1_X= 0;
		private const int						BLOCK1_Y= 0;
		private const int						BLOCK1_WIDTH= 350;
		private const int						BLOCK1_HEIGHT= 190;
		private const int						BLOCK2_X= 120;
		private const int						BLOCK2_Y= 60;
		private const int						BLOCK2_WIDTH= 240;
		private const int						BLOCK2_HEIGHT= 160;
		private const int						PADDING= 10;

		/// <summary>
		/// Built once in InitializeFormContent and drawn by every Paint.
		/// </summary>
		private string							m_zSplashTitle;
		/// <summary>
		/// Created from the stepped outline and released in xformSplash_FormClosed.
		/// </summary>
		private Region							m_regionFormNew;
		private Region							m_regionFormOriginal;

		private System.ComponentModel.IContainer components= null;
      private DevExpress.XtraEditors.LabelControl labelControlStatus;
      private DevExpress.XtraEditors.ProgressBarControl progressBarControlStatus;

		public xformSplash()
		{
			// Must run first, because InitializeFormContent reads the size and controls that it
			// creates.
			InitializeComponent();
			InitializeFormContent();
			}

		private void					InitializeFormContent()
			{
			// no window controls in caption
			this.ControlBox= false;
			this.MaximizeBox= false;
			this.MinimizeBox= false;

			// no icon in caption, won't be shown in taskbar
			this.ShowIcon= false;
			this.ShowInTaskbar= false;

			// location at center of screen
			this.StartPosition= FormStartPosition.CenterScreen;

			// At the designer's 360x220 size, the outline runs (0,0), (350,0), (350,60), (360,60),
			// (360,220), (120,220), (120,190), (0,190). The y value 220-160=60 equals BLOCK2_Y, so
			// the lower block's top edge lines up.
			int i1Width= this.Width;
			int i1Height= this.Height;
			using (GraphicsPath graphicsPath= new GraphicsPath())
				{
				Point [] points1=	{
										new Point(0, 0),
										new Point(BLOCK1_WIDTH, 0),
										new Point(BLOCK1_WIDTH, i1Height - BLOCK2_HEIGHT),
										new Point(i1Width, i1Height - BLOCK2_HEIGHT),
										new Point(i1Width, i1Height),
										new Point(BLOCK2_X, i1Height),
										new Point(BLOCK2_X, BLOCK1_HEIGHT),
										new Point(0, BLOCK1_HEIGHT),
										};

				graphicsPath.AddLines(points1);
				graphicsPath.CloseFigure();

				m_regionFormNew= new Region(graphicsPath);
				}
			// The region in place before the swap is kept so that closing can restore it.
			m_regionFormOriginal= this.Region;
			this.Region= m_regionFormNew;

			// initialize controls
			this.labelControlStatus.Appearance.BackColor= Color.Transparent;
         this.labelControlStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         // With auto-size off, the fixed 150px width holds, and Far alignment pushes the text
         // against the right edge, which is 360-10 = 350.
         this.labelControlStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlStatus.Width= 150;
			labelControlStatus.Left= i1Width - PADDING - labelControlStatus.Width;
			// Centres the label vertically in the strip below the upper block. For example, with a
			// font height of 13 the top is 190 + (30-13)/2 = 198.
			labelControlStatus.Top= BLOCK1_HEIGHT + (i1Height - BLOCK1_HEIGHT - labelControlStatus.Font.Height) / 2;

			this.progressBarControlStatus.Properties.Minimum= 0;
			this.progressBarControlStatus.Properties.Maximum= 10;
			this.progressBarControlStatus.Properties.Step= 1;
			progressBarControlStatus.Left= 130;
			progressBarControlStatus.Top= BLOCK1_HEIGHT + (i1Height - BLOCK1_HEIGHT - progressBarControlStatus.Height) / 2;

			// retrieve splash info
			m_zSplashTitle= QUAMERA.HMES.Platform.Application.Name + " " + Assembly.GetExecutingAssembly().GetName().Version.Major + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor;
			}

		private void					xformSplash_FormClosed(object sender, FormClosedEventArgs e)
			{
			// The original region is restored before the custom one is disposed, so the form never
			// refers to a disposed region.
			this.Region= m_regionFormOriginal;
			m_regionFormNew.Dispose();
			}

		private void					xformSplash_Paint(object sender, PaintEventArgs e)
			{
			Color colorForeground= this.ForeColor;
			Color colorBackground= this.BackColor;

			Color colorGradient=	Colorx.Darken(this.BackColor,  32);

			// lower block
			using (SolidBrush brush= new SolidBrush(Colorx.Darken(this.BackColor,  16)))
				e.Graphics.FillRectangle(brush,  BLOCK2_X, BLOCK2_Y, BLOCK2_WIDTH, BLOCK2_HEIGHT);

			// upper block border
			using (SolidBrush brush= new SolidBrush(colorGradient))
				e.Graphics.FillRectangle(brush,  BLOCK1_X, BLOCK1_Y, BLOCK1_WIDTH,  BLOCK1_HEIGHT);

			// upper block
			using (SolidBrush brush= new SolidBrush(colorBackground))
				e.Graphics.FillRectangle(brush,  BLOCK1_X, BLOCK1_Y, BLOCK1_WIDTH - 1,  BLOCK1_HEIGHT - 1);

			// Paints the title centred in the upper block, using the measured string width and the
			// font's line height.
			using (Font font= new Font("Tahoma", 16.0f))
				{
				using (SolidBrush brush= new SolidBrush(colorForeground))
					{
					SizeF size= e.Graphics.MeasureString(m_zSplashTitle, font);
					e.Graphics.DrawString(m_zSplashTitle, font, brush, (BLOCK1_WIDTH - size.Width) / 2,  (BLOCK1_HEIGHT - font.Height) / 2f);
					}
				}
			}

		public void						UpdateProgressBar()
			{
			this.progressBarControlStatus.PerformStep();
			// Repaints at once, so progress shows even when the calling thread keeps working
			// before returning to the message loop.
			this.progressBarControlStatus.Refresh();
			}

		public void						UpdateStatusText(string zStatusText)
			{
			labelControlStatus.Text= zStatusText;
			labelControlStatus.Refresh();
			}

		protected override void Dispose(bool disposing)
		{
			// Releases the designer container only on an explicit dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
         this.labelControlStatus = new DevExpress.XtraEditors.LabelControl();
         this.progressBarControlStatus = new DevExpress.XtraEditors.ProgressBarControl();
         ((System.ComponentModel.ISupportInitialize)(this.progressBarControlStatus.Properties)).BeginInit();
         this.SuspendLayout();
         // 
         // labelControlStatus
         // 
         this.labelControlStatus.Location = new System.Drawing.Point(12, 9);
         this.labelControlStatus.Name = "labelControlStatus";
         this.labelControlStatus.Size = new System.Drawing.Size(18, 13);
         this.labelControlStatus.TabIndex = 0;
         this.labelControlStatus.Text = "- - -";
         // 
         // progressBarControlStatus
         // 
         this.progressBarControlStatus.Location = new System.Drawing.Point(12, 28);
         this.progressBarControlStatus.Name = "progressBarControlStatus";
         this.progressBarControlStatus.Size = new System.Drawing.Size(80, 10);
         this.progressBarControlStatus.TabIndex = 2;
         // 
         // xformSplash
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.ClientSize = new System.Drawing.Size(360, 220);
         this.Controls.Add(this.progressBarControlStatus);
         this.Controls.Add(this.labelControlStatus);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
         this.Name = "formSplash";
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformSplash_FormClosed);
         this.Paint += new System.Windows.Forms.PaintEventHandler(this.xformSplash_Paint);
         ((System.ComponentModel.ISupportInitialize)(this.progressBarControlStatus.Properties)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

		}
		#endregion
		}
	}
