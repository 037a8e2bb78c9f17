/*
 * Shows an image built from a Datamap inside a WinForms control, either scaled to fit the client
 * area or at one image pixel per screen pixel with drag panning, and reports the image coordinate
 * and value under the pointer. Initialize converts the data into m_cImageArray, sizes
 * m_cBackBuffer to the client area and computes the layout fields for both zoom modes. DrawControl
 * then fills the back buffer from those fields, and OnPaint copies it to the screen with a brush
 * outline on top. The layout must be recalculated through ResizeControl whenever the client size
 * changes, because the draw loops index the back buffer with those fields directly. Keyboard
 * shortcuts toggle the modes and move the pan, and mouse moves update the coordinate readout and
 * the pan offsets.
 */
namespace QUAMERA.HMES.WinForms.Painter
{
    internal partial class PainterRegionControl : System.Windows.Forms.Control
    {
#region Boundary Constants

        /// <summary>
        /// Bounds and defaults for the brush and mode settings; Initialize resets the four brush
        /// fields to the _DEFAULT values.
        /// </summary>
        public const uint BRUSHCOLOR_MINIMUM = 0x000000; // 0
        public const uint BRUSHCOLOR_MAXIMUM = 0xFFFFFF; // 16777215
        public const uint BRUSHCOLOR_DEFAULT = 0x000000;

        public const int BRUSHSIZE_MINIMUM = 1;
        public const int BRUSHSIZE_MAXIMUM = 500;
        public const int BRUSHSIZE_DEFAULT = 50;

        public const int BRUSHBLENDPERCENT_MINIMUM = 0;
        public const int BRUSHBLENDPERCENT_MAXIMUM = 100;
        public const int BRUSHBLENDPERCENT_DEFAULT = 0;

        public const EBrushType BRUSHTYPE_MINIMUM = EBrushType.Square;
        public const EBrushType BRUSHTYPE_MAXIMUM = EBrushType.Round;
        public const EBrushType BRUSHTYPE_DEFAULT = EBrushType.Square;
        /// <summary>
        /// Number of enum members, equal to MAXIMUM minus MINIMUM plus one for these zero-based
        /// enums.
        /// </summary>
        public const int BRUSHTYPE_COUNT = 2;

        public const EPointerMode POINTERMODE_MINIMUM = EPointerMode.PointerDefault;
        public const EPointerMode POINTERMODE_MAXIMUM = EPointerMode.PointerPan;
        public const EPointerMode POINTERMODE_DEFAULT = EPointerMode.PointerDefault;
        public const int POINTERMODE_COUNT = 2;

        public const EZoomMode ZOOMMODE_MINIMUM = EZoomMode.ZoomToFit;
        public const EZoomMode ZOOMMODE_MAXIMUM = EZoomMode.Zoom100;
        public const EZoomMode ZOOMMODE_DEFAULT = EZoomMode.ZoomToFit;
        public const int ZOOMMODE_COUNT = 2;

#endregion

#region Class Variables

        /// <summary>
        /// Client-sized pixel buffer that DrawControl fills and OnPaint blits, indexed row-major as
        /// y * Width + x.
        /// </summary>
        private BackBuffer m_cBackBuffer = new BackBuffer();

        /// <summary>
        /// Source image from the Datamap, read as Array[y][x], with Length as the row count and
        /// Width as the column count.
        /// </summary>
        private QUAMERA.HMES.Imagemap.Image m_cImageArray = new QUAMERA.HMES.Imagemap.Image();

        // Pointer.

        private EPointerMode m_ePointerMode;
        /// <summary>
        /// Current pointer and zoom modes; Initialize and OnKeyDown set these fields directly,
        /// which skips the property side effects, so they then call ChangePointerMode or
        /// ChangeZoomMode themselves.
        /// </summary>
        private EZoomMode m_eZoomMode;

        /// <summary>
        /// Last client position of the pointer, used as the centre of the brush outline in OnPaint;
        /// set negative when the pointer leaves the client area.
        /// </summary>
        private int m_iMouseX;
        private int m_iMouseY;

        /// <summary>
        /// Image pixel under the pointer and its value, or -1, -1 and 0 when the pointer is not
        /// over the image.
        /// </summary>
        private int m_iMouseXCoordinate;
        private int m_iMouseYCoordinate;
        private uint m_uiMouseXYImageValue;

        /// <summary>
        /// Drag anchor for panning: set on left button down and moved to the current position after
        /// each pan step, so each move pans only by the distance since the previous one.
        /// </summary>
        private bool m_nIsMouseLeftDown;
        private int m_iMouseDownXCoordinate;
        private int m_iMouseDownYCoordinate;

