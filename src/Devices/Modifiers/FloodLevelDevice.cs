using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
	/// <summary>
	/// FloodLevelDevice is a device modifier that flattens the terrain data to a global level.
	///     The level can be specified in actual height or as percentage (percentage of the terrains max height).
	///     The shape of the level can be     flat                     curved at edge
	///                                                 ┌─────────────────────┐     ┌─────────────────────┐
	///                                                │              │      │             "             │
	///                                                │              │      │             "             │
	///                                                │              │      │   """""",""""""""",""""   │
	///
	///     The actual shape is depending on the positions of the peaks behind the edge.
	///     The visible edge of the level can also be faded over a specific distance.
	///     This way the level has smooth look                        
	///                                                ┌─────────────────────┐     ┌──────^``````````````^─────┐
	///                                                │              │      │   ^          "             │
	///                                                │              │      │    ^         "             │
	///                                                │              │      │     `^~,^~,^"^~,^~,^"^~,^~,^~│
	///
	/// The device implements the IModifierDevice interface.
	///
	/// </summary>
	internal class FloodLevelDevice : BModifierDevice, IModifierDevice
	{
		#region Constants

		public const string FILE_BLOCK_NAME = "DevicesModifiersFloodLevelDevice";
		private const uint FILE_BLOCK_VERSION = 0x01000000;
		/// <summary>
		/// 128 bytes, the same as the flip blocks, plus the 16 property bytes: 128 + 16 = 144.
		/// Adding a field means changing this size and the read and write code together.
		/// </summary>
		private const long FILE_BLOCK_SIZE = 144;
		/// <summary>
		/// The four values are each stored as four bytes, in this order, in both ReadBlock and
		/// WriteBlock.
		/// </summary>
		private const long FILE_BLOCK_PROPERTIES_LENGTH = 16;	// FloodLevelType(4), FloodLevelValue(4), eFloodLevelShape(4), doFloodLevelSmoothEdge(4), 
		private const int FILE_BLOCK_PADDING = 0;

		/// <summary>
		/// Four device fields follow the five common ones, so a properties string has exactly 9
		/// comma-separated items.
		/// </summary>
		private const int PROPERTIES_COUNT = 4;

		#endregion

		private FloodLevel.EFloodLevelType m_eFloodLevelType;
		/// <summary>
		/// Clamped to 0..100 by ValidateProperties whatever the level type.
		/// </summary>
		private float m_fFloodLevelValue;
		/// <summary>
		/// Clamped to 0..100 by ValidateProperties.
		/// </summary>
		private int m_iFloodLevelShape;
		private bool m_nDoFloodLevelSmoothEdge;

		private FloodLevel m_cFloodLevel = new FloodLevel();
		
		#region Constructors and Destructors

		public FloodLevelDevice()
		{
			m_eDeviceType = EDeviceType.ModifierFloodLevel;
			m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierFloodLevel;
			m_eDeviceGroup = BDevice.EDeviceGroup.Modifier;

			m_zDeviceTitle = Properties.Resources.zDevices_Modifiers_FloodLevelDevice_Title;
			m_zDeviceName = Properties.Resources.zDevices_Modifiers_FloodLevelDevice_Name;
			m_zDeviceComment = Properties.Resources.zDevices_Modifiers_FloodLevelDevice_Title;

			m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
			
			m_nDoesSupportTerrainStackMask = true;

			m_lMemoryUsed = 1;	// Used byte

			Default();
		}

		#endregion

		#region Properties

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

		// Type of level
		public FloodLevel.EFloodLevelType FloodLevelType
		{
			get { return m_eFloodLevelType; }
			set { m_eFloodLevelType = value; }
		}

		public float FloodLevelValue
		{
			get { return m_fFloodLevelValue; }
			set { m_fFloodLevelValue = value; }
		}

		public int FloodLevelShape
		{
			get { return m_iFloodLevelShape; }
			set { m_iFloodLevelShape = value; }
		}

		public bool FloodLevelSmoothEdge
		{
			get { return m_nDoFloodLevelSmoothEdge; }
			set { m_nDoFloodLevelSmoothEdge = value; }
		}
		#endregion

		#region Methods

		/// <summary>
		/// initialize the device
		/// </summary>
		public override void Default()
		{
			m_swStopwatch.Reset();
			
			m_eFloodLevelType = FloodLevel.EFloodLevelType.Flat;
			m_fFloodLevelValue = 0;
			m_iFloodLevelShape = 0;
			m_nDoFloodLevelSmoothEdge = false;
		}
		
		/// <summary>
		/// Edit the device properties using the UI
		/// Is called when the device is selected in the treeview
		/// </summary>
		/// <param name="cViewportControl"></param>
		/// <returns>True if the changes were successfully made, otherwise false</returns>
		public override bool Edit(xUCViewportControl cViewportControl)
		{
			// Values are clamped before the dialog sees them, so out-of-range values loaded
			// earlier are never shown.
			ValidateProperties();

			if (m_nDoSkipEdit)
			{
				return true;
			}

			// The dialog receives this device itself, so its changes are applied directly; only an
			// OK result counts as success.
			using (xformModifierFloodLevel cForm = new xformModifierFloodLevel())
			{
				cForm.dlgFloodLevelDevice = this;
				cForm.dlgEditorViewportControl = cViewportControl;
				// Cancel or close returns false, but any changes the dialog has already written to
				// the device are not rolled back here.
				if (cForm.ShowDialog() == DialogResult.OK)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Executes the process
		/// </summary>
		/// <param name="cBackgroundWorker">Allows background operation with progress support</param>
		/// <returns></returns>
		public override bool Execute(BackgroundWorker? cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			// All four settings are passed as they are; range checks were applied when they were
			// set, loaded or parsed.
			bool nIsSuccessful = m_cFloodLevel.Execute(m_cDatamap,
								m_eFloodLevelType ,
								m_fFloodLevelValue ,
								m_iFloodLevelShape,
								m_nDoFloodLevelSmoothEdge ,
								cBackgroundWorker);
								
			m_swStopwatch.Stop();

			return nIsSuccessful;
		}

		/// <summary>
		/// Executes the process.
		/// The datamap is used, so no terrain stack blending is performed
		/// </summary>
		/// <param name="cDatamap"></param>
		/// <param name="cBackgroundWorker">Allows background operation with progress support</param>
		/// <returns></returns>
		public override bool Execute(Datamap cDatamap, BackgroundWorker? cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();
			
			bool nIsSuccessful = m_cFloodLevel.Execute(cDatamap, 
								m_eFloodLevelType, 
								m_fFloodLevelValue, 
								m_iFloodLevelShape, 
								m_nDoFloodLevelSmoothEdge, 
								cBackgroundWorker);

			m_swStopwatch.Stop();
			
			return nIsSuccessful;
		}

		/// <summary>
		/// Read the device data from the file
		/// </summary>
		/// <param name="binaryReader"></param>
		public override void ReadBlock(BinaryReader binaryReader)
		{
			// Check block size and continue reading only if the block size is correct
			if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
				return;
			}

			// Check block name and version and continue reading only if the block name and version are correct
			if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
				return;
			}

			m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

			// The enum is cast without a range check here; ValidateProperties at the end clamps it
			// to Flat..Curved.
			m_eFloodLevelType = (FloodLevel.EFloodLevelType)binaryReader.ReadInt32();
			m_fFloodLevelValue = binaryReader.ReadSingle();
			m_iFloodLevelShape = binaryReader.ReadInt32();
			// The bool is read by the same helper WriteBlock uses, which keeps the 16-byte
			// properties area in step.
			m_nDoFloodLevelSmoothEdge = Binary.ReadBool(binaryReader);

			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			// Read the block end fields
			if (!Common.ReadDataBlockEndFields(binaryReader))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}

			// Runs even after an end-field error, so whatever values were read are still clamped.
			ValidateProperties();
		}

		/// <summary>
		/// Write the device data to the file
		/// </summary>
		/// <param name="binaryWriter"></param>
		public override void WriteBlock(BinaryWriter binaryWriter)
		{
			// Write the block start fields
			Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

			// Write the block name and version
			Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			// Write properties
			Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
			Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

			// The write order must match ReadBlock exactly: type, value, shape, smooth edge.
			binaryWriter.Write((int)m_eFloodLevelType);
			binaryWriter.Write(m_fFloodLevelValue);
			binaryWriter.Write(m_iFloodLevelShape);
			Binary.WriteBool(binaryWriter, m_nDoFloodLevelSmoothEdge);

			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			// Write the block end fields
			Common.WriteDataBlockEndFields(binaryWriter);
		}

		public void Copy(FloodLevelDevice cSource)
		{
			// The colorset and datamap are shared references; the four flood settings are copied
			// by value.
			m_cColorset = cSource.Colorset;
			m_cDatamap = cSource.Datamap;

			m_eFloodLevelType = cSource.FloodLevelType;
			m_fFloodLevelValue = cSource.FloodLevelValue;
			m_iFloodLevelShape = cSource.FloodLevelShape;
			m_nDoFloodLevelSmoothEdge = cSource.FloodLevelSmoothEdge;
			
		}

		public void SetProperties(
			FloodLevel.EFloodLevelType eFloodLevelType,
			float fFloodLevelValue,
			int iFloodLevelShape,
			bool nFloodLevelSmoothEdge)
		{
			m_eFloodLevelType = eFloodLevelType;
			m_fFloodLevelValue = fFloodLevelValue;
			m_iFloodLevelShape = iFloodLevelShape;
			m_nDoFloodLevelSmoothEdge = nFloodLevelSmoothEdge;

			// Caller values are clamped here, so for example a level of 150 is stored as 100.
			ValidateProperties();
		}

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
				cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
				cStringBuilder.Append(",");
				cStringBuilder.Append(Enumx.ToIntToString(m_eFloodLevelType));
				cStringBuilder.Append(",");
				// "G9" gives enough digits for a float to read back unchanged; the number uses the
				// invariant culture, so the decimal separator is always a point.
				cStringBuilder.Append(m_fFloodLevelValue.ToString("G9", System.Globalization.CultureInfo.InvariantCulture));
				cStringBuilder.Append(",");
				cStringBuilder.Append(System.Convert.ToString(m_iFloodLevelShape));
				cStringBuilder.Append(",");
				// Convert.ToString gives "True" or "False", which bool.TryParse accepts when the
				// string is parsed back.
				cStringBuilder.Append(System.Convert.ToString(m_nDoFloodLevelSmoothEdge));

				return cStringBuilder.ToString();
			}
			catch { }
			return string.Empty;
		}

		protected override bool ParsePropertiesString(string zProperties)
		{
			try
			{
				int i = 0;
				float fValue = 0.0f;
				int iValue = 0;
				bool nValue = false;
				FloodLevel.EFloodLevelType eValue;

				EBlockIdentifier eDeviceIdentifier;
				BDevice.EDeviceGroup eDeviceGroup;

				string[] zSplit = zProperties.Split(new[] { ',' }, StringSplitOptions.None);

				// We have the exact count as props
				if (zSplit.Length != (PROPERTIES_COUNT + 5)) throw (new System.FormatException());

				// Check the identifier is still valid
				if (Enumx.ParseIntString<EBlockIdentifier>(zSplit[i++], out eDeviceIdentifier) == true)
				{
					if (eDeviceIdentifier != m_eDeviceIdentifier) throw (new System.FormatException());
				}
				else throw (new System.FormatException());

				// Check the group is still valid
				if (Enumx.ParseIntString<BDevice.EDeviceGroup>(zSplit[i++], out eDeviceGroup) == true)
				{
					if (eDeviceGroup != m_eDeviceGroup) throw (new System.FormatException());
				}
				else throw (new System.FormatException());

				if (string.Equals(zSplit[i++], m_zDeviceTitle, StringComparison.Ordinal) == false) throw (new System.FormatException());

				m_zDeviceName = Stringx.Left(zSplit[i++], DEVICE_NAME_LENGTH);
				m_zDeviceComment = Stringx.Left(zSplit[i++], DEVICE_COMMENT_LENGTH);

				// Fields 5 to 8 are the flood settings in the same order CreatePropertiesString
				// writes them.
				if (Enumx.ParseIntString<FloodLevel.EFloodLevelType>(zSplit[i++], out eValue) == true)
				m_eFloodLevelType = eValue;
				else throw (new System.FormatException());

				// This parse uses the invariant culture, matching the formatting in
				// CreatePropertiesString.
				if (float.TryParse(zSplit[i++], System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out fValue) == true)
					m_fFloodLevelValue = fValue;
				else throw (new System.FormatException());

				if (int.TryParse(zSplit[i++], out iValue) == true)
					m_iFloodLevelShape = iValue;
				else throw (new System.FormatException());

				if (bool.TryParse(zSplit[i++], out nValue) == true)
					m_nDoFloodLevelSmoothEdge = nValue;
				else throw (new System.FormatException());

				ValidateProperties();
				return true;
			}
			catch
			{
				// Any malformed field resets every flood setting to Flat, 0, 0 and no smoothing,
				// even if earlier fields were already applied.
				Default();
			}
			return false;
		}

		protected override void ValidateProperties()
		{
			// Out-of-range enum values read from a file are clamped to the nearest end of the
			// Flat..Curved range instead of being rejected.
			if (m_eFloodLevelType < 0) m_eFloodLevelType = FloodLevel.EFloodLevelType.Flat;
			if (m_eFloodLevelType > FloodLevel.EFloodLevelType.Curved) m_eFloodLevelType = FloodLevel.EFloodLevelType.Curved;

			// The value is limited to 0..100 even for non-percentage types; for example -5 becomes
			// 0.
			if (m_fFloodLevelValue < 0) m_fFloodLevelValue = 0.0f;
			if (m_fFloodLevelValue > 100) m_fFloodLevelValue = 100.0f;

			if (m_iFloodLevelShape < 0) m_iFloodLevelShape = 0;
			if (m_iFloodLevelShape > 100) m_iFloodLevelShape = 100;
		}
	}
	#endregion
}
