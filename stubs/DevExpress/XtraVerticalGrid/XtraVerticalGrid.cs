// Stand-in for the vendor UI library (not served by any registry), written from this project's calls:
// a property grid on the WinForms PropertyGrid (default editors give the display format of a value
// type), a pane that shows the description of the focused row, and exports of the rows to files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
	public enum PropertySort { Alphabetical, NoSort }

	public class PGridOptionsBehavior
	{
		private readonly PropertyGridControl grid;
		private PropertySort propertySort;

		internal PGridOptionsBehavior(PropertyGridControl grid) { this.grid = grid; }

		/// <summary>
		/// Kept only in this stub: the WinForms grid lets users drag the row header width whatever
		/// this says, while in the library false stops users resizing row headers.
		/// </summary>
		public bool ResizeRowHeaders { get; set; } = true;

		public PropertySort PropertySort
		{
			get { return propertySort; }
			set
			{
				propertySort = value;
				grid.PropertySort = value == PropertySort.NoSort
					? System.Windows.Forms.PropertySort.NoSort : System.Windows.Forms.PropertySort.Alphabetical;
			}
		}
	}

	public class PGridOptionsMenu
	{
		private readonly PropertyGridControl grid;
		private bool enableContextMenu = true;

		internal PGridOptionsMenu(PropertyGridControl grid) { this.grid = grid; }

		/// <summary>False takes the grid's context menu away.</summary>
		public bool EnableContextMenu
		{
			get { return enableContextMenu; }
			set { enableContextMenu = value; grid.ApplyContextMenu(); }
		}
	}

	public class PGridOptionsView
	{
		/// <summary>
		/// Kept only in this stub: read-only rows are drawn as the WinForms grid draws them, while
		/// in the library this decides whether read-only rows get their own appearance.
		/// </summary>
		public DefaultBoolean AllowReadOnlyRowAppearance { get; set; }
	}

	public class DefaultEditorCollection : IEnumerable<DefaultEditor>
	{
		private readonly List<DefaultEditor> editors = new List<DefaultEditor>();
		private readonly PropertyGridControl grid;

		internal DefaultEditorCollection(PropertyGridControl grid) { this.grid = grid; }

		public void Add(DefaultEditor editor)
		{
			editors.Add(editor);
			grid.UpdateData();
		}

		internal DefaultEditor Find(Type type)
		{
			foreach (DefaultEditor editor in editors)
				if (editor.EditingType == type) return editor;
			return null;
		}

		public IEnumerator<DefaultEditor> GetEnumerator() { return editors.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return editors.GetEnumerator(); }
	}

	/// <summary>
	/// A property grid of SelectedObject. Values of a type that has a default editor are shown in that
	/// editor's display format (the grid shows the object through a view whose properties format them).
	/// </summary>
	public class PropertyGridControl : System.Windows.Forms.PropertyGrid, ISupportInitialize
	{
		private object selectedObject;
		private readonly ContextMenuStrip noMenu = new ContextMenuStrip();

		public PropertyGridControl()
		{
			OptionsBehavior = new PGridOptionsBehavior(this);
			OptionsMenu = new PGridOptionsMenu(this);
			OptionsView = new PGridOptionsView();
			DefaultEditors = new DefaultEditorCollection(this);
			RepositoryItems = new RepositoryItemCollection();
			ToolbarVisible = false;
			noMenu.Opening += (s, e) => e.Cancel = true;
		}

		public PGridOptionsBehavior OptionsBehavior { get; }
		public PGridOptionsMenu OptionsMenu { get; }
		public PGridOptionsView OptionsView { get; }
		public DefaultEditorCollection DefaultEditors { get; }
		public RepositoryItemCollection RepositoryItems { get; }

		public new object SelectedObject
		{
			get { return selectedObject; }
			set { selectedObject = value; UpdateData(); }
		}

		/// <summary>Reads the values of the selected object anew.</summary>
		public void UpdateData()
		{
			bool formatted = selectedObject != null && HasDefaultEditors;
			object current = base.SelectedObject is FormattedView view ? view.Target : base.SelectedObject;
			if (current == selectedObject && (base.SelectedObject is FormattedView) == formatted && selectedObject != null) Refresh();
			else base.SelectedObject = formatted ? new FormattedView(selectedObject, DefaultEditors) : selectedObject;
		}

		private bool HasDefaultEditors { get { foreach (DefaultEditor editor in DefaultEditors) return true; return false; } }

		internal void ApplyContextMenu()
		{
			ContextMenuStrip = OptionsMenu.EnableContextMenu ? null : noMenu;
		}

		/// <summary>The rows as (category, name, value, description), in the order the grid sorts them.</summary>
		internal List<string[]> GetRows()
		{
			List<string[]> rows = new List<string[]>();
			if (selectedObject == null) return rows;
			List<PropertyDescriptor> properties = new List<PropertyDescriptor>();
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(selectedObject, new Attribute[] { BrowsableAttribute.Yes }))
				properties.Add(property);
			if (OptionsBehavior.PropertySort != DevExpress.XtraVerticalGrid.PropertySort.NoSort) properties.Sort((a, b) => string.Compare(a.DisplayName, b.DisplayName, StringComparison.CurrentCulture));
			foreach (PropertyDescriptor property in properties)
			{
				string value;
				try { value = FormattedView.Format(property, property.GetValue(selectedObject), DefaultEditors); }
				catch (Exception ex) { value = ex.Message; }
				rows.Add(new[] { property.Category, property.DisplayName, value, property.Description });
			}
			return rows;
		}

		/// <summary>The rows as tab-separated lines: category, name, value.</summary>
		public void ExportToText(string filePath)
		{
			StringBuilder text = new StringBuilder();
			foreach (string[] row in GetRows()) text.Append(row[0]).Append('\t').Append(row[1]).Append('\t').Append(row[2]).AppendLine();
			File.WriteAllText(filePath, text.ToString(), Encoding.UTF8);
		}

		public void ExportToHtml(string filePath)
		{
			File.WriteAllText(filePath, ToHtml(), Encoding.UTF8);
		}

		/// <summary>The HTML page as a one-part MIME web archive.</summary>
		public void ExportToMht(string filePath)
		{
			string html = ToHtml();
			string mht = "MIME-Version: 1.0\r\nContent-Type: multipart/related; boundary=\"----=_Part\"; type=\"text/html\"\r\n\r\n"
				+ "------=_Part\r\nContent-Type: text/html; charset=\"utf-8\"\r\nContent-Transfer-Encoding: base64\r\nContent-Location: file:///index.html\r\n\r\n"
				+ Convert.ToBase64String(Encoding.UTF8.GetBytes(html), Base64FormattingOptions.InsertLineBreaks) + "\r\n------=_Part--\r\n";
			File.WriteAllText(filePath, mht, Encoding.ASCII);
		}

		public void ExportToRtf(string filePath)
		{
			StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 ");
			foreach (string[] row in GetRows())
				rtf.Append(@"\b ").Append(RtfText(row[1])).Append(@"\b0\tab ").Append(RtfText(row[2])).Append(@"\par ");
			rtf.Append('}');
			File.WriteAllText(filePath, rtf.ToString(), Encoding.ASCII);
		}

		/// <summary>A spreadsheet in the XML spreadsheet format, which spreadsheet programs open as a workbook.</summary>
		public void ExportToXls(string filePath)
		{
			// This writes XML spreadsheet text, not the binary workbook that the library's xls
			// export produces, so a program that expects binary content in an .xls file may warn
			// before opening it.
			StringBuilder xml = new StringBuilder("<?xml version=\"1.0\"?>\n<?mso-application progid=\"Excel.Sheet\"?>\n"
				+ "<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"><Worksheet ss:Name=\"Sheet1\"><Table>\n");
			foreach (string[] row in GetRows())
				xml.Append("<Row><Cell><Data ss:Type=\"String\">").Append(WebUtility.HtmlEncode(row[1]))
					.Append("</Data></Cell><Cell><Data ss:Type=\"String\">").Append(WebUtility.HtmlEncode(row[2])).Append("</Data></Cell></Row>\n");
			File.WriteAllText(filePath, xml.Append("</Table></Worksheet></Workbook>\n").ToString(), Encoding.UTF8);
		}

		/// <summary>An Office Open XML workbook with one sheet: name and value of each row.</summary>
		public void ExportToXlsx(string filePath)
		{
			StringBuilder sheet = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n"
				+ "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
			int index = 1;
			foreach (string[] row in GetRows())
			{
				sheet.Append("<row r=\"").Append(index).Append("\">");
				sheet.Append("<c r=\"A").Append(index).Append("\" t=\"inlineStr\"><is><t>").Append(WebUtility.HtmlEncode(row[1])).Append("</t></is></c>");
				sheet.Append("<c r=\"B").Append(index).Append("\" t=\"inlineStr\"><is><t>").Append(WebUtility.HtmlEncode(row[2])).Append("</t></is></c></row>");
				index++;
			}
			sheet.Append("</sheetData></worksheet>");
			WritePackage(filePath, new Dictionary<string, string>
			{
				["[Content_Types].xml"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
					+ "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>"
					+ "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>"
					+ "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
				["_rels/.rels"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
					+ "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
				["xl/workbook.xml"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">"
					+ "<sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
				["xl/_rels/workbook.xml.rels"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
					+ "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
				["xl/worksheets/sheet1.xml"] = sheet.ToString(),
			});
		}

		/// <summary>An Office Open XML document: one paragraph a row, name in bold, then the value.</summary>
		public void ExportToDocx(string filePath)
		{
			StringBuilder body = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n"
				+ "<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body>");
			foreach (string[] row in GetRows())
				body.Append("<w:p><w:r><w:rPr><w:b/></w:rPr><w:t xml:space=\"preserve\">").Append(WebUtility.HtmlEncode(row[1])).Append(": </w:t></w:r><w:r><w:t xml:space=\"preserve\">")
					.Append(WebUtility.HtmlEncode(row[2])).Append("</w:t></w:r></w:p>");
			body.Append("</w:body></w:document>");
			WritePackage(filePath, new Dictionary<string, string>
			{
				["[Content_Types].xml"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
					+ "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>"
					+ "<Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>",
				["_rels/.rels"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
					+ "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>",
				["word/document.xml"] = body.ToString(),
			});
		}

		private static void WritePackage(string filePath, Dictionary<string, string> parts)
		{
			using (FileStream file = File.Create(filePath))
			using (ZipArchive zip = new ZipArchive(file, ZipArchiveMode.Create))
			{
				foreach (KeyValuePair<string, string> part in parts)
					using (StreamWriter writer = new StreamWriter(zip.CreateEntry(part.Key).Open(), new UTF8Encoding(false)))
						writer.Write(part.Value);
			}
		}

		/// <summary>A PDF of the rows, one line each, on as many pages as they need.</summary>
		public void ExportToPdf(string filePath)
		{
			const int linesPerPage = 60;
			List<string> lines = new List<string>();
			foreach (string[] row in GetRows()) lines.Add(row[1] + ": " + row[2]);
			List<string> objects = new List<string> { null, null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
			List<int> pageIds = new List<int>();
			for (int start = 0; start < Math.Max(1, lines.Count); start += linesPerPage)
			{
				StringBuilder content = new StringBuilder("BT /F1 9 Tf 12 TL 40 800 Td\n");
				for (int i = start; i < Math.Min(lines.Count, start + linesPerPage); i++) content.Append('(').Append(PdfText(lines[i])).Append(") Tj T*\n");
				content.Append("ET");
				objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
				objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objects.Count + " 0 R >>");
				pageIds.Add(objects.Count);
			}
			objects[0] = "<< /Type /Catalog /Pages 2 0 R >>";
			objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", pageIds.ConvertAll(id => id + " 0 R")) + "] /Count " + pageIds.Count + " >>";
			using (MemoryStream stream = new MemoryStream())
			{
				Encoding latin = Encoding.GetEncoding(1252);
				List<long> offsets = new List<long>();
				void Write(string s) { byte[] bytes = latin.GetBytes(s); stream.Write(bytes, 0, bytes.Length); }
				Write("%PDF-1.4\n");
				for (int i = 0; i < objects.Count; i++)
				{
					offsets.Add(stream.Position);
					Write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
				}
				long xref = stream.Position;
				Write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
				foreach (long offset in offsets) Write(offset.ToString("0000000000") + " 00000 n \n");
				Write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
				File.WriteAllBytes(filePath, stream.ToArray());
			}
		}

		private string ToHtml()
		{
			StringBuilder html = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">\n");
			foreach (string[] row in GetRows())
				html.Append("<tr><td>").Append(WebUtility.HtmlEncode(row[1])).Append("</td><td>").Append(WebUtility.HtmlEncode(row[2])).Append("</td></tr>\n");
			return html.Append("</table></body></html>\n").ToString();
		}

		private static string RtfText(string text)
		{
			StringBuilder rtf = new StringBuilder();
			foreach (char c in text ?? string.Empty)
			{
				if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
				else if (c == '\n') rtf.Append(@"\line ");
				else if (c > 127) rtf.Append(@"\u").Append((int)(short)c).Append('?');
				else if (c != '\r') rtf.Append(c);
			}
			return rtf.ToString();
		}

		private static string PdfText(string text)
		{
			return (text ?? string.Empty).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\r", " ").Replace("\n", " ");
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }

		protected override void Dispose(bool disposing)
		{
			if (disposing) noMenu.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>Shows the name and description of the row focused in its property grid.</summary>
	public class PropertyDescriptionControl : Control
	{
		private PropertyGridControl propertyGrid;

		public PropertyDescriptionControl()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
		}

		public PropertyGridControl PropertyGrid
		{
			get { return propertyGrid; }
			set
			{
				if (propertyGrid != null) propertyGrid.SelectedGridItemChanged -= OnSelectedGridItemChanged;
				propertyGrid = value;
				if (propertyGrid != null)
				{
					propertyGrid.HelpVisible = false;
					propertyGrid.SelectedGridItemChanged += OnSelectedGridItemChanged;
				}
				Invalidate();
			}
		}

		private void OnSelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e) { Invalidate(); }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			GridItem item = propertyGrid?.SelectedGridItem;
			if (item == null) return;
			Rectangle r = Rectangle.Inflate(ClientRectangle, -4, -4);
			using (Font bold = new Font(Font, FontStyle.Bold))
			{
				TextRenderer.DrawText(e.Graphics, item.Label, bold, r, ForeColor, TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.EndEllipsis);
				r = Rectangle.FromLTRB(r.Left, r.Top + bold.Height + 2, r.Right, r.Bottom);
			}
			TextRenderer.DrawText(e.Graphics, item.PropertyDescriptor?.Description, Font, r, ForeColor, TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak);
		}
	}

	/// <summary>The selected object seen through properties that show values in the default editors' formats.</summary>
	internal class FormattedView : ICustomTypeDescriptor
	{
		private readonly DefaultEditorCollection editors;

		internal FormattedView(object target, DefaultEditorCollection editors)
		{
			Target = target;
			this.editors = editors;
		}

		internal object Target { get; }

		internal static string Format(PropertyDescriptor property, object value, DefaultEditorCollection editors)
		{
			if (editors.Find(property.PropertyType)?.Editor is RepositoryItemTextEdit textEdit && value != null)
				return textEdit.DisplayFormat.Format(value);
			return property.Converter != null ? property.Converter.ConvertToString(value) : Convert.ToString(value);
		}

		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			List<PropertyDescriptor> list = new List<PropertyDescriptor>();
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(Target, attributes))
				list.Add(editors.Find(property.PropertyType)?.Editor is RepositoryItemTextEdit textEdit ? new FormattedProperty(property, textEdit.DisplayFormat) : property);
			return new PropertyDescriptorCollection(list.ToArray());
		}

		public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
		public object GetPropertyOwner(PropertyDescriptor pd) { return Target; }
		public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(Target); }
		public string GetClassName() { return TypeDescriptor.GetClassName(Target); }
		public string GetComponentName() { return TypeDescriptor.GetComponentName(Target); }
		public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(Target); }
		public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(Target); }
		public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(Target); }
		public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(Target, editorBaseType); }
		public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(Target, attributes); }
		public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(Target); }

		/// <summary>A property whose value shows in a display format and is read back with the type's own converter.</summary>
		private class FormattedProperty : PropertyDescriptor
		{
			private readonly PropertyDescriptor inner;

			internal FormattedProperty(PropertyDescriptor inner, FormatInfo format) : base(inner)
			{
				this.inner = inner;
				converter = new FormatConverter(inner.Converter, format);
			}

			private readonly TypeConverter converter;

			public override TypeConverter Converter { get { return converter; } }
			public override Type ComponentType { get { return inner.ComponentType; } }
			public override bool IsReadOnly { get { return inner.IsReadOnly; } }
			public override Type PropertyType { get { return inner.PropertyType; } }
			public override bool CanResetValue(object component) { return inner.CanResetValue(component); }
			public override object GetValue(object component) { return inner.GetValue(component); }
			public override void ResetValue(object component) { inner.ResetValue(component); }
			public override void SetValue(object component, object value) { inner.SetValue(component, value); }
			public override bool ShouldSerializeValue(object component) { return inner.ShouldSerializeValue(component); }
		}

		private class FormatConverter : TypeConverter
		{
			private readonly TypeConverter inner;
			private readonly FormatInfo format;

			internal FormatConverter(TypeConverter inner, FormatInfo format)
			{
				this.inner = inner;
				this.format = format;
			}

			public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return inner.CanConvertFrom(context, sourceType); }
			public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) { return inner.ConvertFrom(context, culture, value); }

			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
			{
				if (destinationType == typeof(string) && value != null) return format.Format(value);
				return inner.ConvertTo(context, culture, value, destinationType);
			}
		}
	}
}

namespace DevExpress.XtraVerticalGrid.Rows
{
	/// <summary>The editor that rows of a value type use.</summary>
	public class DefaultEditor
	{
		public DefaultEditor(Type editingType, RepositoryItem editor)
		{
			EditingType = editingType;
			Editor = editor;
		}

		public Type EditingType { get; }
		public RepositoryItem Editor { get; }
	}
}
