/*
 * Generates cellular noise. A sample point is scaled into a lattice of unit cells, and each of the
 * 27 cells around it gets a seeded pseudo-random feature point from two fixed tables. The four
 * smallest distances to those points are kept, together with a table value for the cell holding
 * the nearest point. GetValue calls CalculateVoronoi with a fresh four-slot array, turns its
 * results into one number according to the chosen Voronoi type, optionally folds that number
 * around the displacement, and shifts it by -0.5. Size and Displacement each carry a derived field
 * that the setters, Copy and Default keep in step, and only the derived fields are read during
 * evaluation. The two static string arrays hold display names in the same order as the enum
 * values.
 */
using System;

namespace QUAMERA.HMES.Noise.Generator
{
    /// <summary>
    /// Definition of Voronoi generator.
    /// </summary>
    internal class Voronoi : BGenerator
    {
        /// <summary>
        /// Bounds and default for Size. Nothing in this class clamps to SIZE_MINIMUM or
        /// SIZE_MAXIMUM, because the Size setter stores whatever it receives, so callers must apply
        /// these limits themselves. Through SIZE_MULTIPLIER this range corresponds to frequencies
        /// from 0.05 to 100.
        /// </summary>
        public const int                        SIZE_MINIMUM                        = 5;
        public const int                        SIZE_MAXIMUM                        = 10000;
        public const int                        SIZE_DEFAULT                        = 400;

        /// <summary>
        /// Bounds and default for Displacement, which the setter divides by
        /// DISPLACEMENT_MULTIPLIER, so 0 to 200 maps to 0.0 to 1.0. The default of 0 leaves the
        /// folding step in GetValue switched off.
        /// </summary>
        public const int                        DISPLACEMENT_MINIMUM                = 0;
        public const int                        DISPLACEMENT_MAXIMUM                = 200;
        public const int                        DISPLACEMENT_DEFAULT                = 0;

        /// <summary>
        /// Lowest and highest EVoronoiType values; EnumValidate compares against the same two enum
        /// members directly.
        /// </summary>
        private const    EVoronoiType           VORONOITYPE_MINIMUM                 = EVoronoiType.Flat1;
        private const    EVoronoiType           VORONOITYPE_MAXIMUM                 = EVoronoiType.FlatInvert4;
        public const     EVoronoiType           VORONOITYPE_DEFAULT                 = EVoronoiType.Flat1;
        /// <summary>
        /// Equals the number of EVoronoiType members, 0x00 through 0x1D, and the length of
        /// VoronoiTypeList. That list's entries follow the enum order in groups of six, four, six,
        /// six, four and four.
        /// </summary>
        public const     int                    VORONOITYPE_COUNT                   = 30;

        private const    EVoronoiDistanceMethod VORONOIDISTANCEMETHOD_MINIMUM       = EVoronoiDistanceMethod.DM1Length;
        private const    EVoronoiDistanceMethod VORONOIDISTANCEMETHOD_MAXIMUM       = EVoronoiDistanceMethod.DM6Minkowski5;
        public const     EVoronoiDistanceMethod VORONOIDISTANCEMETHOD_DEFAULT       = EVoronoiDistanceMethod.DM1Length;
        /// <summary>
        /// Equals the number of EVoronoiDistanceMethod members and the length of
        /// VoronoiDistanceMethodList.
        /// </summary>
        public const     int                    VORONOIDISTANCEMETHOD_COUNT         = 6;

        /// <summary>
        /// Size is divided by this to give the lattice frequency. Size 400 gives 4.0, so
        /// coordinates from 0 to 1 span four cells per axis; Size 5 gives 0.05 and Size 10000 gives
        /// 100.
        /// </summary>
        private const    double                 SIZE_MULTIPLIER                     = 100.0;
        /// <summary>
        /// Displacement is divided by this to give the fold threshold: 200 becomes 1.0 and 50
        /// becomes 0.25.
        /// </summary>
        private const    double                 DISPLACEMENT_MULTIPLIER             = 200.0;

        /// <summary>
        /// Matches SIZE_DEFAULT / SIZE_MULTIPLIER (400 / 100 = 4.0), which lets Default set
        /// m_dFrequency directly and still agree with m_iSize.
        /// </summary>
        private const    double                 FREQUENCY_DEFAULT                   = 4.0;
        /// <summary>
        /// Matches DISPLACEMENT_DEFAULT / DISPLACEMENT_MULTIPLIER (0 / 200), so a default generator
        /// performs no folding.
        /// </summary>
        private const    double                 LOCAL_DISPLACEMENT_DEFAULT          = 0.0;
        /// <summary>
        /// Starting value for the nearest-point search and for the four distance slots, so the
        /// first candidate distance replaces it.
        /// </summary>
        private const    double                 DOUBLE_INT32_MAXIMUM                = Int32.MaxValue;
        
        /// <summary>
        /// Enumeration of Voronoi type.
        /// </summary>
        public enum EVoronoiType
        {
            /// <summary>
            /// Flat types return the table value of the cell holding the nearest feature point
            /// rather than a distance. The six variants feed that cell's X, Y and Z into the final
            /// hash in six different orders, giving six different value layouts over the same cell
            /// partition.
            /// </summary>
            Flat1           = 0x00,
            Flat2           = 0x01,
            Flat3           = 0x02,
            Flat4           = 0x03,
            Flat5           = 0x04,
            Flat6           = 0x05,
            /// <summary>
            /// First to Fourth return the 1st to 4th smallest distance, each with its own scale and
            /// offset in GetValue.
            /// </summary>
            First           = 0x06,
            Second          = 0x07,
            Third           = 0x08,
            Fourth          = 0x09,
            /// <summary>
            /// DifferenceAB returns distance A minus distance B. Because the slots are sorted
            /// ascending, this difference is never negative before the scale and the +0.02 offset
            /// are applied.
            /// </summary>
            Difference21    = 0x0A,
            Difference31    = 0x0B,
            Difference32    = 0x0C,
            Difference41    = 0x0D,
            Difference42    = 0x0E,
            Difference43    = 0x0F,
            /// <summary>
            /// InvertAB returns distance A minus distance B, scaled, plus 1.0. A is the smaller
            /// rank, so the difference is at most zero and the result is at most 1.0.
            /// </summary>
            Invert12        = 0x10,
            Invert13        = 0x11,
            Invert14        = 0x12,
            Invert23        = 0x13,
            Invert24        = 0x14,
            Invert34        = 0x15,
            /// <summary>
            /// FlatHybridN combines the cell value, hashed in Flat1 order, with the Nth smallest
            /// distance by adding them, then scaling and offsetting.
            /// </summary>
            FlatHybrid1     = 0x16,
            FlatHybrid2     = 0x17,
            FlatHybrid3     = 0x18,
            FlatHybrid4     = 0x19,
            /// <summary>
            /// FlatInvertN subtracts the Nth smallest distance from the cell value, hashed in Flat1
            /// order, then scales and offsets.
            /// </summary>
            FlatInvert1     = 0x1A,
            FlatInvert2     = 0x1B,
            FlatInvert3     = 0x1C,
            FlatInvert4     = 0x1D
        }

