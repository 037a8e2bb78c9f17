/*
 * Describes a control device that sets a width and length and, when executed, allocates its
 * datamap at that size. The constructor fixes the device's identity and block size, then calls
 * Default for a 1024 by 1024 start. The size can be changed in four ways: the Edit dialog,
 * SetProperties, a binary block read by ReadBlock, or a comma-separated string read by
 * ParsePropertiesString. ValidateProperties clamps the size after SetProperties, ReadBlock and
 * ParsePropertiesString. WriteBlock and CreatePropertiesString produce the formats that ReadBlock
 * and ParsePropertiesString expect.
 */
namespace QUAMERA.HMES.Devices.Control
{
	internal class NewDatamapDevice : BDevice
	{
		#region Constants

		private const string FILE_BLOCK_NAME = "DevicesControlNewDatamapDevice";
		private const uint FILE_BLOCK_VERSION = 0x01000000;
		/// <summary>
		/// Passed to the block start fields on both write and read, so a stored block whose
		/// recorded size differs is skipped on load.
		/// </summary>
		private const long FILE_BLOCK_SIZE = 144;

		/// <summary>
		/// Bytes that ReadBlock skips after width and length. This must stay equal to
		/// FILE_BLOCK_PADDING, the number WriteBlock writes, or reading runs out of step with the
		/// block end fields.
		/// </summary>
		private const long FILE_BLOCK_PROPERTIES_LENGTH = 8;
		private const int FILE_BLOCK_PADDING = 8;

		/// <summary>
		/// Number of device-specific fields, width and length, in the properties string. The string
		/// also carries five common fields, so it splits into seven items.
		/// </summary>
		private const int PROPERTIES_COUNT = 2;

		#endregion
		#region Data Fields

		private int m_iWidth;
		private int m_iLength;

		#endregion
		#region Constructor

		public NewDatamapDevice()
		{
			m_eDeviceType = HMES.DeviceExecute.DeviceManager.EDeviceType.ControlNewDatamap;
			m_eDeviceIdentifier = HMES.FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceControlNewDatamap;
			m_eDeviceGroup = BDevice.EDeviceGroup.Control;
			m_zDeviceTitle = HMES.Properties.Resources.zDevices_Control_NewDatamapDevice_Title;
			m_zDeviceName = HMES.Properties.Resources.zDevices_Control_NewDatamapDevice_Name;
			m_zDeviceComment = HMES.Properties.Resources.zDevices_Control_NewDatamapDevice_Title;
			m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

			// Default sets only the stopwatch and the size, so the identity fields set above are
			// not overwritten.
			Default();
		}

		#endregion
		#region Properties

		public static string FileBlockName { get { return FILE_BLOCK_NAME; } }

		public static long FileBlockSize { get { return FILE_BLOCK_SIZE; } }

		public static uint FileBlockVersion { get { return FILE_BLOCK_VERSION; } }

		public int Width
		{
			get { return m_iWidth; }
			set { m_iWidth = value; }
		}

		public int Length
		{
			get { return m_iLength; }
			set { m_iLength = value; }
		}

		#endregion
		#region BDevice Methods

		public override void Default()
		{
			m_swStopwatch.Reset();

			m_iWidth = 1024;
			m_iLength = 1024;
		}

		/// <summary>
		/// Returns true without a dialog when m_nDoSkipEdit is set, true after OK with the dialog's
		/// values taken, and false on cancel.
		/// </summary>
		public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
		{
			ValidateProperties();

			if (m_nDoSkipEdit) { return true; }

			using (Formx.xformNew cTerrainDataTypeBytesDialog = new())
			{
				if (cTerrainDataTypeBytesDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					m_iWidth = cTerrainDataTypeBytesDialog.dlgNewWidthValue;
					m_iLength = cTerrainDataTypeBytesDialog.dlgNewLengthValue;
					return true;
				}
				else
				{
					// 
					// Dialog was cancelled.
					// 

					return false;
				}
			}
		}

		public override bool Execute(System.ComponentModel.BackgroundWorker cBackgroundWorker)
		{
			// Allocates at the current size with no clamping here. The clamping is done earlier by
			// ValidateProperties.
			m_cDatamap.Allocate(m_iWidth, m_iLength);

			return true;
		}