        // Brush.

        private uint m_uiBrushColor;
        /// <summary>
        /// Brush settings; only the size and type affect the outline drawn in OnPaint.
        /// </summary>
        private int m_iBrushSize;
        private EBrushType m_eBrushType;
        private int m_iBrushBlend;

        // Zoom to Fit.

        private int m_iZoomToFitBitmapWidth;
        /// <summary>
        /// Zoom-to-fit layout from CalculateZoomToFit: the on-screen image size, image pixels per
        /// screen pixel on each axis, and the centring margins.
        /// </summary>
        private int m_iZoomToFitBitmapHeight;

        private float m_fZoomToFitWidthRatio;
        private float m_fZoomToFitHeightRatio;

        private int m_iZoomToFitClientLeftPadding;
        private int m_iZoomToFitClientTopPadding;
    
        // Zoom 100%.

        private bool m_nZoom100CanPanLeftRight;
        /// <summary>
        /// Zoom 100% layout from CalculateZoom100Pan: whether each axis is larger than the client,
        /// the visible extent, the centring margins, the image pixel shown at the top-left, and the
        /// largest allowed offset per axis.
        /// </summary>
        private bool m_nZoom100CanPanUpDown;

        private int m_iZoom100BitmapWidth;
        private int m_iZoom100BitmapHeight;

        private int m_iZoom100ClientLeftPadding;
        private int m_iZoom100ClientTopPadding;

        private int m_iZoom100PanLeftOffset;
        private int m_iZoom100PanTopOffset;
        private int m_iZoom100PanLeftRightMaximum;
        private int m_iZoom100PanUpDownMaximum;

#endregion

#region Lifecycle

            /// <summary>
            /// User painting with double buffering done only in WM_PAINT, together with the empty
            /// OnPaintBackground, keeps all drawing in OnPaint; Selectable and TabStop let the
            /// control take focus so OnKeyDown receives the shortcuts.
            /// </summary>
            public PainterRegionControl()
            {
                InitializeComponent();

                SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(System.Windows.Forms.ControlStyles.Selectable, true);
                SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);

                TabStop = true;
            }

        /// <summary>
        /// Releases both buffers; Dispose calls this only when disposing is true.
        /// </summary>
        private void DisposeCore()
        {
            if (m_cBackBuffer != null)
            {
                m_cBackBuffer.Release();
            }

            if (m_cImageArray != null)
            {
                m_cImageArray.Release();
            }
        }

#endregion

#region Public Interface (Such as Get, Set)

        /// <summary>
        /// Stored without a repaint, because the outline drawn in OnPaint does not use the colour.
        /// </summary>
        public uint BrushColor {
            get { return m_uiBrushColor; }
            set { m_uiBrushColor = value; }
        }

        /// <summary>
        /// Setting the size repaints, so the brush outline in OnPaint shows the new size at once.
        /// </summary>
        public int BrushSize
        {
            get { return m_iBrushSize; }
            set { m_iBrushSize = value; Refresh(); }
        }

        public EBrushType BrushType
        {
            get { return m_eBrushType; }
            set { m_eBrushType = value; Refresh(); }
        }

        /// <summary>
        /// Stored without a repaint, because OnPaint does not use the blend.
        /// </summary>
        public int BrushBlend
        {
            get { return m_iBrushBlend; }
            set { m_iBrushBlend = value; }
        }

        /// <summary>
        /// Updates the cursor; unlike the P key handler, this setter does not raise
        /// PointerModeStateChanged.
        /// </summary>
        public EPointerMode PointerMode {
            get { return m_ePointerMode; }
            set { m_ePointerMode = value; ChangePointerMode(); }
        }

        /// <summary>
        /// Redraws in the new mode; unlike the Z key handler, this setter does not raise
        /// ZoomModeStateChanged.
        /// </summary>
        public EZoomMode ZoomMode {
            get { return m_eZoomMode; }
            set { m_eZoomMode = value; ChangeZoomMode(); }
        }

        /// <summary>
        /// Image column under the pointer, or -1 when the pointer is not over the image.
        /// </summary>
        public int MouseXCoordinate {
            get { return m_iMouseXCoordinate; }
        }

        /// <summary>
        /// Image row under the pointer, or -1 when the pointer is not over the image.
        /// </summary>
        public int MouseYCoordinate {
            get { return m_iMouseYCoordinate; }
        }

        /// <summary>
        /// Image value at that pixel, or 0 when the pointer is not over the image.
        /// </summary>
        public uint MouseXYImageValue {
            get { return m_uiMouseXYImageValue; }
        }

#endregion

#region Public Functionality

