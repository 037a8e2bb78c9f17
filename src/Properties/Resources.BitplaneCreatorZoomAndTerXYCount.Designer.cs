namespace QUAMERA.HMES.Properties
{
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom to fit the output view..
        /// </summary>
        internal static string zFormBitplaneCreator_ContextHelp_ZoomFit {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_ContextHelp_ZoomFit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zoom the output view to 50%..
        /// </summary>
        internal static string zFormBitplaneCreator_ContextHelp_Zoom50 {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_ContextHelp_Zoom50", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zoom the output view to 100%..
        /// </summary>
        internal static string zFormBitplaneCreator_ContextHelp_Zoom100 {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_ContextHelp_Zoom100", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zoom the output view to 200%..
        /// </summary>
        internal static string zFormBitplaneCreator_ContextHelp_Zoom200 {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_ContextHelp_Zoom200", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Memory used:.
        /// </summary>
        internal static string zFormBitplaneCreator_MemoryUsed {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_MemoryUsed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unexpected XY count.  Expected X&lt;=0x8000 and Y&lt;=0x8000, X+Y&lt;=0x8000.
        ///   Resource names are unique regardless of case, so this spelling reads the
        ///   zFileFormatsHeightmapTER_Error_BadXYCount entry.
        /// </summary>
        internal static string zFileFormatsHeightmapTer_Error_BadXYCount {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTER_Error_BadXYCount", resourceCulture);
            }
        }
    }
}
