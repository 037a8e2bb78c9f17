/*
 * Defines the options that describe numeric data and its file form: byte order, data type and a
 * three-member subset of it, line ending, fixed-width padding, mesh Z offset, orientation and
 * range conversion. Each option has an enum, minimum/maximum/default/count constants and a
 * parallel array of resource display strings. Each array's position matches the enum's integer
 * value, so an array index and the enum value are interchangeable. The data types also carry byte
 * and bit size tables indexed the same way. The methods clamp out-of-range enum values, convert
 * between full and subset data types, and turn options into line-ending strings, composite format
 * strings and index walks.
 */
using System;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES
{
    internal static class FileLayout
    {

        private const float FLOAT_BILEVEL_1 = (1.0f);

        // ---------------------------------------------------------------------------
        // ByteOrder
        // ---------------------------------------------------------------------------

        public enum EByteOrder
        {
            Intel = 0,
            Motorola = 1
        } ;

        /// <summary>
        /// For each option, MINIMUM and MAXIMUM equal the first and last enum members, and COUNT
        /// equals the member count and the length of the matching list array. Adding a member means
        /// updating all of these together.
        /// </summary>
        public const EByteOrder BYTEORDER_MINIMUM = EByteOrder.Intel;
        public const EByteOrder BYTEORDER_MAXIMUM = EByteOrder.Motorola;
        public const EByteOrder BYTEORDER_DEFAULT = EByteOrder.Intel;
        public const int BYTEORDER_COUNT = 2;

        /// <summary>
        /// Filled from resources when the class is first used. Entry 0 is Intel and entry 1
        /// Motorola, matching the enum values.
        /// </summary>
        public static string[] ByteOrderList = {
            Resources.zFileLayout_Endian_Intel,
            Resources.zFileLayout_Endian_Motorola
        };

        // ---------------------------------------------------------------------------
        // DataType
        // ---------------------------------------------------------------------------

        public enum EDataType
        {
            /// <summary>
            /// Values run from 0 to 11 and index DataTypeList, DataTypeByteCount and
            /// DataTypeBitCount, so the member order and the order of those arrays must stay the
            /// same.
            /// </summary>
            SByte = 0,
            Byte,
            Short,
            UShort,
            Integer,
            UInteger,
            Long,
            ULong,
            Single,
            USingle,
            Double,
            UDouble
        }

        public const EDataType DATATYPE_MINIMUM = EDataType.SByte;
        public const EDataType DATATYPE_MAXIMUM = EDataType.UDouble;
        public const EDataType DATATYPE_DEFAULT = EDataType.UShort;
        public const int DATATYPE_COUNT = 12;

        public static string[] DataTypeList = {
            Resources.zFileLayout_DataType_SByte,
            Resources.zFileLayout_DataType_Byte,
            Resources.zFileLayout_DataType_Short,
            Resources.zFileLayout_DataType_UShort,
            Resources.zFileLayout_DataType_Integer,
            Resources.zFileLayout_DataType_UInteger,
            Resources.zFileLayout_DataType_Long,
            Resources.zFileLayout_DataType_ULong,
            Resources.zFileLayout_DataType_Single,
            Resources.zFileLayout_DataType_USingle,
            Resources.zFileLayout_DataType_Double,
            Resources.zFileLayout_DataType_UDouble
        };

        /// <summary>
        /// Bytes per value, indexed by EDataType: for example, (int)EDataType.Double is 10 and
        /// entry 10 is 8.
        /// </summary>
        public static int[] DataTypeByteCount =
        {
            1, 1, 2, 2, 4, 4, 8, 8, 4, 4, 8, 8
        };

        /// <summary>
        /// Each entry is eight times the matching DataTypeByteCount entry; Short, at index 2, is 2
        /// bytes and 16 bits.
        /// </summary>
        public static int[] DataTypeBitCount =
        {
            8, 8, 16, 16, 32, 32, 64, 64, 32, 32, 64, 64
        };

        // ---------------------------------------------------------------------------
        // DataTypeSubset
        // ---------------------------------------------------------------------------

        public enum EDataTypeSubset
        {
            /// <summary>
            /// Subset values 0 to 2 index the three subset arrays. They are not the same numbers as
            /// the like-named EDataType members: (EDataType)EDataTypeSubset.Byte is SByte, not
            /// Byte, so use the conversion helpers rather than a cast.
            /// </summary>
            Byte = 0,
            UShort,
            USingle
        }

        public const EDataTypeSubset DATATYPESUBSET_MINIMUM = EDataTypeSubset.Byte;
        public const EDataTypeSubset DATATYPESUBSET_MAXIMUM = EDataTypeSubset.USingle;
        public const EDataTypeSubset DATATYPESUBSET_DEFAULT = EDataTypeSubset.USingle;
        public const int DATATYPESUBSET_COUNT = 3;

        public static string[] DataTypeSubsetList = {
            Resources.zFileLayout_DataType_Byte,
            Resources.zFileLayout_DataType_UShort,
            Resources.zFileLayout_DataType_USingle
        };

        public static int[] DataTypeSubsetByteCount =
        {
            1, 2, 4 
        };

        public static int[] DataTypeSubsetBitCount =
        {
            8, 16, 32
        };
        

        // ---------------------------------------------------------------------------
        // EOLDelimiter
        // ---------------------------------------------------------------------------

        public enum EEOLDelimiter
        {
            /// <summary>
            /// Auto stands for the platform's own line ending, as EOLString shows.
            /// </summary>
            Auto = 0, 
            LF,
            CR,
            CRLF
        }

        public const EEOLDelimiter EOLDELIMITER_MINIMUM = EEOLDelimiter.Auto;
        public const EEOLDelimiter EOLDELIMITER_MAXIMUM = EEOLDelimiter.CRLF;
        public const EEOLDelimiter EOLDELIMITER_DEFAULT = EEOLDelimiter.Auto;
        public const int EOLDELIMITER_COUNT = 4;

        public static string[] EOLDelimiterList = {
            Resources.zFileLayout_EOLDelimiter_Auto,
            Resources.zFileLayout_EOLDelimiter_LF,
            Resources.zFileLayout_EOLDelimiter_CR,
            Resources.zFileLayout_EOLDelimiter_CRLF
        };

        // ---------------------------------------------------------------------------
        // FixedFieldPaddingChar
        // ---------------------------------------------------------------------------

        public enum EFixedFieldPaddingChar
        {
            /// <summary>
            /// Space pads fixed-width fields on the left with blanks and Zero with leading zeros,
            /// as the format string helpers build them.
            /// </summary>
            Space = 0,
            Zero 
        }

        public const EFixedFieldPaddingChar FIXEDFIELDPADDINGCHAR_MINIMUM = EFixedFieldPaddingChar.Space;
        public const EFixedFieldPaddingChar FIXEDFIELDPADDINGCHAR_MAXIMUM = EFixedFieldPaddingChar.Zero;
        public const EFixedFieldPaddingChar FIXEDFIELDPADDINGCHAR_DEFAULT = EFixedFieldPaddingChar.Space;
        public const int FIXEDFIELDPADDINGCHAR_COUNT = 2;

        public static string[] FixedFieldPaddingCharList = {
            Resources.zFileLayout_FixedFieldPaddingChar_Space,
            Resources.zFileLayout_FixedFieldPaddingChar_Zero
        };

        // ---------------------------------------------------------------------------
        // MeshZOffset
        // ---------------------------------------------------------------------------

        public enum EMeshZOffset
        {
            Absolute = 0, 
            RangeCenter,
            ObjectCenter
        }

        public const EMeshZOffset MESHZOFFSET_MINIMUM = EMeshZOffset.Absolute;
        public const EMeshZOffset MESHZOFFSET_MAXIMUM = EMeshZOffset.ObjectCenter;
        public const EMeshZOffset MESHZOFFSET_DEFAULT = EMeshZOffset.RangeCenter;
        public const int MESHZOFFSET_COUNT = 3;

        public static string[] MeshZOffsetList = {
            Resources.zFileLayout_MeshZOffset_Absolute,
            Resources.zFileLayout_MeshZOffset_RangeCenter,
            Resources.zFileLayout_MeshZOffset_ObjectCenter
        };

        // ---------------------------------------------------------------------------
        // Orientation
        // ---------------------------------------------------------------------------

        public enum EOrientation
        {
            /// <summary>
            /// Only whether a name ends in TopBottom or BottomTop changes the result of
            /// OrientationStartIndex and OrientationNextIndex.
            /// </summary>
            LeftRightTopBottom = 0,
            LeftRightBottomTop, 
            RightLeftTopBottom,
            RightLeftBottomTop
        }

        public const EOrientation ORIENTATION_MINIMUM = EOrientation.LeftRightTopBottom;
        public const EOrientation ORIENTATION_MAXIMUM = EOrientation.RightLeftBottomTop;
        public const EOrientation ORIENTATION_DEFAULT = EOrientation.LeftRightTopBottom;
        public const int ORIENTATION_COUNT = 4;

        public static string[] OrientationList = {
            Resources.zFileLayout_Orientation_LRTB,
            Resources.zFileLayout_Orientation_LRBT,
            Resources.zFileLayout_Orientation_RLTB,
            Resources.zFileLayout_Orientation_RLBT

        };

        // ---------------------------------------------------------------------------
        // RangeConversion
        // ---------------------------------------------------------------------------

        public enum ERangeConversion
        {
            Direct = 0, 
            Scale,
            Normalize 
        }

        public const ERangeConversion RANGECONVERSION_MINIMUM = ERangeConversion.Direct;
        public const ERangeConversion RANGECONVERSION_MAXIMUM = ERangeConversion.Normalize;
        public const ERangeConversion RANGECONVERSION_DEFAULT = ERangeConversion.Direct;
        public const int RANGECONVERSION_COUNT = 3;

        public static string[] RangeConversionList = {
            Resources.zFileLayout_RangeConversion_Direct,
            Resources.zFileLayout_RangeConversion_Scale,
            Resources.zFileLayout_RangeConversion_Normalize
        };

        // ---------------------------------------------------------------------------
        // Subroutines
        // ---------------------------------------------------------------------------


        public static EByteOrder ValidateByteOrderEnum(EByteOrder eByteOrder)
        {
            // Each Validate method clamps to the nearer end rather than falling back to the
            // default: (EByteOrder)5 becomes Motorola and (EByteOrder)(-1) becomes Intel. Values
            // inside the range pass through unchanged.
            if (eByteOrder < EByteOrder.Intel)
            {
                return EByteOrder.Intel;
            } 
            if (eByteOrder > EByteOrder.Motorola)
            {
                return EByteOrder.Motorola;
            }
            return eByteOrder;
        }

        /// <summary>
        /// Byte and UShort map to their subset twins, and every other type, signed or floating,
        /// maps to USingle. So a round trip through DataTypeSubsetToDataType turns Double, SByte or
        /// Long into USingle.
        /// </summary>
        public static EDataTypeSubset DataTypeToDataTypeSubset(EDataType eDataType)
        {
            return eDataType switch
            {
                EDataType.Byte => EDataTypeSubset.Byte,
                EDataType.UShort => EDataTypeSubset.UShort,
                _ => EDataTypeSubset.USingle,
            };
        }

        /// <summary>
        /// Maps by meaning, not by number: subset Byte (0) becomes EDataType.Byte (1).
        /// </summary>
        public static EDataType DataTypeSubsetToDataType(EDataTypeSubset eDataTypeSubset)
        {
            return eDataTypeSubset switch
            {
                EDataTypeSubset.Byte => EDataType.Byte,
                EDataTypeSubset.UShort => EDataType.UShort,
                _ => EDataType.USingle,
            };
        }

        /// <summary>
        /// Clamps to the SByte to UDouble range; for example, (EDataType)12 becomes UDouble, which
        /// keeps the result a valid index into the size tables.
        /// </summary>
        public static EDataType ValidateDataTypeEnum(EDataType eDataType)
        {
            if (eDataType < EDataType.SByte)
            {
                return EDataType.SByte;
            } 
            if (eDataType > EDataType.UDouble)
            {
                return EDataType.UDouble;
            }
            return eDataType;
        }

        public static EDataTypeSubset ValidateDataTypeSubsetEnum(EDataTypeSubset eDataTypeSubset)
        {
            if (eDataTypeSubset < EDataTypeSubset.Byte)
            {
                return EDataTypeSubset.Byte;
            } 
            if (eDataTypeSubset > EDataTypeSubset.USingle)
            {
                return EDataTypeSubset.USingle;
            }
            return eDataTypeSubset;
        }

        public static EEOLDelimiter ValidateEOLDelimiterEnum(EEOLDelimiter eEOLDelimiter)
        {
            if (eEOLDelimiter < EEOLDelimiter.Auto)
            {
                return EEOLDelimiter.Auto;
            } 
            if (eEOLDelimiter > EEOLDelimiter.CRLF)
            {
                return EEOLDelimiter.CRLF;
            }
            return eEOLDelimiter;
        }

        public static EFixedFieldPaddingChar ValidateFixedFieldPaddingCharEnum(EFixedFieldPaddingChar eFixedFieldPaddingChar)
        {
            if (eFixedFieldPaddingChar < EFixedFieldPaddingChar.Space)
            {
                return EFixedFieldPaddingChar.Space;
            }
            if (eFixedFieldPaddingChar > EFixedFieldPaddingChar.Zero)
            {
                return EFixedFieldPaddingChar.Zero;
            }
            return eFixedFieldPaddingChar;
        }

        public static EMeshZOffset ValidateMeshZOffsetEnum(EMeshZOffset eMeshZOffset)
        {
            if (eMeshZOffset < EMeshZOffset.Absolute)
            {
                return EMeshZOffset.Absolute;
            }
            if (eMeshZOffset > EMeshZOffset.ObjectCenter)
            {
                return EMeshZOffset.ObjectCenter;
            }
            return eMeshZOffset;
        }

        public static EOrientation ValidateOrientationEnum(EOrientation eOrientation)
        {
            if (eOrientation < EOrientation.LeftRightTopBottom)
            {
                return EOrientation.LeftRightTopBottom;
            }
            if (eOrientation > EOrientation.RightLeftBottomTop)
            {
                return EOrientation.RightLeftBottomTop;
            }
            return eOrientation;
        }

        public static ERangeConversion ValidateRangeConversionEnum(ERangeConversion eRangeConversion)
        {
            if (eRangeConversion < ERangeConversion.Direct)
            {
                return ERangeConversion.Direct;
            }
            if (eRangeConversion > ERangeConversion.Normalize)
            {
                return ERangeConversion.Normalize;
            }
            return eRangeConversion;
        }

        /// <summary>
        /// Auto and any unlisted value return Environment.NewLine, which depends on the operating
        /// system the program runs on. Only LF, CR and CRLF give the same characters everywhere.
        /// </summary>
        public static string EOLString(EEOLDelimiter eEOLDelimiter)
        {
            return eEOLDelimiter switch
            {
                EEOLDelimiter.Auto => Environment.NewLine,
                EEOLDelimiter.LF => "\n",
                EEOLDelimiter.CR => "\r",
                EEOLDelimiter.CRLF => "\r\n",
                _ => Environment.NewLine,
            };
        }

        /// <summary>
        /// Builds a composite format string for a field of the given width. Space gives an
        /// alignment such as "{0,6}", which right-aligns the value in six characters with blanks.
        /// Zero gives a custom numeric format such as "{0:000000}", which pads a number with
        /// leading zeros to six digits. Neither form truncates a longer value. The zero form pads
        /// only numeric arguments, because a string argument ignores the format.
        /// </summary>
        public static string FixedFieldPaddingCharsFormatString(EFixedFieldPaddingChar eFixedFieldPaddingChar, int iFixedFieldWidth)
        {
            return eFixedFieldPaddingChar switch
            {
                EFixedFieldPaddingChar.Space => "{0," + System.Convert.ToString(iFixedFieldWidth) + "}",
                EFixedFieldPaddingChar.Zero => "{0:" + new string('0', iFixedFieldWidth) + "}",
                _ => "{0," + System.Convert.ToString(iFixedFieldWidth) + "}",
            };
        }

        /// <summary>
        /// The total width is the integral digits, plus one for the decimal point, plus the
        /// fractional digits. With 3 and 2, Space gives "{0,6:##0.00}" and Zero gives "{0:000.00}",
        /// so 5.5 prints as "  5.50" or "005.50". The Space form needs iIntegralDigits of at least
        /// 1, because it builds iIntegralDigits - 1 '#' characters and new string throws on a
        /// negative count.
        /// </summary>
        public static string FixedFieldPaddingCharsFormatString(EFixedFieldPaddingChar eFixedFieldPaddingChar, int iIntegralDigits, int iFractionalDigits)
        {
            return eFixedFieldPaddingChar switch
            {
                EFixedFieldPaddingChar.Space => "{0," + System.Convert.ToString(iIntegralDigits + 1 + iFractionalDigits) + ":" + new string('#', iIntegralDigits - 1) + "0." + new string('0', iFractionalDigits) + "}",
                EFixedFieldPaddingChar.Zero => "{0:" + new string('0', iIntegralDigits) + "." + new string('0', iFractionalDigits) + "}",
                _ => "{0," + System.Convert.ToString(iIntegralDigits + 1 + iFractionalDigits) + ":" + new string('#', iIntegralDigits - 1) + "0." + new string('0', iFractionalDigits) + "}",
            };
        }

        /// <summary>
        /// TopBottom orientations start at 0 and BottomTop ones at iDimension - 1.
        /// </summary>
        public static int OrientationStartIndex(int iDimension, EOrientation eOrientation)
        {
            return eOrientation switch
            {
                EOrientation.LeftRightTopBottom => 0,
                EOrientation.LeftRightBottomTop => iDimension - 1,
                EOrientation.RightLeftTopBottom => 0,
                EOrientation.RightLeftBottomTop => iDimension - 1,
                _ => 0,
            };
        }

        /// <summary>
        /// Steps +1 or -1 to match OrientationStartIndex. With iDimension 4 and LeftRightBottomTop
        /// the walk is 3, 2, 1, 0. Nothing here stops at the edge, so the caller must count
        /// iDimension steps, or the next index is -1.
        /// </summary>
        public static int OrientationNextIndex(int iIndex, EOrientation eOrientation)
        {
            return eOrientation switch
            {
                EOrientation.LeftRightTopBottom => iIndex + 1,
                EOrientation.LeftRightBottomTop => iIndex - 1,
                EOrientation.RightLeftTopBottom => iIndex + 1,
                EOrientation.RightLeftBottomTop => iIndex - 1,
                _ => iIndex + 1,
            };
        }
        
    }
}