        /// <summary>
        /// Sets up the control for a new Datamap: it allocates both buffers, resets the modes,
        /// brush and readout, raises both mode events, computes both layouts and draws. The layouts
        /// must be computed after the image is allocated and before ChangeZoomMode, whose
        /// DrawControl reads them.
        /// </summary>
        public void Initialize(Datamap cDatamap)
        {
            // A null or empty Datamap leaves all existing state and buffers untouched.
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return;
            }

            m_cBackBuffer.Create(ClientSize.Width, ClientSize.Height);

            // The Datamap's Width and Length become the image's columns and rows.
            m_cImageArray.Allocate(cDatamap.Width, cDatamap.Length);
            QUAMERA.HMES.Imagemap.Datamapx.DatamapToImage(cDatamap, m_cImageArray);

            m_ePointerMode = EPointerMode.PointerDefault;
            m_eZoomMode = EZoomMode.ZoomToFit;

            m_uiBrushColor = BRUSHCOLOR_DEFAULT;
            m_iBrushSize = BRUSHSIZE_DEFAULT;
            m_eBrushType = BRUSHTYPE_DEFAULT;
            m_iBrushBlend = BRUSHBLENDPERCENT_DEFAULT;

            OnPointerModeStateChanged();
            OnZoomModeStateChanged();

            SetMousePropertiesToDefaults();

            // Both layouts depend on the image size just allocated and on the current client size.
            CalculateZoomToFit();
            CalculateZoom100Pan();

            Clear();

            // Sets the cross cursor for PointerDefault, then draws in ZoomToFit and refreshes.
            ChangePointerMode();
            ChangeZoomMode();
        }

        /// <summary>
        /// Fills the back buffer with BackColor packed as ARGB; it does not repaint the screen.
        /// </summary>
        public void Clear()
        {
            m_cBackBuffer.Clear((uint)this.BackColor.ToArgb());
        }

        /// <summary>
        /// Renders the image into the back buffer for the current zoom mode without repainting, so
        /// callers follow it with Refresh. It returns without drawing unless both buffers exist and
        /// report IsValid.
        /// </summary>
        public void DrawControl()
        {
            if (m_cBackBuffer == null)
            { 
                return;
            }

            if (!m_cBackBuffer.IsValid)
            { 
                return;
            }

            if (m_cImageArray == null)
            { 
                return;
            }

            if (!m_cImageArray.IsValid)
            { 
                return;
            }

            // Each branch clears first, because the draw routines write only the image area and
            // the centring margins must keep the background colour.
            switch (m_eZoomMode)
            {
            case EZoomMode.ZoomToFit :
                m_cBackBuffer.Clear((uint)this.BackColor.ToArgb());
                DrawZoomToFit();
                break;

            case EZoomMode.Zoom100 :
                m_cBackBuffer.Clear((uint)this.BackColor.ToArgb());
                DrawZoom100();
                break;
            }
        }

        /// <summary>
        /// Rebuilds the back buffer at the new client size and recomputes both layouts; this also
        /// moves the Zoom 100% pan back to the origin, since CalculateZoom100Pan zeroes the
        /// offsets.
        /// </summary>
        public void ResizeControl()
        {
            m_cBackBuffer.Release();
            m_cBackBuffer.Create(ClientSize.Width, ClientSize.Height);
            m_cBackBuffer.Clear((uint)this.BackColor.ToArgb());

            CalculateZoomToFit();
            CalculateZoom100Pan();

            DrawControl();
            Refresh();
        }

        /// <summary>
        /// Centres the visible window in Zoom 100% on each axis that is larger than the client.
        /// Example: an image 1000 wide in a 600-wide client has a maximum of 400, so the offset
        /// becomes 200 and columns 200 to 799 are shown. Does nothing in ZoomToFit.
        /// </summary>
        public void PanCenter()
        {
            if (m_eZoomMode != EZoomMode.Zoom100)
            {
                return;
            }

            if (m_nZoom100CanPanLeftRight)
            {
                m_iZoom100PanLeftOffset = m_iZoom100PanLeftRightMaximum / 2;
            }

            if (m_nZoom100CanPanUpDown)
            {
                m_iZoom100PanTopOffset = m_iZoom100PanUpDownMaximum / 2;
            }

            DrawControl();
            Refresh();
        }

        /// <summary>
        /// Scrolls the Zoom 100% view back to the image's top-left corner; does nothing in
        /// ZoomToFit.
        /// </summary>
        public void PanOrigin()
        {
            if (m_eZoomMode != EZoomMode.Zoom100)
            {
                return;
            }

            m_iZoom100PanLeftOffset = 0;
            m_iZoom100PanTopOffset = 0;

            DrawControl();
            Refresh();
        }

