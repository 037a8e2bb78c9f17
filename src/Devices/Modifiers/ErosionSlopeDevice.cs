/*
 * Wraps the slope erosion engine as a modifier device. It holds the erosion and mask-output
 * settings, passes them with a heightmap to ErosionSlope.Execute, keeps the resulting flow mask as
 * the device's result mask, and can write that mask to disk after each run. The settings move in
 * three ways: a fixed-size binary block, which standalone device files wrap in a header and
 * footer; a comma-separated properties string; and the edit dialog. The binary block and the
 * properties string each have a writer and a reader that must agree on field order. Loading,
 * parsing and SetProperties all finish by clamping through ValidateProperties, and Edit clamps
 * before it shows the dialog.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Erosion;
using QUAMERA.HMES.EventLog;
using static QUAMERA.HMES.FileFormats.Common;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.FrameSequence;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers;
using Common = QUAMERA.HMES.FileFormats.Hmes.Common;

// ___________________________________________________________________________
//
internal class ErosionSlopeDevice : BModifierDevice
{
    /// <summary>
    /// This name is written into every block header and checked on read. ReadBlock skips a block
    /// whose name or version differs from these constants.
    /// </summary>
    public const string FILE_BLOCK_NAME = "DevicesModifiersErosionSlopeDevice";
    private const uint FILE_BLOCK_VERSION = 0x01000000;

    /// <summary>
    /// This size is written with the start fields and checked by ReadBlock, so any change to the
    /// stored fields must be matched here or saved blocks are skipped on load.
    /// </summary>
    private const long FILE_BLOCK_SIZE = 496;               // sizeof(this.fileblock)
    /// <summary>
    /// 368 matches the byte sizes noted beside the fields. Eight 4-byte ints make 32 bytes: the
    /// seven int-stored settings, rain type included, plus the reserved slot after the evaporation
    /// rate. Three bools and the mask format at 4 bytes each add 16 more. The 256- and 64-byte
    /// strings bring the total to 32 + 16 + 320 = 368.
    /// </summary>
    private const long FILE_BLOCK_PROPERTIES_LENGTH = 368;  // byte count of all properties
    /// <summary>
    /// The padding is zero, so the padding read and write move no bytes, but both sides still pass
    /// this count so they stay symmetric.
    /// </summary>
    private const int FILE_BLOCK_PADDING = 0;               // byte count of padding on the end

    /// <summary>
    /// ParsePropertiesString expects PROPERTIES_COUNT + 4 = 18 comma-separated parts, which is the
    /// number CreatePropertiesString emits.
    /// </summary>
    private const int PROPERTIES_COUNT = 14;

    /// <summary>
    /// These are the settings fields, and the hex notes give the bytes each takes in the file
    /// block. Their ranges are enforced only by ValidateProperties, never by the property setters.
    /// </summary>
    private int m_iErosionRate;               // 0x04
    private int m_iDiffusionRate;             // 0x04
    private int m_iRainAmount;                // 0x04
    private ErosionSlope.ERainType m_eRainType;       // 0x04
    private int m_iEvaporationRate;           // 0x04
    private int m_iSmoothStrength;            // 0x04
    private int m_iPasses;                    // 0x04

    private bool m_nDoSaveMasks;              // 0x04
    private bool m_nDoAutoExposureMasks;      // 0x04
    private bool m_nDoSmoothMasks;            // 0x04
    private EMaskFormat m_eMaskFormat;        // 0x04

    /// <summary>
    /// The folder and file name are stored in fixed 256- and 64-byte slots, and values taken from
    /// the properties string are cut to these lengths.
    /// </summary>
    private string m_zMasksFolder;            // 0x100
    private string m_zFlowMaskFileName;       // 0x40
    // ___________________________________________________________________________
    //
    private ErosionSlope m_cErosionSlope = new ErosionSlope();
    /// <summary>
    /// The engine fills this flow mask during Execute. FlowMask and ResultMaskA both return this
    /// same object, and Default releases it.
    /// </summary>
    private Datamap m_cFlowMask = new Datamap();
    private FrameSettings m_cFrameSettings = new FrameSettings();


    /// <summary>
    /// Sets the device's identity, captions, capabilities and the block size used when writing,
    /// then calls Default so a new device starts with in-range settings.
    /// </summary>
    public ErosionSlopeDevice()
    {
        m_eDeviceType               = DeviceManager.EDeviceType.ModifierErosionSlope;
        m_eDeviceIdentifier         = EBlockIdentifier.DeviceModifierErosionSlope;
        m_eDeviceGroup              = EDeviceGroup.ModifierErosion;

        m_zDeviceTitle              = Resources.zDevices_Modifiers_ErosionSlopeDevice_Title;
        m_zDeviceName               = Resources.zDevices_Modifiers_ErosionSlopeDevice_Name;
        m_zDeviceComment            = Resources.zDevices_Modifiers_ErosionSlopeDevice_Title;

        m_lFileBlockSizeInBytes     = FILE_BLOCK_SIZE;
        m_nDoesSupportTerrainStackMask = true;

        m_lMemoryUsed               = 6;
        m_nDoesSupportMultiThread   = true;
        m_nHasResultMaskA           = true;

        m_zResultMaskACaption       = Resources.zDevices_Modifiers_ErosionSlopeDevice_MaskFlow;

        Default();
    }
    // ___________________________________________________________________________
    //
    public static string FileBlockName
    {
        get
        {
            return FILE_BLOCK_NAME;
        }
    }
    public static long FileBlockSize
    {
        get
        {
            return FILE_BLOCK_SIZE;
        }
    }
    public static uint FileBlockVersion
    {
        get
        {
            return FILE_BLOCK_VERSION;
        }
    }

    /// <summary>
    /// The property setters store values exactly as given; clamping happens only at the next
    /// ValidateProperties call, from Edit, ReadBlock, SetProperties or ParsePropertiesString.
    /// </summary>
    public int ErosionRate
    {
        get
        {
            return m_iErosionRate;
        }
        set
        {
            m_iErosionRate = value;
        }
    }
    public int DiffusionRate
    {
        get
        {
            return m_iDiffusionRate;
        }
        set
        {
            m_iDiffusionRate = value;
        }
    }
    public int RainAmount
    {
        get
        {
            return m_iRainAmount;
        }
        set
        {
            m_iRainAmount = value;
        }
    }
    public ErosionSlope.ERainType RainType
    {
        get
        {
            return m_eRainType;
        }
        set
        {
            m_eRainType = value;
        }
    }
    public int EvaporationRate
    {
        get
        {
            return m_iEvaporationRate;
        }
        set
        {
            m_iEvaporationRate = value;
        }
    }
    public int SmoothStrength
    {
        get
        {
            return m_iSmoothStrength;
        }
        set
        {
            m_iSmoothStrength = value;
        }
    }
    public int Passes
    {
        get
        {
            return m_iPasses;
        }
        set
        {
            m_iPasses = value;
        }
    }

    public bool DoSaveMasks
    {
        get
        {
            return m_nDoSaveMasks;
        }
        set
        {
            m_nDoSaveMasks = value;
        }
    }
    public bool DoAutoExposureMasks
    {
        get
        {
            return m_nDoAutoExposureMasks;
        }
        set
        {
            m_nDoAutoExposureMasks = value;
        }
    }
    public bool DoSmoothMasks
    {
        get
        {
            return m_nDoSmoothMasks;
        }
        set
        {
            m_nDoSmoothMasks = value;
        }
    }
    public EMaskFormat MaskFileFormat
    {
        get
        {
            return m_eMaskFormat;
        }
        set
        {
            m_eMaskFormat = value;
        }
    }

    public string MasksFolder
    {
        get
        {
            return m_zMasksFolder;
        }
        set
        {
            m_zMasksFolder = value;
        }
    }
    /// <summary>
    /// This is the same object as ResultMaskA, so callers of either property see the engine's
    /// latest output.
    /// </summary>
    public Datamap FlowMask
    {
        get
        {
            return m_cFlowMask;
        }
    }
    public override Datamap ResultMaskA
    {
        get
        {
            return m_cFlowMask;
        }
    }

    public string FlowMaskFileName
    {
        get
        {
            return m_zFlowMaskFileName;
        }
        set
        {
            m_zFlowMaskFileName = value;
        }
    }
    // ___________________________________________________________________________
    //
    public FrameSettings FrameSettings
    {
        get
        {
            return m_cFrameSettings;
        }
    }
    // ___________________________________________________________________________
    //
    // IDevice
    //
    public override void Default()
    {
        // Clears any timing left from a previous run.
        m_swStopwatch.Reset();

        // These factory values all sit inside the ValidateProperties ranges; for example, 20
        // passes lies within 10..1000.
        m_iErosionRate = 500;
        m_iDiffusionRate = 250;
        m_iRainAmount = 100;
        m_eRainType = ErosionSlope.ERainType.Constant;
        m_iEvaporationRate = 250;
        m_iSmoothStrength = 0;
        m_iPasses = 20;

        m_nDoSaveMasks = false;
        m_nDoAutoExposureMasks = false;
        m_nDoSmoothMasks = false;
        // The mask format and output folder come from application settings and the user's
        // documents folder, not from constants.
        m_eMaskFormat = Settings.File.DefaultMaskFileFormat;
        m_zMasksFolder = Folders.DocumentsFolder();

        m_zFlowMaskFileName = Resources.zDevices_Modifiers_ErosionSlopeDevice_MaskFileNameFlow;

        // Drops any flow mask from an earlier run, but only when the mask is valid.
        if (m_cFlowMask.IsValid)
        {
            m_cFlowMask.Release();
        }

        m_cFrameSettings.Default();
    }
    public override bool Edit(xUCViewportControl cViewportControl)
    {
        // Clamps the values first, so the dialog opens with in-range values even after direct
        // property writes.
        ValidateProperties();

        // When editing is to be skipped, reports success without showing the dialog.
        if (m_nDoSkipEdit)
        {
            return true;
        }

        // The dialog receives this device and the viewport. Edit returns true only when the dialog
        // closes with OK.
        using (xformModifierErosionSlope xform = new())
        {
            xform.dlgErosionSlopeDevice = this;
            xform.dlgEditorViewportControl = cViewportControl;

            if (xform.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }
    }
    public override bool Execute(BackgroundWorker cBackgroundWorker)
    {
        // Passes the frame settings to the engine before the run; the engine writes its flow
        // output into m_cFlowMask.
        m_cErosionSlope.FrameSettings = m_cFrameSettings;

        // Calling Reset before Start makes the stopwatch measure only this run.
        m_swStopwatch.Reset();
        m_swStopwatch.Start();

        // This overload runs on the device's own m_cDatamap and passes the background worker
        // through to the engine.
        bool nResult = m_cErosionSlope.Execute(m_cDatamap, m_cFlowMask, m_iErosionRate, m_iDiffusionRate, m_iRainAmount, m_eRainType, m_iEvaporationRate, m_iSmoothStrength, m_nDoAutoExposureMasks, m_nDoSmoothMasks, m_iPasses, cBackgroundWorker);

        m_swStopwatch.Stop();

        // Mask saving follows the run whatever its result. SaveMasks returns at once unless
        // DoSaveMasks is set, a file name exists and the flow mask is non-empty.
        SaveMasks();

        return nResult;
    }
    /// <summary>
    /// Runs the same erosion against a datamap the caller supplies instead of m_cDatamap; the flow
    /// mask still goes into this device's m_cFlowMask.
    /// </summary>
    public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
        m_swStopwatch.Reset();
        m_swStopwatch.Start();

        bool nResult = m_cErosionSlope.Execute(cDatamap, m_cFlowMask, m_iErosionRate, m_iDiffusionRate, m_iRainAmount, m_eRainType, m_iEvaporationRate, m_iSmoothStrength, m_nDoAutoExposureMasks, m_nDoSmoothMasks, m_iPasses, cBackgroundWorker);

        m_swStopwatch.Stop();

        SaveMasks();

        return nResult;
    }
    /// <summary>
    /// Reads the fields in exactly the order WriteBlock writes them. If the size check or the
    /// name/version check fails, the method logs and returns before reading any setting, so the
    /// current values stay as they were.
    /// </summary>
    public override void ReadBlock(BinaryReader binaryReader)
    {
        if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
        {
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
            return;
        }

        if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
        {
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
            return;
        }

        // ___________________________________________________________________
        //
        m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
        m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

        m_iErosionRate            = binaryReader.ReadInt32();
        m_iDiffusionRate          = binaryReader.ReadInt32();
        m_iRainAmount             = binaryReader.ReadInt32();
        m_eRainType               = (ErosionSlope.ERainType)binaryReader.ReadInt32();
        m_iEvaporationRate        = binaryReader.ReadInt32();

        // This reserved 4-byte slot is written as 0 by WriteBlock. It must still be read here, or
        // every later field would be read four bytes out of place.
        binaryReader.ReadInt32();

        m_iSmoothStrength         = binaryReader.ReadInt32();
        m_iPasses                 = binaryReader.ReadInt32();

        // Bools and strings go through the Binary helpers, whose widths must match the write side;
        // the strings use the same 256 and 64 lengths as WriteBlock.
        m_nDoSaveMasks            = Binary.ReadBool(binaryReader);
        m_nDoAutoExposureMasks    = Binary.ReadBool(binaryReader);
        m_nDoSmoothMasks          = Binary.ReadBool(binaryReader);
        m_eMaskFormat             = (EMaskFormat)binaryReader.ReadInt32();

        m_zMasksFolder            = Binary.ReadString(binaryReader, 256);
        m_zFlowMaskFileName       = Binary.ReadString(binaryReader, 64);

        binaryReader.ReadBytes(FILE_BLOCK_PADDING);

        // A bad end marker is only logged; the values already read are kept and are still clamped
        // below.
        if (!Common.ReadDataBlockEndFields(binaryReader))
        {
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
        }

        // Clamps the values read from the file; for example, a stored pass count of 5 becomes 10.
        ValidateProperties();
    }
    /// <summary>
    /// Writes the start fields with FILE_BLOCK_SIZE, then the name and version, then the settings
    /// in the order ReadBlock expects, then the end fields.
    /// </summary>
    public override void WriteBlock(BinaryWriter binaryWriter)
    {
        Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
        Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

        // ___________________________________________________________________
        //
        Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
        Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

        binaryWriter.Write(m_iErosionRate);
        binaryWriter.Write(m_iDiffusionRate);
        binaryWriter.Write(m_iRainAmount);
        binaryWriter.Write((int)m_eRainType);
        binaryWriter.Write(m_iEvaporationRate);

        // This zero fills the reserved slot that ReadBlock reads and discards; removing it on one
        // side only would shift every later field.
        binaryWriter.Write(0);

        binaryWriter.Write(m_iSmoothStrength);
        binaryWriter.Write(m_iPasses);

        Binary.WriteBool(binaryWriter, m_nDoSaveMasks);
        Binary.WriteBool(binaryWriter, m_nDoAutoExposureMasks);
        Binary.WriteBool(binaryWriter, m_nDoSmoothMasks);
        binaryWriter.Write((int)m_eMaskFormat);

        Binary.WriteString(binaryWriter, m_zMasksFolder, 256);
        Binary.WriteString(binaryWriter, m_zFlowMaskFileName, 64);

        Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

        Common.WriteDataBlockEndFields(binaryWriter);
    }
    /// <summary>
    /// Asks the user for a device file, checks the modifier header, then reads this device's block
    /// from it. A cancelled dialog (empty filespec) returns true with no change, and a bad header
    /// shows a warning and returns false. Any exception is reported through ErrorManager and
    /// returns false.
    /// </summary>
    public override bool LoadFile()
    {
        bool nResult;

        String zFilespec = FileDialogx.GetDeviceOpenFilespec(FileFilter.FilterTSerosionslopeOpen);
        if (string.IsNullOrEmpty(zFilespec))
        {
            return true;
        }

        FileStream? fileStream = null;

        try
        {
            fileStream = System.IO.File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
            using (BinaryReader binaryReader = new(fileStream, Encoding.ASCII))
            {
                // The reader now owns the stream and disposes it. Clearing the local keeps the
                // finally block from disposing it a second time. If the reader constructor throws,
                // the local is still set and the finally block closes the stream.
                fileStream = null;

                if (Common.ReadModifierHeader(binaryReader))
                {
                    ReadBlock(binaryReader);

                    nResult = true;
                }
                else
                {
                    nResult = false;
                }
            }

            // The result is checked after the reader is disposed, so the message box or log entry
            // comes after the file has been closed.
            if (!nResult)
            {
                MessageBoxx.Exclamation(Resources.zDevices_Modifiers_LoadFileInvalid);
            }
            else
            {
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zDevices_Modifiers_ErosionSlope_LoadFile_EventLog);
            }
            return nResult;
        }
        catch (Exception ex)
        {
            ErrorManager.SetError(Resources.z_File_Error_Read, ex);
            ErrorManager.ShowErrorMsgbox();

            return false;
        }
        finally
        {
            if (fileStream != null)
            {
                fileStream.Dispose();
            }
        }
    }
    /// <summary>
    /// Writes the header, this device's block and the footer to a file the user chooses. Cancelling
    /// returns true. If Filex.CreateFileBackup fails, nothing is written and the method returns
    /// false.
    /// </summary>
    public override bool SaveFile()
    {
        String zFilespec = FileDialogx.GetDeviceSaveFilespec(FileFilter.FilterTSerosionslopeSave);
        if (string.IsNullOrEmpty(zFilespec))
        {
            return true;
        }

        if (!Filex.CreateFileBackup(zFilespec))
        {
            return false;
        }

        FileStream? fileStream = null;

        try
        {
            // FileMode.Create truncates any existing file, which is why the backup step must come
            // first.
            fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
            using (BinaryWriter binaryWriter = new(fileStream, Encoding.ASCII))
            {
                // Same ownership handoff as in LoadFile: the writer disposes the stream, and the
                // finally block covers only a failed writer construction.
                fileStream = null;

                Common.WriteModifierHeader(binaryWriter);
                WriteBlock(binaryWriter);
                Common.WriteModifierFooter(binaryWriter);
            }

            // The log entry is written only after the writer is disposed, that is, after its data
            // has been flushed to the file.
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zDevices_Modifiers_ErosionSlope_SaveFile_EventLog, zFilespec));

            return true;
        }
        catch (Exception ex)
        {
            ErrorManager.SetError(Resources.z_File_Error_Write, ex);
            ErrorManager.ShowErrorMsgbox();

            return false;
        }
        finally
        {
            if (fileStream != null)
            {
                fileStream.Dispose();
            }
        }
    }

    /// <summary>
    /// Takes every setting from the source. The colorset and datamap are taken by assignment, while
    /// the flow mask and frame settings go through their own Copy methods into this device's
    /// existing instances. No clamping is applied, so the source's values are kept as they are.
    /// </summary>
    public void Copy(ErosionSlopeDevice cSource)
    {
        m_cColorset         = cSource.Colorset;
        m_cDatamap          = cSource.Datamap;

        m_iErosionRate      = cSource.ErosionRate;
        m_iDiffusionRate    = cSource.DiffusionRate;
        m_iRainAmount       = cSource.RainAmount;
        m_eRainType         = cSource.RainType;
        m_iEvaporationRate  = cSource.EvaporationRate;
        m_iSmoothStrength   = cSource.SmoothStrength;
        m_iPasses           = cSource.Passes;

        m_nDoSaveMasks         = cSource.DoSaveMasks;
        m_nDoAutoExposureMasks = cSource.DoAutoExposureMasks;
        m_nDoSmoothMasks       = cSource.DoSmoothMasks;
        m_eMaskFormat          = cSource.MaskFileFormat;
        m_zMasksFolder         = cSource.MasksFolder;
        m_zFlowMaskFileName    = cSource.FlowMaskFileName;

        m_cFlowMask.Copy(cSource.FlowMask);
        m_cFrameSettings.Copy(cSource.FrameSettings);
    }
    /// <summary>
    /// Sets all settings at once and then clamps them. For example, passing iPasses = 2000 stores
    /// 1000, and passing a smoothing strength of -5 stores 0.
    /// </summary>
    public void SetProperties(int iErosionRate, int iDiffusionRate, int iRainAmount, ErosionSlope.ERainType eRainType, int iEvaporationRate, int iSmoothStrength, int iPasses, bool nDoSaveMasks, bool nDoAutoExposureMasks, bool nDoSmoothMasks, EMaskFormat eMaskFileFormat, string zMasksFolder, string zFlowMaskFileName)
    {
        m_iErosionRate          = iErosionRate;
        m_iDiffusionRate        = iDiffusionRate;
        m_iRainAmount           = iRainAmount;
        m_eRainType             = eRainType;
        m_iEvaporationRate      = iEvaporationRate;
        m_iSmoothStrength       = iSmoothStrength;
        m_iPasses               = iPasses;
        m_nDoSaveMasks          = nDoSaveMasks;
        m_nDoAutoExposureMasks  = nDoAutoExposureMasks;
        m_nDoSmoothMasks        = nDoSmoothMasks;
        m_eMaskFormat           = eMaskFileFormat;
        m_zMasksFolder          = zMasksFolder;
        m_zFlowMaskFileName     = zFlowMaskFileName;

        ValidateProperties();
    }

    /// <summary>
    /// Public entry point that uses the device's own format, folder and file name; it does nothing
    /// when mask saving is off.
    /// </summary>
    public void SaveMasks()
    {
        if (!m_nDoSaveMasks)
        {
            return;
        }

        SaveMasks(m_eMaskFormat, m_zMasksFolder, m_zFlowMaskFileName);
    }
    /// <summary>
    /// Returns without writing when saving is off, the file name is empty or the flow mask is null
    /// or empty, so a run that produced no mask creates no file.
    /// </summary>
    private void SaveMasks(EMaskFormat eMaskFormat, string zMasksFolder, string zFlowMaskFileName)
    {
        if (!m_nDoSaveMasks)
        {
            return;
        }

        if (string.IsNullOrEmpty(zFlowMaskFileName))
        {
            return;
        }

        if (Datamap.IsNullOrEmpty(m_cFlowMask))
        {
            return;
        }

        // The full path is the qualified folder directly followed by the file name, saved in the
        // chosen mask format.
        FileFormats.Common.MaskSave(FileSystem.Path.Qualify(zMasksFolder) + zFlowMaskFileName, eMaskFormat, m_cFlowMask);
    }
    // ____________________________________________________________________________
    //
    protected override string CreatePropertiesString()
    {
        // Builds the 18-part comma list that ParsePropertiesString reads back: identifier, group,
        // title, name, comment, then the settings in field order. Enums are written as ints and
        // bools as True or False. Any exception yields an empty string.
        try
        {
            StringBuilder zProperties = new();

            zProperties.Append(((int)m_eDeviceIdentifier).ToString());
            zProperties.Append(",");
            zProperties.Append(((int)m_eDeviceGroup).ToString());
            zProperties.Append(",");
            zProperties.Append(m_zDeviceTitle);
            zProperties.Append(",");
            // Commas in the name and comment become ';' so they cannot split the list; parsing
            // does not turn them back.
            zProperties.Append(m_zDeviceName?.Replace(',', ';'));
            zProperties.Append(",");
            zProperties.Append(m_zDeviceComment?.Replace(',', ';'));
            zProperties.Append(",");
            zProperties.Append(Convert.ToString(m_iErosionRate));
            zProperties.Append(",");
            zProperties.Append(Convert.ToString(m_iDiffusionRate));
            zProperties.Append(",");
            zProperties.Append(Convert.ToString(m_iRainAmount));
            zProperties.Append(",");
            zProperties.Append(((int)m_eRainType).ToString());
            zProperties.Append(",");
            zProperties.Append(Convert.ToString(m_iEvaporationRate));
            zProperties.Append(",");
            zProperties.Append(Convert.ToString(m_iSmoothStrength));
            zProperties.Append(",");
            zProperties.Append(Convert.ToString(m_iPasses));
            zProperties.Append(",");
            zProperties.Append(Convert.ToString(m_nDoSaveMasks));
            zProperties.Append(",");
            zProperties.Append(Convert.ToString(m_nDoAutoExposureMasks));
            zProperties.Append(",");
            zProperties.Append(Convert.ToString(m_nDoSmoothMasks));
            zProperties.Append(",");
            zProperties.Append(((int)m_eMaskFormat).ToString());
            zProperties.Append(",");
            // Commas in the folder and file name become '|', and ParsePropertiesString turns them
            // back into ','; for example, a folder D:\a,b is stored as D:\a|b.
            zProperties.Append(m_zMasksFolder?.Replace(',', '|'));
            zProperties.Append(",");
            zProperties.Append(m_zFlowMaskFileName?.Replace(',', '|'));

            return zProperties.ToString();
        }
        catch
        {
            return string.Empty;
        }
    }
    /// <summary>
    /// Reads the list in CreatePropertiesString order. A wrong part count, a different identifier,
    /// group or title, or any value that fails to parse throws into the catch, which restores
    /// Default and returns false, so a bad string never leaves a half-applied set.
    /// </summary>
    protected override bool ParsePropertiesString(string zProperties)
    {
        try
        {
            int iIndex = 0;

            string[] pszParts = zProperties.Split(',');

            // PROPERTIES_COUNT + 4 = 18 is the count CreatePropertiesString emits. A comma inside
            // the name, comment, folder or file name cannot add parts, because the writer replaced
            // it.
            if (pszParts.Length != (PROPERTIES_COUNT + 4))
            {
                throw new FormatException();
            }

            // The identifier, group and title must equal this device's own, so a string written by
            // another device type is rejected rather than applied.
            if (Enumx.ParseIntString(pszParts[iIndex++], out EBlockIdentifier eDeviceIdentifier))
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

            if (Enumx.ParseIntString(pszParts[iIndex++], out EDeviceGroup eDeviceGroup))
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

            if (!string.Equals(pszParts[iIndex++], m_zDeviceTitle))
            {
                throw new FormatException();
            }

            // The name and comment are cut to the same lengths the file block uses.
            m_zDeviceName = Stringx.Left(pszParts[iIndex++], DEVICE_NAME_LENGTH);
            m_zDeviceComment = Stringx.Left(pszParts[iIndex++], DEVICE_COMMENT_LENGTH);

            // Each numeric field must parse as an int; its range is left to ValidateProperties at
            // the end.
            if (int.TryParse(pszParts[iIndex++], out int iValue))
            {
                m_iErosionRate = iValue;
            }
            else
            {
                throw new FormatException();
            }

            if (int.TryParse(pszParts[iIndex++], out iValue))
            {
                m_iDiffusionRate = iValue;
            }
            else
            {
                throw new FormatException();
            }

            if (int.TryParse(pszParts[iIndex++], out iValue))
            {
                m_iRainAmount = iValue;
            }
            else
            {
                throw new FormatException();
            }

            if (Enumx.ParseIntString(pszParts[iIndex++], out ErosionSlope.ERainType eRainType))
            {
                m_eRainType = eRainType;
            }
            else
            {
                throw new FormatException();
            }

            if (int.TryParse(pszParts[iIndex++], out iValue))
            {
                m_iEvaporationRate = iValue;
            }
            else
            {
                throw new FormatException();
            }

            if (int.TryParse(pszParts[iIndex++], out iValue))
            {
                m_iSmoothStrength = iValue;
            }
            else
            {
                throw new FormatException();
            }

            if (int.TryParse(pszParts[iIndex++], out iValue))
            {
                m_iPasses = iValue;
            }
            else
            {
                throw new FormatException();
            }

            // bool.TryParse accepts the True or False text that Convert.ToString wrote, ignoring
            // case.
            if (bool.TryParse(pszParts[iIndex++], out bool nValue))
            {
                m_nDoSaveMasks = nValue;
            }
            else
            {
                throw new FormatException();
            }

            if (bool.TryParse(pszParts[iIndex++], out nValue))
            {
                m_nDoAutoExposureMasks = nValue;
            }
            else
            {
                throw new FormatException();
            }

            if (bool.TryParse(pszParts[iIndex++], out nValue))
            {
                m_nDoSmoothMasks = nValue;
            }
            else
            {
                throw new FormatException();
            }

            if (Enumx.ParseIntString(pszParts[iIndex++], out EMaskFormat eMaskFormat))
            {
                m_eMaskFormat = eMaskFormat;
            }
            else
            {
                throw new FormatException();
            }

            // Turns '|' back into ',' before cutting the strings to the 256- and 64-character
            // slots.
            m_zMasksFolder = Stringx.Left(pszParts[iIndex++].Replace('|', ','), 256);
            m_zFlowMaskFileName = Stringx.Left(pszParts[iIndex++].Replace('|', ','), 64);

            // Clamps the parsed values just as ReadBlock does.
            ValidateProperties();

            return true;
        }
        catch
        {
            // Resets every setting, including those already parsed from the bad string.
            Default();

            return false;
        }
    }
    // ___________________________________________________________________________
    //
    protected override void ValidateProperties()
    {
        // Clamps each setting into its range: erosion and rain amount 1..1000, diffusion and
        // evaporation 0..1000, smoothing 0..100 and passes 10..1000. For example, an erosion rate
        // of 0 becomes 1 and 1500 becomes 1000.
        if (m_iErosionRate < 1)
        {
            m_iErosionRate = 1;
        }
        if (m_iErosionRate > 1000)
        {
            m_iErosionRate = 1000;
        }
        if (m_iDiffusionRate < 0)
        {
            m_iDiffusionRate = 0;
        }
        if (m_iDiffusionRate > 1000)
        {
            m_iDiffusionRate = 1000;
        }
        if (m_iRainAmount < 1)
        {
            m_iRainAmount = 1;
        }
        if (m_iRainAmount > 1000)
        {
            m_iRainAmount = 1000;
        }
        // ReadBlock casts the enums straight from ints, so out-of-range values can arrive. A value
        // below zero falls back to Constant, and one past InverseAdiabatic becomes
        // InverseAdiabatic.
        if (m_eRainType < 0)
        {
            m_eRainType = ErosionSlope.ERainType.Constant;
        }
        if (m_eRainType > ErosionSlope.ERainType.InverseAdiabatic)
        {
            m_eRainType = ErosionSlope.ERainType.InverseAdiabatic;
        }
        if (m_iEvaporationRate < 0)
        {
            m_iEvaporationRate = 0;
        }
        if (m_iEvaporationRate > 1000)
        {
            m_iEvaporationRate = 1000;
        }
        if (m_iSmoothStrength < 0)
        {
            m_iSmoothStrength = 0;
        }
        if (m_iSmoothStrength > 100)
        {
            m_iSmoothStrength = 100;
        }
        // Passes have a floor of 10 rather than 1, so even a stored value of 0 still runs ten
        // passes.
        if (m_iPasses < 10)
        {
            m_iPasses = 10;
        }
        if (m_iPasses > 1000)
        {
            m_iPasses = 1000;
        }
        // The mask format is bounded in the same way, by PNG_G8 below and TSmap above.
        if (m_eMaskFormat < 0)
        {
            m_eMaskFormat = EMaskFormat.PNG_G8;
        }
        if (m_eMaskFormat > EMaskFormat.TSmap)
        {
            m_eMaskFormat = EMaskFormat.TSmap;
        }
    }
}