        /// <summary>
        /// Enumeration of Voronoi distance method.
        /// </summary>
        public enum EVoronoiDistanceMethod
        {
            /// <summary>
            /// Each member selects one formula in the distance switch of CalculateVoronoi. Whatever
            /// method is chosen, the squared Euclidean distance is still what decides the nearest
            /// cell.
            /// </summary>
            DM1Length       = 0x00,
            DM2Manhattan    = 0x01,
            DM3Chebychev    = 0x02,
            DM4Quadratic    = 0x03,
            DM5Minkowski4   = 0x04,
            DM6Minkowski5   = 0x05
        }

        /// <summary>
        /// Array of text with the list of supported Voronoi types.
        /// </summary>
        public static string[] VoronoiTypeList = new string[]
        {
            Properties.Resources.zNoise_Generator_Voronoi_TypeF1,
            Properties.Resources.zNoise_Generator_Voronoi_TypeF2,
            Properties.Resources.zNoise_Generator_Voronoi_TypeF3,
            Properties.Resources.zNoise_Generator_Voronoi_TypeF4,
            Properties.Resources.zNoise_Generator_Voronoi_TypeF5,
            Properties.Resources.zNoise_Generator_Voronoi_TypeF6,

            Properties.Resources.zNoise_Generator_Voronoi_TypeT1,
            Properties.Resources.zNoise_Generator_Voronoi_TypeT2,
            Properties.Resources.zNoise_Generator_Voronoi_TypeT3,
            Properties.Resources.zNoise_Generator_Voronoi_TypeT4,

            Properties.Resources.zNoise_Generator_Voronoi_TypeH1,
            Properties.Resources.zNoise_Generator_Voronoi_TypeH2,
            Properties.Resources.zNoise_Generator_Voronoi_TypeH3,
            Properties.Resources.zNoise_Generator_Voronoi_TypeH4,
            Properties.Resources.zNoise_Generator_Voronoi_TypeH5,
            Properties.Resources.zNoise_Generator_Voronoi_TypeH6,

            Properties.Resources.zNoise_Generator_Voronoi_TypeI1,
            Properties.Resources.zNoise_Generator_Voronoi_TypeI2,
            Properties.Resources.zNoise_Generator_Voronoi_TypeI3,
            Properties.Resources.zNoise_Generator_Voronoi_TypeI4,
            Properties.Resources.zNoise_Generator_Voronoi_TypeI5,
            Properties.Resources.zNoise_Generator_Voronoi_TypeI6,

            Properties.Resources.zNoise_Generator_Voronoi_TypeFH1,
            Properties.Resources.zNoise_Generator_Voronoi_TypeFH2,
            Properties.Resources.zNoise_Generator_Voronoi_TypeFH3,
            Properties.Resources.zNoise_Generator_Voronoi_TypeFH4,

            Properties.Resources.zNoise_Generator_Voronoi_TypeFI1,
            Properties.Resources.zNoise_Generator_Voronoi_TypeFI2,
            Properties.Resources.zNoise_Generator_Voronoi_TypeFI3,
            Properties.Resources.zNoise_Generator_Voronoi_TypeFI4
        };

        /// <summary>
        /// Array of text with the list of supported Voronoi distance methods.
        /// </summary>
        public static string[] VoronoiDistanceMethodList = new string[]
        {
            Properties.Resources.zNoise_Generator_Voronoi_Distance1,
            Properties.Resources.zNoise_Generator_Voronoi_Distance2,
            Properties.Resources.zNoise_Generator_Voronoi_Distance3,
            Properties.Resources.zNoise_Generator_Voronoi_Distance4,
            Properties.Resources.zNoise_Generator_Voronoi_Distance5,
            Properties.Resources.zNoise_Generator_Voronoi_Distance6
        };