#endregion

#region Private Functionality

        /// <summary>
        /// Finds the largest size that fits the client with the image's proportions, the scale back
        /// to image pixels, and the margins that centre it. Example: image 1000x500 in an 800x600
        /// client; 800*500 &lt;= 600*1000, so width limits, giving an 800x400 bitmap, both ratios
        /// 1.25, left margin 0 and top margin (600-400)/2 = 100. The products are taken as long so
        /// that large sizes cannot overflow int.
        /// </summary>
        private void CalculateZoomToFit()
        {
            int iImageWidth = m_cImageArray.Width;
            int iImageHeight = m_cImageArray.Length;

            int iClientWidth = ClientSize.Width;
            int iClientHeight = ClientSize.Height;

            double fAspectRatio;

            if (iImageWidth == iImageHeight)
            {
                fAspectRatio = 1.0;
            }
            else if (iImageWidth > iImageHeight)
            {
                fAspectRatio = (double)iImageHeight / (double)iImageWidth;
            }
            else
            {
                fAspectRatio = (double)iImageWidth / (double)iImageHeight;
            }

            // The client side that limits the fit sets the bitmap's full dimension, and the other
            // side is scaled by the image's aspect ratio.
            if ((long)iClientWidth * iImageHeight <= (long)iClientHeight * iImageWidth)
            {
                m_iZoomToFitBitmapWidth = iClientWidth;
                m_iZoomToFitBitmapHeight = (int)((long)iClientWidth * iImageHeight / iImageWidth);
            }
            else
            {
                m_iZoomToFitBitmapWidth = (int)((long)iClientHeight * iImageWidth / iImageHeight);
                m_iZoomToFitBitmapHeight = iClientHeight;
            }

            // Image pixels per screen pixel, used by DrawZoomToFitNearestNeighbor to sample and by
            // OnMouseMove to map the pointer back to the image.
            m_fZoomToFitWidthRatio = (float)iImageWidth / (float)m_iZoomToFitBitmapWidth;
            m_fZoomToFitHeightRatio = (float)iImageHeight / (float)m_iZoomToFitBitmapHeight;

            // The fitted bitmap is never larger than the client on either axis, so each else
            // branch covers only the exact-fit case.
            if (iClientWidth > m_iZoomToFitBitmapWidth)
            {
                m_iZoomToFitClientLeftPadding = (iClientWidth - m_iZoomToFitBitmapWidth) / 2;
            }
            else
            {
                m_iZoomToFitClientLeftPadding = 0;
            }

            if (iClientHeight > m_iZoomToFitBitmapHeight)
            {
                m_iZoomToFitClientTopPadding = (iClientHeight - m_iZoomToFitBitmapHeight) / 2;
            }
            else
            {
                m_iZoomToFitClientTopPadding = 0;
            }
        }

        /// <summary>
        /// Lays out the actual-size view for each axis separately. If the image is larger than the
        /// client, the visible extent is the client size and the pan may run from 0 to the
        /// difference; otherwise the whole image is shown centred. Example: an image 300 wide in an
        /// 800-wide client gives no panning and a left margin of (800-300)/2 = 250. The pan offsets
        /// are reset to 0 on every call.
        /// </summary>
        private void CalculateZoom100Pan()
        {
            int iImageWidth = m_cImageArray.Width;
            int iImageHeight = m_cImageArray.Length;

            int iClientWidth = ClientSize.Width;
            int iClientHeight = ClientSize.Height;

            m_iZoom100PanLeftOffset = 0;
            m_iZoom100PanTopOffset = 0;

            if (iImageWidth > iClientWidth)
            {
                m_nZoom100CanPanLeftRight = true;
                m_iZoom100BitmapWidth = iClientWidth;
                m_iZoom100PanLeftRightMaximum = iImageWidth - iClientWidth;
                m_iZoom100ClientLeftPadding = 0;
            }
            else
            {
                m_nZoom100CanPanLeftRight = false;
                m_iZoom100BitmapWidth = iImageWidth;
                m_iZoom100PanLeftRightMaximum = 0;
                m_iZoom100ClientLeftPadding = (iClientWidth - iImageWidth) / 2;
            }

            if (iImageHeight > iClientHeight)
            {
                m_nZoom100CanPanUpDown = true;
                m_iZoom100BitmapHeight = iClientHeight;
                m_iZoom100PanUpDownMaximum = iImageHeight - iClientHeight;
                m_iZoom100ClientTopPadding = 0;
            }
            else
            {
                m_nZoom100CanPanUpDown = false;
                m_iZoom100BitmapHeight = iImageHeight;
                m_iZoom100PanUpDownMaximum = 0;
                m_iZoom100ClientTopPadding = (iClientHeight - iImageHeight) / 2;
            }
        }

        /// <summary>
        /// Shows a cross cursor in brush mode and a hand in pan mode; the default label sends any
        /// unlisted value to the cross.
        /// </summary>
        private void ChangePointerMode()
        {
            switch (m_ePointerMode)
            {
                default :
                case EPointerMode.PointerDefault :
                    Cursor = System.Windows.Forms.Cursors.Cross;
                    break;
                case EPointerMode.PointerPan :
                    Cursor = System.Windows.Forms.Cursors.Hand;
                    break;
            }
        }

        private void ChangeZoomMode()
        {
            DrawControl();
            Refresh();
        }

        /// <summary>
        /// Marks the readout as not over the image; m_iMouseX and m_iMouseY are left alone, so the
        /// brush outline keeps its position.
        /// </summary>
        private void SetMousePropertiesToDefaults()
        {
            m_iMouseXCoordinate = -1;
            m_iMouseYCoordinate = -1;
            m_uiMouseXYImageValue = 0;
        }

        /// <summary>
        /// Copies the visible window of the image pixel for pixel into the back buffer, starting at
        /// the pan offsets in the image and at the centring margins on screen. Because the offsets
        /// stay between 0 and their maximum, iFromX and iFromY stay inside the image.
        /// </summary>
        private void DrawZoom100()
        {
            // Horizontal and vertical.

            int iToX;
            int iToY;

            int iFromX;
            int iFromY;

            int iClientWidth = m_cBackBuffer.Width;

            iFromY = m_iZoom100PanTopOffset;
            for (iToY = 0; iToY < m_iZoom100BitmapHeight; iToY++)
            {
                iFromX = m_iZoom100PanLeftOffset;
                for (iToX = 0; iToX < m_iZoom100BitmapWidth; iToX++)
                {
                    uint uiValue = m_cImageArray.Array[iFromY][iFromX];

                    int iClientX = iToX + m_iZoom100ClientLeftPadding;
                    int iClientY = iToY + m_iZoom100ClientTopPadding;

                    // Row-major index into the back buffer, whose width is the client width.
                    m_cBackBuffer.Array[iClientY * iClientWidth + iClientX] = uiValue;

                    iFromX++;
                }

                iFromY++;
            }
        }

        /// <summary>
        /// Uses the direct copy when the back buffer already matches the image size, since the
        /// fitted bitmap then equals the client and has no margins; otherwise it samples.
        /// </summary>
        private void DrawZoomToFit()
        {
            if ((m_cBackBuffer.Width != m_cImageArray.Width) ||
                (m_cBackBuffer.Height != m_cImageArray.Length))
            {
                DrawZoomToFitNearestNeighbor();
            }
            else
            {
                DrawZoomToFit1To1();
            }
        }

        /// <summary>
        /// Copies rows straight through with a running index, which relies on the caller having
        /// checked that the back buffer has the image's width and height.
        /// </summary>
        private void DrawZoomToFit1To1()
        {
            int iFromX;
            int iFromY;

            int iFromIndex = 0;

            for (iFromY = 0; iFromY < m_cImageArray.Length; iFromY++)
            {
                for (iFromX = 0; iFromX < m_cImageArray.Width; iFromX++)
                {
                    uint uiValue = m_cImageArray.Array[iFromY][iFromX];
                    m_cBackBuffer.Array[iFromIndex++] = uiValue;
                }
            }
        }

        /// <summary>
        /// Scales by choosing, for each screen pixel of the fitted bitmap, the image pixel at the
        /// truncated product of screen position and ratio. Example with ratio 1.25: screen x 3
        /// reads image x 3 (3.75 truncated) and screen x 4 reads image x 5.
        /// </summary>
        private void DrawZoomToFitNearestNeighbor()
        {
            int iSourceWidth  = m_cImageArray.Width;
            int iSourceHeight = m_cImageArray.Length;

            int iTargetWidth  = m_cBackBuffer.Width;

            // Horizontal and vertical.

            int iToX;
            int iToY;

            int iFromX;
            int iFromY;

            for (iToY = 0; iToY < m_iZoomToFitBitmapHeight; iToY++)
            {
                for (iToX = 0; iToX < m_iZoomToFitBitmapWidth; iToX++)
                {
                    // Nearest neighbor sampling.

                    iFromX = (int)(iToX * m_fZoomToFitWidthRatio);
                    // The last sample should fall just below the image size, but float rounding of
                    // the ratio could push the truncated index up to it.
                    if (iFromX >= iSourceWidth)
                    {
                        iFromX = iSourceWidth - 1;  // Clamp to last X.
                    }

                    iFromY = (int)(iToY * m_fZoomToFitHeightRatio);
                    if (iFromY >= iSourceHeight)
                    {
                        iFromY = iSourceHeight - 1;  // Clamp to last Y.
                    }

                    uint uiValue = m_cImageArray.Array[iFromY][iFromX];

                    // Rendering.

                    int iClientX = iToX + m_iZoomToFitClientLeftPadding;
                    int iClientY = iToY + m_iZoomToFitClientTopPadding;

                    // The screen position is shifted by the centring margins before the row-major
                    // index into the back buffer.
                    m_cBackBuffer.Array[iClientY * iTargetWidth + iClientX] = uiValue;
                }
            }
        }

