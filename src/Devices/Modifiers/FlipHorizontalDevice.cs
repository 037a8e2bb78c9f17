using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using QUAMERA.HMES.DevExpressx;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Devices.Modifiers;
using Common = QUAMERA.HMES.FileFormats.Hmes.Common;

/// <summary>
/// FlipHorizontal is a device modifier that flips the terrain data horizontally.
///     It is a pixel by pixel swap from one side of the terrain to the other.
///     The pixels are sawpped from right to left. The left side replaces the right side of the terrain data.
///
/// The device implements the IModifierDevice interface.
///
/// </summary>
internal class FlipHorizontalDevice : BModifierDevice, IModifierDevice
	{
		#region Constants

		public const string FILE_BLOCK_NAME = "DevicesModifiersFlipHorizontalDevice";
		private const uint FILE_BLOCK_VERSION = 0x01000000;
		/// <summary>
		/// ReadBlock compares the stored block size with this value and skips the whole block on a
		/// mismatch, so changing the layout requires changing this size too.
		/// </summary>
		private const long FILE_BLOCK_SIZE = 128;
		private const long FILE_BLOCK_PROPERTIES_LENGTH = 0;
		/// <summary>
		/// Zero padding means nothing is written or read between the two 32-character strings and
		/// the block end fields.
		/// </summary>
		private const int FILE_BLOCK_PADDING = 0;

		/// <summary>
		/// The properties string carries five fixed fields before any device-specific ones, so the
		/// parser expects PROPERTIES_COUNT + 5 items, here exactly 5.
		/// </summary>
		private const int PROPERTIES_COUNT = 0;

		#endregion

		private FlipHorizontal m_cFlipHorizontal = new FlipHorizontal();

		#region Constructors and Destructors

		public FlipHorizontalDevice()
		{
			m_eDeviceType = EDeviceType.ModifierFlipHorizontal;
			m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierFlipHorizontal;
			m_eDeviceGroup = BDevice.EDeviceGroup.Modifier;

			m_zDeviceTitle = Properties.Resources.zDevices_Modifiers_FlipHorizontalDevice_Title;
			m_zDeviceName = Properties.Resources.zDevices_Modifiers_FlipHorizontalDevice_Name;
			// The comment starts out as the title text, not as a separate resource.
			m_zDeviceComment = Properties.Resources.zDevices_Modifiers_FlipHorizontalDevice_Title;

			m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

			m_nDoesSupportTerrainStackMask = true;

			// Reported memory use is a fixed single byte, independent of the terrain size.
			m_lMemoryUsed = 1; // Used byte
			m_nDoesSupportMultiThread = true;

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

		#endregion

		#region Methods

		/// <summary>
		/// initialize the device
		/// </summary>
		public override void Default()
		{
			m_swStopwatch.Reset();
		}

		/// <summary>
		/// Edit the device properties using the UI
		/// Is called when the device is selected in the treeview
		/// </summary>
		/// <param name="cViewportControl">The viewport control</param>
		/// <returns>True if the changes were successfully made, otherwise false</returns>
		public override bool Edit(xUCViewportControl cViewportControl)
		{
			// When editing is skipped the step counts as successfully edited without any UI being
			// shown.
			if (m_nDoSkipEdit)
			{
				return true;
			}

			// Check if the device is on the terrain stack
			if (m_nIsOnTerrainStack)
			{
				MessageBoxx.Information(Properties.Resources.zDevices_IsOnTerrainStack_NoEdit);
				return false;
			}

			return true;
		}


		/// <summary>
		/// Executes the process
		/// </summary>
		/// <param name="cBackgroundWorker">Allows background operation with progress support</param>
		/// <returns></returns>
        public override bool Execute(BackgroundWorker? cBackgroundWorker)
        {
			// The stopwatch is reset before each run so it times only the latest execution.
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

            // This overload flips the device's own datamap; the other overload flips whatever
            // datamap it is given.
            bool nIsSuccessful = m_cFlipHorizontal.Execute(m_cDatamap, cBackgroundWorker);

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

            bool nIsSuccessful = m_cFlipHorizontal.Execute(cDatamap, cBackgroundWorker);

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
				// On a size mismatch the method returns before reading anything further, leaving
				// name and comment unchanged.
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
				return;
			}

			// Check block name and version and continue reading only if the block name and version are correct
			if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
				return;
			}

			// Field order here must match WriteBlock exactly: name, comment, padding, then the end
			// fields.
			m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			// Read the block end fields
			if (!Common.ReadDataBlockEndFields(binaryReader))
			{
				// A bad end marker is only logged; the values already read are kept and still
				// validated.
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}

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
			// Each string occupies a fixed 32-character slot, which keeps the block at its fixed
			// size.
			Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			// Write the block end fields
			Common.WriteDataBlockEndFields(binaryWriter);
		}

		/// <summary>
		/// Only the colorset and datamap references are taken over; name and comment stay as they
		/// are.
		/// </summary>
		public void Copy(FlipHorizontalDevice cSource)
		{
			m_cColorset = cSource.m_cColorset;
			m_cDatamap = cSource.Datamap;
		}

		protected override string CreatePropertiesString()
		{
			try
			{
				StringBuilder cStringBuilder = new StringBuilder();
				// Fields are joined with commas in a fixed order that ParsePropertiesString reads
				// back by position.
				cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
				cStringBuilder.Append(",");
				cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_zDeviceTitle);
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
				cStringBuilder.Append(",");
				cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));

				return cStringBuilder.ToString();
			}
			catch { }
			return string.Empty;
		}

		/// <summary>
		/// Parse device data from a properties string
		/// </summary>
		/// <param name="zProperties"></param>
		/// <returns></returns>
		protected override bool ParsePropertiesString(string zProperties)
		{
			try
			{
				int i = 0;

				EBlockIdentifier eDeviceIdentifier;
				BDevice.EDeviceGroup eDeviceGroup;

				// StringSplitOptions.None keeps empty fields, so an empty name still takes up its
				// position.
				string[] zSplit = zProperties.Split(new[] { ',' }, StringSplitOptions.None);

				// We have the exact count as props
				if (zSplit.Length != (PROPERTIES_COUNT+5)) throw (new System.FormatException());

				// Check the identifier is still valid
				if (Enumx.ParseIntString<EBlockIdentifier>(zSplit[i++], out eDeviceIdentifier) == true)
				{
					// A string from a different device type is rejected rather than partially
					// applied.
					if (eDeviceIdentifier != m_eDeviceIdentifier) throw (new System.FormatException());
				}
				else throw (new System.FormatException());

				// Check the group is still valid
				if (Enumx.ParseIntString<BDevice.EDeviceGroup>(zSplit[i++], out eDeviceGroup) == true)
				{
					if (eDeviceGroup != m_eDeviceGroup) throw (new System.FormatException());
				}
				else throw (new System.FormatException());

				// The title must match byte for byte under an ordinal comparison, so changing the
				// title resource invalidates stored strings.
				if (string.Equals(zSplit[i++], m_zDeviceTitle, StringComparison.Ordinal) == false) throw (new System.FormatException());

				// Name and comment are cut to 32 characters to fit the fixed-width file slots.
				m_zDeviceName = Stringx.Left(zSplit[i++], DEVICE_NAME_LENGTH);
				m_zDeviceComment = Stringx.Left(zSplit[i++], DEVICE_COMMENT_LENGTH);

				ValidateProperties();
				return true;
			}
			catch
			{
				// Any parse failure resets to defaults and returns false; on this device that only
				// resets the stopwatch.
				Default();
			}
			return false;
		}

		#endregion
	}
