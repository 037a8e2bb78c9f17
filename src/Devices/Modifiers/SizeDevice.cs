/*
 * Stores and edits the settings for a modifier step that changes a datamap's width and length, and
 * hands them to a Size worker that does the resize. The settings are new width, new length,
 * placement, custom X/Y offsets, fill style and custom fill value. The dialog writes them, and
 * SetProperties, ReadBlock and ParsePropertiesString also write them; each of those paths ends in
 * ValidateProperties, which clamps every value into range. They persist two ways: as a fixed-size
 * binary block (ReadBlock/WriteBlock must keep the same field order) and as a 12-field
 * comma-separated string. Both Execute overloads pass the current settings unchanged to
 * Size.Execute and time the call with the shared stopwatch.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers;
using Common = QUAMERA.HMES.FileFormats.Hmes.Common;

/// <summary>
///     Modifier device that resizes a datamap to a new user-specified size.
/// </summary>
internal class SizeDevice : BModifierDevice
{
	/// <summary>
	/// Block name and version are checked together in ReadBlock; a block whose name or version
	/// differs is skipped rather than parsed.
	/// </summary>
	private const string FILE_BLOCK_NAME = "DevicesModifiersSizeDevice";

	private const uint FILE_BLOCK_VERSION = 16777216u;

	/// <summary>
	/// ReadBlock, WriteBlock and the constructor each use the literal 160 rather than this
	/// constant, so changing the block size means changing all four places.
	/// </summary>
	private const long FILE_BLOCK_SIZE = 160L;

	private const long FILE_BLOCK_PROPERTIES_LENGTH = 32L;

	/// <summary>
	/// ReadBlock and WriteBlock pass a literal 0 for padding rather than this constant, so editing
	/// it alone does not change the file layout.
	/// </summary>
	private const int FILE_BLOCK_PADDING = 0;

	private const int PROPERTIES_COUNT = 8;

	/// <summary>
	/// Worker that performs the resize; both Execute overloads delegate to it with the fields
	/// below.
	/// </summary>
	private Size m_cSize = new Size();

	private int m_iNewWidth;

	private int m_iNewLength;

	private Size.EPlacement m_ePlacement;

	private int m_iCustomXOffset;

	private int m_iCustomYOffset;

	private Size.EFillStyle m_eFillStyle;

    private float m_fCustomFillValue;

    /// <summary>
    /// Set only when the edit dialog closes with OK, and saved in the binary block. While it is
    /// false, Edit replaces width and length with the datamap's current size before showing the
    /// dialog.
    /// </summary>
    private bool m_nArePropertiesEdited;

    public int NewWidth
    {
        get
        {
            return m_iNewWidth;
        }
        set
        {
            m_iNewWidth = value;
        }
    }

    public int NewLength
    {
        get
        {
            return m_iNewLength;
        }
        set
        {
            m_iNewLength = value;
        }
    }

    public Size.EPlacement Placement
    {
        get
        {
            return m_ePlacement;
        }
        set
        {
            m_ePlacement = value;
        }
    }

    public int CustomXOffset
    {
        get
        {
            return m_iCustomXOffset;
        }
        set
        {
            m_iCustomXOffset = value;
        }
    }

    public int CustomYOffset
    {
        get
        {
            return m_iCustomYOffset;
        }
        set
        {
            m_iCustomYOffset = value;
        }
    }

    public Size.EFillStyle FillStyle
    {
        get
        {
            return m_eFillStyle;
        }
        set
        {
            m_eFillStyle = value;
        }
    }

    public float CustomFillValue
    {
        get
        {
            return m_fCustomFillValue;
        }
        set
        {
            m_fCustomFillValue = value;
        }
    }

    public static string FileBlockName => FILE_BLOCK_NAME;

    public static long FileBlockSize => FILE_BLOCK_SIZE;

    public static uint FileBlockVersion => FILE_BLOCK_VERSION;

    public SizeDevice()
	{
		// The title resource is used for both the title and the initial comment.
		m_eDeviceType = DeviceManager.EDeviceType.ModifierSize;
		m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierSize;
		m_eDeviceGroup = EDeviceGroup.Modifier;
		m_zDeviceTitle = Resources.zDevices_Modifiers_SizeDevice_Title;
		m_zDeviceName = Resources.zDevices_Modifiers_SizeDevice_Name;
		m_zDeviceComment = Resources.zDevices_Modifiers_SizeDevice_Title;
		// Same value as FILE_BLOCK_SIZE.
		m_lFileBlockSizeInBytes = 160L;
		m_lMemoryUsed = 1L;
		// Default runs last so the property fields start from a known state, sized to the datamap
		// if one is already attached.
		Default();
	}

	public override void Default()
	{
		m_swStopwatch.Reset();
		// 2 matches the lower bound that ValidateProperties enforces for width and length.
		m_iNewWidth = 2;
		m_iNewLength = 2;
		m_ePlacement = Size.EPlacement.Centered;
		m_iCustomXOffset = 0;
		m_iCustomYOffset = 0;
		m_eFillStyle = Size.EFillStyle.Wrap;
		m_fCustomFillValue = 50f;
		// With a non-empty datamap the defaults become a no-op resize, for example a 512 by 256
		// map gives width 512 and length 256.
		if (!Datamap.IsNullOrEmpty(m_cDatamap))
		{
			m_iNewWidth = m_cDatamap.Width;
			m_iNewLength = m_cDatamap.Length;
		}
	}

	public override bool Edit(xUCViewportControl cViewportControl)
	{
		// Runs before the skip check, so even a skipped edit leaves the values clamped.
		ValidateProperties();
		if (m_nDoSkipEdit)
		{
			return true;
		}
		// Until the user has confirmed the dialog once, the dialog opens showing the datamap's
		// present size instead of stored values.
		if (!m_nArePropertiesEdited)
		{
			m_iNewWidth = m_cDatamap.Width;
			m_iNewLength = m_cDatamap.Length;
		}
		using (xformModifierSize xformModifierSize = new xformModifierSize())
		{
			// The dialog gets this device itself and works on its properties through the public
			// setters.
			xformModifierSize.dlgSizeDevice = this;
			if (xformModifierSize.ShowDialog() == DialogResult.OK)
			{
				// Only an OK result marks the properties as edited; Cancel returns false and
				// leaves the flag as it was.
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
		// Resizes the device's own datamap; the stopwatch is reset first so the elapsed time
		// covers only this run.
		bool result = m_cSize.Execute(m_cDatamap, m_iNewWidth, m_iNewLength, m_ePlacement, m_iCustomXOffset, m_iCustomYOffset, m_eFillStyle, m_fCustomFillValue, cBackgroundWorker);
		m_swStopwatch.Stop();
		return result;
	}

	public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
	{
		m_swStopwatch.Reset();
		m_swStopwatch.Start();
		// Same as the other overload but works on the datamap the caller passes, not on
		// m_cDatamap.
		bool result = m_cSize.Execute(cDatamap, m_iNewWidth, m_iNewLength, m_ePlacement, m_iCustomXOffset, m_iCustomYOffset, m_eFillStyle, m_fCustomFillValue, cBackgroundWorker);
		m_swStopwatch.Stop();
		return result;
	}

    public override void ReadBlock(BinaryReader binaryReader)
    {
        // If the stored block size is not 160 the block is logged as skipped and every property
        // keeps its current value.
        if (!Common.ReadDataBlockStartFields(binaryReader, 160L))
        {
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        }
        else if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
        {
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        }
        else
        {
            // Fields must be read in exactly the order WriteBlock writes them; enums are stored as
            // 32-bit integers and cast back without checking, which ValidateProperties later
            // corrects by clamping.
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_iNewWidth = binaryReader.ReadInt32();
            m_iNewLength = binaryReader.ReadInt32();
            m_ePlacement = (Size.EPlacement)binaryReader.ReadInt32();
            m_iCustomXOffset = binaryReader.ReadInt32();
            m_iCustomYOffset = binaryReader.ReadInt32();
            m_eFillStyle = (Size.EFillStyle)binaryReader.ReadInt32();
            m_fCustomFillValue = binaryReader.ReadSingle();
            m_nArePropertiesEdited = Binary.ReadBool(binaryReader);
            binaryReader.ReadBytes(0);
            // A bad end marker is only logged; the values already read are kept and still
            // validated.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }
            ValidateProperties();
        }
    }

    public override void WriteBlock(BinaryWriter binaryWriter)
    {
        Common.WriteDataBlockStartFields(binaryWriter, 160L);
        Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
        Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
        Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
        binaryWriter.Write(m_iNewWidth);
        binaryWriter.Write(m_iNewLength);
        binaryWriter.Write((int)m_ePlacement);
        binaryWriter.Write(m_iCustomXOffset);
        binaryWriter.Write(m_iCustomYOffset);
        binaryWriter.Write((int)m_eFillStyle);
        binaryWriter.Write(m_fCustomFillValue);
        // The edited flag is written to the block, so a loaded device opens the dialog with its
        // stored size instead of the datamap's.
        Binary.WriteBool(binaryWriter, m_nArePropertiesEdited);
        Binary.WritePadding(binaryWriter, 0);
        Common.WriteDataBlockEndFields(binaryWriter);
    }

	/// <summary>
	/// Takes the source's Colorset and Datamap plus its seven resize properties; name, comment and
	/// the edited flag keep this device's values, and no validation is run.
	/// </summary>
	public void Copy(SizeDevice cSource)
	{
		m_cColorset = cSource.Colorset;
		m_cDatamap = cSource.Datamap;
		m_iNewWidth = cSource.NewWidth;
		m_iNewLength = cSource.NewLength;
		m_ePlacement = cSource.Placement;
		m_iCustomXOffset = cSource.CustomXOffset;
		m_iCustomYOffset = cSource.CustomYOffset;
		m_eFillStyle = cSource.FillStyle;
		m_fCustomFillValue = cSource.CustomFillValue;
	}

	public void SetProperties(int iNewWidth, int iNewLength, Size.EPlacement ePlacement, int iCustomXOffset, int iCustomYOffset, Size.EFillStyle eFillStyle, float fCustomFillValue)
	{
		m_iNewWidth = iNewWidth;
		m_iNewLength = iNewLength;
		m_ePlacement = ePlacement;
		m_iCustomXOffset = iCustomXOffset;
		m_iCustomYOffset = iCustomYOffset;
		m_eFillStyle = eFillStyle;
		m_fCustomFillValue = fCustomFillValue;
		// Callers may pass any values; clamping happens here.
		ValidateProperties();
	}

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
            // Commas in the free-text name and comment become semicolons so that splitting on
            // commas still yields exactly 12 fields; the title is appended as is and must later
            // match exactly.
            stringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
            stringBuilder.Append(",");
            stringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
            stringBuilder.Append(",");
            stringBuilder.Append(Convert.ToString(m_iNewWidth));
            stringBuilder.Append(",");
            stringBuilder.Append(Convert.ToString(m_iNewLength));
            stringBuilder.Append(",");
            stringBuilder.Append(Enumx.ToIntToString(m_ePlacement));
            stringBuilder.Append(",");
            stringBuilder.Append(Convert.ToString(m_iCustomXOffset));
            stringBuilder.Append(",");
            stringBuilder.Append(Convert.ToString(m_iCustomYOffset));
            stringBuilder.Append(",");
            stringBuilder.Append(Enumx.ToIntToString(m_eFillStyle));
            stringBuilder.Append(",");
            // G9 with the invariant culture writes enough digits to read the same float back
            // regardless of the user's locale, for example 50 becomes "50" and 12.5 becomes
            // "12.5".
            stringBuilder.Append(m_fCustomFillValue.ToString("G9", CultureInfo.InvariantCulture));
            return stringBuilder.ToString();
        }
        catch
        {
            return string.Empty;
        }
    }

    protected override bool ParsePropertiesString(string zProperties)
    {
        // Position in the split array; each field is read in the order CreatePropertiesString
        // writes it.
        int index = 0;
        try
        {
            string[] azProperties = zProperties.Split(',');
            // The text form always has 12 comma-separated fields: five identity fields followed by
            // the seven properties in CreatePropertiesString order.
            if (azProperties.Length != 12)
            {
                throw new FormatException();
            }
            // The first three fields are not stored; they only confirm the text was written by
            // this kind of device, and any mismatch is treated as a format error.
            if (Enumx.ParseIntString<QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier>(azProperties[index++], out QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier eBlockIdentifier))
            {
                if (eBlockIdentifier != m_eDeviceIdentifier)
                {
                    throw new FormatException();
                }
            }
            else
            {
                throw new FormatException();
            }
            if (Enumx.ParseIntString<BDevice.EDeviceGroup>(azProperties[index++], out BDevice.EDeviceGroup eDeviceGroup))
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
            if (!string.Equals(azProperties[index++], m_zDeviceTitle))
            {
                throw new FormatException();
            }
            // Name and comment are cut to the fixed lengths used by the binary block.
            m_zDeviceName = Stringx.Left(azProperties[index++], DEVICE_NAME_LENGTH);
            m_zDeviceComment = Stringx.Left(azProperties[index++], DEVICE_COMMENT_LENGTH);
            if (int.TryParse(azProperties[index++], out int iValue))
            {
                m_iNewWidth = iValue;
            }
            else
            {
                throw new FormatException();
            }
            if (int.TryParse(azProperties[index++], out iValue))
            {
                m_iNewLength = iValue;
            }
            else
            {
                throw new FormatException();
            }
            if (Enumx.ParseIntString<Size.EPlacement>(azProperties[index++], out Size.EPlacement ePlacement))
            {
                m_ePlacement = ePlacement;
            }
            else
            {
                throw new FormatException();
            }
            if (int.TryParse(azProperties[index++], out iValue))
            {
                m_iCustomXOffset = iValue;
            }
            else
            {
                throw new FormatException();
            }
            if (int.TryParse(azProperties[index++], out iValue))
            {
                m_iCustomYOffset = iValue;
            }
            else
            {
                throw new FormatException();
            }
            if (Enumx.ParseIntString<Size.EFillStyle>(azProperties[index++], out Size.EFillStyle eFillStyle))
            {
                m_eFillStyle = eFillStyle;
            }
            else
            {
                throw new FormatException();
            }
            if (float.TryParse(azProperties[index++], NumberStyles.Float, CultureInfo.InvariantCulture, out float fValue))
            {
                m_fCustomFillValue = fValue;
            }
            else
            {
                throw new FormatException();
            }
            // Values that parse but lie out of range, such as width 1, are clamped here rather
            // than rejected.
            ValidateProperties();
            return true;
        }
        catch
        {
            // Any failure, including a null string throwing in Split, resets the resize properties
            // to defaults and returns false; name and comment already assigned are not touched by
            // Default.
            Default();
            return false;
        }
    }

	protected override void ValidateProperties()
	{
		// Width and length are held to 2 to 1,000,000: a width of 1 becomes 2 and 1,500,000
		// becomes 1,000,000.
		if (m_iNewWidth < 2)
		{
			m_iNewWidth = 2;
		}
		if (m_iNewWidth > 1000000)
		{
			m_iNewWidth = 1000000;
		}
		if (m_iNewLength < 2)
		{
			m_iNewLength = 2;
		}
		if (m_iNewLength > 1000000)
		{
			m_iNewLength = 1000000;
		}
		// Placement is clamped to the range from TopLeft to Custom by its underlying integer
		// value, so an unknown integer read from a file becomes the nearest end.
		if (m_ePlacement < Size.EPlacement.TopLeft)
		{
			m_ePlacement = Size.EPlacement.TopLeft;
		}
		if (m_ePlacement > Size.EPlacement.Custom)
		{
			m_ePlacement = Size.EPlacement.Custom;
		}
		// Custom offsets may be negative and are held to plus or minus 1,000,000.
		if (m_iCustomXOffset < -1000000)
		{
			m_iCustomXOffset = -1000000;
		}
		if (m_iCustomXOffset > 1000000)
		{
			m_iCustomXOffset = 1000000;
		}
		if (m_iCustomYOffset < -1000000)
		{
			m_iCustomYOffset = -1000000;
		}
		if (m_iCustomYOffset > 1000000)
		{
			m_iCustomYOffset = 1000000;
		}
		// Fill style is clamped to the range from Minimum to Wrap the same way as placement.
		if (m_eFillStyle < Size.EFillStyle.Minimum)
		{
			m_eFillStyle = Size.EFillStyle.Minimum;
		}
		if (m_eFillStyle > Size.EFillStyle.Wrap)
		{
			m_eFillStyle = Size.EFillStyle.Wrap;
		}
		// The custom fill value is held to 0 to 100: -5 becomes 0 and 150 becomes 100.
		if (m_fCustomFillValue < 0f)
		{
			m_fCustomFillValue = 0f;
		}
		if (m_fCustomFillValue > 100f)
		{
			m_fCustomFillValue = 100f;
		}
	}
}
