/*
 * Enumerations for the painter control's brush outline shape, pointer mode (brush or drag panning)
 * and zoom mode (fit to client or actual pixels).
 */
namespace QUAMERA.HMES.WinForms.Painter
{
    internal partial class PainterRegionControl : System.Windows.Forms.Control // Enums Related
    {
        public enum EBrushType : int
        {
            Square = 0,
            Round
        }

        public enum EPointerMode : int
        {
            PointerDefault = 0,
            PointerPan
        }

        public enum EZoomMode : int
        {
            ZoomToFit = 0,
            Zoom100
        }
    }
}