		public override void ReadBlock(System.IO.BinaryReader binaryReader)
		{
			// Each failed check logs, then returns, leaving every field as it was before the call.
			if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
			{
				EventLog.DataLog.Write(
					EventLog.DataLog.EEventLevel.Debug,
					EventLog.DataLog.EEventID.Debug_FileBlock,
					System.Reflection.MethodBase.GetCurrentMethod(),
					HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

				return;
			}

			if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
			{
				EventLog.DataLog.Write(
					EventLog.DataLog.EEventLevel.Debug,
					EventLog.DataLog.EEventID.Debug_FileBlock,
					System.Reflection.MethodBase.GetCurrentMethod(),
					HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

				return;
			}

			// The field order here must match WriteBlock exactly: name, comment, width, length,
			// then padding.
			m_zDeviceName = FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment = FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
			m_iWidth = binaryReader.ReadInt32();
			m_iLength = binaryReader.ReadInt32();
			binaryReader.ReadBytes((int)FILE_BLOCK_PROPERTIES_LENGTH);

			// A bad end marker is only logged. The values already read are kept and still clamped
			// below.
			if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader))
			{
				EventLog.DataLog.Write(
					EventLog.DataLog.EEventLevel.Debug,
					EventLog.DataLog.EEventID.Debug_FileBlock,
					System.Reflection.MethodBase.GetCurrentMethod(),
					HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}

			ValidateProperties();
		}

		public override void WriteBlock(System.IO.BinaryWriter binaryWriter)
		{
			FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
			FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
			FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
			binaryWriter.Write(m_iWidth);
			binaryWriter.Write(m_iLength);

			// Eight zero-filled bytes, matching the eight that ReadBlock skips.
			FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
		}

		#endregion
		#region Methods

		/// <summary>
		/// Takes the source's datamap and colorset as its properties return them, along with its
		/// size. Name, comment and identity are not taken.
		/// </summary>
		public void Copy(NewDatamapDevice cSource)
		{
			m_cDatamap = cSource.Datamap;
			m_cColorset = cSource.Colorset;
			m_iWidth = cSource.Width;
			m_iLength = cSource.Length;
		}

		public void SetProperties(
			int iWidth,
			int iLength)
		{
			m_iWidth = iWidth;
			m_iLength = iLength;

			ValidateProperties();
		}

		#endregion
		#region Protected Methods

		/// <summary>
		/// Builds identifier, group, title, name, comment, width and length joined by commas. For
		/// the default size this ends in ",1024,1024". Commas in the name and comment become
		/// semicolons so that splitting still gives seven items. Any exception yields an empty
		/// string.
		/// </summary>
		protected override string CreatePropertiesString()
		{
			try
			{
				System.Text.StringBuilder zPropertiesString = new();

				zPropertiesString.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
				zPropertiesString.Append(",");
				zPropertiesString.Append(Enumx.ToIntToString(m_eDeviceGroup));
				zPropertiesString.Append(",");
				zPropertiesString.Append(m_zDeviceTitle);
				zPropertiesString.Append(",");
				zPropertiesString.Append(m_zDeviceName?.Replace(',', ';'));
				zPropertiesString.Append(",");
				zPropertiesString.Append(m_zDeviceComment?.Replace(',', ';'));
				zPropertiesString.Append(",");
				zPropertiesString.Append(Convert.ToString(m_iWidth));
				zPropertiesString.Append(",");
				zPropertiesString.Append(Convert.ToString(m_iLength));

				return zPropertiesString.ToString();
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// A null string, a wrong item count or any bad field lands in the catch, which calls
		/// Default and returns false. Default restores only the size, so a name and comment already
		/// assigned before a failing number stay.
		/// </summary>
		protected override bool ParsePropertiesString(string zProperties)
		{
			try
			{
				int iIndex = 0;

				string[] azItems = zProperties.Split(',');

				// Expects exactly 7 items.
				if (azItems.Length != PROPERTIES_COUNT + 5)
				{
					throw new FormatException();
				}

				if (!Enumx.ParseIntString(azItems[iIndex++], out HMES.FileFormats.Hmes.TSworld.EBlockIdentifier eDeviceIdentifier))
				{
					throw new FormatException();
				}

				if (!Enumx.ParseIntString(azItems[iIndex++], out EDeviceGroup eDeviceGroup))
				{
					throw new FormatException();
				}

				// The title is compared, not loaded, so a string from another device type fails
				// here, before the identifier and group are taken.
				if (!string.Equals(azItems[iIndex++], m_zDeviceTitle))
				{
					throw new FormatException();
				}

				m_eDeviceIdentifier = eDeviceIdentifier;
				m_eDeviceGroup = eDeviceGroup;

				string zDeviceName = azItems[iIndex++];
				// Cut to the same lengths that WriteBlock uses. For example, a name longer than
				// DEVICE_NAME_LENGTH keeps only its first DEVICE_NAME_LENGTH characters.
				m_zDeviceName = zDeviceName.Length > DEVICE_NAME_LENGTH ? zDeviceName.Substring(0, DEVICE_NAME_LENGTH) : zDeviceName;
				string zDeviceComment = azItems[iIndex++];
				m_zDeviceComment = zDeviceComment.Length > DEVICE_COMMENT_LENGTH ? zDeviceComment.Substring(0, DEVICE_COMMENT_LENGTH) : zDeviceComment;

				if (int.TryParse(azItems[iIndex++], out int iWidth))
				{
					m_iWidth = iWidth;
				}
				else
				{
					throw new FormatException();
				}

				if (int.TryParse(azItems[iIndex++], out int iLength))
				{
					m_iLength = iLength;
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
				Default();
			}

			return false;
		}

		/// <summary>
		/// Clamps each dimension to the range 2 through 1,000,000. For example, 0 becomes 2 and
		/// 2,000,000 becomes 1,000,000.
		/// </summary>
		protected override void ValidateProperties()
		{
			if (m_iWidth < 2) { m_iWidth = 2; }
			if (m_iWidth > 1000000) { m_iWidth = 1000000; }
			if (m_iLength < 2) { m_iLength = 2; }
			if (m_iLength > 1000000) { m_iLength = 1000000; }
		}

		#endregion
	}
}
