// Stand-in for Telerik Document Processing as the program calls it: Telerik.Windows.Documents.Spreadsheet
// (reading .xlsx workbooks cell by cell; the file is read for real from its Open XML parts),
// Telerik.Windows.Documents.Media (unit conversion), Telerik.WinForms.Documents (a rich text document kept
// as its HTML), and the grid export of Telerik.WinControls.Export (the
// shown columns and rows of a RadGridView written as an .xlsx file). Written from the program's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Telerik.WinControls.UI;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public enum CellValueType { Empty, Number, Boolean, DateTime, Text, Formula, Error, RichText }

    public interface ICellValue
    {
        string RawValue { get; }
        CellValueType ValueType { get; }
    }

    sealed class CellValue : ICellValue
    {
        public static readonly CellValue Empty = new CellValue(string.Empty, CellValueType.Empty);
        public CellValue(string raw, CellValueType type) { RawValue = raw; ValueType = type; }
        public string RawValue { get; }
        public CellValueType ValueType { get; }
        public override string ToString() => RawValue;
    }

    public class RangePropertyValue<T>
    {
        public RangePropertyValue(bool isIndeterminate, T value) { IsIndeterminate = isIndeterminate; Value = value; }
        public bool IsIndeterminate { get; }
        public T Value { get; }
    }

    public class CellIndex
    {
        public CellIndex(int rowIndex, int columnIndex) { RowIndex = rowIndex; ColumnIndex = columnIndex; }
        public int RowIndex { get; }
        public int ColumnIndex { get; }
    }

    public class CellRange
    {
        public CellRange(int fromRow, int fromColumn, int toRow, int toColumn)
        { FromIndex = new CellIndex(fromRow, fromColumn); ToIndex = new CellIndex(toRow, toColumn); }
        public CellIndex FromIndex { get; }
        public CellIndex ToIndex { get; }
        public int RowCount => ToIndex.RowIndex - FromIndex.RowIndex + 1;
        public int ColumnCount => ToIndex.ColumnIndex - FromIndex.ColumnIndex + 1;
    }

    /// <summary>One cell of a worksheet.</summary>
    public class CellSelection
    {
        readonly Worksheet sheet;
        readonly int row, column;
        internal CellSelection(Worksheet sheet, int row, int column) { this.sheet = sheet; this.row = row; this.column = column; }
        public RangePropertyValue<ICellValue> GetValue() => new RangePropertyValue<ICellValue>(false, sheet.Get(row, column));
        /// <summary>
        /// This stub always stores the string as text, even "42" or "=A1". Telerik's
        /// SetValue(string) parses the string, so numbers, dates and formulas that start with "="
        /// become typed values; SetValueAsText is the call that keeps a string as text there.
        /// </summary>
        public void SetValue(string value) => sheet.Set(row, column, new CellValue(value ?? string.Empty, CellValueType.Text));
        public void SetValue(double value) => sheet.Set(row, column, new CellValue(value.ToString("R", CultureInfo.InvariantCulture), CellValueType.Number));
    }

    public class Cells
    {
        readonly Worksheet sheet;
        internal Cells(Worksheet sheet) { this.sheet = sheet; }
        public CellSelection this[int rowIndex, int columnIndex] => new CellSelection(sheet, rowIndex, columnIndex);
    }

    public class Rows
    {
        /// <summary>The number of rows a sheet can hold.</summary>
        public int Count => Worksheet.MaxRowCount;
    }

    public class Columns
    {
        public int Count => Worksheet.MaxColumnCount;
    }

    public class Worksheet
    {
        internal const int MaxRowCount = 1048576, MaxColumnCount = 16384;
        readonly Dictionary<long, CellValue> cells = new Dictionary<long, CellValue>();
        public Worksheet(string name) { Name = name; }
        public string Name { get; set; }
        public Cells Cells => new Cells(this);
        public Rows Rows { get; } = new Rows();
        public Columns Columns { get; } = new Columns();

        /// <summary>The smallest range holding every cell with a value.</summary>
        public CellRange UsedCellRange
        {
            get
            {
                if (cells.Count == 0) return new CellRange(0, 0, 0, 0);
                var keys = cells.Keys.Select(k => new { r = (int)(k / MaxColumnCount), c = (int)(k % MaxColumnCount) }).ToList();
                return new CellRange(keys.Min(k => k.r), keys.Min(k => k.c), keys.Max(k => k.r), keys.Max(k => k.c));
            }
        }

        internal ICellValue Get(int row, int column) => cells.TryGetValue((long)row * MaxColumnCount + column, out var v) ? v : CellValue.Empty;
        internal void Set(int row, int column, CellValue v) => cells[(long)row * MaxColumnCount + column] = v;
    }

    public class Workbook
    {
        public List<Worksheet> Worksheets { get; } = new List<Worksheet>();
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    public interface IWorkbookFormatProvider
    {
        Workbook Import(Stream input);
    }

    public abstract class WorkbookFormatProviderBase : IWorkbookFormatProvider
    {
        public abstract Workbook Import(Stream input);
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx
{
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders;

    /// <summary>Reads the sheets of an .xlsx file: shared and inline strings, numbers, booleans, formulas.</summary>
    public class XlsxFormatProvider : WorkbookFormatProviderBase
    {
        static readonly XNamespace S = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        static readonly XNamespace P = "http://schemas.openxmlformats.org/package/2006/relationships";

        static XDocument Load(ZipArchive zip, string path)
        {
            var e = zip.GetEntry(path) ?? zip.Entries.FirstOrDefault(x => string.Equals(x.FullName, path, StringComparison.OrdinalIgnoreCase));
            if (e == null) return null;
            using (var s = e.Open()) return XDocument.Load(s);
        }

        static string Text(XElement si) =>
            string.Concat(si.Descendants(S + "t").Where(t => t.Parent.Name != S + "rPh").Select(t => t.Value));

        static int Column(string reference)
        {
            int c = 0;
            foreach (var ch in reference.TakeWhile(char.IsLetter)) c = c * 26 + (char.ToUpperInvariant(ch) - 'A' + 1);
            return c - 1;
        }

        /// <summary>
        /// This stub reads only cell values. Styles, number formats, column widths and merged cells
        /// in the file are dropped, and a formula cell keeps just its "=" text. Telerik loads the
        /// formatting into the workbook and evaluates formulas.
        /// </summary>
        public override Workbook Import(Stream input)
        {
            var book = new Workbook();
            using (var zip = new ZipArchive(input, ZipArchiveMode.Read, true))
            {
                var shared = Load(zip, "xl/sharedStrings.xml")?.Root.Elements(S + "si").Select(Text).ToList() ?? new List<string>();
                var rels = Load(zip, "xl/_rels/workbook.xml.rels")?.Root.Elements(P + "Relationship")
                    .ToDictionary(r => (string)r.Attribute("Id"), r => (string)r.Attribute("Target")) ?? new Dictionary<string, string>();
                var wb = Load(zip, "xl/workbook.xml");
                if (wb == null) throw new InvalidDataException("The file is not an .xlsx workbook.");
                foreach (var sh in wb.Root.Element(S + "sheets")?.Elements(S + "sheet") ?? Enumerable.Empty<XElement>())
                {
                    var sheet = new Worksheet((string)sh.Attribute("name"));
                    book.Worksheets.Add(sheet);
                    if (!rels.TryGetValue((string)sh.Attribute(R + "id") ?? string.Empty, out var target)) continue;
                    target = target.StartsWith("/") ? target.TrimStart('/') : "xl/" + target;
                    var doc = Load(zip, target);
                    if (doc == null) continue;
                    int rowNo = -1;
                    foreach (var row in doc.Root.Element(S + "sheetData")?.Elements(S + "row") ?? Enumerable.Empty<XElement>())
                    {
                        rowNo = int.TryParse((string)row.Attribute("r"), out var rr) ? rr - 1 : rowNo + 1;
                        int colNo = -1;
                        foreach (var c in row.Elements(S + "c"))
                        {
                            var reference = (string)c.Attribute("r");
                            colNo = reference != null ? Column(reference) : colNo + 1;
                            string type = (string)c.Attribute("t"), v = (string)c.Element(S + "v"), f = (string)c.Element(S + "f");
                            CellValue value;
                            if (!string.IsNullOrEmpty(f)) value = new CellValue("=" + f, CellValueType.Formula);
                            else if (type == "s" && int.TryParse(v, out var si) && si >= 0 && si < shared.Count) value = new CellValue(shared[si], CellValueType.Text);
                            else if (type == "inlineStr") value = new CellValue(Text(c.Element(S + "is") ?? new XElement(S + "is")), CellValueType.Text);
                            else if (type == "str") value = new CellValue(v ?? string.Empty, CellValueType.Text);
                            else if (type == "b") value = new CellValue(v == "1" ? "TRUE" : "FALSE", CellValueType.Boolean);
                            else if (type == "e") value = new CellValue(v ?? string.Empty, CellValueType.Error);
                            else if (v != null) value = new CellValue(v, CellValueType.Number);
                            else continue;
                            sheet.Set(rowNo, colNo, value);
                        }
                    }
                }
            }
            return book;
        }

        /// <summary>Writes rows of values as the first sheet of a new .xlsx file.</summary>
        internal static void Write(Stream output, string sheetName, IList<object[]> rows)
        {
            using (var zip = new ZipArchive(output, ZipArchiveMode.Create, true))
            {
                void Put(string path, XDocument doc)
                {
                    using (var s = zip.CreateEntry(path).Open()) doc.Save(s);
                }
                XNamespace ct = "http://schemas.openxmlformats.org/package/2006/content-types";
                Put("[Content_Types].xml", new XDocument(new XElement(ct + "Types",
                    new XElement(ct + "Default", new XAttribute("Extension", "rels"), new XAttribute("ContentType", "application/vnd.openxmlformats-package.relationships+xml")),
                    new XElement(ct + "Default", new XAttribute("Extension", "xml"), new XAttribute("ContentType", "application/xml")),
                    new XElement(ct + "Override", new XAttribute("PartName", "/xl/workbook.xml"), new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml")),
                    new XElement(ct + "Override", new XAttribute("PartName", "/xl/worksheets/sheet1.xml"), new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml")))));
                Put("_rels/.rels", new XDocument(new XElement(P + "Relationships",
                    new XElement(P + "Relationship", new XAttribute("Id", "rId1"), new XAttribute("Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument"), new XAttribute("Target", "xl/workbook.xml")))));
                Put("xl/_rels/workbook.xml.rels", new XDocument(new XElement(P + "Relationships",
                    new XElement(P + "Relationship", new XAttribute("Id", "rId1"), new XAttribute("Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet"), new XAttribute("Target", "worksheets/sheet1.xml")))));
                Put("xl/workbook.xml", new XDocument(new XElement(S + "workbook", new XAttribute(XNamespace.Xmlns + "r", R),
                    new XElement(S + "sheets", new XElement(S + "sheet", new XAttribute("name", sheetName), new XAttribute("sheetId", 1), new XAttribute(R + "id", "rId1"))))));
                var data = new XElement(S + "sheetData");
                for (int r = 0; r < rows.Count; r++)
                {
                    var row = new XElement(S + "row", new XAttribute("r", r + 1));
                    for (int c = 0; c < rows[r].Length; c++)
                    {
                        var v = rows[r][c];
                        if (v == null || v is DBNull) continue;
                        var cell = new XElement(S + "c", new XAttribute("r", Name(c) + (r + 1)));
                        if (v is bool b) { cell.Add(new XAttribute("t", "b"), new XElement(S + "v", b ? "1" : "0")); }
                        else if (v is sbyte || v is byte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong || v is float || v is double || v is decimal)
                            cell.Add(new XElement(S + "v", Convert.ToString(v, CultureInfo.InvariantCulture)));
                        else cell.Add(new XAttribute("t", "inlineStr"), new XElement(S + "is", new XElement(S + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), Clean(Convert.ToString(v, CultureInfo.CurrentCulture)))));
                        row.Add(cell);
                    }
                    data.Add(row);
                }
                Put("xl/worksheets/sheet1.xml", new XDocument(new XElement(S + "worksheet", data)));
            }
        }

        static string Name(int column)
        {
            var sb = new StringBuilder();
            for (int c = column + 1; c > 0; c = (c - 1) / 26) sb.Insert(0, (char)('A' + (c - 1) % 26));
            return sb.ToString();
        }

        static string Clean(string s) => new string((s ?? string.Empty).Where(ch => ch == '\t' || ch == '\n' || ch == '\r' || ch >= ' ').ToArray());
    }
}

namespace Telerik.Windows.Documents.Media
{
    public static class Unit
    {
        /// <summary>Device-independent pixels (1/96 inch) to millimetres.</summary>
        public static double DipToMm(double dip) => dip * 25.4 / 96.0;
    }
}

namespace Telerik.WinForms.Documents.Model
{
    /// <summary>A rich text document, kept as its HTML.</summary>
    public class RadDocument
    {
        public string Html { get; set; } = string.Empty;
    }
}

namespace Telerik.WinForms.Documents.FormatProviders
{
    using Telerik.WinForms.Documents.Model;

    public interface IDocumentFormatProvider
    {
        RadDocument Import(byte[] input);
        byte[] Export(RadDocument document);
    }
}

namespace Telerik.WinForms.Documents.FormatProviders.Html
{
    using Telerik.WinForms.Documents.FormatProviders;
    using Telerik.WinForms.Documents.Model;

    /// <summary>Reads and writes a document as UTF-8 HTML.</summary>
    public class HtmlFormatProvider : IDocumentFormatProvider
    {
        /// <summary>
        /// This stub keeps the HTML as it is, decoded as UTF-8, and Export gives back the same
        /// text. Telerik parses HTML into the document's paragraphs and styles and writes new HTML
        /// on export, so its output is not the input echoed back.
        /// </summary>
        public RadDocument Import(byte[] input) => new RadDocument { Html = input == null ? string.Empty : new UTF8Encoding(false).GetString(input) };
        public byte[] Export(RadDocument document) => new UTF8Encoding(false).GetBytes(document?.Html ?? string.Empty);
    }
}

namespace Telerik.WinControls.Export
{
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;

    /// <summary>Renders an export as an .xlsx workbook.</summary>
    public class SpreadExportRenderer
    {
    }

    /// <summary>Writes the grid's shown columns (header row first) and shown rows to a workbook.</summary>
    public class GridViewSpreadExport
    {
        readonly RadGridView grid;
        public GridViewSpreadExport(RadGridView grid) { this.grid = grid; }
        const string SheetName = "Sheet1";

        /// <summary>
        /// The renderer argument is ignored here. The stub builds the rows itself and writes them
        /// through XlsxFormatProvider.Write as values only, with no cell styles. In Telerik the
        /// renderer produces the workbook, with the grid's formatting.
        /// </summary>
        public void RunExport(Stream stream, SpreadExportRenderer renderer)
        {
            var cols = grid.Columns.Where(c => c.IsVisible).ToList();
            var rows = new List<object[]> { cols.Select(c => (object)c.HeaderText).ToArray() };
            foreach (var r in grid.MasterTemplate.ChildRows)
                rows.Add(cols.Select(c =>
                {
                    var v = r.Cells[c].Value;
                    if (c is GridViewComboBoxColumn cb) v = cb.GetLookupValue(v);
                    // A DateTime is written as current-culture text, so the file gets a text cell.
                    // Telerik's export writes a date value with a date format.
                    return v is DateTime d ? d.ToString(CultureInfo.CurrentCulture) : v;
                }).ToArray());
            XlsxFormatProvider.Write(stream, SheetName, rows);
        }

    }
}
