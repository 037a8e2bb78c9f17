/*
 * Displays a two-dimensional array of float values as a zoomable, pannable image inside a Windows
 * Forms panel, driven by keyboard and mouse. Initialize binds the datamap and sizes an off-screen
 * BackBuffer to the client area. CalculateZoomPercent then derives the zoom factor, centering
 * pads, draw extent and pan limits, and DrawZoomDatamap reads all of these to sample the datamap
 * into the buffer through a Colorset. Draw only fills the buffer and OnPaint copies it to the
 * screen, so the input handlers that redraw follow Draw with Invalidate or Refresh. Key, wheel and
 * drag handlers change mode, zoom and pan state, recompute, redraw and raise the matching change
 * events, while mouse moves map the pointer back to a datamap cell and record its value.
 */
namespace QUAMERA.HMES.WinForms.Controls {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using QUAMERA.HMES.Material;
    using QUAMERA.HMES.Properties;
    using static QUAMERA.HMES.Settings.Colors;

    /// <summary>
    /// The panel paints everything itself from a BackBuffer bitmap, so what it shows is whatever
    /// DrawZoomDatamap last wrote into that buffer.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.Panel))]
    [ToolboxItem(true), ToolboxItemFilter("System.Windows.Forms")]
    [Description("A preview panel viewport control that shows a grayscale or color bitmap of the datamap.")]
    internal class DatamapPanel : System.Windows.Forms.Panel {
        /// <summary>
        /// Decides how a left-button drag is treated: only PointerPan pans the image in
        /// OnMouseMove, and the mode also picks the cursor in ChangePointerMode.
        /// </summary>
        public enum EPointerMode {
            PointerDefault,
            PointerPan
        }
        /// <summary>
        /// Range markers and count for EPointerMode; the count matches its two members.
        /// </summary>
        public const EPointerMode POINTERMODE_MINIMUM = EPointerMode.PointerDefault;
        public const EPointerMode POINTERMODE_MAXIMUM = EPointerMode.PointerPan;
        public const EPointerMode POINTERMODE_DEFAULT = EPointerMode.PointerDefault;
        public const int POINTERMODE_COUNT = 2;

        /// <summary>
        /// Palette choice: ChangeRenderMode builds a grayscale Colorset for Grayscale and the Earth
        /// colorset for Color.
        /// </summary>
        public enum ERenderMode {
            Grayscale,
            Color
        }
        public const ERenderMode RENDERMODE_MINIMUM = ERenderMode.Grayscale;
        public const ERenderMode RENDERMODE_MAXIMUM = ERenderMode.Color;
        public const ERenderMode RENDERMODE_DEFAULT = ERenderMode.Grayscale;
        public const int RENDERMODE_COUNT = 2;

        /// <summary>
        /// ZoomToFit scales the whole datamap into the client area, while ZoomPercent uses the
        /// stored m_iZoomPercent.
        /// </summary>
        public enum EZoomMode {
            ZoomToFit,
            ZoomPercent
        }
        public const EZoomMode ZOOMMODE_MINIMUM = EZoomMode.ZoomToFit;
        public const EZoomMode ZOOMMODE_MAXIMUM = EZoomMode.ZoomPercent;
        public const EZoomMode ZOOMMODE_DEFAULT = EZoomMode.ZoomToFit;
        public const int ZOOMMODE_COUNT = 2;

        /// <summary>
        /// Zoom range and step sizes: below 100 the zoom moves in steps of 10, and from 100 up in
        /// steps of 100, so stepping up from 10 visits 10, 20, up to 100, then 200, 300, up to
        /// 1000.
        /// </summary>
        private const int ZOOM_MINIMUM = 10;
        private const int ZOOM_MAXIMUM = 1000;
        private const int ZOOM_INCREMENT_LOWER = 10;
        private const int ZOOM_INCREMENT_UPPER = 100;

        /// <summary>
        /// Bound by Initialize; while it is null, Draw and OnResize return early and
        /// CalculateZoomPercent is guarded by Datamap.IsNullOrEmpty.
        /// </summary>
        private Datamap           m_cDatamapSource;
        private EPointerMode      m_ePointerMode;
        private ERenderMode       m_eRenderMode;
        private EZoomMode         m_eZoomMode;
        private bool              m_nIsNormalize;
        private bool              m_nDoNoWheelZoom;
        /// <summary>
        /// Last pointer position in datamap cells and the value found there; -1, -1 with a value of
        /// 0 means the pointer is off the image or outside the control.
        /// </summary>
        private int               m_iMouseXCoordinate;
        private int               m_iMouseYCoordinate;
        private float             m_fMouseXYDatamapValue;
        /// <summary>
        /// Drag state: the press flag and the last screen point that a drag delta is measured from,
        /// moved forward on each pan step.
        /// </summary>
        private bool              m_nIsMouseLeftDown;
        private int               m_iMouseDownXCoordinate;
        private int               m_iMouseDownYCoordinate;
        /// <summary>
        /// Requested zoom in percent, used only in ZoomPercent mode.
        /// </summary>
        private int               m_iZoomPercent;
        /// <summary>
        /// Fractional fit percent chosen in ZoomToFit mode; GetNearestZoomPercent rounds it to a
        /// step when the panel leaves that mode.
        /// </summary>
        private float             m_fZoomToFit;
        /// <summary>
        /// Source cells per screen pixel (100 divided by the percent), and its inverse, screen
        /// pixels per source cell.
        /// </summary>
        private float             m_fZoomFactor;
        private float             m_fZoomFactorInverse;
        private int               m_iZoomSourceWidth;
        private int               m_iZoomSourceHeight;
        /// <summary>
        /// Left and top margins that center an image smaller than the client area.
        /// </summary>
        private int               m_iPadZoomCenterX;
        private int               m_iPadZoomCenterY;
        /// <summary>
        /// Screen pixels the image covers, at most the client size; DrawZoomDatamap loops over
        /// exactly this area.
        /// </summary>
        private int               m_iZoomDrawWidth;
        private int               m_iZoomDrawHeight;
        /// <summary>
        /// Pan state in screen pixels of the zoomed image: each offset stays between 0 and its
        /// maximum, the maximum is how far the zoomed image overhangs the client area, and panning
        /// on an axis is off when the image fits.
        /// </summary>
        private bool              m_nCanPanLeftRight;
        private bool              m_nCanPanUpDown;
        private int               m_iPanLeftOffset;
        private int               m_iPanTopOffset;
        private int               m_iPanLeftRightMaximum;
        private int               m_iPanUpDownMaximum;
        /// <summary>
        /// Off-screen ARGB pixel buffer sized to the client area; OnPaint draws its bitmap.
        /// </summary>
        private BackBuffer        m_cBackBuffer = new BackBuffer();
        private Colorset          m_cColorset = new Colorset();
        /// <summary>
        /// Help text toggled with F1, with a second label drawn behind it as a shadow.
        /// </summary>
        private Label             m_labelHelpPopup = new Label();
        private Label             m_labelHelpPopupShadow = new Label();
        private IContainer        components;

