/*
 * Builds and serves 65536-entry color lookup tables that turn an index or a scalar value into a
 * color. A gradient list of GradientItem segments is expanded by Create into the ARGB array
 * through CreateGradient, then mirrored into the ABGR array by CopyARGBtoABGR. That list is either
 * one of the static presets that Initialize fills or a list the caller supplies. The lookup
 * methods clamp an index, or scale a value, into 0..65535 and read one of those two arrays.
 * Initialize must run before any call that reads the preset lists. LoadFile and SaveFile move a
 * gradient list to and from a binary file whose header, block and footer fields come from
 * FileFormats.Hmes.Common.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.Settings.Colors;


namespace QUAMERA.HMES.Material
{
    // CLASS: Material Colorset
    internal class Colorset
    {
        // Public Constants
        public const Int32 TOTAL_COLORS = 65536;
        /// <summary>
        /// Every lookup clamps its index into INDEX_MINIMUM..INDEX_MAXIMUM, so out-of-range input
        /// returns the first or last table entry instead of throwing.
        /// </summary>
        public const Int32 INDEX_MINIMUM = 0;
        public const Int32 INDEX_MAXIMUM = 65535;
        /// <summary>
        /// Upper limit on gradient items in one list. LoadFile rejects a larger count, and SaveFile
        /// sizes its padding from it, so a list longer than this saves a count that cannot be
        /// loaded back.
        /// </summary>
        public const Int32 GRADIENTLISTITEMS_MAXIMUM = 32;
        /// <summary>
        /// Equals GRADIENTLISTITEMS_MAXIMUM times the ten-byte saved item record, the same 320 as
        /// FILE_GRADIENTLIST_SIZE.
        /// </summary>
        public const Int32 CUSTOM_SIZEOF = 320;
        /// <summary>
        /// Matches the false that m_nIsAutoRange already holds as a Boolean field before anything
        /// sets it.
        /// </summary>
        public const Boolean ISAUTORANGE_DEFAULT = false;
        /// <summary>
        /// NAME_MINIMUM and NAME_MAXIMUM are the clamp bounds in ValidateNameEnum; they rely on
        /// Single being the first EName member and Custom4 the last.
        /// </summary>
        public const EName NAME_MINIMUM = EName.Single;
        public const EName NAME_MAXIMUM = EName.Custom4;
        /// <summary>
        /// The instance field m_eName starts at Grayscale rather than at this value.
        /// </summary>
        public const EName NAME_DEFAULT = EName.Earth;
        /// <summary>
        /// Custom4 minus Single plus one is 25, one for each EName member and each NameList entry.
        /// </summary>
        public const Int32 NAME_COUNT = (Int32)(NAME_MAXIMUM - NAME_MINIMUM + 1);

        // Private Constants
        private const Int32 SIZEOF_ARRAY = 65536;           // 65536 = 2^16, and each one is 4 bytes (32 bits), array total size = 256 KB
        /// <summary>
        /// Used as an inclusive bound, so loops running to it with &lt;= touch all 65536 entries, 0
        /// through 65535.
        /// </summary>
        private const Int32 ARRAY_INDEX_MAXIMUM = 65535;    // Last item of project array is 65535 = (SIZEOF_ARRAY - 1)

        // Private Variables
        private EName m_eName = EName.Grayscale;
        /// <summary>
        /// Primary table, one packed 0xAARRGGBB value per entry, 256 KB per instance;
        /// CreateGradient writes alpha 0xFF into every entry it fills, and a new instance holds
        /// zeros until Create runs.
        /// </summary>
        private UInt32 [] m_uiaARGBColorset = new UInt32[SIZEOF_ARRAY];
        /// <summary>
        /// Mirror of the ARGB table in the layout Colorx.ConvertARGBtoABGR produces. Only
        /// CopyARGBtoABGR refreshes it, and each Create overload calls that at its end, so entries
        /// written directly through ARGBArray do not reach this array until the next Create.
        /// </summary>
        private UInt32 [] m_uiaABGRColorset = new UInt32[SIZEOF_ARRAY];
        /// <summary>
        /// Stored by Create and copied by Copy, but no lookup here reads it; ColorARGBAutoRange
        /// uses the scaler fields whatever this flag says.
        /// </summary>
        private Boolean m_nIsAutoRange;
        /// <summary>
        /// Set only by SetAutoRangeScaler. Until then both it and the scalar are 0, which sends
        /// every finite value given to ColorARGBAutoRange to index 0.
        /// </summary>
        private Single m_fAutoRangeLowValue;
        /// <summary>
        /// Table entries per unit of value: 65535 divided by the high-minus-low span given to
        /// SetAutoRangeScaler. Copy does not carry this or the low value across to another
        /// instance.
        /// </summary>
        private Single m_fAutoRangeColorsetScalar;

        // File Constants
        private const String FILE_BLOCK_NAME = "CustomColorset";
        /// <summary>
        /// Passed both to the write and to the read check of the block name and version, so saving
        /// and loading use the same value.
        /// </summary>
        private const UInt32 FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// The same block size is handed to WriteDataBlockStartFields when saving and to
        /// ReadDataBlockStartFields when loading.
        /// </summary>
        private const Int64 FILE_BLOCK_SIZE = 400;
        /// <summary>
        /// The item count is written as a four-byte Int32 ahead of the item records.
        /// </summary>
        private const Int32 FILE_GRADIENTLISTCOUNT_SIZE = sizeof(Int32);            // 4
        /// <summary>
        /// One saved item is the Int32 StartIndex followed by six bytes for From and To red, green
        /// and blue, so 4 + 6 = 10 bytes; NodeIndex is not part of the record.
        /// </summary>
        private const Int32 FILE_GRADIENTLISTITEM_SIZE = sizeof(Int32) + 6 * sizeof(Byte);      // 10
        /// <summary>
        /// Space reserved for a full list of 32 items. SaveFile pads whatever the items do not use,
        /// so the item area has the same size for any count up to 32.
        /// </summary>
        private const Int32 FILE_GRADIENTLIST_SIZE = GRADIENTLISTITEMS_MAXIMUM * FILE_GRADIENTLISTITEM_SIZE;    // 320
        /// <summary>
        /// Extra padding bytes that SaveFile adds after the reserved item area.
        /// </summary>
        private const Int32 FILE_PADDING = 12;

        // Private Static List<Gradient>
        static private List<GradientItem> m_listColorsetSingle;
        /// <summary>
        /// Preset gradient lists shared by every instance. Each is null until Initialize fills it.
        /// GetGradientListByName hands out these same list objects, so edits made through a
        /// returned list change that preset for every colorset built from it afterwards.
        /// </summary>
        static private List<GradientItem> m_listColorsetGrayscale;
        static private List<GradientItem> m_listColorsetArctic;
        static private List<GradientItem> m_listColorsetArcticOcean;
        static private List<GradientItem> m_listColorsetCanyon;
        static private List<GradientItem> m_listColorsetCanyonRiver;
        static private List<GradientItem> m_listColorsetDesert;
        static private List<GradientItem> m_listColorsetDesertOasis;
        static private List<GradientItem> m_listColorsetLava;
        static private List<GradientItem> m_listColorsetLavaMolten;
        static private List<GradientItem> m_listColorsetSandstone;
        static private List<GradientItem> m_listColorsetSandstoneWater;
        static private List<GradientItem> m_listColorsetStrata;
        static private List<GradientItem> m_listColorsetStrataRiver;
        static private List<GradientItem> m_listColorsetWoodland;
        static private List<GradientItem> m_listColorsetWoodlandLake;
        static private List<GradientItem> m_listColorsetEarth;
        static private List<GradientItem> m_listColorsetAltitude;
        static private List<GradientItem> m_listColorsetOverhead;
        static private List<GradientItem> m_listColorsetColdToHot;
        static private List<GradientItem> m_listColorsetSpectrum;
        /// <summary>
        /// The Custom1 to Custom4 presets start in Initialize as a single black-to-white item. They
        /// are also reachable through the Custom*Colorset properties, which return the lists
        /// themselves.
        /// </summary>
        static private List<GradientItem> m_listColorsetCustom1;
        static private List<GradientItem> m_listColorsetCustom2;
        static private List<GradientItem> m_listColorsetCustom3;
        static private List<GradientItem> m_listColorsetCustom4;

        // Public Static Variables
        static public String[] NameList = new String[]
        {
            Resources.zColorset_Name_Single,
            Resources.zColorset_Name_Grayscale,
            Resources.zColorset_Name_Arctic,
            Resources.zColorset_Name_ArcticOcean,
            Resources.zColorset_Name_Canyon,
            Resources.zColorset_Name_CanyonRiver,
            Resources.zColorset_Name_Desert,
            Resources.zColorset_Name_DesertOasis,
            Resources.zColorset_Name_Lava,
            Resources.zColorset_Name_LavaMolten,
            Resources.zColorset_Name_Sandstone,
            Resources.zColorset_Name_SandstoneWater,
            Resources.zColorset_Name_Strata,
            Resources.zColorset_Name_StrataRiver,
            Resources.zColorset_Name_Woodland,
            Resources.zColorset_Name_WoodlandLake,
            Resources.zColorset_Name_Earth,
            Resources.zColorset_Name_Altitude,
            Resources.zColorset_Name_Overhead,
            Resources.zColorset_Name_ColdToHot,
            Resources.zColorset_Name_Spectrum,
            Resources.zColorset_Name_Custom1,
            Resources.zColorset_Name_Custom2,
            Resources.zColorset_Name_Custom3,
            Resources.zColorset_Name_Custom4
        };

        #region Public Enums

        // ENUM: Colorset Name
        public enum EName
        {
            /// <summary>
            /// Member order matches NameList and the cases in GetGradientListByName. A member added
            /// after Custom4 falls outside the NAME_MINIMUM..NAME_MAXIMUM range that
            /// ValidateNameEnum clamps to.
            /// </summary>
            Single,
            Grayscale,
            Arctic,
            ArcticOcean,
            Canyon,
            CanyonRiver,
            Desert,
            DesertOasis,
            Lava,
            LavaMolten,
            Sandstone,
            SandstoneWater,
            Strata,
            StrataRiver,
            Woodland,
            WoodlandLake,
            Earth,
            Altitude,
            Overhead,
            ColdToHot,
            Spectrum,
            Custom1,
            Custom2,
            Custom3,
            Custom4
        }

        #endregion


        #region Private Classes

        // CLASS: Gradient Item
        internal class GradientItem: IComparable<GradientItem>
        {
            // Public Generated Return Value(s) : HASHCODE
            public Int32 Index
            {
                // The hash code comes from object.GetHashCode, so Index follows the object's
                // identity and not its stored fields; ToString prints it and Equals compares it.
                get { return GetHashCode(); }
            }

            // Public Dynamic Value(s)
            public Int32 NodeIndex { get; set; }
            /// <summary>
            /// NodeIndex above is the only sort key CompareTo uses, and Initialize and LoadFile
            /// leave it at 0. StartIndex is the first table entry this segment fills. Create takes
            /// the segment's length from the next item's StartIndex, or runs it to the end of the
            /// table for the last item, so a list must be in ascending StartIndex order.
            /// </summary>
            public Int32 StartIndex { get; set; }
            /// <summary>
            /// From channels are the segment's first color. To channels are the color the ramp
            /// approaches by its last entry, which CreateGradient reaches to within rounding.
            /// </summary>
            public Byte FromRed { get; set; }
            public Byte FromGreen { get; set; }
            public Byte FromBlue { get; set; }
            public Byte ToRed { get; set; }
            public Byte ToGreen { get; set; }
            public Byte ToBlue { get; set; }


            // Public Functions
            public void Copy(GradientItem gradientItem)
            {
                // Copies every field, NodeIndex included, but the copy keeps its own
                // identity-based Index, so the two items are still not Equal.
                NodeIndex = gradientItem.NodeIndex;
                StartIndex = gradientItem.StartIndex;
                FromRed = gradientItem.FromRed;
                FromGreen = gradientItem.FromGreen;
                FromBlue = gradientItem.FromBlue;
                ToRed = gradientItem.ToRed;
                ToGreen = gradientItem.ToGreen;
                ToBlue = gradientItem.ToBlue;
            }

            // IComparable<GradientItem> Member(s)
            public Int32 CompareTo(GradientItem other)
            {
                // A null value means that this object is greater
                if (other == null)
                {
                    // Any item ranks above null, so null entries sort first.
                    return 1;
                }

                // Ordering looks at NodeIndex only, with StartIndex playing no part, so items
                // built by Initialize or LoadFile, all with NodeIndex 0, compare as equal.
                return this.NodeIndex.CompareTo(other.NodeIndex);
            }


            // Comparable Operator(s)
            public static Boolean operator >(GradientItem operand1, GradientItem operand2) { return operand1.CompareTo(operand2) == 1; }
            /// <summary>
            /// The strict operators test for exactly -1 or 1 rather than for the sign. All four
            /// call CompareTo on the left operand, so a null left operand throws
            /// NullReferenceException.
            /// </summary>
            public static Boolean operator <(GradientItem operand1, GradientItem operand2) { return operand1.CompareTo(operand2) == -1; }
            public static Boolean operator >=(GradientItem operand1, GradientItem operand2) { return operand1.CompareTo(operand2) >= 0; }
            public static Boolean operator <=(GradientItem operand1, GradientItem operand2) { return operand1.CompareTo(operand2) <= 0; }


            // Standard Override(s)
            public override string ToString()
            {
                // Includes the identity-based Index, so two items holding the same colors can
                // still be told apart in the output.
                return "Index: " + Index +
                    " NodeIndex: " + NodeIndex +
                    " StartIndex: " + StartIndex +
                    " FromRed: " + FromRed +
                    " FromGreen: " + FromGreen +
                    " FromBlue: " + FromBlue +
                    " ToRed: " + ToRed +
                    " ToGreen: " + ToGreen +
                    " ToBlue: " + ToBlue;
            }

            public override Boolean Equals(Object obj)
            {
                if (obj == null)
                {
                    return false;
                }

                // A non-null object that is not a GradientItem is unequal; a GradientItem goes on
                // to the typed overload.
                GradientItem colorsetGradientItem = obj as GradientItem;
                if (colorsetGradientItem == null)
                {
                    return false;
                }
                else
                {
                    return Equals(colorsetGradientItem);
                }
            }

            public Boolean Equals(GradientItem other)
            {
                if (other == null)
                {
                    return false;
                }

                // Equality is by Index, that is by identity hash and not by field values. As a
                // result, List.Contains or List.Remove given a newly built item with matching
                // fields looks for that object, not for one with the same colors.
                return (this.Index.Equals(other.Index));
            }

            public override Int32 GetHashCode()
            {
                // Delegates to object.GetHashCode, which keeps GetHashCode consistent with the
                // Index-based Equals.
                return base.GetHashCode();
            }
        }

        #endregion


        #region Public Root Functions

        // 07-05-2022 : New
        // 06-16-2022 : New
        // 04-21-2022 : New
        // 01-28-2019 : New
        // GET: Colorset ARGB Color by Index
        public Color Color(Int32 iIndex)
        {
            // Check Bounds
            if (iIndex < INDEX_MINIMUM)
            {
                // Lower Bound
                iIndex = INDEX_MINIMUM;
            }
            else if (iIndex > INDEX_MAXIMUM)
            {
                // Upper Bound
                iIndex = INDEX_MAXIMUM;
            }

            // FromArgb receives the packed 0xAARRGGBB entry as an Int32, so an entry of 0xFF3C5064
            // gives alpha 255, red 60, green 80 and blue 100.
            return System.Drawing.Color.FromArgb((Int32)m_uiaARGBColorset[iIndex]);
        }
        // GET: Colorset ARGB Color by Float Value
        public Color Color(Single fValue)
        {
            // Maps 0..100 onto 0..65535 by multiplying by 655.35, adding 0.5 and truncating, so 25
            // gives 16384 and 100 gives 65535. The float literal 655.35f is stored slightly below
            // 655.35, so a half-way case such as 50 comes out as 32767 rather than 32768. Results
            // below 0 or above 65535 are clamped below.
            Int32 i = (Int32)((fValue * 655.35f) + 0.5f);    // Scale and Round for Nearest Colorset Integer

            // Check Bounds
            if (i < INDEX_MINIMUM)
            {
                // Lower Bound
                i = INDEX_MINIMUM;
            }
            else if (i > INDEX_MAXIMUM)
            {
                // Upper Bound
                i = INDEX_MAXIMUM;
            }

            return System.Drawing.Color.FromArgb((Int32)m_uiaARGBColorset[i]);
        }

        // 07-05-2022 : New
        // 05-22-2022 : New
        // GET: Colorset ABGR Color by Index
        public UInt32 ColorABGR(Int32 iIndex)
        {
            // Check Bounds
            if (iIndex < INDEX_MINIMUM)
            {
                // Lower Bound
                iIndex = INDEX_MINIMUM;
            }
            else if (iIndex > INDEX_MAXIMUM)
            {
                // Upper Bound
                iIndex = INDEX_MAXIMUM;
            }

            // Reads the ABGR mirror, which matches the ARGB table only as of the last Create.
            return m_uiaABGRColorset[iIndex];
        }
        // GET: Colorset ABGR Color by Float Value
        public UInt32 ColorABGR(Single fValue)
        {
            // Same 0..100 scaling and clamping as Color(Single), applied to the ABGR table.
            Int32 i = (Int32)((fValue * 655.35f) + 0.5f);    // Scale and Round for Nearest Colorset Integer

            // Check Bounds
            if (i < INDEX_MINIMUM)
            {
                // Lower Bound
                i = INDEX_MINIMUM;
            }
            else if (i > INDEX_MAXIMUM)
            {
                // Upper Bound
                i = INDEX_MAXIMUM;
            }

            return m_uiaABGRColorset[i];
        }
        // GET: Colorset ABGR Color by Float Value, Altitude Low, and Colorset Scalar
        public UInt32 ColorABGR(Single fValue, Single fAltitudeLow, Single fColorsetScalar)
        {
            // Range mapping with caller-supplied parameters. fColorsetScalar is table entries per
            // unit above fAltitudeLow, the same form SetAutoRangeScaler computes. With low 100 and
            // scalar 65.535 (a 1000-unit span), the value 350 gives 250 × 65.535 + 0.5 = 16384.25,
            // so index 16384; anything below 100 clamps to 0.
            Int32 i = (Int32)(((fValue - fAltitudeLow) * fColorsetScalar) + 0.5f);    // Scale and Round for Nearest Colorset Integer

            // Check Bounds
            if (i < INDEX_MINIMUM)
            {
                // Lower Bound
                i = INDEX_MINIMUM;
            }
            else if (i > INDEX_MAXIMUM)
            {
                // Upper Bound
                i = INDEX_MAXIMUM;
            }

            return m_uiaABGRColorset[i];
        }

        // 07-05-2022 : New
        // 05-28-2022 : New
        // GET: Colorset ARGB Color by Index
        public UInt32 ColorARGB(Int32 iIndex)
        {
            // Check Bounds
            if (iIndex < INDEX_MINIMUM)
            {
                // Lower Bound
                iIndex = INDEX_MINIMUM;
            }
            else if (iIndex > INDEX_MAXIMUM)
            {
                // Upper Bound
                iIndex = INDEX_MAXIMUM;
            }

            // Returns the raw packed ARGB value, for callers that want the UInt32 rather than a
            // Color structure.
            return m_uiaARGBColorset[iIndex];
        }
        // GET: Colorset ARGB Color by Float Value
        public UInt32 ColorARGB(Single fValue)
        {
            Int32 i = (Int32)((fValue * 655.35f) + 0.5f);    // Scale and Round for Nearest Colorset Integer

            // Check Bounds
            if (i < INDEX_MINIMUM)
            {
                // Lower Bound
                i = INDEX_MINIMUM;
            }
            else if (i > INDEX_MAXIMUM)
            {
                // Upper Bound
                i = INDEX_MAXIMUM;
            }

            return m_uiaARGBColorset[i];
        }

        // 07-05-2022 : New
        // 06-27-2022 : New
        // GET: Colorset Auto Range ARGB Color by Float Value
        public UInt32 ColorARGBAutoRange(Single fValue)
        {
            // Same mapping as the three-argument ColorABGR, but it takes the low value and scalar
            // stored by SetAutoRangeScaler and reads the ARGB table.
            Int32 i = (Int32)(((fValue - m_fAutoRangeLowValue) * m_fAutoRangeColorsetScalar) + 0.5f);    // Scale and Round for Nearest Colorset Integer

            // Check Bounds
            if (i < INDEX_MINIMUM)
            {
                // Lower Bound
                i = INDEX_MINIMUM;
            }
            else if (i > INDEX_MAXIMUM)
            {
                // Upper Bound
                i = INDEX_MAXIMUM;
            }

            return m_uiaARGBColorset[i];
        }

        // 05-22-2022 : New
        // GET: Colorset Blue Value by Index
        public Byte ColorBlue(Int32 iIndex)
        {
            // Check Bounds
            if (iIndex < INDEX_MINIMUM)
            {
                // Lower Bound
                iIndex = INDEX_MINIMUM;
            }
            else if (iIndex > INDEX_MAXIMUM)
            {
                // Upper Bound
                iIndex = INDEX_MAXIMUM;
            }

            // Blue is the low byte of the packed ARGB value; for 0xFF3C5064 that is 0x64, or 100.
            return (Byte)(m_uiaARGBColorset[iIndex] & 0x000000FFU);
        }
        // GET: Colorset Green Value by Index
        public Byte ColorGreen(Int32 iIndex)
        {
            // Check Bounds
            if (iIndex < INDEX_MINIMUM)
            {
                // Lower Bound
                iIndex = INDEX_MINIMUM;
            }
            else if (iIndex > INDEX_MAXIMUM)
            {
                // Upper Bound
                iIndex = INDEX_MAXIMUM;
            }

            // Green sits in bits 8 to 15, so it is masked and then shifted right by 8; for
            // 0xFF3C5064 that gives 0x50, or 80.
            return (Byte)((m_uiaARGBColorset[iIndex] & 0x0000FF00U) >> 8);
        }
        // GET: Colorset Red Value by Index
        public Byte ColorRed(Int32 iIndex)
        {
            // Check Bounds
            if (iIndex < INDEX_MINIMUM)
            {
                // Lower Bound
                iIndex = INDEX_MINIMUM;
            }
            else if (iIndex > INDEX_MAXIMUM)
            {
                // Upper Bound
                iIndex = INDEX_MAXIMUM;
            }

            // Red sits in bits 16 to 23, giving 0x3C, or 60, for 0xFF3C5064; none of these three
            // byte getters exposes alpha.
            return (Byte)((m_uiaARGBColorset[iIndex] & 0x00FF0000U) >> 16);
        }

        #endregion


        #region Public Properties

        // 09-02-2022 : New
        // 07-05-2022 : New
        // GET: Colorset Array In ARGB Format
        public UInt32 [] ARGBArray
        {
            // Returns the live array, not a copy. Writes through it change every later ARGB
            // lookup, while ABGRArray only catches up on the next Create. Copy reads this property
            // from the source colorset.
            get { return m_uiaARGBColorset; }
        }
        // GET: Colorset Array In ABGR Format
        public UInt32 [] ABGRArray
        {
            // Also the live array; Copy copies it element by element into the target instead of
            // converting again.
            get { return m_uiaABGRColorset; }
        }
        // GET/SET: Colorset Is Auto Range
        public Boolean IsAutoRange
        {
            get { return m_nIsAutoRange; }
            // Setting the flag changes no table entries and no scaler; Create(EName, Boolean) and
            // Copy are the other places that assign it.
            set { m_nIsAutoRange = value; }
        }
        // GET/SET: Colorset Name
        public EName Name
        {
            get { return m_eName; }
            // Setting the name does not rebuild the tables; Create() reads it back to build them.
            // The value is not validated, and a value outside the members makes
            // GetGradientListByName fall back to the Single preset.
            set { m_eName = value; }
        }

        #endregion


        #region Public Functions

        // 08-11-2022 : New
        // 07-05-2022 : New
        // 06-27-2022 : New
        // 05-21-2022 : Change
        // 04-18-2022 : New
        // LOAD: List<Gradient> Item For Colorset
        public void CopyGradientList(EName eName, List<GradientItem> listGradient)
        {
            // This is the static preset itself, so Initialize must already have run; with a null
            // preset the Count read below throws NullReferenceException.
            List<GradientItem> listGradientSource = GetGradientListByName(eName);

            // Clear Gradient Colorset
            listGradient.Clear();

            // Specify Size Or List With Default Gradient
            for (Int32 i = 0; i < listGradientSource.Count; i++)
            {
                // New items are created so the destination never shares GradientItem objects with
                // the source, and editing them leaves the preset untouched. Because the
                // destination is cleared first, passing the preset list itself as the destination
                // empties it.
                listGradient.Add(new GradientItem());
            }

            // Create Gradient For Number Of Colors
            for (Int32 i = 0; i < listGradientSource.Count; i++)
            {
                // Copy transfers every field, so the destination matches the source item for item
                // and in the same order.
                listGradient[i].Copy(listGradientSource[i]);
            }
        }
        // LOAD: List<Gradient> Item For Colorset
        public void CopyGradientList(List<GradientItem> listGradientSource, List<GradientItem> listGradientDestination)
        {
            // Clear Gradient Colorset
            listGradientDestination.Clear();

            // Specify Size Or List With Default Gradient
            for (Int32 i = 0; i < listGradientSource.Count; i++)
            {
                // Same deep copy as the EName overload. Passing one list as both arguments leaves
                // it empty, because Clear runs before the loop reads the source Count.
                listGradientDestination.Add(new GradientItem());
            }

            // Create Gradient For Number Of Colors
            for (Int32 i = 0; i < listGradientSource.Count; i++)
            {
                // Each destination item takes the values of the source item at the same position,
                // with no sorting or checking.
                listGradientDestination[i].Copy(listGradientSource[i]);
            }
        }

        // 08-11-2022 : New
        // 07-05-2022 : New
        // 06-27-2022 : New
        // 04-18-2022 : New
        // 02-08-2019 : Change
        // 01-27-2019 : New
        // 05/10/2017 : Change
        // 05/09/2017 : Change
        // GET: List<Gradient> Item For Colorset
        public List<GradientItem> GetGradientListByName(EName eName)
        {
            // Each EName member maps to its own static list. The returned object is the shared
            // preset, so a caller that edits it changes the preset.
            switch (eName)
            {
                case EName.Single:
                    return m_listColorsetSingle;
                case EName.Grayscale:
                    return m_listColorsetGrayscale;
                case EName.Arctic:
                    return m_listColorsetArctic;
                case EName.ArcticOcean:
                    return m_listColorsetArcticOcean;
                case EName.Canyon:
                    return m_listColorsetCanyon;
                case EName.CanyonRiver:
                    return m_listColorsetCanyonRiver;
                case EName.Desert:
                    return m_listColorsetDesert;
                case EName.DesertOasis:
                    return m_listColorsetDesertOasis;
                case EName.Lava:
                    return m_listColorsetLava;
                case EName.LavaMolten:
                    return m_listColorsetLavaMolten;
                case EName.Sandstone:
                    return m_listColorsetSandstone;
                case EName.SandstoneWater:
                    return m_listColorsetSandstoneWater;
                case EName.Strata:
                    return m_listColorsetStrata;
                case EName.StrataRiver:
                    return m_listColorsetStrataRiver;
                case EName.Woodland:
                    return m_listColorsetWoodland;
                case EName.WoodlandLake:
                    return m_listColorsetWoodlandLake;
                case EName.Earth:
                    return m_listColorsetEarth;
                case EName.Altitude:
                    return m_listColorsetAltitude;
                case EName.Overhead:
                    return m_listColorsetOverhead;
                case EName.ColdToHot:
                    return m_listColorsetColdToHot;
                case EName.Spectrum:
                    return m_listColorsetSpectrum;
                case EName.Custom1:
                    return m_listColorsetCustom1;
                case EName.Custom2:
                    return m_listColorsetCustom2;
                case EName.Custom3:
                    return m_listColorsetCustom3;
                case EName.Custom4:
                    return m_listColorsetCustom4;
            }

            // Reached only for a value outside the named members, such as a cast integer; such a
            // value falls back to the Single preset.
            return m_listColorsetSingle;
        }

        // 07-05-2022 : New
        // 06-27-2022 : New
        // SET: Colorset Auto Range Scaler
        public void SetAutoRangeScaler(Single fLowValue, Single fHighValue)
        {
            // The low value anchors index 0, and the scalar spreads the span over 65535 entries.
            // With low 100 and high 1100 the scalar is 65.535, and ColorARGBAutoRange(350) maps to
            // index 16384.
            m_fAutoRangeLowValue = fLowValue;
            // When high equals low, the float division by zero gives an infinite scalar. When high
            // is below low the scalar is negative, so rising values move toward index 0 and are
            // clamped there.
            m_fAutoRangeColorsetScalar = (Single)INDEX_MAXIMUM / (fHighValue - m_fAutoRangeLowValue);
        }

        // 07-05-2022 : New
        // Static function
        // VALIDATE: Colorset Name ENUM
        static public EName ValidateNameEnum(EName value)
        {
            // Check Minimum Boundary
            if (value < NAME_MINIMUM)
            {
                // Out-of-range names are clamped rather than rejected, so a value below Single
                // becomes Single.
                value = NAME_MINIMUM;
            }
            // Check Maximum Boundary
            if (value > NAME_MAXIMUM)
            {
                // A value above Custom4 becomes Custom4. The members run without gaps from 0 to
                // 24, so every value left in range is a named member.
                value = NAME_MAXIMUM;
            }

            return value;
        }

        #endregion


        #region Private Functions

        // 05-22-2022 : New
        // 03-22-2022 : New
        // COPY : ARGB to ABGR Colorset Format
        private void CopyARGBtoABGR()
        {
            // Rewrites all 65536 entries, with the inclusive bound covering index 65535.
            for (Int32 i = 0; i <= ARRAY_INDEX_MAXIMUM; i++)
            {
                // Converts entry by entry from the ARGB table, so the ABGR table is exactly as
                // current as the last call.
                m_uiaABGRColorset[i] = Colorx.ConvertARGBtoABGR(m_uiaARGBColorset[i]);
            }
        }

        // 05-21-2022 : Change
        // 04-18-2022 : New
        // 04-29-2019 : Change
        // 04-28-2019 : New
        // 02-11-2019 : Change
        // 01-27-2019 : New
        // CREATE: Colorset Gradient By From/To Colors
        private void CreateGradient(UInt32 [] uiaColorset, Int32 iStartIndex, Int32 iNumColors, Int32 iFromRed, Int32 iFromGreen, Int32 iFromBlue, Int32 iToRed, Int32 iToGreen, Int32 iToBlue)
        {
            // Check Start Index Bounds
            if (iStartIndex < INDEX_MINIMUM || iStartIndex > ARRAY_INDEX_MAXIMUM)
            {
                // Out-of-range arguments turn the whole segment into a silent no-op, and the
                // affected entries keep whatever they held before.
                return;
            }
            // Check Number Of Colors Bounds
            if (iNumColors <= 0 || iNumColors > SIZEOF_ARRAY)
            {
                // A zero or negative length is skipped here. Create produces one when a later
                // item's StartIndex is not above the current one.
                return;
            }
            // Check End Index Bounds
            if (iStartIndex + iNumColors > SIZEOF_ARRAY)
            {
                // The segment must end inside the table. Start 65000 with 1000 colors would run to
                // entry 65999, so it is skipped entirely rather than cut short.
                return;
            }

            // Check For (-255) Hue And Hold/Freeze
            Int32 redDelta = iToRed - iFromRed;
            // The cast after adding 0.5 truncates toward zero, so a falling channel would stop one
            // level above its target; one more off the delta lets it arrive. For 255 down to 0
            // over 65536 entries, a delta of -256 gives a step of -0.00390625, and the last entry
            // is 255 + (Int32)(-255.996 + 0.5) = 0. With -255 it would end at 1.
            if (redDelta < 0)
            {
                redDelta = redDelta - 1;
            }

            UInt32 red, green, blue;
            // Per-entry change, as a fraction of one level, from Mathx.DivideSafe; iNumColors is
            // already known to be positive here. Grayscale's 0 to 255 over 65536 entries gives
            // about 0.00389 per entry.
            Double redStepAmount = Mathx.DivideSafe(redDelta, iNumColors);

            // Check For (-255) Hue And Hold/Freeze
            Int32 greenDelta = iToGreen - iFromGreen;
            if (greenDelta < 0)
            {
                // Same one-level extension for a falling green channel.
                greenDelta = greenDelta - 1;
            }

            Double greenStepAmount = Mathx.DivideSafe(greenDelta, iNumColors);

            // Check For (-255) Hue And Hold/Freeze
            Int32 blueDelta = iToBlue - iFromBlue;
            if (blueDelta < 0)
            {
                // Same one-level extension for a falling blue channel.
                blueDelta = blueDelta - 1;
            }

            Double blueStepAmount = Mathx.DivideSafe(blueDelta, iNumColors);

            // Entry i gets From plus step times i, rounded by adding 0.5 and truncating. The last
            // entry is From plus step times (n − 1), so a rising ramp ends at or just under To;
            // Grayscale's last entry is 0 + (Int32)(254.996 + 0.5) = 255. Items whose From equals
            // To have step 0 and produce a flat band.
            for (Int32 i = 0; i < iNumColors; i++)
            {
                // Each channel is shifted into its byte of the packed value, red into bits 16 to
                // 23 and green into bits 8 to 15, with blue left in the low byte.
                red = (UInt32)(iFromRed + (Int32)((redStepAmount * i) + 0.5)) << 16;
                green = (UInt32)(iFromGreen + (Int32)((greenStepAmount * i) + 0.5)) << 8;
                blue = (UInt32)(iFromBlue + (Int32)((blueStepAmount * i) + 0.5));

                // Alpha = 255
                uiaColorset[iStartIndex + i] = 0xFF000000 + red + green + blue;
            }
        }

        #endregion


        #region Public Class Functions

        // copies another Colorset into the calling Colorset instance.
        // 06-11-2022 : New
        // 05-07-2022 : New
        // 04-21-2022 : New
        // 03-24-2021 : New
        public void Copy(Colorset colorsetSource)
        {
            try
            {
                // Any exception is caught and discarded. A null source fails on this first read,
                // so nothing in this instance changes.
                this.m_eName = colorsetSource.Name;
                this.m_nIsAutoRange = colorsetSource.IsAutoRange;
                // CopyTo fills this instance's existing 65536-entry arrays, so no array is shared
                // with the source. The auto-range low value and scalar are not copied, so
                // ColorARGBAutoRange keeps this instance's own range.
                colorsetSource.ARGBArray.CopyTo(this.m_uiaARGBColorset, 0);
                colorsetSource.ABGRArray.CopyTo(this.m_uiaABGRColorset, 0);
            }
            catch
            {

            }
        }

        // 07-05-2022 : New
        // 05-07-2022 : New
        // 04-18-2022 : Change
        public void Create()
        {
            // Rebuilds from the stored Name and flag, so setting Name and then calling this
            // regenerates both tables.
            Create(m_eName, m_nIsAutoRange);
        }
        // creates gradient by colorset gradient name
        // 05-22-2022 : New
        // 05-08-2022 : New
        // 04-26-2022 : New
        // 04-18-2022 : New
        // 02-08-2019 : Change
        // 01-27-2019 : New
        // 05/10/2017 : Change
        public void Create(EName eName)
        {
            // Set Colorset Name
            m_eName = eName;

            Int32 iNumColors;

            // Ordered Gradient
            List<GradientItem> listGradient = GetGradientListByName(eName);
            // Each item fills from its StartIndex up to one before the next item's StartIndex. For
            // Arctic, items at 0 and 32768 give two segments of 32768 entries each. If the first
            // item starts above 0, the entries below it keep their previous contents.
            for (Int32 i = 0; i < listGradient.Count; i++)
            {
                // Last Node
                if (i == listGradient.Count - 1)
                {
                    // The last item runs to the end of the table: Overhead's last item at 47104
                    // covers 65536 − 47104 = 18432 entries.
                    iNumColors = TOTAL_COLORS - listGradient[i].StartIndex;
                }
                // Check Next Index For Number Of Colors
                else
                {
                    // Assumes ascending StartIndex order. An equal or lower next start yields a
                    // length that CreateGradient ignores, leaving that item's entries unwritten.
                    iNumColors = listGradient[i + 1].StartIndex - listGradient[i].StartIndex;
                }

                // Generate Gradient
                CreateGradient(m_uiaARGBColorset, listGradient[i].StartIndex, iNumColors, listGradient[i].FromRed, listGradient[i].FromGreen, listGradient[i].FromBlue, listGradient[i].ToRed, listGradient[i].ToGreen, listGradient[i].ToBlue);
            }

            // Convert Opentk.NET Color Structure OpenGL Format, ARGB To ABGR
            CopyARGBtoABGR();
        }
        // creates gradient by passed gradient item
        // 06-01-2022 : New
        // 05-10-2022 : New
        // 05-08-2022 : New
        // 04-26-2022 : New
        // 04-18-2022 : New
        // 02-08-2019 : Change
        // 01-27-2019 : New
        // 05/10/2017 : Change
        public void Create(List<GradientItem> listGradients)
        {
            // Same segment rules as Create(EName), applied to the caller's list. m_eName is not
            // changed here. An empty list writes no entries and only recopies the ABGR table.
            Int32 iNumColors;

            // Ordered Gradient
            for (Int32 i = 0; i < listGradients.Count; i++)
            {
                // Last Node
                if (i == listGradients.Count - 1)
                {
                    // A list from LoadFile can hold any StartIndex values, since they are not
                    // checked on load; segments outside the table are dropped by CreateGradient.
                    iNumColors = TOTAL_COLORS - listGradients[i].StartIndex;
                }
                // Check Next Index For Number Of Colors
                else
                {
                    iNumColors = listGradients[i + 1].StartIndex - listGradients[i].StartIndex;
                }

                // Generate Gradient
                CreateGradient(m_uiaARGBColorset, listGradients[i].StartIndex, iNumColors, listGradients[i].FromRed, listGradients[i].FromGreen, listGradients[i].FromBlue, listGradients[i].ToRed, listGradients[i].ToGreen, listGradients[i].ToBlue);
            }

            // Convert Opentk.NET Color Structure OpenGL Format, ARGB To ABGR
            CopyARGBtoABGR();
        }
        // creates gradient by specified colorset gradient name and auto range
        // 05-08-2022 : New
        // 04-26-2022 : New
        // 04-18-2022 : Change
        // 01-27-2019 : New
        // 05/10/2017 : Change
        public void Create(EName eName, Boolean nIsAutoRange)
        {
            // Set Colorset Name
            m_eName = eName;
            // The flag is stored before delegating, and Create(EName) then sets the name and
            // builds both tables.
            m_nIsAutoRange = nIsAutoRange;

            Create(eName);
        }

        #endregion


        #region Public Static

        // 08-11-2022 : New
        // 07-05-2022 : New
        // 06-27-2022 : New
        // Static functions
        // GET: GradientItem Colorset Custom 1
        static public List<GradientItem> Custom1Colorset
        {
            // Returns the shared list itself. Changes made through it appear in every Colorset
            // built from Custom1 until Initialize replaces the list.
            get { return m_listColorsetCustom1; }
        }
        // GET: GradientItem Colorset Custom 2
        static public List<GradientItem> Custom2Colorset
        {
            // Shared Custom2 list, returned as is, with the same sharing as Custom1Colorset.
            get { return m_listColorsetCustom2; }
        }
        // GET: GradientItem Colorset Custom 3
        static public List<GradientItem> Custom3Colorset
        {
            // Shared Custom3 list, returned as is.
            get { return m_listColorsetCustom3; }
        }
        // GET: GradientItem Colorset Custom 4
        static public List<GradientItem> Custom4Colorset
        {
            // Shared Custom4 list, returned as is.
            get { return m_listColorsetCustom4; }
        }

        // 09-13-2022 : New
        // 09-02-2022 : Change
        // 07-05-2022 : New
        // 06-27-2022 : Change
        // 06-16-2022 : New
        // 06-09-2022 : Change
        // 04-26-2022 : New
        // 04-21-2022 : New
        // 04-19-2022 : Change
        // 04-18-2022 : Change
        // 02-08-2019 : Change
        // 05/09/2020 : Change
        // 05/09/2018 : New
        // 01/28/2017 : Change
        // 01/24/2017 : Change
        // 09/24/2014 : New
        static public void Initialize()
        {
            // Fills every static preset and must run before any Create(EName),
            // GetGradientListByName or CopyGradientList call. Calling it again replaces each list
            // with a new object. That resets Custom1 to Custom4, and list references taken earlier
            // still point at the old lists.
            Byte redSingle, greenSingle, blueSingle;
            // The Single preset takes the terrain wireframe interface color as it is at this call.
            // A later change to that color is not picked up until Initialize runs again.
            Color color = Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Editor.TerrainWireframe);
            redSingle = color.R;
            greenSingle = color.G;
            blueSingle = color.B;

            m_listColorsetSingle = new();
            // From equals To, so Create fills the whole table with one flat color.
            m_listColorsetSingle.Add(new GradientItem { StartIndex = 0, FromRed = redSingle, FromGreen = greenSingle, FromBlue = blueSingle, ToRed = redSingle, ToGreen = greenSingle, ToBlue = blueSingle });
            m_listColorsetGrayscale = new();
            // A single segment rising from 0 to 255 on all three channels across the full table.
            m_listColorsetGrayscale.Add(new GradientItem { StartIndex = 0, FromRed = 0, FromGreen = 0, FromBlue = 0, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetArctic = new();
            m_listColorsetArctic.Add(new GradientItem { StartIndex = 0, FromRed = 060, FromGreen = 080, FromBlue = 100, ToRed = 160, ToGreen = 180, ToBlue = 210 });
            // The second item starts at 32768 and begins at the first item's To color, so the ramp
            // continues without a step.
            m_listColorsetArctic.Add(new GradientItem { StartIndex = TOTAL_COLORS / 2, FromRed = 160, FromGreen = 180, FromBlue = 210, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetArcticOcean = new();
            m_listColorsetArcticOcean.Add(new GradientItem { StartIndex = 0, FromRed = 010, FromGreen = 020, FromBlue = 050, ToRed = 060, ToGreen = 080, ToBlue = 100 });
            // TOTAL_COLORS / 8 is 8192, so the first segment covers entries 0 to 8191.
            m_listColorsetArcticOcean.Add(new GradientItem { StartIndex = TOTAL_COLORS / 8, FromRed = 060, FromGreen = 080, FromBlue = 100, ToRed = 160, ToGreen = 180, ToBlue = 210 });
            m_listColorsetArcticOcean.Add(new GradientItem { StartIndex = TOTAL_COLORS / 2, FromRed = 160, FromGreen = 180, FromBlue = 210, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetCanyon = new();
            // Leading zeros such as 04096 are ordinary decimal literals in C#, not octal; they
            // only line up the columns.
            m_listColorsetCanyon.Add(new GradientItem { StartIndex = 00000, FromRed = 100, FromGreen = 070, FromBlue = 040, ToRed = 130, ToGreen = 100, ToBlue = 070 });
            m_listColorsetCanyon.Add(new GradientItem { StartIndex = 04096, FromRed = 130, FromGreen = 100, FromBlue = 070, ToRed = 150, ToGreen = 120, ToBlue = 080 });
            m_listColorsetCanyon.Add(new GradientItem { StartIndex = 12288, FromRed = 150, FromGreen = 120, FromBlue = 080, ToRed = 150, ToGreen = 120, ToBlue = 080 });
            m_listColorsetCanyon.Add(new GradientItem { StartIndex = 20480, FromRed = 150, FromGreen = 120, FromBlue = 080, ToRed = 160, ToGreen = 120, ToBlue = 090 });
            m_listColorsetCanyon.Add(new GradientItem { StartIndex = 21504, FromRed = 160, FromGreen = 120, FromBlue = 090, ToRed = 160, ToGreen = 120, ToBlue = 090 });
            // An item whose From equals its To makes a flat band. Where an item's From differs
            // from the previous To, as here at 25600, the table steps sharply instead of ramping.
            m_listColorsetCanyon.Add(new GradientItem { StartIndex = 25600, FromRed = 150, FromGreen = 120, FromBlue = 080, ToRed = 150, ToGreen = 120, ToBlue = 080 });
            m_listColorsetCanyon.Add(new GradientItem { StartIndex = 26624, FromRed = 160, FromGreen = 120, FromBlue = 090, ToRed = 160, ToGreen = 120, ToBlue = 090 });
            m_listColorsetCanyon.Add(new GradientItem { StartIndex = 33792, FromRed = 160, FromGreen = 120, FromBlue = 090, ToRed = 160, ToGreen = 130, ToBlue = 090 });
            m_listColorsetCanyon.Add(new GradientItem { StartIndex = 34816, FromRed = 160, FromGreen = 130, FromBlue = 090, ToRed = 160, ToGreen = 130, ToBlue = 090 });
            m_listColorsetCanyon.Add(new GradientItem { StartIndex = 37888, FromRed = 150, FromGreen = 110, FromBlue = 080, ToRed = 150, ToGreen = 110, ToBlue = 080 });
            m_listColorsetCanyon.Add(new GradientItem { StartIndex = 39424, FromRed = 160, FromGreen = 130, FromBlue = 090, ToRed = 160, ToGreen = 130, ToBlue = 090 });
            m_listColorsetCanyon.Add(new GradientItem { StartIndex = 41472, FromRed = 150, FromGreen = 110, FromBlue = 080, ToRed = 150, ToGreen = 110, ToBlue = 080 });
            m_listColorsetCanyon.Add(new GradientItem { StartIndex = 42496, FromRed = 160, FromGreen = 130, FromBlue = 090, ToRed = 160, ToGreen = 130, ToBlue = 090 });
            m_listColorsetCanyon.Add(new GradientItem { StartIndex = 47104, FromRed = 160, FromGreen = 130, FromBlue = 090, ToRed = 175, ToGreen = 135, ToBlue = 100 });
            m_listColorsetCanyon.Add(new GradientItem { StartIndex = 48128, FromRed = 175, FromGreen = 135, FromBlue = 100, ToRed = 175, ToGreen = 135, ToBlue = 100 });
            m_listColorsetCanyon.Add(new GradientItem { StartIndex = 56320, FromRed = 175, FromGreen = 135, FromBlue = 100, ToRed = 180, ToGreen = 160, ToBlue = 140 });
            m_listColorsetCanyon.Add(new GradientItem { StartIndex = 57344, FromRed = 180, FromGreen = 160, FromBlue = 140, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetCanyonRiver = new();
            // Same items as Canyon except the first, whose 4096 entries start from (60,100,160)
            // before joining the Canyon colors.
            m_listColorsetCanyonRiver.Add(new GradientItem { StartIndex = 00000, FromRed = 060, FromGreen = 100, FromBlue = 160, ToRed = 130, ToGreen = 100, ToBlue = 070 });
            m_listColorsetCanyonRiver.Add(new GradientItem { StartIndex = 04096, FromRed = 130, FromGreen = 100, FromBlue = 070, ToRed = 150, ToGreen = 120, ToBlue = 080 });
            m_listColorsetCanyonRiver.Add(new GradientItem { StartIndex = 12288, FromRed = 150, FromGreen = 120, FromBlue = 080, ToRed = 150, ToGreen = 120, ToBlue = 080 });
            m_listColorsetCanyonRiver.Add(new GradientItem { StartIndex = 20480, FromRed = 150, FromGreen = 120, FromBlue = 080, ToRed = 160, ToGreen = 120, ToBlue = 090 });
            m_listColorsetCanyonRiver.Add(new GradientItem { StartIndex = 21504, FromRed = 160, FromGreen = 120, FromBlue = 090, ToRed = 160, ToGreen = 120, ToBlue = 090 });
            m_listColorsetCanyonRiver.Add(new GradientItem { StartIndex = 25600, FromRed = 150, FromGreen = 120, FromBlue = 080, ToRed = 150, ToGreen = 120, ToBlue = 080 });
            m_listColorsetCanyonRiver.Add(new GradientItem { StartIndex = 26624, FromRed = 160, FromGreen = 120, FromBlue = 090, ToRed = 160, ToGreen = 120, ToBlue = 090 });
            m_listColorsetCanyonRiver.Add(new GradientItem { StartIndex = 33792, FromRed = 160, FromGreen = 120, FromBlue = 090, ToRed = 160, ToGreen = 130, ToBlue = 090 });
            m_listColorsetCanyonRiver.Add(new GradientItem { StartIndex = 34816, FromRed = 160, FromGreen = 130, FromBlue = 090, ToRed = 160, ToGreen = 130, ToBlue = 090 });
            m_listColorsetCanyonRiver.Add(new GradientItem { StartIndex = 37888, FromRed = 150, FromGreen = 110, FromBlue = 080, ToRed = 150, ToGreen = 110, ToBlue = 080 });
            m_listColorsetCanyonRiver.Add(new GradientItem { StartIndex = 39424, FromRed = 160, FromGreen = 130, FromBlue = 090, ToRed = 160, ToGreen = 130, ToBlue = 090 });
            m_listColorsetCanyonRiver.Add(new GradientItem { StartIndex = 41472, FromRed = 150, FromGreen = 110, FromBlue = 080, ToRed = 150, ToGreen = 110, ToBlue = 080 });
            m_listColorsetCanyonRiver.Add(new GradientItem { StartIndex = 42496, FromRed = 160, FromGreen = 130, FromBlue = 090, ToRed = 160, ToGreen = 130, ToBlue = 090 });
            m_listColorsetCanyonRiver.Add(new GradientItem { StartIndex = 47104, FromRed = 160, FromGreen = 130, FromBlue = 090, ToRed = 175, ToGreen = 135, ToBlue = 100 });
            m_listColorsetCanyonRiver.Add(new GradientItem { StartIndex = 48128, FromRed = 175, FromGreen = 135, FromBlue = 100, ToRed = 175, ToGreen = 135, ToBlue = 100 });
            m_listColorsetCanyonRiver.Add(new GradientItem { StartIndex = 56320, FromRed = 175, FromGreen = 135, FromBlue = 100, ToRed = 180, ToGreen = 160, ToBlue = 140 });
            m_listColorsetCanyonRiver.Add(new GradientItem { StartIndex = 57344, FromRed = 180, FromGreen = 160, FromBlue = 140, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetDesert = new();
            m_listColorsetDesert.Add(new GradientItem { StartIndex = 00000, FromRed = 090, FromGreen = 075, FromBlue = 050, ToRed = 130, ToGreen = 100, ToBlue = 070 });
            // TOTAL_COLORS / 4 is 16384 and TOTAL_COLORS * 3 / 4 is 49152. The multiplication runs
            // first, and 196608 fits easily in Int32, so nothing is lost to integer division.
            m_listColorsetDesert.Add(new GradientItem { StartIndex = TOTAL_COLORS / 4, FromRed = 130, FromGreen = 100, FromBlue = 070, ToRed = 230, ToGreen = 200, ToBlue = 120 });
            m_listColorsetDesert.Add(new GradientItem { StartIndex = TOTAL_COLORS * 3 / 4, FromRed = 230, FromGreen = 200, FromBlue = 120, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetDesertOasis = new();
            // The Oasis variant puts a 4096-entry ramp from (60,100,160) ahead of the Desert
            // items.
            m_listColorsetDesertOasis.Add(new GradientItem { StartIndex = 00000, FromRed = 060, FromGreen = 100, FromBlue = 160, ToRed = 090, ToGreen = 075, ToBlue = 050 });
            m_listColorsetDesertOasis.Add(new GradientItem { StartIndex = 04096, FromRed = 090, FromGreen = 075, FromBlue = 050, ToRed = 130, ToGreen = 100, ToBlue = 070 });
            m_listColorsetDesertOasis.Add(new GradientItem { StartIndex = TOTAL_COLORS / 4, FromRed = 130, FromGreen = 100, FromBlue = 070, ToRed = 230, ToGreen = 200, ToBlue = 120 });
            m_listColorsetDesertOasis.Add(new GradientItem { StartIndex = TOTAL_COLORS * 3 / 4, FromRed = 230, FromGreen = 200, FromBlue = 120, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetLava = new();
            m_listColorsetLava.Add(new GradientItem { StartIndex = 00000, FromRed = 128, FromGreen = 032, FromBlue = 008, ToRed = 032, ToGreen = 032, ToBlue = 032 });
            m_listColorsetLava.Add(new GradientItem { StartIndex = 04096, FromRed = 032, FromGreen = 032, FromBlue = 032, ToRed = 128, ToGreen = 128, ToBlue = 128 });
            // TOTAL_COLORS * 7 / 8 is 57344, so the final segment covers the top 8192 entries.
            m_listColorsetLava.Add(new GradientItem { StartIndex = TOTAL_COLORS * 7 / 8, FromRed = 128, FromGreen = 128, FromBlue = 128, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetLavaMolten = new();
            m_listColorsetLavaMolten.Add(new GradientItem { StartIndex = 00000, FromRed = 160, FromGreen = 000, FromBlue = 000, ToRed = 255, ToGreen = 064, ToBlue = 016 });
            m_listColorsetLavaMolten.Add(new GradientItem { StartIndex = 04096, FromRed = 255, FromGreen = 064, FromBlue = 016, ToRed = 032, ToGreen = 032, ToBlue = 032 });
            m_listColorsetLavaMolten.Add(new GradientItem { StartIndex = 08192, FromRed = 032, FromGreen = 032, FromBlue = 032, ToRed = 128, ToGreen = 128, ToBlue = 128 });
            m_listColorsetLavaMolten.Add(new GradientItem { StartIndex = TOTAL_COLORS * 7 / 8, FromRed = 128, FromGreen = 128, FromBlue = 128, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetSandstone = new();
            m_listColorsetSandstone.Add(new GradientItem { StartIndex = 00000, FromRed = 090, FromGreen = 060, FromBlue = 040, ToRed = 130, ToGreen = 080, ToBlue = 050 });
            m_listColorsetSandstone.Add(new GradientItem { StartIndex = TOTAL_COLORS / 4, FromRed = 130, FromGreen = 080, FromBlue = 050, ToRed = 230, ToGreen = 160, ToBlue = 120 });
            m_listColorsetSandstone.Add(new GradientItem { StartIndex = TOTAL_COLORS * 3 / 4, FromRed = 230, FromGreen = 160, FromBlue = 120, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetSandstoneWater = new();
            m_listColorsetSandstoneWater.Add(new GradientItem { StartIndex = 00000, FromRed = 060, FromGreen = 100, FromBlue = 160, ToRed = 090, ToGreen = 060, ToBlue = 040 });
            m_listColorsetSandstoneWater.Add(new GradientItem { StartIndex = 04096, FromRed = 090, FromGreen = 060, FromBlue = 040, ToRed = 130, ToGreen = 080, ToBlue = 050 });
            m_listColorsetSandstoneWater.Add(new GradientItem { StartIndex = TOTAL_COLORS / 4, FromRed = 130, FromGreen = 080, FromBlue = 050, ToRed = 230, ToGreen = 160, ToBlue = 120 });
            m_listColorsetSandstoneWater.Add(new GradientItem { StartIndex = TOTAL_COLORS * 3 / 4, FromRed = 230, FromGreen = 160, FromBlue = 120, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetStrata = new();
            // Strata is 32 flat bands of 2048 entries each. That is exactly
            // GRADIENTLISTITEMS_MAXIMUM, the most a saved file can hold.
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 00000, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 02048, FromRed = 090, FromGreen = 064, FromBlue = 037, ToRed = 090, ToGreen = 064, ToBlue = 037 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 04096, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 06144, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 08192, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 10240, FromRed = 105, FromGreen = 074, FromBlue = 044, ToRed = 105, ToGreen = 074, ToBlue = 044 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 12288, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 14336, FromRed = 090, FromGreen = 064, FromBlue = 037, ToRed = 090, ToGreen = 064, ToBlue = 037 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 16384, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 18432, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 20480, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 22528, FromRed = 105, FromGreen = 074, FromBlue = 044, ToRed = 105, ToGreen = 074, ToBlue = 044 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 24576, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 26624, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 28672, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 30720, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 32768, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 34816, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 36864, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 38912, FromRed = 105, FromGreen = 074, FromBlue = 044, ToRed = 105, ToGreen = 074, ToBlue = 044 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 40960, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 43008, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 45056, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 47104, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 49152, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 51200, FromRed = 105, FromGreen = 074, FromBlue = 044, ToRed = 105, ToGreen = 074, ToBlue = 044 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 53248, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 55296, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 57344, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 59392, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 61440, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrata.Add(new GradientItem { StartIndex = 63488, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrataRiver = new();
            // StrataRiver has 31 items: a 4096-entry ramp, then the Strata bands from 4096 up. The
            // ramp ends at (90,64,37), while the next item starts at (151,106,62), so the bands
            // begin with a step.
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 00000, FromRed = 060, FromGreen = 100, FromBlue = 160, ToRed = 090, ToGreen = 064, ToBlue = 037 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 04096, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 06144, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 08192, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 10240, FromRed = 105, FromGreen = 074, FromBlue = 044, ToRed = 105, ToGreen = 074, ToBlue = 044 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 12288, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 14336, FromRed = 090, FromGreen = 064, FromBlue = 037, ToRed = 090, ToGreen = 064, ToBlue = 037 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 16384, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 18432, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 20480, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 22528, FromRed = 105, FromGreen = 074, FromBlue = 044, ToRed = 105, ToGreen = 074, ToBlue = 044 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 24576, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 26624, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 28672, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 30720, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 32768, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 34816, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 36864, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 38912, FromRed = 105, FromGreen = 074, FromBlue = 044, ToRed = 105, ToGreen = 074, ToBlue = 044 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 40960, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 43008, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 45056, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 47104, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 49152, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 51200, FromRed = 105, FromGreen = 074, FromBlue = 044, ToRed = 105, ToGreen = 074, ToBlue = 044 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 53248, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 55296, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 57344, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 59392, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 61440, FromRed = 151, FromGreen = 106, FromBlue = 062, ToRed = 151, ToGreen = 106, ToBlue = 062 });
            m_listColorsetStrataRiver.Add(new GradientItem { StartIndex = 63488, FromRed = 120, FromGreen = 085, FromBlue = 050, ToRed = 120, ToGreen = 085, ToBlue = 050 });
            m_listColorsetWoodland = new();
            m_listColorsetWoodland.Add(new GradientItem { StartIndex = 00000, FromRed = 030, FromGreen = 100, FromBlue = 050, ToRed = 080, ToGreen = 180, ToBlue = 120 });
            m_listColorsetWoodland.Add(new GradientItem { StartIndex = TOTAL_COLORS * 3 / 8, FromRed = 080, FromGreen = 180, FromBlue = 120, ToRed = 200, ToGreen = 180, ToBlue = 120 });
            m_listColorsetWoodland.Add(new GradientItem { StartIndex = TOTAL_COLORS * 3 / 4, FromRed = 200, FromGreen = 180, FromBlue = 120, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetWoodlandLake = new();
            m_listColorsetWoodlandLake.Add(new GradientItem { StartIndex = 00000, FromRed = 060, FromGreen = 100, FromBlue = 160, ToRed = 030, ToGreen = 100, ToBlue = 050 });
            m_listColorsetWoodlandLake.Add(new GradientItem { StartIndex = 04096, FromRed = 030, FromGreen = 100, FromBlue = 050, ToRed = 080, ToGreen = 180, ToBlue = 120 });
            m_listColorsetWoodlandLake.Add(new GradientItem { StartIndex = TOTAL_COLORS * 3 / 8, FromRed = 080, FromGreen = 180, FromBlue = 120, ToRed = 200, ToGreen = 180, ToBlue = 120 });
            m_listColorsetWoodlandLake.Add(new GradientItem { StartIndex = TOTAL_COLORS * 3 / 4, FromRed = 200, FromGreen = 180, FromBlue = 120, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetEarth = new();
            // Earth has eight segments. The first four are 2048 entries each, and the rest start
            // at 8192, 24576, 40960 and 57344.
            m_listColorsetEarth.Add(new GradientItem { StartIndex = 00000, FromRed = 000, FromGreen = 000, FromBlue = 032, ToRed = 032, ToGreen = 064, ToBlue = 128 });
            m_listColorsetEarth.Add(new GradientItem { StartIndex = 02048, FromRed = 032, FromGreen = 064, FromBlue = 128, ToRed = 064, ToGreen = 128, ToBlue = 224 });
            m_listColorsetEarth.Add(new GradientItem { StartIndex = 04096, FromRed = 064, FromGreen = 128, FromBlue = 224, ToRed = 192, ToGreen = 192, ToBlue = 128 });
            m_listColorsetEarth.Add(new GradientItem { StartIndex = 06144, FromRed = 192, FromGreen = 192, FromBlue = 128, ToRed = 064, ToGreen = 128, ToBlue = 064 });
            m_listColorsetEarth.Add(new GradientItem { StartIndex = 08192, FromRed = 064, FromGreen = 128, FromBlue = 064, ToRed = 128, ToGreen = 160, ToBlue = 064 });
            m_listColorsetEarth.Add(new GradientItem { StartIndex = TOTAL_COLORS * 3 / 8, FromRed = 128, FromGreen = 160, FromBlue = 064, ToRed = 160, ToGreen = 120, ToBlue = 064 });
            m_listColorsetEarth.Add(new GradientItem { StartIndex = TOTAL_COLORS * 5 / 8, FromRed = 160, FromGreen = 120, FromBlue = 064, ToRed = 192, ToGreen = 200, ToBlue = 200 });
            m_listColorsetEarth.Add(new GradientItem { StartIndex = TOTAL_COLORS * 7 / 8, FromRed = 192, FromGreen = 200, FromBlue = 200, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetAltitude = new();
            // Altitude has eight equal segments of 8192 entries each.
            m_listColorsetAltitude.Add(new GradientItem { StartIndex = 00000, FromRed = 000, FromGreen = 000, FromBlue = 000, ToRed = 000, ToGreen = 100, ToBlue = 150 });
            m_listColorsetAltitude.Add(new GradientItem { StartIndex = 08192, FromRed = 000, FromGreen = 100, FromBlue = 150, ToRed = 075, ToGreen = 075, ToBlue = 050 });
            m_listColorsetAltitude.Add(new GradientItem { StartIndex = 16384, FromRed = 075, FromGreen = 075, FromBlue = 050, ToRed = 050, ToGreen = 100, ToBlue = 050 });
            m_listColorsetAltitude.Add(new GradientItem { StartIndex = 24576, FromRed = 050, FromGreen = 100, FromBlue = 050, ToRed = 100, ToGreen = 150, ToBlue = 050 });
            m_listColorsetAltitude.Add(new GradientItem { StartIndex = 32768, FromRed = 100, FromGreen = 150, FromBlue = 050, ToRed = 100, ToGreen = 075, ToBlue = 000 });
            m_listColorsetAltitude.Add(new GradientItem { StartIndex = 40960, FromRed = 100, FromGreen = 075, FromBlue = 000, ToRed = 200, ToGreen = 150, ToBlue = 050 });
            m_listColorsetAltitude.Add(new GradientItem { StartIndex = 49152, FromRed = 200, FromGreen = 150, FromBlue = 050, ToRed = 100, ToGreen = 100, ToBlue = 100 });
            m_listColorsetAltitude.Add(new GradientItem { StartIndex = 57344, FromRed = 100, FromGreen = 100, FromBlue = 100, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetOverhead = new();
            // The first two segments are 1024 entries each. The second ends at (64,80,64) while
            // the third starts at (100,192,160), so the table steps at entry 2048.
            m_listColorsetOverhead.Add(new GradientItem { StartIndex = 00000, FromRed = 108, FromGreen = 100, FromBlue = 160, ToRed = 128, ToGreen = 120, ToBlue = 180 });
            m_listColorsetOverhead.Add(new GradientItem { StartIndex = 01024, FromRed = 064, FromGreen = 064, FromBlue = 080, ToRed = 064, ToGreen = 080, ToBlue = 064 });
            m_listColorsetOverhead.Add(new GradientItem { StartIndex = 02048, FromRed = 100, FromGreen = 192, FromBlue = 160, ToRed = 230, ToGreen = 240, ToBlue = 160 });
            m_listColorsetOverhead.Add(new GradientItem { StartIndex = 22528, FromRed = 230, FromGreen = 240, FromBlue = 160, ToRed = 255, ToGreen = 255, ToBlue = 176 });
            m_listColorsetOverhead.Add(new GradientItem { StartIndex = 30720, FromRed = 255, FromGreen = 255, FromBlue = 176, ToRed = 255, ToGreen = 235, ToBlue = 160 });
            m_listColorsetOverhead.Add(new GradientItem { StartIndex = 38912, FromRed = 255, FromGreen = 235, FromBlue = 160, ToRed = 240, ToGreen = 120, ToBlue = 076 });
            m_listColorsetOverhead.Add(new GradientItem { StartIndex = 47104, FromRed = 240, FromGreen = 120, FromBlue = 076, ToRed = 180, ToGreen = 024, ToBlue = 064 });
            m_listColorsetColdToHot = new();
            // The green literal 0063 is decimal 63.
            m_listColorsetColdToHot.Add(new GradientItem { StartIndex = 00000, FromRed = 000, FromGreen = 0063, FromBlue = 255, ToRed = 000, ToGreen = 255, ToBlue = 000 });
            // 65535 / 3 is exactly 21845, and twice that is 43690, so adding 0.5 before truncating
            // changes nothing. The three segments hold 21845, 21845 and 21846 entries.
            m_listColorsetColdToHot.Add(new GradientItem { StartIndex = (int)((65535.0d / 3.0d) + 0.5), FromRed = 000, FromGreen = 255, FromBlue = 000, ToRed = 255, ToGreen = 255, ToBlue = 000 });
            m_listColorsetColdToHot.Add(new GradientItem { StartIndex = (int)((65535.0d / 3.0d * 2.0d) + 0.5), FromRed = 255, FromGreen = 255, FromBlue = 000, ToRed = 255, ToGreen = 000, ToBlue = 000 });
            m_listColorsetSpectrum = new();
            // Spectrum has 16 segments of 4096 entries each.
            m_listColorsetSpectrum.Add(new GradientItem { StartIndex = 00000, FromRed = 000, FromGreen = 000, FromBlue = 000, ToRed = 032, ToGreen = 032, ToBlue = 032 });
            m_listColorsetSpectrum.Add(new GradientItem { StartIndex = 04096, FromRed = 032, FromGreen = 032, FromBlue = 032, ToRed =000, ToGreen =000, ToBlue =048 });
            m_listColorsetSpectrum.Add(new GradientItem { StartIndex = 08192, FromRed = 000, FromGreen = 000, FromBlue = 048, ToRed =000, ToGreen =000, ToBlue =224 });
            m_listColorsetSpectrum.Add(new GradientItem { StartIndex = 12288, FromRed = 000, FromGreen = 000, FromBlue = 224, ToRed =000, ToGreen =048, ToBlue =048 });
            m_listColorsetSpectrum.Add(new GradientItem { StartIndex = 16384, FromRed = 000, FromGreen = 048, FromBlue = 048, ToRed =000, ToGreen =224, ToBlue =224 });
            m_listColorsetSpectrum.Add(new GradientItem { StartIndex = 20480, FromRed = 000, FromGreen = 224, FromBlue = 224, ToRed =000, ToGreen =048, ToBlue =000 });
            m_listColorsetSpectrum.Add(new GradientItem { StartIndex = 24576, FromRed = 000, FromGreen = 048, FromBlue = 000, ToRed =000, ToGreen =224, ToBlue =000 });
            m_listColorsetSpectrum.Add(new GradientItem { StartIndex = 28672, FromRed = 000, FromGreen = 224, FromBlue = 000, ToRed =048, ToGreen =048, ToBlue =000 });
            m_listColorsetSpectrum.Add(new GradientItem { StartIndex = 32768, FromRed = 048, FromGreen = 048, FromBlue = 000, ToRed =224, ToGreen =224, ToBlue =000 });
            m_listColorsetSpectrum.Add(new GradientItem { StartIndex = 36864, FromRed = 224, FromGreen = 224, FromBlue = 000, ToRed =048, ToGreen =000, ToBlue =000 });
            m_listColorsetSpectrum.Add(new GradientItem { StartIndex = 40960, FromRed = 048, FromGreen = 000, FromBlue = 000, ToRed =224, ToGreen =000, ToBlue =000 });
            m_listColorsetSpectrum.Add(new GradientItem { StartIndex = 45056, FromRed = 224, FromGreen = 000, FromBlue = 000, ToRed =048, ToGreen =000, ToBlue =048 });
            m_listColorsetSpectrum.Add(new GradientItem { StartIndex = 49152, FromRed = 048, FromGreen = 000, FromBlue = 048, ToRed =224, ToGreen =000, ToBlue =224 });
            m_listColorsetSpectrum.Add(new GradientItem { StartIndex = 53248, FromRed = 224, FromGreen = 000, FromBlue = 224, ToRed =064, ToGreen =064, ToBlue =064 });
            m_listColorsetSpectrum.Add(new GradientItem { StartIndex = 57344, FromRed = 064, FromGreen = 064, FromBlue = 064, ToRed =160, ToGreen =160, ToBlue =160 });
            m_listColorsetSpectrum.Add(new GradientItem { StartIndex = 61440, FromRed = 160, FromGreen = 160, FromBlue = 160, ToRed =255, ToGreen =255, ToBlue =255 });
            m_listColorsetCustom1 = new();
            // Each custom preset starts as the same black-to-white ramp as Grayscale.
            m_listColorsetCustom1.Add(new GradientItem { StartIndex = 0, FromRed = 000, FromGreen = 000, FromBlue = 000, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetCustom2 = new();
            m_listColorsetCustom2.Add(new GradientItem { StartIndex = 0, FromRed = 000, FromGreen = 000, FromBlue = 000, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetCustom3 = new();
            m_listColorsetCustom3.Add(new GradientItem { StartIndex = 0, FromRed = 000, FromGreen = 000, FromBlue = 000, ToRed = 255, ToGreen = 255, ToBlue = 255 });
            m_listColorsetCustom4 = new();
            m_listColorsetCustom4.Add(new GradientItem { StartIndex = 0, FromRed = 000, FromGreen = 000, FromBlue = 000, ToRed = 255, ToGreen = 255, ToBlue = 255 });
        }

        // 06-16-2022 : New
        // 06-09-2022 : Change
        // 06-01-2022 : Change
        // 05-30-2022 : New
        // 05-28-2022 : Change
        // 05-22-2022 : Change
        // 05-21-2022 : Change
        // 05-08-2022 : Change
        // 05-03-2022 : Change
        // 04-19-2022 : Change
        // 04-15-2022 : Change
        // 02-14-2019 : Change
        // 01-28-2019 : Change
        // 04-29-2018 : Change
        // 08/03/2014 : Change
        // 02/14/2012 : Change
        // LOAD: Binary FileStream Data
        public Boolean LoadFile(List<GradientItem> listColorset)
        {
            // Get User File Dialog Selection
            String zFileSpec = FileDialogx.GetColorsetOpenFilespec();
            // An empty selection counts as a cancel and returns true with the list untouched, so a
            // true result covers both a cancel and a load.
            if (String.IsNullOrEmpty(zFileSpec) == true)
            {
                return true;
            }

            return LoadFile(zFileSpec, listColorset);
        }
        // LOAD: Binary FileStream Data
        public Boolean LoadFile(String zFilespec, List<GradientItem> listColorset)
        {
            // Check File Specification
            if (String.IsNullOrEmpty(zFilespec) == true)
            {
                // A missing file name is a failure in this overload, unlike the dialog overload.
                return false;
            }

            Boolean nIsFileValid;
            // Held outside the using so the finally block can close the stream if BinaryReader
            // construction throws before taking it over.
            FileStream reader = null;
            try
            {
                // Create FileStream
                reader = File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);

                // Create FileStream Reader
                using (BinaryReader binaryReader = new BinaryReader(reader, Encoding.ASCII))
                {
                    // Ownership of FileStream is transferred to binaryReader; Clear local FileStream reference
                    reader = null;

                    // Read And Validate File Header, Data Block Start Fields, And Data Block Name And Version Fields
                    nIsFileValid = FileFormats.Hmes.Common.ReadColorsetHeader(binaryReader)
                        && FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE)
                        && FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

                    // The three header checks are joined with &&, so the first one that fails
                    // stops reading and this flag is false.
                    if (nIsFileValid == true)
                    {
                        // Read Colorset List Count
                        Int32 iCount = binaryReader.ReadInt32();
                        // A count outside 1..32 rejects the file before any item is added. That
                        // rules out both the count of 0 SaveFile writes for an empty list and any
                        // oversize list.
                        if (iCount < 1 || iCount > GRADIENTLISTITEMS_MAXIMUM)
                        {
                            nIsFileValid = false;
                        }
                        else
                        {
                            // Read Colorset Gradient List Items
                            for (Int32 i = 0; i < iCount; i++)
                            {
                                // Create Specific Size Or List With Default Colorset
                                listColorset.Add(new GradientItem());
                                // Items are appended yet filled through listColorset[i], so the
                                // list must be empty on entry for index i to be the item just
                                // added. Each record is the Int32 StartIndex, read little-endian,
                                // then six bytes in the order SaveFile writes them. StartIndex is
                                // not range-checked, and NodeIndex stays 0. If the file ends
                                // early, the read throws and the list keeps the items read so far.
                                listColorset[i].StartIndex = binaryReader.ReadInt32();
                                listColorset[i].FromRed = binaryReader.ReadByte();
                                listColorset[i].FromGreen = binaryReader.ReadByte();
                                listColorset[i].FromBlue = binaryReader.ReadByte();
                                listColorset[i].ToRed = binaryReader.ReadByte();
                                listColorset[i].ToGreen = binaryReader.ReadByte();
                                listColorset[i].ToBlue = binaryReader.ReadByte();
                            }
                        }
                    }
                }

                // Reading stops after the last item, so padding, block end fields and footer are
                // not checked. An invalid file gets a warning box and false; a valid one gets a
                // log entry with its path.
                if (nIsFileValid == false)
                {
                    MessageBoxx.Exclamation(Resources.zMaterial_Colorset_LoadFile_Invalid);
                }
                else
                {
                    DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zMaterial_Colorset_LoadFile_EventLog, zFilespec));
                }
                return nIsFileValid;
            }
            catch (Exception ex)
            {
                // Open and read failures end here, including a file that ends early. The error is
                // recorded and shown, and the method returns false.
                ErrorManager.SetError(Resources.z_File_Error_Read, ex);
                ErrorManager.ShowErrorMsgbox();
                return false;
            }
            finally
            {
                // The stream is non-null only when an exception came before BinaryReader owned it;
                // otherwise disposing the reader has already closed it.
                if (reader != null)
                {
                    reader.Dispose();
                }
            }
        }

        // 06-16-2022 : New
        // 06-09-2022 : Change
        // 06-01-2022 : Change
        // 05-30-2022 : New
        // 05-08-2022 : Change
        // 05-03-2022 : Change
        // 04-19-2022 : Change
        // 04-15-2022 : Change
        // 02-14-2019 : Change
        // 01-28-2019 : Change
        // 04-29-2018 : Change
        // 08/03/2014 : Change
        // 02/14/2012 : Change
        // SAVE: Binary FileStream Data
        public Boolean SaveFile(List<GradientItem> listColorset)
        {
            // Get User File Dialog Selection
            String zFileSpec = FileDialogx.GetColorsetSaveFilespec();
            // A cancelled dialog returns true and writes nothing.
            if (String.IsNullOrEmpty(zFileSpec) == true)
            {
                return true;
            }
            // Validate File Backup Succeeds
            if (Filex.CreateFileBackup(zFileSpec) == false)
            {
                // A failed backup stops the save before the target file is opened and reports
                // false.
                return false;
            }

            return SaveFile(zFileSpec, listColorset);
        }
        // SAVE: Binary FileStream Data
        public Boolean SaveFile(String zFilespec, List<GradientItem> listColorset)
        {
            // Check File Specification
            if (String.IsNullOrEmpty(zFilespec) == true)
            {
                // A missing file name is a failure in this overload, unlike the dialog overload.
                return false;
            }

            // Held outside the using so the finally block can close the stream if BinaryWriter
            // construction throws before taking it over.
            FileStream writer = null;
            try
            {
                // Create FileStream
                writer = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);

                // Create FileStream Writer
                using (BinaryWriter binaryWriter = new BinaryWriter(writer, Encoding.ASCII))
                {
                    // Ownership of FileStream is transferred to binaryWriter; Clear local FileStream reference
                    writer = null;

                    // Write File Header
                    FileFormats.Hmes.Common.WriteColorsetHeader(binaryWriter);

                    // Write File Data Block Fields
                    FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
                    FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

                    // Write Colorset Data
                    binaryWriter.Write(listColorset.Count);

                    // Each record is 10 bytes: StartIndex as a four-byte little-endian Int32, then
                    // the six channel bytes in From-then-To order, which is what LoadFile reads
                    // back.
                    for (Int32 i = 0; i < listColorset.Count; i++)
                    {
                        binaryWriter.Write(listColorset[i].StartIndex);
                        binaryWriter.Write(listColorset[i].FromRed);
                        binaryWriter.Write(listColorset[i].FromGreen);
                        binaryWriter.Write(listColorset[i].FromBlue);
                        binaryWriter.Write(listColorset[i].ToRed);
                        binaryWriter.Write(listColorset[i].ToGreen);
                        binaryWriter.Write(listColorset[i].ToBlue);
                    }
                    // Padding covers the part of the 320-byte reserve the items leave unused, plus
                    // 12 bytes. For up to 32 items, count, items and padding therefore always
                    // total 4 + 320 + 12 = 336 bytes; with 3 items, 12 + (320 − 30) = 302 padding
                    // bytes follow 34 bytes of data. Above 32 items the requested padding is
                    // negative.
                    Binary.WritePadding(binaryWriter, FILE_PADDING + (FILE_GRADIENTLIST_SIZE - (listColorset.Count * FILE_GRADIENTLISTITEM_SIZE)));

                    // Write File Data Block End Fields
                    FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);

                    // Write File Footer
                    FileFormats.Hmes.Common.WriteColorsetFooter(binaryWriter);
                }

                // Logged only after the using block has flushed and closed the writer, so a
                // failure while closing skips the log and reaches the catch instead.
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zMaterial_Colorset_SaveFile_EventLog, zFilespec));
                return true;
            }
            catch (Exception ex)
            {
                // FileMode.Create has already emptied any existing file before writing starts, so
                // a failure part way leaves a partial file on disk.
                ErrorManager.SetError(Resources.z_File_Error_Write, ex);
                ErrorManager.ShowErrorMsgbox();
                return false;
            }
            finally
            {
                if (writer != null)
                {
                    // Reached only when the exception came before BinaryWriter owned the stream;
                    // otherwise disposing the writer has already closed it.
                    writer.Dispose();
                }
            }
        }

        #endregion
    }
}
