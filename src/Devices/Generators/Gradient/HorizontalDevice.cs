/*
 * Holds the settings of a horizontal gradient generator device, lets the user edit them in a
 * dialog and applies them to a datamap through a shared Horizontal helper. Settings are persisted
 * two ways: as a fixed-size binary file block, where ReadBlock must read fields in exactly the
 * order WriteBlock writes them, and as a comma-separated properties string built and parsed by the
 * override pair. Every path that takes outside values (edit, file read, string parse,
 * SetProperties) ends in ValidateProperties, which clamps fields into range rather than rejecting
 * them.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Generator.Gradient;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;


namespace QUAMERA.HMES.Devices.Generators.Gradient
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
	class HorizontalDevice : BGeneratorDevice, IGeneratorDevice
	{
		/// <summary>
		/// The name, version and size are checked by the Common block helpers on read; a block
		/// whose size, name or version does not match is skipped and the device keeps its current
		/// values.
		/// </summary>
		private const string FILE_BLOCK_NAME = "DevicesGeneratorsGradientHorizontalDevice";
		private const UInt32 FILE_BLOCK_VERSION = 0x01000000;
		private const Int64 FILE_BLOCK_SIZE = 160;

		/// <summary>
		/// Fixed length of the name and comment strings in the binary block, also the most
		/// characters ParsePropertiesString keeps for either.
		/// </summary>
		private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 32;
		/// <summary>
		/// With zero padding, ReadBytes and WritePadding consume and emit nothing, but both calls
		/// stay paired so the layout is symmetric.
		/// </summary>
		private const Int32 FILE_BLOCK_PADDING = 0;

		/// <summary>
		/// Counts the eight settings fields X through FillOutside, excluding the five header fields
		/// of the properties string.
		/// </summary>
		private const Int32 PROPERTIES_COUNT = 8;


		/// <summary>
		/// Position, clamped by ValidateProperties to 0..1000000 like Y, Width and Length.
		/// </summary>
		private Int32 m_iX;
		private Int32 m_iY;

		private Int32 m_iWidth;
		private Int32 m_iLength;

		/// <summary>
		/// Gradient values, clamped to 0..100 like the fill value.
		/// </summary>
		private Single m_fStartValue;
		private Single m_fEndValue;

		private Single m_fFillValue;
		private Boolean m_nFillOutside;


		/// <summary>
		/// One helper instance serves both Execute overloads.
		/// </summary>
		private Horizontal m_cHorizontal = new Horizontal();

		
		/// <summary>
		/// Sets the device identity, then calls Default so every setting has a value before any
		/// read or parse.
		/// </summary>
		public HorizontalDevice()
		{
			m_eDeviceType = DeviceManager.EDeviceType.GeneratorGradientHorizontal;

			m_eDeviceIdentifier = EBlockIdentifier.DeviceGeneratorGradientHorizontal;
			m_eDeviceGroup = EDeviceGroup.Generator;
			
			m_zDeviceTitle = Resources.zDevices_Generators_Gradient_HorizontalDevice_Title;
			m_zDeviceName = Resources.zDevices_Generators_Gradient_HorizontalDevice_Name;
			m_zDeviceComment = Resources.zDevices_Generators_Gradient_HorizontalDevice_Title;

			m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

			m_nDoesSupportMultiThread = true;

			Default();
		}

		static public String FileBlockName
		{
			get
			{
				return FILE_BLOCK_NAME;
			}
		}

		static public Int64 FileBlockSize
		{
			get
			{
				return FILE_BLOCK_SIZE;
			}
		}

		static public UInt32 FileBlockVersion
		{
			get
			{
				return FILE_BLOCK_VERSION;
			}
		}


		public Int32 X
		{
			get
			{
				return m_iX;
			}
			set
			{
				m_iX = value;
			}
		}

		public Int32 Y
		{
			get
			{
				return m_iY;
			}
			set
			{
				m_iY = value;
			}
		}


		public Int32 Width
		{
			get
			{
				return m_iWidth;
			}
			set
			{
				m_iWidth = value;
			}
		}

		public Int32 Length
		{
			get
			{
				return m_iLength;
			}
			set
			{
				m_iLength = value;
			}
		}


		public Single StartValue
		{
			get
			{
				return m_fStartValue;
			}
			set
			{
				m_fStartValue = value;
			}
		}

		public Single EndValue
		{
			get
			{
				return m_fEndValue;
			}
			set
			{
				m_fEndValue = value;
			}
		}


		public Single FillValue
		{
			get
			{
				return m_fFillValue;
			}
			set
			{
				m_fFillValue = value;
			}
		}

		public Boolean FillOutside
		{
			get
			{
				return m_nFillOutside;
			}
			set
			{
				m_nFillOutside = value;
			}
		}


		/// <summary>
		/// Resets the stopwatch and settings only; name, comment and identity are left untouched,
		/// which is why the parse failure path restores those separately.
		/// </summary>
		public override void Default()
		{
			m_swStopwatch.Reset();

			m_iX = 0;
			m_iY = 0;

			m_iWidth = 1;
			m_iLength = 1;

			m_fStartValue = 50.0F;
			m_fEndValue = 50.0F;

			m_fFillValue = 50.0F;
			m_nFillOutside = false;
		}

		/// <summary>
		/// Clamps first so the dialog starts from in-range values; with m_nDoSkipEdit set it
		/// reports success without showing the dialog, otherwise success means the dialog closed
		/// with OK.
		/// </summary>
		public override Boolean Edit(Editor.Viewport.xUCViewportControl cViewportControl)
		{
			ValidateProperties();

			if(m_nDoSkipEdit)
			{
				return true;
			}

			using(xformHorizontal cMeasure = new xformHorizontal())
			{
				cMeasure.dlgHorizontalDevice = this;
				
				if(cMeasure.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// Applies the gradient to the device's own datamap; the stopwatch times only the helper
		/// call and the method returns true regardless of the helper's outcome.
		/// </summary>
		public override Boolean Execute(BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			m_cHorizontal.Execute(m_cDatamap, m_iX, m_iY, m_iWidth, m_iLength, m_fStartValue, m_fEndValue, m_nFillOutside, m_fFillValue);

			m_swStopwatch.Stop();

			return true;
		}

		/// <summary>
		/// Same as the other overload but writes into the datamap passed in.
		/// </summary>
		public override Boolean Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			m_cHorizontal.Execute(cDatamap, m_iX, m_iY, m_iWidth, m_iLength, m_fStartValue, m_fEndValue, m_nFillOutside, m_fFillValue);

			m_swStopwatch.Stop();

			return true;
		}

		
		/// <summary>
		/// Fields are read in the same order WriteBlock writes them; changing one side without the
		/// other misaligns every later field.
		/// </summary>
		public override void ReadBlock(BinaryReader binaryReader)
		{
			if(!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

				return;
			}

			if(!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

				return;
			}

			// Name and comment occupy a fixed 32-length slot each, read back the same way
			// WriteString stored them.
			m_zDeviceName = FileIO.Binary.ReadString(binaryReader, (Int32)FILE_BLOCK_PROPERTIES_LENGTH);
			m_zDeviceComment = FileIO.Binary.ReadString(binaryReader, (Int32)FILE_BLOCK_PROPERTIES_LENGTH);

			m_iX = binaryReader.ReadInt32();
			m_iY = binaryReader.ReadInt32();

			m_iWidth = binaryReader.ReadInt32();
			m_iLength = binaryReader.ReadInt32();

			m_fStartValue = binaryReader.ReadSingle();
			m_fEndValue = binaryReader.ReadSingle();

			m_fFillValue = binaryReader.ReadSingle();
			m_nFillOutside = Binary.ReadBool(binaryReader);

			// An end-field mismatch is only logged; the values already read are kept.
			binaryReader.ReadBytes(FILE_BLOCK_PADDING);

			if(!Common.ReadDataBlockEndFields(binaryReader))
			{
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
			}

			// Clamps values from the file, so an out-of-range stored width such as -3 becomes 0.
			ValidateProperties();
		}

		/// <summary>
		/// Mirrors ReadBlock field for field, using the same fixed string lengths and the same bool
		/// helpers.
		/// </summary>
		public override void WriteBlock(BinaryWriter binaryWriter)
		{
			Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

			Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
			
			FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, (Int32)FILE_BLOCK_PROPERTIES_LENGTH);
			FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, (Int32)FILE_BLOCK_PROPERTIES_LENGTH);

			binaryWriter.Write(m_iX);
			binaryWriter.Write(m_iY);

			binaryWriter.Write(m_iWidth);
			binaryWriter.Write(m_iLength);

			binaryWriter.Write(m_fStartValue);
			binaryWriter.Write(m_fEndValue);

			binaryWriter.Write(m_fFillValue);
			FileIO.Binary.WriteBool(binaryWriter, m_nFillOutside);
			
			FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

			Common.WriteDataBlockEndFields(binaryWriter);
		}

		/// <summary>
		/// Copies the datamap and colorset references plus the eight settings; name, comment and
		/// identity are not copied and no clamping is done.
		/// </summary>
		public void Copy(HorizontalDevice cSource)
		{
			m_cDatamap = cSource.Datamap;
			m_cColorset = cSource.Colorset;

			m_iX = cSource.X;
			m_iY = cSource.Y;

			m_iWidth = cSource.Width;
			m_iLength = cSource.Length;
			
			m_fStartValue = cSource.StartValue;
			m_fEndValue = cSource.EndValue;

			m_fFillValue = cSource.FillValue;
			m_nFillOutside = cSource.FillOutside;
		}

		/// <summary>
		/// Argument order puts nFillOutside before fFillValue, matching the Horizontal helper call;
		/// clamping follows, so iWidth -5 gives 0 and fStartValue 120 gives 100.
		/// </summary>
		public void SetProperties(Int32 iX, Int32 iY, Int32 iWidth, Int32 iLength, Single fStartValue, Single fEndValue, Boolean nFillOutside, Single fFillValue)
		{
			m_iX = iX;
			m_iY = iY;

			m_iWidth = iWidth;
			m_iLength = iLength;

			m_fStartValue = fStartValue;
			m_fEndValue = fEndValue;

			m_fFillValue = fFillValue;
			m_nFillOutside = nFillOutside;

			ValidateProperties();
		}

		
		/// <summary>
		/// Builds 13 comma-separated fields in the order ParsePropertiesString expects; defaults
		/// end with "0,0,1,1,50,50,50,False". Any exception yields an empty string.
		/// </summary>
		protected override string CreatePropertiesString()
		{
			try
			{
				StringBuilder zProperties = new StringBuilder();

				zProperties.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
				zProperties.Append(",");
				zProperties.Append(Enumx.ToIntToString(m_eDeviceGroup));
				zProperties.Append(",");
				zProperties.Append(m_zDeviceTitle);
				zProperties.Append(",");
				// Commas in name and comment become semicolons so the split in
				// ParsePropertiesString still yields 13 parts; a null name adds an empty field.
				zProperties.Append(m_zDeviceName?.Replace(',', ';'));
				zProperties.Append(",");
				zProperties.Append(m_zDeviceComment?.Replace(',', ';'));
				zProperties.Append(",");
	
				zProperties.Append(m_iX.ToString());
				zProperties.Append(",");
				zProperties.Append(m_iY.ToString());
				zProperties.Append(",");
	
				zProperties.Append(m_iWidth.ToString());
				zProperties.Append(",");
				zProperties.Append(m_iLength.ToString());
				zProperties.Append(",");
	
				// G9 with the invariant culture keeps the decimal point a dot, so a culture's
				// decimal comma cannot add fields, and nine significant digits let a Single parse
				// back to the same value.
				zProperties.Append(m_fStartValue.ToString("G9", CultureInfo.InvariantCulture));
				zProperties.Append(",");
				zProperties.Append(m_fEndValue.ToString("G9", CultureInfo.InvariantCulture));
				zProperties.Append(",");
				
				zProperties.Append(m_fFillValue.ToString("G9", CultureInfo.InvariantCulture));
				zProperties.Append(",");
				// Boolean.ToString gives "True" or "False", which Boolean.TryParse accepts on the
				// way back.
				zProperties.Append(m_nFillOutside.ToString());

				return zProperties.ToString();
			}
			catch
			{
				return String.Empty;
			}
		}

		/// <summary>
		/// Saves the header values first so a failed parse can restore them.
		/// </summary>
		protected override Boolean ParsePropertiesString(string zProperties)
		{
			EBlockIdentifier eSavedIdentifier = m_eDeviceIdentifier;
			EDeviceGroup eSavedGroup = m_eDeviceGroup;
			String zSavedName = m_zDeviceName;
			String zSavedComment = m_zDeviceComment;

			try
			{
				Int32 iIndex = 0;
				EBlockIdentifier eProcessorID;
				EDeviceGroup eDeviceGroup;
				Boolean nValue;
				Single fValue;
				Int32 iValue;
	
				String[] zPropertyList = zProperties.Split(',');
	
				// The text holds 5 header fields (identifier, group, title, name, comment)
				// followed by the PROPERTIES_COUNT values, so a valid string splits into 13 parts.
				if(zPropertyList.Length != PROPERTIES_COUNT + 5)
				{
					throw new FormatException();
				}
	
				if(Enumx.ParseIntString<EBlockIdentifier>(zPropertyList[iIndex++], out eProcessorID))
				{
					m_eDeviceIdentifier = eProcessorID;
				}
				else
				{
					throw new FormatException();
				}
	
				if(Enumx.ParseIntString<EDeviceGroup>(zPropertyList[iIndex++], out eDeviceGroup))
				{
					m_eDeviceGroup = eDeviceGroup;
				}
				else
				{
					throw new FormatException();
				}
	
				// The title must equal this device's current title exactly, so text from another
				// device type is rejected.
				if(!String.Equals(zPropertyList[iIndex++], m_zDeviceTitle))
				{
					throw new FormatException();
				}
	
				String zName = zPropertyList[iIndex++];
				// Longer names are cut, for example a 40-character name keeps its first 32
				// characters.
				m_zDeviceName = zName.Substring(0, Math.Min(zName.Length, (Int32)FILE_BLOCK_PROPERTIES_LENGTH));
				String zComment = zPropertyList[iIndex++];
				m_zDeviceComment = zComment.Substring(0, Math.Min(zComment.Length, (Int32)FILE_BLOCK_PROPERTIES_LENGTH));
	
				if(Int32.TryParse(zPropertyList[iIndex++], out iValue))
				{
					m_iX = iValue;
				}
				else
				{
					throw new FormatException();
				}
	
				if(Int32.TryParse(zPropertyList[iIndex++], out iValue))
				{
					m_iY = iValue;
				}
				else
				{
					throw new FormatException();
				}
	
				if(Int32.TryParse(zPropertyList[iIndex++], out iValue))
				{
					m_iWidth = iValue;
				}
				else
				{
					throw new FormatException();
				}

				if(Int32.TryParse(zPropertyList[iIndex++], out iValue))
				{
					m_iLength = iValue;
				}
				else
				{
					throw new FormatException();
				}
	
				if(Single.TryParse(zPropertyList[iIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
				{
					m_fStartValue = fValue;
				}
				else
				{
					throw new FormatException();
				}
	
				if(Single.TryParse(zPropertyList[iIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
				{
					m_fEndValue = fValue;
				}
				else
				{
					throw new FormatException();
				}
	
				if(Single.TryParse(zPropertyList[iIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
				{
					m_fFillValue = fValue;
				}
				else
				{
					throw new FormatException();
				}
	
				if(Boolean.TryParse(zPropertyList[iIndex++], out nValue))
				{
					m_nFillOutside = nValue;
				}
				else
				{
					throw new FormatException();
				}
	
				// Clamping runs only after every field parsed, so a value such as 150 is accepted
				// and then becomes 100.
				ValidateProperties();
				return true;
			}
			catch
			{
				// Any failed field resets every setting to its default and restores the identifier,
				// group, name and comment. Values parsed before the bad field are therefore not kept.
				m_eDeviceIdentifier = eSavedIdentifier;
				m_eDeviceGroup = eSavedGroup;
				m_zDeviceName = zSavedName;
				m_zDeviceComment = zSavedComment;
				Default();
				return false;
			}
		}

		/// <summary>
		/// Clamps each field to its range instead of failing; a NaN single fails both comparisons
		/// and is kept as it is.
		/// </summary>
		protected override void ValidateProperties()
		{
			if(m_iX < 0)
			{
				m_iX = 0;
			}
			else if(m_iX > 1000000)
			{
				m_iX = 1000000;
			}
		
			if(m_iY < 0)
			{
				m_iY = 0;
			}
			else if(m_iY > 1000000)
			{
				m_iY = 1000000;
			}
		
			// Zero width or length is allowed; only negatives are raised to 0.
			if(m_iWidth < 0)
			{
				m_iWidth = 0;
			}
			else if(m_iWidth > 1000000)
			{
				m_iWidth = 1000000;
			}
		
			if(m_iLength < 0)
			{
				m_iLength = 0;
			}
			else if(m_iLength > 1000000)
			{
				m_iLength = 1000000;
			}
		
			if(m_fStartValue < 0.0F)
			{
				m_fStartValue = 0.0F;
			}
			else if(m_fStartValue > 100.0F)
			{
				m_fStartValue = 100.0F;
			}

			if(m_fEndValue < 0.0F)
			{
				m_fEndValue = 0.0F;
			}
			else if(m_fEndValue > 100.0F)
			{
				m_fEndValue = 100.0F;
			}
		
			if(m_fFillValue < 0.0F)
			{
				m_fFillValue = 0.0F;
			}
			else if(m_fFillValue > 100.0F)
			{
				m_fFillValue = 100.0F;
			}
		}
	}
}
