/*
 * Hosts the low-frequency weightmap extractor as an editor device. It holds the detail, strength,
 * invert, smoothing and mask-file settings. It runs the FrequencyLow wrapper and an optional
 * Gaussian smooth on a result map, then recalculates that map's properties. Settings arrive
 * through the edit dialog, SetProperties, Copy, a fixed-size binary file block or a
 * comma-separated properties string. Edit, SetProperties, ReadBlock and ParsePropertiesString
 * clamp them with ValidateProperties. ReadBlock and WriteBlock must keep the same field order, and
 * so must CreatePropertiesString and ParsePropertiesString.
 */
using static QUAMERA.HMES.ColorComponents;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Extractor;
using QUAMERA.HMES.FileFormats;
using static QUAMERA.HMES.FileFormats.Common;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using static QUAMERA.HMES.Modifier.Smooth;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;


namespace QUAMERA.HMES.Devices.Weightmap
{
	//
	// Frequency Low Weightmap Device
	//
	internal class FrequencyLowDevice : BExtractorDevice
	{
		#region Constructors and Destructor

		/// <summary>
		/// Fills the inherited identity, block-size, capability and result-mask fields. The comment
		/// starts as the title resource. Default is called last so every tuning setting starts from
		/// a known value.
		/// </summary>
		public FrequencyLowDevice()
		{
			m_eDeviceIdentifier = EBlockIdentifier.DeviceExtractorFrequencyLow;
			m_eDeviceGroup = EDeviceGroup.Extractor;
			m_zDeviceTitle = Resources.zDevices_Extractors_FrequencyLowDevice_Title;
			m_zDeviceName = Resources.zDevices_Extractors_FrequencyLowDevice_Name;
			m_zDeviceComment = Resources.zDevices_Extractors_FrequencyLowDevice_Title;
			m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
			m_lMemoryUsed = 1L;
			m_nDoesSupportMultiThread = true;
			m_nHasResultMaskA = true;
			m_zResultMaskACaption = "LowFrequency Weightmap";

			Default();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Resets only the tuning and file-output settings; identity, name and comment are left
		/// alone. A null filespec means Execute saves no mask file.
		/// </summary>
		public override void Default()
		{
			m_iDetail = 0;
			m_iStrength = 0;
			m_nDoInvert = false;
			m_nDoSmoothBypass = false;
			m_eSmoothSize = ESmoothSize.Size3x3;
			m_iSmoothStrength = 0;
			m_eFileFormat = EMaskFormat.TIF_G8;
			m_eFileAlpha = EColorComponent.Grayscale;
			m_zFilespec = null;
		}

		public override Boolean Edit(xUCViewportControl cViewportControl)
		{
			// Clamps first so the dialog opens on in-range values; for example, a Detail of 300
			// set through the accessor shows as 256.
			ValidateProperties();

			using (xformExtractorFrequencyLow cxform = new())
			{
				cxform.dlgFrequencyLowDevice = this;

				// Only an OK close returns true; cancel or any other result returns false.
				if (cxform.ShowDialog() is System.Windows.Forms.DialogResult.OK)
					return true;
				else
					return false;
			}
		}

		/// <summary>
		/// Works on the device's own input map and result mask A. The stopwatch covers extraction,
		/// smoothing and property calculation, but not the file save.
		/// </summary>
		public override Boolean Execute(BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			m_cFrequencyLow.Execute(m_cDatamap, m_cResultMaskA,
				m_iDetail, m_iStrength, m_nDoInvert);

			// Smoothing needs bypass off and a strength above zero, so bypass false with strength
			// 0 still skips it. The wrapper has already inverted the mask by this point, so the
			// smoothing works on the final orientation.
			if (!m_nDoSmoothBypass)
				if (m_iSmoothStrength > 0)
					m_cSmooth.Gaussian(m_cResultMaskA, Smooth.EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength);

			// Recalculated after smoothing so the stored properties describe the finished mask.
			m_cResultMaskA.CalculateProperties();

			m_swStopwatch.Stop();

			// A null or empty filespec skips saving; otherwise the mask is saved with the chosen
			// format and alpha component.
			if (!String.IsNullOrEmpty(m_zFilespec))
				MaskSave(m_zFilespec, m_eFileFormat, m_eFileAlpha, m_cResultMaskA);

			return true;
		}

		/// <summary>
		/// Same pipeline as the other Execute, but on caller-supplied maps and with no file save.
		/// </summary>
		public override Boolean Execute(Datamap cDatamap, Datamap cDatamapResult, BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			m_cFrequencyLow.Execute(cDatamap, cDatamapResult,
				m_iDetail, m_iStrength, m_nDoInvert);

			if (!m_nDoSmoothBypass)
				if (m_iSmoothStrength > 0)
					m_cSmooth.Gaussian(cDatamapResult, Smooth.EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength);

			cDatamapResult.CalculateProperties();

			m_swStopwatch.Stop();

			return true;
		}

		public override void ReadBlock(BinaryReader cBinaryReader)
		{
			// A size, name or version mismatch logs a debug event and returns before any field is
			// read, so the device keeps its current settings.
			if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(cBinaryReader, FILE_BLOCK_SIZE))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
					MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
				return;
			}

