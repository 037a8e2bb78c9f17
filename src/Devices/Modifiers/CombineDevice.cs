using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.TerrainStack;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    //!>
    /// <summary>
    /// Combine Device Class Object.
    /// </summary>
    //!<
    internal class CombineDevice : BModifierDevice, IModifierDevice
    {
        #region Constants

        //!>
        // File Block constants:
        //!<
        private const string FILE_BLOCK_NAME = "DevicesModifiersCombineDevice";
        /// <summary>
        /// Versions are compared as whole values in ReadBlock, so any new version needs its own
        /// constant and its own case there.
        /// </summary>
        private const uint FILE_BLOCK_VERSION_V1 = 0x01000000U;                // Version 1.0
        private const uint FILE_BLOCK_VERSION_V2 = 0x02000000U;                // Version 2.0
        private const long FILE_BLOCK_SIZE = 688L;
        /// <summary>
        /// Version 1 holds 552 property bytes plus 8 bytes of padding, and version 2 holds 560
        /// property bytes with none. Both therefore fill the same 560 bytes, which lets
        /// FILE_BLOCK_SIZE stay at 688 for either version.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH_V1 = 552L;
        private const long FILE_BLOCK_PROPERTIES_LENGTH_V2 = 560L;
        /// <summary>
        /// This padding must shrink by exactly the bytes a version adds to its properties. Version
        /// 2 added two Int32 source fields (8 bytes), so its padding went from 8 to 0.
        /// </summary>
        private const int FILE_BLOCK_PADDING_V1 = 8;
        private const int FILE_BLOCK_PADDING_V2 = 0;

        //!>
        // Properties string constants:
        // - The count and order of parameters must be maintained to ensure that properties saved in the
        //   file can be loaded by different versions of the software.
        //!<
        private const int PROPERTIES_COUNT_V1 = 10;
        /// <summary>
        /// Version 2 adds the combine and mask terrain stack source fields to the ten version 1
        /// parameters. ParsePropertiesString expects these 12 plus 5 leading device fields, 17
        /// comma separated entries in all.
        /// </summary>
        private const int PROPERTIES_COUNT_V2 = 12;

        #endregion
        #region Members

        //!>
        // Parameters:
        //!<
        private Combine.ECombineSource m_eCombineSource;
        /// <summary>
        /// Clamped together with m_fCombineAmount by Filter.Combine.ValidateParameters. A value of
        /// Mask is the only type that makes CreateCombineSource load a mask.
        /// </summary>
        private Filter.Combine.ECombineType m_eCombineType;
        private float m_fCombineAmount;
        private string m_zCombineFilespec;
        /// <summary>
        /// The terrain stack index is kept between 0 and 998 by ValidateProperties. After a load it
        /// is rebuilt from the GUID by FixupTerrainStackIndexes.
        /// </summary>
        private int m_iCombineTerrainStackIndex;
        private long m_lCombineTerrainStackGUID;
        private Stack.ESourceDatamap m_eCombineTerrainStackSource;
        private Combine.EMaskSource m_eMaskSource;
        private string m_zMaskFilespec;
        private int m_iMaskTerrainStackIndex;
        private long m_lMaskTerrainStackGUID;
        private Stack.ESourceDatamap m_eMaskTerrainStackSource;

        //!>
        // Modifiers:
        //!<
        private Combine m_cCombine = new Combine();
        /// <summary>
        /// This one resampler is shared by all four loaders. Each call resizes a loaded datamap to
        /// the width and length of the datamap being processed.
        /// </summary>
        private Resample m_cResample = new Resample();

        //!>
        // Datamaps:
        //!<
        private Datamap m_cDatamapCombine = new Datamap();
        /// <summary>
        /// This mask is only filled when the combine type is Mask. Otherwise it stays as Default or
        /// a previous load left it.
        /// </summary>
        private Datamap m_cDatamapMask = new Datamap();

        #endregion
        #region Constructor

        //!>
        /// <summary>
        /// Constructs a new instance of the <see cref="CombineDevice"/> class.
        /// </summary>
        //!<
        public CombineDevice()
        {
            m_eDeviceType = DeviceManager.EDeviceType.ModifierCombine;
            m_eDeviceIdentifier = FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceModifierCombine;
            m_eDeviceGroup = BDevice.EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_CombineDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_CombineDevice_Name;
            m_zDeviceComment = Resources.zDevices_Modifiers_CombineDevice_Title;
            // The base class uses this size for the block. It must equal FILE_BLOCK_SIZE, which is
            // the value passed to the start-field read and write calls.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            m_lMemoryUsed = 2;

            // Every field gets a known in-range value here before any file or text properties
            // overwrite it.
            Default();
        }

        #endregion
        #region Properties

        //!>
        /// <summary>
        /// Gets the file format data block name.
        /// </summary>
        //!<
        public static string FileBlockName
        {
            get { return (FILE_BLOCK_NAME); }
        }

        //!>
        /// <summary>
        /// Gets the file format data block size in bytes.
        /// </summary>
        //!<
        public static long FileBlockSize
        {
            get { return (FILE_BLOCK_SIZE); }
        }

        //!>
        /// <summary>
        /// Gets the file format data block version.
        /// </summary>
        //!<
        public static uint FileBlockVersion
        {
            // Only the newest version is reported and written. ReadBlock still accepts version 1.
            get { return (FILE_BLOCK_VERSION_V2); }
        }

        //!>
        /// <summary>
        /// Gets or sets the <see cref="Combine.ECombineSource"/> value indicating the combine source.
        /// </summary>
        //!<
        public Combine.ECombineSource CombineSource
        {
            get { return (m_eCombineSource); }
            set { m_eCombineSource = value; }
        }

        //!>
        /// <summary>
        /// Gets or sets the <see cref="Filter.Combine.ECombineType"/> value indicating the combine type.
        /// </summary>
        //!<
        public Filter.Combine.ECombineType CombineType
        {
            get { return (m_eCombineType); }
            set { m_eCombineType = value; }
        }

        //!>
        /// <summary>
        /// Gets or sets the combine amount.
        /// </summary>
        //!<
        public float CombineAmount
        {
            get { return (m_fCombineAmount); }
            set { m_fCombineAmount = value; }
        }

        //!>
        /// <summary>
        /// Gets or sets the combine file specification.
        /// </summary>
        //!<
        public string CombineFilespec
        {
            get { return (m_zCombineFilespec); }
            set { m_zCombineFilespec = value; }
        }

        //!>
        /// <summary>
        /// Gets the combine source <see cref="Datamap"/>.
        /// </summary>
        //!<
        public Datamap CombineDatamap
        {
            get { return (m_cDatamapCombine); }
        }

        //!>
        /// <summary>
        /// Gets or sets the combine <see cref="TerrainStackItem"/> index number.
        /// </summary>
        //!<
        public int CombineTerrainStackIndex
        {
            get { return (m_iCombineTerrainStackIndex); }
            set { m_iCombineTerrainStackIndex = value; }
        }

        //!>
        /// <summary>
        /// Gets or sets the combine <see cref="TerrainStackItem"/> unique identifier.
        /// </summary>
        //!<
        public long CombineTerrainStackGUID
        {
            get { return (m_lCombineTerrainStackGUID); }
            set { m_lCombineTerrainStackGUID = value; }
        }

        //!>
        /// <summary>
        /// Gets or sets the <see cref="Stack.ESourceDatamap"/> value that indicates source from the 
        /// <see cref="TerrainStackItem"/> of the combine datamap.
        /// </summary>
        //!<
        public Stack.ESourceDatamap CombineTerrainStackSource
        {
            get { return (m_eCombineTerrainStackSource); }
            set { m_eCombineTerrainStackSource = value; }
        }

        //!>
        /// <summary>
        /// Gets or sets the <see cref="Combine.EMaskSource"/> value indicating the mask source.
        /// </summary>
        //!<
        public Combine.EMaskSource MaskSource
        {
            get { return (m_eMaskSource); }
            set { m_eMaskSource = value; }
        }

        //!>
        /// <summary>
        /// Gets or sets the mask file specification.
        /// </summary>
        //!<
        public string MaskFilespec
        {
            get { return (m_zMaskFilespec); }
            set { m_zMaskFilespec = value; }
        }

        //!>
        /// <summary>
        /// Gets the mask source <see cref="Datamap"/>.
        /// </summary>
        //!<
        public Datamap MaskDatamap
        {
            get { return (m_cDatamapMask); }
        }

        //!>
        /// <summary>
        /// Gets or sets the mask <see cref="TerrainStackItem"/> index number.
        /// </summary>
        //!<
        public int MaskTerrainStackIndex
        {
            get { return (m_iMaskTerrainStackIndex); }
            set { m_iMaskTerrainStackIndex = value; }
        }

        //!>
        /// <summary>
        /// Gets or sets the mask <see cref="TerrainStackItem"/> unique identifier.
        /// </summary>
        //!<
        public long MaskTerrainStackGUID
        {
            get { return (m_lMaskTerrainStackGUID); }
            set { m_lMaskTerrainStackGUID = value; }
        }

        //!>
        /// <summary>
        /// Gets or sets the <see cref="Stack.ESourceDatamap"/> value indicating the source from the 
        /// <see cref="TerrainStackItem"/> of the mask datamap.
        /// </summary>
        //!<
        public Stack.ESourceDatamap MaskTerrainStackSource
        {
            get { return (m_eMaskTerrainStackSource); }
            set { m_eMaskTerrainStackSource = value; }
        }

        #endregion
        #region Methods

        //!>
        /// <summary>
        /// Resets the device to the default parameters.
        /// </summary>
        //!<
        public override void Default()
        {
            // Clear any timing left from an earlier run, because the parameters are being reset.
            m_swStopwatch.Reset();

            m_eCombineSource = Combine.ECombineSource.Feedback;
            m_eCombineType = Filter.Combine.ECombineType.None;
            m_fCombineAmount = 0.0f;
            m_zCombineFilespec = null;
            m_iCombineTerrainStackIndex = 0;
            m_lCombineTerrainStackGUID = 0;
            m_eCombineTerrainStackSource = Stack.ESourceDatamap.Datamap;
            m_eMaskSource = Combine.EMaskSource.None;
            m_zMaskFilespec = null;
            m_iMaskTerrainStackIndex = 0;
            m_lMaskTerrainStackGUID = 0;
            m_eMaskTerrainStackSource = Stack.ESourceDatamap.Datamap;

            // Release the loaded combine and mask datamaps. A reset device then holds no stale
            // source data until Prepare loads it again.
            m_cDatamapCombine.Release();
            m_cDatamapMask.Release();
        }

        //!>
        /// <summary>
        /// Display the edit dialog for the device.
        /// </summary>
        /// <param name="cViewportControl">The active form <see cref="xUCViewportControl"/>.</param>
        //!<
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Validate first, so the dialog and the skip path both see in-range values even if
            // properties were set directly.
            ValidateProperties();

            // When editing is skipped, the device counts as accepted with its current settings.
            if (m_nDoSkipEdit == true)
                return (true);

            using (xformModifierCombine dlgCombineDevice = new xformModifierCombine())
            {
                dlgCombineDevice.dlgCombineDevice = this;
                dlgCombineDevice.dlgEditorViewportControl = cViewportControl;

                // Any result other than OK leaves the device reporting a cancelled edit. Changes
                // the dialog made to the device before closing are not undone here.
                if (dlgCombineDevice.ShowDialog() != DialogResult.OK)
                    return (false);
            }
            return (true);
        }

        //!>
        /// <summary>
        /// Prepares the device for execution.
        /// </summary>
        //!<
        public override bool Prepare()
        {
            // Sources are loaded at the current datamap size. Without this call Execute would use
            // whatever combine and mask datamaps a previous Prepare left.
            CreateCombineSource(m_cDatamap.Width, m_cDatamap.Length);

            return (true);
        }

        //!>
        /// <summary>
        /// Execute the device.
        /// </summary>
        /// <param name="cBackgroundWorker">The <see cref="BackgroundWorker"/> object for this thread.</param>
        //!<
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            bool bReturn;

            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // The same m_cDatamap is passed as input and output, so the combine works in place on
            // the device's own datamap.
            bReturn = m_cCombine.Execute(m_eCombineType, m_fCombineAmount,
                m_cDatamap, m_cDatamapCombine, m_cDatamapMask, m_cDatamap, cBackgroundWorker);

            m_swStopwatch.Stop();

            return (bReturn);
        }

        //!>
        /// <summary>
        /// Execute the device.
        /// </summary>
        /// <param name="cDatamap">A <see cref="Datamap"/> object in which to apply the process.</param>
        /// <param name="cBackgroundWorker">The <see cref="BackgroundWorker"/> object for this thread.</param>
        //!<
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            bool bReturn;
            
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // In feedback mode the target datamap is combined with itself. This ignores
            // m_cDatamapCombine, which Prepare may have cloned from a different datamap.
            if (m_eCombineSource == Combine.ECombineSource.Feedback)
            {
                bReturn = m_cCombine.Execute(m_eCombineType, m_fCombineAmount,
                    cDatamap, cDatamap, m_cDatamapMask, cDatamap, cBackgroundWorker);
            }
            else
            {
                // The combine source was prepared at m_cDatamap's size. It is only expected to
                // match cDatamap when both have the same dimensions.
                bReturn = m_cCombine.Execute(m_eCombineType, m_fCombineAmount,
                    cDatamap, m_cDatamapCombine, m_cDatamapMask, cDatamap, cBackgroundWorker);
            }

            // Clipping is read from static state on Filter.Combine right after the run. It has to
            // be captured before another combine executes.
            m_nIsClipping = Filter.Combine.IsClipping;

            m_swStopwatch.Stop();

            return (bReturn);
        }

        //!>
        /// <summary>
        /// Read the data block from the file stream.
        /// </summary>
        /// <param name="binaryReader">The <see cref="BinaryReader"/> object used to read the file stream.</param>
        //!<
        public override void ReadBlock(BinaryReader binaryReader)
        {
            uint nFileVersion;

            // A block whose size field does not match is skipped without changing any parameters.
            // The reader advancing past it is left to the common helper.
            if (FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), 
                    Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, out nFileVersion) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), 
                    Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            //! Read the file data using the version number to determine the file version
            switch (nFileVersion)
            {
                // Both versions share the name and comment fields and the closing end-field check,
                // so they fall through to one case.
                case FILE_BLOCK_VERSION_V1:
                case FILE_BLOCK_VERSION_V2:
                    m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
                    m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

                    if (nFileVersion == FILE_BLOCK_VERSION_V1)
                    {
                        // Version 1 has no terrain stack source fields.
                        // m_eCombineTerrainStackSource and m_eMaskTerrainStackSource keep their
                        // current values, normally the Datamap defaults.
                        m_eCombineSource = (Combine.ECombineSource)binaryReader.ReadInt32();
                        m_eCombineType = (Filter.Combine.ECombineType)binaryReader.ReadInt32();
                        m_fCombineAmount = binaryReader.ReadSingle();
                        m_zCombineFilespec = Binary.ReadString(binaryReader, 256);
                        m_iCombineTerrainStackIndex = binaryReader.ReadInt32();
                        m_lCombineTerrainStackGUID = binaryReader.ReadInt64();
                        m_eMaskSource = (Combine.EMaskSource)binaryReader.ReadInt32();
                        m_zMaskFilespec = Binary.ReadString(binaryReader, 256);
                        m_iMaskTerrainStackIndex = binaryReader.ReadInt32();
                        m_lMaskTerrainStackGUID = binaryReader.ReadInt64();

                        // Skip the 8 padding bytes so that the end fields are read at the same
                        // offset as in version 2.
                        binaryReader.ReadBytes(FILE_BLOCK_PADDING_V1);
                    }
                    else if (nFileVersion == FILE_BLOCK_VERSION_V2)
                    {
                        // This field order must match WriteBlock exactly. Reading a field out of
                        // order shifts every later field.
                        m_eCombineSource = (Combine.ECombineSource)binaryReader.ReadInt32();
                        m_eCombineType = (Filter.Combine.ECombineType)binaryReader.ReadInt32();
                        m_fCombineAmount = binaryReader.ReadSingle();
                        m_zCombineFilespec = Binary.ReadString(binaryReader, 256);
                        m_iCombineTerrainStackIndex = binaryReader.ReadInt32();
                        m_lCombineTerrainStackGUID = binaryReader.ReadInt64();
                        m_eCombineTerrainStackSource = (Stack.ESourceDatamap)binaryReader.ReadInt32();
                        m_eMaskSource = (Combine.EMaskSource)binaryReader.ReadInt32();
                        m_zMaskFilespec = Binary.ReadString(binaryReader, 256);
                        m_iMaskTerrainStackIndex = binaryReader.ReadInt32();
                        m_lMaskTerrainStackGUID = binaryReader.ReadInt64();
                        m_eMaskTerrainStackSource = (Stack.ESourceDatamap)binaryReader.ReadInt32();

                        binaryReader.ReadBytes(FILE_BLOCK_PADDING_V2);
                    }

                    // An end-field mismatch is only logged. The values already read are kept and
                    // still validated below.
                    if (FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader) == false)
                    {
                        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), 
                            Resources.zFileFormat_TSworld_EventLog_FileBlockError);
                    }
                    // File values may be out of range, for example an unknown enum number. Clamp
                    // them before any use.
                    ValidateProperties();
                    break;

                // An unknown version is logged and skipped, and the current parameters stay as
                // they were.
                default:
                    DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), 
                        Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                    break;
            }
        }

        //!>
        /// <summary>
        /// Writes the data block to the file stream.
        /// </summary>
        /// <param name="binaryWriter">The <see cref="BinaryWriter"/> object used to write to the file stream.</param>
        //!<
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            // The version written here must agree with the layout below. Only the version 2 layout
            // is produced.
            FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION_V2);

            // Strings are written into fixed widths (32 and 256), which keeps the block at its
            // fixed size. ParsePropertiesString truncates to the same widths.
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write((int)m_eCombineSource);
            binaryWriter.Write((int)m_eCombineType);
            binaryWriter.Write(m_fCombineAmount);
            Binary.WriteString(binaryWriter, m_zCombineFilespec, 256);
            binaryWriter.Write(m_iCombineTerrainStackIndex);
            binaryWriter.Write(m_lCombineTerrainStackGUID);
            binaryWriter.Write((int)m_eCombineTerrainStackSource);
            binaryWriter.Write((int)m_eMaskSource);
            Binary.WriteString(binaryWriter, m_zMaskFilespec, 256);
            binaryWriter.Write(m_iMaskTerrainStackIndex);
            binaryWriter.Write(m_lMaskTerrainStackGUID);
            binaryWriter.Write((int)m_eMaskTerrainStackSource);

            // Version 2 padding is zero bytes. The call keeps the layout explicit if the padding
            // changes in a later version.
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING_V2);

            FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
        }

        //!>
        /// <summary>
        /// Fix any references to the terrain stack using the loaded Global Unique Identifiers (GUID).
        /// </summary>
        //!<
        public override void FixupTerrainStackIndexes()
        {
            // Indexes saved in a file may no longer match the loaded stack, so they are looked up
            // again from the GUID. A result of 0 is treated as not found, and the GUID is cleared
            // so that it no longer refers to a missing item.
            m_iCombineTerrainStackIndex = TerrainStack.Stack.GetStackItemGUIDIndex(m_lCombineTerrainStackGUID);
            if (m_iCombineTerrainStackIndex == 0)
                m_lCombineTerrainStackGUID = 0;

            m_iMaskTerrainStackIndex = TerrainStack.Stack.GetStackItemGUIDIndex(m_lMaskTerrainStackGUID);
            if (m_iMaskTerrainStackIndex == 0)
                m_lMaskTerrainStackGUID = 0;
        }

        //!>
        /// <summary>
        /// Makes this object a clone of the specified source object.
        /// </summary>
        /// <param name="cSource">A source <see cref="CombineDevice"/> object.</param>
        //!<
        public void Copy(CombineDevice cSource)
        {
            // Only parameters and these two references are copied. The loaded combine and mask
            // datamaps are not, so the copy needs Prepare before Execute.
            m_cColorset = cSource.Colorset;
            m_cDatamap = cSource.Datamap;
            m_eCombineSource = cSource.CombineSource;
            m_eCombineType = cSource.CombineType;
            m_fCombineAmount = cSource.CombineAmount;
            m_zCombineFilespec = cSource.CombineFilespec;
            m_iCombineTerrainStackIndex = cSource.CombineTerrainStackIndex;
            m_lCombineTerrainStackGUID = cSource.CombineTerrainStackGUID;
            m_eCombineTerrainStackSource = cSource.CombineTerrainStackSource;
            m_eMaskSource = cSource.MaskSource;
            m_zMaskFilespec = cSource.MaskFilespec;
            m_iMaskTerrainStackIndex = cSource.MaskTerrainStackIndex;
            m_lMaskTerrainStackGUID = cSource.MaskTerrainStackGUID;
            m_eMaskTerrainStackSource = cSource.MaskTerrainStackSource;
        }

        //!>
        /// <summary>
        /// Sets the properties of the device.
        /// </summary>
        /// <param name="eCombineSource">An <see cref="Combine.ECombineSource"/> value indicating the combine 
        ///  source.</param>
        /// <param name="eCombineType">An <see cref="Filter.Combine.ECombineType"/> value indicating the combine 
        ///   type.</param>
        /// <param name="fCombineAmount">A float value indicating the combine amount.</param>
        /// <param name="zCombineFilespec">The combine file specification string.</param>
        /// <param name="iCombineTerrainStackIndex">The combine terrain stack item index number.</param>
        /// <param name="lCombineTerrainStackGUID">The combine terrain stack item unique identifier.</param>
        /// <param name="eCombineTerrainStackSource">A <see cref="Stack.ESourceDatamap"/> value indicating the 
        ///   combine terrain stack source datamap.</param>
        /// <param name="eMaskSource">A <see cref="Combine.EMaskSource"/> value indicating the mask source.
        ///   </param>
        /// <param name="zMaskFilespec">The mask file specification string.</param>
        /// <param name="iMaskTerrainStackIndex">The mask terrain stack item index number.</param>
        /// <param name="lMaskTerrainStackGUID">The mask terrain stack item unique identifier.</param>
        /// <param name="eMaskTerrainStackSource">A <see cref="Stack.ESourceDatamap"/> value indicating the mask 
        ///   terrain stack source datamap.</param>
        //!<
        public void SetProperties(Combine.ECombineSource eCombineSource, Filter.Combine.ECombineType eCombineType,
            float fCombineAmount, string zCombineFilespec, int iCombineTerrainStackIndex, long lCombineTerrainStackGUID,
            TerrainStack.Stack.ESourceDatamap eCombineTerrainStackSource, Combine.EMaskSource eMaskSource, 
            string zMaskFilespec, int iMaskTerrainStackIndex, long lMaskTerrainStackGUID, 
            TerrainStack.Stack.ESourceDatamap eMaskTerrainStackSource)
        {
            m_eCombineSource = eCombineSource;
            m_eCombineType = eCombineType;
            m_fCombineAmount = fCombineAmount;
            m_zCombineFilespec = zCombineFilespec;
            m_iCombineTerrainStackIndex = iCombineTerrainStackIndex;
            m_lCombineTerrainStackGUID = lCombineTerrainStackGUID;
            m_eCombineTerrainStackSource = eCombineTerrainStackSource;
            m_eMaskSource = eMaskSource;
            m_zMaskFilespec = zMaskFilespec;
            m_iMaskTerrainStackIndex = iMaskTerrainStackIndex;
            m_lMaskTerrainStackGUID = lMaskTerrainStackGUID;
            m_eMaskTerrainStackSource = eMaskTerrainStackSource;
            // Callers may pass anything, so the values are clamped once all fields are set.
            ValidateProperties();
        }

        //!>
        /// <summary>
        /// Creates the combine datamap from the combine source.
        /// </summary>
        /// <param name="iWidth">An int value indicting the width in pixels.</param>
        /// <param name="iLength">An int value indicting the length in pixels.</param>
        //!<
        public void CreateCombineSource(int iWidth, int iLength)
        {
            // ECombineSource values outside the named cases are treated as feedback.
            switch (m_eCombineSource)
            {
                case Combine.ECombineSource.ExternalFile:
                    LoadCombineFilespec(iWidth, iLength);
                    break;
                case Combine.ECombineSource.TerrainStack:
                    LoadCombineTerrainStack(iWidth, iLength);
                    break;

                case Combine.ECombineSource.Feedback:
                default:
                    // For feedback, the combine datamap is taken from the device's own datamap as
                    // it is at prepare time.
                    m_cDatamapCombine.Clone(m_cDatamap);
                    break;
            }

            // Mask sources are loaded only for the Mask combine type. Other types leave
            // m_cDatamapMask untouched.
            if (m_eCombineType == Filter.Combine.ECombineType.Mask)
            {
                switch (m_eMaskSource)
                {
                    case Combine.EMaskSource.ExternalFile:
                        LoadMaskFilespec(iWidth, iLength);
                        break;
                    case Combine.EMaskSource.TerrainStack:
                        LoadMaskTerrainStack(iWidth, iLength);
                        break;

                    case Combine.EMaskSource.None:
                    default:
                        // No action required
                        break;
                }
            }
        }

        //!>
        /// <summary>
        /// Load the combine datamap from the combine file specification.
        /// </summary>
        /// <param name="iWidth">An int value indicting the width in pixels.</param>
        /// <param name="iLength">An int value indicting the length in pixels.</param>
        //!<
        public void LoadCombineFilespec(int iWidth, int iLength)
        {
            // With a zero dimension there is nothing to resample to. The source is released so
            // that a stale datamap of another size is not used.
            if (iWidth == 0 || iLength == 0)
            {
                m_cDatamapCombine.Release();
                return;
            }

            // A missing file name means no source, so the datamap is released rather than left
            // over from an earlier load.
            if (string.IsNullOrEmpty(m_zCombineFilespec))
            {
                m_cDatamapCombine.Release();
                return;
            }

            // If the load fails, the method returns without resampling. m_cDatamapCombine then
            // holds whatever the loader left in it.
            if (FileFormats.Common.HeightmapLoad(m_zCombineFilespec, m_cDatamapCombine) == false)
                return;

            // The image is resized to the target size so that the combine works pixel for pixel.
            // For example, a 512 x 512 file is resampled to 1024 x 1024 for a 1024 x 1024
            // heightmap.
            m_cResample.Execute(m_cDatamapCombine, iWidth, iLength, Modifier.Resample.EQuality.Best);
        }

        //!>
        /// <summary>
        /// Load the combine datamap from the terrain stack item.
        /// </summary>
        /// <param name="iWidth">An int value indicting the width in pixels.</param>
        /// <param name="iLength">An int value indicting the length in pixels.</param>
        //!<
        public void LoadCombineTerrainStack(int iWidth, int iLength)
        {
            if (iWidth == 0 || iLength == 0)
            {
                m_cDatamapCombine.Release();
                return;
            }

            // Source values outside the named cases fall back to the item's main datamap.
            switch (m_eCombineTerrainStackSource)
            {
                case TerrainStack.Stack.ESourceDatamap.Mask:
                    // The index is used directly. It is only limited to 0 to 998 by
                    // ValidateProperties and is not checked against the stack's item count here.
                    if (m_cDatamapCombine.Clone(TerrainStack.Stack.Items[m_iCombineTerrainStackIndex].Mask) == false)
                        return;
                    break;

                case TerrainStack.Stack.ESourceDatamap.ResultMaskA:
                    if (m_cDatamapCombine.Clone(TerrainStack.Stack.Items[m_iCombineTerrainStackIndex].ResultMaskA) == false)
                        return;
                    break;

                case TerrainStack.Stack.ESourceDatamap.ResultMaskB:
                    if (m_cDatamapCombine.Clone(TerrainStack.Stack.Items[m_iCombineTerrainStackIndex].ResultMaskB) == false)
                        return;
                    break;

                case TerrainStack.Stack.ESourceDatamap.Datamap:
                default:
                    if (m_cDatamapCombine.Clone(TerrainStack.Stack.Items[m_iCombineTerrainStackIndex].Datamap) == false)
                        return;
                    break;
            }

            // The cloned layer is resized to the target dimensions, as with file sources.
            m_cResample.Execute(m_cDatamapCombine, iWidth, iLength, Modifier.Resample.EQuality.Best);
        }

        //!>
        /// <summary>
        /// Load the mask datamap from the mask file specification.
        /// </summary>
        /// <param name="iWidth">An int value indicting the width in pixels.</param>
        /// <param name="iLength">An int value indicting the length in pixels.</param>
        //!<
        public void LoadMaskFilespec(int iWidth, int iLength)
        {
            if (iWidth == 0 || iLength == 0)
            {
                m_cDatamapMask.Release();
                return;
            }

            // Same rules as LoadCombineFilespec, applied to the mask datamap.
            if (string.IsNullOrEmpty(m_zMaskFilespec))
            {
                m_cDatamapMask.Release();
                return;
            }

            if (FileFormats.Common.HeightmapLoad(m_zMaskFilespec, m_cDatamapMask) == false)
                return;

            // The mask is resized to match the heightmap so that each pixel has a mask value.
            m_cResample.Execute(m_cDatamapMask, iWidth, iLength, Modifier.Resample.EQuality.Best);
        }

        //!>
        /// <summary>
        /// Load the mask datamap from the terrain stack item.
        /// </summary>
        /// <param name="iWidth">An int value indicting the width in pixels.</param>
        /// <param name="iLength">An int value indicting the length in pixels.</param>
        //!<
        public void LoadMaskTerrainStack(int iWidth, int iLength)
        {
            if (iWidth == 0 || iLength == 0)
            {
                m_cDatamapMask.Release();
                return;
            }

            // Same selection rules as LoadCombineTerrainStack, applied to the mask datamap.
            switch (m_eMaskTerrainStackSource)
            {
                case TerrainStack.Stack.ESourceDatamap.Mask:
                    if (m_cDatamapMask.Clone(TerrainStack.Stack.Items[m_iMaskTerrainStackIndex].Mask) == false)
                        return;
                    break;

                case TerrainStack.Stack.ESourceDatamap.ResultMaskA:
                    if (m_cDatamapMask.Clone(TerrainStack.Stack.Items[m_iMaskTerrainStackIndex].ResultMaskA) == false)
                        return;
                    break;

                case TerrainStack.Stack.ESourceDatamap.ResultMaskB:
                    if (m_cDatamapMask.Clone(TerrainStack.Stack.Items[m_iMaskTerrainStackIndex].ResultMaskB) == false)
                        return;
                    break;

                case TerrainStack.Stack.ESourceDatamap.Datamap:
                default:
                    if (m_cDatamapMask.Clone(TerrainStack.Stack.Items[m_iMaskTerrainStackIndex].Datamap) == false)
                        return;
                    break;
            }

            m_cResample.Execute(m_cDatamapMask, iWidth, iLength, Modifier.Resample.EQuality.Best);
        }

        //!>
        /// <summary>
        /// Creates a string containing the device's properties.
        /// </summary>
        //!<
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder zBuilder = new StringBuilder();

                // The output has 17 comma separated fields. The first five are identifier, group,
                // title, name and comment, followed by the 12 parameters in the order
                // ParsePropertiesString reads them.
                zBuilder.Append(m_eDeviceIdentifier.ToIntToString());
                zBuilder.Append(",");
                zBuilder.Append(m_eDeviceGroup.ToIntToString());
                zBuilder.Append(",");
                zBuilder.Append(m_zDeviceTitle);
                zBuilder.Append(",");
                zBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                zBuilder.Append(",");
                zBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                zBuilder.Append(",");

                zBuilder.Append(m_eCombineSource.ToIntToString());
                zBuilder.Append(",");
                zBuilder.Append(m_eCombineType.ToIntToString());
                zBuilder.Append(",");
                // "G9" gives enough digits for a float to parse back to the same value.
                zBuilder.Append(m_fCombineAmount.ToString("G9", CultureInfo.InvariantCulture));
                zBuilder.Append(",");
                // A null file name appends nothing and leaves an empty field. Parsing reads it
                // back as an empty string.
                zBuilder.Append(m_zCombineFilespec?.Replace(',', '|'));
                zBuilder.Append(",");
                zBuilder.Append(Convert.ToString(m_iCombineTerrainStackIndex));
                zBuilder.Append(",");
                zBuilder.Append(Convert.ToString(m_lCombineTerrainStackGUID));
                zBuilder.Append(",");
                zBuilder.Append(m_eCombineTerrainStackSource.ToIntToString());
                zBuilder.Append(",");
                zBuilder.Append(m_eMaskSource.ToIntToString());
                zBuilder.Append(",");
                zBuilder.Append(m_zMaskFilespec?.Replace(',', '|'));
                zBuilder.Append(",");
                zBuilder.Append(Convert.ToString(m_iMaskTerrainStackIndex));
                zBuilder.Append(",");
                zBuilder.Append(Convert.ToString(m_lMaskTerrainStackGUID));
                zBuilder.Append(",");
                zBuilder.Append(m_eMaskTerrainStackSource.ToIntToString());

                return (zBuilder.ToString());
            }
            catch
            {
                // Any failure while building the string yields an empty string instead of an
                // exception.
                return (string.Empty);
            }
        }

        //!>
        /// <summary>
        /// Parses a string containing the device properties.
        /// </summary>
        /// <param name="zProperties">The string containing the properties to be parsed.</param>
        //!<
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int iIndex = 0;
                FileFormats.Hmes.TSworld.EBlockIdentifier nIdentifier;
                EDeviceGroup eDeviceGroup;
                float fParse;
                int iParse;
                long lParse;
                Combine.ECombineSource eCombineSourceParse;
                Filter.Combine.ECombineType eCombineTypeParse;
                Combine.EMaskSource eMaskSourceParse;
                Stack.ESourceDatamap eSourceParse;

                string[] zParseArray = zProperties.Split(',');

                // The count must be exact. A string with more or fewer entries is rejected, and so
                // is one whose fields contain extra commas.
                if (zParseArray.Length != PROPERTIES_COUNT_V2 + 5)
                    throw new FormatException();

                // Text from another device type is rejected by its identifier, group and title
                // before any parameter is changed.
                if (zParseArray[iIndex++].ParseIntString(out nIdentifier) == true)
                {
                    if (nIdentifier != m_eDeviceIdentifier)
                        throw new FormatException();
                }
                else
                    throw new FormatException();

                if (zParseArray[iIndex++].ParseIntString(out eDeviceGroup) == true)
                {
                    if (eDeviceGroup != m_eDeviceGroup)
                        throw new FormatException();
                }
                else
                    throw new FormatException();

                if (string.Equals(zParseArray[iIndex++], m_zDeviceTitle) == false)
                    throw new FormatException();

                // Name and comment are cut to 32 characters, the same width used for the file
                // fields.
                m_zDeviceName = zParseArray[iIndex++].Left(DEVICE_NAME_LENGTH);
                m_zDeviceComment = zParseArray[iIndex++].Left(DEVICE_COMMENT_LENGTH);

                if (zParseArray[iIndex++].ParseIntString(out eCombineSourceParse) == true)
                    m_eCombineSource = eCombineSourceParse;
                else
                    throw new FormatException();

                if (zParseArray[iIndex++].ParseIntString(out eCombineTypeParse) == true)
                    m_eCombineType = eCombineTypeParse;
                else
                    throw new FormatException();

                // The amount is read with the invariant culture, matching how it is written.
                if (float.TryParse(zParseArray[iIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fParse) == true)
                    m_fCombineAmount = fParse;
                else
                    throw new FormatException();

                m_zCombineFilespec = zParseArray[iIndex++].Replace('|', ',').Left(256);

                if (int.TryParse(zParseArray[iIndex++], out iParse) == true)
                    m_iCombineTerrainStackIndex = iParse;
                else
                    throw new FormatException();

                if (long.TryParse(zParseArray[iIndex++], out lParse) == true)
                    m_lCombineTerrainStackGUID = lParse;
                else
                    throw new FormatException();

                if (zParseArray[iIndex++].ParseIntString(out eSourceParse) == true)
                    m_eCombineTerrainStackSource = eSourceParse;
                else
                    throw new FormatException();

                if (zParseArray[iIndex++].ParseIntString(out eMaskSourceParse) == true)
                    m_eMaskSource = eMaskSourceParse;
                else
                    throw new FormatException();

                m_zMaskFilespec = zParseArray[iIndex++].Replace('|', ',').Left(256);

                if (int.TryParse(zParseArray[iIndex++], out iParse) == true)
                    m_iMaskTerrainStackIndex = iParse;
                else
                    throw new FormatException();

                if (long.TryParse(zParseArray[iIndex++], out lParse) == true)
                    m_lMaskTerrainStackGUID = lParse;
                else
                    throw new FormatException();

                if (zParseArray[iIndex++].ParseIntString(out eSourceParse) == true)
                    m_eMaskTerrainStackSource = eSourceParse;
                else
                    throw new FormatException();

                // Parsed values are clamped the same way as file values.
                ValidateProperties();
            }
            catch
            {
                // Any parse failure resets every parameter to its defaults, including name and
                // comment. Fields assigned before the failure are not left half applied.
                Default();
                return (false);
            }
            return (true);
        }

        //!>
        /// <summary>
        /// Validate the device's parameter range.
        /// </summary>
        //!<
        protected override void ValidateProperties()
        {
            // Enum values are clamped by their numeric order. This relies on Feedback and
            // TerrainStack being the lowest and highest members.
            if (m_eCombineSource < Combine.ECombineSource.Feedback)
                m_eCombineSource = Combine.ECombineSource.Feedback;
            if (m_eCombineSource > Combine.ECombineSource.TerrainStack)
                m_eCombineSource = Combine.ECombineSource.TerrainStack;

            // The type and amount are validated together by the filter, so their allowed ranges
            // live in one place.
            Filter.Combine.ValidateParameters(ref m_eCombineType, ref m_fCombineAmount);

            if (m_iCombineTerrainStackIndex < 0)
                m_iCombineTerrainStackIndex = 0;
            // A stored index never exceeds 998.
            if (m_iCombineTerrainStackIndex > 998)
                m_iCombineTerrainStackIndex = 998;

            // GUIDs are clamped into the range defined by GUID. FixupTerrainStackIndexes clears a
            // GUID to 0, so that range decides what such a value becomes on the next validation.
            if (m_lCombineTerrainStackGUID < GUID.GUID_MINIMUM)
                m_lCombineTerrainStackGUID = GUID.GUID_MINIMUM;
            if (m_lCombineTerrainStackGUID > GUID.GUID_MAXIMUM)
                m_lCombineTerrainStackGUID = GUID.GUID_MAXIMUM;

            // Datamap and ResultMaskB are taken as the lowest and highest stack sources. Adding a
            // source outside that span needs these bounds moved.
            if (m_eCombineTerrainStackSource < Stack.ESourceDatamap.Datamap)
                m_eCombineTerrainStackSource = Stack.ESourceDatamap.Datamap;
            if (m_eCombineTerrainStackSource > Stack.ESourceDatamap.ResultMaskB)
                m_eCombineTerrainStackSource = Stack.ESourceDatamap.ResultMaskB;

            if (m_eMaskSource < Combine.EMaskSource.None)
                m_eMaskSource = Combine.EMaskSource.None;
            if (m_eMaskSource > Combine.EMaskSource.TerrainStack)
                m_eMaskSource = Combine.EMaskSource.TerrainStack;

            if (m_iMaskTerrainStackIndex < 0)
                m_iMaskTerrainStackIndex = 0;
            if (m_iMaskTerrainStackIndex > 998)
                m_iMaskTerrainStackIndex = 998;

            if (m_lMaskTerrainStackGUID < GUID.GUID_MINIMUM)
                m_lMaskTerrainStackGUID = GUID.GUID_MINIMUM;
            if (m_lMaskTerrainStackGUID > GUID.GUID_MAXIMUM)
                m_lMaskTerrainStackGUID = GUID.GUID_MAXIMUM;

            if (m_eMaskTerrainStackSource < Stack.ESourceDatamap.Datamap)
                m_eMaskTerrainStackSource = Stack.ESourceDatamap.Datamap;
            if (m_eMaskTerrainStackSource > Stack.ESourceDatamap.ResultMaskB)
                m_eMaskTerrainStackSource = Stack.ESourceDatamap.ResultMaskB;
        }

        #endregion
    }
}
