/*
 * Holds the settings of a Gaussian gradient generator: centre X/Y, diameter, sigma, centre, edge
 * and fill values, and a fill-outside flag. It hands them to a Gaussian generator object that
 * draws on a datamap. The settings can come from Default, the edit dialog, SetProperties, Copy, a
 * binary file block or a comma-separated properties string. Most of these paths finish with
 * ValidateProperties, which clamps each value into range. WriteBlock and ReadBlock must keep the
 * same field order, and so must CreatePropertiesString and ParsePropertiesString.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Text;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Generator.Gradient;
using QUAMERA.HMES.Properties;
using System;

namespace QUAMERA.HMES.Devices.Generators.Gradient
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
	/// <summary>
	/// Class for HMES gradient generator device Gaussian.
	/// </summary>
	class GaussianDevice : BGeneratorDevice
	{
		// FILE BLOCK PROPERTIES
		private const string FILE_BLOCK_NAME = "DevicesGeneratorsGradientGaussianDevice";
		private const uint FILE_BLOCK_VERSION = 0x01000000;                 // 1.0.0.0
		/// <summary>
		/// Total block size is 160 bytes. It is passed to the start-field write and checked again
		/// on read, so a block of any other recorded size is skipped.
		/// </summary>
		private const long FILE_BLOCK_SIZE = 0x0A * 4 * 4;                  // 10 * 4 * 4
		private const long FILE_BLOCK_PROPERTIES_LENGTH = 8 * 4;
		private const int FILE_BLOCK_PADDING = 0 * 4;
		/// <summary>
		/// ParsePropertiesString expects these 8 values after 5 header tokens (identifier, group,
		/// title, name, comment), which makes 13 comma-separated tokens.
		/// </summary>
		private const int PROPERTIES_COUNT = 8;                             // Number of properties in formatted string/data block.

		// PRIVATE GLOBALS
		private int m_iX;
		private int m_iY;
		private int m_iDiameter;
		private float m_fSigma;
		private float m_fCenterValue;
		private float m_fEdgeValue;
		private float m_fFillValue;
		private bool m_nFillOutside;

		/// <summary>
		/// One generator instance per device. Both Execute overloads reuse it with the current
		/// field values.
		/// </summary>
		private QUAMERA.HMES.Generator.Gradient.Gaussian m_cGaussian = new QUAMERA.HMES.Generator.Gradient.Gaussian();
		
		// CONSTRUCTOR
		public GaussianDevice() : base()
		{
			m_eDeviceType = DeviceManager.EDeviceType.GeneratorGradientGaussian;
			m_eDeviceIdentifier = QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceGeneratorGradientGaussian;
			m_eDeviceGroup = EDeviceGroup.Generator;

			m_zDeviceTitle = Resources.zDevices_Generators_Gradient_GaussianDevice_Title;
			m_zDeviceName = Resources.zDevices_Generators_Gradient_GaussianDevice_Name;
			m_zDeviceComment = Resources.zDevices_Generators_Gradient_GaussianDevice_Title;

			// Stores the block size in the base field for the shared file code.
			m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

			m_nDoesSupportMultiThread = true;

			// Fills the settings with their defaults so a new device is valid before any edit or
			// load.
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

		// PROPERTIES
		public int X
		{
			get { return m_iX; }
			set { m_iX = value; }
		}

		public int Y
		{
			get { return m_iY; }
			set { m_iY = value; }
		}

		public int Diameter
		{
			get { return m_iDiameter; }
			set { m_iDiameter = value; }
		}
		
		public float Sigma
		{
			get { return m_fSigma; }
			set { m_fSigma = value; }
		}

		public float CenterValue
		{
			get { return m_fCenterValue; }
			set { m_fCenterValue = value; }
		}

		public float EdgeValue
		{
			get { return m_fEdgeValue; }
			set { m_fEdgeValue = value; }
		}

		public float FillValue
		{
			get { return m_fFillValue; }
			set { m_fFillValue = value; }
		}

		public bool FillOutside
		{
			get { return m_nFillOutside; }
			set { m_nFillOutside = value; }
		}

		// METHODS
		/// <summary>
		/// Sets the properties to an initial default state.
		/// </summary>
		public override void Default()
		{
			// Clears any timing left from an earlier Execute.
			m_swStopwatch.Reset();

			m_iX = 0;
			m_iY = 0;
			m_iDiameter = 1;
			m_fSigma = 2.0f;
			m_fCenterValue = 50.0f;
			m_fEdgeValue = 50.0f;
			m_fFillValue = 50.0f;
			m_nFillOutside = false;
		}

		/// <summary>
		/// Edits the devices properties.
		/// </summary>
		/// <returns>True if changed.</returns>
		public override bool Edit(xUCViewportControl cViewportControl)
		{
			// Clamps the values before the dialog reads them, so it never shows out-of-range
			// settings.
			ValidateProperties();
			// When skipping is set, the edit counts as changed without showing the dialog.
			if (m_nDoSkipEdit)
			{
				return true;
			}

			using (xformGaussian dlgDevice = new xformGaussian())
			{
				// The dialog gets this instance itself, not a copy, so it can read and write the
				// properties directly.
				dlgDevice.dlgGaussianDevice = this;
				if (dlgDevice.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Execute device on current datamap.
		/// </summary>
		/// <param name="cBackgroundWorker"></param>
		/// <returns>True if success.</returns>
		public override bool Execute(BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			// The generator takes FillOutside before FillValue, the reverse of the field order.
			// SetProperties uses the same order as this call.
			m_cGaussian.Execute(m_cDatamap, m_iX, m_iY, m_iDiameter, m_fSigma, m_fCenterValue, m_fEdgeValue, m_nFillOutside, m_fFillValue);

			m_swStopwatch.Stop();
			return true;
		}

		/// <summary>
		/// Execute device on specified datamap.
		/// </summary>
		/// <param name="cDatamap"></param>
		/// <param name="cBackgroundWorker"></param>
		/// <returns>True if success.</returns>
		public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			// Same as the other overload, but draws on the datamap passed in rather than the
			// device's own datamap.
			m_cGaussian.Execute(cDatamap, m_iX, m_iY, m_iDiameter, m_fSigma, m_fCenterValue, m_fEdgeValue, m_nFillOutside, m_fFillValue);

			m_swStopwatch.Stop();
			return true;
		}

		/// <summary>
		/// Reads a block in the layout WriteBlock produces. If the start or name/version check
		/// fails, the method logs and returns with every property unchanged.
		/// </summary>
		public override void ReadBlock(System.IO.BinaryReader binaryReader)
		{
			// Data block start fields
			if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
				return;
			}

			// Data block name/version fields
			if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
				return;
			}

			// Data block body fields
			m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

			// These reads must match the write order in WriteBlock: three Int32 values, four
			// Singles, then the bool.
			m_iX = binaryReader.ReadInt32();
			m_iY = binaryReader.ReadInt32();
			m_iDiameter = binaryReader.ReadInt32();
			m_fSigma = binaryReader.ReadSingle();
			m_fCenterValue = binaryReader.ReadSingle();
			m_fEdgeValue = binaryReader.ReadSingle();
			m_fFillValue = binaryReader.ReadSingle();
			m_nFillOutside = Binary.ReadBool(binaryReader);

			// Consumes the padding WriteBlock emits. With a padding of 0 no bytes are read.
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			// Data block end fields
			if (!Common.ReadDataBlockEndFields(binaryReader))
			{
				// A bad end marker is only logged. The values already read are kept and still
				// validated below.
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}

			// Clamps the loaded values, since a file can hold any number.
			ValidateProperties();
		}

		public override void WriteBlock(System.IO.BinaryWriter binaryWriter)
		{
			// Data block start fields
			Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

			// Data block name/version fields
			Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			// Data block body fields
			Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
			Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

			// The field order here defines the file layout. Any change must be mirrored in
			// ReadBlock, and FILE_BLOCK_SIZE must still cover it.
			binaryWriter.Write(m_iX);
			binaryWriter.Write(m_iY);
			binaryWriter.Write(m_iDiameter);
			binaryWriter.Write(m_fSigma);
			binaryWriter.Write(m_fCenterValue);
			binaryWriter.Write(m_fEdgeValue);
			binaryWriter.Write(m_fFillValue);
			Binary.WriteBool(binaryWriter, m_nFillOutside);

			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			// Data block end fields
			Common.WriteDataBlockEndFields(binaryWriter);
		}

		/// <summary>
		/// Copies the generator settings from another Gaussian device. Name and comment are not
		/// copied.
		/// </summary>
		public void Copy(GaussianDevice cSource)
		{
			// Assigns the source's datamap and colorset references to this device.
			m_cDatamap = cSource.Datamap;
			m_cColorset = cSource.Colorset;

			m_iX = cSource.X;
			m_iY = cSource.Y;
			m_iDiameter = cSource.Diameter;
			m_fSigma = cSource.Sigma;
			m_fCenterValue = cSource.CenterValue;
			m_fEdgeValue = cSource.EdgeValue;
			m_fFillValue = cSource.FillValue;
			m_nFillOutside = cSource.FillOutside;
		}

		/// <summary>
		/// Parameter order matches the generator's Execute call. The values are clamped afterwards,
		/// so, for example, a diameter of 0 is stored as 1.
		/// </summary>
		public void SetProperties(int iX, int iY, int iDiameter, float fSigma, float fCenterValue, float fEdgeValue, bool nFillOutside, float fFillValue)
		{
			m_iX = iX;
			m_iY = iY;
			m_iDiameter = iDiameter;
			m_fSigma = fSigma;
			m_fCenterValue = fCenterValue;
			m_fEdgeValue = fEdgeValue;
			m_fFillValue = fFillValue;
			m_nFillOutside = nFillOutside;

			ValidateProperties();
		}

		/// <summary>
		/// Builds the 13-token string that ParsePropertiesString reads back. Any exception yields
		/// an empty string.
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
				// Commas in the name and comment become semicolons, so the free text cannot add
				// tokens and break the count of 13.
				cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));

				cStringBuilder.Append(",");
				cStringBuilder.Append(m_iX.ToString());
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_iY.ToString());
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_iDiameter.ToString());
				cStringBuilder.Append(",");
				// "G9" with the invariant culture writes enough digits for a float to parse back
				// to the same value, with '.' as the decimal point in any locale.
				cStringBuilder.Append(m_fSigma.ToString("G9", CultureInfo.InvariantCulture));
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_fCenterValue.ToString("G9", CultureInfo.InvariantCulture));
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_fEdgeValue.ToString("G9", CultureInfo.InvariantCulture));
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_fFillValue.ToString("G9", CultureInfo.InvariantCulture));
				cStringBuilder.Append(",");
				// Writes "True" or "False". bool.TryParse reads either back.
				cStringBuilder.Append(m_nFillOutside.ToString());

				return cStringBuilder.ToString();
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Parses the string from CreatePropertiesString. Fields are assigned one by one as tokens
		/// are read. On any failure, including a null string, the catch calls Default and returns
		/// false.
		/// </summary>
		protected override bool ParsePropertiesString(string zProperties)
		{
			try
			{
				int nType = 0;
				QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier eBlockIdentifier = QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier.Unknown;
				EDeviceGroup eDeviceGroup = EDeviceGroup.None;
				bool nBool = false;
				float fSingle = 0.0f;
				int nInt32 = 0;

				string[] azToken = zProperties.Split(',');
				// A wrong token count is rejected before anything is assigned. For example, a name
				// with an unreplaced comma gives 14 tokens.
				if (azToken.Length != PROPERTIES_COUNT + 5)
				{
					throw new FormatException();	// Number of properties in formatted string does not equal expected.
				}

				if (Enumx.ParseIntString<QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier>(azToken[nType++], out eBlockIdentifier) == false)
				{
					throw new FormatException();
				}

				if (Enumx.ParseIntString<EDeviceGroup>(azToken[nType++], out eDeviceGroup) == false)
				{
					throw new FormatException();
				}

				// The title must equal this device's own title, so a string made by another device
				// type fails here.
				if (!string.Equals(azToken[nType++], m_zDeviceTitle))
				{
					throw new FormatException();
				}

				// Identifier and group are stored only after all three header checks pass.
				m_eDeviceIdentifier = eBlockIdentifier;
				m_eDeviceGroup = eDeviceGroup;

				m_zDeviceName = azToken[nType++];
				// Long names and comments are cut to the lengths the binary block reserves for
				// them.
				if (m_zDeviceName.Length > DEVICE_NAME_LENGTH) m_zDeviceName = m_zDeviceName.Substring(0, DEVICE_NAME_LENGTH);
				m_zDeviceComment = azToken[nType++];
				if (m_zDeviceComment.Length > DEVICE_COMMENT_LENGTH) m_zDeviceComment = m_zDeviceComment.Substring(0, DEVICE_COMMENT_LENGTH);

				if (int.TryParse(azToken[nType++], out nInt32))
				{
					m_iX = nInt32;
				}
				else
				{
					throw new FormatException();
				}

				if (int.TryParse(azToken[nType++], out nInt32))
				{
					m_iY = nInt32;
				}
				else
				{
					throw new FormatException();
				}

				if (int.TryParse(azToken[nType++], out nInt32))
				{
					m_iDiameter = nInt32;
				}
				else
				{
					throw new FormatException();
				}

				if (float.TryParse(azToken[nType++], NumberStyles.Float, CultureInfo.InvariantCulture, out fSingle))
				{
					m_fSigma = fSingle;
				}
				else
				{
					throw new FormatException();
				}

				if (float.TryParse(azToken[nType++], NumberStyles.Float, CultureInfo.InvariantCulture, out fSingle))
				{
					m_fCenterValue = fSingle;
				}
				else
				{
					throw new FormatException();
				}

				if (float.TryParse(azToken[nType++], NumberStyles.Float, CultureInfo.InvariantCulture, out fSingle))
				{
					m_fEdgeValue = fSingle;
				}
				else
				{
					throw new FormatException();
				}

				if (float.TryParse(azToken[nType++], NumberStyles.Float, CultureInfo.InvariantCulture, out fSingle))
				{
					m_fFillValue = fSingle;
				}
				else
				{
					throw new FormatException();
				}

				if (bool.TryParse(azToken[nType++], out nBool))
				{
					m_nFillOutside = nBool;
				}
				else
				{
					throw new FormatException();
				}

				ValidateProperties();
				
				return true;
			}
			catch
			{
				// Default resets the numeric values and the flag, but not the identifier, group,
				// name or comment. Any of those assigned before the failing token keep their new
				// values.
				Default();
				return false;
			}
		}

		/// <summary>
		/// Clamps each property into its allowed range rather than rejecting it. X and Y stay
		/// within ±1,000,000, diameter within 1 to 1,000,000, sigma within 0.25 to 10, and the
		/// three values within 0 to 100.
		/// </summary>
		protected override void ValidateProperties()
		{
			// Settings
			if (m_iX < -1000000) m_iX = -1000000;
			if (m_iX > 1000000) m_iX = 1000000;
			if (m_iY < -1000000) m_iY = -1000000;
			if (m_iY > 1000000) m_iY = 1000000;
			if (m_iDiameter < 1) m_iDiameter = 1;
			if (m_iDiameter > 1000000) m_iDiameter = 1000000;
			// For example, a sigma of 0.1 becomes 0.25 and a sigma of 12 becomes 10.
			if (m_fSigma < 0.25f) m_fSigma = 0.25f;
			if (m_fSigma > 10.0f) m_fSigma = 10.0f;
			if (m_fCenterValue < 0.0f) m_fCenterValue = 0.0f;
			if (m_fCenterValue > 100.0f) m_fCenterValue = 100.0f;
			if (m_fEdgeValue < 0.0f) m_fEdgeValue = 0.0f;
			if (m_fEdgeValue > 100.0f) m_fEdgeValue = 100.0f;
			if (m_fFillValue < 0.0f) m_fFillValue = 0.0f;
			if (m_fFillValue > 100.0f) m_fFillValue = 100.0f;
		}

	}
}