			if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(cBinaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
					MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
				return;
			}
			// Fields must be read in exactly the order WriteBlock writes them. Name, comment and
			// filespec are read with fixed lengths, the filespec with 256.
			m_zDeviceName = Binary.ReadString(cBinaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment = Binary.ReadString(cBinaryReader, DEVICE_COMMENT_LENGTH);
			m_iDetail = cBinaryReader.ReadInt32();
			m_iStrength = cBinaryReader.ReadInt32();
			m_nDoInvert = Binary.ReadBool(cBinaryReader);
			m_nDoSmoothBypass = Binary.ReadBool(cBinaryReader);
			m_eSmoothSize = (ESmoothSize)cBinaryReader.ReadInt32();
			m_iSmoothStrength = cBinaryReader.ReadInt32();
			m_eFileFormat = (EMaskFormat)cBinaryReader.ReadInt32();
			m_zFilespec = Binary.ReadString(cBinaryReader, 256);
			// The alpha takes the 4 bytes that blocks written before it held as zero padding, which
			// read back as the default grayscale.
			m_eFileAlpha = (EColorComponent)cBinaryReader.ReadInt32();
			// An end-field failure is only logged; the values already read are kept and then
			// clamped.
			if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(cBinaryReader))
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
					MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);

			ValidateProperties();
		}

		public override void WriteBlock(BinaryWriter cBinaryWriter)
		{
			// Writes the same fixed layout ReadBlock expects, framed by the start and end fields.
			FileFormats.Hmes.Common.WriteDataBlockStartFields(cBinaryWriter, FILE_BLOCK_SIZE);

			FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(cBinaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
			Binary.WriteString(cBinaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
			Binary.WriteString(cBinaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
			cBinaryWriter.Write(m_iDetail);
			cBinaryWriter.Write(m_iStrength);
			Binary.WriteBool(cBinaryWriter, m_nDoInvert);
			Binary.WriteBool(cBinaryWriter, m_nDoSmoothBypass);
			cBinaryWriter.Write((Int32)m_eSmoothSize);
			cBinaryWriter.Write(m_iSmoothStrength);
			cBinaryWriter.Write((Int32)m_eFileFormat);
			Binary.WriteString(cBinaryWriter, m_zFilespec, 256);
			cBinaryWriter.Write((Int32)m_eFileAlpha);

			FileFormats.Hmes.Common.WriteDataBlockEndFields(cBinaryWriter);
		}

		/// <summary>
		/// Takes the source's input map, result mask, and every tuning and file setting through its
		/// accessors. It does not take the name or comment, and it does not clamp the values.
		/// </summary>
		public void Copy(FrequencyLowDevice cSource)
		{
			m_cDatamap = cSource.Datamap;
			m_cResultMaskA = cSource.ResultMaskA;
			m_iDetail = cSource.Detail;
			m_iStrength = cSource.Strength;
			m_nDoInvert = cSource.DoInvert;
			m_nDoSmoothBypass = cSource.DoSmoothBypass;
			m_eSmoothSize = cSource.SmoothSize;
			m_iSmoothStrength = cSource.SmoothStrength;
			m_eFileFormat = cSource.FileFormat;
			m_eFileAlpha = cSource.FileAlpha;
			m_zFilespec = cSource.Filespec;
		}

		/// <summary>
		/// Assigns every tuning and file setting at once, then clamps them; for example, a strength
		/// of 150 is stored as 100.
		/// </summary>
		public void SetProperties(Int32 iDetail, Int32 iStrength, Boolean nDoInvert, Boolean nDoSmoothBypass, ESmoothSize eSmoothSize, Int32 iSmoothStrength,
			EMaskFormat eFileFormat, EColorComponent eFileAlpha, String zFilespec)
		{
			m_iDetail = iDetail;
			m_iStrength = iStrength;
			m_nDoInvert = nDoInvert;
			m_nDoSmoothBypass = nDoSmoothBypass;
			m_eSmoothSize = eSmoothSize;
			m_iSmoothStrength = iSmoothStrength;
			m_eFileFormat = eFileFormat;
			m_eFileAlpha = eFileAlpha;
			m_zFilespec = zFilespec;

			ValidateProperties();
		}

		/// <summary>
		/// Builds 14 comma-separated fields in the order ParsePropertiesString reads them. Commas
		/// in the name and comment become semicolons so they cannot add fields. Booleans come out
		/// as True or False, which Boolean.TryParse reads back. Any exception yields an empty
		/// string.
		/// </summary>
		protected override String CreatePropertiesString()
		{
			try
			{
				StringBuilder cStringBuilder = new();

				cStringBuilder.Append(m_eDeviceIdentifier.ToIntToString());
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_eDeviceGroup.ToIntToString());
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_zDeviceTitle);
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
				cStringBuilder.Append(",");
				cStringBuilder.Append(Convert.ToString(m_iDetail));
				cStringBuilder.Append(",");
				cStringBuilder.Append(Convert.ToString(m_iStrength));
				cStringBuilder.Append(",");
				cStringBuilder.Append(Convert.ToString(m_nDoInvert));
				cStringBuilder.Append(",");
				cStringBuilder.Append(Convert.ToString(m_nDoSmoothBypass));
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_eSmoothSize.ToIntToString());
				cStringBuilder.Append(",");
				cStringBuilder.Append(Convert.ToString(m_iSmoothStrength));
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_eFileFormat.ToIntToString());
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_eFileAlpha.ToIntToString());
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_zFilespec);

				return cStringBuilder.ToString();
			}
			catch
			{
				return String.Empty;
			}
		}

		protected override Boolean ParsePropertiesString(String zProperties)
		{
			try
			{
				int iIndex = 0;

				// Splits into at most 14 parts, so commas inside the trailing filespec stay in the
				// last field; a filespec of a,b still gives 14 fields with a,b last. Fewer than 14
				// fields is rejected.
				String[] azValues = zProperties.Split(new[] { ',' }, 14);
				if (azValues.Length != 14)
					throw new FormatException();

				// Identifier, group and title are only checked against this device's values; any
				// mismatch rejects the whole string.
				if (Enumx.ParseIntString(azValues[iIndex++], out EBlockIdentifier eDeviceIdentifier))
				{
					if (eDeviceIdentifier != m_eDeviceIdentifier)
						throw new FormatException();
				}
				else
					throw new FormatException();

				if (Enumx.ParseIntString(azValues[iIndex++], out EDeviceGroup eDeviceGroup))
				{
					if (eDeviceGroup != m_eDeviceGroup)
						throw new FormatException();
				}
				else
					throw new FormatException();

				if (!String.Equals(azValues[iIndex++], m_zDeviceTitle))
					throw new FormatException();

				// Name and comment are cut to the same lengths the file block uses for them.
				m_zDeviceName = azValues[iIndex++].Left(DEVICE_NAME_LENGTH);

				m_zDeviceComment = azValues[iIndex++].Left(DEVICE_COMMENT_LENGTH);

				if (Int32.TryParse(azValues[iIndex++], out Int32 iResult))
					m_iDetail = iResult;
				else
					throw new FormatException();

				if (Int32.TryParse(azValues[iIndex++], out iResult))
					m_iStrength = iResult;
				else
					throw new FormatException();

				if (Boolean.TryParse(azValues[iIndex++], out Boolean nResult))
					m_nDoInvert = nResult;
				else
					throw new FormatException();

				if (Boolean.TryParse(azValues[iIndex++], out nResult))
					m_nDoSmoothBypass = nResult;
				else
					throw new FormatException();

				if (Enumx.ParseIntString(azValues[iIndex++], out ESmoothSize eSmoothSize))
					m_eSmoothSize = eSmoothSize;
				else
					throw new FormatException();

				if (Int32.TryParse(azValues[iIndex++], out iResult))
					m_iSmoothStrength = iResult;
				else
					throw new FormatException();

				if (Enumx.ParseIntString(azValues[iIndex++], out EMaskFormat eFileFormat))
					m_eFileFormat = eFileFormat;
				else
					throw new FormatException();

				if (Enumx.ParseIntString(azValues[iIndex++], out EColorComponent eFileAlpha))
					m_eFileAlpha = eFileAlpha;
				else
					throw new FormatException();

				m_zFilespec = azValues[iIndex++];

				// Successfully parsed values are still clamped; for example, a detail of -4
				// becomes 0.
				ValidateProperties();

				return true;
			}
			catch
			{
				// Any failure throws to here, and Default resets the tuning settings. A name or
				// comment already read before the failing field remains.
				Default();

				return false;
			}
		}

		/// <summary>
		/// Clamps detail to 0–256, and strength and smooth strength to 0–100. The enum checks rely
		/// on numeric order. Negatives become Size3x3, PNG_G8 or Grayscale, and values above
		/// Size21x21, TSmap or RGB24 are capped there. Note that negative formats map to PNG_G8
		/// while Default uses TIF_G8.
		/// </summary>
		protected override void ValidateProperties()
		{
			if (m_iDetail < 0)
				m_iDetail = 0;
			if (m_iDetail > 256)
				m_iDetail = 256;

			if (m_iStrength < 0)
				m_iStrength = 0;
			if (m_iStrength > 100)
				m_iStrength = 100;

			if (m_eSmoothSize < 0)
				m_eSmoothSize = ESmoothSize.Size3x3;
			if (m_eSmoothSize > ESmoothSize.Size21x21)
				m_eSmoothSize = ESmoothSize.Size21x21;

			if (m_iSmoothStrength < 0)
				m_iSmoothStrength = 0;
			if (m_iSmoothStrength > 100)
				m_iSmoothStrength = 100;

			if (m_eFileFormat < 0)
				m_eFileFormat = EMaskFormat.PNG_G8;
			if (m_eFileFormat > EMaskFormat.TSmap)
				m_eFileFormat = EMaskFormat.TSmap;

			if (m_eFileAlpha < 0)
				m_eFileAlpha = EColorComponent.Grayscale;
			if (m_eFileAlpha > EColorComponent.RGB24)
				m_eFileAlpha = EColorComponent.RGB24;
		}

		#endregion

		#region Accessors

		public static String FileBlockName { get => FILE_BLOCK_NAME; }
		public static Int64 FileBlockSize { get => FILE_BLOCK_SIZE; }
		public static UInt32 FileBlockVersion { get => FILE_BLOCK_VERSION; }

		/// <summary>
		/// These setters do not clamp; only the methods that call ValidateProperties bring values
		/// back into range.
		/// </summary>
		public Int32 Detail { get => m_iDetail; set => m_iDetail = value; }
		public Int32 Strength { get => m_iStrength; set => m_iStrength = value; }
		public Boolean DoInvert { get => m_nDoInvert; set => m_nDoInvert = value; }
		public Boolean DoSmoothBypass { get => m_nDoSmoothBypass; set => m_nDoSmoothBypass = value; }
		public ESmoothSize SmoothSize { get => m_eSmoothSize; set => m_eSmoothSize = value; }
		public Int32 SmoothStrength { get => m_iSmoothStrength; set => m_iSmoothStrength = value; }

		public EMaskFormat FileFormat { get => m_eFileFormat; set => m_eFileFormat = value; }
		public EColorComponent FileAlpha { get => m_eFileAlpha; set => m_eFileAlpha = value; }
		public String Filespec { get => m_zFilespec; set => m_zFilespec = value; }

		#endregion

		#region Data members

		/// <summary>
		/// ReadBlock passes these to the block checks and returns without reading on a mismatch, so
		/// changing one stops existing blocks from loading.
		/// </summary>
		private const String FILE_BLOCK_NAME = "DevicesExtractorsFrequencyLowDevice";
		private const UInt32 FILE_BLOCK_VERSION = 16777216U;
		private const Int64 FILE_BLOCK_SIZE = 416;
		private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 288;
		private const Int32 FILE_BLOCK_PADDING = 0;

		private const Int32 PROPERTIES_COUNT = 8;

		private Int32 m_iDetail;
		private Int32 m_iStrength;
		private Boolean m_nDoInvert;
		private Boolean m_nDoSmoothBypass;
		private ESmoothSize m_eSmoothSize;
		private Int32 m_iSmoothStrength;
		private EMaskFormat m_eFileFormat;
		private EColorComponent m_eFileAlpha;
		private String m_zFilespec;

		/// <summary>
		/// Resolves to the weightmap wrapper in this namespace, which adds the empty-map checks and
		/// inversion around the extractor.
		/// </summary>
		private FrequencyLow m_cFrequencyLow = new();

		/// <summary>
		/// Gaussian smoother applied to the result after extraction, with edges extended.
		/// </summary>
		private Smooth m_cSmooth = new();

		#endregion
	}
}
