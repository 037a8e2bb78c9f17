/*
 * Blends a target heightmap datamap with a blend source (a constant value, a heightmap file or a
 * terrain stack item), optionally weighted by an alpha map taken from a file or a terrain stack
 * item, and hands the mixing itself to Modifier.Blend. Settings arrive through the dialog in Edit,
 * SetProperties, Copy, the binary block reader or the comma-separated properties string.
 * SetProperties, a successful ReadBlock and ParsePropertiesString finish with ValidateProperties,
 * and Edit runs it before the dialog opens. Before execution, Prepare or CreateBlendSource loads
 * the blend and alpha datamaps into field caches and resamples them to the target's width and
 * length; Execute then passes those caches and the settings to the blend. Files are always written
 * as a V2 block, while reading accepts V1 and V2.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

using QUAMERA.HMES;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.Modifier;
using CLog = QUAMERA.HMES.EventLog.DataLog;

namespace QUAMERA.HMES.Devices.Modifiers
{
    /// <summary>
    /// The constructor fixes identity, block size and default settings; the blend and alpha
    /// datamaps held in fields are caches that stay empty until a Load method fills them.
    /// </summary>
    class BlendDevice : BModifierDevice, IModifierDevice
    {
        #region Constants

        // Identification.
        private const string FILE_BLOCK_NAME            = "DevicesModifiersBlendDevice";
        /// <summary>
        /// Block versions accepted by ReadBlock; only V2 is written. V2 adds the two terrain stack
        /// source selectors, one Int32 each, to the V1 layout.
        /// </summary>
        private const UInt32 FILE_BLOCK_VERSION_V1      = 0x01000000;
        private const UInt32 FILE_BLOCK_VERSION_V2      = 0x02000000;

        // Storage size.
        private const Int64 FILE_BLOCK_SIZE_V1          = 688;
        /// <summary>
        /// Total block sizes; ReadBlock rejects any stored size other than these two. The 16-byte
        /// growth from 688 to 704 is the 8 bytes of the two added Int32 fields plus 8 extra padding
        /// bytes (12 minus 4).
        /// </summary>
        private const Int64 FILE_BLOCK_SIZE_V2          = 704;

        // Contents size.
        private const Int64 FILE_BLOCK_PROPERTIES_LENGTH_V1 = 556;
        /// <summary>
        /// Lengths of the property contents alone; the 8-byte difference (564 minus 556) is the two
        /// added Int32 selector fields.
        /// </summary>
        private const Int64 FILE_BLOCK_PROPERTIES_LENGTH_V2 = 564;

        // Padding size.
        private const Int32 FILE_BLOCK_PADDING_V1       = 04;
        /// <summary>
        /// Padding after the properties so each block fills its fixed size; ReadBlock must skip
        /// exactly this many bytes for the matching version, or it would read the end fields at the
        /// wrong place.
        /// </summary>
        private const Int32 FILE_BLOCK_PADDING_V2       = 12;

        // Properties.
        private const Int32 PROPERTIES_COUNT_V1         = 11;
        /// <summary>
        /// Device-specific setting counts: V2 has two more than V1, the two terrain stack source
        /// fields. ParsePropertiesString expects the V2 count plus 5 identification fields.
        /// </summary>
        private const Int32 PROPERTIES_COUNT_V2         = 13;

        #endregion
        #region Constructors

        public BlendDevice()
        {
            m_eDeviceType               = DeviceManager.EDeviceType.ModifierBlend;
            m_eDeviceIdentifier         = FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceModifierBlend;
            m_eDeviceGroup              = EDeviceGroup.Modifier;
            m_zDeviceTitle              = Properties.Resources.zDevices_Modifiers_BlendDevice_Title;
            m_zDeviceName               = Properties.Resources.zDevices_Modifiers_BlendDevice_Name;
            m_zDeviceComment            = Properties.Resources.zDevices_Modifiers_BlendDevice_Title;
            // New devices report the V2 size because WriteBlock only produces V2 blocks.
            m_lFileBlockSizeInBytes     = FILE_BLOCK_SIZE_V2;
            m_nDoesSupportTerrainStackMask = true;

            // Memory Used is in Megabytes (MB).
            m_lMemoryUsed               = 2;

            // Default sets every blend, alpha and amount setting and releases both caches, so a
            // fresh device starts as a constant-value blend with no alpha.
            Default();
        }

        #endregion
        #region Properties

        /// <summary>
        /// This static property and the two after it describe the block format used for new writes,
        /// which is always V2.
        /// </summary>
        public static string FileBlockName
        {
            get { return FILE_BLOCK_NAME; }
        }

        public static Int64 FileBlockSize
        {
            get { return FILE_BLOCK_SIZE_V2; }
        }

        public static UInt32 FileBlockVersion
        {
            get { return FILE_BLOCK_VERSION_V2; }
        }

        /// <summary>
        /// This setter and the other setters store values without clamping; out-of-range values are
        /// corrected only when ValidateProperties next runs. Changing a source or filespec does not
        /// reload the caches, so CreateBlendSource has to run again before Execute.
        /// </summary>
        public Modifier.Blend.EBlendSource BlendSource
        {
            get { return m_eBlendSource; }
            set { m_eBlendSource = value; }
        }

        public Single BlendConstantValue
        {
            get { return m_fBlendConstantValue; }
            set { m_fBlendConstantValue = value; }
        }

        public string BlendFilespec
        {
            get { return m_zBlendFilespec; }
            set { m_zBlendFilespec = value; }
        }

        /// <summary>
        /// Read-only cache filled by LoadBlendFilespec or LoadBlendTerrainStack and released by
        /// Default, or by a load given a zero size or an empty filespec.
        /// </summary>
        public Datamap BlendDatamap
        {
            get { return m_cBlendDatamap; }
        }

        /// <summary>
        /// Position in TerrainStack.Stack.Items that LoadBlendTerrainStack reads;
        /// FixupTerrainStackIndexes recomputes it from BlendTerrainStackGUID.
        /// </summary>
        public Int32 BlendTerrainStackIndex
        {
            get { return m_iBlendTerrainStackIndex; }
            set { m_iBlendTerrainStackIndex = value; }
        }

        public Int64 BlendTerrainStackGUID
        {
            get { return m_lBlendTerrainStackGUID; }
            set { m_lBlendTerrainStackGUID = value; }
        }

        public TerrainStack.Stack.ESourceDatamap BlendTerrainStackSource
        {
            get { return m_eBlendTerrainStackSource; }
            set { m_eBlendTerrainStackSource = value; }
        }
                
        /// <summary>
        /// Execute treats only ExternalFile and TerrainStack as an existing alpha; any other value
        /// runs the blend without alpha.
        /// </summary>
        public Modifier.Blend.EAlphaSource AlphaSource
        {
            get { return m_eAlphaSource; }
            set { m_eAlphaSource = value; }
        }

        public bool DoInvertAlpha
        {
            get { return m_nDoInvertAlpha; }
            set { m_nDoInvertAlpha = value; }
        }

        public string AlphaFilespec
        {
            get { return m_zAlphaFilespec; }
            set { m_zAlphaFilespec = value; }
        }

        /// <summary>
        /// Read-only alpha cache, filled and released like BlendDatamap but by the alpha load
        /// methods.
        /// </summary>
        public Datamap AlphaDatamap
        {
            get { return m_cAlphaDatamap; }
        }

        public Int32 AlphaTerrainStackIndex
        {
            get { return m_iAlphaTerrainStackIndex; }
            set { m_iAlphaTerrainStackIndex = value; }
        }

        public Int64 AlphaTerrainStackGUID
        {
            get { return m_lAlphaTerrainStackGUID; }
            set { m_lAlphaTerrainStackGUID = value; }
        }

        public TerrainStack.Stack.ESourceDatamap AlphaTerrainStackSource
        {
            get { return m_eAlphaTerrainStackSource; }
            set { m_eAlphaTerrainStackSource = value; }
        }
                
        /// <summary>
        /// Clamped to 0..100 by ValidateProperties and passed unchanged to Modifier.Blend.Execute.
        /// </summary>
        public Single BlendAmount
        {
            get { return m_fBlendAmount; }
            set { m_fBlendAmount = value; }
        }

        #endregion
        #region Object Methods

        /// <summary>
        /// Resets the stopwatch and every blend, alpha and amount setting, then releases both
        /// caches so their memory is freed and no stale map survives. Device name and comment are
        /// not touched here. ParsePropertiesString also calls this to undo a rejected line.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();

            // Blend Source.
            m_eBlendSource              = Modifier.Blend.EBlendSource.ConstantValue;
            m_fBlendConstantValue       = 0;
            m_zBlendFilespec            = null;
            m_iBlendTerrainStackIndex   = 0;
            m_lBlendTerrainStackGUID    = 0;
            m_eBlendTerrainStackSource  = TerrainStack.Stack.ESourceDatamap.Datamap;

            // Alpha Source.
            m_eAlphaSource              = Modifier.Blend.EAlphaSource.None;
            m_nDoInvertAlpha            = false;
            m_zAlphaFilespec            = null;
            m_iAlphaTerrainStackIndex   = 0;
            m_lAlphaTerrainStackGUID    = 0;
            m_eAlphaTerrainStackSource  = TerrainStack.Stack.ESourceDatamap.Datamap;

            // Blend settings.
            m_fBlendAmount              = 0;

            // Release memory.
            m_cBlendDatamap.Release();
            m_cAlphaDatamap.Release();
        }

        /// <summary>
        /// Clamps settings first so the dialog opens on valid values. When m_nDoSkipEdit is set, no
        /// dialog is shown and the edit counts as accepted. Otherwise the dialog gets this device
        /// and the viewport, only an OK result returns true, and the using block disposes the form
        /// either way.
        /// </summary>
        public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
        {
            ValidateProperties();

            if (m_nDoSkipEdit == true)
            {
                return true;
            }

            using (xformModifierBlend dlgForm = new xformModifierBlend())
            {
                dlgForm.dlgBlendDevice              = this;
                dlgForm.dlgEditorViewportControl    = cViewportControl;

                if (dlgForm.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Loads and resamples the blend and alpha caches to the width and length of the device's
        /// own target datamap so they match it in Execute. Returns true even when a load fails, in
        /// which case the caches keep whatever the failed load left.
        /// </summary>
        public override bool Prepare()
        {
            CreateBlendSource(m_cDatamap.Width, m_cDatamap.Length);

            return true;
        }

        /// <summary>
        /// Times the blend of the device's own target datamap, m_cDatamap. The alpha flag comes
        /// from the alpha source alone: ExternalFile or TerrainStack give true and None gives
        /// false, whether or not the alpha cache actually loaded. The caches are passed as they
        /// stand, so Prepare must run first for any non-constant source.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            bool bDoesAlphaExist;
            if ((m_eAlphaSource == Modifier.Blend.EAlphaSource.ExternalFile) ||
                (m_eAlphaSource == Modifier.Blend.EAlphaSource.TerrainStack))
            {
                bDoesAlphaExist = true;
            }
            else
            {
                bDoesAlphaExist = false;
            }

            bool bExecute = m_cBlend.Execute(m_cDatamap, m_eBlendSource, m_fBlendConstantValue,
                m_cBlendDatamap, m_cAlphaDatamap, bDoesAlphaExist, m_nDoInvertAlpha,
                m_fBlendAmount, cBackgroundWorker);

            // Stopped only after the blend returns, so the elapsed time covers the blend but not
            // the loading done in Prepare.
            m_swStopwatch.Stop();

            return bExecute;
        }

        /// <summary>
        /// Same as the other overload, but blends the datamap passed in instead of m_cDatamap. The
        /// caches are used at whatever size the last load gave them, so load them with this
        /// datamap's width and length first, as CreateBlendSource does.
        /// </summary>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            bool bDoesAlphaExist;
            if ((m_eAlphaSource == Modifier.Blend.EAlphaSource.ExternalFile) ||
                (m_eAlphaSource == Modifier.Blend.EAlphaSource.TerrainStack))
            {
                bDoesAlphaExist = true;
            }
            else
            {
                bDoesAlphaExist = false;
            }

            bool bExecute = m_cBlend.Execute(cDatamap, m_eBlendSource, m_fBlendConstantValue,
                m_cBlendDatamap, m_cAlphaDatamap, bDoesAlphaExist, m_nDoInvertAlpha,
                m_fBlendAmount, cBackgroundWorker);

            m_swStopwatch.Stop();

            return bExecute;
        }

        #endregion
        #region Methods
        #region File IO

        /// <summary>
        /// Reads one device block. The start fields give the stored size, which must be 688 (V1) or
        /// 704 (V2); then the name must match FILE_BLOCK_NAME and yield a version. A failure at any
        /// of these steps logs a debug event and returns with the settings unchanged.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            long lBlockSize                                 = 0;
            UInt32 nBlockVersion                            = 0;

            if (FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, out lBlockSize) == false)
            {
                CLog.Write(CLog.EEventLevel.Debug, CLog.EEventID.Debug_FileBlock,
                    MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if ((lBlockSize != FILE_BLOCK_SIZE_V1) &&
                (lBlockSize != FILE_BLOCK_SIZE_V2))
            {
                CLog.Write(CLog.EEventLevel.Debug, CLog.EEventID.Debug_FileBlock,
                    MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, out nBlockVersion) == false)
            {
                CLog.Write(CLog.EEventLevel.Debug, CLog.EEventID.Debug_FileBlock,
                    MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            switch (nBlockVersion)
            {
                #region V1/V2
                // V1 and V2 share the name and comment prefix and the end fields; only the
                // property layout between them differs.
                case FILE_BLOCK_VERSION_V1:
                case FILE_BLOCK_VERSION_V2:
                    m_zDeviceName                       = FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
                    m_zDeviceComment                    = FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

                    // V1 has no terrain stack source fields, so m_eBlendTerrainStackSource and
                    // m_eAlphaTerrainStackSource keep their current values (Datamap after
                    // Default), and its 4 padding bytes are skipped to reach the end fields.
                    if (nBlockVersion == FILE_BLOCK_VERSION_V1)
                    {
                        m_eBlendSource                      = (Modifier.Blend.EBlendSource)binaryReader.ReadInt32();
                        m_fBlendConstantValue               = binaryReader.ReadSingle();
                        m_zBlendFilespec                    = FileIO.Binary.ReadString(binaryReader, 256);
                        m_iBlendTerrainStackIndex           = binaryReader.ReadInt32();
                        m_lBlendTerrainStackGUID            = binaryReader.ReadInt64();
                        m_eAlphaSource                      = (Modifier.Blend.EAlphaSource)binaryReader.ReadInt32();
                        m_nDoInvertAlpha                    = FileIO.Binary.ReadBool(binaryReader);
                        m_zAlphaFilespec                    = FileIO.Binary.ReadString(binaryReader, 256);
                        m_iAlphaTerrainStackIndex           = binaryReader.ReadInt32();
                        m_lAlphaTerrainStackGUID            = binaryReader.ReadInt64();
                        m_fBlendAmount                      = binaryReader.ReadSingle();

                        // Read padding.
                        binaryReader.ReadBytes(FILE_BLOCK_PADDING_V1);
                    }
                    else if (nBlockVersion == FILE_BLOCK_VERSION_V2)
                    {
                        // In V2 each terrain stack source follows its GUID; this order has to stay
                        // identical to WriteBlock, and 12 padding bytes follow the blend amount.
                        m_eBlendSource                      = (Modifier.Blend.EBlendSource)binaryReader.ReadInt32();
                        m_fBlendConstantValue               = binaryReader.ReadSingle();
                        m_zBlendFilespec                    = FileIO.Binary.ReadString(binaryReader, 256);
                        m_iBlendTerrainStackIndex           = binaryReader.ReadInt32();
                        m_lBlendTerrainStackGUID            = binaryReader.ReadInt64();
                        m_eBlendTerrainStackSource          = (TerrainStack.Stack.ESourceDatamap)binaryReader.ReadInt32();
                        m_eAlphaSource                      = (Modifier.Blend.EAlphaSource)binaryReader.ReadInt32();
                        m_nDoInvertAlpha                    = FileIO.Binary.ReadBool(binaryReader);
                        m_zAlphaFilespec                    = FileIO.Binary.ReadString(binaryReader, 256);
                        m_iAlphaTerrainStackIndex           = binaryReader.ReadInt32();
                        m_lAlphaTerrainStackGUID            = binaryReader.ReadInt64();
                        m_eAlphaTerrainStackSource          = (TerrainStack.Stack.ESourceDatamap)binaryReader.ReadInt32();
                        m_fBlendAmount                      = binaryReader.ReadSingle();

                        // Read padding.
                        binaryReader.ReadBytes(FILE_BLOCK_PADDING_V2);
                    }

                    // A bad end marker is only logged; the values already read are kept and still
                    // validated.
                    if (FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader) == false)
                    {
                        CLog.Write(CLog.EEventLevel.Debug, CLog.EEventID.Debug_FileBlock,
                            MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
                    }

                    // Clamps whatever was read, e.g. a stored blend amount of 250 becomes 100.
                    ValidateProperties();
                    break;
                #endregion
                // Version 0 and any other version land here; nothing past the version is read and
                // the settings stay unchanged.
                case 0:
                default:
                    CLog.Write(CLog.EEventLevel.Debug, CLog.EEventID.Debug_FileBlock,
                        MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                    break;
            }
        }

        /// <summary>
        /// Always writes a V2 block: the 704 size, the name and V2 version, then the fields in
        /// exactly the order the V2 branch of ReadBlock reads them, 12 padding bytes and the end
        /// fields. Any change to this order or to a field width must be mirrored in ReadBlock and
        /// the size constants.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE_V2);
            FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION_V2);

            FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write((Int32)m_eBlendSource);
            binaryWriter.Write(m_fBlendConstantValue);
            // Filespecs take a fixed 256 width here, matching the 256 read back and the 256 limit
            // applied in ParsePropertiesString.
            FileIO.Binary.WriteString(binaryWriter, m_zBlendFilespec, 256);
            binaryWriter.Write(m_iBlendTerrainStackIndex);
            binaryWriter.Write(m_lBlendTerrainStackGUID);
            binaryWriter.Write((Int32)m_eBlendTerrainStackSource);
            binaryWriter.Write((Int32)m_eAlphaSource);
            FileIO.Binary.WriteBool(binaryWriter, m_nDoInvertAlpha);
            FileIO.Binary.WriteString(binaryWriter, m_zAlphaFilespec, 256);
            binaryWriter.Write(m_iAlphaTerrainStackIndex);
            binaryWriter.Write(m_lAlphaTerrainStackGUID);
            binaryWriter.Write((Int32)m_eAlphaTerrainStackSource);
            binaryWriter.Write(m_fBlendAmount);

            // Write padding.
            FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING_V2);

            FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Resolves each stored GUID to its current position in the terrain stack and stores that
        /// as the index. A lookup result of 0 also clears the GUID, so from then on the device
        /// holds index 0 with GUID 0 for that source.
        /// </summary>
        public override void FixupTerrainStackIndexes()
        {
            m_iBlendTerrainStackIndex = TerrainStack.Stack.GetStackItemGUIDIndex(m_lBlendTerrainStackGUID);
            if (m_iBlendTerrainStackIndex == 0)
            {
                m_lBlendTerrainStackGUID = 0;
            }

            m_iAlphaTerrainStackIndex = TerrainStack.Stack.GetStackItemGUIDIndex(m_lAlphaTerrainStackGUID);
            if (m_iAlphaTerrainStackIndex == 0)
            {
                m_lAlphaTerrainStackGUID = 0;
            }
        }

        #endregion

        /// <summary>
        /// Assigns the source device's target datamap and colorset plus every blend and alpha
        /// setting. It does not copy name, comment or the two caches and does not validate, so
        /// CreateBlendSource must run before a file or terrain stack source can execute.
        /// </summary>
        public void Copy(BlendDevice cSource)
        {
            m_cDatamap                      = cSource.Datamap;
            m_cColorset                     = cSource.Colorset;
            m_eBlendSource                  = cSource.BlendSource;
            m_fBlendConstantValue           = cSource.BlendConstantValue;
            m_zBlendFilespec                = cSource.BlendFilespec;
            m_iBlendTerrainStackIndex       = cSource.BlendTerrainStackIndex;
            m_lBlendTerrainStackGUID        = cSource.BlendTerrainStackGUID;
            m_eBlendTerrainStackSource      = cSource.BlendTerrainStackSource;
            m_eAlphaSource                  = cSource.AlphaSource;
            m_nDoInvertAlpha                = cSource.DoInvertAlpha;
            m_zAlphaFilespec                = cSource.AlphaFilespec;
            m_iAlphaTerrainStackIndex       = cSource.AlphaTerrainStackIndex;
            m_lAlphaTerrainStackGUID        = cSource.AlphaTerrainStackGUID;
            m_eAlphaTerrainStackSource      = cSource.AlphaTerrainStackSource;
            m_fBlendAmount                  = cSource.BlendAmount;
        }

        /// <summary>
        /// Sets every blend, alpha and amount setting in one call and then clamps them; like the
        /// setters, it does not reload the caches.
        /// </summary>
        public void SetProperties(
            Modifier.Blend.EBlendSource eBlendSource, Single fBlendConstantValue, string zBlendFilespec,
            Int32 iBlendTerrainStackIndex, Int64 lBlendTerrainStackGUID,
            TerrainStack.Stack.ESourceDatamap eBlendTerrainStackSource,
            Modifier.Blend.EAlphaSource eAlphaSource, bool nDoInvertAlpha, string zAlphaFilespec,
            Int32 iAlphaTerrainStackIndex, Int64 lAlphaTerrainStackGUID,
            TerrainStack.Stack.ESourceDatamap eAlphaTerrainStackSource, Single fBlendAmount)
        {
            // Blend Source.
            m_eBlendSource                  = eBlendSource;
            m_fBlendConstantValue           = fBlendConstantValue;
            m_zBlendFilespec                = zBlendFilespec;
            m_iBlendTerrainStackIndex       = iBlendTerrainStackIndex;
            m_lBlendTerrainStackGUID        = lBlendTerrainStackGUID;
            m_eBlendTerrainStackSource      = eBlendTerrainStackSource;

            // Alpha Source.
            m_eAlphaSource                  = eAlphaSource;
            m_nDoInvertAlpha                = nDoInvertAlpha;
            m_zAlphaFilespec                = zAlphaFilespec;
            m_iAlphaTerrainStackIndex       = iAlphaTerrainStackIndex;
            m_lAlphaTerrainStackGUID        = lAlphaTerrainStackGUID;
            m_eAlphaTerrainStackSource      = eAlphaTerrainStackSource;

            // Blend settings.
            m_fBlendAmount                  = fBlendAmount;

            ValidateProperties();
        }

        /// <summary>
        /// Loads the caches the current sources need, sized to iWidth by iLength: the blend cache
        /// for an ExternalFile or TerrainStack blend source, the alpha cache for an ExternalFile or
        /// TerrainStack alpha source. A constant blend or no alpha loads nothing and leaves any
        /// earlier cache in place.
        /// </summary>
        public void CreateBlendSource(int iWidth, int iLength)
        {
            switch (m_eBlendSource)
            {
                case Modifier.Blend.EBlendSource.ExternalFile:
                    LoadBlendFilespec(iWidth, iLength);
                    break;

                case Modifier.Blend.EBlendSource.TerrainStack:
                    LoadBlendTerrainStack(iWidth, iLength);
                    break;

                case Modifier.Blend.EBlendSource.ConstantValue:
                default:
                    break;
            }

            switch (m_eAlphaSource)
            {
                case Modifier.Blend.EAlphaSource.ExternalFile:
                    LoadAlphaFilespec(iWidth, iLength);
                    break;

                case Modifier.Blend.EAlphaSource.TerrainStack:
                    LoadAlphaTerrainStack(iWidth, iLength);
                    break;

                case Modifier.Blend.EAlphaSource.None:
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads only the blend cache, choosing the same way as the first switch of
        /// CreateBlendSource; the alpha cache is left untouched.
        /// </summary>
        public void CreateBlendBlend(int iWidth, int iLength)
        {
            switch (m_eBlendSource)
            {
                case Modifier.Blend.EBlendSource.ExternalFile:
                    LoadBlendFilespec(iWidth, iLength);
                    break;

                case Modifier.Blend.EBlendSource.TerrainStack:
                    LoadBlendTerrainStack(iWidth, iLength);
                    break;

                case Modifier.Blend.EBlendSource.ConstantValue:
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads only the alpha cache, choosing the same way as the second switch of
        /// CreateBlendSource; the blend cache is left untouched.
        /// </summary>
        public void CreateBlendAlpha(int iWidth, int iLength)
        {
            switch (m_eAlphaSource)
            {
                case Modifier.Blend.EAlphaSource.ExternalFile:
                    LoadAlphaFilespec(iWidth, iLength);
                    break;

                case Modifier.Blend.EAlphaSource.TerrainStack:
                    LoadAlphaTerrainStack(iWidth, iLength);
                    break;

                case Modifier.Blend.EAlphaSource.None:
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills the blend cache from the heightmap file named by m_zBlendFilespec and resamples it
        /// to iWidth by iLength. A zero width or length, or a null or empty filespec, releases the
        /// cache instead.
        /// </summary>
        public void LoadBlendFilespec(int iWidth, int iLength)
        {
            if (iWidth == 0 || iLength == 0)
            {
                m_cBlendDatamap.Release();
                return;
            }

            if (String.IsNullOrEmpty(m_zBlendFilespec))
            {
                m_cBlendDatamap.Release();
                return;
            }

            // If the file cannot be loaded the method returns without resampling, so the cache
            // holds whatever HeightmapLoad left in it.
            if (FileFormats.Common.HeightmapLoad(m_zBlendFilespec, m_cBlendDatamap) == false)
            {
                return;
            }
            // Resamples the cache in place at Best quality; null is passed for the background
            // worker.
            m_cResample.Execute(m_cBlendDatamap, iWidth, iLength, Modifier.Resample.EQuality.Best, null);
        }

        /// <summary>
        /// Copies one layer of the terrain stack item at m_iBlendTerrainStackIndex into the blend
        /// cache and resamples it to iWidth by iLength. The index comes from the 0..998 clamp in
        /// ValidateProperties or from FixupTerrainStackIndexes.
        /// </summary>
        public void LoadBlendTerrainStack(int iWidth, int iLength)
        {
            if (iWidth == 0 || iLength == 0)
            {
                m_cBlendDatamap.Release();
                return;
            }

            // The source selector picks which layer of the item is cloned: its heightmap, its
            // mask, or result mask A or B. A value outside these cases clones nothing and
            // resamples the current cache content.
            switch (m_eBlendTerrainStackSource)
            {
                case TerrainStack.Stack.ESourceDatamap.Datamap:
                    // Use heightmap for height info.
                    if (m_cBlendDatamap.Clone(TerrainStack.Stack.Items[m_iBlendTerrainStackIndex].Datamap) == false)
                    {
                        return;
                    }
                    break;

                case TerrainStack.Stack.ESourceDatamap.Mask:
                    // Use mask for height info.
                    if (m_cBlendDatamap.Clone(TerrainStack.Stack.Items[m_iBlendTerrainStackIndex].Mask) == false)
                    {
                        return;
                    }
                    break;

                case TerrainStack.Stack.ESourceDatamap.ResultMaskA:
                    // Use result mask for height info.
                    if (m_cBlendDatamap.Clone(TerrainStack.Stack.Items[m_iBlendTerrainStackIndex].ResultMaskA) == false)
                    {
                        return;
                    }
                    break;

                case TerrainStack.Stack.ESourceDatamap.ResultMaskB:
                    // Use result mask for height info.
                    if (m_cBlendDatamap.Clone(TerrainStack.Stack.Items[m_iBlendTerrainStackIndex].ResultMaskB) == false)
                    {
                        return;
                    }
                    break;
            }

            // Runs after any successful clone and brings the cloned layer to the requested width
            // and length, whatever the layer's own size.
            m_cResample.Execute(m_cBlendDatamap, iWidth, iLength, Modifier.Resample.EQuality.Best, null);
        }

        /// <summary>
        /// Alpha counterpart of LoadBlendFilespec: reads m_zAlphaFilespec into the alpha cache,
        /// with the same zero-size, empty-filespec and load-failure rules.
        /// </summary>
        public void LoadAlphaFilespec(int iWidth, int iLength)
        {
            if (iWidth == 0 || iLength == 0)
            {
                m_cAlphaDatamap.Release();
                return;
            }

            if (String.IsNullOrEmpty(m_zAlphaFilespec))
            {
                m_cAlphaDatamap.Release();
                return;
            }

            if (FileFormats.Common.HeightmapLoad(m_zAlphaFilespec, m_cAlphaDatamap) == false)
            {
                return;
            }
            m_cResample.Execute(m_cAlphaDatamap, iWidth, iLength, Modifier.Resample.EQuality.Best, null);
        }

        /// <summary>
        /// Alpha counterpart of LoadBlendTerrainStack, using m_iAlphaTerrainStackIndex and
        /// m_eAlphaTerrainStackSource to pick the item and layer for the alpha cache.
        /// </summary>
        public void LoadAlphaTerrainStack(int iWidth, int iLength)
        {
            if (iWidth == 0 || iLength == 0)
            {
                m_cAlphaDatamap.Release();
                return;
            }

            switch (m_eAlphaTerrainStackSource)
            {
                case TerrainStack.Stack.ESourceDatamap.Datamap:
                    // Use heightmap for height info.
                    if (m_cAlphaDatamap.Clone(TerrainStack.Stack.Items[m_iAlphaTerrainStackIndex].Datamap) == false)
                    {
                        return;
                    }
                    break;

                case TerrainStack.Stack.ESourceDatamap.Mask:
                    // Use mask for height info.
                    if (m_cAlphaDatamap.Clone(TerrainStack.Stack.Items[m_iAlphaTerrainStackIndex].Mask) == false)
                    {
                        return;
                    }
                    break;

                case TerrainStack.Stack.ESourceDatamap.ResultMaskA:
                    // Use result mask for height info.
                    if (m_cAlphaDatamap.Clone(TerrainStack.Stack.Items[m_iAlphaTerrainStackIndex].ResultMaskA) == false)
                    {
                        return;
                    }
                    break;

                case TerrainStack.Stack.ESourceDatamap.ResultMaskB:
                    // Use result mask for height info.
                    if (m_cAlphaDatamap.Clone(TerrainStack.Stack.Items[m_iAlphaTerrainStackIndex].ResultMaskB) == false)
                    {
                        return;
                    }
                    break;
            }

            m_cResample.Execute(m_cAlphaDatamap, iWidth, iLength, Modifier.Resample.EQuality.Best, null);
        }

        #endregion
        #region Internal Methods

        /// <summary>
        /// Builds one comma-separated line of 18 fields: identifier and group as integers, title,
        /// name and comment, then the 13 settings in V2 block order. Commas inside fields would
        /// break the split in ParsePropertiesString. Name and comment commas therefore become ';',
        /// which is not undone on parsing, and filespec commas become '|', which is undone, e.g.
        /// "a,b.png" is written as "a|b.png". Any exception yields an empty string.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder sbProperties = new StringBuilder();

                // Integer and String Types.
                sbProperties.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                sbProperties.Append(",");
                sbProperties.Append(Enumx.ToIntToString(m_eDeviceGroup));
                sbProperties.Append(",");
                sbProperties.Append(m_zDeviceTitle);
                sbProperties.Append(",");
                // A null name or comment appends nothing, leaving an empty field between the
                // commas.
                sbProperties.Append(m_zDeviceName?.Replace(',', ';'));
                sbProperties.Append(",");
                sbProperties.Append(m_zDeviceComment?.Replace(',', ';'));
                sbProperties.Append(",");

                sbProperties.Append(Enumx.ToIntToString(m_eBlendSource));
                sbProperties.Append(",");
                // "G9" with the invariant culture gives enough digits to round-trip a Single and
                // always uses '.' as the decimal separator, so the value reads back the same on
                // any machine culture.
                sbProperties.Append(m_fBlendConstantValue.ToString("G9", CultureInfo.InvariantCulture));
                sbProperties.Append(",");
                sbProperties.Append(m_zBlendFilespec?.Replace(',', '|'));
                sbProperties.Append(",");
                sbProperties.Append(Convert.ToString(m_iBlendTerrainStackIndex));
                sbProperties.Append(",");
                sbProperties.Append(Convert.ToString(m_lBlendTerrainStackGUID));
                sbProperties.Append(",");
                sbProperties.Append(Enumx.ToIntToString(m_eBlendTerrainStackSource));
                sbProperties.Append(",");
                sbProperties.Append(Enumx.ToIntToString(m_eAlphaSource));
                sbProperties.Append(",");
                // Convert.ToString on a bool gives "True" or "False", which Boolean.TryParse reads
                // back.
                sbProperties.Append(Convert.ToString(m_nDoInvertAlpha));
                sbProperties.Append(",");
                sbProperties.Append(m_zAlphaFilespec?.Replace(',', '|'));
                sbProperties.Append(",");
                sbProperties.Append(Convert.ToString(m_iAlphaTerrainStackIndex));
                sbProperties.Append(",");
                sbProperties.Append(Convert.ToString(m_lAlphaTerrainStackGUID));
                sbProperties.Append(",");
                sbProperties.Append(Enumx.ToIntToString(m_eAlphaTerrainStackSource));
                sbProperties.Append(",");
                sbProperties.Append(m_fBlendAmount.ToString("G9", CultureInfo.InvariantCulture));

                return sbProperties.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Parses a line built by CreatePropertiesString back into the settings. Every problem
        /// throws FormatException: a wrong field count, an identifier, group or title that differs
        /// from this device's, or a value that fails to parse. The catch then calls Default and
        /// returns false; on success the values are clamped and true is returned.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                // Number of properties read.
                int iPropertyIndex                              = 0;

                // Properties String.
                string[] zPropertiesStringArray                 = zProperties.Split(',');

                // Check number of properties.
                if (zPropertiesStringArray.Length != PROPERTIES_COUNT_V2 + 5)
                {
                    throw new FormatException();
                }

                // Device Identifier.
                FileFormats.Hmes.TSworld.EBlockIdentifier eTempDeviceIdentifier;
                // Identifier, group and title must all equal this device's own, which rejects
                // lines made by another device type even when the field count happens to match.
                if (Enumx.ParseIntString(zPropertiesStringArray[iPropertyIndex++], out eTempDeviceIdentifier) == true)
                {
                    if (eTempDeviceIdentifier != m_eDeviceIdentifier)
                    {
                        // Our Device Identifiers MUST be the same.
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                // Device Group.
                EDeviceGroup eTempDeviceGroup;
                if (Enumx.ParseIntString(zPropertiesStringArray[iPropertyIndex++], out eTempDeviceGroup) == true)
                {
                    if (eTempDeviceGroup != m_eDeviceGroup)
                    {
                        // Our Device Groups MUST be the same.
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                // Device Title.
                if (String.Equals(zPropertiesStringArray[iPropertyIndex++], m_zDeviceTitle) == false)
                {
                    throw new FormatException();
                }

                m_zDeviceName                                   = Stringx.Left(zPropertiesStringArray[iPropertyIndex++], DEVICE_NAME_LENGTH);
                m_zDeviceComment                                = Stringx.Left(zPropertiesStringArray[iPropertyIndex++], DEVICE_COMMENT_LENGTH);

                // Blending Source.
                Modifier.Blend.EBlendSource eBlendSource;
                if (Enumx.ParseIntString(zPropertiesStringArray[iPropertyIndex++], out eBlendSource) == true)
                {
                    m_eBlendSource = eBlendSource;
                }
                else
                {
                    throw new FormatException();
                }

                Single fTemp;
                // Parsed with the invariant culture to match the "G9" output of
                // CreatePropertiesString.
                if (Single.TryParse(zPropertiesStringArray[iPropertyIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fTemp) == true)
                {
                    m_fBlendConstantValue                           = fTemp;
                }
                else
                {
                    throw new FormatException();
                }

                // '|' turns back into ',' to undo the substitution made when the line was built,
                // and Stringx.Left limits the result to the 256 width of the block field.
                m_zBlendFilespec                                = Stringx.Left(zPropertiesStringArray[iPropertyIndex++].Replace('|', ','), 256);

                int iTemp;
                // Integers are parsed with TryParse's current-culture defaults, unlike the floats.
                if (Int32.TryParse(zPropertiesStringArray[iPropertyIndex++], out iTemp) == true)
                {
                    m_iBlendTerrainStackIndex                       = iTemp;
                }
                else
                {
                    throw new FormatException();
                }

                Int64 lTemp;
                if (Int64.TryParse(zPropertiesStringArray[iPropertyIndex++], out lTemp) == true)
                {
                    m_lBlendTerrainStackGUID                        = lTemp;
                }
                else
                {
                    throw new FormatException();
                }

                TerrainStack.Stack.ESourceDatamap eBlendTerrainStackSource;
                if (Enumx.ParseIntString(zPropertiesStringArray[iPropertyIndex++], out eBlendTerrainStackSource) == true)
                {
                    m_eBlendTerrainStackSource = eBlendTerrainStackSource;
                }
                else
                {
                    throw new FormatException();
                }

                // Alpha Source.
                Modifier.Blend.EAlphaSource eAlphaSource;
                if (Enumx.ParseIntString(zPropertiesStringArray[iPropertyIndex++], out eAlphaSource) == true)
                {
                    m_eAlphaSource = eAlphaSource;
                }
                else
                {
                    throw new FormatException();
                }

                bool bTemp;
                if (Boolean.TryParse(zPropertiesStringArray[iPropertyIndex++], out bTemp) == true)
                {
                    m_nDoInvertAlpha                                = bTemp;
                }
                else
                {
                    throw new FormatException();
                }

                m_zAlphaFilespec                                = Stringx.Left(zPropertiesStringArray[iPropertyIndex++].Replace('|', ','), 256);

                if (Int32.TryParse(zPropertiesStringArray[iPropertyIndex++], out iTemp) == true)
                {
                    m_iAlphaTerrainStackIndex                       = iTemp;
                }
                else
                {
                    throw new FormatException();
                }

                if (Int64.TryParse(zPropertiesStringArray[iPropertyIndex++], out lTemp) == true)
                {
                    m_lAlphaTerrainStackGUID                        = lTemp;
                }
                else
                {
                    throw new FormatException();
                }

                TerrainStack.Stack.ESourceDatamap eAlphaTerrainStackSource;
                if (Enumx.ParseIntString(zPropertiesStringArray[iPropertyIndex++], out eAlphaTerrainStackSource) == true)
                {
                    m_eAlphaTerrainStackSource = eAlphaTerrainStackSource;
                }
                else
                {
                    throw new FormatException();
                }

                // Blend settings.
                if (Single.TryParse(zPropertiesStringArray[iPropertyIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fTemp) == true)
                {
                    m_fBlendAmount                                  = fTemp;
                }
                else
                {
                    throw new FormatException();
                }

                // Parsing only checks that each value is well formed; ranges are enforced here,
                // e.g. a blend amount of -3 becomes 0.
                ValidateProperties();
                return true;
            }
            catch
            {
                // Default resets the blend, alpha and amount settings, so values parsed before the
                // failure are not kept.
                Default();
                return false;
            }
        }

        /// <summary>
        /// Clamps each setting into its range and never rejects one; a value outside the range
        /// moves to the nearest bound, e.g. a blend constant of 150 becomes 100 and -2 becomes 0.
        /// Enums are compared by numeric order, so an invalid value cast from a file ends at the
        /// first or last named member. Filespecs, the invert flag and the caches are not checked.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_eBlendSource < Modifier.Blend.EBlendSource.ConstantValue)
            {
                m_eBlendSource                          = Modifier.Blend.EBlendSource.ConstantValue;
            }
            if (m_eBlendSource > Modifier.Blend.EBlendSource.TerrainStack)
            {
                m_eBlendSource                          = Modifier.Blend.EBlendSource.TerrainStack;
            }
            if (m_fBlendConstantValue < 0)
            {
                m_fBlendConstantValue                   = 0;
            }
            if (m_fBlendConstantValue > 100)
            {
                m_fBlendConstantValue                   = 100;
            }
            if (m_iBlendTerrainStackIndex < 0)
            {
                m_iBlendTerrainStackIndex               = 0;
            }
            // Stack indexes are held to 0..998; the alpha index below gets the same limits.
            if (m_iBlendTerrainStackIndex > 998)
            {
                m_iBlendTerrainStackIndex               = 998;
            }
            if (m_lBlendTerrainStackGUID < GUID.GUID_MINIMUM)
            {
                m_lBlendTerrainStackGUID           = GUID.GUID_MINIMUM;
            }
            if (m_lBlendTerrainStackGUID > GUID.GUID_MAXIMUM)
            {
                m_lBlendTerrainStackGUID           = GUID.GUID_MAXIMUM;
            }
            if (m_eBlendTerrainStackSource < TerrainStack.Stack.ESourceDatamap.Datamap)
            {
                m_eBlendTerrainStackSource              = TerrainStack.Stack.ESourceDatamap.Datamap;
            }
            if (m_eBlendTerrainStackSource > TerrainStack.Stack.ESourceDatamap.ResultMaskB)
            {
                m_eBlendTerrainStackSource              = TerrainStack.Stack.ESourceDatamap.ResultMaskB;
            }
            if (m_eAlphaSource < Modifier.Blend.EAlphaSource.None)
            {
                m_eAlphaSource                          = Modifier.Blend.EAlphaSource.None;
            }
            if (m_eAlphaSource > Modifier.Blend.EAlphaSource.TerrainStack)
            {
                m_eAlphaSource                          = Modifier.Blend.EAlphaSource.TerrainStack;
            }
            if (m_iAlphaTerrainStackIndex < 0)
            {
                m_iAlphaTerrainStackIndex               = 0;
            }
            if (m_iAlphaTerrainStackIndex > 998)
            {
                m_iAlphaTerrainStackIndex               = 998;
            }
            if (m_lAlphaTerrainStackGUID < GUID.GUID_MINIMUM)
            {
                m_lAlphaTerrainStackGUID           = GUID.GUID_MINIMUM;
            }
            if (m_lAlphaTerrainStackGUID > GUID.GUID_MAXIMUM)
            {
                m_lAlphaTerrainStackGUID           = GUID.GUID_MAXIMUM;
            }
            if (m_eAlphaTerrainStackSource < TerrainStack.Stack.ESourceDatamap.Datamap)
            {
                m_eAlphaTerrainStackSource              = TerrainStack.Stack.ESourceDatamap.Datamap;
            }
            if (m_eAlphaTerrainStackSource > TerrainStack.Stack.ESourceDatamap.ResultMaskB)
            {
                m_eAlphaTerrainStackSource              = TerrainStack.Stack.ESourceDatamap.ResultMaskB;
            }
            if (m_fBlendAmount < 0)
            {
                m_fBlendAmount                          = 0;
            }
            if (m_fBlendAmount > 100)
            {
                m_fBlendAmount                          = 100;
            }
        }

        #endregion
        #region Fields

        /// <summary>
        /// The blend engine and the resampler are created once per device and reused by every
        /// Execute and load call.
        /// </summary>
        Modifier.Blend m_cBlend                             = new Modifier.Blend();
        Resample m_cResample                                = new Resample();

        // Blend Source.
        Modifier.Blend.EBlendSource m_eBlendSource;
        /// <summary>
        /// Clamped to 0..100 like the blend amount.
        /// </summary>
        Single m_fBlendConstantValue;
        string m_zBlendFilespec;
        int m_iBlendTerrainStackIndex;
        /// <summary>
        /// FixupTerrainStackIndexes derives m_iBlendTerrainStackIndex from this GUID.
        /// </summary>
        Int64 m_lBlendTerrainStackGUID;
        TerrainStack.Stack.ESourceDatamap m_eBlendTerrainStackSource;
        /// <summary>
        /// Blend cache: it exists from construction and is emptied with Release or refilled by
        /// Clone and HeightmapLoad, never replaced.
        /// </summary>
        Datamap m_cBlendDatamap                             = new Datamap();

        // Alpha Source.
        Modifier.Blend.EAlphaSource m_eAlphaSource;
        bool m_nDoInvertAlpha;
        string m_zAlphaFilespec;
        int m_iAlphaTerrainStackIndex;
        Int64 m_lAlphaTerrainStackGUID;
        TerrainStack.Stack.ESourceDatamap m_eAlphaTerrainStackSource;
        /// <summary>
        /// Alpha cache, handled the same way as the blend cache.
        /// </summary>
        Datamap m_cAlphaDatamap                             = new Datamap();

        // Blend settings.
        Single m_fBlendAmount;
                                
        #endregion
    }
}
