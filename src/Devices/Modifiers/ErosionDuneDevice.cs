/*
 * Runs dune erosion as a modifier device and stores its settings. The device holds seventeen
 * settings, three result datamaps (sediment, water and velocity) and a set of frame settings.
 * Execute hands these to an Erosion.ErosionDune instance and then may write masks to disk through
 * SaveMasks. Settings are kept in two forms whose field order must stay in step: a fixed-size
 * binary block (WriteBlock/ReadBlock, which SaveFile and LoadFile wrap in a modifier header) and a
 * comma-separated properties string (CreatePropertiesString/ParsePropertiesString).
 * ValidateProperties clamps every numeric and enum setting. It runs in Edit, ReadBlock,
 * SetProperties and ParsePropertiesString, while the plain property setters store values
 * unchecked.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
using DeviceManager = QUAMERA.HMES.DeviceExecute.DeviceManager;
using Enumx = QUAMERA.HMES.Enumx;
using Erosion = QUAMERA.HMES.Erosion;
using MessageBoxx = QUAMERA.HMES.DevExpressx.MessageBoxx;
using Stringx = QUAMERA.HMES.Stringx;
using TSworld = QUAMERA.HMES.FileFormats.Hmes.TSworld;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
	internal class ErosionDuneDevice : BModifierDevice, IModifierDevice
	{
		public const string FILE_BLOCK_NAME = "DevicesModifiersErosionDuneDevice";

		/// <summary>
		/// ReadDataBlockNameVersionFields checks this version on read; a block that carries a
		/// different version is logged and skipped, so the settings keep their current values.
		/// </summary>
		private const uint FILE_BLOCK_VERSION = 0x01000000;
		/// <summary>
		/// Written as the block's start field and checked by ReadDataBlockStartFields on read. The
		/// constructor also reports it as m_lFileBlockSizeInBytes.
		/// </summary>
		private const long FILE_BLOCK_SIZE = 640;
		private const long FILE_BLOCK_PROPERTIES_LENGTH = 500;
		/// <summary>
		/// WriteBlock writes this many padding bytes after the last mask file name, and ReadBlock
		/// skips the same count, so the end fields are found at the same offset on both sides.
		/// </summary>
		private const int FILE_BLOCK_PADDING = 12;
		/// <summary>
		/// ParsePropertiesString expects this many settings after the five header fields, so a
		/// properties string must split into exactly 17 + 5 = 22 values.
		/// </summary>
		private const int PROPERTIES_COUNT = 17;

		/// <summary>
		/// A single engine instance that both Execute overloads reuse for every run.
		/// </summary>
		private Erosion.ErosionDune m_cErosionDune = new Erosion.ErosionDune();

		private int m_iRainAmount;
		private int m_iDepositionRate;
		private int m_iDissolvingRate;
		private int m_iEvaporationRate;
		private int m_iGravity;
		private int m_iSedimentCapacity;
		private int m_iErosionTime;

		/// <summary>
		/// Execute fills these three maps; Default releases them and Copy copies them from another
		/// device.
		/// </summary>
		private Datamap m_cSedimentMask = new Datamap();
		private Datamap m_cWaterMask = new Datamap();
		private Datamap m_cVelocityMask = new Datamap();

		private Modifier.Smooth.ESmoothSize m_eSmoothSize;
		private int m_iSmoothStrength;

		/// <summary>
		/// When false, SaveMasks returns at once and no mask file is written after a run.
		/// </summary>
		private bool m_nDoSaveMasks;
		private bool m_nDoAutoExposureMasks;
		private bool m_nDoSmoothMasks;

		private FileFormats.Common.EMaskFormat m_eMaskFormat;
		/// <summary>
		/// Limited to 256 characters in the binary block and when parsed; each mask file name is
		/// limited to 64.
		/// </summary>
		private string m_zMaskFolder;
		private string m_zSedimentMaskFileName;
		private string m_zWaterMaskFileName;
		private string m_zVelocityMaskFileName;

		/// <summary>
		/// Assigned to the erosion engine at the start of the single-argument Execute.
		/// </summary>
		private QUAMERA.HMES.FrameSequence.FrameSettings m_cFrameSettings = new FrameSequence.FrameSettings();

		public ErosionDuneDevice()
		{
			// Sets the identity, file-block size, memory figure and result-mask captions first,
			// then calls Default last so that every setting gets its starting value.
			m_eDeviceType = DeviceManager.EDeviceType.ModifierErosionDune;

			m_eDeviceIdentifier = TSworld.EBlockIdentifier.DeviceModifierErosionDune;
			m_eDeviceGroup = EDeviceGroup.ModifierErosion;
			m_zDeviceTitle = Properties.Resources.zDevices_Modifiers_ErosionDuneDevice_Title;
			m_zDeviceName = Properties.Resources.zDevices_Modifiers_ErosionDuneDevice_Name;
			m_zDeviceComment = Properties.Resources.zDevices_Modifiers_ErosionDuneDevice_Title;
			m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

			m_nDoesSupportTerrainStackMask = true;
			m_lMemoryUsed = 3;

			// The two result masks are captioned sediment (A) and water (B), which matches the
			// maps that ResultMaskA and ResultMaskB return.
			m_nHasResultMaskA = true;
			m_nHasResultMaskB = true;
			m_zResultMaskACaption = Properties.Resources.zDevices_Modifiers_ErosionDuneDevice_MaskSediment;
			m_zResultMaskBCaption = Properties.Resources.zDevices_Modifiers_ErosionDuneDevice_MaskWater;


			Default();
		}

		public static string FileBlockName
		{
			get { return FILE_BLOCK_NAME; }
		}
		public static long FileBlockSize
		{
			get { return FILE_BLOCK_SIZE; }
		}
		public static uint FileBlockVersion
		{
			get { return FILE_BLOCK_VERSION; }
		}

		public int RainAmount
		{
			get { return m_iRainAmount; }
			set { m_iRainAmount = value; }
		}
		public int DepositionRate
		{
			get { return m_iDepositionRate; }
			set { m_iDepositionRate = value; }
		}
		public int DissolvingRate
		{
			get { return m_iDissolvingRate; }
			set { m_iDissolvingRate = value; }
		}
		public int EvaporationRate
		{
			get { return m_iEvaporationRate; }
			set { m_iEvaporationRate = value; }
		}
		public int Gravity
		{
			get { return m_iGravity; }
			set { m_iGravity = value; }
		}
		public int SedimentCapacity
		{
			get { return m_iSedimentCapacity; }
			set { m_iSedimentCapacity = value; }
		}
		public int ErosionTime
		{
			get { return m_iErosionTime; }
			set { m_iErosionTime = value; }
		}

		public Modifier.Smooth.ESmoothSize SmoothSize
		{
			get { return m_eSmoothSize; }
			set { m_eSmoothSize = value; }
		}
		public int SmoothStrength
		{
			get { return m_iSmoothStrength; }
			set { m_iSmoothStrength = value; }
		}

		public bool DoSaveMasks
		{
			get { return m_nDoSaveMasks; }
			set { m_nDoSaveMasks = value; }
		}
		public bool DoAutoExposureMasks
		{
			get { return m_nDoAutoExposureMasks; }
			set { m_nDoAutoExposureMasks = value; }
		}
		public bool DoSmoothMasks
		{
			get { return m_nDoSmoothMasks; }
			set { m_nDoSmoothMasks = value; }
		}

		public FileFormats.Common.EMaskFormat MaskFileFormat
		{
			get { return m_eMaskFormat; }
			set { m_eMaskFormat = value; }
		}
		public string MaskFolder
		{
			get { return m_zMaskFolder; }
			set { m_zMaskFolder = value; }
		}

		public Datamap SedimentMask
		{
			get { return m_cSedimentMask; }
		}
		public string SedimentMaskFileName
		{
			get { return m_zSedimentMaskFileName; }
			set { m_zSedimentMaskFileName = value; }
		}

		public Datamap WaterMask
		{
			get { return m_cWaterMask; }
		}
		/// <summary>
		/// Result mask B is served from the water mask.
		/// </summary>
		public override Datamap ResultMaskB
		{
			get { return m_cWaterMask; }
		}
		public string WaterMaskFileName
		{
			get { return m_zWaterMaskFileName; }
			set { m_zWaterMaskFileName = value; }
		}

		public Datamap VelocityMask
		{
			get { return m_cVelocityMask; }
		}
		/// <summary>
		/// Result mask A is served from the sediment mask.
		/// </summary>
		public override Datamap ResultMaskA
		{
			get { return m_cSedimentMask; }
		}
		public string VelocityMaskFileName
		{
			get { return m_zVelocityMaskFileName; }
			set { m_zVelocityMaskFileName = value; }
		}

		public FrameSequence.FrameSettings FrameSettings
		{
			get { return m_cFrameSettings; }
		}

		/// <summary>
		/// Restores every setting to its starting value. For example, rain 500, evaporation 80 and
		/// erosion time 500 all lie inside the ValidateProperties ranges. The mask folder becomes
		/// the documents folder, the file names come from resources, and any result map that
		/// currently holds data is released.
		/// </summary>
		public override void Default()
		{
			m_swStopwatch.Reset();

			m_iRainAmount = 500;
			m_iDepositionRate = 10;
			m_iDissolvingRate = 25;
			m_iEvaporationRate = 80;
			m_iGravity = 50;
			m_iSedimentCapacity = 10;
			m_iErosionTime = 500;

			m_eSmoothSize = Modifier.Smooth.ESmoothSize.Size3x3;
			m_iSmoothStrength = 100;

			m_nDoSaveMasks = false;
			m_nDoAutoExposureMasks = false;
			m_nDoSmoothMasks = false;

			m_eMaskFormat = Settings.File.DefaultMaskFileFormat;

			m_zMaskFolder = Platform.Folders.DocumentsFolder();
			m_zSedimentMaskFileName = Properties.Resources.zDevices_Modifiers_ErosionDuneDevice_MaskFileNameSediment;
			m_zWaterMaskFileName = Properties.Resources.zDevices_Modifiers_ErosionDuneDevice_MaskFileNameWater;
			m_zVelocityMaskFileName = Properties.Resources.zDevices_Modifiers_ErosionDuneDevice_MaskFileNameVelocity;

			// Only valid maps are released, so a map that was never filled is left untouched.
			if (m_cSedimentMask.IsValid)
			{
				m_cSedimentMask.Release();
			}
			if (m_cWaterMask.IsValid)
			{
				m_cWaterMask.Release();
			}
			if (m_cVelocityMask.IsValid)
			{
				m_cVelocityMask.Release();
			}

			m_cFrameSettings.Default();
		}
		/// <summary>
		/// Returns true when the dialog closes with OK, or at once without showing a dialog when
		/// m_nDoSkipEdit is set. Any other dialog result returns false.
		/// </summary>
		public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
		{
			// Clamps the settings before the dialog reads them through the dlgErosionDuneDevice
			// reference, so out-of-range values never reach the editor controls.
			ValidateProperties();

			if (m_nDoSkipEdit == true)
			{
				return true;
			}

			using (var dlg = new xformModifierErosionDune())
			{
				dlg.dlgErosionDuneDevice = this;
				dlg.dlgEditorViewportControl = cViewportControl;

				if (dlg.ShowDialog() == DialogResult.OK)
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
		/// Erodes the device's own datamap in place and fills the three result maps. The stopwatch
		/// times only the engine call. SaveMasks runs afterwards whether or not the run succeeded,
		/// and the engine's success flag is returned.
		/// </summary>
		public override bool Execute(BackgroundWorker cBackgroundWorker)
		{
			// The frame settings must be in place before the engine runs.
			m_cErosionDune.FrameSettings = m_cFrameSettings;

			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			bool bSuccess = m_cErosionDune.Execute(m_cDatamap, m_cSedimentMask, m_cWaterMask, m_cVelocityMask, m_iRainAmount, m_iDepositionRate, m_iDissolvingRate, m_iEvaporationRate, m_iGravity, m_iSedimentCapacity, m_iErosionTime, m_eSmoothSize, m_iSmoothStrength, m_nDoAutoExposureMasks, m_nDoSmoothMasks, cBackgroundWorker);

			m_swStopwatch.Stop();

			SaveMasks();

			return bSuccess;
		}
		/// <summary>
		/// Works the same way as the other overload, but on the caller's datamap instead of
		/// m_cDatamap. The results still go into this device's own sediment, water and velocity
		/// maps.
		/// </summary>
		public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			bool bSuccess = m_cErosionDune.Execute(cDatamap, m_cSedimentMask, m_cWaterMask, m_cVelocityMask, m_iRainAmount, m_iDepositionRate, m_iDissolvingRate, m_iEvaporationRate, m_iGravity, m_iSedimentCapacity, m_iErosionTime, m_eSmoothSize, m_iSmoothStrength, m_nDoAutoExposureMasks, m_nDoSmoothMasks, cBackgroundWorker);

			m_swStopwatch.Stop();

			SaveMasks();

			return bSuccess;
		}

		/// <summary>
		/// Reads settings in exactly the order WriteBlock writes them. If the start fields or the
		/// name/version fields are rejected, it logs a debug event and returns with all settings
		/// unchanged.
		/// </summary>
		public override void ReadBlock(BinaryReader binaryReader)
		{
			if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
			{
				EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
				return;
			}
			if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
			{
				EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
				return;
			}

			// The name and comment are read with the same fixed lengths WriteBlock uses, so every
			// later field stays aligned.
			m_zDeviceName = FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment = FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

			m_iRainAmount = binaryReader.ReadInt32();
			m_iDepositionRate = binaryReader.ReadInt32();
			m_iDissolvingRate = binaryReader.ReadInt32();
			m_iEvaporationRate = binaryReader.ReadInt32();
			m_iGravity = binaryReader.ReadInt32();
			m_iSedimentCapacity = binaryReader.ReadInt32();
			m_iErosionTime = binaryReader.ReadInt32();

			// Enum values are stored as raw Int32 values. Values outside the valid range are
			// pulled back by the ValidateProperties call at the end.
			m_eSmoothSize = (Modifier.Smooth.ESmoothSize)binaryReader.ReadInt32();
			m_iSmoothStrength = binaryReader.ReadInt32();

			m_nDoSaveMasks = FileIO.Binary.ReadBool(binaryReader);
			m_nDoAutoExposureMasks = FileIO.Binary.ReadBool(binaryReader);
			m_nDoSmoothMasks = FileIO.Binary.ReadBool(binaryReader);

			m_eMaskFormat = (FileFormats.Common.EMaskFormat)binaryReader.ReadInt32();
			m_zMaskFolder = FileIO.Binary.ReadString(binaryReader, 256);
			m_zSedimentMaskFileName = FileIO.Binary.ReadString(binaryReader, 64);
			m_zWaterMaskFileName = FileIO.Binary.ReadString(binaryReader, 64);
			m_zVelocityMaskFileName = FileIO.Binary.ReadString(binaryReader, 64);

			// Skips the padding so that the reader sits on the block's end fields.
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			// A failed end-field check is only logged. The values already read are kept and still
			// validated.
			if (Common.ReadDataBlockEndFields(binaryReader) == false)
			{
				EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}

			// Clamps whatever the file held. For example, a stored rain amount of 20 becomes 50.
			ValidateProperties();
		}
		/// <summary>
		/// Writes the start fields with FILE_BLOCK_SIZE, then the name and version, the settings in
		/// ReadBlock's order, the padding and the end fields. Adding or reordering a field means
		/// changing both methods together.
		/// </summary>
		public override void WriteBlock(BinaryWriter binaryWriter)
		{
			Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
			Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
			FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

			binaryWriter.Write(m_iRainAmount);
			binaryWriter.Write(m_iDepositionRate);
			binaryWriter.Write(m_iDissolvingRate);
			binaryWriter.Write(m_iEvaporationRate);
			binaryWriter.Write(m_iGravity);
			binaryWriter.Write(m_iSedimentCapacity);
			binaryWriter.Write(m_iErosionTime);

			binaryWriter.Write((int)m_eSmoothSize);
			binaryWriter.Write(m_iSmoothStrength);

			FileIO.Binary.WriteBool(binaryWriter, m_nDoSaveMasks);
			FileIO.Binary.WriteBool(binaryWriter, m_nDoAutoExposureMasks);
			FileIO.Binary.WriteBool(binaryWriter, m_nDoSmoothMasks);

			binaryWriter.Write((int)m_eMaskFormat);
			FileIO.Binary.WriteString(binaryWriter, m_zMaskFolder, 256);
			FileIO.Binary.WriteString(binaryWriter, m_zSedimentMaskFileName, 64);
			FileIO.Binary.WriteString(binaryWriter, m_zWaterMaskFileName, 64);
			FileIO.Binary.WriteString(binaryWriter, m_zVelocityMaskFileName, 64);

			FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			Common.WriteDataBlockEndFields(binaryWriter);
		}
		/// <summary>
		/// Returns true without changing anything when the open dialog gives an empty filespec.
		/// Otherwise it returns true only if the modifier header is accepted, and shows a message
		/// and returns false when it is not. A thrown exception is reported through ErrorManager
		/// and also returns false.
		/// </summary>
		public override bool LoadFile()
		{
			bool bSuccess = false;

			string filespec = FileDialogx.GetDeviceOpenFilespec(FileFilter.FilterTSerosionduneOpen);

			if (string.IsNullOrEmpty(filespec) == true)
			{
				return true;
			}

			FileStream fsStream = null;
			try
			{
				// If File.Open throws, fsStream is still null and the finally block has nothing to
				// dispose.
				fsStream = System.IO.File.Open(filespec, FileMode.Open, FileAccess.Read, FileShare.Read);
				using (BinaryReader binaryReader = new BinaryReader(fsStream, Encoding.ASCII))
				{
					// From here the BinaryReader owns the stream and closes it when disposed.
					// Clearing fsStream keeps the finally block from disposing it a second time.
					fsStream = null;

					if (Common.ReadModifierHeader(binaryReader) == true)
					{
						// ReadBlock is only reached after the modifier header has been read, so
						// the block starts at the reader's current position.
						ReadBlock(binaryReader);

						bSuccess = true;
					}
					else
					{
						bSuccess = false;
					}
				}

				if (bSuccess == false)
				{
					MessageBoxx.Exclamation(Properties.Resources.zDevices_Modifiers_LoadFileInvalid);
				}
				else
				{
					EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information, EventLog.DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zDevices_Modifiers_ErosionRain_LoadFile_EventLog);
				}

				return bSuccess;
			}
			catch (Exception ex)
			{
				ErrorManager.SetError(Properties.Resources.z_File_Error_Read, ex);
				ErrorManager.ShowErrorMsgbox();

				return false;
			}
			finally
			{
				// The stream is only non-null here if the BinaryReader was never created around
				// it.
				if (fsStream != null)
				{
					fsStream.Dispose();
				}
			}
		}
		/// <summary>
		/// Returns true without writing when the save dialog gives an empty filespec. It returns
		/// false when the backup fails or when writing throws, and true after a complete write.
		/// </summary>
		public override bool SaveFile()
		{
			string filespec = FileDialogx.GetDeviceSaveFilespec(FileFilter.FilterTSerosionduneSave);

			if (string.IsNullOrEmpty(filespec) == true)
			{
				return true;
			}

			// The backup is made before FileMode.Create empties the existing file. If the backup
			// fails, nothing is written.
			if (Filex.CreateFileBackup(filespec) == false)
			{
				return false;
			}

			FileStream fsStream = null;
			try
			{
				fsStream = new FileStream(filespec, FileMode.Create, FileAccess.Write, FileShare.Write);
				using (BinaryWriter binaryWriter = new BinaryWriter(fsStream, Encoding.ASCII))
				{
					// Ownership of the stream passes to the BinaryWriter, as in LoadFile.
					fsStream = null;

					// The file is laid out as header, then the device block, then the footer.
					// LoadFile reads the header before calling ReadBlock.
					Common.WriteModifierHeader(binaryWriter);
					WriteBlock(binaryWriter);
					Common.WriteModifierFooter(binaryWriter);
				}

				EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information, EventLog.DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zDevices_Modifiers_ErosionRain_SaveFile_EventLog, filespec));

				return true;
			}
			catch (Exception ex)
			{
				ErrorManager.SetError(Properties.Resources.z_File_Error_Write, ex);
				ErrorManager.ShowErrorMsgbox();

				return false;
			}
			finally
			{
				if (fsStream != null)
				{
					fsStream.Dispose();
				}
			}
		}

		/// <summary>
		/// Takes the colorset, datamap, every setting, the three result maps and the frame settings
		/// from cSource. The device identity, title and name are not taken, and nothing is
		/// validated.
		/// </summary>
		public void Copy(ErosionDuneDevice cSource)
		{
			m_cColorset = cSource.Colorset;
			m_cDatamap = cSource.Datamap;

			m_iRainAmount = cSource.RainAmount;
			m_iDepositionRate = cSource.DepositionRate;
			m_iDissolvingRate = cSource.DissolvingRate;
			m_iEvaporationRate = cSource.EvaporationRate;
			m_iGravity = cSource.Gravity;
			m_iSedimentCapacity = cSource.SedimentCapacity;
			m_iErosionTime = cSource.ErosionTime;

			m_eSmoothSize = cSource.SmoothSize;
			m_iSmoothStrength = cSource.SmoothStrength;

			m_nDoSaveMasks = cSource.DoSaveMasks;
			m_nDoAutoExposureMasks = cSource.DoAutoExposureMasks;
			m_nDoSmoothMasks = cSource.DoSmoothMasks;

			m_eMaskFormat = cSource.MaskFileFormat;
			m_zMaskFolder = cSource.MaskFolder;
			m_zSedimentMaskFileName = cSource.SedimentMaskFileName;
			m_zWaterMaskFileName = cSource.WaterMaskFileName;
			m_zVelocityMaskFileName = cSource.VelocityMaskFileName;

			m_cSedimentMask.Copy(cSource.SedimentMask);
			m_cWaterMask.Copy(cSource.WaterMask);
			m_cVelocityMask.Copy(cSource.VelocityMask);

			m_cFrameSettings.Copy(cSource.FrameSettings);
		}
		/// <summary>
		/// Stores all seventeen settings in the order of the binary block, then clamps them. For
		/// example, an erosion time of 3000 is stored as 2000.
		/// </summary>
		public void SetProperties(int iRainAmount, int iDepositionRate, int iDissolvingRate, int iEvaporationRate, int iGravity, int iSedimentCapacity, int iErosionTime, Modifier.Smooth.ESmoothSize eSmoothSize, int iSmoothStrength, bool nDoSaveMasks, bool nDoAutoExposureMasks, bool nDoSmoothMasks, FileFormats.Common.EMaskFormat eMaskFileFormat, string zMaskFolder, string zSedimentMaskFileName, string zWaterMaskFileName, string zVelocityMaskFileName)
		{
			m_iRainAmount = iRainAmount;
			m_iDepositionRate = iDepositionRate;
			m_iDissolvingRate = iDissolvingRate;
			m_iEvaporationRate = iEvaporationRate;
			m_iGravity = iGravity;
			m_iSedimentCapacity = iSedimentCapacity;
			m_iErosionTime = iErosionTime;

			m_eSmoothSize = eSmoothSize;
			m_iSmoothStrength = iSmoothStrength;

			m_nDoSaveMasks = nDoSaveMasks;
			m_nDoAutoExposureMasks = nDoAutoExposureMasks;
			m_nDoSmoothMasks = nDoSmoothMasks;

			m_eMaskFormat = eMaskFileFormat;
			m_zMaskFolder = zMaskFolder;
			m_zSedimentMaskFileName = zSedimentMaskFileName;
			m_zWaterMaskFileName = zWaterMaskFileName;
			m_zVelocityMaskFileName = zVelocityMaskFileName;

			ValidateProperties();
		}

		/// <summary>
		/// Does nothing unless DoSaveMasks is set. Otherwise it writes the water mask and then the
		/// velocity mask, in the chosen format, into the mask folder.
		/// </summary>
		public void SaveMasks()
		{
			if (m_nDoSaveMasks == false)
			{
				return;
			}

			SaveWaterMask(m_eMaskFormat, m_zMaskFolder, m_zWaterMaskFileName);
			SaveVelocityMask(m_eMaskFormat, m_zMaskFolder, m_zVelocityMaskFileName);
		}
		/// <summary>
		/// Returns without writing if the file name is null or empty, or if the sediment map is
		/// null or empty. Otherwise it writes the map to the qualified folder joined with the file
		/// name.
		/// </summary>
		private void SaveSedimentMask(FileFormats.Common.EMaskFormat eMaskFormat, string zMasksFolder, string zSedimentMaskFileName)
		{
			if (string.IsNullOrEmpty(zSedimentMaskFileName) == true)
			{
				return;
			}
			if (Datamap.IsNullOrEmpty(m_cSedimentMask) == true)
			{
				return;
			}

			string zFilespec = FileSystem.Path.Qualify(zMasksFolder) + zSedimentMaskFileName;

			FileFormats.Common.MaskSave(zFilespec, eMaskFormat, m_cSedimentMask);
		}
		/// <summary>
		/// Returns without writing if the file name or the water map is missing, so a run that
		/// produced no water data leaves the disk untouched.
		/// </summary>
		private void SaveWaterMask(FileFormats.Common.EMaskFormat eMaskFormat, string zMasksFolder, string zWaterMaskFileName)
		{
			if (string.IsNullOrEmpty(zWaterMaskFileName) == true)
			{
				return;
			}
			if (Datamap.IsNullOrEmpty(m_cWaterMask) == true)
			{
				return;
			}

			string zFilespec = FileSystem.Path.Qualify(zMasksFolder) + zWaterMaskFileName;

			FileFormats.Common.MaskSave(zFilespec, eMaskFormat, m_cWaterMask);
		}
		/// <summary>
		/// Returns without writing if the file name or the velocity map is missing.
		/// </summary>
		private void SaveVelocityMask(FileFormats.Common.EMaskFormat eMaskFormat, string zMasksFolder, string zVelocityMaskFileName)
		{
			if (string.IsNullOrEmpty(zVelocityMaskFileName) == true)
			{
				return;
			}
			if (Datamap.IsNullOrEmpty(m_cVelocityMask) == true)
			{
				return;
			}

			string zFilespec = FileSystem.Path.Qualify(zMasksFolder) + zVelocityMaskFileName;

			FileFormats.Common.MaskSave(zFilespec, eMaskFormat, m_cVelocityMask);
		}

		/// <summary>
		/// Field order must match ParsePropertiesString: five header fields followed by the 17
		/// settings. Values are joined with commas; a comma in the name or comment is written as a
		/// semicolon, and one inside a folder or file name as '|', which parse turns back into a
		/// comma. Any exception yields an empty string.
		/// </summary>
		protected override string CreatePropertiesString()
		{
			try
			{
				var cStringBuilder = new StringBuilder();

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
				cStringBuilder.Append(Convert.ToString(m_iRainAmount));
				cStringBuilder.Append(",");
				cStringBuilder.Append(Convert.ToString(m_iDepositionRate));
				cStringBuilder.Append(",");
				cStringBuilder.Append(Convert.ToString(m_iDissolvingRate));
				cStringBuilder.Append(",");
				cStringBuilder.Append(Convert.ToString(m_iEvaporationRate));
				cStringBuilder.Append(",");
				cStringBuilder.Append(Convert.ToString(m_iGravity));
				cStringBuilder.Append(",");
				cStringBuilder.Append(Convert.ToString(m_iSedimentCapacity));
				cStringBuilder.Append(",");
				cStringBuilder.Append(Convert.ToString(m_iErosionTime));

				cStringBuilder.Append(",");
				cStringBuilder.Append(Enumx.ToIntToString(m_eSmoothSize));
				cStringBuilder.Append(",");
				cStringBuilder.Append(Convert.ToString(m_iSmoothStrength));

				cStringBuilder.Append(",");
				// Convert.ToString on a bool gives "True" or "False", which bool.TryParse in
				// ParsePropertiesString accepts.
				cStringBuilder.Append(Convert.ToString(m_nDoSaveMasks));
				cStringBuilder.Append(",");
				cStringBuilder.Append(Convert.ToString(m_nDoAutoExposureMasks));
				cStringBuilder.Append(",");
				cStringBuilder.Append(Convert.ToString(m_nDoSmoothMasks));

				cStringBuilder.Append(",");
				cStringBuilder.Append(Enumx.ToIntToString(m_eMaskFormat));
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_zMaskFolder?.Replace(',', '|'));
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_zSedimentMaskFileName?.Replace(',', '|'));
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_zWaterMaskFileName?.Replace(',', '|'));
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_zVelocityMaskFileName?.Replace(',', '|'));

				return cStringBuilder.ToString();
			}
			catch
			{
				return string.Empty;
			}
		}
		/// <summary>
		/// Reads a string made by CreatePropertiesString back into the settings. Returns true on
		/// success. Any failure (wrong field count, an identifier, group or title that differs from
		/// this device's, or an unparsable value) resets everything through Default and returns
		/// false.
		/// </summary>
		protected override bool ParsePropertiesString(string zProperties)
		{
			try
			{
				// Name and comment had their commas turned into semicolons when written, so
				// splitting on commas yields exactly one value for each field.
				string[] zValues = zProperties.Split(',');

				// The five header fields are identifier, group, title, name and comment.
				if (zValues.Length != (PROPERTIES_COUNT + 5)) throw new FormatException();

				int iValuesPosition = 0;

				TSworld.EBlockIdentifier eDeviceIdentifier;
				// iValuesPosition advances once per field, so fields must be read in the same
				// order CreatePropertiesString appends them.
				if (Enumx.ParseIntString(zValues[iValuesPosition++], out eDeviceIdentifier) == true)
				{
					if (eDeviceIdentifier != m_eDeviceIdentifier) throw new FormatException();
				}
				else
				{
					throw new FormatException();
				}

				EDeviceGroup eDeviceGroup;
				if (Enumx.ParseIntString(zValues[iValuesPosition++], out eDeviceGroup) == true)
				{
					if (eDeviceGroup != m_eDeviceGroup) throw new FormatException();
				}
				else
				{
					throw new FormatException();
				}

				// The title must match exactly, so a string made by another device type or with a
				// different resource title is rejected.
				if (string.Equals(zValues[iValuesPosition++], m_zDeviceTitle) == false) throw new FormatException();

				// The name and comment are passed through Stringx.Left with the same length limits
				// the binary block uses.
				m_zDeviceName = Stringx.Left(zValues[iValuesPosition++], DEVICE_NAME_LENGTH);
				m_zDeviceComment = Stringx.Left(zValues[iValuesPosition++], DEVICE_COMMENT_LENGTH);

				int iValue;
				if (int.TryParse(zValues[iValuesPosition++], out iValue) == true) m_iRainAmount = iValue; else throw new FormatException();
				if (int.TryParse(zValues[iValuesPosition++], out iValue) == true) m_iDepositionRate = iValue; else throw new FormatException();
				if (int.TryParse(zValues[iValuesPosition++], out iValue) == true) m_iDissolvingRate = iValue; else throw new FormatException();
				if (int.TryParse(zValues[iValuesPosition++], out iValue) == true) m_iEvaporationRate = iValue; else throw new FormatException();
				if (int.TryParse(zValues[iValuesPosition++], out iValue) == true) m_iGravity = iValue; else throw new FormatException();
				if (int.TryParse(zValues[iValuesPosition++], out iValue) == true) m_iSedimentCapacity = iValue; else throw new FormatException();
				if (int.TryParse(zValues[iValuesPosition++], out iValue) == true) m_iErosionTime = iValue; else throw new FormatException();

				Modifier.Smooth.ESmoothSize eSmoothSize;
				if (Enumx.ParseIntString(zValues[iValuesPosition++], out eSmoothSize) == true)
				{
					m_eSmoothSize = eSmoothSize;
				}
				else
				{
					throw new FormatException();
				}

				if (int.TryParse(zValues[iValuesPosition++], out iValue) == true) m_iSmoothStrength = iValue; else throw new FormatException();

				bool bValue;
				// All three flags must parse. A value such as "yes" throws, and the catch block
				// then restores the defaults.
				if (bool.TryParse(zValues[iValuesPosition++], out bValue) == true) m_nDoSaveMasks = bValue; else throw new FormatException();
				if (bool.TryParse(zValues[iValuesPosition++], out bValue) == true) m_nDoAutoExposureMasks = bValue; else throw new FormatException();
				if (bool.TryParse(zValues[iValuesPosition++], out bValue) == true) m_nDoSmoothMasks = bValue; else throw new FormatException();

				FileFormats.Common.EMaskFormat eMaskFormat;
				if (Enumx.ParseIntString(zValues[iValuesPosition++], out eMaskFormat) == true)
				{
					m_eMaskFormat = eMaskFormat;
				}
				else
				{
					throw new FormatException();
				}

				// Each '|' is turned back into ',' before the length limit of 256 for the folder,
				// or 64 for each file name, is applied.
				m_zMaskFolder = Stringx.Left(zValues[iValuesPosition++].Replace('|', ','), 256);
				m_zSedimentMaskFileName = Stringx.Left(zValues[iValuesPosition++].Replace('|', ','), 64);
				m_zWaterMaskFileName = Stringx.Left(zValues[iValuesPosition++].Replace('|', ','), 64);
				m_zVelocityMaskFileName = Stringx.Left(zValues[iValuesPosition++].Replace('|', ','), 64);

				// Values that parse but lie out of range are clamped rather than rejected. For
				// example, a gravity of 0 becomes 1.
				ValidateProperties();

				return true;
			}
			catch
			{
				// Default overwrites any fields already assigned before the failure, so the device
				// never keeps a half-parsed set of settings.
				Default();

				return false;
			}
		}
		/// <summary>
		/// Clamps each setting to its range: rain 50–5000; deposition, dissolving, gravity and
		/// sediment capacity 1–100; evaporation 1–200; erosion time 100–2000; smooth strength
		/// 0–100.
		/// </summary>
		protected override void ValidateProperties()
		{
			if (m_iRainAmount < 50) m_iRainAmount = 50;
			if (m_iRainAmount > 5000) m_iRainAmount = 5000;
			if (m_iDepositionRate < 1) m_iDepositionRate = 1;
			if (m_iDepositionRate > 100) m_iDepositionRate = 100;
			if (m_iDissolvingRate < 1) m_iDissolvingRate = 1;
			if (m_iDissolvingRate > 100) m_iDissolvingRate = 100;
			if (m_iEvaporationRate < 1) m_iEvaporationRate = 1;
			if (m_iEvaporationRate > 200) m_iEvaporationRate = 200;
			if (m_iGravity < 1) m_iGravity = 1;
			if (m_iGravity > 100) m_iGravity = 100;
			if (m_iSedimentCapacity < 1) m_iSedimentCapacity = 1;
			if (m_iSedimentCapacity > 100) m_iSedimentCapacity = 100;
			if (m_iErosionTime < 100) m_iErosionTime = 100;
			if (m_iErosionTime > 2000) m_iErosionTime = 2000;

			// The smooth size is kept within integer values 0–9. Below 0 it becomes Size3x3 and
			// above 9 it becomes Size21x21.
			if ((int)m_eSmoothSize < 0) m_eSmoothSize = Modifier.Smooth.ESmoothSize.Size3x3;
			if ((int)m_eSmoothSize > 9) m_eSmoothSize = Modifier.Smooth.ESmoothSize.Size21x21;
			if (m_iSmoothStrength < 0) m_iSmoothStrength = 0;
			if (m_iSmoothStrength > 100) m_iSmoothStrength = 100;

			// The mask format is kept within integer values 0–10. Below 0 it becomes PNG_G8 and
			// above 10 it becomes TSmap.
			if ((int)m_eMaskFormat < 0) m_eMaskFormat = FileFormats.Common.EMaskFormat.PNG_G8;
			if ((int)m_eMaskFormat > 10) m_eMaskFormat = FileFormats.Common.EMaskFormat.TSmap;
		}
	}
}
