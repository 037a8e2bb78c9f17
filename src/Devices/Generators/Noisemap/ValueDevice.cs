/*
 * Wraps a Value noisemap generator as an editor device. The live settings sit in m_cNoisemap, and
 * a second Value in m_cNoisemapHold lets SwapWithHold exchange two settings sets. Execute runs
 * generation into a Datamap. Settings arrive from the edit dialog, from a binary block (ReadBlock,
 * which LoadFile calls after the noisemap header), from a comma-separated properties string, or
 * from SetProperties and RandomizeProperties; the block and string routes both finish in
 * ValidateProperties, which clamps each value into range. WriteBlock and CreatePropertiesString
 * write fields in exactly the order ReadBlock and ParsePropertiesString read them, so an added
 * field has to go into both sides of each pair.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Noise.Generator;
using QUAMERA.HMES.Noise.Noisemap;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using static QUAMERA.HMES.Noise.Generator.Perlin;
using static QUAMERA.HMES.Noise.Generator.Warp;
using Perlin = QUAMERA.HMES.Noise.Generator.Perlin;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
	/// <summary>
	/// Device for the value noisemap generator, built on BNoisemapDevice, which supplies the
	/// stopwatch, hold state, device name and comment fields used here.
	/// </summary>
	internal class ValueDevice: BNoisemapDevice
	{
		// CONSTANTS

		private const string FILE_BLOCK_NAME			=		"DevicesGeneratorsNoisemapValue";
		/// <summary>
		/// ReadDataBlockNameVersionFields compares against this value, so a stored block with a
		/// different version is skipped rather than read.
		/// </summary>
		private const uint   FILE_BLOCK_VERSION			=		0x01000000;
		/// <summary>
		/// Passed to the start-field read and write and stored in m_lFileBlockSizeInBytes; a stored
		/// block whose recorded size differs makes ReadBlock return before touching any property.
		/// </summary>
		private const long   FILE_BLOCK_SIZE			=		208;
		private const long   FILE_BLOCK_PROPERTIES_LENGTH =		72;
		/// <summary>
		/// Bytes written after the last property and consumed on read, so the end fields sit where
		/// ReadDataBlockEndFields expects them.
		/// </summary>
		private const int    FILE_BLOCK_PADDING			=		8;

		/// <summary>
		/// Number of noisemap values in the properties string, counted in ParsePropertiesString as
		/// 13 generator values plus 5 warp values; with the 5 leading device tokens a valid string
		/// splits into 23 tokens.
		/// </summary>
		private const int    PROPERTIES_COUNT				=		18;		// NOTE: Update when changing number of properties.

		// MEMBER VARIABLES

		private QUAMERA.HMES.Noise.Noisemap.Value m_cNoisemap				=		new QUAMERA.HMES.Noise.Noisemap.Value();

		// HOLD BUFFER
		private QUAMERA.HMES.Noise.Noisemap.Value m_cNoisemapHold			=		new QUAMERA.HMES.Noise.Noisemap.Value();

		// CONSTRUCTION

		public ValueDevice() : base()
		{
			// Identity fields are set before Default() so the device is fully described before its
			// noisemap is reset.
			m_eDeviceType			=		DeviceManager.EDeviceType.GeneratorNoisemapValue;
			m_eDeviceIdentifier		=		EBlockIdentifier.DeviceGeneratorNoisemapValue;
			m_eDeviceGroup			=		EDeviceGroup.Noisemap;
			m_zDeviceTitle			=		Resources.zDevices_Generators_Noisemap_ValueDevice_Title;
			m_zDeviceName			=		Resources.zDevices_Generators_Noisemap_ValueDevice_Name;
			m_zDeviceComment		=		Resources.zDevices_Generators_Noisemap_ValueDevice_Title;
			// Records the fixed block size in the base field.
			m_lFileBlockSizeInBytes	=		FILE_BLOCK_SIZE;
			m_nDoesSupportMultiThread = true;

			// Called last, so a new device starts with the noisemap's default settings and a reset
			// stopwatch.
			Default();
		}

		// STATIC PROPERTIES

		// FileBlockName

		public static string FileBlockName =>	FILE_BLOCK_NAME;

		// FileBlockSize

		public static long FileBlockSize => FILE_BLOCK_SIZE;

		// FileBlockVersion

		public static uint FileBlockVersion => FILE_BLOCK_VERSION;

		// PROPERTIES

		// Noisemap - Read Only

		public QUAMERA.HMES.Noise.Noisemap.Value Noisemap => m_cNoisemap;

		// PUBLIC METHODS

		// Set to default properties
		public override void Default()
		{
			// Default stopwatch
			m_swStopwatch.Reset();

			// Default properties
			m_cNoisemap.Default();
		}

		// Set properties from user interface
		public override bool Edit(xUCViewportControl cViewportControl)
		{
			// The using block disposes the form once the modal dialog closes, whatever the result.
			using (xformNoisemapValue cEditDevice = new xformNoisemapValue())
			{
				// The dialog receives this device and the viewport control, so it works on this
				// device rather than on a copy made here.
				cEditDevice.dlgDeviceGeneratorNoisemapValue = this;

				cEditDevice.dlgEditorViewportControl = cViewportControl;

				// Only an OK result counts as an edit; cancel or any other result falls through to
				// return false.
				if (cEditDevice.ShowDialog() == DialogResult.OK)
				{
					return true;
				}
			}

			// Reached for every dialog result other than OK.
			return false;
		}

		// Has been selected to execution
		public override bool Execute (Datamap cDatamapOutput, BackgroundWorker cBackgroundWorker)
		{
			// Reset before Start so the elapsed time covers only this generation run.
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			// The noisemap writes into cDatamapOutput and reports completion; that result is
			// passed straight back to the caller.
			bool bCompleted			=		m_cNoisemap.Generate(cDatamapOutput, cBackgroundWorker);

			// Stopped whatever Generate returned, so the elapsed time is kept even for a run that
			// did not complete.
			m_swStopwatch.Stop();

			return bCompleted;
		}

		// Reads block
		public override void ReadBlock(BinaryReader binaryReader)
		{
			// Read data block start fields. Continue on.
			if (FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
			{
				// Block size did not match, so the block is skipped and every property keeps its
				// previous value.
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(),
					Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
				return;
			}

			// Read data block name and version fields. Continue on.
			if (FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
			{
				// Name or version did not match; as above, nothing is read and the current
				// settings stay.
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(),
					Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
				return;
			}

			// Read Device fields
			m_zDeviceName				=		Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			// From here on the read order must match WriteBlock field for field, since the stream
			// carries no field tags.
			m_zDeviceComment			=		Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

			// Offsets are read unchecked here; ValidateProperties later clamps them to plus or
			// minus 999999.
			m_cNoisemap.OffsetX			=		binaryReader.ReadInt32();
			m_cNoisemap.OffsetY			=		binaryReader.ReadInt32();

			m_cNoisemap.NoiseGenerator.Seed		=		binaryReader.ReadInt32();
			m_cNoisemap.NoiseGenerator.DoReseed	=		Binary.ReadBool(binaryReader);
			// Enums are stored as Int32; an unknown number is passed to Perlin.EnumValidate in
			// ValidateProperties at the end of this method.
			m_cNoisemap.NoiseGenerator.Type		=		(EType)binaryReader.ReadInt32();
			m_cNoisemap.NoiseGenerator.Size		=		binaryReader.ReadInt32();
			m_cNoisemap.Layout					=		binaryReader.ReadInt32();
			m_cNoisemap.NoiseGenerator.Detail	=		binaryReader.ReadInt32();
			m_cNoisemap.NoiseGenerator.Roughness =		binaryReader.ReadInt32();
			m_cNoisemap.NoiseGenerator.Shape	=		binaryReader.ReadInt32();
			m_cNoisemap.NoiseGenerator.Density	=		binaryReader.ReadInt32();
			m_cNoisemap.OutputGain		=				binaryReader.ReadInt32();
			m_cNoisemap.OutputOffset	=				binaryReader.ReadInt32();

			m_cNoisemap.IsWarpEnable	=				Binary.ReadBool(binaryReader);
			m_cNoisemap.WarpSeed		=				binaryReader.ReadInt32();
			// Same for the warp interpolation type, which Warp.EnumValidate checks later.
			m_cNoisemap.WarpInterpolationType =			(EInterpolationType)binaryReader.ReadInt32();
			m_cNoisemap.WarpFrequency	=				binaryReader.ReadInt32();
			m_cNoisemap.WarpGain		=				binaryReader.ReadInt32();

			// The padding content is discarded; only its length matters for alignment.
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			// Read data block end fields. Continue on.
			if (FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader) == false)
			{
				// The end fields failed, but the properties already read are kept and still
				// validated below.
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(),
					Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}
			
			// Clamps file values into range, for example a stored Detail of 0 becomes 1 and a
			// Density of 500 becomes 400.
			ValidateProperties();
		}

		// Writes block
		public override void WriteBlock(BinaryWriter binaryWriter)
		{
			// Write data block start fields
			FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

			// Write data block name and version fields
			FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			// Write Device fields
			Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
			// Name and comment use the same length arguments as ReadBlock, keeping the block
			// layout fixed.
			Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

			// The write order mirrors ReadBlock; changing one side without the other shifts every
			// later field.
			binaryWriter.Write(m_cNoisemap.OffsetX);
			binaryWriter.Write(m_cNoisemap.OffsetY);

			binaryWriter.Write(m_cNoisemap.NoiseGenerator.Seed);
			Binary.WriteBool(binaryWriter, m_cNoisemap.NoiseGenerator.DoReseed);
			// Enums are cast to Int32 so they take four bytes, matching ReadInt32 on load.
			binaryWriter.Write((Int32)m_cNoisemap.NoiseGenerator.Type);
			binaryWriter.Write(m_cNoisemap.NoiseGenerator.Size);
			binaryWriter.Write(m_cNoisemap.Layout);
			binaryWriter.Write(m_cNoisemap.NoiseGenerator.Detail);
			binaryWriter.Write(m_cNoisemap.NoiseGenerator.Roughness);
			binaryWriter.Write(m_cNoisemap.NoiseGenerator.Shape);
			binaryWriter.Write(m_cNoisemap.NoiseGenerator.Density);
			binaryWriter.Write(m_cNoisemap.OutputGain);
			binaryWriter.Write(m_cNoisemap.OutputOffset);

			Binary.WriteBool(binaryWriter, m_cNoisemap.IsWarpEnable);
			binaryWriter.Write(m_cNoisemap.WarpSeed);
			binaryWriter.Write((Int32)m_cNoisemap.WarpInterpolationType);
			binaryWriter.Write(m_cNoisemap.WarpFrequency);
			binaryWriter.Write(m_cNoisemap.WarpGain);

			// Pads the block after the last property so the end fields follow at the position
			// ReadBlock expects.
			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			// Write data block end fields
			FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
		}

		// Copies device to hold
		public override void CopyToHold()
		{
			// Copy holds
			m_cNoisemapHold.Copy(m_cNoisemap);
			// Marks buffer A as the state after a fresh copy; SwapWithHold toggles from here.
			m_eHoldBuffer		=		EHoldBuffer.BufferA;
		}

		// Device swaps with hold
		public override void SwapWithHold()
		{
			// Back up current
			QUAMERA.HMES.Noise.Noisemap.Value cBufferTmp	=	new QUAMERA.HMES.Noise.Noisemap.Value();
			// A temporary is needed because the next Copy overwrites m_cNoisemap before the hold
			// can receive it.
			cBufferTmp.Copy(m_cNoisemap);

			// Copy held return to current
			m_cNoisemap.Copy(m_cNoisemapHold);

			// Copy back up to hold
			m_cNoisemapHold.Copy(cBufferTmp);

			// Save state of held operations
			if (m_eHoldBuffer == EHoldBuffer.BufferA)
			{
				// Each swap flips between A and B, so the flag tracks which settings set is
				// currently live.
				m_eHoldBuffer	=	EHoldBuffer.BufferB;
			}
			else if (m_eHoldBuffer == EHoldBuffer.BufferB)
			{
				// A hold state that is neither A nor B is left unchanged.
				m_eHoldBuffer	=	EHoldBuffer.BufferA;
			}
		}

		// Load from file
		public override bool LoadFile()
		{
			// Assigned in both header branches before it is read.
			bool bSuccess;

			// Select file
			string zFilespec = FileDialogx.GetNoisemapOpenFilespec(FileFilter.FilterTSnoisemapValueOpen);

			// With no filespec returned, nothing is loaded and true lets the caller carry on.
			if (string.IsNullOrEmpty(zFilespec))
			{
				// Return true to continue with subsequent actions.
				return true;
			}

			// Kept null until opened, so finally disposes the stream only when the BinaryReader
			// never took it over.
			FileStream fileStream = null;

			// File access errors and any exception from reading land in the catch below.
			try
			{
				// Open data file to read
				fileStream = System.IO.File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);

				// Open BinaryReader and read file
				// UTF8 reads alphabet in inconsistent lengths, but supports unicode strings.
				// ASCII & unicode strings are the same.
				using (BinaryReader binaryReader = new BinaryReader(fileStream, Encoding.ASCII))
				{
					// Binary reader has taken ownership of the open stream.
					fileStream = null;

					// Read header
					if (FileFormats.Hmes.Common.ReadNoisemapHeader(binaryReader))
					{
						// Read blocks.
						ReadBlock(binaryReader);

						// Read successfully completed
						bSuccess = true;
					}
					else
					{
						// Read unsuccessful
						bSuccess = false;
					}

					// Closed automatically when the BinaryReader disposes.
				}

				// False only when ReadNoisemapHeader rejects the file; ReadBlock reports skipped
				// blocks through the log, not through this flag.
				if (bSuccess == false)
				{
					// Header was rejected, so the user is warned and the device settings are left
					// as they were.
					MessageBoxx.Exclamation(Resources.zDevices_Generators_Noisemap_LoadFileInvalid);
				}
				else
				{
					// Reset dirty
					NoisemapFilespec = zFilespec;

					// Logged only after the filespec has been recorded.
					DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(),
						Resources.zDevices_Generators_Noisemap_Value_LoadFile_EventLog);
				}

				// Reached after the reader is disposed, so the file is already closed.
				return bSuccess;
			}
			catch (Exception e)
			{
				// Any exception during open or read is reported through ErrorManager and ends in
				// false.
				ErrorManager.SetError(Resources.z_File_Error_Read, e);
				ErrorManager.ShowErrorMsgbox();
				return false;
			}
			finally
			{
				// Dispose of the stream if it is not passed to BinaryReader.
				if (fileStream != null)
				{
					// Runs only if an exception struck between opening the stream and handing it
					// to the BinaryReader.
					fileStream.Dispose();
				}
			}
		}

		// Save to file
		public override bool SaveFile()
		{
			// Select file
			string zFilespec = FileDialogx.GetNoisemapSaveFilespec(FileFilter.FilterTSnoisemapValueSave, NoisemapFileName);
			// As in LoadFile, an empty filespec skips saving and returns true.
			if (string.IsNullOrEmpty(zFilespec))
			{
				// Return true to continue with subsequent actions.
				return true;
			}

			// Save backup
			if (Filex.CreateFileBackup(zFilespec) == false)
			{
				// Return false to stop subsequent action from overwriting this work in progress.
				return false;
			}

			// Null until created; finally disposes it only if the BinaryWriter never took
			// ownership.
			FileStream fileStream = null;

			// Creation and writing errors are caught below and reported.
			try
			{
				// Create data file to write
				fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);

				// Open BinaryWriter and write file
				// UTF8 reads alphabet in inconsistent lengths, but supports unicode strings.
				// ASCII & unicode strings are the same.
				using (BinaryWriter binaryWriter = new BinaryWriter(fileStream, Encoding.ASCII))
				{
					// Binary writer has taken ownership of the open stream.
					fileStream = null;

					// Write header
					FileFormats.Hmes.Common.WriteNoisemapHeader(binaryWriter);

					// Write blocks
					WriteBlock(binaryWriter);

					// Write footer
					FileFormats.Hmes.Common.WriteNoisemapFooter(binaryWriter);

					// Closed automatically when the BinaryWriter disposes.
				}

				// Recorded only after the writer is disposed and the file fully written.
				NoisemapFilespec = zFilespec;

				// The log entry includes the filespec that was written.
				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(),
					Stringx.JoinWithSpace(Resources.zDevices_Generators_Noisemap_Value_SaveFile_EventLog, zFilespec));

				// A completed save returns true so subsequent actions proceed.
				return true;
			}
			catch (Exception e)
			{
				// A failed write is reported and returns false; the backup made earlier is left in
				// place.
				ErrorManager.SetError(Resources.z_File_Error_Write, e);
				ErrorManager.ShowErrorMsgbox();
				return false;
			}
			finally
			{
				// Dispose of the stream if it is not passed to BinaryWriter.
				if (fileStream != null)
				{
					// Runs only when the writer was never constructed around the stream.
					fileStream.Dispose();
				}
			}
		}

		// Randomize device properties
		public override void RandomizeProperties()
		{
			// One generator supplies every random value below.
			RandomNumber cPseudoRandomNumber =	new RandomNumber();

			// Offsets use the same bounds ValidateProperties clamps to.
			m_cNoisemap.OffsetX		=	cPseudoRandomNumber.GetNumber(-999999, 999999);
			m_cNoisemap.OffsetY		=	cPseudoRandomNumber.GetNumber(-999999, 999999);

			// Seeds are drawn from the non-negative range that ValidateProperties also enforces.
			m_cNoisemap.NoiseGenerator.Seed		=	cPseudoRandomNumber.GetNumber(0, Int32.MaxValue);
			m_cNoisemap.NoiseGenerator.DoReseed =	cPseudoRandomNumber.GetBoolean();
			// The drawn number is cast straight to EType with no EnumValidate call here.
			m_cNoisemap.NoiseGenerator.Type		=	(EType)cPseudoRandomNumber.GetNumber(0, 7);
			// Size is drawn from 5 to 2500, a narrower span than the 5 to 10000 that
			// ValidateProperties allows.
			m_cNoisemap.NoiseGenerator.Size		=	cPseudoRandomNumber.GetNumber(5, 2500);
			m_cNoisemap.Layout					=	cPseudoRandomNumber.GetNumber(0, 1000);
			// Detail, Roughness, Shape and Density share their bounds with ValidateProperties;
			// OutputGain and OutputOffset are not changed by this method.
			m_cNoisemap.NoiseGenerator.Detail	=	cPseudoRandomNumber.GetNumber(1, 16);
			m_cNoisemap.NoiseGenerator.Roughness =	cPseudoRandomNumber.GetNumber(1, 100);
			m_cNoisemap.NoiseGenerator.Shape	=	cPseudoRandomNumber.GetNumber(1, 19);
			m_cNoisemap.NoiseGenerator.Density	=	cPseudoRandomNumber.GetNumber(100, 400);

			// Warp settings are randomized whether or not warp ends up enabled.
			m_cNoisemap.IsWarpEnable			=	cPseudoRandomNumber.GetBoolean();
			m_cNoisemap.WarpSeed				=	cPseudoRandomNumber.GetNumber(0, Int32.MaxValue);
			// Cast to EInterpolationType without validation, as with Type above.
			m_cNoisemap.WarpInterpolationType	=	(EInterpolationType)cPseudoRandomNumber.GetNumber(0, 2);
			m_cNoisemap.WarpFrequency			=	cPseudoRandomNumber.GetNumber(1, 2000);
			m_cNoisemap.WarpGain				=	cPseudoRandomNumber.GetNumber(1, 100);
		}

		// Copy device
		public void Copy(ValueDevice cSource)
		{
			// Device members
			m_cDatamap		=						cSource.Datamap;

			// Generator members
			m_cNoisemap.Copy(cSource.Noisemap);
		}

		// Set device
		public void SetProperties(
			int iOffsetX, int iOffsetY, int iSeed, bool nReseed, EType eType, int iSize, int iLayout,
			int iDetail, int iRoughness, int iShape, int iDensity, int iOutputGain, int iOutputOffset,
			bool nWarpEnabled, int iWarpSeed, EInterpolationType eWarpInterp, int iWarpFrequency, int iWarpGain)
		{
			// Generator members
			m_cNoisemap.OffsetX							=	iOffsetX;
			// Values are stored as given; no clamping is done here, unlike the file and string
			// routes.
			m_cNoisemap.OffsetY							=	iOffsetY;
			m_cNoisemap.NoiseGenerator.Seed				=	iSeed;
			m_cNoisemap.NoiseGenerator.DoReseed			=	nReseed;
			m_cNoisemap.NoiseGenerator.Type				=	eType;
			m_cNoisemap.NoiseGenerator.Size				=	iSize;
			m_cNoisemap.Layout							=	iLayout;
			m_cNoisemap.NoiseGenerator.Detail			=	iDetail;
			m_cNoisemap.NoiseGenerator.Roughness		=	iRoughness;
			m_cNoisemap.NoiseGenerator.Shape			=	iShape;
			m_cNoisemap.NoiseGenerator.Density			=	iDensity;
			m_cNoisemap.OutputGain						=	iOutputGain;
			m_cNoisemap.OutputOffset					=	iOutputOffset;

			m_cNoisemap.IsWarpEnable					=	nWarpEnabled;
			m_cNoisemap.WarpSeed						=	iWarpSeed;
			m_cNoisemap.WarpInterpolationType			=	eWarpInterp;
			m_cNoisemap.WarpFrequency					=	iWarpFrequency;
			m_cNoisemap.WarpGain						=	iWarpGain;
		}

		// PROTECTED METHODS

		// Create properties string
		protected override string CreatePropertiesString()
		{
			// Any exception while building the string yields an empty string instead.
			try
			{
				StringBuilder zProperties = new StringBuilder();

				// Tokens are written in the order ParsePropertiesString reads them: identifier,
				// group, title, name, comment, then 18 noisemap values.
				zProperties.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
				zProperties.Append(",");
				zProperties.Append(Enumx.ToIntToString(m_eDeviceGroup));
				zProperties.Append(",");
				zProperties.Append(m_zDeviceTitle);
				zProperties.Append(",");
				// Commas in the name become semicolons so the string still splits into exactly 23
				// tokens; a null name appends nothing.
				zProperties.Append(m_zDeviceName?.Replace(',', ';'));
				zProperties.Append(",");
				// Same comma replacement for the comment.
				zProperties.Append(m_zDeviceComment?.Replace(',', ';'));
				zProperties.Append(",");

				zProperties.Append(Convert.ToString(m_cNoisemap.OffsetX));
				zProperties.Append(",");
				zProperties.Append(Convert.ToString(m_cNoisemap.OffsetY));
				zProperties.Append(",");

				zProperties.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Seed));
				zProperties.Append(",");
				// Convert.ToString gives "True" or "False", which Boolean.TryParse accepts when
				// parsing.
				zProperties.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.DoReseed));
				zProperties.Append(",");
				// Enums are written as their integer values, which Enumx.ParseIntString reads
				// back.
				zProperties.Append(Enumx.ToIntToString(m_cNoisemap.NoiseGenerator.Type));
				zProperties.Append(",");
				zProperties.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Size));
				zProperties.Append(",");
				zProperties.Append(Convert.ToString(m_cNoisemap.Layout));
				zProperties.Append(",");
				zProperties.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Detail));
				zProperties.Append(",");
				zProperties.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Roughness));
				zProperties.Append(",");
				zProperties.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Shape));
				zProperties.Append(",");
				zProperties.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Density));
				zProperties.Append(",");
				zProperties.Append(Convert.ToString(m_cNoisemap.OutputGain));
				zProperties.Append(",");
				zProperties.Append(Convert.ToString(m_cNoisemap.OutputOffset));
				zProperties.Append(",");

				zProperties.Append(Convert.ToString(m_cNoisemap.IsWarpEnable));
				zProperties.Append(",");
				zProperties.Append(Convert.ToString(m_cNoisemap.WarpSeed));
				zProperties.Append(",");
				zProperties.Append(Enumx.ToIntToString(m_cNoisemap.WarpInterpolationType));
				zProperties.Append(",");
				zProperties.Append(Convert.ToString(m_cNoisemap.WarpFrequency));
				zProperties.Append(",");
				zProperties.Append(Convert.ToString(m_cNoisemap.WarpGain));

				return zProperties.ToString();
			}
			catch
			{
				// An empty string later splits into one token, so parsing it fails the count
				// check.
				return string.Empty;
			}
		}

		// Parse properties string
		protected override bool ParsePropertiesString(string zProperties)
		{
			try
			{
				// Read cursor advanced once per token, so token order fixes which field each value
				// lands in.
				int iToken	=	0;

				string[] zTokens = zProperties.Split(',');
				// Requires exactly 18 + 5 = 23 tokens; a name containing a raw comma would make 24
				// and fail here.
				if (zTokens.Length != PROPERTIES_COUNT + 5)
				{
					// Not enough properties
					throw new FormatException();
				}

				// Device Type
				if (!Enumx.ParseIntString<EBlockIdentifier>(zTokens[iToken++], out var iiTmp))
				{
					// Device type not recognized
					throw new FormatException();
				}
				// The identifier must belong to this device type, so a string from another device
				// is rejected.
				if (iiTmp != m_eDeviceIdentifier)
				{
					// Device is not recognized
					throw new FormatException();
				}
				if (!Enumx.ParseIntString<EDeviceGroup>(zTokens[iToken++], out var egTmp))
				{
					// Device group not recognized
					throw new FormatException();
				}
				// The group must match as well.
				if (egTmp != m_eDeviceGroup)
				{
					// Device group is not recognized
					throw new FormatException();
				}
				// The title must equal this device's title exactly, as ordinal text.
				if (!string.Equals(zTokens[iToken++], m_zDeviceTitle))
				{
					// Device name is not recognized
					throw new FormatException();
				}

				// Device user interface
				m_zDeviceName				=		Stringx.Left(zTokens[iToken++], DEVICE_NAME_LENGTH);
				// Name and comment pass through Stringx.Left with the same length limits used for
				// the binary block.
				m_zDeviceComment			=		Stringx.Left(zTokens[iToken++], DEVICE_COMMENT_LENGTH);

				// Device
				if (Int32.TryParse(zTokens[iToken++], out var iTmp))
				{
					// Each numeric token must parse as Int32; any failure throws and ends in the
					// catch, which resets the noisemap.
					m_cNoisemap.OffsetX		=		iTmp;
				}
				else
				{
					throw new FormatException();
				}
				if (Int32.TryParse(zTokens[iToken++], out iTmp))
				{
					m_cNoisemap.OffsetY		=		iTmp;
				}
				else
				{
					throw new FormatException();
				}

				if (Int32.TryParse(zTokens[iToken++], out iTmp))
				{
					m_cNoisemap.NoiseGenerator.Seed		=		iTmp;
				}
				else
				{
					throw new FormatException();
				}
				// Accepts the "True" or "False" text written by CreatePropertiesString.
				if (Boolean.TryParse(zTokens[iToken++], out var bTmp))
				{
					m_cNoisemap.NoiseGenerator.DoReseed	=		bTmp;
				}
				else
				{
					throw new FormatException();
				}
				if (!Enumx.ParseIntString<EType>(zTokens[iToken++], out var etTmp))
				{
					// device not recognized
					throw new FormatException();
				}
				// Only a token that ParseIntString accepts as an EType reaches here.
				m_cNoisemap.NoiseGenerator.Type	=		etTmp;

				if (Int32.TryParse(zTokens[iToken++], out iTmp))
				{
					m_cNoisemap.NoiseGenerator.Size		=		iTmp;
				}
				else
				{
					throw new FormatException();
				}
				if (Int32.TryParse(zTokens[iToken++], out iTmp))
				{
					m_cNoisemap.Layout					=		iTmp;
				}
				else
				{
					throw new FormatException();
				}
				if (Int32.TryParse(zTokens[iToken++], out iTmp))
				{
					m_cNoisemap.NoiseGenerator.Detail	=		iTmp;
				}
				else
				{
					throw new FormatException();
				}
				if (Int32.TryParse(zTokens[iToken++], out iTmp))
				{
					m_cNoisemap.NoiseGenerator.Roughness =		iTmp;
				}
				else
				{
					throw new FormatException();
				}
				if (Int32.TryParse(zTokens[iToken++], out iTmp))
				{
					m_cNoisemap.NoiseGenerator.Shape	=		iTmp;
				}
				else
				{
					throw new FormatException();
				}
				if (Int32.TryParse(zTokens[iToken++], out iTmp))
				{
					m_cNoisemap.NoiseGenerator.Density	=		iTmp;
				}
				else
				{
					throw new FormatException();
				}
				if (Int32.TryParse(zTokens[iToken++], out iTmp))
				{
					m_cNoisemap.OutputGain		=				iTmp;
				}
				else
				{
					throw new FormatException();
				}
				if (Int32.TryParse(zTokens[iToken++], out iTmp))
				{
					m_cNoisemap.OutputOffset	=				iTmp;
				}
				else
				{
					throw new FormatException();
				}

				if (Boolean.TryParse(zTokens[iToken++], out bTmp))
				{
					m_cNoisemap.IsWarpEnable	=				bTmp;
				}
				else
				{
					throw new FormatException();
				}
				if (Int32.TryParse(zTokens[iToken++], out iTmp))
				{
					m_cNoisemap.WarpSeed		=				iTmp;
				}
				else
				{
					throw new FormatException();
				}
				if (!Enumx.ParseIntString<EInterpolationType>(zTokens[iToken++], out var iiWarpInterp))
				{
					// device not recognized
					throw new FormatException();
				}
				// Likewise for the warp interpolation type.
				m_cNoisemap.WarpInterpolationType	=		iiWarpInterp;

				if (Int32.TryParse(zTokens[iToken++], out iTmp))
				{
					m_cNoisemap.WarpFrequency	=				iTmp;
				}
				else
				{
					throw new FormatException();
				}
				if (Int32.TryParse(zTokens[iToken++], out iTmp))
				{
					m_cNoisemap.WarpGain		=				iTmp;
				}
				else
				{
					throw new FormatException();
				}

				// Validate
				ValidateProperties();

				// Reached only after all 23 tokens were parsed and ValidateProperties has clamped
				// the values.
				return true;
			}
			catch
			{
				// Any failure restores the noisemap defaults, discarding values already assigned
				// from earlier tokens.
				Default();
				return false;
			}
		}

		// Validate device properties within allowable ranges.
		private void ValidateProperties()
		{
			// Each clamp pulls an out-of-range value to the nearest bound, for example an OffsetX
			// of 1200000 becomes 999999.
			m_cNoisemap.OffsetX		=		Numberx.Clamp(m_cNoisemap.OffsetX, -999999, 999999);
			m_cNoisemap.OffsetY		=		Numberx.Clamp(m_cNoisemap.OffsetY, -999999, 999999);
			// Seeds are kept non-negative; a negative seed becomes 0.
			m_cNoisemap.NoiseGenerator.Seed		=		Numberx.Clamp(m_cNoisemap.NoiseGenerator.Seed, 0, Int32.MaxValue);
			// Replaces an EType value that Perlin.EnumValidate does not accept.
			m_cNoisemap.NoiseGenerator.Type		=		Perlin.EnumValidate(m_cNoisemap.NoiseGenerator.Type);
			// Size is held between 5 and 10000.
			m_cNoisemap.NoiseGenerator.Size		=		Numberx.Clamp(m_cNoisemap.NoiseGenerator.Size, 5, 10000);
			m_cNoisemap.Layout					=		Numberx.Clamp(m_cNoisemap.Layout, 0, 1000);
			m_cNoisemap.NoiseGenerator.Detail	=		Numberx.Clamp(m_cNoisemap.NoiseGenerator.Detail, 1, 16);
			m_cNoisemap.NoiseGenerator.Roughness =		Numberx.Clamp(m_cNoisemap.NoiseGenerator.Roughness, 1, 100);
			m_cNoisemap.NoiseGenerator.Shape	=		Numberx.Clamp(m_cNoisemap.NoiseGenerator.Shape, 1, 19);
			m_cNoisemap.NoiseGenerator.Density	=		Numberx.Clamp(m_cNoisemap.NoiseGenerator.Density, 100, 400);
			// Output gain is held between 1 and 300 and output offset between 0 and 1000.
			m_cNoisemap.OutputGain		=				Numberx.Clamp(m_cNoisemap.OutputGain, 1, 300);
			m_cNoisemap.OutputOffset	=				Numberx.Clamp(m_cNoisemap.OutputOffset, 0, 1000);

			// Warp seed is clamped the same way as the generator seed.
			m_cNoisemap.WarpSeed		=				Numberx.Clamp(m_cNoisemap.WarpSeed, 0, Int32.MaxValue);
			// Replaces an interpolation type that Warp.EnumValidate does not accept.
			m_cNoisemap.WarpInterpolationType	=		Warp.EnumValidate(m_cNoisemap.WarpInterpolationType);
			m_cNoisemap.WarpFrequency	=				Numberx.Clamp(m_cNoisemap.WarpFrequency, 1, 2000);
			// The two booleans, DoReseed and IsWarpEnable, need no range check and are not touched
			// here.
			m_cNoisemap.WarpGain		=				Numberx.Clamp(m_cNoisemap.WarpGain, 1, 100);
		}
	}
}
