/*
 * Holds one process-wide set of GIS properties for the current elevation model in static fields,
 * and fills it from several sources. The parse methods read a six-line world file, a projection
 * text file or a '|'-separated TIFF tag string into the fields. The Set*Properties method for the
 * file format then derives the coordinate reference system and units from the resolution, and ends
 * by computing the editor resolutions in meters. Call the parsers before the matching
 * Set*Properties method, since it reads what they stored. ReadBlock and WriteBlock save and
 * restore 21 of the fields as one fixed-size binary block.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace QUAMERA.HMES.GIS;

internal static class Common
{
    /// <summary>
    /// Stored in the block as a 32-bit integer, so reordering or inserting members changes how
    /// saved blocks are read back. The order also lines up with CoordRefSystemList and
    /// CoordRefSysShortList.
    /// </summary>
    public enum ECoordRefSystem
    {
        None,
        Unknown,
        DecimalDegrees,
        DecimalMinutes,
        DecimalSeconds,
        Degrees,
        DegreesMinutesSeconds,
        Feet,
        Meters,
        Radians
    }

    public enum EDEMFileFormat
    {
        None,
        ASCGRD,
        BIL,
        FLT,
        GTOPO,
        HGT,
        GeoTIF
    }

    public enum EGISConfidence
    {
        None,
        Inferred,
        FormatDefault,
        CompanionFile,
        Embedded
    }

    public enum EGISSource
    {
        None,
        GeoTIFFGeoKeys,
        PRJFile,
        HDRFile,
        XMLMetadata,
        FormatSpecification,
        UserSpecified,
        Heuristic
    }

    /// <summary>
    /// After None, the 21 members name the persisted properties in the exact order that ReadBlock
    /// and WriteBlock use.
    /// </summary>
    public enum ETagIndex
    {
        None,
        GeoCoordSystem,
        Projection,
        Datum,
        Spheroid,
        Latitude,
        Longitude,
        XResolution,
        YResolution,
        HResolution,
        EditorXResolution,
        EditorYResolution,
        CoordRefSystem,
        Units,
        ZUnits,
        LowValue,
        HighValue,
        VoidValue,
        HasVoids,
        VoidsFilled,
        Width,
        Length
    }

    public const EDEMFileFormat DEMFILEFORMAT_MINIMUM = EDEMFileFormat.None;
    public const EDEMFileFormat DEMFILEFORMAT_MAXIMUM = EDEMFileFormat.GeoTIF;
    public const EDEMFileFormat DEMFILEFORMAT_DEFAULT = EDEMFileFormat.None;
    public const int DEMFILEFORMAT_COUNT = 6;
    public const ECoordRefSystem COORDREFSYSTEM_MINIMUM = ECoordRefSystem.None;
    public const ECoordRefSystem COORDREFSYSTEM_MAXIMUM = ECoordRefSystem.Radians;
    public const ECoordRefSystem COORDREFSYSTEM_DEFAULT = ECoordRefSystem.None;
    public const int COORDREFSYSTEM_COUNT = 10;

    /// <summary>
    /// One entry per EDEMFileFormat member in declaration order, so the enum's integer value
    /// indexes this array.
    /// </summary>
    public static string[] DEMFileFormatList =
    [
        "none",
        "ASC/GRD File Format",
        "BIL File Format",
        "FLT File Format",
        "GTOPO File Format",
        "HGT File Format",
        "GeoTIF File Format"
    ];

    /// <summary>
    /// Ten entries, one per ECoordRefSystem member in order; for example,
    /// (int)ECoordRefSystem.Meters is 8, which selects "Meters".
    /// </summary>
    public static string[] CoordRefSystemList =
    [
        "None",
        "Unknown",
        "Decimal Degrees",
        "Decimal Minutes",
        "Decimal Seconds",
        "Degrees",
        "Degrees Minutes Seconds",
        "Feet",
        "Meters",
        "Radians"
    ];

    /// <summary>
    /// These are the same one-to-three-letter codes that SetUnitsCoordRefSys maps back to
    /// ECoordRefSystem, in enum order.
    /// </summary>
    public static string[] CoordRefSysShortList =
    [
        "N",
        "U",
        "DD",
        "DM",
        "DS",
        "D",
        "DMS",
        "F",
        "M",
        "R"
    ];

    private const string FILE_BLOCK_NAME = "GISCommonTagProperties";
    private const uint FILE_BLOCK_VERSION = 0x01000000;
    /// <summary>
    /// Properties plus padding come to 2400 + 672 = 3072 bytes of the 3136-byte block. Changing any
    /// field's size means adjusting the padding so the total stays constant, or changing the size
    /// and version together.
    /// </summary>
    private const long FILE_BLOCK_SIZE = 3136;
    private const long FILE_BLOCK_PROPERTIES_LENGTH = 2400;
    private const int FILE_BLOCK_PADDING = 672;
    /// <summary>
    /// Equals the number of fields that WriteBlock writes between the name/version fields and the
    /// padding.
    /// </summary>
    private const int PROPERTIES_COUNT = 21;
    /// <summary>
    /// Strings occupy fixed-width slots in the block. The geographic coordinate system gets 1024
    /// bytes and every other string gets 256.
    /// </summary>
    private const int STRING_LENGTH_GCS = 1024;
    private const int STRING_LENGTH = 256;
    /// <summary>
    /// All state is static, so every caller shares and overwrites one property set. DEMFileFormat,
    /// FileSource, GISSource and GISConfidence are not part of the saved block.
    /// </summary>
    private static EDEMFileFormat m_eDEMFileFormat;
    private static string m_zFileSource;
    private static EGISSource m_eGISSource;
    private static EGISConfidence m_eGISConfidence;
    private static string m_zGeoCoordSystem;
    private static string m_zProjection;
    private static string m_zDatum;
    private static string m_zSpheroid;
    private static double m_dLatitude;
    private static double m_dLongitude;
    private static double m_dXResolution;
    private static double m_dYResolution;
    private static double m_dHResolution;
    private static double m_dEditorXResolution;
    private static double m_dEditorYResolution;
    private static ECoordRefSystem m_eCoordRefSystem;
    private static string m_zUnits;
    private static string m_zZUnits;
    private static double m_dLowValue;
    private static double m_dHighValue;
    private static float m_fVoidValue;
    private static bool m_nHasVoids;
    private static bool m_nVoidsFilled;
    private static int m_iWidth;
    private static int m_iLength;

    public static string FileBlockName => FILE_BLOCK_NAME;

    public static long FileBlockSize => FILE_BLOCK_SIZE;

    public static uint FileBlockVersion => FILE_BLOCK_VERSION;

    public static EDEMFileFormat DEMFileFormat
    {
        get => m_eDEMFileFormat;
        set => m_eDEMFileFormat = value;
    }

    public static string FileSource
    {
        get => m_zFileSource;
        set => m_zFileSource = value;
    }

    public static EGISSource GISSource
    {
        get => m_eGISSource;
        set => m_eGISSource = value;
    }

    public static EGISConfidence GISConfidence
    {
        get => m_eGISConfidence;
        set => m_eGISConfidence = value;
    }

    public static string GeoCoordSystem
    {
        get => m_zGeoCoordSystem;
        set => m_zGeoCoordSystem = value;
    }

    public static string Projection
    {
        get => m_zProjection;
        set => m_zProjection = value;
    }

    public static string Datum
    {
        get => m_zDatum;
        set => m_zDatum = value;
    }

    public static string Spheroid
    {
        get => m_zSpheroid;
        set => m_zSpheroid = value;
    }

    public static double Latitude
    {
        get => m_dLatitude;
        set => m_dLatitude = value;
    }

    public static double Longitude
    {
        get => m_dLongitude;
        set => m_dLongitude = value;
    }

    public static double XResolution
    {
        get => m_dXResolution;
        set => m_dXResolution = value;
    }

    public static double YResolution
    {
        get => m_dYResolution;
        set => m_dYResolution = value;
    }

    public static double HResolution
    {
        get => m_dHResolution;
        set => m_dHResolution = value;
    }

    public static double EditorXResolution
    {
        get => m_dEditorXResolution;
        set => m_dEditorXResolution = value;
    }

    public static double EditorYResolution
    {
        get => m_dEditorYResolution;
        set => m_dEditorYResolution = value;
    }

    public static ECoordRefSystem CoordRefSystem
    {
        get => m_eCoordRefSystem;
        set => m_eCoordRefSystem = value;
    }

    public static string Units
    {
        get => m_zUnits;
        set => m_zUnits = value;
    }

    public static string ZUnits
    {
        get => m_zZUnits;
        set => m_zZUnits = value;
    }

    public static double LowValue
    {
        get => m_dLowValue;
        set => m_dLowValue = value;
    }

    public static double HighValue
    {
        get => m_dHighValue;
        set => m_dHighValue = value;
    }

    public static float VoidValue
    {
        get => m_fVoidValue;
        set => m_fVoidValue = value;
    }

    public static bool HasVoids
    {
        get => m_nHasVoids;
        set => m_nHasVoids = value;
    }

    public static bool VoidsFilled
    {
        get => m_nVoidsFilled;
        set => m_nVoidsFilled = value;
    }

    public static int Width
    {
        get => m_iWidth;
        set => m_iWidth = value;
    }

    public static int Length
    {
        get => m_iLength;
        set => m_iLength = value;
    }

    /// <summary>
    /// Clears the fields to null or zero, with enums set to None. FileSource, GISSource and
    /// GISConfidence keep their values. Call this before ParseTIFTags, because that method appends
    /// to existing strings.
    /// </summary>
    public static void Default()
    {
        m_eDEMFileFormat = EDEMFileFormat.None;
        m_zGeoCoordSystem = null;
        m_zProjection = null;
        m_zDatum = null;
        m_zSpheroid = null;
        m_dLatitude = 0;
        m_dLongitude = 0;
        m_dXResolution = 0;
        m_dYResolution = 0;
        m_dHResolution = 0;
        m_dEditorXResolution = 0;
        m_dEditorYResolution = 0;
        m_eCoordRefSystem = ECoordRefSystem.None;
        m_zUnits = null;
        m_zZUnits = null;
        m_dLowValue = 0;
        m_dHighValue = 0;
        m_fVoidValue = 0;
        m_nHasVoids = false;
        m_nVoidsFilled = false;
        m_iWidth = 0;
        m_iLength = 0;
    }

    /// <summary>
    /// Multiplies by a fixed 111111, for example 0.000833 × 111111 ≈ 92.6.
    /// </summary>
    public static double ConvertDegreesToMeters(double dFeet)
    {
        return dFeet * 111111;
    }

    /// <summary>
    /// Divides by 3.28084, for example 100 → about 30.48.
    /// </summary>
    public static double ConvertFeetToMeters(double dFeet)
    {
        return dFeet / 3.28084;
    }

    /// <summary>
    /// Fills a usable default set for data without GIS metadata: unit resolutions, Meters, and a
    /// void value of -32768. Elevation range and dimensions come from the first terrain stack item.
    /// DEMFileFormat is left as it was.
    /// </summary>
    public static void CreateNewPropertySet()
    {
        m_zGeoCoordSystem = null;
        m_zProjection = "GEOGRAPHIC";
        m_zDatum = "unknown";
        m_zSpheroid = "unknown";
        m_dLatitude = 0;
        m_dLongitude = 0;
        m_dXResolution = 1.0;
        m_dYResolution = 1.0;
        m_dHResolution = 1.0;
        m_dEditorXResolution = 1.0;
        m_dEditorYResolution = 1.0;
        m_eCoordRefSystem = ECoordRefSystem.Meters;
        m_zUnits = "M";
        m_zZUnits = "METERS";
        // Requires the terrain stack to hold at least one item with a Datamap.
        m_dLowValue = global::QUAMERA.HMES.TerrainStack.Stack.Items[0].Datamap.Low;
        m_dHighValue = global::QUAMERA.HMES.TerrainStack.Stack.Items[0].Datamap.High;
        m_fVoidValue = -32768;
        m_nHasVoids = false;
        m_nVoidsFilled = false;
        m_iWidth = global::QUAMERA.HMES.TerrainStack.Stack.Items[0].Datamap.Width;
        m_iLength = global::QUAMERA.HMES.TerrainStack.Stack.Items[0].Datamap.Length;
    }

    /// <summary>
    /// Returns where zero elevation sits as a percentage of the Low..High range, measured up from
    /// Low. Both branches reduce to -Low / (High - Low) × 100. For example, Low -100 and High 300
    /// give 100 / 400 × 100 = 25. Low 50 and High 250 give -(50 / 2) = -25, which is below the
    /// data. When High equals Low the divisor is zero and the double result is infinite before the
    /// cast.
    /// </summary>
    public static float GetEditorSeaLevel()
    {
        if (m_dLowValue == 0)
            return 0;
        if (m_dLowValue < 0)
        {
            double dMax = m_dHighValue - m_dLowValue;
            return (float)(Math.Abs(m_dLowValue) / dMax * 100.0);
        }

        {
            double dMax = m_dHighValue - m_dLowValue;
            return (float)-(m_dLowValue / (dMax / 100.0));
        }
    }

    /// <summary>
    /// Copies the range and void flag from FileScale.ScaleValues. VoidValue and VoidsFilled are not
    /// touched.
    /// </summary>
    public static void GetFileScaleValues()
    {
        m_dLowValue = FileScale.ScaleValues.LowValue;
        m_dHighValue = FileScale.ScaleValues.HighValue;
        m_nHasVoids = FileScale.ScaleValues.HasVoids;
    }

    public static void ParseBILBlw(string zBlwFilespec)
    {
        string[] zaStringArray = LoadBlwFilespec(zBlwFilespec);
        if (zaStringArray is null)
            return;
        // Any other line count leaves every field unchanged, including a file with an extra blank
        // line.
        if (zaStringArray.Length != 6)
            return;

        // Tries the current culture first, then the invariant culture, so a file written with '.'
        // decimals still parses under a ',' locale. Because the out argument is the field itself,
        // a value that fails both attempts sets the field to 0.
        if (!double.TryParse(zaStringArray[0], NumberStyles.Float, CultureInfo.CurrentCulture, out m_dXResolution))
            double.TryParse(zaStringArray[0], NumberStyles.Float, CultureInfo.InvariantCulture, out m_dXResolution);
        if (!double.TryParse(zaStringArray[3], NumberStyles.Float, CultureInfo.CurrentCulture, out m_dYResolution))
            double.TryParse(zaStringArray[3], NumberStyles.Float, CultureInfo.InvariantCulture, out m_dYResolution);
        // Negated so that a negative value such as -0.000833 is stored as 0.000833.
        m_dYResolution = -m_dYResolution;
        if (!double.TryParse(zaStringArray[4], NumberStyles.Float, CultureInfo.CurrentCulture, out m_dLongitude))
            double.TryParse(zaStringArray[4], NumberStyles.Float, CultureInfo.InvariantCulture, out m_dLongitude);
        if (!double.TryParse(zaStringArray[5], NumberStyles.Float, CultureInfo.CurrentCulture, out m_dLatitude))
            double.TryParse(zaStringArray[5], NumberStyles.Float, CultureInfo.InvariantCulture, out m_dLatitude);
    }

    /// <summary>
    /// Each SearchStringArray call returns null for a missing key, so fields absent from the file
    /// are cleared rather than kept.
    /// </summary>
    public static void ParseBILPrj(string zPrjFilespec)
    {
        string[] zaPrjArray = LoadPrjFilespec(zPrjFilespec);
        if (zaPrjArray is null)
            return;
        m_zProjection = SearchStringArray(zaPrjArray, "Projection");
        m_zDatum = SearchStringArray(zaPrjArray, "Datum");
        m_zSpheroid = SearchStringArray(zaPrjArray, "Spheroid");
        m_zUnits = SearchStringArray(zaPrjArray, "Units");
        m_zZUnits = SearchStringArray(zaPrjArray, "ZUnits");
        // Runs after the "Units" lookup, so a UNIT name found on a GEOGCS line replaces it.
        // SetUnitsCoordRefSys then maps whichever value is left.
        ParseGEOGCSString(zaPrjArray);
        SetUnitsCoordRefSys();
    }

    public static void ParseBTPrj(string zPrjFilespec)
    {
    }

    public static void ParseFLTPrj(string zPrjFilespec)
    {
        string[] zaPrjArray = LoadPrjFilespec(zPrjFilespec);
        if (zaPrjArray is null)
            return;
        m_zProjection = SearchStringArray(zaPrjArray, "Projection");
        m_zDatum = SearchStringArray(zaPrjArray, "Datum");
        m_zSpheroid = SearchStringArray(zaPrjArray, "Spheroid");
        m_zUnits = SearchStringArray(zaPrjArray, "Units");
        m_zZUnits = SearchStringArray(zaPrjArray, "ZUnits");
        ParseGEOGCSString(zaPrjArray);
        SetUnitsCoordRefSys();
    }

    /// <summary>
    /// Same as the BIL and FLT variants, except that GEOGCS lines are not parsed, so Units comes
    /// only from a "Units" line.
    /// </summary>
    public static void ParseGTOPOPrj(string zPrjFilespec)
    {
        string[] zaPrjArray = LoadPrjFilespec(zPrjFilespec);
        if (zaPrjArray is null)
            return;
        m_zProjection = SearchStringArray(zaPrjArray, "Projection");
        m_zDatum = SearchStringArray(zaPrjArray, "Datum");
        m_zSpheroid = SearchStringArray(zaPrjArray, "Spheroid");
        m_zUnits = SearchStringArray(zaPrjArray, "Units");
        m_zZUnits = SearchStringArray(zaPrjArray, "ZUnits");
        SetUnitsCoordRefSys();
    }

    /// <summary>
    /// Splits the tag text on '|' and sorts each piece by substring. A piece containing "GCS" goes
    /// to GeoCoordSystem, "PCS" to Projection, "GDA" or "NAD" to Datum, and "GRS" to Spheroid.
    /// Pieces are appended to what the fields already hold. For example, "GCS_A|NAD_B" after
    /// Default gives GeoCoordSystem "GCS_A" and Datum "NAD_B".
    /// </summary>
    public static void ParseTIFTags(string zASCIITags)
    {
        if (string.IsNullOrEmpty(zASCIITags))
            return;
        string[] zaSplittedString = zASCIITags.Split('|');
        if (zaSplittedString.Length == 0)
            return;
        for (int I = 0;
             I <= zaSplittedString.Length - 1;
             I++)
        {
            // The checks are independent, not else-if, so one piece can land in several fields. A
            // piece containing both "GDA" and "NAD" is appended to Datum twice.
            if (zaSplittedString[I].Contains("GCS"))
            {
                m_zGeoCoordSystem = AppendTifTagString(m_zGeoCoordSystem, zaSplittedString[I]);
            }

            if (zaSplittedString[I].Contains("PCS"))
            {
                m_zProjection = AppendTifTagString(m_zProjection, zaSplittedString[I]);
            }

            if (zaSplittedString[I].Contains("GDA"))
            {
                m_zDatum = AppendTifTagString(m_zDatum, zaSplittedString[I]);
            }

            if (zaSplittedString[I].Contains("NAD"))
            {
                m_zDatum = AppendTifTagString(m_zDatum, zaSplittedString[I]);
            }

            if (zaSplittedString[I].Contains("GRS"))
            {
                m_zSpheroid = AppendTifTagString(m_zSpheroid, zaSplittedString[I]);
            }
        }

        // When no piece matched "GCS" and the field was empty beforehand, the whole unsplit tag
        // string becomes the coordinate system text.
        if (string.IsNullOrEmpty(m_zGeoCoordSystem))
        {
            m_zGeoCoordSystem = zASCIITags;
        }
    }

    /// <summary>
    /// Joins with ", ", so "a" plus "b" gives "a, b". An empty addition returns the source
    /// unchanged, and an empty source returns the addition.
    /// </summary>
    private static string AppendTifTagString(string zSource, string zAppend)
    {
        if (string.IsNullOrEmpty(zAppend))
            return zSource;
        if (string.IsNullOrEmpty(zSource))
            return zAppend;
        return zSource + ", " + zAppend;
    }

    /// <summary>
    /// Infers units from X resolution alone and always overwrites CoordRefSystem. Zero becomes unit
    /// resolution with no units. A value below 0.001, for example 0.000833, is taken as Degrees.
    /// Anything else, for example 30, is taken as Meters.
    /// </summary>
    public static void SetASCProperties()
    {
        if (m_dXResolution == 0)
        {
            m_dXResolution = 1.0;
            m_dYResolution = 1.0;
            m_eCoordRefSystem = ECoordRefSystem.None;
            m_zUnits = "N";
            m_zZUnits = "None";
        }
        else if (m_dXResolution < 0.001)
        {
            m_eCoordRefSystem = ECoordRefSystem.Degrees;
            m_zUnits = "D";
            m_zZUnits = "Meters";
        }
        else
        {
            m_eCoordRefSystem = ECoordRefSystem.Meters;
            m_zUnits = "M";
            m_zZUnits = "Meters";
        }

        SetEditorXYResolution();
    }

    public static void SetBILProperties()
    {
        SetEditorXYResolution();
    }

    /// <summary>
    /// Same inference as SetASCProperties, but an existing CoordRefSystem other than None is kept,
    /// so a value set from a .prj file survives.
    /// </summary>
    public static void SetFLTProperties()
    {
        // A non-empty Units field, for example one set by ParseFLTPrj, returns at once, so editor
        // resolutions are not recomputed on that path.
        if (!string.IsNullOrEmpty(m_zUnits))
            return;
        if (m_dXResolution == 0)
        {
            m_dXResolution = 1.0;
            m_dYResolution = 1.0;
            m_eCoordRefSystem = ECoordRefSystem.None;
            m_zUnits = "N";
            m_zZUnits = "None";
        }
        else if (m_dXResolution < 0.001)
        {
            if (m_eCoordRefSystem == ECoordRefSystem.None)
            {
                m_eCoordRefSystem = ECoordRefSystem.Degrees;
            }

            m_zUnits = "D";
            m_zZUnits = "Meters";
        }
        else
        {
            if (m_eCoordRefSystem == ECoordRefSystem.None)
            {
                m_eCoordRefSystem = ECoordRefSystem.Meters;
            }

            m_zUnits = "M";
            m_zZUnits = "Meters";
        }

        SetEditorXYResolution();
    }

    public static void SetGTOPOProperties()
    {
        SetEditorXYResolution();
    }

    /// <summary>
    /// Any nonzero resolution is taken as Meters, with no check for small, degree-sized values.
    /// </summary>
    public static void SetHGTProperties()
    {
        if (m_dXResolution == 0)
        {
            m_dXResolution = 1.0;
            m_dYResolution = 1.0;
            m_eCoordRefSystem = ECoordRefSystem.None;
            m_zUnits = "N";
            m_zZUnits = "None";
        }
        else
        {
            m_eCoordRefSystem = ECoordRefSystem.Meters;
            m_zUnits = "M";
            m_zZUnits = "Meters";
        }

        SetEditorXYResolution();
    }

    public static void SetTIFProperties()
    {
        SetEditorXYResolution();
    }

    /// <summary>
    /// Reads the block that WriteBlock produces, field for field in the same order. Nothing in the
    /// payload marks field boundaries, so any mismatch in order or width shifts every later value.
    /// </summary>
    public static void ReadBlock(BinaryReader binaryReader)
    {
        // A size check, and then a name/version check, log a debug event and return early. In that
        // case the properties keep their current values.
        if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
        {
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
            return;
        }

        if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
        {
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
            return;
        }

        // The string widths here must match the widths WriteBlock passes: 1024 for the first
        // string, 256 for the rest.
        m_zGeoCoordSystem = FileIO.Binary.ReadString(binaryReader, STRING_LENGTH_GCS);
        m_zProjection = FileIO.Binary.ReadString(binaryReader, STRING_LENGTH);
        m_zDatum = FileIO.Binary.ReadString(binaryReader, STRING_LENGTH);
        m_zSpheroid = FileIO.Binary.ReadString(binaryReader, STRING_LENGTH);
        m_dLatitude = binaryReader.ReadDouble();
        m_dLongitude = binaryReader.ReadDouble();
        m_dXResolution = binaryReader.ReadDouble();
        m_dYResolution = binaryReader.ReadDouble();
        m_dHResolution = binaryReader.ReadDouble();
        m_dEditorXResolution = binaryReader.ReadDouble();
        m_dEditorYResolution = binaryReader.ReadDouble();
        // The integer is cast to the enum without a range check.
        m_eCoordRefSystem = (ECoordRefSystem)binaryReader.ReadInt32();
        m_zUnits = FileIO.Binary.ReadString(binaryReader, STRING_LENGTH);
        m_zZUnits = FileIO.Binary.ReadString(binaryReader, STRING_LENGTH);
        m_dLowValue = binaryReader.ReadDouble();
        m_dHighValue = binaryReader.ReadDouble();
        m_fVoidValue = binaryReader.ReadSingle();
        m_nHasVoids = FileIO.Binary.ReadBool(binaryReader);
        m_nVoidsFilled = FileIO.Binary.ReadBool(binaryReader);
        m_iWidth = binaryReader.ReadInt32();
        m_iLength = binaryReader.ReadInt32();
        // Skips the reserved bytes so the reader lands on the end fields.
        binaryReader.ReadBytes(FILE_BLOCK_PADDING);
        if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader))
        {
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
        }
    }

    /// <summary>
    /// Writes the 21 properties in ETagIndex order between the standard start, name/version and end
    /// fields. The padding fills the fixed block size so the block stays the same length regardless
    /// of content.
    /// </summary>
    public static void WriteBlock(BinaryWriter binaryWriter)
    {
        FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
        FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
        FileIO.Binary.WriteString(binaryWriter, m_zGeoCoordSystem, STRING_LENGTH_GCS);
        FileIO.Binary.WriteString(binaryWriter, m_zProjection, STRING_LENGTH);
        FileIO.Binary.WriteString(binaryWriter, m_zDatum, STRING_LENGTH);
        FileIO.Binary.WriteString(binaryWriter, m_zSpheroid, STRING_LENGTH);
        binaryWriter.Write(m_dLatitude);
        binaryWriter.Write(m_dLongitude);
        binaryWriter.Write(m_dXResolution);
        binaryWriter.Write(m_dYResolution);
        binaryWriter.Write(m_dHResolution);
        binaryWriter.Write(m_dEditorXResolution);
        binaryWriter.Write(m_dEditorYResolution);
        binaryWriter.Write((int)m_eCoordRefSystem);
        FileIO.Binary.WriteString(binaryWriter, m_zUnits, STRING_LENGTH);
        FileIO.Binary.WriteString(binaryWriter, m_zZUnits, STRING_LENGTH);
        binaryWriter.Write(m_dLowValue);
        binaryWriter.Write(m_dHighValue);
        binaryWriter.Write(m_fVoidValue);
        FileIO.Binary.WriteBool(binaryWriter, m_nHasVoids);
        FileIO.Binary.WriteBool(binaryWriter, m_nVoidsFilled);
        binaryWriter.Write(m_iWidth);
        binaryWriter.Write(m_iLength);
        FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
        FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
    }

    /// <summary>
    /// Returns null for an empty path, a missing file, or a file that FileIO.Binary.IsFileASCII
    /// rejects. Callers treat null as "nothing to parse".
    /// </summary>
    private static string[] LoadBlwFilespec(string zBlwFilespec)
    {
        if (string.IsNullOrEmpty(zBlwFilespec))
            return null;
        if (!File.Exists(zBlwFilespec))
            return null;
        if (!FileIO.Binary.IsFileASCII(zBlwFilespec))
            return null;
        return File.ReadAllLines(zBlwFilespec);
    }

    private static string[] LoadPrjFilespec(string zPrjFilespec)
    {
        if (string.IsNullOrEmpty(zPrjFilespec))
            return null;
        if (!File.Exists(zPrjFilespec))
            return null;
        if (!FileIO.Binary.IsFileASCII(zPrjFilespec))
            return null;
        return File.ReadAllLines(zPrjFilespec);
    }

    /// <summary>
    /// Scans every line whose first six characters are "GEOGCS", ignoring case, and takes the first
    /// quoted name after GEOGCS, DATUM, SPHEROID and UNIT on that line. If several lines match, the
    /// last one wins.
    /// </summary>
    private static void ParseGEOGCSString(string[] zaStringArray)
    {
        if (zaStringArray is null)
            return;
        if (zaStringArray.Length == 0)
            return;
        try
        {
            int I = -1;
            int A = -1;
            int B = -1;

            int iCount = zaStringArray.Length;
            for (int I1 = 0, _A = iCount - 1; I1 <= _A; I1++)
            {
                // Only lines that begin with GEOGCS count. A GEOGCS nested further along a line is
                // not examined.
                string zString = Stringx.Left(zaStringArray[I1], 6);
                if (string.Equals(zString, "GEOGCS", StringComparison.OrdinalIgnoreCase))
                {
                    zString = zaStringArray[I1];
                    A = zString.IndexOf("GEOGCS", StringComparison.OrdinalIgnoreCase);

                    if (A >= 0)
                    {
                        I = zString.IndexOf('"', A);
                        B = zString.IndexOf('"', I + 1) - I - 1;
                        m_zGeoCoordSystem = Stringx.Mid(zString, I + 1, B);
                    }

                    // Each keyword search restarts from the start of the line, so the first
                    // occurrence anywhere on it is used.
                    A = zString.IndexOf("DATUM", StringComparison.OrdinalIgnoreCase);
                    if (A >= 0)
                    {
                        I = zString.IndexOf('"', A);
                        B = zString.IndexOf('"', I + 1) - I - 1;
                        m_zDatum = Stringx.Mid(zString, I + 1, B);
                    }

                    A = zString.IndexOf("SPHEROID", StringComparison.OrdinalIgnoreCase);
                    if (A >= 0)
                    {
                        I = zString.IndexOf('"', A);
                        B = zString.IndexOf('"', I + 1) - I - 1;
                        m_zSpheroid = Stringx.Mid(zString, I + 1, B);
                    }

                    A = zString.IndexOf("UNIT", StringComparison.OrdinalIgnoreCase);
                    if (A >= 0)
                    {
                        I = zString.IndexOf('"', A);
                        B = zString.IndexOf('"', I + 1) - I - 1;
                        m_zUnits = Stringx.Mid(zString, I + 1, B);
                    }
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Finds lines whose first zKey.Length characters equal the key, ignoring case. It returns the
    /// text from position zKey.Length + 1 onward, trimmed. The loop does not stop at a match, so
    /// with "Units DD" and later "Units METERS" the result comes from the later line.
    /// </summary>
    private static string SearchStringArray(string[] zaStringArray, string zKey)
    {
        int iCount;
        int I;
        string zValue;
        bool bKeyFound;
        string zFileString;
        int iKeyLen;
        if (zaStringArray is null)
            return null;
        if (zaStringArray.Length == 0)
            return null;
        if (string.IsNullOrEmpty(zKey))
            return null;
        bKeyFound = false;
        iCount = zaStringArray.Length;
        iKeyLen = zKey.Length;
        zValue = null;
        for (I = 0; I < iCount; I++)
        {
            zFileString = Stringx.Left(zaStringArray[I], iKeyLen);
            if (string.Equals(zFileString, zKey, StringComparison.OrdinalIgnoreCase))
            {
                bKeyFound = true;
                zFileString = Stringx.Mid(zaStringArray[I], iKeyLen + 1);
                zValue = zFileString.Trim();
            }
        }

        // Returns null both when no line matches and when the input is empty, so callers cannot
        // tell these cases apart.
        if (!bKeyFound)
            return null;
        return zValue;
    }

    /// <summary>
    /// Maps the Units text to ECoordRefSystem. Empty text, or any text not listed, yields None. For
    /// example, "Degree" maps to Degrees, and "Decimal Degrees" maps to None.
    /// </summary>
    private static void SetUnitsCoordRefSys()
    {
        if (string.IsNullOrEmpty(m_zUnits))
        {
            m_eCoordRefSystem = ECoordRefSystem.None;
            return;
        }

        bool bResult = true;
        // Upper-casing makes the match case-insensitive, so "meters", "Meters" and "METERS" all
        // reach the same case.
        switch (m_zUnits.ToUpper())
        {
            case "N":
            {
                m_eCoordRefSystem = ECoordRefSystem.None;
                break;
            }

            case "NONE":
            {
                m_eCoordRefSystem = ECoordRefSystem.None;
                break;
            }

            case "U":
            {
                m_eCoordRefSystem = ECoordRefSystem.Unknown;
                break;
            }

            case "UNKNOWN":
            {
                m_eCoordRefSystem = ECoordRefSystem.Unknown;
                break;
            }

            case "DD":
            {
                m_eCoordRefSystem = ECoordRefSystem.DecimalDegrees;
                break;
            }

            case "DM":
            {
                m_eCoordRefSystem = ECoordRefSystem.DecimalMinutes;
                break;
            }

            case "DS":
            {
                m_eCoordRefSystem = ECoordRefSystem.DecimalSeconds;
                break;
            }

            case "D":
            {
                m_eCoordRefSystem = ECoordRefSystem.Degrees;
                break;
            }

            case "DEGREES":
            {
                m_eCoordRefSystem = ECoordRefSystem.Degrees;
                break;
            }

            case "DEGREE":
            {
                m_eCoordRefSystem = ECoordRefSystem.Degrees;
                break;
            }

            case "DMS":
            {
                m_eCoordRefSystem = ECoordRefSystem.DegreesMinutesSeconds;
                break;
            }

            case "F":
            {
                m_eCoordRefSystem = ECoordRefSystem.Feet;
                break;
            }

            case "FEET":
            {
                m_eCoordRefSystem = ECoordRefSystem.Feet;
                break;
            }

            case "M":
            {
                m_eCoordRefSystem = ECoordRefSystem.Meters;
                break;
            }

            case "METERS":
            {
                m_eCoordRefSystem = ECoordRefSystem.Meters;
                break;
            }

            case "METER":
            {
                m_eCoordRefSystem = ECoordRefSystem.Meters;
                break;
            }

            case "R":
            {
                m_eCoordRefSystem = ECoordRefSystem.Radians;
                break;
            }

            case "RADIANS":
            {
                m_eCoordRefSystem = ECoordRefSystem.Radians;
                break;
            }

            default:
            {
                bResult = false;
                break;
            }
        }

        if (!bResult)
        {
            m_eCoordRefSystem = ECoordRefSystem.None;
        }
    }

    /// <summary>
    /// Converts the stored resolutions to meters for the editor. A zero resolution is first
    /// replaced by 1.0, so Degrees with zero gives 111111.
    /// </summary>
    private static void SetEditorXYResolution()
    {
        double xRes = m_dXResolution != 0 ? m_dXResolution : 1.0;
        double yRes = m_dYResolution != 0 ? m_dYResolution : 1.0;
        switch (m_eCoordRefSystem)
        {
            case ECoordRefSystem.None:
            case ECoordRefSystem.Unknown:
            case ECoordRefSystem.DecimalDegrees:
            case ECoordRefSystem.DecimalMinutes:
            case ECoordRefSystem.DecimalSeconds:
            case ECoordRefSystem.DegreesMinutesSeconds:
            case ECoordRefSystem.Radians:
            {
                // For None, Unknown and the decimal or radian systems, a value below 0.001 is
                // assumed to be degrees and converted. For example, 0.000833 gives about 92.6,
                // while 30 is kept as 30.
                if (xRes < 0.001)
                {
                    m_dEditorXResolution = ConvertDegreesToMeters(xRes);
                }
                else
                {
                    m_dEditorXResolution = xRes;
                }

                if (yRes < 0.001)
                {
                    m_dEditorYResolution = ConvertDegreesToMeters(yRes);
                }
                else
                {
                    m_dEditorYResolution = yRes;
                }

                break;
            }

            // Degrees always convert, whatever the magnitude, so 1.0 becomes 111111.
            case ECoordRefSystem.Degrees:
            {
                m_dEditorXResolution = ConvertDegreesToMeters(xRes);
                m_dEditorYResolution = ConvertDegreesToMeters(yRes);
                break;
            }

            // Feet are divided by 3.28084, so 10 becomes about 3.05.
            case ECoordRefSystem.Feet:
            {
                m_dEditorXResolution = ConvertFeetToMeters(xRes);
                m_dEditorYResolution = ConvertFeetToMeters(yRes);
                break;
            }

            // Only Meters reaches this branch, where the values are already meters and are copied
            // unchanged.
            default:
            {
                m_dEditorXResolution = xRes;
                m_dEditorYResolution = yRes;
                break;
            }
        }
    }
}
