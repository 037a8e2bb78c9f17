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

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
	/// <summary>
	/// FlipVertical is a device modifier that flips the terrain data vertically.
	///     It is a pixel by pixel swap from one side of the terrain to the other.
	///     The pixels are sawpped from top to bottom
	///
	/// The device implements the IModifierDevice interface.
	///
	/// </summary>
	internal class FlipVerticalDevice : BModifierDevice, IModifierDevice
	{
		#region Constants

		public const string FILE_BLOCK_NAME = "DevicesModifiersFlipVerticalDevice";
		private const uint FILE_BLOCK_VERSION = 0x01000000;
		/// <summary>
		/// ReadBlock skips the block if the stored size differs from this value.
		/// </summary>
		private const long FILE_BLOCK_SIZE = 128;
		private const long FILE_BLOCK_PROPERTIES_LENGTH = 0;
		private const int FILE_BLOCK_PADDING = 0;

		/// <summary>
		/// With no extra properties the parser expects exactly five comma-separated fields.
		/// </summary>
		private const int PROPERTIES_COUNT = 0;

		#endregion Constants

		private FlipVertical m_cFlipVertical = new FlipVertical();

		#region Constructors and Destructors

		public FlipVerticalDevice()
		{
			m_eDeviceType = EDeviceType.ModifierFlipVertical;
			m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierFlipVertical;
			m_eDeviceGroup = BDevice.EDeviceGroup.Modifier;

			m_zDeviceTitle = Properties.Resources.zDevices_Modifiers_FlipVerticalDevice_Title;
			m_zDeviceName = Properties.Resources.zDevices_Modifiers_FlipVerticalDevice_Name;
			// The comment starts out as the title text.
			m_zDeviceComment = Properties.Resources.zDevices_Modifiers_FlipVerticalDevice_Title;

			m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

			m_nDoesSupportTerrainStackMask = true;

			// Unlike the horizontal flip, this constructor does not set multi-thread support, so
			// that flag stays at its inherited value.
			m_lMemoryUsed = 1; // Used byte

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
		/// <param name="cViewportControl"></param>
		/// <returns>True if the changes were successfully made, otherwise false</returns>
		public override bool Edit(xUCViewportControl cViewportControl)
		{
			// When editing is skipped the step counts as edited without any dialog.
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
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			// This overload flips the device's own datamap rather than the one passed to the other
			// overload.
			bool nIsSuccessful = m_cFlipVertical.Execute(m_cDatamap, cBackgroundWorker);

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
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

            bool nIsSuccessful = m_cFlipVertical.Execute(cDatamap, cBackgroundWorker);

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

			// The read order must mirror WriteBlock: two 32-character strings, padding, then the
			// end fields.
			m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			// Read the block end fields
			if (!Common.ReadDataBlockEndFields(binaryReader))
			{
				// A bad end marker is only logged; the values already read are still kept.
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
			Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			// Write the block end fields
			Common.WriteDataBlockEndFields(binaryWriter);
		}

		/// <summary>
		/// Only the colorset and datamap references are copied, not the name or comment.
		/// </summary>
		public void Copy(FlipVerticalDevice cSource)
		{
			m_cColorset = cSource.m_cColorset;
			m_cDatamap = cSource.Datamap;
		}

		protected override string CreatePropertiesString()
		{
			try
			{
				StringBuilder cStringBuilder = new StringBuilder();
				// Comma-joined in the order the parser expects.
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

				// Empty fields are kept, so every field keeps its position even when blank.
				string[] zSplit = zProperties.Split(new[] { ',' }, StringSplitOptions.None);

				// We have the exact count as props
				if (zSplit.Length != (PROPERTIES_COUNT + 5)) throw (new System.FormatException());

				// Check the identifier is still valid
				if (Enumx.ParseIntString<EBlockIdentifier>(zSplit[i++], out eDeviceIdentifier) == true)
				{
					// The identifier and group must match this device, otherwise the whole string
					// is rejected.
					if (eDeviceIdentifier != m_eDeviceIdentifier) throw (new System.FormatException());
				}
				else throw (new System.FormatException());

				// Check the group is still valid
				if (Enumx.ParseIntString<BDevice.EDeviceGroup>(zSplit[i++], out eDeviceGroup) == true)
				{
					if (eDeviceGroup != m_eDeviceGroup) throw (new System.FormatException());
				}
				else throw (new System.FormatException());

				// An ordinal title match ties stored strings to the current title resource.
				if (string.Equals(zSplit[i++], m_zDeviceTitle, StringComparison.Ordinal) == false) throw (new System.FormatException());

				m_zDeviceName = Stringx.Left(zSplit[i++], DEVICE_NAME_LENGTH);
				m_zDeviceComment = Stringx.Left(zSplit[i++], DEVICE_COMMENT_LENGTH);

				ValidateProperties();
				return true;
			}
			catch
			{
				// On any failure the device falls back to defaults and reports false.
				Default();
			}
			return false;
		}

		#endregion
	}
}