        /// <summary>
        /// Table of index (private member m_baIndexTable).
        /// </summary>
        private byte[] m_baIndexTable = new byte[]
        {
            0xA2, 0xA0, 0x19, 0x3B, 0xF8, 0xEB, 0xAA, 0xEE, 0xF3, 0x1C, 0x67, 0x28, 0x1D, 0xED, 0x00, 0xDE, 
            0x95, 0x2E, 0xDC, 0x3F, 0x3A, 0x82, 0x35, 0x4D, 0x6C, 0xBA, 0x36, 0xD0, 0xF6, 0x0C, 0x79, 0x32, 
            0xD1, 0x59, 0xF4, 0x08, 0x8B, 0x63, 0x89, 0x2F, 0xB8, 0xB4, 0x97, 0x83, 0xF2, 0x8F, 0x18, 0xC7, 
            0x51, 0x14, 0x65, 0x87, 0x48, 0x20, 0x42, 0xA8, 0x80, 0xB5, 0x40, 0x13, 0xB2, 0x22, 0x7E, 0x57, 
            0xBC, 0x7F, 0x6B, 0x9D, 0x86, 0x4C, 0xC8, 0xDB, 0x7C, 0xD5, 0x25, 0x4E, 0x5A, 0x55, 0x74, 0x50, 
            0xCD, 0xB3, 0x7A, 0xBB, 0xC3, 0xCB, 0xB6, 0xE2, 0xE4, 0xEC, 0xFD, 0x98, 0x0B, 0x96, 0xD3, 0x9E, 
            0x5C, 0xA1, 0x64, 0xF1, 0x81, 0x61, 0xE1, 0xC4, 0x24, 0x72, 0x49, 0x8C, 0x90, 0x4B, 0x84, 0x34, 
            0x38, 0xAB, 0x78, 0xCA, 0x1F, 0x01, 0xD7, 0x93, 0x11, 0xC1, 0x58, 0xA9, 0x31, 0xF9, 0x44, 0x6D, 
            0xBF, 0x33, 0x9C, 0x5F, 0x09, 0x94, 0xA3, 0x85, 0x06, 0xC6, 0x9A, 0x1E, 0x7B, 0x46, 0x15, 0x30, 
            0x27, 0x2B, 0x1B, 0x71, 0x3C, 0x5B, 0xD6, 0x6F, 0x62, 0xAC, 0x4F, 0xC2, 0xC0, 0x0E, 0xB1, 0x23, 
            0xA7, 0xDF, 0x47, 0xB0, 0x77, 0x69, 0x05, 0xE9, 0xE6, 0xE7, 0x76, 0x73, 0x0F, 0xFE, 0x6E, 0x9B, 
            0x56, 0xEF, 0x12, 0xA5, 0x37, 0xFC, 0xAE, 0xD9, 0x03, 0x8E, 0xDD, 0x10, 0xB9, 0xCE, 0xC9, 0x8D, 
            0xDA, 0x2A, 0xBD, 0x68, 0x17, 0x9F, 0xBE, 0xD4, 0x0A, 0xCC, 0xD2, 0xE8, 0x43, 0x3D, 0x70, 0xB7, 
            0x02, 0x7D, 0x99, 0xD8, 0x0D, 0x60, 0x8A, 0x04, 0x2C, 0x3E, 0x92, 0xE5, 0xAF, 0x53, 0x07, 0xE0, 
            0x29, 0xA6, 0xC5, 0xE3, 0xF5, 0xF7, 0x4A, 0x41, 0x26, 0x6A, 0x16, 0x5E, 0x52, 0x2D, 0x21, 0xAD, 
            0xF0, 0x91, 0xFF, 0xEA, 0x54, 0xFA, 0x66, 0x1A, 0x45, 0x39, 0xCF, 0x75, 0xA4, 0x88, 0xFB, 0x5D
        };

