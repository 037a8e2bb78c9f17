using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text;

using BinaryReader = System.IO.BinaryReader;
using BinaryWriter = System.IO.BinaryWriter;
using FileAccess = System.IO.FileAccess;
using FileMode = System.IO.FileMode;
using FileShare = System.IO.FileShare;
using FileStream = System.IO.FileStream;

using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Erosion;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.FrameSequence;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;

using DataColor = System.Drawing.Color;
using EMaskFormat = QUAMERA.HMES.FileFormats.Common.EMaskFormat;
using ESmoothSize = QUAMERA.HMES.Modifier.Smooth.ESmoothSize;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
	/// <summary>
	/// Class used to specify device for Modifiers ErosionRain data for HMES
	/// </summary>
	internal class ErosionRainDevice : BModifierDevice, IModifierDevice
	{
		#region == Constants ==
		/// <summary>
		/// Name of file block for ErosionRainDevice class
		/// </summary>
		public const string FILE_BLOCK_NAME = "DevicesModifiersErosionRainDevice";
		/// <summary>
		/// Version of file block for ErosionRainDevice class
		/// </summary>
		private const uint FILE_BLOCK_VERSION = 0x01000000;

		/// <summary>
		/// Total bytes this block occupies in a file. WriteBlock must produce exactly this many
		/// bytes and ReadBlock must consume them, so adding or widening a field means changing this
		/// value, the padding and FILE_BLOCK_VERSION together.
		/// </summary>
		private const long FILE_BLOCK_SIZE = 592; // In Bytes

		private const long FILE_BLOCK_PROPERTIES_LENGTH = 452;
		/// <summary>
		/// Filler bytes after the last string. Both ReadBlock and WriteBlock use this count, so the
		/// block stays at FILE_BLOCK_SIZE.
		/// </summary>
		private const int FILE_BLOCK_PADDING = 12;

		/// <summary>
		/// Number of comma-separated property fields after the five header fields in the properties
		/// string. ParsePropertiesString rejects any string whose field count is not 5 + 20 = 25.
		/// </summary>
		private const int PROPERTIES_COUNT = 20;

		#endregion

		#region == Variables ==
		
		private int m_iRainAmount;			// Number of rain drops (between 1 - 500 million)
		private int m_iDepositionRate;		// Sediment capacity dependent deposition from erosion (between 1 - 200)
		private int m_iDepositionSmooth; 	// Smooth the erosion masks (default of 10)
		private ErosionRain.EErosionType m_eErosionType;		// Erosion types
		private int m_iErosionRate;			// Erosion rate of soil per rain drop (between 1 - 5000)
		private int m_iSoilCarryCapacity;	// How much sediment/soil a rain drop can carry (between 1 - 100000)
		private int m_iWaterEvaporationRate; // Water droplet aging & decay rate, higher the number the water will live for less steps (between 1 - 500)
		private int m_iDirectionInertia;	// How much inertia in the movement of the water droplets, higher number follows "current" (between 1 - 500)
		private int m_iMinimumSlope;		// What is the minimum slope for movement of the rain droplet (between 1 - 100)
		private int m_iGravity;				// What is the gravity applied to the rain droplet to accelerate it towards the minimum slope (between 1 - 100)
		private float m_fSubterrainDepth;	// What is the maximum limit any rain droplet can dig down to (between 0-100, float)
		private ESmoothSize m_eSmoothSize;			// Influences rendering of texture masks
		private int m_iSmoothStrength;		// Influences rendering of texture masks
		private bool m_nDoSaveMasks;		// Save Masks? This saves only the generated associated Masks (not harming for actual execution)
		private bool m_nDoAutoExposureMasks;	// Auto Expose the saved mask after processing (masks are by defaut 0 - 1) and actually saved normalized from 0 - 255
		private bool m_nDoSmoothMasks;		// Enable Mask Smoothing (not required for save, but useful for real erosion)
		private EMaskFormat m_eMaskFormat;				// Mask Save Format
		private string m_zMaskFolder;		// Mask Save Folder
		private string m_zErosionMaskFileName; // Mask Save File name (it's a map with erosion)
		private string m_zSedimentMaskFileName;	// Mask Save File name (it's a map with sediment)
		
		// Erosion:
		private ErosionRain m_cErosionRain = new ErosionRain();
		// Masks:
		private Datamap m_cErosionMask = new Datamap();
		private Datamap m_cSedimentMask = new Datamap();
		
		// FrameSequence Settings:
		private FrameSettings m_cFrameSettings = new FrameSettings();
		
		#endregion
		
		#region == Construction ==

		/// <summary>
		/// Define the specifcis of this device for the HMES
		/// </summary>
		public ErosionRainDevice()
		{
			// Device Specification :
			m_eDeviceType = DeviceManager.EDeviceType.ModifierErosionRain;
			// Identifier and group are written as the first two fields of the properties string,
			// and ParsePropertiesString rejects a string whose values differ, so text from another
			// device type cannot be loaded here.
			m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierErosionRain ;
			m_eDeviceGroup = EDeviceGroup.ModifierErosion;

			m_zDeviceTitle = Resources.zDevices_Modifiers_ErosionRainDevice_Title;
			m_zDeviceName = Resources.zDevices_Modifiers_ErosionRainDevice_Name;
			// The comment starts out as the title text. Only the name and comment are restored
			// from files and text; the title is not, and it must match exactly when parsing.
			m_zDeviceComment = Resources.zDevices_Modifiers_ErosionRainDevice_Title;

			// Device Size :
			m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
			// Device Dependency :
			m_nDoesSupportTerrainStackMask = true;
			// Device Memory :
			m_lMemoryUsed = 2; // ( Estimate, in MBytes )
			// Device Multi-Tasking :
			m_nDoesSupportMultiThread = true;
			// Device Results :
			m_nHasResultMaskA = true;
			// Both result masks are exposed through ResultMaskA and ResultMaskB. They are filled
			// by the erosion run, not by this class.
			m_nHasResultMaskB = true;
			m_zResultMaskACaption = Resources.zDevices_Modifiers_ErosionRainDevice_MaskErosion;
			m_zResultMaskBCaption = Resources.zDevices_Modifiers_ErosionRainDevice_MaskSediment;

			// Device Parameters :
			Default();
		}

		#endregion

		#region == Properties ==

		/// <summary>
		/// Read-only string type of the file block name 
		/// </summary>
		public static string FileBlockName
		{
			get { return FILE_BLOCK_NAME; }
		}
		/// <summary>
		/// Read-only long type of the file block size in bytes
		/// </summary>
		public static long FileBlockSize
		{
			get { return FILE_BLOCK_SIZE; }
		}
		/// <summary>
		/// Read-only unit version type of the file block name 
		/// </summary>
		public static uint FileBlockVersion
		{
			get { return FILE_BLOCK_VERSION; }
		}
	
		/// <summary>
		/// Amount of Rain Drops being considered for operation
		/// </summary>
		public int RainAmount
		{
			get { return m_iRainAmount; }
			set { m_iRainAmount = value; }
		}
		/// <summary>
		/// Sediment capacity dependent deposition from erosion
		/// </summary>
		public int DepositionRate
		{
			get { return m_iDepositionRate; }
			set { m_iDepositionRate = value; }
		}
		/// <summary>
		/// Smooth the erosion masks (default of 10)
		/// </summary>
		public int DepositionSmooth
		{
			get { return m_iDepositionSmooth; }
			set { m_iDepositionSmooth = value; }
		}
		/// <summary>
		/// Erosion Type
		/// </summary>
		public ErosionRain.EErosionType ErosionType
		{
			get { return m_eErosionType; }
			set { m_eErosionType = value; }
		}
		/// <summary>
		/// Erosion rate of soil per rain drop
		/// </summary>
		public int ErosionRate
		{
			get { return m_iErosionRate; }
			set { m_iErosionRate = value; }
		}
		/// <summary>
		/// How much sediment/soil a rain drop can carry
		/// </summary>
		public int SoilCarryCapacity
		{
			get { return m_iSoilCarryCapacity; }
			set { m_iSoilCarryCapacity = value; }
		}
		/// <summary>
		/// Water droplet aging & decay rate, higher the number the water will live for less steps
		/// </summary>
		public int WaterEvaporationRate
		{
			get { return m_iWaterEvaporationRate; }
			set { m_iWaterEvaporationRate = value; }
		}
		/// <summary>
		/// How much inertia in the movement of the water droplets, higher number follows "current"
		/// </summary>
		public int DirectionInertia
		{
			get { return m_iDirectionInertia; }
			set { m_iDirectionInertia = value; }
		}
		/// <summary>
		/// What is the minimum slope for movement of the rain droplet
		/// </summary>
		public int MinimumSlope
		{
			get { return m_iMinimumSlope; }
			set { m_iMinimumSlope = value; }
		}
		/// <summary>
		/// What is the gravity applied to the rain droplet to accelerate it towards the minimum slope
		/// </summary>
		public int Gravity
		{
			get { return m_iGravity; }
			set { m_iGravity = value; }
		}
		/// <summary>
		/// What is the maximum limit any rain droplet can dig down to
		/// </summary>
		public float SubterrainDepth
		{
			get { return m_fSubterrainDepth; }
			set { m_fSubterrainDepth = value; }
		}
		/// <summary>
		/// Influences rendering of texture masks
		/// </summary>
		public ESmoothSize SmoothSize
		{
			get { return m_eSmoothSize; }
			set { m_eSmoothSize = value; }
		}
		/// <summary>
		/// Influences rendering of texture masks
		/// </summary>
		public int SmoothStrength
		{
			get { return m_iSmoothStrength; }
			set { m_iSmoothStrength = value; }
		}

		/// <summary>
		/// Save Masks? This saves only the generated associated Masks (not harming for actual execution)
		/// </summary>
		public bool DoSaveMasks
		{
			get { return m_nDoSaveMasks; }
			set { m_nDoSaveMasks = value; }
		}
		
		/// <summary>
		/// Auto Expose the saved mask after processing (masks are by defaut 0 - 1) and actually saved normalized from 0 - 255
		/// </summary>
		public bool DoAutoExposureMasks
		{
			get { return m_nDoAutoExposureMasks; }
			set { m_nDoAutoExposureMasks = value; }
		}
		
		/// <summary>
		/// Enable Mask Smoothing (not required for save, but useful for real erosion)
		/// </summary>
		public bool DoSmoothMasks
		{
			get { return m_nDoSmoothMasks; }
			set { m_nDoSmoothMasks = value; }
		}

		/// <summary>
		/// Mask Save Format
		/// </summary>
		public EMaskFormat MaskFileFormat
		{
			get { return m_eMaskFormat; }
			set { m_eMaskFormat = value; }
		}
		
		/// <summary>
		/// Mask Save Folder
		/// </summary>
		public string MaskFolder
		{
			get { return m_zMaskFolder; }
			set { m_zMaskFolder = value; }
		}
		
		/// <summary>
		/// Erosion Mask for saving and device results
		/// </summary>
		public Datamap ErosionMask
		{
			get { return m_cErosionMask; }
		}
		
		/// <summary>
		/// Device Mask for saving and device results
		/// </summary>
		public override Datamap ResultMaskA
		{
			get { return m_cErosionMask; }
		}
		
		/// <summary>
		/// Mask Erosion Save File name (it's a map with erosion)
		/// </summary>
		public string ErosionMaskFileName
		{
			get { return m_zErosionMaskFileName; }
			set { m_zErosionMaskFileName = value; }
		}
		
		/// <summary>
		/// Sediment Mask for saving and device results
		/// </summary>
		public Datamap SedimentMask
		{
			get { return m_cSedimentMask; }
		}
		/// <summary>
		/// Device Mask for saving and device results
		/// </summary>
		public override Datamap ResultMaskB
		{
			get { return m_cSedimentMask; }
		}
		/// <summary>
		/// Mask Sediment Save File name (it's a map with sediment)
		/// </summary>
		public string SedimentMaskFileName
		{
			get { return m_zSedimentMaskFileName; }
			set { m_zSedimentMaskFileName = value; }
		}
	
		/// <summary>
		/// FrameSequence Settings
		/// </summary>
		public FrameSettings FrameSettings
		{
			get { return m_cFrameSettings; }
		}
		#endregion 
		
		#region == Methods ==
	
		/// <summary>
		/// Reset Device
		/// </summary>
		public override void Default()
		{
			// Resetting the stopwatch clears the timing of any earlier run, so a reset device
			// reports no elapsed time.
			m_swStopwatch.Reset();
			// Properties :
			m_iRainAmount = 20000;
			m_iDepositionRate = PROPERTIES_COUNT;
			m_iDepositionSmooth = 10;
			m_eErosionType = ErosionRain.EErosionType.Random;
			m_iErosionRate = 500;
			m_iSoilCarryCapacity = 5000;
			m_iWaterEvaporationRate = PROPERTIES_COUNT;
			m_iDirectionInertia = 100;
			m_iMinimumSlope = 50;
			m_iGravity = PROPERTIES_COUNT;
			m_fSubterrainDepth = 0.0f;
			m_eSmoothSize = ESmoothSize.Size5x5;
			m_iSmoothStrength = 25;
			m_nDoSaveMasks = false;
			m_nDoAutoExposureMasks = false;
			m_nDoSmoothMasks = false;
			m_eMaskFormat = Settings.File.DefaultMaskFileFormat;
			m_zMaskFolder = Folders.DocumentsFolder();
			m_zErosionMaskFileName = Resources.zDevices_Modifiers_ErosionRainDevice_MaskFileNameErosion;
			m_zSedimentMaskFileName = Resources.zDevices_Modifiers_ErosionRainDevice_MaskFileNameSediment;
		
			// Mask data from an earlier run is released, so no stale results remain and SaveMasks
			// skips saving until a new run fills them.
			if (m_cErosionMask.IsValid)
			{
				m_cErosionMask.Release();
			}

			if (m_cSedimentMask.IsValid)
			{
				m_cSedimentMask.Release();
			}
			
			// Frame sequence settings are reset along with the erosion properties.
			m_cFrameSettings.Default();
		}

		/// <summary>
		/// Edit Device
		/// </summary>
		/// <returns>bool</returns>
		public override bool Edit(xUCViewportControl cViewportControl)
		{
			// Values are clamped before the dialog opens, so the editor never starts from
			// out-of-range values loaded from a file or set directly.
			ValidateProperties();

			// With editing skipped the call reports success, so the caller carries on as if the
			// dialog had been confirmed.
			if (m_nDoSkipEdit == true)
			{
				return (true);
			}

			using (xformModifierErosionRain cModifierDevice = new xformModifierErosionRain())
			{
				// The dialog receives this instance itself, so whatever it writes lands directly
				// on this device.
				cModifierDevice.dlgErosionRainDevice = this;
				cModifierDevice.dlgEditorViewportControl = cViewportControl;

				// Only an OK result counts as accepted; Cancel or closing the dialog returns
				// false.
				if (cModifierDevice.ShowDialog() == System.Windows.Forms.DialogResult.OK)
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
		/// Execute full erosion
		/// </summary>
		/// <returns>bool</returns>
		public override bool Execute(BackgroundWorker cBackgroundWorker)
		{
			// The erosion engine takes this device's frame sequence settings before the run. The
			// Datamap overload below does not assign them and uses whatever the engine already
			// holds.
			m_cErosionRain.FrameSettings = m_cFrameSettings;
			
			m_swStopwatch.Reset();
			m_swStopwatch.Start();
			
			bool nSucceeded = m_cErosionRain.Execute(m_cDatamap, m_cErosionMask, m_cSedimentMask, m_iRainAmount, m_iDepositionRate, m_iDepositionSmooth, m_eErosionType, m_iErosionRate, m_iSoilCarryCapacity, m_iWaterEvaporationRate, m_iDirectionInertia, m_iMinimumSlope, m_iGravity, m_fSubterrainDepth, m_eSmoothSize, m_iSmoothStrength, m_nDoAutoExposureMasks, m_nDoSmoothMasks, cBackgroundWorker);
			
			// The stopwatch is stopped before SaveMasks, so the measured time covers only the
			// erosion and not the writing of mask files.
			m_swStopwatch.Stop();
			
			// Masks are saved whether or not the erosion reported success. SaveMasks does nothing
			// unless saving is enabled, and it skips an empty mask.
			SaveMasks();
			
			return nSucceeded;
		}
		
		/// <summary>
		/// Execute full erosion
		/// </summary>
		/// <returns>bool</returns>
		public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();
			
			// This overload erodes the supplied height map instead of the device's own m_cDatamap.
			// The result masks are still written into this device's masks.
			bool nSucceeded = m_cErosionRain.Execute(cDatamap, m_cErosionMask, m_cSedimentMask, m_iRainAmount, m_iDepositionRate, m_iDepositionSmooth, m_eErosionType, m_iErosionRate, m_iSoilCarryCapacity, m_iWaterEvaporationRate, m_iDirectionInertia, m_iMinimumSlope, m_iGravity, m_fSubterrainDepth, m_eSmoothSize, m_iSmoothStrength, m_nDoAutoExposureMasks, m_nDoSmoothMasks, cBackgroundWorker);
			
			m_swStopwatch.Stop();
			
			SaveMasks();
			
			return nSucceeded;
		}

		/// <summary>
		/// Read ErosionRainDevice data block from byte stream
		/// </summary>
		/// <param name="binaryReader"></param>
		public override void ReadBlock(BinaryReader binaryReader)
		{
			// If the stored block size does not match, the block is skipped and every property
			// keeps its current value.
			if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
				return;
			}

			// A block with a different name or version is skipped the same way, leaving the
			// current values untouched.
			if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
				return;
			}

			// Device Title :
			m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

			// Device Properties :
			m_iRainAmount = binaryReader.ReadInt32();
			m_iDepositionRate = binaryReader.ReadInt32();
			m_iDepositionSmooth = binaryReader.ReadInt32();
			// Enum values are stored as raw Int32 and cast without checking. ValidateProperties at
			// the end clamps them back into range.
			m_eErosionType = (ErosionRain.EErosionType)binaryReader.ReadInt32();
			m_iErosionRate = binaryReader.ReadInt32();
			m_iSoilCarryCapacity = binaryReader.ReadInt32();
			m_iWaterEvaporationRate = binaryReader.ReadInt32();
			m_iDirectionInertia = binaryReader.ReadInt32();
			m_iMinimumSlope = binaryReader.ReadInt32();
			m_iGravity = binaryReader.ReadInt32();
			m_fSubterrainDepth = binaryReader.ReadSingle();
			m_eSmoothSize = (ESmoothSize)binaryReader.ReadInt32();
			m_iSmoothStrength = binaryReader.ReadInt32();
			m_nDoSaveMasks = Binary.ReadBool(binaryReader);
			m_nDoAutoExposureMasks = Binary.ReadBool(binaryReader);
			m_nDoSmoothMasks = Binary.ReadBool(binaryReader);
			m_eMaskFormat = (EMaskFormat)binaryReader.ReadInt32();
			// The folder takes 256 bytes and each file name 64, the same limits
			// ParsePropertiesString applies with Stringx.Left.
			m_zMaskFolder = Binary.ReadString(binaryReader, 256); // (limit Mask Save Folder to 256 bytes)
			m_zErosionMaskFileName = Binary.ReadString(binaryReader, 64);
			m_zSedimentMaskFileName = Binary.ReadString(binaryReader, 64);
			
			// Padding :
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			// A bad end marker is only logged. The values already read are kept and still pass
			// through validation.
			if (Common.ReadDataBlockEndFields(binaryReader) == false)
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}
			
			// Clamps every value read from the file into its allowed range, since the file may
			// hold any numbers.
			ValidateProperties();
		}
		
		/// <summary>
		/// Write ErosionRainDevice data block into byte stream
		/// </summary>
		/// <param name="binaryWriter"></param>
		public override void WriteBlock(BinaryWriter binaryWriter)
		{
			// Block Properties :
			Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
			Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			// Device Title :
			Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
			Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

			// Device Properties :
			binaryWriter.Write(m_iRainAmount);
			binaryWriter.Write(m_iDepositionRate);
			binaryWriter.Write(m_iDepositionSmooth);
			binaryWriter.Write((int)m_eErosionType);
			binaryWriter.Write(m_iErosionRate);
			binaryWriter.Write(m_iSoilCarryCapacity);
			binaryWriter.Write(m_iWaterEvaporationRate);
			binaryWriter.Write(m_iDirectionInertia);
			binaryWriter.Write(m_iMinimumSlope);
			binaryWriter.Write(m_iGravity);
			binaryWriter.Write(m_fSubterrainDepth);
			binaryWriter.Write((int)m_eSmoothSize);
			binaryWriter.Write(m_iSmoothStrength);
			Binary.WriteBool(binaryWriter, m_nDoSaveMasks);
			Binary.WriteBool(binaryWriter, m_nDoAutoExposureMasks);
			Binary.WriteBool(binaryWriter, m_nDoSmoothMasks);
			binaryWriter.Write((int)m_eMaskFormat);
			Binary.WriteString(binaryWriter, m_zMaskFolder, 256); // (limit Mask Save Folder to 256 bytes)
			Binary.WriteString(binaryWriter, m_zErosionMaskFileName, 64);
			Binary.WriteString(binaryWriter, m_zSedimentMaskFileName, 64);
			
			// Padding :
			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			Common.WriteDataBlockEndFields(binaryWriter);
		}
		
		/// <summary>
		/// Load erosion rain device from file
		/// </summary>
		/// <returns>bool</returns>
		public override bool LoadFile()
		{
			bool nLoaded;
			String zFilespec = FileDialogx.GetDeviceOpenFilespec(FileFilter.FilterTSerosionrainOpen);
			if (string.IsNullOrEmpty(zFilespec))
			{
				// A cancelled file dialog counts as success, so the caller shows no error and the
				// device is left unchanged.
				return true;
			}

			FileStream cFileStream = null;

			try
			{
				// The file is opened read-only with FileShare.Read, so other readers may have it
				// open at the same time.
				cFileStream = System.IO.File.Open(zFilespec, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
				using (BinaryReader cBinaryReader = new BinaryReader(cFileStream, System.Text.Encoding.ASCII))
				{
					// The reader now owns the stream and disposes it at the end of the using
					// block. Clearing the local stops the finally block from disposing it a second
					// time. If the BinaryReader constructor throws first, the local is still set
					// and finally closes the stream.
					cFileStream = null;

					// The block is read only after a valid modifier header. Without one, nothing
					// is read and the user sees the invalid-file message.
					if (Common.ReadModifierHeader(cBinaryReader))
					{
						// Read File Format :
						ReadBlock(cBinaryReader);
						nLoaded = true;
					}
					else
					{
						nLoaded = false;
					}
				}

				// Read and I/O errors do not reach here; they go to the catch block, which shows
				// an error box and returns false.
				if (nLoaded == false)
				{	// Error In File Load
					MessageBoxx.Exclamation(Resources.zDevices_Modifiers_LoadFileInvalid);
				}
				else
				{
					DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zDevices_Modifiers_ErosionRain_LoadFile_EventLog);
				}
				return nLoaded;
			}
			catch (System.Exception eException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Read, eException);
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
		/// Save erosion rain device to file
		/// </summary>
		/// <returns>bool</returns>
		public override bool SaveFile()
		{
			String zFilespec = FileDialogx.GetDeviceSaveFilespec(FileFilter.FilterTSerosionrainSave);
			if (string.IsNullOrEmpty(zFilespec))
			{
				// A cancelled save dialog counts as success and nothing is written.
				return true;
			}

			// The backup is made before FileMode.Create truncates the target. If the backup fails,
			// the existing file is left as it is and the save is abandoned.
			if (Filex.CreateFileBackup(zFilespec) == false)
			{
				return false;
			}

			FileStream cFileStream = null;

			try
			{
				cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
				using (BinaryWriter cBinaryWriter = new BinaryWriter(cFileStream, System.Text.Encoding.ASCII))
				{
					// Ownership of the stream passes to the writer here, the same pattern as in
					// LoadFile, so finally only disposes a stream the writer never took.
					cFileStream = null;

					// Write File Format :
					Common.WriteModifierHeader(cBinaryWriter);
					WriteBlock(cBinaryWriter);
					Common.WriteModifierFooter(cBinaryWriter);
				}

				// The log entry is written only after the using block has flushed and closed the
				// file.
				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zDevices_Modifiers_ErosionRain_SaveFile_EventLog, zFilespec));
				return (true);
			}
			catch (System.Exception eException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Write, eException);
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
		/// Copy Class Instance
		/// </summary>
		/// <param name="cSource"></param>
		public void Copy(ErosionRainDevice cSource)
		{
			// Colorset and height map are assigned, not copied through Copy, unlike the masks and
			// frame settings below.
			m_cColorset = cSource.Colorset;
			m_cDatamap = cSource.Datamap;
			m_iRainAmount = cSource.RainAmount;					// Number of rain drops
			m_iDepositionRate = cSource.DepositionRate;			// Sediment capacity dependent deposition from erosion (1 - 200)
			m_iDepositionSmooth = cSource.DepositionSmooth; 	// Smooth the erosion masks
			m_eErosionType = cSource.ErosionType;				// Erosion type
			m_iErosionRate = cSource.ErosionRate;				// Erosion rate of soil per rain drop
			m_iSoilCarryCapacity = cSource.SoilCarryCapacity;	// How much sediment/soil a rain drop can carry
			m_iWaterEvaporationRate = cSource.WaterEvaporationRate;	// Water droplet aging & decay rate, higher the number the water will live for less steps
			m_iDirectionInertia = cSource.DirectionInertia;		// How much inertia in the movement of the water droplets, higher number follows "current"
			m_iMinimumSlope = cSource.MinimumSlope;				// What is the minimum slope for movement of the rain droplet
			m_iGravity = cSource.Gravity;						// What is the gravity applied to the rain droplet to accelerate it towards the minimum slope
			m_fSubterrainDepth = cSource.SubterrainDepth;		// What is the maximum limit any rain droplet can erode to
			m_eSmoothSize = cSource.SmoothSize;					// Mask Smoothing kernel size
			m_iSmoothStrength = cSource.SmoothStrength;			// Mask Smoothing strength
			m_nDoSaveMasks = cSource.DoSaveMasks;				// Save Masks enabled?
			m_nDoAutoExposureMasks = cSource.DoAutoExposureMasks; // Auto Expose the saved mask after processing (masks are by defaut 0 - 1) and actually saved normalized from 0 - 255
			m_nDoSmoothMasks = cSource.DoSmoothMasks;			// Smooth after execute inside ErosionRain::Execute()
			m_eMaskFormat = cSource.MaskFileFormat;				// Save Mask File format for masks
			m_zMaskFolder = cSource.MaskFolder;					// Mask Save Folder
			m_zErosionMaskFileName = cSource.ErosionMaskFileName; // Mask Save File name (it's a map with erosion)
			m_zSedimentMaskFileName = cSource.SedimentMaskFileName; // Mask Save File name (it's a map with sediment)
			// Mask data goes through Datamap.Copy. Frame settings are copied the same way on the
			// next line.
			m_cErosionMask.Copy(cSource.ErosionMask);			// Copy Device Result Erosion Mask
			m_cSedimentMask.Copy(cSource.SedimentMask);			// Copy Device Result Sediment Mask
			m_cFrameSettings.Copy(cSource.FrameSettings);
		}

		/// <summary>
		/// Set Properties
		/// </summary>
		public void SetProperties(int iRainAmount, int iDepositionRate, int iDepositionSmooth, ErosionRain.EErosionType eErosionType, int iErosionRate, int iSoilCarryCapacity, int iWaterEvaporationRate, int iDirectionInertia, int iMinimumSlope, int iGravity, float fSubterrainDepth, ESmoothSize eSmoothSize, int iSmoothStrength, bool nDoSaveMasks, bool nDoAutoExposureMasks, bool nDoSmoothMasks, EMaskFormat eMaskFileFormat, string zMaskFolder, string zErosionMaskFileName, string zSedimentMaskFileName)
		{
			m_iRainAmount = iRainAmount;					// Number of rain drops
			m_iDepositionRate = iDepositionRate;			// Sediment capacity dependent deposition from erosion (1 - 200)
			m_iDepositionSmooth = iDepositionSmooth;	// Smooth the erosion masks
			m_eErosionType = eErosionType;				// Erosion type
			m_iErosionRate = iErosionRate;				// Erosion rate of soil per rain drop
			m_iSoilCarryCapacity = iSoilCarryCapacity;	// How much sediment/soil a rain drop can carry
			m_iWaterEvaporationRate = iWaterEvaporationRate;	// Water droplet aging & decay rate, higher the number the water will live for less steps
			m_iDirectionInertia = iDirectionInertia;	// How much inertia in the movement of the water droplets, higher number follows "current"
			m_iMinimumSlope = iMinimumSlope;				// What is the minimum slope for movement of the rain droplet
			m_iGravity = iGravity;						// What is the gravity applied to the rain droplet to accelerate it towards the minimum slope
			m_fSubterrainDepth = fSubterrainDepth;		// What is the maximum limit any rain droplet can erode to
			m_eSmoothSize = eSmoothSize;					// Mask Smoothing kernel size
			m_iSmoothStrength = iSmoothStrength;			// Mask Smoothing strength
			m_nDoSaveMasks = nDoSaveMasks;				// Save Masks enabled?
			m_nDoAutoExposureMasks = nDoAutoExposureMasks;	// Auto Expose the saved mask after processing (masks are by defaut 0 - 1) and actually saved normalized from 0 - 255
			m_nDoSmoothMasks = nDoSmoothMasks;			// Smooth the erosion masks inside ErosionRain::Execute()
			m_eMaskFormat = eMaskFileFormat;				// Save Mask File format for masks
			m_zMaskFolder = zMaskFolder;					// Mask Save Folder
			m_zErosionMaskFileName = zErosionMaskFileName;	// Mask Save File name (it's a map with erosion)
			m_zSedimentMaskFileName = zSedimentMaskFileName;	// Mask Save File name (it's a map with sediment)
			
			// Arguments are taken as given and then clamped, so callers may pass out-of-range
			// values without error.
			ValidateProperties();
		}
		
		/// <summary>
		/// Save Masks
		/// </summary>
		public void SaveMasks()
		{
			// With saving turned off, neither mask is written, even after a successful run.
			if (m_nDoSaveMasks == false)
				return;
			
			SaveErosionMask(m_eMaskFormat, m_zMaskFolder, m_zErosionMaskFileName);
			SaveSedimentMask(m_eMaskFormat, m_zMaskFolder, m_zSedimentMaskFileName);
		}
		
		/// <summary>
		/// Save Erosion Mask to file
		/// </summary>
		private void SaveErosionMask(EMaskFormat eMaskFormat, string zMasksFolder, string zErosionMaskFileName)
		{
			// An empty file name disables saving of this mask only; the sediment mask can still be
			// saved.
			if (string.IsNullOrEmpty(zErosionMaskFileName) == true)
			{
				return;
			}
			// A mask that holds no data, for example before any run or after Default, is not
			// written.
			if (Datamap.IsNullOrEmpty(m_cErosionMask) == true)
			{
				return;
			}
			
			// The folder is passed through Path.Qualify before the file name is appended, so a
			// folder with or without a trailing separator gives the same path. The mask format
			// sets how the file is written.
			FileFormats.Common.MaskSave(Path.Qualify(zMasksFolder) + zErosionMaskFileName, eMaskFormat, m_cErosionMask );
	
			return;
		}

		/// <summary>
		/// Save Sediment Mask to file
		/// </summary>
		private void SaveSedimentMask(EMaskFormat eMaskFormat, string zMasksFolder, string zSedimentMaskFileName)
		{
			if (string.IsNullOrEmpty(zSedimentMaskFileName) == true)
			{
				return;
			}
			if (Datamap.IsNullOrEmpty(m_cSedimentMask) == true)
			{
				return;
			}
			
			FileFormats.Common.MaskSave(Path.Qualify(zMasksFolder) + zSedimentMaskFileName, eMaskFormat, m_cSedimentMask );
	
			return;
		}
		

		/// <summary>
		/// Create Device String (masks are not part of the properties)
		/// </summary>
		protected override string CreatePropertiesString()
		{
			// Any exception while building the string yields String.Empty instead of a partial
			// string.
			try
			{
				StringBuilder cPropertiesString = new StringBuilder();
	
				// Device Title :          
				cPropertiesString.Append(Enumx.ToIntToString(m_eDeviceIdentifier)); cPropertiesString.Append(",");
				cPropertiesString.Append(Enumx.ToIntToString(m_eDeviceGroup)); cPropertiesString.Append(",");
				cPropertiesString.Append(m_zDeviceTitle); cPropertiesString.Append(",");
				cPropertiesString.Append(m_zDeviceName?.Replace(',', ';')); cPropertiesString.Append(",");
				cPropertiesString.Append(m_zDeviceComment?.Replace(',', ';')); cPropertiesString.Append(",");
				// Device Properties :            
				cPropertiesString.Append(Convert.ToString(m_iRainAmount)); cPropertiesString.Append(",");
				cPropertiesString.Append(Convert.ToString(m_iDepositionRate)); cPropertiesString.Append(",");
				cPropertiesString.Append(Convert.ToString(m_iDepositionSmooth)); cPropertiesString.Append(",");
				cPropertiesString.Append(Enumx.ToIntToString(m_eErosionType)); cPropertiesString.Append(",");
				cPropertiesString.Append(Convert.ToString(m_iErosionRate)); cPropertiesString.Append(",");
				cPropertiesString.Append(Convert.ToString(m_iSoilCarryCapacity)); cPropertiesString.Append(",");
				cPropertiesString.Append(Convert.ToString(m_iWaterEvaporationRate)); cPropertiesString.Append(",");
				cPropertiesString.Append(Convert.ToString(m_iDirectionInertia)); cPropertiesString.Append(",");
				cPropertiesString.Append(Convert.ToString(m_iMinimumSlope)); cPropertiesString.Append(",");
				cPropertiesString.Append(Convert.ToString(m_iGravity)); cPropertiesString.Append(",");
				// The G9 format with InvariantCulture round-trips a float exactly and always uses
				// '.' as the decimal point, so the value parses back the same in any locale. For
				// example, 12.5 is written as "12.5" and never as "12,5".
				cPropertiesString.Append(m_fSubterrainDepth.ToString("G9", CultureInfo.InvariantCulture)); cPropertiesString.Append(",");
				cPropertiesString.Append(Enumx.ToIntToString(m_eSmoothSize)); cPropertiesString.Append(",");
				cPropertiesString.Append(Convert.ToString(m_iSmoothStrength)); cPropertiesString.Append(",");
				// Convert.ToString of a bool gives "True" or "False", which bool.TryParse accepts
				// on the way back.
				cPropertiesString.Append(Convert.ToString(m_nDoSaveMasks)); cPropertiesString.Append(",");
				cPropertiesString.Append(Convert.ToString(m_nDoAutoExposureMasks)); cPropertiesString.Append(",");
				cPropertiesString.Append(Convert.ToString(m_nDoSmoothMasks)); cPropertiesString.Append(",");
				cPropertiesString.Append(Enumx.ToIntToString(m_eMaskFormat)); cPropertiesString.Append(",");
				// A comma in the name or comment is written as a semicolon. One in the folder or a
				// file name is written as '|', which parse turns back into a comma.
				cPropertiesString.Append(m_zMaskFolder?.Replace(',', '|')); cPropertiesString.Append(",");
				cPropertiesString.Append(m_zErosionMaskFileName?.Replace(',', '|')); cPropertiesString.Append(",");
				cPropertiesString.Append(m_zSedimentMaskFileName?.Replace(',', '|'));
	
				return cPropertiesString.ToString();
			}
			catch
			{
				return String.Empty;
			}
		}
		/// <summary>
		/// Parse Device String
		/// </summary>
		protected override bool ParsePropertiesString(string zProperties)
		{
			try
			{
				// Number of header fields: identifier, group, title, name and comment.
				const int COUNT = 5;
				int iIndex = 0;
	
				string[] cArray = zProperties.Split(',');
				// An exact count is required. With 24 or 26 fields the string is rejected, and the
				// catch block resets the device to defaults.
				if (cArray.Length != (COUNT + PROPERTIES_COUNT))
				{
					throw new FormatException();
				}

				// Device Title :		
				if (Enumx.ParseIntString(cArray[iIndex++], out EBlockIdentifier eBlockType) == true)
				{
					if (eBlockType != m_eDeviceIdentifier)
					{
						throw new FormatException();
					}
				}
				else
				{
					throw new FormatException();
				}
				
				if (Enumx.ParseIntString(cArray[iIndex++], out EDeviceGroup eDeviceGroup) == true)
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
				
				// Device Title :
				if (string.Equals(cArray[iIndex++], m_zDeviceTitle) == false)
				{
					throw new FormatException();
				}
				// Name and comment are truncated to 32 characters, the same width ReadBlock and
				// WriteBlock use.
				m_zDeviceName = Stringx.Left(cArray[iIndex++], DEVICE_NAME_LENGTH);
				m_zDeviceComment = Stringx.Left(cArray[iIndex++], DEVICE_COMMENT_LENGTH);
				
				// Device Properties :
				if (int.TryParse(cArray[iIndex++], out int iInt) == true)
				{
					m_iRainAmount = iInt;
				}
				else
				{
					throw new FormatException();
				}
				
				if (int.TryParse(cArray[iIndex++], out iInt) == true)
				{
					m_iDepositionRate = iInt;
				}
				else
				{
					throw new FormatException();
				}
				
				if (int.TryParse(cArray[iIndex++], out iInt) == true)
				{
					m_iDepositionSmooth = iInt;
				}
				else
				{
					throw new FormatException();
				}

				if (Enumx.ParseIntString(cArray[iIndex++], out ErosionRain.EErosionType eErosionType) == true)
				{
					m_eErosionType = eErosionType;
				}
				else
				{
					throw new FormatException();
				}
				
				if (int.TryParse(cArray[iIndex++], out iInt) == true)
				{
					m_iErosionRate = iInt;
				}
				else
				{
					throw new FormatException();
				}
				
				if (int.TryParse(cArray[iIndex++], out iInt) == true)
				{
					m_iSoilCarryCapacity = iInt;
				}
				else
				{
					throw new FormatException();
				}
				
				if (int.TryParse(cArray[iIndex++], out iInt) == true)
				{
					m_iWaterEvaporationRate = iInt;
				}
				else
				{
					throw new FormatException();
				}
				
				if (int.TryParse(cArray[iIndex++], out iInt) == true)
				{
					m_iDirectionInertia = iInt;
				}
				else
				{
					throw new FormatException();
				}
				
				if (int.TryParse(cArray[iIndex++], out iInt) == true)
				{
					m_iMinimumSlope = iInt;
				}
				else
				{
					throw new FormatException();
				}
				
				if (int.TryParse(cArray[iIndex++], out iInt) == true)
				{
					m_iGravity = iInt;
				}
				else
				{
					throw new FormatException();
				}
				
				// Parsed with InvariantCulture to match the G9 invariant text written by
				// CreatePropertiesString.
				if (float.TryParse(cArray[iIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out float fFloat) == true)
				{
					m_fSubterrainDepth = fFloat;
				}
				else
				{
					throw new FormatException();
				}

				if (Enumx.ParseIntString(cArray[iIndex++], out ESmoothSize eSmoothSize) == true)
				{
					m_eSmoothSize = eSmoothSize;
				}
				else
				{
					throw new FormatException();
				}
				
				if (int.TryParse(cArray[iIndex++], out iInt) == true)
				{
					m_iSmoothStrength = iInt;
				}
				else
				{
					throw new FormatException();
				}
				
				if (bool.TryParse(cArray[iIndex++], out bool nBool) == true)
				{
					m_nDoSaveMasks = nBool;
				}
				else
				{
					throw new FormatException();
				}

				if (bool.TryParse(cArray[iIndex++], out nBool) == true)
				{
					m_nDoAutoExposureMasks = nBool;
				}
				else
				{
					throw new FormatException();
				}
				
				if (bool.TryParse(cArray[iIndex++], out nBool) == true)
				{
					m_nDoSmoothMasks = nBool;
				}
				else
				{
					throw new FormatException();
				}

				if (Enumx.ParseIntString(cArray[iIndex++], out EMaskFormat eMaskFormat) == true)
				{
					m_eMaskFormat = eMaskFormat;
				}
				else
				{
					throw new FormatException();
				}
				
				m_zMaskFolder = Stringx.Left(cArray[iIndex++].Replace('|', ','), 256);
				m_zErosionMaskFileName = Stringx.Left(cArray[iIndex++].Replace('|', ','), 64);
				m_zSedimentMaskFileName = Stringx.Left(cArray[iIndex++].Replace('|', ','), 64);
				
				// Parsed values are only type-checked above. They are clamped into range here.
				ValidateProperties();
				
				return true;
			}
			catch
			{
				// Any failure resets every property to its default, including fields that were
				// already parsed. A bad string never leaves the device half updated.
				Default();
				return false;
			}
		}
		/// <summary>
		/// Validate Device Properties
		/// </summary>
		protected override void ValidateProperties()
		{
			// RainAmount is kept between 1 and 500,000,000, which fits in Int32.
			if ( m_iRainAmount < 1 )
			{
				m_iRainAmount = 1;
			}
			if ( m_iRainAmount > 500000000 )
			{
				m_iRainAmount = 500000000;
			}
			
			if ( m_iDepositionRate < 1 )
			{
				m_iDepositionRate = 1;
			}
			if ( m_iDepositionRate > 200 )
			{
				m_iDepositionRate = 200;
			}
			
			// DepositionSmooth may be 0, unlike most fields, whose lower limit is 1. The upper
			// limit is 50.
			if ( m_iDepositionSmooth < 0 )
			{
				m_iDepositionSmooth = 0;
			}
			if ( m_iDepositionSmooth > 50 )
			{
				m_iDepositionSmooth = 50;
			}
			
			// Clamping relies on Thin and Random being the lowest and highest EErosionType values.
			// New types declared outside that range would be forced back onto these ends.
			if ( m_eErosionType < ErosionRain.EErosionType.Thin )
			{
				m_eErosionType = ErosionRain.EErosionType.Thin;
			}
			if ( m_eErosionType > ErosionRain.EErosionType.Random )
			{
				m_eErosionType = ErosionRain.EErosionType.Random;
			}
			
			if ( m_iErosionRate < 1 )
			{
				m_iErosionRate = 1;
			}
			if ( m_iErosionRate > 5000 )
			{
				m_iErosionRate = 5000;
			}
			
			if ( m_iSoilCarryCapacity < 1 )
			{
				m_iSoilCarryCapacity = 1;
			}
			if ( m_iSoilCarryCapacity > 100000 )
			{
				m_iSoilCarryCapacity = 100000;
			}
			
			if ( m_iWaterEvaporationRate < 1 )
			{
				m_iWaterEvaporationRate = 1;
			}
			if ( m_iWaterEvaporationRate > 500 )
			{
				m_iWaterEvaporationRate = 500;
			}
			
			if ( m_iDirectionInertia < 1 )
			{
				m_iDirectionInertia = 1;
			}
			if ( m_iDirectionInertia > 500 )
			{
				m_iDirectionInertia = 500;
			}
			
			if ( m_iMinimumSlope < 1 )
			{
				m_iMinimumSlope = 1;
			}
			if ( m_iMinimumSlope > 100 )
			{
				m_iMinimumSlope = 100;
			}
			
			if ( m_iGravity < 1 )
			{
				m_iGravity = 1;
			}
			if ( m_iGravity > 100 )
			{
				m_iGravity = 100;
			}
			
			// SubterrainDepth is kept between 0.0 and 100.0. NaN fails both comparisons, so it is
			// not replaced.
			if ( m_fSubterrainDepth < 0.0f )
			{
				m_fSubterrainDepth = 0.0f;
			}
			if ( m_fSubterrainDepth > 100.0f )
			{
				m_fSubterrainDepth = 100.0f;
			}
			
			// As with the erosion type, this relies on Size3x3 and Size21x21 being the lowest and
			// highest ESmoothSize values in declaration order.
			if ( m_eSmoothSize < ESmoothSize.Size3x3 )
			{
				m_eSmoothSize = ESmoothSize.Size3x3;
			}
			if ( m_eSmoothSize > ESmoothSize.Size21x21 )
			{
				m_eSmoothSize = ESmoothSize.Size21x21;
			}
			
			// SmoothStrength may be 0; the range is 0 to 100.
			if ( m_iSmoothStrength < 0 )
			{
				m_iSmoothStrength = 0;
			}
			if ( m_iSmoothStrength > 100 )
			{
				m_iSmoothStrength = 100;
			}
			
			// The mask format is held between PNG_G8 and TSmap by declaration order. Values read
			// from a file or string outside that range become the nearer end.
			if ( m_eMaskFormat < EMaskFormat.PNG_G8 )
			{
				m_eMaskFormat = EMaskFormat.PNG_G8;
			}
			if ( m_eMaskFormat >  EMaskFormat.TSmap )
			{
				m_eMaskFormat = EMaskFormat.TSmap;
			}
		}
		
		#endregion
	}
}
