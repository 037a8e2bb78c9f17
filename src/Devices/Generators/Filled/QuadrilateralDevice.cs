using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace QUAMERA.HMES.Devices.Generators.Filled
{
	internal class QuadrilateralDevice : BGeneratorDevice
	{
		private QUAMERA.HMES.Generator.Filled.Quadrilateral m_cQuadrilateral = new QUAMERA.HMES.Generator.Filled.Quadrilateral();

		#region File Block Constants
		private const string FILE_BLOCK_NAME = "DevicesGeneratorsShapeFilledQuadrilateralDevice";
		/// <summary>
		/// Version stored in the block as 0x01000000. ReadBlock skips any block whose name or
		/// version does not match exactly, so changing the field layout needs a new version here.
		/// </summary>
		private const uint FILE_BLOCK_VERSION = (0x01u << 24);
		/// <summary>
		/// Must equal the byte count that WriteBlock produces. ReadBlock checks the size field
		/// against this before it reads anything.
		/// </summary>
		private const long FILE_BLOCK_SIZE = 176;
		/// <summary>
		/// Width of the device values alone: eight Int32 corners, two Singles and the stored bool.
		/// It must change along with the reads and writes in the block.
		/// </summary>
		private const long FILE_BLOCK_PROPERTIES_LENGTH = 44;
		/// <summary>
		/// Written after the values and read back and discarded, so both sides must use the same
		/// count.
		/// </summary>
		private const int FILE_BLOCK_PADDING = 4;
		#endregion File Block Constants

		#region Device Constants
		/// <summary>
		/// Count of device values only. The five header fields are added where the string is split.
		/// </summary>
		private const int PROPERTIES_COUNT = 11;
		#endregion Device Constants

		#region Device Variables
		private int m_iX0;
		private int m_iY0;
		private int m_iX1;
		private int m_iY1;
		private int m_iX2;
		private int m_iY2;
		private int m_iX3;
		private int m_iY3;
		private float m_fQuadrilateralValue;
		private bool m_nDoFillOutside;
		private float m_fOutsideValue;
		#endregion Device Variables

		public QuadrilateralDevice() : base()
		{
			m_eDeviceType = DeviceExecute.DeviceManager.EDeviceType.GeneratorFilledQuadrilateral;
			m_eDeviceIdentifier = FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceGeneratorFilledQuadrilateral;
			m_eDeviceGroup = EDeviceGroup.Generator;
			m_zDeviceTitle = Properties.Resources.zDevices_Generators_Filled_QuadrilateralDevice_Title;
			m_zDeviceName = Properties.Resources.zDevices_Generators_Filled_QuadrilateralDevice_Name;
			m_zDeviceComment = Properties.Resources.zDevices_Generators_Filled_QuadrilateralDevice_Title;
			m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
			m_nDoesSupportMultiThread = true;
			Default();
		}

		#region Accessors
		public static string FileBlockName { get { return FILE_BLOCK_NAME; } }
		public static long FileBlockSize { get { return FILE_BLOCK_SIZE; } }
		public static uint FileBlockVersion { get { return FILE_BLOCK_VERSION; } }

		public int X0 { get { return m_iX0; } set { m_iX0 = value; } }
		public int Y0 { get { return m_iY0; } set { m_iY0 = value; } }
		public int X1 { get { return m_iX1; } set { m_iX1 = value; } }
		public int Y1 { get { return m_iY1; } set { m_iY1 = value; } }
		public int X2 { get { return m_iX2; } set { m_iX2 = value; } }
		public int Y2 { get { return m_iY2; } set { m_iY2 = value; } }
		public int X3 { get { return m_iX3; } set { m_iX3 = value; } }
		public int Y3 { get { return m_iY3; } set { m_iY3 = value; } }
		public float QuadrilateralValue { get { return m_fQuadrilateralValue; } set { m_fQuadrilateralValue = value; } }
		public bool DoFillOutside { get { return m_nDoFillOutside; } set { m_nDoFillOutside = value; } }
		public float OutsideValue { get { return m_fOutsideValue; } set { m_fOutsideValue = value; } }
		#endregion Accessors

		#region Subroutines
		/// <summary>
		/// Defaults are already inside the ValidateProperties ranges: all corners at 0 and both
		/// values at 50. A device with all corners at the origin describes a degenerate area.
		/// </summary>
		public override void Default()
		{
			// Default: Does not call Validate()
			m_swStopwatch.Reset();

			m_iX0 = 0;
			m_iY0 = 0;
			m_iX1 = 0;
			m_iY1 = 0;
			m_iX2 = 0;
			m_iY2 = 0;
			m_iX3 = 0;
			m_iY3 = 0;
			m_fQuadrilateralValue = 50.0f;
			m_nDoFillOutside = false;
			m_fOutsideValue = 50.0f;
		}

		/// <summary>
		/// Properties are clamped before the dialog opens, so the dialog only sees values that are
		/// in range. When editing is skipped, this counts as success without showing the dialog.
		/// </summary>
		public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
		{
			// Edit						- Edits device properties
			// Edit:Return	<bool>		- True if device was edited properly

			// Change some device properties
			ValidateProperties();

			// Skip editing?
			if (m_nDoSkipEdit == true)
			{
				return true;
			}

			// Initialize dialog
			using (xformQuadrilateral dlgQuadrilateralDevice = new xformQuadrilateral())
			{
				// Configure dialog form
				dlgQuadrilateralDevice.dlgQuadrilateralDevice = this;

				// Show dialog
				if (dlgQuadrilateralDevice.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// User clicked OK, need to capture given data

					// Return OK
					return true;
				}
				else
				{
					// User clicked Cancel or closed dialog

					// Return Cancel
					return false;
				}
			}
		}

		/// <summary>
		/// Runs on the device's own datamap. The worker is not consulted, so the fill cannot be
		/// cancelled partway, and the method always reports success.
		/// </summary>
		public override bool Execute(System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			// Execute					- Processes the current device
			// Execute:cBackgroundWorker<BackgroundWorker>	- Caller's backgroundworker thread to allow cancels
			// Execute:Return<bool>		- Returns false if the device was not executed properly

			// Start device timer
			m_swStopwatch.Reset();
			// The stopwatch measures only the fill call.
			m_swStopwatch.Start();

			// Generate quad into datamap
			m_cQuadrilateral.Execute(m_cDatamap, m_iX0, m_iY0, m_iX1, m_iY1, m_iX2, m_iY2, m_iX3, m_iY3, m_fQuadrilateralValue, m_nDoFillOutside, m_fOutsideValue);

			// Stop device timer
			m_swStopwatch.Stop();

			// Ok
			return true;
		}

		/// <summary>
		/// Same as the other Execute but writes into the given datamap, leaving m_cDatamap
		/// untouched.
		/// </summary>
		public override bool Execute(Datamap cDatamap, System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			// Execute				- Overloaded Processes the current device
			// Execute:cDatamap<Datamap>	- Datamap to work with
			// Execute:cBackgroundWorker<BackgroundWorker>	- Caller's backgroundworker thread to allow cancels
			// Execute:Return<bool>	- Returns false if the device was not executed properly

			// Start device timer
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			// Generate quad into datamap
			m_cQuadrilateral.Execute(cDatamap, m_iX0, m_iY0, m_iX1, m_iY1, m_iX2, m_iY2, m_iX3, m_iY3, m_fQuadrilateralValue, m_nDoFillOutside, m_fOutsideValue);

			// Stop device timer
			m_swStopwatch.Stop();

			// Ok
			return true;
		}

		/// <summary>
		/// A block with the wrong size, name or version is skipped, and the current properties stay
		/// as they were. The field reads must match WriteBlock exactly in order and type.
		/// </summary>
		public override void ReadBlock(BinaryReader binaryReader)
		{
			// ReadBlock				- Reads the prop data block from the given filestream
			// ReadBlock:binaryReader<BinaryReader>	- Calling code has file open for read in passed reader

			// Read begin fields
			if (FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
			{
				// Event log
				EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

				// Give up
				return;
			}

			// Check version
			if (FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
			{
				// Event log
				EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

				// Not a prop block that can be loaded
				return;
			}


			// Begin reading device data...
			m_zDeviceName = FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment = FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

			// Corner coordinates are read raw and are only limited by ValidateProperties at the
			// end.
			m_iX0 = binaryReader.ReadInt32();
			m_iY0 = binaryReader.ReadInt32();
			m_iX1 = binaryReader.ReadInt32();
			m_iY1 = binaryReader.ReadInt32();
			m_iX2 = binaryReader.ReadInt32();
			m_iY2 = binaryReader.ReadInt32();
			m_iX3 = binaryReader.ReadInt32();
			m_iY3 = binaryReader.ReadInt32();
			m_fQuadrilateralValue = binaryReader.ReadSingle();
			m_nDoFillOutside = FileIO.Binary.ReadBool(binaryReader);
			m_fOutsideValue = binaryReader.ReadSingle();

			// Read padding
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			// No error checking

			// Check end fields
			if (FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader) == false)
			{
				// Event log
				EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}

			// Test values
			ValidateProperties();
		}

		/// <summary>
		/// The field order and widths here define the file block. ReadBlock must mirror every
		/// change.
		/// </summary>
		public override void WriteBlock(BinaryWriter binaryWriter)
		{
			// WriteBlock				- Writes the prop data block to the given filestream
			// WriteBlock:binaryWriter	<BinaryWriter>	- Calling code has file open for write in passed writer

			// Write begin fields
			FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

			// Write headers
			FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			// Write device data...
			FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
			FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
			
			binaryWriter.Write(m_iX0);
			binaryWriter.Write(m_iY0);
			binaryWriter.Write(m_iX1);
			binaryWriter.Write(m_iY1);
			binaryWriter.Write(m_iX2);
			binaryWriter.Write(m_iY2);
			binaryWriter.Write(m_iX3);
			binaryWriter.Write(m_iY3);
			// The cast pins the stored width to a four-byte Single, matching ReadSingle.
			binaryWriter.Write(m_fQuadrilateralValue);
			FileIO.Binary.WriteBool(binaryWriter, m_nDoFillOutside);
			binaryWriter.Write(m_fOutsideValue);

			// Write padding
			FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			// Write end fields
			FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
		}

		/// <summary>
		/// Datamap and colorset are taken as the source's references, while the device values are
		/// copied field by field. Name and comment are not copied. No validation runs, so the
		/// source's values carry over as they are.
		/// </summary>
		public void Copy(QuadrilateralDevice cSource)
		{
			// Copy						- Copies the device object to this one
			// Copy:cSource<>				- Device being copied into this device

			// Base properties
			m_cDatamap = cSource.Datamap;
			m_cColorset = cSource.Colorset;

			// Device properties
			m_iX0 = cSource.X0;
			m_iY0 = cSource.Y0;
			m_iX1 = cSource.X1;
			m_iY1 = cSource.Y1;
			m_iX2 = cSource.X2;
			m_iY2 = cSource.Y2;
			m_iX3 = cSource.X3;
			m_iY3 = cSource.Y3;
			m_fQuadrilateralValue = cSource.QuadrilateralValue;
			m_nDoFillOutside = cSource.DoFillOutside;
			m_fOutsideValue = cSource.OutsideValue;
		}

		/// <summary>
		/// All values are stored first and then clamped together, so out-of-range arguments are
		/// accepted and limited rather than refused.
		/// </summary>
		public void SetProperties(
				int iX0, int iY0, int iX1, int iY1, int iX2, int iY2, int iX3, int iY3,
				float fQuadrilateralValue, bool nDoFillOutside, float fOutsideValue	)
		{
			// SetProperties			- Sets device properties
			// SetProperties:iX0		- X vertex 0 position
			// SetProperties:iY0		- Y vertex 0 position
			// SetProperties:iX1		- X vertex 1 position
			// SetProperties:iY1		- Y vertex 1 position
			// SetProperties:iX2		- X vertex 2 position
			// SetProperties:iY2		- Y vertex 2 position
			// SetProperties:iX3		- X vertex 3 position
			// SetProperties:iY3		- Y vertex 3 position
			// SetProperties:fQuadrilateralValue	- Value to paint within the quadrilateral
			// SetProperties:nDoFillOutside		- True if outside area is to be painted, false otherwise
			// SetProperties:fOutsideValue		- Value to paint outside the quadrilateral

			m_iX0 = iX0;
			m_iY0 = iY0;
			m_iX1 = iX1;
			m_iY1 = iY1;
			m_iX2 = iX2;
			m_iY2 = iY2;
			m_iX3 = iX3;
			m_iY3 = iY3;
			m_fQuadrilateralValue = fQuadrilateralValue;
			m_nDoFillOutside = nDoFillOutside;
			m_fOutsideValue = fOutsideValue;

			// Validate
			ValidateProperties();
		}

		// PROTECTED SUBROUTINES
		protected override string CreatePropertiesString()
		{
			// Make a csv string of the current device properties and return it to the caller.
			// Return an empty string on error

			try
			{
				// Create string
				StringBuilder sbPropertiesString = new StringBuilder();
				// Enums are written as their integer values so that ParsePropertiesString can read
				// them back with ParseIntString.
				sbPropertiesString.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
				sbPropertiesString.Append(",");
				sbPropertiesString.Append(Enumx.ToIntToString(m_eDeviceGroup));
				sbPropertiesString.Append(",");
				sbPropertiesString.Append(m_zDeviceTitle);
				sbPropertiesString.Append(",");
				sbPropertiesString.Append(m_zDeviceName.Replace(',', ';'));
				sbPropertiesString.Append(",");
				sbPropertiesString.Append(m_zDeviceComment.Replace(',', ';'));
				sbPropertiesString.Append(",");
				sbPropertiesString.Append(m_iX0.ToString());
				sbPropertiesString.Append(",");
				sbPropertiesString.Append(m_iY0.ToString());
				sbPropertiesString.Append(",");
				sbPropertiesString.Append(m_iX1.ToString());
				sbPropertiesString.Append(",");
				sbPropertiesString.Append(m_iY1.ToString());
				sbPropertiesString.Append(",");
				sbPropertiesString.Append(m_iX2.ToString());
				sbPropertiesString.Append(",");
				sbPropertiesString.Append(m_iY2.ToString());
				sbPropertiesString.Append(",");
				sbPropertiesString.Append(m_iX3.ToString());
				sbPropertiesString.Append(",");
				sbPropertiesString.Append(m_iY3.ToString());
				sbPropertiesString.Append(",");
				// G9 keeps enough digits for a float to parse back to the same value, so text
				// round trips do not drift.
				sbPropertiesString.Append(m_fQuadrilateralValue.ToString("G9", CultureInfo.InvariantCulture));
				sbPropertiesString.Append(",");
				sbPropertiesString.Append(m_nDoFillOutside.ToString());
				sbPropertiesString.Append(",");
				sbPropertiesString.Append(m_fOutsideValue.ToString("G9", CultureInfo.InvariantCulture));

				// Return
				return (sbPropertiesString.ToString());
			}
			catch
			{
				return (string.Empty);
			}
		}

		protected override bool ParsePropertiesString(string zProperties)
		{
			// Parse the given csv string into the class' member variables
			// Return false if not all values were found or are out of range

			try
			{
				// Parse the csv string
				int nValueIndex = 0;
				FileFormats.Hmes.TSworld.EBlockIdentifier eBlockIdentifier;
				EDeviceGroup eDeviceGroup;
				bool nBool;
				float fValue;
				int iValue;
				string[] zValues = zProperties.Split(',');
				// The csv holds five header fields (identifier, group, title, name, comment) ahead
				// of the PROPERTIES_COUNT device values, so a valid string splits into exactly 16
				// parts. Adding a device property means raising PROPERTIES_COUNT and keeping
				// CreatePropertiesString and this parser in the same order.
				if (zValues.Length != (PROPERTIES_COUNT + 5))
				{
					// Incorrect number of parameters
					throw new FormatException();
				}

				// Device identifier
				if (!Enumx.ParseIntString(zValues[nValueIndex++], out eBlockIdentifier))
				{
					// Syntax error - Leave current value as is
					throw new FormatException();
				}

				// Device group
				if (!Enumx.ParseIntString(zValues[nValueIndex++], out eDeviceGroup))
				{
					// Syntax error - Leave current value as is
					throw new FormatException();
				}

				// Device title
				if (string.Equals(zValues[nValueIndex++], m_zDeviceTitle) == false)
				{
					// Not us
					throw new FormatException();
				}

				// Device name
				m_zDeviceName = zValues[nValueIndex++].Substring(0, Math.Min(zValues[nValueIndex - 1].Length, DEVICE_NAME_LENGTH));

				// Device comment
				m_zDeviceComment = zValues[nValueIndex++].Substring(0, Math.Min(zValues[nValueIndex - 1].Length, DEVICE_COMMENT_LENGTH));

				// X0 position
				if (int.TryParse(zValues[nValueIndex++], out iValue))
				{
					m_iX0 = iValue;
				}
				else
				{
					// Invalid value - Leave current value as is
					throw new FormatException();
				}

				// Y0 position
				if (int.TryParse(zValues[nValueIndex++], out iValue))
				{
					m_iY0 = iValue;
				}
				else
				{
					// Invalid value - Leave current value as is
					throw new FormatException();
				}

				// X1 position
				if (int.TryParse(zValues[nValueIndex++], out iValue))
				{
					m_iX1 = iValue;
				}
				else
				{
					// Invalid value - Leave current value as is
					throw new FormatException();
				}

				// Y1 position
				if (int.TryParse(zValues[nValueIndex++], out iValue))
				{
					m_iY1 = iValue;
				}
				else
				{
					// Invalid value - Leave current value as is
					throw new FormatException();
				}

				// X2 position
				if (int.TryParse(zValues[nValueIndex++], out iValue))
				{
					m_iX2 = iValue;
				}
				else
				{
					// Invalid value - Leave current value as is
					throw new FormatException();
				}

				// Y2 position
				if (int.TryParse(zValues[nValueIndex++], out iValue))
				{
					m_iY2 = iValue;
				}
				else
				{
					// Invalid value - Leave current value as is
					throw new FormatException();
				}

				// X3 position
				if (int.TryParse(zValues[nValueIndex++], out iValue))
				{
					m_iX3 = iValue;
				}
				else
				{
					// Invalid value - Leave current value as is
					throw new FormatException();
				}

				// Y3 position
				if (int.TryParse(zValues[nValueIndex++], out iValue))
				{
					m_iY3 = iValue;
				}
				else
				{
					// Invalid value - Leave current value as is
					throw new FormatException();
				}

				// Quadrilateral value
				if (float.TryParse(zValues[nValueIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fValue))
				{
					m_fQuadrilateralValue = fValue;
				}
				else
				{
					// Invalid value - Leave current value as is
					throw new FormatException();
				}

				// Fill outside boolean
				if (bool.TryParse(zValues[nValueIndex++], out nBool))
				{
					m_nDoFillOutside = nBool;
				}
				else
				{
					// Invalid value - Leave current value as is
					throw new FormatException();
				}

				// Outside value
				if (float.TryParse(zValues[nValueIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fValue))
				{
					m_fOutsideValue = fValue;
				}
				else
				{
					// Invalid value - Leave current value as is
					throw new FormatException();
				}

				// Parse ok!
				m_eDeviceIdentifier = eBlockIdentifier;
				m_eDeviceGroup = eDeviceGroup;

				// Limit values
				ValidateProperties();

				// Successful
				return (true);
			}
			catch
			{
				// Default to sanity
				Default();

				// Error exit
				return (false);
			}
		}

		/// <summary>
		/// Clamps each corner into -1000000 to 1000000 and both fill levels into 0 to 100. For
		/// example, an X0 of 1500000 becomes 1000000 and a value of -3 becomes 0. Readers,
		/// SetProperties and Edit all rely on this to keep values bounded.
		/// </summary>
		protected override void ValidateProperties()
		{
			// Make sure values are in range

			// X0 position range = -1000000 -> 1000000
			if (m_iX0 < -1000000) { m_iX0 = -1000000; }
			if (m_iX0 > 1000000) { m_iX0 = 1000000; }
			// Y0 position range = -1000000 -> 1000000
			if (m_iY0 < -1000000) { m_iY0 = -1000000; }
			if (m_iY0 > 1000000) { m_iY0 = 1000000; }
			// X1 position range = -1000000 -> 1000000
			if (m_iX1 < -1000000) { m_iX1 = -1000000; }
			if (m_iX1 > 1000000) { m_iX1 = 1000000; }
			// Y1 position range = -1000000 -> 1000000
			if (m_iY1 < -1000000) { m_iY1 = -1000000; }
			if (m_iY1 > 1000000) { m_iY1 = 1000000; }
			// X2 position range = -1000000 -> 1000000
			if (m_iX2 < -1000000) { m_iX2 = -1000000; }
			if (m_iX2 > 1000000) { m_iX2 = 1000000; }
			// Y2 position range = -1000000 -> 1000000
			if (m_iY2 < -1000000) { m_iY2 = -1000000; }
			if (m_iY2 > 1000000) { m_iY2 = 1000000; }
			// X3 position range = -1000000 -> 1000000
			if (m_iX3 < -1000000) { m_iX3 = -1000000; }
			if (m_iX3 > 1000000) { m_iX3 = 1000000; }
			// Y3 position range = -1000000 -> 1000000
			if (m_iY3 < -1000000) { m_iY3 = -1000000; }
			if (m_iY3 > 1000000) { m_iY3 = 1000000; }

			// Quadrilateral value range = 0 -> 100
			if (m_fQuadrilateralValue < 0) { m_fQuadrilateralValue = 0; }
			if (m_fQuadrilateralValue > 100) { m_fQuadrilateralValue = 100; }

			// Outside value range = 0 -> 100
			if (m_fOutsideValue < 0) { m_fOutsideValue = 0; }
			if (m_fOutsideValue > 100) { m_fOutsideValue = 100; }
		}
		#endregion Subroutines
	}
}
