using QUAMERA.HMES;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Splatmap
{
    /// <summary>
    /// This class defines common methods and properties.
    /// </summary>
    internal static class Common
    {
        /// <summary>
        /// These constants define the limits of various parameters.
        /// </summary>
        public const ESplatBlendMode SPLATBLENDMODE_MINIMUM = ESplatBlendMode.Blend;
        /// <summary>
        /// The minimum and maximum follow enum declaration order (Blend = 0, Solid = 2). Inserting
        /// or reordering members moves these bounds.
        /// </summary>
        public const ESplatBlendMode SPLATBLENDMODE_MAXIMUM = ESplatBlendMode.Solid;
        /// <summary>
        /// Blend is also the first entry of each display list, so index 0 and the default agree.
        /// </summary>
        public const ESplatBlendMode SPLATBLENDMODE_DEFAULT = ESplatBlendMode.Blend;
        public const ESplatRGBAMode SPLATRGBAMODE_MINIMUM = ESplatRGBAMode.RGBA;
        public const ESplatRGBAMode SPLATRGBAMODE_MAXIMUM = ESplatRGBAMode.RGBAK;
        /// <summary>
        /// RGBAK is both the maximum and the default, so the five-plane output is chosen unless the
        /// user changes it.
        /// </summary>
        public const ESplatRGBAMode SPLATRGBAMODE_DEFAULT = ESplatRGBAMode.RGBAK;
        /// <summary>
        /// These lists provide the display strings for the ComboBoxes of various panels.
        /// </summary>
        public static string[] SplatBlendModeListRGX = new string[]
            { Resources.zSplatmapBlend, Resources.zSplatmapPriorityRGX, Resources.zSplatmapSolid };
        /// <summary>
        /// This list differs from the others only in the Priority label, so the three lists must
        /// keep the same length and order.
        /// </summary>
        public static string[] SplatBlendModeListRGBX = new string[]
            { Resources.zSplatmapBlend, Resources.zSplatmapPriorityRGBX, Resources.zSplatmapSolid };
        public static string[] SplatBlendModeListRGBAK = new string[]
            { Resources.zSplatmapBlend, Resources.zSplatmapPriorityRGBAK, Resources.zSplatmapSolid };
        /// <summary>
        /// The entries follow ESplatRGBAMode order, with RGBA at index 0 and RGBAK at index 1.
        /// </summary>
        public static string[] SplatRGBAModeList = new string[]
            { "RGBA 4-Plane Splatmap", "RGBAK 5-Plane Splatmap" };
        /*---------------------------------------------------------------
        /             ESplatBlendMode: Common Enums
        / 
        / These enums set the alpha blending between overlapping image
        / layers.
        / 
        / Names and indexes correspond to the ComboBoxes used in the panels
        / via the BlendModeList.
        /
        / Blend Mode: When more than 255 is accumulated in a pixel, scale
        /             the layers in that pixel so that they sum to 255.
        /             That is, the original color proportions are
        /             retained, but darkened.
        /
        /    Example: The RGBA values 200 100 150 255 become
        /             72 36 54 92. 
        /
        / Priority: Overspill is used to fill succeeding planes.  The
        /           most overflow is from the red layer, so it is
        /           spilled first into the green layer.  If green 
        /           overflows, it is spilld into blue, and if blue
        /           overflows, it is spilled into alpha.
        /
        /    Example: A RGBA pixel has the values 200 100 150 255,
        /             in this mode it becomes 200 55 0 0.  The
        /             RGB plane distribution retains color values but
        /             the alpha value is discarded in RGB. The effect
        /             is image layering with the priority shifting
        /             downwards (Red lowest to Alpha highest).
        /
        /   Solid: The code retains the plane with the highest value,
        /            all other values are zeroed.  The effect is image
        /            layering using independent colors that dominate
        /            all underlying ones, not blending.
        /
        /    Example: The RGBA pixel 200 100 150 255 becomes 255 0 0 255.
        /
        /---------------------------------------------------------------*/
        public enum ESplatBlendMode
        {
            /// <summary>
            /// The integer values 0, 1 and 2 are used as combo box indices. Keep the order in step
            /// with the SplatBlendModeList arrays.
            /// </summary>
            Blend,
            Priority,
            Solid
        }
        /*---------------------------------------------------------------
        /             ESplatRGBAMode: Common Enums
        /
        / These enums set the number of layers in the splatmap, typically
        / four or five maps per tile.  These modes correspond to the selected
        / file format in the save panels.
        /---------------------------------------------------------------*/
        public enum ESplatRGBAMode
        {
            /// <summary>
            /// RGBAK carries a fifth plane beyond RGBA, which matches the extra K bitmap filled by
            /// SplatBlendRGBA.
            /// </summary>
            RGBA,
            RGBAK,
        }
    }
}
