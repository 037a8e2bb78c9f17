/*
 * Exports terrain data to an Autodesk FBX file. Export first shows an options dialog, then opens a
 * progress dialog in save-file mode, giving it this object along with the filespec, colorset and
 * datamap. There are two SaveFile overloads, one taking a Datamap and one taking a Meshmap, and
 * both follow the same steps. Each checks its input, backs up any existing file, and passes export
 * settings held in inherited fields to LibFBX.Common.SaveFile. When texture saving is on, each
 * then writes diffuse, normal, metallic and roughness images next to the FBX. The diffuse and
 * normal images come from the datamap of the first terrain stack item, not from the data passed
 * in.
 */
using QUAMERA.HMES.LibFBX;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.TerrainStack;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace QUAMERA.HMES.FileFormats.Mesh
{
    /// <summary>
    /// An Autodesk FBX specific mesh file.
    /// </summary>
    internal class FBX : BFileFormatMesh
    {

        /// <summary>
        /// An FBX specific file version.
        /// </summary>
        public enum EFBXVersion
        {
            /// <summary>
            /// The only version value; its display text is at index 0 of FBXVersionList below.
            /// </summary>
            FBX20142015                 // FBX 2014/2015 7.4.0
        }

        /// <summary>
        /// The FBX file version.
        /// </summary>
        public static string[]      FBXVersionList = new[]
        {
            "FBX 2014/2015 7.4.0"
        };

        /// <summary>
        /// The FBX file version.
        /// </summary>
        EFBXVersion m_eFBXVersion;




        /// <summary>
        /// c-tor.
        /// </summary>
        public FBX() : base()
        {
            // Sets the save message text kept in the inherited field for this format.
            m_zSaveFileMessage = "Saving the Autodesk FBX file.";
        }

        /// <summary>
        /// See description.
        /// </summary>
        public EFBXVersion ExportFBXVersion
        {
            get { return m_eFBXVersion; }
            set { m_eFBXVersion = value; }
        }

        /// <summary>
        /// Show the FBX export dialog.
        /// </summary>
        /// <param name="zFilespec">The export file specification.</param>
        /// <returns>Dialog Ok was clicked or no export dialog is available (true), Cancel was clicked (false).</returns>
        public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
        {
            // The dialog is given this exporter, the target filespec and the datamap.
            using (xformExportFBX dlg = new xformExportFBX(this, zFilespec, cDatamap))
            {
                // Only Cancel stops the export, so any other dialog result counts as permission to
                // continue.
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Export the datamap to FBX format.
        /// </summary>
        /// <param name="zFilespec">The FBX save filespec.</param>
        /// <param name="cDatamap">The datamap to be exported.</param>
        /// <param name="cColorset">The current color set.</param>
        /// <returns>Success is true, else false.</returns>
        public bool Export(string zFilespec, Datamap cDatamap, Colorset cColorset)
        {
            // A cancelled options dialog ends the export before any file is touched.
            if (!ShowExportDialog(zFilespec, cDatamap)) return false;

            // The progress dialog gets this format object and all the save inputs, and its OK
            // result alone means success.
            using (xformFileProgress dlg = new xformFileProgress())
            {
                dlg.dlgMode = xformFileProgress.EMode.SaveFile;
                dlg.dlgBFileFormat = this;
                dlg.dlgFilespec = zFilespec;
                dlg.dlgColorset = cColorset;
                dlg.dlgDatamap = cDatamap;

                // Any result other than OK, whether cancelled or failed, is reported as false.
                if (dlg.ShowDialog() == DialogResult.OK)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Save an FBX file.
        /// </summary>
        /// <param name="zFilespec">The save filespec.</param>
        /// <param name="cDatamap">The datamap to be saved.</param>
        /// <param name="cColorset">The color map.</param>
        public override bool SaveFile(string zFilespec, Datamap cDatamap,
            Colorset cColorset, BackgroundWorker cBackgroundWorker)
        {
            // An empty path or an empty datamap is rejected before anything is written to disk.
            if (string.IsNullOrEmpty(zFilespec))
                return false;
            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;

            // An existing file is backed up first, and a failed backup aborts the save before the
            // file is overwritten.
            if (!Filex.CreateFileBackup(zFilespec)) return false;

            // Material creation follows the texture flag, so a material is requested exactly when
            // textures are saved, whatever the flag held before.
            m_nExportDoCreateMaterial = m_nExportDoSaveTextures;

            // Save the FBX file.
            if (!LibFBX.Common.SaveFile(zFilespec, cDatamap, ExportDoScaleByTerrainSpacing,
                m_iExportVertexSpacing, ExportDoCenterXY, ExportXOriginOffset,
                ExportYOriginOffset, m_fExportZScale, m_nExportDoCreateMaterial,
                m_nExportDoSaveTextures, TextureFileFormatExtensionList[(int)m_eTextureFileFormat],
                cBackgroundWorker))
                return false;

            // Save additional textures.
            if (m_nExportDoSaveTextures && !Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap))
            {
                // Textures are written to the FBX's folder under fixed names; for a folder D:\maps
                // the diffuse map is D:\maps\TexMapDiffuse plus the extension chosen by
                // m_eTextureFileFormat. The image comes from the first terrain stack item, not
                // from cDatamap.
                string zExportDataTexturespec = QUAMERA.HMES.FileSystem.Directory.GetDirectoryName(zFilespec) +
                  "\\TexMapDiffuse" + TextureFileFormatExtensionList[(int)m_eTextureFileFormat];

                // Width and length read the same list entry, so a nonzero entry gives a square
                // image; an entry of 1024 gives 1024x1024.
                int iExportWidth = TextureResolutionSizeList[(int)m_eTextureResolution];
                int iExportLength = TextureResolutionSizeList[(int)m_eTextureResolution];
                // Default is to output to the terrain datamap resolution.
                if (iExportWidth == 0)
                {
                    // A zero entry falls back to the datamap's own size, so a 513x257 datamap
                    // gives a 513x257 image.
                    iExportWidth = TerrainStack.Stack.Items[0].Datamap.Width;
                    iExportLength = TerrainStack.Stack.Items[0].Datamap.Length;
                }

                TerrainStack.Stack.Items[0].Datamap.ToBitmap(
                  zExportDataTexturespec, iExportWidth, iExportLength);
            }
            // The normal map has the same precondition as the diffuse map, so both are written or
            // both are skipped.
            if (m_nExportDoSaveTextures && !Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap))
            {
                string zExportDataTexturespec = QUAMERA.HMES.FileSystem.Directory.GetDirectoryName(zFilespec) +
                    "\\TexMapNormal" + TextureFileFormatExtensionList[(int)m_eTextureFileFormat];

                // The size is chosen the same way as for the diffuse map: the list entry, or the
                // datamap size when the entry is zero.
                int iExportWidth = TextureResolutionSizeList[(int)m_eTextureResolution];
                int iExportLength = TextureResolutionSizeList[(int)m_eTextureResolution];
                // Default is to output to the terrain datamap resolution.
                if (iExportWidth == 0)
                {
                    iExportWidth = TerrainStack.Stack.Items[0].Datamap.Width;
                    iExportLength = TerrainStack.Stack.Items[0].Datamap.Length;
                }

                TerrainStack.Stack.Items[0].Datamap.ToNormalmap(
                  zExportDataTexturespec, iExportWidth, iExportLength);
            }
            // Metallic and roughness images are written whenever textures are on, even if the
            // first stack datamap is empty.
            if (m_nExportDoSaveTextures)
            {
                string zExportDataTexturespec = QUAMERA.HMES.FileSystem.Directory.GetDirectoryName(zFilespec) +
                  "\\TexMapMetallic" + TextureFileFormatExtensionList[(int)m_eTextureFileFormat];
                string zExportRoughnessTexturespec = QUAMERA.HMES.FileSystem.Directory.GetDirectoryName(zFilespec) +
                  "\\TexMapRoughness" + TextureFileFormatExtensionList[(int)m_eTextureFileFormat];

                // Save default metallic and roughness textures.
                System.Drawing.Bitmap cBitmap = GDIDrawing.Bitmapx.NewBitmap(64, 64, PixelFormat.Format24bppRgb);
                // If the bitmap cannot be created, both files are skipped and the method still
                // returns true.
                if (cBitmap != null)
                {
                    // Filling every channel with 0 gives a black metallic map.
                    GDIDrawing.Bitmapx.FillBitplanesBGR(ref cBitmap, 0);
                    GDIDrawing.Bitmapx.SaveBitmap(cBitmap, zExportDataTexturespec);

                    // The same bitmap is refilled with 0xA6 (166 of 255, about 0.65) in each
                    // channel for a uniform grey roughness map.
                    GDIDrawing.Bitmapx.FillBitplanesBGR(ref cBitmap, 0xA6);
                    GDIDrawing.Bitmapx.SaveBitmap(cBitmap, zExportRoughnessTexturespec);

                    // The bitmap is released only after both images are saved from it.
                    GDIDrawing.Bitmapx.Dispose(ref cBitmap);
                }
            }

            // The result reflects only the FBX write; the texture writes do not change it.
            return true;
        }

        /// <summary>
        /// Save an FBX file.
        /// </summary>
        /// <param name="zFilespec">The save filespec.</param>
        /// <param name="cMeshmap">The Meshmap to be saved.</param>
        public override bool SaveFile(string zFilespec, Meshmap cMeshmap,
            BackgroundWorker cBackgroundWorker)
        {
            // Mesh overload: the same steps as the datamap overload, but LibFBX receives only the
            // origin offsets and the material and texture settings.
            if (string.IsNullOrEmpty(zFilespec))
                return false;
            // An empty meshmap is rejected before the backup is made or any file is written.
            if (Meshmap.IsNullOrEmpty(cMeshmap))
                return false;

            // An existing file is backed up first, and a failed backup aborts the save.
            if (!Filex.CreateFileBackup(zFilespec)) return false;

            // As in the datamap overload, a material is created exactly when textures are saved.
            m_nExportDoCreateMaterial = m_nExportDoSaveTextures;

            // Save the FBX file.
            if (!LibFBX.Common.SaveFile(zFilespec, cMeshmap, m_iExportXOriginOffset, m_iExportYOriginOffset,
                m_nExportDoCreateMaterial, m_nExportDoSaveTextures, TextureFileFormatExtensionList[(int)m_eTextureFileFormat],
                cBackgroundWorker))
                return false;

            // Save additional textures.
            if (m_nExportDoSaveTextures && !Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap))
            {
                // Textures still come from the first terrain stack item, not from cMeshmap, and
                // are named as in the datamap overload.
                string zExportDataTexturespec = QUAMERA.HMES.FileSystem.Directory.GetDirectoryName(zFilespec) +
                  "\\TexMapDiffuse" + TextureFileFormatExtensionList[(int)m_eTextureFileFormat];

                // A zero list entry again falls back to the stack datamap's width and length.
                int iExportWidth = TextureResolutionSizeList[(int)m_eTextureResolution];
                int iExportLength = TextureResolutionSizeList[(int)m_eTextureResolution];
                // Default is to output to the terrain datamap resolution.
                if (iExportWidth == 0)
                {
                    iExportWidth = TerrainStack.Stack.Items[0].Datamap.Width;
                    iExportLength = TerrainStack.Stack.Items[0].Datamap.Length;
                }

                TerrainStack.Stack.Items[0].Datamap.ToBitmap(
                  zExportDataTexturespec, iExportWidth, iExportLength);
            }
            // The normal map is written under the same condition as the diffuse map.
            if (m_nExportDoSaveTextures && !Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap))
            {
                string zExportDataTexturespec = QUAMERA.HMES.FileSystem.Directory.GetDirectoryName(zFilespec) +
                    "\\TexMapNormal" + TextureFileFormatExtensionList[(int)m_eTextureFileFormat];

                int iExportWidth = TextureResolutionSizeList[(int)m_eTextureResolution];
                int iExportLength = TextureResolutionSizeList[(int)m_eTextureResolution];
                // Default is to output to the terrain datamap resolution.
                if (iExportWidth == 0)
                {
                    iExportWidth = TerrainStack.Stack.Items[0].Datamap.Width;
                    iExportLength = TerrainStack.Stack.Items[0].Datamap.Length;
                }

                TerrainStack.Stack.Items[0].Datamap.ToNormalmap(
                  zExportDataTexturespec, iExportWidth, iExportLength);
            }
            // Metallic and roughness defaults are written whenever textures are on, whatever the
            // stack holds.
            if (m_nExportDoSaveTextures)
            {
                string zExportDataTexturespec = QUAMERA.HMES.FileSystem.Directory.GetDirectoryName(zFilespec) +
                  "\\TexMapMetallic" + TextureFileFormatExtensionList[(int)m_eTextureFileFormat];
                string zExportRoughnessTexturespec = QUAMERA.HMES.FileSystem.Directory.GetDirectoryName(zFilespec) +
                  "\\TexMapRoughness" + TextureFileFormatExtensionList[(int)m_eTextureFileFormat];

                // Save default metallic and roughness textures.
                System.Drawing.Bitmap cBitmap = GDIDrawing.Bitmapx.NewBitmap(64, 64, PixelFormat.Format24bppRgb);
                // A failed bitmap creation skips both defaults without changing the result.
                if (cBitmap != null)
                {
                    GDIDrawing.Bitmapx.FillBitplanesBGR(ref cBitmap, 0);
                    GDIDrawing.Bitmapx.SaveBitmap(cBitmap, zExportDataTexturespec);

                    // The bitmap is refilled with 166 per channel for the roughness map after the
                    // black metallic map is saved.
                    GDIDrawing.Bitmapx.FillBitplanesBGR(ref cBitmap, 0xA6);
                    GDIDrawing.Bitmapx.SaveBitmap(cBitmap, zExportRoughnessTexturespec);

                    GDIDrawing.Bitmapx.Dispose(ref cBitmap);
                }
            }

            // True means the FBX itself was written; texture output does not affect the result.
            return true;
        }

    }
}
