/*
 * Shows a datamap as a grayscale image scaled to the control, drawn into an off-screen back
 * buffer. Initialize stores the datamap, sizes the buffer to the client area, then clears and
 * draws into it. Drawing maps buffer pixels to data cells by truncated scaling and writes opaque
 * gray pixels, either on the calling thread or in row strips on worker threads, as Scaling decides
 * from the buffer size. OnPaint only copies the buffer bitmap, so Clear and Draw change the screen
 * only once the control is repainted.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace QUAMERA.HMES.WinForms.Controls
{
	[ToolboxBitmap(typeof(Panel))]
	[ToolboxItem(true)]
	[ToolboxItemFilter("System.Windows.Forms")]
	[Description("A thumbnail panel viewport control that shows a grayscale bitmap of the datamap.")]
	internal class ThumbnailPanel : Panel
	{
		#region -- Members --

		private Datamap m_cDatamap;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// This buffer holds no pixels until Initialize calls Create, which is why Clear, Draw and
		/// OnPaint all check IsValid first.
		/// </summary>
		private BackBuffer m_cBackBuffer = new BackBuffer();
		
		#endregion

		#region -- Construction --

		public ThumbnailPanel()
			: base()

		{
			InitializeComponent();

			// Control Styles
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.UserPaint, true);
		}

		private void DisposeCore()
		{
			if (m_cBackBuffer != null) {
				m_cBackBuffer.Release();
			}
		}

		#endregion

		#region -- Properties --

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Datamap DatamapSource
		{
			get { return m_cDatamap; }
			set { m_cDatamap = value; }
		}

		#endregion

		#region -- Methods --

		#region Methods - Operation

		/// <summary>
		/// Order matters here: the buffer must exist before Clear and Draw can write to it, and it
		/// takes the client size at the moment of this call.
		/// </summary>
		public void Initialize(Datamap cDatamap)
		{
			// Store data sources
			m_cDatamap = cDatamap;

			// Create panel memory bitmap
			m_cBackBuffer.Create(
				this.ClientRectangle.Width, this.ClientRectangle.Height
			);

			// Clear to back color
			this.Clear();

			// Draw
			this.Draw();
		}

		public void Clear()
		{
			if (m_cBackBuffer == null) return;
			if (!m_cBackBuffer.IsValid) return;

			m_cBackBuffer.Clear((uint)(this.BackColor.ToArgb()));
		}

		/// <summary>
		/// Draw module data to panel buffer.
		/// </summary>
		public void Draw()
		{
			// Sanity checks
			if (m_cDatamap == null) { Clear(); return; }
			// A missing or invalid datamap still clears the buffer to BackColor, so old data is
			// not left in it. A missing buffer just returns because there is nothing to write to.
			if (!m_cDatamap.IsValid) { Clear(); return; }
			if (m_cBackBuffer == null) return;
			if (!m_cBackBuffer.IsValid) return;

			// Clear to back color
			Clear();

			// Draw data
			DrawDatamap();
		}

		private void DrawDatamap()
		{
			if (!Scaling.DoUseThreadMethod(
					m_cBackBuffer.Width, m_cBackBuffer.Height)) {
				DrawDatamap_S();
				return;
			}

			DrawDatamap_T();
		}

		private void DrawDatamap_S()
		{
			Int32 x, y, xIndex, yIndex;
			UInt32 iColor;

			// Data properties
			Int32 iDataWidth = m_cDatamap.Width;
			Int32 iDataLength = m_cDatamap.Length;
			float[][] iaDataArray = m_cDatamap.Array;

			// Buffer properties
			Int32 iBackBufferWidth = m_cBackBuffer.Width;
			Int32 iBackBufferHeight = m_cBackBuffer.Height;
			UInt32[] outputArray = m_cBackBuffer.Array;

			// Conversion properties
			float dConvWidth = ((float)iDataWidth / (float)iBackBufferWidth);
			float dConvLength = ((float)iDataLength / (float)iBackBufferHeight);

			for (y = 0; y < iBackBufferHeight; y++) {
				for (x = 0; x < iBackBufferWidth; x++) {

					// Array subscripts
					xIndex = (Int32)(x * dConvWidth);	if (xIndex >= iDataWidth) 	xIndex = iDataWidth - 1;
					// Float rounding can push a truncated subscript up to the data size, so both
					// subscripts are clamped to the last column or row.
					yIndex = (Int32)(y * dConvLength);	if (yIndex >= iDataLength) 	yIndex = iDataLength - 1;

					// Grayscale color (0-100 -> 0-255) 0xFFRRGGBB
					iColor = (UInt32)(iaDataArray[yIndex][xIndex] * 2.55f);
					// Scales a 0 to 100 value to 0 to 255 and copies it into red, green and blue
					// with full alpha. A value of 50 gives 127.5, truncated to 127 (0x7F), so the
					// pixel becomes 0xFF7F7F7F.
					iColor = 0xFF000000 + (iColor << 16) + (iColor << 8) + (iColor);

					// Output array update
					outputArray[y * iBackBufferWidth + x] = iColor;
				}
			}
		}

		private void DrawDatamap_T()
		{
			Int32 i;

			// Create threads
			Int32 iThreadCount = Scaling.CalculateArrayThreadStripProperties(
					m_cBackBuffer.Height);

			// Every field of every worker is assigned before any thread starts, because each
			// thread runs Execute against those fields.
			TDraw[] oaDraw = new TDraw[iThreadCount];
			for (i = 0; i < iThreadCount; i++) {
				oaDraw[i] = new TDraw();
				oaDraw[i].BackBuffer = m_cBackBuffer;
				oaDraw[i].Datamap = m_cDatamap;
				oaDraw[i].StripLineStart = Scaling.ArrayThreadStripLineStart(i);
				oaDraw[i].StripLineEnd = Scaling.ArrayThreadStripLineEnd(i);
			}

			// Start threads
			for (i = 0; i < iThreadCount; i++) {
				oaDraw[i].Thread.Start();
			}
			// Wait for all threads to end
			for (i = 0; i < iThreadCount; i++) {
				// Joining every thread blocks the caller until all workers have finished writing,
				// so code after Draw never sees a half-written buffer.
				oaDraw[i].Thread.Join();
			}
		}

		/// <summary>
		/// Holds the inputs for one horizontal strip of the buffer. Its thread is created in the
		/// constructor and runs Execute on rows from StripLineStart up to, but not including,
		/// StripLineEnd.
		/// </summary>
		private class TDraw
		{
			#region -- Members --

			private Thread m_oThread;

			private BackBuffer m_cBackBuffer;
			private Datamap m_cDatamap;
			private Int32 m_iStripLineStart;
			private Int32 m_iStripLineEnd;

			#endregion

			#region -- Construction --

			public TDraw()
			{
				m_oThread = new Thread(Execute);
			}

			#endregion

			#region -- Properties --

			public Thread Thread
			{
				get { return m_oThread; }
			}

			public BackBuffer BackBuffer
			{
				set { m_cBackBuffer = value; }
			}

			public Datamap Datamap
			{
				set { m_cDatamap = value; }
			}

			public Int32 StripLineStart
			{
				set { m_iStripLineStart = value; }
			}

			public Int32 StripLineEnd
			{
				set { m_iStripLineEnd = value; }
			}

			#endregion

			/// <summary>
			/// Uses the same mapping as DrawDatamap_S, limited to this strip's rows. Row indices
			/// stay absolute, so y * width addresses the shared buffer array directly.
			/// </summary>
			public void Execute()
			{
				Int32 x, y, xIndex, yIndex;
				UInt32 iColor;

				// Data properties
				Int32 iDataWidth = m_cDatamap.Width;
				Int32 iDataLength = m_cDatamap.Length;
				float[][] iaDataArray = m_cDatamap.Array;

				// Buffer properties
				Int32 iBackBufferWidth = m_cBackBuffer.Width;
				Int32 iBackBufferHeight = m_cBackBuffer.Height;
				UInt32[] outputArray = m_cBackBuffer.Array;

				// Conversion properties
				float dConvWidth = ((float)iDataWidth / (float)iBackBufferWidth);
				float dConvLength = ((float)iDataLength / (float)iBackBufferHeight);

				for (y = m_iStripLineStart; y < m_iStripLineEnd; y++) {
					for (x = 0; x < iBackBufferWidth; x++) {

						// Array subscripts
						xIndex = (Int32)(x * dConvWidth);	if (xIndex >= iDataWidth) 	xIndex = iDataWidth - 1;
						yIndex = (Int32)(y * dConvLength);	if (yIndex >= iDataLength) 	yIndex = iDataLength - 1;

						// Grayscale color (0-100 -> 0-255) 0xFFRRGGBB
						iColor = (UInt32)(iaDataArray[yIndex][xIndex] * 2.55f);
						iColor = 0xFF000000 + (iColor << 16) + (iColor << 8) + (iColor);

						// Output array update
						outputArray[y * iBackBufferWidth + x] = iColor;
					}
				}
			}
		}

		#endregion

		#region Methods - Drawing

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			if (m_cBackBuffer.IsValid) {
				e.Graphics.DrawImage(m_cBackBuffer.Bitmap, 0, 0);
			}
			else {
				e.Graphics.Clear(this.BackColor);
			}
		}

		/// <summary>
		/// Left empty because OnPaint either draws the buffer bitmap or clears to BackColor itself.
		/// Skipping the separate background fill avoids a flash before the bitmap appears.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The back buffer is released only on an explicit dispose.
			if (disposing) {
				DisposeCore();
			}
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}

		#endregion

		#endregion
	}
}
