/*
 * Wraps the despike modifier as a configurable device with three parameters: a minimum distance, a
 * reduce-by percent and a pass count. Each Execute overload times one run of the shared Despike
 * instance on either the device's own datamap or a caller-supplied one. The parameters are kept in
 * range by ValidateProperties, which runs after editing starts, after a file read and after a
 * properties-string parse. They persist in two forms: a fixed-size binary file block and a
 * comma-separated properties string. Each form has a reader and a writer whose field order must
 * match.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers;
using Common = QUAMERA.HMES.FileFormats.Hmes.Common;

internal class DespikeDevice : BModifierDevice, IModifierDevice, IDevice
{
	private const string FILE_BLOCK_NAME = "DevicesModifiersDespikeDevice";

	private const uint FILE_BLOCK_VERSION = 16777216u;

	/// <summary>
	/// The constructor, ReadBlock and WriteBlock each pass the literal 144 rather than this
	/// constant, so all of them must change together with it.
	/// </summary>
	private const long FILE_BLOCK_SIZE = 144L;

	/// <summary>
	/// The three parameters take 12 bytes: one 4-byte float and two 4-byte ints.
	/// </summary>
	private const long FILE_BLOCK_PROPERTIES_LENGTH = 12L;

	/// <summary>
	/// Number of padding bytes written after the parameters and skipped on read.
	/// </summary>
	private const int FILE_BLOCK_PADDING = 4;

	private const int PROPERTIES_COUNT = 3;

	private float m_fMinimumDistance;

	private int m_iReduceByPercent;

	private int m_iPasses;

	/// <summary>
	/// A single Despike instance does the actual work for both Execute overloads.
	/// </summary>
	private QUAMERA.HMES.Modifier.Despike m_cDespike = new QUAMERA.HMES.Modifier.Despike();

	public static string FileBlockName => "DevicesModifiersDespikeDevice";

	public static long FileBlockSize => 144L;

	public static uint FileBlockVersion => 16777216u;

	public float MinimumDistance
	{
		get
		{
			return m_fMinimumDistance;
		}
		set
		{
			m_fMinimumDistance = value;
		}
	}

	public int ReduceByPercent
	{
		get
		{
			return m_iReduceByPercent;
		}
		set
		{
			m_iReduceByPercent = value;
		}
	}

	public int Passes
	{
		get
		{
			return m_iPasses;
		}
		set
		{
			m_iPasses = value;
		}
	}

	public DespikeDevice()
	{
		m_eDeviceType = QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierDespike;
		m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierDespike;
		m_eDeviceGroup = EDeviceGroup.Modifier;
		m_zDeviceTitle = QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_DespikeDevice_Title;
		m_zDeviceName = QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_DespikeDevice_Name;
		m_zDeviceComment = QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_DespikeDevice_Title;
		m_lFileBlockSizeInBytes = 144L;
		m_nDoesSupportTerrainStackMask = true;
		// The initial values 0.01, 100 and 1 already lie inside the ValidateProperties ranges.
		Default();
	}

	public override void Default()
	{
		m_swStopwatch.Reset();
		m_fMinimumDistance = 0.01f;
		m_iReduceByPercent = 100;
		m_iPasses = 1;
	}

	public override bool Edit(QUAMERA.HMES.Editor.Viewport.xUCViewportControl cViewportControl)
	{
		// Clamps first so the dialog starts from in-range values; if editing is skipped, this
		// counts as success.
		ValidateProperties();
		if (m_nDoSkipEdit)
		{
			return true;
		}
		using (xformModifierDespike formModifierDespike = new xformModifierDespike())
		{
			// The form receives this instance itself, and only an OK result counts as a successful
			// edit.
			formModifierDespike.dlgDespikeDevice = this;
			if (formModifierDespike.ShowDialog() == DialogResult.OK)
			{
				return true;
			}
			return false;
		}
	}

	public override bool Execute(BackgroundWorker cBackgroundWorker)
	{
		// Reset before Start makes the elapsed time cover only this run.
		m_swStopwatch.Reset();
		m_swStopwatch.Start();
		// Operates on the device's own m_cDatamap and passes the worker through for progress or
		// cancellation.
		bool result = m_cDespike.Execute(m_cDatamap, m_fMinimumDistance, m_iReduceByPercent, m_iPasses, cBackgroundWorker);
		m_swStopwatch.Stop();
		return result;
	}

	public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
	{
		m_swStopwatch.Reset();
		m_swStopwatch.Start();
		// Same as the other overload, but runs on the caller's datamap instead of m_cDatamap.
		bool result = m_cDespike.Execute(cDatamap, m_fMinimumDistance, m_iReduceByPercent, m_iPasses, cBackgroundWorker);
		m_swStopwatch.Stop();
		return result;
	}

	public override void ReadBlock(BinaryReader binaryReader)
	{
		// If the size or the name/version check fails, the method returns before reading any
		// fields, so the current values stay unchanged and are not revalidated.
		if (!Common.ReadDataBlockStartFields(binaryReader, 144L))
		{
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
			return;
		}
		if (!Common.ReadDataBlockNameVersionFields(binaryReader, "DevicesModifiersDespikeDevice", 16777216u))
		{
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
			return;
		}
		// Field order must mirror WriteBlock: name, comment, float distance, int percent, int
		// passes, then 4 padding bytes.
		m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
		m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
		m_fMinimumDistance = binaryReader.ReadSingle();
		m_iReduceByPercent = binaryReader.ReadInt32();
		m_iPasses = binaryReader.ReadInt32();
		binaryReader.ReadBytes(4);
		// A bad end marker is only logged, and the values already read are kept.
		if (!Common.ReadDataBlockEndFields(binaryReader))
		{
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
		}
		// Clamps values from the file, so an out-of-range stored pass count of 9 becomes 5.
		ValidateProperties();
	}

	public override void WriteBlock(BinaryWriter binaryWriter)
	{
		Common.WriteDataBlockStartFields(binaryWriter, 144L);
		Common.WriteDataBlockNameVersionFields(binaryWriter, "DevicesModifiersDespikeDevice", 16777216u);
		Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
		Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
		binaryWriter.Write(m_fMinimumDistance);
		binaryWriter.Write(m_iReduceByPercent);
		binaryWriter.Write(m_iPasses);
		Binary.WritePadding(binaryWriter, 4);
		Common.WriteDataBlockEndFields(binaryWriter);
	}

	/// <summary>
	/// Shares the source's datamap and colorset references and copies the three parameters; name
	/// and comment are not copied.
	/// </summary>
	public void Copy(DespikeDevice cSource)
	{
		m_cDatamap = cSource.Datamap;
		m_cColorset = cSource.Colorset;
		m_fMinimumDistance = cSource.MinimumDistance;
		m_iReduceByPercent = cSource.ReduceByPercent;
		m_iPasses = cSource.Passes;
	}

	/// <summary>
	/// Emits eight comma-separated fields: identifier, group, title, name, comment, distance,
	/// percent, passes. For the defaults, the last three read "0.00999999978,100,1".
	/// </summary>
	protected override string CreatePropertiesString()
	{
		try
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
			stringBuilder.Append(",");
			stringBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
			stringBuilder.Append(",");
			stringBuilder.Append(m_zDeviceTitle);
			stringBuilder.Append(",");
			// Commas in user text become semicolons so ParsePropertiesString still splits into
			// exactly eight fields; a null name gives an empty field.
			stringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
			stringBuilder.Append(",");
			stringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
			stringBuilder.Append(",");
			// G9 with the invariant culture writes enough digits to round-trip the float,
			// independent of the locale's decimal separator.
			stringBuilder.Append(m_fMinimumDistance.ToString("G9", CultureInfo.InvariantCulture));
			stringBuilder.Append(",");
			stringBuilder.Append(Convert.ToString(m_iReduceByPercent));
			stringBuilder.Append(",");
			stringBuilder.Append(Convert.ToString(m_iPasses));
			return stringBuilder.ToString();
		}
		catch
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Fields are read in CreatePropertiesString order. Identifier, group and title must match this
	/// device. Name and comment are truncated to their fixed lengths.
	/// </summary>
	protected override bool ParsePropertiesString(string zProperties)
	{
		try
		{
			int iIndex = 0;
			// Any count other than eight is rejected, including a name or comment that still
			// contains a comma.
			if (zProperties.Split(',').Length != 8)
			{
				throw new FormatException();
			}
			if (Enumx.ParseIntString<EBlockIdentifier>(zProperties.Split(',')[iIndex++], out var eDeviceIdentifier))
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
			if (Enumx.ParseIntString<EDeviceGroup>(zProperties.Split(',')[iIndex++], out EDeviceGroup eDeviceGroup))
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
			if (!string.Equals(zProperties.Split(',')[iIndex++], m_zDeviceTitle))
			{
				throw new FormatException();
			}
			m_zDeviceName = Stringx.Left(zProperties.Split(',')[iIndex++], DEVICE_NAME_LENGTH);
			m_zDeviceComment = Stringx.Left(zProperties.Split(',')[iIndex++], DEVICE_COMMENT_LENGTH);
			if (float.TryParse(zProperties.Split(',')[iIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out var fValue))
			{
				m_fMinimumDistance = fValue;
			}
			else
			{
				throw new FormatException();
			}
			if (int.TryParse(zProperties.Split(',')[iIndex++], out var iValue))
			{
				m_iReduceByPercent = iValue;
			}
			else
			{
				throw new FormatException();
			}
			if (int.TryParse(zProperties.Split(',')[iIndex++], out iValue))
			{
				m_iPasses = iValue;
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
			// Any failure, including a null string, resets all three parameters to defaults. This
			// also discards a name, comment or parameter already assigned before the failing
			// field.
			Default();
			return false;
		}
	}

	protected override void ValidateProperties()
	{
		// Allowed ranges are distance 0.001 to 1, percent 1 to 200 and passes 1 to 5; for example,
		// a percent of 0 becomes 1.
		m_fMinimumDistance = Numberx.Clamp(m_fMinimumDistance, 0.001f, 1f);
		m_iReduceByPercent = Numberx.Clamp(m_iReduceByPercent, 1, 200);
		m_iPasses = Numberx.Clamp(m_iPasses, 1, 5);
	}
}
