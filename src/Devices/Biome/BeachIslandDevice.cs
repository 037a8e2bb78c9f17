/*
 * Holds the twelve settings of a beach-island biome pass, keeps them inside fixed ranges, and
 * passes them with a datamap to a BeachIsland worker for Prepare and Execute. Settings come from
 * Default, the edit dialog, SetProperties, Copy, a binary file block or a comma-separated
 * properties string, and every one of these but Default and Copy ends in ValidateProperties. The
 * binary block and the properties string each have a fixed field order that the reader and writer
 * must share, so a field added to one side must be added to the other at the same place. Each
 * Execute overload times its run with the inherited stopwatch.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.Splatmap.Common;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace QUAMERA.HMES.Devices.Biome
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
	/// <summary>
	/// BeachIsland device class.
	/// </summary>
	internal class BeachIslandDevice : BModifierDevice
	{
		private const string FILE_BLOCK_NAME = "DevicesBiomeBeachIslandDevice";
		/// <summary>
		/// ReadBlock compares this value with the stored version, and a mismatch makes it skip the
		/// whole block.
		/// </summary>
		private const uint FILE_BLOCK_VERSION = 16777216u;
		/// <summary>
		/// Given to the start fields on both read and write and stored as the device's block size,
		/// so any change to the written fields must keep this length in step.
		/// </summary>
		private const long FILE_BLOCK_SIZE = 432L;

		private const long FILE_BLOCK_PROPERTIES_LENGTH = 300L;

		/// <summary>
		/// Four bytes written after the RGBA mode and consumed on read, so both sides stay at the
		/// same offset.
		/// </summary>
		private const int FILE_BLOCK_PADDING = 4;

		/// <summary>
		/// The twelve settings; the properties string carries these plus five header fields.
		/// </summary>
		private const int PROPERTIES_COUNT = 12;

		#region Member Attributes

		private ESplatBlendMode m_eSplatBlendMode;

		private ESplatRGBAMode m_eSplatRGBAMode;

		private float m_fBeachAltitude;

		private float m_fBeachFalloff;

		private float m_fSteepSlope;

		private float m_fSteepFalloff;

		private int m_iFlowmapIterations;

		private int m_iFlowmapContrast;

		private float m_fFlatSlope;

		private float m_fFlatFalloff;

		/// <summary>
		/// Null by default; in the binary block it is a fixed 256-length string, and in the
		/// properties string its commas are written as '|'.
		/// </summary>
		private string m_zFilespec;

		private bool m_nDoSave16bit;

		#endregion

		/// <summary>
		/// The worker that does the biome work; Prepare and Execute forward to it, and
		/// GetBiomeClass hands out this same instance.
		/// </summary>
		private QUAMERA.HMES.Biome.BeachIsland m_cBeachIsland = new QUAMERA.HMES.Biome.BeachIsland();

		public BeachIslandDevice()
		{
			m_eDeviceType = DeviceManager.EDeviceType.BiomeBeachIsland;
			m_eDeviceIdentifier = EBlockIdentifier.DeviceBiomeBeachIsland;
			m_eDeviceGroup = EDeviceGroup.Extractor;
			m_zDeviceTitle = Resources.zDevices_Biome_BeachIslandDevice_Title;
			m_zDeviceName = Resources.zDevices_Biome_BeachIslandDevice_Name;
			// The comment starts out as the title text until a file block or properties string
			// replaces it.
			m_zDeviceComment = Resources.zDevices_Biome_BeachIslandDevice_Title;

			m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
			m_lMemoryUsed = 1L * 4L * 2L;
			m_nDoesSupportMultiThread = true;

			// Called last so every setting starts from its default value.
			Default();
		}

		/// <summary>
		/// These static accessors expose the block constants without needing a device instance.
		/// </summary>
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

		public ESplatBlendMode SplatBlendMode
		{
			get { return m_eSplatBlendMode; }
			set { m_eSplatBlendMode = value; }
		}

		public ESplatRGBAMode SplatRGBAMode
		{
			get { return m_eSplatRGBAMode; }
			set { m_eSplatRGBAMode = value; }
		}

		public float BeachAltitude
		{
			get { return m_fBeachAltitude; }
			set { m_fBeachAltitude = value; }
		}

		public float BeachFalloff
		{
			get { return m_fBeachFalloff; }
			set { m_fBeachFalloff = value; }
		}

		public float SteepSlope
		{
			get { return m_fSteepSlope; }
			set { m_fSteepSlope = value; }
		}

		public float SteepFalloff
		{
			get { return m_fSteepFalloff; }
			set { m_fSteepFalloff = value; }
		}

		public int FlowmapIterations
		{
			get { return m_iFlowmapIterations; }
			set { m_iFlowmapIterations = value; }
		}

		public int FlowmapContrast
		{
			get { return m_iFlowmapContrast; }
			set { m_iFlowmapContrast = value; }
		}

		public float FlatSlope
		{
			get { return m_fFlatSlope; }
			set { m_fFlatSlope = value; }
		}

		public float FlatFalloff
		{
			get { return m_fFlatFalloff; }
			set { m_fFlatFalloff = value; }
		}

		public string Filespec
		{
			get { return m_zFilespec; }
			set { m_zFilespec = value; }
		}

		public bool DoSave16bit
		{
			get { return m_nDoSave16bit; }
			set { m_nDoSave16bit = value; }
		}

		/// <summary>
		/// Returns the device's own worker, not a separate one.
		/// </summary>
		public QUAMERA.HMES.Biome.BeachIsland GetBiomeClass
		{
			get { return m_cBeachIsland; }
		}

		/// <summary>
		/// Does not call ValidateProperties; every default already lies inside the clamp ranges,
		/// for example a steep slope of 90 is the upper bound and 5 flowmap iterations lies in 0 to
		/// 100.
		/// </summary>
		public override void Default()
		{
			m_swStopwatch.Reset();

			m_eSplatBlendMode = ESplatBlendMode.Blend;
			m_eSplatRGBAMode = ESplatRGBAMode.RGBAK;
			m_fBeachAltitude = 0.0f;
			m_fBeachFalloff = 0.0f;
			m_fSteepSlope = 90.0f;
			m_fSteepFalloff = 0.0f;
			m_iFlowmapIterations = 5;
			m_iFlowmapContrast = 0;
			m_fFlatSlope = 0.0f;
			m_fFlatFalloff = 0.0f;
			m_zFilespec = null;
			m_nDoSave16bit = false;
		}

		/// <summary>
		/// Validates first so the dialog opens on in-range values; when the skip flag is set it
		/// reports success without showing a dialog, and otherwise it returns true only if the
		/// dialog closes with OK.
		/// </summary>
		public override bool Edit(xUCViewportControl cViewportControl)
		{
			ValidateProperties();

			//	Check for skip edit
			if (m_nDoSkipEdit) return true;

			using (xformBiomeBeachIsland cDialog = new xformBiomeBeachIsland())
			{
				cDialog.dlgBeachIslandDevice = this;
				cDialog.dlgEditorViewportControl = cViewportControl;

				if (cDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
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
		/// Passes the current datamap's width and length to the worker and returns the worker's
		/// result.
		/// </summary>
		public override bool Prepare()
		{
			return m_cBeachIsland.Prepare(m_cDatamap.Width, m_cDatamap.Length);
		}

		public override bool Execute(BackgroundWorker cBackgroundWorker)
		{
			// Reset before Start so the elapsed time covers only this run.
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			bool nReply = m_cBeachIsland.Execute(m_cDatamap, m_eSplatBlendMode, m_eSplatRGBAMode, m_fBeachAltitude, m_fBeachFalloff,
				m_fSteepSlope, m_fSteepFalloff, m_iFlowmapIterations, m_iFlowmapContrast, m_fFlatSlope, m_fFlatFalloff, m_zFilespec, m_nDoSave16bit, cBackgroundWorker);

			m_swStopwatch.Stop();

			return nReply;
		}

		/// <summary>
		/// Same as the other overload but runs on a datamap given by the caller instead of the
		/// device's own one.
		/// </summary>
		public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			bool nReply = m_cBeachIsland.Execute(cDatamap, m_eSplatBlendMode, m_eSplatRGBAMode, m_fBeachAltitude, m_fBeachFalloff,
				m_fSteepSlope, m_fSteepFalloff, m_iFlowmapIterations, m_iFlowmapContrast, m_fFlatSlope, m_fFlatFalloff, m_zFilespec, m_nDoSave16bit, cBackgroundWorker);

			m_swStopwatch.Stop();

			return nReply;
		}

		/// <summary>
		/// Reads fields in exactly the order WriteBlock writes them; if the start or name/version
		/// fields fail, it logs at debug level and returns with the current settings untouched.
		/// </summary>
		public override void ReadBlock(BinaryReader binaryReader)
		{
			// Read File Block Start Fields in .TSworld format

			//	Optional field
			if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
				return;
			}

			// Read File Block Name and Version Fields in .TSworld format

			//	Optional field
			if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
				return;
			}

			// Name and comment are read as fixed-length strings using the same lengths the writer
			// uses.
			m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

			// The enum is cast straight from the stored int, so any number can arrive here;
			// ValidateProperties at the end pulls it back into range.
			m_eSplatBlendMode = (ESplatBlendMode)binaryReader.ReadInt32();
			m_fBeachAltitude = binaryReader.ReadSingle();
			m_fBeachFalloff = binaryReader.ReadSingle();
			m_fSteepSlope = binaryReader.ReadSingle();
			m_fSteepFalloff = binaryReader.ReadSingle();
			m_iFlowmapIterations = binaryReader.ReadInt32();
			m_iFlowmapContrast = binaryReader.ReadInt32();
			m_fFlatSlope = binaryReader.ReadSingle();
			m_fFlatFalloff = binaryReader.ReadSingle();
			m_zFilespec = Binary.ReadString(binaryReader, 256);
			m_nDoSave16bit = Binary.ReadBool(binaryReader);
			// The RGBA mode sits after the 16-bit flag in the stream, not next to the blend mode,
			// matching the write order.
			m_eSplatRGBAMode = (ESplatRGBAMode)binaryReader.ReadInt32();

			// Consumes the padding that WritePadding emits so the end fields are read from the
			// right offset.
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);	// Eat 4 padding bytes

			// Read File Block End Fields in .TSworld format

			//	Optional field
			if (Common.ReadDataBlockEndFields(binaryReader) == false)
			{
				// A failure here is only logged; the values already read are kept and still
				// clamped below.
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}

			ValidateProperties();
		}

		/// <summary>
		/// Writes the settings as they stand, with no validation, in the same order ReadBlock
		/// expects.
		/// </summary>
		public override void WriteBlock(BinaryWriter binaryWriter)
		{
			// Write File Block Start Fields in .TSworld format
			Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

			// Write File Block Name and Version Fields in .TSworld format
			Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
			Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

			binaryWriter.Write((int)m_eSplatBlendMode);
			binaryWriter.Write(m_fBeachAltitude);
			binaryWriter.Write(m_fBeachFalloff);
			binaryWriter.Write(m_fSteepSlope);
			binaryWriter.Write(m_fSteepFalloff);
			binaryWriter.Write(m_iFlowmapIterations);
			binaryWriter.Write(m_iFlowmapContrast);
			binaryWriter.Write(m_fFlatSlope);
			binaryWriter.Write(m_fFlatFalloff);
			Binary.WriteString(binaryWriter, m_zFilespec, 256);
			Binary.WriteBool(binaryWriter, m_nDoSave16bit);
			binaryWriter.Write((int)m_eSplatRGBAMode);

			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			// Write File Block End Fields in .TSworld format
			Common.WriteDataBlockEndFields(binaryWriter);
		}

		/// <summary>
		/// Takes the source's datamap, colorset and twelve settings but not its device name or
		/// comment, and runs no validation, so values arrive exactly as the source holds them.
		/// </summary>
		public void Copy(BeachIslandDevice cSource)
		{
			m_cDatamap = cSource.Datamap;
			m_cColorset = cSource.Colorset;

			m_eSplatBlendMode = cSource.SplatBlendMode;
			m_eSplatRGBAMode = cSource.SplatRGBAMode;
			m_fBeachAltitude = cSource.BeachAltitude;
			m_fBeachFalloff = cSource.BeachFalloff;
			m_fSteepSlope = cSource.SteepSlope;
			m_fSteepFalloff = cSource.SteepFalloff;
			m_iFlowmapIterations = cSource.FlowmapIterations;
			m_iFlowmapContrast = cSource.FlowmapContrast;
			m_fFlatSlope = cSource.FlatSlope;
			m_fFlatFalloff = cSource.FlatFalloff;
			m_zFilespec = cSource.Filespec;
			m_nDoSave16bit = cSource.DoSave16bit;
		}

		/// <summary>
		/// Assigns all settings then clamps them, so out-of-range arguments are stored at the
		/// nearest bound, e.g. a steep slope of 120 becomes 90.
		/// </summary>
		public void SetProperties(ESplatBlendMode eSplatBlendMode, ESplatRGBAMode eSplatRGBAMode, float fBeachAltitude, float fBeachFalloff, float fSteepSlope, float fSteepFalloff, int iFlowmapIterations, int iFlowmapContrast, float fFlatSlope, float fFlatFalloff,
			string zFilespec, bool nDoSave16bit)
		{
			m_eSplatBlendMode = eSplatBlendMode;
			m_eSplatRGBAMode = eSplatRGBAMode;
			m_fBeachAltitude = fBeachAltitude;
			m_fBeachFalloff = fBeachFalloff;
			m_fSteepSlope = fSteepSlope;
			m_fSteepFalloff = fSteepFalloff;
			m_iFlowmapIterations = iFlowmapIterations;
			m_iFlowmapContrast = iFlowmapContrast;
			m_fFlatSlope = fFlatSlope;
			m_fFlatFalloff = fFlatFalloff;
			m_zFilespec = zFilespec;
			m_nDoSave16bit = nDoSave16bit;

			ValidateProperties();
		}

		#region Device Properties methods

		/// <summary>
		/// Builds 17 comma-separated fields in the order ParsePropertiesString reads them; commas
		/// in name and comment are written as ';' and are not turned back on parse, and any
		/// exception yields an empty string.
		/// </summary>
		protected override string CreatePropertiesString()
		{
			try
			{
				StringBuilder cData = new StringBuilder();

				cData.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
				cData.Append(",");
				cData.Append(Enumx.ToIntToString(m_eDeviceGroup));
				cData.Append(",");
				cData.Append(m_zDeviceTitle);
				cData.Append(",");
				cData.Append(m_zDeviceName.Replace(',', ';'));
				cData.Append(",");
				cData.Append(m_zDeviceComment.Replace(',', ';'));
				cData.Append(",");
				cData.Append(Enumx.ToIntToString(m_eSplatBlendMode));
				cData.Append(",");
				cData.Append(Enumx.ToIntToString(m_eSplatRGBAMode));
				cData.Append(",");
				// G9 keeps enough digits for a float to read back unchanged, and the invariant
				// culture writes '.' as the decimal separator so no comma can split the field.
				cData.Append(m_fBeachAltitude.ToString("G9", CultureInfo.InvariantCulture));
				cData.Append(",");
				cData.Append(m_fBeachFalloff.ToString("G9", CultureInfo.InvariantCulture));
				cData.Append(",");
				cData.Append(m_fSteepSlope.ToString("G9", CultureInfo.InvariantCulture));
				cData.Append(",");
				cData.Append(m_fSteepFalloff.ToString("G9", CultureInfo.InvariantCulture));
				cData.Append(",");
				cData.Append(m_iFlowmapIterations.ToString());
				cData.Append(",");
				cData.Append(m_iFlowmapContrast.ToString());
				cData.Append(",");
				cData.Append(m_fFlatSlope.ToString("G9", CultureInfo.InvariantCulture));
				cData.Append(",");
				cData.Append(m_fFlatFalloff.ToString("G9", CultureInfo.InvariantCulture));
				cData.Append(",");
				// A null filespec appends nothing, leaving an empty field between the commas.
				cData.Append(m_zFilespec?.Replace(',', '|'));
				cData.Append(",");
				// Produces "True" or "False", which bool.TryParse reads back.
				cData.Append(m_nDoSave16bit.ToString());


				return cData.ToString();
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Consumes the fields in order through nField; any bad count, mismatch or unparsable value
		/// throws and lands in the catch, which restores defaults and returns false.
		/// </summary>
		protected override bool ParsePropertiesString(string zProperties)
		{
			try
			{
				int nField = 0;

				// A null string throws here and is handled by the same catch.
				string[] zPropertyFields = zProperties.Split(',');

				// The expected count is 17: identifier, group, title, name and comment, then the
				// 12 settings. A comma in the filespec is written as '|', so it adds no field.
				if (zPropertyFields.Length != (PROPERTIES_COUNT + 5)) throw new FormatException();

				// Identifier
				if (Enumx.ParseIntString(zPropertyFields[nField++], out EBlockIdentifier eDeviceIdentifier))
				{
					// A string built by a different device type has another identifier and is
					// rejected.
					if (eDeviceIdentifier != m_eDeviceIdentifier) throw new FormatException();
				}
				else
				{
					throw new FormatException();
				}

				// Group
				if (Enumx.ParseIntString(zPropertyFields[nField++], out EDeviceGroup eDeviceGroup))
				{
					if (eDeviceGroup != m_eDeviceGroup) throw new FormatException();
				}
				else
				{
					throw new FormatException();
				}

				// The title must match exactly, since string.Equals on two strings compares
				// ordinally.
				if (!string.Equals(zPropertyFields[nField++], m_zDeviceTitle)) throw new FormatException();

				// Name and comment are passed through Stringx.Left with the same lengths the
				// binary block uses.
				m_zDeviceName = Stringx.Left(zPropertyFields[nField++], DEVICE_NAME_LENGTH);
				m_zDeviceComment = Stringx.Left(zPropertyFields[nField++], DEVICE_COMMENT_LENGTH);

				if (Enumx.ParseIntString(zPropertyFields[nField++], out ESplatBlendMode eSplatBlendMode))
				{
					m_eSplatBlendMode = eSplatBlendMode;
				}
				else
				{
					throw new FormatException();
				}

				if (Enumx.ParseIntString(zPropertyFields[nField++], out ESplatRGBAMode eSplatRGBAMode))
				{
					m_eSplatRGBAMode = eSplatRGBAMode;
				}
				else
				{
					throw new FormatException();
				}

				// fValue is reused for every float field that follows.
				if (float.TryParse(zPropertyFields[nField++], NumberStyles.Float, CultureInfo.InvariantCulture, out float fValue))
				{
					m_fBeachAltitude = fValue;
				}
				else
				{
					throw new FormatException();
				}

				if (float.TryParse(zPropertyFields[nField++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
				{
					m_fBeachFalloff = fValue;
				}
				else
				{
					throw new FormatException();
				}

				if (float.TryParse(zPropertyFields[nField++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
				{
					m_fSteepSlope = fValue;
				}
				else
				{
					throw new FormatException();
				}

				if (float.TryParse(zPropertyFields[nField++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
				{
					m_fSteepFalloff = fValue;
				}
				else
				{
					throw new FormatException();
				}
				// Parsed with default integer styles, so a value such as "5.0" fails and throws.
				if (int.TryParse(zPropertyFields[nField++], out int iValue))
				{
					m_iFlowmapIterations = iValue;
				}
				else
				{
					throw new FormatException();
				}

				if (int.TryParse(zPropertyFields[nField++], out iValue))
				{
					m_iFlowmapContrast = iValue;
				}
				else
				{
					throw new FormatException();
				}

				if (float.TryParse(zPropertyFields[nField++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
				{
					m_fFlatSlope = fValue;
				}
				else
				{
					throw new FormatException();
				}

				if (float.TryParse(zPropertyFields[nField++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
				{
					m_fFlatFalloff = fValue;
				}
				else
				{
					throw new FormatException();
				}

				// The filespec takes back its commas from '|', and an empty field yields an empty
				// string rather than null.
				m_zFilespec = zPropertyFields[nField++].Replace('|', ',');

				if (bool.TryParse(zPropertyFields[nField++], out bool nValue))
				{
					m_nDoSave16bit = nValue;
				}
				else
				{
					throw new FormatException();
				}


				// Values that parsed but lie outside the ranges are clamped here, e.g. 250 flowmap
				// iterations becomes 100.
				ValidateProperties();

				return true;
			}
			catch
			{
				// Default resets the twelve settings only; name and comment keep whatever was
				// assigned before the failing field.
				Default();  // Default.

				return false;
			}
		}

		/// <summary>
		/// Clamps each setting to its bound: altitude and beach falloff to 0 to 100, the slopes and
		/// their falloffs to 0 to 90, iterations to 0 to 100 and contrast to -100 to 100; a NaN
		/// float passes through unchanged because every comparison with it is false, and the
		/// filespec is not checked.
		/// </summary>
		protected override void ValidateProperties()
		{
			// Enum - error?
			if (m_eSplatBlendMode < ESplatBlendMode.Blend) m_eSplatBlendMode = ESplatBlendMode.Blend;
			// The enum clamps rely on Blend and Solid being the lowest and highest values, so an
			// out-of-range stored int such as 99 ends up as Solid.
			if (m_eSplatBlendMode > ESplatBlendMode.Solid) m_eSplatBlendMode = ESplatBlendMode.Solid;

			if (m_eSplatRGBAMode < ESplatRGBAMode.RGBA) m_eSplatRGBAMode = ESplatRGBAMode.RGBA;
			if (m_eSplatRGBAMode > ESplatRGBAMode.RGBAK) m_eSplatRGBAMode = ESplatRGBAMode.RGBAK;

			if (m_fBeachAltitude < 0.0f) m_fBeachAltitude = 0.0f;
			if (m_fBeachAltitude > 100.0f) m_fBeachAltitude = 100.0f;
			if (m_fBeachFalloff < 0.0f) m_fBeachFalloff = 0.0f;
			if (m_fBeachFalloff > 100.0f) m_fBeachFalloff = 100.0f;
			if (m_fSteepSlope < 0.0f) m_fSteepSlope = 0.0f;
			if (m_fSteepSlope > 90.0f) m_fSteepSlope = 90.0f;
			if (m_fSteepFalloff < 0.0f) m_fSteepFalloff = 0.0f;
			if (m_fSteepFalloff > 90.0f) m_fSteepFalloff = 90.0f;

			if (m_iFlowmapIterations < 0) m_iFlowmapIterations = 0;
			if (m_iFlowmapIterations > 100) m_iFlowmapIterations = 100;

			// Contrast is the only setting whose range runs below zero.
			if (m_iFlowmapContrast < -100) m_iFlowmapContrast = -100;
			if (m_iFlowmapContrast > 100) m_iFlowmapContrast = 100;

			if (m_fFlatSlope < 0.0f) m_fFlatSlope = 0.0f;
			if (m_fFlatSlope > 90.0f) m_fFlatSlope = 90.0f;

			if (m_fFlatFalloff < 0.0f) m_fFlatFalloff = 0.0f;
			if (m_fFlatFalloff > 90.0f) m_fFlatFalloff = 90.0f;
		}

		#endregion
	}
}
