/*
 * Shows a two-dimensional datamap as a zoomable, pannable bitmap inside a panel and lets the user
 * drag the edges of a crop rectangle over it. Initialize has to supply a non-empty source datamap
 * first, because most members read it without a null check. Initialize clones the source into a
 * working copy, sets every mode and creates a back buffer. Draw then samples the original or the
 * modified datamap into that buffer, and OnPaint copies the buffer to the screen.
 * CalculateZoomPercent stores the zoom factor, the centering pads and the pan limits, and drawing,
 * hit tests and mouse mapping all read them. Key, wheel and mouse handlers change this state,
 * recompute, redraw, and raise the matching change events.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using QUAMERA.HMES;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.Settings.Colors;
using QUAMERA.HMES.Material;

namespace QUAMERA.HMES.WinForms.Preview
{
	/// <summary>
	/// A panel that paints its own back buffer instead of child controls. Its crop, zoom, pan and
	/// mouse readouts are all in datamap cells (column, row) or viewport pixels, and they are
	/// converted between the two with the zoom factor and the centering pads.
	/// </summary>
	[Description("A preview panel viewport control that shows a grayscale or color bitmap of the datamap.")]
	[ToolboxBitmap(typeof(Panel))]
	[ToolboxItem(true)]
	[ToolboxItemFilter("System.Windows.Forms")]
	internal class PreviewDatamapPanel : Panel
	{
		/// <summary>
		/// Minimum, maximum, default and member count for each mode enum. Initialize clamps the
		/// panel mode to the same Crop through OriginalAndModified range that these constants name.
		/// </summary>
		public	const	EPanelMode		PANELMODE_MINIMUM				= EPanelMode.Crop;
		public	const	EPanelMode		PANELMODE_MAXIMUM				= EPanelMode.OriginalAndModified;
		public	const	EPanelMode		PANELMODE_DEFAULT				= EPanelMode.OriginalAndModified;
		public	const	Int32			PANELMODE_COUNT					= 3;
		public	const	EPointerMode	POINTERMODE_MINIMUM				= EPointerMode.PointerDefault;
		public	const	EPointerMode	POINTERMODE_MAXIMUM				= EPointerMode.PointerPan;
		public	const	EPointerMode	POINTERMODE_DEFAULT				= EPointerMode.PointerDefault;
		public	const	Int32			POINTERMODE_COUNT				= 2;
		public	const	ERenderMode		RENDERMODE_MINIMUM				= ERenderMode.Grayscale;
		public	const	ERenderMode		RENDERMODE_MAXIMUM				= ERenderMode.Color;
		public	const	ERenderMode		RENDERMODE_DEFAULT				= ERenderMode.Grayscale;
		public	const	Int32			RENDERMODE_COUNT				= 2;
		public	const	EViewMode		VIEWMODE_MINIMUM				= EViewMode.Modified;
		public	const	EViewMode		VIEWMODE_MAXIMUM				= EViewMode.Original;
		public	const	EViewMode		VIEWMODE_DEFAULT				= EViewMode.Modified;
		public	const	Int32			VIEWMode_COUNT					= 2;
		public	const	EZoomMode		ZOOMMODE_MINIMUM				= EZoomMode.ZoomToFit;
		public	const	EZoomMode		ZOOMMODE_MAXIMUM				= EZoomMode.ZoomPercent;
		public	const	EZoomMode		ZOOMMODE_DEFAULT				= EZoomMode.ZoomToFit;
		public	const	Int32			ZOOMMODE_COUNT					= 2;
		/// <summary>
		/// Zoom percent limits and steps. Below 100 the percent moves by 10, and at or above 100 it
		/// moves by 100. Stepping up from 10 therefore gives 10, 20, ..., 90, 100, 200, ..., 1000,
		/// and stepping down from 200 gives 100, 90, 80.
		/// </summary>
		private	const	Int32			ZOOM_MINIMUM					= 10;
		private	const	Int32 			ZOOM_MAXIMUM					= 1000;
		private const	Int32 			ZOOM_INCREMENT_LOWER			= 10;
		private const	Int32 			ZOOM_INCREMENT_UPPER			= 100;

		#region Public Enums

		/// <summary>
		/// Only Crop is tested anywhere in this class: it enables crop line drawing, hit testing
		/// and dragging. The other two values behave alike here.
		/// </summary>
		public enum EPanelMode : int
		{
			Crop						= 0,
			ModifiedOnly				= 1,
			OriginalAndModified			= 2,
		}

		/// <summary>
		/// PointerPan shows a hand cursor and lets a left-button drag move the pan offsets when the
		/// image is larger than the viewport. PointerDefault shows a cross cursor.
		/// </summary>
		public enum EPointerMode : int
		{
			PointerDefault				= 0,
			PointerPan					= 1,
		}

		/// <summary>
		/// Chooses the Colorset palette: Grayscale maps to Colorset.EName.Grayscale and Color maps
		/// to Colorset.EName.Earth.
		/// </summary>
		public enum ERenderMode : int
		{
			Grayscale					= 0,
			Color						= 1,
		}

		/// <summary>
		/// Modified draws m_cDatamapModified, and Original draws the source datamap passed to
		/// Initialize.
		/// </summary>
		public enum EViewMode : int
		{
			Modified					= 0,
			Original					= 1,
		}

		/// <summary>
		/// ZoomToFit scales the whole datamap to the largest size that fits the viewport without
		/// changing its aspect ratio. ZoomPercent uses m_iZoomPercent instead.
		/// </summary>
		public enum EZoomMode : int
		{
			ZoomToFit					= 0,
			ZoomPercent					= 1,
		}

		#endregion

		#region Public Delegates and Events

		/// <summary>
		/// Every handler receives only the sender, so subscribers read the new state back through
		/// the panel's public properties.
		/// </summary>
		public	delegate void CropLineChangedHandler												(object sender);
		public	delegate void NormalizeModeStateChangedHandler										(object sender);
		public	delegate void PointerModeStateChangedHandler										(object sender);
		public	delegate void RenderModeStateChangedHandler											(object sender);
		public	delegate void ViewModeStateChangedHandler											(object sender);
		public	delegate void ZoomModeStateChangedHandler											(object sender);
		public	delegate void ZoomPercentChangedHandler												(object sender);

		/// <summary>
		/// Raised from the matching On* trigger methods. Initialize raises the zoom percent,
		/// pointer, render, view, zoom mode and normalize events once each.
		/// </summary>
		public	event CropLineChangedHandler														CropLineChanged;
		public	event NormalizeModeStateChangedHandler												NormalizeModeStateChanged;
		public	event PointerModeStateChangedHandler												PointerModeStateChanged;
		public	event RenderModeStateChangedHandler													RenderModeStateChanged;
		public	event ViewModeStateChangedHandler													ViewModeStateChanged;
		public	event ZoomModeStateChangedHandler													ZoomModeStateChanged;
		public	event ZoomPercentChangedHandler														ZoomPercentChanged;

		#endregion

		#region Private Fields

		/// <summary>
		/// Set in OnMouseDown and cleared in OnMouseUp. While panning, the stored down coordinates
		/// are moved to the latest pointer position after each step, so each mouse move pans by its
		/// own small delta.
		/// </summary>
		private	Boolean							m_nIsMouseLeftDown;
		private	Int32							m_iMouseDownXCoordinate;
		private	Int32							m_iMouseDownYCoordinate;
		/// <summary>
		/// Crop edge drag flags. OnMouseDown sets at most one of them, for the first crop line hit,
		/// and OnMouseMove then moves only that edge. OnMouseUp clears all four.
		/// </summary>
		private	Boolean							m_nDoMouseCropRectangleChangeTop;
		private	Boolean							m_nDoMouseCropRectangleChangeLeft;
		private	Boolean							m_nDoMouseCropRectangleChangeRight;
		private	Boolean							m_nDoMouseCropRectangleChangeBottom;
		/// <summary>
		/// Fit percent computed in ZoomToFit mode. GetNearestZoomPercent rounds it to a step value
		/// when the user leaves ZoomToFit.
		/// </summary>
		private	Single							m_fZoomToFit;
		/// <summary>
		/// The zoom factor is datamap cells per viewport pixel (100 / percent) and its inverse is
		/// viewport pixels per cell. At 200 percent the factor is 0.5 and the inverse is 2, so one
		/// cell covers 2 by 2 pixels.
		/// </summary>
		private	Single							m_fZoomFactor;
		private	Single							m_fZoomFactorInverse;
		/// <summary>
		/// Datamap size times the zoom factor. Only its change between two CalculateZoomPercent
		/// calls is used, to shift the pan offsets.
		/// </summary>
		private	Int32							m_iZoomSourceWidth;
		private	Int32							m_iZoomSourceHeight;
		/// <summary>
		/// Left and top margins that center an image smaller than the viewport. They are 0 on any
		/// axis where the scaled image fills or overflows the viewport.
		/// </summary>
		private	Int32							m_iPadZoomCenterX;
		private	Int32							m_iPadZoomCenterY;
		/// <summary>
		/// Number of viewport pixels actually drawn on each axis: the scaled image size, capped at
		/// the viewport size.
		/// </summary>
		private	Int32							m_iZoomDrawWidth;
		private	Int32							m_iZoomDrawHeight;
		/// <summary>
		/// Panning is possible on an axis only when the scaled image exceeds the viewport there.
		/// The offsets are in viewport pixels and are kept between 0 and the matching maximum.
		/// </summary>
		private	Boolean							m_nCanPanLeftRight;
		private	Boolean							m_nCanPanUpDown;
		private	Int32							m_iPanLeftOffset;
		private	Int32							m_iPanTopOffset;
		private	Int32							m_iPanLeftRightMaximum;
		private	Int32							m_iPanUpDownMaximum;
		/// <summary>
		/// Created in InitializeComponent and disposed in Dispose when disposing is true.
		/// </summary>
		private	IContainer						components;
		/// <summary>
		/// Holds the ARGB pixel array that Draw writes and OnPaint copies to the screen.
		/// DisposeCore releases it.
		/// </summary>
		private	BackBuffer						m_cBackBuffer									= new BackBuffer();
		/// <summary>
		/// Maps datamap values to ARGB pixels. It is rebuilt by ChangeRenderMode, and Initialize
		/// gives it the source Low/High range for normalized rendering.
		/// </summary>
		private	Colorset						m_cColorset										= new Colorset();
		/// <summary>
		/// The help popup and a shadow label placed two pixels down and right behind it. Both stay
		/// hidden until F1 toggles them.
		/// </summary>
		private	Label							m_labelHelpPopup								= new Label();
		private	Label							m_labelHelpPopupShadow							= new Label();

		#endregion

		#region Public Properties

		/// <summary>
		/// Stays null until Initialize receives a non-empty datamap. The panel keeps this reference
		/// as given, and DisposeCore does not release it.
		/// </summary>
		private	Datamap							m_cDatamapSource;

		///<summary>Returns the initialized and original source datamap.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Datamap DatamapSource
		{
			get
			{
				return m_cDatamapSource;
			}
		}

		/// <summary>
		/// Owned by the panel: Initialize fills it with Clone of the source, and DisposeCore
		/// releases it.
		/// </summary>
		private	Datamap							m_cDatamapModified								= new Datamap();

		///<summary>Returns the unmodified, initialized copy of the source datamap, which can be modified through master postprocessor library functions.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Datamap DatamapModified
		{
			get
			{
				return m_cDatamapModified;
			}
		}

		/// <summary>
		/// Has no public setter. Only Initialize assigns it, after clamping.
		/// </summary>
		private	EPanelMode						m_ePanelMode;

		private	EPointerMode					m_ePointerMode;

		///<summary>Gets or sets a value indicating whether the datamap, having been initialized, can be panned up, down, left and right when zoomed in.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public EPointerMode PointerMode
		{
			get
			{
				return m_ePointerMode;
			}
			set
			{
				// Changes the cursor only. It neither redraws nor raises PointerModeStateChanged,
				// which the P key handler raises itself.
				m_ePointerMode = value;
				ChangePointerMode();
			}
		}

		private	ERenderMode						m_eRenderMode;

		///<summary>Gets or sets the display color rendering used by the preview panel viewport.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public ERenderMode RenderMode
		{
			get
			{
				return m_eRenderMode;
			}
			set
			{
				// Rebuilds the palette, but the viewport keeps showing the old colors until the
				// next Draw and repaint, and RenderModeStateChanged is not raised here.
				m_eRenderMode = value;
				ChangeRenderMode();
			}
		}

		private	EViewMode						m_eViewMode;

		///<summary>Gets or sets a value indicating whether the default datamap or unmodified datamap is the view mode to display in the preview panel viewport.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public EViewMode ViewMode
		{
			get
			{
				return m_eViewMode;
			}
			set
			{
				// Redraws the buffer for the chosen datamap, repaints synchronously with Refresh,
				// and then raises ViewModeStateChanged.
				m_eViewMode = value;
				Draw();
				Refresh();
				OnViewModeStateChanged();
			}
		}

		private	EZoomMode						m_eZoomMode;

		///<summary>Gets or sets the zoom mode (fit to viewport? or use zoom percent).</summary>
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public EZoomMode ZoomMode
		{
			get
			{
				return m_eZoomMode;
			}
			set
			{
				// Only recomputes the zoom geometry. It does not draw, repaint or raise
				// ZoomModeStateChanged.
				m_eZoomMode = value;
				CalculateZoomPercent();
			}
		}

		private	Int32							m_iZoomPercent;

		///<summary>Gets or sets the zoom level percent value of the preview panel viewport.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Int32 ZoomPercent
		{
			get
			{
				return m_iZoomPercent;
			}
			set
			{
				// The value is stored without clamping to ZOOM_MINIMUM..ZOOM_MAXIMUM, and
				// CalculateZoomPercent replaces 0 with 100. The buffer is redrawn only in
				// ZoomPercent mode, while ZoomPercentChanged is raised in either mode.
				m_iZoomPercent = value;
				CalculateZoomPercent();
				if(m_eZoomMode == EZoomMode.ZoomPercent)
				{
					Draw();
				}
				OnZoomPercentChanged();
			}
		}

		private	Boolean							m_nIsNormalize;

		///<summary>Returns whether the current values displayed in the viewport are normalized to the minimum/maximum range of their source datamap.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Boolean IsNormalize
		{
			get
			{
				return m_nIsNormalize;
			}
			set
			{
				// Rebuilds the colorset with the new normalize flag, but does not redraw or raise
				// NormalizeModeStateChanged.
				m_nIsNormalize = value;
				ChangeRenderMode();
			}
		}

		/// <summary>
		/// Datamap column under the pointer, set by OnMouseMove. It is -1 when the pointer is
		/// outside the control or outside the datamap.
		/// </summary>
		private	Int32							m_iMouseXCoordinate;

		///<summary>Returns the mouse position coordinate value of the preview panel viewport's x coordinate.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Int32 MouseXCoordinate
		{
			get
			{
				return m_iMouseXCoordinate;
			}
		}

		private	Int32							m_iMouseYCoordinate;

		///<summary>Returns the mouse position coordinate value of the preview panel viewport's y coordinate.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Int32 MouseYCoordinate
		{
			get
			{
				return m_iMouseYCoordinate;
			}
		}

		/// <summary>
		/// Source and modified values at the cell under the pointer, or 0 when there is no such
		/// cell. SetMousePropertiesToDefaults resets only the source value.
		/// </summary>
		private	Single							m_fMouseXYDatamapValue;
		
		///<summary>Returns the datamap value at the current mouse position over the preview panel viewport.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Single MouseXYDatamapValue
		{
			get
			{
				return m_fMouseXYDatamapValue;
			}
		}

		private	Single							m_fMouseXYModifiedValue;

		///<summary>Returns the modified datamap value at the current mouse position over the preview panel viewport.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Single MouseXYModifiedValue
		{
			get
			{
				return m_fMouseXYModifiedValue;
			}
		}

		/// <summary>
		/// Crop edges as inclusive datamap cell indices. They start at 0, so no crop lines are
		/// drawn until SetCropCoordinates or a drag makes the edges differ.
		/// </summary>
		private	Int32							m_iCropTop;

		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Int32 CropTop
		{
			get
			{
				return m_iCropTop;
			}
		}

		private	Int32							m_iCropLeft;

		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Int32 CropLeft
		{
			get
			{
				return m_iCropLeft;
			}
		}

		private	Int32							m_iCropRight;

		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Int32 CropRight
		{
			get
			{
				return m_iCropRight;
			}
		}

		private	Int32							m_iCropBottom;

		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public Int32 CropBottom
		{
			get
			{
				return m_iCropBottom;
			}
		}

		#endregion

		/// <summary>
		/// User painting with optimized double buffering and all painting in WM_PAINT leaves
		/// OnPaint as the only drawing path. Selectable plus TabStop let the panel take focus, so
		/// it receives the keyboard shortcuts.
		/// </summary>
		public PreviewDatamapPanel()
			: base()
		{
			InitializeComponent();
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.Selectable, true);
			SetStyle(ControlStyles.UserPaint, true);
			TabStop									= true;
		}
		/// <summary>
		/// Releases the back buffer and the modified datamap and disposes both help labels. Dispose
		/// calls this only when disposing is true.
		/// </summary>
		private void DisposeCore()
		{
			if(m_cBackBuffer != null)			{ m_cBackBuffer.Release(); }
			if(m_cDatamapModified != null)		{ m_cDatamapModified.Release(); }
			if(m_labelHelpPopup != null)		{ m_labelHelpPopup.Dispose(); }
			if(m_labelHelpPopupShadow != null)	{ m_labelHelpPopupShadow.Dispose(); }
		}

		/// <summary>
		/// Initialize the preview datamap panel viewport.
		/// This must perform a deep copy of the provided datamap's underlying min/max range data array,
		/// rather than keeping a reference to it, or, weirdo things will happen.  This resolves that.
		/// </summary>
		public void Initialize(EPanelMode ePanelMode, Datamap cDatamapSource)
		{
			// Out-of-range panel modes are clamped to Crop or OriginalAndModified, and the result
			// is stored even when the datamap below is rejected.
			if(ePanelMode < 0)															{ ePanelMode = EPanelMode.Crop; }
			if(ePanelMode > EPanelMode.OriginalAndModified)								{ ePanelMode = EPanelMode.OriginalAndModified; }
			m_ePanelMode															= ePanelMode;

			// With a null or empty source the method returns here, and every other piece of state
			// keeps its previous value.
			if(Datamap.IsNullOrEmpty(cDatamapSource))									{ return; }
			m_cDatamapSource														= cDatamapSource;
			// Clone gives the modified datamap its own data, so edits to it do not reach the
			// source.
			m_cDatamapModified.Clone(m_cDatamapSource);

			// Resets the stored percent to 100. This is the percent used when Z first switches out
			// of ZoomToFit.
			m_iZoomPercent															= ZOOM_INCREMENT_UPPER;
			OnZoomPercentChanged();

			m_ePointerMode															= EPointerMode.PointerDefault;
			m_eRenderMode															= ERenderMode.Grayscale;
			m_eViewMode																= EViewMode.Modified;
			// The mode fields are assigned directly, so none of the property setters' side effects
			// run. Each state event is raised explicitly below instead.
			m_eZoomMode																= EZoomMode.ZoomToFit;						// This should always be default.
			OnPointerModeStateChanged();
			OnRenderModeStateChanged();
			OnViewModeStateChanged();
			OnZoomModeStateChanged();

			m_nIsNormalize															= false;
			OnNormalizeModeStateChanged();

			// Mouse readouts go back to -1 and 0 until the next mouse move.
			SetMousePropertiesToDefaults();
			// Must follow the mode assignments and the source assignment, because it reads
			// m_eZoomMode and the source size to set zoom, pads and pan limits.
			CalculateZoomPercent();

			ChangePointerMode();
			ChangeRenderMode();

			// Normalized rendering of both the original and the modified datamap scales by the
			// source's Low/High range.
			m_cColorset.SetAutoRangeScaler(m_cDatamapSource.Low, m_cDatamapSource.High);
			// The back buffer matches the client size at initialize time. Draw recreates it when
			// the control size changes.
			m_cBackBuffer.Create(ClientRectangle.Width, ClientRectangle.Height);

			// Only clears the buffer to BackColor. Nothing of the datamap appears until Draw is
			// called.
			Clear();
			HelpPopupInitialize();
		}

		/// <summary>Clears the viewport using the preview datamap panel's BackColor.</summary>
		public void Clear()
		{
			// ToArgb returns a signed ARGB integer, and the cast keeps its bit pattern as the
			// UInt32 pixel format of the buffer.
			m_cBackBuffer.Clear((UInt32)BackColor.ToArgb());
		}

		/// <summary>
		/// When enough unloaded events have occurred such that the modified datamap has become corrupted or otherwise overridden,
		/// this function will restore the datamap modified values to the original datamap source values.
		/// </summary>
		public Boolean CopyDatamapSourceToModified()
		{
			// Returns false without copying when either datamap is null or empty. Otherwise it
			// returns Copy's result, and the viewport is not redrawn.
			if(Datamap.IsNullOrEmpty(m_cDatamapSource))	{ return false; }
			if(Datamap.IsNullOrEmpty(m_cDatamapModified))	{ return false; }
			return m_cDatamapModified.Copy(m_cDatamapSource);
		}

		/// <summary>
		/// Clamps rows to 0..Length-1 and columns to 0..Width-1, then swaps so top &lt;= bottom and
		/// left &lt;= right. For example, (50, 10, 5, -3) on a 100-wide, 80-long map gives top 0,
		/// left 5, right 10, bottom 50. No redraw and no CropLineChanged follow.
		/// </summary>
		public void SetCropCoordinates(Int32 iTop, Int32 iLeft, Int32 iRight, Int32 iBottom)
		{
			Int32 iWidth = m_cDatamapSource.Width;
			Int32 iLength = m_cDatamapSource.Length;
			if(iTop < 0)				{ iTop = 0; }
			if(iTop >= iLength)			{ iTop = iLength - 1; }
			if(iLeft < 0)				{ iLeft = 0; }
			if(iLeft >= iWidth)			{ iLeft = iWidth - 1; }
			if(iRight < 0)				{ iRight = 0; }
			if(iRight >= iWidth)		{ iRight = iWidth - 1; }
			if(iBottom < 0)				{ iBottom = 0; }
			if(iBottom >= iLength)		{ iBottom = iLength - 1; }

			if (iTop > iBottom)
			{
				Int32 iSwap							= iTop;
				iTop								= iBottom;
				iBottom								= iSwap;
			}
			if (iLeft > iRight)
			{
				Int32 iSwap							= iLeft;
				iLeft								= iRight;
				iRight								= iSwap;
			}
			m_iCropTop								= iTop;
			m_iCropLeft								= iLeft;
			m_iCropRight							= iRight;
			m_iCropBottom							= iBottom;
		}

		/// <summary>
		/// Only fills the back buffer. Callers follow it with Refresh or Invalidate to put the
		/// result on screen.
		/// </summary>
		public void Draw()
		{
			// Without a source datamap there is nothing to sample, and the buffer keeps its
			// contents.
			if(Datamap.IsNullOrEmpty(m_cDatamapSource))	{ return; }
			if(m_cBackBuffer == null)						{ return; }

			// A resized control gets a back buffer and zoom values that match its new client size.
			if(m_cBackBuffer.Width != ClientRectangle.Width || m_cBackBuffer.Height != ClientRectangle.Height)
			{
				m_cBackBuffer.Release();
				m_cBackBuffer.Create(ClientRectangle.Width, ClientRectangle.Height);
				// The new client size changes the fit percent, the pads and the pan limits, so the
				// geometry is recomputed before drawing.
				CalculateZoomPercent();
			}
			// If no valid buffer exists, nothing is drawn and OnPaint clears the control with
			// BackColor instead.
			if(!m_cBackBuffer.IsValid)						{ return; }

			// Clearing first makes the padding around a centered, smaller image show BackColor
			// rather than leftover pixels.
			Clear();

			switch(m_eViewMode)
			{
				case EViewMode.Modified:	{ DrawZoomModified();	break; }
				case EViewMode.Original:	{ DrawZoomOriginal();	break; }
			}

			// Crop lines go last so they sit on top of the datamap pixels.
			DrawCropLines();
		}

		public void PanCenter()
		{
			// In ZoomToFit the image never exceeds the viewport, so there is no pan to change and
			// no redraw.
			if(m_eZoomMode == EZoomMode.ZoomToFit)	{ return; }

			// Only axes that can pan are moved, to half their range. With a maximum of 400, the
			// offset becomes 200.
			if(m_nCanPanLeftRight)	{ m_iPanLeftOffset = m_iPanLeftRightMaximum / 2; }
			if(m_nCanPanUpDown)		{ m_iPanTopOffset = m_iPanUpDownMaximum / 2; }

			Draw();
		}

		public void PanOrigin()
		{
			// Only in ZoomPercent mode: both offsets go to 0, showing the top-left corner of the
			// scaled image.
			if(m_eZoomMode == EZoomMode.ZoomToFit)	{ return; }

			m_iPanLeftOffset = 0;
			m_iPanTopOffset = 0;

			Draw();
		}

		public void ZoomIn()
		{
			// Stops only when the percent equals ZOOM_MAXIMUM exactly. Unlike the key and wheel
			// handlers, this does not leave ZoomToFit and does not invalidate the control.
			if(m_iZoomPercent == ZOOM_MAXIMUM)	{ return; }

			if(m_iZoomPercent >= ZOOM_INCREMENT_UPPER)	{ m_iZoomPercent += ZOOM_INCREMENT_UPPER; }
			else										{ m_iZoomPercent += ZOOM_INCREMENT_LOWER; }
			CalculateZoomPercent();
			if(m_eZoomMode == EZoomMode.ZoomPercent)	{ Draw(); }
			OnZoomPercentChanged();
		}

		public void ZoomOut()
		{
			// Mirror of ZoomIn. At or below 100 it steps by 10, otherwise by 100, so 200 goes to
			// 100 and then 90.
			if(m_iZoomPercent == ZOOM_MINIMUM)	{ return; }

			if(m_iZoomPercent <= ZOOM_INCREMENT_UPPER)	{ m_iZoomPercent -= ZOOM_INCREMENT_LOWER; }
			else										{ m_iZoomPercent -= ZOOM_INCREMENT_UPPER; }
			CalculateZoomPercent();
			if(m_eZoomMode == EZoomMode.ZoomPercent)	{ Draw(); }
			OnZoomPercentChanged();
		}

		///<summary>Saves the viewport screenshot to a user prompted filename location as a bitmap image file.</summary>
		public void SaveScreenshot()
		{
			// Saves the current back buffer contents, including crop lines, using the resource
			// title and default file name for the save dialog.
			m_cBackBuffer.SaveBitmapToImageFile(Resources.zScreenshot_FileSaveDialog_Title, Resources.zScreenshot_FileSaveDialog_FileName);
		}
		
		/// <summary>
		/// In ZoomToFit mode the fit percent is the smaller of the two axis ratios. With an 800x600
		/// viewport and a 400 by 200 datamap, the horizontal ratio is 200 and the vertical 300, so
		/// fit is 200, the factor 0.5 and the inverse 2. The scaled image is then 800x400: draw
		/// width 800 with pad X 0, draw height 400 with pad Y (600-400)/2 = 100, and no panning on
		/// either axis.
		/// </summary>
		private void CalculateZoomPercent()
		{
			Int32 iDatamapWidth						= m_cDatamapSource.Width;
			Int32 iDatamapLength					= m_cDatamapSource.Length;
			Int32 iViewportWidth					= ClientSize.Width;
			Int32 iViewportHeight					= ClientSize.Height;
			
			if(m_eZoomMode == EZoomMode.ZoomToFit)
			{
				Single fZoomHorizontal					= 100.0f * ((Single)iViewportWidth / (Single)iDatamapWidth);
				Single fZoomVertical					= 100.0f * ((Single)iViewportHeight / (Single)iDatamapLength);
				if(fZoomHorizontal <= fZoomVertical)	{ m_fZoomToFit		= fZoomHorizontal; }
				else									{ m_fZoomToFit		= fZoomVertical; }

				m_fZoomFactor					= 100.0f / m_fZoomToFit;
				m_fZoomFactorInverse			= m_fZoomToFit / 100.0f;
			}
			else // ZoomPercent
			{
				// A zero percent would divide by zero in the next line, so it becomes 100.
				if(m_iZoomPercent == 0)	{ m_iZoomPercent = ZOOM_INCREMENT_UPPER; }

				m_fZoomFactor					= 100.0f / (Single)m_iZoomPercent;
				m_fZoomFactorInverse			= (Single)m_iZoomPercent / 100.0f;
			}

			// The previous scaled source size is kept so the pan offsets can be shifted by half of
			// its change below.
			Int32 iOldZoomSourceWidth				= m_iZoomSourceWidth;
			Int32 iOldZoomSourceHeight				= m_iZoomSourceHeight;

			m_iZoomSourceWidth						= (Int32)(m_cDatamapSource.Width	* m_fZoomFactor);
			m_iZoomSourceHeight						= (Int32)(m_cDatamapSource.Length	* m_fZoomFactor);

			Int32 iDiffWidth						= m_iZoomSourceWidth - iOldZoomSourceWidth;
			Int32 iDiffHeight						= m_iZoomSourceHeight - iOldZoomSourceHeight;

			// Size of the whole scaled image in viewport pixels. The draw size, the pads and the
			// pan limits all derive from it.
			Int32 iZoomDestWidth					= (Int32)(iDatamapWidth		* m_fZoomFactorInverse);
			Int32 iZoomDestHeight					= (Int32)(iDatamapLength	* m_fZoomFactorInverse);
		
			if(iZoomDestWidth < iViewportWidth)
			{
				m_iZoomDrawWidth					= iZoomDestWidth;
				m_iPadZoomCenterX					= (iViewportWidth - iZoomDestWidth) / 2;
			}
			else
			{
				m_iZoomDrawWidth					= iViewportWidth;
				m_iPadZoomCenterX					= 0;
			}

			if(iZoomDestHeight < iViewportHeight)
			{
				m_iZoomDrawHeight					= iZoomDestHeight;
				m_iPadZoomCenterY					= (iViewportHeight - iZoomDestHeight) / 2;
			}
			else
			{
				m_iZoomDrawHeight					= iViewportHeight;
				m_iPadZoomCenterY					= 0;
			}


			// Panning is enabled only on an axis where the image overflows the viewport. The
			// maximum offset is the overflow, for example 4000 - 800 = 3200.
			if(iZoomDestWidth > iViewportWidth)
			{
				m_nCanPanLeftRight					= true;
				m_iPanLeftRightMaximum				= iZoomDestWidth - iViewportWidth;
			}
			else
			{
				m_nCanPanLeftRight					= false;
				m_iPanLeftRightMaximum				= 0;
			}

			if(iZoomDestHeight > iViewportHeight)
			{
				m_nCanPanUpDown						= true;
				m_iPanUpDownMaximum					= iZoomDestHeight - iViewportHeight;
			}
			else
			{
				m_nCanPanUpDown						= false;
				m_iPanUpDownMaximum					= 0;
			}

			// Shifts each offset by half the change in scaled source size, then clamps it into the
			// new range. With a 2000-wide map zoomed from 100 to 200 percent, the source width
			// goes from 2000 to 1000, and the offset grows by 500.
			m_iPanLeftOffset						-= (iDiffWidth / 2);
			m_iPanTopOffset							-= (iDiffHeight / 2);
			if(m_iPanLeftOffset < 0)				{ m_iPanLeftOffset = 0; }
			if(m_iPanLeftOffset > m_iPanLeftRightMaximum)	{ m_iPanLeftOffset = m_iPanLeftRightMaximum; }
			if(m_iPanTopOffset < 0)					{ m_iPanTopOffset = 0; }
			if(m_iPanTopOffset > m_iPanUpDownMaximum)		{ m_iPanTopOffset = m_iPanUpDownMaximum; }
		}

		/// <summary>
		/// Any value other than PointerPan, including an undefined one, gets the cross cursor.
		/// </summary>
		private void ChangePointerMode()
		{
			switch(m_ePointerMode)
			{
				case EPointerMode.PointerDefault:
				default:							{ Cursor = Cursors.Cross;	break; }
				case EPointerMode.PointerPan:		{ Cursor = Cursors.Hand;	break; }
			}
		}

		/// <summary>
		/// Any value other than Color, including an undefined one, gets the grayscale palette. The
		/// current normalize flag is passed in both cases.
		/// </summary>
		private void ChangeRenderMode()
		{
			switch(m_eRenderMode)
			{
				case ERenderMode.Grayscale:
				default:					{ m_cColorset.Create(Colorset.EName.Grayscale, m_nIsNormalize);	break; }
				case ERenderMode.Color:		{ m_cColorset.Create(Colorset.EName.Earth, m_nIsNormalize);		break; }
			}
		}

		/// <summary>
		/// Turns the fit percent into a value on the zoom step grid when the user leaves ZoomToFit.
		/// Going smaller, 237.5 rounds down to 230 and then to 200. Going larger, it rounds up to
		/// 240 and then to 300, while 43.2 gives 40 or 50. The result is not clamped to
		/// ZOOM_MINIMUM..ZOOM_MAXIMUM.
		/// </summary>
		private void GetNearestZoomPercent(Boolean nGoingLarger)
		{
			Int32 iZoomPercent;
			if(!nGoingLarger)
			{
				iZoomPercent = (Int32)(Math.Floor(m_fZoomToFit / 10.0d) * 10.0d);
				if(iZoomPercent > ZOOM_INCREMENT_UPPER)
				{
					iZoomPercent = (Int32)(Math.Floor((Double)iZoomPercent / 100.0d) * 100.0d);
				}
			}
			else
			{
				iZoomPercent = (Int32)(Math.Ceiling(m_fZoomToFit / 10.0d) * 10.0d);
				if(iZoomPercent >= ZOOM_INCREMENT_UPPER)
				{
					iZoomPercent = (Int32)(Math.Ceiling((Double)iZoomPercent / 100.0d) * 100.0d);
				}
			}
			m_iZoomPercent = iZoomPercent;
		}

		/// <summary>
		/// Parenting both labels to the panel makes them overlay the painted bitmap. The shadow
		/// takes the viewport background color darkened by 10.
		/// </summary>
		private void HelpPopupInitialize()
		{
			m_labelHelpPopupShadow.AutoSize			= false;
			m_labelHelpPopupShadow.BackColor		= Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.Background).Darken(10);	
			m_labelHelpPopupShadow.BorderStyle		= BorderStyle.None;
			m_labelHelpPopupShadow.Location			= new Point(18, 18);
			m_labelHelpPopupShadow.Parent			= this;
			m_labelHelpPopupShadow.Visible			= false;

			m_labelHelpPopup.AutoSize				= false;
			m_labelHelpPopup.BackColor				= System.Drawing.SystemColors.Info;
			m_labelHelpPopup.BorderStyle			= BorderStyle.FixedSingle;
			m_labelHelpPopup.Padding				= new Padding(8);
			// A new Font object is created on each call.
			m_labelHelpPopup.Font					= new Font("Lucida Console", 8.0F);
			m_labelHelpPopup.ForeColor				= System.Drawing.SystemColors.ControlText;
			m_labelHelpPopup.Location				= new Point(16, 16);
			m_labelHelpPopup.Parent					= this;
			m_labelHelpPopup.Visible				= false;

			// Index 0 is the front of the z-order, so the popup is drawn over its shadow.
			Controls.SetChildIndex(m_labelHelpPopup, 0);
			Controls.SetChildIndex(m_labelHelpPopupShadow, 1);

			StringBuilder sb = new StringBuilder();
			sb.AppendLine("");
			sb.AppendLine("[Z] = toggle Zoom mode");
			sb.AppendLine("[+] = next Zoom level");
			sb.AppendLine("[-] = previous Zoom level");
			sb.AppendLine("");
			sb.AppendLine("[C] = pan to center");
			sb.AppendLine("[Home] = pan to origin");
			sb.AppendLine("");
			sb.AppendLine("[P] = toggle Pointer mode");
			sb.AppendLine("");
			sb.AppendLine("[R] = toggle Render mode");
			sb.AppendLine("");
			sb.AppendLine("[N] = toggle Normalize");
			sb.AppendLine("");
			sb.AppendLine("[S] = Screenshot");
			sb.AppendLine("");
			sb.AppendLine("[mouse left] = pan image");
			sb.AppendLine("");
			sb.AppendLine("[mouse wheel] = Zoom level");
			m_labelHelpPopup.Text					= sb.ToString();
			// AutoSize is turned on only after the text is set, so the label sizes itself to the
			// finished text. The shadow then copies that size.
			m_labelHelpPopup.AutoSize				= true;
			m_labelHelpPopupShadow.Size				= new Size(m_labelHelpPopup.Width, m_labelHelpPopup.Height);
		}

		private void HelpPopupToggle()
		{
			// Both labels are always shown or hidden together, with the popup tracked as the
			// source of truth.
			if(!m_labelHelpPopup.Visible)
			{
				m_labelHelpPopupShadow.Visible		= true;
				m_labelHelpPopup.Visible			= true;
			}
			else
			{
				m_labelHelpPopup.Visible			= false;
				m_labelHelpPopupShadow.Visible		= false;
			}
		}

		private void SetMousePropertiesToDefaults()
		{
			// -1 marks that no datamap cell is under the pointer.
			m_iMouseXCoordinate						= -1;
			m_iMouseYCoordinate						= -1;
			m_fMouseXYDatamapValue					= 0.0f;
		}

		#region Draw

		private void DrawCropLines()
		{
			// Crop lines appear only in ZoomToFit and Crop panel mode. A zero-height or zero-width
			// rectangle draws nothing.
			if(m_eZoomMode != EZoomMode.ZoomToFit)			{ return; }
			if(m_ePanelMode != EPanelMode.Crop)				{ return; }
			if(m_iCropTop == m_iCropBottom)					{ return; }		// Trivial case means no crop lines exist.
			if(m_iCropLeft == m_iCropRight)					{ return; }		// Trivial case means no crop lines exist.

			// Each crop cell is mapped to one viewport pixel. When the fit percent is above 100,
			// neighboring cells land inverse-factor pixels apart, for example pixels 0, 2, 4 at
			// 200 percent.
			for (Int32 x = m_iCropLeft; x < m_iCropRight; x++)
			{
				DrawCropPixelInViewportRegion(x, m_iCropTop);
			}
			for (Int32 x = m_iCropLeft; x <= m_iCropRight; x++)
			{
				DrawCropPixelInViewportRegion(x, m_iCropBottom);
			}
			for (Int32 y = m_iCropTop; y < m_iCropBottom; y++)
			{
				DrawCropPixelInViewportRegion(m_iCropLeft, y);
			}
			for (Int32 y = m_iCropTop; y < m_iCropBottom; y++)
			{
				DrawCropPixelInViewportRegion(m_iCropRight, y);
			}
		}

		/// <summary>
		/// Maps a datamap cell to a viewport pixel using the inverse factor and the centering pads;
		/// pan offsets are not added. Pixels outside the drawn region, whose right and bottom
		/// bounds themselves pass, are skipped, and the buffer index is clamped into the array
		/// before a fixed color value is written.
		/// </summary>
		private void DrawCropPixelInViewportRegion(Int32 iPixelX, Int32 iPixelY)
		{
			Int32 iRegionTop						= m_iPadZoomCenterY;
			Int32 iRegionLeft						= m_iPadZoomCenterX;
			Int32 iRegionRight						= m_iPadZoomCenterX + m_iZoomDrawWidth;
			Int32 iRegionBottom						= m_iPadZoomCenterY + m_iZoomDrawHeight;
			iPixelX = GetDatamapPixelRelativeToViewport(iPixelX);
			iPixelY = GetDatamapPixelRelativeToViewport(iPixelY);
			iPixelX += m_iPadZoomCenterX;
			iPixelY += m_iPadZoomCenterY;
			if(iPixelX < iRegionLeft)	{ return; }
			if(iPixelX > iRegionRight)	{ return; }
			if(iPixelY < iRegionTop)	{ return; }
			if(iPixelY > iRegionBottom)	{ return; }
			Int32 iBufferWidth			= m_cBackBuffer.Width;
			Int32 iIndex				= (iPixelY * iBufferWidth) + iPixelX;
			if(iIndex < 0)						{ iIndex = 0; }
			if(iIndex >= m_cBackBuffer.Array.Length)	{ iIndex = m_cBackBuffer.Array.Length - 1; }
			m_cBackBuffer.Array[iIndex]			= 0xFFFF0000;
		}

		/// <summary>
		/// Cell index to viewport pixel, truncated. With inverse 2, cell 15 becomes pixel 30.
		/// </summary>
		private Int32 GetDatamapPixelRelativeToViewport(Int32 iPixel)
		{
			iPixel									= (Int32)((Single)iPixel * m_fZoomFactorInverse);
			return iPixel;
		}
		/// <summary>
		/// Viewport pixel to cell index, truncated. With factor 0.5, pixels 30 and 31 both become
		/// cell 15.
		/// </summary>
		private Int32 GetViewportPixelRelativeToDatamap(Int32 iPixel)
		{
			iPixel									= (Int32)((Single)iPixel * m_fZoomFactor);
			return iPixel;
		}

		/// <summary>
		/// The top line counts as hit when the pointer row is within one pixel of the mapped top
		/// row and its column lies between the mapped left and right columns inclusive. Positions
		/// include the pads but not the pan offsets.
		/// </summary>
		private Boolean IsMouseXYCropLineTopHit(Int32 iMouseX, Int32 iMouseY)
		{
			Int32 iColRow							= GetDatamapPixelRelativeToViewport(m_iCropTop);
			Int32 iLeftColumn						= GetDatamapPixelRelativeToViewport(m_iCropLeft);
			Int32 iRightColumn						= GetDatamapPixelRelativeToViewport(m_iCropRight);
			iColRow									+= m_iPadZoomCenterY;
			iLeftColumn								+= m_iPadZoomCenterX;
			iRightColumn							+= m_iPadZoomCenterX;
			if(iMouseY == (iColRow - 1) || iMouseY == iColRow || iMouseY == (iColRow + 1))
			{
				for(Int32 iColumn = iLeftColumn; iColumn <= iRightColumn; iColumn++)
				{
					if(iMouseX == iColumn)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Same test as the top line, against the mapped bottom row.
		/// </summary>
		private Boolean IsMouseXYCropLineBottomHit(Int32 iMouseX, Int32 iMouseY)
		{
			Int32 iColRow							= GetDatamapPixelRelativeToViewport(m_iCropBottom);
			Int32 iLeftColumn						= GetDatamapPixelRelativeToViewport(m_iCropLeft);
			Int32 iRightColumn						= GetDatamapPixelRelativeToViewport(m_iCropRight);
			iColRow									+= m_iPadZoomCenterY;
			iLeftColumn								+= m_iPadZoomCenterX;
			iRightColumn							+= m_iPadZoomCenterX;
			if(iMouseY == (iColRow - 1) || iMouseY == iColRow || iMouseY == (iColRow + 1))
			{
				for(Int32 iColumn = iLeftColumn; iColumn <= iRightColumn; iColumn++)
				{
					if(iMouseX == iColumn)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Vertical counterpart: the pointer column must be within one pixel of the mapped left
		/// column and its row between the mapped top and bottom rows inclusive.
		/// </summary>
		private Boolean IsMouseXYCropLineLeftHit(Int32 iMouseX, Int32 iMouseY)
		{
			Int32 iColRow							= GetDatamapPixelRelativeToViewport(m_iCropLeft);
			Int32 iTopRow							= GetDatamapPixelRelativeToViewport(m_iCropTop);
			Int32 iBottomRow						= GetDatamapPixelRelativeToViewport(m_iCropBottom);
			iColRow									+= m_iPadZoomCenterX;
			iTopRow									+= m_iPadZoomCenterY;
			iBottomRow								+= m_iPadZoomCenterY;
			if(iMouseX == (iColRow - 1) || iMouseX == iColRow || iMouseX == (iColRow + 1))
			{
				for(Int32 iRow = iTopRow; iRow <= iBottomRow; iRow++)
				{
					if(iMouseY == iRow)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Same test as the left line, against the mapped right column.
		/// </summary>
		private Boolean IsMouseXYCropLineRightHit(Int32 iMouseX, Int32 iMouseY)
		{
			Int32 iColRow							= GetDatamapPixelRelativeToViewport(m_iCropRight);
			Int32 iTopRow							= GetDatamapPixelRelativeToViewport(m_iCropTop);
			Int32 iBottomRow						= GetDatamapPixelRelativeToViewport(m_iCropBottom);
			iColRow									+= m_iPadZoomCenterX;
			iTopRow									+= m_iPadZoomCenterY;
			iBottomRow								+= m_iPadZoomCenterY;
			if(iMouseX == (iColRow - 1) || iMouseX == iColRow || iMouseX == (iColRow + 1))
			{
				for(Int32 iRow = iTopRow; iRow <= iBottomRow; iRow++)
				{
					if(iMouseY == iRow)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Nearest-neighbor sampling of the modified datamap, indexed [row][column]. Sampling
		/// starts at the pan offset times the factor and advances one factor per pixel. With factor
		/// 0.5 and pan left 10, pixels 0, 1, 2 read columns 5, 5, 6. Results are written at the
		/// pixel shifted by the pads.
		/// </summary>
		private void DrawZoomModified()
		{
			Int32 X, Y;
			Int32 iDatamapX, iDatamapY;
			Single fDatamapValue;
			UInt32 iModifiedValue;

			Int32 iDatamapWidth						= m_cDatamapModified.Width;
			Int32 iDatamapLength					= m_cDatamapModified.Length;
			Int32 iBufferWidth						= m_cBackBuffer.Width;

			Single fDatamapY						= (Single)m_iPanTopOffset * m_fZoomFactor;
			for(Y = 0; Y < m_iZoomDrawHeight; Y++)
			{
				Single fDatamapX						= (Single)m_iPanLeftOffset * m_fZoomFactor;
				for(X = 0; X < m_iZoomDrawWidth; X++)
				{
					iDatamapX							= (Int32)fDatamapX;
					iDatamapY							= (Int32)fDatamapY;
					// Cells past the datamap edge, which the accumulated float position can reach,
					// are skipped and keep the cleared background.
					if((iDatamapX >= 0 && iDatamapX < iDatamapWidth) && (iDatamapY >= 0 && iDatamapY < iDatamapLength))
					{ // Yes, normalization uses the modified datamap.
						fDatamapValue						= m_cDatamapModified.Array[iDatamapY][iDatamapX];
						if(!m_nIsNormalize)	{ iModifiedValue = m_cColorset.ColorARGB(fDatamapValue); }
						else				{ iModifiedValue = m_cColorset.ColorARGBAutoRange(fDatamapValue); }
						Int32 iIndex = ((Y + m_iPadZoomCenterY) * iBufferWidth + (X + m_iPadZoomCenterX));
						m_cBackBuffer.Array[iIndex] = iModifiedValue;
					}
					fDatamapX							+= (1.0f * m_fZoomFactor);
				}
				fDatamapY								+= (1.0f * m_fZoomFactor);
			}
		}

		/// <summary>
		/// Same sampling as DrawZoomModified, reading the source datamap instead.
		/// </summary>
		private void DrawZoomOriginal()
		{
			Int32 X, Y;
			Int32 iDatamapX, iDatamapY;
			Single fDatamapValue;
			UInt32 iOriginalValue;

			Int32 iDatamapWidth						= m_cDatamapSource.Width;
			Int32 iDatamapLength					= m_cDatamapSource.Length;
			Int32 iBufferWidth						= m_cBackBuffer.Width;

			Single fDatamapY						= (Single)m_iPanTopOffset * m_fZoomFactor;
			for(Y = 0; Y < m_iZoomDrawHeight; Y++)
			{
				Single fDatamapX						= (Single)m_iPanLeftOffset * m_fZoomFactor;
				for(X = 0; X < m_iZoomDrawWidth; X++)
				{
					iDatamapX							= (Int32)fDatamapX;
					iDatamapY							= (Int32)fDatamapY;
					if((iDatamapX >= 0 && iDatamapX < iDatamapWidth) && (iDatamapY >= 0 && iDatamapY < iDatamapLength))
					{
						fDatamapValue						= m_cDatamapSource.Array[iDatamapY][iDatamapX];
						if(!m_nIsNormalize)	{ iOriginalValue = m_cColorset.ColorARGB(fDatamapValue); }
						else				{ iOriginalValue = m_cColorset.ColorARGBAutoRange(fDatamapValue); }
						Int32 iIndex = ((Y + m_iPadZoomCenterY) * iBufferWidth + (X + m_iPadZoomCenterX));
						m_cBackBuffer.Array[iIndex] = iOriginalValue;
					}
					fDatamapX							+= (1.0f * m_fZoomFactor);
				}
				fDatamapY								+= (1.0f * m_fZoomFactor);
			}
		}

		#endregion

		#region Event Handlers

		#region Form Event Handlers

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			// Shortcuts combined with Alt or Ctrl fall through to the base handling untouched.
			if(e.Alt)			{ return; }
			if(e.Control)		{ return; }

			switch(e.KeyCode)
			{
				case Keys.C:
				{
					// In ZoomToFit PanCenter returns without drawing, but Refresh still repaints
					// the current buffer.
					PanCenter();
					Refresh();
					e.Handled = true;
					return;
				}
				case Keys.Home:
				{
					PanOrigin();
					Refresh();
					e.Handled = true;
					return;
				}
				case Keys.P:
				{
					// Only the cursor changes, so no redraw is needed.
					if(m_ePointerMode == EPointerMode.PointerDefault)	{ m_ePointerMode = EPointerMode.PointerPan; }
					else												{ m_ePointerMode = EPointerMode.PointerDefault; }
					ChangePointerMode();
					OnPointerModeStateChanged();
					e.Handled = true;
					return;
				}
				case Keys.R:
				{
					// Toggles between the two palettes, rebuilds the colorset, and redraws before
					// announcing the change.
					if(m_eRenderMode == ERenderMode.Grayscale)	{ m_eRenderMode = ERenderMode.Color; }
					else										{ m_eRenderMode = ERenderMode.Grayscale; }
					ChangeRenderMode();
					Draw();
					Refresh();
					OnRenderModeStateChanged();
					e.Handled = true;
					return;
				}
				case Keys.N:
				{
					// Normalize toggles whether the colorset scales by the source Low/High range.
					// The buffer must be redrawn for the change to show.
					if(!m_nIsNormalize)	{ m_nIsNormalize = true; }
					else				{ m_nIsNormalize = false; }
					ChangeRenderMode();
					Draw();
					Refresh();
					OnNormalizeModeStateChanged();
					e.Handled = true;
					return;
				}
				case Keys.S:
				{
					SaveScreenshot();
					e.Handled = true;
					return;
				}
				case Keys.Subtract:
				case Keys.OemMinus:
				{
					// The first minus press in ZoomToFit only switches to ZoomPercent at the step
					// just below the fit percent. Later presses step down and stop at
					// ZOOM_MINIMUM.
					if(m_eZoomMode == EZoomMode.ZoomToFit)
					{
						m_eZoomMode = EZoomMode.ZoomPercent;
						GetNearestZoomPercent(false);
						OnZoomModeStateChanged();
					}
					else
					{
						if(m_iZoomPercent > ZOOM_MINIMUM)
						{
							if(m_iZoomPercent <= ZOOM_INCREMENT_UPPER)	{ m_iZoomPercent -= ZOOM_INCREMENT_LOWER; }
							else										{ m_iZoomPercent -= ZOOM_INCREMENT_UPPER; }
						}
					}
					CalculateZoomPercent();
					Draw();
					Invalidate();
					OnZoomPercentChanged();
					e.Handled = true;
					return;
				}
				case Keys.Add:
				case Keys.Oemplus:
				{
					// The first plus press in ZoomToFit switches to ZoomPercent at the step just
					// above the fit percent. Later presses step up until ZOOM_MAXIMUM is reached.
					if(m_eZoomMode == EZoomMode.ZoomToFit)
					{
						m_eZoomMode = EZoomMode.ZoomPercent;
						GetNearestZoomPercent(true);
						OnZoomModeStateChanged();
					}
					else
					{
						if(m_iZoomPercent < ZOOM_MAXIMUM)
						{
							if(m_iZoomPercent < ZOOM_INCREMENT_UPPER)	{ m_iZoomPercent += ZOOM_INCREMENT_LOWER; }
							else										{ m_iZoomPercent += ZOOM_INCREMENT_UPPER; }
						}
					}
					CalculateZoomPercent();
					Draw();
					Invalidate();
					OnZoomPercentChanged();
					e.Handled = true;
					return;
				}
				case Keys.Z:
				{
					// Toggling keeps m_iZoomPercent, so going back to ZoomPercent restores the
					// last percent used.
					if(m_eZoomMode == EZoomMode.ZoomToFit)	{ m_eZoomMode = EZoomMode.ZoomPercent; }
					else									{ m_eZoomMode = EZoomMode.ZoomToFit; }
					CalculateZoomPercent();
					Draw();
					Refresh();
					OnZoomModeStateChanged();
					e.Handled = true;
					return;
				}
				case Keys.F1:
				{
					// F1 shows or hides the shortcut help overlay.
					HelpPopupToggle();
					e.Handled = true;
					return;
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Taking focus on click makes the keyboard shortcuts work after the user clicks the
			// image.
			if(!Focused)		{ Focus(); }

			if(e.Button == MouseButtons.Left)
			{
				// The start point for pan drags, recorded for every left press in any mode.
				m_nIsMouseLeftDown					= true;
				m_iMouseDownXCoordinate				= e.X;
				m_iMouseDownYCoordinate				= e.Y;
			}

			if (e.Button == MouseButtons.Left && m_ePanelMode == EPanelMode.Crop)
			{
				// Lines are tested in the order top, bottom, left, right, and only the first hit
				// is armed. These tests run in any zoom mode, but OnMouseMove acts on the flags
				// only in ZoomToFit.
				if(IsMouseXYCropLineTopHit(e.X, e.Y))			{ m_nDoMouseCropRectangleChangeTop = true;		return; }
				if(IsMouseXYCropLineBottomHit(e.X, e.Y))		{ m_nDoMouseCropRectangleChangeBottom = true;	return; }
				if(IsMouseXYCropLineLeftHit(e.X, e.Y))			{ m_nDoMouseCropRectangleChangeLeft = true;		return; }
				if(IsMouseXYCropLineRightHit(e.X, e.Y))			{ m_nDoMouseCropRectangleChangeRight = true;	return; }

				m_nDoMouseCropRectangleChangeTop		= false;
				m_nDoMouseCropRectangleChangeLeft		= false;
				m_nDoMouseCropRectangleChangeRight		= false;
				m_nDoMouseCropRectangleChangeBottom		= false;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			Int32 iMouseXCoordinate					= e.X;
			Int32 iMouseYCoordinate					= e.Y;

			base.OnMouseMove(e);

			if(
				(iMouseXCoordinate < 0)					||
				(iMouseYCoordinate < 0)					||
				(iMouseXCoordinate >= ClientSize.Width)	||
				(iMouseYCoordinate >= ClientSize.Height))
			{
				// Outside the client area the readouts are cleared and the method returns, so no
				// crop drag or pan happens there.
				m_iMouseXCoordinate = -1;
				m_iMouseYCoordinate = -1;
				m_fMouseXYDatamapValue = 0.0f;
				m_fMouseXYModifiedValue = 0.0f;
				return;
			}

			if(m_eZoomMode == EZoomMode.ZoomToFit && m_ePanelMode == EPanelMode.Crop)
			{
				// While an edge is armed, the pointer is converted to a cell and the edge moves
				// only if it stays strictly before the opposite edge and inside the datamap. The
				// method then returns, so the readouts and panning are skipped during a crop drag.
				// For example, with factor 0.5 and pad Y 100, pointer Y 160 gives row 30.
				if(m_nDoMouseCropRectangleChangeTop)
				{
					Int32 iRow							= iMouseYCoordinate - m_iPadZoomCenterY;
					iRow								= GetViewportPixelRelativeToDatamap(iRow);
					if(iRow >= 0 && iRow < m_iCropBottom)
					{
						m_iCropTop						= iRow;
						Draw();
						Invalidate();
						OnCropLineChanged();
					}
					return;
				}
				if(m_nDoMouseCropRectangleChangeLeft)
				{
					Int32 iColumn						= iMouseXCoordinate - m_iPadZoomCenterX;
					iColumn								= GetViewportPixelRelativeToDatamap(iColumn);
					if(iColumn >= 0 && iColumn < m_iCropRight)
					{
						m_iCropLeft						= iColumn;
						Draw();
						Invalidate();
						OnCropLineChanged();
					}
					return;
				}
				if(m_nDoMouseCropRectangleChangeRight)
				{
					Int32 iColumn						= iMouseXCoordinate - m_iPadZoomCenterX;
					iColumn								= GetViewportPixelRelativeToDatamap(iColumn);
					// The right edge must stay strictly after the left edge and below the datamap
					// width.
					if(iColumn > m_iCropLeft && iColumn < m_cDatamapSource.Width)
					{
						m_iCropRight					= iColumn;
						Draw();
						Invalidate();
						OnCropLineChanged();
					}
					return;
				}
				if(m_nDoMouseCropRectangleChangeBottom)
				{
					Int32 iRow							= iMouseYCoordinate - m_iPadZoomCenterY;
					iRow								= GetViewportPixelRelativeToDatamap(iRow);
					// The bottom edge must stay strictly after the top edge and below the datamap
					// length.
					if(iRow > m_iCropTop && iRow < m_cDatamapSource.Length)
					{
						m_iCropBottom					= iRow;
						Draw();
						Invalidate();
						OnCropLineChanged();
					}
					return;
				}
			}

			if(m_eZoomMode == EZoomMode.ZoomToFit && m_ePanelMode == EPanelMode.Crop)
			{
				// Hovering over a crop line shows a resize cursor. Elsewhere the cursor follows
				// the pointer mode.
				if(IsMouseXYCropLineTopHit(iMouseXCoordinate, iMouseYCoordinate))		{ Cursor = Cursors.SizeNS; }
				else if(IsMouseXYCropLineBottomHit(iMouseXCoordinate, iMouseYCoordinate))	{ Cursor = Cursors.SizeNS; }
				else if(IsMouseXYCropLineLeftHit(iMouseXCoordinate, iMouseYCoordinate))		{ Cursor = Cursors.SizeWE; }
				else if(IsMouseXYCropLineRightHit(iMouseXCoordinate, iMouseYCoordinate))	{ Cursor = Cursors.SizeWE; }
				else
				{
					if(m_ePointerMode == EPointerMode.PointerDefault)	{ Cursor = Cursors.Cross; }
					else												{ Cursor = Cursors.Hand; }
				}
			}

			// Converts the pointer to a datamap cell: add the pan offset, remove the pad, then
			// scale by the factor. With pan 100, pad 0 and factor 0.5, pointer X 50 gives column
			// 75.
			m_iMouseXCoordinate						= iMouseXCoordinate + m_iPanLeftOffset - m_iPadZoomCenterX;
			m_iMouseYCoordinate						= iMouseYCoordinate + m_iPanTopOffset - m_iPadZoomCenterY;

			m_iMouseXCoordinate						= (Int32)((Single)m_iMouseXCoordinate * m_fZoomFactor);
			m_iMouseYCoordinate						= (Int32)((Single)m_iMouseYCoordinate * m_fZoomFactor);

			// Pointers over the padding, or past the image edge, report -1 and zero values.
			if(
				(m_iMouseXCoordinate < 0)								||
				(m_iMouseYCoordinate < 0)								||
				(m_iMouseXCoordinate >= m_cDatamapSource.Width)			||
				(m_iMouseYCoordinate >= m_cDatamapSource.Length))
			{
				m_iMouseXCoordinate = -1;
				m_iMouseYCoordinate = -1;
				m_fMouseXYDatamapValue = 0.0f;
				m_fMouseXYModifiedValue = 0.0f;
			}
			else
			{
				// The m_fMouseXYDatamapValue should return the true value of the mouse coordinate.
				// Interpolated sources are not supported; only the true value of the mouse coordinate.
				m_fMouseXYDatamapValue					= m_cDatamapSource.GetValue(m_iMouseXCoordinate, m_iMouseYCoordinate);
				m_fMouseXYModifiedValue					= m_cDatamapModified.GetValue(m_iMouseXCoordinate, m_iMouseYCoordinate);
			}

			// Panning needs pan mode, an axis that can pan, and the left button held down.
			if(m_ePointerMode != EPointerMode.PointerPan)	{ return; }
			if(!m_nCanPanLeftRight && !m_nCanPanUpDown)		{ return; }
			if(!m_nIsMouseLeftDown)							{ return; }

			// The offset changes by the opposite of the pointer movement. Dragging from X 200 to X
			// 210 gives -10, so the offset drops by 10 and the image follows the pointer.
			Int32 iMouseDownXDifference				= m_iMouseDownXCoordinate - iMouseXCoordinate;
			Int32 iMouseDownYDifference				= m_iMouseDownYCoordinate - iMouseYCoordinate;
			if(iMouseDownXDifference == 0 && iMouseDownYDifference == 0)	{ return; }

			// Moving the start point to the current position makes the next move pan only by its
			// own delta.
			m_iMouseDownXCoordinate					= iMouseXCoordinate;
			m_iMouseDownYCoordinate					= iMouseYCoordinate;

			m_iPanLeftOffset						+= iMouseDownXDifference;
			m_iPanTopOffset							+= iMouseDownYDifference;

			if(m_iPanLeftOffset < 0)				{ m_iPanLeftOffset = 0; }
			if(m_iPanLeftOffset > m_iPanLeftRightMaximum)	{ m_iPanLeftOffset = m_iPanLeftRightMaximum; }
			if(m_iPanTopOffset < 0)					{ m_iPanTopOffset = 0; }
			if(m_iPanTopOffset > m_iPanUpDownMaximum)		{ m_iPanTopOffset = m_iPanUpDownMaximum; }

			Draw();
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// Runs for any button. It ends panning and disarms every crop edge.
			m_nIsMouseLeftDown						= false;
			m_iMouseDownXCoordinate					= 0;
			m_iMouseDownYCoordinate					= 0;

			m_nDoMouseCropRectangleChangeTop		= false;
			m_nDoMouseCropRectangleChangeLeft		= false;
			m_nDoMouseCropRectangleChangeRight		= false;
			m_nDoMouseCropRectangleChangeBottom		= false;
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			// Wheel up and down follow the same rules as the plus and minus keys. A zero delta
			// does nothing.
			if(e.Delta > 0)
			{
				if(m_eZoomMode == EZoomMode.ZoomToFit)
				{
					m_eZoomMode = EZoomMode.ZoomPercent;
					GetNearestZoomPercent(true);
					OnZoomModeStateChanged();
				}
				else
				{
					if(m_iZoomPercent < ZOOM_MAXIMUM)
					{
						if(m_iZoomPercent < ZOOM_INCREMENT_UPPER)	{ m_iZoomPercent += ZOOM_INCREMENT_LOWER; }
						else										{ m_iZoomPercent += ZOOM_INCREMENT_UPPER; }
					}
				}
				CalculateZoomPercent();
				Draw();
				Invalidate();
				OnZoomPercentChanged();
			}
			else if(e.Delta < 0)
			{
				if(m_eZoomMode == EZoomMode.ZoomToFit)
				{
					m_eZoomMode = EZoomMode.ZoomPercent;
					GetNearestZoomPercent(false);
					OnZoomModeStateChanged();
				}
				else
				{
					if(m_iZoomPercent > ZOOM_MINIMUM)
					{
						if(m_iZoomPercent <= ZOOM_INCREMENT_UPPER)	{ m_iZoomPercent -= ZOOM_INCREMENT_LOWER; }
						else										{ m_iZoomPercent -= ZOOM_INCREMENT_UPPER; }
					}
				}
				CalculateZoomPercent();
				Draw();
				Invalidate();
				OnZoomPercentChanged();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// The buffer is drawn unscaled at the control origin. If it is invalid, the control is
			// cleared with BackColor.
			if(m_cBackBuffer.IsValid)
			{
				e.Graphics.DrawImage(m_cBackBuffer.Bitmap, 0, 0);
			}
			else
			{
				e.Graphics.Clear(BackColor);
			}
		}

		///<summary>The Viewport is a rendered viewport for this control, so it has no background area to paint, because it is painting a bitmap of the latest rendering.</summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// do nothing
		}

		#endregion

		#region Event Triggers

		///<summary>Invoke after the CropLine has changed.</summary>
		protected virtual void OnCropLineChanged()
		{
			// Each trigger raises its event only when there are subscribers, passing the panel as
			// sender.
			if(CropLineChanged != null)					{ CropLineChanged(this); }
		}

		///<summary>Invoke after the NormalizeModeState has changed.</summary>
		protected virtual void OnNormalizeModeStateChanged()
		{
			if(NormalizeModeStateChanged != null)		{ NormalizeModeStateChanged(this); }
		}

		///<summary>Invoke after the PointerModeState has changed.</summary>
		protected virtual void OnPointerModeStateChanged()
		{
			if(PointerModeStateChanged != null)			{ PointerModeStateChanged(this); }
		}

		///<summary>Invoke after the RenderModeState has changed.</summary>
		protected virtual void OnRenderModeStateChanged()
		{
			if(RenderModeStateChanged != null)			{ RenderModeStateChanged(this); }
		}

		///<summary>Invoke after the ViewModeState has changed.</summary>
		protected virtual void OnViewModeStateChanged()
		{
			if(ViewModeStateChanged != null)			{ ViewModeStateChanged(this); }
		}

		///<summary>Invoke after the ZoomModeState has changed.</summary>
		protected virtual void OnZoomModeStateChanged()
		{
			if(ZoomModeStateChanged != null)			{ ZoomModeStateChanged(this); }
		}

		///<summary>Invoke after the ZoomPercent has changed.</summary>
		protected virtual void OnZoomPercentChanged()
		{
			if(ZoomPercentChanged != null)				{ ZoomPercentChanged(this); }
		}

		#endregion

		#region Component Event Handlers

		/// <summary>
		/// Managed cleanup runs only when disposing is true. It releases the panel's own resources
		/// first, then the component container, and calls the base class last.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Call core disposing methods.
			if(disposing)
			{
				this.DisposeCore();
			}

			// Call auto-generated disposing methods.
			if(disposing && (components != null))
			{
				this.components.Dispose();
			}

			// Call base disposing methods.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Called first in the constructor, so the components container exists before anything
		/// else.
		/// </summary>
		private void InitializeComponent()
		{
			components								= new Container();
		}

		#endregion

		#endregion
	}
}
