/*
 * Wraps a radial gradient generator as a device that can be edited, saved and run. It holds seven
 * properties: a center position, a diameter, center and edge values, a fill value and a
 * fill-outside flag. These persist in two ways: a fixed-size binary file block, read and written
 * field by field in one shared order, and a comma-separated string with five header fields
 * followed by the seven properties. ReadBlock, SetProperties and ParsePropertiesString end by
 * clamping the values with ValidateProperties, and Edit clamps them before opening its dialog.
 * Each Execute overload passes the current values to one reused Radial generator and times the run
 * with the inherited stopwatch.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Threading;

using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Generator.Gradient;
using QUAMERA.HMES.Properties;
using EventLog = QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES.Devices.Generators.Gradient
	{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
	///<summary>
	///Device for creating a Radial Gradient
	///</summary>
	internal class RadialDevice : BGeneratorDevice, IGeneratorDevice
		{
		#region Constructor

		///<summary>
		///Construct a new device object
		///</summary>
		public RadialDevice()
			{
			m_eDeviceType = DeviceManager.EDeviceType.GeneratorGradientRadial;
			m_eDeviceIdentifier = EBlockIdentifier.DeviceGeneratorGradientRadial;
			m_eDeviceGroup = EDeviceGroup.Generator;
			m_zDeviceTitle = Resources.zDevices_Generators_Gradient_RadialDevice_Title;
			m_zDeviceName = Resources.zDevices_Generators_Gradient_RadialDevice_Name;
			// The comment starts out as the title resource. Default runs last so the seven
			// properties begin at their default values.
			m_zDeviceComment = Resources.zDevices_Generators_Gradient_RadialDevice_Title;
			m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
			// Sets the inherited multithread-support flag to true for this device type.
			m_nDoesSupportMultiThread = true;
			Default();
			}

		#endregion

		#region FileBlock

		private const string FILE_BLOCK_NAME = "DevicesGeneratorsGradientRadialDevice";
		/// <summary>
		/// ReadBlock compares the stored name and version against these constants, and a mismatch
		/// makes it return without reading any properties.
		/// </summary>
		private const uint FILE_BLOCK_VERSION = 0x01000000;
		private const long FILE_BLOCK_SIZE = 160;

		private const long FILE_BLOCK_PROPERTIES_LENGTH = 28;
		/// <summary>
		/// Four bytes are written after the properties and skipped on read, so both sides must use
		/// the same count.
		/// </summary>
		private const int FILE_BLOCK_PADDING = 4;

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

		#endregion

		#region Properties

		/// <summary>
		/// ParsePropertiesString expects this count plus five header fields, which gives 12
		/// comma-separated fields.
		/// </summary>
		private const int PROPERTIES_COUNT = 7;

		/// <summary>
		/// ValidateProperties clamps both coordinates to the range -1,000,000 to 1,000,000.
		/// </summary>
		private int m_iX;
		private int m_iY;
		/// <summary>
		/// Clamped to the range 1 to 1,000,000, so the generator never receives a diameter below 1.
		/// </summary>
		private int m_iDiameter;
		/// <summary>
		/// The three value fields are each clamped to the range 0 to 100.
		/// </summary>
		private float m_fCenterValue;
		private float m_fEdgeValue;
		private float m_fFillValue;
		private bool m_nFillOutside;

		/// <summary>
		/// The property setters store values without clamping them, so an out-of-range value stays
		/// until a validating method such as Edit or SetProperties runs.
		/// </summary>
		public int X
			{
			get
				{
				return m_iX;
				}
			set
				{
				m_iX = value;
				return;
				}
			}

		public int Y
			{
			get
				{
				return m_iY;
				}
			set
				{
				m_iY = value;
				return;
				}
			}

		public int Diameter
			{
			get
				{
				return m_iDiameter;
				}
			set
				{
				m_iDiameter = value;
				return;
				}
			}

		public float CenterValue
			{
			get
				{
				return m_fCenterValue;
				}
			set
				{
				m_fCenterValue = value;
				return;
				}
			}

		public float EdgeValue
			{
			get
				{
				return m_fEdgeValue;
				}
			set
				{
				m_fEdgeValue = value;
				return;
				}
			}

		public float FillValue
			{
			get
				{
				return m_fFillValue;
				}
			set
				{
				m_fFillValue = value;
				return;
				}
			}

		public bool FillOutside
			{
			get
				{
				return m_nFillOutside;
				}
			set
				{
				m_nFillOutside = value;
				return;
				}
			}

		#endregion

		#region Generator

		/// <summary>
		/// One generator instance per device, shared by both Execute overloads.
		/// </summary>
		private Radial m_cRadial = new Radial();

		#endregion

		#region FileBlock I/O

		/// <summary>
		/// Read device from file.
		/// </summary>
		public override void ReadBlock(BinaryReader binaryReader)
			{
			// Block Size
			if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
				{
				EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
				// On a block-size mismatch the method returns early, and the device keeps its
				// previous property values.
				return;
				}

			// Block Name & Version
			if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
				{
				EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
				return;
				}

			// Name
			m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);

			// Comment
			m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

			// Properties
			m_iX = binaryReader.ReadInt32();
			// Fields must be read in exactly the order WriteBlock writes them: three ints, three
			// floats, then the bool.
			m_iY = binaryReader.ReadInt32();
			m_iDiameter = binaryReader.ReadInt32();
			m_fCenterValue = binaryReader.ReadSingle();
			m_fEdgeValue = binaryReader.ReadSingle();
			m_fFillValue = binaryReader.ReadSingle();
			m_nFillOutside = Binary.ReadBool(binaryReader);

			// Padding
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			// Block Size Verify
			if (Common.ReadDataBlockEndFields(binaryReader) == false)
				{
				// A failed end check is only logged; the values already read are kept and still
				// clamped below.
				EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
				}	// Continue reading file...

			// Clamps any out-of-range values that came from the file.
			ValidateProperties();
			return;
			}

		/// <summary>
		/// Write device to file.
		/// </summary>
		public override void WriteBlock(BinaryWriter binaryWriter)
			{
			// Block Size
			Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

			// Block Name & Version
			Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			// Name
			Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);

			// Comment
			Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

			// Properties
			binaryWriter.Write(m_iX);
			// The field order here is the file layout that ReadBlock depends on, so any change
			// must be made in both methods.
			binaryWriter.Write(m_iY);
			binaryWriter.Write(m_iDiameter);
			binaryWriter.Write(m_fCenterValue);
			binaryWriter.Write(m_fEdgeValue);
			binaryWriter.Write(m_fFillValue);
			Binary.WriteBool(binaryWriter, m_nFillOutside);

			// Padding
			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			// File Block Size
			Common.WriteDataBlockEndFields(binaryWriter);
			}

		#endregion

		///<summary>
		///Set defaults
		///</summary>
		public override void Default()
			{
			// Clears the elapsed time from any earlier run.
			m_swStopwatch.Reset();

			m_iX = 0;
			m_iY = 0;
			// 1 is the smallest diameter ValidateProperties allows, and 50 sits mid-range in the 0
			// to 100 value range.
			m_iDiameter = 1;
			m_fCenterValue = 50.0f;
			m_fEdgeValue = 50.0f;
			m_fFillValue = 50.0f;
			m_nFillOutside = false;

			return;
			}

		///<summary>
		///Edit this device
		///</summary>
		public override bool Edit(xUCViewportControl cViewportControl)
			{
			// Clamps the values before the dialog shows them.
			ValidateProperties();

			// When the skip flag is set, the method reports success without showing the dialog.
			if (m_nDoSkipEdit == true) return true;

			using (var cDialog = new xformRadial())
				{
				// The dialog gets a reference to this device, so it works on the live properties.
				cDialog.dlgRadialDevice = this;
				// Only an OK result counts as an accepted edit; any other result returns false.
				if (cDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) return true;
				else return false;
				}
			}

		///<summary>
		///Execute this device
		///<param name="cBackgroundWorker">Referenced BackgroundWorker if the calling thread also wants to display progress.</param>
		///</summary>
		public override bool Execute(BackgroundWorker cBackgroundWorker)
			{
			m_swStopwatch.Reset();
			// Reset and then Start, so the elapsed time covers only this generator call.
			m_swStopwatch.Start();
			// Runs on the inherited datamap. The generator takes FillOutside before FillValue,
			// unlike the order in SetProperties. The method returns true whatever the generator
			// does.
			m_cRadial.Execute(base.m_cDatamap, m_iX, m_iY, m_iDiameter, m_fCenterValue, m_fEdgeValue, m_nFillOutside, m_fFillValue);
			m_swStopwatch.Stop();
			return true;
			}

		///<summary>
		///Execute this device
		///<param name="cDatamap">Datamap upon to operate</param>
		///<param name="cBackgroundWorker">Referenced BackgroundWorker if the calling thread also wants to display progress.</param>
		///</summary>
		public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
			{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();
			// Same as the other overload, but it operates on the datamap the caller supplies.
			m_cRadial.Execute(cDatamap, m_iX, m_iY, m_iDiameter, m_fCenterValue, m_fEdgeValue, m_nFillOutside, m_fFillValue);
			m_swStopwatch.Stop();
			return true;
			}

		#region xIDevice

		///<summary>
		///Copy the parameters of this device
		///<param name="cSource">External properties used as source</param>
		///</summary>
		public void Copy(RadialDevice cSource)
			{
			// Shares the source's datamap and colorset references as well as its seven properties.
			// The name and comment are not copied, and the values are not clamped.
			m_cDatamap = cSource.Datamap;
			m_cColorset = cSource.Colorset;
			m_iX = cSource.X;
			m_iY = cSource.Y;
			m_iDiameter = cSource.Diameter;
			m_fCenterValue = cSource.CenterValue;
			m_fEdgeValue = cSource.EdgeValue;
			m_fFillValue = cSource.FillValue;
			m_nFillOutside = cSource.FillOutside;
			return;
			}

		/// <summary>
		/// Clamps after assigning, so for example a diameter of 0 becomes 1 and a center value of
		/// 150 becomes 100.
		/// </summary>
		public void SetProperties (int iX, int iY, int iDiameter, float fCenterValue, float fEdgeValue, float fFillValue, bool nFillOutside)
			{
			m_iX = iX;
			m_iY = iY;
			m_iDiameter = iDiameter;
			m_fCenterValue = fCenterValue;
			m_fEdgeValue = fEdgeValue;
			m_fFillValue = fFillValue;
			m_nFillOutside = nFillOutside;
			ValidateProperties();
			}

		///<summary>
		///Create a properties string
		///</summary>
		///<returns>Properties string</returns>
		protected override string CreatePropertiesString()
			{
			try
				{
				StringBuilder sbTemp = new StringBuilder();
				// Enums are written as integer strings, which ParsePropertiesString reads back
				// with ParseIntString.
				sbTemp.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
				sbTemp.Append(",");
				sbTemp.Append(Enumx.ToIntToString(m_eDeviceGroup));
				sbTemp.Append(",");
				sbTemp.Append(m_zDeviceTitle);
				sbTemp.Append(",");
				// Commas in the name and comment become semicolons so the string still splits into
				// exactly 12 fields; a null name appends nothing.
				sbTemp.Append(m_zDeviceName?.Replace(',', ';'));
				sbTemp.Append(",");
				sbTemp.Append(m_zDeviceComment?.Replace(',', ';'));
				sbTemp.Append(",");
				sbTemp.Append(m_iX.ToString());
				sbTemp.Append(",");
				sbTemp.Append(m_iY.ToString());
				sbTemp.Append(",");
				sbTemp.Append(m_iDiameter.ToString());
				sbTemp.Append(",");
				// G9 with the invariant culture round-trips a float exactly and always uses '.' as
				// the decimal separator, whatever the machine's locale.
				sbTemp.Append(m_fCenterValue.ToString("G9", CultureInfo.InvariantCulture));
				sbTemp.Append(",");
				sbTemp.Append(m_fEdgeValue.ToString("G9", CultureInfo.InvariantCulture));
				sbTemp.Append(",");
				sbTemp.Append(m_fFillValue.ToString("G9", CultureInfo.InvariantCulture));
				sbTemp.Append(",");
				// Writes "True" or "False", which bool.TryParse accepts on the way back in.
				sbTemp.Append(m_nFillOutside.ToString());
				return sbTemp.ToString();
				}
			catch
				{
				// Any exception while building the string yields an empty string instead of a
				// partial one.
				return string.Empty;
				}
			}

		///<summary>
		///Parse a properties string in this device's format.
		///<param name="zProperties">Properties string to be parsed</param>
		///<returns>TRUE if string was parsed without errors.</returns>
		///</summary>
		protected override bool ParsePropertiesString(string zProperties)
			{
			try
				{
				int i = 0;
				// A null input makes Split throw, and the catch then restores the defaults.
				string[] zString = zProperties.Split(',');
				// The string holds five header fields (identifier, group, title, name, comment)
				// followed by the seven properties, so exactly 12 comma-separated fields are
				// required.
				if (zString.Length != PROPERTIES_COUNT + 5) throw(new ThreadStateException());
				// ThreadStateException serves here only as a way to jump to the catch block on any
				// bad field.
				if (Enumx.ParseIntString<EBlockIdentifier>(zString[i++], out EBlockIdentifier eIdentifier) == false) throw(new ThreadStateException());
				if (Enumx.ParseIntString<EDeviceGroup>(zString[i++], out EDeviceGroup eGroup) == false) throw(new ThreadStateException());
				// The title must match this device's title exactly, which rejects strings made by
				// other device types.
				if (string.Equals(zString[i++], m_zDeviceTitle) == false) throw(new ThreadStateException());
				m_eDeviceIdentifier = eIdentifier;
				m_eDeviceGroup = eGroup;
				string zName = zString[i++];
				// Truncates to the fixed name length, so for example a longer name keeps only its
				// first DEVICE_NAME_LENGTH characters.
				m_zDeviceName = zName.Substring(0, Math.Min(zName.Length, DEVICE_NAME_LENGTH));
				string zComment = zString[i++];
				m_zDeviceComment = zComment.Substring(0, Math.Min(zComment.Length, DEVICE_COMMENT_LENGTH));
				// On any later failure the catch calls Default, which restores the seven
				// properties but not the identifier, group, name or comment already assigned
				// above.
				if (int.TryParse(zString[i++], out int iValue)) m_iX = iValue;
				else throw (new ThreadStateException());
				if (int.TryParse(zString[i++], out iValue)) m_iY = iValue;
				else throw(new ThreadStateException());
				if (int.TryParse(zString[i++], out iValue)) m_iDiameter = iValue;
				else throw(new ThreadStateException());
				// Floats are parsed with the invariant culture to match the G9 output of
				// CreatePropertiesString.
				if (float.TryParse(zString[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fValue)) m_fCenterValue = fValue;
				else throw(new ThreadStateException());
				if (float.TryParse(zString[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fValue)) m_fEdgeValue = fValue;
				else throw(new ThreadStateException());
				if (float.TryParse(zString[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fValue)) m_fFillValue = fValue;
				else throw(new ThreadStateException());
				if (bool.TryParse(zString[i++], out bool nValue)) m_nFillOutside = nValue;
				else throw (new ThreadStateException());
				// Parsed values are clamped before success is reported.
				ValidateProperties();
				return true;
				}
			catch
				{
				Default();
				return false;
				}
			}

		///<summary>
		///Validate object's properties are in valid ranges, set them to valid values if not.
		///</summary>
		protected override void ValidateProperties()
			{
			// Worked examples: X = -2,000,000 becomes -1,000,000, a diameter of 0 becomes 1, and
			// an edge value of 120 becomes 100.
			if (m_iX < -1000000) m_iX = -1000000;
			if (m_iX > 1000000) m_iX = 1000000;
			if (m_iY < -1000000) m_iY = -1000000;
			if (m_iY > 1000000) m_iY = 1000000;
			if (m_iDiameter < 1) m_iDiameter = 1;
			if (m_iDiameter > 1000000) m_iDiameter = 1000000;
			if (m_fCenterValue < 0) m_fCenterValue = 0;
			if (m_fCenterValue > 100) m_fCenterValue = 100;
			if (m_fEdgeValue < 0) m_fEdgeValue = 0;
			if (m_fEdgeValue > 100) m_fEdgeValue = 100;
			if (m_fFillValue < 0) m_fFillValue = 0;
			if (m_fFillValue > 100) m_fFillValue = 100;
			return;
			}

		#endregion
		}
	}
