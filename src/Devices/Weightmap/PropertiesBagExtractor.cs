/*
 * Holds the tunable settings of several weightmap extractors (altitude, concavity, convexity, two
 * curve variants, direction, flowline, flowmap, two frequency bands, slope, steep and uphill) as
 * plain get/set properties over private fields. Each public property carries System.ComponentModel
 * attributes that group, label and describe it for a property grid, and most also carry a
 * DataAnnotations Range that records their bounds. No getter or setter touches any field but its
 * own, so the settings are independent of one another and the only shared state is this instance's
 * fields. Until SetToDefault runs, every field holds its type default (0, 0.0f, false, or the enum
 * value numbered 0), and SetToDefault then loads the working defaults.
 */
using System.ComponentModel;
using QUAMERA.HMES.Extractor;
using QUAMERA.HMES.Generator;
using System.ComponentModel.DataAnnotations;

namespace QUAMERA.HMES.Devices.Weightmap
{
    /// <summary>
    /// Declared without an access modifier at namespace level, so the class is internal to its
    /// assembly. Its attributes shape how a property grid lists the public properties; a private
    /// field with no property, such as the direction type, gets no row there and is reachable only
    /// from code inside this class.
    /// </summary>
    class PropertiesBagExtractor
    {
        #region Altitude

