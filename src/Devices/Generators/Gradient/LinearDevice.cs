/*
 * Holds the nine settings of a linear generator device (origin, width, length, angle, start, end
 * and fill values, and an outside-fill flag) and passes them to a Linear instance that writes into
 * a datamap, timing each run with the inherited stopwatch. The settings reach the device through
 * the constructor defaults, the edit dialog, SetProperties, Copy, a fixed-size binary file block
 * or a comma-separated properties string. Every path except Copy ends in ValidateProperties, which
 * clamps the values into range. ReadBlock and WriteBlock must keep the same field order, and
 * CreatePropertiesString and ParsePropertiesString must agree on the 14-field layout.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Generator.Gradient;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Generators.Gradient
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
	internal class LinearDevice : BGeneratorDevice, IGeneratorDevice
	{
		#region Constants

		/// <summary>
		/// WriteBlock writes this name and version, and ReadBlock checks them; a block whose name
		/// or version does not match is skipped with a debug log entry and leaves the current
		/// settings unchanged.
		/// </summary>
		private const string	FILE_BLOCK_NAME				= "DevicesGeneratorsGradientLinearDevice";
		private const uint		FILE_BLOCK_VERSION			= 0x01000000;
		/// <summary>
		/// The start-field calls in ReadBlock and WriteBlock use this size, and the constructor
		/// reports it through m_lFileBlockSizeInBytes, so any change to the field layout must keep
		/// this value in step.
		/// </summary>
		private const long		FILE_BLOCK_SIZE				= 176;
		private const long		FILE_BLOCK_PROPERTIES_LENGTH= 36;
		/// <summary>
		/// These padding bytes are written after the flag and skipped on read, so the block keeps
		/// its fixed size.
		/// </summary>
		private const int		FILE_BLOCK_PADDING			= 12;

		private const int		PROPERTIES_COUNT            = 9;

		#endregion

		#region Attributes

		private int m_iX				= 0;
		private int m_iY				= 0;
		private int m_iWidth			= 0;
		private int m_iLength			= 0;
		private float m_fDegrees		= 0.0f;
		private float m_fStartValue		= 0.0f;
		private float m_fEndValue		= 0.0f;
		private float m_fFillValue		= 0.0f;
		private bool m_nFillOutside		= false;

		/// <summary>
		/// A single Linear instance is created with the device and reused by both Execute
		/// overloads.
		/// </summary>
		private Linear m_cLinear		= new Linear();

		#endregion

		#region Constructors

		/// <summary>
		/// The comment is set to the title resource, not a separate comment text; Default then
		/// fills in the starting settings.
		/// </summary>
		public LinearDevice()
		{
			m_eDeviceType = DeviceManager.EDeviceType.GeneratorGradientLinear;
			m_eDeviceIdentifier = EBlockIdentifier.DeviceGeneratorGradientLinear;
			m_eDeviceGroup = EDeviceGroup.Generator;

            m_zDeviceTitle      = Resources.zDevices_Generators_Gradient_LinearDevice_Title;
			m_zDeviceName       = Resources.zDevices_Generators_Gradient_LinearDevice_Name;
			m_zDeviceComment    = Resources.zDevices_Generators_Gradient_LinearDevice_Title;

            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            m_nDoesSupportMultiThread = true;

            Default();
		}

        #endregion

        #region Public Methods

        public static string FileBlockName { get { return FILE_BLOCK_NAME; } }
		public static long FileBlockSize { get { return FILE_BLOCK_SIZE; } }
        public static uint FileBlockVersion { get { return FILE_BLOCK_VERSION; } }

		public int X { get { return m_iX; } set { m_iX = value; } }
		public int Y { get { return m_iY; } set { m_iY = value; } }
		public int Width { get { return m_iWidth; } set { m_iWidth = value; } }
		public int Length { get { return m_iLength; } set { m_iLength = value; } }
		public float Degrees { get { return m_fDegrees; } set { m_fDegrees = value; } }
		public float StartValue { get { return m_fStartValue; } set { m_fStartValue = value; } }
		public float EndValue { get { return m_fEndValue; } set { m_fEndValue = value; } }
		public float FillValue { get { return m_fFillValue; } set { m_fFillValue = value; } }
		public bool FillOutside { get { return m_nFillOutside; } set { m_nFillOutside = value; } }

		#endregion

		#region IDevice Members

		/// <summary>
		/// This also resets the stopwatch, so the timing from an earlier Execute is cleared. The
		/// defaults give a 1 by 1 area at angle 0 with all three values at 50, which already lie
		/// inside the ranges ValidateProperties enforces.
		/// </summary>
		public override void Default ()
		{
			m_swStopwatch.Reset();

			m_iX			= 0;
			m_iY			= 0;
			m_iWidth		= 1;
			m_iLength		= 1;
			m_fDegrees		= 0.0f;
			m_fStartValue	= 50.0f;
			m_fEndValue		= 50.0f;
			m_fFillValue	= 50.0f;
			m_nFillOutside	= false;
		}

		/// <summary>
		/// The settings are clamped before the skip check, so they are validated even when no
		/// dialog is shown. The dialog gets this instance and edits it in place; only
		/// DialogResult.OK returns true.
		/// </summary>
		public override bool Edit(xUCViewportControl cViewportControl)
		{
            ValidateProperties();

            if (m_nDoSkipEdit) return true;

			using (xformLinear xform = new xformLinear())
			{
				xform.dlgLinearDevice = this;

				if (xform.ShowDialog() == DialogResult.OK)
				{
					return(true);
				}
				else
				{
					return(false);
				}
			}
		}

		/// <summary>
		/// This overload writes into the device's own m_cDatamap, and the stopwatch times only the
		/// Linear call. It returns true whatever that call does.
		/// </summary>
		public override bool Execute (BackgroundWorker cBackgroundWorker)
		{
            m_swStopwatch.Reset();

            m_swStopwatch.Start();

            m_cLinear.Execute(m_cDatamap, m_iX, m_iY, m_iWidth, m_iLength, m_fDegrees, m_fStartValue, m_fEndValue, m_nFillOutside, m_fFillValue);

            m_swStopwatch.Stop();

            return(true);
		}

        /// <summary>
        /// This overload is the same as the one above except that it writes into the datamap passed
        /// in, not m_cDatamap.
        /// </summary>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();

            m_swStopwatch.Start();

            m_cLinear.Execute(cDatamap, m_iX, m_iY, m_iWidth, m_iLength, m_fDegrees, m_fStartValue, m_fEndValue, m_nFillOutside, m_fFillValue);

            m_swStopwatch.Stop();

            return(true);
        }

		/// <summary>
		/// Both early returns leave all settings as they were. If the end fields fail to check, the
		/// values already read are kept and the failure is only logged.
		/// </summary>
		public override void ReadBlock (BinaryReader binaryReader)
		{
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

			// The name, comment and fields below must be read in exactly the order WriteBlock
			// writes them; reading them out of order would shift every later field.
			m_zDeviceName			= Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
			m_zDeviceComment		= Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

			m_iX					= binaryReader.ReadInt32();
			m_iY					= binaryReader.ReadInt32();
			m_iWidth				= binaryReader.ReadInt32();
			m_iLength				= binaryReader.ReadInt32();
			m_fDegrees				= binaryReader.ReadSingle();
			m_fStartValue			= binaryReader.ReadSingle();
			m_fEndValue				= binaryReader.ReadSingle();
			m_fFillValue			= binaryReader.ReadSingle();
			m_nFillOutside			= Binary.ReadBool(binaryReader);

			// These bytes are skipped to match the padding WriteBlock writes.
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			if (!Common.ReadDataBlockEndFields(binaryReader))
			{
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}

            // Values loaded from a file are clamped the same way as edited ones, so an
            // out-of-range stored value, such as an angle of 400, becomes 360.
            ValidateProperties();
		}

		public override void WriteBlock (BinaryWriter binaryWriter)
		{
			Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
			Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
			
			// The name and comment are written at their fixed lengths so that the property fields
			// after them start at the same offset on every write.
			Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
			Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

			binaryWriter.Write(m_iX);
			binaryWriter.Write(m_iY);
			binaryWriter.Write(m_iWidth);
			binaryWriter.Write(m_iLength);
			binaryWriter.Write(m_fDegrees);
			binaryWriter.Write(m_fStartValue);
			binaryWriter.Write(m_fEndValue);
			binaryWriter.Write(m_fFillValue);
			Binary.WriteBool(binaryWriter, m_nFillOutside);

			Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			Common.WriteDataBlockEndFields(binaryWriter);
		}

		#endregion

        #region Private Methods

        /// <summary>
        /// Copy takes the datamap and colorset from the source along with the nine settings, but
        /// not the name or comment, and it does not call ValidateProperties.
        /// </summary>
        public void Copy(LinearDevice cSource)
		{
			m_cDatamap		= cSource.Datamap;
			m_cColorset     = cSource.Colorset;

			m_iX			= cSource.X;
			m_iY			= cSource.Y;
			m_iWidth		= cSource.Width;
			m_iLength		= cSource.Length;
			m_fDegrees		= cSource.Degrees;
			m_fStartValue	= cSource.StartValue;
			m_fEndValue		= cSource.EndValue;
			m_fFillValue	= cSource.FillValue;
			m_nFillOutside	= cSource.FillOutside;
		}

		/// <summary>
		/// Unlike Copy, this clamps its input afterwards, so passing a width of -3 stores 0.
		/// </summary>
		public void SetProperties (int iX, int iY, int iWidth, int iLength, float fDegrees, float fStartValue, float fEndValue, float fFillValue, bool nFillOutside)
		{
			m_iX				= iX;
			m_iY				= iY;
			m_iWidth			= iWidth;
			m_iLength			= iLength;
			m_fDegrees			= fDegrees;
			m_fStartValue		= fStartValue;
			m_fEndValue			= fEndValue;
			m_fFillValue		= fFillValue;
			m_nFillOutside		= nFillOutside;

            ValidateProperties();
		}

		#endregion

		#region Helper Methods 

        /// <summary>
        /// The fields are joined with commas in the order ParsePropertiesString reads them. Any
        /// exception produces an empty string, and parsing an empty string fails the field-count
        /// check.
        /// </summary>
        protected override string CreatePropertiesString()
        {
			try
			{
				StringBuilder builder = new StringBuilder();

                builder.Append(m_eDeviceIdentifier.ToIntToString());
                builder.Append(",");
                builder.Append(m_eDeviceGroup.ToIntToString());
                builder.Append(",");
                builder.Append(m_zDeviceTitle);
                builder.Append(",");
                // Commas in the name and comment become semicolons so the split in
                // ParsePropertiesString still yields 14 fields. The title is not escaped.
                builder.Append(m_zDeviceName?.Replace(',', ';'));
                builder.Append(",");
                builder.Append(m_zDeviceComment?.Replace(',', ';'));
                builder.Append(",");
                builder.Append(m_iX.ToString());
                builder.Append(",");
                builder.Append(m_iY.ToString());
                builder.Append(",");
                builder.Append(m_iWidth.ToString());
                builder.Append(",");
                builder.Append(m_iLength.ToString());
                builder.Append(",");
                // G9 with the invariant culture gives enough digits for a float to parse back to
                // the same value and keeps the decimal point as a dot, whatever the local culture.
                builder.Append(m_fDegrees.ToString("G9", CultureInfo.InvariantCulture));
                builder.Append(",");
                builder.Append(m_fStartValue.ToString("G9", CultureInfo.InvariantCulture));
                builder.Append(",");
                builder.Append(m_fEndValue.ToString("G9", CultureInfo.InvariantCulture));
                builder.Append(",");
                builder.Append(m_fFillValue.ToString("G9", CultureInfo.InvariantCulture));
                builder.Append(",");
                // bool.ToString gives "True" or "False", which bool.TryParse accepts on the way
                // back.
                builder.Append(m_nFillOutside.ToString());

                return (builder.ToString());
			}
			catch
			{
                return (string.Empty);
			}
        }

        protected override bool ParsePropertiesString(string zProperties)
        {
            int iIndex = 0;

            try
            {
                string[] zSplitString = zProperties.Split(',');

                // Five header fields (identifier, group, title, name, comment) plus the nine
                // properties give 14.
                if (zSplitString.Length is not 14) throw (new FormatException());

                if (!zSplitString[iIndex++].ParseIntString(out EBlockIdentifier nBlockIdentifier)) throw (new FormatException());
                if (!zSplitString[iIndex++].ParseIntString(out EDeviceGroup nDeviceGroup)) throw (new FormatException());
                // The title must equal this device's current title, so a string made by another
                // device type is rejected. Identifier and group are assigned only after all three
                // header checks pass.
                if (!string.Equals(zSplitString[iIndex++], m_zDeviceTitle)) throw (new FormatException());
                m_eDeviceIdentifier = nBlockIdentifier;
                m_eDeviceGroup = nDeviceGroup;

                string zName = zSplitString[iIndex++];
                // A name longer than the limit is cut to its first 32 characters; the comment on
                // the next lines is handled the same way.
                m_zDeviceName = zName.Length > DEVICE_NAME_LENGTH ? zName[..32] : zName;
                string zComment = zSplitString[iIndex++];
                m_zDeviceComment = zComment.Length > DEVICE_COMMENT_LENGTH ? zComment[..32] : zComment;

                // The first field that fails to parse throws. Fields assigned before it keep their
                // new values until the catch block resets them.
                if (int.TryParse(zSplitString[iIndex++], out int iX)) m_iX = iX; else throw (new FormatException());
                if (int.TryParse(zSplitString[iIndex++], out int iY)) m_iY = iY; else throw (new FormatException());
                if (int.TryParse(zSplitString[iIndex++], out int iWidth)) m_iWidth = iWidth; else throw (new FormatException());
                if (int.TryParse(zSplitString[iIndex++], out int iLength)) m_iLength = iLength; else throw (new FormatException());
                if (float.TryParse(zSplitString[iIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fDegrees)) m_fDegrees = fDegrees; else throw (new FormatException());
                if (float.TryParse(zSplitString[iIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fStartValue)) m_fStartValue = fStartValue; else throw (new FormatException());
                if (float.TryParse(zSplitString[iIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fEndValue)) m_fEndValue = fEndValue; else throw (new FormatException());
                if (float.TryParse(zSplitString[iIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fFillValue)) m_fFillValue = fFillValue; else throw (new FormatException());
                if (bool.TryParse(zSplitString[iIndex++], out bool nFillOutside)) m_nFillOutside = nFillOutside; else throw (new FormatException());

                ValidateProperties();

                return(true);
            }
            catch
            {
                // A null string, a wrong field count, a title mismatch or any bad number all end
                // here. Default resets the nine settings and the stopwatch, but not the
                // identifier, group, name or comment already assigned.
                Default();

                return (false);
            }
        }

        /// <summary>
        /// Each value is clamped on its own. X, Y, width and length are kept within 0 to 1000000,
        /// the angle within 0 to 360, and the three values within 0 to 100. For example, X = -5
        /// becomes 0, Degrees = 720 becomes 360, and EndValue = 150 becomes 100.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_iX < 0) m_iX = 0;
            if (m_iX > 1000000) m_iX = 1000000;
            if (m_iY < 0) m_iY = 0;
            if (m_iY > 1000000) m_iY = 1000000;

            if (m_iWidth < 0) m_iWidth = 0;
            if (m_iWidth > 1000000) m_iWidth = 1000000;
            if (m_iLength < 0) m_iLength = 0;
            if (m_iLength > 1000000) m_iLength = 1000000;

            if (m_fDegrees < 0.0f) m_fDegrees = 0.0f;
            if (m_fDegrees > 360.0f) m_fDegrees = 360.0f;

            if (m_fStartValue < 0.0f) m_fStartValue = 0.0f;
            if (m_fStartValue > 100.0f) m_fStartValue = 100.0f;
            if (m_fEndValue < 0.0f) m_fEndValue = 0.0f;
            if (m_fEndValue > 100.0f) m_fEndValue = 100.0f;
            if (m_fFillValue < 0.0f) m_fFillValue = 0.0f;
            if (m_fFillValue > 100.0f) m_fFillValue = 100.0f;
        }


        #endregion
    }
}
