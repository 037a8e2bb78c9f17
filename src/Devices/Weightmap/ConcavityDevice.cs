/*
 * Wraps the concavity weightmap builder as an extractor device that can be edited, run and stored.
 * Execute runs the builder and can then apply a Gaussian smooth; it recalculates the mask
 * properties, and the overload without datamaps also saves the mask when a filespec is set.
 * Settings are private fields set by the dialog, SetProperties, Copy, the WriteBlock/ReadBlock
 * binary pair or the CreatePropertiesString/ParsePropertiesString text pair. SetProperties,
 * ReadBlock and ParsePropertiesString end in ValidateProperties, which clamps values into range;
 * Copy does not.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Editor.Viewport;
using static QUAMERA.HMES.FileFormats.Common;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Devices.Weightmap
{
    /// <summary>
    /// The class is not partial, so m_cDatamap, m_cResultMaskA, m_swStopwatch and the metadata
    /// fields used here come from BExtractorDevice.
    /// </summary>
    internal class ConcavityDevice: BExtractorDevice, IExtractorDevice, IDevice
    {
        #region Constants

        /// <summary>
        /// WriteBlock writes this name after the start fields, and ReadBlock compares it. A
        /// different name makes ReadBlock return without loading anything.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesExtractorsConcavityDevice";
        /// <summary>
        /// Written and checked together with the name; a mismatch on read leaves every property
        /// unchanged.
        /// </summary>
        private const uint   FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// WriteBlock passes this to the start fields, and ReadBlock passes it to the start-field
        /// check. If that check fails, ReadBlock returns before reading any property.
        /// </summary>
        private const Int64 FILE_BLOCK_SIZE = 432;

        private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 300;       // bytes
        /// <summary>
        /// Filler bytes written after the last property and skipped on read, so the end fields
        /// follow at the same place on both sides.
        /// </summary>
        private const Int32 FILE_BLOCK_PADDING = 4;                   // bytes

        /// <summary>
        /// This counts the serialized device properties. The properties string also carries five
        /// leading fields: identifier, group, title, name and comment. That makes 17
        /// comma-separated fields in all.
        /// </summary>
        private const int PROPERTIES_COUNT = 12;

        #endregion
        #region Private Properties

        /// <summary>
        /// Passed to the concavity extractor; ValidateProperties clamps it to 0..256.
        /// </summary>
        private int m_iDetail;
        /// <summary>
        /// Passed to the concavity extractor; clamped to 0..100.
        /// </summary>
        private int m_iStrength;
        /// <summary>
        /// Passed to the exposure stage; clamped to -100..100.
        /// </summary>
        private int m_iBrightness;
        /// <summary>
        /// Passed to the exposure stage; clamped to -100..100.
        /// </summary>
        private int m_iContrast;
        /// <summary>
        /// Passed to the exposure stage; clamped to -100..500, a wider upper bound than brightness
        /// and contrast.
        /// </summary>
        private int m_iIntensity;
        /// <summary>
        /// When true, the mask is inverted after exposure and before any smoothing.
        /// </summary>
        private bool m_nDoInvert;
        /// <summary>
        /// When true, smoothing is skipped even if m_iSmoothStrength is above zero.
        /// </summary>
        private bool m_nDoSmoothBypass;
        /// <summary>
        /// The Gaussian kernel size. Only its integer range is checked: below 0 becomes Size3x3,
        /// above 9 becomes Size21x21.
        /// </summary>
        private Smooth.ESmoothSize m_eSmoothSize;
        /// <summary>
        /// Smoothing runs only when this is above zero and the bypass is off; clamped to 0..100.
        /// </summary>
        private int m_iSmoothStrength;
        /// <summary>
        /// Format passed to MaskSave when a filespec is set.
        /// </summary>
        private EMaskFormat m_eFileFormat;
        /// <summary>
        /// Colour component passed to MaskSave with the format.
        /// </summary>
        private ColorComponents.EColorComponent m_eFileAlpha;
        /// <summary>
        /// A null or empty value means Execute(BackgroundWorker) saves no file. It is the last
        /// field of the properties string, so it may hold commas.
        /// </summary>
        private string m_zFilespec;

        #endregion
        #region Private Objects

        /// <summary>
        /// One builder instance serves both Execute overloads.
        /// </summary>
        private Concavity m_cConcavity = new Concavity();
        /// <summary>
        /// Used by both Execute overloads for the optional Gaussian pass.
        /// </summary>
        private Smooth m_cSmooth = new Smooth();

        #endregion
        #region Public Properties

        /// <summary>
        /// The accessors here do no clamping. Values set through them come into range only when
        /// ValidateProperties runs later, for example in Edit.
        /// </summary>
        public int Detail
        {
            get { return m_iDetail; }
            set { m_iDetail = value; }
        }

        public int Strength
        {
            get { return m_iStrength; }
            set { m_iStrength = value; }
        }

        public int Brightness
        {
            get { return m_iBrightness; }
            set { m_iBrightness = value; }
        }
        
        public int Contrast
        {
            get { return m_iContrast; }
            set { m_iContrast = value; }
        }

        public int Intensity
        {
            get { return m_iIntensity; }
            set { m_iIntensity = value; }
        }

        public bool DoInvert
        { 
            get { return m_nDoInvert; }
            set { m_nDoInvert = value; }
        }
        public bool DoSmoothBypass
        { 
            get { return m_nDoSmoothBypass; }
            set { m_nDoSmoothBypass = value; }
        }

        public Smooth.ESmoothSize SmoothSize
        {
            get { return m_eSmoothSize; }
            set { m_eSmoothSize = value; }
        }
        public int SmoothStrength
        { 
            get { return m_iSmoothStrength; }
            set { m_iSmoothStrength = value; }
        }

        public EMaskFormat FileFormat
        {
            get { return m_eFileFormat; }
            set { m_eFileFormat = value; }
        }
        public ColorComponents.EColorComponent FileAlpha
        {
            get { return m_eFileAlpha; }
            set { m_eFileAlpha = value; }
        }
        public string Filespec
        {
            get { return m_zFilespec; }
            set { m_zFilespec = value; }
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Sets fixed metadata, then calls Default. A new device thus starts with all levels at
        /// zero, no inversion, no effective smoothing and no output file.
        /// </summary>
        public ConcavityDevice()
        {
            // Device Metadata
            m_eDeviceIdentifier = EBlockIdentifier.DeviceExtractorConcavity;
            m_eDeviceGroup = EDeviceGroup.Extractor;

            m_zDeviceTitle = Properties.Resources.zDevices_Extractors_ConcavityDevice_Title;
            m_zDeviceName = Properties.Resources.zDevices_Extractors_ConcavityDevice_Name;
            // The comment starts out as the title resource text.
            m_zDeviceComment = Properties.Resources.zDevices_Extractors_ConcavityDevice_Title;
            
            // File block size
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            
            // Execute footprint
            m_lMemoryUsed = 1;
            m_nDoesSupportMultiThread = true;

            // Declares result mask A, the mask that Execute(BackgroundWorker) fills and may save.
            m_nHasResultMaskA = true;
            m_zResultMaskACaption = "Concavity Weightmap";

            // Default properties
            Default();
        }

        /// <summary>
        /// These static accessors expose the block constants without an instance.
        /// </summary>
        public static string FileBlockName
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

        /// <summary>
        /// Resets all twelve settings but not the name or comment. ParsePropertiesString also calls
        /// this when any field fails.
        /// </summary>
        public override void Default()
        {
            // Properties
            m_iDetail = 0;
            m_iStrength = 0;
            m_iBrightness = 0;
            m_iContrast = 0;
            m_iIntensity = 0;
            m_nDoInvert = false;
            m_nDoSmoothBypass = false;
            m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
            m_iSmoothStrength = 0;
            m_eFileFormat = EMaskFormat.TIF_G8;
            m_eFileAlpha = ColorComponents.EColorComponent.Grayscale;
            // A null filespec makes Execute(BackgroundWorker) skip saving.
            m_zFilespec = null;
        }

        /// <summary>
        /// Clamps first, so the dialog opens on in-range values. The dialog gets this instance
        /// itself through dlgConcavityDevice, and the result is true only for DialogResult.OK; the
        /// using declaration disposes the form on return.
        /// </summary>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Make sure properties are valid
            ValidateProperties();

            // Create the device dialog
            using xformExtractorConcavity xDevice = new();

            // Pass the device properties to the dialog
            xDevice.dlgConcavityDevice = this;

            // Show the device dialog
            if (xDevice.ShowDialog() == DialogResult.OK)
            {
                // Indicate the Modify succeeded
                return true;
            }
            else
            {
                // Indicate the Modify failed
                return false;
            }
        }
        /// <summary>
        /// Works on the inherited m_cDatamap and m_cResultMaskA. Smoothing runs after the builder
        /// has already calculated properties, so they are calculated again afterwards. The
        /// stopwatch stops before the file save, so saving time is not counted. With bypass false
        /// and SmoothStrength 0, only the builder runs.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Start the stopwatch
            m_swStopwatch.Reset();
            // Reset before Start, so the elapsed time covers only this run.
            m_swStopwatch.Start();

            // Perform the concavity mask extraction in the provided result mask
            m_cConcavity.Execute(m_cDatamap, m_cResultMaskA,
                m_iDetail, m_iStrength,
                m_iBrightness, m_iContrast, m_iIntensity, m_nDoInvert);

            // Should the mask be smoothed ?
            if (!m_nDoSmoothBypass && m_iSmoothStrength > 0)
            {
                // Smooth the mask
                m_cSmooth.Gaussian(m_cResultMaskA, Smooth.EEdgeStyle.Extend,
                    m_eSmoothSize, m_iSmoothStrength, 1, null);
            }
            
            // Calculate mask properties
            m_cResultMaskA.CalculateProperties();
            
            // Stop the stopwatch
            m_swStopwatch.Stop();


            // Is a file specified ?
            if (!string.IsNullOrEmpty(m_zFilespec))
            {
                // Save the mask to a file (filespec is checked in the routine)
                FileFormats.Common.MaskSave(m_zFilespec, m_eFileFormat, m_eFileAlpha, m_cResultMaskA);
            }

            // Return successfully
            return true;
        }
        /// <summary>
        /// The same pipeline on caller-supplied datamaps. It leaves m_cDatamap and m_cResultMaskA
        /// alone and never saves a file, even when a filespec is set.
        /// </summary>
        public override bool Execute(Datamap cDatamap, Datamap cDatamapResult, BackgroundWorker cBackgroundWorker)
        {
            // Start the stopwatch
            m_swStopwatch.Reset();
            // Reset before Start, so the elapsed time covers only this run.
            m_swStopwatch.Start();

            // Perform the concavity mask extraction in the provided result datamap
            m_cConcavity.Execute(cDatamap, cDatamapResult,
                m_iDetail, m_iStrength,
                m_iBrightness, m_iContrast, m_iIntensity, m_nDoInvert);

            // Should the mask be smoothed ?
            if (!m_nDoSmoothBypass && m_iSmoothStrength > 0)
            {
                // Smooth the mask
                m_cSmooth.Gaussian(cDatamapResult, Smooth.EEdgeStyle.Extend,
                    m_eSmoothSize, m_iSmoothStrength, 1, null);
            }

            // Calculate mask properties
            cDatamapResult.CalculateProperties();
            
            // Stop the stopwatch
            m_swStopwatch.Stop();

            // Return successfully
            return true;
        }

        /// <summary>
        /// Reads the fields in exactly the order WriteBlock writes them. A failed start or
        /// name/version check returns at once, leaving all properties unchanged.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // Read the data block start fields
            if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

                // Returning here skips the metadata and properties, so the device keeps its
                // current values.
                return;
            }

            // Read the data block name and version
            if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

                // As with the size check, nothing is read into the device.
                return;
            }

            // Device Metadata
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            // Name and comment use fixed lengths, so the integers after them sit where WriteBlock
            // put them.
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            // Read the file block properties
            m_iDetail = binaryReader.ReadInt32();
            m_iStrength = binaryReader.ReadInt32();
            m_iBrightness = binaryReader.ReadInt32();
            m_iContrast = binaryReader.ReadInt32();
            m_iIntensity = binaryReader.ReadInt32();
            m_nDoInvert = Binary.ReadBool(binaryReader);
            m_nDoSmoothBypass = Binary.ReadBool(binaryReader);
            // The raw integer is cast to the enum with no check here; ValidateProperties at the
            // end pulls out-of-range values back.
            m_eSmoothSize = (Smooth.ESmoothSize)binaryReader.ReadInt32();
            m_iSmoothStrength = binaryReader.ReadInt32();

            m_eFileFormat = (EMaskFormat)binaryReader.ReadInt32();
            // A fixed 256-length field between file format and alpha, the same length and place as
            // in WriteBlock.
            m_zFilespec = Binary.ReadString(binaryReader, 256);
            m_eFileAlpha = (ColorComponents.EColorComponent)binaryReader.ReadInt32();
            
            // Read any remaining padding bytes
            _ = binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // Read the data block end fields
            if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader))
            {
                // A failed end-field check is only logged. The properties just read are kept and
                // still validated.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Make sure loaded properties are valid
            ValidateProperties();
        }
        /// <summary>
        /// Layout: start fields, name and version, fixed-length name and comment, the twelve
        /// settings, padding, then end fields. Any change to this order or to a field width must be
        /// made in ReadBlock too, or every later field reads shifted.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // Write the data block start fields
            FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            // Write the data block name and version
            FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // Device Metadata
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            // Write the file block properties
            binaryWriter.Write(m_iDetail);
            binaryWriter.Write(m_iStrength);
            binaryWriter.Write(m_iBrightness);
            binaryWriter.Write(m_iContrast);
            binaryWriter.Write(m_iIntensity);
            // Bools go through the Binary helpers so they match Binary.ReadBool on read.
            Binary.WriteBool(binaryWriter, m_nDoInvert);
            Binary.WriteBool(binaryWriter, m_nDoSmoothBypass);
            // Enums are written as Int32 so ReadBlock can read them back with ReadInt32 and a
            // cast.
            binaryWriter.Write((Int32)m_eSmoothSize);
            binaryWriter.Write(m_iSmoothStrength);

            binaryWriter.Write((Int32)m_eFileFormat);
            // Written with the same fixed length of 256 that ReadBlock uses.
            Binary.WriteString(binaryWriter, m_zFilespec, 256);
            binaryWriter.Write((Int32)m_eFileAlpha);

            // Write any padding bytes
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            // Write the data block end fields
            FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Copies the processing objects and all twelve settings. It copies no name, comment or
        /// other metadata and does not call ValidateProperties.
        /// </summary>
        public void Copy(ConcavityDevice cSource)
        {
            // Processing objects
            m_cDatamap = cSource.Datamap;
            m_cResultMaskA = cSource.ResultMaskA;

            // Properties
            m_iDetail = cSource.Detail;
            m_iStrength = cSource.Strength;
            m_iBrightness = cSource.Brightness;
            m_iContrast = cSource.Contrast;
            m_iIntensity = cSource.Intensity;
            m_nDoInvert = cSource.DoInvert;
            m_nDoSmoothBypass = cSource.DoSmoothBypass;
            m_eSmoothSize = cSource.SmoothSize;
            m_iSmoothStrength = cSource.SmoothStrength;
            m_eFileFormat = cSource.FileFormat;
            m_eFileAlpha = cSource.FileAlpha;
            m_zFilespec = cSource.Filespec;
        }
        /// <summary>
        /// Sets all twelve settings at once, then clamps them. For example, iDetail 300 is stored
        /// as 256, and iIntensity -150 as -100.
        /// </summary>
        public void SetProperties(int iDetail, int iStrength, int iBrightness, int iContrast, int iIntensity,
            bool nDoInvert, bool nDoSmoothBypass, Smooth.ESmoothSize eSmoothSize, int iSmoothStrength,
            EMaskFormat eFileFormat, ColorComponents.EColorComponent eFileAlpha, string zFilespec)
        {
            // Properties
            m_iDetail = iDetail;
            m_iStrength = iStrength;
            m_iBrightness = iBrightness;
            m_iContrast = iContrast;
            m_iIntensity = iIntensity;
            m_nDoInvert = nDoInvert;
            m_nDoSmoothBypass = nDoSmoothBypass;
            m_eSmoothSize = eSmoothSize;
            m_iSmoothStrength = iSmoothStrength;
            m_eFileFormat = eFileFormat;
            m_eFileAlpha = eFileAlpha;
            m_zFilespec = zFilespec;

            // Make sure properties are valid
            ValidateProperties();
        }
        #endregion
        #region Protected Methods

        /// <summary>
        /// The field order must match ParsePropertiesString exactly. A comma in the name or comment
        /// is written as a semicolon; one inside the filespec stays, as the filespec goes last and
        /// is taken as the remainder field when the string is parsed again.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            // Any exception gives string.Empty rather than a partial string.
            try
            {
                // Create and initialize a string builder instance
                StringBuilder sbBuilder = new();
                // The first three fields are the header that ParsePropertiesString checks against
                // this device: identifier, group and title.
                sbBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                sbBuilder.Append(",");
                sbBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
                sbBuilder.Append(",");
                // The title is appended as is. ParsePropertiesString splits on commas and compares
                // the title for equality, so the title must hold no comma.
                sbBuilder.Append(m_zDeviceTitle);
                sbBuilder.Append(",");

                // Device Metadata
                sbBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                sbBuilder.Append(",");
                sbBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                sbBuilder.Append(",");

                // Properties
                sbBuilder.Append(Convert.ToString(m_iDetail));
                sbBuilder.Append(",");
                sbBuilder.Append(Convert.ToString(m_iStrength));
                sbBuilder.Append(",");
                sbBuilder.Append(Convert.ToString(m_iBrightness));
                sbBuilder.Append(",");
                sbBuilder.Append(Convert.ToString(m_iContrast));
                sbBuilder.Append(",");
                sbBuilder.Append(Convert.ToString(m_iIntensity));
                sbBuilder.Append(",");
                // Convert.ToString gives "True" or "False" for a bool, which bool.TryParse reads
                // back.
                sbBuilder.Append(Convert.ToString(m_nDoInvert));
                sbBuilder.Append(",");
                sbBuilder.Append(Convert.ToString(m_nDoSmoothBypass));
                sbBuilder.Append(",");
                sbBuilder.Append(Enumx.ToIntToString(m_eSmoothSize));
                sbBuilder.Append(",");
                sbBuilder.Append(Convert.ToString(m_iSmoothStrength));
                sbBuilder.Append(",");
                
                sbBuilder.Append(Enumx.ToIntToString(m_eFileFormat));
                sbBuilder.Append(",");
                sbBuilder.Append(Enumx.ToIntToString(m_eFileAlpha));
                sbBuilder.Append(",");
                // No comma is appended after the filespec; it stays the open-ended last field.
                sbBuilder.Append(m_zFilespec);

                // Return the string
                return sbBuilder.ToString();
            }
            catch
            {
                // return an empty string
                return string.Empty;
            }
        }
        /// <summary>
        /// Reads fields in CreatePropertiesString order and throws on the first bad one.
        /// Identifier, group and title must equal this device's own. The catch resets the twelve
        /// settings via Default and returns false, but a name and comment already read keep the
        /// parsed values. A null string fails at Split and ends in the same catch.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                // Grows by one per field read, so the order of the statements below is the field
                // order.
                int iIndex = 0;
                string[] zPropertyString;
                
                // Split properties into an array of strings (comma delimited)
                zPropertyString = zProperties.Split(new[] { ',' }, PROPERTIES_COUNT + 5);
                // Example: 12 properties plus 5 header fields means exactly 17 parts. The split
                // stops at 17, so a comma in the filespec, the last part, stays in it.
                if (zPropertyString.Length != (PROPERTIES_COUNT + 5))
                {
                    // Invalid properties
                    throw new FormatException();
                }

                // Get and validate the Device Identifier
                if (Enumx.ParseIntString<EBlockIdentifier>(zPropertyString[iIndex++], out EBlockIdentifier eDeviceIdentifier))
                {
                    // A string from another device type fails here, before any setting is changed.
                    if (eDeviceIdentifier != m_eDeviceIdentifier)
                    {
                        // Invalid Identifier
                        throw new FormatException();
                    }
                }
                else
                {
                    // Invalid properties
                    throw new FormatException();
                }

                // Get and validate the Device Group
                if (Enumx.ParseIntString<EDeviceGroup>(zPropertyString[iIndex++], out EDeviceGroup eDeviceGroup))
                {
                    // The group must match too, even when the identifier already did.
                    if (eDeviceGroup != m_eDeviceGroup)
                    {
                        // Invalid Group
                        throw new FormatException();
                    }
                }
                else
                {
                    // Invalid properties
                    throw new FormatException();
                }

                // Get and validate the Device Title
                if (!string.Equals(zPropertyString[iIndex++], m_zDeviceTitle))
                {
                    // Invalid Title
                    throw new FormatException();
                }

                // Device Metadata
                m_zDeviceName = Stringx.Left(zPropertyString[iIndex++], DEVICE_NAME_LENGTH);
                // Name and comment go through Stringx.Left with the lengths the binary block uses
                // for them. Semicolons put in place of commas are not changed back.
                m_zDeviceComment = Stringx.Left(zPropertyString[iIndex++], DEVICE_COMMENT_LENGTH);

                // Properties
                if (int.TryParse(zPropertyString[iIndex++], out int iResult))
                {
                    // Out-of-range numbers are accepted here and clamped at the end; for example,
                    // Detail 999 becomes 256. Text that does not fit an int fails TryParse and
                    // resets the device.
                    m_iDetail = iResult;
                }
                else
                {
                    // Invalid properties
                    throw new FormatException();
                }
                if (int.TryParse(zPropertyString[iIndex++], out iResult))
                {
                    m_iStrength = iResult;
                }
                else
                {
                    // Invalid properties
                    throw new FormatException();
                }
                if (int.TryParse(zPropertyString[iIndex++], out iResult))
                {
                    m_iBrightness = iResult;
                }
                else
                {
                    // Invalid properties
                    throw new FormatException();
                }
                if (int.TryParse(zPropertyString[iIndex++], out iResult))
                {
                    m_iContrast = iResult;
                }
                else
                {
                    // Invalid properties
                    throw new FormatException();
                }
                if (int.TryParse(zPropertyString[iIndex++], out iResult))
                {
                    m_iIntensity = iResult;
                }
                else
                {
                    // Invalid properties
                    throw new FormatException();
                }
                // bool.TryParse accepts "True" or "False" in any case, with surrounding
                // whitespace.
                if (bool.TryParse(zPropertyString[iIndex++], out bool nResult))
                {
                    m_nDoInvert = nResult;
                }
                else
                {
                    // Invalid properties
                    throw new FormatException();
                }
                if (bool.TryParse(zPropertyString[iIndex++], out nResult))
                {
                    m_nDoSmoothBypass = nResult;
                }
                else
                {
                    // Invalid properties
                    throw new FormatException();
                }
                if (Enumx.ParseIntString<Smooth.ESmoothSize>(zPropertyString[iIndex++], out Smooth.ESmoothSize eEdgeSize))
                {
                    m_eSmoothSize = eEdgeSize;
                }
                else
                {
                    // Invalid properties
                    throw new FormatException();
                }
                if (int.TryParse(zPropertyString[iIndex++], out iResult))
                {
                    m_iSmoothStrength = iResult;
                }
                else
                {
                    // Invalid properties
                    throw new FormatException();
                }


                if (Enumx.ParseIntString<EMaskFormat>(zPropertyString[iIndex++], out EMaskFormat eFileFormat))
                {
                    m_eFileFormat = eFileFormat;
                }
                else
                {
                    // Invalid properties
                    throw new FormatException();
                }
                if (Enumx.ParseIntString<ColorComponents.EColorComponent>(zPropertyString[iIndex++], out ColorComponents.EColorComponent eFileAlpha))
                {
                    m_eFileAlpha = eFileAlpha;
                }
                else
                {
                    // Invalid properties
                    throw new FormatException();
                }
                // The last part holds the rest of the string, commas included. An empty part gives
                // an empty filespec, which Execute treats like no file.
                m_zFilespec = zPropertyString[iIndex++];

                // Make sure properties are valid
                ValidateProperties();

                // return successfully
                return true;
            }
            catch
            {
                // Reset the Device
                Default();

                // return not successful
                return false;
            }
        }
        /// <summary>
        /// Clamps each setting into its range in place and never rejects one. Enums are checked
        /// only by integer range, so a value inside the range is kept as it is. The filespec is not
        /// checked. Example: Brightness 150 becomes 100, and SmoothSize -1 becomes Size3x3.
        /// </summary>
        protected override void ValidateProperties()
        {
            // Make sure detail is valid
            if(m_iDetail < 0) m_iDetail = 0;
            // Detail may go to 256, higher than the other levels.
            if (m_iDetail > 256) m_iDetail = 256;

            // Make sure strength is valid
            if (m_iStrength < 0) m_iStrength = 0;
            // Strength uses 0..100; negatives are not allowed, unlike the exposure levels.
            if (m_iStrength > 100) m_iStrength = 100;

            // Make sure brightness is valid
            if (m_iBrightness < -100) m_iBrightness = -100;
            if (m_iBrightness > 100) m_iBrightness = 100;

            // Make sure contrast is valid
            if (m_iContrast < -100) m_iContrast = -100;
            if (m_iContrast > 100) m_iContrast = 100;

            // Make sure intensity is valid
            if (m_iIntensity < -100) m_iIntensity = -100;
            // Intensity allows up to 500, a wider upper bound than brightness and contrast.
            if (m_iIntensity > 500) m_iIntensity = 500;

            // Make sure smooth size is valid
            if ((int)m_eSmoothSize < 0) m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
            if ((int)m_eSmoothSize > 9) m_eSmoothSize = Smooth.ESmoothSize.Size21x21;

            // Make sure smooth strength is valid
            if (m_iSmoothStrength < 0) m_iSmoothStrength = 0;
            // 0 is allowed and means Execute does no smoothing.
            if (m_iSmoothStrength > 100) m_iSmoothStrength = 100;


            // Make sure file format is valid
            if ((int)m_eFileFormat < 0) m_eFileFormat = EMaskFormat.PNG_G8;
            // Out-of-range formats become PNG_G8 when low and TSmap when high, not TIF_G8, the
            // value Default sets.
            if ((int)m_eFileFormat > 10) m_eFileFormat = EMaskFormat.TSmap;
            
            // Make sure file alpha format is valid
            if ((int)m_eFileAlpha < 0) m_eFileAlpha = ColorComponents.EColorComponent.Grayscale;
            // A low value becomes Grayscale and a high one becomes RGB24.
            if ((int)m_eFileAlpha > 9) m_eFileAlpha = ColorComponents.EColorComponent.RGB24;
        }
        #endregion
    }
}