        /// <summary>
        /// Table of coordinate (private member m_daCoordinateTable).
        /// </summary>
        private double[] m_daCoordinateTable    = new double[]
        {
            0.536902, 0.020915, 0.501445, 0.216316, 0.517036, 0.822466, 0.965315, 0.377313, 0.678764, 0.744545, 
            0.097731, 0.396357, 0.247202, 0.520897, 0.613396, 0.542124, 0.146813, 0.255489, 0.810868, 0.638641, 
            0.980742, 0.292316, 0.357948, 0.114382, 0.861377, 0.629634, 0.722530, 0.714103, 0.048549, 0.075668, 
            0.564920, 0.162026, 0.054466, 0.411738, 0.156897, 0.887657, 0.599368, 0.074249, 0.170277, 0.225799, 
            0.393154, 0.301348, 0.140182, 0.114246, 0.905043, 0.713870, 0.555261, 0.951333, 0.057434, 0.293849, 
            0.442745, 0.150002, 0.398732, 0.184582, 0.915200, 0.630984, 0.974040, 0.117228, 0.795520, 0.763238, 
            0.158982, 0.616211, 0.176133, 0.474616, 0.250825, 0.906539, 0.316874, 0.676205, 0.234720, 0.667673, 
            0.792225, 0.273671, 0.119363, 0.199131, 0.856716, 0.828554, 0.900718, 0.705960, 0.446271, 0.171933, 
            0.635923, 0.989433, 0.027261, 0.283507, 0.113426, 0.388115, 0.900176, 0.637741, 0.438802, 0.715490, 
            0.043692, 0.202640, 0.378325, 0.450325, 0.330464, 0.265273, 0.471832, 0.147803, 0.906899, 0.524178, 
            0.784981, 0.051483, 0.893369, 0.596895, 0.275635, 0.391483, 0.844673, 0.103061, 0.257322, 0.708390, 
            0.490308, 0.474372, 0.504091, 0.199517, 0.660339, 0.376071, 0.038880, 0.531293, 0.216116, 0.138672, 
            0.907737, 0.807994, 0.659582, 0.915264, 0.449075, 0.627128, 0.719417, 0.188928, 0.480173, 0.380942, 
            0.018843, 0.211808, 0.569701, 0.082294, 0.689488, 0.573060, 0.593859, 0.216080, 0.373159, 0.108117, 
            0.595539, 0.021768, 0.689943, 0.168671, 0.380297, 0.948125, 0.377833, 0.319699, 0.315249, 0.972805, 
            0.792270, 0.445396, 0.845323, 0.372186, 0.096147, 0.689405, 0.423958, 0.055675, 0.323423, 0.117501, 
            0.117940, 0.328456, 0.605808, 0.631768, 0.372170, 0.213723, 0.032700, 0.447257, 0.440661, 0.728488, 
            0.299853, 0.148599, 0.649212, 0.498381, 0.223987, 0.937698, 0.049921, 0.496112, 0.607142, 0.562595, 
            0.990246, 0.739659, 0.108633, 0.978156, 0.209814, 0.258436, 0.876021, 0.309260, 0.600673, 0.713597, 
            0.500001, 0.267322, 0.576967, 0.641402, 0.853930, 0.029173, 0.418111, 0.581593, 0.008394, 0.589904, 
            0.661574, 0.979326, 0.275724, 0.111109, 0.440472, 0.120839, 0.909654, 0.206176, 0.521602, 0.648308, 
            0.284575, 0.204501, 0.153286, 0.822444, 0.300786, 0.303906, 0.364717, 0.209038, 0.916831, 0.900245, 
            0.600685, 0.890002, 0.425796, 0.072697, 0.581660, 0.431154, 0.705569, 0.551250, 0.417075, 0.403749, 
            0.696652, 0.292652, 0.911372, 0.690922, 0.323718, 0.036773, 0.258976, 0.274265, 0.131162, 0.577080, 
            0.225076, 0.628965, 0.351644, 0.065158, 0.080340, 0.467271, 0.130643, 0.385914, 0.919315, 0.253821, 
            0.966163, 0.017439, 0.392610, 0.478792, 0.349572, 0.774892, 0.978185, 0.072691, 0.982009, 0.097987, 
            0.731533, 0.401233, 0.107570, 0.349587, 0.479122, 0.700598, 0.481751, 0.788429, 0.706864, 0.120086, 
            0.704361, 0.010826, 0.562691, 0.981797, 0.001223, 0.192120, 0.451543, 0.173092, 0.108960, 0.549594, 
            0.587892, 0.657534, 0.396365, 0.125153, 0.666420, 0.385823, 0.959427, 0.351427, 0.890916, 0.436729, 
            0.128114, 0.369598, 0.759096, 0.044677, 0.904752, 0.088052, 0.621148, 0.005047, 0.452331, 0.162032, 
            0.494238, 0.523349, 0.440694, 0.535879, 0.741829, 0.698450, 0.452316, 0.563487, 0.819776, 0.492160, 
            0.004210, 0.647158, 0.551475, 0.362995, 0.177937, 0.814722, 0.727729, 0.867126, 0.977914, 0.337596, 
            0.997157, 0.108149, 0.085726, 0.796024, 0.665075, 0.362462, 0.323124, 0.043718, 0.042357, 0.315030, 
            0.328954, 0.870845, 0.683186, 0.467922, 0.517171, 0.562984, 0.514894, 0.809971, 0.631979, 0.176571, 
            0.366320, 0.850621, 0.505555, 0.749551, 0.750830, 0.401714, 0.481216, 0.438393, 0.508832, 0.867971, 
            0.115295, 0.743103, 0.654581, 0.058204, 0.566454, 0.084124, 0.548539, 0.902690, 0.779571, 0.562058, 
            0.048082, 0.863109, 0.079290, 0.713559, 0.783496, 0.265266, 0.440139, 0.323207, 0.672089, 0.786939, 
            0.143048, 0.086196, 0.876129, 0.408708, 0.229312, 0.629995, 0.206665, 0.207308, 0.710079, 0.341704, 
            0.264921, 0.028748, 0.862074, 0.051108, 0.629222, 0.470173, 0.726228, 0.125243, 0.328249, 0.794187, 
            0.741340, 0.489895, 0.189396, 0.724654, 0.092841, 0.039809, 0.860126, 0.247701, 0.815472, 0.852732, 
            0.655331, 0.964121, 0.672536, 0.044522, 0.690567, 0.837238, 0.631520, 0.953734, 0.352484, 0.289026, 
            0.034152, 0.852575, 0.098454, 0.795529, 0.964097, 0.641795, 0.452181, 0.826159, 0.186993, 0.820725, 
            0.440328, 0.922137, 0.704592, 0.915437, 0.738183, 0.733461, 0.193798, 0.929213, 0.161390, 0.318547, 
            0.984915, 0.951755, 0.888751, 0.430968, 0.740837, 0.193544, 0.872253, 0.563074, 0.274598, 0.347805, 
            0.666176, 0.449831, 0.800991, 0.588727, 0.052296, 0.714761, 0.160781, 0.222539, 0.420620, 0.570325, 
            0.057550, 0.210888, 0.407312, 0.662848, 0.924382, 0.895958, 0.775198, 0.688605, 0.025721, 0.301913, 
            0.791408, 0.500602, 0.714889, 0.490287, 0.831984, 0.828509, 0.642093, 0.494174, 0.525880, 0.446365, 
            0.440063, 0.763114, 0.630358, 0.223943, 0.333806, 0.906033, 0.498306, 0.241278, 0.311337, 0.821361, 
            0.427640, 0.772683, 0.198082, 0.225379, 0.503894, 0.436599, 0.016503, 0.803725, 0.189878, 0.291095, 
            0.499114, 0.151573, 0.079031, 0.904618, 0.356628, 0.898054, 0.708535, 0.273900, 0.067419, 0.317124, 
            0.936499, 0.716511, 0.543845, 0.939909, 0.826574, 0.715090, 0.154864, 0.750150, 0.845808, 0.648108, 
            0.466835, 0.199087, 0.556564, 0.644757, 0.140873, 0.799167, 0.632989, 0.444245, 0.471978, 0.435910, 
            0.359793, 0.216241, 0.007633, 0.337236, 0.857863, 0.380247, 0.663437, 0.812241, 0.092517, 0.799973, 
            0.919000, 0.296798, 0.096989, 0.854831, 0.165369, 0.568475, 0.216855, 0.020457, 0.835511, 0.538039, 
            0.999742, 0.620226, 0.868623, 0.081032, 0.244053, 0.060399, 0.323007, 0.294874, 0.988899, 0.384919, 
            0.735655, 0.773428, 0.549776, 0.292882, 0.660611, 0.593507, 0.621118, 0.175269, 0.885188, 0.683875, 
            0.682119, 0.794493, 0.868197, 0.632150, 0.807823, 0.509656, 0.482035, 0.001780, 0.259126, 0.358002, 
            0.280263, 0.192985, 0.290367, 0.208111, 0.468879, 0.265376, 0.917633, 0.114422, 0.925491, 0.981110, 
            0.255570, 0.974862, 0.016629, 0.552599, 0.575741, 0.612978, 0.615965, 0.803615, 0.772334, 0.089745, 
            0.307564, 0.901977, 0.838812, 0.634542, 0.113709, 0.755832, 0.577589, 0.667489, 0.529834, 0.325660, 
            0.817597, 0.316557, 0.335093, 0.737363, 0.260951, 0.737073, 0.919600, 0.100601, 0.049540, 0.735541, 
            0.988891, 0.299116, 0.147695, 0.417271, 0.940811, 0.524160, 0.857968, 0.176403, 0.244835, 0.485759, 
            0.033353, 0.280319, 0.834769, 0.906561, 0.750688, 0.755809, 0.924208, 0.095956, 0.962504, 0.275584, 
            0.173715, 0.942716, 0.706721, 0.078464, 0.576716, 0.804667, 0.559249, 0.900611, 0.704063, 0.823198, 
            0.646904, 0.432111, 0.927885, 0.383277, 0.269973, 0.114244, 0.574867, 0.150703, 0.241855, 0.272871, 
            0.199950, 0.079719, 0.868566, 0.962833, 0.453089, 0.914474, 0.789122, 0.320025, 0.905554, 0.234876, 
            0.991356, 0.061913, 0.732911, 0.785960, 0.874074, 0.069035, 0.658632, 0.309901, 0.023676, 0.791603, 
            0.972885, 0.723337, 0.764661, 0.661278, 0.319583, 0.829650, 0.117091, 0.903124, 0.982098, 0.161631, 
            0.193576, 0.670428, 0.857390, 0.003760, 0.572578, 0.222162, 0.887844, 0.308724, 0.114551, 0.420118, 
            0.530404, 0.470682, 0.525527, 0.764281, 0.040596, 0.443275, 0.501124, 0.816161, 0.417467, 0.332172, 
            0.447565, 0.614591, 0.052496, 0.714748, 0.559246, 0.805295, 0.226342, 0.155065, 0.714630, 0.160925, 
            0.760001, 0.453456, 0.093869, 0.406092, 0.264801, 0.720370, 0.743388, 0.373269, 0.965959, 0.233090, 
            0.403098, 0.911923, 0.897249, 0.147038, 0.753037, 0.516093, 0.739257, 0.175018, 0.045768, 0.735857, 
            0.801330, 0.927708, 0.240977, 0.591870, 0.495038, 0.079760, 0.921831, 0.540733, 0.149100, 0.423152, 
            0.806876, 0.397081, 0.061100, 0.811630, 0.044899, 0.460915, 0.961202, 0.822098, 0.971524, 0.867608, 
            0.201577, 0.721296, 0.773604, 0.226616, 0.686286, 0.926972, 0.411613, 0.267873, 0.081937, 0.226124, 
            0.295664, 0.374594, 0.533240, 0.237876, 0.669629, 0.599083, 0.513081, 0.878719
        };

