/*
 * Turns a datamap into a high-frequency weightmap held in result mask A, with optional inversion,
 * Gaussian smoothing and saving of the mask to a file. Its nine settings live in fields that
 * Default fills and that SetProperties, Edit, ReadBlock and ParsePropertiesString change;
 * ValidateProperties clamps them on each of those four paths. Both Execute overloads run the same
 * steps, timed by the stopwatch: the FrequencyHigh wrapper, then Smooth unless bypassed or at zero
 * strength, then CalculateProperties. Only the overload taking a BackgroundWorker alone uses the
 * device's own maps and saves a file. WriteBlock and ReadBlock must keep one field order, and so
 * must CreatePropertiesString and ParsePropertiesString.
 */
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.FileIO;
using static QUAMERA.HMES.FileFormats.Common;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.Modifier;
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.ColorComponents;
using System.IO;

namespace QUAMERA.HMES.Devices.Weightmap
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    class FrequencyHighDevice : BExtractorDevice, IExtractorDevice
    {
        #region New Declaration

        // Constants ---

        private const string FILE_BLOCK_NAME = "DevicesExtractorsFrequencyHighDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 288;
        /// <summary>
        /// Zero, so ReadBlock and WriteBlock read and write no padding bytes after the last field.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 0;
        /// <summary>
        /// Passed to the block start fields on both read and write, and stored by the constructor
        /// as this device's block size.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 416;
        /// <summary>
        /// Counts only the device's own settings; the properties string carries five more fields in
        /// front (identifier, group, title, name, comment), so a valid string splits into 14 parts.
        /// </summary>
        private const int PROPERTIES_COUNT = 9;

        // Instance values ---

        private int m_iDetail;
        private int m_iStrength;
        private bool m_nDoInvert;
        private bool m_nDoSmoothBypass;
        private Smooth.ESmoothSize m_eSmoothSize;
        private int m_iSmoothStrength;
        private EMaskFormat m_eFileFormat;
        private EColorComponent m_eFileAlpha;
        /// <summary>
        /// Target path for the mask save in Execute. A null or empty value means no file is
        /// written. It is stored in a fixed field of length 256 in the binary block.
        /// </summary>
        private string m_zFilespec;
        /// <summary>
        /// Wrapper that runs the extractor and the optional inversion. m_cSmooth applies the blur
        /// to its output afterwards.
        /// </summary>
        private FrequencyHigh m_cFrequencyHigh = new FrequencyHigh();
        private Smooth m_cSmooth = new Smooth();

        // Properties ---

        public static string FileBlockName { get { return FILE_BLOCK_NAME; } }
        public static uint FileBlockVersion { get { return FILE_BLOCK_VERSION; } }
        public static long FileBlockSize { get { return FILE_BLOCK_SIZE; } }

        public int Detail { get => m_iDetail; set => m_iDetail = value; }
        public int Strength { get => m_iStrength; set => m_iStrength = value; }
        public bool DoInvert { get => m_nDoInvert; set => m_nDoInvert = value; }
        public bool DoSmoothBypass { get => m_nDoSmoothBypass; set => m_nDoSmoothBypass = value; }
        public Smooth.ESmoothSize SmoothSize { get => m_eSmoothSize; set => m_eSmoothSize = value; }
        public int SmoothStrength { get => m_iSmoothStrength; set => m_iSmoothStrength = value; }
        public EMaskFormat FileFormat { get => m_eFileFormat; set => m_eFileFormat = value; }
        public EColorComponent FileAlpha { get => m_eFileAlpha; set => m_eFileAlpha = value; }
        public string Filespec { get => m_zFilespec; set => m_zFilespec = value; }

        #endregion

        #region General Implementation

        /// <summary>
        /// Sets the identity fields first, then lets Default fill the settings. The comment starts
        /// out as the title resource, and Default leaves every identity field alone.
        /// </summary>
        public FrequencyHighDevice()
        {
            m_eDeviceIdentifier = EBlockIdentifier.DeviceExtractorFrequencyHigh;
            m_eDeviceGroup = EDeviceGroup.Extractor;
            m_zDeviceTitle = Resources.zDevices_Extractors_FrequencyHighDevice_Title;
            m_zDeviceName = Resources.zDevices_Extractors_FrequencyHighDevice_Name;
            m_zDeviceComment = Resources.zDevices_Extractors_FrequencyHighDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_lMemoryUsed = 1;
            m_nDoesSupportMultiThread = true;
            m_nHasResultMaskA = true;
            m_zResultMaskACaption = "HighFrequency Weightmap";

            Default();
        }

        /// <summary>
        /// Resets only the nine settings, not the device name or comment. The default file format
        /// TIF_G8 differs from PNG_G8, which ValidateProperties uses for a negative format.
        /// </summary>
        public override void Default()
        {
            m_iDetail = 0;
            m_iStrength = 0;
            m_nDoInvert = false;
            m_nDoSmoothBypass = false;
            m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
            m_iSmoothStrength = 0;
            m_eFileFormat = EMaskFormat.TIF_G8;
            m_eFileAlpha = EColorComponent.Grayscale;
            m_zFilespec = null;
        }

        /// <summary>
        /// Clamps the settings before the dialog sees them and hands the dialog this device.
        /// Returns true only when the dialog closes with OK; the using block disposes the dialog
        /// either way.
        /// </summary>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            this.ValidateProperties();

            using (xformExtractorFrequencyHigh cxformExtractorFrequencyHigh = new xformExtractorFrequencyHigh())
            {
                cxformExtractorFrequencyHigh.dlgFrequencyHighDevice = this;
                if (cxformExtractorFrequencyHigh.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads m_cDatamap and writes into m_cResultMaskA. Smoothing needs the bypass off and a
        /// smooth strength above zero, so a strength of 0 skips it even when the bypass is off.
        /// </summary>
        public override bool Execute(System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cFrequencyHigh.Execute(m_cDatamap, m_cResultMaskA, m_iDetail, m_iStrength, m_nDoInvert);

            if (m_nDoSmoothBypass == false)
            {
                if (m_iSmoothStrength > 0)
                {
                    m_cSmooth.Gaussian(m_cResultMaskA, Smooth.EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength);
                }
            }

            // Runs after smoothing, so the mask's properties describe the final, smoothed values.
            m_cResultMaskA.CalculateProperties();

            // Stopped before the save, so the measured time leaves out file output.
            m_swStopwatch.Stop();

            // The mask is written in the chosen format and component only when a filespec is set.
            if (string.IsNullOrEmpty(m_zFilespec) == false)
            {
                QUAMERA.HMES.FileFormats.Common.MaskSave(m_zFilespec, m_eFileFormat, m_eFileAlpha, m_cResultMaskA);
            }

            return true;
        }

        /// <summary>
        /// Runs the same steps as the other overload, but on the maps passed in. It does not use
        /// the device's own maps and saves nothing.
        /// </summary>
        public override bool Execute(Datamap cDatamap, Datamap cDatamapResult, System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cFrequencyHigh.Execute(cDatamap, cDatamapResult, m_iDetail, m_iStrength, m_nDoInvert);

            if (m_nDoSmoothBypass == false)
            {
                if (m_iSmoothStrength > 0)
                {
                    m_cSmooth.Gaussian(cDatamapResult, Smooth.EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength);
                }
            }

            cDatamapResult.CalculateProperties();

            m_swStopwatch.Stop();

            return true;
        }

        /// <summary>
        /// Reads the layout that WriteBlock writes, field for field in the same order. If the start
        /// fields or the name and version do not match, the block is logged at debug level and
        /// skipped, and the current settings stay as they were.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_iDetail = binaryReader.ReadInt32();
            m_iStrength = binaryReader.ReadInt32();
            m_nDoInvert = Binary.ReadBool(binaryReader);
            m_nDoSmoothBypass = Binary.ReadBool(binaryReader);
            m_eSmoothSize = (Smooth.ESmoothSize)binaryReader.ReadInt32();
            m_iSmoothStrength = binaryReader.ReadInt32();
            m_eFileFormat = (EMaskFormat)binaryReader.ReadInt32();
            m_zFilespec = Binary.ReadString(binaryReader, 256);
            // Alpha comes after the filespec here, while the properties string puts it before the
            // filespec. Each reader and writer pair must keep its own order.
            m_eFileAlpha = (EColorComponent)binaryReader.ReadInt32();
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A bad end marker is only logged; the values just read are kept.
            if (Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Clamps what the file held; for example, a stored detail of 80 becomes 50.
            this.ValidateProperties();
        }

        /// <summary>
        /// Writes the name, comment and nine settings between the start and end fields. Any change
        /// in order or field length here must be matched in ReadBlock.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_iDetail);
            binaryWriter.Write(m_iStrength);
            Binary.WriteBool(binaryWriter, m_nDoInvert);
            Binary.WriteBool(binaryWriter, m_nDoSmoothBypass);
            binaryWriter.Write((int)m_eSmoothSize);
            binaryWriter.Write(m_iSmoothStrength);
            binaryWriter.Write((int)m_eFileFormat);
            Binary.WriteString(binaryWriter, m_zFilespec, 256);
            binaryWriter.Write((int)m_eFileAlpha);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Assigns the source's Datamap and ResultMaskA to this device's fields and copies the nine
        /// settings. The device name and comment are not copied, and nothing is validated.
        /// </summary>
        public void Copy(FrequencyHighDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cResultMaskA = cSource.ResultMaskA;

            m_iDetail = cSource.Detail;
            m_iStrength = cSource.Strength;
            m_nDoInvert = cSource.DoInvert;
            m_nDoSmoothBypass = cSource.DoSmoothBypass;
            m_eSmoothSize = cSource.SmoothSize;
            m_iSmoothStrength = cSource.SmoothStrength;
            m_eFileFormat = cSource.FileFormat;
            m_eFileAlpha = cSource.FileAlpha;
            m_zFilespec = cSource.Filespec;
        }

        /// <summary>
        /// Assigns all nine settings, then clamps them; for example, a strength of 150 is stored as
        /// 100.
        /// </summary>
        public void SetProperties(int iDetail, int iStrength, bool nDoInvert, bool nDoSmoothBypass, Smooth.ESmoothSize eSmoothSize, int iSmoothStrength, EMaskFormat eFileFormat, EColorComponent eFileAlpha, string zFilespec)
        {
            m_iDetail = iDetail;
            m_iStrength = iStrength;
            m_nDoInvert = nDoInvert;
            m_nDoSmoothBypass = nDoSmoothBypass;
            m_eSmoothSize = eSmoothSize;
            m_iSmoothStrength = iSmoothStrength;
            m_eFileFormat = eFileFormat;
            m_eFileAlpha = eFileAlpha;
            m_zFilespec = zFilespec;

            this.ValidateProperties();
        }

        /// <summary>
        /// Fields are comma-joined; a comma in the name or comment is written as a semicolon, and
        /// one inside the filespec stays, as ParsePropertiesString takes that last field as the
        /// remainder.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder cStringBuilder = new StringBuilder();

                // The order is identifier, group, title, name, comment, detail, strength, invert,
                // bypass, smooth size, smooth strength, format, alpha, filespec.
                // ParsePropertiesString reads the same 14 fields in this order.
                cStringBuilder.Append(m_eDeviceIdentifier.ToIntToString());
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_eDeviceGroup.ToIntToString());
                cStringBuilder.Append(",");
                // The title is written unchanged and must match exactly when parsed.
                cStringBuilder.Append(m_zDeviceTitle);
                cStringBuilder.Append(",");
                // A null name or comment appends nothing, which leaves an empty field between two
                // commas.
                cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                cStringBuilder.Append(",");
                cStringBuilder.Append(System.Convert.ToString(m_iDetail));
                cStringBuilder.Append(",");
                cStringBuilder.Append(System.Convert.ToString(m_iStrength));
                cStringBuilder.Append(",");
                // Booleans become "True" or "False", which bool.TryParse reads back.
                cStringBuilder.Append(System.Convert.ToString(m_nDoInvert));
                cStringBuilder.Append(",");
                cStringBuilder.Append(System.Convert.ToString(m_nDoSmoothBypass));
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_eSmoothSize.ToIntToString());
                cStringBuilder.Append(",");
                cStringBuilder.Append(System.Convert.ToString(m_iSmoothStrength));
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_eFileFormat.ToIntToString());
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_eFileAlpha.ToIntToString());
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_zFilespec);

                return cStringBuilder.ToString();
            }
            catch
            {
                // Any exception yields an empty string. ParsePropertiesString rejects that, since
                // it splits into a single part.
                return String.Empty;
            }
        }

        /// <summary>
        /// First checks that the string belongs to this device, then reads each setting in the
        /// order CreatePropertiesString wrote it. Any failure throws a FormatException, which the
        /// catch turns into Default and false. A null string fails the same way, through the
        /// exception from Split.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int iIndex = 0;
                bool nBoolean;
                int iInteger;

                // Limiting the split to 14 parts keeps any comma in the last field, the filespec,
                // inside that field; for example, a path "a,b.tif" stays whole.
                string[] azProperties = zProperties.Split(new[] { ',' }, PROPERTIES_COUNT + 5);

                // Example: 9 settings plus 5 header fields gives 14 parts; any other count is
                // rejected.
                if (azProperties.Length != PROPERTIES_COUNT + 5)
                {
                    throw new FormatException();
                }

                // Identifier, group and title must all equal this device's own values, so a string
                // made by another device type is rejected.
                if (azProperties[iIndex++].ParseIntString(out EBlockIdentifier eDeviceIdentifier))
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

                if (azProperties[iIndex++].ParseIntString(out EDeviceGroup eDeviceGroup))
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

                if (string.Equals(azProperties[iIndex++], m_zDeviceTitle) == false)
                {
                    throw new FormatException();
                }

                // Name and comment are cut to their stored lengths. Semicolons that were written
                // in place of commas stay semicolons.
                m_zDeviceName = azProperties[iIndex++].Left(DEVICE_NAME_LENGTH); // => DeviceName
                m_zDeviceComment = azProperties[iIndex++].Left(DEVICE_COMMENT_LENGTH); // => DeviceComment
                if (Int32.TryParse(azProperties[iIndex++], out iInteger)) // => Detail
                {
                    m_iDetail = iInteger;
                }
                else
                {
                    throw new FormatException();
                }

                if (Int32.TryParse(azProperties[iIndex++], out iInteger)) // => Strength
                {
                    m_iStrength = iInteger;
                }
                else
                {
                    throw new FormatException();
                }

                if (bool.TryParse(azProperties[iIndex++], out nBoolean)) // => DoInvert
                {
                    m_nDoInvert = nBoolean;
                }
                else
                {
                    throw new FormatException();
                }

                if (bool.TryParse(azProperties[iIndex++], out nBoolean)) // => DoSmoothBypass
                {
                    m_nDoSmoothBypass = nBoolean;
                }
                else
                {
                    throw new FormatException();
                }

                if (azProperties[iIndex++].ParseIntString(out Smooth.ESmoothSize eSmoothSize))
                {
                    m_eSmoothSize = eSmoothSize;
                }
                else
                {
                    throw new FormatException();
                }

                if (Int32.TryParse(azProperties[iIndex++], out iInteger)) // => SmoothStrength
                {
                    m_iSmoothStrength = iInteger;
                }
                else
                {
                    throw new FormatException();
                }

                if (azProperties[iIndex++].ParseIntString(out EMaskFormat eFileFormat))
                {
                    m_eFileFormat = eFileFormat;
                }
                else
                {
                    throw new FormatException();
                }

                if (azProperties[iIndex++].ParseIntString(out EColorComponent eFileAlpha))
                {
                    m_eFileAlpha = eFileAlpha;
                }
                else
                {
                    throw new FormatException();
                }

                // The filespec is the last field and the remainder of the split, commas and all.
                m_zFilespec = azProperties[iIndex++];

                // Clamps the parsed numbers, so an out-of-range value is corrected rather than
                // rejected; for example, a detail of 99 becomes 50. An empty last field leaves the
                // filespec as an empty string, not null.
                this.ValidateProperties();
            }
            catch
            {
                // Restores only the nine settings, so a string that fails after the comment field
                // still leaves the newly parsed name and comment in place.
                Default();

                return false;
            }

            return true;
        }

        /// <summary>
        /// Clamps each setting into its range and never fails: detail 0 to 50, strength and smooth
        /// strength 0 to 100, and each enum to its bounds. Values already inside a range are left
        /// as they are.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_iDetail < 0)
            {
                m_iDetail = 0;
            }

            if (m_iDetail > 50)
            {
                m_iDetail = 50;
            }

            if (m_iStrength < 0)
            {
                m_iStrength = 0;
            }

            if (m_iStrength > 100)
            {
                m_iStrength = 100;
            }

            // A negative smooth size falls back to Size3x3, and one past Size21x21 is held at
            // Size21x21.
            if (m_eSmoothSize < 0)
            {
                m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
            }

            if (m_eSmoothSize > Smooth.ESmoothSize.Size21x21)
            {
                m_eSmoothSize = Smooth.ESmoothSize.Size21x21;
            }

            if (m_iSmoothStrength < 0)
            {
                m_iSmoothStrength = 0;
            }

            if (m_iSmoothStrength > 100)
            {
                m_iSmoothStrength = 100;
            }

            // A negative format falls back to PNG_G8, not the TIF_G8 that Default sets. A format
            // past TSmap is held at TSmap.
            if (m_eFileFormat < 0)
            {
                m_eFileFormat = EMaskFormat.PNG_G8;
            }

            if (m_eFileFormat > EMaskFormat.TSmap)
            {
                m_eFileFormat = EMaskFormat.TSmap;
            }

            // A negative component falls back to Grayscale, and RGB24 is the upper bound.
            if (m_eFileAlpha < 0)
            {
                m_eFileAlpha = EColorComponent.Grayscale;
            }

            if (m_eFileAlpha > EColorComponent.RGB24)
            {
                m_eFileAlpha = EColorComponent.RGB24;
            }
        }

        #endregion
    }
}
