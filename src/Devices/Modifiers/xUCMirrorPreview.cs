/*
 * A user control that previews how a height-style data map would look when mirrored in one of four
 * directions. It shows a small thumbnail in the centre of a cross-shaped grid, with a flipped copy
 * in the arm facing the chosen direction. Initialize must run first: it stores the data map and
 * allowed axes, builds the thumbnails, fills the status bar and writes the mirrored size. Mouse
 * moves over an allowed arm change the shared direction field, repaint the panel, update the
 * status bar and raise MirrorDirectionChanged. Clicks set the field and raise
 * MirrorDirectionClick.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Diagnostics;
using DevExpress.XtraBars;
using QUAMERA.HMES;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.DevExpressx;
using EMirrorDirection = QUAMERA.HMES.Modifier.Mirror.EMirrorDirection;

namespace QUAMERA.HMES.Devices.Modifiers
{
internal class xUCMirrorPreview : DevExpress.XtraEditors.XtraUserControl
{
	#region *** Constants ***

	/// <summary>
	/// Edge length in pixels of every thumbnail; the source map is resampled to this square size,
	/// whatever its aspect ratio.
	/// </summary>
	private const int THUMBNAIL_SIZE = 128;

	/// <summary>
	/// The grid starts this far from the panel edge, so the three columns and rows begin at 7, 135
	/// and 263 and the grid ends at 391.
	/// </summary>
	private const int THUMBNAIL_PAD = 7;
	/// <summary>
	/// The pre-added sums must stay in step with THUMBNAIL_SIZE and THUMBNAIL_PAD: 128 + 7 = 135, 2
	/// × 128 + 7 = 263 and 3 × 128 + 7 = 391.
	/// </summary>
	private const int THUMBNAIL_SIZEplusPAD = 135;
	private const int THUMBNAIL_2SIZEplusPAD = 263;
	private const int THUMBNAIL_3SIZEplusPAD = 391;

	/// <summary>
	/// Values offset by one from the cell edges, used as exclusive bounds in the hit tests and as
	/// outline corners: 6, 134, 133, 264 and 392.
	/// </summary>
	private const int THUMBNAIL_PADminus1 = 6;
	private const int THUMBNAIL_SIZEplusPADminus1 = 134;
	private const int THUMBNAIL_SIZEplusPADminus2 = 133;
	private const int THUMBNAIL_2SIZEplusPADplus1 = 264;
	private const int THUMBNAIL_3SIZEplusPADplus1 = 392;

	#endregion

	#region *** Globals ***

	/// <summary>
	/// Source map kept after Initialize so that ShowMirrorDimensions can recompute the mirrored
	/// size whenever the direction changes.
	/// </summary>
	private Datamap m_cDatamap = null;

	/// <summary>
	/// Set once in Initialize; these gate both the hit tests for the arms and which outline Paint
	/// draws.
	/// </summary>
	private bool m_nCanMirrorTopBottom = false;
	private bool m_nCanMirrorLeftRight = false;
	/// <summary>
	/// Shared by the property, the mouse handlers, ShowMirrorDimensions and Paint; the mouse
	/// handlers write the field directly, without going through the property.
	/// </summary>
	private EMirrorDirection m_eMirrorDirection;

	/// <summary>
	/// Unflipped centre image, plus a vertically flipped and a horizontally flipped copy; any of
	/// them may stay null if creation failed, and Paint skips null images.
	/// </summary>
	private Bitmap m_bmpThumbnail = null;
	private Bitmap m_bmpThumbnailTopBottom = null;
	private Bitmap m_bmpThumbnailLeftRight = null;

	#endregion

	#region *** Statusbar properties ***

	/// <summary>
	/// Keys given to each status bar item when it is added; Statusbarx.Caption uses the same key
	/// later to find the item to update.
	/// </summary>
	private const string STATUSBAR_ID_SOURCEDIMENSIONS = "ID_StatusbarSourceDimensions";
	private const string STATUSBAR_ID_SOURCEMEMORY = "ID_StatusbarSourceMemory";
	private const string STATUSBAR_ID_MIRRORDIMENSIONS = "ID_StatusbarMirrorDimensions";
	private const string STATUSBAR_ID_MIRRORMEMORY = "ID_StatusbarMirrorMemory";
	private const string STATUSBAR_ID_POPS = "ID_StatusbarPops";

	#endregion

	#region *** XtraUserControl interface ***

	/// <summary>
	/// Creates a new instance
	/// </summary>
	public xUCMirrorPreview()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Dispose core
	/// </summary>
	private void DisposeCore()
	{
		// Runs only from Dispose(true); each bitmap is checked for null because thumbnail creation
		// may have stopped early.
		if (m_bmpThumbnail != null)
			m_bmpThumbnail.Dispose();
		if (m_bmpThumbnailTopBottom != null)
			m_bmpThumbnailTopBottom.Dispose();
		if (m_bmpThumbnailLeftRight != null)
			m_bmpThumbnailLeftRight.Dispose();
	}

	#endregion

	#region *** Properties ***

	public EMirrorDirection MirrorDirection
	{
		get
		{
			return (m_eMirrorDirection);
		}
		set
		{
			// Setting the direction from outside updates the caption and repaints at once, but
			// raises neither event; only the mouse handlers raise events.
			m_eMirrorDirection = value;
			ShowMirrorDimensions();
			doublebufferPanelDirection.Refresh();
		}
	}

	#endregion

	#region *** Methods ***

	/// <summary>
	/// Initialize control
	/// </summary>
	public void Initialize(Colorset cColorset, Datamap cDatamap, bool nCanMirrorTopbottom, bool nCanMirrorLeftRight)
	{
		m_cDatamap = cDatamap;

		m_nCanMirrorTopBottom = nCanMirrorTopbottom;
		m_nCanMirrorLeftRight = nCanMirrorLeftRight;

		// Built before the status bar is filled; a failure here leaves null thumbnails and no
		// error, and the rest of Initialize still runs.
		CreateThumbnails(cColorset, cDatamap);


		BarManagerx.DefaultProperties(barManagerMain);
		Statusbarx.DefaultProperties(barStatusbarMain);

		barManagerMain.BeginUpdate();

		string nSourceMemorySize = Stringx.FormatMemorySize(cDatamap.MemoryUsage);
		// Both mirror axes double exactly one dimension, so the mirrored memory is twice the
		// source memory whatever direction is chosen.
		string nMirroredMemorySize = Stringx.FormatMemorySize(cDatamap.MemoryUsage * 2);

		Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_SOURCEDIMENSIONS, BarItemLinkAlignment.Default, false, cDatamap.FormattedDimensions, StringAlignment.Center, Properties.Resources.zUCMirrorPreview_ToolTip_SourceDimensions, 90);
		Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_SOURCEMEMORY, BarItemLinkAlignment.Default, false, nSourceMemorySize, StringAlignment.Center, Properties.Resources.zUCMirrorPreview_ToolTip_SourceMemory, 70);

		// Starts with the source dimensions; the ShowMirrorDimensions call at the end replaces
		// them, and it needs this item to exist first.
		Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_MIRRORDIMENSIONS, BarItemLinkAlignment.Default, false, cDatamap.FormattedDimensions, StringAlignment.Center, Properties.Resources.zUCMirrorPreview_ToolTip_MirroredDimensions, 90);
		Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_MIRRORMEMORY, BarItemLinkAlignment.Default, false, nMirroredMemorySize, StringAlignment.Center, Properties.Resources.zUCMirrorPreview_ToolTip_MirroredMemory, 70);

		Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_POPS, BarItemLinkAlignment.Default, false, Properties.Resources.z_Threads1, StringAlignment.Center, Properties.Resources.zUCMirrorPreview_ToolTip_Pops, 90);

		barManagerMain.EndUpdate();


		// Must run after EndUpdate so the mirrored-dimensions item is in place before its caption
		// is set.
		ShowMirrorDimensions();
	}

	/// <summary>
	/// Create thumbnails
	/// </summary>
	private void CreateThumbnails(Colorset cColorset, Datamap cDatamap)
	{
		try
		{
			// Resamples the source into a 128 × 128 map, renders it into a 32-bit ARGB bitmap with
			// the colour set, and then flips two clones. Each early exit releases the temporary
			// map first.
			Datamap nResampledDatamap = new Datamap();
			if (!nResampledDatamap.Allocate(THUMBNAIL_SIZE, THUMBNAIL_SIZE))
				return;

			Resample Resample = new();
			if (!Resample.Execute(cDatamap, nResampledDatamap, Resample.EQuality.Normal, null))
			{
				nResampledDatamap.Release();
				return;
			}

			m_bmpThumbnail = new Bitmap(THUMBNAIL_SIZE, THUMBNAIL_SIZE, PixelFormat.Format32bppArgb);
			if (m_bmpThumbnail == null)
			{
				nResampledDatamap.Release();
				return;
			}

			//If (auto-range) then make sure we use the colorset's fixed range from here forward
			if (!nResampledDatamap.ToBitmap(m_bmpThumbnail, cColorset, cColorset.IsAutoRange, false))
			{
				nResampledDatamap.Release();
				m_bmpThumbnail.Dispose();
				m_bmpThumbnail = null;
				return;
			}

			nResampledDatamap.Release();


			// Cloning before the flip keeps the centre image unchanged; FlipY mirrors vertically
			// for the Top and Bottom arms.
			m_bmpThumbnailTopBottom = (Bitmap)m_bmpThumbnail.Clone();
			m_bmpThumbnailTopBottom.RotateFlip(RotateFlipType.RotateNoneFlipY);

			// FlipX mirrors horizontally for the Left and Right arms.
			m_bmpThumbnailLeftRight = (Bitmap)m_bmpThumbnail.Clone();
			m_bmpThumbnailLeftRight.RotateFlip(RotateFlipType.RotateNoneFlipX);
		}
		catch
		{
			// Any exception discards all three bitmaps, so the panel shows only its outline.
			if (m_bmpThumbnail != null)
				m_bmpThumbnail.Dispose();
			m_bmpThumbnail = null;

			if (m_bmpThumbnailTopBottom != null)
				m_bmpThumbnailTopBottom.Dispose();
			m_bmpThumbnailTopBottom = null;

			if (m_bmpThumbnailLeftRight != null)
				m_bmpThumbnailLeftRight.Dispose();
			m_bmpThumbnailLeftRight = null;
		}
	}

	/// <summary>
	/// Show mirror dimensions
	/// </summary>
	private void ShowMirrorDimensions()
	{
		// Does nothing before Initialize or when the map has no data, because there is no size to
		// double.
		if (Datamap.IsNullOrEmpty(m_cDatamap))
			return;

		switch (m_eMirrorDirection)
		{
		case EMirrorDirection.Top:
		case EMirrorDirection.Bottom:
			{
				// A Top or Bottom mirror doubles the length only. For example, a 500 × 300 map
				// becomes 500 by 600, passed to Stringx.JoinWithMultiply for the caption.
				int m_nWidth = m_cDatamap.Width;
				int m_nLength = m_cDatamap.Length * 2;

				string nDimensions = Stringx.JoinWithMultiply(m_nWidth, m_nLength);
				Statusbarx.Caption(barManagerMain, STATUSBAR_ID_MIRRORDIMENSIONS, nDimensions);
			}
			return;

		case EMirrorDirection.Left:
		case EMirrorDirection.Right:
			{
				// A Left or Right mirror doubles the width only, so the same 500 × 300 map becomes
				// 1000 by 300.
				int m_nWidth = m_cDatamap.Width * 2;
				int m_nLength = m_cDatamap.Length;

				string nDimensions = Stringx.JoinWithMultiply(m_nWidth, m_nLength);
				Statusbarx.Caption(barManagerMain, STATUSBAR_ID_MIRRORDIMENSIONS, nDimensions);
			}
			return;
		}
	}

	#endregion

	#region *** Events ***

	/// <summary>
	/// This event will be triggered when a mirror direction is moused over
	/// </summary>
	public delegate void MirrorDirectionChangedHandler(object sender);
	/// <summary>
	/// No direction is passed; the field is already updated when this fires, so handlers can read
	/// it through MirrorDirection.
	/// </summary>
	public event MirrorDirectionChangedHandler MirrorDirectionChanged;
	protected virtual void OnMirrorDirectionChanged()
	{
		MirrorDirectionChanged?.Invoke(this);
	}

	/// <summary>
	/// This event will be triggered when a mirror direction is clicked
	/// </summary>
	public delegate void MirrorDirectionClickHandler(object sender);
	public event MirrorDirectionClickHandler MirrorDirectionClick;
	protected virtual void OnMirrorDirectionClick()
	{
		MirrorDirectionClick?.Invoke(this);
	}

	/// <summary>
	/// When direction is clicked
	/// </summary>
	private void doublebufferPanelDirection_MouseClick(object sender, MouseEventArgs e)
	{
		// Bounds are exclusive and measured in panel coordinates. North accepts x from 135 to 262
		// and y from 7 to 133. The four regions do not overlap, so at most one branch fires per
		// click.
		if ((e.X > THUMBNAIL_SIZEplusPADminus1) && (e.X < THUMBNAIL_2SIZEplusPAD) && (e.Y > THUMBNAIL_PADminus1) && (e.Y < THUMBNAIL_SIZEplusPADminus1))	//North
			if (m_nCanMirrorTopBottom)
			{
				m_eMirrorDirection = EMirrorDirection.Top;
				OnMirrorDirectionClick();
			}

		// South accepts y from 264 to 390, West accepts x from 7 to 133, and East accepts x from
		// 264 to 390; the side arms share y from 135 to 262.
		if ((e.X > THUMBNAIL_SIZEplusPADminus1) && (e.X < THUMBNAIL_2SIZEplusPAD) && (e.Y > THUMBNAIL_2SIZEplusPAD) && (e.Y < THUMBNAIL_3SIZEplusPAD))	//South
			if (m_nCanMirrorTopBottom)
			{
				m_eMirrorDirection = EMirrorDirection.Bottom;
				OnMirrorDirectionClick();
			}

		if ((e.X > THUMBNAIL_PADminus1) && (e.X < THUMBNAIL_SIZEplusPADminus1) && (e.Y > THUMBNAIL_SIZEplusPADminus1) && (e.Y < THUMBNAIL_2SIZEplusPAD))	//West
			if (m_nCanMirrorLeftRight)
			{
				m_eMirrorDirection = EMirrorDirection.Left;
				OnMirrorDirectionClick();
			}

		if ((e.X > THUMBNAIL_2SIZEplusPAD) && (e.X < THUMBNAIL_3SIZEplusPAD) && (e.Y > THUMBNAIL_SIZEplusPADminus1) && (e.Y < THUMBNAIL_2SIZEplusPAD))	//East
			if (m_nCanMirrorLeftRight)
			{
				m_eMirrorDirection = EMirrorDirection.Right;
				OnMirrorDirectionClick();
			}
	}

	/// <summary>
	/// Direction is being mouse-moved
	/// </summary>
	private void doublebufferPanelDirection_MouseMove(object sender, MouseEventArgs e)
	{
		// Fires on every move inside an allowed arm, even when the direction is unchanged. A
		// disallowed arm or the centre cell changes nothing.
		if ((e.X > THUMBNAIL_SIZEplusPADminus1) && (e.X < THUMBNAIL_2SIZEplusPAD) && (e.Y > THUMBNAIL_PADminus1) && (e.Y < THUMBNAIL_SIZEplusPADminus1))	//North
		{
			if (!m_nCanMirrorTopBottom)
				return;

			m_eMirrorDirection = EMirrorDirection.Top;
			// The field is set before the repaint, the caption update and the event, so each of
			// them sees the new direction.
			doublebufferPanelDirection.Refresh();
			ShowMirrorDimensions();
			OnMirrorDirectionChanged();
			return;
		}

		if ((e.X > THUMBNAIL_SIZEplusPADminus1) && (e.X < THUMBNAIL_2SIZEplusPAD) && (e.Y > THUMBNAIL_2SIZEplusPAD) && (e.Y < THUMBNAIL_3SIZEplusPAD))	//South
		{
			if (!m_nCanMirrorTopBottom)
				return;

			m_eMirrorDirection = EMirrorDirection.Bottom;
			doublebufferPanelDirection.Refresh();
			ShowMirrorDimensions();
			OnMirrorDirectionChanged();
			return;
		}

		if ((e.X > THUMBNAIL_PADminus1) && (e.X < THUMBNAIL_SIZEplusPADminus1) && (e.Y > THUMBNAIL_SIZEplusPADminus1) && (e.Y < THUMBNAIL_2SIZEplusPAD))	//West
		{
			if (!m_nCanMirrorLeftRight)
				return;

			m_eMirrorDirection = EMirrorDirection.Left;
			doublebufferPanelDirection.Refresh();
			ShowMirrorDimensions();
			OnMirrorDirectionChanged();
			return;
		}

		if ((e.X > THUMBNAIL_2SIZEplusPAD) && (e.X < THUMBNAIL_3SIZEplusPAD) && (e.Y > THUMBNAIL_SIZEplusPADminus1) && (e.Y < THUMBNAIL_2SIZEplusPAD))	//East
		{
			if (!m_nCanMirrorLeftRight)
				return;

			m_eMirrorDirection = EMirrorDirection.Right;
			doublebufferPanelDirection.Refresh();
			ShowMirrorDimensions();
			OnMirrorDirectionChanged();
			return;
		}
	}

	/// <summary>
	/// Draw mirror preview
	/// </summary>
	private void doublebufferPanelDirection_Paint(object sender, PaintEventArgs e)
	{
		//Draw direction lines
		if (!m_nCanMirrorTopBottom)
		{
			Point[] cPoints =
			{
				new Point(THUMBNAIL_PADminus1, THUMBNAIL_SIZEplusPADminus1),
				new Point(THUMBNAIL_3SIZEplusPAD, THUMBNAIL_SIZEplusPADminus1),
				new Point(THUMBNAIL_3SIZEplusPAD, THUMBNAIL_2SIZEplusPAD),
				new Point(THUMBNAIL_PADminus1, THUMBNAIL_2SIZEplusPAD),
				new Point(THUMBNAIL_PADminus1, THUMBNAIL_SIZEplusPADminus1)
			};

			e.Graphics.DrawLines(Pens.Black, cPoints);
		}
		else if (!m_nCanMirrorLeftRight)
		{
			Point[] cPoints =
			{
				new Point(THUMBNAIL_SIZEplusPADminus1, THUMBNAIL_PADminus1),
				new Point(THUMBNAIL_2SIZEplusPAD, THUMBNAIL_PADminus1),
				new Point(THUMBNAIL_2SIZEplusPAD, THUMBNAIL_3SIZEplusPAD),
				new Point(THUMBNAIL_SIZEplusPADminus1, THUMBNAIL_3SIZEplusPAD),
				new Point(THUMBNAIL_SIZEplusPADminus1, THUMBNAIL_PADminus1)
			};

			e.Graphics.DrawLines(Pens.Black, cPoints);
		}
		else
		{
			// The thirteen points trace the full cross clockwise from the top-left corner of the
			// North arm and back to it.
			Point[] cPoints =
			{
				new Point(THUMBNAIL_SIZEplusPADminus1, THUMBNAIL_PADminus1),
				new Point(THUMBNAIL_2SIZEplusPAD, THUMBNAIL_PADminus1),
				new Point(THUMBNAIL_2SIZEplusPAD, THUMBNAIL_SIZEplusPADminus1),
				new Point(THUMBNAIL_3SIZEplusPAD, THUMBNAIL_SIZEplusPADminus1),
				new Point(THUMBNAIL_3SIZEplusPAD, THUMBNAIL_2SIZEplusPAD),
				new Point(THUMBNAIL_2SIZEplusPAD, THUMBNAIL_2SIZEplusPAD),
				new Point(THUMBNAIL_2SIZEplusPAD, THUMBNAIL_3SIZEplusPAD),
				new Point(THUMBNAIL_SIZEplusPADminus1, THUMBNAIL_3SIZEplusPAD),
				new Point(THUMBNAIL_SIZEplusPADminus1, THUMBNAIL_2SIZEplusPAD),
				new Point(THUMBNAIL_PADminus1, THUMBNAIL_2SIZEplusPAD),
				new Point(THUMBNAIL_PADminus1, THUMBNAIL_SIZEplusPADminus1),
				new Point(THUMBNAIL_SIZEplusPADminus1, THUMBNAIL_SIZEplusPADminus1),
				new Point(THUMBNAIL_SIZEplusPADminus1, THUMBNAIL_PADminus1)
			};

			e.Graphics.DrawLines(Pens.Black, cPoints);
		}

		//Draw visually mirrored thumbnails
		if (m_bmpThumbnail != null)
			e.Graphics.DrawImage(m_bmpThumbnail, THUMBNAIL_SIZEplusPAD, THUMBNAIL_SIZEplusPAD, THUMBNAIL_SIZE, THUMBNAIL_SIZE);

		switch (m_eMirrorDirection)
		{
		case EMirrorDirection.Top:
			if (m_bmpThumbnailTopBottom != null)
			{
				e.Graphics.DrawImage(m_bmpThumbnailTopBottom, THUMBNAIL_SIZEplusPAD, THUMBNAIL_PAD, THUMBNAIL_SIZE, THUMBNAIL_SIZE);
			}
			break;

		case EMirrorDirection.Bottom:
			if (m_bmpThumbnailTopBottom != null)
			{
				e.Graphics.DrawImage(m_bmpThumbnailTopBottom, THUMBNAIL_SIZEplusPAD, THUMBNAIL_2SIZEplusPAD, THUMBNAIL_SIZE, THUMBNAIL_SIZE);
			}
			break;

		case EMirrorDirection.Left:
			if (m_bmpThumbnailLeftRight != null)
			{
				e.Graphics.DrawImage(m_bmpThumbnailLeftRight, THUMBNAIL_PAD, THUMBNAIL_SIZEplusPAD, THUMBNAIL_SIZE, THUMBNAIL_SIZE);
			}
			break;

		case EMirrorDirection.Right:
			if (m_bmpThumbnailLeftRight != null)
			{
				e.Graphics.DrawImage(m_bmpThumbnailLeftRight, THUMBNAIL_2SIZEplusPAD, THUMBNAIL_SIZEplusPAD, THUMBNAIL_SIZE, THUMBNAIL_SIZE);
			}
			break;
		}
	}

	#endregion

	#region Windows Forms Designer generated code

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Own bitmaps are freed before the designer components and the base class, and only on
		// explicit disposal.
		if (disposing)
			DisposeCore();

		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private System.ComponentModel.IContainer components;
	/// <summary>
	/// A 400 × 400 panel at (3, 3); all hit-test and drawing coordinates are relative to this
	/// panel, not to the control.
	/// </summary>
	private QUAMERA.HMES.WinForms.Controls.DoublebufferPanel doublebufferPanelDirection;
	private DevExpress.XtraBars.BarManager barManagerMain;
	private DevExpress.XtraBars.Bar barStatusbarMain;
	private DevExpress.XtraBars.BarDockControl barDockControlTop;
	private DevExpress.XtraBars.BarDockControl barDockControlBottom;
	private DevExpress.XtraBars.BarDockControl barDockControlLeft;
	private DevExpress.XtraBars.BarDockControl barDockControlRight;

	// NOTE: The following procedure is required by the Windows Forms Designer
	// It can be modified using the Windows Forms Designer.  
	// Do not modify it using the code editor.
	[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
	{
            components = new System.ComponentModel.Container();
            this.doublebufferPanelDirection = new QUAMERA.HMES.WinForms.Controls.DoublebufferPanel();
            this.barManagerMain = new DevExpress.XtraBars.BarManager(components);
            this.barStatusbarMain = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
            this.SuspendLayout();
            // 
            // doublebufferPanelDirection
            // 
            this.doublebufferPanelDirection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.doublebufferPanelDirection.Location = new System.Drawing.Point(3, 3);
            this.doublebufferPanelDirection.Name = "doublebufferPanelDirection";
            this.doublebufferPanelDirection.Size = new System.Drawing.Size(400, 400);
            this.doublebufferPanelDirection.TabIndex = 0;
            this.doublebufferPanelDirection.Paint += new System.Windows.Forms.PaintEventHandler(this.doublebufferPanelDirection_Paint);
            this.doublebufferPanelDirection.MouseClick += new System.Windows.Forms.MouseEventHandler(this.doublebufferPanelDirection_MouseClick);
            this.doublebufferPanelDirection.MouseMove += new System.Windows.Forms.MouseEventHandler(this.doublebufferPanelDirection_MouseMove);
            // 
            // barManagerMain
            // 
            this.barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barStatusbarMain});
            this.barManagerMain.DockControls.Add(this.barDockControlTop);
            this.barManagerMain.DockControls.Add(this.barDockControlBottom);
            this.barManagerMain.DockControls.Add(this.barDockControlLeft);
            this.barManagerMain.DockControls.Add(this.barDockControlRight);
            this.barManagerMain.Form = this;
            this.barManagerMain.StatusBar = this.barStatusbarMain;
            // 
            // barStatusbarMain
            // 
            this.barStatusbarMain.BarName = "Status bar";
            this.barStatusbarMain.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatusbarMain.DockCol = 0;
            this.barStatusbarMain.DockRow = 0;
            this.barStatusbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatusbarMain.OptionsBar.AllowQuickCustomization = false;
            this.barStatusbarMain.OptionsBar.DrawDragBorder = false;
            this.barStatusbarMain.OptionsBar.UseWholeRow = true;
            this.barStatusbarMain.Text = "Status bar";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerMain;
            this.barDockControlTop.Size = new System.Drawing.Size(406, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 411);
            this.barDockControlBottom.Manager = this.barManagerMain;
            this.barDockControlBottom.Size = new System.Drawing.Size(406, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerMain;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 411);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(406, 0);
            this.barDockControlRight.Manager = this.barManagerMain;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 411);
            // 
            // xUCMirrorPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.doublebufferPanelDirection);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xUCMirrorPreview";
            this.Size = new System.Drawing.Size(406, 434);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

	}

	#endregion
}

}
