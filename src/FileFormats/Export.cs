/*
 * Turns an export request into a call on a per-format writer. ExportDatamap takes a target path, a
 * format selector, and the heightfield with its colour set. It picks the matching writer class,
 * builds a fresh instance of it and hands all three values on. DEM, heightmap, image and mesh
 * writers are all reached the same way, and the writer's own boolean result becomes the method's
 * result. No state is kept between calls, since every branch makes its own instance and drops it
 * when the branch ends. Selectors with no branch get an informational message and a false result.
 */
namespace QUAMERA.HMES.FileFormats
{
    using System;

    using Path = System.IO.Path;

    using QUAMERA.HMES.DevExpressx;
    using QUAMERA.HMES.FileFormats.Dem;
    using QUAMERA.HMES.FileFormats.Heightmap;
    using QUAMERA.HMES.FileFormats.Image;
    using QUAMERA.HMES.FileFormats.Mesh;
    using QUAMERA.HMES.Material;

    using TXT = QUAMERA.HMES.FileFormats.Heightmap.TXT;

    /// <summary>
    /// Static dispatcher with no fields. A new writable format needs one case here, and also a case
    /// in Import.ImportDatamap if it can be read back.
    /// </summary>
    internal static class Export
    {
        /// <summary>
        /// zFilespec is forwarded unchanged to the chosen writer, so no extension handling or path
        /// checks happen at this level. The colour set goes to every writer, including numeric DEM
        /// and text formats; whether a writer uses it is up to that writer. The return value is
        /// whatever the writer returned, or false when the selector is not handled.
        /// </summary>
        public static bool ExportDatamap(String zFilespec, FileFormatIndex.EIndex eFileFormatIndex, Datamap cDatamap, Colorset cColorset)
        {
            // Starts false so that the default branch, which assigns nothing, reports failure to
            // the caller.
            bool bRet = false;
            // Each case body sits in its own braces, which scopes its local. That lets the same
            // names (cTXT, cPNM, cRAW, cPNG, cTIF, cBMP) be declared again in later cases without
            // a compile clash.
            switch (eFileFormatIndex)
            {
                // DEMs
                case FileFormatIndex.EIndex.ASC_ESRI:
                    {
                        // The ASC_ESRI selector is served by the class named ASC_GRD, so the enum
                        // name and the class name differ here. Search for both when tracing this
                        // writer.
                        ASC_GRD cASC_ESRI = new ASC_GRD();
                        bRet = cASC_ESRI.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.BIL:
                    {
                        BIL cBIL = new BIL();
                        bRet = cBIL.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.BT:
                    {
                        BT cBT = new BT();
                        bRet = cBT.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.DEM_GTOPO:
                    {
                        GTOPO cGTOPO = new GTOPO();
                        bRet = cGTOPO.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.DEM_VP4:
                    {
                        // DEM_VP4 writes through VP4 from the Dem namespace. TXT_VP4 further down
                        // instead goes through the heightmap TXT class's ExportVP4, so the shared
                        // suffix leads to two different writers.
                        VP4 cDEM_VP4 = new VP4();
                        bRet = cDEM_VP4.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.FLT:
                    {
                        FLT cFLT = new FLT();
                        bRet = cFLT.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.HGT:
                    {
                        HGT cHGT = new HGT();
                        bRet = cHGT.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                // Heightmaps
                case FileFormatIndex.EIndex.ASC:
                    {
                        // TXT resolves through the alias at the top of the file to the heightmap
                        // TXT class, not Mesh.TXT. ASC, CSV, DSV, PSV, RSV, SSV, TAB, TSV, TXT,
                        // TXT_VP4, USV and XYZ all share this class and differ only in which
                        // Export method is called. Heightmap ASC here is separate from ASC_ESRI
                        // above, which goes to ASC_GRD.
                        TXT cTXT = new TXT();
                        bRet = cTXT.ExportASC(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.CSV:
                    {
                        TXT cTXT = new TXT();
                        bRet = cTXT.ExportCSV(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.DSV:
                    {
                        TXT cTXT = new TXT();
                        bRet = cTXT.ExportDSV(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.PAM:
                    {
                        // PAM, PBM, PFM, PGM, PNM and PPM all use one PNM class, each through its
                        // own method. The variant is chosen by which method is called, not by a
                        // setting on the instance.
                        PNM cPNM = new PNM();
                        bRet = cPNM.ExportPAM(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.PBM:
                    {
                        PNM cPNM = new PNM();
                        bRet = cPNM.ExportPBM(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.PFM:
                    {
                        PNM cPNM = new PNM();
                        bRet = cPNM.ExportPFM(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.PGM:
                    {
                        PNM cPNM = new PNM();
                        bRet = cPNM.ExportPGM(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.PNM:
                    {
                        PNM cPNM = new PNM();
                        bRet = cPNM.ExportPNM(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.PPM:
                    {
                        PNM cPNM = new PNM();
                        bRet = cPNM.ExportPPM(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.PSV:
                    {
                        TXT cTXT = new TXT();
                        bRet = cTXT.ExportPSV(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.R8:
                    {
                        // R8, R16, R32, R64, RAW and SB are all handled by the RAW class through
                        // separate methods; the selector alone decides which method runs.
                        RAW cRAW = new RAW();
                        bRet = cRAW.ExportR8(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.R16:
                    {
                        RAW cRAW = new RAW();
                        bRet = cRAW.ExportR16(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.R32:
                    {
                        RAW cRAW = new RAW();
                        bRet = cRAW.ExportR32(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.R64:
                    {
                        RAW cRAW = new RAW();
                        bRet = cRAW.ExportR64(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.RAW:
                    {
                        RAW cRAW = new RAW();
                        bRet = cRAW.ExportRAW(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.RSV:
                    {
                        TXT cTXT = new TXT();
                        bRet = cTXT.ExportRSV(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.SB:
                    {
                        RAW cRAW = new RAW();
                        bRet = cRAW.ExportSB(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.SSV:
                    {
                        TXT cTXT = new TXT();
                        bRet = cTXT.ExportSSV(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.TAB:
                    {
                        TXT cTXT = new TXT();
                        bRet = cTXT.ExportTAB(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.TER:
                    {
                        // TER has a single Export method on its own class, like the DEM writers
                        // above, even though it is grouped with the heightmaps.
                        TER cTER = new TER();
                        bRet = cTER.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.TSV:
                    {
                        TXT cTXT = new TXT();
                        bRet = cTXT.ExportTSV(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.TXT:
                    {
                        TXT cTXT = new TXT();
                        bRet = cTXT.ExportTXT(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.TXT_VP4:
                    {
                        TXT cTXT = new TXT();
                        bRet = cTXT.ExportVP4(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.USV:
                    {
                        TXT cTXT = new TXT();
                        bRet = cTXT.ExportUSV(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.XML:
                    {
                        // XML is grouped under heightmaps but uses one Export method, unlike the
                        // multi-method TXT, PNM and RAW classes.
                        XML cXML = new XML();
                        bRet = cXML.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.XYZ:
                    {
                        TXT cTXT = new TXT();
                        bRet = cTXT.ExportXYZ(zFilespec, cDatamap, cColorset);
                    }
                    break;
                // Images
                case FileFormatIndex.EIndex.BMP_GDI:
                    {
                        // For image formats offered through more than one API, ImageAPIToUse is
                        // set on the new instance before the call. It is set to the API named in
                        // the selector (GDI, WIC or LIB), and the method called carries the same
                        // API in its name. The instance setting and the chosen method therefore
                        // agree.
                        BMP cBMP = new BMP();
                        cBMP.ImageAPIToUse = BFileFormatImage.EImageAPI.GDI;
                        bRet = cBMP.ExportGDI(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.BMP_WIC:
                    {
                        BMP cBMP = new BMP();
                        cBMP.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;
                        bRet = cBMP.ExportWIC(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.BMP_G16:
                    {
                        // BMP_G16 leaves ImageAPIToUse at whatever value the BMP constructor gives
                        // it. The single-API image cases EXR, JXR and TGA do the same.
                        BMP cBMP = new BMP();
                        bRet = cBMP.ExportG16(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.EXR:
                    {
                        EXR cEXR = new EXR();
                        bRet = cEXR.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.GIF_GDI:
                    {
                        GIF cGIF = new GIF();
                        cGIF.ImageAPIToUse = BFileFormatImage.EImageAPI.GDI;
                        bRet = cGIF.ExportGDI(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.GIF_WIC:
                    {
                        GIF cGIF = new GIF();
                        cGIF.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;
                        bRet = cGIF.ExportWIC(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.JPG_GDI:
                    {
                        JPG cJPG = new JPG();
                        cJPG.ImageAPIToUse = BFileFormatImage.EImageAPI.GDI;
                        bRet = cJPG.ExportGDI(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.JPG_WIC:
                    {
                        JPG cJPG = new JPG();
                        cJPG.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;
                        bRet = cJPG.ExportWIC(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.JXR:
                    {
                        JXR cJXR = new JXR();
                        bRet = cJXR.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.PNG_GDI:
                    {
                        PNG cPNG = new PNG();
                        cPNG.ImageAPIToUse = BFileFormatImage.EImageAPI.GDI;
                        bRet = cPNG.ExportGDI(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.PNG_LIB:
                    {
                        PNG cPNG = new PNG();
                        cPNG.ImageAPIToUse = BFileFormatImage.EImageAPI.LIB;
                        bRet = cPNG.ExportLIB(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.PNG_WIC:
                    {
                        PNG cPNG = new PNG();
                        cPNG.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;
                        bRet = cPNG.ExportWIC(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.PNG_WIC_RGB16:
                    {
                        PNG cPNG = new PNG();
                        cPNG.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;
                        // PNG_WIC_RGB16 and PNG_WIC_RGB24 use the same WIC setting as PNG_WIC and
                        // differ only in the method called.
                        bRet = cPNG.ExportWICRGB16(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.PNG_WIC_RGB24:
                    {
                        PNG cPNG = new PNG();
                        cPNG.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;
                        bRet = cPNG.ExportWICRGB24(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.TGA:
                    {
                        TGA cTGA = new TGA();
                        bRet = cTGA.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.TIF_GDI:
                    {
                        TIF cTIF = new TIF();
                        cTIF.ImageAPIToUse = BFileFormatImage.EImageAPI.GDI;
                        bRet = cTIF.ExportGDI(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.TIF_GEO:
                    {
                        TIF cTIF = new TIF();
                        // TIF_GEO names no API in its selector and is given LIB, the same as
                        // TIF_LIB, but it calls ExportGEO instead of ExportLIB.
                        cTIF.ImageAPIToUse = BFileFormatImage.EImageAPI.LIB;
                        bRet = cTIF.ExportGEO(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.TIF_LIB:
                    {
                        TIF cTIF = new TIF();
                        cTIF.ImageAPIToUse = BFileFormatImage.EImageAPI.LIB;
                        bRet = cTIF.ExportLIB(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.TIF_WIC:
                    {
                        TIF cTIF = new TIF();
                        cTIF.ImageAPIToUse = BFileFormatImage.EImageAPI.WIC;
                        bRet = cTIF.ExportWIC(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.A3DS:
                    {
                        // Mesh writers start here. A3DS, ASE, FBX, OBJ, STL, T3D and TXT_MESH each
                        // get a single Export call with the same three arguments as every other
                        // format.
                        A3DS cA3DS = new A3DS();
                        bRet = cA3DS.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.ASE:
                    {
                        ASE cASE = new ASE();
                        bRet = cASE.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.FBX:
                    {
                        FBX cFBX = new FBX();
                        bRet = cFBX.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.OBJ:
                    {
                        OBJ cOBJ = new OBJ();
                        bRet = cOBJ.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.STL:
                    {
                        STL cSTL = new STL();
                        bRet = cSTL.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.T3D:
                    {
                        T3D cT3D = new T3D();
                        bRet = cT3D.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                case FileFormatIndex.EIndex.TXT_MESH:
                    {
                        // Written as Mesh.TXT because the TXT alias in this file points at the
                        // heightmap class. An unqualified TXT here would mean the heightmap
                        // writer, not the mesh one.
                        Mesh.TXT cTXT = new Mesh.TXT();
                        bRet = cTXT.Export(zFilespec, cDatamap, cColorset);
                    }
                    break;
                default:
                    {
                        // Reached for any selector without a case, including enum values that have
                        // not been wired in here. The unknown-format resource text goes to
                        // MessageBoxx.Information and bRet stays false.
                        MessageBoxx.Information(Properties.Resources.zFileFormatImportExport_FileFormatUnknown);
                    }
                    break;
            }
            // Single exit point: the writer's result for a handled selector, false otherwise.
            // Exceptions thrown by a writer are not caught here and reach the caller.
            return(bRet);
        }
    }
}
