/*
 * Wraps a hydraulic erosion engine as a modifier device: it holds sixteen settings, the deposit
 * and water result masks and frame settings, and runs the engine on a datamap. Settings come from
 * Default, the editor dialog, SetProperties, a fixed-layout binary block or a comma-separated
 * properties string. SetProperties, ReadBlock and ParsePropertiesString finish by calling
 * ValidateProperties, which clamps numbers and enums into range, and Edit calls it before opening
 * the dialog. Execute times only the engine call with the stopwatch and then writes the masks to
 * disk when mask saving is on. ReadBlock and WriteBlock must keep the same field order and widths.
 */
namespace QUAMERA.HMES.Devices.Modifiers;

using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Erosion;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.FrameSequence;
using static QUAMERA.HMES.FileFormats.Common;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

internal class ErosionHydraulicDevice : BModifierDevice
{
    /// <summary>
    /// Written into every block by WriteBlock and compared on read, so a block stored under another
    /// name is skipped rather than parsed.
    /// </summary>
    public const string FILE_BLOCK_NAME = "DevicesModifiersErosionHydraulicDevice";
    /// <summary>
    /// Checked together with the name in ReadBlock; a block with a different version is skipped and
    /// the current settings stay as they are.
    /// </summary>
    private const uint FILE_BLOCK_VERSION = 0x01000000;
    /// <summary>
    /// Passed to both the start-field writer and the start-field check, and stored as the device's
    /// block size in the constructor, so it must change whenever the block layout changes.
    /// </summary>
    private const long FILE_BLOCK_SIZE = 576;
    private const long FILE_BLOCK_PROPERTIES_LENGTH = 436;
    /// <summary>
    /// Count of padding bytes written after the water mask file name and skipped again on read; it
    /// is part of the fixed block layout.
    /// </summary>
    private const int FILE_BLOCK_PADDING = 12;
    /// <summary>
    /// The number of settings in the properties string; ParsePropertiesString adds the five
    /// identity fields (identifier, group, title, name, comment) and so requires exactly 21
    /// comma-separated fields.
    /// </summary>
    private const int PROPERTIES_COUNT = 16;
    /// <summary>
    /// The settings fields below are written to the binary block and the properties string in this
    /// order, apart from the identity fields, and ValidateProperties clamps the numeric and enum
    /// ones.
    /// </summary>
    private int m_iSedimentCapacity;
    private int m_iDepositionFactor;
    private int m_iSoilHardness;
    private int m_iRainDelta;
    private int m_iRainAmount;
    private ErosionHydraulic.ERainType m_eRainType;
    private int m_iEvaporationRate;
    private int m_iSmoothStrength;
    private int m_iPasses;
    private bool m_nDoSaveMasks;
    private bool m_nDoAutoExposureMasks;
    private bool m_nDoSmoothMasks;
    private EMaskFormat m_eMaskFormat;
    private string m_zMasksFolder;
    private string m_zDepositMaskFileName;
    private string m_zWaterMaskFileName;
    /// <summary>
    /// A single engine instance is reused by both Execute overloads.
    /// </summary>
    private ErosionHydraulic m_cErosionHydraulic = new ErosionHydraulic();
    /// <summary>
    /// Passed to the engine on every run and exposed as both DepositMask and ResultMaskA; Default
    /// releases it when valid, and SaveDepositMask writes it only when it is not empty.
    /// </summary>
    private Datamap m_cDepositMask = new Datamap();
    /// <summary>
    /// Same object behind WaterMask and ResultMaskB, handled like the deposit mask.
    /// </summary>
    private Datamap m_cWaterMask = new Datamap();
    /// <summary>
    /// Handed to the engine only by Execute(BackgroundWorker); Copy and Default act on this
    /// instance in place.
    /// </summary>
    private FrameSettings m_cFrameSettings = new FrameSettings();

    /// <summary>
    /// Sets the identity fields, result-mask captions and capability flags first, then calls
    /// Default so every setting starts from the same in-range values that a reset gives.
    /// </summary>
    public ErosionHydraulicDevice()
    {
        m_eDeviceType = DeviceManager.EDeviceType.ModifierErosionHydraulic;
        m_eDeviceIdentifier = FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceModifierErosionHydraulic;
        m_eDeviceGroup = EDeviceGroup.ModifierErosion;
        m_zDeviceTitle = Resources.zDevices_Modifiers_ErosionHydraulicDevice_Title;
        m_zDeviceName = Resources.zDevices_Modifiers_ErosionHydraulicDevice_Name;
        m_zDeviceComment = Resources.zDevices_Modifiers_ErosionHydraulicDevice_Title;
        // The block size reported to the base class comes from the same constant that ReadBlock
        // checks against.
        m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
        m_nDoesSupportTerrainStackMask = true;
        m_lMemoryUsed = 6;
        m_nDoesSupportMultiThread = true;
        // Both result masks are enabled, and their captions below label the deposit mask as A and
        // the water mask as B, matching ResultMaskA and ResultMaskB.
        m_nHasResultMaskA = true;
        m_nHasResultMaskB = true;
        m_zResultMaskACaption = Resources.zDevices_Modifiers_ErosionHydraulicDevice_MaskDeposit;
        m_zResultMaskBCaption = Resources.zDevices_Modifiers_ErosionHydraulicDevice_MaskWater;
        Default();
    }