        /// <summary>
        /// Enumeration of Voronoi types.
        /// </summary>
        private EVoronoiType                    m_eVoronoiType;
        /// <summary>
        /// Size (length of the side of the square).
        /// </summary>
        private int                             m_iSize;
        /// <summary>
        /// Frequency (m_iSize if limited from SIZE_MINIMUM to SIZE_MAXIMUM) - private member for calculation.
        /// </summary>
        private double                          m_dFrequency;
        /// <summary>
        /// Strength of the local displacement (0 to 200).
        /// </summary>
        private int                             m_iDisplacement;
        /// <summary>
        /// Normalized displacement (with local resolution) - private member for calculation. 
        /// </summary>
        private double                          m_dDisplacement;
        /// <summary>
        /// Distance measurement setting.
        /// </summary>
        private EVoronoiDistanceMethod          m_eVoronoiDistanceMethod;

        /// <summary>
        /// Constructs a Voronoi generator with the default values.
        /// </summary>
        public Voronoi()
        {
            // Default is an override that resets the base state first, so every field, including
            // the derived frequency and displacement, holds a value before the first GetValue.
            Default();
        }

        /// <summary>
        /// Gets or sets the Voronoi type.
        /// </summary>
        public EVoronoiType VoronoiType
        {
            get 
            { 
                return m_eVoronoiType; 
            }

            set
            {
                m_eVoronoiType         = value;
            }
        }

        /// <summary>
        /// Gets or sets the size of the squarees.
        /// </summary>
        public int Size
        {
            get 
            { 
                return m_iSize; 
            }

            // Also updates m_dFrequency, the value CalculateVoronoi multiplies coordinates by. Any
            // other write to m_iSize that skips this recomputation leaves the two out of step.
            // Example: Size 250 gives a frequency of 2.5.
            set
            {
                m_iSize                = value;
                m_dFrequency           = value / SIZE_MULTIPLIER;
            }
        }

        /// <summary>
        /// Gets or sets the set of displacement.
        /// </summary>
        public int Displacement
        {
            get 
            { 
                return m_iDisplacement; 
            }

            // Also updates m_dDisplacement, the threshold GetValue folds around; a value of 0 or
            // less turns folding off. Example: Displacement 100 gives 0.5.
            set
            {
                m_iDisplacement        = value;
                m_dDisplacement        = value / DISPLACEMENT_MULTIPLIER;
            }
        }

        /// <summary>
        /// Gets or sets the set of distance method.
        /// </summary>
        public EVoronoiDistanceMethod DistanceMethod
        {
            get 
            { 
                return m_eVoronoiDistanceMethod; 
            }

            set
            {
                m_eVoronoiDistanceMethod = value;
            }
        }

        /// <summary>
        /// Copies the specified Voronoi generator to this one.
        /// </summary>
        public void Copy(Voronoi cNoiseGeneratorVoronoi)
        {
            // Base fields are copied first. The derived frequency and displacement are then
            // recomputed from the source's Size and Displacement rather than copied, using the
            // same formulas as the setters.
            base.Copy(cNoiseGeneratorVoronoi);

            m_eVoronoiType          = cNoiseGeneratorVoronoi.VoronoiType;

            m_iSize                 = cNoiseGeneratorVoronoi.Size;
            m_dFrequency            = m_iSize / SIZE_MULTIPLIER;

            m_iDisplacement         = cNoiseGeneratorVoronoi.Displacement;
            m_dDisplacement         = m_iDisplacement / DISPLACEMENT_MULTIPLIER;

            m_eVoronoiDistanceMethod = cNoiseGeneratorVoronoi.DistanceMethod;
        }

