/*
 * Exports a datamap as an Unreal T3D text map that holds one terrain actor, with the height
 * samples written as 16-bit integers. Export first shows an options dialog that is given this
 * instance, the filespec and the datamap. It then hands the same filespec, datamap and colorset to
 * a progress dialog in save mode. SaveFile checks its input, backs up the target and writes the
 * header, the height block, an all-zero info block and the footer. Both SaveFile loops depend on
 * state set before the save: the three draw scales and the orientation flag.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;

#nullable disable
namespace QUAMERA.HMES.FileFormats.Mesh
{
    internal class T3D : BFileFormat
    {
        /// <summary>
        /// Bounds and default for the DrawScale3D values. The constructor gives all three axes the
        /// default of 100.
        /// </summary>
        public const int DRAWSCALE_MINIMUM = 1;
        public const int DRAWSCALE_MAXIMUM = 65536;
        public const int DRAWSCALE_DEFAULT = 100;
        /// <summary>
        /// Defaults to true in the constructor. It decides whether width and length swap in the
        /// header sizes, and the order in which heights are walked.
        /// </summary>
        private bool m_nDoUseUnrealEdOrientation;
        /// <summary>
        /// Written as DrawScale3D X, Y and Z with six decimals, so an integer 100 becomes
        /// 100.000000.
        /// </summary>
        private int m_iExportDrawScale3DX;
        private int m_iExportDrawScale3DY;
        private int m_iExportDrawScale3DZ;

        /// <summary>
        /// Sets the parse, load and save progress messages from resources and starts with UnrealEd
        /// orientation and a scale of 100 on each axis.
        /// </summary>
        public T3D()
        {
            this.m_zParseFileMessage = Resources.zFileFormatsMeshT3D_Message_Parse;
            this.m_zLoadFileMessage = Resources.zFileFormatsMeshT3D_Message_Load;
            this.m_zSaveFileMessage = Resources.zFileFormatsMeshT3D_Message_Save;
            this.m_iExportDrawScale3DX = DRAWSCALE_DEFAULT;
            this.m_iExportDrawScale3DY = DRAWSCALE_DEFAULT;
            this.m_iExportDrawScale3DZ = DRAWSCALE_DEFAULT;
            this.m_nDoUseUnrealEdOrientation = true;
        }

        public int ExportDrawScale3DX
        {
            get => this.m_iExportDrawScale3DX;
            set => this.m_iExportDrawScale3DX = value;
        }

        public int ExportDrawScale3DY
        {
            get => this.m_iExportDrawScale3DY;
            set => this.m_iExportDrawScale3DY = value;
        }

        public int ExportDrawScale3DZ
        {
            get => this.m_iExportDrawScale3DZ;
            set => this.m_iExportDrawScale3DZ = value;
        }

        public bool DoUseUnrealEdOrientation
        {
            get => this.m_nDoUseUnrealEdOrientation;
            set => this.m_nDoUseUnrealEdOrientation = value;
        }

        public override bool GetProperties(string zFilespec) => true;

        /// <summary>
        /// Returns false only when the dialog closes with Cancel. Any other result counts as
        /// accepted, and the using block disposes the form either way.
        /// </summary>
        public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
        {
            using (xformExportT3D xformExportT3D = new xformExportT3D(this, zFilespec, cDatamap))
                return xformExportT3D.ShowDialog() != DialogResult.Cancel;
        }

        /// <summary>
        /// A cancelled options dialog returns before any file is touched. Success needs the
        /// progress dialog to close with OK.
        /// </summary>
        public bool Export(string zFilespec, Datamap cDatamap, Colorset cColorset)
        {
            if (!this.ShowExportDialog(zFilespec, cDatamap))
                return false;
            using (xformFileProgress xformFileProgress = new xformFileProgress())
            {
                xformFileProgress.dlgMode = xformFileProgress.EMode.SaveFile;
                xformFileProgress.dlgBFileFormat = this;
                xformFileProgress.dlgFilespec = zFilespec;
                xformFileProgress.dlgColorset = cColorset;
                xformFileProgress.dlgDatamap = cDatamap;
                return xformFileProgress.ShowDialog() == DialogResult.OK;
            }
        }

        public bool Import(string zFilespec, Datamap cDatamap) => true;

        public override bool LoadFile(
          string zFilespec,
          Datamap cDatamap,
          System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            return true;
        }

        public override bool SaveFile(
          string zFilespec,
          Datamap cDatamap,
          Colorset cColorset,
          System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            // Each of these three checks returns false without writing anything. The backup comes
            // before File.Open because FileMode.Create truncates an existing file.
            if (string.IsNullOrEmpty(zFilespec))
                return false;
            if (Datamap.IsNullOrEmpty(cDatamap))
                return false;
            if (!Filex.CreateFileBackup(zFilespec))
                return false;
            int iColumnCount;
            int iLengthCount;
            int iWidthCount;
            FileStream fileStream;
            StreamWriter w;
            try
            {
                // Create makes a new file or empties an existing one. The writer uses ASCII, which
                // is enough because every character written here is ASCII.
                fileStream = System.IO.File.Open(zFilespec, FileMode.Create);
                w = new StreamWriter(fileStream, Encoding.ASCII);
            }
            catch
            {
                // The error is recorded and the method returns before the later try block, so its
                // finally never runs with unassigned streams.
                ErrorManager.SetError(Resources.z_File_Error_Create);
                return false;
            }
            try
            {
                int width = cDatamap.Width;
                int length = cDatamap.Length;
                int iSizeX;
                int iSizeY;
                // With UnrealEd orientation the datamap length becomes the X size and the width
                // becomes the Y size. The Width and Height written in the TerrainHeight header
                // follow these sizes.
                if (!this.m_nDoUseUnrealEdOrientation)
                {
                    iSizeX = width;
                    iSizeY = length;
                }
                else
                {
                    iSizeX = length;
                    iSizeY = width;
                }
                w.Write("Begin Map\r\n");
                w.Write("   Begin Level NAME=PersistentLevel\r\n");
                w.Write("      Begin Terrain Class=Terrain Name=Terrain_0\r\n");
                w.Write("         Begin TerrainActor Class=Terrain Name=Terrain_0\r\n");
                w.Write("            Begin Object Class=TerrainComponent Name=TerrainComponent_0 ObjName=TerrainComponent_0 Archetype=TerrainComponent'Engine.Default__TerrainComponent'\r\n");
                // Section sizes and patch counts are the vertex counts minus one, because patches
                // lie between vertices. For example, 257 samples along X give SectionSizeX=256.
                w.Write("               SectionSizeX=" + Convert.ToString(iSizeX - 1) + "\r\n");
                w.Write("               SectionSizeY=" + Convert.ToString(iSizeY - 1) + "\r\n");
                w.Write("               TrueSectionSizeX=" + Convert.ToString(iSizeX - 1) + "\r\n");
                w.Write("               TrueSectionSizeY=" + Convert.ToString(iSizeY - 1) + "\r\n");
                w.Write("               bForceDirectLightMap=True\r\n");
                w.Write("               LightingChannels=(bInitialized=True,Static=True)\r\n");
                // Convert.ToChar(34) is the double-quote character, so this line writes
                // Name="TerrainComponent_0".
                w.Write("               Name=" + Convert.ToChar(34).ToString() + "TerrainComponent_0" + Convert.ToChar(34).ToString() + "\r\n");
                w.Write("               ObjectArchetype=TerrainComponent'Engine.Default__TerrainComponent'\r\n");
                w.Write("            End Object\r\n");
                w.Write("            Begin Object Class=SpriteComponent Name=Sprite ObjName=SpriteComponent_0 Archetype=SpriteComponent'Engine.Default__Terrain:Sprite'\r\n");
                w.Write("                LightingChannels=(bInitialized=True,Dynamic=True)\r\n");
                w.Write("                Name=" + Convert.ToChar(34).ToString() + "SpriteComponent_0" + Convert.ToChar(34).ToString() + "\r\n");
                w.Write("                ObjectArchetype=SpriteComponent'Engine.Default__Terrain:Sprite'\r\n");
                w.Write("            End Object\r\n");
                w.Write("            Components(0)=SpriteComponent'SpriteComponent_0'\r\n");
                w.Write("            CreationTime=1.000000\r\n");
                w.Write("            Tag=" + Convert.ToChar(34).ToString() + "Terrain" + Convert.ToChar(34).ToString() + "\r\n");
                // The invariant culture keeps a decimal point whatever the user's locale. The
                // format gives at least one integer digit and six decimals, so 100 becomes
                // 100.000000.
                w.Write("            DrawScale3D=(X=" + string.Format(CultureInfo.InvariantCulture, "{0:#####0.000000}", this.m_iExportDrawScale3DX) + ",Y=" + string.Format(CultureInfo.InvariantCulture, "{0:#####0.000000}", this.m_iExportDrawScale3DY) + ",Z=" + string.Format(CultureInfo.InvariantCulture, "{0:#####0.000000}", this.m_iExportDrawScale3DZ) + ")\r\n");
                w.Write("            Name=" + Convert.ToChar(34).ToString() + "Terrain_0" + Convert.ToChar(34).ToString() + "\r\n");
                w.Write("            ObjectArchetype=Terrain'Engine.Default__Terrain'\r\n");
                w.Write("         End TerrainActor\r\n");
                w.Write("         Begin TerrainActorMembers\r\n");
                w.Write("            MaxTesselationLevel=1\r\n");
                w.Write("            TesselationDistanceScale=1.000000\r\n");
                w.Write("            CollisionTesselationLevel=1\r\n");
                w.Write("            NumPatchesX=" + Convert.ToString(iSizeX - 1) + "\r\n");
                w.Write("            NumPatchesY=" + Convert.ToString(iSizeY - 1) + "\r\n");
                w.Write("            MaxComponentSize=16\r\n");
                w.Write("            StaticLightingResolution=1\r\n");
                w.Write("            bIsOverridingLightResolution=0\r\n");
                w.Write("            bCastShadow=1\r\n");
                w.Write("            bForceDirectLightMap=1\r\n");
                w.Write("            bCastDynamicShadow=1\r\n");
                w.Write("            bBlockRigidBody=1\r\n");
                w.Write("            bAcceptsDynamicLights=1\r\n");
                w.Write("            LightingChannels=5\r\n");
                w.Write("         End TerrainActorMembers\r\n");
                w.Write("         Begin TerrainHeight\tExporter=TerrainHeightMapExporterTextT3D\r\n");
                // Count is the total number of samples. Width and Height follow the oriented
                // sizes: with width 3 and length 5 under UnrealEd orientation, this line writes
                // Width=5 Height=3.
                w.Write("            Count=" + Convert.ToString(width * length) + "\tWidth=" + Convert.ToString(iSizeX) + "\tHeight=" + Convert.ToString(iSizeY) + "\r\n");
                // Values are written eight to a line. iColumnCount runs 1..8 and is never reset at
                // row boundaries, so a line can hold the end of one row and the start of the next.
                // If the total count is not a multiple of eight, the last line is ended before the
                // End tag.
                iColumnCount = 1;
                // Without UnrealEd orientation, heights are written row-major: the outer loop runs
                // over the length index and the inner loop over the width index, matching iSizeX =
                // width.
                if (!this.m_nDoUseUnrealEdOrientation)
                {
                    for (iLengthCount = 0; iLengthCount < length; iLengthCount++)
                    {
                        for (iWidthCount = 0; iWidthCount < width; iWidthCount++)
                        {
                            if (iColumnCount == 1)
                                w.Write("            ");
                            else
                                w.Write("\t");
                            // Each datamap value is multiplied by 655.35 and cast to ushort, which
                            // truncates, then zero-padded to five digits. So 100 gives 65535, 50
                            // gives 32767 (from 32767.5) and 0 gives 00000.
                            w.Write(string.Format("{0:00000}", (ushort)(cDatamap.Array[iLengthCount][iWidthCount] * 655.35f)));
                            if (iColumnCount == 8)
                                w.Write("\r\n");
                            ++iColumnCount;
                            if (iColumnCount > 8)
                                iColumnCount = 1;
                        }
                        // Progress is reported once per finished outer row, out of length rows.
                        if (cBackgroundWorker != null)
                            cBackgroundWorker.ReportProgress(ProgressBarx.GetProgressValueFromLength(iLengthCount, length));
                    }
                }
                else
                {
                    // With UnrealEd orientation, each output row is one datamap column read from
                    // the last length index back to the first. With width 2 and length 3 the order
                    // is [2][0], [1][0], [0][0], [2][1], [1][1], [0][1], so X runs along length as
                    // iSizeX = length says.
                    for (iWidthCount = 0; iWidthCount < cDatamap.Width; iWidthCount++)
                    {
                        for (iLengthCount = cDatamap.Length - 1; iLengthCount >= 0; iLengthCount--)
                        {
                            if (iColumnCount == 1)
                                w.Write("            ");
                            else
                                w.Write('\t');
                            w.Write(string.Format("{0:00000}", (ushort)(cDatamap.Array[iLengthCount][iWidthCount] * 655.35f)));
                            if (iColumnCount == 8)
                                w.Write("\r\n");
                            ++iColumnCount;
                            if (iColumnCount > 8)
                                iColumnCount = 1;
                        }
                        // The outer loop here runs over width, so progress is measured against
                        // width instead of length.
                        if (cBackgroundWorker != null)
                            cBackgroundWorker.ReportProgress(ProgressBarx.GetProgressValueFromLength(iWidthCount, width));
                    }
                }
                // Ends a partly filled last line. When the count is a multiple of eight, the line
                // break was already written after the eighth value.
                if (iColumnCount != 1)
                    w.Write("\r\n");
                w.Write("         End TerrainHeight\r\n");
                w.Write("         Begin TerrainInfoData\r\n");
                w.Write("            Count=" + Convert.ToString(width * length) + "\r\n");
                // The info block has one zero entry per sample, in the same eight-per-line layout
                // but indented further. Every entry is the same, so a row-major walk serves both
                // orientations.
                iColumnCount = 1;
                for (iLengthCount = 0; iLengthCount < length; iLengthCount++)
                {
                    for (iWidthCount = 0; iWidthCount < width; iWidthCount++)
                    {
                        if (iColumnCount == 1)
                            w.Write("               ");
                        else
                            w.Write('\t');
                        // Each entry is a zero padded to three characters, not the five-digit
                        // height format.
                        w.Write("  0");
                        if (iColumnCount == 8)
                            w.Write("\r\n");
                        ++iColumnCount;
                        if (iColumnCount > 8)
                            iColumnCount = 1;
                    }
                    if (cBackgroundWorker != null)
                        cBackgroundWorker.ReportProgress(ProgressBarx.GetProgressValueFromLength(iLengthCount, length));
                }
                if (iColumnCount != 1)
                    w.Write("\r\n");
                w.Write("         End TerrainInfoData\r\n");
                w.Write("      End Terrain\r\n");
                w.Write("   End Level\r\n");
                // An empty Surface block comes before End Map.
                w.Write("Begin Surface\r\n");
                w.Write("End Surface\r\n");
                w.Write("End Map\r\n");
                // Flushing inside the try block means a write error from the buffered data is
                // caught below, and success is logged only after the data has reached the stream.
                w.Flush();
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsMeshT3D_EventLog_SaveFileSuccessful, zFilespec));
                return true;
            }
            catch (Exception ex)
            {
                // Any exception raised while writing is recorded with the exception attached, and
                // the save reports failure.
                ErrorManager.SetError(Resources.z_File_Error_Write, ex);
                return false;
            }
            finally
            {
                // Runs after success and after failure alike. Closing the writer closes the file
                // stream under it, so the later close and dispose calls on the stream find it
                // already closed.
                w.Close();
                fileStream.Close();
                fileStream.Dispose();
            }
        }
    }
}