        /// <summary>
        /// Lower bound of the altitude band, a float documented as 0.0 to 100.0. SetToDefault sets
        /// it to 0.0, so together with AltitudeHigh at 100.0 the default band spans the whole
        /// documented range.
        /// </summary>
        private float m_fAltitudeLow;
        /// <summary>
        /// Category places this row under an "Altitude" heading, DisplayName shows "Low" in place
        /// of the property name, Browsable(true) and ReadOnly(false) make the row visible and
        /// editable, and Description supplies the help text, whose \r\n puts the range on its own
        /// line. The same attribute set repeats on every property below; only the category, label,
        /// text and Range differ.
        /// </summary>
        [Category("Altitude")]
        [DisplayName("Low")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Altitude Extractor low.\r\nRange: 0.0 to 100.0")]
        [Range(0d, 100d)]
        public float AltitudeLow
        {
            // Returns the stored value unchanged; no property in this class computes or converts
            // anything on read.
            get { return m_fAltitudeLow; }
            // Stores whatever value arrives. Range is metadata that takes effect only where code
            // runs DataAnnotations validation, so a direct assignment of 150.0f is kept as 150.0f.
            // The same holds for every setter below.
            set { m_fAltitudeLow = value; }
        }

        /// <summary>
        /// Upper bound of the altitude band, with the same 0.0 to 100.0 range as the lower bound.
        /// Nothing here compares the two, so they can be set in either order without one setter
        /// rejecting the other's value.
        /// </summary>
        private float m_fAltitudeHigh;
        [Category("Altitude")]
        [DisplayName("High")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Altitude Extractor high.\r\nRange: 0.0 to 100.0")]
        [Range(0d, 100d)]
        public float AltitudeHigh
        {
            get { return m_fAltitudeHigh; }
            set { m_fAltitudeHigh = value; }
        }

        /// <summary>
        /// Altitude falloff, a float in 0.0 to 100.0, set to 0.0 by SetToDefault.
        /// </summary>
        private float m_fAltitudeFalloff;
        [Category("Altitude")]
        [DisplayName("Falloff")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Altitude Extractor falloff.\r\nRange: 0.0 to 100.0")]
        [Range(0d, 100d)]
        public float AltitudeFalloff
        {
            get { return m_fAltitudeFalloff; }
            set { m_fAltitudeFalloff = value; }
        }

        /// <summary>
        /// Altitude invert flag, cleared to false by SetToDefault.
        /// </summary>
        private bool m_nAltitudeDoInvert;
        [Category("Altitude")]
        [DisplayName("Invert")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Altitude Extractor invert.")]
        public bool AltitudeDoInvert
        {
            get { return m_nAltitudeDoInvert; }
            set { m_nAltitudeDoInvert = value; }
        }
        #endregion

        #region Concavity

        /// <summary>
        /// Concavity detail is an int with Range 0 to 256, the same wider upper bound used by
        /// ConvexityDetail and FrequencyLowDetail. SetToDefault writes its default as 0.0f * 256.0f
        /// cast to int, which is 0.
        /// </summary>
        private int m_iConcavityDetail;
        [Category("Concavity")]
        [DisplayName("Detail")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Concavity Extractor detail.\r\nRange: 0 to 256")]
        [Range(0, 256)]
        public int ConcavityDetail
        {
            get { return m_iConcavityDetail; }
            set { m_iConcavityDetail = value; }
        }

        /// <summary>
        /// Concavity strength, an int limited by its Range attribute to 0 to 100, defaulting to 0.
        /// </summary>
        private int m_iConcavityStrength;
        [Category("Concavity")]
        [DisplayName("Strength")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Concavity Extractor strength.\r\nRange: 1 to 100")]
        [Range(0, 100)]
        public int ConcavityStrength
        {
            get { return m_iConcavityStrength; }
            set { m_iConcavityStrength = value; }
        }

        /// <summary>
        /// Concavity brightness, Range -100 to 100, symmetric around its default of 0.
        /// </summary>
        private int m_iConcavityBrightness;
        [Category("Concavity")]
        [DisplayName("Brightness")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Concavity Extractor brightness.\r\nRange: -100 to 100")]
        [Range(-100, 100)]
        public int ConcavityBrightness
        {
            get { return m_iConcavityBrightness; }
            set { m_iConcavityBrightness = value; }
        }

        /// <summary>
        /// Concavity contrast, Range -100 to 100 like brightness, defaulting to 0.
        /// </summary>
        private int m_iConcavityContrast;
        [Category("Concavity")]
        [DisplayName("Contrast")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Concavity Extractor contrast.\r\nRange: -100 to 100")]
        [Range(-100, 100)]
        public int ConcavityContrast
        {
            get { return m_iConcavityContrast; }
            set { m_iConcavityContrast = value; }
        }

        /// <summary>
        /// Concavity intensity has an asymmetric Range of -100 to 500, so values above 100 pass
        /// Range validation here while brightness and contrast would fail them. Default 0.
        /// </summary>
        private int m_iConcavityIntensity;
        [Category("Concavity")]
        [DisplayName("Intensity")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Concavity Extractor intensity.\r\nRange: -100 to 500")]
        [Range(-100, 500)]
        public int ConcavityIntensity
        {
            get { return m_iConcavityIntensity; }
            set { m_iConcavityIntensity = value; }
        }

        /// <summary>
        /// Concavity invert flag, false by default.
        /// </summary>
        private bool m_nConcavityDoInvert;
        [Category("Concavity")]
        [DisplayName("Invert")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Concavity Extractor invert.")]
        public bool ConcavityDoInvert
        {
            get { return m_nConcavityDoInvert; }
            set { m_nConcavityDoInvert = value; }
        }
        #endregion

        #region Convexity

        /// <summary>
        /// The convexity block mirrors the concavity block field for field, with the same ranges
        /// and the same zero defaults. Its values are stored separately, so changing one
        /// extractor's settings never changes the other's.
        /// </summary>
        private int m_iConvexityDetail;
        [Category("Convexity")]
        [DisplayName("Detail")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Convexity Extractor detail.\r\nRange: 0 to 256")]
        [Range(0, 256)]
        public int ConvexityDetail
        {
            get { return m_iConvexityDetail; }
            set { m_iConvexityDetail = value; }
        }

        /// <summary>
        /// Convexity strength, Range 0 to 100, default 0.
        /// </summary>
        private int m_iConvexityStrength;
        [Category("Convexity")]
        [DisplayName("Strength")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Convexity Extractor strength.\r\nRange: 1 to 100")]
        [Range(0, 100)]
        public int ConvexityStrength
        {
            get { return m_iConvexityStrength; }
            set { m_iConvexityStrength = value; }
        }

        /// <summary>
        /// Convexity brightness, Range -100 to 100, default 0.
        /// </summary>
        private int m_iConvexityBrightness;
        [Category("Convexity")]
        [DisplayName("Brightness")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Convexity Extractor brightness.\r\nRange: -100 to 100")]
        [Range(-100, 100)]
        public int ConvexityBrightness
        {
            get { return m_iConvexityBrightness; }
            set { m_iConvexityBrightness = value; }
        }

        /// <summary>
        /// Convexity contrast, Range -100 to 100, default 0.
        /// </summary>
        private int m_iConvexityContrast;
        [Category("Convexity")]
        [DisplayName("Contrast")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Convexity Extractor contrast.\r\nRange: -100 to 100")]
        [Range(-100, 100)]
        public int ConvexityContrast
        {
            get { return m_iConvexityContrast; }
            set { m_iConvexityContrast = value; }
        }

        /// <summary>
        /// Convexity intensity, Range -100 to 500 like the concavity intensity, default 0.
        /// </summary>
        private int m_iConvexityIntensity;
        [Category("Convexity")]
        [DisplayName("Intensity")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Convexity Extractor intensity.\r\nRange: -100 to 500")]
        [Range(-100, 500)]
        public int ConvexityIntensity
        {
            get { return m_iConvexityIntensity; }
            set { m_iConvexityIntensity = value; }
        }

        /// <summary>
        /// Convexity invert flag, false by default.
        /// </summary>
        private bool m_nConvexityDoInvert;
        [Category("Convexity")]
        [DisplayName("Invert")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Convexity Extractor invert.")]
        public bool ConvexityDoInvert
        {
            get { return m_nConvexityDoInvert; }
            set { m_nConvexityDoInvert = value; }
        }
        #endregion

        #region CurveMax

        /// <summary>
        /// CurveMax cell size, an int whose Range starts at 1 rather than 0, so 0 fails Range
        /// validation. SetToDefault sets 10.
        /// </summary>
        private int m_iCurveMaxCellSize;
        [Category("CurveMax")]
        [DisplayName("Size")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The CurveMax Extractor cellsize.\r\nRange: 1 to 200")]
        [Range(1, 200)]
        public int CurveMaxCellSize
        {
            get { return m_iCurveMaxCellSize; }
            set { m_iCurveMaxCellSize = value; }
        }

        /// <summary>
        /// CurveMax terrain height, Range 1 to 200 like the cell size, default 10.
        /// </summary>
        private int m_iCurveMaxTerrainHeight;
        [Category("CurveMax")]
        [DisplayName("Height")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The CurveMax Extractor terrainheight.\r\nRange: 1 to 200")]
        [Range(1, 200)]
        public int CurveMaxTerrainHeight
        {
            get { return m_iCurveMaxTerrainHeight; }
            set { m_iCurveMaxTerrainHeight = value; }
        }

        /// <summary>
        /// CurveMax brightness, Range -100 to 100, default 0.
        /// </summary>
        private int m_iCurveMaxBrightness;
        [Category("CurveMax")]
        [DisplayName("Brightness")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The CurveMax Extractor brightness.\r\nRange: -100 to 100")]
        [Range(-100, 100)]
        public int CurveMaxBrightness
        {
            get { return m_iCurveMaxBrightness; }
            set { m_iCurveMaxBrightness = value; }
        }

        /// <summary>
        /// CurveMax contrast, Range -100 to 100, default 0.
        /// </summary>
        private int m_iCurveMaxContrast;
        [Category("CurveMax")]
        [DisplayName("Contrast")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The CurveMax Extractor contrast.\r\nRange: -100 to 100")]
        [Range(-100, 100)]
        public int CurveMaxContrast
        {
            get { return m_iCurveMaxContrast; }
            set { m_iCurveMaxContrast = value; }
        }

        /// <summary>
        /// CurveMax intensity, Range -100 to 500, default 0.
        /// </summary>
        private int m_iCurveMaxIntensity;
        [Category("CurveMax")]
        [DisplayName("Intensity")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The CurveMax Extractor intensity.\r\nRange: -100 to 500")]
        [Range(-100, 500)]
        public int CurveMaxIntensity
        {
            get { return m_iCurveMaxIntensity; }
            set { m_iCurveMaxIntensity = value; }
        }

        /// <summary>
        /// CurveMax invert flag, false by default.
        /// </summary>
        private bool m_nCurveMaxDoInvert;
        [Category("CurveMax")]
        [DisplayName("Invert")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The CurveMax Extractor invert.")]
        public bool CurveMaxDoInvert
        {
            get { return m_nCurveMaxDoInvert; }
            set { m_nCurveMaxDoInvert = value; }
        }
        #endregion

        #region CurveMin

        /// <summary>
        /// The CurveMin block repeats the CurveMax layout and ranges in fields of its own, with the
        /// same defaults of 10 for size and height and 0 elsewhere.
        /// </summary>
        private int m_iCurveMinCellSize;
        [Category("CurveMin")]
        [DisplayName("Size")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The CurveMin Extractor cellsize.\r\nRange: 1 to 200")]
        [Range(1, 200)]
        public int CurveMinCellSize
        {
            get { return m_iCurveMinCellSize; }
            set { m_iCurveMinCellSize = value; }
        }

        /// <summary>
        /// CurveMin terrain height, Range 1 to 200, default 10.
        /// </summary>
        private int m_iCurveMinTerrainHeight;
        [Category("CurveMin")]
        [DisplayName("Height")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The CurveMin Extractor terrainheight.\r\nRange: 1 to 200")]
        [Range(1, 200)]
        public int CurveMinTerrainHeight
        {
            get { return m_iCurveMinTerrainHeight; }
            set { m_iCurveMinTerrainHeight = value; }
        }

        /// <summary>
        /// CurveMin brightness, Range -100 to 100, default 0.
        /// </summary>
        private int m_iCurveMinBrightness;
        [Category("CurveMin")]
        [DisplayName("Brightness")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The CurveMin Extractor brightness.\r\nRange: -100 to 100")]
        [Range(-100, 100)]
        public int CurveMinBrightness
        {
            get { return m_iCurveMinBrightness; }
            set { m_iCurveMinBrightness = value; }
        }

        /// <summary>
        /// CurveMin contrast, Range -100 to 100, default 0.
        /// </summary>
        private int m_iCurveMinContrast;
        [Category("CurveMin")]
        [DisplayName("Contrast")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The CurveMin Extractor contrast.\r\nRange: -100 to 100")]
        [Range(-100, 100)]
        public int CurveMinContrast
        {
            get { return m_iCurveMinContrast; }
            set { m_iCurveMinContrast = value; }
        }

        /// <summary>
        /// CurveMin intensity, Range -100 to 500, default 0.
        /// </summary>
        private int m_iCurveMinIntensity;
        [Category("CurveMin")]
        [DisplayName("Intensity")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The CurveMin Extractor intensity.\r\nRange: -100 to 500")]
        [Range(-100, 500)]
        public int CurveMinIntensity
        {
            get { return m_iCurveMinIntensity; }
            set { m_iCurveMinIntensity = value; }
        }

        /// <summary>
        /// CurveMin invert flag, false by default.
        /// </summary>
        private bool m_nCurveMinDoInvert;
        [Category("CurveMin")]
        [DisplayName("Invert")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The CurveMin Extractor invert.")]
        public bool CurveMinDoInvert
        {
            get { return m_nCurveMinDoInvert; }
            set { m_nCurveMinDoInvert = value; }
        }
        #endregion

        #region Direction

        /// <summary>
        /// Has no property and no attributes, so no grid row shows it and nothing outside this
        /// class can read or set it. Within the class only SetToDefault writes it, setting
        /// Direction8. Its enum comes from Direction, while the exposed direction below uses
        /// Direction16.EDirection.
        /// </summary>
        private Direction.EDirectionType m_eDirectionDirectionType;

        /// <summary>
        /// The direction value shown in the grid. Its type is an enum, so it has no Range, and a
        /// property grid offers the enum's named members as a drop-down list. SetToDefault sets N.
        /// </summary>
        private QUAMERA.HMES.Extractor.Direction16.EDirection m_eDirectionDirection;
        [Category("Direction")]
        [DisplayName("Direction")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Direction Extractor direction.")]
        public QUAMERA.HMES.Extractor.Direction16.EDirection DirectionDirection
        {
            get { return m_eDirectionDirection; }
            set { m_eDirectionDirection = value; }
        }

        /// <summary>
        /// Direction falloff, an int in 0 to 100. Its default is written as (int)(0.0f * 100.0f),
        /// which is 0.
        /// </summary>
        private int m_iDirectionFalloff;
        [Category("Direction")]
        [DisplayName("Falloff")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Direction Extractor falloff.\r\nRange: 0 to 100")]
        [Range(0, 100)]
        public int DirectionFalloff
        {
            get { return m_iDirectionFalloff; }
            set { m_iDirectionFalloff = value; }
        }

        /// <summary>
        /// Flat threshold, a float in 0.0 to 10.0. Its default is written as 0.0f * 10.0f with no
        /// int cast, so it stays the float 0.0 and keeps its fractional precision for later edits.
        /// </summary>
        private float m_fDirectionFlatThreshold;
        [Category("Direction")]
        [DisplayName("Threshold")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Direction Extractor threshold.\r\nRange: 0.0 to 10.0")]
        [Range(0d, 10d)]
        public float DirectionFlatThreshold
        {
            get { return m_fDirectionFlatThreshold; }
            set { m_fDirectionFlatThreshold = value; }
        }

        /// <summary>
        /// Direction invert flag, false by default.
        /// </summary>
        private bool m_nDirectionDoInvert;
        [Category("Direction")]
        [DisplayName("Invert")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Direction Extractor invert.")]
        public bool DirectionDoInvert
        {
            get { return m_nDirectionDoInvert; }
            set { m_nDirectionDoInvert = value; }
        }
        #endregion

        #region Flowline

        /// <summary>
        /// Lower slope limit for the flowline extractor, a float in 0.0 to 100.0, default 0.0.
        /// </summary>
        private float m_fFlowlineSlopeMinimum;
        [Category("Flowline")]
        [DisplayName("Slope Minimum")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Flowline Extractor slope minimum.\r\nRange: 0.0 to 100.0")]
        [Range(0d, 100d)]
        public float FlowlineSlopeMinimum
        {
            get { return m_fFlowlineSlopeMinimum; }
            set { m_fFlowlineSlopeMinimum = value; }
        }

        /// <summary>
        /// Upper slope limit for the flowline extractor. SetToDefault sets 0.1, so the default
        /// window runs from 0.0 to 0.1, a small part of the 0.0 to 100.0 range.
        /// </summary>
        private float m_fFlowlineSlopeMaximum;
        [Category("Flowline")]
        [DisplayName("Slope Maximum")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Flowline Extractor slope maximum.\r\nRange: 0.0 to 100.0")]
        [Range(0d, 100d)]
        public float FlowlineSlopeMaximum
        {
            get { return m_fFlowlineSlopeMaximum; }
            set { m_fFlowlineSlopeMaximum = value; }
        }

        /// <summary>
        /// Flowline slope divisor, whose Range starts at 1.0 rather than 0.0, so 0.0 fails Range
        /// validation. SetToDefault sets 25.0, inside 1.0 to 50.0.
        /// </summary>
        private float m_fFlowlineSlopeDivisor;
        [Category("Flowline")]
        [DisplayName("Slope Divisor")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Flowline Extractor slope divisor.\r\nRange: 1.0 to 50.0")]
        [Range(1d, 50d)]
        public float FlowlineSlopeDivisor
        {
            get { return m_fFlowlineSlopeDivisor; }
            set { m_fFlowlineSlopeDivisor = value; }
        }

        /// <summary>
        /// Flowline invert flag, false by default.
        /// </summary>
        private bool m_nFlowlineDoInvert;
        [Category("Flowline")]
        [DisplayName("Invert")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Flowline Extractor invert.")]
        public bool FlowlineDoInvert
        {
            get { return m_nFlowlineDoInvert; }
            set { m_nFlowlineDoInvert = value; }
        }

        /// <summary>
        /// Flowline normalize flag, and the only boolean that SetToDefault sets to true; every
        /// invert flag is reset to false.
        /// </summary>
        private bool m_nFlowlineDoNormalize;
        [Category("Flowline")]
        [DisplayName("Normalize")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Flowline Extractor normalize.")]
        public bool FlowlineDoNormalize
        {
            get { return m_nFlowlineDoNormalize; }
            set { m_nFlowlineDoNormalize = value; }
        }
        #endregion

        #region Flowmap

        /// <summary>
        /// Flowmap iteration count, an int in 1 to 100, so a count of 0 fails Range validation.
        /// Default 5.
        /// </summary>
        private int m_iFlowmapIterations;
        [Category("Flowmap")]
        [DisplayName("Iterations")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Flowmap Extractor iterations.\r\nRange: 1 to 100")]
        [Range(1, 100)]
        public int FlowmapIterations
        {
            get { return m_iFlowmapIterations; }
            set { m_iFlowmapIterations = value; }
        }

        /// <summary>
        /// Flowmap brightness, Range -100 to 100, default 0.
        /// </summary>
        private int m_iFlowmapBrightness;
        [Category("Flowmap")]
        [DisplayName("Brightness")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Flowmap Extractor brightness.\r\nRange: -100 to 100")]
        [Range(-100, 100)]
        public int FlowmapBrightness
        {
            get { return m_iFlowmapBrightness; }
            set { m_iFlowmapBrightness = value; }
        }

        /// <summary>
        /// Flowmap contrast, Range -100 to 100, default 0.
        /// </summary>
        private int m_iFlowmapContrast;
        [Category("Flowmap")]
        [DisplayName("Contrast")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Flowmap Extractor contrast.\r\nRange: -100 to 100")]
        [Range(-100, 100)]
        public int FlowmapContrast
        {
            get { return m_iFlowmapContrast; }
            set { m_iFlowmapContrast = value; }
        }

        /// <summary>
        /// Flowmap intensity, Range -100 to 500, default 0.
        /// </summary>
        private int m_iFlowmapIntensity;
        [Category("Flowmap")]
        [DisplayName("Intensity")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Flowmap Extractor intensity.\r\nRange: -100 to 500")]
        [Range(-100, 500)]
        public int FlowmapIntensity
        {
            get { return m_iFlowmapIntensity; }
            set { m_iFlowmapIntensity = value; }
        }

        /// <summary>
        /// Flowmap invert flag, false by default.
        /// </summary>
        private bool m_nFlowmapDoInvert;
        [Category("Flowmap")]
        [DisplayName("Invert")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Flowmap Extractor invert.")]
        public bool FlowmapDoInvert
        {
            get { return m_nFlowmapDoInvert; }
            set { m_nFlowmapDoInvert = value; }
        }
        #endregion

        #region FrequencyHigh

        /// <summary>
        /// High-frequency detail has a narrower Range, 0 to 50, than the low-frequency detail's 0
        /// to 256, so a value such as 100 passes Range validation for the low band but fails it for
        /// the high band.
        /// </summary>
        private int m_iFrequencyHighDetail;
        [Category("Frequency High")]
        [DisplayName("Detail")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Frequency High Extractor detail.\r\nRange: 0 to 50")]
        [Range(0, 50)]
        public int FrequencyHighDetail
        {
            get { return m_iFrequencyHighDetail; }
            set { m_iFrequencyHighDetail = value; }
        }

        /// <summary>
        /// High-frequency strength, Range 0 to 100 by its attribute, default 0.
        /// </summary>
        private int m_iFrequencyHighStrength;
        [Category("Frequency High")]
        [DisplayName("Strength")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Frequency High Extractor strength.\r\nRange: 1 to 50")]
        [Range(0, 100)]
        public int FrequencyHighStrength
        {
            get { return m_iFrequencyHighStrength; }
            set { m_iFrequencyHighStrength = value; }
        }

        /// <summary>
        /// High-frequency invert flag, false by default.
        /// </summary>
        private bool m_nFrequencyHighDoInvert;
        [Category("Frequency High")]
        [DisplayName("Invert")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Frequency High Extractor invert.")]
        public bool FrequencyHighDoInvert
        {
            get { return m_nFrequencyHighDoInvert; }
            set { m_nFrequencyHighDoInvert = value; }
        }
        #endregion

        #region FrequencyLow

        /// <summary>
        /// Low-frequency detail, Range 0 to 256, default 0.
        /// </summary>
        private int m_iFrequencyLowDetail;
        [Category("Frequency Low")]
        [DisplayName("Detail")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Frequency Low Extractor detail.\r\nRange: 0 to 256")]
        [Range(0, 256)]
        public int FrequencyLowDetail
        {
            get { return m_iFrequencyLowDetail; }
            set { m_iFrequencyLowDetail = value; }
        }

        /// <summary>
        /// Low-frequency strength, Range 0 to 100, default 0.
        /// </summary>
        private int m_iFrequencyLowStrength;
        [Category("Frequency Low")]
        [DisplayName("Strength")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Frequency Low Extractor strength.\r\nRange: 0 to 100")]
        [Range(0, 100)]
        public int FrequencyLowStrength
        {
            get { return m_iFrequencyLowStrength; }
            set { m_iFrequencyLowStrength = value; }
        }

        /// <summary>
        /// Low-frequency invert flag, false by default.
        /// </summary>
        private bool m_nFrequencyLowDoInvert;
        [Category("Frequency Low")]
        [DisplayName("Invert")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Frequency Low Extractor invert.")]
        public bool FrequencyLowDoInvert
        {
            get { return m_nFrequencyLowDoInvert; }
            set { m_nFrequencyLowDoInvert = value; }
        }
        #endregion

        #region Slope

        /// <summary>
        /// Lower slope bound for the slope extractor, a float in 0.0 to 90.0, default 0.0.
        /// </summary>
        private float m_fSlopeMinimum;
        [Category("Slope")]
        [DisplayName("Minimum")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Slope Extractor minimum.\r\nRange: 0.0 to 90.0")]
        [Range(0d, 90d)]
        public float SlopeMinimum
        {
            get { return m_fSlopeMinimum; }
            set { m_fSlopeMinimum = value; }
        }

        /// <summary>
        /// Upper slope bound, same 0.0 to 90.0 range. SetToDefault sets it to 0.0 as well, so both
        /// bounds start equal.
        /// </summary>
        private float m_fSlopeMaximum;
        [Category("Slope")]
        [DisplayName("Maximum")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Slope Extractor maximum.\r\nRange: 0.0 to 90.0")]
        [Range(0d, 90d)]
        public float SlopeMaximum
        {
            get { return m_fSlopeMaximum; }
            set { m_fSlopeMaximum = value; }
        }

        /// <summary>
        /// Slope falloff, a float in 0.0 to 90.0, default 0.0.
        /// </summary>
        private float m_fSlopeFalloff;
        [Category("Slope")]
        [DisplayName("Falloff")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Slope Extractor falloff.\r\nRange: 0.0 to 90.0")]
        [Range(0d, 90d)]
        public float SlopeFalloff
        {
            get { return m_fSlopeFalloff; }
            set { m_fSlopeFalloff = value; }
        }

        /// <summary>
        /// Slope invert flag, false by default.
        /// </summary>
        private bool m_nSlopeDoInvert;
        [Category("Slope")]
        [DisplayName("Invert")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Slope Extractor invert.")]
        public bool SlopeDoInvert
        {
            get { return m_nSlopeDoInvert; }
            set { m_nSlopeDoInvert = value; }
        }
        #endregion

        #region Steep

        /// <summary>
        /// The steep block has only brightness, contrast, intensity and invert, with no detail,
        /// size or threshold setting. Brightness has Range -100 to 100, default 0.
        /// </summary>
        private int m_iSteepBrightness;
        [Category("Steep")]
        [DisplayName("Brightness")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Steep Extractor brightness.\r\nRange: -100 to 100")]
        [Range(-100, 100)]
        public int SteepBrightness
        {
            get { return m_iSteepBrightness; }
            set { m_iSteepBrightness = value; }
        }

        /// <summary>
        /// Steep contrast, Range -100 to 100, default 0.
        /// </summary>
        private int m_iSteepContrast;
        [Category("Steep")]
        [DisplayName("Contrast")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Steep Extractor contrast.\r\nRange: -100 to 100")]
        [Range(-100, 100)]
        public int SteepContrast
        {
            get { return m_iSteepContrast; }
            set { m_iSteepContrast = value; }
        }

        /// <summary>
        /// Steep intensity, Range -100 to 500, default 0.
        /// </summary>
        private int m_iSteepIntensity;
        [Category("Steep")]
        [DisplayName("Intensity")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Steep Extractor intensity.\r\nRange: -100 to 500")]
        [Range(-100, 500)]
        public int SteepIntensity
        {
            get { return m_iSteepIntensity; }
            set { m_iSteepIntensity = value; }
        }

        /// <summary>
        /// Steep invert flag, false by default.
        /// </summary>
        private bool m_nSteepDoInvert;
        [Category("Steep")]
        [DisplayName("Invert")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Steep Extractor invert.")]
        public bool SteepDoInvert
        {
            get { return m_nSteepDoInvert; }
            set { m_nSteepDoInvert = value; }
        }
        #endregion

        #region Uphill

        /// <summary>
        /// The uphill block has the same four settings as the steep block, with the same ranges and
        /// defaults. Brightness has Range -100 to 100, default 0.
        /// </summary>
        private int m_iUphillBrightness;
        [Category("Uphill")]
        [DisplayName("Brightness")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Uphill Extractor brightness.\r\nRange: -100 to 100")]
        [Range(-100, 100)]
        public int UphillBrightness
        {
            get { return m_iUphillBrightness; }
            set { m_iUphillBrightness = value; }
        }

        /// <summary>
        /// Uphill contrast, Range -100 to 100, default 0.
        /// </summary>
        private int m_iUphillContrast;
        [Category("Uphill")]
        [DisplayName("Contrast")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Uphill Extractor contrast.\r\nRange: -100 to 100")]
        [Range(-100, 100)]
        public int UphillContrast
        {
            get { return m_iUphillContrast; }
            set { m_iUphillContrast = value; }
        }

        /// <summary>
        /// Uphill intensity, Range -100 to 500, default 0.
        /// </summary>
        private int m_iUphillIntensity;
        [Category("Uphill")]
        [DisplayName("Intensity")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Uphill Extractor intensity.\r\nRange: -100 to 500")]
        [Range(-100, 500)]
        public int UphillIntensity
        {
            get { return m_iUphillIntensity; }
            set { m_iUphillIntensity = value; }
        }

        /// <summary>
        /// Uphill invert flag, false by default.
        /// </summary>
        private bool m_nUphillDoInvert;
        [Category("Uphill")]
        [DisplayName("Invert")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Uphill Extractor invert.")]
        public bool UphillDoInvert
        {
            get { return m_nUphillDoInvert; }
            set { m_nUphillDoInvert = value; }
        }
        #endregion

        /// <summary>
        /// Writes a fixed value into every field of the class, including the direction type that
        /// has no property. It assigns the fields directly rather than through the setters, and
        /// nothing here notifies a bound view, so a grid already showing this object must refresh
        /// before it displays the new values. Calling it twice gives the same state as calling it
        /// once.
        /// </summary>
        public void SetToDefault()
        {
            // Altitude spans the full 0.0 to 100.0 band with no falloff and no inversion.
            m_fAltitudeLow = 0.0f;
            m_fAltitudeHigh = 100.0f;
            m_fAltitudeFalloff = 0.0f;
            m_nAltitudeDoInvert = false;
            // These defaults are written as a fraction times the property's upper bound and then
            // cast to int. With 0.0f every product is 0; a fraction of 0.5f would give (int)(0.5f
            // * 256.0f) = 128 for detail and 50 for strength.
            m_iConcavityDetail = (int)(0.0f * 256.0f);
            m_iConcavityStrength = (int)(0.0f * 100.0f);
            m_iConcavityBrightness = (int)(0.0f * 100.0f);
            m_iConcavityContrast = (int)(0.0f * 100.0f);
            m_iConcavityIntensity = (int)(0.0f * 100.0f);
            m_nConcavityDoInvert = false;
            // The convexity defaults use the same fraction-times-bound form as concavity, and all
            // evaluate to 0.
            m_iConvexityDetail = (int)(0.0f * 256.0f);
            m_iConvexityStrength = (int)(0.0f * 100.0f);
            m_iConvexityBrightness = (int)(0.0f * 100.0f);
            m_iConvexityContrast = (int)(0.0f * 100.0f);
            m_iConvexityIntensity = (int)(0.0f * 100.0f);
            m_nConvexityDoInvert = false;
            // Both curve blocks get 10 for size and height, which satisfies their Range lower
            // bound of 1, whereas the type default of 0 would not.
            m_iCurveMaxCellSize = 10;
            m_iCurveMaxTerrainHeight = 10;
            m_iCurveMaxBrightness = 0;
            m_iCurveMaxContrast = 0;
            m_iCurveMaxIntensity = 0;
            m_nCurveMaxDoInvert = false;
            m_iCurveMinCellSize = 10;
            m_iCurveMinTerrainHeight = 10;
            m_iCurveMinBrightness = 0;
            m_iCurveMinContrast = 0;
            m_iCurveMinIntensity = 0;
            m_nCurveMinDoInvert = false;
            // Sets the field that has no property; without this line it would stay at the enum
            // value numbered 0.
            m_eDirectionDirectionType = Direction.EDirectionType.Direction8;
            m_eDirectionDirection = QUAMERA.HMES.Extractor.Direction16.EDirection.N;
            m_iDirectionFalloff = (int)(0.0f * 100.0f);
            // Stays a float, so the product is 0.0f and no truncation takes place.
            m_fDirectionFlatThreshold = 0.0f * 10.0f;
            m_nDirectionDoInvert = false;
            // Flowline defaults give a 0.0 to 0.1 slope window, a divisor of 25.0 and
            // normalization turned on.
            m_fFlowlineSlopeMinimum = 0.0f;
            m_fFlowlineSlopeMaximum = 0.1f;
            m_fFlowlineSlopeDivisor = 25.0f;
            m_nFlowlineDoInvert = false;
            m_nFlowlineDoNormalize = true;
            // Flowmap runs 5 iterations by default, with neutral brightness, contrast and
            // intensity of 0.
            m_iFlowmapIterations = 5;
            m_iFlowmapBrightness = 0;
            m_iFlowmapContrast = 0;
            m_iFlowmapIntensity = 0;
            m_nFlowmapDoInvert = false;
            // Both frequency bands start with detail and strength at 0 and inversion off.
            m_iFrequencyHighDetail = 0;
            m_iFrequencyHighStrength = 0;
            m_nFrequencyHighDoInvert = false;
            m_iFrequencyLowDetail = 0;
            m_iFrequencyLowStrength = 0;
            m_nFrequencyLowDoInvert = false;
            // Slope minimum, maximum and falloff all start at 0.0.
            m_fSlopeMinimum = 0.0f;
            m_fSlopeMaximum = 0.0f;
            m_fSlopeFalloff = 0.0f;
            m_nSlopeDoInvert = false;
            // Steep and uphill start at neutral values of 0 with inversion off, which completes
            // the reset of every field declared above.
            m_iSteepBrightness = 0;
            m_iSteepContrast = 0;
            m_iSteepIntensity = 0;
            m_nSteepDoInvert = false;
            m_iUphillBrightness = 0;
            m_iUphillContrast = 0;
            m_iUphillIntensity = 0;
            m_nUphillDoInvert = false;
        }
    }
}
