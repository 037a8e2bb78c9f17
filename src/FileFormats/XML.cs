/*
 * Reads and writes a heightmap as XML in the layout shown below, and runs the import and export
 * steps through the format's dialogs. Import first runs a parse pass in xformFileProgress, which
 * calls GetProperties to read only the root attributes into m_iWidth, m_iLength and m_eDataType.
 * Those dimensions are then validated, shown in the import dialog and used to allocate the datamap
 * before a second pass calls LoadFile. Export shows the export dialog, which gets this object and
 * can change DataType, then a progress pass calls SaveFile. ReadRoot serves both reads, so
 * LoadFile re-reads and re-checks the root.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Heightmap;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.FileScale.Common;

namespace QUAMERA.HMES.FileFormats
{
	// XML: a heightmap as an XML document.
	//
	// <Heightmap version="1.0" width="W" length="L" datatype="Byte|UShort|USingle">
	//   <Row>v v v ...</Row>     (L rows of W values, top row first)
	// </Heightmap>
	//
	// Byte and UShort hold the map's 0..100 on the type's whole range, USingle on 0..1.
	internal class XML : BFileFormat
	{
		/// <summary>
		/// Written into every saved file; ReadRoot stores whatever version it finds and never
		/// compares it with this one.
		/// </summary>
		public const string FILE_VERSION = "1.0";

		private const string ELEMENT_HEIGHTMAP = "Heightmap";
		private const string ELEMENT_ROW = "Row";

		/// <summary>
		/// Chooses how SaveFile writes each value. It starts as UShort, is set by the export dialog
		/// through DataType, and is overwritten by each successful ReadRoot from the file's
		/// datatype attribute.
		/// </summary>
		private FileLayout.EDataTypeSubset m_eDataType;
		private string m_zFileVersion;

		public XML()
		{
			m_zParseFileMessage = Resources.zFileFormatsHeightmapXML_Message_Parse;
			m_zLoadFileMessage = Resources.zFileFormatsHeightmapXML_Message_Load;
			m_zSaveFileMessage = Resources.zFileFormatsHeightmapXML_Message_Save;

			m_eDataType = FileLayout.EDataTypeSubset.UShort;
			m_zFileVersion = FILE_VERSION;
		}

		public FileLayout.EDataTypeSubset DataType
		{
			get => m_eDataType;
			set => m_eDataType = value;
		}

		public string FileVersion => m_zFileVersion;

		#region GetProperties

		public override bool GetProperties(string zFilespec)
		{
			// Parse pass run by xformFileProgress, which reads the root element but no rows. A
			// malformed document (XmlException) and any other failure, such as a file that cannot
			// be opened, get different messages; both return false.
			try
			{
				using (XmlReader cXmlReader = XmlReader.Create(zFilespec))
				{
					if (!ReadRoot(cXmlReader))
					{
						return false;
					}
				}

				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsHeightmapXML_EventLog_GetPropertiesSuccessful, zFilespec));
				return true;
			}
			catch (XmlException cException)
			{
				ErrorManager.SetError(Resources.zFileFormatsHeightmapXML_Error_InvalidXmlDocument, cException);
				return false;
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.zFileFormatsHeightmapXML_Error_ErrorReadingXmlDocument, cException);
				return false;
			}
		}

		/// <summary>
		/// Moves to the root element and reads its attributes.
		/// </summary>
		private bool ReadRoot(XmlReader cXmlReader)
		{
			// MoveToContent skips the declaration, whitespace and comments, so the first element
			// must be Heightmap.
			if (cXmlReader.MoveToContent() != XmlNodeType.Element || cXmlReader.Name != ELEMENT_HEIGHTMAP)
			{
				ErrorManager.SetError(Resources.zFileFormatsHeightmapXML_Error_InvalidXmlDocument);
				return false;
			}

			m_zFileVersion = cXmlReader.GetAttribute("version") ?? string.Empty;
			// All four attributes must parse. Enum.TryParse, here case-insensitive, also accepts a
			// bare number such as "7", so IsDefined rejects numbers that name no member. A width
			// or length below 2, for example width="1", fails as well.
			if (!int.TryParse(cXmlReader.GetAttribute("width"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int iWidth)
				|| !int.TryParse(cXmlReader.GetAttribute("length"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int iLength)
				|| !Enum.TryParse(cXmlReader.GetAttribute("datatype"), true, out FileLayout.EDataTypeSubset eDataType)
				|| !Enum.IsDefined(typeof(FileLayout.EDataTypeSubset), eDataType)
				|| iWidth < 2 || iLength < 2)
			{
				ErrorManager.SetError(Resources.zFileFormatsHeightmapXML_Error_InvalidXmlDocument);
				return false;
			}

			m_iWidth = iWidth;
			m_iLength = iLength;
			m_eDataType = eDataType;
			return true;
		}

		#endregion

		#region Dialogs, Import and Export

		public bool ShowImportDialog(string zFilespec)
		{
			using (xformImportXML cXform = new xformImportXML(this, zFilespec))
			{
				return cXform.ShowDialog() != DialogResult.Cancel;
			}
		}

		public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
		{
			using (xformExportXML cXform = new xformExportXML(this, zFilespec, cDatamap))
			{
				return cXform.ShowDialog() != DialogResult.Cancel;
			}
		}

		public bool Import(string zFilespec, Datamap cDatamap)
		{
			using (xformFileProgress cXform = new xformFileProgress())
			{
				// The parse pass must come first because it fills m_iWidth and m_iLength, which
				// the dimension check, the dialog and Allocate below all use.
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

			// The map is sized from the file's attributes, and LoadFile then requires exactly this
			// many rows of this many values.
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
				// Only OK counts as success; Abort from a failed load and Cancel from a cancelled
				// one both return false.
				return cXform.ShowDialog() == DialogResult.OK;
			}
		}

		public bool Export(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			// The dialog gets this object, so the data type chosen there is in m_eDataType when
			// SaveFile runs.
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

		public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec) || Datamap.IsNullOrEmpty(cDatamap))
			{
				return false;
			}

			try
			{
				using (XmlReader cXmlReader = XmlReader.Create(zFilespec))
				{
					if (!ReadRoot(cXmlReader))
					{
						return false;
					}

					int iY = 0;
					FileScale.ScaleValues.Reset();
					// ReadToFollowing finds the next Row anywhere after the current position, and
					// ReadElementContentAsString moves past its end tag, so rows are taken in
					// document order. Reading stops after Length rows, and any further Row
					// elements are ignored.
					while (cXmlReader.ReadToFollowing(ELEMENT_ROW) && iY < cDatamap.Length)
					{
						// Values may be separated by any mix of spaces, tabs and line breaks;
						// empty entries are dropped, so "1  2\n3" gives three values.
						string[] zaValues = cXmlReader.ReadElementContentAsString().Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
						if (zaValues.Length != cDatamap.Width)
						{
							ErrorManager.SetError(Resources.zFileFormatsHeightmapXML_Error_InvalidXmlDocument);
							return false;
						}
						for (int iX = 0; iX < zaValues.Length; iX++)
						{
							// Values are stored as written, whatever the datatype attribute says.
							// A value that is not a number throws FormatException, which the
							// general catch reports as a read error.
							float fValue = float.Parse(zaValues[iX], NumberStyles.Float, CultureInfo.InvariantCulture);
							FileScale.ScaleValues.SetNewValue(fValue);
							cDatamap.Array[iY][iX] = fValue;
						}
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, iY, cDatamap.Length, Resources.zFileLoadSave_LoadingData);
						iY++;
					}

					if (iY != cDatamap.Length)
					{
						ErrorManager.SetError(Resources.zFileFormatsHeightmapXML_Error_InvalidXmlDocument);
						return false;
					}
				}

				// In raw file mode Normalize is skipped, so the map keeps the numbers as read.
				if (!m_nDoRawFileMode)
				{
					cDatamap.Normalize();
				}
				return true;
			}
			catch (XmlException cException)
			{
				ErrorManager.SetError(Resources.zFileFormatsHeightmapXML_Error_InvalidXmlDocument, cException);
				return false;
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.zFileFormatsHeightmapXML_Error_ErrorReadingXmlDocument, cException);
				return false;
			}
		}

		public override bool SaveFile(string zFilespec, Datamap cDatamap, Colorset cColorset, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec) || Datamap.IsNullOrEmpty(cDatamap))
			{
				return false;
			}

			// The backup is made before the file is opened for writing; if it fails, nothing is
			// written.
			if (!Filex.CreateFileBackup(zFilespec))
			{
				return false;
			}

			try
			{
				XmlWriterSettings cSettings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
				using (XmlWriter cXmlWriter = XmlWriter.Create(zFilespec, cSettings))
				{
					CultureInfo cCulture = CultureInfo.InvariantCulture;
					// fLow and fHigh are passed to every conversion, but in Normal mode ToRange
					// uses neither: it maps 0..100 straight onto the type's range.
					Arrayx.GetLowHighValues(cDatamap.Array, out float fLow, out float fHigh);

					cXmlWriter.WriteStartDocument();
					cXmlWriter.WriteStartElement(ELEMENT_HEIGHTMAP);
					cXmlWriter.WriteAttributeString("version", FILE_VERSION);
					cXmlWriter.WriteAttributeString("width", Convert.ToString(cDatamap.Width, cCulture));
					cXmlWriter.WriteAttributeString("length", Convert.ToString(cDatamap.Length, cCulture));
					cXmlWriter.WriteAttributeString("datatype", m_eDataType.ToString());

					StringBuilder cRow = new StringBuilder();
					for (int iY = 0; iY < cDatamap.Length; iY++)
					{
						cRow.Clear();
						for (int iX = 0; iX < cDatamap.Width; iX++)
						{
							float fValue = cDatamap.Array[iY][iX];
							if (iX > 0)
							{
								cRow.Append(' ');
							}
							switch (m_eDataType)
							{
								case FileLayout.EDataTypeSubset.Byte:
									// Byte: 0 writes 0 and 100 writes 255. Values outside 0..100
									// clamp to the byte's limits.
									cRow.Append(FileScale.Convert.FloatToByte(EFileScale.Normal, fValue, fLow, fHigh).ToString(cCulture));
									break;
								case FileLayout.EDataTypeSubset.UShort:
									cRow.Append(FileScale.Convert.FloatToUShort(EFileScale.Normal, fValue, fLow, fHigh).ToString(cCulture));
									break;
								// Any other data type, USingle among them, is written on 0..1, so
								// 50 writes 0.5; "R" keeps a float that parses back to the same
								// value.
								default:
									cRow.Append(FileScale.Convert.FloatToSingle(EFileScale.Normal, fValue, fLow, fHigh).ToString("R", cCulture));
									break;
							}
						}
						cXmlWriter.WriteElementString(ELEMENT_ROW, cRow.ToString());

						BackgroundWorkerx.ReportProgress(cBackgroundWorker, iY, cDatamap.Length, Resources.zFileLoadSave_SavingData);
					}

					cXmlWriter.WriteEndElement();
					cXmlWriter.WriteEndDocument();
				}
				return true;
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Write, cException);
				return false;
			}
		}

		#endregion
	}
}
