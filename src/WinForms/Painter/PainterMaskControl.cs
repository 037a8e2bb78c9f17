/*
 * Displays a two-dimensional grid of values from a Datamap as an opaque grey-scale image in a
 * WinForms control. The image can either fit the window or be shown unscaled, and the unscaled
 * view can be dragged to pan. Initialize must run first: it sizes the back buffer to the client
 * area, allocates the map, resets the modes and brush settings, and computes the layout for both
 * modes into shared fields that the drawing and mouse code read. Drawing writes ARGB pixels into
 * the BackBuffer array, and OnPaint copies that buffer to the screen and overlays a yellow brush
 * outline at the pointer. Mouse movement turns the pointer into a map cell and the value under it,
 * and the P, Z, C and Home keys switch pointer mode, switch zoom mode and reposition the panned
 * view.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Imaging;

namespace QUAMERA.HMES.WinForms.Painter
{
    // -------------------------------------------------------------------
    // Class: PainterMaskControl
    // -------------------------------------------------------------------
    internal class PainterMaskControl : System.Windows.Forms.Control
    {
        // ---------------------------------------------------------------
        // Constants
        // ---------------------------------------------------------------
        public const float           BRUSHCOLOR_MINIMUM               = (0F);
        /// <summary>
        /// Minimum, maximum and default values for host controls to use; the property setters below
        /// store whatever they are given and enforce none of these ranges. The brush colour span of
        /// 0 to 100 matches the map value span that the drawing code scales by 2.55 to a grey
        /// level.
        /// </summary>
        public const float           BRUSHCOLOR_MAXIMUM               = (100F);
        public const float           BRUSHCOLOR_DEFAULT               = (100F);

        /// <summary>
        /// Brush size is in map cells; in zoom-to-fit mode OnPaint scales it to screen pixels
        /// before drawing the outline.
        /// </summary>
        public const int             BRUSHSIZE_MINIMUM                = (1);
        public const int             BRUSHSIZE_MAXIMUM                = (500);
        public const int             BRUSHSIZE_DEFAULT                = (50);

        public const int             BRUSHBLENDPERCENT_MINIMUM        = (0);
        public const int             BRUSHBLENDPERCENT_MAXIMUM        = (100);
        public const int             BRUSHBLENDPERCENT_DEFAULT        = (0);
                                     
        public const EBrushType      BRUSHTYPE_MINIMUM                = EBrushType.Square;
        public const EBrushType      BRUSHTYPE_MAXIMUM                = EBrushType.Round;
        public const EBrushType      BRUSHTYPE_DEFAULT                = EBrushType.Square;
        /// <summary>
        /// Each COUNT constant equals the number of members in its matching enum, whose values run
        /// from 0 to COUNT minus one.
        /// </summary>
        public const int             BRUSHTYPE_COUNT                  = 2;

        public const EPointerMode    POINTERMODE_MINIMUM              = EPointerMode.PointerDefault;
        public const EPointerMode    POINTERMODE_MAXIMUM              = EPointerMode.PointerPan;
        public const EPointerMode    POINTERMODE_DEFAULT              = EPointerMode.PointerDefault;
        public const int             POINTERMODE_COUNT                = 2;

        public const EZoomMode       ZOOMMODE_MINIMUM                 = EZoomMode.ZoomToFit;
        public const EZoomMode       ZOOMMODE_MAXIMUM                 = EZoomMode.Zoom100;
        public const EZoomMode       ZOOMMODE_DEFAULT                 = EZoomMode.ZoomToFit;
        public const int             ZOOMMODE_COUNT                   = 2;

        // ---------------------------------------------------------------
        // Constructors/Destructors
        // ---------------------------------------------------------------
        public PainterMaskControl()
        {
            // Creates the designer components container that Dispose later disposes.
            this.InitializeComponent();

            // All painting goes through OnPaint with double buffering, so the frequent Refresh
            // calls from mouse movement repaint in one buffered pass.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.Selectable, true); // Get WM_KEY messages
            SetStyle(ControlStyles.UserPaint, true);
            // Selectable plus TabStop let the control hold focus, which OnKeyDown needs;
            // OnMouseDown gives it focus on click.
            this.TabStop = true;
        }

        private void DisposeCore()
        {
            // Only the back buffer is released here; the designer container is disposed separately
            // in Dispose.
            if (m_cBackBuffer != null)
            {
                m_cBackBuffer.Release();
            }
        }

        // ---------------------------------------------------------------
        // Properties
        // ---------------------------------------------------------------
        public float BrushColor
        {
            get
            {
                return m_fBrushColor;
            }

            // Unlike BrushSize and BrushType, setting this does not repaint, because the on-screen
            // outline does not depend on it.
            set
            {
                m_fBrushColor = value;
            }
        }

        public int BrushSize
        {
            get
            {
                return m_iBrushSize;
            }

            set
            {
                m_iBrushSize = value;
                // Repaints at once so the outline drawn in OnPaint takes the new size without
                // waiting for the pointer to move.
                Refresh();
            }
        }

        public EBrushType BrushType
        {
            get
            {
                return m_eBrushType; 
            }

            set
            {
                // Repaints so the outline switches between square and circle immediately.
                m_eBrushType = value;
                Refresh();
            }
        }

        /// <summary>
        /// Percentage, 0 to 100 by the constants above; stored without a repaint because the
        /// outline does not use it.
        /// </summary>
        public int BrushBlend
        {
            get
            {
                return m_iBrushBlend;
            }

            set
            {
                m_iBrushBlend = value;
            }
        }

        public EPointerMode PointerMode
        {
            get
            {
                return m_ePointerMode;
            }

            // Updates the cursor but, unlike the P key, does not raise PointerModeStateChanged, so
            // a caller setting this property must update any linked UI itself.
            set
            {
                m_ePointerMode = value;
                ChangePointerMode();
            }
        }

        public EZoomMode ZoomMode
        {
            get
            {
                return m_eZoomMode;
            }

            // Redraws and repaints in the new mode; as with PointerMode, the setter raises no
            // ZoomModeStateChanged event.
            set
            {
                m_eZoomMode = value;
                ChangeZoomMode();
            }
        }

        /// <summary>
        /// Map column under the pointer, or -1 when the pointer is off the image or off the
        /// control.
        /// </summary>
        public int MouseXCoordinate
        {
            get
            {
                return m_iMouseXCoordinate;
            }
        }

        /// <summary>
        /// Map row under the pointer, -1 under the same conditions as MouseXCoordinate.
        /// </summary>
        public int MouseYCoordinate
        {
            get
            {
                return m_iMouseYCoordinate;
            }
        }

        /// <summary>
        /// Value of that cell as read through Datamap.GetValue, reset to 0 whenever the coordinates
        /// are reset to -1.
        /// </summary>
        public float MouseXYDatamapValue
        {
            get
            {
                return m_fMouseXYDatamapValue;
            }
        }

        // ---------------------------------------------------------------
        // Methods
        // ---------------------------------------------------------------
        public void Initialize(int iWidth, int iLength)
        {
            // Clamps both map dimensions to the range 2 through 1000000 before allocating the map,
            // so 0 becomes 2 and 5000000 becomes 1000000.
            if (iWidth < 2)
            {
                iWidth = 2;
            }
            if (iWidth > 1000000)
            {
                iWidth = 1000000;
            }
            if (iLength < 2)
            {
                iLength = 2;
            }
            if (iLength > 1000000)
            {
                iLength = 1000000;
            }

            // The back buffer follows the client area, not the map; the layout calculations below
            // relate the two sizes, so this must run before them.
            m_cBackBuffer.Create(ClientSize.Width, ClientSize.Height);
            m_cDatamap.Allocate(iWidth, iLength);

            // Fields are set directly rather than through the properties so no draw or refresh
            // happens before the map and layouts are ready; the two events then tell listeners
            // that both modes were reset.
            m_ePointerMode      = EPointerMode.PointerDefault;
            m_eZoomMode         = EZoomMode.ZoomToFit;

            m_fBrushColor       = BRUSHCOLOR_DEFAULT;
            m_iBrushSize        = BRUSHSIZE_DEFAULT;
            m_eBrushType        = EBrushType.Square;
            m_iBrushBlend       = BRUSHBLENDPERCENT_DEFAULT;

            OnPointerModeStateChanged();
            OnZoomModeStateChanged();
            SetMousePropertiesToDefaults();

            // Both layouts are computed up front so a later zoom toggle needs no recalculation;
            // ChangeZoomMode at the end draws the map and repaints.
            CalculateZoomToFit();
            CalculateZoom100Pan();
            Clear();
            ChangePointerMode();
            ChangeZoomMode();
        }

        public void Clear()
        {
            // BackColor is packed as ARGB, the same layout the drawing methods use for their grey
            // pixels; unchecked stops the negative int from ToArgb from failing the cast to uint.
            m_cBackBuffer.Clear(unchecked((uint)BackColor.ToArgb()));
        }

        public void DrawControl()
        {
            // Returns without drawing until Initialize has produced a valid back buffer and map,
            // so calls made earlier, such as from the ZoomMode setter, draw nothing.
            if (m_cBackBuffer == null)
            {
                return;
            }
            if (!m_cBackBuffer.IsValid)
            {
                return;
            }
            if (m_cDatamap == null)
            {
                return;
            }
            if (!m_cDatamap.IsValid)
            {
                return;
            }

            // Each mode first clears the whole buffer to BackColor, so padding around a smaller
            // image shows the background and nothing is left over from the other mode's layout.
            switch (m_eZoomMode)
            {
            case EZoomMode.ZoomToFit:
            {
                m_cBackBuffer.Clear(unchecked((uint)BackColor.ToArgb()));
                DrawZoomToFit();
            }
            break;
            case EZoomMode.Zoom100:
            {
                m_cBackBuffer.Clear(unchecked((uint)BackColor.ToArgb()));
                DrawZoom100();
            }
            break;
            }
        }

        public void ResizeControl()
        {
            // The buffer is rebuilt at the new client size and both layouts are recomputed from
            // it; CalculateZoom100Pan resets the pan offsets, so a resize returns the unscaled
            // view to the map's top-left corner.
            m_cBackBuffer.Release();
            m_cBackBuffer.Create(ClientSize.Width, ClientSize.Height);
            m_cBackBuffer.Clear(unchecked((uint)BackColor.ToArgb()));

            CalculateZoomToFit();
            CalculateZoom100Pan();
            DrawControl();

            // Refresh makes OnPaint copy the newly drawn buffer to the screen.
            this.Refresh();
        }

        public void PanCenter()
        {
            // Has an effect only in Zoom100 mode, since zoom-to-fit shows the whole map and has no
            // pan offsets.
            if (m_eZoomMode != EZoomMode.Zoom100)
            {
                return;
            }

            // Centres each axis that can pan. With a 1000-column map in an 800-pixel client the
            // maximum offset is 200, so the view starts at column 100 and hides 100 columns on
            // each side. An axis that cannot pan keeps offset 0.
            if (m_nZoom100CanPanLeftRight)
            {
                m_iZoom100PanLeftOffset = m_iZoom100PanLeftRightMaximum / 2;
            }
            if (m_nZoom100CanPanUpDown)
            {
                m_iZoom100PanTopOffset = m_iZoom100PanUpDownMaximum / 2;
            }

            DrawControl();

            this.Refresh();
        }

        public void PanOrigin()
        {
            if (m_eZoomMode != EZoomMode.Zoom100)
            {
                return;
            }

            // Puts the map's top-left cell at the top-left of the image area.
            m_iZoom100PanLeftOffset = 0;
            m_iZoom100PanTopOffset = 0;

            DrawControl();

            this.Refresh();
        }

        /// <summary>
        /// Computes the largest image that fits the client at the map's aspect ratio, the map cells
        /// per screen pixel on each axis, and the padding that centres the image.
        /// </summary>
        private void CalculateZoomToFit()
        {
            int iDatamapWidth   = m_cDatamap.Width,
                iDatamapLength  = m_cDatamap.Length,
                iClientWidth    = ClientSize.Width,
                iClientHeight   = ClientSize.Height;

            double e;
            if (iDatamapWidth == iDatamapLength)
            {
                e = 1.0;
            }
            else if (iDatamapWidth > iDatamapLength)
            {
                e = (double)iDatamapLength / (double)iDatamapWidth;
            }
            else
            {
                e = (double)iDatamapWidth / (double)iDatamapLength;
            }

            // The fitted image fills whichever client dimension limits it and scales the other to
            // keep the datamap's aspect. In an 800 by 600 client with a 1000 by 500 map, the image
            // is 800 wide and 400 high.
            if ((double)iClientWidth * iDatamapLength <= (double)iClientHeight * iDatamapWidth)
            {
                m_iZoomToFitBitmapWidth = iClientWidth;
                m_iZoomToFitBitmapHeight = (int)((double)iClientWidth * iDatamapLength / iDatamapWidth);
            }
            else
            {
                m_iZoomToFitBitmapWidth = (int)((double)iClientHeight * iDatamapWidth / iDatamapLength);
                m_iZoomToFitBitmapHeight = iClientHeight;
            }

            // The ratios are map cells per screen pixel and serve both to sample the map when
            // drawing and to turn a pointer position back into a cell. With an 800 by 600 client
            // and a 300 by 600 map, the image is 300 by 600, both ratios are 1.0 and the left
            // padding is 250.
            m_fZoomToFitWidthRatio = (float)iDatamapWidth / (float)m_iZoomToFitBitmapWidth;
            m_fZoomToFitHeightRatio = (float)iDatamapLength / (float)m_iZoomToFitBitmapHeight;

            // Padding splits the unused space evenly with integer division, so an odd leftover
            // puts the extra pixel on the right or at the bottom.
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
        /// Lays out the unscaled view at one map cell per pixel, each axis on its own. A map longer
        /// than the client shows a client-sized window that pans from 0 to the difference; a
        /// shorter one is shown whole and centred. With an 800 by 600 client and a 1000 by 500 map,
        /// the view pans across 0 to 200 columns and sits 50 pixels down with no vertical pan.
        /// </summary>
        private void CalculateZoom100Pan()
        {
            int iDatamapWidth   = m_cDatamap.Width,
                iDatamapLength  = m_cDatamap.Length,
                iClientWidth    = ClientSize.Width,
                iClientHeight   = ClientSize.Height;

            // Offsets restart at 0 because the old values may exceed the new maximums.
            m_iZoom100PanLeftOffset = 0;
            m_iZoom100PanTopOffset = 0;

            if (iDatamapWidth > iClientWidth)
            {
                m_nZoom100CanPanLeftRight       = true;
                m_iZoom100BitmapWidth           = iClientWidth;
                m_iZoom100PanLeftRightMaximum   = iDatamapWidth - iClientWidth;
                m_iZoom100ClientLeftPadding     = 0;
            }
            else
            {
                m_nZoom100CanPanLeftRight       = false;
                m_iZoom100BitmapWidth           = iDatamapWidth;
                m_iZoom100PanLeftRightMaximum   = 0;
                m_iZoom100ClientLeftPadding     = (iClientWidth - iDatamapWidth) / 2;
            }

            if (iDatamapLength > iClientHeight)
            {
                m_nZoom100CanPanUpDown          = true;
                m_iZoom100BitmapHeight          = iClientHeight;
                m_iZoom100PanUpDownMaximum      = iDatamapLength - iClientHeight;
                m_iZoom100ClientTopPadding      = 0;
            }
            else
            {
                m_nZoom100CanPanUpDown          = false;
                m_iZoom100BitmapHeight          = iDatamapLength;
                m_iZoom100PanUpDownMaximum      = 0;
                m_iZoom100ClientTopPadding      = (iClientHeight - iDatamapLength) / 2;
            }
        }

        /// <summary>
        /// Shows a cross in the default pointer mode, where the brush outline follows the pointer,
        /// and a hand for dragging the view.
        /// </summary>
        private void ChangePointerMode()
        {
            switch (m_ePointerMode)
            {
            case EPointerMode.PointerDefault:
            {
                Cursor = Cursors.Cross;
            }
            break;
            case EPointerMode.PointerPan:
            {
                Cursor = Cursors.Hand;
            }
            break;
            }
        }

        /// <summary>
        /// Shared by the ZoomMode setter and the Z key: redraws the buffer in the current mode and
        /// repaints it.
        /// </summary>
        private void ChangeZoomMode()
        {
            DrawControl();
            this.Refresh();
        }

        /// <summary>
        /// -1 marks the pointer as over no map cell; OnMouseMove falls back to these values
        /// whenever the pointer leaves the image.
        /// </summary>
        private void SetMousePropertiesToDefaults()
        {
            m_iMouseXCoordinate     = -1;
            m_iMouseYCoordinate     = -1;
            m_fMouseXYDatamapValue  = 0.0F;
        }

        /// <summary>
        /// Copies an unscaled window of the map into the buffer. Rows and columns start at the pan
        /// offsets, and each cell lands at its window position plus the padding. The buffer is
        /// row-major, so the pixel at (x, y) goes to index y times the buffer width plus x.
        /// </summary>
        private void DrawZoom100()
        {
            int iToX, iToY, iFromX, iFromY, iClientX, iClientY;
            uint bval, pixel;

            int iBackbufferWidth = m_cBackBuffer.Width;

            // Row for bitmap.
            iFromY = m_iZoom100PanTopOffset;

            for (iToY = 0; iToY < m_iZoom100BitmapHeight; iToY++)
            {
                // Column for bitmap.
                iFromX = m_iZoom100PanLeftOffset;

                for (iToX = 0; iToX < m_iZoom100BitmapWidth; iToX++)
                {
                    // Maps a 0 to 100 value to a truncated grey level, so 50 gives 127 and 0 gives
                    // 0; the pixel has full alpha and the same level in red, green and blue.
                    bval    = (uint)(m_cDatamap.Array[iFromY][iFromX] * 2.55f);
                    pixel   = 0xff000000 + (bval << 16) + (bval << 8) + bval;

                    iClientX = iToX + m_iZoom100ClientLeftPadding;
                    iClientY = iToY + m_iZoom100ClientTopPadding;

                    m_cBackBuffer.Array[(iClientY * iBackbufferWidth) + iClientX] = pixel;

                    iFromX++;
                }

                iFromY++;
            }
        }

        /// <summary>
        /// The direct copy runs only when the buffer has exactly the map's dimensions; any other
        /// size goes through nearest-neighbour sampling into the fitted, padded rectangle.
        /// </summary>
        private void DrawZoomToFit()
        {
            if (m_cBackBuffer.Width != m_cDatamap.Width || m_cBackBuffer.Height != m_cDatamap.Length)
            {
                DrawZoomToFitNearestNeighbor();
                return;
            }

            DrawZoomToFit1To1();
        }

        /// <summary>
        /// Copies every cell in row order into consecutive buffer entries with one running index.
        /// This matches the buffer's row-major layout because the two widths are equal here.
        /// </summary>
        private void DrawZoomToFit1To1()
        {
            int iFromX, iFromY;
            uint bval, pixel;

            int iIndex = 0;

            for (iFromY = 0; iFromY < m_cDatamap.Length; iFromY++)
            {
                for (iFromX = 0; iFromX < m_cDatamap.Width; iFromX++)
                {
                    bval        = (uint)(m_cDatamap.Array[iFromY][iFromX] * 2.55f);
                    pixel       = 0xff000000 + (bval << 16) + (bval << 8) + bval;

                    m_cBackBuffer.Array[iIndex++] = pixel;
                }
            }
        }

        /// <summary>
        /// Fills the fitted rectangle by taking, for each screen pixel, the map cell at its
        /// position times the ratio, truncated.
        /// </summary>
        private void DrawZoomToFitNearestNeighbor()
        {
            int iToX, iToY, iClientX, iClientY, iFromX, iFromY;
            uint bval, pixel;

            int iDatamapWidth     = m_cDatamap.Width;
            int iDatamapLength    = m_cDatamap.Length;
            int iBackbufferWidth    = m_cBackBuffer.Width;

            for (iToY = 0; iToY < m_iZoomToFitBitmapHeight; iToY++)
            {
                for (iToX = 0; iToX < m_iZoomToFitBitmapWidth; iToX++)
                {
                    // Pixel 799 with ratio 1.25 reads column 998; the clamp catches any product
                    // that float rounding pushes up to the map width.
                    iFromX = (int)(iToX * m_fZoomToFitWidthRatio);
                    if (iFromX >= iDatamapWidth)
                    {
                        iFromX = iDatamapWidth - 1;
                    }

                    iFromY = (int)(iToY * m_fZoomToFitHeightRatio);
                    if (iFromY >= iDatamapLength)
                    {
                        iFromY = iDatamapLength - 1;
                    }

                    bval    = (uint)(m_cDatamap.Array[iFromY][iFromX] * 2.55f);
                    pixel   = 0xff000000 + (bval << 16) + (bval << 8) + bval;

                    // Padding shifts the image so it is centred in the client.
                    iClientX = iToX + m_iZoomToFitClientLeftPadding;
                    iClientY = iToY + m_iZoomToFitClientTopPadding;

                    m_cBackBuffer.Array[(iClientY * iBackbufferWidth) + iClientX] = pixel;
                }
            }
        }

        // ---------------------------------------------------------------
        // Delegates
        // ---------------------------------------------------------------
        public delegate void PointerModeStateChangedHandler(object sender);
        public delegate void ZoomModeStateChangedHandler(object sender);

        // ---------------------------------------------------------------
        // Events
        // ---------------------------------------------------------------
        public event PointerModeStateChangedHandler PointerModeStateChanged;
        /// <summary>
        /// Raised in this class only by Initialize and the P key; the PointerMode setter does not
        /// raise it.
        /// </summary>
        protected virtual void OnPointerModeStateChanged()
        {
            if (PointerModeStateChanged != null)
            {
                PointerModeStateChanged(this);
            }
        }

        public event ZoomModeStateChangedHandler ZoomModeStateChanged;
        /// <summary>
        /// Raised in this class only by Initialize and the Z key; the ZoomMode setter does not
        /// raise it.
        /// </summary>
        protected virtual void OnZoomModeStateChanged()
        {
            if (ZoomModeStateChanged != null)
            {
                ZoomModeStateChanged(this);
            }
        }

        // ---------------------------------------------------------------
        // Overrides
        // ---------------------------------------------------------------
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Keys pressed with Alt or Control are left for other handlers, so only plain or
            // shifted C, Home, P and Z act here.
            base.OnKeyDown(e);
            if (e.Alt)
            {
                return;
            }
            if (e.Control)
            {
                return;
            }

            switch (e.KeyCode)
            {
            // C and Home are marked handled even outside Zoom100 mode, where the pan methods do
            // nothing.
            case Keys.C:
            {
                PanCenter();
                e.Handled = true;

            }
            break;
            case Keys.Home:
            {
                PanOrigin();
                e.Handled = true;
            }
            break;
            // P flips between the two pointer modes and, unlike the property setter, notifies
            // listeners.
            case Keys.P:
            {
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
            }
            break;
            // Z flips the zoom mode, redraws in it and notifies listeners; both layouts are
            // already computed, so nothing is recalculated.
            case Keys.Z:
            {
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

            }
            break;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Set focus to this User Interface element.
            if (Focused == false)
            {
                Focus();
            }

            // Records the press position as the starting anchor for a pan drag; OnMouseMove moves
            // this anchor with each pan step.
            if (e.Button == MouseButtons.Left)
            {
                m_nIsMouseLeftDown = true;
                m_iMouseDownXCoordinate = e.X;
                m_iMouseDownYCoordinate = e.Y;
            }
        }

        /// <summary>
        /// Tracks the pointer in client pixels for the brush outline, converts it to a map cell and
        /// value for the Mouse properties, and in Zoom100 pan mode drags the view.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            int iMouseX = e.X, iMouseY = e.Y; 

            base.OnMouseMove(e);

            // Test if the mouse is outside of the client region.
            if (iMouseX < 0 || iMouseY < 0 || iMouseX >= ClientSize.Width || iMouseY >= ClientSize.Height)
            {
                // Off the control, the map coordinates and value are reset and the method returns
                // without repainting.
                m_iMouseX = -1;
                m_iMouseY = -2;
                m_iMouseXCoordinate = -1;
                m_iMouseYCoordinate = -1;
                m_fMouseXYDatamapValue = 0.0F;
                return;
            }

            // The raw client position is kept even over padding, so OnPaint can centre the outline
            // on the pointer.
            m_iMouseX = iMouseX;
            m_iMouseY = iMouseY;

            switch (m_eZoomMode)
            {
            case EZoomMode.ZoomToFit:
            {
                // Test if the mouse is outside of the visible image.
                if (m_iZoomToFitClientLeftPadding > 0)
                {
                    // A padding test is needed only on an axis that has padding; with none, the
                    // image spans that axis and the client bounds test above already covers it.
                    if (iMouseX < m_iZoomToFitClientLeftPadding || iMouseX > (m_iZoomToFitClientLeftPadding + m_iZoomToFitBitmapWidth) - 1)
                    {
                        SetMousePropertiesToDefaults();
                        return;
                    }
                }
                if (m_iZoomToFitClientTopPadding > 0)
                {
                    if (iMouseY < m_iZoomToFitClientTopPadding || iMouseY > (m_iZoomToFitClientTopPadding + m_iZoomToFitBitmapHeight) - 1)
                    {
                        SetMousePropertiesToDefaults();
                        return;
                    }
                }

                // Removing the padding and scaling by the ratio gives the cell. With an 800 by 600
                // client and a 1000 by 500 map, the padding is 0 left and 100 top and both ratios
                // are 1.25, so pointer (400, 300) maps to cell (500, 250).
                iMouseX             -= m_iZoomToFitClientLeftPadding;
                iMouseY             -= m_iZoomToFitClientTopPadding;
                m_iMouseXCoordinate  = (int)((double)iMouseX * m_fZoomToFitWidthRatio);
                m_iMouseYCoordinate  = (int)((double)iMouseY * m_fZoomToFitHeightRatio);

                // Scaling can still land outside the map, for example on the extra row when the
                // leftover space is one pixel and the top padding rounds to 0, so the cell is
                // checked against the map too.
                if (m_iMouseXCoordinate < 0 || m_iMouseXCoordinate > m_cDatamap.Width - 1)
                {
                    SetMousePropertiesToDefaults();
                    return;
                }
                if (m_iMouseYCoordinate < 0 || m_iMouseYCoordinate > m_cDatamap.Length - 1)
                {
                    SetMousePropertiesToDefaults();
                    return;
                }
                m_fMouseXYDatamapValue = m_cDatamap.GetValue(m_iMouseXCoordinate, m_iMouseYCoordinate);

                // Repaints so the brush outline follows the pointer.
                this.Refresh();
            }
            break;
            case EZoomMode.Zoom100:
            {
                // Test if the mouse is outside of the visible image.
                if (m_iZoom100ClientLeftPadding > 0)
                {
                    // On a padded axis the image spans the map's full size, because in Zoom100
                    // only an axis shorter than the client gets padding.
                    if (iMouseX < m_iZoom100ClientLeftPadding || iMouseX > (m_iZoom100ClientLeftPadding + m_cDatamap.Width) - 1)
                    {
                        SetMousePropertiesToDefaults();
                        return;
                    }
                }
                if (m_iZoom100ClientTopPadding > 0)
                {
                    if (iMouseY < m_iZoom100ClientTopPadding || iMouseY > (m_iZoom100ClientTopPadding + m_cDatamap.Length) - 1)
                    {
                        SetMousePropertiesToDefaults();
                        return;
                    }
                }

                // A cell is the position inside the image plus the pan offset; with a 50-pixel top
                // padding and a left offset of 100, pointer (10, 60) is cell (110, 10).
                m_iMouseXCoordinate = (iMouseX - m_iZoom100ClientLeftPadding) + m_iZoom100PanLeftOffset;
                m_iMouseYCoordinate = (iMouseY - m_iZoom100ClientTopPadding) + m_iZoom100PanTopOffset;

                if (m_iMouseXCoordinate < 0 || m_iMouseXCoordinate > m_cDatamap.Width - 1)
                {
                    SetMousePropertiesToDefaults();
                    return;
                }
                if (m_iMouseYCoordinate < 0 || m_iMouseYCoordinate > m_cDatamap.Length - 1)
                {
                    SetMousePropertiesToDefaults();
                    return;
                }
                m_fMouseXYDatamapValue = m_cDatamap.GetValue(m_iMouseXCoordinate, m_iMouseYCoordinate);

                // Dragging pans only in pan mode with the left button held and at least one axis
                // able to pan; outside pan mode the code skips to the final refresh.
                if (m_ePointerMode == EPointerMode.PointerPan)
                {
                    if (m_nZoom100CanPanLeftRight == false && m_nZoom100CanPanUpDown == false)
                    {
                        return;
                    }
                    if (m_nIsMouseLeftDown == false)
                    {
                        return;
                    }

                    // The offset moves opposite to the pointer so the map follows the drag: moving
                    // 20 pixels left of the anchor adds 20 to the left offset and shows columns
                    // further right. The anchor then moves to the current point, so each event
                    // applies only the new movement.
                    int iPanX = m_iMouseDownXCoordinate - iMouseX,
                        iPanY = m_iMouseDownYCoordinate - iMouseY;

                    if (iPanX == 0 && iPanY == 0)
                    {
                        return;
                    }

                    m_iMouseDownXCoordinate = iMouseX;
                    m_iMouseDownYCoordinate = iMouseY;
                    
                    m_iZoom100PanLeftOffset += iPanX;
                    m_iZoom100PanTopOffset  += iPanY;

                    // Clamping keeps the window inside the map; an axis that cannot pan has a
                    // maximum of 0, so its offset stays at 0.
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
                    // Redraws the buffer at the new offsets before the refresh copies it to the
                    // screen.
                    DrawControl();
                }

                this.Refresh();
            }
            break;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Ends any pan drag, so later moves with the button up no longer pan.
            m_nIsMouseLeftDown      = false;
            m_iMouseDownXCoordinate = 0;
            m_iMouseDownYCoordinate = 0;
        }

        /// <summary>
        /// Copies the back buffer to the control and, in default pointer mode only, outlines the
        /// brush at the raw pointer position; without a valid buffer the control is filled with
        /// BackColor instead.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
        	base.OnPaint(pe);

            if (m_cBackBuffer.IsValid)
            {
                pe.Graphics.DrawImage(m_cBackBuffer.Bitmap, 0, 0);

                if (m_ePointerMode == EPointerMode.PointerDefault)
                {
                    int iBrushSize;
                    switch (m_eZoomMode)
                    {
                    case EZoomMode.ZoomToFit:
                    {
                        // In zoom-to-fit the brush size is treated as map cells and scaled to
                        // screen pixels: size 50 with an 800-pixel image of a 1000-column map
                        // gives 40 pixels.
                        iBrushSize = (int)((float)m_iBrushSize * (float)((float)m_iZoomToFitBitmapWidth / (float)m_cDatamap.Width));
                    }
                    break;
                    default:
                    {
                        iBrushSize = m_iBrushSize;
                    }
                    break;
                    }

                    // The frame is two pixels larger than the brush and offset by half, which
                    // centres it on the pointer: a 40-pixel brush gives a 42-pixel frame starting
                    // 21 pixels up and left.
                    int iFrame  = iBrushSize + 2;
                    int iOffset = iFrame / 2;

                    switch (m_eBrushType)
                    {
                    case EBrushType.Square:
                    {
                        pe.Graphics.DrawRectangle(Pens.Yellow, m_iMouseX - iOffset, m_iMouseY - iOffset, iFrame, iFrame);
                    }
                    break;
                    case EBrushType.Round:
                    {
                        pe.Graphics.DrawEllipse(Pens.Yellow, m_iMouseX - iOffset, m_iMouseY - iOffset, iFrame, iFrame);
                    }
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
        /// OnPaint covers the client either with the client-sized buffer or with BackColor, so no
        /// separate background pass is needed.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        	// Overridden this method so it does not use OnPaint graphic surface
            // see http://bugs.mono-project.com/show_bug.cgi?id=82098
        	return;
        }

        /// <summary>
        /// Managed cleanup runs only when disposing is true: it releases the back buffer, then the
        /// designer container, before the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeCore();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // ---------------------------------------------------------------
        // Variables
        // ---------------------------------------------------------------
        private EPointerMode    m_ePointerMode;
        private EZoomMode       m_eZoomMode;

        /// <summary>
        /// m_iMouseX and m_iMouseY are client pixels used only to place the outline; the Coordinate
        /// pair is the map cell, and the MouseDown pair is the pan anchor, meaningful only while
        /// m_nIsMouseLeftDown is true.
        /// </summary>
        private int             m_iMouseX;
        private int             m_iMouseY;
        private int             m_iMouseXCoordinate;
        private int             m_iMouseYCoordinate;
        private float           m_fMouseXYDatamapValue;
        private bool            m_nIsMouseLeftDown;
        private int             m_iMouseDownXCoordinate;
        private int             m_iMouseDownYCoordinate;

        /// <summary>
        /// Brush settings, given defaults by Initialize and not range-checked by their setters.
        /// </summary>
        private float           m_fBrushColor;
        private int             m_iBrushSize;
        private EBrushType      m_eBrushType;
        private int             m_iBrushBlend;

        // Zoom to fit variables.
        private int             m_iZoomToFitBitmapWidth;
        /// <summary>
        /// Written by CalculateZoomToFit; the bitmap size is the fitted image in screen pixels, and
        /// the ratios convert screen pixels to map cells.
        /// </summary>
        private int             m_iZoomToFitBitmapHeight;
        private float           m_fZoomToFitWidthRatio;
        private float           m_fZoomToFitHeightRatio;
        private int             m_iZoomToFitClientLeftPadding;
        private int             m_iZoomToFitClientTopPadding;

        // Zoom 100% pan variables.
        private bool            m_nZoom100CanPanLeftRight;
        /// <summary>
        /// Written by CalculateZoom100Pan and the pan code; each offset stays between 0 and its
        /// maximum, and each Can flag is true exactly when its maximum is positive.
        /// </summary>
        private bool            m_nZoom100CanPanUpDown;
        private int             m_iZoom100BitmapWidth;
        private int             m_iZoom100BitmapHeight;
        private int             m_iZoom100ClientLeftPadding;
        private int             m_iZoom100ClientTopPadding;
        private int             m_iZoom100PanLeftOffset;
        private int             m_iZoom100PanTopOffset;
        private int             m_iZoom100PanLeftRightMaximum;
        private int             m_iZoom100PanUpDownMaximum;

        // ---------------------------------------------------------------
        // Component Designer defined variables.
        // ---------------------------------------------------------------
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created with the control; Initialize sizes them, and DrawControl checks IsValid on each
        /// before drawing.
        /// </summary>
        private BackBuffer      m_cBackBuffer   = new BackBuffer();
        private Datamap         m_cDatamap      = new Datamap();

        // ---------------------------------------------------------------
        // Enums
        // ---------------------------------------------------------------
        public enum EBrushType
        {
            Square              = 0,
            Round               = 1,
        };
        public enum EPointerMode
        {
            PointerDefault      = 0,
            PointerPan          = 1,
        };
        public enum EZoomMode
        {
            /// <summary>
            /// ZoomToFit scales the whole map into the client; Zoom100 shows one map cell per
            /// screen pixel.
            /// </summary>
            ZoomToFit           = 0,
            Zoom100             = 1,
        };

        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