#endregion

#region Events

        public delegate void PointerModeStateChangedHandler(object sender);
        public event PointerModeStateChangedHandler PointerModeStateChanged;
        /// <summary>
        /// Raises PointerModeStateChanged with this control as sender; no arguments are passed, so
        /// subscribers read PointerMode themselves.
        /// </summary>
        protected virtual void OnPointerModeStateChanged()
        {
            if (PointerModeStateChanged != null)
            {
                PointerModeStateChanged(this);
            }
        }

        public delegate void ZoomModeStateChangedHandler(object sender);
        public event ZoomModeStateChangedHandler ZoomModeStateChanged;
        /// <summary>
        /// Raises ZoomModeStateChanged with this control as sender; subscribers read ZoomMode
        /// themselves.
        /// </summary>
        protected virtual void OnZoomModeStateChanged()
        {
            if (ZoomModeStateChanged != null)
            {
                ZoomModeStateChanged(this);
            }
        }

        #region Keyboard Events

            /// <summary>
            /// Keyboard shortcuts while the control has focus: Z toggles zoom mode, C centres the
            /// pan, Home resets it, and P toggles pointer mode. Keys held with Alt or Control are
            /// ignored, so those combinations pass through unhandled.
            /// </summary>
            protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
            {
                base.OnKeyDown(e);

                if (e.Alt)
                {
                    return;
                }

                if (e.Control)
                {
                    return;
                }

                System.Windows.Forms.Keys nKey = e.KeyCode;

                switch (nKey)
                {
                    case System.Windows.Forms.Keys.Z :
                        // The field is toggled directly, so the redraw and the event happen here;
                        // switching to Zoom100 keeps the pan offsets from the last layout or drag.
                        if (m_eZoomMode == EZoomMode.Zoom100)
                        {
                            m_eZoomMode = EZoomMode.ZoomToFit;
                        }
                        else
                        {
                            m_eZoomMode = EZoomMode.Zoom100;
                        }

                        ChangeZoomMode();
                        OnZoomModeStateChanged();

                        e.Handled = true;
                        break;
                    case System.Windows.Forms.Keys.C :
                        // Marked handled even in ZoomToFit, where PanCenter does nothing.
                        PanCenter();
                        e.Handled = true;
                        break;
                    case System.Windows.Forms.Keys.Home :
                        PanOrigin();
                        e.Handled = true;
                        break;
                    case System.Windows.Forms.Keys.P :
                        if (m_ePointerMode == EPointerMode.PointerDefault)
                        {
                            m_ePointerMode = EPointerMode.PointerPan;
                        }
                        else
                        {
                            m_ePointerMode = EPointerMode.PointerDefault;
                        }

                        ChangePointerMode();
                        OnPointerModeStateChanged();

                        e.Handled = true;
                        break;
                }
            }

        #endregion

        #region Mouse Events

            /// <summary>
            /// Takes focus on any click so the keyboard shortcuts work afterwards, and records the
            /// left-button position as the drag anchor.
            /// </summary>
            protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
            {
                base.OnMouseDown(e);

                if (!Focused)
                {
                    Focus();
                }

                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    m_nIsMouseLeftDown = true;
                    m_iMouseDownXCoordinate = e.X;
                    m_iMouseDownYCoordinate = e.Y;
                }
            }

            /// <summary>
            /// Tracks the pointer: it stores the client position for the brush outline, maps it to
            /// an image pixel and value for the current zoom mode, and in Zoom 100% pan mode drags
            /// the view. A position outside the image clears the readout and returns before the
            /// final Refresh.
            /// </summary>
            protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
            {
                int xMouse = e.X;
                int yMouse = e.Y;

                base.OnMouseMove(e);

                // Outside the client area, both the outline position and the readout are cleared.
                if ((xMouse < 0) || (yMouse < 0) ||
                    (xMouse >= ClientSize.Width) ||
                    (yMouse >= ClientSize.Height))
                {
                    m_iMouseX = -1;
                    m_iMouseY = -2;
                    m_iMouseXCoordinate = -1;
                    m_iMouseYCoordinate = -1;
                    m_uiMouseXYImageValue = 0;

                    return;
                }
                
                m_iMouseX = xMouse;
                m_iMouseY = yMouse;

                switch (m_eZoomMode)
                {
                case EZoomMode.ZoomToFit :
                    // A margin check is needed only on an axis that has a margin, because with
                    // zero margin the fitted bitmap spans that whole axis.
                    if (m_iZoomToFitClientLeftPadding > 0)
                    {
                        if ((xMouse < m_iZoomToFitClientLeftPadding) ||
                            (xMouse > (m_iZoomToFitClientLeftPadding + m_iZoomToFitBitmapWidth - 1)))
                        {
                            SetMousePropertiesToDefaults();
                            return;
                        }
                    }
                    if (m_iZoomToFitClientTopPadding > 0)
                    {
                        if ((yMouse < m_iZoomToFitClientTopPadding) ||
                            (yMouse > (m_iZoomToFitClientTopPadding + m_iZoomToFitBitmapHeight - 1)))
                        {
                            SetMousePropertiesToDefaults();
                            return;
                        }
                    }
    
                    // Example: top margin 100 and ratio 1.25; pointer (400, 300) becomes (400,
                    // 200) and maps to image pixel (500, 250).
                    xMouse -= m_iZoomToFitClientLeftPadding;
                    yMouse -= m_iZoomToFitClientTopPadding;

                    m_iMouseXCoordinate = (int)((double)xMouse * (double)m_fZoomToFitWidthRatio);
                    m_iMouseYCoordinate = (int)((double)yMouse * (double)m_fZoomToFitHeightRatio);

                    // These checks catch any mapping that lands past the last column or row.
                    if ((m_iMouseXCoordinate < 0) ||
                        (m_iMouseXCoordinate > (m_cImageArray.Width - 1)))
                    {
                        SetMousePropertiesToDefaults();
                        return;
                    }
                    if ((m_iMouseYCoordinate < 0) ||
                        (m_iMouseYCoordinate > (m_cImageArray.Length - 1)))
                    {
                        SetMousePropertiesToDefaults();
                        return;
                    }

                    m_uiMouseXYImageValue = m_cImageArray.GetValue(m_iMouseXCoordinate, m_iMouseYCoordinate);
                    break;

                case EZoomMode.Zoom100 :
                    // A positive margin means the whole image fits on that axis, so the image size
                    // bounds the area that can be pointed at.
                    if (m_iZoom100ClientLeftPadding > 0)
                    {
                        if ((xMouse < m_iZoom100ClientLeftPadding) ||
                            (xMouse > (m_iZoom100ClientLeftPadding + m_cImageArray.Width - 1)))
                        {
                            SetMousePropertiesToDefaults();
                            return;
                        }
                    }
                    if (m_iZoom100ClientTopPadding > 0)
                    {
                        if ((yMouse < m_iZoom100ClientTopPadding) ||
                            (yMouse > (m_iZoom100ClientTopPadding + m_cImageArray.Length - 1)))
                        {
                            SetMousePropertiesToDefaults();
                            return;
                        }
                    }

                    // Screen position minus margin plus pan offset gives the image pixel; for
                    // example, margin 0, offset 200 and pointer x 50 read image column 250.
                    m_iMouseXCoordinate = xMouse - m_iZoom100ClientLeftPadding + m_iZoom100PanLeftOffset;
                    m_iMouseYCoordinate = yMouse - m_iZoom100ClientTopPadding + m_iZoom100PanTopOffset;

                    if ((m_iMouseXCoordinate < 0) ||
                        (m_iMouseXCoordinate > (m_cImageArray.Width - 1)))
                    {
                        SetMousePropertiesToDefaults();
                        return;
                    }
                    if ((m_iMouseYCoordinate < 0) ||
                        (m_iMouseYCoordinate > (m_cImageArray.Length - 1)))
                    {
                        SetMousePropertiesToDefaults();
                        return;
                    }

                    m_uiMouseXYImageValue = m_cImageArray.GetValue(m_iMouseXCoordinate, m_iMouseYCoordinate);

                    // Dragging pans only in pan mode, with the left button held, while the pointer
                    // stays over the image.
                    if (m_ePointerMode == EPointerMode.PointerPan)
                    {
                        if (!m_nZoom100CanPanLeftRight &&
                            !m_nZoom100CanPanUpDown)
                        {
                            return;
                        }

                        if (!m_nIsMouseLeftDown)
                        {
                            return;
                        }

                        // Anchor minus current position: dragging right by 10 lowers the offset by
                        // 10, so the image moves with the pointer.
                        int iDiffLeftRight = m_iMouseDownXCoordinate - xMouse;
                        int iDiffUpDown = m_iMouseDownYCoordinate - yMouse;

                        if (iDiffLeftRight == 0 && iDiffUpDown == 0)
                        {
                            return;
                        }

                        // Moving the anchor to the current point makes the next move pan by its
                        // own distance only.
                        m_iMouseDownXCoordinate = xMouse;
                        m_iMouseDownYCoordinate = yMouse;

                        m_iZoom100PanLeftOffset += iDiffLeftRight;
                        m_iZoom100PanTopOffset += iDiffUpDown;

                        // Offsets are clamped to the range 0 to maximum; on an axis that cannot
                        // pan the maximum is 0, so that offset stays 0.
                        if (m_iZoom100PanLeftOffset < 0)
                        {
                            m_iZoom100PanLeftOffset = 0;
                        }
                        if (m_iZoom100PanLeftOffset > m_iZoom100PanLeftRightMaximum)
                        {
                            m_iZoom100PanLeftOffset = m_iZoom100PanLeftRightMaximum;
                        }

                        if (m_iZoom100PanTopOffset < 0)
                        {
                            m_iZoom100PanTopOffset = 0;
                        }
                        if (m_iZoom100PanTopOffset > m_iZoom100PanUpDownMaximum)
                        {
                            m_iZoom100PanTopOffset = m_iZoom100PanUpDownMaximum;
                        }

                        // Redraws the back buffer; the Refresh below puts it on screen.
                        DrawControl();
                    }
                    break;
                }

                // Repaints on each move that reaches here, so the brush outline follows the
                // pointer and any pan becomes visible.
                Refresh();
            }

            /// <summary>
            /// Releasing any button ends a drag and clears the anchor.
            /// </summary>
            protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
            {
                base.OnMouseUp(e);

                m_nIsMouseLeftDown = false;
                m_iMouseDownXCoordinate = 0;
                m_iMouseDownYCoordinate = 0;
            }

        #endregion

        #region Visual Events

            /// <summary>
            /// Blits the back buffer at the origin and, in brush mode, draws a yellow outline of
            /// the brush around the last pointer position; without a valid buffer the area is
            /// cleared to BackColor.
            /// </summary>
            protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
            {
                base.OnPaint(pe);

                if (m_cBackBuffer.IsValid)
                {
                    pe.Graphics.DrawImage(m_cBackBuffer.Bitmap, 0, 0);

                    if (m_ePointerMode == EPointerMode.PointerDefault)
                    {
                        int iBrushSize;

                        // In ZoomToFit the brush is scaled to screen size: a 50-pixel brush on an
                        // 800-wide bitmap of a 1000-wide image gives 40.
                        if (m_eZoomMode == EZoomMode.ZoomToFit)
                        {
                            iBrushSize = (int)(m_iBrushSize * ((float)m_iZoomToFitBitmapWidth / (float)m_cImageArray.Width));
                        }
                        else
                        {
                            iBrushSize = m_iBrushSize;
                        }

                        // The outline is two pixels larger than the brush and centred on the
                        // pointer: a size of 40 gives a 42-pixel box starting at (x-21, y-21).
                        int iBoundarySize = iBrushSize + 2;
                        int iBoundaryOffset = iBoundarySize / 2;

                        switch (m_eBrushType)
                        {
                            default :
                            case EBrushType.Square:
                                pe.Graphics.DrawRectangle(System.Drawing.Pens.Yellow, m_iMouseX - iBoundaryOffset, m_iMouseY - iBoundaryOffset, iBoundarySize, iBoundarySize);
                                break;
                            case EBrushType.Round:
                                pe.Graphics.DrawEllipse(System.Drawing.Pens.Yellow, m_iMouseX - iBoundaryOffset, m_iMouseY - iBoundaryOffset, iBoundarySize, iBoundarySize);
                                break;
                        }
                    }
                }
                else
                {
                    pe.Graphics.Clear(BackColor);
                }
            }

            /// <summary>
            /// Background erase is skipped because OnPaint covers the client area with the back
            /// buffer or clears it itself.
            /// </summary>
            protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent)
            {
                // Vital: Doing nothing is by design.
            }

        #endregion

#endregion
    }
}
