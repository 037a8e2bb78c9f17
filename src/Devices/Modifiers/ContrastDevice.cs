/*
 * Applies a contrast adjustment to a datamap by handing its single setting, a contrast value, to a
 * Contrast object, and times each run with the shared stopwatch. The value can be set through the
 * edit dialog, SetProperties, Copy, a binary file block or a comma-separated properties string.
 * SetProperties, ReadBlock, Edit and ParsePropertiesString all pass it through ValidateProperties,
 * which clamps it to -100..100. ReadBlock and WriteBlock must handle the same fields in the same
 * order, or blocks written by one can't be read by the other.
 */
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using static QUAMERA.HMES.EventLog.DataLog;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
	internal class ContrastDevice : BModifierDevice
	{
		private const string FILE_BLOCK_NAME = "DevicesModifiersContrastDevice";
		private const uint FILE_BLOCK_VERSION = 0x01000000;
		/// <summary>
		/// Used as the expected size when a block is read, as the declared size when one is
		/// written, and as the device's reported block size.
		/// </summary>
		private const long FILE_BLOCK_SIZE = 144;
		private const long FILE_BLOCK_PROPERTIES_LENGTH = 4;
		/// <summary>
		/// These bytes are written after the contrast value and skipped when it is read, so both
		/// directions stay aligned to the same layout.
		/// </summary>
		private const int FILE_BLOCK_PADDING = 12;
		private const int PROPERTIES_COUNT = 1;

		private Contrast m_cContrast = new Contrast();

		/// <summary>
		/// Kept in -100..100 whenever ValidateProperties runs, and set to 0 by Default.
		/// </summary>
		private int m_iContrastValue;

		public ContrastDevice()
		{
			m_eDeviceType = EDeviceType.ModifierContrast;
			m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierContrast;
			m_eDeviceGroup = EDeviceGroup.Modifier;
			m_zDeviceTitle = Resources.zDevices_Modifiers_ContrastDevice_Title;
			m_zDeviceName = Resources.zDevices_Modifiers_ContrastDevice_Name;
			m_zDeviceComment = Resources.zDevices_Modifiers_ContrastDevice_Title;
			m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

			m_nDoesSupportTerrainStackMask = true;
			m_nDoesSupportMultiThread = true;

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

		public int ContrastValue
		{
			get { return m_iContrastValue; }
			// The setter doesn't clamp, so a value such as 250 stays out of range until a later
			// ValidateProperties call.
			set { m_iContrastValue = value; }
		}

		public override void Default()
		{
			m_swStopwatch.Reset();

			m_iContrastValue = 0;
		}

		public override bool Edit(xUCViewportControl cViewportControl)
		{
			// Clamps the value before the dialog sees it, so a stored 250 is shown as 100.
			ValidateProperties();

			// Returning true lets the caller go on as if the user had accepted the dialog.
			if (m_nDoSkipEdit == true)
			{
				return true;
			}

			using (xformModifierContrast dlgModifierContrast = new xformModifierContrast())
			{
				// The dialog is given this device itself rather than a copy of its value.
				dlgModifierContrast.dlgContrastDevice = this;

				if (dlgModifierContrast.ShowDialog() != DialogResult.OK)
				{
					return false;
				}
			}

			return true;
		}

		public override bool Execute(BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			// This overload works on the device's own datamap, while the overload below uses the
			// datamap the caller passes in.
			bool nResult = m_cContrast.Execute(m_cDatamap, m_iContrastValue, cBackgroundWorker);

			m_swStopwatch.Stop();
			return nResult;
		}

		public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			bool nResult = m_cContrast.Execute(cDatamap, m_iContrastValue, cBackgroundWorker);

			m_swStopwatch.Stop();
			return nResult;
		}

		public override void ReadBlock(BinaryReader binaryReader)
		{
			// A size or name/version mismatch logs a debug entry and returns with every field
			// unchanged.
			if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
			{
				DataLog.Write(EEventLevel.Debug, EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
				return;
			}

			if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
			{
				DataLog.Write(EEventLevel.Debug, EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
				return;
			}

			m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

			// The read order here must match the write order in WriteBlock.
			m_iContrastValue = binaryReader.ReadInt32();
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			// A bad end marker is only logged, so the values already read are kept and still
			// clamped below.
			if (Common.ReadDataBlockEndFields(binaryReader) == false)
            {
				DataLog.Write(EEventLevel.Debug, EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}

			ValidateProperties();
		}

		public override void WriteBlock(BinaryWriter binaryWriter)
		{
			Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
			Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
			Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

			binaryWriter.Write(m_iContrastValue);
			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			Common.WriteDataBlockEndFields(binaryWriter);
		}

		public void Copy(ContrastDevice cSource)
		{
			// Copies the datamap and colorset references and the contrast value, but not the name
			// or comment, and does not clamp.
			m_cDatamap = cSource.Datamap;
			m_cColorset = cSource.Colorset;
			m_iContrastValue = cSource.ContrastValue;
		}

		public void SetProperties(int iContrastValue)
		{
			m_iContrastValue = iContrastValue;

			ValidateProperties();
		}

		protected override string CreatePropertiesString()
		{
			try
			{
				StringBuilder cStringBuilder = new StringBuilder();

				// Builds six comma-separated fields: identifier, group, title, name, comment and
				// contrast value. Commas in the name and comment become semicolons so that they
				// can't add extra fields.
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
				cStringBuilder.Append(Convert.ToString(m_iContrastValue));

				return cStringBuilder.ToString();
			}
			catch
			{
				// Any exception yields an empty string.
				return string.Empty;
			}
		}

		protected override bool ParsePropertiesString(string zProperties)
		{
			const int IDENTIFIER_LENGTH = 1;
			const int GROUP_LENGTH = 1;
			const int TITLE_LENGTH = 1;
			const int NAME_LENGTH = 1;
			const int COMMENT_LENGTH = 1;

			// This local constant hides the class field of the same name and evaluates to 6.
			const int PROPERTIES_COUNT = IDENTIFIER_LENGTH
					+ GROUP_LENGTH
					+ TITLE_LENGTH
					+ NAME_LENGTH
					+ COMMENT_LENGTH
					+ 1;

			try
			{
				int iPropertyIndex = 0;
				string[] zProperty = zProperties.Split(',');

				// Any count other than six throws, which the catch block turns into defaults and a
				// false result.
				if (zProperty.Length != PROPERTIES_COUNT)
				{
					throw new FormatException();
				}

				// Identifier
				if (Enumx.ParseIntString<EBlockIdentifier>(zProperty[iPropertyIndex++], out EBlockIdentifier eIdentifier))
				{
					// A string made by a device with a different identifier is rejected.
					if (eIdentifier != m_eDeviceIdentifier)
					{
						throw new FormatException();
					}
				}
				else
				{
					throw new FormatException();
				}

				// Group
				if (Enumx.ParseIntString<EDeviceGroup>(zProperty[iPropertyIndex++], out EDeviceGroup eGroup))
				{
					if (eGroup != m_eDeviceGroup)
					{
						throw new FormatException();
					}
				}
				else
				{
					throw new FormatException();
				}

				// Title
				if (!string.Equals(zProperty[iPropertyIndex++], m_zDeviceTitle))
				{
					throw new FormatException();
				}

				// Name
				m_zDeviceName = Stringx.Left(zProperty[iPropertyIndex++], DEVICE_NAME_LENGTH);
				// The name and comment are cut to the same lengths the binary block uses.
				m_zDeviceComment = Stringx.Left(zProperty[iPropertyIndex++], DEVICE_COMMENT_LENGTH);

				// A value such as "150" parses here and is then clamped to 100 by
				// ValidateProperties.
				if (int.TryParse(zProperty[iPropertyIndex++], out int iContrastValue))
				{
					m_iContrastValue = iContrastValue;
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
				// Default resets only the contrast value and the stopwatch, so a name or comment
				// already assigned above stays in place.
				Default();
				return false;
			}
		}

		protected override void ValidateProperties()
		{
			// For example, -130 becomes -100 and 130 becomes 100, while values already in range
			// are left as they are.
			if (m_iContrastValue < -100)
			{
				m_iContrastValue = -100;
			}

			if (m_iContrastValue > 100)
			{
				m_iContrastValue = 100;
			}
		}
	}
}
