/*
 * Holds the settings of a square integer convolution kernel: side length, coefficient count,
 * divisor, multiplier, coefficients, auto-divisor flag and symmetry flag. These settings are
 * edited through a dialog and applied to a Datamap by a Convolution helper. The same fields are
 * filled by Default, ReadBlock, ParsePropertiesString, SetProperties, Copy and the edit form, and
 * are read by Execute, WriteBlock and CreatePropertiesString. Binary storage wraps WriteBlock and
 * ReadBlock in a modifier header, and when the kernel has fewer than 81 coefficients it adds zero
 * slots up to 81. Text storage writes one comma-separated line for batch files. On read and parse,
 * ValidateKernelSizeCount corrects size and count before the coefficient array is allocated, and
 * ValidateProperties runs after all fields are set.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    /// <summary>
    /// Convolution modifier device.
    /// </summary> 
    internal class ConvolutionDevice : BModifierDevice, IModifierDevice, IDevice
    {
        #region Declarations

        /// <summary>
        /// Written by WriteBlock and passed to ReadDataBlockNameVersionFields on read; when that
        /// check fails, ReadBlock logs and returns without touching any field.
        /// </summary>
        private const string FILE_BLOCK_NAME           = "DevicesModifiersConvolutionDevice";
        private const uint FILE_BLOCK_VERSION          = 0x01000000; //2,14,2019 v4.8.2.061, v1.0.0.000
        /// <summary>
        /// The same value is passed to the start fields on both write and read and is also stored
        /// in m_lFileBlockSizeInBytes, so writer and reader must agree on it.
        /// </summary>
        private const long FILE_BLOCK_SIZE             = 0x01E0;
        private const long FILE_BLOCK_PROPERTIES_LENGTH= 0x015C;
        /// <summary>
        /// Count of padding bytes written after the two flags and consumed again by ReadBytes in
        /// ReadBlock.
        /// </summary>
        private const int  FILE_BLOCK_PADDING          = 4;
        /// <summary>
        /// Together with the +4 used in ParsePropertiesString this gives 11 fixed text fields:
        /// identifier, group, title, name, comment, size, count, divisor, multiplier, auto-divisor
        /// and symmetry; the kernel coefficients come on top of these.
        /// </summary>
        private const int PROPERTIES_COUNT             = 7;

        /// <summary>
        /// Side length of the square kernel; Default sets it to 5.
        /// </summary>
        private int m_iKernelSize;
        /// <summary>
        /// Number of coefficients actually used; Default sets it to size*size, for example 5*5=25,
        /// and every read or write loop runs to this count.
        /// </summary>
        private int m_iKernelCount;
        private int m_iKernelDivisor;
        private float m_fKernelMultiplier;
        /// <summary>
        /// Coefficient array; the write loops index it up to m_iKernelCount, so it must hold at
        /// least that many elements.
        /// </summary>
        private int[] m_iaKernelArray;
        private bool m_nDoKernelAutoDivisor;
        private bool m_nIsKernelSymmetrical;
        /// <summary>
        /// Shared helper that validates the kernel fields, places the center value in Default and
        /// performs the convolution in both Execute overloads.
        /// </summary>
        private Convolution m_cConvolution = new Convolution();

        #endregion

        #region Startup

        /// <summary>
        /// Constructor. 
        /// </summary>
        public ConvolutionDevice()
        {
            // Set non-shared properties.
            m_eDeviceType       = DeviceExecute.DeviceManager.EDeviceType.ModifierConvolution;
            // Identifier and group are written first in the properties string and must match on
            // parse, or ParsePropertiesString fails.
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierConvolution;
            m_eDeviceGroup      = BDevice.EDeviceGroup.Modifier;
            m_zDeviceTitle      = Resources.zDevices_Modifiers_ConvolutionDevice_Title;
            m_zDeviceName       = Resources.zDevices_Modifiers_ConvolutionDevice_Name;
            // The comment starts out equal to the title resource.
            m_zDeviceComment    = Resources.zDevices_Modifiers_ConvolutionDevice_Title;

            // Set members shared with TSworld files.
            m_lFileBlockSizeInBytes             = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask      = true;

            // Optimization.
            m_lMemoryUsed = 1;

            // Init.
            Default();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Static accessors expose the block constants without needing an instance.
        /// </summary>
        public static string FileBlockName         { get { return FILE_BLOCK_NAME; } }
        public static long FileBlockSize           { get { return FILE_BLOCK_SIZE; } }
        public static uint FileBlockVersion        { get { return FILE_BLOCK_VERSION; } }

        /// <summary>
        /// These setters store values without validation; ValidateProperties is run later, by Edit,
        /// SetProperties or a read.
        /// </summary>
        public int KernelSize            { get { return m_iKernelSize; }            set { m_iKernelSize = value; } }
        public int KernelCount           { get { return m_iKernelCount; }           set { m_iKernelCount = value; } }
        public int KernelDivisor         { get { return m_iKernelDivisor; }         set { m_iKernelDivisor = value; } }
        public float KernelMultiplier    { get { return m_fKernelMultiplier; }      set { m_fKernelMultiplier = value; } }
        /// <summary>
        /// The setter stores the caller's array reference itself, so later changes the caller makes
        /// to that array also reach this device.
        /// </summary>
        public int[] KernelArray         { get { return m_iaKernelArray; }          set { m_iaKernelArray = value; } }
        public bool KernelAutoDivisor    { get { return m_nDoKernelAutoDivisor; }   set { m_nDoKernelAutoDivisor = value; } }
        public bool KernelSymmetrical    { get { return m_nIsKernelSymmetrical; }   set { m_nIsKernelSymmetrical = value; } 
    }   

        #endregion
        #region File IO

        /// <summary>
        /// Load TSconvolution file and read session settings.
        /// </summary>
        public override bool LoadFile()
        {
            // An empty filespec means the dialog was cancelled, which is reported as success
            // rather than failure.
            string zFilespec = FileDialogx.GetDeviceOpenFilespec(FileFilter.FilterTSconvolutionOpen);
            if (string.IsNullOrEmpty(zFilespec)) { return true; }
            BinaryReader? cBinaryReader = null;
            try
            {
                cBinaryReader = new BinaryReader(
                    System.IO.File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.ASCII);
                bool bSuccess;
                // The modifier header must be accepted before the convolution block is read.
                if (Common.ReadModifierHeader(cBinaryReader))
                {
                    // ReadBlock returns nothing, so a block it skips because of size or version
                    // still counts as success here.
                    ReadBlock(cBinaryReader);
                    bSuccess = true;
                }
                else
                {
                    bSuccess = false;
                }
                if (!bSuccess)
                {
                    MessageBoxx.Exclamation(Resources.zDevices_Modifiers_LoadFileInvalid);
                }
                else
                {
                    DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, 
                        MethodBase.GetCurrentMethod(), Resources.zDevices_Modifiers_Convolution_LoadFile_EventLog);
                }
                return bSuccess;
            }
            catch (Exception cException)
            {
                // Any exception thrown while opening or reading the file is shown to the user and
                // turned into a false return.
                ErrorManager.SetError(Resources.z_File_Error_Read, cException);
                ErrorManager.ShowErrorMsgbox();
                return false;
            }
            finally
            {   // Cleanup.
                // Disposing the reader also closes the file stream opened for it.
                cBinaryReader?.Dispose();
            }
        }

        /// <summary>
        /// Write session settings to TSconvolution file.
        /// </summary>
        public override bool SaveFile()
        {
            string zFilespec = FileDialogx.GetDeviceSaveFilespec(FileFilter.FilterTSconvolutionSave);
            // As in LoadFile, a cancelled dialog returns true.
            if (string.IsNullOrEmpty(zFilespec)) { return true; }
            // A backup of the existing file is made first; if that fails, nothing is written.
            if (!Filex.CreateFileBackup(zFilespec)) { return false; }
            BinaryWriter? cBinaryWriter = null;
            try
            {
                // FileMode.Create replaces any existing file, so the earlier backup is the only
                // copy of the old content.
                cBinaryWriter = new BinaryWriter(
                    new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write), Encoding.ASCII);
                // Header, block, footer: LoadFile reads the header and then the block in this same
                // order.
                Common.WriteModifierHeader(cBinaryWriter);
                WriteBlock(cBinaryWriter);
                Common.WriteModifierFooter(cBinaryWriter);
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(
                    Resources.zDevices_Modifiers_Convolution_SaveFile_EventLog, zFilespec));
                return true;
            }
            catch (Exception cException)
            {
                ErrorManager.SetError(Resources.z_File_Error_Write, cException);
                ErrorManager.ShowErrorMsgbox();
                return false;
            }
            finally
            {   // Cleanup.
                cBinaryWriter?.Dispose();
            }
        }

        #endregion
        #region Block IO

        /// <summary>
        /// Write block to binary writer.
        /// </summary>
        public override void WriteBlock(BinaryWriter cBinaryWriter)
        {
            // The block size written here is the value ReadBlock checks first, before it reads
            // anything else.
            Common.WriteDataBlockStartFields(cBinaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(cBinaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            // Device properties.
            Binary.WriteString(cBinaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(cBinaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            // These four values must stay in the same order as the reads in ReadBlock.
            cBinaryWriter.Write(m_iKernelSize);
            cBinaryWriter.Write(m_iKernelCount);
            cBinaryWriter.Write(m_iKernelDivisor);
            cBinaryWriter.Write(m_fKernelMultiplier);
            // Only the used coefficients are written, taken from the start of the array.
            for (int j = 0; j < m_iKernelCount; j++)
            {
                cBinaryWriter.Write(m_iaKernelArray[j]);
            }
            // Kernels with fewer than 81 coefficients are filled up with zeros to 81 slots; a 3x3
            // kernel with 9 coefficients gets 72 zero integers, and a 9x9 kernel gets none.
            if (m_iKernelCount < 81)
            {
                int iNumFillers = 81 - m_iKernelCount;
                for (int j = 0; j < iNumFillers; j++)
                {
                    cBinaryWriter.Write(0);
                }
            }
            // The two flags follow the coefficient slots and then the padding.
            Binary.WriteBool(cBinaryWriter, m_nDoKernelAutoDivisor);
            Binary.WriteBool(cBinaryWriter, m_nIsKernelSymmetrical);
            Binary.WritePadding(cBinaryWriter, FILE_BLOCK_PADDING);
            Common.WriteDataBlockEndFields(cBinaryWriter);
        }

        /// <summary>
        /// Read block from binary reader.
        /// </summary>
        public override void ReadBlock(BinaryReader cBinaryReader)
        {
            // Skip block?
            if (!Common.ReadDataBlockStartFields(cBinaryReader, FILE_BLOCK_SIZE))
            {
                // A size mismatch logs a debug entry and leaves every field as it was.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, 
                    MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }
            // A name or version mismatch is handled the same way as a size mismatch.
            if (!Common.ReadDataBlockNameVersionFields(cBinaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, 
                    MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }
            // Device properties.
            m_zDeviceName = Binary.ReadString(cBinaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(cBinaryReader, DEVICE_COMMENT_LENGTH);
            // The stored size and count are read before the kernel, because they decide how many
            // coefficients follow.
            m_iKernelSize = cBinaryReader.ReadInt32();
            m_iKernelCount = cBinaryReader.ReadInt32();
            m_iKernelDivisor = cBinaryReader.ReadInt32();
            m_fKernelMultiplier = cBinaryReader.ReadSingle();
            // Initialize.
            m_cConvolution.ValidateKernelSizeCount(ref m_iKernelSize, ref m_iKernelCount);
            // ValidateKernelSizeCount has already corrected size and count, so the array and the
            // read loop both use the corrected count.
            m_iaKernelArray = new int[m_iKernelCount];
            // Kernel.
            for (int j = 0; j < m_iKernelCount; j++)
            {
                m_iaKernelArray[j] = cBinaryReader.ReadInt32();
            }
            // Filler integers up to 81 are read and discarded so the stream reaches the two flags.
            if (m_iKernelCount < 81)
            {
                int iNumFillers = 81 - m_iKernelCount;
                for (int j = 0; j < iNumFillers; j++)
                {
                    cBinaryReader.ReadInt32();
                }
            }
            // Remaining.
            m_nDoKernelAutoDivisor = Binary.ReadBool(cBinaryReader);
            m_nIsKernelSymmetrical = Binary.ReadBool(cBinaryReader);
            // Skips the padding bytes written by WriteBlock.
            cBinaryReader.ReadBytes(FILE_BLOCK_PADDING);
            // File block check.
            if (!Common.ReadDataBlockEndFields(cBinaryReader))
            {
                // A bad end marker is only logged; the values already read stay in the fields.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, 
                    MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }
            // Divisor, multiplier and the new array are checked only after every field has been
            // loaded.
            ValidateProperties();
        }

        #endregion

        /// <summary>
        /// Initialize members.
        /// </summary>
        public override void Default()
        {
            // Clears any timing left from an earlier Execute.
            m_swStopwatch.Reset();
            m_iKernelSize = 5;
            m_iKernelCount = m_iKernelSize * m_iKernelSize;
            m_iKernelDivisor = 1;
            m_fKernelMultiplier = 1;
            m_iaKernelArray = new int[m_iKernelCount];
            // The kernel is zeroed first, so the only nonzero entry is the one SetKernelCenter
            // writes with the value 1.
            Arrayx.Fill(m_iaKernelArray, 0);
            m_cConvolution.SetKernelCenter(m_iKernelSize, m_iaKernelArray, 1);
            m_nDoKernelAutoDivisor = false;
            m_nIsKernelSymmetrical = false;
        }

        /// <summary>
        /// Edit device settings.
        /// </summary>
        public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
        {
            // Corrections are applied before the dialog opens, so the form sees legal values; this
            // also runs when editing is skipped.
            ValidateProperties();
            // When editing is skipped, the method succeeds without showing the dialog.
            if (m_nDoSkipEdit)
            {
                return true;
            }
            // The using declaration disposes the form when the method returns.
            using var cFormDevice = new xformModifierConvolution();
            cFormDevice.dlgConvolutionDevice = this;
            cFormDevice.dlgEditorViewportControl = cViewportControl;
            // Only an OK result counts as success; any other dialog result returns false.
            if (cFormDevice.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Execute device.
        /// </summary>
        public override bool Execute(Datamap cDatamap, BackgroundWorker? cBackgroundWorker)
        {
            // The stopwatch covers only the convolution call, so it measures execution time alone.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            // The caller's Datamap is used here; the kernel values come from this device's fields.
            bool bSuccess = m_cConvolution.Execute(cDatamap, m_iKernelSize, m_iKernelCount, m_iKernelDivisor,
                m_fKernelMultiplier, m_iaKernelArray, cBackgroundWorker);
            m_swStopwatch.Stop();
            return bSuccess;
        }
        public override bool Execute(BackgroundWorker? cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            // Same as the overload above, but it runs on m_cDatamap, which Copy is one place that
            // assigns.
            bool bSuccess = m_cConvolution.Execute(m_cDatamap, m_iKernelSize, m_iKernelCount, m_iKernelDivisor,
                m_fKernelMultiplier, m_iaKernelArray, cBackgroundWorker);
            m_swStopwatch.Stop();
            return bSuccess;
        }

        #region Implicit methods


        /// <summary>
        /// Copy contents.
        /// </summary>
        public void Copy(ConvolutionDevice cSource)
        {
            // Colorset and Datamap are copied as references, so both devices share them
            // afterwards.
            m_cColorset = cSource.Colorset;
            m_cDatamap = cSource.Datamap;
            m_iKernelSize = cSource.KernelSize;
            m_iKernelCount = cSource.KernelCount;
            m_iKernelDivisor = cSource.KernelDivisor;
            m_fKernelMultiplier = cSource.KernelMultiplier;
            // A new array is made only when this device has none or its length differs from the
            // source array; otherwise the existing buffer is reused.
            if (cSource.KernelArray != null && (m_iaKernelArray == null || m_iaKernelArray.Length != cSource.KernelArray.Length))
            {
                m_iaKernelArray = new int[cSource.KernelArray.Length];
            }
            // The values are copied into this device's own array, so later changes to the source
            // kernel do not reach this device.
            cSource.KernelArray.CopyTo(m_iaKernelArray, 0);
            m_nDoKernelAutoDivisor = cSource.KernelAutoDivisor;
            m_nIsKernelSymmetrical = cSource.KernelSymmetrical;
        }

        /// <summary>
        /// Set all members.
        /// Just sets private members directly, does not call methods.
        /// Include range check to ensure that data set is legal.
        /// </summary>
        public void SetProperties(int iKernelSize, int iKernelCount, int iKernelDivisor, float fKernelMultiplier,
            bool nKernelAutoDivisor, bool nKernelSymmetrical)
        {
            // The coefficient array is left as it is; only the scalar fields and flags are
            // replaced before validation.
            m_iKernelSize = iKernelSize;
            m_iKernelCount = iKernelCount;
            m_iKernelDivisor = iKernelDivisor;
            m_fKernelMultiplier = fKernelMultiplier;
            m_nDoKernelAutoDivisor = nKernelAutoDivisor;
            m_nIsKernelSymmetrical = nKernelSymmetrical;
            ValidateProperties();
        }

        /// <summary>
        /// Serialize this device to a comma-delimited string, used for batch file.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            // If building the string fails, an empty string is returned instead of an exception.
            try
            {
                StringBuilder cStringBuilder = new StringBuilder();
                // Both enums are written as integer text, which ParsePropertiesString reads back
                // with ParseIntString.
                cStringBuilder.Append(m_eDeviceIdentifier.ToIntToString());
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_eDeviceGroup.ToIntToString());
                cStringBuilder.Append(",");
                // A comma in the name or comment is written as a semicolon, so it cannot shift
                // the later fields when parsed.
                cStringBuilder.Append(m_zDeviceTitle);
                // The title is written unchanged, and the parser compares it exactly to this
                // device's title.
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                cStringBuilder.Append(",");
                // Size and count are written before divisor and multiplier, matching the order the
                // parser reads them.
                cStringBuilder.Append(Convert.ToString(m_iKernelSize));
                cStringBuilder.Append(",");
                cStringBuilder.Append(Convert.ToString(m_iKernelCount));
                cStringBuilder.Append(",");
                cStringBuilder.Append(Convert.ToString(m_iKernelDivisor));
                cStringBuilder.Append(",");
                // The G9 format with the invariant culture writes enough digits to restore the
                // same float, for example 1.5 as "1.5", and never uses a comma as the decimal
                // separator.
                cStringBuilder.Append(m_fKernelMultiplier.ToString("G9", CultureInfo.InvariantCulture));
                // One field per used coefficient, so a 3x3 kernel adds 9 fields after the
                // multiplier.
                for (int i = 0; i < m_iKernelCount; i++)
                {
                    cStringBuilder.Append(",");
                    cStringBuilder.Append(Convert.ToString(m_iaKernelArray[i]));
                }
                cStringBuilder.Append(",");
                // Convert.ToString on a bool gives "True" or "False", which bool.TryParse accepts.
                cStringBuilder.Append(Convert.ToString(m_nDoKernelAutoDivisor));
                cStringBuilder.Append(",");
                cStringBuilder.Append(Convert.ToString(m_nIsKernelSymmetrical));
                return cStringBuilder.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Parse device settings serialized to comma-delimited string, used for batch processing.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                // iIndex walks the fields in the same order CreatePropertiesString wrote them.
                int iIndex = 0;
                // devicidentifier,devicegroup,devicetitle,devicname,devcomment,kernelsize,kernelcount,kerneldivisor,kernelmultipllier,kernelarray[kernelcount],autodiv,symmetry
                string[] zFields = zProperties.Split(',');
                // Before the count is known, at least the 11 fixed fields must be present.
                if (zFields.Length < PROPERTIES_COUNT + 4)
                {
                    throw new FormatException();
                }
                // An identifier that does not parse, or that belongs to another device, rejects
                // the whole line.
                if (zFields[iIndex++].ParseIntString(out EBlockIdentifier eDeviceIdentifier))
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
                if (zFields[iIndex++].ParseIntString(out EDeviceGroup eDeviceGroup))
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
                // The title must match exactly, with an ordinal comparison.
                if (!string.Equals(zFields[iIndex++], m_zDeviceTitle))
                {
                    throw new FormatException();
                }
                // Name and comment keep any semicolons written in place of commas; they are only
                // shortened to the stored lengths with Left.
                m_zDeviceName = zFields[iIndex++].Left(DEVICE_NAME_LENGTH);
                m_zDeviceComment = zFields[iIndex++].Left(DEVICE_COMMENT_LENGTH);
                if (int.TryParse(zFields[iIndex++], out int iInt))
                {
                    m_iKernelSize = iInt;
                }
                else
                {
                    throw new FormatException();
                }
                if (int.TryParse(zFields[iIndex++], out iInt))
                {
                    m_iKernelCount = iInt;
                }
                else
                {
                    throw new FormatException();
                }
                // Size and count are corrected first, so the exact field count is checked against
                // the corrected count; size 5 and count 25 require 11+25=36 fields.
                m_cConvolution.ValidateKernelSizeCount(ref m_iKernelSize, ref m_iKernelCount);
                if (zFields.Length != PROPERTIES_COUNT + 4 + m_iKernelCount)
                {
                    throw new FormatException();
                }
                // The array is sized after the field-count check, so a count that does not match
                // the line's length never leads to an allocation.
                m_iaKernelArray = new int[m_iKernelCount];
                if (int.TryParse(zFields[iIndex++], out iInt))
                {
                    m_iKernelDivisor = iInt;
                }
                else
                {
                    throw new FormatException();
                }
                // float.TryParse here uses the invariant culture, matching the writer, so the
                // decimal separator never collides with the field delimiter.
                if (float.TryParse(zFields[iIndex++], NumberStyles.Float | NumberStyles.AllowThousands,
                    CultureInfo.InvariantCulture, out float fFloat))
                {
                    m_fKernelMultiplier = fFloat;
                }
                else
                {
                    throw new FormatException();
                }
                // Each coefficient field must parse as an integer; any failure rejects the whole
                // line.
                for (int i = 0; i < m_iKernelCount; i++)
                {
                    if (int.TryParse(zFields[iIndex++], out iInt))
                    {
                        m_iaKernelArray[i] = iInt;
                    }
                    else
                    {
                        throw new FormatException();
                    }
                }
                // The two flags are the last fields, after the coefficients.
                if (bool.TryParse(zFields[iIndex++], out bool nBool))
                {
                    m_nDoKernelAutoDivisor = nBool;
                }
                else
                {
                    throw new FormatException();
                }
                if (bool.TryParse(zFields[iIndex++], out nBool))
                {
                    m_nIsKernelSymmetrical = nBool;
                }
                else
                {
                    throw new FormatException();
                }
                // Divisor, multiplier and the array are checked only after every field has been
                // parsed.
                ValidateProperties();
                return true;
            }
            catch
            {
                // Any failure, including an index past the end of the fields, resets the kernel
                // fields through Default; the name and comment keep whatever was assigned before
                // the failure.
                Default();
                return false;
            }
        }

        /// <summary>
        /// Validate and correct device properties.
        /// </summary>
        protected override void ValidateProperties()
        {
            // Size, count, divisor and multiplier are passed by ref, so ValidateParameters can
            // correct them in place; the array is passed as a reference, so its elements can be
            // changed but the array itself cannot be replaced.
            m_cConvolution.ValidateParameters(ref m_iKernelSize, ref m_iKernelCount, ref m_iKernelDivisor,
                ref m_fKernelMultiplier, m_iaKernelArray);
        }

        #endregion
    }
}