    #region Properties

    /// <summary>
    /// Gets the File Block name
    /// </summary>
    public static string FileBlockName
    {
        get
        {
            return FILE_BLOCK_NAME;
        }
    }

    /// <summary>
    /// Gets the File Block size
    /// </summary>
    public static long FileBlockSize
    {
        get
        {
            return FILE_BLOCK_SIZE;
        }
    }

    /// <summary>
    /// Gets the File Block version
    /// </summary>
    public static uint FileBlockVersion
    {
        get
        {
            return FILE_BLOCK_VERSION;
        }
    }

    /// <summary>
    /// Gets/Sets the SedimentCapacity
    /// </summary>
    public int SedimentCapacity
    {
        // Like every setter in this region, this one stores the value without clamping; within
        // this class only Edit, ReadBlock, SetProperties and ParsePropertiesString call
        // ValidateProperties.
        get
        {
            return m_iSedimentCapacity;
        }
        set
        {
            m_iSedimentCapacity = value;
        }
    }

    /// <summary>
    /// Gets/Sets the DepositionFactor
    /// </summary>
    public int DepositionFactor
    {
        get
        {
            return m_iDepositionFactor;
        }
        set
        {
            m_iDepositionFactor = value;
        }
    }

    /// <summary>
    /// Gets/Sets the SoilHardness
    /// </summary>
    public int SoilHardness
    {
        get
        {
            return m_iSoilHardness;
        }
        set
        {
            m_iSoilHardness = value;
        }
    }

    /// <summary>
    /// Gets/Sets the RainDelta
    /// </summary>
    public int RainDelta
    {
        get
        {
            return m_iRainDelta;
        }
        set
        {
            m_iRainDelta = value;
        }
    }

    /// <summary>
    /// Gets/Sets the RainAmount
    /// </summary>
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

    /// <summary>
    /// Gets/Sets the RainType
    /// </summary>
    public ErosionHydraulic.ERainType RainType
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

    /// <summary>
    /// Gets/Sets the EvaporationRate
    /// </summary>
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

    /// <summary>
    /// Gets/Sets the SmoothStrength
    /// </summary>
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

    /// <summary>
    /// Gets/Sets the Passes
    /// </summary>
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

    /// <summary>
    /// Gets/Sets the DoSaveMasks
    /// </summary>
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

    /// <summary>
    /// Gets/Sets the DoAutoExposureMasks
    /// </summary>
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

    /// <summary>
    /// Gets/Sets the DoSmoothMasks
    /// </summary>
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

    /// <summary>
    /// Gets/Sets the MaskFileFormat
    /// </summary>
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

    /// <summary>
    /// Gets/Sets the MasksFolder
    /// </summary>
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
    /// Gets the DepositMask
    /// </summary>
    public Datamap DepositMask
    {
        get
        {
            return m_cDepositMask;
        }
    }

    /// <summary>
    /// Result mask A is the deposit mask object itself, so it reflects whatever the last Execute
    /// left in it.
    /// </summary>
    public override Datamap ResultMaskA
    {
        get
        {
            return m_cDepositMask;
        }
    }

    /// <summary>
    /// Gets/Sets the DepositMaskFileName
    /// </summary>
    public string DepositMaskFileName
    {
        get
        {
            return m_zDepositMaskFileName;
        }
        set
        {
            m_zDepositMaskFileName = value;
        }
    }

    /// <summary>
    /// Gets the WaterMask
    /// </summary>
    public Datamap WaterMask
    {
        get
        {
            return m_cWaterMask;
        }
    }

    /// <summary>
    /// Result mask B is the water mask object itself.
    /// </summary>
    public override Datamap ResultMaskB
    {
        get
        {
            return m_cWaterMask;
        }
    }

    /// <summary>
    /// Gets/Sets the WaterMaskFileName
    /// </summary>
    public string WaterMaskFileName
    {
        get
        {
            return m_zWaterMaskFileName;
        }
        set
        {
            m_zWaterMaskFileName = value;
        }
    }

