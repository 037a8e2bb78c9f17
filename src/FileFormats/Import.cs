/*
 * Mirrors the export dispatcher for reading. ImportDatamap maps a format selector to a reader
 * class, builds a fresh instance and passes it the path and the caller's Datamap. No colour set is
 * passed, so readers receive only the path and the target map. Fewer selectors are handled than
 * for export, and the rest fall to the default branch, which shows the unknown-format message and
 * returns false. Nothing is kept between calls.
 */
namespace QUAMERA.HMES.FileFormats
{
    using QUAMERA.HMES.DevExpressx;
    using QUAMERA.HMES.FileFormats.Dem;
    using QUAMERA.HMES.FileFormats.Heightmap;
    using QUAMERA.HMES.FileFormats.Image;
    using QUAMERA.HMES.FileFormats.Mesh;

    using Path = System.IO.Path;
    using TXT = QUAMERA.HMES.FileFormats.Heightmap.TXT;

    /// <summary>
    /// Static class with no fields; state lives only in the Datamap argument and in each
    /// short-lived reader instance.
    /// </summary>
    internal static class Import
    {
        /// <summary>
        /// Nothing here creates or replaces cDatamap; the reader receives the caller's own
        /// instance, so the caller needs one before calling. The bool reports only the reader's
        /// result, and the path is forwarded with no checks at this level.
        /// </summary>
        public static bool ImportDatamap(string zFilespec, FileFormatIndex.EIndex eFileFormatIndex, Datamap cDatamap)
        {
            // False unless a reader runs and returns true; the default branch leaves it untouched.
            bool bRet = false;
            // Every case body is braced so reader locals such as cPNM, cRAW, cPNG and cTIF can
            // reuse their names across cases.
            switch (eFileFormatIndex)
            {
                // DEMs
                case FileFormatIndex.EIndex.ASC_ESRI:
                    {
                        // ASC_ESRI maps to the ASC_GRD class, as it does on export.
                        ASC_GRD cASC_ESRI = new ASC_GRD();
                        bRet = cASC_ESRI.Import(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.BIL:
                    {
                        BIL cBIL = new BIL();
                        bRet = cBIL.Import(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.BT:
                    {
                        BT cBT = new BT();
                        bRet = cBT.Import(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.DEM_GTOPO:
                    {
                        GTOPO cGTOPO = new GTOPO();
                        bRet = cGTOPO.Import(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.DEM_VP4:
                    {
                        // DEM_VP4 uses the Dem VP4 class; the text variant TXT_VP4 below goes to
                        // the heightmap TXT reader instead.
                        VP4 cVP4 = new VP4();
                        bRet = cVP4.Import(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.FLT:
                    {
                        FLT cFLT = new FLT();
                        bRet = cFLT.Import(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.HGT:
                    {
                        HGT cHGT = new HGT();
                        bRet = cHGT.Import(zFilespec, cDatamap);
                    }
                    break;
                // Heightmaps
                case FileFormatIndex.EIndex.PAM:
                    {
                        // Among heightmap formats, only the PNM family, the RAW family, TER,
                        // TXT_VP4 and XML can be read. Selectors that Export accepts, such as ASC,
                        // CSV, DSV, PSV, RSV, SSV, TAB, TSV, TXT, USV and XYZ, have no case here
                        // and end in the default branch.
                        PNM cPNM = new PNM();
                        bRet = cPNM.ImportPAM(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.PBM:
                    {
                        PNM cPNM = new PNM();
                        bRet = cPNM.ImportPBM(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.PFM:
                    {
                        PNM cPNM = new PNM();
                        bRet = cPNM.ImportPFM(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.PGM:
                    {
                        PNM cPNM = new PNM();
                        bRet = cPNM.ImportPGM(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.PNM:
                    {
                        PNM cPNM = new PNM();
                        bRet = cPNM.ImportPNM(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.PPM:
                    {
                        PNM cPNM = new PNM();
                        bRet = cPNM.ImportPPM(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.R8:
                    {
                        // All six RAW selectors share one class and differ only in which Import
                        // method runs; the method names match those used on export.
                        RAW cRAW = new RAW();
                        bRet = cRAW.ImportR8(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.R16:
                    {
                        RAW cRAW = new RAW();
                        bRet = cRAW.ImportR16(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.R32:
                    {
                        RAW cRAW = new RAW();
                        bRet = cRAW.ImportR32(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.R64:
                    {
                        RAW cRAW = new RAW();
                        bRet = cRAW.ImportR64(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.RAW:
                    {
                        RAW cRAW = new RAW();
                        bRet = cRAW.ImportRAW(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.SB:
                    {
                        RAW cRAW = new RAW();
                        bRet = cRAW.ImportSB(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.TER:
                    {
                        TER cTER = new TER();
                        bRet = cTER.Import(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.TXT_VP4:
                    {
                        // The only TXT-based selector with a read path. TXT resolves to the
                        // heightmap class through this file's alias.
                        TXT cTXT = new TXT();
                        bRet = cTXT.ImportVP4(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.XML:
                    {
                        XML cXML = new XML();
                        bRet = cXML.Import(zFilespec, cDatamap);
                    }
                    break;
                // Images
                case FileFormatIndex.EIndex.BMP_GDI:
                    {
                        // Image readers set ImageAPIToUse to the API named in the selector before
                        // calling the method for that API, the same pairing used on export.
                        BMP cBMP = new BMP();
                        cBMP.ImageAPIToUse = BFileFormatImage.EImageAPI.GDI;
                        bRet = cBMP.ImportGDI(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.BMP_WIC:
                    {
                        BMP cBMP = new BMP();
                        cBMP.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;
                        bRet = cBMP.ImportWIC(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.BMP_G16:
                    {
                        BMP cBMP = new BMP();
                        // BMP_G16 leaves ImageAPIToUse unset here, as do the single-API readers
                        // EXR, JXR and TGA.
                        bRet = cBMP.ImportG16(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.EXR:
                    {
                        EXR cEXR = new EXR();
                        bRet = cEXR.Import(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.GIF_GDI:
                    {
                        GIF cGIF = new GIF();
                        cGIF.ImageAPIToUse = BFileFormatImage.EImageAPI.GDI;
                        bRet = cGIF.ImportGDI(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.GIF_WIC:
                    {
                        GIF cGIF = new GIF();
                        cGIF.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;
                        bRet = cGIF.ImportWIC(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.JPG_GDI:
                    {
                        JPG cJPG = new JPG();
                        cJPG.ImageAPIToUse = BFileFormatImage.EImageAPI.GDI;
                        bRet = cJPG.ImportGDI(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.JPG_WIC:
                    {
                        JPG cJPG = new JPG();
                        cJPG.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;
                        bRet = cJPG.ImportWIC(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.JXR:
                    {
                        JXR cJXR = new JXR();
                        bRet = cJXR.Import(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.PNG_GDI:
                    {
                        PNG cPNG = new PNG();
                        cPNG.ImageAPIToUse = BFileFormatImage.EImageAPI.GDI;
                        bRet = cPNG.ImportGDI(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.PNG_LIB:
                    {
                        PNG cPNG = new PNG();
                        cPNG.ImageAPIToUse = BFileFormatImage.EImageAPI.LIB;
                        bRet = cPNG.ImportLIB(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.PNG_WIC:
                    {
                        PNG cPNG = new PNG();
                        cPNG.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;
                        bRet = cPNG.ImportWIC(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.PNG_WIC_RGB16:
                    {
                        PNG cPNG = new PNG();
                        cPNG.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;
                        // PNG_WIC_RGB16 and PNG_WIC_RGB24 share the WIC setting with PNG_WIC and
                        // differ only in the reader method.
                        bRet = cPNG.ImportWICRGB16(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.PNG_WIC_RGB24:
                    {
                        PNG cPNG = new PNG();
                        cPNG.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;
                        bRet = cPNG.ImportWICRGB24(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.TGA:
                    {
                        TGA cTGA = new TGA();
                        bRet = cTGA.Import(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.TIF_GDI:
                    {
                        TIF cTIF = new TIF();
                        cTIF.ImageAPIToUse = BFileFormatImage.EImageAPI.GDI;
                        bRet = cTIF.ImportGDI(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.TIF_GEO:
                    {
                        TIF cTIF = new TIF();
                        // TIF_GEO reads through the LIB setting but calls ImportGEO rather than
                        // ImportLIB.
                        cTIF.ImageAPIToUse = BFileFormatImage.EImageAPI.LIB;
                        bRet = cTIF.ImportGEO(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.TIF_LIB:
                    {
                        TIF cTIF = new TIF();
                        cTIF.ImageAPIToUse = BFileFormatImage.EImageAPI.LIB;
                        bRet = cTIF.ImportLIB(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.TIF_WIC:
                    {
                        TIF cTIF = new TIF();
                        cTIF.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;
                        bRet = cTIF.ImportWIC(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.OBJ:
                    {
                        // OBJ and STL are the only mesh formats with a read path. A3DS, ASE, FBX,
                        // T3D and TXT_MESH are export targets only and land in the default branch
                        // if passed here.
                        OBJ cOBJ = new OBJ();
                        bRet = cOBJ.Import(zFilespec, cDatamap);
                    }
                    break;
                case FileFormatIndex.EIndex.STL:
                    {
                        STL cSTL = new STL();
                        bRet = cSTL.Import(zFilespec, cDatamap);
                    }
                    break;
                default:
                    {
                        // Same message and false result as the export default, for any selector
                        // without a case above.
                        MessageBoxx.Information(Properties.Resources.zFileFormatImportExport_FileFormatUnknown);
                    }
                    break;
            }
            // Reader exceptions are not caught here, so they propagate to the caller instead of
            // becoming a false result.
            return(bRet);
        }
    }
}