        /// <summary>
        /// Loads the default values of the Voronoi generator.
        /// </summary>
        public override void Default()
        {
            base.Default();

            m_eVoronoiType          = EVoronoiType.Flat1;
            // These fields are set directly rather than through the setters. FREQUENCY_DEFAULT and
            // LOCAL_DISPLACEMENT_DEFAULT equal what the setters would compute from SIZE_DEFAULT
            // and DISPLACEMENT_DEFAULT.
            m_iSize                 = SIZE_DEFAULT;
            m_dFrequency            = FREQUENCY_DEFAULT;
            m_iDisplacement         = DISPLACEMENT_DEFAULT;
            m_dDisplacement         = LOCAL_DISPLACEMENT_DEFAULT;
            m_eVoronoiDistanceMethod = EVoronoiDistanceMethod.DM1Length;
        }

        /// <summary>
        /// Returns the value at position dX, dY, dZ, shifted by -0.5.
        /// See the mother-class BGenerator for more details.
        /// </summary>
        public override double GetValue(double dX, double dY, double dZ)
        {
            // dValue starts as the cell value returned by CalculateVoronoi; most types then
            // overwrite it with a combination of the four distances.
            double dValue;
            // Receives the four smallest distances in ascending order, filled by CalculateVoronoi.
            // A new array per call keeps one call's results from leaking into the next.
            double[] davDistance = new double[4];

            // Every branch calls CalculateVoronoi exactly once. Flat1 to Flat6 land in default and
            // keep the returned cell value, because the coordinate reordering that distinguishes
            // them happens inside CalculateVoronoi. The examples below use distances 0.2, 0.5, 0.7
            // and 0.9 and a cell value of 0.6.
            switch (m_eVoronoiType)
            {
                case EVoronoiType.First:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    // Example: 0.2 * 0.92 + 0.01 = 0.194, returned as -0.306 when displacement is
                    // off.
                    dValue      = davDistance[0] * 0.92 + 0.01;
                    break;

                case EVoronoiType.Second:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    // Example: 0.5 * 0.97 - 0.13 = 0.355.
                    dValue      = davDistance[1] * 0.97 - 0.13;
                    break;

                case EVoronoiType.Third:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    // Example: 0.7 - 0.29 = 0.41.
                    dValue      = davDistance[2] - 0.29;
                    break;

                case EVoronoiType.Fourth:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    dValue      = davDistance[3] * 1.2 - 0.58;
                    break;

                case EVoronoiType.Difference21:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    // Example: 0.5 - 0.2 + 0.02 = 0.32, returned as -0.18 when displacement is
                    // off.
                    dValue      = davDistance[1] - davDistance[0] + 0.02;
                    break;

                case EVoronoiType.Difference31:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    // Example: (0.7 - 0.2) * 0.93 + 0.02 = 0.485.
                    dValue      = (davDistance[2] - davDistance[0]) * 0.93 + 0.02;
                    break;

                case EVoronoiType.Difference32:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    dValue      = (davDistance[2] - davDistance[1]) * 1.24 + 0.02;
                    break;

                case EVoronoiType.Difference41:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    dValue      = (davDistance[3] - davDistance[0]) * 0.92 + 0.02;
                    break;

                case EVoronoiType.Difference42:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    dValue      = (davDistance[3] - davDistance[1]) * 1.18 + 0.02;
                    break;

                case EVoronoiType.Difference43:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    dValue      = (davDistance[3] - davDistance[2]) * 1.47 + 0.02;
                    break;

                case EVoronoiType.Invert12:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    // Example: 0.2 - 0.5 + 1.0 = 0.7.
                    dValue      = davDistance[0] - davDistance[1] + 1.0;
                    break;

                case EVoronoiType.Invert13:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    // Example: (0.2 - 0.7) * 0.93 + 1.0 = 0.535.
                    dValue      = (davDistance[0] - davDistance[2]) * 0.93 + 1.0;
                    break;

                case EVoronoiType.Invert14:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    dValue      = (davDistance[0] - davDistance[3]) * 0.92 + 1.0;
                    break;

                case EVoronoiType.Invert23:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    dValue      = (davDistance[1] - davDistance[2]) * 1.24 + 1.0;
                    break;

                case EVoronoiType.Invert24:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    dValue      = (davDistance[1] - davDistance[3]) * 1.18 + 1.0;
                    break;

                case EVoronoiType.Invert34:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    dValue      = (davDistance[2] - davDistance[3]) * 1.48 + 1.0;
                    break;

                case EVoronoiType.FlatHybrid1:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    // Uses the Flat1 cell value still held in dValue. Example: (0.6 + 0.2) * 0.5 =
                    // 0.4.
                    dValue      = (dValue + davDistance[0]) * 0.5;
                    break;

                case EVoronoiType.FlatHybrid2:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    // Example: (0.6 + 0.5) * 0.56 - 0.16 = 0.456.
                    dValue      = (dValue + davDistance[1]) * 0.56 - 0.16;
                    break;

                case EVoronoiType.FlatHybrid3:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    dValue      = (dValue + davDistance[2]) * 0.53 - 0.17;
                    break;

                case EVoronoiType.FlatHybrid4:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    dValue      = (dValue + davDistance[3]) * 0.62 - 0.38;
                    break;

                case EVoronoiType.FlatInvert1:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    // Example: (0.6 - 0.2) * 0.52 + 0.52 = 0.728.
                    dValue      = (dValue - davDistance[0]) * 0.52 + 0.52;
                    break;

                case EVoronoiType.FlatInvert2:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    dValue      = (dValue - davDistance[1]) * 0.55 + 0.59;
                    break;

                case EVoronoiType.FlatInvert3:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    dValue      = (dValue - davDistance[2]) * 0.55 + 0.7;
                    break;

                case EVoronoiType.FlatInvert4:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    // Example: (0.6 - 0.9) * 0.58 + 0.75 = 0.576.
                    dValue      = (dValue - davDistance[3]) * 0.58 + 0.75;
                    break;

                default:
                    dValue      = CalculateVoronoi(dX, dY, dZ, davDistance);
                    break;
            }

            // With a positive displacement the value is folded around it: subtracting and then
            // taking the absolute value mirrors everything below the threshold upward. Example
            // with displacement 0.5: 0.3 becomes 0.2 and 0.8 becomes 0.3, returned as -0.3 and
            // -0.2.
            if (m_dDisplacement > 0.0)
            {
                dValue          -= m_dDisplacement;
                dValue           = Math.Abs(dValue);
                return dValue - 0.5;
            }
            else
            {
                return dValue - 0.5;
            }
        }

