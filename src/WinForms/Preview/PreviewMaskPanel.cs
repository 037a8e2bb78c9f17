/*
 * Shows a datamap and a matching mask in a WinForms panel by filling an off-screen 32-bit back
 * buffer, which OnPaint then copies to the screen. Initialize must run first: it stores both
 * datamaps, resets every mode, computes the zoom geometry and creates the buffer, and later calls
 * rely on a stored datamap. CalculateZoomPercent turns the zoom mode or percent plus the client
 * size into a scale factor, centering pads and pan limits, and the three Draw* routines and the
 * mouse probe all read these. Keyboard, wheel and drag handlers change that shared state,
 * recompute it, redraw the buffer, request a repaint and raise a state-changed event so outside
 * code can read the new values.
 */
using QUAMERA.HMES.Generics;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.Settings.Colors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace QUAMERA.HMES.WinForms.Preview
{
    /// <summary>
    /// Panel subclass that owns the back buffer and the colorset it draws with; its properties and
    /// events give a surrounding toolbar the current modes, the zoom and the datamap value under
    /// the pointer.
    /// </summary>
    [ToolboxBitmap(typeof(Panel))]
    [ToolboxItem(true)]
    [ToolboxItemFilter("System.Windows.Forms")]
    [Description("A preview panel viewport control that shows a grayscale or color bitmap of the datamap.")]
    internal class PreviewMaskPanel : Panel
    {
        //==========================================================================================
        #region EPointerMode Enum

        public enum EPointerMode
        {
            /// <summary>
            /// PointerDefault shows a cross cursor and never pans; PointerPan shows a hand, and a
            /// left-button drag then moves the view when the zoomed image is larger than the panel.
            /// </summary>
            PointerDefault,
            PointerPan
        }

        public const EPointerMode POINTERMODE_MINIMUM = EPointerMode.PointerDefault;
        public const EPointerMode POINTERMODE_MAXIMUM = EPointerMode.PointerPan;
        public const EPointerMode POINTERMODE_DEFAULT = EPointerMode.PointerDefault;

        /// <summary>
        /// These counts are plain literals, not derived from the enums, so adding a member needs
        /// the count and the MAXIMUM constant changed by hand.
        /// </summary>
        public const int POINTERMODE_COUNT = 2;

        #endregion
        //==========================================================================================
        #region ERenderMode Enum

        public enum ERenderMode
        {
            /// <summary>
            /// Picks which colorset ChangeRenderMode builds; the datamap and overlay views use that
            /// colorset, the mask view does not.
            /// </summary>
            Grayscale,
            Color
        }

        public const ERenderMode RENDERMODE_MINIMUM = ERenderMode.Grayscale;
        public const ERenderMode RENDERMODE_MAXIMUM = ERenderMode.Color;
        public const ERenderMode RENDERMODE_DEFAULT = ERenderMode.Grayscale;

        public const int RENDERMODE_COUNT = 2;

        #endregion
        //==========================================================================================
        #region EViewMode Enum

        public enum EViewMode
        {
            /// <summary>
            /// Datamap draws values through the colorset, Mask draws mask values as gray, and
            /// Overlay tints the colored datamap red wherever the mask is above zero.
            /// </summary>
            Datamap,
            Mask,
            Overlay
        }

        public const EViewMode VIEWMODE_MINIMUM = EViewMode.Datamap;
        public const EViewMode VIEWMODE_MAXIMUM = EViewMode.Overlay;
        public const EViewMode VIEWMODE_DEFAULT = EViewMode.Datamap;

        public const int VIEWMODE_COUNT = 3;

        #endregion
        //==========================================================================================
        #region EZoomMode Enum

        public enum EZoomMode
        {
            /// <summary>
            /// ZoomToFit derives the scale from the client size on each recompute; ZoomPercent uses
            /// m_iZoomPercent, which keeps its value while fit mode is active.
            /// </summary>
            ZoomToFit,
            ZoomPercent
        }

        public const EZoomMode ZOOMMODE_MINIMUM = EZoomMode.ZoomToFit;
        public const EZoomMode ZOOMMODE_MAXIMUM = EZoomMode.ZoomPercent;
        public const EZoomMode ZOOMMODE_DEFAULT = EZoomMode.ZoomToFit;

        public const int ZOOMMODE_COUNT = 2;

        #endregion
        //==========================================================================================

        private const int ZOOM_MINIMUM = 10;
        /// <summary>
        /// The keyboard, wheel, ZoomIn and ZoomOut paths stop stepping at 10 and 1000 percent.
        /// </summary>
        private const int ZOOM_MAXIMUM = 1000;

        /// <summary>
        /// Steps are 10 below 100% and 100 from 100% up, so stepping in from 90 gives 100 and then
        /// 200, and stepping out from 200 gives 100 and then 90.
        /// </summary>
        private const int ZOOM_INCREMENT_LOWER = 10;
        private const int ZOOM_INCREMENT_UPPER = 100;

        //==========================================================================================
        #region Members

        private Datamap                         m_cDatamapSource;
        /// <summary>
        /// The draw loops index the mask with the main datamap's width and length, so both maps are
        /// expected to have the same dimensions.
        /// </summary>
        private Datamap                         m_cDatamapMaskSource;

        /// <summary>
        /// Holds a uint ARGB pixel array that the draw routines write, plus the bitmap OnPaint
        /// draws; Draw recreates it whenever its size differs from the client area.
        /// </summary>
        private BackBuffer                      m_cBackBuffer = new BackBuffer();
        /// <summary>
        /// Maps a datamap value to a packed ARGB uint, either on its own scale or, when
        /// normalizing, on the auto range that Initialize sets from the datamap's Low and High.
        /// </summary>
        private Colorset                        m_cColorset = new Colorset();

        private EPointerMode                    m_ePointerMode;
        private ERenderMode                     m_eRenderMode;
        private EViewMode                       m_eViewMode;
        private EZoomMode                       m_eZoomMode;

        /// <summary>
        /// When true, pixels go through ColorARGBAutoRange instead of ColorARGB, and the flag is
        /// also passed to Colorset.Create.
        /// </summary>
        private bool                            m_nIsNormalize;

        /// <summary>
        /// Datamap cell under the pointer, or -1 on both axes when the pointer is outside the panel
        /// or outside the drawn map; the two values below are 0 in that case.
        /// </summary>
        private int                             m_iMouseXCoordinate;
        private int                             m_iMouseYCoordinate;
        private float                           m_fMouseXYDatamapValue;
        private float                           m_fMouseXYMaskValue;

        /// <summary>
        /// Drag anchor in screen pixels; each pan step moves it to the latest mouse position, so
        /// every move adds only its own delta.
        /// </summary>
        private bool                            m_nIsMouseLeftDown;
        private int                             m_iMouseDownXCoordinate;
        private int                             m_iMouseDownYCoordinate;

        /// <summary>
        /// CalculateZoomPercent writes the factors below: m_fZoomFactor is datamap cells per screen
        /// pixel (100 / percent) and m_fZoomFactorInverse is screen pixels per cell, so 250% gives
        /// 0.4 and 2.5.
        /// </summary>
        private int                             m_iZoomPercent;
        /// <summary>
        /// Percent at which the whole map fits the client area; the +/- keys and the wheel snap to
        /// a step near it when they leave fit mode.
        /// </summary>
        private float                           m_fZoomToFit;
        private float                           m_fZoomFactor;
        private float                           m_fZoomFactorInverse;
        private int                             m_iZoomSourceWidth;             // Width after Zoom
        private int                             m_iZoomSourceHeight;            // Height after Zoom
        private int                             m_iPadZoomCenterX;              // Pad if Datamap Width is < Control Width and Canvas is Centered
        private int                             m_iPadZoomCenterY;              // Pad if Datamap Height is < Control Height and Canvas is Centered
        private int                             m_iZoomDrawWidth;               // Width of Drawn Image when Zoomed out less than Centered Width
        private int                             m_iZoomDrawHeight;              // Height of Drawn Image when Zoomed out less than Centered Height

        /// <summary>
        /// Pan offsets are in screen pixels of the zoomed image and stay between 0 and the matching
        /// maximum, which is the zoomed size minus the client size, or 0 when the image fits on
        /// that axis.
        /// </summary>
        private bool                            m_nCanPanLeftRight = false;
        private bool                            m_nCanPanUpDown = false;
        private int                             m_iPanLeftOffset = 0;
        private int                             m_iPanTopOffset = 0;
        private int                             m_iPanLeftRightMaximum = 0;
        private int                             m_iPanUpDownMaximum = 0;

        /// <summary>
        /// Child labels of the panel, hidden until F1; the shadow sits behind the popup, two pixels
        /// lower and further right.
        /// </summary>
        private Label                           m_labelHelpPopup = new Label();
        private Label                           m_labelHelpPopupShadow = new Label();

        #endregion
        //==========================================================================================

        public PreviewMaskPanel()
            : base()
        {
            // The double-buffer styles with AllPaintingInWmPaint and UserPaint, together with the
            // empty OnPaintBackground, leave OnPaint as the only code that puts pixels on screen,
            // so a repaint does not flash the background first.
            InitializeComponent();
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            // TabStop lets the panel take keyboard focus so that OnKeyDown receives the shortcut
            // keys; OnMouseDown also gives it focus on a click.
            TabStop = true;
        }

        /// <summary>
        /// Runs only from Dispose(true): releases the back buffer and disposes the two help labels.
        /// </summary>
        private void DisposeCore()
        {
            if (m_cBackBuffer != null)
            {
                m_cBackBuffer.Release();
            }
            if (m_labelHelpPopup != null)
            {
                m_labelHelpPopup.Dispose();
            }
            if (m_labelHelpPopupShadow != null)
            {
                m_labelHelpPopupShadow.Dispose();
            }
        }

        #region Properties

        /// <summary>
        /// Read-only; only Initialize sets the datamap, and only after checking that it is not
        /// empty.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Datamap DatamapSource
        {
            get { return m_cDatamapSource; }
        }

        /// <summary>
        /// Unlike Initialize, this setter stores the mask unchecked and triggers no redraw; Draw
        /// returns early while the mask is null or empty.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Datamap DatamapMaskSource
        {
            get { return m_cDatamapMaskSource; }
            set { m_cDatamapMaskSource = value; }
        }



        /// <summary>
        /// Changing the mode here updates the cursor but raises no PointerModeStateChanged event;
        /// the P key path raises it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EPointerMode PointerMode
        {
            get { return m_ePointerMode; }
            set
            {
                m_ePointerMode = value;
                ChangePointerMode();
            }
        }

        /// <summary>
        /// The setter rebuilds the colorset but does not redraw, so the change shows only after the
        /// next Draw.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ERenderMode RenderMode
        {
            get { return m_eRenderMode; }
            set
            {
                m_eRenderMode = value;
                ChangeRenderMode();
            }
        }

        /// <summary>
        /// Only stores the mode; the key handlers follow it with Draw, Refresh and
        /// OnViewModeStateChanged, and other callers need the same steps.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EViewMode ViewMode
        {
            get { return m_eViewMode; }
            set
            {
                m_eViewMode = value;
            }
        }

        /// <summary>
        /// Recomputes the zoom geometry at once, which reads the datamap, so Initialize must have
        /// stored one; nothing is redrawn.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EZoomMode ZoomMode
        {
            get { return m_eZoomMode; }
            set
            {
                m_eZoomMode = value;
                CalculateZoomPercent();
            }
        }

        /// <summary>
        /// The value is stored as given, and CalculateZoomPercent replaces only 0, with 100. The
        /// buffer is redrawn only in percent mode because fit mode ignores the percent, but
        /// ZoomPercentChanged fires in both modes.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ZoomPercent
        {
            get { return m_iZoomPercent; }
            set
            {
                m_iZoomPercent = value;
                CalculateZoomPercent();
                if (m_eZoomMode == EZoomMode.ZoomPercent)
                {
                    Draw();
                }
                OnZoomPercentChanged();
            }
        }

        /// <summary>
        /// Rebuilds the colorset because Colorset.Create takes the normalize flag; no redraw or
        /// event follows.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsNormalize
        {
            get { return m_nIsNormalize; }
            set
            {
                m_nIsNormalize = value;
                ChangeRenderMode();
            }
        }



        /// <summary>
        /// Toolbar readouts refreshed by OnMouseMove; the coordinates are datamap cells, not screen
        /// pixels.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int MouseXCoordinate  // (toolbar)
        {
            get { return m_iMouseXCoordinate; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int MouseYCoordinate // (toolbar)
        {
            get { return m_iMouseYCoordinate; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float MouseXYDatamapValue // (toolbar)
        {
            get { return m_fMouseXYDatamapValue; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float MouseXYMaskValue // (toolbar)
        {
            get { return m_fMouseXYMaskValue; }
        }
        #endregion
        //==========================================================================================
        #region Render Methods

        public void Initialize(Datamap cDatamap, Datamap cMask)
        {
            // Both maps must be non-empty, otherwise the call returns and the panel keeps its
            // previous datamaps and settings.
            if (Datamap.IsNullOrEmpty(cDatamap)) return;
            if (Datamap.IsNullOrEmpty(cMask)) return;
            m_cDatamapSource = cDatamap;
            m_cDatamapMaskSource = cMask;
            // The percent starts at 100 while fit mode is selected, so a later switch to percent
            // mode shows the map at 1:1.
            m_iZoomPercent = ZOOM_INCREMENT_UPPER;
            OnZoomPercentChanged();
            m_ePointerMode = EPointerMode.PointerDefault;
            m_eRenderMode = ERenderMode.Grayscale;
            m_eViewMode = EViewMode.Datamap;
            m_eZoomMode = EZoomMode.ZoomToFit;
            // Each state event fires after its field has been reset, so listeners read the new
            // values.
            OnPointerModeStateChanged();
            OnRenderModeStateChanged();
            OnViewModeStateChanged();
            OnZoomModeStateChanged();
            m_nIsNormalize = false;
            OnNormalizeModeStateChanged();
            SetMousePropertiesToDefaults();
            // The geometry needs the datamap stored above; the buffer is created afterwards at
            // client size, so the first Draw does not have to recreate it.
            CalculateZoomPercent();
            ChangePointerMode();
            ChangeRenderMode();
            // The auto range covers only the datamap's Low to High; the mask plays no part in it.
            m_cColorset.SetAutoRangeScaler(m_cDatamapSource.Low, m_cDatamapSource.High);
            m_cBackBuffer.Create(ClientRectangle.Width, ClientRectangle.Height);
            // Initialize only clears the new buffer and draws no data, so the caller still has to
            // call Draw and then repaint.
            Clear();
            HelpPopupInitialize();
        }

        public void Clear()
        {
            // Fills the whole buffer with the panel's BackColor as a packed ARGB uint, which is
            // what stays visible in the centering pads.
            m_cBackBuffer.Clear((UInt32)BackColor.ToArgb());
        }

        /// <summary>
        /// Renders into the back buffer only; callers follow it with Refresh or Invalidate to show
        /// the result.
        /// </summary>
        public void Draw()
        {
            if (Datamap.IsNullOrEmpty(m_cDatamapSource)) return;
            if (Datamap.IsNullOrEmpty(m_cDatamapMaskSource)) return;
            if (m_cBackBuffer == null) return;
            // A resized control gets a back buffer and zoom values that match its new client size.
            if (m_cBackBuffer.Width != ClientRectangle.Width || m_cBackBuffer.Height != ClientRectangle.Height)
            {
                // The geometry is recomputed after the new buffer exists because the pads and pan
                // limits depend on the client size.
                m_cBackBuffer.Release();
                m_cBackBuffer.Create(ClientRectangle.Width, ClientRectangle.Height);
                CalculateZoomPercent();
            }
            // If Create did not give a valid buffer, nothing is drawn, and OnPaint then clears
            // with BackColor.
            if (!m_cBackBuffer.IsValid) return;
            Clear();
            // Each view writes only the pixels that map to datamap cells; all other pixels keep
            // the BackColor from Clear.
            switch (m_eViewMode)
            {
                case EViewMode.Datamap:
                    DrawZoomDatamap();
                    break;
                case EViewMode.Mask:
                    DrawZoomMask();
                    break;
                case EViewMode.Overlay:
                    DrawZoomOverlay();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fit mode never pans, so the call does nothing there. Otherwise each pannable offset goes
        /// to half its range: a zoomed width of 2000 in an 800-wide panel gives a left offset of
        /// 600.
        /// </summary>
        public void PanCenter()
        {
            if (m_eZoomMode == EZoomMode.ZoomToFit) return;
            if (m_nCanPanLeftRight)
            {
                m_iPanLeftOffset = m_iPanLeftRightMaximum / 2;
            }
            if (m_nCanPanUpDown)
            {
                m_iPanTopOffset = m_iPanUpDownMaximum / 2;
            }
            Draw();
        }

        /// <summary>
        /// Resets both offsets so the map's top-left corner is at the panel's top-left; in fit mode
        /// the call does nothing.
        /// </summary>
        public void PanOrigin()
        {
            if (m_eZoomMode == EZoomMode.ZoomToFit) return;
            m_iPanLeftOffset = 0;
            m_iPanTopOffset = 0;
            Draw();
        }

        public void ZoomIn()
        {
            // From 900 a step reaches 1000, and further calls then return at once.
            if (m_iZoomPercent == ZOOM_MAXIMUM) return;
            if (m_iZoomPercent >= ZOOM_INCREMENT_UPPER)
            {
                m_iZoomPercent += ZOOM_INCREMENT_UPPER;
            }
            else
            {
                m_iZoomPercent += ZOOM_INCREMENT_LOWER;
            }
            // The geometry is always recomputed, but the buffer is redrawn only in percent mode;
            // no repaint is requested here, so the caller must invalidate.
            CalculateZoomPercent();
            if (m_eZoomMode == EZoomMode.ZoomPercent)
            {
                Draw();
            }
            OnZoomPercentChanged();
        }

        public void ZoomOut()
        {
            // At or below 100 the step is 10, so 100 becomes 90 and 200 becomes 100; at 10 further
            // calls return.
            if (m_iZoomPercent == ZOOM_MINIMUM) return;
            if (m_iZoomPercent <= ZOOM_INCREMENT_UPPER)
            {
                m_iZoomPercent -= ZOOM_INCREMENT_LOWER;
            }
            else
            {
                m_iZoomPercent -= ZOOM_INCREMENT_UPPER;
            }
            CalculateZoomPercent();
            if (m_eZoomMode == EZoomMode.ZoomPercent)
            {
                Draw();
            }
            OnZoomPercentChanged();
        }

        public void SaveScreenshot()
        {
            // Saves the current back buffer contents, not a fresh capture of the screen, through a
            // save dialog whose title and default name come from the resources.
            m_cBackBuffer.SaveBitmapToImageFile(Resources.zScreenshot_FileSaveDialog_Title, Resources.zScreenshot_FileSaveDialog_FileName);
        }

        /// <summary>
        /// Works out the scale, drawn size, centering pads and pan limits from the zoom mode and
        /// ClientSize, then shifts and clamps the pan offsets; it dereferences the datamap, so it
        /// needs one stored.
        /// </summary>
        private void CalculateZoomPercent() // (dynamic adjust)
        {
            int iDatamapWidth = m_cDatamapSource.Width;
            int iDatamapLength = m_cDatamapSource.Length;
            int nViewableWidth = ClientSize.Width;
            int nViewableHeight = ClientSize.Height;
            int iTotalWidth;
            int iTotalHeight;
            float fZoomWidth;
            float fZoomHeight;
            if (m_eZoomMode == EZoomMode.ZoomToFit)
            {
                // The fit scale is the smaller of the two axis ratios so the whole map fits: an
                // 800×600 panel and a 400×200 map give 200% across and 300% down, so 200% is used,
                // with factor 0.5 and inverse 2.
                fZoomWidth = 100.0f * ((float)nViewableWidth / iDatamapWidth);      // My zoom factor would be?
                fZoomHeight = 100.0f * ((float)nViewableHeight / iDatamapLength);   // My zoom factor would be?
                if (fZoomWidth <= fZoomHeight)
                {
                    m_fZoomToFit = fZoomWidth;
                }
                else
                {
                    m_fZoomToFit = fZoomHeight;
                }
                m_fZoomFactor = 100.0f / m_fZoomToFit;
                m_fZoomFactorInverse = m_fZoomToFit / 100.0f;
            }
            else
            {
                // A percent of 0 would divide by zero on the next line, so it is reset to 100.
                if (m_iZoomPercent == 0)
                {
                    m_iZoomPercent = ZOOM_INCREMENT_UPPER;
                }
                m_fZoomFactor = 100.0f / m_iZoomPercent;
                m_fZoomFactorInverse = m_iZoomPercent / 100.0f;
            }
            int iOldZoomSourceWidth = m_iZoomSourceWidth;
            int iOldZoomSourceHeight = m_iZoomSourceHeight;
            // The source sizes from the previous call are kept so that half of their change can be
            // taken off the pan offsets: going from 100% to 200% on a 1000-wide map changes the
            // width from 1000 to 500, so the left offset grows by 250 before clamping.
            m_iZoomSourceWidth = (int)(m_cDatamapSource.Width * m_fZoomFactor);
            m_iZoomSourceHeight = (int)(m_cDatamapSource.Length * m_fZoomFactor);
            int iDiffZoomSourceWidth = (m_iZoomSourceWidth - iOldZoomSourceWidth);
            int iDiffZoomSourceHeight = (m_iZoomSourceHeight - iOldZoomSourceHeight);
            // Total size is the whole map in screen pixels; in the 800×600 example above it is
            // 800×400.
            iTotalWidth = (int)(iDatamapWidth * m_fZoomFactorInverse);
            iTotalHeight = (int)(iDatamapLength * m_fZoomFactorInverse);
            // A smaller image is centered: the 400-high image gets a pad of (600 − 400) / 2 = 100
            // at the top, while an image at least as large as the panel fills it with no pad.
            if (iTotalWidth < nViewableWidth)
            {
                m_iZoomDrawWidth = iTotalWidth;
                m_iPadZoomCenterX = (nViewableWidth - iTotalWidth) / 2;
            }
            else
            {
                m_iZoomDrawWidth = nViewableWidth;
                m_iPadZoomCenterX = 0;
            }
            if (iTotalHeight < nViewableHeight)
            {
                m_iZoomDrawHeight = iTotalHeight;
                m_iPadZoomCenterY = (nViewableHeight - iTotalHeight) / 2;
            }
            else
            {
                m_iZoomDrawHeight = nViewableHeight;
                m_iPadZoomCenterY = 0;
            }
            // Panning is possible only on an axis where the image is larger than the panel; the
            // range is the overflow, so 2000 wide in 800 gives 0 to 1200.
            if (iTotalWidth > nViewableWidth)
            {
                m_nCanPanLeftRight = true;
                m_iPanLeftRightMaximum = iTotalWidth - nViewableWidth;
            }
            else
            {
                m_nCanPanLeftRight = false;
                m_iPanLeftRightMaximum = 0;
            }
            if (iTotalHeight > nViewableHeight)
            {
                m_nCanPanUpDown = true;
                m_iPanUpDownMaximum = iTotalHeight - nViewableHeight;
            }
            else
            {
                m_nCanPanUpDown = false;
                m_iPanUpDownMaximum = 0;
            }
            m_iPanLeftOffset -= iDiffZoomSourceWidth / 2;
            m_iPanTopOffset -= iDiffZoomSourceHeight / 2;
            // Clamping after the shift keeps each offset between 0 and its new maximum, so an axis
            // that can no longer pan goes back to 0.
            if (m_iPanLeftOffset < 0) m_iPanLeftOffset = 0;
            if (m_iPanLeftOffset > m_iPanLeftRightMaximum) m_iPanLeftOffset = m_iPanLeftRightMaximum;
            if (m_iPanTopOffset < 0) m_iPanTopOffset = 0;
            if (m_iPanTopOffset > m_iPanUpDownMaximum) m_iPanTopOffset = m_iPanUpDownMaximum;
        }

        private void ChangePointerMode()
        {
            // Any value outside the enum falls through to the cross cursor.
            switch (m_ePointerMode)
            {
                default:
                case EPointerMode.PointerDefault:
                    Cursor = Cursors.Cross;
                    break;
                case EPointerMode.PointerPan:
                    Cursor = Cursors.Hand;
                    break;
            }
        }

        private void ChangeRenderMode()
        {
            // Grayscale builds the Grayscale colorset and Color builds Earth, and an unknown value
            // falls back to grayscale; the current normalize flag is passed in, which is why this
            // also runs when normalize changes.
            switch (m_eRenderMode)
            {
                default:
                case ERenderMode.Grayscale:
                    m_cColorset.Create(Colorset.EName.Grayscale, m_nIsNormalize);
                    break;
                case ERenderMode.Color:
                    m_cColorset.Create(Colorset.EName.Earth, m_nIsNormalize);
                    break;
            }
        }

        /// <summary>
        /// Snaps the fit percent onto the step grid in the requested direction: a fit of 143.7
        /// gives 100 going smaller and 200 going larger, and a fit of 37.2 gives 30 and 40.
        /// </summary>
        private void GetNearestZoomPercent(bool nGoingLarger)
        {
            int iZoomPercent;
            if (nGoingLarger == false)
            {
                // Going smaller floors to tens, and a result above 100 is floored again to whole
                // hundreds.
                iZoomPercent = (int)Math.Floor(m_fZoomToFit / 10d) * ZOOM_INCREMENT_LOWER;
                if (iZoomPercent > ZOOM_INCREMENT_UPPER)
                {
                    iZoomPercent = (int)Math.Floor(iZoomPercent / 100d) * ZOOM_INCREMENT_UPPER;
                }
            }
            else
            {
                // Going larger rounds up to tens, and a result of 100 or more is rounded up to
                // hundreds, so exactly 100 stays 100.
                iZoomPercent = (int)Math.Ceiling(m_fZoomToFit / 10d) * ZOOM_INCREMENT_LOWER;
                if (iZoomPercent >= ZOOM_INCREMENT_UPPER)
                {
                    iZoomPercent = (int)Math.Ceiling(iZoomPercent / 100d) * ZOOM_INCREMENT_UPPER;
                }
            }
            m_iZoomPercent = iZoomPercent;
        }

        /// <summary>
        /// Sets up the F1 help labels; Initialize calls it each time, so the same two labels are
        /// configured again on every call.
        /// </summary>
        private void HelpPopupInitialize()
        {
            // shadow
            m_labelHelpPopupShadow.AutoSize = false;
            // The shadow is the viewport background darkened by 10, placed two pixels right of and
            // below the popup.
            m_labelHelpPopupShadow.BackColor = Colorx.Darken(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewport.Background), 10);
            m_labelHelpPopupShadow.BorderStyle = BorderStyle.None;
            m_labelHelpPopupShadow.Location = new Point(18, 18);
            m_labelHelpPopupShadow.Parent = this;
            m_labelHelpPopupShadow.Visible = false;

            // popup
            m_labelHelpPopup.AutoSize = false;
            m_labelHelpPopup.BackColor = SystemColors.Info;
            m_labelHelpPopup.BorderStyle = BorderStyle.FixedSingle;
            m_labelHelpPopup.Padding = new Padding(8);
            m_labelHelpPopup.Font = new Font("Lucida Console", 8.0F);
            m_labelHelpPopup.ForeColor = SystemColors.ControlText;
            m_labelHelpPopup.Location = new Point(16, 16);
            m_labelHelpPopup.Parent = this;
            m_labelHelpPopup.Visible = false;
            // Index 0 is the front-most child, so the popup draws over its shadow.
            Controls.SetChildIndex(m_labelHelpPopup, 0);
            Controls.SetChildIndex(m_labelHelpPopupShadow, 1);
            StringBuilder cStringBuilder = new StringBuilder();
            cStringBuilder.AppendLine("[D] = view Datamap");
            cStringBuilder.AppendLine("[M] = view Mask");
            cStringBuilder.AppendLine("[O] = view Overlay");
            cStringBuilder.AppendLine();
            cStringBuilder.AppendLine("[Z] = toggle Zoom mode"); // toggle and % increment
            cStringBuilder.AppendLine("[+] = next Zoom level");
            cStringBuilder.AppendLine("[-] = previous Zoom level");
            cStringBuilder.AppendLine();
            cStringBuilder.AppendLine("[C] = Pan to center");
            cStringBuilder.AppendLine("[Home] = Pan to origin");
            cStringBuilder.AppendLine();
            cStringBuilder.AppendLine("[P] = toggle Pointer mode");
            cStringBuilder.AppendLine();
            cStringBuilder.AppendLine("[R] = toggle Render mode");
            cStringBuilder.AppendLine();
            cStringBuilder.AppendLine("[N] = toggle Normalize");
            cStringBuilder.AppendLine();
            cStringBuilder.AppendLine("[S] = Screenshot");
            cStringBuilder.AppendLine();
            cStringBuilder.AppendLine("[mouse left] = Pan image");
            cStringBuilder.AppendLine();
            cStringBuilder.AppendLine("[mouse wheel] = Zoom level");
            m_labelHelpPopup.Text = cStringBuilder.ToString();
            // AutoSize is turned on only after the text is set so the label measures that text;
            // the shadow then copies the resulting size.
            m_labelHelpPopup.AutoSize = true;
            m_labelHelpPopupShadow.Size = new System.Drawing.Size(m_labelHelpPopup.Width, m_labelHelpPopup.Height);
        }

        private void HelpPopupToggle()
        {
            // The popup's visibility is the toggle state, and both labels are always shown or
            // hidden together.
            if (!m_labelHelpPopup.Visible)
            {
                m_labelHelpPopupShadow.Visible = true;
                m_labelHelpPopup.Visible = true;
                return;
            }
            m_labelHelpPopup.Visible = false;
            m_labelHelpPopupShadow.Visible = false;
        }

        private void SetMousePropertiesToDefaults()
        {
            // -1 marks that no datamap cell is under the pointer.
            m_iMouseXCoordinate = -1;
            m_iMouseYCoordinate = -1;
            m_fMouseXYDatamapValue = 0.0f;
            m_fMouseXYMaskValue = 0.0f;
        }

        #endregion
        //==========================================================================================
        #region Draw Methods (Utility)

        private void DrawZoomDatamap()  // background (datamap)
        {
            // Walks the drawn area in screen pixels and picks the nearest cell: each screen step
            // adds m_fZoomFactor to the world coordinate, which is truncated to a cell index, so
            // at 200% (factor 0.5) screen columns 0, 1, 2 and 3 read cells 0, 0, 1 and 1.
            int iIndex;
            int iX;
            int iY;
            int iScreenXCoord;
            int iScreenYCoord;
            float fWorldXCoord;
            float fWorldYCoord;
            float fPixelValueAtXY;
            uint uiPixelValueAtXY;
            int iDatamapWidth = m_cDatamapSource.Width;
            int iDatamapLength = m_cDatamapSource.Length;
            int iBackBufferWidth = m_cBackBuffer.Width;
            // and at the same time... add our canvas/viewable area offset to our center
            fWorldYCoord = (0 + m_iPanTopOffset) * m_fZoomFactor;
            for (iY = 0; iY < m_iZoomDrawHeight; iY++)
            {
                // Both start coordinates turn the pan offset from screen pixels into cells with
                // the same factor.
                fWorldXCoord = 0 + m_iPanLeftOffset * m_fZoomFactor;
                for (iX = 0; iX < m_iZoomDrawWidth; iX++)
                {
                    iScreenXCoord = (int)(fWorldXCoord);
                    iScreenYCoord = (int)(fWorldYCoord);
                    // Samples past the map edge are skipped and keep the cleared background.
                    if ((iScreenXCoord >= 0) && (iScreenXCoord < iDatamapWidth) && (iScreenYCoord >= 0) && (iScreenYCoord < iDatamapLength))
                    {
                        fPixelValueAtXY = m_cDatamapSource.Array[iScreenYCoord][iScreenXCoord];
                        if (!m_nIsNormalize)
                        {
                            uiPixelValueAtXY = m_cColorset.ColorARGB(fPixelValueAtXY);
                        }
                        else
                        {
                            uiPixelValueAtXY = m_cColorset.ColorARGBAutoRange(fPixelValueAtXY);
                        }
                        // The pads shift the image to the center of the buffer; the loop bounds
                        // m_iZoomDrawWidth and m_iZoomDrawHeight keep pad plus index inside it.
                        iIndex = ((iY + m_iPadZoomCenterY) * iBackBufferWidth) + (iX + m_iPadZoomCenterX);
                        m_cBackBuffer.Array[iIndex] = uiPixelValueAtXY;
                    }
                    fWorldXCoord += 1.0f * m_fZoomFactor;
                }
                fWorldYCoord += 1.0f * m_fZoomFactor;
            }
        }

        private void DrawZoomMask()  // foreground (mask)
        {
            // Draws the mask alone as gray: each value times 2.55 becomes one byte copied into
            // red, green and blue with full alpha, so 100 gives 255 and 50 gives 127; no colorset
            // or normalize flag is used.
            int iIndex;
            int iX;
            int iY;
            int iScreenXCoord;
            int iScreenYCoord;
            float fWorldXCoord;
            float fWorldYCoord;
            uint uiPixelValueAtXY;
            int iDatamapWidth = m_cDatamapSource.Width;
            int iDatamapLength = m_cDatamapSource.Length;
            int iBackBufferWidth = m_cBackBuffer.Width;
            int iBackBufferHeight = m_cBackBuffer.Height;
            fWorldYCoord = (0 + m_iPanTopOffset) * m_fZoomFactor;
            // The loops start at the pads and run to the buffer edge, and the bounds check skips
            // pixels that fall past the map.
            for (iY = m_iPadZoomCenterY; iY < iBackBufferHeight; iY++)
            {
                fWorldXCoord = 0 + m_iPanLeftOffset * m_fZoomFactor;
                for (iX = m_iPadZoomCenterX; iX < iBackBufferWidth; iX++)
                {
                    iScreenXCoord = (int)(fWorldXCoord);
                    iScreenYCoord = (int)(fWorldYCoord);
                    if ((iScreenXCoord >= 0) && (iScreenXCoord < iDatamapWidth) && (iScreenYCoord >= 0) && (iScreenYCoord < iDatamapLength))
                    {
                        uiPixelValueAtXY = (uint)(m_cDatamapMaskSource.Array[iScreenYCoord][iScreenXCoord] * 2.55f);
                        uiPixelValueAtXY = 0xFF000000 + ((uiPixelValueAtXY << 16) + (uiPixelValueAtXY << 8) + (uiPixelValueAtXY));
                        // Here iX and iY already include the pad, so, unlike DrawZoomDatamap, no
                        // offset is added.
                        iIndex = (iY * iBackBufferWidth) + iX;
                        m_cBackBuffer.Array[iIndex] = uiPixelValueAtXY;
                    }
                    fWorldXCoord += 1.0f * m_fZoomFactor;
                }
                fWorldYCoord += 1.0f * m_fZoomFactor;
            }
        }

        private void DrawZoomOverlay() // background (datamap) and foreground (mask)
        {
            // Colors each cell from the datamap like DrawZoomDatamap, then, where the mask is
            // above zero, blends it toward red (255, 63, 63) with the mask value read as a
            // percent.
            int iIndex;
            int iX;
            int iY;
            int iScreenXCoord;
            int iScreenYCoord;
            float fWorldXCoord;
            float fWorldYCoord;
            float fMaskValue;
            float fMaskValueInverted;
            float fDatamapValue;
            uint uiPixelValueAtXY;
            int iDatamapWidth = m_cDatamapSource.Width;
            int iDatamapLength = m_cDatamapSource.Length;
            int iBackBufferWidth = m_cBackBuffer.Width;
            int iBackBufferHeight = m_cBackBuffer.Height;
            fWorldYCoord = (0 + m_iPanTopOffset) * m_fZoomFactor;
            for (iY = m_iPadZoomCenterY; iY < iBackBufferHeight; iY++)
            {
                fWorldXCoord = 0 + m_iPanLeftOffset * m_fZoomFactor;
                for (iX = m_iPadZoomCenterX; iX < iBackBufferWidth; iX++)
                {
                    iScreenXCoord = (int)(fWorldXCoord);
                    iScreenYCoord = (int)(fWorldYCoord);
                    if ((iScreenXCoord >= 0) && (iScreenXCoord < iDatamapWidth) && (iScreenYCoord >= 0) && (iScreenYCoord < iDatamapLength))
                    {
                        fMaskValue = m_cDatamapMaskSource.Array[iScreenYCoord][iScreenXCoord];
                        fDatamapValue = m_cDatamapSource.Array[iScreenYCoord][iScreenXCoord];
                        if (!m_nIsNormalize)
                        {
                            uiPixelValueAtXY = m_cColorset.ColorARGB(fDatamapValue);
                        }
                        else
                        {
                            uiPixelValueAtXY = m_cColorset.ColorARGBAutoRange(fDatamapValue);
                        }
                        // A mask value of 0 or below leaves the datamap color unchanged.
                        if (fMaskValue > 0)
                        {
                            // Worked example: a mask of 25 over gray 200 keeps 75% of each
                            // channel, 150, and adds 63, 15 and 15, giving (213, 165, 165).
                            fMaskValueInverted = (100 - fMaskValue);
                            fMaskValue *= 0.01f;
                            fMaskValueInverted *= 0.01f;
                            uint uiRed = (uiPixelValueAtXY & 0x00FF0000) >> 16;
                            uint uiGreen = (uiPixelValueAtXY & 0x0000FF00) >> 8;
                            uint uiBlue = (uiPixelValueAtXY & 0x000000FF);
                            uiRed = (uint)((float)uiRed * fMaskValueInverted);
                            uiGreen = (uint)((float)uiGreen * fMaskValueInverted);
                            uiBlue = (uint)((float)uiBlue * fMaskValueInverted);
                            uint uiOverlayRed = (uint)(255 * fMaskValue);
                            uint uiOverlayGreen = (uint)(63 * fMaskValue);
                            uint uiOverlayBlue = (uint)(63 * fMaskValue);
                            uiRed += uiOverlayRed;
                            uiGreen += uiOverlayGreen;
                            uiBlue += uiOverlayBlue;
                            // Each channel is capped at 255 before it is repacked with full alpha.
                            if (uiRed > 0xFF) uiRed = 0xFF;
                            if (uiGreen > 0xFF) uiGreen = 0xFF;
                            if (uiBlue > 0xFF) uiBlue = 0xFF;
                            uiPixelValueAtXY = 0xFF000000 + (uiRed << 16) + (uiGreen << 8) + (uiBlue);
                        }
                        iIndex = (iY * iBackBufferWidth) + iX;
                        m_cBackBuffer.Array[iIndex] = uiPixelValueAtXY;
                    }
                    fWorldXCoord += 1.0f * m_fZoomFactor;
                }
                fWorldYCoord += 1.0f * m_fZoomFactor;
            }
        }
        #endregion
        //==========================================================================================
        #region Interactions

        public delegate void NormalizeModeStateChangedHandler(object sender);
        /// <summary>
        /// Every handler here receives only the sender; listeners read the panel's properties to
        /// get the new state.
        /// </summary>
        public event NormalizeModeStateChangedHandler NormalizeModeStateChanged;
        protected virtual void OnNormalizeModeStateChanged()
        {
            if (NormalizeModeStateChanged != null)
                NormalizeModeStateChanged(this);
        }

        public delegate void PointerModeStateChangedHandler(object sender);
        public event PointerModeStateChangedHandler PointerModeStateChanged;
        protected virtual void OnPointerModeStateChanged()
        {
            if (PointerModeStateChanged != null)
                PointerModeStateChanged(this);
        }

        public delegate void RenderModeStateChangedHandler(object sender);
        public event RenderModeStateChangedHandler RenderModeStateChanged;
        protected virtual void OnRenderModeStateChanged()
        {
            if (RenderModeStateChanged != null)
                RenderModeStateChanged(this);
        }

        public delegate void ViewModeStateChangedHandler(object sender);
        public event ViewModeStateChangedHandler ViewModeStateChanged;
        protected virtual void OnViewModeStateChanged()
        {
            if (ViewModeStateChanged != null)
                ViewModeStateChanged(this);
        }

        public delegate void ZoomModeStateChangedHandler(object sender);
        public event ZoomModeStateChangedHandler ZoomModeStateChanged;
        protected virtual void OnZoomModeStateChanged()
        {
            if (ZoomModeStateChanged != null)
                ZoomModeStateChanged(this);
        }

        public delegate void ZoomPercentChangedHandler(object sender);
        public event ZoomPercentChangedHandler ZoomPercentChanged;
        protected virtual void OnZoomPercentChanged()
        {
            if (ZoomPercentChanged != null)
                ZoomPercentChanged(this);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Handles the single-key shortcuts from the help popup and ignores Alt or Control
            // combinations. Most keys change state, recompute, redraw the buffer, repaint and then
            // raise the matching event, in that order, so listeners see the finished state.
            base.OnKeyDown(e);
            if (e.Alt) return;
            if (e.Control) return;
            switch (e.KeyCode)
            {
                case Keys.D: // View Datamap
                    ViewMode = EViewMode.Datamap;
                    Draw();
                    Refresh();
                    OnViewModeStateChanged();
                    e.Handled = true;
                    break;
                case Keys.M: // View Mask
                    ViewMode = EViewMode.Mask;
                    Draw();
                    Refresh();
                    OnViewModeStateChanged();
                    e.Handled = true;
                    break;
                case Keys.O: // View Overlay
                    ViewMode = EViewMode.Overlay;
                    Draw();
                    Refresh();
                    OnViewModeStateChanged();
                    e.Handled = true;
                    break;
                // Toggling recomputes the geometry before Draw because fit and percent mode give
                // different factors; m_iZoomPercent keeps its value.
                case Keys.Z: // Toggle Zoom (zoom to fit / zoom percent)
                    if (m_eZoomMode == EZoomMode.ZoomToFit)
                    {
                        m_eZoomMode = EZoomMode.ZoomPercent;
                    }
                    else
                    {
                        m_eZoomMode = EZoomMode.ZoomToFit;
                    }
                    CalculateZoomPercent();
                    Draw();
                    Refresh();
                    OnZoomModeStateChanged();
                    e.Handled = true;
                    break;
                // From fit mode the first press only switches to percent mode at the step just
                // above the fit percent; after that, presses step by 10 below 100 and by 100 from
                // 100 up, stopping at 1000.
                case Keys.Add: 
                case Keys.Oemplus: // Increment Zoom Percent
                    if (m_eZoomMode == EZoomMode.ZoomToFit)
                    {
                        m_eZoomMode = EZoomMode.ZoomPercent;
                        GetNearestZoomPercent(true);
                        OnZoomModeStateChanged();
                    }
                    else if (m_iZoomPercent < ZOOM_MAXIMUM)
                    {
                        if (m_iZoomPercent < ZOOM_INCREMENT_UPPER)
                        {
                            m_iZoomPercent += ZOOM_INCREMENT_LOWER;
                        }
                        else
                        {
                            m_iZoomPercent += ZOOM_INCREMENT_UPPER;
                        }
                    }
                    CalculateZoomPercent();
                    Draw();
                    Invalidate();
                    OnZoomPercentChanged();
                    e.Handled = true;
                    break;
                // Mirrors the + path: from fit mode it snaps to the step just below the fit
                // percent, and after that it steps down, stopping at 10.
                case Keys.Subtract:
                case Keys.OemMinus: // Decrement Zoom Percent
                    if (m_eZoomMode == EZoomMode.ZoomToFit)
                    {
                        m_eZoomMode = EZoomMode.ZoomPercent;
                        GetNearestZoomPercent(false);
                        OnZoomModeStateChanged();
                    }
                    else if (m_iZoomPercent > ZOOM_MINIMUM)
                    {
                        if (m_iZoomPercent <= ZOOM_INCREMENT_UPPER)
                        {
                            m_iZoomPercent -= ZOOM_INCREMENT_LOWER;
                        }
                        else
                        {
                            m_iZoomPercent -= ZOOM_INCREMENT_UPPER;
                        }
                    }
                    CalculateZoomPercent();
                    Draw();
                    Invalidate();
                    OnZoomPercentChanged();
                    e.Handled = true;
                    break;
                case Keys.C: // Pan to Center
                    PanCenter();
                    Refresh();
                    e.Handled = true;
                    break;
                case Keys.Home: // Pan to Origin
                    PanOrigin();
                    Refresh();
                    e.Handled = true;
                    break;
                // Writes the field directly instead of using the PointerMode setter, so the cursor
                // update and the event are done here.
                case Keys.P: // Toggle Pointer Mode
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
                // The new colorset must be built before Draw, which samples it for every pixel.
                case Keys.R: // Toggle Render Mode
                    if (m_eRenderMode == ERenderMode.Grayscale)
                    {
                        m_eRenderMode = ERenderMode.Color;
                    }
                    else
                    {
                        m_eRenderMode = ERenderMode.Grayscale;
                    }
                    ChangeRenderMode();
                    Draw();
                    Refresh();
                    OnRenderModeStateChanged();
                    e.Handled = true;
                    break;
                // Normalize rebuilds the colorset because the flag is passed to Colorset.Create,
                // and the draw loops also read it to pick the color lookup.
                case Keys.N: // Toggle Normalize
                    if (m_nIsNormalize == false)
                    {
                        m_nIsNormalize = true;
                    }
                    else
                    {
                        m_nIsNormalize = false;
                    }
                    ChangeRenderMode();
                    Draw();
                    Refresh();
                    OnNormalizeModeStateChanged();
                    e.Handled = true;
                    break;
                // No redraw is needed; the screenshot takes whatever the back buffer already
                // holds.
                case Keys.S: // Screenshot
                    SaveScreenshot();
                    e.Handled = true;
                    break;
                case Keys.F1: // Popup
                    HelpPopupToggle();
                    e.Handled = true;
                    break;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Focus is taken on any click so keys reach OnKeyDown; only the left button sets the
            // drag anchor.
            base.OnMouseDown(e);
            if (!Focused)
            {
                Focus();
            }
            if (e.Button == MouseButtons.Left)
            {
                m_nIsMouseLeftDown = true;
                m_iMouseDownXCoordinate = e.X;
                m_iMouseDownYCoordinate = e.Y;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Updates the toolbar readout on every move and, in pan mode with the left button held
            // and room to pan, also drags the view.
            int iMouseX = e.X;
            int iMouseY = e.Y;
            base.OnMouseMove(e);
            if ((iMouseX < 0) || (iMouseY < 0) || (iMouseX >= this.ClientSize.Width) || (iMouseY >= this.ClientSize.Height))
            {
                m_iMouseXCoordinate = -1;
                m_iMouseYCoordinate = -1;
                m_fMouseXYDatamapValue = 0.0f;
                m_fMouseXYMaskValue = 0.0f;
            }
            else
            {
                // Screen to cell: add the pan offset and remove the centering pad in screen
                // pixels, then scale by m_fZoomFactor; at factor 0.5 with a top pad of 100, the
                // pointer at (300, 250) reads cell (150, 75).
                m_iMouseXCoordinate = iMouseX + m_iPanLeftOffset - m_iPadZoomCenterX;
                m_iMouseYCoordinate = iMouseY + m_iPanTopOffset - m_iPadZoomCenterY;
                m_iMouseXCoordinate = (int)(m_iMouseXCoordinate * m_fZoomFactor);
                m_iMouseYCoordinate = (int)(m_iMouseYCoordinate * m_fZoomFactor);
                // Points over a pad or past the map edge report -1 and zero values.
                if ((m_iMouseXCoordinate < 0) || (m_iMouseYCoordinate < 0) || (m_iMouseXCoordinate >= m_cDatamapSource.Width) || (m_iMouseYCoordinate >= m_cDatamapSource.Length))
                {
                    m_iMouseXCoordinate = -1;
                    m_iMouseYCoordinate = -1;
                    m_fMouseXYDatamapValue = 0.0f;
                    m_fMouseXYMaskValue = 0.0f;
                }
                else
                {
                    m_fMouseXYDatamapValue = m_cDatamapSource.GetValue(m_iMouseXCoordinate, m_iMouseYCoordinate);
                    m_fMouseXYMaskValue = m_cDatamapMaskSource.GetValue(m_iMouseXCoordinate, m_iMouseYCoordinate);
                }
                if (m_ePointerMode != EPointerMode.PointerPan) return; // default: don't need to redraw just for mouse movement
                if (!m_nCanPanLeftRight && !m_nCanPanUpDown) return; // can't pan: don't need to redraw
                if (!m_nIsMouseLeftDown) return; // not panning: don't need to redraw
                // The delta is anchor minus current, so dragging 10 pixels left raises the left
                // offset by 10 and the image follows the pointer.
                int MOUSE_DIFF_X = m_iMouseDownXCoordinate - iMouseX;
                int MOUSE_DIFF_Y = m_iMouseDownYCoordinate - iMouseY;
                if ((MOUSE_DIFF_X == 0) && (MOUSE_DIFF_Y == 0)) return; // no panning change: don't need to update mouse xy
                // Moving the anchor makes the next move add only its own delta.
                m_iMouseDownXCoordinate = iMouseX;
                m_iMouseDownYCoordinate = iMouseY;
                m_iPanLeftOffset += MOUSE_DIFF_X;
                m_iPanTopOffset += MOUSE_DIFF_Y;
                // The offsets are clamped to the ranges from CalculateZoomPercent before the
                // redraw.
                if (m_iPanLeftOffset < 0) m_iPanLeftOffset = 0;
                if (m_iPanLeftOffset > m_iPanLeftRightMaximum) m_iPanLeftOffset = m_iPanLeftRightMaximum;
                if (m_iPanTopOffset < 0) m_iPanTopOffset = 0;
                if (m_iPanTopOffset > m_iPanUpDownMaximum) m_iPanTopOffset = m_iPanUpDownMaximum;
                Draw();
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing any button ends a drag.
            m_nIsMouseLeftDown = false;
            m_iMouseDownXCoordinate = 0;
            m_iMouseDownYCoordinate = 0;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Uses the same steps as the +/- keys; a Delta of 0 does nothing.
            if (e.Delta > 0)
            {
                if (m_eZoomMode == EZoomMode.ZoomToFit)
                {
                    m_eZoomMode = EZoomMode.ZoomPercent;
                    GetNearestZoomPercent(true);
                    OnZoomModeStateChanged();
                }
                else if (m_iZoomPercent < ZOOM_MAXIMUM)
                {
                    if (m_iZoomPercent < ZOOM_INCREMENT_UPPER)
                    {
                        m_iZoomPercent += ZOOM_INCREMENT_LOWER;
                    }
                    else
                    {
                        m_iZoomPercent += ZOOM_INCREMENT_UPPER;
                    }
                }
                CalculateZoomPercent();
                Draw();
                Invalidate();
                OnZoomPercentChanged();
            }
            else if (e.Delta < 0)
            {
                if (m_eZoomMode == EZoomMode.ZoomToFit)
                {
                    m_eZoomMode = EZoomMode.ZoomPercent;
                    GetNearestZoomPercent(false);
                    OnZoomModeStateChanged();
                }
                else if (m_iZoomPercent > ZOOM_MINIMUM)
                {
                    if (m_iZoomPercent <= ZOOM_INCREMENT_UPPER)
                    {
                        m_iZoomPercent -= ZOOM_INCREMENT_LOWER;
                    }
                    else
                    {
                        m_iZoomPercent -= ZOOM_INCREMENT_UPPER;
                    }
                }
                CalculateZoomPercent();
                Draw();
                Invalidate();
                OnZoomPercentChanged();
            }
        }

        #endregion
        //==========================================================================================
        #region Paint Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            // The buffer is drawn at 0,0 without scaling; Draw keeps it at client size so that it
            // covers the panel.
            base.OnPaint(e);
            if (m_cBackBuffer.IsValid)
            {
                e.Graphics.DrawImage(m_cBackBuffer.Bitmap, 0, 0);
            }
            else
            {
                e.Graphics.Clear(BackColor);
            }
        }

        /// <summary>
        /// Left empty so the background is not erased before OnPaint, which paints every pixel
        /// either from the buffer or by clearing.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        #endregion
        //==========================================================================================
        #region Dispose Overrides

        protected override void Dispose(bool disposing)
        {
            // The back buffer, labels and components are released only when disposing is true; the
            // base call always runs last.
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
        #endregion
        //==========================================================================================
        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        //==========================================================================================
    }
}
