/*
 * Reads the workbook from a byte array in memory, walks the stored rows of its first sheet in
 * document order, turns each cell into text and returns the whole CSV as bytes. A row the file
 * doesn't store gives no line. A row ends after its last stored cell, so rows may have different
 * field counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ixraLio.objekty
{
    /// <summary>
    /// Turns the first sheet of an Excel workbook (xlsx) into CSV text: UTF-8, fields separated by
    /// ';', a field holding ';', a quote or a line break quoted with '"'. Empty cells inside a row
    /// keep their column.
    /// </summary>
    public static class Excel2CSV
    {
        public static byte[] ExcelToCSV(byte[] workbook)
        {
            var csv = new StringBuilder();
            using (var stream = new MemoryStream(workbook))
            using (var document = SpreadsheetDocument.Open(stream, false))
            {
                WorkbookPart workbookPart = document.WorkbookPart;
                // A workbook with no sheet makes First throw.
                Sheet sheet = workbookPart.Workbook.Sheets.Elements<Sheet>().First();
                var worksheetPart = (WorksheetPart)workbookPart.GetPartById(sheet.Id);
                SharedStringTable sharedStrings = workbookPart.SharedStringTablePart?.SharedStringTable;

                foreach (Row row in worksheetPart.Worksheet.Descendants<Row>())
                {
                    var fields = new List<string>();
                    foreach (Cell cell in row.Elements<Cell>())
                    {
                        int column = ColumnIndex(cell.CellReference?.Value);
                        // Pads up to the cell's column, so cells in A and C give "a;;c". A cell
                        // without a reference, or one at or left of the current count, is just
                        // appended.
                        while (column >= 0 && fields.Count < column)
                        {
                            fields.Add(string.Empty);
                        }
                        fields.Add(Quote(CellText(cell, sharedStrings)));
                    }
                    csv.Append(string.Join(";", fields)).Append("\r\n");
                }
            }
            // GetBytes writes no byte-order mark.
            return Encoding.UTF8.GetBytes(csv.ToString());
        }

        private static string CellText(Cell cell, SharedStringTable sharedStrings)
        {
            if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString && sharedStrings != null)
            {
                // A shared-string cell stores an index into the table, and InnerText joins the
                // runs of rich text.
                return sharedStrings.ElementAt(int.Parse(cell.CellValue.Text)).InnerText;
            }
            if (cell.DataType != null && cell.DataType.Value == CellValues.InlineString)
            {
                return cell.InlineString?.InnerText ?? string.Empty;
            }
            // Other cells give their stored text unformatted: numbers as stored, dates as serial
            // numbers, booleans as 1 or 0, and formulas their cached result.
            return cell.CellValue?.Text ?? string.Empty;
        }

        /// <summary>
        /// Zero-based column of a cell reference ("C7" gives 2); -1 when there is none.
        /// </summary>
        private static int ColumnIndex(string reference)
        {
            if (string.IsNullOrEmpty(reference))
            {
                return -1;
            }
            int index = 0;
            foreach (char c in reference.TakeWhile(char.IsLetter))
            {
                // This counts in base 26 with the letters valued 1 to 26, so "AB" gives 1*26+2 =
                // 28, which is column 27.
                index = index * 26 + (char.ToUpperInvariant(c) - 'A' + 1);
            }
            return index - 1;
        }

        private static string Quote(string value)
        {
            if (value.IndexOfAny(new[] { ';', '"', '\r', '\n' }) < 0)
            {
                return value;
            }
            // Quotes inside are doubled, so a"b becomes "a""b".
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
