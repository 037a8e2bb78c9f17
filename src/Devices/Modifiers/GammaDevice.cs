/*
 * Holds one gamma value for a modifier device. It keeps the value within 0.1 to 10 and passes it,
 * together with a datamap, to a Gamma object when the device runs. The constructor fills in the
 * device's identity fields and then calls Default, which sets the gamma to 1. The value is stored
 * in two ways: as a fixed-size binary block through ReadBlock and WriteBlock, which must read and
 * write the same fields in the same order, and as a comma-separated properties line through
 * CreatePropertiesString and ParsePropertiesString. Each path that takes in a value from outside
 * ends with ValidateProperties.
 */
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    #region GammaDevice Definition
    // ------------------------------------------------------------------------
    // Device
    // ------------------------------------------------------------------------
    #region Class Overview

    // ------------------------------------------------------------------------
    /// <summary>
    ///   Gamma Adjustment Modifier Device
    /// </summary>
    // ------------------------------------------------------------------------
    #region Structure and Format

    // ------
    // (144)
    // ------
    // 032  Datablock Identifier
    // 004  Datablock Size
    // 004  Datablock Version
    // 032  Device Name
    // 032  Device Comment
    // 004  Gamma Value
    // 012  Padding
    // ------
    // (144)
    // ------

    #endregion
    #region Construction
    #endregion
    #endregion
    internal class GammaDevice : BModifierDevice, IModifierDevice, IDevice
    {
        #region File Block Constants

        // ------------
        // FILE BLOCK
        // ------------

        private const string FILE_BLOCK_NAME = "DevicesModifiersGammaDevice";
        /// <summary>
        /// ReadBlock compares this value with the version stored in a block, and a mismatch makes
        /// it log and skip the rest of that block.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 16777216u;
        /// <summary>
        /// This size is passed to both the read and write start fields and is also reported through
        /// m_lFileBlockSizeInBytes, so a change to the field layout means changing this number as
        /// well.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 144;

        #endregion
        #region Private Constants

        // ------------
        // PRIVATE
        // ------------

        private const long FILE_BLOCK_PROPERTIES_LENGTH = 4;
        /// <summary>
        /// ReadBlock skips this many bytes and WriteBlock writes this many after the gamma value;
        /// the two must stay equal for the block length to match.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 12;
        /// <summary>
        /// Adding a device value to the properties line means raising this count and extending
        /// CreatePropertiesString and ParsePropertiesString in the same order.
        /// </summary>
        private const int PROPERTIES_COUNT = 1;

        #endregion
        #region Private Class Data Members

        // ------------
        // Members
        // ------------

        private float m_fGammaValue;

        // -------
        // Object
        // -------

        private Gamma m_cGamma = new();

        #endregion
        #region Public Class Interface

        // ------------------------------------------------------------------------
        /// <summary>
        ///   Default Constructor
        /// </summary>
        // ------------------------------------------------------------------------
        public GammaDevice()
        {
            // ParsePropertiesString checks the identifier, group and title set here against the
            // fields of any properties line it reads.
            m_eDeviceType = DeviceManager.EDeviceType.ModifierGamma;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierGamma;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_GammaDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_GammaDevice_Name;
            // The comment starts out as the title resource, not as a separate comment resource.
            m_zDeviceComment = Resources.zDevices_Modifiers_GammaDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            m_nDoesSupportTerrainStackMask = true;
            m_lMemoryUsed = 400000;
            m_nDoesSupportMultiThread = true;

            // Called last, so a new device starts with a gamma of 1 and a reset stopwatch.
            Default();
        }

        #endregion
        #region Public Class Properties

        // ------------------------------------------------------------------------
        /// <summary>
        ///   Get File Block Name
        /// </summary>
        // ------------------------------------------------------------------------
        public static string FileBlockName
        {
            // These getters are static, so the block name, size and version can be read without an
            // instance.
            get
            {
                return FILE_BLOCK_NAME;
            }
        }

        // ------------------------------------------------------------------------
        /// <summary>
        ///   Get File Block Size
        /// </summary>
        // ------------------------------------------------------------------------
        public static long FileBlockSize
        {
            get
            {
                return FILE_BLOCK_SIZE;
            }
        }

        // ------------------------------------------------------------------------
        /// <summary>
        ///   Get File Block Version
        /// </summary>
        // ------------------------------------------------------------------------
        public static uint FileBlockVersion
        {
            get
            {
                return FILE_BLOCK_VERSION;
            }
        }

        // ------------------------------------------------------------------------
        /// <summary>
        ///   Gamma Value Property
        /// </summary>
        // ------------------------------------------------------------------------
        public float GammaValue
        {
            get { return m_fGammaValue; }
            // The setter does not clamp. A value outside 0.1 to 10 stays as it is until
            // ValidateProperties runs, which happens through Edit, ReadBlock, SetProperties or
            // ParsePropertiesString, but not through Execute.
            set { m_fGammaValue = value; }
        }

        #endregion
        #region Public Class Methods

        #region Base Methods

        // ------------------------------------------------------------------------
        /// <summary>
        ///   Method: Set Device Members to Default Values
        /// </summary>
        // ------------------------------------------------------------------------
        public override void Default()
        {
            // Clears any timing left over from an earlier run.
            m_swStopwatch.Reset();

            // A gamma of 1 is the default used by new devices and after a failed properties parse.
            m_fGammaValue = 1f;
        }

        // ------------------------------------------------------------------------
        /// <summary>
        ///   Method: Edit Existing Device Properties
        /// </summary>
        // ------------------------------------------------------------------------
        public override bool Edit(QUAMERA.HMES.Editor.Viewport.xUCViewportControl cViewportControl)
        {
            // Clamps first, so the dialog opens with a value inside 0.1 to 10.
            ValidateProperties();

            // When the skip flag is set, the method reports success without showing the dialog.
            if (m_nDoSkipEdit)
            {
                return (true);
            }

            using (xformModifierGamma dlg = new())
            {
                // The dialog receives this device instance itself.
                dlg.dlgGammaDevice = this;
                DialogResult result = dlg.ShowDialog();
                // Any result other than OK returns false. The using block disposes the dialog on
                // both paths.
                if (result != DialogResult.OK)
                {
                    return (false);
                }
            }

            return (true);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        ///   Method: Execute Device
        /// </summary>
        // ------------------------------------------------------------------------
        public override bool Execute(BackgroundWorker? cBackgroundWorker)
        {
            // Resetting before starting makes the stopwatch measure only this execution.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Works on the device's own m_cDatamap and passes the current gamma without validating
            // it again.
            bool nResult = m_cGamma.Execute(m_cDatamap, m_fGammaValue, cBackgroundWorker);

            m_swStopwatch.Stop();

            return (nResult);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        ///   Method: Execute Device
        /// </summary>
        // ------------------------------------------------------------------------
        public override bool Execute(Datamap cDatamap, BackgroundWorker? cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Same as the overload above, but it works on the datamap supplied by the caller;
            // m_cDatamap is not used.
            bool nResult = m_cGamma.Execute(cDatamap, m_fGammaValue, cBackgroundWorker);

            m_swStopwatch.Stop();

            return (nResult);
        }

        #endregion
        #region File I/O Methods

        // ------------------------------------------------------------------------
        /// <summary>
        ///   Method: Read Device from Binary File Block
        /// </summary>
        // ------------------------------------------------------------------------
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // If the start fields do not match FILE_BLOCK_SIZE, the method logs and returns, and
            // every device field keeps its previous value.
            if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodBase.GetCurrentMethod(),
                              Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            // A name or version mismatch is handled the same way: it logs and returns before any
            // device data is read.
            if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodBase.GetCurrentMethod(),
                              Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // These reads follow the order of WriteBlock: name, comment, a 4-byte float, then the
            // padding.
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_fGammaValue = binaryReader.ReadSingle();
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A failure in the end fields is only logged. The values already read are kept and
            // still clamped below.
            if (Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodBase.GetCurrentMethod(),
                              Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Clamps the loaded gamma; for example, a stored 20 becomes 10.
            ValidateProperties();
        }

        // ------------------------------------------------------------------------
        /// <summary>
        ///   Method: Write Device to Binary File Block
        /// </summary>
        // ------------------------------------------------------------------------
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // The write order must mirror ReadBlock field by field.
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            // Writes the gamma as a 4-byte float exactly as held, without clamping it first.
            binaryWriter.Write(m_fGammaValue);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        #endregion
        #region Other Methods

        // ------------------------------------------------------------------------
        /// <summary>
        ///   Method: Copy From Another Device
        /// </summary>
        // ------------------------------------------------------------------------
        public void Copy(GammaDevice cSource)
        {
            // Source

            m_cColorset = cSource.Colorset;
            // Only the colorset, datamap and gamma are taken from the source; the name and comment
            // of this device stay as they were.
            m_cDatamap = cSource.Datamap;
            // The value is copied without ValidateProperties, so an out-of-range source value
            // stays out of range.
            m_fGammaValue = cSource.GammaValue;
        }

        // ------------------------------------------------------------------------
        /// <summary>
        ///   Method: Set Device Properties
        /// </summary>
        // ------------------------------------------------------------------------
        public void SetProperties(float fGammaValue)
        {
            m_fGammaValue = fGammaValue;

            // Clamps the new value; for example, 12.5 becomes 10 and 0.05 becomes 0.1.
            ValidateProperties();
        }

        #endregion
        #endregion
        #region Private Class Interface

        // ------------------------------------------------------------------------
        /// <summary>
        ///   Method: Build Properties String
        /// </summary>
        // ------------------------------------------------------------------------
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder sbProperties = new();

                // Field order is identifier, group, title, name, comment, gamma, and this is the
                // order ParsePropertiesString expects.
                sbProperties.Append(m_eDeviceIdentifier.ToIntToString());
                sbProperties.Append(",");
                sbProperties.Append(m_eDeviceGroup.ToIntToString());
                sbProperties.Append(",");
                sbProperties.Append(m_zDeviceTitle);
                sbProperties.Append(",");
                // Commas in the name and comment become semicolons, so the later split still
                // yields exactly six fields. Parsing does not turn them back into commas.
                sbProperties.Append(m_zDeviceName?.Replace(',', ';'));
                sbProperties.Append(",");
                sbProperties.Append(m_zDeviceComment?.Replace(',', ';'));
                sbProperties.Append(",");
                // G9 with the invariant culture writes enough digits for the float to read back
                // unchanged; for example, 2.2f is written as 2.20000005.
                sbProperties.Append(m_fGammaValue.ToString("G9", CultureInfo.InvariantCulture));

                return (sbProperties.ToString());
            }
            catch
            {
                // Any exception while building the line gives an empty string instead.
                return (string.Empty);
            }
        }

        // ------------------------------------------------------------------------
        /// <summary>
        ///   Method: Parse Properties String
        /// </summary>
        // ------------------------------------------------------------------------
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int nIndex = 0;

                // Splitting on commas relies on the writer having replaced commas inside the name
                // and comment.
                string[] zSplit = zProperties.Split(',');
                // A properties line has five fixed fields (identifier, group, title, name,
                // comment) plus PROPERTIES_COUNT device values. That is six fields in all.
                if (zSplit.Length != PROPERTIES_COUNT + 5)
                {
                    throw new FormatException();
                }

                // The identifier must parse and equal this device's identifier. Otherwise a
                // FormatException sends control to the catch block.
                if (Enumx.ParseIntString(zSplit[nIndex++], out EBlockIdentifier eDeviceIdentifier))
                {
                    if (eDeviceIdentifier != m_eDeviceIdentifier)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                // The group is checked the same way as the identifier.
                if (Enumx.ParseIntString(zSplit[nIndex++], out EDeviceGroup eDeviceGroup))
                {
                    if (eDeviceGroup != m_eDeviceGroup)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                // The title must match exactly, using an ordinal, case-sensitive comparison.
                if (string.Equals(zSplit[nIndex++], m_zDeviceTitle, StringComparison.Ordinal) == false)
                {
                    throw new FormatException();
                }

                // The name and comment are cut with Left to the block's field lengths. They are
                // assigned before the gamma is parsed.
                m_zDeviceName = zSplit[nIndex++].Left(DEVICE_NAME_LENGTH);
                m_zDeviceComment = zSplit[nIndex++].Left(DEVICE_COMMENT_LENGTH);

                // float.TryParse uses the invariant culture here, as does the writer above, so
                // the decimal separator is always a point.
                if (float.TryParse(zSplit[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fValue))
                {
                    // The parsed value is not clamped yet; ValidateProperties below clamps it.
                    m_fGammaValue = fValue;
                }
                else
                {
                    throw new FormatException();
                }

                ValidateProperties();

                return (true);
            }
            catch
            {
                // On any failure Default resets the gamma to 1, but a name or comment already
                // assigned above keeps its new value.
                Default();

                return (false);
            }
        }

        // ------------------------------------------------------------------------
        /// <summary>
        ///   Method: Validate Properties
        /// </summary>
        // ------------------------------------------------------------------------
        protected override void ValidateProperties()
        {
            // Clamps the gamma to the range 0.1 to 10: 0 becomes 0.1, 15 becomes 10, and 2.2 is
            // left unchanged. A NaN fails both comparisons and is left as is.
            if (m_fGammaValue < 0.1f)
            {
                m_fGammaValue = 0.1f;
            }
            if (m_fGammaValue > 10f)
            {
                m_fGammaValue = 10f;
            }
        }

        #endregion
    }
}
#endregion
