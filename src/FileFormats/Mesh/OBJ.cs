/*
 * Reads and writes Wavefront OBJ meshes for heightmaps and meshmaps. Importing into a datamap runs
 * a parse pass and then a load pass through xformFileProgress. Between them come the size check,
 * the import form and the allocation of the datamap from the m_iWidth and m_iLength that
 * GetProperties works out. A meshmap is read face by face, with quads and larger polygons split
 * into fans. Saving writes a datamap as a regular grid with two triangles per cell, or a meshmap's
 * own vertices and triangles. Both are shaped by the inherited m_nExport and m_nImport option
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.FileFormats.Mesh
{
	// OBJ: the Wavefront object file, as a grid of vertices and two triangles per cell.
	//
	// # comment lines, "o" object name, "v x y z" vertices (rows of the grid, first row first),
	// "vt u v" texture coordinates, "s" smoothing group, "mtllib"/"usemtl" material, and faces
	// "f a b c" or "f a/a b/b c/c" with one-based vertex indexes. A grid file is read back with its
	// width taken from the first row: the vertices up to the first that repeats the first X.
	internal class OBJ : BFileFormatMesh
	{
		/// <summary>
		/// OBJECT_NAME is written on the datamap's o line and is the meshmap fallback;
		/// MATERIAL_NAME ties each usemtl line to the newmtl entry of the .mtl file.
		/// </summary>
		private const string OBJECT_NAME = "Terrain";
		private const string MATERIAL_NAME = "TerrainMaterial";

		/// <summary>
		/// Results of the last GetProperties call, reset at its start so a reused instance carries
		/// nothing from an earlier file.
		/// </summary>
		private string m_zImportComment;
		private string m_zImportObjectName;
		private int m_iImportTrianglesCount;
		private int m_iImportVerticesCount;

		public OBJ()
		{
			// Texts for the parse, load and save progress modes, set here for the base class.
			m_zParseFileMessage = Resources.zFileFormatsMeshOBJ_Message_Parse;
			m_zLoadFileMessage = Resources.zFileFormatsMeshOBJ_Message_Load;
			m_zSaveFileMessage = Resources.zFileFormatsMeshOBJ_Message_Save;

			m_zImportComment = Resources.zFileFormatsMeshOBJ_NoComment;
			m_zImportObjectName = string.Empty;
		}

		#region Properties

		public string ImportComment => m_zImportComment;
		public string ImportObjectName => m_zImportObjectName;
		public int ImportTrianglesCount => m_iImportTrianglesCount;

		#endregion

		#region GetProperties

		/// <summary>
		/// Counts the vertices and faces, takes the comment and object name, and works out the grid
		/// from the first row. A file whose vertices form no grid is one row of all its vertices.
		/// </summary>
		public override bool GetProperties(string zFilespec)
		{
			try
			{
				// An empty file is rejected before reading, so it reports its own error rather
				// than the no-objects one.
				if (Filex.GetFileLength(zFilespec) == 0)
				{
					ErrorManager.SetError(Resources.z_File_Error_LengthIsZero);
					return false;
				}

				int iObjects = 0;
				int iRowWidth = 0;
				float fFirstX = 0;
				m_iImportVerticesCount = 0;
				m_iImportTrianglesCount = 0;
				m_zImportComment = Resources.zFileFormatsMeshOBJ_NoComment;
				m_zImportObjectName = string.Empty;
				// Only the first comment line with text after the '#' is kept; a bare '#' does not
				// count.
				bool nHasComment = false;

				foreach (string zLine in File.ReadLines(zFilespec))
				{
					string zTrimmed = zLine.Trim();
					if (zTrimmed.StartsWith("#"))
					{
						if (!nHasComment && zTrimmed.Length > 1)
						{
							m_zImportComment = zTrimmed.Substring(1).Trim();
							nHasComment = true;
						}
						continue;
					}
					string[] zaTokens = Split(zTrimmed);
					if (zaTokens.Length == 0)
					{
						continue;
					}
					// Tokens other than o, v and f, such as vt, s, mtllib and usemtl, are passed
					// over here.
					switch (zaTokens[0])
					{
						case "o":
							// A second o line fails the whole file.
							if (++iObjects > 1)
							{
								ErrorManager.SetError(Resources.zFileFormatsMeshOBJ_Error_MultipleObjectsInFile);
								return false;
							}
							// The name is the rest of the line after the 'o', so a name with
							// spaces stays whole.
							m_zImportObjectName = zTrimmed.Substring(1).Trim();
							break;
						case "v":
							// Y and Z are parsed only to check the line; fewer than three numbers
							// or any bad number fails here.
							if (zaTokens.Length < 4 || !TryParse(zaTokens[1], out float fX) || !TryParse(zaTokens[2], out _) || !TryParse(zaTokens[3], out _))
							{
								ErrorManager.SetError(Resources.zFileFormatsMeshOBJ_Error_BadVertexListLine);
								return false;
							}
							// The row width is the count of vertices read before the first later
							// vertex whose X equals the first vertex's X, compared exactly. For X
							// values 0,1,2,0,1,2 the fourth vertex matches at count 3, so the
							// width is 3.
							if (m_iImportVerticesCount == 0)
							{
								fFirstX = fX;
							}
							else if (iRowWidth == 0 && fX == fFirstX)
							{
								iRowWidth = m_iImportVerticesCount;
							}
							m_iImportVerticesCount++;
							break;
						case "f":
							// A face must list three or four corners. Four tokens with the f are a
							// triangle and count 1, five are a quad and count 2, and more fail.
							if (zaTokens.Length < 4)
							{
								ErrorManager.SetError(Resources.zFileFormatsMeshOBJ_Error_BadFacetListLine);
								return false;
							}
							if (zaTokens.Length > 5)
							{
								ErrorManager.SetError(Resources.zFileFormatsMeshOBJ_Error_BadFacetListFacet);
								return false;
							}
							// A quad counts as two triangles.
							m_iImportTrianglesCount += zaTokens.Length - 3;
							break;
					}
				}

				// A file with faces but no vertices also fails here.
				if (m_iImportVerticesCount == 0)
				{
					ErrorManager.SetError(Resources.zFileFormatsMeshOBJ_Error_NoObjectsInFile);
					return false;
				}

				// Six vertices of width 3 give a 3 by 2 grid. Seven vertices of width 3, or a
				// width of 0 or 1, give a width of 1 and a length of 7.
				if (iRowWidth > 1 && m_iImportVerticesCount % iRowWidth == 0)
				{
					m_iWidth = iRowWidth;
					m_iLength = m_iImportVerticesCount / iRowWidth;
				}
				else
				{
					m_iWidth = 1;
					m_iLength = m_iImportVerticesCount;
				}

				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsMeshOBJ_EventLog_GetPropertiesSuccessful, zFilespec));
				return true;
			}
			catch (Exception cException)
			{
				// Any exception while reading is reported as a read error and can leave the counts
				// partly filled.
				ErrorManager.SetError(Resources.z_File_Error_Read, cException);
				return false;
			}
		}

		private static string[] Split(string zLine)
		{
			// Splitting on spaces and tabs with empty entries removed means a blank line yields no
			// tokens and runs of whitespace count once.
			return zLine.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		}

		private static bool TryParse(string zValue, out float fValue)
		{
			// Invariant culture keeps the dot as the decimal point on any system locale; a failed
			// parse leaves fValue at 0.
			return float.TryParse(zValue, NumberStyles.Float, CultureInfo.InvariantCulture, out fValue);
		}

		/// <summary>
		/// The vertices of the file in order, as read (x, y, z).
		/// </summary>
		private static List<float[]> ReadVertices(string zFilespec)
		{
			// Does no checking: lines with fewer than four tokens are skipped and bad numbers
			// become 0, so malformed vertices are only rejected by GetProperties.
			List<float[]> cVertices = new List<float[]>();
			foreach (string zLine in File.ReadLines(zFilespec))
			{
				string[] zaTokens = Split(zLine.Trim());
				if (zaTokens.Length >= 4 && zaTokens[0] == "v")
				{
					TryParse(zaTokens[1], out float fX);
					TryParse(zaTokens[2], out float fY);
					TryParse(zaTokens[3], out float fZ);
					cVertices.Add(new[] { fX, fY, fZ });
				}
			}
			return cVertices;
		}

		#endregion

		#region Dialogs, Import and Export

		public bool ShowImportDialog(string zFilespec)
		{
			// Any result other than Cancel counts as accepted.
			using (xformImportOBJ cXform = new xformImportOBJ(this, zFilespec))
			{
				return cXform.ShowDialog() != DialogResult.Cancel;
			}
		}

		public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
		{
			using (xformExportOBJ cXform = new xformExportOBJ(this, zFilespec, cDatamap))
			{
				return cXform.ShowDialog() != DialogResult.Cancel;
			}
		}

		public bool Import(string zFilespec, Datamap cDatamap)
		{
			// The order matters: m_iWidth and m_iLength must hold the parsed grid size by the time
			// they are validated and used to allocate cDatamap, and the load pass fills that
			// allocation.
			using (xformFileProgress cXform = new xformFileProgress())
			{
				cXform.dlgMode = xformFileProgress.EMode.ParseFile;
				cXform.dlgBFileFormat = this;
				cXform.dlgFilespec = zFilespec;
				// Only Abort stops the import at this point; other results carry on.
				if (cXform.ShowDialog() == DialogResult.Abort)
				{
					return false;
				}
			}

			if (!Dimensions.ValidateDimensions(m_iWidth, m_iLength))
			{
				return false;
			}

			// The import form comes after the size check, so it is only shown for a grid that can
			// be loaded.
			if (!ShowImportDialog(zFilespec))
			{
				return false;
			}

			if (!cDatamap.Allocate(m_iWidth, m_iLength))
			{
				DevExpressx.MessageBoxx.Exclamation(Resources.z_Error_DatamapAllocationFailure);
				return false;
			}

			using (xformFileProgress cXform = new xformFileProgress())
			{
				cXform.dlgMode = xformFileProgress.EMode.LoadFile;
				cXform.dlgBFileFormat = this;
				cXform.dlgFilespec = zFilespec;
				cXform.dlgDatamap = cDatamap;
				return cXform.ShowDialog() == DialogResult.OK;
			}
		}

		public bool Export(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			// The export form comes first, so its choices are in place before the save pass writes
			// the file.
			if (!ShowExportDialog(zFilespec, cDatamap))
			{
				return false;
			}

			using (xformFileProgress cXform = new xformFileProgress())
			{
				cXform.dlgMode = xformFileProgress.EMode.SaveFile;
				cXform.dlgBFileFormat = this;
				cXform.dlgFilespec = zFilespec;
				cXform.dlgColorset = cColorset;
				cXform.dlgDatamap = cDatamap;
				return cXform.ShowDialog() == DialogResult.OK;
			}
		}

		#endregion

		#region Load

		/// <summary>
		/// Heights are the Z of each vertex (Y with the axes swapped), in grid order.
		/// </summary>
		public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec) || Datamap.IsNullOrEmpty(cDatamap))
			{
				return false;
			}

			try
			{
				List<float[]> cVertices = ReadVertices(zFilespec);
				// The file's vertex count must equal the datamap's width times length; vertices
				// are taken in file order, row by row.
				if (cVertices.Count != cDatamap.Width * cDatamap.Length)
				{
					ErrorManager.SetError(Resources.zFileFormatsMeshOBJ_Error_BadVertexListVertex);
					return false;
				}

				FileScale.ScaleValues.Reset();
				for (int iY = 0; iY < cDatamap.Length; iY++)
				{
					// With the Y flip, file row 0 goes to the last datamap row: for a length of 4,
					// file rows 0,1,2,3 fill rows 3,2,1,0.
					int iRow = m_nImportDoFlipYAxis ? cDatamap.Length - 1 - iY : iY;
					for (int iX = 0; iX < cDatamap.Width; iX++)
					{
						float[] faVertex = cVertices[iY * cDatamap.Width + iX];
						// With the swap the height is the file's Y, otherwise its Z.
						float fValue = m_nImportDoSwapYZAxis ? faVertex[1] : faVertex[2];
						// Every value passes through FileScale.ScaleValues, reset above, before it
						// is stored.
						FileScale.ScaleValues.SetNewValue(fValue);
						cDatamap.Array[iRow][iX] = fValue;
					}
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, iY, cDatamap.Length, Resources.zFileLoadSave_LoadingData);
				}

				// Raw mode keeps the values as read; otherwise the datamap is normalized once all
				// values are in.
				if (!m_nDoRawFileMode)
				{
					cDatamap.Normalize();
				}

				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsMeshOBJ_EventLog_LoadFileSuccessful, zFilespec));
				return true;
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Read, cException);
				return false;
			}
		}

		/// <summary>
		/// Adds the vertices (with texture coordinates where given) and triangles of the file to an
		/// allocated meshmap, in file order; quads are split in two.
		/// </summary>
		public override bool LoadFile(string zFilespec, Meshmap cMeshmap, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec) || cMeshmap == null)
			{
				return false;
			}

			try
			{
				List<float[]> cUVs = new List<float[]>();
				// iVertex counts the vertices read so far; it is both the next vertex index and
				// the base for negative face indexes. iTriangle is the next triangle index.
				int iVertex = 0;
				int iTriangle = 0;

				foreach (string zLine in File.ReadLines(zFilespec))
				{
					string[] zaTokens = Split(zLine.Trim());
					if (zaTokens.Length == 0)
					{
						continue;
					}
					switch (zaTokens[0])
					{
						case "v":
							if (zaTokens.Length < 4 || !TryParse(zaTokens[1], out float fX) || !TryParse(zaTokens[2], out float fY) || !TryParse(zaTokens[3], out float fZ))
							{
								ErrorManager.SetError(Resources.zFileFormatsMeshOBJ_Error_BadVertexListVertex);
								return false;
							}
							// The swap runs before the flip, so with both set the negated value is
							// the file's Z.
							if (m_nImportDoSwapYZAxis)
							{
								float fSwap = fY;
								fY = fZ;
								fZ = fSwap;
							}
							if (m_nImportDoFlipYAxis)
							{
								fY = -fY;
							}
							// AddVertex grows the meshmap by one before the new index is set.
							cMeshmap.AddVertex();
							cMeshmap.SetVertexPosition(iVertex++, fX, fY, fZ);
							break;
						case "vt":
							// A missing U or V is parsed from "0", and a bad one also becomes 0.
							TryParse(zaTokens.Length > 1 ? zaTokens[1] : "0", out float fU);
							TryParse(zaTokens.Length > 2 ? zaTokens[2] : "0", out float fV);
							cUVs.Add(new[] { fU, fV });
							break;
						case "f":
							int[] iaIndex = new int[zaTokens.Length - 1];
							int[] iaUV = new int[zaTokens.Length - 1];
							for (int i = 1; i < zaTokens.Length; i++)
							{
								// Each corner may be v, v/vt or v/vt/vn; only the first two parts
								// are used.
								string[] zaParts = zaTokens[i].Split('/');
								if (!int.TryParse(zaParts[0], out iaIndex[i - 1]))
								{
									ErrorManager.SetError(Resources.zFileFormatsMeshOBJ_Error_BadFacetListFacet);
									return false;
								}
								// Negative indexes count back from the last vertex read.
								iaIndex[i - 1] = iaIndex[i - 1] < 0 ? iVertex + iaIndex[i - 1] : iaIndex[i - 1] - 1;
								// For example -1 after ten vertices gives 9, the last vertex, and
								// 3 gives 2. A missing or bad texture index becomes -1, meaning
								// none.
								iaUV[i - 1] = zaParts.Length > 1 && int.TryParse(zaParts[1], out int iUV) ? iUV - 1 : -1;
							}
							// Polygons are split as a fan from the first corner: corners a,b,c,d
							// give triangles a,b,c and a,c,d, and fewer than three corners give
							// none.
							for (int i = 1; i + 1 < iaIndex.Length; i++)
							{
								cMeshmap.AddTriangle();
								cMeshmap.SetTriangle(iTriangle++, iaIndex[0], iaIndex[i], iaIndex[i + 1]);
							}
							// Texture coordinates are set on the vertices themselves, only when
							// both indexes are in range. A vertex shared by faces with different
							// coordinates keeps the last face's.
							for (int i = 0; i < iaIndex.Length; i++)
							{
								if (iaUV[i] >= 0 && iaUV[i] < cUVs.Count && iaIndex[i] >= 0 && iaIndex[i] < iVertex)
								{
									cMeshmap.SetVertexUV(iaIndex[i], cUVs[iaUV[i]][0], cUVs[iaUV[i]][1]);
								}
							}
							break;
					}
				}

				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsMeshOBJ_EventLog_LoadFileSuccessful, zFilespec));
				return true;
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Read, cException);
				return false;
			}
		}

		#endregion

		#region Save

		public override bool SaveFile(string zFilespec, Datamap cDatamap, Colorset cColorset, BackgroundWorker cBackgroundWorker)
		{
			// A normal save writes the heights; SaveMask passes true to flatten them and drop
			// faces outside the mask.
			return SaveDatamap(zFilespec, cDatamap, false, cBackgroundWorker);
		}

		/// <summary>
		/// Writes the flat grid of a mask and only the faces of the cells whose four corners are
		/// inside it (above zero).
		/// </summary>
		public bool SaveMask(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			return SaveDatamap(zFilespec, cDatamap, true, cBackgroundWorker);
		}

		private bool SaveDatamap(string zFilespec, Datamap cDatamap, bool nIsMask, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec) || Datamap.IsNullOrEmpty(cDatamap))
			{
				return false;
			}

			// Nothing is written when the backup of an existing file cannot be made.
			if (!Filex.CreateFileBackup(zFilespec))
			{
				return false;
			}

			int iWidth = cDatamap.Width;
			int iLength = cDatamap.Length;
			float fSpacingX, fSpacingY, fScaleZ;
			// Scale percentages are divided by 100: a Z scale of 250 multiplies heights by 2.5.
			if (m_nExportDoScaleByTerrainSpacing)
			{
				fSpacingX = TerrainProperties.SpacingX;
				fSpacingY = TerrainProperties.SpacingY;
				fScaleZ = TerrainProperties.SpacingH * TerrainProperties.ScaleH / 100.0f;
			}
			else
			{
				fSpacingX = m_iExportVertexSpacing;
				fSpacingY = m_iExportVertexSpacing;
				fScaleZ = m_fExportZScale / 100.0f;
			}
			// Centering subtracts half the size by integer division: a width of 5 gives X steps -2
			// to 2. The origin offset is added whether or not the grid is centered.
			int iXOffset = (m_nExportDoCenterXY ? -(iWidth / 2) : 0) + m_iExportXOriginOffset;
			int iYOffset = (m_nExportDoCenterXY ? -(iLength / 2) : 0) + m_iExportYOriginOffset;
			// An accuracy of 3 gives the format F3, so 1.5 is written as 1.500.
			string zFormat = "F" + Convert.ToString(m_iExportVertexAccuracy, CultureInfo.InvariantCulture);
			CultureInfo cCulture = CultureInfo.InvariantCulture;

			try
			{
				using (StreamWriter cStreamWriter = new StreamWriter(new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.None), Encoding.ASCII))
				{
					cStreamWriter.WriteLine("# OBJ TS4MESH W=" + Convert.ToString(iWidth, cCulture) + " L=" + Convert.ToString(iLength, cCulture));
					if (m_nExportDoCreateMaterial)
					{
						// The .mtl file sits beside the OBJ under the same name and is referenced
						// by file name only.
						string zMaterialFilespec = FileSystem.Extension.Change(zFilespec, ".mtl");
						cStreamWriter.WriteLine("mtllib " + FileSystem.FileName.GetFileName(zMaterialFilespec));
						SaveMaterial(zMaterialFilespec);
					}
					if (m_nExportDoIncludeObjectName)
					{
						cStreamWriter.WriteLine("o " + OBJECT_NAME);
					}

					for (int iY = 0; iY < iLength; iY++)
					{
						// With the Y flip the heights come from the mirrored row, but positions
						// still use iY, so the grid keeps its layout and only the heights move.
						int iRow = m_nExportDoFlipYAxis ? iLength - 1 - iY : iY;
						for (int iX = 0; iX < iWidth; iX++)
						{
							// A mask writes every height as 0 so the grid lies flat; its values
							// only decide which faces are kept.
							float fValue = nIsMask ? 0.0f : cDatamap.Array[iRow][iX];
							// RangeCenter subtracts 50 from every height and ObjectCenter
							// subtracts the datamap's Middle, both before Z scaling.
							switch (m_eExportZOffset)
							{
								case FileLayout.EMeshZOffset.RangeCenter:
									fValue -= 50.0f;
									break;
								case FileLayout.EMeshZOffset.ObjectCenter:
									fValue -= cDatamap.Middle;
									break;
							}
							string zX = ((iX + iXOffset) * fSpacingX).ToString(zFormat, cCulture);
							string zY = ((iY + iYOffset) * fSpacingY).ToString(zFormat, cCulture);
							string zZ = (fValue * fScaleZ).ToString(zFormat, cCulture);
							// The swap writes the height as the second coordinate and the grid Y
							// as the third.
							cStreamWriter.WriteLine(m_nExportDoSwapYZAxis ? "v " + zX + " " + zZ + " " + zY : "v " + zX + " " + zY + " " + zZ);
						}
					}

					if (m_nExportDoIncludeTextureCoordinates)
					{
						for (int iY = 0; iY < iLength; iY++)
						{
							for (int iX = 0; iX < iWidth; iX++)
							{
								// U runs from 0 to 1 across the width and V from 1 to 0 down the
								// length; with a width of 3 the U values are 0, 0.5 and 1.
								cStreamWriter.WriteLine("vt " + (iX / (float)(iWidth - 1)).ToString("F6", cCulture) + " " + (1.0f - iY / (float)(iLength - 1)).ToString("F6", cCulture));
							}
						}
					}

					if (m_nExportDoIncludeSmoothingGroup)
					{
						cStreamWriter.WriteLine("s 1");
					}
					if (m_nExportDoCreateMaterial)
					{
						cStreamWriter.WriteLine("usemtl " + MATERIAL_NAME);
					}

					// Faces run over the cells, one fewer than the vertices in each direction.
					for (int iY = 0; iY < iLength - 1; iY++)
					{
						int iRow = m_nExportDoFlipYAxis ? iLength - 1 - iY : iY;
						// Under the flip, the next row in the file is the previous datamap row, so
						// the mask test reads the same rows the cell's heights came from.
						int iNextRow = m_nExportDoFlipYAxis ? iRow - 1 : iRow + 1;
						for (int iX = 0; iX < iWidth - 1; iX++)
						{
							// A masked cell is kept only when all four of its corners are above
							// zero.
							if (nIsMask && (cDatamap.Array[iRow][iX] <= 0 || cDatamap.Array[iRow][iX + 1] <= 0 || cDatamap.Array[iNextRow][iX] <= 0 || cDatamap.Array[iNextRow][iX + 1] <= 0))
							{
								continue;
							}
							// The indexes are one-based: A and B are the cell's corners on this
							// row, and C and D are the ones on the next row. For width 3 the first
							// cell has A=1, B=2, C=4 and D=5, written as faces 1,4,2 and 2,4,5.
							int iA = iY * iWidth + iX + 1;
							int iB = iA + 1;
							int iC = iA + iWidth;
							int iD = iC + 1;
							WriteFace(cStreamWriter, iA, iC, iB);
							WriteFace(cStreamWriter, iB, iC, iD);
						}
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, iY, iLength, Resources.zFileLoadSave_SavingData);
						// Cancelling stops after the current row and returns false, with the rows
						// written so far left in the file.
						if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
						{
							return false;
						}
					}
				}

				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsMeshOBJ_EventLog_SaveFileSuccessful, zFilespec));
				return true;
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Write, cException);
				return false;
			}
		}

		/// <summary>
		/// Writes the meshmap's vertices, texture coordinates and triangles as they are.
		/// </summary>
		public override bool SaveFile(string zFilespec, Meshmap cMeshmap, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec) || Meshmap.IsNullOrEmpty(cMeshmap))
			{
				return false;
			}

			if (!Filex.CreateFileBackup(zFilespec))
			{
				return false;
			}

			CultureInfo cCulture = CultureInfo.InvariantCulture;
			string zFormat = "F" + Convert.ToString(m_iExportVertexAccuracy, cCulture);

			try
			{
				using (StreamWriter cStreamWriter = new StreamWriter(new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.None), Encoding.ASCII))
				{
					cStreamWriter.WriteLine("# OBJ TS4MESH W=" + Convert.ToString(cMeshmap.Width, cCulture) + " L=" + Convert.ToString(cMeshmap.Length, cCulture));
					if (m_nExportDoCreateMaterial)
					{
						string zMaterialFilespec = FileSystem.Extension.Change(zFilespec, ".mtl");
						cStreamWriter.WriteLine("mtllib " + FileSystem.FileName.GetFileName(zMaterialFilespec));
						SaveMaterial(zMaterialFilespec);
					}
					// Spaces in the meshmap name become underscores; an empty name falls back to
					// OBJECT_NAME.
					cStreamWriter.WriteLine("o " + (string.IsNullOrEmpty(cMeshmap.Name) ? OBJECT_NAME : cMeshmap.Name.Replace(' ', '_')));

					int iCount = cMeshmap.VerticesCount;
					for (int i = 0; i < iCount; i++)
					{
						Meshmap.Vertex cVertex = cMeshmap.GetVertex(i);
						cStreamWriter.WriteLine("v " + cVertex.Position.X.ToString(zFormat, cCulture) + " " + cVertex.Position.Y.ToString(zFormat, cCulture) + " " + cVertex.Position.Z.ToString(zFormat, cCulture));
					}
					// One vt line is written per vertex in vertex order, so each face can use its
					// vertex index as its texture index.
					for (int i = 0; i < iCount; i++)
					{
						Meshmap.Vertex cVertex = cMeshmap.GetVertex(i);
						cStreamWriter.WriteLine("vt " + cVertex.UV.X.ToString("F6", cCulture) + " " + cVertex.UV.Y.ToString("F6", cCulture));
					}
					if (m_nExportDoCreateMaterial)
					{
						cStreamWriter.WriteLine("usemtl " + MATERIAL_NAME);
					}
					int iTriangles = cMeshmap.TrianglesCount;
					for (int i = 0; i < iTriangles; i++)
					{
						Meshmap.Triangle cTriangle = cMeshmap.GetTriangle(i);
						// Triangle corners are zero-based in the meshmap and one-based in the
						// file; these faces always carry texture indexes, whatever the texture
						// option.
						WriteFace(cStreamWriter, cTriangle.A + 1, cTriangle.B + 1, cTriangle.C + 1, true);
					}
				}
				return true;
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Write, cException);
				return false;
			}
		}

		private void WriteFace(StreamWriter cStreamWriter, int iA, int iB, int iC)
		{
			// The grid save lets the texture option decide whether faces name texture indexes.
			WriteFace(cStreamWriter, iA, iB, iC, m_nExportDoIncludeTextureCoordinates);
		}

		private void WriteFace(StreamWriter cStreamWriter, int iA, int iB, int iC, bool nWithUV)
		{
			// Reversing swaps the last two corners, which flips the winding and so the facing of
			// each triangle.
			if (m_nExportDoReverseVertexOrder)
			{
				int iSwap = iB;
				iB = iC;
				iC = iSwap;
			}
			// Texture and vertex indexes are the same number because both lists are written one
			// entry per vertex, in the same order.
			cStreamWriter.WriteLine(nWithUV
				? "f " + iA + "/" + iA + " " + iB + "/" + iB + " " + iC + "/" + iC
				: "f " + iA + " " + iB + " " + iC);
		}

		private void SaveMaterial(string zFilespec)
		{
			// Overwrites any existing material file; the color values are fixed.
			using (StreamWriter cStreamWriter = new StreamWriter(zFilespec, false, Encoding.ASCII))
			{
				cStreamWriter.WriteLine("newmtl " + MATERIAL_NAME);
				cStreamWriter.WriteLine("Ka 0.000000 0.000000 0.000000");
				cStreamWriter.WriteLine("Kd 0.800000 0.800000 0.800000");
				cStreamWriter.WriteLine("Ks 0.000000 0.000000 0.000000");
				cStreamWriter.WriteLine("d 1.000000");
				cStreamWriter.WriteLine("illum 1");
				if (m_nExportDoSaveTextures)
				{
					// The diffuse texture name takes its extension from
					// TextureFileFormatExtensionList at the index of m_eTextureFileFormat, so that
					// list must follow the enum's order.
					cStreamWriter.WriteLine("map_Kd TexMapDiffuse" + TextureFileFormatExtensionList[(int)m_eTextureFileFormat]);
				}
			}
		}

		#endregion
	}
}
