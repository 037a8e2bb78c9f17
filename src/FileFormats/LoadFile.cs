/*
 * Loads a heightmap file into a caller-supplied Datamap by picking a format reader, either from
 * the file extension or from an explicit format index. Every branch follows the same sequence:
 * construct a fresh reader, optionally pick the image API it uses, call GetProperties to read the
 * dimensions, Allocate the Datamap to Width by Length, then return the result of LoadFile. The
 * extension-based overload also records, in static fields exposed by PNGFormat and TIFFormat, the
 * color format that the LIB reader reports for a PNG or TIF. Unrecognised extensions or indices
 * return false without touching the Datamap.
 */
using QUAMERA.HMES;
using static QUAMERA.HMES.LibPNG.Image;
using static QUAMERA.HMES.LibTIF.Image;
using System.ComponentModel;

using QUAMERA.HMES.FileFormats.Dem;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileFormats.Heightmap;
using QUAMERA.HMES.FileFormats.Image;
using QUAMERA.HMES.FileFormats.Mesh;

namespace QUAMERA.HMES.FileFormats
	{
	internal static class LoadFile
		{
		/// <summary>
		/// Holds G16 until a PNG is loaded through the extension-based LoadDatamap. It is reset to
		/// G16 at the start of every call of that overload, so it describes only the most recent
		/// such call.
		/// </summary>
		public static EPngFormat PNGFormat => m_ePngFormat;

		/// <summary>
		/// Behaves like PNGFormat: it is G16U by default, is reset on each extension-based load,
		/// and is overwritten only when a .tif or .tiff file is read.
		/// </summary>
		public static ETifFormat TIFFormat => m_eTifFormat;

		/// <summary>
		/// Matches extensions case-insensitively through ToLower, so ".PNG" and ".Tiff" both match.
		/// PNG and TIF files are always read with the LIB API here, and only .png, .tif, .tiff and
		/// .tsmap are recognised.
		/// </summary>
		public static bool LoadDatamap(string zFilespec, Datamap cDatamap)
			{ // The following globals provoke a useful conversion format among various readers of the same image format

			// Resetting both values first means a stale format cannot survive into a later call.
			// For example, loading a PNG and then a .tsmap leaves PNGFormat at G16 again rather
			// than at the earlier PNG's format.
			m_ePngFormat = EPngFormat.G16;
			m_eTifFormat = ETifFormat.G16U;

			// The case labels include the leading dot, so they depend on the extension being
			// returned in that form.
			string zExtension = FileSystem.Extension.GetExtension(zFilespec);

			switch (zExtension.ToLower())
				{
				case ".png":
					PNG cPNG = new() {ImageAPIToUse=BFileFormatImage.EImageAPI.LIB } ;

					// This must run before Allocate and before ImportLIBColorFormat is read,
					// because Width, Length and the color format come from what it reads.
					cPNG.GetProperties(zFilespec);

					// The format is recorded before loading, so PNGFormat is updated even when
					// LoadFile later returns false.
					m_ePngFormat = cPNG.ImportLIBColorFormat;

					// The Datamap is sized to the image before LoadFile writes samples into it.
					cDatamap.Allocate(cPNG.Width, cPNG.Length);

					return cPNG.LoadFile(zFilespec, cDatamap);

				// Both spellings of the extension share this one branch.
				case ".tif":
				case ".tiff":
					TIF cTIF = new ();

					cTIF.ImageAPIToUse = BFileFormatImage.EImageAPI.LIB;

					cTIF.GetProperties(zFilespec);

					// This mirrors the PNG branch and updates only TIFFormat, leaving PNGFormat at
					// its reset default.
					m_eTifFormat = cTIF.ImportLIBColorFormat;

					cDatamap.Allocate(cTIF.Width, cTIF.Length);

					return cTIF.LoadFile(zFilespec, cDatamap);

				case ".tsmap":
					// The TSmap reader has no image API or color format to record, so both globals
					// stay at their reset defaults.
					TSmap cTSmap = new ();

					cTSmap.GetProperties(zFilespec);
					cDatamap.Allocate(cTSmap.Width, cTSmap.Length);

					return cTSmap.LoadFile(zFilespec, cDatamap);
				}

			// Reached for any other extension, including an empty one, after the globals have
			// already been reset.
			return false;
			}

		/// <summary>
		/// Lets the caller pick the reader and, for image formats, the API (GDI, WIC or LIB)
		/// directly instead of relying on the extension. Unlike the other overload, it never
		/// changes m_ePngFormat or m_eTifFormat.
		/// </summary>
		public static bool LoadDatamap(string zFilespec, FileFormatIndex.EIndex eFileFormatIndex, Datamap cDatamap)
			{
			switch (eFileFormatIndex)
				{
				// HMES

				case FileFormatIndex.EIndex.TSMap:
					TSmap cTSMap = new ();

					cTSMap.GetProperties(zFilespec);
					cDatamap.Allocate(cTSMap.Width, cTSMap.Length);

					return cTSMap.LoadFile(zFilespec, cDatamap);

				// DEM

				case FileFormatIndex.EIndex.ASC_ESRI:
					ASC_GRD cASC_GRD = new ();

					cASC_GRD.GetProperties(zFilespec);
					cDatamap.Allocate(cASC_GRD.Width, cASC_GRD.Length);

					return cASC_GRD.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.BIL:
					BIL cBIL = new ();

					cBIL.GetProperties(zFilespec);
					cDatamap.Allocate(cBIL.Width, cBIL.Length);

					return cBIL.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.BT:
					BT cBT = new BT();

					cBT.GetProperties(zFilespec);
					cDatamap.Allocate(cBT.Width, cBT.Length);

					return cBT.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.DEM_GTOPO:
					GTOPO cGTOPO = new ();

					cGTOPO.GetProperties(zFilespec);
					cDatamap.Allocate(cGTOPO.Width, cGTOPO.Length);

					return cGTOPO.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.DEM_VP4:
					VP4 cVP4 = new ();

					cVP4.GetProperties(zFilespec);
					cDatamap.Allocate(cVP4.Width, cVP4.Length);

					return cVP4.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.FLT:
					FLT cFLT = new ();

					cFLT.GetProperties(zFilespec);
					cDatamap.Allocate(cFLT.Width, cFLT.Length);

					return cFLT.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.HGT:
					HGT cHGT = new ();

					cHGT.GetProperties(zFilespec);
					cDatamap.Allocate(cHGT.Width, cHGT.Length);

					return cHGT.LoadFile(zFilespec, cDatamap);

				// Heightmap

				case FileFormatIndex.EIndex.PAM:
					// The PAM, PBM, PFM, PGM, PNM and PPM cases all build the same PNM reader with
					// nothing to tell them apart. How the file is interpreted is therefore left to
					// what PNM.GetProperties reads from the file itself.
					PNM cPAM = new ();

					cPAM.GetProperties(zFilespec);
					cDatamap.Allocate(cPAM.Width, cPAM.Length);

					return cPAM.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.PBM:
					PNM cPBM = new ();

					cPBM.GetProperties(zFilespec);
					cDatamap.Allocate(cPBM.Width, cPBM.Length);

					return cPBM.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.PFM:
					PNM cPFM = new ();

					cPFM.GetProperties(zFilespec);
					cDatamap.Allocate(cPFM.Width, cPFM.Length);

					return cPFM.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.PGM:
					PNM cPGM = new ();

					cPGM.GetProperties(zFilespec);
					cDatamap.Allocate(cPGM.Width, cPGM.Length);

					return cPGM.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.PNM:
					PNM cPNM = new ();

					cPNM.GetProperties(zFilespec);
					cDatamap.Allocate(cPNM.Width, cPNM.Length);

					return cPNM.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.PPM:
					PNM cPPM = new ();

					cPPM.GetProperties(zFilespec);
					cDatamap.Allocate(cPPM.Width, cPPM.Length);

					return cPPM.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.R8:
					// R8, R16, R32, R64, RAW and SB all use an identically configured RAW reader.
					// Any difference between them has to come from the reader's own GetProperties.
					RAW cR8 = new ();

					cR8.GetProperties(zFilespec);
					cDatamap.Allocate(cR8.Width, cR8.Length);

					return cR8.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.R16:
					RAW cR16 = new ();

					cR16.GetProperties(zFilespec);
					cDatamap.Allocate(cR16.Width, cR16.Length);

					return cR16.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.R32:
					RAW cR32 = new ();

					cR32.GetProperties(zFilespec);
					cDatamap.Allocate(cR32.Width, cR32.Length);

					return cR32.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.R64:
					RAW cR64 = new ();

					cR64.GetProperties(zFilespec);
					cDatamap.Allocate(cR64.Width, cR64.Length);

					return cR64.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.RAW:
					RAW cRAW = new ();

					cRAW.GetProperties(zFilespec);
					cDatamap.Allocate(cRAW.Width, cRAW.Length);

					return cRAW.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.SB:
					RAW cSB = new ();

					cSB.GetProperties(zFilespec);
					cDatamap.Allocate(cSB.Width, cSB.Length);

					return cSB.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.TER:
					TER cTER = new ();

					cTER.GetProperties(zFilespec);
					cDatamap.Allocate(cTER.Width, cTER.Length);

					return cTER.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.TXT_VP4:
					// The fully qualified name selects the TXT reader from the Heightmap
					// namespace.
					QUAMERA.HMES.FileFormats.Heightmap.TXT cTXT = new ();

					cTXT.GetProperties(zFilespec);
					cDatamap.Allocate(cTXT.Width, cTXT.Length);

					return cTXT.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.XML:
					XML cXML = new ();

					cXML.GetProperties(zFilespec);
					cDatamap.Allocate(cXML.Width, cXML.Length);

					return cXML.LoadFile(zFilespec, cDatamap);

				// Images

				case FileFormatIndex.EIndex.BMP_GDI:
					BMP cBMP_GDI = new ();

					cBMP_GDI.ImageAPIToUse = BFileFormatImage.EImageAPI.GDI;

					cBMP_GDI.GetProperties(zFilespec);
					cDatamap.Allocate(cBMP_GDI.Width, cBMP_GDI.Length);

					return cBMP_GDI.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.BMP_WIC:
					BMP cBMP_WIC = new ();

					cBMP_WIC.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;

					cBMP_WIC.GetProperties(zFilespec);
					cDatamap.Allocate(cBMP_WIC.Width, cBMP_WIC.Length);

					return cBMP_WIC.LoadFile(zFilespec, cDatamap);

				// No ImageAPIToUse is set here, so the BMP reader keeps whatever API it defaults
				// to.
				case FileFormatIndex.EIndex.BMP_G16:
					BMP cBMP_G16 = new ();

					cBMP_G16.GetProperties(zFilespec);
					cDatamap.Allocate(cBMP_G16.Width, cBMP_G16.Length);

					return cBMP_G16.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.EXR:
					EXR cEXR = new ();

					cEXR.GetProperties(zFilespec);
					cDatamap.Allocate(cEXR.Width, cEXR.Length);

					return cEXR.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.GIF_GDI:
					GIF cGIF_GDI = new ();

					cGIF_GDI.ImageAPIToUse = BFileFormatImage.EImageAPI.GDI;

					cGIF_GDI.GetProperties(zFilespec);
					cDatamap.Allocate(cGIF_GDI.Width, cGIF_GDI.Length);

					return cGIF_GDI.LoadFile(zFilespec, cDatamap);
				
				case FileFormatIndex.EIndex.GIF_WIC:
					GIF cGIF_WIC = new GIF();

					cGIF_WIC.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;
					
					cGIF_WIC.GetProperties(zFilespec);
					cDatamap.Allocate(cGIF_WIC.Width, cGIF_WIC.Length);

					return cGIF_WIC.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.JPG_GDI:
					JPG cJPG_GDI = new ();

					cJPG_GDI.ImageAPIToUse = BFileFormatImage.EImageAPI.GDI;

					cJPG_GDI.GetProperties(zFilespec);
					cDatamap.Allocate(cJPG_GDI.Width, cJPG_GDI.Length);

					return cJPG_GDI.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.JPG_WIC:
					JPG cJPG_WIC = new ();

					cJPG_WIC.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;

					cJPG_WIC.GetProperties(zFilespec);
					cDatamap.Allocate(cJPG_WIC.Width, cJPG_WIC.Length);

					return cJPG_WIC.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.JXR:
					JXR cJXR = new ();

					cJXR.GetProperties(zFilespec);
					cDatamap.Allocate(cJXR.Width, cJXR.Length);

					return cJXR.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.PNG_GDI:
					PNG cPNG_GDI = new ();

					cPNG_GDI.ImageAPIToUse = BFileFormatImage.EImageAPI.GDI;
					
					cPNG_GDI.GetProperties(zFilespec);
					cDatamap.Allocate(cPNG_GDI.Width, cPNG_GDI.Length);

					return cPNG_GDI.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.PNG_LIB:
					PNG cPNG_LIB = new ();

					cPNG_LIB.ImageAPIToUse = BFileFormatImage.EImageAPI.LIB;

					cPNG_LIB.GetProperties(zFilespec);
					cDatamap.Allocate(cPNG_LIB.Width, cPNG_LIB.Length);

					return cPNG_LIB.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.PNG_WIC:
					PNG cPNG_WIC = new ();

					cPNG_WIC.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;
					
					cPNG_WIC.GetProperties(zFilespec);
					cDatamap.Allocate(cPNG_WIC.Width, cPNG_WIC.Length);

					return cPNG_WIC.LoadFile(zFilespec, cDatamap);

				// The RGB16 and RGB24 cases configure the reader exactly as PNG_WIC does. Nothing
				// in this method passes the RGB distinction on to the reader.
				case FileFormatIndex.EIndex.PNG_WIC_RGB16:
					PNG cPNG_WIC_RGB16 = new ();

					cPNG_WIC_RGB16.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;

					cPNG_WIC_RGB16.GetProperties(zFilespec);
					cDatamap.Allocate(cPNG_WIC_RGB16.Width, cPNG_WIC_RGB16.Length);

					return cPNG_WIC_RGB16.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.PNG_WIC_RGB24:
					PNG cPNG_WIC_RGB24 = new ();

					cPNG_WIC_RGB24.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;

					cPNG_WIC_RGB24.GetProperties(zFilespec);
					cDatamap.Allocate(cPNG_WIC_RGB24.Width, cPNG_WIC_RGB24.Length);

					return cPNG_WIC_RGB24.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.TGA:
					TGA cTGA = new ();

					cTGA.GetProperties(zFilespec);
					cDatamap.Allocate(cTGA.Width, cTGA.Length);

					return cTGA.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.TIF_GDI:
					TIF cTIF_GDI = new ();

					cTIF_GDI.ImageAPIToUse = BFileFormatImage.EImageAPI.GDI;

					cTIF_GDI.GetProperties(zFilespec);
					cDatamap.Allocate(cTIF_GDI.Width, cTIF_GDI.Length);

					return cTIF_GDI.LoadFile(zFilespec, cDatamap);

				// GEO is configured identically to TIF_LIB, using the LIB API with no further
				// setting.
				case FileFormatIndex.EIndex.TIF_GEO:
					TIF cTIF_GEO = new ();

					cTIF_GEO.ImageAPIToUse = BFileFormatImage.EImageAPI.LIB;
					
					cTIF_GEO.GetProperties(zFilespec);
					cDatamap.Allocate(cTIF_GEO.Width, cTIF_GEO.Length);

					return cTIF_GEO.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.TIF_LIB:
					TIF cTIF_LIB = new ();

					cTIF_LIB.ImageAPIToUse = BFileFormatImage.EImageAPI.LIB;

					cTIF_LIB.GetProperties(zFilespec);
					cDatamap.Allocate(cTIF_LIB.Width, cTIF_LIB.Length);

					return cTIF_LIB.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.TIF_WIC:
					TIF cTIF_WIC = new ();

					cTIF_WIC.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;
					
					cTIF_WIC.GetProperties(zFilespec);
					cDatamap.Allocate(cTIF_WIC.Width, cTIF_WIC.Length);

					// The cast picks the LoadFile overload that takes a BackgroundWorker, with
					// null passed for it.
					return cTIF_WIC.LoadFile(zFilespec, cDatamap, (BackgroundWorker?)null);

				// The mesh formats go through the same steps, so their GetProperties must supply
				// grid dimensions for Allocate.
				case FileFormatIndex.EIndex.OBJ:
					OBJ cOBJ = new ();

					cOBJ.GetProperties(zFilespec);
					cDatamap.Allocate(cOBJ.Width, cOBJ.Length);

					return cOBJ.LoadFile(zFilespec, cDatamap);

				case FileFormatIndex.EIndex.STL:
					STL cSTL = new ();

					cSTL.GetProperties(zFilespec);
					cDatamap.Allocate(cSTL.Width, cSTL.Length);

					return cSTL.LoadFile(zFilespec, cDatamap);

				// Any index without a case returns false before any reader is created or the
				// Datamap is allocated.
				default:
					return false;
				}
			}

		/// <summary>
		/// The initial values match the defaults that the extension-based LoadDatamap resets to, so
		/// PNGFormat and TIFFormat report G16 and G16U before any file is loaded.
		/// </summary>
		private static EPngFormat m_ePngFormat = EPngFormat.G16;
		private static ETifFormat m_eTifFormat = ETifFormat.G16U;
		}
	}