        /// <summary>
        /// User painting with double buffering and AllPaintingInWmPaint lets OnPaint draw the whole
        /// surface with no separate erase, and ResizeRedraw repaints on every resize. TabStop lets
        /// the panel take focus so that OnKeyDown receives keys.
        /// </summary>
        public DatamapPanel() {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.TabStop = true;
        }

        /// <summary>
        /// Frees the back buffer and both help labels; Dispose calls it only when disposing.
        /// </summary>
        private void DisposeCore() {
            if (m_cBackBuffer != null) {
                m_cBackBuffer.Release();
            }
            if (m_labelHelpPopup != null) {
                m_labelHelpPopup.Dispose();
            }
            if (m_labelHelpPopupShadow != null) {
                m_labelHelpPopupShadow.Dispose();
            }
        }

        /// <summary>
        /// Read-only; the datamap is set only through Initialize.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Datamap DatamapSource {
            get {
                return m_cDatamapSource;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EPointerMode PointerMode {
            get {
                return m_ePointerMode;
            }
            // Updates the cursor but raises no PointerModeStateChanged event, unlike the P key.
            set {
                m_ePointerMode = value;
                ChangePointerMode();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ERenderMode RenderMode {
            get {
                return m_eRenderMode;
            }
            // Rebuilds the Colorset for the new mode; nothing is redrawn here, so the image
            // changes on the next Draw.
            set {
                m_eRenderMode = value;
                ChangeRenderMode();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EZoomMode ZoomMode {
            get {
                return m_eZoomMode;
            }
            // Recomputes the zoom geometry and redraws the back buffer; the screen changes on the
            // next paint.
            set {
                m_eZoomMode = value;
                CalculateZoomPercent();
                Draw();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsNormalize {
            get {
                return m_nIsNormalize;
            }
            // Normalization is read per pixel in DrawZoomDatamap; this setter only rebuilds the
            // Colorset, so the image changes on the next Draw.
            set {
                m_nIsNormalize = value;
                ChangeRenderMode();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DoNoWheelZoom {
            get {
                return m_nDoNoWheelZoom;
            }
            // When true, OnMouseWheel ignores the wheel; the plus and minus keys still zoom.
            set {
                m_nDoNoWheelZoom = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ZoomPercent {
            get {
                return m_iZoomPercent;
            }
            // No range check happens here. A value of 0 is replaced by 100 when
            // CalculateZoomPercent runs in ZoomPercent mode; in ZoomToFit mode the value is stored
            // and nothing is redrawn, though the event still fires.
            set {
                m_iZoomPercent = value;
                CalculateZoomPercent();
                if (m_eZoomMode == EZoomMode.ZoomPercent) {
                    Draw();
                }
                OnZoomPercentChanged();
            }
        }

        /// <summary>
        /// Datamap column under the pointer, or -1 when the pointer is off the image; see
        /// OnMouseMove.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int MouseXCoordinate {
            get {
                return m_iMouseXCoordinate;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int MouseYCoordinate {
            get {
                return m_iMouseYCoordinate;
            }
        }

        /// <summary>
        /// Datamap value at MouseXCoordinate, MouseYCoordinate, or 0 when the pointer is off the
        /// image.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float MouseXYDatamapValue {
            get {
                return m_fMouseXYDatamapValue;
            }
        }

        /// <summary>
        /// A null datamap is ignored and leaves all state as it was. The datamap must be stored
        /// before CalculateZoomPercent, which reads its size, and the back buffer must exist before
        /// Clear. Nothing is drawn here; a Draw call is needed to fill the buffer.
        /// </summary>
        public void Initialize(Datamap cDatamap) {
            if (cDatamap == null) {
                return;
            }
            m_cDatamapSource = cDatamap;
            m_ePointerMode = EPointerMode.PointerDefault;
            m_eRenderMode = ERenderMode.Grayscale;
            m_eZoomMode = EZoomMode.ZoomToFit;
            m_nIsNormalize = false;
            m_nDoNoWheelZoom = false;
            // Starts at 100 percent, the value used once the zoom mode leaves ZoomToFit.
            m_iZoomPercent = ZOOM_INCREMENT_UPPER;
            SetMousePropertiesToDefaults();
            // The buffer takes the client size at this moment; OnResize recreates it when the size
            // changes.
            m_cBackBuffer.Create(ClientRectangle.Width, ClientRectangle.Height);
            Clear();
            CalculateZoomPercent();
            ChangePointerMode();
            ChangeRenderMode();
            // The datamap Low and High set the range that ColorARGBAutoRange maps when IsNormalize
            // is on.
            m_cColorset.SetAutoRangeScaler(m_cDatamapSource.Low, m_cDatamapSource.High);
            // Each call sets the help labels up again.
            this.HelpPopupInitialize();
        }

        /// <summary>
        /// Fills every buffer pixel with the panel background color as ARGB; Draw calls it first so
        /// the pads around a small image show the background.
        /// </summary>
        public void Clear() {
            m_cBackBuffer.Clear((uint)this.BackColor.ToArgb());
        }

        /// <summary>
        /// Resets the modes and the zoom percent and raises five change events, but does not
        /// recompute the zoom, rebuild the Colorset or redraw.
        /// </summary>
        public void Default() {
            m_ePointerMode = EPointerMode.PointerDefault;
            OnPointerModeStateChanged();
            m_eRenderMode = ERenderMode.Grayscale;
            OnRenderModeStateChanged();
            m_eZoomMode = EZoomMode.ZoomToFit;
            OnZoomModeStateChanged();
            m_nIsNormalize = false;
            OnNormalizeModeStateChanged();
            m_nDoNoWheelZoom = false;
            m_iZoomPercent = ZOOM_INCREMENT_UPPER;
            OnZoomPercentChanged();
        }

        /// <summary>
        /// Repaints only the back buffer; the guards make it do nothing until Initialize has bound
        /// a valid datamap and a valid buffer exists.
        /// </summary>
        public void Draw() {
            if (m_cDatamapSource == null) {
                return;
            }
            if (!m_cDatamapSource.IsValid) {
                return;
            }            
            if (m_cBackBuffer == null) {
                return;
            }
            if (!m_cBackBuffer.IsValid) {
                return;
            }
            Clear();
            this.DrawZoomDatamap();
        }

        /// <summary>
        /// Works only in ZoomPercent mode; an axis that fits the client keeps its offset, which
        /// CalculateZoomPercent has already clamped to 0. Example: a pan maximum of 600 gives an
        /// offset of 300.
        /// </summary>
        public void PanCenter() {
            if (m_eZoomMode == EZoomMode.ZoomToFit) {
                return;
            }
            if (m_nCanPanLeftRight) {
                m_iPanLeftOffset = m_iPanLeftRightMaximum / 2;
            }
            if (m_nCanPanUpDown) {
                m_iPanTopOffset = m_iPanUpDownMaximum / 2;
            }
            Draw();
        }

        /// <summary>
        /// Shows the top-left corner of the datamap; does nothing in ZoomToFit.
        /// </summary>
        public void PanOrigin() {
            if (m_eZoomMode == EZoomMode.ZoomToFit) {
                return;
            }
            m_iPanLeftOffset = 0;
            m_iPanTopOffset = 0;
            Draw();
        }

        /// <summary>
        /// Steps from the stored percent even in ZoomToFit mode, where only the stored value
        /// changes and nothing is redrawn. Example: 90 becomes 100 and 100 becomes 200; at exactly
        /// 1000 it stops.
        /// </summary>
        public void ZoomIn() {
            if (m_iZoomPercent == ZOOM_MAXIMUM) {
                return;
            }
            if (m_iZoomPercent >= ZOOM_INCREMENT_UPPER) {
                m_iZoomPercent += ZOOM_INCREMENT_UPPER;
            } else {
                m_iZoomPercent += ZOOM_INCREMENT_LOWER;
            }
            CalculateZoomPercent();
            if (m_eZoomMode == EZoomMode.ZoomPercent) {
                Draw();
            }
            OnZoomPercentChanged();
        }

        /// <summary>
        /// Mirror of ZoomIn: 100 becomes 90 and 200 becomes 100, and at exactly 10 it stops.
        /// </summary>
        public void ZoomOut() {
            if (m_iZoomPercent == ZOOM_MINIMUM) {
                return;
            }
            if (m_iZoomPercent <= ZOOM_INCREMENT_UPPER) {
                m_iZoomPercent -= ZOOM_INCREMENT_LOWER;
            } else {
                m_iZoomPercent -= ZOOM_INCREMENT_UPPER;
            }
            CalculateZoomPercent();
            if (m_eZoomMode == EZoomMode.ZoomPercent) {
                Draw();
            }
            OnZoomPercentChanged();
        }

        /// <summary>
        /// Saves the current back buffer rather than a fresh render, passing the dialog title and
        /// file name strings from Resources.
        /// </summary>
        public void SaveScreenshot() {
            m_cBackBuffer.SaveBitmapToImageFile(Resources.zScreenshot_FileSaveDialog_Title, Resources.zScreenshot_FileSaveDialog_FileName);
        }

        /// <summary>
        /// Derives all zoom geometry from the datamap size and the client size: zoom factors, draw
        /// extent, centering pads and pan limits, then rescales and clamps the pan offsets. Example
        /// in ZoomToFit with a 2000 by 1000 datamap and an 800 by 600 client: width fits at 40
        /// percent and height at 60, so 40 wins, giving factor 2.5 and inverse 0.4; the image is
        /// 800 by 400, so the X pad is 0, the Y pad is 100, and neither axis pans.
        /// </summary>
        private void CalculateZoomPercent() {
            int iSourceWidth;
            int iSourceHeight;
            int iMaximumWidth;
            int iMaximumHeight;
            float fWidthPercent;
            float fHeightPercent;
            int iZoomSourceWidth;
            int iZoomSourceHeight;
            float fOldZoomFactor;

            if (Datamap.IsNullOrEmpty(m_cDatamapSource)) {
                return;
            }
            iSourceWidth = m_cDatamapSource.Width;
            iSourceHeight = m_cDatamapSource.Length;
            iMaximumWidth = this.ClientSize.Width;
            iMaximumHeight = this.ClientSize.Height;
            fOldZoomFactor = m_fZoomFactor;
            // The smaller of the two ratios keeps both sides inside the client area.
            if (m_eZoomMode == EZoomMode.ZoomToFit) {
                fWidthPercent = 100.0f * ((float)iMaximumWidth / iSourceWidth);
                fHeightPercent = 100.0f * ((float)iMaximumHeight / iSourceHeight);
                if (fWidthPercent <= fHeightPercent) {
                    m_fZoomToFit = fWidthPercent;
                } else {
                    m_fZoomToFit = fHeightPercent;
                }
                m_fZoomFactor = 100.0f / m_fZoomToFit;
                m_fZoomFactorInverse = m_fZoomToFit / 100.0f;
            } else {
                // Guards the division below against a zero percent; GetNearestZoomPercent yields 0
                // when rounding down a fit under 10 percent.
                if (m_iZoomPercent == 0) {
                    m_iZoomPercent = ZOOM_INCREMENT_UPPER;
                }
                m_fZoomFactor = 100.0f / m_iZoomPercent;
                m_fZoomFactorInverse = m_iZoomPercent / 100.0f;
            }
            m_iZoomSourceWidth = (int)(m_cDatamapSource.Width * m_fZoomFactor);
            m_iZoomSourceHeight = (int)(m_cDatamapSource.Length * m_fZoomFactor);
            // Zoomed image size in screen pixels; it decides below whether each axis is centered
            // or panned.
            iZoomSourceWidth = (int)(iSourceWidth * m_fZoomFactorInverse);
            iZoomSourceHeight = (int)(iSourceHeight * m_fZoomFactorInverse);
            // An image narrower than the client is centered and drawn at its own width; otherwise
            // it fills the width with no pad. Example: 500 wide in an 800 client gives a pad of
            // 150.
            if (iZoomSourceWidth < iMaximumWidth) {
                m_iZoomDrawWidth = iZoomSourceWidth;
                m_iPadZoomCenterX = (iMaximumWidth - iZoomSourceWidth) / 2;
            } else {
                m_iZoomDrawWidth = iMaximumWidth;
                m_iPadZoomCenterX = 0;
            }
            if (iZoomSourceHeight < iMaximumHeight) {
                m_iZoomDrawHeight = iZoomSourceHeight;
                m_iPadZoomCenterY = (iMaximumHeight - iZoomSourceHeight) / 2;
            } else {
                m_iZoomDrawHeight = iMaximumHeight;
                m_iPadZoomCenterY = 0;
            }
            // The pan range is the overhang. Example: an 800 wide datamap at 200 percent is 1600
            // wide in an 800 client, so the pan maximum is 800.
            if (iZoomSourceWidth > iMaximumWidth) {
                m_nCanPanLeftRight = true;
                m_iPanLeftRightMaximum = iZoomSourceWidth - iMaximumWidth;
            } else {
                m_nCanPanLeftRight = false;
                m_iPanLeftRightMaximum = 0;
            }
            if (iZoomSourceHeight > iMaximumHeight) {
                m_nCanPanUpDown = true;
                m_iPanUpDownMaximum = iZoomSourceHeight - iMaximumHeight;
            } else {
                m_nCanPanUpDown = false;
                m_iPanUpDownMaximum = 0;
            }
            // The old pan offset is converted from the old zoom to the new zoom and then clamped
            // into the new range. This keeps the offset between 0 and the maximum even when the zoom changes,
            // so the source index in DrawZoomDatamap never starts past the image.
            m_iPanLeftOffset = (int)(m_iPanLeftOffset * fOldZoomFactor * m_fZoomFactorInverse);
            m_iPanTopOffset = (int)(m_iPanTopOffset * fOldZoomFactor * m_fZoomFactorInverse);
            if (m_iPanLeftOffset < 0) {
                m_iPanLeftOffset = 0;
            }
            if (m_iPanLeftOffset > m_iPanLeftRightMaximum) {
                m_iPanLeftOffset = m_iPanLeftRightMaximum;
            }
            if (m_iPanTopOffset < 0) {
                m_iPanTopOffset = 0;
            }
            if (m_iPanTopOffset > m_iPanUpDownMaximum) {
                m_iPanTopOffset = m_iPanUpDownMaximum;
            }
        }

        /// <summary>
        /// Only the cursor changes here; the drag check in OnMouseMove reads m_ePointerMode
        /// directly.
        /// </summary>
        private void ChangePointerMode() {
            switch (m_ePointerMode) {
                case EPointerMode.PointerDefault:
                    this.Cursor = Cursors.Cross;
                    break;
                case EPointerMode.PointerPan:
                    this.Cursor = Cursors.Hand;
                    break;
            }
        }

        /// <summary>
        /// IsNormalize is not passed here; it only selects ColorARGB or ColorARGBAutoRange while
        /// drawing.
        /// </summary>
        private void ChangeRenderMode() {
            switch (m_eRenderMode) {
                case ERenderMode.Grayscale:
                    m_cColorset.Create(Colorset.EName.Grayscale, false);
                    break;
                case ERenderMode.Color:
                    m_cColorset.Create(Colorset.EName.Earth, false);
                    break;
            }
        }

        /// <summary>
        /// Turns the fractional fit percent into a step value when leaving ZoomToFit, rounding down
        /// for zoom out and up for zoom in, with steps of 10 below 100 and of 100 above. Example
        /// 43.7: down gives 40, up gives 50. Example 237.5: down gives 230 then 200, up gives 240
        /// then 300. No 10 to 1000 range is applied; a fit of 5 rounding down gives 0, which
        /// CalculateZoomPercent turns into 100.
        /// </summary>
        private void GetNearestZoomPercent(bool nGoingLarger) {
            int iZoomNearest;

            if (nGoingLarger == false) {
                iZoomNearest = (int)(Math.Floor(m_fZoomToFit / 10.0d) * ZOOM_INCREMENT_LOWER);
                if (iZoomNearest > ZOOM_INCREMENT_UPPER) {
                    iZoomNearest = (int)(Math.Floor(iZoomNearest / 100.0d)) * ZOOM_INCREMENT_UPPER;
                }
            } else {
                iZoomNearest = (int)(Math.Ceiling(m_fZoomToFit / 10.0d)) * ZOOM_INCREMENT_LOWER;
                if (iZoomNearest >= ZOOM_INCREMENT_UPPER) {
                    iZoomNearest = (int)(Math.Ceiling(iZoomNearest / 100.0d)) * ZOOM_INCREMENT_UPPER;
                }
            }
            m_iZoomPercent = iZoomNearest;
        }

        /// <summary>
        /// Builds the help popup and its shadow: the shadow sits 2 pixels right of and below the
        /// popup, in a darkened viewport background color. AutoSize stays off while the text is set
        /// and is turned on afterwards so the label sizes to the text, and the shadow then copies
        /// that size.
        /// </summary>
        private void HelpPopupInitialize() {
            m_labelHelpPopupShadow.AutoSize = false;
            m_labelHelpPopupShadow.BackColor = Colorx.Darken(InterfaceColors.GetColor(InterfaceColors.Viewport.Background), 10);
            m_labelHelpPopupShadow.BorderStyle = BorderStyle.None;
            m_labelHelpPopupShadow.Location = new Point(18, 18);
            m_labelHelpPopupShadow.Parent = this;
            m_labelHelpPopupShadow.Visible = false;
            m_labelHelpPopup.AutoSize = false;
            m_labelHelpPopup.BackColor = SystemColors.Info;
            m_labelHelpPopup.BorderStyle = BorderStyle.FixedSingle;
            m_labelHelpPopup.Padding = new Padding(8); ;
            m_labelHelpPopup.Font = new Font("Lucida Console", 8);
            m_labelHelpPopup.ForeColor = SystemColors.ControlText;
            m_labelHelpPopup.Location = new Point(16, 16);
            m_labelHelpPopup.Parent = this;
            m_labelHelpPopup.Visible = false;
            // Index 0 is frontmost in the child order, so the popup draws over its shadow.
            this.Controls.SetChildIndex(m_labelHelpPopup, 0);
            this.Controls.SetChildIndex(m_labelHelpPopupShadow, 1);
            StringBuilder cStringBuilder = new StringBuilder();
            cStringBuilder.AppendLine("[Z] = toggle Zoom mode");
            cStringBuilder.AppendLine("[+] = next Zoom level");
            cStringBuilder.AppendLine("[-] = previous Zoom level");
            cStringBuilder.AppendLine();
            cStringBuilder.AppendLine("[C] = pan to center");
            cStringBuilder.AppendLine("[Home] = pan to origin");
            cStringBuilder.AppendLine();
            cStringBuilder.AppendLine("[P] = toggle Pointer mode");
            cStringBuilder.AppendLine();
            cStringBuilder.AppendLine("[R] = toggle Render mode");
            cStringBuilder.AppendLine();
            cStringBuilder.AppendLine("[N] = toggle Normalize");
            cStringBuilder.AppendLine();
            cStringBuilder.AppendLine("[S] = Screenshot");
            cStringBuilder.AppendLine();
            cStringBuilder.AppendLine("[mouse left] = pan image");
            cStringBuilder.AppendLine();
            cStringBuilder.AppendLine("[mouse wheel] = Zoom level");
            m_labelHelpPopup.Text = cStringBuilder.ToString();
            m_labelHelpPopup.AutoSize = true;
            m_labelHelpPopupShadow.Size = new Size(m_labelHelpPopup.Width, m_labelHelpPopup.Height);
        }

        /// <summary>
        /// Shows the shadow first so the popup appears on top of it; hides both together.
        /// </summary>
        private void HelpPopupToggle() {
            if (m_labelHelpPopup.Visible) {
                m_labelHelpPopup.Visible = false;
                m_labelHelpPopupShadow.Visible = false;
            } else {
                m_labelHelpPopupShadow.Visible = true;
                m_labelHelpPopup.Visible = true;
            }
        }

        /// <summary>
        /// -1 marks no valid position, matching what OnMouseMove reports when the pointer is off
        /// the image.
        /// </summary>
        private void SetMousePropertiesToDefaults() {
            m_iMouseXCoordinate = -1;
            m_iMouseYCoordinate = -1;
            m_fMouseXYDatamapValue = 0.0f;
        }

        /// <summary>
        /// Nearest-neighbor sampling into the back buffer: each screen pixel in the draw area reads
        /// the datamap cell at the pan offset plus the pixel, times the zoom factor, colors it, and
        /// writes it at that pixel shifted by the centering pads. Example with factor 2.5 and no
        /// pan: screen columns 0, 1 and 2 read source columns 0, 2 and 5.
        /// </summary>
        private void DrawZoomDatamap() {
            int iPadIndex, iX, iY;
            int iImageX, iImageY;
            float fSource;
            float fSourceInverse;
            uint dwColorARGB;
            int iSourceImageWidth = m_cDatamapSource.Width;
            int iSourceImageHeight = m_cDatamapSource.Length;
            float fOffsetX, fOffsetY;
            int iBackBufferWidth;

            iBackBufferWidth = m_cBackBuffer.Width;

            // Pan offsets are in screen pixels, so multiplying by the factor gives the first
            // source row and column.
            fOffsetY = m_iPanTopOffset * m_fZoomFactor;
            for (iY = 0; iY < m_iZoomDrawHeight; iY++) {
                fOffsetX = m_iPanLeftOffset * m_fZoomFactor;
                for (iX = 0; iX < m_iZoomDrawWidth; iX++) {
                    iImageX = (int)fOffsetX;
                    iImageY = (int)fOffsetY;
                    // Cells outside the datamap are skipped, leaving the background that Clear
                    // wrote.
                    if (iImageX >= 0 && iImageX < iSourceImageWidth && iImageY >= 0 && iImageY < iSourceImageHeight) {
                        fSource = m_cDatamapSource.Array[iImageY][iImageX];
                        // With IsNormalize on, values are colored over the auto range that
                        // Initialize set from the datamap Low and High.
                        if (!m_nIsNormalize) {
                            dwColorARGB = m_cColorset.ColorARGB(fSource);
                        } else {
                            dwColorARGB = m_cColorset.ColorARGBAutoRange(fSource);
                        }
                        // Row-major index: the row times the buffer width plus the column, both
                        // shifted by the centering pads.
                        iPadIndex = ((iY + m_iPadZoomCenterY) * iBackBufferWidth) + (iX + m_iPadZoomCenterX);
                        m_cBackBuffer.Array[iPadIndex] = dwColorARGB;
                    }
                    // Float stepping keeps fractional source positions, so zooming out skips cells
                    // and zooming in repeats them.
                    fOffsetX += (1 * m_fZoomFactor);
                }
                fOffsetY += (1 * m_fZoomFactor);
            }
        }

        /// <summary>
        /// The change events carry only the sender; the new state is available from the panel
        /// properties.
        /// </summary>
        public delegate void NormalizeModeStateChangedHandler(object sender);
        public event NormalizeModeStateChangedHandler NormalizeModeStateChanged;
        protected virtual void OnNormalizeModeStateChanged() {
            if (this.NormalizeModeStateChanged != null) {
                this.NormalizeModeStateChanged(this);
            }
        }
        public delegate void PointerModeStateChangedHandler(object sender);
        public event PointerModeStateChangedHandler PointerModeStateChanged;
        protected virtual void OnPointerModeStateChanged() {
            if (this.PointerModeStateChanged != null) {
                this.PointerModeStateChanged(this);
            }
        }
        public delegate void RenderModeStateChangedHandler(object sender);
        public event RenderModeStateChangedHandler RenderModeStateChanged;
        protected virtual void OnRenderModeStateChanged() {
            if (this.RenderModeStateChanged != null) {
                this.RenderModeStateChanged(this);
            }
        }
        public delegate void ZoomModeStateChangedHandler(object sender);
        public event ZoomModeStateChangedHandler ZoomModeStateChanged;
        protected virtual void OnZoomModeStateChanged() {
            if (this.ZoomModeStateChanged != null) {
                this.ZoomModeStateChanged(this);
            }
        }
        public delegate void ZoomPercentChangedHandler(object sender);
        public event ZoomPercentChangedHandler ZoomPercentChanged;
        protected virtual void OnZoomPercentChanged() {
            if (this.ZoomPercentChanged != null) {
                this.ZoomPercentChanged(this);
            }
        }

        /// <summary>
        /// Alt and Ctrl combinations are ignored here. Mode toggles and zoom steps update state,
        /// recompute the zoom, redraw the buffer, repaint and raise the matching event; F1 toggles
        /// the help popup.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            if (e.Alt) {
                return;
            }
            if (e.Control) {
                return;
            }
            switch (e.KeyCode) {
                // Refresh repaints at once, while Invalidate only queues a repaint.
                case Keys.Z:
                    if (m_eZoomMode == EZoomMode.ZoomToFit) {
                        m_eZoomMode = EZoomMode.ZoomPercent;
                    } else {
                        m_eZoomMode = EZoomMode.ZoomToFit;
                    }
                    this.CalculateZoomPercent();
                    this.Draw();
                    this.Refresh();
                    this.OnZoomModeStateChanged();
                    e.Handled = true;
                    break;
                // Handles both the main-keyboard plus and the keypad add. From ZoomToFit the first
                // press switches mode and snaps the fit percent up to the next step, without
                // stepping further; after that it steps by 10 below 100 and by 100 from 100 on,
                // stopping at 1000. The event fires even when the zoom is already at 1000.
                case Keys.Oemplus:
                case Keys.Add:
                    if (m_eZoomMode == EZoomMode.ZoomToFit) {
                        m_eZoomMode = EZoomMode.ZoomPercent;
                        this.GetNearestZoomPercent(true);
                        this.OnZoomModeStateChanged();
                    } else if (m_iZoomPercent < ZOOM_MAXIMUM) {
                        if (m_iZoomPercent < ZOOM_INCREMENT_UPPER) {
                            m_iZoomPercent += ZOOM_INCREMENT_LOWER;
                        } else {
                            m_iZoomPercent += ZOOM_INCREMENT_UPPER;
                        }
                    }
                    this.CalculateZoomPercent();
                    this.Draw();
                    this.Invalidate();
                    this.OnZoomPercentChanged();
                    e.Handled = true;
                    break;
                // From ZoomToFit the first press snaps down to the step below the fit percent;
                // after that 100 becomes 90 and 200 becomes 100, stopping at 10.
                case Keys.OemMinus:
                case Keys.Subtract:
                    if (m_eZoomMode == EZoomMode.ZoomToFit) {
                        m_eZoomMode = EZoomMode.ZoomPercent;
                        this.GetNearestZoomPercent(false);
                        this.OnZoomModeStateChanged();
                    } else if (m_iZoomPercent > ZOOM_MINIMUM) {
                        if (m_iZoomPercent <= ZOOM_INCREMENT_UPPER) {
                            m_iZoomPercent -= ZOOM_INCREMENT_LOWER;
                        } else {
                            m_iZoomPercent -= ZOOM_INCREMENT_UPPER;
                        }
                    }
                    this.CalculateZoomPercent();
                    this.Draw();
                    this.Invalidate();
                    this.OnZoomPercentChanged();
                    e.Handled = true;
                    break;
                // The pan keys do nothing in ZoomToFit, because PanCenter and PanOrigin return
                // early there.
                case Keys.C:
                    this.PanCenter();
                    this.Refresh();
                    e.Handled = true;
                    break;
                case Keys.Home:
                    this.PanOrigin();
                    this.Refresh();
                    e.Handled = true;
                    break;
                // Toggles whether a left-button drag pans; the cursor follows the mode.
                case Keys.P:
                    if (m_ePointerMode == EPointerMode.PointerDefault) {
                        m_ePointerMode = EPointerMode.PointerPan;
                    } else {
                        m_ePointerMode = EPointerMode.PointerDefault;
                    }
                    this.ChangePointerMode();
                    this.OnPointerModeStateChanged();
                    e.Handled = true;
                    break;
                // Switches the palette and redraws.
                case Keys.R:
                    if (m_eRenderMode == ERenderMode.Grayscale) {
                        m_eRenderMode = ERenderMode.Color;
                    } else {
                        m_eRenderMode = ERenderMode.Grayscale;
                    }
                    this.ChangeRenderMode();
                    this.Draw();
                    this.Refresh();
                    this.OnRenderModeStateChanged();
                    e.Handled = true;
                    break;
                // Toggles the auto-range coloring that DrawZoomDatamap reads, then redraws.
                case Keys.N:
                    if (m_nIsNormalize == false) {
                        m_nIsNormalize = true;
                    } else {
                        m_nIsNormalize = false;
                    }
                    this.ChangeRenderMode();
                    this.Draw();
                    this.Refresh();
                    this.OnNormalizeModeStateChanged();
                    e.Handled = true;
                    break;
                // Saves what the back buffer holds at this moment.
                case Keys.S:
                    this.SaveScreenshot();
                    e.Handled = true;
                    break;
                case Keys.F1:
                    this.HelpPopupToggle();
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Taking focus on click lets the key shortcuts reach OnKeyDown. Only the left button
        /// starts a drag, and its press point is where the first drag delta is measured from.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            if (!this.Focused) {
                this.Focus();
            }
            if (e.Button == MouseButtons.Left) {
                m_nIsMouseLeftDown = true;
                m_iMouseDownXCoordinate = e.X;
                m_iMouseDownYCoordinate = e.Y;
            }
        }

        /// <summary>
        /// Reports the datamap cell under the pointer on every move, and pans only when PointerPan
        /// mode, a held left button and at least one pannable axis all hold.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e) {
            int X;
            int Y;

            X = e.X;
            Y = e.Y;
            base.OnMouseMove(e);
            // Outside the client area the position is cleared.
            if (X < 0 || Y < 0 || X >= this.ClientSize.Width || Y >= this.ClientSize.Height) {
                m_iMouseXCoordinate = -1;
                m_iMouseYCoordinate = -1;
                m_fMouseXYDatamapValue = 0.0f;
                return;
            }
            // Screen to zoomed image: add the pan offset and remove the centering pad, then scale
            // by the factor to reach the datamap cell. Example with factor 2.5, a Y pad of 100 and
            // no pan: pointer 40, 150 maps to cell 100, 125.
            m_iMouseXCoordinate = X + m_iPanLeftOffset - m_iPadZoomCenterX;
            m_iMouseYCoordinate = Y + m_iPanTopOffset - m_iPadZoomCenterY;
            m_iMouseXCoordinate = (int)(m_iMouseXCoordinate * m_fZoomFactor);
            m_iMouseYCoordinate = (int)(m_iMouseYCoordinate * m_fZoomFactor);
            // Without a datamap set by Initialize, the position also reports -1, -1 with a value
            // of 0.
            if (m_cDatamapSource == null || m_iMouseXCoordinate < 0 || m_iMouseYCoordinate < 0 || m_iMouseXCoordinate >= m_cDatamapSource.Width || m_iMouseYCoordinate >= m_cDatamapSource.Length) {
                m_iMouseXCoordinate = -1;
                m_iMouseYCoordinate = -1;
                m_fMouseXYDatamapValue = 0.0f;
            } else {
                m_fMouseXYDatamapValue = m_cDatamapSource.GetValue(m_iMouseXCoordinate, m_iMouseYCoordinate);
            }
            if (m_ePointerMode != EPointerMode.PointerPan) {
                return;
            }
            if (!m_nCanPanLeftRight && !m_nCanPanUpDown) {
                return;
            }
            if (!m_nIsMouseLeftDown) {
                return;
            }
            // The delta is the press point minus the current point, so dragging left raises the
            // offset and the image follows the pointer. Example: pressed at 300 and moved to 280,
            // the offset grows by 20.
            int iDX = m_iMouseDownXCoordinate - X;
            int iDY = m_iMouseDownYCoordinate - Y;
            if (iDX == 0 && iDY == 0) {
                return;
            }
            // Moving the reference point to the current point makes each move apply only the new
            // movement.
            m_iMouseDownXCoordinate = X;
            m_iMouseDownYCoordinate = Y;
            m_iPanLeftOffset += iDX;
            m_iPanTopOffset += iDY;
            // Clamped to the same 0 to maximum range that CalculateZoomPercent keeps.
            if (m_iPanLeftOffset < 0) {
                m_iPanLeftOffset = 0;
            }
            if (m_iPanLeftOffset > m_iPanLeftRightMaximum) {
                m_iPanLeftOffset = m_iPanLeftRightMaximum;
            }
            if (m_iPanTopOffset < 0) {
                m_iPanTopOffset = 0;
            }
            if (m_iPanTopOffset > m_iPanUpDownMaximum) {
                m_iPanTopOffset = m_iPanUpDownMaximum;
            }
            this.Draw();
            this.Invalidate();
        }

        /// <summary>
        /// Releasing any button ends the drag.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            m_nIsMouseLeftDown = false;
            m_iMouseDownXCoordinate = 0;
            m_iMouseDownYCoordinate = 0;
        }

        /// <summary>
        /// Wheel zoom follows the same rules as the plus and minus keys: up zooms in, down zooms
        /// out, and from ZoomToFit the first notch only snaps to the nearest step. A zero delta
        /// changes nothing.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e) {
            base.OnMouseWheel(e);
            if (m_nDoNoWheelZoom) {
                return;
            }
            if (e.Delta > 0) {
                if (m_eZoomMode == EZoomMode.ZoomToFit) {
                    m_eZoomMode = EZoomMode.ZoomPercent;
                    this.GetNearestZoomPercent(true);
                    this.OnZoomModeStateChanged();
                } else if (m_iZoomPercent < ZOOM_MAXIMUM) {
                    if (m_iZoomPercent < ZOOM_INCREMENT_UPPER) {
                        m_iZoomPercent += ZOOM_INCREMENT_LOWER;
                    } else {
                        m_iZoomPercent += ZOOM_INCREMENT_UPPER;
                    }
                }
                this.CalculateZoomPercent();
                this.Draw();
                this.Invalidate();
                this.OnZoomPercentChanged();
            } else if (e.Delta < 0) {
                if (m_eZoomMode == EZoomMode.ZoomToFit) {
                    m_eZoomMode = EZoomMode.ZoomPercent;
                    this.GetNearestZoomPercent(false);
                    this.OnZoomModeStateChanged();
                } else if (m_iZoomPercent > ZOOM_MINIMUM) {
                    if (m_iZoomPercent <= ZOOM_INCREMENT_UPPER) {
                        m_iZoomPercent -= ZOOM_INCREMENT_LOWER;
                    } else {
                        m_iZoomPercent -= ZOOM_INCREMENT_UPPER;
                    }
                }
                this.CalculateZoomPercent();
                this.Draw();
                this.Invalidate();
                this.OnZoomPercentChanged();
            }
        }

        /// <summary>
        /// Copies the back buffer to the screen at the origin; when the buffer is not valid, the
        /// panel shows only its background color.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if (m_cBackBuffer.IsValid) {
                e.Graphics.DrawImage(this.m_cBackBuffer.Bitmap, 0, 0);
            } else {
                e.Graphics.Clear(this.BackColor);
            }
        }

        /// <summary>
        /// With no background erase, OnPaint alone covers the surface, so nothing is erased before
        /// it draws.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent) {
            //declined base call
        }

        /// <summary>
        /// Before Initialize binds a datamap nothing happens. After that the buffer is recreated at
        /// the new client size, the zoom geometry is recomputed, which in ZoomToFit gives a new fit
        /// percent, and the image is redrawn.
        /// </summary>
        protected override void OnResize(EventArgs eventargs) {
            base.OnResize(eventargs);
            if (m_cBackBuffer == null) {
                return;
            }
            if (m_cDatamapSource == null) {
                return;
            }
            m_cBackBuffer.Release();
            m_cBackBuffer.Create(ClientRectangle.Width, ClientRectangle.Height);
            this.Clear();
            this.CalculateZoomPercent();
            this.Draw();
            this.Invalidate();
        }

        /// <summary>
        /// The managed parts are freed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                this.DisposeCore();
            }
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the components container that Dispose frees.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
        }

        /// <summary>
        /// Holds a thread created with Execute as its entry point; Execute clamps the datamap
        /// values in the rows from StripLineStart up to StripLineEnd to the range 0 through 100.
        /// </summary>
        private class TDraw {
            private Thread m_oThread;
            private Datamap m_cDatamap;
            private BackBuffer m_cBackBuffer;
            private Colorset m_cColorset;
            private bool m_nNormalize;
            private int m_iPadZoomCenterX;
            private int m_iPadZoomCenterY;
            private int m_iPanTopOffset;
            private int m_iPanLeftOffset;
            private float m_fZoomFactor;
            private int m_iStripLineStart;
            private int m_iStripLineEnd;

            public Thread Thread {
                get {
                    return m_oThread;
                }
            }
            public Datamap Datamap {
                set {
                    m_cDatamap = value;
                }
            }
            public BackBuffer BackBuffer {
                set {
                    m_cBackBuffer = value;
                }
            }
            public Colorset Colorset {
                set {
                    m_cColorset = value;
                }
            }
            public bool Normalize {
                set {
                    m_nNormalize = value;
                }
            }
            public int PadZoomCenterX {
                set {
                    m_iPadZoomCenterX = value;
                }
            }
            public int PadZoomCenterY {
                set {
                    m_iPadZoomCenterY = value;
                }
            }
            public int PanTopOffset {
                set {
                    m_iPanTopOffset = value;
                }
            }
            public int PanLeftOffset {
                set {
                    m_iPanLeftOffset = value;
                }
            }
            public float ZoomFactor {
                set {
                    m_fZoomFactor = value;
                }
            }
            public int StripLineStart {
                set {
                    m_iStripLineStart = value;
                }
            }
            public int StripLineEnd {
                set {
                    m_iStripLineEnd = value;
                }
            }

            public TDraw() {
                m_oThread = new Thread(Execute);
            }

            /// <summary>
            /// Covers the rows from StripLineStart up to but not including StripLineEnd, across
            /// every column, writing each clamped value back into the datamap array so the change
            /// stays in the datamap itself. Example: -3 becomes 0, 140 becomes 100, and 42 stays as
            /// it is.
            /// </summary>
            public void Execute() {
                int X;
                int Y;
                float Z;
                int srcWidth = m_cDatamap.Width;

                for (Y = m_iStripLineStart; Y < m_iStripLineEnd; Y++) {
                    for (X = 0; X < srcWidth; X++) {
                        Z = m_cDatamap.Array[Y][X];
                        if (Z < 0.0) {
                            Z = 0.0f;
                        }
                        if (Z > 100.0) {
                            Z = 100.0f;
                        }
                        m_cDatamap.Array[Y][X] = Z;
                    }
                }
            }
        }
    }
}
