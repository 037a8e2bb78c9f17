/*
 * Holds the default values and allowed ranges for the properties of OpenGL objects, in one class
 * of constants. Each property keeps its default beside its minimum and maximum or its maximum
 * length, so code that sets up or clamps an object can read them from one place.
 */
using System.Drawing;
namespace QUAMERA.HMES.OpenGL.Objects {
    internal class Common {
        public const string NAME_DEFAULT = "";                                                  public const int NAME_MAXLENGTH = 31;
        public const int GROUP_DEFAULT = 0;                                                     public const int GROUP_MINIMUM = 0;                                                                 public const int GROUP_MAXIMUM = 256;
        public const string COMMENT_DEFAULT = "";                                               public const int COMMENT_MAXLENGTH = 255;                       
        /// <summary>
        /// COLOR_DEFAULT is a static field rather than a const because C# cannot declare a Color
        /// struct as a constant.
        /// </summary>
        public static Color COLOR_DEFAULT = Color.White;                                        public const int ALPHA_DEFAULT = 255;                           public const int ALPHA_MINIMUM = 0;                             public const int ALPHA_MAXIMUM = 255;
        public const bool ISSELECTED_DEFAULT = false;
        public const bool ISVISIBLE_DEFAULT = true;
        /// <summary>
        /// The full name is needed because Shapes has its own class called Common, which holds the
        /// EAxes enum.
        /// </summary>
        public const QUAMERA.HMES.OpenGL.Shapes.Common.EAxes AXES_DEFAULT = QUAMERA.HMES.OpenGL.Shapes.Common.EAxes.XZ;
        public const bool ISPIE_DEFAULT = false;
        public const bool ISSHADED_DEFAULT = true;
        /// <summary>
        /// The slice defaults run from 0 to 90, and both lie inside the 0 to 360 range that
        /// SLICEFROM and SLICETO share.
        /// </summary>
        public const bool ISSLICE_DEFAULT = false;                                              public const int SLICEFROM_DEFAULT = 0;     public const int SLICEFROM_MINIMUM = 0;         public const int SLICEFROM_MAXIMUM = 360;
        public const bool ISSMOOTH_DEFAULT = false;                                                                     public const int SLICETO_DEFAULT = 90;      public const int SLICETO_MINIMUM = 0;           public const int SLICETO_MAXIMUM = 360;
        public const bool ISTWOSIDED_DEFAULT = false;
        public const bool ISWIREFRAME_DEFAULT = false;                                          public const float LINEWIDTH_DEFAULT = 1F;                      public const float LINEWIDTH_MINIMUM = 1F;                      public const float LINEWIDTH_MAXIMUM = 64F;
        /// <summary>
        /// The range works out to 1280*64*64 = 5,242,880 on either side of zero.
        /// </summary>
        public const int LOCATION_DEFAULT = 0;                                                  public const int LOCATION_MINIMUM = -(1280*64*64);              public const int LOCATION_MAXIMUM = 1280*64*64;
        public const int ROTATION_DEFAULT = 0;                                                  public const int ROTATION_MINIMUM = 0;                          public const int ROTATION_MAXIMUM = 360;
        /// <summary>
        /// The default scale of 1 is also the smallest allowed, so a new object starts at the lower
        /// bound.
        /// </summary>
        public const int SCALE_DEFAULT = 1;                                                     public const int SCALE_MINIMUM = 1;                             public const int SCALE_MAXIMUM = 256;
    }
}