    /// <summary>
    /// Gets the FrameSettings
    /// </summary>
    public FrameSettings FrameSettings
    {
        get
        {
            return m_cFrameSettings;
        }
    }
    #endregion

    #region Public

    /// <summary>
    /// Resets the stopwatch and every setting to a value already inside the ValidateProperties
    /// ranges (for example, passes 200 lies within 10..1000). It releases both masks when they are
    /// valid and resets the frame settings. ParsePropertiesString also calls this on any failure.
    /// </summary>
    public override void Default()
    {
        m_swStopwatch.Reset();
        m_iSedimentCapacity = 500;
        m_iDepositionFactor = 1000;
        m_iSoilHardness = 800;
        m_iRainDelta = 10;
        m_iRainAmount = 1000;
        m_eRainType = ErosionHydraulic.ERainType.Constant;
        m_iEvaporationRate = 25;
        m_iSmoothStrength = 0;
        m_iPasses = 200;
        m_nDoSaveMasks = false;
        m_nDoAutoExposureMasks = false;
        m_nDoSmoothMasks = false;
        // The mask format and folder defaults come from application settings and the user's
        // documents folder, not from constants.
        m_eMaskFormat = Settings.File.DefaultMaskFileFormat;
        m_zMasksFolder = Folders.DocumentsFolder();
        m_zDepositMaskFileName = Resources.zDevices_Modifiers_ErosionHydraulicDevice_MaskFileNameDeposit;
        m_zWaterMaskFileName = Resources.zDevices_Modifiers_ErosionHydraulicDevice_MaskFileNameWater;

        // Release is called only on a valid mask; an already empty mask is left as it is.
        if (m_cDepositMask.IsValid)
        {
            m_cDepositMask.Release();
        }

        if (m_cWaterMask.IsValid)
        {
            m_cWaterMask.Release();
        }

        m_cFrameSettings.Default();
    }

