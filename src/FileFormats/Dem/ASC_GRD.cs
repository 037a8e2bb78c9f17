/*
 * Reads and writes the ASCII grid laid out below as a heightmap. Import runs in stages through
 * progress and settings forms: a parse pass reads only the header into the size, georeference and
 * nodata fields, then the size is checked, the dialog shown and the datamap allocated, and
 * LoadFile reads the header again before filling the datamap. Export shows its dialog, then
 * SaveFile writes the header from the stored fields and one text line per row. Both read paths
 * share ReadHeader, which leaves the reader at the first data line.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.FileFormats.Dem
{
	// ASC_GRD: the Esri ASCII grid.
	//
	// ncols         <columns>
	// nrows         <rows>
	// xllcorner     <x>        (or xllcenter)
	// yllcorner     <y>        (or yllcenter)
	// cellsize      <size>
	// NODATA_value  <value>    (optional)
	// <nrows lines of ncols values, the first line is the northern row>
	internal class ASC_GRD : BFileFormatBinary
	{
		/// <summary>
		/// Used until a header's NODATA_value replaces it; LoadFile passes the current value to the
		/// void fill and SaveFile always writes it.
		/// </summary>
		public const float NODATA_VALUE_DEFAULT = -9999f;
		public const int ACCURACY_DEFAULT = 4;

		/// <summary>
		/// The corner is what SaveFile writes; a parsed xllcenter or yllcenter overwrites it at the
		/// end of ReadHeader.
		/// </summary>
		private double m_dXllCorner;
		private double m_dYllCorner;
		private double m_dXllCenter;
		private double m_dYllCenter;
		private double m_dCellSize;
		private float m_fZOffset;
		private float m_fZScale;
		private int m_iAccuracy;
		/// <summary>
		/// Only changes how WriteHeaderLine writes keys; ReadHeader lower-cases keys, so either
		/// form reads back.
		/// </summary>
		private bool m_nUppercaseHeader;

		public ASC_GRD()
		{
			m_zParseFileMessage = Resources.zFileFormatsDemASCGRD_Message_Parse;
			m_zLoadFileMessage = Resources.zFileFormatsDemASCGRD_Message_Load;
			m_zSaveFileMessage = Resources.zFileFormatsDemASCGRD_Message_Save;

			m_fVoidNodataValue = NODATA_VALUE_DEFAULT;
			m_dCellSize = 1.0;
			m_fZOffset = 0.0f;
			m_fZScale = 100.0f;
			m_iAccuracy = ACCURACY_DEFAULT;
			m_nUppercaseHeader = false;
		}

		#region Properties

		public double XllCorner { get => m_dXllCorner; set => m_dXllCorner = value; }
		public double YllCorner { get => m_dYllCorner; set => m_dYllCorner = value; }
		public double XllCenter { get => m_dXllCenter; set => m_dXllCenter = value; }
		public double YllCenter { get => m_dYllCenter; set => m_dYllCenter = value; }
		public double CellSize { get => m_dCellSize; set => m_dCellSize = value; }

		/// <summary>
		/// Added to each height before ZScale is applied on export.
		/// </summary>
		public float ZOffset { get => m_fZOffset; set => m_fZOffset = value; }

		/// <summary>
		/// Export height scale in percent.
		/// </summary>
		public float ZScale { get => m_fZScale; set => m_fZScale = value; }

		/// <summary>
		/// Decimal places written per value.
		/// </summary>
		public int Accuracy { get => m_iAccuracy; set => m_iAccuracy = Math.Max(0, Math.Min(15, value)); }

		public bool UppercaseHeader { get => m_nUppercaseHeader; set => m_nUppercaseHeader = value; }

		#endregion

		#region GetProperties

		/// <summary>
		/// Parse pass: sets the file length and the header fields before anything is allocated. The
		/// first data line it finds is discarded here and read again by LoadFile. Any exception is
		/// reported as a read error and gives false.
		/// </summary>
		public override bool GetProperties(string zFilespec)
		{
			try
			{
				m_lImportFileLength = Filex.GetFileLength(zFilespec);
				if (m_lImportFileLength == 0)
				{
					ErrorManager.SetError(Resources.z_File_Error_LengthIsZero);
					return false;
				}

				using (StreamReader cStreamReader = new StreamReader(zFilespec, Encoding.ASCII))
				{
					if (!ReadHeader(cStreamReader, out _))
					{
						return false;
					}
				}

				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsDemASC_EventLog_GetPropertiesSuccessful, zFilespec));
				return true;
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Read, cException);
				return false;
			}
		}

		/// <summary>
		/// Reads the "key value" header lines and returns the first data line.
		/// </summary>
		private bool ReadHeader(StreamReader cStreamReader, out string zFirstDataLine)
		{
			bool nHasNcols = false;
			bool nHasNrows = false;
			bool nHasCenterX = false;
			bool nHasCenterY = false;
			zFirstDataLine = null;

			string zLine;
			// Header lines may come in any order, with blank lines skipped.
			while ((zLine = cStreamReader.ReadLine()) != null)
			{
				string[] zaTokens = zLine.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
				if (zaTokens.Length == 0)
				{
					continue;
				}
				// The header ends at the first line whose first token does not start with a
				// letter, so a row beginning with -9999 or 12.5 is taken as data.
				if (!char.IsLetter(zaTokens[0][0]))
				{
					zFirstDataLine = zLine;
					break;
				}
				// Commas also separate tokens, so a decimal comma as in "cellsize 0,5" reads as 0.
				if (zaTokens.Length < 2 || !double.TryParse(zaTokens[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double dValue))
				{
					ErrorManager.SetError(Resources.zFileFormatsDemASCGRD_Error_InvalidHeader);
					return false;
				}
				// Keys match without regard to case, a repeated key keeps its last value, and any
				// key not listed makes the whole header invalid.
				switch (zaTokens[0].ToLowerInvariant())
				{
					case "ncols":
						// A fractional count is truncated: "ncols 100.7" gives 100.
						m_iWidth = (int)dValue;
						nHasNcols = true;
						break;
					case "nrows":
						m_iLength = (int)dValue;
						nHasNrows = true;
						break;
					case "xllcorner":
						m_dXllCorner = dValue;
						break;
					case "yllcorner":
						m_dYllCorner = dValue;
						break;
					case "xllcenter":
						m_dXllCenter = dValue;
						nHasCenterX = true;
						break;
					case "yllcenter":
						m_dYllCenter = dValue;
						nHasCenterY = true;
						break;
					case "cellsize":
						m_dCellSize = dValue;
						break;
					case "nodata_value":
						m_fVoidNodataValue = (float)dValue;
						break;
					default:
						ErrorManager.SetError(Resources.zFileFormatsDemASCGRD_Error_InvalidHeader);
						return false;
				}
			}

			if (!nHasNcols)
			{
				ErrorManager.SetError(Resources.zFileFormatsDemASCGRD_Error_NoNcols);
				return false;
			}
			if (!nHasNrows)
			{
				ErrorManager.SetError(Resources.zFileFormatsDemASCGRD_Error_NoNrows);
				return false;
			}
			if (m_iWidth < 2 || m_iLength < 2)
			{
				ErrorManager.SetError(Resources.zFileFormatsDemASCGRD_Error_InvalidSize);
				return false;
			}
			// A header with no value line after it is refused.
			if (zFirstDataLine == null)
			{
				ErrorManager.SetError(Resources.zFileFormatsDemASCGRD_Error_InvalidDataOffset);
				return false;
			}

			// The corner is the outer edge of the lower left cell, the center its middle.
			if (nHasCenterX)
			{
				// This runs after the loop, so the cell size is known even when cellsize follows
				// xllcenter: xllcenter 100.5 with cellsize 1 gives a corner of 100.0. A center key
				// wins over a corner key in the same header.
				m_dXllCorner = m_dXllCenter - m_dCellSize / 2.0;
			}
			if (nHasCenterY)
			{
				m_dYllCorner = m_dYllCenter - m_dCellSize / 2.0;
			}

			return true;
		}

		#endregion

		#region Dialogs, Import and Export

		public bool ShowImportDialog(string zFilespec)
		{
			using (xformImportASCGRD cXform = new xformImportASCGRD(this, zFilespec))
			{
				return cXform.ShowDialog() != DialogResult.Cancel;
			}
		}

		public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
		{
			using (xformExportASCGRD cXform = new xformExportASCGRD(this, zFilespec, cDatamap))
			{
				return cXform.ShowDialog() != DialogResult.Cancel;
			}
		}

		/// <summary>
		/// The stages run in order: parse, size check, dialog, allocation, load. Any failure or
		/// abort returns false, and the datamap is allocated only after the dialog is confirmed, at
		/// the width and length the header gave.
		/// </summary>
		public bool Import(string zFilespec, Datamap cDatamap)
		{
			using (xformFileProgress cXform = new xformFileProgress())
			{
				cXform.dlgMode = xformFileProgress.EMode.ParseFile;
				cXform.dlgBFileFormat = this;
				cXform.dlgFilespec = zFilespec;
				if (cXform.ShowDialog() == DialogResult.Abort)
				{
					return false;
				}
			}

			if (!Dimensions.ValidateDimensions(m_iWidth, m_iLength))
			{
				return false;
			}

			if (!ShowImportDialog(zFilespec))
			{
				return false;
			}

			if (!cDatamap.Allocate(m_iWidth, m_iLength))
			{
				MessageBoxx.Exclamation(Resources.z_Error_DatamapAllocationFailure);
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

		#region Load and Save

		/// <summary>
		/// Values fill the datamap row by row from the top and run on across line breaks, so with
		/// ncols 3 the lines "1 2 3 4" and "5 6" give the rows 1 2 3 and 4 5 6. The datamap's own
		/// size sets how many values are read, and values after the last row are ignored.
		/// </summary>
		public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec) || Datamap.IsNullOrEmpty(cDatamap))
			{
				return false;
			}

			try
			{
				using (StreamReader cStreamReader = new StreamReader(zFilespec, Encoding.ASCII))
				{
					if (!ReadHeader(cStreamReader, out string zLine))
					{
						return false;
					}

					float[][] faArray = cDatamap.Array;
					int iWidth = cDatamap.Width;
					int iLength = cDatamap.Length;
					int iX = 0;
					int iY = 0;

					FileScale.ScaleValues.Reset();
					while (zLine != null && iY < iLength)
					{
						foreach (string zToken in zLine.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries))
						{
							// A token that is not a number stops the load with the size error, as
							// does running out of lines before the last row.
							if (!float.TryParse(zToken, NumberStyles.Float, CultureInfo.InvariantCulture, out float fValue))
							{
								ErrorManager.SetError(Resources.zFileFormatsDemASCGRD_Error_InvalidSize);
								return false;
							}
							FileScale.ScaleValues.SetNewValue(fValue);
							faArray[iY][iX] = fValue;
							// Progress is reported once per finished row; the break leaves the
							// line as soon as the last cell is set.
							if (++iX == iWidth)
							{
								iX = 0;
								BackgroundWorkerx.ReportProgress(cBackgroundWorker, iY, iLength, Resources.zFileLoadSave_LoadingData);
								if (++iY == iLength)
								{
									break;
								}
							}
						}
						zLine = cStreamReader.ReadLine();
					}

					if (iY < iLength)
					{
						ErrorManager.SetError(Resources.zFileFormatsDemASCGRD_Error_InvalidSize);
						return false;
					}
				}

				// Raw file mode keeps the values as read. Otherwise cells holding the nodata value
				// are void filled before Normalize, so the normalization works on filled heights.
				if (!m_nDoRawFileMode)
				{
					if (m_nDoVoidFill)
					{
						Modifier.VoidFill cModifierVoidFill = new Modifier.VoidFill();
						cModifierVoidFill.Execute(cDatamap, m_eVoidFillType, m_fVoidNodataValue, 0, m_zVoidProxyFilespec);
					}

					cDatamap.Normalize();
				}

				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsDemASCGRD_EventLog_LoadFileSuccessful, zFilespec));
				return true;
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Read, cException);
				return false;
			}
		}

		/// <summary>
		/// Writes the six header lines, then the rows from row 0 down with single spaces between
		/// values. FileMode.Create replaces an existing file after its backup has been made.
		/// </summary>
		public override bool SaveFile(string zFilespec, Datamap cDatamap, Colorset cColorset, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec) || Datamap.IsNullOrEmpty(cDatamap))
			{
				return false;
			}

			if (!Filex.CreateFileBackup(zFilespec))
			{
				return false;
			}

			try
			{
				using (StreamWriter cStreamWriter = new StreamWriter(new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.None), Encoding.ASCII))
				{
					CultureInfo cCulture = CultureInfo.InvariantCulture;
					WriteHeaderLine(cStreamWriter, "ncols", Convert.ToString(cDatamap.Width, cCulture));
					WriteHeaderLine(cStreamWriter, "nrows", Convert.ToString(cDatamap.Length, cCulture));
					WriteHeaderLine(cStreamWriter, "xllcorner", Convert.ToString(m_dXllCorner, cCulture));
					WriteHeaderLine(cStreamWriter, "yllcorner", Convert.ToString(m_dYllCorner, cCulture));
					WriteHeaderLine(cStreamWriter, "cellsize", Convert.ToString(m_dCellSize, cCulture));
					WriteHeaderLine(cStreamWriter, "NODATA_value", Convert.ToString(m_fVoidNodataValue, cCulture));

					string zFormat = "F" + Convert.ToString(m_iAccuracy, cCulture);
					float fScale = m_fZScale / 100.0f;
					Arrayx.GetLowHighValues(cDatamap.Array, out float fLow, out float fHigh);
					StringBuilder cLine = new StringBuilder();

					for (int iY = 0; iY < cDatamap.Length; iY++)
					{
						cLine.Clear();
						for (int iX = 0; iX < cDatamap.Width; iX++)
						{
							float fValue = cDatamap.Array[iY][iX];
							// With the Scale option each value goes through FileScale.ScaleValues
							// between the datamap's low and high. Otherwise the offset is added
							// before scaling: 2.5 with offset 10 and scale 50 gives (2.5 + 10) x
							// 0.5 = 6.25, written as 6.2500 at accuracy 4.
							double dValue = m_eExportFileScale == FileScale.Common.EFileScale.Scale
								? FileScale.ScaleValues.GetScaledValue(fValue, fLow, fHigh)
								: (fValue + m_fZOffset) * fScale;
							if (iX > 0)
							{
								cLine.Append(' ');
							}
							cLine.Append(dValue.ToString(zFormat, cCulture));
						}
						cStreamWriter.WriteLine(cLine.ToString());

						BackgroundWorkerx.ReportProgress(cBackgroundWorker, iY, cDatamap.Length, Resources.zFileLoadSave_SavingData);
						if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
						{
							// The writer is closed before File.Delete because the file was opened
							// with FileShare.None.
							cStreamWriter.Close();
							File.Delete(zFilespec);
							return false;
						}
					}
				}

				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsDemASCGRD_EventLog_SaveFileSuccessful, zFilespec));
				return true;
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Write, cException);
				return false;
			}
		}

		/// <summary>
		/// Pads keys to 14 characters so the values line up: "ncols" gets 9 spaces and
		/// "NODATA_value" gets 2.
		/// </summary>
		private void WriteHeaderLine(StreamWriter cStreamWriter, string zKey, string zValue)
		{
			cStreamWriter.WriteLine((m_nUppercaseHeader ? zKey.ToUpperInvariant() : zKey).PadRight(14) + zValue);
		}

		#endregion
	}
}
