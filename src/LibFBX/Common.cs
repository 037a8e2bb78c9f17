using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.IO;
using System.Text;

// FBX 7.4.0 format reference.
// https://docs.fileformat.com/video/fbx/

namespace QUAMERA.HMES.LibFBX
{
	/// <summary>
	/// Writes a terrain as an ASCII FBX file; both overloads emit the same section order and differ
	/// only in the source map and the object section arguments.
	/// </summary>
	internal static class Common
	{
		#region Methods (2) 

		// Public Methods (2) 
		public static bool SaveFile(string zFilespec,
			Datamap cDatamap, bool nDoScaleByTerrainSpacing, int iVertexSpacing, bool nDoCenterXY,
			int iXOriginOffset, int iYOriginOffset, float fZScale, bool nDoCreateMaterial, bool nDoSaveTextures,
			string zTextureFileExtension, BackgroundWorker cBackgroundWorker)
		{
			// Check arguments.
			if (string.IsNullOrEmpty(zFilespec)) return false;
			// Returns false without touching the disk, so an empty map never replaces or backs up
			// an existing file.
			if (Datamap.IsNullOrEmpty(cDatamap)) return false;

			// Create backup of any existing file.
			if (!Filex.CreateFileBackup(zFilespec)) return false;

			// Kept outside the try so the finally block can dispose it if the stream writer was
			// never created to take ownership.
			FileStream? objectStream = null;
			try
			{
				// Open an unbuffered file stream disk file for writing.  Use a directory that does not have buffering enabled.
				objectStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);

				// Open a stream writer so we can use WriteLine's, when we are done with this the stream below will be closed as well.
				using (StreamWriter streamWriter = new StreamWriter(objectStream, Encoding.ASCII))
				{
					// Stream writer now owns this.
					objectStream = null;

					// Save the objects out as triangle vertices and indexes.
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 0);
					// Lines starting with a semicolon are FBX comments, so this banner block is
					// informational and ignored by readers.
					streamWriter.WriteLine("; FBX 7.4.0 project file");
					streamWriter.WriteLine("; TerreSculptor Mesh");
					streamWriter.WriteLine("; Northwind Studio");
					streamWriter.WriteLine("; www.northwindstudio.example");
					// Summary counts are written for reference only; the geometry itself comes
					// from the object section.
					streamWriter.WriteLine("; Width " + Convert.ToString(cDatamap.Width));
					streamWriter.WriteLine("; Length " + Convert.ToString(cDatamap.Length));
					streamWriter.WriteLine("; Vertices " + Convert.ToString(cDatamap.Vertices));
					streamWriter.WriteLine("; Triangles " + Convert.ToString(cDatamap.Triangles));
					streamWriter.WriteLine(";------------------------------------------------------------------");
					streamWriter.WriteLine("");
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 15);
					// Sections are written in the order header, settings, documents, references,
					// definitions, objects, connections; progress is reported in steps of 15
					// before each one.
					FBXHeaderExtension.SaveChunk(streamWriter, zFilespec);
					streamWriter.WriteLine("");
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 30);
					GlobalSettings.SaveChunk(streamWriter);
					streamWriter.WriteLine("");
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 45);
					Documents.SaveChunk(streamWriter);
					streamWriter.WriteLine("");
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 60);
					References.SaveChunk(streamWriter);
					streamWriter.WriteLine("");
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 75);
					Definitions.SaveChunk(streamWriter);
					streamWriter.WriteLine("");
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 90);
					// Only the object section depends on the map and the export options; the other
					// sections write fixed content.
					Objects.SaveChunk(streamWriter, cDatamap, nDoScaleByTerrainSpacing, iVertexSpacing, nDoCenterXY, 
						iXOriginOffset, iYOriginOffset, fZScale, nDoCreateMaterial, nDoSaveTextures, zTextureFileExtension);
					streamWriter.WriteLine("");
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 100);
					// Progress reaches 100 before the last section is written, so the reported
					// value runs slightly ahead of the actual output.
					Connections.SaveChunk(streamWriter);

					streamWriter.Flush();
				}
				// Returning inside the using block means the writer, and with it the file stream,
				// is disposed before true reaches the caller.
				return true;
			}
			catch (Exception ex)
			{
				// Any failure after the backup, including a failed open or write, is recorded and
				// reported as false; the partly written file is left in place.
				ErrorManager.SetError(Resources.z_File_Error_Write, ex);
				return false;
			}
			finally
			{
				// Non-null only if the stream writer constructor threw before taking ownership.
				if (objectStream != null) objectStream.Dispose();
			}
		}

		/// <summary>
		/// Save to disk in FBX mesh for Terrain.
		/// </summary>
		public static bool SaveFile(string zFilespec, Meshmap cMeshmap, int iXOriginOffset, int iYOriginOffset,
			bool nDoCreateMaterial,
			bool nDoSaveTextures, string zTextureFileExtension, BackgroundWorker cBackgroundWorker)
		{
			// Check arguments.
			if (string.IsNullOrEmpty(zFilespec)) return false;
			// Same checks and section order as the heightmap overload; the header counts come from
			// the mesh vertex and triangle counts.
			if (Meshmap.IsNullOrEmpty(cMeshmap)) return false;

			// Create backup of any existing file.
			if (!Filex.CreateFileBackup(zFilespec)) return false;

			FileStream? objectStream = null;
			try
			{
				// Open an unbuffered file stream disk file for writing.  Use a directory that does not have buffering enabled.
				objectStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);

				// Open a stream writer so we can use WriteLine's, when we are done with this the stream below will be closed as well.
				using (StreamWriter streamWriter = new StreamWriter(objectStream, Encoding.ASCII))
				{
					// Stream writer now owns this.
					objectStream = null;

					// Save the objects out as triangle vertices and indexes.
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 0);
					streamWriter.WriteLine("; FBX 7.4.0 project file");
					streamWriter.WriteLine("; TerreSculptor Mesh");
					streamWriter.WriteLine("; Northwind Studio");
					streamWriter.WriteLine("; www.northwindstudio.example");
					streamWriter.WriteLine("; Width " + Convert.ToString(cMeshmap.Width));
					streamWriter.WriteLine("; Length " + Convert.ToString(cMeshmap.Length));
					streamWriter.WriteLine("; Vertices " + Convert.ToString(cMeshmap.VerticesCount));
					streamWriter.WriteLine("; Triangles " + Convert.ToString(cMeshmap.TrianglesCount));
					streamWriter.WriteLine(";------------------------------------------------------------------");
					streamWriter.WriteLine("");
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 15);
					FBXHeaderExtension.SaveChunk(streamWriter, zFilespec);
					streamWriter.WriteLine("");
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 30);
					GlobalSettings.SaveChunk(streamWriter);
					streamWriter.WriteLine("");
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 45);
					Documents.SaveChunk(streamWriter);
					streamWriter.WriteLine("");
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 60);
					References.SaveChunk(streamWriter);
					streamWriter.WriteLine("");
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 75);
					Definitions.SaveChunk(streamWriter);
					streamWriter.WriteLine("");
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 90);
					// Meshes carry no scaling or centering options, so only origin offsets and
					// material settings are passed on.
					Objects.SaveChunk(streamWriter, cMeshmap, iXOriginOffset, iYOriginOffset, nDoCreateMaterial, 
						nDoSaveTextures, zTextureFileExtension);
					streamWriter.WriteLine("");
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, 100);
					Connections.SaveChunk(streamWriter);

					streamWriter.Flush();
				}
				return true;
			}
			catch (Exception ex)
			{
				ErrorManager.SetError(Resources.z_File_Error_Write, ex);
				return false;
			}
			finally
			{
				if (objectStream != null) objectStream.Dispose();
			}
		}
		#endregion Methods 
	}
}