        /// <summary>
        /// Verifies that the enum is valid.
        /// </summary>
        public static EVoronoiType EnumValidate(EVoronoiType value)
        {
            // Clamps a value cast from an integer outside the enum's range to the nearest end. For
            // example, (EVoronoiType)40 becomes FlatInvert4 and (EVoronoiType)(-3) becomes Flat1.
            // In-range values are returned unchanged, and every value between the two ends is a
            // declared member.
            if (value < EVoronoiType.Flat1)
                return EVoronoiType.Flat1;

            if (value> EVoronoiType.FlatInvert4)
                return EVoronoiType.FlatInvert4;

            return value;
        }

        /// <summary>
        /// Verifies that the enum is valid.
        /// </summary>
        public static EVoronoiDistanceMethod EnumValidate(EVoronoiDistanceMethod value)
        {
            // Same clamping for distance methods: (EVoronoiDistanceMethod)9 becomes DM6Minkowski5,
            // and a negative value becomes DM1Length.
            if (value < EVoronoiDistanceMethod.DM1Length)
                return EVoronoiDistanceMethod.DM1Length;

            if (value > EVoronoiDistanceMethod.DM6Minkowski5)
                return EVoronoiDistanceMethod.DM6Minkowski5;

            return value;
        }

        /// <summary>
        /// Returns a value.
        /// </summary>
        private double CalculateVoronoi(double dX, double dY, double dZ, double[] daValue)
        {
            // Every call refills the four slots with the sentinel, so earlier contents of the
            // caller's array don't carry over. The insertion below relies on unfilled slots being
            // larger than the candidate distances.
            daValue[0]          = DOUBLE_INT32_MAXIMUM;
            daValue[1]          = DOUBLE_INT32_MAXIMUM;
            daValue[2]          = DOUBLE_INT32_MAXIMUM;
            daValue[3]          = DOUBLE_INT32_MAXIMUM;

            int    iCellX;
            int    iCellY;
            int    iCellZ;
            int    iX;
            int    iY;
            int    iZ;

            double dDistance;
            double dPointX;
            double dPointY;
            double dPointZ;
            double dDeltaX;
            double dDeltaY;
            double dDeltaZ;

            double dMinDistance = DOUBLE_INT32_MAXIMUM;

            int    iInnerX      = 0;
            int    iInnerY      = 0;
            int    iInnerZ      = 0;

            // Scales input coordinates into lattice units. With frequency 4.0, x = 0.3 becomes
            // 1.2, which lies in cell 1.
            dX                 *= m_dFrequency;
            dY                 *= m_dFrequency;
            dZ                 *= m_dFrequency;

            // Integer cell index per axis. Non-negative values are truncated; negative ones are
            // truncated toward zero and then stepped down by one. So -0.3 lands in cell -1 and 2.7
            // in cell 2.
            iCellX              = dX < 0.0 ? (int) dX - 1 : (int) dX;
            iCellY              = dY < 0.0 ? (int) dY - 1 : (int) dY;
            iCellZ              = dZ < 0.0 ? (int) dZ - 1 : (int) dZ;

            // Scans the 3×3×3 block of 27 cells around the point's own cell. Each cell contributes
            // one feature point, placed at the cell corner plus offsets read from the coordinate
            // table.
            for (iX = iCellX - 1; iX <= iCellX + 1; iX++)
            {
                for (iY = iCellY - 1; iY <= iCellY + 1; iY++)
                {
                    for (iZ = iCellZ - 1; iZ <= iCellZ + 1; iZ++)
                    {
                        // Hashes the cell to a byte by chaining four index-table lookups, starting
                        // from the seed's low byte and adding Z, then Y, then X. Because + binds
                        // tighter than &, each step computes (entry + coordinate) & 255, which
                        // stays within 0..255 even for negative cells: an entry of 3 with iZ = -5
                        // gives (3 - 5) & 255 = 254. The resulting byte selects the X offset.
                        dPointX = m_daCoordinateTable[m_baIndexTable[m_baIndexTable[m_baIndexTable[m_baIndexTable[m_iSeed & 255] + iZ & 255] + iY & 255] + iX & 255]];
                        // The same hash byte, doubled for Y and tripled for Z, picks the other two
                        // offsets from different positions of the coordinate table.
                        dPointY = m_daCoordinateTable[m_baIndexTable[m_baIndexTable[m_baIndexTable[m_baIndexTable[m_iSeed & 255] + iZ & 255] + iY & 255] + iX & 255] * 2];
                        dPointZ = m_daCoordinateTable[m_baIndexTable[m_baIndexTable[m_baIndexTable[m_baIndexTable[m_iSeed & 255] + iZ & 255] + iY & 255] + iX & 255] * 3];

                        // Vector from this cell's feature point (cell corner plus offset) to the
                        // scaled sample point.
                        dDeltaX = dX - (dPointX + iX);
                        dDeltaY = dY - (dPointY + iY);
                        dDeltaZ = dZ - (dPointZ + iZ);

                        // Squared Euclidean distance, used only to find the nearest cell.
                        // Comparing squares orders points the same way as true distances, without
                        // a square root.
                        dDistance = dDeltaX * dDeltaX + dDeltaY * dDeltaY + dDeltaZ * dDeltaZ;

                        // Strict less-than keeps the first cell found on a tie, in loop order: X,
                        // then Y, then Z, each ascending.
                        if (dDistance < dMinDistance)
                        {
                            dMinDistance = dDistance;
                            iInnerX      = iX;
                            iInnerY      = iY;
                            iInnerZ      = iZ;
                        }

                        // dDistance is replaced by the chosen metric, and that value fills the
                        // sorted slots. For a delta of (0.3, 0.4, 0): DM1 gives 0.5, DM2 gives
                        // 0.7²·0.5·0.85 ≈ 0.208, DM3 gives 0.4²·1.6 = 0.256, DM4 gives (0.09 +
                        // 0.16 + 0.12)·0.98 ≈ 0.363, DM5 gives 0.0337^0.25·1.2 ≈ 0.514, and DM6
                        // gives (0.548 + 0.632)²·0.25·0.97 ≈ 0.338.
                        switch (m_eVoronoiDistanceMethod)
                        {
                            case EVoronoiDistanceMethod.DM1Length:
                                dDistance = Math.Sqrt(dDeltaX * dDeltaX + dDeltaY * dDeltaY + dDeltaZ * dDeltaZ);
                                break;

                            case EVoronoiDistanceMethod.DM2Manhattan:
                                dDistance = Math.Abs(dDeltaX) + Math.Abs(dDeltaY) + Math.Abs(dDeltaZ);
                                dDistance = dDistance * dDistance * 0.5;
                                dDistance *= 0.85;
                                break;

                            case EVoronoiDistanceMethod.DM3Chebychev:
                                dDistance = Math.Max(Math.Abs(dDeltaX), Math.Max(Math.Abs(dDeltaY), Math.Abs(dDeltaZ)));
                                dDistance *= dDistance;
                                dDistance *= 1.6;
                                break;

                            case EVoronoiDistanceMethod.DM4Quadratic:
                                // The cross terms keep this non-negative: the whole sum equals
                                // half of (dx+dy)² + (dx+dz)² + (dy+dz)².
                                dDistance = dDeltaX * dDeltaX + dDeltaY * dDeltaY + dDeltaZ * dDeltaZ + dDeltaX * dDeltaY + dDeltaX * dDeltaZ + dDeltaY * dDeltaZ;
                                dDistance *= 0.98;
                                break;

                            case EVoronoiDistanceMethod.DM5Minkowski4:
                                dDistance = Math.Pow(dDeltaX * dDeltaX * dDeltaX * dDeltaX + dDeltaY * dDeltaY * dDeltaY * dDeltaY + dDeltaZ * dDeltaZ * dDeltaZ * dDeltaZ, 0.25);
                                dDistance *= 1.2;
                                break;

                            case EVoronoiDistanceMethod.DM6Minkowski5:
                                dDistance = Math.Sqrt(Math.Abs(dDeltaX)) + Math.Sqrt(Math.Abs(dDeltaY)) + Math.Sqrt(Math.Abs(dDeltaZ));
                                dDistance = dDistance * dDistance * 0.25 * 0.97;
                                break;

                            default:
                                dDistance = Math.Sqrt(dDeltaX * dDeltaX + dDeltaY * dDeltaY + dDeltaZ * dDeltaZ);
                                break;
                        }

                        // Inserts into four ascending slots: a new distance shifts the larger ones
                        // down, and the old fourth value drops off. Example with distances
                        // arriving as 0.5, 0.2, 0.7 and M the sentinel: [0.5,M,M,M], then
                        // [0.2,0.5,M,M], then [0.2,0.5,0.7,M]. With 27 candidates, all four slots
                        // end up holding computed distances.
                        if (dDistance < daValue[0])
                        {
                            daValue[3] = daValue[2];
                            daValue[2] = daValue[1];
                            daValue[1] = daValue[0];
                            daValue[0] = dDistance;
                        }
                        else if (dDistance < daValue[1])
                        {
                            daValue[3] = daValue[2];
                            daValue[2] = daValue[1];
                            daValue[1] = dDistance;
                        }
                        else if (dDistance < daValue[2])
                        {
                            daValue[3] = daValue[2];
                            daValue[2] = dDistance;
                        }
                        else if (dDistance < daValue[3])
                        {
                            daValue[3] = dDistance;
                        }
                    }
                }
            }

            // Flat types reorder the nearest cell's coordinates before the final hash. For
            // example, Flat3 puts Y where X was, so cell (1, 2, 0) is hashed as (2, 1, 0). Every
            // other type falls to default and uses the Flat1 order, which the FlatHybrid and
            // FlatInvert formulas in GetValue rely on.
            switch (m_eVoronoiType)
            {
                case EVoronoiType.Flat1:
                    iX          = iInnerX;
                    iY          = iInnerY;
                    iZ          = iInnerZ;
                    break;

                case EVoronoiType.Flat2:
                    iX          = iInnerX;
                    iY          = iInnerZ;
                    iZ          = iInnerY;
                    break;

                case EVoronoiType.Flat3:
                    iX          = iInnerY;
                    iY          = iInnerX;
                    iZ          = iInnerZ;
                    break;

                case EVoronoiType.Flat4:
                    iX          = iInnerY;
                    iY          = iInnerZ;
                    iZ          = iInnerX;
                    break;

                case EVoronoiType.Flat5:
                    iX          = iInnerZ;
                    iY          = iInnerX;
                    iZ          = iInnerY;
                    break;

                case EVoronoiType.Flat6:
                    iX          = iInnerZ;
                    iY          = iInnerY;
                    iZ          = iInnerX;
                    break;

                default:
                    iX          = iInnerX;
                    iY          = iInnerY;
                    iZ          = iInnerZ;
                    break;
            }

            // Hashes the chosen coordinates with the same chained lookups as in the loop, but adds
            // X first and Z last, then returns that coordinate-table entry. For a fixed seed and
            // type, every sample point whose nearest feature point lies in the same cell gets the
            // same return value.
            return m_daCoordinateTable[m_baIndexTable[m_baIndexTable[m_baIndexTable[m_baIndexTable[m_iSeed & 255] + iX & 255] + iY & 255] + iZ & 255]];
        }
    }
}
