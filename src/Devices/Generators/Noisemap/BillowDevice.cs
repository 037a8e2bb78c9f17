/*
 * Wraps a Billow noisemap as an editor device. The constructor sets its identity and defaults,
 * Edit opens a dialog, and Execute fills a Datamap from the noisemap while timing the run. The
 * eighteen settings move through two serial forms, the binary block (WriteBlock/ReadBlock, also
 * used by SaveFile/LoadFile) and the comma-separated properties string
 * (Create/ParsePropertiesString). Each form is written and read in one fixed field order, and
 * values read through either form pass through the ValidateProperties clamps. A second Billow acts
 * as a hold slot, so CopyToHold and SwapWithHold let a user compare two setups.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Noise.Noisemap;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GeneratorBillow = QUAMERA.HMES.Noise.Generator.Billow;
using Warp = QUAMERA.HMES.Noise.Generator.Warp;

#nullable enable

namespace QUAMERA.HMES.Devices.Generators.Noisemap;

internal class BillowDevice : BNoisemapDevice
{
	private const string FILE_BLOCK_NAME = "DevicesGeneratorsNoisemapBillow";
	/// <summary>
	/// Checked on read by ReadDataBlockNameVersionFields, so a block carrying a different version
	/// is skipped and the current settings are kept.
	/// </summary>
	private const uint FILE_BLOCK_VERSION = 0x01000000;
	/// <summary>
	/// Written into the block start fields and checked on read. It has to change together with any
	/// change to the fields WriteBlock emits.
	/// </summary>
	private const long FILE_BLOCK_SIZE = 208;
	private const long FILE_BLOCK_PROPERTIES_LENGTH = 72;
	/// <summary>
	/// Filler bytes written after WarpGain and skipped on read, so they are part of the fixed block
	/// size.
	/// </summary>
	private const int FILE_BLOCK_PADDING = 8;
	/// <summary>
	/// ParsePropertiesString expects these plus five identity fields (identifier, group, title,
	/// name, comment): 18 + 5 = 23 comma-separated values.
	/// </summary>
	private const int PROPERTIES_COUNT = 18;  // field count for CreatePropertiesString() and ParsePropertiesString()

	/// <summary>
	/// Working settings: Edit, Execute, the file block and the properties string all act on this
	/// instance.
	/// </summary>
	private readonly Billow m_cNoisemap = new Billow();
	/// <summary>
	/// Hold slot: it only changes through CopyToHold and SwapWithHold and is never written to
	/// files.
	/// </summary>
	private readonly Billow m_cNoisemapHold = new Billow();

	public BillowDevice()
	{
		// The identifier, group and title set here are what ParsePropertiesString compares
		// against, so a string from another device type is rejected.
		m_eDeviceType = DeviceManager.EDeviceType.GeneratorNoisemapBillow;
		m_eDeviceIdentifier = EBlockIdentifier.DeviceGeneratorNoisemapBillow;
		m_eDeviceGroup = EDeviceGroup.Noisemap;
		m_zDeviceTitle = QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_BillowDevice_Title;
		m_zDeviceName = QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_BillowDevice_Name;
		m_zDeviceComment = QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_BillowDevice_Title;
		m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
		m_nDoesSupportMultiThread = true;

		// Called after the identity fields are set, so the device starts from the noisemap
		// defaults with a zeroed stopwatch.
		Default();
	}

	public static string FileBlockName => FILE_BLOCK_NAME;

	public static long FileBlockSize => FILE_BLOCK_SIZE;

	public static uint FileBlockVersion => FILE_BLOCK_VERSION;

	public Billow Noisemap => m_cNoisemap;

	/// <summary>
	/// Only the stopwatch and the noisemap settings are reset here; the device name and comment
	/// keep their current values.
	/// </summary>
	public override void Default()
	{
		m_swStopwatch.Reset();
		m_cNoisemap.Default();
	}

	/// <summary>
	/// The dialog gets this device and the viewport, and true is returned only when the dialog
	/// closes with OK.
	/// </summary>
	public override bool Edit(xUCViewportControl cViewportControl)
	{
		using (xformNoisemapBillow xformDialog = new xformNoisemapBillow())
		{
			xformDialog.dlgDeviceGeneratorNoisemapBillow = this;
			xformDialog.dlgEditorViewportControl = cViewportControl;
			return xformDialog.ShowDialog() == DialogResult.OK;
		}
	}

	public override bool Execute(Datamap? cDatamapOutput, BackgroundWorker? cBackgroundWorker)
	{
		// Reset before Start so the elapsed time covers this run alone rather than adding to
		// earlier runs.
		m_swStopwatch.Reset();
		m_swStopwatch.Start();

		// The result is whatever Generate reports; the output Datamap and the worker are handed on
		// unchanged.
		bool generated = m_cNoisemap.Generate(cDatamapOutput!, cBackgroundWorker);

		m_swStopwatch.Stop();

		return generated;
	}

	public override void ReadBlock(BinaryReader binaryReader)
	{
		// If the start or the name/version check fails, the method logs and returns early, leaving
		// every setting as it was and skipping validation.
		if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
		{
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
			return;
		}

		if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
		{
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
			return;
		}

		// Fields are read in exactly the order WriteBlock writes them. Adding, removing or moving
		// a field in only one of the two methods shifts every later value.
		m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
		m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
		m_cNoisemap.OffsetX = binaryReader.ReadInt32();
		m_cNoisemap.OffsetY = binaryReader.ReadInt32();
		m_cNoisemap.NoiseGenerator.Seed = binaryReader.ReadInt32();
		m_cNoisemap.NoiseGenerator.DoReseed = Binary.ReadBool(binaryReader);
		m_cNoisemap.NoiseGenerator.BillowType = (GeneratorBillow.EBillowType)binaryReader.ReadInt32();
		m_cNoisemap.NoiseGenerator.Size = binaryReader.ReadInt32();
		m_cNoisemap.Layout = binaryReader.ReadInt32();
		m_cNoisemap.NoiseGenerator.Detail = binaryReader.ReadInt32();
		m_cNoisemap.NoiseGenerator.Roughness = binaryReader.ReadInt32();
		m_cNoisemap.NoiseGenerator.Shape = binaryReader.ReadInt32();
		m_cNoisemap.NoiseGenerator.Density = binaryReader.ReadInt32();
		m_cNoisemap.OutputGain = binaryReader.ReadInt32();
		m_cNoisemap.OutputOffset = binaryReader.ReadInt32();
		m_cNoisemap.IsWarpEnable = Binary.ReadBool(binaryReader);
		m_cNoisemap.WarpSeed = binaryReader.ReadInt32();
		m_cNoisemap.WarpInterpolationType = (Warp.EInterpolationType)binaryReader.ReadInt32();
		m_cNoisemap.WarpFrequency = binaryReader.ReadInt32();
		m_cNoisemap.WarpGain = binaryReader.ReadInt32();
		// Skips the padding so the reader ends at the block end fields.
		binaryReader.ReadBytes(FILE_BLOCK_PADDING);

		// A bad end marker is only logged; the values already read are kept and still clamped
		// below.
		if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader))
		{
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
		}

		// Clamps the loaded values into their allowed ranges, since a file can hold anything.
		ValidateProperties();
	}

	public override void WriteBlock(BinaryWriter binaryWriter)
	{
		// Mirrors ReadBlock field for field: start fields, name/version, name, comment, the
		// eighteen settings, padding, end fields.
		FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
		FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
		Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
		Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
		binaryWriter.Write(m_cNoisemap.OffsetX);
		binaryWriter.Write(m_cNoisemap.OffsetY);
		binaryWriter.Write(m_cNoisemap.NoiseGenerator.Seed);
		Binary.WriteBool(binaryWriter, m_cNoisemap.NoiseGenerator.DoReseed);
		binaryWriter.Write((int)m_cNoisemap.NoiseGenerator.BillowType);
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
		binaryWriter.Write((int)m_cNoisemap.WarpInterpolationType);
		binaryWriter.Write(m_cNoisemap.WarpFrequency);
		binaryWriter.Write(m_cNoisemap.WarpGain);
		Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
		FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
	}

	public override void CopyToHold()
	{
		// Snapshots the working settings into the hold slot and marks the hold as BufferA.
		m_cNoisemapHold.Copy(m_cNoisemap);
		m_eHoldBuffer = EHoldBuffer.BufferA;
	}

	public override void SwapWithHold()
	{
		// A temporary copy is needed because Copy overwrites its target; without it the working
		// settings would be lost before the hold receives them.
		Billow cNoisemapTemp = new Billow();
		cNoisemapTemp.Copy(m_cNoisemap);

		m_cNoisemap.Copy(m_cNoisemapHold);

		m_cNoisemapHold.Copy(cNoisemapTemp);

		// Toggles between A and B on each swap. A state of None stays None, so no hold icon
		// appears until CopyToHold has run.
		if (m_eHoldBuffer == EHoldBuffer.BufferA)
		{
			m_eHoldBuffer = EHoldBuffer.BufferB;
		}
		else if (m_eHoldBuffer == EHoldBuffer.BufferB)
		{
			m_eHoldBuffer = EHoldBuffer.BufferA;
		}
	}

	public override bool LoadFile()
	{
		bool nFileValid;

		string zFilespec = FileDialogx.GetNoisemapOpenFilespec(FileFilter.FilterTSnoisemapBillowOpen);
		// An empty or null filespec returns true at once, leaving the settings and
		// NoisemapFilespec untouched.
		if (string.IsNullOrEmpty(zFilespec))
		{
			return true;
		}

		FileStream? fileStream = null;

		try
		{
			fileStream = System.IO.File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
			using (BinaryReader binaryReader = new BinaryReader(fileStream, Encoding.ASCII))
			{
				// The BinaryReader now owns the stream and disposes it. Clearing the local keeps
				// the finally block from disposing it a second time, while a failure before this
				// point is still cleaned up there.
				fileStream = null;

				// Only a recognised noisemap header lets the block be read; otherwise the settings
				// stay unchanged.
				if (FileFormats.Hmes.Common.ReadNoisemapHeader(binaryReader))
				{
					ReadBlock(binaryReader);
					nFileValid = true;
				}
				else
				{
					nFileValid = false;
				}
			}

			if (!nFileValid)
			{
				// Rejected headers get a warning box, return false, and leave NoisemapFilespec
				// pointing at the previous file.
				MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_LoadFileInvalid);
			}
			else
			{
				// The path is recorded only after a valid read, so NoisemapFileName reflects the
				// file actually loaded.
				NoisemapFilespec = zFilespec;
				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_Billow_LoadFile_EventLog);
			}

			return nFileValid;
		}
		catch (Exception ex)
		{
			// Any open or read exception is reported to the user and turned into a false result
			// instead of propagating.
			ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_File_Error_Read, ex);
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

	public override bool SaveFile()
	{
		bool nFileWritten;

		// The current noisemap file name is offered as the default name.
		string zFilespec = FileDialogx.GetNoisemapSaveFilespec(FileFilter.FilterTSnoisemapBillowSave, NoisemapFileName);
		if (string.IsNullOrEmpty(zFilespec))
		{
			// An empty or null filespec returns true without writing anything.
			return true;
		}

		// Writing stops with false if the backup of an existing file cannot be made, so the old
		// file is not overwritten without one.
		if (!Filex.CreateFileBackup(zFilespec))
		{
			return false;
		}

		FileStream? fileStream = null;

		try
		{
			// FileMode.Create replaces the contents of an existing file.
			fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
			using (BinaryWriter binaryWriter = new BinaryWriter(fileStream, Encoding.ASCII))
			{
				// Same ownership hand-over as in LoadFile: the writer disposes the stream from
				// here on.
				fileStream = null;

				// The header, block and footer order is what LoadFile expects; LoadFile checks the
				// header before reading the block.
				FileFormats.Hmes.Common.WriteNoisemapHeader(binaryWriter);
				WriteBlock(binaryWriter);
				FileFormats.Hmes.Common.WriteNoisemapFooter(binaryWriter);
			}

			// The path is recorded only after the writer has been disposed without error.
			NoisemapFilespec = zFilespec;
			DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_Billow_SaveFile_EventLog, zFilespec));
			nFileWritten = true;

			return nFileWritten;
		}
		catch (Exception ex)
		{
			ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_File_Error_Write, ex);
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

	public override void RandomizeProperties()
	{
		// Each call builds a new RandomNumber. OutputGain, OutputOffset, the device name and the
		// comment are not changed here.
		RandomNumber cRandomNumber = new RandomNumber();

		m_cNoisemap.OffsetX = cRandomNumber.GetNumber(-999999, 999999);
		m_cNoisemap.OffsetY = cRandomNumber.GetNumber(-999999, 999999);
		m_cNoisemap.NoiseGenerator.Seed = cRandomNumber.GetNumber(0, int.MaxValue);
		m_cNoisemap.NoiseGenerator.DoReseed = cRandomNumber.GetBoolean();
		// The drawn integer is cast straight to the enum, so its range has to match the defined
		// billow types.
		m_cNoisemap.NoiseGenerator.BillowType = (GeneratorBillow.EBillowType)cRandomNumber.GetNumber(0, 4);
		// Size is drawn from a narrower range than ValidateProperties accepts, which allows up to
		// 10000.
		m_cNoisemap.NoiseGenerator.Size = cRandomNumber.GetNumber(5, 2500);
		m_cNoisemap.Layout = cRandomNumber.GetNumber(0, 1000);
		m_cNoisemap.NoiseGenerator.Detail = cRandomNumber.GetNumber(1, 16);
		m_cNoisemap.NoiseGenerator.Roughness = cRandomNumber.GetNumber(1, 100);
		m_cNoisemap.NoiseGenerator.Shape = cRandomNumber.GetNumber(1, 19);
		m_cNoisemap.NoiseGenerator.Density = cRandomNumber.GetNumber(100, 400);
		m_cNoisemap.IsWarpEnable = cRandomNumber.GetBoolean();
		m_cNoisemap.WarpSeed = cRandomNumber.GetNumber(0, int.MaxValue);
		m_cNoisemap.WarpInterpolationType = (Warp.EInterpolationType)cRandomNumber.GetNumber(0, 2);
		m_cNoisemap.WarpFrequency = cRandomNumber.GetNumber(1, 2000);
		m_cNoisemap.WarpGain = cRandomNumber.GetNumber(1, 100);
	}

	public void Copy(BillowDevice cSource)
	{
		// Takes the source's Datamap and noisemap settings; the device name, comment and hold slot
		// are not copied.
		m_cDatamap = cSource.Datamap;
		m_cNoisemap.Copy(cSource.Noisemap);
	}

	/// <summary>
	/// Values are stored exactly as given. No clamping happens here, because ValidateProperties is
	/// not called.
	/// </summary>
	public void SetProperties(int iOffsetX, int iOffsetY, int iSeed, bool nReseed, GeneratorBillow.EBillowType eBillowType, int iSize, int iLayout, int iDetail, int iRoughness, int iShape, int iDensity, int iOutputGain, int iOutputOffset, bool nWarpEnabled, int iWarpSeed, Warp.EInterpolationType eWarpInterp, int iWarpFrequency, int iWarpGain)
	{
		m_cNoisemap.OffsetX = iOffsetX;
		m_cNoisemap.OffsetY = iOffsetY;
		m_cNoisemap.NoiseGenerator.Seed = iSeed;
		m_cNoisemap.NoiseGenerator.DoReseed = nReseed;
		m_cNoisemap.NoiseGenerator.BillowType = eBillowType;
		m_cNoisemap.NoiseGenerator.Size = iSize;
		m_cNoisemap.Layout = iLayout;
		m_cNoisemap.NoiseGenerator.Detail = iDetail;
		m_cNoisemap.NoiseGenerator.Roughness = iRoughness;
		m_cNoisemap.NoiseGenerator.Shape = iShape;
		m_cNoisemap.NoiseGenerator.Density = iDensity;
		m_cNoisemap.OutputGain = iOutputGain;
		m_cNoisemap.OutputOffset = iOutputOffset;
		m_cNoisemap.IsWarpEnable = nWarpEnabled;
		m_cNoisemap.WarpSeed = iWarpSeed;
		m_cNoisemap.WarpInterpolationType = eWarpInterp;
		m_cNoisemap.WarpFrequency = iWarpFrequency;
		m_cNoisemap.WarpGain = iWarpGain;
	}

	/// <summary>
	/// Fields are joined with commas; a comma in the name or comment is written as a semicolon so
	/// that it adds no fields. Any exception yields an empty string.
	/// </summary>
	protected override string CreatePropertiesString()
	{
		try
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// Field order must match ParsePropertiesString: identifier, group, title, name,
			// comment, then the eighteen settings.
			sb.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
			sb.Append(",");
			sb.Append(Enumx.ToIntToString(m_eDeviceGroup));
			sb.Append(",");
			sb.Append(m_zDeviceTitle);
			sb.Append(",");
			// A null name or comment appends nothing, leaving an empty field so the count stays at
			// 23.
			sb.Append(m_zDeviceName?.Replace(',', ';'));
			sb.Append(",");
			sb.Append(m_zDeviceComment?.Replace(',', ';'));
			sb.Append(",");
			sb.Append(Convert.ToString(m_cNoisemap.OffsetX));
			sb.Append(",");
			sb.Append(Convert.ToString(m_cNoisemap.OffsetY));
			sb.Append(",");
			sb.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Seed));
			sb.Append(",");
			// Convert.ToString gives "True" or "False", which bool.TryParse reads back on parse.
			sb.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.DoReseed));
			sb.Append(",");
			sb.Append(Enumx.ToIntToString(m_cNoisemap.NoiseGenerator.BillowType));
			sb.Append(",");
			sb.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Size));
			sb.Append(",");
			sb.Append(Convert.ToString(m_cNoisemap.Layout));
			sb.Append(",");
			sb.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Detail));
			sb.Append(",");
			sb.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Roughness));
			sb.Append(",");
			sb.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Shape));
			sb.Append(",");
			sb.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Density));
			sb.Append(",");
			sb.Append(Convert.ToString(m_cNoisemap.OutputGain));
			sb.Append(",");
			sb.Append(Convert.ToString(m_cNoisemap.OutputOffset));
			sb.Append(",");
			sb.Append(Convert.ToString(m_cNoisemap.IsWarpEnable));
			sb.Append(",");
			sb.Append(Convert.ToString(m_cNoisemap.WarpSeed));
			sb.Append(",");
			sb.Append(Enumx.ToIntToString(m_cNoisemap.WarpInterpolationType));
			sb.Append(",");
			sb.Append(Convert.ToString(m_cNoisemap.WarpFrequency));
			sb.Append(",");
			sb.Append(Convert.ToString(m_cNoisemap.WarpGain));

			return sb.ToString();
		}
		catch
		{
			return string.Empty;
		}
	}

	protected override bool ParsePropertiesString(string zProperties)
	{
		try
		{
			int iPropertyIndex = 0;
			// Every failure below throws FormatException, which the catch turns into a reset and a
			// false result.
			string[] zProperty = zProperties.Split(',');
			if (zProperty.Length != PROPERTIES_COUNT + 5)
			{
				throw new FormatException();
			}

			// The identifier, group and title must equal this device's own, so a string produced
			// by another device type is refused.
			if (Enumx.ParseIntString(zProperty[iPropertyIndex++], out EBlockIdentifier eDeviceIdentifier))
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

			if (Enumx.ParseIntString(zProperty[iPropertyIndex++], out EDeviceGroup eDeviceGroup))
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

			// string.Equals is ordinal and case-sensitive, so the title must match character for
			// character.
			if (!string.Equals(zProperty[iPropertyIndex++], m_zDeviceTitle))
			{
				throw new FormatException();
			}

			// The name and comment are cut to the fixed lengths the binary block uses, so they
			// always fit when written.
			m_zDeviceName = Stringx.Left(zProperty[iPropertyIndex++], DEVICE_NAME_LENGTH);
			m_zDeviceComment = Stringx.Left(zProperty[iPropertyIndex++], DEVICE_COMMENT_LENGTH);

			// Settings are assigned as they parse, so a failure partway through has already
			// overwritten earlier fields before the catch runs.
			if (int.TryParse(zProperty[iPropertyIndex++], out int iOffsetX))
			{
				m_cNoisemap.OffsetX = iOffsetX;
			}
			else
			{
				throw new FormatException();
			}

			if (int.TryParse(zProperty[iPropertyIndex++], out int iOffsetY))
			{
				m_cNoisemap.OffsetY = iOffsetY;
			}
			else
			{
				throw new FormatException();
			}

			if (int.TryParse(zProperty[iPropertyIndex++], out int iSeed))
			{
				m_cNoisemap.NoiseGenerator.Seed = iSeed;
			}
			else
			{
				throw new FormatException();
			}

			if (bool.TryParse(zProperty[iPropertyIndex++], out bool nReseed))
			{
				m_cNoisemap.NoiseGenerator.DoReseed = nReseed;
			}
			else
			{
				throw new FormatException();
			}

			if (Enumx.ParseIntString(zProperty[iPropertyIndex++], out GeneratorBillow.EBillowType eBillowType))
			{
				m_cNoisemap.NoiseGenerator.BillowType = eBillowType;
			}
			else
			{
				throw new FormatException();
			}

			if (int.TryParse(zProperty[iPropertyIndex++], out int iSize))
			{
				m_cNoisemap.NoiseGenerator.Size = iSize;
			}
			else
			{
				throw new FormatException();
			}

			if (int.TryParse(zProperty[iPropertyIndex++], out int iLayout))
			{
				m_cNoisemap.Layout = iLayout;
			}
			else
			{
				throw new FormatException();
			}

			if (int.TryParse(zProperty[iPropertyIndex++], out int iDetail))
			{
				m_cNoisemap.NoiseGenerator.Detail = iDetail;
			}
			else
			{
				throw new FormatException();
			}

			if (int.TryParse(zProperty[iPropertyIndex++], out int iRoughness))
			{
				m_cNoisemap.NoiseGenerator.Roughness = iRoughness;
			}
			else
			{
				throw new FormatException();
			}

			if (int.TryParse(zProperty[iPropertyIndex++], out int iShape))
			{
				m_cNoisemap.NoiseGenerator.Shape = iShape;
			}
			else
			{
				throw new FormatException();
			}

			if (int.TryParse(zProperty[iPropertyIndex++], out int iDensity))
			{
				m_cNoisemap.NoiseGenerator.Density = iDensity;
			}
			else
			{
				throw new FormatException();
			}

			if (int.TryParse(zProperty[iPropertyIndex++], out int iOutputGain))
			{
				m_cNoisemap.OutputGain = iOutputGain;
			}
			else
			{
				throw new FormatException();
			}

			if (int.TryParse(zProperty[iPropertyIndex++], out int iOutputOffset))
			{
				m_cNoisemap.OutputOffset = iOutputOffset;
			}
			else
			{
				throw new FormatException();
			}

			if (bool.TryParse(zProperty[iPropertyIndex++], out bool nWarpEnabled))
			{
				m_cNoisemap.IsWarpEnable = nWarpEnabled;
			}
			else
			{
				throw new FormatException();
			}

			if (int.TryParse(zProperty[iPropertyIndex++], out int iWarpSeed))
			{
				m_cNoisemap.WarpSeed = iWarpSeed;
			}
			else
			{
				throw new FormatException();
			}

			if (Enumx.ParseIntString(zProperty[iPropertyIndex++], out Warp.EInterpolationType eWarpInterp))
			{
				m_cNoisemap.WarpInterpolationType = eWarpInterp;
			}
			else
			{
				throw new FormatException();
			}

			if (int.TryParse(zProperty[iPropertyIndex++], out int iWarpFrequency))
			{
				m_cNoisemap.WarpFrequency = iWarpFrequency;
			}
			else
			{
				throw new FormatException();
			}

			if (int.TryParse(zProperty[iPropertyIndex++], out int iWarpGain))
			{
				m_cNoisemap.WarpGain = iWarpGain;
			}
			else
			{
				throw new FormatException();
			}

			// Parsed numbers can lie outside the allowed ranges, so they are clamped just as after
			// a file read.
			ValidateProperties();

			return true;
		}
		catch
		{
			// Default restores the noisemap settings, but a name and comment parsed before the
			// failure stay assigned.
			Default();
			return false;
		}
	}

	/// <summary>
	/// Clamps each setting into its range; for example, a Size of 20000 becomes 10000 and a Density
	/// of 50 becomes 100. DoReseed and IsWarpEnable need no check.
	/// </summary>
	protected override void ValidateProperties()
	{
		m_cNoisemap.OffsetX = Numberx.Clamp(m_cNoisemap.OffsetX, -999999, 999999);
		m_cNoisemap.OffsetY = Numberx.Clamp(m_cNoisemap.OffsetY, -999999, 999999);
		m_cNoisemap.NoiseGenerator.Seed = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Seed, 0, int.MaxValue);
		m_cNoisemap.NoiseGenerator.BillowType = GeneratorBillow.EnumValidate(m_cNoisemap.NoiseGenerator.BillowType);
		m_cNoisemap.NoiseGenerator.Size = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Size, 5, 10000);
		m_cNoisemap.Layout = Numberx.Clamp(m_cNoisemap.Layout, 0, 1000);
		m_cNoisemap.NoiseGenerator.Detail = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Detail, 1, 16);
		m_cNoisemap.NoiseGenerator.Roughness = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Roughness, 1, 100);
		m_cNoisemap.NoiseGenerator.Shape = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Shape, 1, 19);
		m_cNoisemap.NoiseGenerator.Density = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Density, 100, 400);
		// OutputGain and OutputOffset are checked here even though RandomizeProperties never sets
		// them.
		m_cNoisemap.OutputGain = Numberx.Clamp(m_cNoisemap.OutputGain, 1, 300);
		m_cNoisemap.OutputOffset = Numberx.Clamp(m_cNoisemap.OutputOffset, 0, 1000);
		m_cNoisemap.WarpSeed = Numberx.Clamp(m_cNoisemap.WarpSeed, 0, int.MaxValue);
		m_cNoisemap.WarpInterpolationType = Warp.EnumValidate(m_cNoisemap.WarpInterpolationType);
		m_cNoisemap.WarpFrequency = Numberx.Clamp(m_cNoisemap.WarpFrequency, 1, 2000);
		m_cNoisemap.WarpGain = Numberx.Clamp(m_cNoisemap.WarpGain, 1, 100);
	}
}
