/*
 * Wraps the convexity weightmap as a configurable extractor device. It holds twelve settings, runs
 * them through Convexity and an optional Gaussian smooth, and can save the resulting mask to a
 * file. Settings arrive through the editing dialog, the property setters, SetProperties, Copy, a
 * binary file block or a comma-separated properties string. SetProperties, ReadBlock and
 * ParsePropertiesString end in ValidateProperties, which clamps each value into range. ReadBlock
 * must read fields in the order WriteBlock writes them, and ParsePropertiesString in the order
 * CreatePropertiesString writes them.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

using static QUAMERA.HMES.ColorComponents;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using static QUAMERA.HMES.FileFormats.Common;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using static QUAMERA.HMES.Modifier.Smooth;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Weightmap
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
	/// <summary>
	/// m_cDatamap, m_cResultMaskA, ResultMaskA, m_swStopwatch, DEVICE_NAME_LENGTH and the identity
	/// fields set in the constructor are not declared here and come from BExtractorDevice.
	/// </summary>
	class ConvexityDevice : BExtractorDevice, IExtractorDevice
	{
		/// <summary>
		/// Written into each block header by WriteBlock and compared by ReadBlock; a block whose
		/// name or version differs is skipped without changing any setting.
		/// </summary>
		private const string FILE_BLOCK_NAME = "DevicesExtractorsConvexityDevice";
		private const uint FILE_BLOCK_VERSION = 0x01000000;
		/// <summary>
		/// The fixed block size must match the sum of the fields that WriteBlock writes, including
		/// the 32-character name and comment, the 256-character filespec, the file alpha and the 4
		/// padding bytes.
		/// </summary>
		private const long FILE_BLOCK_SIZE = 432;
		private const long FILE_BLOCK_PROPERTIES_LENGTH = 300;
		/// <summary>
		/// Written after the file alpha and skipped on read with ReadBytes(4); both sides must change
		/// together.
		/// </summary>
		private const int FILE_BLOCK_PADDING = 4;
		/// <summary>
		/// The properties string holds these 12 settings plus 5 leading fields (identifier, group,
		/// title, name and comment), so 17 comma-separated parts in all.
		/// </summary>
		private const int PROPERTIES_COUNT = 12;

		/// <summary>
		/// Settings, clamped by ValidateProperties to the ranges listed there; Default gives their
		/// starting values.
		/// </summary>
		private int m_iDetail;
		private int m_iStrength;
		private int m_iBrightness;
		private int m_iContrast;
		private int m_iIntensity;
		private bool m_nDoInvert;
		private bool m_nDoSmoothBypass;
		private ESmoothSize m_eSmoothSize;
		private int m_iSmoothStrength;
		/// <summary>
		/// Used only when m_zFilespec is non-empty, to choose how Execute saves the result mask.
		/// </summary>
		private EMaskFormat m_eFileFormat;
		private EColorComponent m_eFileAlpha;
		/// <summary>
		/// Null or empty means Execute saves no file.
		/// </summary>
		private string m_zFilespec;

		/// <summary>
		/// Created once and reused by every Execute call on this device.
		/// </summary>
		private Convexity m_cConvexity = new Convexity();
		private QUAMERA.HMES.Modifier.Smooth m_cSmooth = new QUAMERA.HMES.Modifier.Smooth();

	#region Constructors

		/// <summary>
		/// Sets the device identity and block size, with the comment starting as the title
		/// resource. Default runs last so every setting starts from known values.
		/// </summary>
		public ConvexityDevice()
		{
			m_eDeviceIdentifier = EBlockIdentifier.DeviceExtractorConvexity;
			m_eDeviceGroup = EDeviceGroup.Extractor;
			m_zDeviceTitle = Resources.zDevices_Extractors_ConvexityDevice_Title;
			m_zDeviceName = Resources.zDevices_Extractors_ConvexityDevice_Name;
			m_zDeviceComment = Resources.zDevices_Extractors_ConvexityDevice_Title;

			m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

			m_lMemoryUsed = 1;

			m_nDoesSupportMultiThread = true;
			m_nHasResultMaskA = true;
			m_zResultMaskACaption = "Convexity Weightmap";

			Default();
		}

	#endregion	
		
		
	#region Properties

		/// <summary>
		/// Static, so the block name, size and version can be read without creating a device.
		/// </summary>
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

		/// <summary>
		/// The setters store values unchecked; they are clamped only when ValidateProperties next
		/// runs, and neither Execute overload runs it.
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
		public ESmoothSize SmoothSize 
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
		public EColorComponent FileAlpha
		{
			get { return m_eFileAlpha; }
			set { m_eFileAlpha = value; }
		}
		public string? Filespec 
		{ 
			get { return m_zFilespec; }
			set { m_zFilespec = value; }
		}
		
	#endregion


	#region Public Methods
		/// <summary>
		/// Resets the twelve settings but leaves the device name and comment untouched. With the
		/// filespec null, Execute saves no file until one is set.
		/// </summary>
		public override void Default()
        {
			m_iDetail = 0;
			m_iStrength = 0;
			m_iBrightness = 0;
			m_iContrast = 0;
			m_iIntensity = 0;
			m_nDoInvert = false;
			m_nDoSmoothBypass = false;
			m_eSmoothSize = ESmoothSize.Size3x3;
			m_iSmoothStrength = 0;
			m_eFileFormat = EMaskFormat.TIF_G8;
			m_eFileAlpha = EColorComponent.Grayscale;
            m_zFilespec = null;
		}

		/// <summary>
		/// Clamps first so the dialog opens with in-range values. Returns true only when the dialog
		/// closes with OK, and the using block disposes the form either way.
		/// </summary>
		public override bool Edit( xUCViewportControl cViewportControl )
		{
			ValidateProperties();

			using( xformExtractorConvexity cxform = new xformExtractorConvexity() )
			{
				cxform.dlgConvexityDevice = this;
				if( cxform.ShowDialog() == DialogResult.OK )
				{
					return true;
				}

				return false;
			}
		}
		
		/// <summary>
		/// Runs the pipeline from the device's own Datamap into ResultMaskA and returns true
		/// whatever Convexity.Execute reports.
		/// </summary>
		public override bool Execute( BackgroundWorker? cBackgroundWorker )
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			m_cConvexity.Execute( m_cDatamap, ResultMaskA, m_iDetail, m_iStrength, m_iBrightness, m_iContrast, m_iIntensity, m_nDoInvert );

			// Smoothing needs both bypass off and a strength above zero, so strength 0 skips it
			// even when bypass is off.
			if( !m_nDoSmoothBypass && m_iSmoothStrength > 0 )
			{
				m_cSmooth.Gaussian( ResultMaskA, EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength, 1, null );
			}
			
			// Recalculated because the smooth changes values after Convexity computed its
			// statistics.
			ResultMaskA.CalculateProperties();

			// Stopped before the save, so the time spent writing the file is not included.
			m_swStopwatch.Stop();

			// Save mask to file
			if( !string.IsNullOrEmpty( m_zFilespec ) )
			{
				FileFormats.Common.MaskSave( m_zFilespec, m_eFileFormat, m_eFileAlpha, m_cResultMaskA );
			}

			return true;
		}

		/// <summary>
		/// Same pipeline as the other overload, but on caller-supplied datamaps and without saving
		/// a file; cDatamapResult receives the convexity and is then smoothed in place.
		/// </summary>
		public override bool Execute( Datamap cDatamap, Datamap cDatamapResult, BackgroundWorker? cBackgroundWorker )
		{
			m_swStopwatch.Reset();
			m_swStopwatch.Start();

			m_cConvexity.Execute( cDatamap, cDatamapResult, m_iDetail, m_iStrength, m_iBrightness, m_iContrast, m_iIntensity, m_nDoInvert );

			if( !m_nDoSmoothBypass && m_iSmoothStrength > 0 )
			{
				m_cSmooth.Gaussian( cDatamapResult, EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength, 1, null );
			}
			
			cDatamapResult.CalculateProperties();

			m_swStopwatch.Stop();

			return true;
		}
		
		/// <summary>
		/// When the start or name/version check fails, it logs and returns, and every current
		/// setting stays as it was. A failed end-boundary check is logged, but the values already
		/// read are kept. ValidateProperties then clamps them; for example, a stored detail of 300
		/// becomes 256.
		/// </summary>
		public override void ReadBlock( BinaryReader binaryReader )
		{
			if( !Common.ReadDataBlockStartFields( binaryReader, FILE_BLOCK_SIZE ) )
			{
				DataLog.Write( DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize );
				return;
			}
			if( !Common.ReadDataBlockNameVersionFields( binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION ) )
			{
				DataLog.Write( DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion );
				return;
			}

			// Fixed-length fields, read with the same lengths WriteBlock uses.
			m_zDeviceName	  = FileIO.Binary.ReadString( binaryReader, DEVICE_NAME_LENGTH );
			m_zDeviceComment  = FileIO.Binary.ReadString( binaryReader, DEVICE_COMMENT_LENGTH );

			m_iDetail	   = binaryReader.ReadInt32();
    		m_iStrength	   = binaryReader.ReadInt32();
    		m_iBrightness  = binaryReader.ReadInt32();
    		m_iContrast	   = binaryReader.ReadInt32();
    		m_iIntensity   = binaryReader.ReadInt32();
    		m_nDoInvert    = FileIO.Binary.ReadBool( binaryReader );
			m_nDoSmoothBypass = FileIO.Binary.ReadBool( binaryReader );
			m_eSmoothSize = (ESmoothSize)binaryReader.ReadInt32();
			m_iSmoothStrength = binaryReader.ReadInt32();
			m_eFileFormat  = (EMaskFormat)binaryReader.ReadInt32();
			// Fixed 256-character field, the same length WriteBlock writes.
			m_zFilespec	   = FileIO.Binary.ReadString( binaryReader, 256 );
			m_eFileAlpha   = (EColorComponent)binaryReader.ReadInt32();
			// Skips the padding bytes that WriteBlock writes after the file alpha.
			binaryReader.ReadBytes( 4 );

			// Are we on the correct data block end boundary?
			if( !Common.ReadDataBlockEndFields( binaryReader ) )
			{
				DataLog.Write( DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError );
			}

			ValidateProperties();
		}

		/// <summary>
		/// Writes the start and name/version fields, then the settings in exactly the order
		/// ReadBlock reads them, with each enum stored as an Int32.
		/// </summary>
		public override void WriteBlock( BinaryWriter binaryWriter )
		{
			Common.WriteDataBlockStartFields( binaryWriter, FILE_BLOCK_SIZE );
			Common.WriteDataBlockNameVersionFields( binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION );

			FileIO.Binary.WriteString( binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH );
			FileIO.Binary.WriteString( binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH );

			binaryWriter.Write( m_iDetail );
			binaryWriter.Write( m_iStrength );
			binaryWriter.Write( m_iBrightness );
			binaryWriter.Write( m_iContrast );
			binaryWriter.Write( m_iIntensity );
			FileIO.Binary.WriteBool( binaryWriter, m_nDoInvert );
			FileIO.Binary.WriteBool( binaryWriter, m_nDoSmoothBypass );
			binaryWriter.Write( (int)m_eSmoothSize );
			binaryWriter.Write( m_iSmoothStrength );
			binaryWriter.Write( (int)m_eFileFormat );
			// Written with a fixed length of 256 so the block keeps its fixed size.
			FileIO.Binary.WriteString( binaryWriter, m_zFilespec, 256 );
			binaryWriter.Write( (int)m_eFileAlpha );
			FileIO.Binary.WritePadding( binaryWriter, FILE_BLOCK_PADDING ); 

			Common.WriteDataBlockEndFields( binaryWriter );
		}

		/// <summary>
		/// Takes the source's Datamap and ResultMaskA as its properties return them, plus all
		/// twelve settings. The device name and comment are not copied, and nothing is clamped, so
		/// values set on the source through its unchecked setters arrive as they are.
		/// </summary>
		public void Copy( ConvexityDevice cSource )
        {
        	// BDevice
        	m_cDatamap = cSource.Datamap;
        	m_cResultMaskA = cSource.ResultMaskA;

			// ConvexityDevice
    		m_iDetail	   = cSource.Detail;
    		m_iStrength	   = cSource.Strength;
    		m_iBrightness  = cSource.Brightness;
    		m_iContrast	   = cSource.Contrast;
    		m_iIntensity   = cSource.Intensity;
    		m_nDoInvert    = cSource.DoInvert;
			m_nDoSmoothBypass = cSource.DoSmoothBypass;
			m_eSmoothSize = cSource.SmoothSize;
			m_iSmoothStrength = cSource.SmoothStrength;
			m_eFileFormat  = cSource.FileFormat;
			m_eFileAlpha = cSource.FileAlpha;
			m_zFilespec	   = cSource.Filespec;
        }

		/// <summary>
		/// Sets all twelve settings at once and then clamps them; for example, an intensity of 650
		/// is stored as 500.
		/// </summary>
		public void SetProperties( int iDetail, int iStrength, int iBrightness, int iContrast, int iIntensity, bool nDoInvert, bool nDoSmoothBypass, ESmoothSize eSmoothSize, int iSmoothStrength, EMaskFormat eFileFormat, EColorComponent eFileAlpha, string? zFilespec )
		{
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

			ValidateProperties();
		}
		
		/// <summary>
		/// The field order must match ParsePropertiesString. A comma in the name or comment is
		/// written as a semicolon; the filespec goes last and is taken as the remainder field, so a
		/// comma in it stays.
		/// </summary>
		protected override string CreatePropertiesString()
		{
			// Enums are written as their integer values and bools as True or False, the forms
			// ParsePropertiesString reads back. A null name, comment or filespec appends nothing
			// and leaves an empty field. Any exception yields an empty string.
			try
			{
				StringBuilder zString = new();

				zString.Append( Enumx.ToIntToString( m_eDeviceIdentifier ) );
				zString.Append( "," );
				zString.Append( Enumx.ToIntToString( m_eDeviceGroup ) );
				zString.Append( "," );
				zString.Append( m_zDeviceTitle );
				zString.Append( "," );
				zString.Append( m_zDeviceName?.Replace( ',', ';' ) );
				zString.Append( "," );
				zString.Append( m_zDeviceComment?.Replace( ',', ';' ) );
				zString.Append( "," );
				zString.Append( Convert.ToString( m_iDetail ) );
				zString.Append( "," );
				zString.Append( Convert.ToString( m_iStrength ) );
				zString.Append( "," );
				zString.Append( Convert.ToString( m_iBrightness ) );
				zString.Append( "," );
				zString.Append( Convert.ToString( m_iContrast ) );
				zString.Append( "," );
				zString.Append( Convert.ToString( m_iIntensity ) );
				zString.Append( "," );
				zString.Append( Convert.ToString( m_nDoInvert ) );
				zString.Append( "," );
				zString.Append( Convert.ToString( m_nDoSmoothBypass ) );
				zString.Append( "," );
				zString.Append( Enumx.ToIntToString( m_eSmoothSize ) );
				zString.Append( "," );
				zString.Append( Convert.ToString( m_iSmoothStrength ) );
				zString.Append( "," );
				zString.Append( Enumx.ToIntToString( m_eFileFormat ) );
				zString.Append( "," );
				zString.Append( Enumx.ToIntToString( m_eFileAlpha ) );
				zString.Append( "," );
				zString.Append( m_zFilespec );

				return zString.ToString();
			}
			catch
			{
				return string.Empty;
			}
		}
		/// <summary>
		/// Every failure throws into the catch, which calls Default and returns false. That
		/// discards the settings assigned earlier in the parse, but Default does not restore a name
		/// or comment already taken from the string.
		/// </summary>
		protected override bool ParsePropertiesString( string zProperties )
		{
			try
			{
				int iIndex = 0;
				string[] zaString;

				EBlockIdentifier eDeviceIdentifier;
				EDeviceGroup eDeviceGroup;
				bool nBool;
				int iInteger;
				ESmoothSize eSmoothSize;
				EMaskFormat eFileFormat;
				EColorComponent eFileAlpha;

				// Limiting the split to 17 parts keeps everything after the sixteenth comma in the
				// last part, so a filespec containing commas survives whole.
				zaString = zProperties.Split( new[] { ',' }, PROPERTIES_COUNT + 5 );
				// Example: 12 settings + 5 leading fields = 17 parts; any other count is rejected.
				if( zaString.Length != PROPERTIES_COUNT + 5 )
				{
					throw new FormatException();
				}

				// Is this the correct device?
				if( Enumx.ParseIntString( zaString[ iIndex++ ], out eDeviceIdentifier ) )
				{
					if( eDeviceIdentifier != m_eDeviceIdentifier )
					{
						throw new FormatException();
					}
				}
				else
				{
					throw new FormatException();
				}
				
				// Is this the correct device?
				if( Enumx.ParseIntString( zaString[ iIndex++ ], out eDeviceGroup ) )
				{
					if( eDeviceGroup != m_eDeviceGroup )
					{
						throw new FormatException();
					}
				}
				else
				{
					throw new FormatException();
				}
				
				// Is this the correct device?
				if( !string.Equals( zaString[ iIndex++ ], m_zDeviceTitle ) )
				{
					throw new FormatException();
				}

				// Cut to the stored lengths; semicolons that CreatePropertiesString put in place
				// of commas are not turned back.
				m_zDeviceName = Stringx.Left( zaString[ iIndex++ ], DEVICE_NAME_LENGTH );
				m_zDeviceComment = Stringx.Left( zaString[ iIndex++ ], DEVICE_COMMENT_LENGTH );
				
				if( int.TryParse( zaString[ iIndex++ ], out iInteger ) )
				{
					m_iDetail = iInteger;
				}
				else
				{
					throw new FormatException();
				}
				
				if( int.TryParse( zaString[ iIndex++ ], out iInteger ) )
				{
					m_iStrength = iInteger;
				}
				else
				{
					throw new FormatException();
				}
				
				if( int.TryParse( zaString[ iIndex++ ], out iInteger ) )
				{
					m_iBrightness = iInteger;
				}
				else
				{
					throw new FormatException();
				}
				
				if( int.TryParse( zaString[ iIndex++ ], out iInteger ) )
				{
					m_iContrast = iInteger;
				}
				else
				{
					throw new FormatException();
				}
				
				if( int.TryParse( zaString[ iIndex++ ], out iInteger ) )
				{
					m_iIntensity = iInteger;
				}
				else
				{
					throw new FormatException();
				}
				
				// bool.TryParse accepts the True or False text written by CreatePropertiesString,
				// ignoring case.
				if( bool.TryParse( zaString[ iIndex++ ], out nBool ) )
				{
					m_nDoInvert = nBool;
				}
				else
				{
					throw new FormatException();
				}
				
				if( bool.TryParse( zaString[ iIndex++ ], out nBool ) )
				{
					m_nDoSmoothBypass = nBool;
				}
				else
				{
					throw new FormatException();
				}
				
				if( Enumx.ParseIntString( zaString[ iIndex++ ], out eSmoothSize ) )
				{
					m_eSmoothSize = eSmoothSize;
				}
				else
				{
					throw new FormatException();
				}
				
				if( int.TryParse( zaString[ iIndex++ ], out iInteger ) )
				{
					m_iSmoothStrength = iInteger;
				}
				else
				{
					throw new FormatException();
				}
				
				if( Enumx.ParseIntString( zaString[ iIndex++ ], out eFileFormat ) )
				{
					m_eFileFormat = eFileFormat;
				}
				else
				{
					throw new FormatException();
				}
				
				if( Enumx.ParseIntString( zaString[ iIndex++ ], out eFileAlpha ) )
				{
					m_eFileAlpha = eFileAlpha;
				}
				else
				{
					throw new FormatException();
				}
				
				// Taken as is, so it may be empty, which turns off saving in Execute.
				m_zFilespec = zaString[ iIndex++ ];

				ValidateProperties();

				return true;
			}
			catch
			{
				Default();
				return false;
			}
		}

		/// <summary>
		/// Clamps detail to 0..256, strength and smooth strength to 0..100, brightness and contrast
		/// to -100..100, and intensity to -100..500. The three enums are checked by integer value
		/// against smooth size 0..9, file format 0..10 and alpha 0..9. A value outside its range is
		/// replaced by the named member, not by the bound number. A value inside the range is left
		/// alone.
		/// </summary>
		protected override void ValidateProperties()
		{
			if( m_iDetail < 0 )
			{
				m_iDetail = 0;
			}
			if( m_iDetail > 256 )
			{
				m_iDetail = 256;
			}

			if( m_iStrength < 0 )
			{
				m_iStrength = 0;
			}
			if( m_iStrength > 100 )
			{
				m_iStrength = 100;
			}

			if( m_iBrightness < -100 )
			{
				m_iBrightness = -100;
			}
			if( m_iBrightness > 100 )
			{
				m_iBrightness = 100;
			}

			if( m_iContrast < -100 )
			{
				m_iContrast = -100;
			}

			if( m_iContrast > 100 )
			{
				m_iContrast = 100;
			}

			if( m_iIntensity < -100 )
			{
				m_iIntensity = -100;
			}
			if( m_iIntensity > 500 )
			{
				m_iIntensity = 500;
			}

			// Example: a smooth size stored as 12 becomes Size21x21, and -1 becomes Size3x3.
			if( (int)m_eSmoothSize < 0 )
			{
				m_eSmoothSize = ESmoothSize.Size3x3;
			}
			if( (int)m_eSmoothSize > 9 )
			{
				m_eSmoothSize = ESmoothSize.Size21x21;
			}

			if( m_iSmoothStrength < 0 )
			{
				m_iSmoothStrength = 0;
			}
			if( m_iSmoothStrength > 100 )
			{
				m_iSmoothStrength = 100;
			}

			// A negative format becomes PNG_G8, while Default uses TIF_G8.
			if( (int)m_eFileFormat < 0 )
			{
				m_eFileFormat = EMaskFormat.PNG_G8;
			}
			if( (int)m_eFileFormat > 10 )
			{
				m_eFileFormat = EMaskFormat.TSmap;
			}

			if( (int)m_eFileAlpha < 0 )
			{
				m_eFileAlpha = EColorComponent.Grayscale;
			}
			if( (int)m_eFileAlpha > 9 )
			{
				m_eFileAlpha = EColorComponent.RGB24;
			}
		}
	#endregion
	}
}
