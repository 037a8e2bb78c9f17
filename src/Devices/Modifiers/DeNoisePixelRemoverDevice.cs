/*
 * Wraps a pixel-removal filter as a modifier device that holds a pixel size and a variance. The
 * user edits these in a dialog, the filter runs on a datamap, and the two settings are saved and
 * restored either as a fixed-size binary block or as a comma-separated properties string.
 * SetProperties, ReadBlock and ParsePropertiesString all finish by calling ValidateProperties, and
 * Edit calls it before opening the dialog. The plain PixelSize and Variance setters do not
 * validate. Execute always runs a Three pass first, then adds the Five and Seven passes in that
 * order for the larger sizes.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Filter;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers;
using Common = QUAMERA.HMES.FileFormats.Hmes.Common;

/// <summary>
/// Class that defines the Modifier Device for Pixel Removing.
/// </summary>
internal class DeNoisePixelRemoverDevice: BModifierDevice, IModifierDevice
	{
	private const String FILE_BLOCK_NAME = "DevicesModifiersDeNoisePixelRemoverDevice";
	private const UInt32 FILE_BLOCK_VERSION = 0x01000000;

	/// <summary>
	/// Byte count passed to the block start fields on both read and write, and given to the base
	/// class; it must change whenever the fields WriteBlock emits change.
	/// </summary>
	private const Int64 FILE_BLOCK_SIZE = 144;

	/// <summary>
	/// Matches the pixel size written as Int32 (4 bytes) plus the variance written as Single (4
	/// bytes).
	/// </summary>
	private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 8;

	/// <summary>
	/// Padding bytes written after the variance and skipped on read; the two counts must match.
	/// </summary>
	private const Int32 FILE_BLOCK_PADDING = 8;

	/// <summary>
	/// The two device-specific fields. ParsePropertiesString expects these plus five common ones
	/// (identifier, group, title, name, comment), so seven fields in all.
	/// </summary>
	private const Int32 PROPERTIES_COUNT = 2;

	private PixelRemover.EPixelSize m_ePixelSize;
		private Single m_fVariance;

		/// <summary>
		/// A single filter instance shared by both Execute overloads.
		/// </summary>
		private readonly PixelRemover m_cPixelRemover = new ();

	public DeNoisePixelRemoverDevice ()
		{
		m_eDeviceType = DeviceManager.EDeviceType.ModifierDeNoisePixelRemover;

		m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierDeNoisePixelRemover;

		m_eDeviceGroup = EDeviceGroup.Modifier;

		m_zDeviceTitle = Resources.zDevices_Modifiers_DeNoisePixelRemoverDevice_Title;

		m_zDeviceName = Resources.zDevices_Modifiers_DeNoisePixelRemoverDevice_Name;

		// The comment starts out as the title resource, not as separate comment text.
		m_zDeviceComment = Resources.zDevices_Modifiers_DeNoisePixelRemoverDevice_Title;

		m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

		// Called last, so the stopwatch and both settings begin at their defaults.
		Default();
		}

	public static String FileBlockName
		{
		get
			{
			return FILE_BLOCK_NAME;
			}
		}

	public static Int64 FileBlockSize
		{
		get
			{
			return FILE_BLOCK_SIZE;
			}
		}

	public static UInt32 FileBlockVersion
		{
		get
			{
			return FILE_BLOCK_VERSION;
			}
		}

	public PixelRemover.EPixelSize PixelSize
		{
		get
			{
			return m_ePixelSize;
			}
		set
			{
			m_ePixelSize = value;
			}
		}

	public Single Variance
		{
		get
			{
			return m_fVariance;
			}
		set
			{
			m_fVariance = value;
			}
		}

	/// <summary>
	/// Resets timing and restores pixel size Three and variance 1.0; name and comment are left
	/// unchanged.
	/// </summary>
	public override void Default ()
		{
		m_swStopwatch.Reset();
		m_ePixelSize = PixelRemover.EPixelSize.Three;
		m_fVariance = 1.0f;
		}

	public override Boolean Edit (xUCViewportControl cViewportControl)
		{
		// Clamps any values set earlier, so the dialog opens with in-range settings; this runs
		// even when the dialog is skipped.
		ValidateProperties();

		// With the skip flag set, the edit counts as accepted and no UI is shown.
		if (m_nDoSkipEdit)
			{
			return true;
			}

		using var dlg = new xformModifierDeNoisePixelRemover();

		dlg.dlgDeNoisePixelRemoverDevice = this;

		// Only OK counts as success; any other dialog result returns false.
		return dlg.ShowDialog() == DialogResult.OK;
		}

	/// <summary>
	/// Filters the device's own m_cDatamap, and the stopwatch times all passes together.
	/// </summary>
	public override Boolean Execute (BackgroundWorker cBackgroundWorker)
		{
		m_swStopwatch.Reset();
		m_swStopwatch.Start();

		Boolean bResult;

		// Sizes run cumulatively on the same datamap: Five runs Three then Five, and Seven runs
		// Three, Five and Seven. Each call overwrites the result, so only the final pass decides
		// the return value.
		switch (m_ePixelSize)
			{
			case PixelRemover.EPixelSize.Five:
				bResult = m_cPixelRemover.Execute(m_cDatamap, PixelRemover.EPixelSize.Three, m_fVariance, cBackgroundWorker);
				bResult = m_cPixelRemover.Execute(m_cDatamap, PixelRemover.EPixelSize.Five, m_fVariance, cBackgroundWorker);
				break;

			case PixelRemover.EPixelSize.Seven:
				bResult = m_cPixelRemover.Execute(m_cDatamap, PixelRemover.EPixelSize.Three, m_fVariance, cBackgroundWorker);
				bResult = m_cPixelRemover.Execute(m_cDatamap, PixelRemover.EPixelSize.Five, m_fVariance, cBackgroundWorker);
				bResult = m_cPixelRemover.Execute(m_cDatamap, PixelRemover.EPixelSize.Seven, m_fVariance, cBackgroundWorker);
				break;

			// Three, and any other value, ends up here as a single Three pass.
			default:
				bResult = m_cPixelRemover.Execute(m_cDatamap, PixelRemover.EPixelSize.Three, m_fVariance, cBackgroundWorker);
				break;
			}

		m_swStopwatch.Stop();

		return bResult;
		}

	/// <summary>
	/// Same pass sequence as the other overload, but applied to the caller's datamap instead of
	/// m_cDatamap.
	/// </summary>
	public override Boolean Execute (Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
		m_swStopwatch.Reset();
		m_swStopwatch.Start();

		Boolean result;

		switch (m_ePixelSize)
			{
			case PixelRemover.EPixelSize.Five:
				result = m_cPixelRemover.Execute(cDatamap, PixelRemover.EPixelSize.Three, m_fVariance, cBackgroundWorker);
				result = m_cPixelRemover.Execute(cDatamap, PixelRemover.EPixelSize.Five, m_fVariance, cBackgroundWorker);
				break;

			case PixelRemover.EPixelSize.Seven:
				result = m_cPixelRemover.Execute(cDatamap, PixelRemover.EPixelSize.Three, m_fVariance, cBackgroundWorker);
				result = m_cPixelRemover.Execute(cDatamap, PixelRemover.EPixelSize.Five, m_fVariance, cBackgroundWorker);
				result = m_cPixelRemover.Execute(cDatamap, PixelRemover.EPixelSize.Seven, m_fVariance, cBackgroundWorker);
				break;

			default:
				result = m_cPixelRemover.Execute(cDatamap, PixelRemover.EPixelSize.Three, m_fVariance, cBackgroundWorker);
				break;
			}

		m_swStopwatch.Stop();

		return result;
		}

	/// <summary>
	/// If the start or name/version check fails, the method returns early and the current settings
	/// stay as they were.
	/// </summary>
	public override void ReadBlock (BinaryReader binaryReader)
		{
		// Read the data block start fields.
		if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
			{
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
				System.Reflection.MethodBase.GetCurrentMethod(),
				Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
			return;
			}

		// Read the data block name and version fields.
		if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
			{
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
				System.Reflection.MethodBase.GetCurrentMethod(),
				Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
			return;
			}

		// Read the data block properties.
		m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);

		m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

		// Field order must mirror WriteBlock: name, comment, pixel size as Int32, variance as
		// Single, then padding. The integer is cast to the enum without a range check and is
		// clamped later by ValidateProperties.
		m_ePixelSize = (PixelRemover.EPixelSize) binaryReader.ReadInt32();
		m_fVariance = binaryReader.ReadSingle();

		// Padding is read and discarded.
		binaryReader.ReadBytes(FILE_BLOCK_PADDING);

		// Read the data block end fields.
		if (!Common.ReadDataBlockEndFields(binaryReader))
			{
			// A bad end marker is only logged; the values already read are kept.
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
				System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}

		// Clamps whatever was read; for example, a stored variance of 80 becomes 50.
		ValidateProperties();
		}

	public override void WriteBlock (BinaryWriter binaryWriter)
		{
		// Write the data block start fields.
		Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

		// Write the data block name and version fields.
		Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

		// Write the data block properties.
		Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);

		Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

		// The enum is stored as its integer value, which ReadBlock casts back.
		binaryWriter.Write((Int32) m_ePixelSize);
		binaryWriter.Write(m_fVariance);

		Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

		// Write the data block end fields.
		Common.WriteDataBlockEndFields(binaryWriter);
		}

	/// <summary>
	/// Takes the source's colorset, datamap and both settings, but not its name or comment, and
	/// runs no validation.
	/// </summary>
	public void Copy (DeNoisePixelRemoverDevice cSource)
		{
		m_cColorset = cSource.Colorset;
		m_cDatamap = cSource.Datamap;
		m_ePixelSize = cSource.PixelSize;
		m_fVariance = cSource.Variance;
		}

	/// <summary>
	/// Applies the values and clamps them; for example, a variance of -2 is stored as 0.
	/// </summary>
	public void SetProperties (PixelRemover.EPixelSize ePixelSize, Single fVariance)
		{
		m_ePixelSize = ePixelSize;
		m_fVariance = fVariance;
		ValidateProperties();
		}

	protected override String CreatePropertiesString ()
		{
		try
			{
			var sbProperties = new StringBuilder();

			sbProperties.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
			sbProperties.Append(",");

			sbProperties.Append(Enumx.ToIntToString(m_eDeviceGroup));
			sbProperties.Append(",");

			sbProperties.Append(m_zDeviceTitle);
			sbProperties.Append(",");

			// Commas in the free text become semicolons so the split in ParsePropertiesString sees
			// the expected field count. A null name or comment appends nothing, leaving an empty
			// field.
			sbProperties.Append(m_zDeviceName?.Replace(',', ';'));
			sbProperties.Append(",");

			sbProperties.Append(m_zDeviceComment?.Replace(',', ';'));
			sbProperties.Append(",");

			sbProperties.Append(Enumx.ToIntToString(m_ePixelSize));
			sbProperties.Append(",");

			// G9 with the invariant culture writes a Single independent of locale; for example,
			// 1.0f becomes "1" and 0.25f becomes "0.25".
			sbProperties.Append(m_fVariance.ToString("G9", CultureInfo.InvariantCulture));

			return sbProperties.ToString();
			}
		catch
			{
			// Any failure produces an empty string rather than an exception.
			return string.Empty;
			}
		}

	protected override Boolean ParsePropertiesString (String zProperties)
		{
		try
			{
			var nDevicePropertyIndex = 0;

			var aFields = zProperties.Split(new[] { ',' }, StringSplitOptions.None);
			// Any field count other than seven throws, and the catch below turns that into a false
			// result.
			if (aFields.Length != PROPERTIES_COUNT + 5)
				{
				throw new FormatException();
				}

			// device identifier
			if (Enumx.ParseIntString<EBlockIdentifier>(aFields[nDevicePropertyIndex++], out var eDeviceIdentifier))
				{
				// Identifier, group and title must all equal this device's own values, so a string
				// made for another device type is refused.
				if (eDeviceIdentifier != m_eDeviceIdentifier)
					{
					throw new FormatException();
					}
				}
			else
				{
				throw new FormatException();
				}

			// device group
			if (Enumx.ParseIntString<EDeviceGroup>(aFields[nDevicePropertyIndex++], out var eDeviceGroup))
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

			// device title
			if (!string.Equals(aFields[nDevicePropertyIndex++], m_zDeviceTitle))
				{
				throw new FormatException();
				}

			// device name
			m_zDeviceName = Stringx.Left(aFields[nDevicePropertyIndex++], DEVICE_NAME_LENGTH);

			// device comment
			m_zDeviceComment = Stringx.Left(aFields[nDevicePropertyIndex++], DEVICE_COMMENT_LENGTH);

			// pixel size
			if (Enumx.ParseIntString<PixelRemover.EPixelSize>(aFields[nDevicePropertyIndex++], out var ePixelSize))
				{
				m_ePixelSize = ePixelSize;
				}
			else
				{
				throw new FormatException();
				}

			// variance
			if (Single.TryParse(aFields[nDevicePropertyIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var fVariance))
				{
				m_fVariance = fVariance;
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
			// Every mismatch or parse failure lands here. Pixel size and variance revert to their
			// defaults, but a name or comment assigned earlier in the try block stays.
			Default();
			return false;
			}
		}

		/// <summary>
		/// Clamps pixel size to Three..Seven by the enum's numeric order, and variance to 0..50;
		/// for example, 75 becomes 50 and -1 becomes 0.
		/// </summary>
		protected override void ValidateProperties ()
			{
			if (m_ePixelSize < PixelRemover.EPixelSize.Three)
				{
				m_ePixelSize = PixelRemover.EPixelSize.Three;
				}

			if (m_ePixelSize > PixelRemover.EPixelSize.Seven)
				{
				m_ePixelSize = PixelRemover.EPixelSize.Seven;
				}

			if (m_fVariance < 0.0f)
				{
				m_fVariance = 0.0f;
				}

			if (m_fVariance > 50.0f)
				{
				m_fVariance = 50.0f;
				}
			}
		}