    /// <summary>
    /// Clamps the settings first so the dialog always opens with in-range values. When the skip
    /// flag is set it reports success without showing any UI. Otherwise it returns true only when
    /// the dialog closes with OK; the dialog receives this device and the viewport control, and any
    /// other result gives false.
    /// </summary>
    public override bool Edit(xUCViewportControl cViewportControl)
    {
        ValidateProperties();

        if (m_nDoSkipEdit)
        {
            return true;
        }

        using (xformModifierErosionHydraulic cEditor = new xformModifierErosionHydraulic())
        {
            cEditor.dlgErosionHydraulicDevice = this;
            cEditor.dlgEditorViewportControl = cViewportControl;

            if (cEditor.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Runs the engine on the device's own datamap. The frame settings are assigned just before the
    /// run, and the stopwatch covers only the engine call, so SaveMasks time is not counted. Masks
    /// are saved whether the engine returned true or false, and the engine's result is returned
    /// unchanged.
    /// </summary>
    public override bool Execute(BackgroundWorker cBackgroundWorker)
    {
        m_cErosionHydraulic.FrameSettings = m_cFrameSettings;

        m_swStopwatch.Reset();
        m_swStopwatch.Start();

        bool nResult = m_cErosionHydraulic.Execute(m_cDatamap, m_cDepositMask, m_cWaterMask, m_iSedimentCapacity, m_iDepositionFactor, m_iSoilHardness, m_iRainDelta, m_iRainAmount, m_eRainType, m_iEvaporationRate, m_iSmoothStrength, m_nDoAutoExposureMasks, m_nDoSmoothMasks, m_iPasses, cBackgroundWorker);

        m_swStopwatch.Stop();

        SaveMasks();
        return nResult;
    }

    /// <summary>
    /// Same as the other overload, but runs on the supplied datamap instead of the device's own and
    /// does not assign FrameSettings to the engine.
    /// </summary>
    public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
        m_swStopwatch.Reset();
        m_swStopwatch.Start();

        bool nResult = m_cErosionHydraulic.Execute(cDatamap, m_cDepositMask, m_cWaterMask, m_iSedimentCapacity, m_iDepositionFactor, m_iSoilHardness, m_iRainDelta, m_iRainAmount, m_eRainType, m_iEvaporationRate, m_iSmoothStrength, m_nDoAutoExposureMasks, m_nDoSmoothMasks, m_iPasses, cBackgroundWorker);

        m_swStopwatch.Stop();

        SaveMasks();
        return nResult;
    }

    /// <summary>
    /// Reads fields in exactly the order WriteBlock writes them. A failed size check or a failed
    /// name/version check logs a debug event and returns before any field is read, so the current
    /// settings stay untouched. A failed end-field check is only logged: the values already read
    /// are kept and still clamped.
    /// </summary>
    public override void ReadBlock(BinaryReader cBinaryReader)
    {
        if (!Common.ReadDataBlockStartFields(cBinaryReader, FILE_BLOCK_SIZE))
        {
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
            return;
        }

        if (!Common.ReadDataBlockNameVersionFields(cBinaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
        {
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
            return;
        }

        // The name and comment are read at fixed widths, so the reader's position stays aligned
        // with the block layout.
        m_zDeviceName = Binary.ReadString(cBinaryReader, DEVICE_NAME_LENGTH);
        m_zDeviceComment = Binary.ReadString(cBinaryReader, DEVICE_COMMENT_LENGTH);
        m_iSedimentCapacity = cBinaryReader.ReadInt32();
        m_iDepositionFactor = cBinaryReader.ReadInt32();
        m_iSoilHardness = cBinaryReader.ReadInt32();
        m_iRainDelta = cBinaryReader.ReadInt32();
        m_iRainAmount = cBinaryReader.ReadInt32();
        // Enums are stored as 32-bit integers and cast back without checking; an out-of-range
        // value is corrected by the ValidateProperties call at the end.
        m_eRainType = (ErosionHydraulic.ERainType)cBinaryReader.ReadInt32();
        m_iEvaporationRate = cBinaryReader.ReadInt32();
        m_iSmoothStrength = cBinaryReader.ReadInt32();
        m_iPasses = cBinaryReader.ReadInt32();
        m_nDoSaveMasks = Binary.ReadBool(cBinaryReader);
        m_nDoAutoExposureMasks = Binary.ReadBool(cBinaryReader);
        m_nDoSmoothMasks = Binary.ReadBool(cBinaryReader);
        m_eMaskFormat = (EMaskFormat)cBinaryReader.ReadInt32();
        // These string widths (256, 64, 64) must match WriteBlock and the truncation lengths used
        // in ParsePropertiesString.
        m_zMasksFolder = Binary.ReadString(cBinaryReader, 256);
        m_zDepositMaskFileName = Binary.ReadString(cBinaryReader, 64);
        m_zWaterMaskFileName = Binary.ReadString(cBinaryReader, 64);
        // Skips the padding so the reader lands on the end fields.
        cBinaryReader.ReadBytes(FILE_BLOCK_PADDING);

        if (!Common.ReadDataBlockEndFields(cBinaryReader))
        {
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
        }

        // Clamps values coming from the file; for example, a stored pass count of 5 becomes 10.
        ValidateProperties();
    }

    /// <summary>
    /// Writes the start fields, the name and version, the settings at fixed widths, the padding and
    /// the end fields. Any change to order or width here must be mirrored in ReadBlock and
    /// reflected in FILE_BLOCK_SIZE, because the reader checks the size and reads positionally.
    /// </summary>
    public override void WriteBlock(BinaryWriter cBinaryWriter)
    {
        Common.WriteDataBlockStartFields(cBinaryWriter, FILE_BLOCK_SIZE);
        Common.WriteDataBlockNameVersionFields(cBinaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

        Binary.WriteString(cBinaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
        Binary.WriteString(cBinaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
        cBinaryWriter.Write(m_iSedimentCapacity);
        cBinaryWriter.Write(m_iDepositionFactor);
        cBinaryWriter.Write(m_iSoilHardness);
        cBinaryWriter.Write(m_iRainDelta);
        cBinaryWriter.Write(m_iRainAmount);
        cBinaryWriter.Write((int)m_eRainType);
        cBinaryWriter.Write(m_iEvaporationRate);
        cBinaryWriter.Write(m_iSmoothStrength);
        cBinaryWriter.Write(m_iPasses);
        Binary.WriteBool(cBinaryWriter, m_nDoSaveMasks);
        Binary.WriteBool(cBinaryWriter, m_nDoAutoExposureMasks);
        Binary.WriteBool(cBinaryWriter, m_nDoSmoothMasks);
        cBinaryWriter.Write((int)m_eMaskFormat);
        Binary.WriteString(cBinaryWriter, m_zMasksFolder, 256);
        Binary.WriteString(cBinaryWriter, m_zDepositMaskFileName, 64);
        Binary.WriteString(cBinaryWriter, m_zWaterMaskFileName, 64);
        Binary.WritePadding(cBinaryWriter, FILE_BLOCK_PADDING);

        Common.WriteDataBlockEndFields(cBinaryWriter);
    }

    /// <summary>
    /// Asks the user for a file; an empty result (such as a cancelled dialog) returns true without
    /// loading anything. After opening the file it reads the modifier header and, only when that
    /// succeeds, the device block. An invalid header shows a warning and returns false. Any
    /// exception shows an error box and returns false.
    /// </summary>
    public override bool LoadFile()
    {
        string zFilespec = FileDialogx.GetDeviceOpenFilespec(FileFilter.FilterTSerosionhydraulicOpen);

        if (string.IsNullOrEmpty(zFilespec))
        {
            return true;
        }

        FileStream cFileStream = null;
        bool nResult;

        try
        {
            cFileStream = File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);

            using (BinaryReader cBinaryReader = new BinaryReader(cFileStream, Encoding.ASCII))
            {
                // The reader now owns the stream and disposes it when its using block ends;
                // clearing the local stops the finally block from disposing it a second time. If
                // the BinaryReader constructor throws, the local is still set and finally closes
                // the stream.
                cFileStream = null;
                nResult = Common.ReadModifierHeader(cBinaryReader);

                if (nResult)
                {
                    ReadBlock(cBinaryReader);
                }
            }

            // nResult reflects only the header check; problems inside ReadBlock are logged there
            // and do not change the value returned here.
            if (!nResult)
            {
                MessageBoxx.Exclamation(Resources.zDevices_Modifiers_LoadFileInvalid);
            }
            else
            {
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zDevices_Modifiers_ErosionHydraulic_LoadFile_EventLog);
            }

            return nResult;
        }
        catch (Exception cException)
        {
            ErrorManager.SetError(Resources.z_File_Error_Read, cException);
            ErrorManager.ShowErrorMsgbox();
            return false;
        }
        finally
        {
            if (cFileStream != null)
            {
                cFileStream.Dispose();
            }
        }
    }

    /// <summary>
    /// A cancelled dialog returns true without writing. A failed backup returns false before the
    /// target is touched. FileMode.Create truncates any existing file, then the header, block and
    /// footer are written in that order. Exceptions show an error box and return false.
    /// </summary>
    public override bool SaveFile()
    {
        string zFilespec = FileDialogx.GetDeviceSaveFilespec(FileFilter.FilterTSerosionhydraulicSave);

        if (string.IsNullOrEmpty(zFilespec))
        {
            return true;
        }

        if (!Filex.CreateFileBackup(zFilespec))
        {
            return false;
        }

        FileStream cFileStream = null;

        try
        {
            cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);

            using (BinaryWriter cBinaryWriter = new BinaryWriter(cFileStream, Encoding.ASCII))
            {
                // Ownership passes to the writer, as in LoadFile, so the finally block disposes
                // the stream only when the writer was never created.
                cFileStream = null;

                Common.WriteModifierHeader(cBinaryWriter);
                WriteBlock(cBinaryWriter);
                Common.WriteModifierFooter(cBinaryWriter);
            }

            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zDevices_Modifiers_ErosionHydraulic_SaveFile_EventLog, zFilespec));

            return true;
        }
        catch (Exception cException)
        {
            ErrorManager.SetError(Resources.z_File_Error_Write, cException);
            ErrorManager.ShowErrorMsgbox();
            return false;
        }
        finally
        {
            if (cFileStream != null)
            {
                cFileStream.Dispose();
            }
        }
    }

    /// <summary>
    /// Takes the colorset, datamap, all sixteen settings, both masks and the frame settings from
    /// the source. The masks and frame settings go through their own Copy methods. The device name
    /// and comment are not taken, and no clamping is applied, so values are copied as the source
    /// holds them.
    /// </summary>
    public void Copy(ErosionHydraulicDevice cSource)
    {
        m_cColorset = cSource.Colorset;
        m_cDatamap = cSource.Datamap;
        m_iSedimentCapacity = cSource.SedimentCapacity;
        m_iDepositionFactor = cSource.DepositionFactor;
        m_iSoilHardness = cSource.SoilHardness;
        m_iRainDelta = cSource.RainDelta;
        m_iRainAmount = cSource.RainAmount;
        m_eRainType = cSource.RainType;
        m_iEvaporationRate = cSource.EvaporationRate;
        m_iSmoothStrength = cSource.SmoothStrength;
        m_iPasses = cSource.Passes;
        m_nDoSaveMasks = cSource.DoSaveMasks;
        m_nDoAutoExposureMasks = cSource.DoAutoExposureMasks;
        m_nDoSmoothMasks = cSource.DoSmoothMasks;
        m_eMaskFormat = cSource.MaskFileFormat;
        m_zMasksFolder = cSource.MasksFolder;
        m_zDepositMaskFileName = cSource.DepositMaskFileName;
        m_zWaterMaskFileName = cSource.WaterMaskFileName;
        m_cDepositMask.Copy(cSource.DepositMask);
        m_cWaterMask.Copy(cSource.WaterMask);
        m_cFrameSettings.Copy(cSource.FrameSettings);
    }

    /// <summary>
    /// Assigns every setting and then clamps the numeric and enum values; for example, iPasses 5
    /// becomes 10 and iRainDelta 150 becomes 100. Strings and booleans are stored as given.
    /// </summary>
    public void SetProperties(int iSedimentCapacity, int iDepositionFactor, int iSoilHardness, int iRainDelta, int iRainAmount, ErosionHydraulic.ERainType eRainType, int iEvaporationRate, int iSmoothStrength, int iPasses, bool nDoSaveMasks, bool nDoAutoExposureMasks, bool nDoSmoothMasks, EMaskFormat eMaskFileFormat, string zMasksFolder, string zDepositMaskFileName, string zWaterMaskFileName)
    {
        m_iSedimentCapacity = iSedimentCapacity;
        m_iDepositionFactor = iDepositionFactor;
        m_iSoilHardness = iSoilHardness;
        m_iRainDelta = iRainDelta;
        m_iRainAmount = iRainAmount;
        m_eRainType = eRainType;
        m_iEvaporationRate = iEvaporationRate;
        m_iSmoothStrength = iSmoothStrength;
        m_iPasses = iPasses;
        m_nDoSaveMasks = nDoSaveMasks;
        m_nDoAutoExposureMasks = nDoAutoExposureMasks;
        m_nDoSmoothMasks = nDoSmoothMasks;
        m_eMaskFormat = eMaskFileFormat;
        m_zMasksFolder = zMasksFolder;
        m_zDepositMaskFileName = zDepositMaskFileName;
        m_zWaterMaskFileName = zWaterMaskFileName;
        ValidateProperties();
    }

    /// <summary>
    /// Writes nothing unless mask saving is on. Each mask is then saved on its own into the same
    /// folder and format, and either one may be skipped by its own checks.
    /// </summary>
    public void SaveMasks()
    {
        if (!m_nDoSaveMasks)
        {
            return;
        }

        SaveDepositMask(m_eMaskFormat, m_zMasksFolder, m_zDepositMaskFileName);
        SaveWaterMask(m_eMaskFormat, m_zMasksFolder, m_zWaterMaskFileName);
    }
    #endregion

    #region Private

    /// <summary>
    /// Skips the save when the file name is null or empty or when the mask holds no data. Otherwise
    /// the file name is appended directly to the qualified folder path.
    /// </summary>
    private void SaveDepositMask(EMaskFormat eMaskFormat, string zMasksFolder, string zDepositMaskFileName)
    {
        if (string.IsNullOrEmpty(zDepositMaskFileName))
        {
            return;
        }

        if (Datamap.IsNullOrEmpty(m_cDepositMask))
        {
            return;
        }

        FileFormats.Common.MaskSave(FileSystem.Path.Qualify(zMasksFolder) + zDepositMaskFileName, eMaskFormat, m_cDepositMask);
    }

    /// <summary>
    /// Same checks and path building as SaveDepositMask, applied to the water mask.
    /// </summary>
    private void SaveWaterMask(EMaskFormat eMaskFormat, string zMasksFolder, string zWaterMaskFileName)
    {
        if (string.IsNullOrEmpty(zWaterMaskFileName))
        {
            return;
        }

        if (Datamap.IsNullOrEmpty(m_cWaterMask))
        {
            return;
        }

        FileFormats.Common.MaskSave(FileSystem.Path.Qualify(zMasksFolder) + zWaterMaskFileName, eMaskFormat, m_cWaterMask);
    }

    /// <summary>
    /// Builds the comma-separated form read by ParsePropertiesString: five identity fields followed
    /// by the 16 settings. A comma in the name or comment is written as a semicolon; one in the
    /// folder or a file name as '|', which parse turns back into a comma. Any exception gives an
    /// empty string.
    /// </summary>
    protected override string CreatePropertiesString()
    {
        try
        {
            StringBuilder cStringBuilder = new StringBuilder();

            cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
            cStringBuilder.Append(",");
            cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
            cStringBuilder.Append(",");
            cStringBuilder.Append(m_zDeviceTitle);
            cStringBuilder.Append(",");
            cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
            cStringBuilder.Append(",");
            cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
            cStringBuilder.Append(",");
            cStringBuilder.Append(Convert.ToString(m_iSedimentCapacity));
            cStringBuilder.Append(",");
            cStringBuilder.Append(Convert.ToString(m_iDepositionFactor));
            cStringBuilder.Append(",");
            cStringBuilder.Append(Convert.ToString(m_iSoilHardness));
            cStringBuilder.Append(",");
            cStringBuilder.Append(Convert.ToString(m_iRainDelta));
            cStringBuilder.Append(",");
            cStringBuilder.Append(Convert.ToString(m_iRainAmount));
            cStringBuilder.Append(",");
            cStringBuilder.Append(Enumx.ToIntToString(m_eRainType));
            cStringBuilder.Append(",");
            cStringBuilder.Append(Convert.ToString(m_iEvaporationRate));
            cStringBuilder.Append(",");
            cStringBuilder.Append(Convert.ToString(m_iSmoothStrength));
            cStringBuilder.Append(",");
            cStringBuilder.Append(Convert.ToString(m_iPasses));
            cStringBuilder.Append(",");
            cStringBuilder.Append(Convert.ToString(m_nDoSaveMasks));
            cStringBuilder.Append(",");
            cStringBuilder.Append(Convert.ToString(m_nDoAutoExposureMasks));
            cStringBuilder.Append(",");
            cStringBuilder.Append(Convert.ToString(m_nDoSmoothMasks));
            cStringBuilder.Append(",");
            cStringBuilder.Append(Enumx.ToIntToString(m_eMaskFormat));
            cStringBuilder.Append(",");
            cStringBuilder.Append(m_zMasksFolder?.Replace(',', '|'));
            cStringBuilder.Append(",");
            cStringBuilder.Append(m_zDepositMaskFileName?.Replace(',', '|'));
            cStringBuilder.Append(",");
            cStringBuilder.Append(m_zWaterMaskFileName?.Replace(',', '|'));

            return cStringBuilder.ToString();
        }
        catch
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Splits the string on commas and requires exactly 21 fields. The first three must equal this
    /// device's identifier, group and title, otherwise a FormatException is thrown. Each later
    /// field is parsed in the order CreatePropertiesString writes it. Any exception, including an
    /// out-of-range index, lands in the catch, which calls Default and returns false. That also
    /// overwrites fields that were already assigned before the failure.
    /// </summary>
    protected override bool ParsePropertiesString(string zProperties)
    {
        try
        {
            int iIndex = 0;
            FileFormats.Hmes.TSworld.EBlockIdentifier eDeviceIdentifier;
            EDeviceGroup eDeviceGroup;
            bool nBool;
            int iInteger;
            ErosionHydraulic.ERainType eRainType;
            EMaskFormat eMaskFormat;

            // A comma in the folder or a file name comes as '|', so a folder value of "C:\a,b"
            // stays one field and is turned back below.
            string[] azProperties = zProperties.Split(',');

            if (azProperties.Length != PROPERTIES_COUNT + 5)
            {
                throw new FormatException();
            }

            if (Enumx.ParseIntString(azProperties[iIndex++], out eDeviceIdentifier))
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

            if (Enumx.ParseIntString(azProperties[iIndex++], out eDeviceGroup))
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

            // The title is compared exactly, case-sensitive, against the one set in the
            // constructor.
            if (!string.Equals(azProperties[iIndex++], m_zDeviceTitle))
            {
                throw new FormatException();
            }

            // The name and comment are cut to the same widths the binary block uses. Semicolons
            // that stood in for commas stay as semicolons.
            m_zDeviceName = Stringx.Left(azProperties[iIndex++], DEVICE_NAME_LENGTH);
            m_zDeviceComment = Stringx.Left(azProperties[iIndex++], DEVICE_COMMENT_LENGTH);

            if (int.TryParse(azProperties[iIndex++], out iInteger))
            {
                m_iSedimentCapacity = iInteger;
            }
            else
            {
                throw new FormatException();
            }

            if (int.TryParse(azProperties[iIndex++], out iInteger))
            {
                m_iDepositionFactor = iInteger;
            }
            else
            {
                throw new FormatException();
            }

            if (int.TryParse(azProperties[iIndex++], out iInteger))
            {
                m_iSoilHardness = iInteger;
            }
            else
            {
                throw new FormatException();
            }

            if (int.TryParse(azProperties[iIndex++], out iInteger))
            {
                m_iRainDelta = iInteger;
            }
            else
            {
                throw new FormatException();
            }

            if (int.TryParse(azProperties[iIndex++], out iInteger))
            {
                m_iRainAmount = iInteger;
            }
            else
            {
                throw new FormatException();
            }

            if (Enumx.ParseIntString(azProperties[iIndex++], out eRainType))
            {
                m_eRainType = eRainType;
            }
            else
            {
                throw new FormatException();
            }

            if (int.TryParse(azProperties[iIndex++], out iInteger))
            {
                m_iEvaporationRate = iInteger;
            }
            else
            {
                throw new FormatException();
            }

            if (int.TryParse(azProperties[iIndex++], out iInteger))
            {
                m_iSmoothStrength = iInteger;
            }
            else
            {
                throw new FormatException();
            }

            if (int.TryParse(azProperties[iIndex++], out iInteger))
            {
                m_iPasses = iInteger;
            }
            else
            {
                throw new FormatException();
            }

            // bool.TryParse accepts the "True"/"False" text produced by Convert.ToString on the
            // writing side, in any letter case.
            if (bool.TryParse(azProperties[iIndex++], out nBool))
            {
                m_nDoSaveMasks = nBool;
            }
            else
            {
                throw new FormatException();
            }

            if (bool.TryParse(azProperties[iIndex++], out nBool))
            {
                m_nDoAutoExposureMasks = nBool;
            }
            else
            {
                throw new FormatException();
            }

            if (bool.TryParse(azProperties[iIndex++], out nBool))
            {
                m_nDoSmoothMasks = nBool;
            }
            else
            {
                throw new FormatException();
            }

            if (Enumx.ParseIntString(azProperties[iIndex++], out eMaskFormat))
            {
                m_eMaskFormat = eMaskFormat;
            }
            else
            {
                throw new FormatException();
            }

            // '|' is turned back into ',' before truncation to the binary field widths, so a
            // longer value is cut to 256 or 64 characters.
            m_zMasksFolder = Stringx.Left(azProperties[iIndex++].Replace('|', ','), 256);
            m_zDepositMaskFileName = Stringx.Left(azProperties[iIndex++].Replace('|', ','), 64);
            m_zWaterMaskFileName = Stringx.Left(azProperties[iIndex++].Replace('|', ','), 64);
            // Clamps the parsed numbers; for example, a smooth strength of 150 in the string ends
            // up as 100.
            ValidateProperties();
            return true;
        }
        catch
        {
            Default();
            return false;
        }
    }

    /// <summary>
    /// Clamps each numeric setting into its range: sediment capacity, deposition factor, soil
    /// hardness and rain amount to 1..1000; rain delta to 1..100; evaporation rate and smooth
    /// strength to 0..100; passes to 10..1000. Booleans, strings and the name are not checked.
    /// </summary>
    protected override void ValidateProperties()
    {
        if (m_iSedimentCapacity < 1)
        {
            m_iSedimentCapacity = 1;
        }

        if (m_iSedimentCapacity > 1000)
        {
            m_iSedimentCapacity = 1000;
        }

        if (m_iDepositionFactor < 1)
        {
            m_iDepositionFactor = 1;
        }

        if (m_iDepositionFactor > 1000)
        {
            m_iDepositionFactor = 1000;
        }

        if (m_iSoilHardness < 1)
        {
            m_iSoilHardness = 1;
        }

        if (m_iSoilHardness > 1000)
        {
            m_iSoilHardness = 1000;
        }

        if (m_iRainDelta < 1)
        {
            m_iRainDelta = 1;
        }

        if (m_iRainDelta > 100)
        {
            m_iRainDelta = 100;
        }

        if (m_iRainAmount < 1)
        {
            m_iRainAmount = 1;
        }

        if (m_iRainAmount > 1000)
        {
            m_iRainAmount = 1000;
        }

        // An enum value below zero, such as one cast from a bad file integer, is replaced by
        // Constant; one above InverseAdiabatic is capped there.
        if (m_eRainType < 0)
        {
            m_eRainType = ErosionHydraulic.ERainType.Constant;
        }

        if (m_eRainType > ErosionHydraulic.ERainType.InverseAdiabatic)
        {
            m_eRainType = ErosionHydraulic.ERainType.InverseAdiabatic;
        }

        if (m_iEvaporationRate < 0)
        {
            m_iEvaporationRate = 0;
        }

        if (m_iEvaporationRate > 100)
        {
            m_iEvaporationRate = 100;
        }

        if (m_iSmoothStrength < 0)
        {
            m_iSmoothStrength = 0;
        }

        if (m_iSmoothStrength > 100)
        {
            m_iSmoothStrength = 100;
        }

        if (m_iPasses < 10)
        {
            m_iPasses = 10;
        }

        if (m_iPasses > 1000)
        {
            m_iPasses = 1000;
        }

        // The mask format is bounded by PNG_G8 and TSmap in the enum's numeric order.
        if (m_eMaskFormat < EMaskFormat.PNG_G8)
        {
            m_eMaskFormat = EMaskFormat.PNG_G8;
        }

        if (m_eMaskFormat > EMaskFormat.TSmap)
        {
            m_eMaskFormat = EMaskFormat.TSmap;
        }
    }
    #endregion
}
