/*
 * Writes a list of objects to a new .xlsx file and reads the first sheet of an .xlsx file back
 * into row records. SaveRaport uses the Open XML SDK in two passes: it first creates a workbook
 * with one empty named sheet, then reopens the file and appends a header row built from the
 * properties of info, followed by one row per record. ImportData loads the file through GetBook
 * with Telerik's XlsxFormatProvider. It takes row 1 as column names and turns each following row,
 * up to the first one with an empty first cell, into an Import whose Records pair cells with their
 * headers.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using TelerikModel = Telerik.Windows.Documents.Spreadsheet.Model;

namespace ixraLio.objekty.Excel
{
    public class ReportHelper
    {
        /// <summary>
        /// One imported row: LP is the zero-based sheet row index, so spreadsheet row 2 has LP 1,
        /// and RecordValue holds that row's kept cells.
        /// </summary>
        public class Import
        {
            public int LP { get; set; }
            public List<Record> RecordValue { get; set; } = new List<Record>();
        }

        /// <summary>
        /// A cell under a named header; Column is the zero-based column index.
        /// </summary>
        public class Record
        {
            public string Name { get; set; }
            public int Column { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// rekords is cast directly to List&lt;T&gt;, so any other type throws
        /// InvalidCastException; item.GetValue also needs each record to be an instance of the type
        /// described by info.
        /// </summary>
        public static void SaveRaport<T>(string filepath, string name, object rekords, Type info)
        {

            //Otworzenie pliku excel
            if (File.Exists(filepath))
            {
                // Any existing file at filepath is removed so that Create starts a fresh package.
                File.Delete(filepath);
            }

            using (SpreadsheetDocument spreadsheetDocument =
        SpreadsheetDocument.Create(filepath, SpreadsheetDocumentType.Workbook))
            {
                //Create the actual workbook
                WorkbookPart workbookPart = spreadsheetDocument.AddWorkbookPart();
                workbookPart.Workbook = new Workbook();

                //Create a blank worksheet
                WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                worksheetPart.Worksheet = new Worksheet(new SheetData());

                //Use the AppendChild<typename>(<function returning typename>) from the DocumentFormat.OpenXml.OpenXmlElement class
                //which is inherited by the sheets class reference
                //For lists this pattern is very effectively used.

                Sheets sheets = spreadsheetDocument.WorkbookPart.Workbook.
                    AppendChild<Sheets>(new Sheets());

                // The sheet entry links the workbook to the worksheet part by relationship id;
                // SheetId 1 marks it as the workbook's single sheet.
                Sheet sheet = new Sheet()
                {
                    Id = spreadsheetDocument.WorkbookPart.
                     GetIdOfPart(worksheetPart),
                    SheetId = 1,
                    Name = name
                };

                sheets.Append(sheet);

                workbookPart.Workbook.Save();
            }

            // Any exception while filling cells has its message kept and is passed on to the
            // caller.
            using (SpreadsheetDocument wbUpdate = SpreadsheetDocument.Open(filepath, true))
            {
                string replacementString = string.Empty;
                try
                {
                    // Column letters come from character codes starting at 65 ('A'), one per
                    // property in GetProperties order, so the third property lands in column C.
                    int asciichar = 65;
                    Row naglowki = new Row() { RowIndex = 1 };


                    foreach (var item in info.GetProperties())
                    {
                        var ch = (char)asciichar;

                        Cell cell1 = new Cell
                        {
                            CellReference = string.Format("{0}1", ch.ToString())
                        };

                        // The header is the first constructor argument of the property's first
                        // custom attribute, e.g. [DisplayName("Cena")] gives "Cena"; a property
                        // with no attributes uses its own name.
                        if (item.CustomAttributes.Count() > 0)
                        {
                            var atrybut = item.CustomAttributes.FirstOrDefault().ConstructorArguments.FirstOrDefault().Value;

                            cell1.CellValue = new CellValue(atrybut.ToString());
                        }
                        else
                        {
                            cell1.CellValue = new CellValue(item.Name);
                        }

                        cell1.DataType
                                = new EnumValue<CellValues>(CellValues.String);
                        naglowki.AppendChild(cell1);
                        asciichar++;
                    }

                    SheetData sheetData1 = wbUpdate.WorkbookPart.WorksheetParts.First().Worksheet.GetFirstChild<SheetData>();
                    sheetData1.AppendChild(naglowki);

                    // Data rows start at row 2, under the header.
                    UInt32Value licznik = 2;
                    foreach (T rekord in (List<T>)rekords)
                    {
                        Row tr = new Row();
                        tr.RowIndex = licznik;
                        // Define the cell and cell value objects
                        asciichar = 65;
                        foreach (var item in info.GetProperties())
                        {
                            var ch = (char)asciichar;

                            // The format puts the letter first, so the second property of the
                            // first record goes to B2.
                            Cell cell1 = new Cell
                            {
                                CellReference = string.Format("{1}{0}", licznik, ch.ToString())
                            };

                            // A null property value is written as an empty text cell.
                            var raw = item.GetValue(rekord);
                            var value = Convert.ToString(raw);
                            // A decimal, or a Nullable whose full type name mentions Decimal,
                            // becomes a numeric cell when its value is non-null; everything else
                            // is written as text through zleZnaki.XmlString.
                            var asText = item.PropertyType.Name.ToLower();
                            if (asText.Contains("nullable") && item.PropertyType.FullName.Contains("Decimal"))
                            {
                                asText = "decimal";
                            }
                            if ((asText == "decimal" || asText == "int") && raw != null)
                            {
                                cell1.CellValue = new CellValue((decimal)raw);
                                cell1.DataType = new EnumValue<CellValues>(CellValues.Number);
                            }
                            else
                            {
                                cell1.CellValue = new CellValue(zleZnaki.XmlString(value));
                                cell1.DataType = new EnumValue<CellValues>(CellValues.String);
                            }
                            tr.AppendChild(cell1);
                            asciichar++;
                        }


                        sheetData1.AppendChild(tr);
                        licznik++;
                    }
                }
                catch (Exception err)
                {
                    replacementString = err.Message;
                    throw;
                }
                // Reached only when every row was appended without an exception.
                wbUpdate.WorkbookPart.WorksheetParts.First().Worksheet.Save();
            }
        }

        /// <summary>
        /// Loads the whole stream into a Telerik workbook using the xlsx format provider.
        /// </summary>
        public static TelerikModel.Workbook GetBook(Stream input)
        {
            IWorkbookFormatProvider formatProvider = new XlsxFormatProvider();
            TelerikModel.Workbook workbook = formatProvider.Import(input);
            return workbook;
        }

        public static List<Import> ImportData(string aFileName)
        {
            List<Import> listaImport = new List<Import>();
            try
            {
                TelerikModel.Worksheet s;
                // The stream is closed right after the import; the workbook stays in memory.
                using (Stream input = File.OpenRead(aFileName))
                {
                    s = GetBook(input).Worksheets.FirstOrDefault();
                }

                if (s != null)
                {
                    int itemy = 0;
                    int ostatniCol = 0;
                    string value = string.Empty;
                    List<Record> nazwy = new List<Record>();
                    // The header scan walks row 0 from left to right and stops at the first empty
                    // cell, e.g. headers in A1..C1 give itemy 3 and ostatniCol 2; an empty A1
                    // gives ostatniCol -1, so no columns are read.
                    do
                    {
                        var cell = s.Cells[0, itemy].GetValue();
                        value = cell.Value.RawValue.ToString();
                        if (!string.IsNullOrEmpty(value))
                        {
                            nazwy.Add(new Record { Name = cell.Value.RawValue.ToString(), Column = itemy, Value = string.Empty });
                            itemy = itemy + 1;
                        }
                    } while (!string.IsNullOrEmpty(value));
                    ostatniCol = itemy - 1;

                    // Data rows start at index 1 and end at the first row whose first cell is
                    // blank or whitespace.
                    for (int row = 1; row < s.Rows.Count; row++)
                    {
                        var cell = s.Cells[row, 0].GetValue();
                        value = cell.Value.RawValue.ToString();
                        if (String.IsNullOrWhiteSpace(value))
                        {
                            break;
                        }

                        Import _import = new Import();
                        _import.LP = row;
                        _import.RecordValue = new List<Record>();

                        for (int col = 0; col <= ostatniCol; col++)
                        {
                            var record = new Record();
                            var ss = s.Cells[row, col];
                            // Every column up to ostatniCol has a header entry, because headers
                            // were collected contiguously from column 0.
                            var itemname = nazwy.Where(a => a.Column == col).FirstOrDefault();
                            record.Name = itemname.Name;
                            var c = ss.GetValue();
                            // Only cells whose value object is not null are added, and Column is
                            // set only on those records.
                            if (ss.GetValue() != null)
                            {
                                record.Column = col;
                                record.Value = c.Value.RawValue;
                                _import.RecordValue.Add(record);
                            }
                        }

                        listaImport.Add(_import);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return listaImport;
        }
    }
}
