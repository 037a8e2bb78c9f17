namespace QUAMERA.HMES.Properties
{
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Yards.
        /// </summary>
        internal static string zWorld_Units_Yards {
            get {
                return ResourceManager.GetString("zWorld_Units_Yards", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to yd.
        /// </summary>
        internal static string zWorld_Units_Yards_Abbreviated {
            get {
                return ResourceManager.GetString("zWorld_Units_Yards_Abbreviated", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to world.
        /// </summary>
        internal static string zWorldExtension {
            get {
                return ResourceManager.GetString("zWorldExtension", resourceCulture);
            }
        }
    }
}
