/*
 * Stores a target width and length for downsampling and runs a `Downsample` operation with them,
 * either on the device's own datamap or on one the caller passes in. The size can be set in four
 * ways: through the edit dialog, through `SetProperties`, from a fixed-size binary file block, or
 * from a comma-separated properties string. Each of these paths ends in `ValidateProperties`,
 * which clamps the size against the current datamap. `m_nArePropertiesEdited` records whether the
 * dialog was ever accepted; until then, editing starts from the datamap's full size.
 */
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
	internal class DownsampleDevice : BModifierDevice
	{
		#region Constructor

		public DownsampleDevice()
		{
			m_eDeviceType			= EDeviceType.ModifierDownsample;
			m_eDeviceIdentifier		= EBlockIdentifier.DeviceModifierDownsample;
			m_eDeviceGroup			= EDeviceGroup.Modifier;
			m_zDeviceTitle			= Resources.zDevices_Modifiers_DownsampleDevice_Title;
			m_zDeviceName			= Resources.zDevices_Modifiers_DownsampleDevice_Name;
			m_zDeviceComment		= Resources.zDevices_Modifiers_DownsampleDevice_Title;
			m_lFileBlockSizeInBytes	= FILE_BLOCK_SIZE;
			m_lMemoryUsed			= 1;

			// Runs after the identity fields are set; the target size becomes the datamap's size
			// when one exists, otherwise zero.
			Default();
		}

		#endregion

		#region Constants

		private const string FILE_BLOCK_NAME		= "DevicesModifiersDownsampleDevice";
		private const uint FILE_BLOCK_VERSION		= 0x01000000;
		private const long FILE_BLOCK_SIZE			= 144;
		private const long FILE_BLOCK_PROPERTIES_LENGTH = 12; // m_iNewWidth, m_iNewLength, m_nArePropertiesEdited
		private const int FILE_BLOCK_PADDING		= 4;
		/// <summary>
		/// Device-specific fields counted in the properties string; `ParsePropertiesString` expects
		/// this plus four header fields, 3 + 4 = 7 parts.
		/// </summary>
		private const int PROPERTIES_COUNT			= 3;

		public static string FileBlockName => FILE_BLOCK_NAME;
		public static long FileBlockSize => FILE_BLOCK_SIZE;
		public static uint FileBlockVersion => FILE_BLOCK_VERSION;

		#endregion

		#region Private/protected members

		private Downsample m_cDownsample = new();
		private int m_iNewWidth;
		private int m_iNewLength;
		/// <summary>
		/// Set when the dialog is accepted and kept in the binary block, but not in the properties
		/// string.
		/// </summary>
		private bool m_nArePropertiesEdited;

		#endregion

		#region Properties

		public int NewWidth
		{
			get => m_iNewWidth;
			set => m_iNewWidth = value;
		}

		public int NewLength
		{
			get => m_iNewLength;
			set => m_iNewLength = value;
		}

		#endregion

		#region Public methods

		public override void Default()
		{
			m_swStopwatch.Reset();

			// Zero is only a placeholder; any later `ValidateProperties` call raises it to at
			// least 2.
			m_iNewWidth = 0;
			m_iNewLength = 0;
			if (!Datamap.IsNullOrEmpty(m_cDatamap))
			{
				m_iNewWidth = m_cDatamap.Width;
				m_iNewLength = m_cDatamap.Length;
			}
		}

		public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
		{
			// Clamps the size before the dialog opens, so the dialog never starts with a value
			// outside the allowed range.
			ValidateProperties();
			if (m_nDoSkipEdit) return true;

			// Until the user has accepted the dialog once, it opens at the datamap's full size,
			// which means no reduction.
			if (!m_nArePropertiesEdited)
			{
				m_iNewWidth = m_cDatamap.Width;
				m_iNewLength = m_cDatamap.Length;
			}
			using (var form = new xformModifierDownsample())
			{
				form.dlgDownsampleDevice = this;
				// Cancelling returns false and leaves the edited flag as it was.
				if (form.ShowDialog() == DialogResult.OK)
				{
					m_nArePropertiesEdited = true;
					return true;
				}
				return false;
			}
		}

		public override bool Execute(BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			// The stopwatch is reset and started just before this call, so its elapsed time covers
			// only the downsample itself.
			bool bReturn = m_cDownsample.Execute(m_cDatamap, m_iNewWidth, m_iNewLength, cBackgroundWorker);

			m_swStopwatch.Stop();
			return bReturn;
		}

		public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			// Same as the parameterless overload, but applies the stored size to the caller's
			// datamap instead of the device's own.
			bool bReturn = m_cDownsample.Execute(cDatamap, m_iNewWidth, m_iNewLength, cBackgroundWorker);

			m_swStopwatch.Stop();
			return bReturn;
		}

		public override void ReadBlock(BinaryReader binaryReader)
		{
			// Every failed check returns before the payload is read, so the fields keep their
			// previous values. The read order below must match `WriteBlock` exactly.
			if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
				return;
			}
			if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
				return;
			}

			m_zDeviceName						= FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment					= FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

			m_iNewWidth							= binaryReader.ReadInt32();
			m_iNewLength						= binaryReader.ReadInt32();
			m_nArePropertiesEdited				= FileIO.Binary.ReadBool(binaryReader);
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			// A bad end marker is only logged; the values already read are kept.
			if (!Common.ReadDataBlockEndFields(binaryReader))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}	
			// Values loaded from a file are clamped against whatever datamap is current now.
			ValidateProperties();
		}

		public override void WriteBlock(BinaryWriter binaryWriter)
		{
			Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
			Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
			FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
			binaryWriter.Write(m_iNewWidth);
			binaryWriter.Write(m_iNewLength);
			FileIO.Binary.WriteBool(binaryWriter, m_nArePropertiesEdited);
			// Padding after the flag keeps the block at `FILE_BLOCK_SIZE`, which the reader
			// checks.
			FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			Common.WriteDataBlockEndFields(binaryWriter);
		}
		#endregion

		#region Methods

		public void Copy(DownsampleDevice cSource)
		{
			m_cColorset	= cSource.m_cColorset;
			// Takes the source's colorset, datamap and target size; the name, comment and edited
			// flag are not copied.
			m_cDatamap	= cSource.Datamap;

			m_iNewWidth		= cSource.NewWidth;
			m_iNewLength	= cSource.NewLength;
		}

		public void SetProperties(int iNewWidth, int iNewLength)
		{
			m_iNewWidth = iNewWidth;
			m_iNewLength = iNewLength;
			ValidateProperties();
		}

		protected override string CreatePropertiesString()
		{
			try
			{
				var sb = new StringBuilder();

				sb.Append(Enumx.ToIntToString(m_eDeviceIdentifier));	sb.Append(",");
				sb.Append(Enumx.ToIntToString(m_eDeviceGroup));			sb.Append(",");
				sb.Append(m_zDeviceTitle);								sb.Append(",");
				// Commas in the name and comment become semicolons, for example "a,b" becomes
				// "a;b", so splitting yields exactly seven fields. The title is not treated this
				// way.
				sb.Append(m_zDeviceName?.Replace(',', ';'));			sb.Append(",");
				sb.Append(m_zDeviceComment?.Replace(',', ';'));			sb.Append(",");

				sb.Append(Convert.ToString(m_iNewWidth));				sb.Append(",");
				sb.Append(Convert.ToString(m_iNewLength));

				return sb.ToString();
			}
			catch
			{
				// Any exception produces an empty string.
				return String.Empty;
			}
		}

		protected override bool ParsePropertiesString(string zProperties)
		{
			try
			{
				int iCounter = 0;

				string[] zparts = zProperties.Split(',');
				// The order is identifier, group, title, name, comment, width, length.
				if (zparts.Length != PROPERTIES_COUNT + 4)
				{
					throw new FormatException();
				}

				if (Enumx.ParseIntString(zparts[iCounter++], out EBlockIdentifier	eDeviceIdentifier))
				{
					if (eDeviceIdentifier != m_eDeviceIdentifier)
					{
						throw new FormatException();
					}
				}
				else
				{
					throw new FormatException();
				}

				if (Enumx.ParseIntString(zparts[iCounter++], out EDeviceGroup eDeviceGroup))
				{
					if (eDeviceGroup != m_eDeviceGroup)
					{
						throw new FormatException();
					}
				}
				else
				{
					throw new FormatException();
				}

				// The title must match exactly, so the string is rejected if it came from a device
				// with a different title.
				if (!String.Equals(zparts[iCounter++], m_zDeviceTitle))
				{
					throw new FormatException();
				}

				// Name and comment are cut to their fixed lengths so they fit the binary block
				// fields.
				m_zDeviceName	= Stringx.Left(zparts[iCounter++], DEVICE_NAME_LENGTH);
				m_zDeviceComment= Stringx.Left(zparts[iCounter++], DEVICE_COMMENT_LENGTH);

				if (Int32.TryParse(zparts[iCounter++], out int iValue))
				{
					m_iNewWidth = iValue;
				}
				else
				{
					throw new FormatException();
				}
				if (Int32.TryParse(zparts[iCounter++], out iValue))
				{
					m_iNewLength = iValue;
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
				// `Default` resets only the size. If parsing fails at the width or length, the
				// name and comment have already been replaced.
				Default();
				return false;
			}
		}

		protected override void ValidateProperties()
		{
			if (Datamap.IsNullOrEmpty(m_cDatamap))
			{
				// With no datamap, both values are kept in 2..1,000,000. With a datamap, the upper
				// bound is its current size, so the device never enlarges: on a 512-wide map, 800
				// becomes 512 and 1 becomes 2.
				m_iNewWidth = Numberx.Clamp(m_iNewWidth, 2, 1000000);
				m_iNewLength = Numberx.Clamp(m_iNewLength, 2, 1000000);
			}
			else
			{
				m_iNewWidth = Numberx.Clamp(m_iNewWidth, 2, m_cDatamap.Width);
				m_iNewLength = Numberx.Clamp(m_iNewLength, 2, m_cDatamap.Length);
			}
		}

		#endregion
	}
}
