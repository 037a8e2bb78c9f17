/*
 * Wraps a Border modifier as an editable, saveable device with three settings: shape, border size
 * and blur radius. Execute passes the settings to one Border instance, run either on the device's
 * own datamap or on one the caller supplies, and times the run with the inherited stopwatch. The
 * settings are saved two ways: as a fixed-size binary block framed by shared start, name/version
 * and end fields, and as a comma-separated properties line. That line opens with five device
 * fields, which must match this instance. SetProperties, Edit and each successful read call
 * ValidateProperties, so out-of-range values are clamped before use.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;


namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
	internal class BorderDevice : BModifierDevice, IModifierDevice
	{
		/// <summary>
		/// One Border instance does the work for both Execute overloads. Only the three settings
		/// are passed to it on each call.
		/// </summary>
		private readonly Border m_cBorder = new Border();
		private const string FILE_BLOCK_NAME = "DevicesModifiersBorderDevice";
		private const uint FILE_BLOCK_VERSION = 0x01000000; // 1.0.0.0
		/// <summary>
		/// Both the start-field writer and the start-field reader get this size, and ReadBlock
		/// returns without reading the settings if the reader rejects it. So any change to the
		/// written layout must change this value as well.
		/// </summary>
		private const long FILE_BLOCK_SIZE = 144;
		/// <summary>
		/// The three settings are written as 4-byte integers, which gives 3 × 4 = 12 bytes.
		/// </summary>
		private const long FILE_BLOCK_PROPERTIES_LENGTH = 12;

		/// <summary>
		/// WriteBlock writes these bytes after the settings, and ReadBlock reads them and discards
		/// them.
		/// </summary>
		private const int FILE_BLOCK_PADDING = 4;

		/// <summary>
		/// The properties line has five device fields and then this many settings, so
		/// ParsePropertiesString expects 3 + 5 = 8 parts.
		/// </summary>
		private const int PROPERTIES_COUNT = 3;

		private Border.EBorderShape m_eBorderShape;
		private int m_iBorderSize;
		private int m_iBlurRadius;

		// Constructor
		public BorderDevice()
		{
			m_eDeviceType = DeviceManager.EDeviceType.ModifierBorder;
			m_eDeviceIdentifier = TSworld.EBlockIdentifier.DeviceModifierBorder;

			m_eDeviceGroup = BDevice.EDeviceGroup.Modifier;

			m_zDeviceTitle = Resources.zDevices_Modifiers_BorderDevice_Title;
			m_zDeviceName = Resources.zDevices_Modifiers_BorderDevice_Name;
			m_zDeviceComment = Resources.zDevices_Modifiers_BorderDevice_Title;

			m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

			m_nDoesSupportTerrainStackMask = true;
			m_lMemoryUsed = 1;

			m_nDoesSupportMultiThread = true;

			// Sets the starting settings: rectangle shape, size 100 and blur 0.
			Default();
		}

		#region Properties (Static)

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

		#endregion Properties (Static)

		#region Properties

		public Border.EBorderShape BorderShape
		{
			get { return m_eBorderShape; }
			set { m_eBorderShape = value; }
		}

		public int BorderSize
		{
			get { return m_iBorderSize; }
			set { m_iBorderSize = value; }
		}

		public int BlurRadius
		{
			get { return m_iBlurRadius; }
			set { m_iBlurRadius = value; }
		}

		#endregion Properties

		#region Methods ☆ Device

		public override void Default()
		{
			m_swStopwatch.Reset();

			m_eBorderShape = Border.EBorderShape.Rectangle;
			m_iBorderSize = 100;
			m_iBlurRadius = 0;
		}

		public override bool Edit(xUCViewportControl cViewportControl)
		{
			// The dialog gets clamped values. Validation also runs when the dialog is skipped.
			ValidateProperties();

			if (m_nDoSkipEdit == true)
				return true;

			using (xformModifierBorder cModifierBorder = new xformModifierBorder())
			{
				cModifierBorder.dlgBorderDevice = this;
				cModifierBorder.dlgEditorViewportControl = cViewportControl;

				// Returns true only when the dialog result is OK. Cancel or any other result falls
				// through to false.
				if (cModifierBorder.ShowDialog() == DialogResult.OK) return true;
			}
			return false;
		}

		public override bool Execute(BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			// Runs on the device's own datamap. The overload below runs on the caller's datamap
			// instead.
			bool nResult = m_cBorder.Execute(m_cDatamap, m_eBorderShape, m_iBorderSize, m_iBlurRadius, cBackgroundWorker);

			m_swStopwatch.Stop();

			return nResult;
		}

		public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			bool nResult = m_cBorder.Execute(cDatamap, m_eBorderShape, m_iBorderSize, m_iBlurRadius, cBackgroundWorker);

			m_swStopwatch.Stop();

			return nResult;
		}

		public override void ReadBlock(BinaryReader binaryReader)
		{
			// The first check compares the stored block size with 144. The second check compares
			// the block name and version.
			if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
				return;
			}
			if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
				return;
			}

			m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

			// Values must be read in the same order WriteBlock writes them: shape, size, blur. The
			// enum cast does no range check, so the ValidateProperties call at the end clamps any
			// stray shape value.
			m_eBorderShape = (Border.EBorderShape)binaryReader.ReadInt32();
			m_iBorderSize = binaryReader.ReadInt32();
			m_iBlurRadius = binaryReader.ReadInt32();

			//		Padding
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			//------------------------------------------------------------------------------------
			if (Common.ReadDataBlockEndFields(binaryReader) == false)
			{
				// A bad end field is only logged. The values already read are kept and still
				// validated.
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}

			ValidateProperties();
		}

		public override void WriteBlock(BinaryWriter binaryWriter)
		{
			Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
			Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
			Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

			// The enum is cast to Int32 so that it takes 4 bytes, matching the ReadInt32 in
			// ReadBlock.
			binaryWriter.Write((Int32)m_eBorderShape);
			binaryWriter.Write(m_iBorderSize);
			binaryWriter.Write(m_iBlurRadius);

			//		Padding
			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			//------------------------------------------------------------------------------------
			Common.WriteDataBlockEndFields(binaryWriter);
		}

		#endregion Methods ☆ Device

		#region Methods

		public void Copy(BorderDevice cSource)
		{
			// Copy takes the datamap, the colorset and the three settings, but not the name or the
			// comment. It does not call ValidateProperties.
			m_cDatamap = cSource.Datamap;

			m_cColorset = cSource.Colorset;

			m_eBorderShape = cSource.BorderShape;
			m_iBorderSize = cSource.BorderSize;
			m_iBlurRadius = cSource.BlurRadius;
		}

		public void SetProperties(Border.EBorderShape eBorderShape, int iBorderSize, int iBlurRadius)
		{
			m_eBorderShape = eBorderShape;
			m_iBorderSize = iBorderSize;
			m_iBlurRadius = iBlurRadius;

			// Values passed in are clamped right away, for example a size of -10 is stored as 0.
			ValidateProperties();

		}

		protected override string CreatePropertiesString()
		{
			try
			{
				StringBuilder builder = new StringBuilder();

				//		Identifier
				builder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
				builder.Append(",");

				//		Group
				builder.Append(Enumx.ToIntToString(m_eDeviceGroup));
				builder.Append(",");

				//		Title
				builder.Append(m_zDeviceTitle);
				builder.Append(",");

				//		Name
				builder.Append(m_zDeviceName?.Replace(',', ';'));
				builder.Append(",");

				//		Comment
				builder.Append(m_zDeviceComment?.Replace(',', ';'));
				builder.Append(",");

				//		Shape
				builder.Append(Enumx.ToIntToString(m_eBorderShape));
				builder.Append(",");

				//		Size
				builder.Append(Convert.ToString(m_iBorderSize));
				builder.Append(",");

				//		Blur Radius
				builder.Append(Convert.ToString(m_iBlurRadius));

				// With the default settings, the line ends in the shape's integer, then ",100,0".
				return builder.ToString();
			}
			catch
			{
				// Any exception gives an empty string rather than a partial line.
				return string.Empty;
			}
		}

		protected override bool ParsePropertiesString(string zProperties)
		{
			try
			{
				int i = 0;

				//		Parse Properties
				string[] zProps = zProperties.Split(',');

				// The line holds five device fields and then the three border properties, so it
				// must split into exactly 8 parts.
				if (zProps.Length != PROPERTIES_COUNT + 5) throw new FormatException();


				//		Identifier
				if (Enumx.ParseIntString(zProps[i++], out TSworld.EBlockIdentifier eIdentifier))
				{
					// The identifier, the group and the title must match this device. A mismatch
					// throws, and the catch block restores the defaults.
					if (eIdentifier != m_eDeviceIdentifier) throw new FormatException();
				}
				else throw new FormatException();

				//		Group
				if (Enumx.ParseIntString(zProps[i++], out BDevice.EDeviceGroup eGroup))
				{
					if (eGroup != m_eDeviceGroup) throw new FormatException();
				}
				else throw new FormatException();

				//		Title
				if (string.Equals(zProps[i++], m_zDeviceTitle) == false) throw new FormatException();

				//		Name
				m_zDeviceName = zProps[i++].Left(DEVICE_NAME_LENGTH);

				//		Comment
				m_zDeviceComment = zProps[i++].Left(DEVICE_COMMENT_LENGTH);

				//		Shape
				if (Enumx.ParseIntString(zProps[i++], out Border.EBorderShape eShape))
				{
					m_eBorderShape = eShape;
				}
				else throw new FormatException();

				//		Size
				if (int.TryParse(zProps[i++], out int iSize))
				{
					// Negative or very large sizes are accepted here, and ValidateProperties
					// clamps them later.
					m_iBorderSize = iSize;
				}
				else throw new FormatException();

				//		Blur Radius
				if (int.TryParse(zProps[i++], out int iBlur))
				{
					m_iBlurRadius = iBlur;
				}
				else throw new FormatException();


				ValidateProperties();

				return true;
			}
			catch
			{
				// Default resets only the stopwatch and the three settings. If the blur field
				// fails, the name and comment keep the values already parsed, while shape, size
				// and blur go back to rectangle, 100 and 0. A null string also ends up here,
				// because Split throws.
				Default();
				return false;
			}
		}

		protected override void ValidateProperties()
		{
			// The shape is kept between Rectangle and Circle in enum order.
			if (m_eBorderShape < Border.EBorderShape.Rectangle) m_eBorderShape = Border.EBorderShape.Rectangle;
			if (m_eBorderShape > Border.EBorderShape.Circle) m_eBorderShape = Border.EBorderShape.Circle;

			if (m_iBorderSize < 0) m_iBorderSize = 0;
			// For example, a size of 2000000 is clamped to 1000000.
			if (m_iBorderSize > 1000000) m_iBorderSize = 1000000;

			if (m_iBlurRadius < 0) m_iBlurRadius = 0;
			// The blur radius is kept in the range 0 to 256, so -5 becomes 0 and 300 becomes 256.
			if (m_iBlurRadius > 256) m_iBlurRadius = 256;
		}

		#endregion Methods
	}
}
