/*
 * Writes a height-map Datamap to a 3DS Max ASCII export (ASE) text mesh, with one vertex per grid
 * cell and two triangles per grid square. Export first shows the export options form. If that is
 * not cancelled, it opens a progress form and gives it this object, the file spec, the colorset
 * and the datamap. SaveFile writes the header, the vertex list and the face list in that order,
 * and VertexString and FaceString format each line from the m_-prefixed export settings. SaveFile
 * reports progress and checks for cancellation through the BackgroundWorker it receives, once per
 * grid row.
 */
using System;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace QUAMERA.HMES.FileFormats.Mesh
{
    /// <summary>Methods for saving and loading 3DS Max ASE mesh files.</summary>
    class ASE : BFileFormatMesh
    {


        /// <summary>class constructor</summary>
        public ASE()
            : base()
        {
            m_zParseFileMessage = Properties.Resources.zFileFormatsMeshASE_Message_Parse;
            m_zLoadFileMessage = Properties.Resources.zFileFormatsMeshASE_Message_Load;
            m_zSaveFileMessage = Properties.Resources.zFileFormatsMeshASE_Message_Save;
        }


        /// <summary>Get additional file format properties with xFormGetProperties form.</summary>
        /// <param name="zFilespec">FileSpec to save to.</param>
        /// <returns>True if formatting properties dialog succeeds, False otherwise.</returns>
        public override bool GetProperties(string zFilespec)
        {
            return true;
        }


        /// <summary>Show Import xForm and set xForm values based on options.</summary>
        /// <returns>True for success, False otherwise.</returns>
        public bool ShowImportDialog(string zFilespec)
        {
            return true;
        }


        /// <summary>Show Export xForm and set xForm values based on options.</summary>
        /// <returns>True for success, False otherwise.</returns>
        public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
        {
            // The using block disposes the form after it closes, because a form shown with
            // ShowDialog is not disposed automatically. Any dialog result other than Cancel counts
            // as acceptance.
            using (xformExportASE cForm = new xformExportASE(this, zFilespec, cDatamap))
            {
                if (cForm.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
                return true;
            }
        }



        /// <summary>Export with xFormProgress</summary>
        /// <param name="zFilespec">FileSpec to save to.</param>
        /// <returns>True for success, False otherwise.</returns>
        public bool Export(string zFilespec, Datamap cDatamap, QUAMERA.HMES.Material.Colorset cColorset)
        {
            // If the options dialog is cancelled, nothing is written and no progress form is
            // shown.
            if (!ShowExportDialog(zFilespec, cDatamap))
            {
                return false;
            }
            using (xformFileProgress cForm = new xformFileProgress())
            {
                cForm.dlgMode = xformFileProgress.EMode.SaveFile;
                cForm.dlgBFileFormat = this;
                cForm.dlgFilespec = zFilespec;
                cForm.dlgColorset = cColorset;
                cForm.dlgDatamap = cDatamap;
                // Only an OK result counts as success, so a Cancel or any other result from the
                // progress form returns false.
                if (cForm.ShowDialog() == DialogResult.OK)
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


        /// <summary>Load file with xFormProgress.</summary>
        /// <param name="zFilespec">Filespec to load from.</param>
        /// <param name="cDatamap">Datamap object to store data.</param>
        /// <returns>True for success, False otherwise.</returns>
        public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            return true;
        }


        /// <summary>Save Datamap as 3DS Max ASE mesh file.</summary>
        /// <remarks>
        /// ASE format does not have any value for float/integer formatting.  It assume floats represented by AccuracyFormat.
        /// </remarks>
        /// <param name="zFilespec">FileSpec to save to.</param>
        /// <param name="cDatamap">Datamap object to save.</param>
        /// <returns>True if save succeeds, False otherwise.</returns>
        public override bool SaveFile(string zFilespec, Datamap cDatamap, QUAMERA.HMES.Material.Colorset cColorset, BackgroundWorker cBackgroundWorker)
        {
            // The inputs are checked before the backup is made, so bad arguments leave the
            // existing file alone. The backup must succeed before FileMode.Create truncates the
            // target; if it fails, the save is abandoned without touching the file.
            if (String.IsNullOrEmpty(zFilespec))
            {
                return false;
            }
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }
            if (!Filex.CreateFileBackup(zFilespec))
            {
                return false;
            }
            int iVerticalIndex;
            int iHorizontalIndex;
            int iTraverseXOriginOffset;
            int iTraverseYOriginOffset;
            float fVertexX;
            float fVertexY;
            float fVertexZ;
            int f1;
            int f2;
            int f3;
            String zVertexFormat = "{0:########0." ;
            // The prefix is 13 characters long, so PadRight appends exactly
            // m_iExportVertexAccuracy zeros after the decimal point. For example, with accuracy 3
            // the format becomes "{0:########0.000}" and 1.5 is written as 1.500.
            zVertexFormat = zVertexFormat.PadRight(13 + m_iExportVertexAccuracy, '0') + "}"; // min for int 32-bits=+2,147,483,647.
            int iDatamapWidth = cDatamap.Width;
            int iDatamapLength = cDatamap.Length;
            // The header counts come straight from the Datamap's Size and Triangles, not from the
            // loops below.
            long lVertices = cDatamap.Size;
            long lPolygons = cDatamap.Triangles;
            float fDatamapMiddle = cDatamap.Middle;
            FileStream cFileStream = null;
            try
            {
                cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
                using (StreamWriter cStreamWriter = new StreamWriter(cFileStream, Encoding.ASCII))
                {
                    // The writer now owns the stream and disposes it, so the local is cleared to
                    // keep the finally block from disposing it a second time. If the StreamWriter
                    // constructor throws, the local is still set and finally closes the stream.
                    cFileStream = null;
                    DateTime cDateTime = System.DateTime.Now;
                    // Begin Header
                    cStreamWriter.WriteLine("*3DSMAX_ASCIIEXPORT\t200");
                    // The "F" pattern formats the date with the current culture, unlike the vertex
                    // numbers, which use the invariant culture.
                    cStreamWriter.WriteLine("*COMMENT \"AsciiExport Version  2.00 - " + cDateTime.ToString("F") + "\"");
                    cStreamWriter.WriteLine("*GEOMOBJECT {");
                    cStreamWriter.WriteLine("\t*NODE_NAME \"Datamap001\"");
                    // Begin Mesh
                    cStreamWriter.WriteLine("\t*MESH {");
                    cStreamWriter.WriteLine("\t\t*MESH_NUMVERTEX " + lVertices);
                    cStreamWriter.WriteLine("\t\t*MESH_NUMFACES " + lPolygons);
                    // Begin Vertices
                    cStreamWriter.WriteLine("\t\t*MESH_VERTEX_LIST {");
                    // Select vertical index start location
                    if (!m_nExportDoFlipYAxis)
                    {
                        iVerticalIndex = 0;
                    }
                    else
                    {
                        // Flipping reads the Datamap rows from last to first, while the written Y
                        // coordinates still rise row by row, so the data is mirrored along Y.
                        iVerticalIndex = iDatamapLength - 1;
                    }
                    // Select traverse Y start offset
                    if (m_nExportDoCenterXY)
                    {
                        // Integer division centres the grid. Length 5 gives -2, so Y runs from -2
                        // to 2; length 4 also gives -2, so Y runs from -2 to 1.
                        iTraverseYOriginOffset = (-(iDatamapLength / 2));
                    }
                    else
                    {
                        iTraverseYOriginOffset = 0;
                    }
                    // The user origin offset is added after centring, so the two combine.
                    iTraverseYOriginOffset = iTraverseYOriginOffset + m_iExportYOriginOffset;
                    long lVertexIndex = 0;
                    for (int iVertexPointerY = 0; iVertexPointerY < iDatamapLength; iVertexPointerY++)
                    {
                        // Select traverse X start offset
                        if (m_nExportDoCenterXY)
                        {
                            iTraverseXOriginOffset = (-(iDatamapWidth / 2));
                        }
                        else
                        {
                            iTraverseXOriginOffset = 0;
                        }
                        // The X offset is rebuilt at the start of every row because the inner loop
                        // advances it once per column.
                        iTraverseXOriginOffset += m_iExportXOriginOffset;
                        // Begin traversing Datamap vertices
                        for (int iVertexPointerX = 0; iVertexPointerX < iDatamapWidth; iVertexPointerX++)
                        {
                            // Calculate spaced vertex components
                            fVertexX = (float)(iTraverseXOriginOffset * m_iExportVertexSpacing);
                            fVertexY = (float)(iTraverseYOriginOffset * m_iExportVertexSpacing);
                            // Get Datamap vertex Z and center with Datamap middle
                            fVertexZ = (float)cDatamap.GetValue(iVertexPointerX, iVerticalIndex);
                            // RangeCenter subtracts a fixed 50, ObjectCenter subtracts the Datamap
                            // middle, and Absolute and any other value keep the raw height.
                            switch (m_eExportZOffset)
                            {
                                case FileLayout.EMeshZOffset.RangeCenter:
                                    fVertexZ = (fVertexZ - 50);
                                    break;
                                case FileLayout.EMeshZOffset.ObjectCenter:
                                    fVertexZ = fVertexZ - fDatamapMiddle;  // when centered or offset subtract middle
                                    break;
                                case FileLayout.EMeshZOffset.Absolute:
                                    break;
                                default:
                                    break;
                            }
                            // The Z scale is a percentage. For example, a height of 70 with
                            // RangeCenter becomes 20, and a scale of 150 makes it 30.
                            fVertexZ = fVertexZ * (m_fExportZScale / 100);
                            // Write vertex to file
                            if (!m_nExportDoSwapYZAxis)
                            {
                                // Vertices are numbered from 0 in row-major order, so the vertex
                                // at column x of output row y has number y*width+x. The face list
                                // below depends on this numbering.
                                cStreamWriter.WriteLine(VertexString(zAccuracyFormat: zVertexFormat, iItemNumber: (int)lVertexIndex, fVertexX: fVertexX, fVertexY: fVertexY, fVertexZ: fVertexZ));
                            }
                            else
                            {
                                // Swapping only exchanges the values written in the second and
                                // third columns; the grid traversal does not change.
                                cStreamWriter.WriteLine(VertexString(zAccuracyFormat: zVertexFormat, iItemNumber: (int)lVertexIndex, fVertexX: fVertexX, fVertexY: fVertexZ, fVertexZ: fVertexY));
                            }
                            lVertexIndex = (lVertexIndex + 1);
                            // Peanut butter Jelly Nudge
                            iTraverseXOriginOffset++;
                        }
                        // Peanut butter Jelly Nudge
                        iTraverseYOriginOffset++;
                        // Reset pointers and shift vertical indexes
                        if (!m_nExportDoFlipYAxis)
                        {
                            iVerticalIndex++;
                        }
                        else
                        {
                            iVerticalIndex--;
                        }
                        // Progress is reported once per row, against a total of twice the row
                        // count.
                        BackgroundWorkerx.ReportProgress(cBackgroundWorker, iVertexPointerY, (iDatamapLength * 2));
                        if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                        {
                            // Cancelling stops the save here and reports failure; the partly
                            // written file is left in place.
                            return false;
                        }
                    }
                    // End of Vertices
                    cStreamWriter.WriteLine("\t\t}");
                    // Begin Faces
                    cStreamWriter.WriteLine("\t\t*MESH_FACE_LIST {");
                    // The counter is reused from 0 as the face number.
                    lVertexIndex = 0;
                    // Both loops stop one short because each square also uses the next row and the
                    // next column. A width or length of 1 therefore produces no faces.
                    for (int iVertexPointerY = 0; iVertexPointerY < (iDatamapLength - 1); iVertexPointerY++)
                    {
                        // Begin traversing Datamap polygons
                        for (int iVertexPointerX = 0; iVertexPointerX < (iDatamapWidth - 1); iVertexPointerX++)
                        {
                            // Write vertex to file
                            if (!m_nExportDoReverseVertexOrder)
                            {
                                // With a = y*width+x, the square is split into (a, a+width, a+1)
                                // and (a+1, a+width, a+width+1), which share the a+1 to a+width
                                // diagonal. For example, with width 3 the first square gives faces
                                // (0,3,1) and (1,3,4).
                                f1 = iVertexPointerX + (iVertexPointerY * iDatamapWidth);
                                f2 = iVertexPointerX + ((iVertexPointerY + 1) * iDatamapWidth);
                                f3 = iVertexPointerX + 1 + (iVertexPointerY * iDatamapWidth);
                                cStreamWriter.WriteLine(FaceString(iItemNumber: (int)lVertexIndex, iVertex1: f1, iVertex2: f2, iVertex3: f3));
                                // The counter goes up between the two triangles and again after
                                // the branch, so each square uses two consecutive face numbers.
                                lVertexIndex = lVertexIndex + 1;
                                f1 = iVertexPointerX + 1 + (iVertexPointerY * iDatamapWidth);
                                f2 = iVertexPointerX + ((iVertexPointerY + 1) * iDatamapWidth);
                                f3 = iVertexPointerX + 1 + ((iVertexPointerY + 1) * iDatamapWidth);
                                cStreamWriter.WriteLine(FaceString(iItemNumber: (int)lVertexIndex, iVertex1: f1, iVertex2: f2, iVertex3: f3));
                            }
                            else
                            {
                                // Reversed order splits the square along the other diagonal, a to
                                // a+width+1, and lists the corners in the opposite rotational
                                // sense. For example, with width 3 the first square gives (3,0,4)
                                // and (4,0,1).
                                f1 = iVertexPointerX + ((iVertexPointerY + 1) * iDatamapWidth);
                                f2 = iVertexPointerX + (iVertexPointerY * iDatamapWidth);
                                f3 = iVertexPointerX + 1 + ((iVertexPointerY + 1) * iDatamapWidth);
                                cStreamWriter.WriteLine(FaceString(iItemNumber: (int)lVertexIndex, iVertex1: f1, iVertex2: f2, iVertex3: f3));
                                lVertexIndex = lVertexIndex + 1;
                                f1 = iVertexPointerX + 1 + ((iVertexPointerY + 1) * iDatamapWidth);
                                f2 = iVertexPointerX + (iVertexPointerY * iDatamapWidth);
                                f3 = iVertexPointerX + 1 + (iVertexPointerY * iDatamapWidth);
                                cStreamWriter.WriteLine(FaceString(iItemNumber: (int)lVertexIndex, iVertex1: f1, iVertex2: f2, iVertex3: f3));
                            }
                            lVertexIndex = lVertexIndex + 1;
                        }
                        // Cancellation is checked after each row of faces as well, and a cancel
                        // here also returns false with the file partly written.
                        BackgroundWorkerx.ReportProgress(cBackgroundWorker, iVertexPointerY, (iDatamapLength * 2));
                        if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                        {
                            return false;
                        }
                    }
                    // End of Faces
                    cStreamWriter.WriteLine("\t\t}");
                    // End Mesh
                    cStreamWriter.WriteLine("\t}");
                    // End header
                    cStreamWriter.WriteLine("}");
                    // The writer is flushed and closed before the success log entry is written.
                    cStreamWriter.Flush();
                }
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information, EventLog.DataLog.EEventID.Information_General, System.Reflection.MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zFileFormatsMeshASE_EventLog_FileSaveSuccessful, zFilespec));
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, whether from opening, backing up or writing, is recorded through
                // ErrorManager and makes the method return false. A partly written file may
                // remain.
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, ex);
                return false;
            }
            finally
            {
                // The stream is still set only when the StreamWriter was never created.
                if (cFileStream != null)
                {
                    cFileStream.Dispose();
                }
            }
        }


        /// <summary>Write ASE face string from parameters.</summary>
        /// <param name="iItemNumber">Number of ASE item.</param>
        /// <param name="iVertex1">Integer number of first vertex.</param>
        /// <param name="iVertex2">Integer number of second vertex.</param>
        /// <param name="iVertex3">Integer number of third vertex.</param>
        /// <returns>ASE face string.</returns>
        private String FaceString(int iItemNumber, int iVertex1, int iVertex2, int iVertex3)
        {
            // Vertex numbers are right-aligned in 8 characters and the face number in 6, so the
            // columns line up for values up to those widths.
            const Int32 cVertexWidth = 8;
            String zSmoothingGroup;
            // The same smoothing group, 0 when smoothing is off and 1 when it is on, is written
            // for every face.
            if (!m_nExportDoIncludeSmoothingGroup)
            {
                zSmoothingGroup = "0";
            }
            else
            {
                zSmoothingGroup = "1";
            }
            // buld string
            return "\t\t\t" + "*MESH_FACE  " + iItemNumber.ToString().PadLeft(6) + ": " + "A: " + iVertex1.ToString().PadLeft(cVertexWidth) + "  B: " + iVertex2.ToString().PadLeft(cVertexWidth) + "  C: " + iVertex3.ToString().PadLeft(cVertexWidth) + "  AB: 1   BC: 0   CA: 1  " + "\t" + "*MESH_SMOOTHING " + zSmoothingGroup + "  " + "\t" + "*MESH_MTLID 0";
        }
        /// <summary>
        /// Pads the item number to 6 characters and formats each coordinate with the invariant
        /// culture, so the decimal separator is always a period whatever the machine's locale. The
        /// fields are separated by tabs.
        /// </summary>
        private String VertexString(string zAccuracyFormat, int iItemNumber, float fVertexX, float fVertexY, float fVertexZ)
        {
            string zItemNumber = iItemNumber.ToString().PadLeft(6);
            string zVertexX = String.Format(CultureInfo.InvariantCulture, zAccuracyFormat, fVertexX);
            string zVertexY = String.Format(CultureInfo.InvariantCulture, zAccuracyFormat, fVertexY);
            string zVertexZ = String.Format(CultureInfo.InvariantCulture, zAccuracyFormat, fVertexZ);
            // build string
            return "  " + "\t\t\t" + "*MESH_VERTEX  " + zItemNumber + "\t" + zVertexX + "\t" + zVertexY + "\t" + zVertexZ;
        }


    }
}
