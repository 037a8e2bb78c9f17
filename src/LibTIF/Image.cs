using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Reflection;
using BitMiracle.LibTiff.Classic;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.GIS;
using QUAMERA.HMES.FileScale;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.LibTIF
{
	internal static partial class Image
	{
		#region Operations - TIF image T-H-E-M-E

		#region Constants ETifCompression

		public	const ETifCompression	TIFCOMPRESSION_DEFAULT	= ETifCompression.None;
		public	const ETifCompression	TIFCOMPRESSION_MINIMUM	= ETifCompression.None;
		public	const ETifCompression	TIFCOMPRESSION_MAXIMUM	= ETifCompression.LZW;
		public	const int				TIFCOMPRESSION_COUNT	= 2;

		#endregion

		#region Constants ETifFormat

		public	const ETifFormat	TIFFORMAT_DEFAULT	= ETifFormat.G16U;
		public	const ETifFormat	TIFFORMAT_MINIMUM	= ETifFormat.Unknown;
		public	const ETifFormat	TIFFORMAT_MAXIMUM	= ETifFormat.RGBA64;
		public	const int			TIFFORMAT_COUNT	= 9;

		#endregion

		#region Constants ETifReadMethod

		public	const ETifReadMethod	TIFREADMETHOD_DEFAULT	= ETifReadMethod.Normalize;
		public	const ETifReadMethod	TIFREADMETHOD_MINIMUM	= ETifReadMethod.Normalize;
		public	const ETifReadMethod	TIFREADMETHOD_MAXIMUM	= ETifReadMethod.Scale;
		public	const int				TIFREADMETHOD_COUNT	= 2;

		#endregion

		private	const int				SIZEOF_SHORT	= 2;
		private	const int				SIZEOF_DOUBLE	= 8;

		private	static ETifReadMethod	m_eTifReadMethod = ETifReadMethod.Normalize;
		private	static Tiff.TiffExtendProc	m_parentExtender;
		#region (IDE) Variable declarations

		private	static bool		m_nHaveGeoTifTags;

		private	static bool				m_nHaveTagGEOTIFF_MODELPIXELSCALETAG;
		private	static byte[]			m_baModelPixelScale;
		private	static double			m_dPixelScaleX;
		private	static double			m_dPixelScaleY;
		private	static double			m_dPixelScaleZ;

		private	static bool				m_nHaveTagGEOTIFF_MODELTIEPOINTTAG;
		private	static byte[]			m_baModelTiePoint;
		private	static double			m_dTiePoint0RasterI;
		private	static double			m_dTiePoint1RasterJ;
		private	static double			m_dTiePoint2RasterK;
		private	static double			m_dTiePoint3VectorX;
		private	static double			m_dTiePoint4VectorY;
		private	static double			m_dTiePoint5VectorZ;

		private	static bool				m_nHaveTagGEOTIFF_MODELTRANSFORMATIONTAG;
		private	static byte[]			m_baModelTransformation;

		private	static bool				m_nHaveTagGEOTIFF_GEOKEYDIRECTORYTAG;
		private	static byte[]			m_baGeoKeyDirectory;
		private	static UInt16[]			m_usaGeoKeyDirectory;

		private	static bool				m_nHaveTagGEOTIFF_GEODOUBLEPARAMSTAG;
		private	static byte[]			m_baGeoDoubleParams;

		private	static bool				m_nHaveTagGEOTIFF_GEOASCIIPARAMSTAG;
		private	static string			m_zGeoASCIIParam;

		private	const TiffTag			TIFFTAG_NODATA	= (TiffTag)42113;	// The value of the NODATA Flag
		private	static bool				m_nHaveTagNODATA;

		#endregion

		#region Properties

		#region Read-only

		public	static int Width
		{
			get	{ return m_iImageWidth; }
		}

		public	static int Length
		{
			get	{ return m_iImageLength; }
		}

		public	static ETifFormat TIFFormat
		{
			get	{ return m_eTifFormat; }
		}

		public	static bool TIFFormatHasAlpha
		{
			get	{ return m_nFormatHasAlpha; }
		}

		public	static ETifReadMethod ReadMethod
		{
			get
			{
				// Only the integer and colour formats honour the chosen read method. Float and the
				// signed or wide integer formats always report Normalize, but the stored setting
				// is kept for the next file.
				switch (m_eTifFormat)
				{
					case ETifFormat.G8:
					case ETifFormat.G16U:
					case ETifFormat.G16UA:
					case ETifFormat.RGB24:
					case ETifFormat.RGBA32:
					case ETifFormat.RGB48:
					case ETifFormat.RGBA64:
					{
						return m_eTifReadMethod;
					}
				}
				// All other formats are always read unscaled, don't change the described read-method parameter
				return ETifReadMethod.Normalize;
			}

			set
			{
				m_eTifReadMethod = value;
			}
		}
		#endregion

		#region Read/Write

		#region GeoTIF

		#region ModelPixelScaleTag

		public	static double PixelScaleX
		{
			get	{ return m_dPixelScaleX; }
			set	{ m_dPixelScaleX = value; }
		}

		public	static double PixelScaleY
		{
			get	{ return m_dPixelScaleY; }
			set	{ m_dPixelScaleY = value; }
		}

		public	static double PixelScaleZ
		{
			get	{ return m_dPixelScaleZ; }
			set	{ m_dPixelScaleZ = value; }
		}

		#endregion

		#region ModelTiePointTag

		public	static double TiePoint0RasterI
		{
			get	{ return m_dTiePoint0RasterI; }
			set	{ m_dTiePoint0RasterI = value; }
		}

		public	static double TiePoint1RasterJ
		{
			get	{ return m_dTiePoint1RasterJ; }
			set	{ m_dTiePoint1RasterJ = value; }
		}

		public	static double TiePoint2RasterK
		{
			get	{ return m_dTiePoint2RasterK; }
			set	{ m_dTiePoint2RasterK = value; }
		}

		public	static double TiePoint3VectorX
		{
			get	{ return m_dTiePoint3VectorX; }
			set	{ m_dTiePoint3VectorX = value; }
		}

		public	static double TiePoint4VectorY
		{
			get	{ return m_dTiePoint4VectorY; }
			set	{ m_dTiePoint4VectorY = value; }
		}

		public	static double TiePoint5VectorZ
		{
			get	{ return m_dTiePoint5VectorZ; }
			set	{ m_dTiePoint5VectorZ = value; }
		}

		#endregion

		#region GEOTIFF GEOASCIIPARAMSTAG

		public	static string GeoASCIIParam
		{
			get	{ return m_zGeoASCIIParam; }
			set	{ m_zGeoASCIIParam = value; }
		}

		#endregion

		#endregion

		#region No-data value

		public	static int VoidValueLength
		{
			get	{ return m_iVoidValueLength; }
		}

		public	static float VoidValue
		{
			get	{ return m_fVoidValue; }
		}

		#endregion

		#endregion

		#endregion

		// ***** Get properties of the DEM image *****
		// 05/11/07 - 06/11/07 - 01/12/08 - 26/05/09 - 03.02.00
		/*
		 * Ottiene tutte le informazioni relative al file TIF in esame (properietà intriseche dell'immagine) ovvero:
		 * - Dimensioni dell'immagine (x,y)
		 * - Costanti d'immagine (Pixel-scale, tie-point, ...)
		 * - Dimensioni delle tiles o strips (width, length)
		 * - ...
		 * Mette le informazioni in alcune variabili globali interne al modulo.
		 */
		public static bool GetProperties(string zFilespec)
		{
			if (string.IsNullOrEmpty(zFilespec)) { return false; }

			// Siccome LibTiff è una porcheria e non trova una ceppa bisogna cablare a manina un eventuale errore
			Tiff.SetErrorHandler(new MyErrorHandler());
			using (Tiff cTif = Tiff.Open(zFilespec, "r"))
			{
				if (cTif == null) { return false; }

				FieldValue[]	faValue;

				m_iImageWidth = 0;
				faValue = cTif.GetField(TiffTag.IMAGEWIDTH);
				if (faValue != null && faValue.Length > 0) { m_iImageWidth = faValue[0].ToInt(); }

				m_iImageLength = 0;
				faValue = cTif.GetField(TiffTag.IMAGELENGTH);
				if (faValue != null && faValue.Length > 0) { m_iImageLength = faValue[0].ToInt(); }

				m_iTileWidth = 0;
				faValue = cTif.GetField(TiffTag.TILEWIDTH);
				if (faValue != null && faValue.Length > 0) { m_iTileWidth = faValue[0].ToInt(); }

				m_iTileLength = 0;
				faValue = cTif.GetField(TiffTag.TILELENGTH);
				if (faValue != null && faValue.Length > 0) { m_iTileLength = faValue[0].ToInt(); }

				m_iSamplesPerPixel = 0;
				faValue = cTif.GetField(TiffTag.SAMPLESPERPIXEL);
				if (faValue != null && faValue.Length > 0) { m_iSamplesPerPixel = faValue[0].ToInt(); }

				m_iBitsPerSample = 0;
				faValue = cTif.GetField(TiffTag.BITSPERSAMPLE);
				if (faValue != null && faValue.Length > 0) { m_iBitsPerSample = faValue[0].ToInt(); }

				m_iSampleFormat = 0;
				faValue = cTif.GetField(TiffTag.SAMPLEFORMAT);
				if (faValue != null && faValue.Length > 0) { m_iSampleFormat = faValue[0].ToInt(); }

				m_iCompression = 0;
				faValue = cTif.GetField(TiffTag.COMPRESSION);
				if (faValue != null && faValue.Length > 0) { m_iCompression = faValue[0].ToInt(); }

				// Verify that the Compression method that was used by the TIF file 
				// is among the Compression-methods supported by LibTIF.dll. Type casting is neccessary.
				Compression eCompression = (Compression) m_iCompression;
				// An unlisted compression only raises a warning box; reading the header continues
				// after it.
				switch (eCompression)
				{
					case Compression.NONE:
					case Compression.CCITTRLE:
					case Compression.CCITTFAX3:
					case Compression.CCITTFAX4:
					case Compression.LZW:
					case Compression.OJPEG:
					case Compression.JPEG:
					case Compression.NEXT:
					case Compression.CCITTRLEW:
					case Compression.PACKBITS:
					case Compression.THUNDERSCAN:
					case Compression.IT8CTPAD:
					case Compression.IT8LW:
					case Compression.IT8MP:
					case Compression.IT8BL:
					case Compression.PIXARFILM:
					case Compression.PIXARLOG:
					case Compression.DEFLATE:
					case Compression.ADOBE_DEFLATE:
					case Compression.DCS:
					case Compression.JBIG:
					case Compression.SGILOG:
					case Compression.SGILOG24:
					case Compression.JP2000:
					{
						// 01/12/08  So be it!
					    break;
					}

					default:
					{
						// LibTiff.NET doesn't know how to read this file!?!
						DevExpressx.MessageBoxx.Exclamation(Stringx.FormatResourceMultiLine(Resources.zLibTif_UnsupportedCompression));
						break;
					}
				}

				// The following is used only if there actually is a special TIF header
				m_nHaveGeoTifTags = false;

				// Float32 Pixel-scale
				m_nHaveTagGEOTIFF_MODELPIXELSCALETAG = false;
				m_baModelPixelScale  = null;
				m_dPixelScaleX = 0;
				m_dPixelScaleY = 0;
				m_dPixelScaleZ = 0;

				// Float32 ModelTiepoint
				m_nHaveTagGEOTIFF_MODELTIEPOINTTAG = false;
				m_baModelTiePoint  = null;
				m_dTiePoint0RasterI = 0;
				m_dTiePoint1RasterJ = 0;
				m_dTiePoint2RasterK = 0;
				m_dTiePoint3VectorX = 0;
				m_dTiePoint4VectorY = 0;
				m_dTiePoint5VectorZ = 0;

				// Float32 ModelTransformation
				m_nHaveTagGEOTIFF_MODELTRANSFORMATIONTAG = false;
				// If the tag is missing, a 128-byte buffer is kept, room for a 4x4 matrix of
				// doubles, so later code never meets null.
				m_baModelTransformation = new byte[4 * 4 * SIZEOF_DOUBLE];

				// Geokey Directory
				m_nHaveTagGEOTIFF_GEOKEYDIRECTORYTAG = false;
				m_baGeoKeyDirectory = new byte[2];

				// DoubleParams
				m_nHaveTagGEOTIFF_GEODOUBLEPARAMSTAG = false;
				m_baGeoDoubleParams = new byte[SIZEOF_DOUBLE];

				// ASCII Parr
				m_nHaveTagGEOTIFF_GEOASCIIPARAMSTAG = false;
				// Without the ASCII tag, the coordinate-system text is a single space rather than
				// null, and that space is what gets passed to GIS.Common.
				m_zGeoASCIIParam = " ";

				// Think of the NODATA as a void-value
				m_nHaveTagNODATA = false;
				m_iVoidValueLength = 0;
				// float.MinValue marks "no no-data value" until the tag is read.
				m_fVoidValue = float.MinValue;

				// Iterate all the fields
				UInt16 shValue;
				// LibTiff.NET has no call that lists the tags present, so every 16-bit tag number
				// is probed; 65535 itself is never tried. For a number with no named TiffTag
				// member, ToString() gives the bare decimal text, which is why each GeoTIFF tag is
				// matched both by number and by name.
				for (shValue = 0; shValue < 65535; shValue++)
				{
					TiffTag tiffTag = (TiffTag) shValue;
					string zTAG = tiffTag.ToString();

					if (zTAG == "33550" ||	// TIFFTAG_GEOTIFF_MODELPIXELSCALETAG
						zTAG == "GEOTIFF_MODELPIXELSCALETAG")
					{
						faValue = cTif.GetField(tiffTag);
						if (faValue != null)
						{
							m_nHaveGeoTifTags = true;

							m_nHaveTagGEOTIFF_MODELPIXELSCALETAG = true;
							// The first field value is the count of doubles and the second holds
							// the raw array. Only a count of exactly 3 (X, Y, Z) is decoded; any
							// other count still marks the tag as present but leaves the three
							// scales at 0.
							if (faValue[0].ToInt() == 3)
							{
								m_baModelPixelScale = faValue[1].GetBytes();
								m_dPixelScaleX = BitConverter.ToDouble(m_baModelPixelScale, 0);
								m_dPixelScaleY = BitConverter.ToDouble(m_baModelPixelScale, SIZEOF_DOUBLE);
								m_dPixelScaleZ = BitConverter.ToDouble(m_baModelPixelScale, 2 * SIZEOF_DOUBLE);
							}
						}
					}

					if (zTAG == "33922" ||   // TIFFTAG_GEOTIFF_MODELTIEPOINTTAG
						zTAG == "GEOTIFF_MODELTIEPOINTTAG")
					{
						faValue = cTif.GetField(tiffTag);
						if (faValue != null)
						{
							m_nHaveGeoTifTags = true;

							m_nHaveTagGEOTIFF_MODELTIEPOINTTAG = true;
							// A tie point is six doubles: raster I, J, K followed by model X, Y,
							// Z. Only the first tie point is decoded, and only when exactly six
							// values are stored; a file with several tie points keeps them all at
							// 0.
							if (faValue[0].ToInt() == 6)
							{
								m_baModelTiePoint = faValue[1].GetBytes();
								m_dTiePoint0RasterI = BitConverter.ToDouble(m_baModelTiePoint, 0);
								m_dTiePoint1RasterJ = BitConverter.ToDouble(m_baModelTiePoint, SIZEOF_DOUBLE);
								m_dTiePoint2RasterK = BitConverter.ToDouble(m_baModelTiePoint, 2 * SIZEOF_DOUBLE);
								m_dTiePoint3VectorX = BitConverter.ToDouble(m_baModelTiePoint, 3 * SIZEOF_DOUBLE);
								m_dTiePoint4VectorY = BitConverter.ToDouble(m_baModelTiePoint, 4 * SIZEOF_DOUBLE);
								m_dTiePoint5VectorZ = BitConverter.ToDouble(m_baModelTiePoint, 5 * SIZEOF_DOUBLE);
							}
						}
					}

					if (zTAG == "34264" ||   // TIFFTAG_GEOTIFF_MODELTRANSFORMATIONTAG
						zTAG == "GEOTIFF_MODELTRANSFORMATIONTAG")
					{
						faValue = cTif.GetField(tiffTag);
						if (faValue != null)
						{
							m_nHaveGeoTifTags = true;

							m_nHaveTagGEOTIFF_MODELTRANSFORMATIONTAG = true;
							m_baModelTransformation = faValue[1].GetBytes();
						}
					}

					if (zTAG == "34735" ||   // TIFFTAG_GEOTIFF_GEOKEYDIRECTORYTAG
						zTAG == "GEOTIFF_GEOKEYDIRECTORYTAG")
					{
						faValue = cTif.GetField(tiffTag);
						if (faValue != null)
						{
							m_nHaveGeoTifTags = true;

							m_nHaveTagGEOTIFF_GEOKEYDIRECTORYTAG = true;
							m_baGeoKeyDirectory = faValue[1].GetBytes();
							if (m_baGeoKeyDirectory.Length > 0)
							{
								// The directory is a run of 16-bit shorts, so a 16-byte array
								// gives 8 entries. An odd trailing byte is dropped. When the array
								// is empty, m_usaGeoKeyDirectory keeps whatever the previous file
								// left in it.
								int iKeyCount = m_baGeoKeyDirectory.Length / SIZEOF_SHORT;
								m_usaGeoKeyDirectory = new UInt16[iKeyCount];
								for (int iKey = 0; iKey < iKeyCount; iKey++)
								{
									m_usaGeoKeyDirectory[iKey] = BitConverter.ToUInt16(m_baGeoKeyDirectory, iKey * SIZEOF_SHORT);
								}
							}
						}
					}

					if (zTAG == "34736" ||	// TIFFTAG_GEOTIFF_GEODOUBLEPARAMSTAG
						zTAG == "GEOTIFF_GEODOUBLEPARAMSTAG")
					{
						faValue = cTif.GetField(tiffTag);
						if (faValue != null)
						{
							m_nHaveGeoTifTags = true;

							m_nHaveTagGEOTIFF_GEODOUBLEPARAMSTAG = true;
							m_baGeoDoubleParams = faValue[1].GetBytes();
						}
					}

					if (zTAG == "34737" ||	// TIFFTAG_GEOTIFF_GEOASCIIPARAMSTAG
						zTAG == "GEOTIFF_GEOASCIIPARAMSTAG")
					{
						faValue = cTif.GetField(tiffTag);
						if (faValue != null)
						{
							m_nHaveGeoTifTags = true;

							m_nHaveTagGEOTIFF_GEOASCIIPARAMSTAG = true;
							faValue[0].ToInt();
							m_zGeoASCIIParam = faValue[1].ToString();
						}
					}

					if (zTAG == "42113")
					{
						faValue = cTif.GetField(tiffTag);
						if (faValue != null)
						{
							// A file that only has a no-data tag is still flagged as GeoTIFF,
							// since this flag is raised here as well.
							m_nHaveGeoTifTags = true;
							m_nHaveTagNODATA = true;
							// The no-data tag is stored as ASCII text. Its first field value is
							// kept as the length and its text is parsed as a float. If parsing
							// fails, m_fVoidValue keeps float.MinValue.
							m_iVoidValueLength = faValue[0].ToInt();
							float fVoidValue;
							if (float.TryParse(faValue[1].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out fVoidValue)) { m_fVoidValue = fVoidValue; }
						}
					}
				}

				// The defaults must be reset before the header values are copied in, or values
				// from a previously opened file would remain wherever this file lacks a tag.
				ScaleValues.Default();
				GIS.Common.Default();
				GIS.Common.GeoCoordSystem = m_zGeoASCIIParam;
				// Latitude and longitude come from the model Y and X of the first tie point, so
				// they stay 0 when no six-value tie point was read.
				GIS.Common.Latitude = m_dTiePoint4VectorY;    // Y North-South
				GIS.Common.Longitude = m_dTiePoint3VectorX;    // X East-West
				GIS.Common.XResolution = m_dPixelScaleX;    // X Pixel-scale
				GIS.Common.YResolution = m_dPixelScaleY;    // Y Pixel-scale
				// A zero Z scale, either missing or stored as 0, is turned into a height
				// resolution of 1, so heights are never scaled by zero.
				if (m_dPixelScaleZ == 0) { GIS.Common.HResolution = 1; } else { GIS.Common.HResolution = m_dPixelScaleZ; }
				ScaleValues.VoidValue = m_fVoidValue;
				GIS.Common.VoidValue = m_fVoidValue;
				GIS.Common.Width = m_iImageWidth;
				GIS.Common.Length = m_iImageLength;

				GIS.Common.ParseTIFTags(m_zGeoASCIIParam);
				GIS.Common.SetTIFProperties();

				if (m_nHaveGeoTifTags)
				{
					GIS.Common.DEMFileFormat = GIS.Common.EDEMFileFormat.GeoTIF;
				}

				// This is read while the file is still open, because the using block closes the
				// handle just below.
				m_iScanlineSize = cTif.ScanlineSize();
				m_nIsTiled = cTif.IsTiled();
			}

			// Zero width or length means the tag was missing or the header is unusable. The GIS
			// defaults set above have already been changed when this returns false.
			if (m_iImageWidth == 0) { return false; }
			if (m_iImageLength == 0) { return false; }

			m_nFormatHasAlpha = false;

			// Determine pixel-format
			switch (m_iSamplesPerPixel)
			{
				// The pixel format is picked from the samples per pixel first and the bits per
				// sample second. For one channel, the sample format only tells signed, unsigned
				// and float apart.
				case 1:
				{
					// Note: libTiff does not return the correct m_iSampleFormat value!!!!
					// Uint8 is default type for TiffSampleformat=nothing <- is default if no TiffSampleformat descriptor is supplied
					switch (m_iBitsPerSample)
					{
						case 8:
						{
							m_eTifFormat = ETifFormat.G8;
							break;
						}

					    case 16:
						{
							// A missing SampleFormat tag leaves m_iSampleFormat at 0, which falls
							// to unsigned here. At 32 and 64 bits, 0 gives Unknown but still
							// returns true.
							if (m_iSampleFormat == (int) SampleFormat.INT)
							{
								m_eTifFormat = ETifFormat.G16S;
							}
							else
							{
								m_eTifFormat = ETifFormat.G16U;
							}

							break;
						}

					    case 32:
						{
							switch (m_iSampleFormat)
							{
								default:
								{
									m_eTifFormat = ETifFormat.Unknown;
									break;
								}

							    case (int) SampleFormat.INT:
								{
									m_eTifFormat = ETifFormat.G32S;
									break;
								}

							    case (int) SampleFormat.UINT:
								{
									m_eTifFormat = ETifFormat.G32U;
									break;
								}

							    case (int) SampleFormat.IEEEFP:
								{
									m_eTifFormat = ETifFormat.F32;
									break;
								}
							}

							break;
						}

					    case 64:
						{
							switch (m_iSampleFormat)
							{
								default:
								{
									m_eTifFormat = ETifFormat.Unknown;
									break;
								}

							    case (int) SampleFormat.INT:
								{
									m_eTifFormat = ETifFormat.G64S;
									break;
								}

							    case (int) SampleFormat.UINT:
								{
									m_eTifFormat = ETifFormat.G64U;
									break;
								}

							    case (int) SampleFormat.IEEEFP:
								{
									m_eTifFormat = ETifFormat.F64;
									break;
								}
							}

							break;
						}

						default:
						{
							m_eTifFormat = ETifFormat.Unknown;
							return false;
						}
					}

					// The file has one grayscale-channel
					break;
				}

			    case 2:
				{
					// The file has two channels, Grayscale with alpha-channel
					if (m_iBitsPerSample != 16)
					{
						m_eTifFormat = ETifFormat.Unknown;
						return false;
					}
					m_eTifFormat = ETifFormat.G16UA;
					m_nFormatHasAlpha = true;
					break;
				}

			    case 3:
				{
					// Katmai has 3 ch per pix
					switch (m_iBitsPerSample)
					{
						case 8:
						{
							m_eTifFormat = ETifFormat.RGB24;
							break;
						}

						case 16:
						{
							m_eTifFormat = ETifFormat.RGB48;
							break;
						}

						default:
						{
							m_eTifFormat = ETifFormat.Unknown;
							return false;
						}
					}

					break;
				}

			    case 4:
				{
					// RGB with alpha-channel
					switch (m_iBitsPerSample)
					{
						case 8:
						{
							m_eTifFormat = ETifFormat.RGBA32;
							m_nFormatHasAlpha = true;
							break;
						}

						case 16:
						{
							m_eTifFormat = ETifFormat.RGBA64;
							m_nFormatHasAlpha = true;
							break;
						}

						default:
						{
							m_eTifFormat = ETifFormat.Unknown;
							return false;
						}
					}

					break;
				}

			    // Zero samples, from a missing tag, also lands here, as does anything with more
			    // than four.
			    default:
				{
					// More than four samples per pixel - ignore them in this approach
					ErrorManager.SetError(Resources.z_Unsupported_FileFormat, MethodBase.GetCurrentMethod());
					return false;
				}
			}

			return true;
		}

		// ***** Get pixel-format properties from TAGs *****
		// 28/12/07 - 28/12/07 - 06/11/07 - 03.02.00
		public static List<FilePropertyItem> GetFileProperties(string zFilespec)
		{
			List<FilePropertyItem> fileInfos = new List<FilePropertyItem>();
			{
				int lIndex = 0;

				fileInfos.Add(new FilePropertyItem
					{
						Index = lIndex++,
						Property = Resources.zLibTif_FileProperty_Filespec,
						Value = FileName.GetFileName(zFilespec)
					});

				if (string.IsNullOrEmpty(zFilespec)) { return fileInfos; }

				// Siccome LibTiff è una porcheria e non trova una ceppa bisogna cablare a manina un eventuale errore
				Tiff.SetErrorHandler(new MyErrorHandler());
				using (Tiff cTif = Tiff.Open(zFilespec, "r"))
				{
					if (cTif == null) { return fileInfos; }

					// Iterate all the fields
					for (UInt16 shValue = 0; shValue < 65535; shValue++)
					{
						TiffTag tiffTag = (TiffTag)shValue;

						FieldValue[] faValue = cTif.GetField(tiffTag);
						if (faValue != null)
						{
							string zTAG = tiffTag.ToString();
							for (int i = 0; i < faValue.Length; i++)
							{
								fileInfos.Add(new FilePropertyItem
									{
										Index = lIndex++,
										Property = zTAG,
										Value = faValue[i].ToString()
									});
							}
						}
					}

					int	iValue;

					// Determine the number of strips in the image.
					// If the image is not stored in strips (e.g. it is tiled), this returns zero.
					iValue = cTif.NumberOfStrips();
					fileInfos.Add(new FilePropertyItem
						{
							Index = lIndex++,
							Property = Resources.zLibTif_FileProperty_NumberOfStrips,
							Value = iValue.ToString()
						});

					// Determines the total number of tiles in the image.
					// If the image is not represented as tiles zero is returned.
					iValue = cTif.NumberOfTiles();
					fileInfos.Add(new FilePropertyItem
						{
							Index = lIndex++,
							Property = Resources.zLibTif_FileProperty_NumberOfTiles,
							Value = iValue.ToString()
						});

					// Compute the number of bytes in a row for the specified TIFF file. 
					iValue = cTif.ScanlineSize();
					fileInfos.Add(new FilePropertyItem
						{
							Index = lIndex++,
							Property = Resources.zLibTif_FileProperty_ScanLineSize,
							Value = iValue.ToString()
						});

					// Compute the number of bytes in a particular strip for the specified TIFF file.
					// If the image is stored in tiles then the strip size is undefined - user should never need to know this information.
					iValue = cTif.StripSize();
					fileInfos.Add(new FilePropertyItem
						{
							Index = lIndex++,
							Property = Resources.zLibTif_FileProperty_StripSize,
							Value = iValue.ToString()
						});

					// Compute the number of bytes required to store a single non-interleaved row of data for the specified TIFF file.
					iValue = cTif.TileRowSize();
					fileInfos.Add(new FilePropertyItem
						{
							Index = lIndex++,
							Property = Resources.zLibTif_FileProperty_TileRowSize,
							Value = iValue.ToString()
						});

					// Compute the number of bytes in a tile for the specified TIFF file. Note that this is the uncompressed size of the tile.
					iValue = cTif.TileSize();
					fileInfos.Add(new FilePropertyItem
						{
							Index = lIndex++,
							Property = Resources.zLibTif_FileProperty_TileSize,
							Value = iValue.ToString()
						});

					bool bValue;

					// Fetch the IsBigEndian value for TIFF file.
					bValue = cTif.IsBigEndian();
					fileInfos.Add(new FilePropertyItem
						{
							Index = lIndex++,
							Property = Resources.zLibTif_FileProperty_IsBigEndian,
							Value = bValue.ToString()
						});

					// Check whether or not the swab-bytes procedure was set for this specified TIFF file.
					bValue = cTif.IsByteSwapped();
					fileInfos.Add(new FilePropertyItem
						{
							Index = lIndex++,
							Property = Resources.zLibTif_FileProperty_IsByteSwapped,
							Value = bValue.ToString()
						});

					// Check the bit order for the current input byte stream of a TIFF file.
					// The bit order will be either TIFF_MSB2LSB (high to low) or TIFF_LSB2MSB (low to high)
					bValue = cTif.IsMSB2LSB();
					fileInfos.Add(new FilePropertyItem
						{
							Index = lIndex++,
							Property = Resources.zLibTif_FileProperty_IsMSBToLSB,
							Value = bValue.ToString()
						});

					// Returns TRUE if the specified TIFF file contains data formatted with tiles.
					bValue = cTif.IsTiled();
					fileInfos.Add(new FilePropertyItem
						{
							Index = lIndex++,
							Property = Resources.zLibTif_FileProperty_IsTiled,
							Value = bValue.ToString()
						});

					// Check if the image data will be upsampled if its file size is smaller than its screen size.
                    bValue = cTif.IsUpSampled();
					fileInfos.Add(new FilePropertyItem
						{
							Index = lIndex++,
							Property = Resources.zLibTif_FileProperty_IsUpsampled,
							Value = bValue.ToString()
						});

					// "HasAlpha"
					bValue = m_nFormatHasAlpha;
					fileInfos.Add(new FilePropertyItem
						{
							Index = lIndex++,
							Property = Resources.zLibTif_FileProperty_HasAlpha,
							Value = bValue.ToString()
						});
				}

				return fileInfos;
			}
		}

		// Pix format to string
		// 28/12/07 - 28/12/07 - 06/11/07 - 03.02.00
		public static string GetPixelFormatString(ETifFormat pixelFormat)
		{
			switch (pixelFormat)
			{
				default: { return string.Empty; }

				case ETifFormat.G8:		{ return Resources.zLibTif_PixelFormat_8bppGrayscale;			}
				case ETifFormat.G16S:	{ return Resources.zLibTif_PixelFormat_16bppGrayscaleSigned;	}
				case ETifFormat.G16U:	{ return Resources.zLibTif_PixelFormat_16bppGrayscaleUnsigned;	}
				case ETifFormat.G16UA:	{ return Resources.zLibTif_PixelFormat_16bppGrayscaleUnsignedAlpha;	}

				case ETifFormat.G32S:	{ return Resources.zLibTif_PixelFormat_32bppGrayscaleSigned;	}
				case ETifFormat.G32U:	{ return Resources.zLibTif_PixelFormat_32bppGrayscaleUnsigned; }

				case ETifFormat.G64S:	{ return Resources.zLibTif_PixelFormat_64bppGrayscaleSigned;	}
				case ETifFormat.G64U:	{ return Resources.zLibTif_PixelFormat_64bppGrayscaleUnsigned; }

				case ETifFormat.F32:	{ return Resources.zLibTif_PixelFormat_32bppFloat;			}
				case ETifFormat.F64:	{ return Resources.zLibTif_PixelFormat_64bppFloat;			}

				case ETifFormat.RGB24:	{ return Resources.zLibTif_PixelFormat_24bppRgb;		}
				case ETifFormat.RGBA32:	{ return Resources.zLibTif_PixelFormat_32bppRgba;		}
				case ETifFormat.RGB48:	{ return Resources.zLibTif_PixelFormat_48bppRgb;		}
				case ETifFormat.RGBA64:	{ return Resources.zLibTif_PixelFormat_64bppRgba;		}
			}
		}

		// Pix format has a color-channel
		// 28/12/07 - 28/12/07 - 06/11/07 - 03.02.00
		public static bool IsPixelFormatColor(ETifFormat pixelFormat)
		{
			switch (pixelFormat)
			{
				case ETifFormat.RGB24:
				case ETifFormat.RGBA32:
				case ETifFormat.RGB48:
				case ETifFormat.RGBA64:
				{
					return true;
				}

				default:
				{
					return false;
				}
			}
		}

		// ***** Read Selector *****
		/*
		 * Legge il file rilevando il formato dei pixel.
		 * Se il file ha un header di tipo GeoTIFF aggiorna ScaleValue con le informazioni salvate nell'header
		 */
		// 05/11/07 - 05/11/07 - 05/11/07 - 03.02.00
		public static bool Read(	string zFilespec,
									Datamap cDatamap,
									ColorComponents.EColorComponent eColorComponent,
									BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec)) { return false; }
			if (Datamap.IsNullOrEmpty(cDatamap)) { return false; }

			switch (m_eTifFormat)
			{
				case ETifFormat.F32:	{ return ReadF32(	zFilespec, cDatamap, cBackgroundWorker);				}
				case ETifFormat.F64:	{ return ReadF64(	zFilespec, cDatamap, cBackgroundWorker); }

				case ETifFormat.G8:		{ return ReadG8(	zFilespec, cDatamap, cBackgroundWorker); }
				case ETifFormat.G16S:	{ return ReadG16S(	zFilespec, cDatamap, cBackgroundWorker); }
				case ETifFormat.G16U:	{ return ReadG16U(	zFilespec, cDatamap, cBackgroundWorker); }
				// Alpha formats pass null for the alpha target, so only the colour or grey data is
				// loaded here.
				case ETifFormat.G16UA:	{ return ReadG16UA(	zFilespec,
															cDatamap,
															null,
															cBackgroundWorker); }
				case ETifFormat.G32S:	{ return ReadG32S(	zFilespec, cDatamap, cBackgroundWorker); }
				case ETifFormat.G32U:	{ return ReadG32U(	zFilespec, cDatamap, cBackgroundWorker); }
				case ETifFormat.G64S:	{ return ReadG64S(	zFilespec, cDatamap, cBackgroundWorker); }
				case ETifFormat.G64U:	{ return ReadG64U(	zFilespec, cDatamap, cBackgroundWorker); }

				case ETifFormat.RGB24:	{ return ReadRGB24(		zFilespec,
																cDatamap,
																eColorComponent,
																cBackgroundWorker); }
				case ETifFormat.RGBA32:	{ return ReadRGBA32(	zFilespec,
																cDatamap,
																null,
																eColorComponent,
																cBackgroundWorker); }
				case ETifFormat.RGB48:	{ return ReadRGB48(		zFilespec,
																cDatamap,
																eColorComponent,
																cBackgroundWorker); }
				case ETifFormat.RGBA64:	{ return ReadRGBA64(	zFilespec,
																cDatamap,
																null,
																eColorComponent,
																cBackgroundWorker); }

				default:
				{
					ErrorManager.SetError(Resources.z_Unsupported_FileFormat, MethodBase.GetCurrentMethod());
					return false;
				}
			}
		}
		#endregion
	}
}
