/*
 * Writes a heightmap grid as a binary 3DS mesh and checks the header of an existing 3DS file.
 * Export first checks the triangle count, then shows a settings dialog, then passes the datamap to
 * a progress dialog. SaveFile does the writing. It first adds up every chunk's byte length, so
 * each chunk header can carry its length before its contents are written. Vertices go out row by
 * row, then two triangles per grid cell, then an optional smoothing chunk. Progress is split
 * evenly between the vertex pass and the face pass. Axis flips, axis swaps, offsets, spacing and Z
 * scale come from export fields on the base class; only the smoothing choice is held here.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;


namespace QUAMERA.HMES.FileFormats.Mesh
{
    internal class A3DS : BFileFormatMesh
    {
        /// <summary>
        /// Chunk IDs for the nested chunks written and read here. Each chunk starts with this
        /// 2-byte ID and then a 4-byte length, and that length includes the 6-byte header itself.
        /// </summary>
        private const  ushort MAIN3DS_ID     = 0x4D4D;
        private const  ushort EDIT3DS_ID     = 0x3D3D;
        private const  ushort EDIT_OBJECT_ID = 0x4000;

        private const  ushort OBJ_TRIMESH_ID = 0x4100;

        private const  ushort TRI_VERTEXL_ID      = 0x4110;
        private const  ushort TRI_FACEL1_ID       = 0x4120;
        private const  ushort TRI_MAPPINGCOORS_ID = 0x4140;
        private const  ushort TRI_SMOOTH_ID       = 0x4150;
        private const  ushort TRI_LOCAL_ID        = 0x4160;

        private const  ushort KEYF3DS_ID          = 0xB000;

        /// <summary>
        /// Header bytes per chunk before its payload: 6 for the ID plus the length. The vertex and
        /// face list headers add a 2-byte count, which makes 8.
        /// </summary>
        private const  long MAIN3DS_SIZE = 6;
        private const  long EDIT3DS_SIZE = 6;

        private const  long EDIT_OBJECT_SIZE = 6;

        private const  long OBJ_TRIMESH_SIZE = 6;

        private const  long TRI_VERTEXL_SIZE      = 8;
        private const  long TRI_FACEL1_SIZE       = 8;
        private const  long TRI_MAPPINGCOORS_SIZE = 8;
        private const  long TRI_SMOOTH_SIZE       = 6;
        private const  long TRI_LOCAL_SIZE        = 6;

        /// <summary>
        /// Set from the mesh export settings at construction. SaveFile reads it both in the size
        /// totals and when deciding whether to write the smoothing chunk, so both must see the same
        /// value during one save.
        /// </summary>
        private bool m_nDoExportSmoothingGroup;

        private FileObjectList m_cFileObjectList = new FileObjectList();

        public A3DS()
        {
            m_zParseFileMessage = Resources.zFileFormatsMeshA3DS_Message_Parse;
            m_zLoadFileMessage = Resources.zFileFormatsMeshA3DS_Message_Load;
            m_zSaveFileMessage = Resources.zFileFormatsMeshA3DS_Message_Save;

            m_nDoExportSmoothingGroup = QUAMERA.HMES.Settings.Export.Mesh.DoIncludeSmoothingGroup;
        }

        public bool ExportDoSmoothingGroup
        {
            get
            {
                return m_nDoExportSmoothingGroup;
            }
            set
            {
                m_nDoExportSmoothingGroup = value;
            }
        }

        /// <summary>
        /// Succeeds only when three checks pass: the file is non-empty, it begins with the main
        /// chunk ID, and that chunk's stored length equals the file length. The chunk header that
        /// follows is read, but its values are not used. A read failure, such as a file shorter
        /// than six bytes, is caught and reported as a read error.
        /// </summary>
        public override bool GetProperties(string zFilespec)
        {
            long nBytesInFile;
            long nChunkLength;

            long nID;


            FileStream cFileStream = null;

            try
            {
                cFileStream = new FileStream(zFilespec, FileMode.Open, System.IO.FileAccess.Read, FileShare.Read);

                nBytesInFile = cFileStream.Length;
                if (nBytesInFile == 0)
                {
                    ErrorManager.SetError(Resources.z_File_Error_LengthIsZero);
                    return false;
                }

                BinaryReader cReader = new BinaryReader(cFileStream, Encoding.ASCII);

                try
                {
                    // The reader now owns the stream and disposes it along with itself. Clearing
                    // this reference keeps the outer finally from disposing the stream a second
                    // time.
                    cFileStream = null;

                    nID = cReader.ReadUInt16();
                    if (nID != MAIN3DS_ID)
                    {
                        ErrorManager.SetError(Resources.zFileFormatsMeshA3DS_Error_InvalidFile);
                        return false;
                    }

                    nChunkLength = cReader.ReadUInt32();
                    if (nChunkLength != nBytesInFile)
                    {
                        ErrorManager.SetError(Resources.zFileFormatsMeshA3DS_Error_InvalidFile);
                        return false;
                    }

                    // Moves to just past the 6-byte main header, where the first nested chunk
                    // starts.
                    long nBytesRead = MAIN3DS_SIZE;

                    cReader.BaseStream.Position = nBytesRead;

                    nID = cReader.ReadUInt16();
                    nChunkLength = cReader.ReadUInt32();
                }
                finally
                {
                    if (cReader != null)
                    {
                        cReader.Dispose();
                    }
                }

                return true;
            }
            catch (Exception cException)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read, cException);
                return false;
            }
            finally
            {
                if (cFileStream != null)
                {
                    cFileStream.Dispose();
                }
            }
        }

        public bool ShowImportDialog(string zFilespec)
        {
            return true;
        }

        /// <summary>
        /// The export dialog receives this instance, the target path and the datamap. Cancelling it
        /// aborts the export.
        /// </summary>
        public bool ShowExportDialog(string  zFilespec,  Datamap cDatamap)
        {
            using (xformExport3DS cDialog = new xformExport3DS(this, zFilespec, cDatamap))
            {
                if (cDialog.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }

                return true;
            }
        }

        public bool Export(string  zFilespec,  Datamap cDatamap,  Colorset cColorset)
        {
            // Face indices and the face count are written as 16-bit values, so more than 65535
            // triangles cannot be stored. The limit is checked before any dialog appears.
            if (cDatamap.Triangles > 65535)
            {
                DevExpressx.MessageBoxx.Exclamation(Resources.zFileFormatsMeshA3DS_Export_TriangleCountLimit);

                return false;
            }

            if (ShowExportDialog(zFilespec, cDatamap) == false)
            {
                return false;
            }


            // The progress dialog runs in save mode with this format, the target, the colorset and
            // the datamap. The export succeeds only when that dialog closes with OK.
            using (xformFileProgress cDialog = new xformFileProgress())
            {
                cDialog.dlgMode = xformFileProgress.EMode.SaveFile;

                cDialog.dlgBFileFormat = this;

                cDialog.dlgFilespec = zFilespec;
                cDialog.dlgColorset = cColorset;
                cDialog.dlgDatamap = cDatamap;


                if (cDialog.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }

                return false;
            }
        }

        public bool Import(string zFilespec, Datamap cDatamap)
        {
            return true;
        }

        public override bool LoadFile(string  zFilespec,  Datamap cDatamap,  BackgroundWorker cBackgroundWorker)
        {
            return true;
        }

        /// <summary>
        /// Returns false without writing for an empty path or an empty datamap, and also when
        /// backing up the existing file fails. Sizes come from Size and Triangles, while vertices
        /// and faces come from the Width and Length loops, so these counts must match the grid for
        /// the headers to agree with the bytes written.
        /// </summary>
        public override bool SaveFile(string  zFilespec,  Datamap cDatamap,  Colorset cColorset,  BackgroundWorker cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            if (Filex.CreateFileBackup(zFilespec) == false)
            {
                return false;
            }


            int nIndex;
            int nVertex;

            int nSourceY;

            float fValue;


            int nWidth = cDatamap.Width;
            int nLength = cDatamap.Length;


            long nVertices = cDatamap.Size;
            int nTriangles = (int)cDatamap.Triangles;


            float fMiddle = (float)cDatamap.Middle;


            FileStream cStream = null;

            try
            {
                cStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
                BinaryWriter cWriter = new BinaryWriter(cStream, Encoding.ASCII);

                try
                {
                    // Ownership of the stream passes to the writer here, so only the writer is
                    // disposed, in the inner finally.
                    cStream = null;

                    //
                    // Calculate file size
                    //
                    uint nFileSize = (uint)MAIN3DS_SIZE;
                                       
                    // EDIT3DS_ID chunk
                    nFileSize += (uint)EDIT3DS_SIZE;
                    // These 10 bytes belong to the version chunk written just before the editor
                    // chunk: a 6-byte header plus a 4-byte value. For a 2 x 2 grid with 2
                    // triangles and no smoothing, the total comes to 144 bytes.
                    nFileSize += 10;      // 3DS version

                    // Mesh version chunk
                    nFileSize += 10;

                    // Master scale chunk
                    nFileSize += 10;

                    // EDIT_OBJECT chunk
                    nFileSize += (uint)EDIT_OBJECT_SIZE;

                    // EDIT_OBJECT: name string
                    nFileSize += 10;

                    // OBJ_TRIMESH chunk
                    nFileSize += (uint)OBJ_TRIMESH_SIZE;

                    // TRI_VERTEXL chunk
                    nFileSize += (uint)TRI_VERTEXL_SIZE;
                    // Three 4-byte floats per vertex, so 4 vertices add 48 bytes.
                    nFileSize += (uint)(nVertices * sizeof(float) * 3);

                    // TRI_FACEL1 chunk
                    nFileSize += (uint)TRI_FACEL1_SIZE;
                    // Each triangle takes 8 bytes: three 16-bit indices plus a 16-bit flag word.
                    nFileSize += (uint)(nTriangles * sizeof(ushort) * 4);        // indices plus flags

                    // Smoothing chunk
                    if (m_nDoExportSmoothingGroup == true)
                    {
                        nFileSize += (uint)TRI_SMOOTH_SIZE;
                        // The smoothing chunk stores a 4-byte group mask per triangle, counted
                        // here as two 16-bit words.
                        nFileSize += (uint)(nTriangles * sizeof(ushort) * 2);    // smoothing group per triangle. 4-bytes in size
                    }


                    //
                    // Write file
                    //

                    // Create 3DS main chunk
                    cWriter.Write(MAIN3DS_ID);                                   // 2 bytes
                    // The main chunk length is the whole file. GetProperties compares this value
                    // against the file length.
                    cWriter.Write(nFileSize);                                    // 4 bytes

                    // Create 3DS version chunk
                    cWriter.Write((ushort)0x0002);                               // 2 bytes
                    // Version chunk: ID, then its own 10-byte length, then a 4-byte value of 3.
                    cWriter.Write((uint)10);                                     // 4 bytes
                    cWriter.Write((uint)3);                                      // 4 bytes

                    // Create 3DS editor main chunk
                    cWriter.Write(EDIT3DS_ID);                                   // 2 bytes
                    // The editor chunk spans everything after the main header and the version
                    // chunk.
                    cWriter.Write(nFileSize - (uint)MAIN3DS_SIZE - (uint)10);    // 4 bytes


                    // Create mesh version chunk
                    cWriter.Write((ushort)0x3D3E);                               // 2 bytes
                    cWriter.Write((uint)10);                                     // 4 bytes
                    cWriter.Write((uint)3);                                      // 4 bytes

                    // Create master scale chunk
                    cWriter.Write((ushort)0x1000);                               // 2 bytes
                    cWriter.Write((uint)10);                                     // 4 bytes
                    cWriter.Write(1.0f);                                         // 4 bytes


                    // Create object
                    cWriter.Write(EDIT_OBJECT_ID);                       // 2 bytes
                    // The object chunk's length leaves out the main header, version, editor
                    // header, mesh version and master scale. What remains is the object header,
                    // its name and the trimesh.
                    cWriter.Write(nFileSize - 
                                  (uint)MAIN3DS_SIZE -                           // 6 bytes
                                  (uint)10 -                                     // 3DS version
                                  (uint)EDIT3DS_SIZE -                           // EDIT3DS_ID chunk
                                  (uint)10 -                                     // mesh version
                                  (uint)10);                                     // master scale

                    // Object name: nine ASCII bytes plus a terminating zero, which are the 10 name
                    // bytes counted above.
                    cWriter.Write((byte)'H');
                    cWriter.Write((byte)'e');
                    cWriter.Write((byte)'i');
                    cWriter.Write((byte)'g');
                    cWriter.Write((byte)'h');
                    cWriter.Write((byte)'t');
                    cWriter.Write((byte)'m');
                    cWriter.Write((byte)'a');
                    cWriter.Write((byte)'p');
                    cWriter.Write((byte)0);


                    // Create trimesh object chunk
                    cWriter.Write(OBJ_TRIMESH_ID);                       // 2 bytes
                    // The trimesh length is the object length minus the object header and the
                    // name. That leaves the vertex, face and optional smoothing chunks.
                    cWriter.Write(nFileSize - 
                                  (uint)MAIN3DS_SIZE -                           // 6 bytes
                                  (uint)10 -                                     // 3DS version
                                  (uint)EDIT3DS_SIZE -                           // EDIT3DS_ID chunk
                                  (uint)10 -                                     // mesh version
                                  (uint)10 -                                     // master scale
                                  (uint)EDIT_OBJECT_SIZE -                       // 6 bytes
                                  (uint)10                                       // Null-terminated string
                                  );


                    // Create vertices list
                    cWriter.Write(TRI_VERTEXL_ID);                               // 2 bytes
                    // Vertex chunk length is its 8-byte header plus 12 bytes per vertex. The count
                    // that follows is written as a 16-bit value.
                    cWriter.Write((uint)(TRI_VERTEXL_SIZE + 
                                        (nVertices * sizeof(float) * 3)));       // 4 bytes
                    cWriter.Write((ushort)nVertices);                            // 2 bytes

                    // When flipping, source rows are read from the last row upward while the
                    // output Y still grows with nIndex. Positions therefore stay in place and only
                    // the height rows are mirrored.
                    if (m_nExportDoFlipYAxis == false)
                    {
                        nSourceY = 0;
                    }
                    else
                    {
                        nSourceY = (nLength - 1);
                    }

                    for (nIndex = 0; nIndex < nLength; nIndex++)
                    {
                        for (nVertex = 0; nVertex < nWidth; nVertex++)
                        {
                            float fX, fY;


                            // X and Y are grid position times spacing plus an origin offset. With
                            // offset 0 and spacing 2, column 3 lands at X = 6.
                            fX = m_iExportXOriginOffset + (nVertex * m_iExportVertexSpacing);
                            fY = m_iExportYOriginOffset + (nIndex * m_iExportVertexSpacing);


                            fValue = cDatamap.GetValue(nVertex, nSourceY);
                            switch (m_eExportZOffset)
                            {
                                // -50.0 <= n <= 50.0 , [-50..50] range
                                case FileLayout.EMeshZOffset.RangeCenter:     fValue -= 50.0f; break;
                                // Datamap may not have a range of [-50..50], [0..50], or [-50..0].
                                case FileLayout.EMeshZOffset.ObjectCenter:    fValue -= fMiddle; break;
                                // Add nothing more to Z value.
                                case FileLayout.EMeshZOffset.Absolute:        break;

                                default:    break;
                            }


                            // The Z scale is a percentage. A value of 80 under RangeCenter becomes
                            // 30, and a scale of 200 then makes it 60.
                            fValue *= (float)(m_fExportZScale / 100.0);


                            // Swapping writes the height as the second component and grid Y as the
                            // third.
                            if (m_nExportDoSwapYZAxis == false)
                            {
                                cWriter.Write(fX);
                                cWriter.Write(fY);
                                cWriter.Write(fValue);
                            }
                            else
                            {
                                cWriter.Write(fX);
                                cWriter.Write(fValue);
                                cWriter.Write(fY);
                            }
                        }

                        // Steps the source row in the direction chosen before the loop.
                        if (m_nExportDoFlipYAxis == false)
                        {
                            nSourceY++;
                        }
                        else
                        {
                            nSourceY--;
                        }


                        // 0 <= nIndex <= (nLength - 1)
                        BackgroundWorkerx.ReportProgress(cBackgroundWorker, nIndex, (nLength * 2));
                        // Vertex rows fill the first half of a progress range of 2 x nLength.
                        // Cancelling returns false with the file partly written, and the finally
                        // blocks still close it.
                        if (BackgroundWorkerx.CancellationPending(cBackgroundWorker) == true)
                        {
                            return false;
                        }
                    }


                    // Create triangle list chunk
                    cWriter.Write(TRI_FACEL1_ID);
                    // With smoothing on, the face chunk length also covers the smoothing chunk
                    // written after the face list, which makes that chunk nested inside the face
                    // chunk.
                    if (m_nDoExportSmoothingGroup == false)
                    {
                        cWriter.Write((uint)(TRI_FACEL1_SIZE + (nTriangles * sizeof(ushort) * 4)));      // 4 bytes
                    }
                    else
                    {
                        cWriter.Write((uint)(TRI_FACEL1_SIZE + (nTriangles * sizeof(ushort) * 4) +       // 4 bytes
                                              TRI_SMOOTH_SIZE + (nTriangles * sizeof(ushort) * 2)));     // 4 bytes used per triangle
                    }

                    // The face count is written as 16 bits, matching the 65535 limit checked in
                    // Export.
                    cWriter.Write((ushort)nTriangles);         // 2 bytes

                    // Build triangle list
                    for (nIndex = 0; nIndex < (nLength - 1); nIndex++)
                    {
                        // Each of the (nLength - 1) x (nWidth - 1) grid cells yields two triangles
                        // from its four corner indices.
                        for (nVertex = 0; nVertex < (nWidth - 1); nVertex++)
                        {
                            // Indices are row-major. With nWidth 3, the cell at row 0, column 1
                            // has corners 1, 2, 4 and 5.
                            int nTopLeft     = nVertex + (nIndex * nWidth);
                            int nTopRight    = nTopLeft + 1;
                            int nBottomLeft  = nTopLeft + nWidth;
                            int nBottomRight = nBottomLeft + 1;

                            // By default the cell is split along the top-right to bottom-left
                            // diagonal, giving (1, 4, 2) and (2, 4, 5) for that cell. Reversed
                            // order writes (4, 1, 5) and (5, 1, 2), which share the top-left to
                            // bottom-right diagonal instead. Every triangle ends with the same
                            // flag word.
                            if (m_nExportDoReverseVertexOrder == false)
                            {
                                cWriter.Write((ushort)nTopLeft);
                                cWriter.Write((ushort)nBottomLeft);
                                cWriter.Write((ushort)nTopRight);
                                cWriter.Write((ushort)0x0007);


                                cWriter.Write((ushort)nTopRight);
                                cWriter.Write((ushort)nBottomLeft);
                                cWriter.Write((ushort)nBottomRight);
                                cWriter.Write((ushort)0x0007);
                            }
                            else
                            {
                                cWriter.Write((ushort)nBottomLeft);
                                cWriter.Write((ushort)nTopLeft);
                                cWriter.Write((ushort)nBottomRight);
                                cWriter.Write((ushort)0x0007);


                                cWriter.Write((ushort)nBottomRight);
                                cWriter.Write((ushort)nTopLeft);
                                cWriter.Write((ushort)nTopRight);
                                cWriter.Write((ushort)0x0007);
                            }
                        }

                        // (0 <= nIndex <= (nLength - 2))
                        BackgroundWorkerx.ReportProgress(cBackgroundWorker, (nLength + nIndex), (nLength * 2));
                        // Face rows report nLength + nIndex, so with nLength 100 progress reaches
                        // 198 of 200.
                        if (BackgroundWorkerx.CancellationPending(cBackgroundWorker) == true)
                        {
                            return false;
                        }
                    }

                    // Build smoothing-group
                    if (m_nDoExportSmoothingGroup == true)
                    {
                        // Every triangle gets group mask 1, which puts the whole mesh in a single
                        // smoothing group.
                        cWriter.Write(TRI_SMOOTH_ID);
                        cWriter.Write((uint)(TRI_SMOOTH_SIZE + (nTriangles * sizeof(uint))));

                        for (int nTriangle = 0; nTriangle < nTriangles; nTriangle++)
                        {
                            cWriter.Write((uint)1);
                        }
                    }


                    // Write everything to the disk
                    cWriter.Flush();
                }
                finally
                {
                    if (cWriter != null)
                    {
                        cWriter.Dispose();
                    }
                }

                // The success entry is logged only after the writer has been flushed and disposed.
                EventLog.DataLog.Write(DataLog.EEventLevel.Information,
                                        DataLog.EEventID.Information_General,
                                        MethodBase.GetCurrentMethod(),
                                        Stringx.JoinWithSpace(Resources.zFileFormatsMeshA3DS_EventLog_FileSaveSuccessful,
                                         zFilespec));

                return true;
            }
            catch (System.Exception cException)
            {
                // Any exception while creating or writing the file is recorded, and the save
                // returns false.
                ErrorManager.SetError(Resources.z_File_Error_Write, cException);
                return false;
            }
            finally
            {
                if (cStream != null)
                {
                    cStream.Dispose();
                }
            }
        }
    }
}
