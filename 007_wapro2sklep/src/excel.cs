/*
 * Writes product lists into single-sheet xlsx files with the Open XML SDK.
 * CreateSpreadsheetWorkbook has to run first: it creates the file with one empty worksheet. Save
 * or SaveStany then reopen that file, take its first worksheet part, and append a header row at
 * index 1 followed by one row per product from index 2. Save writes catalogue fields and rethrows
 * on failure, while SaveStany writes stock and price fields for either in-stock or zero-stock
 * products and reports failures through an out message instead of throwing. Cell text is passed
 * through zleZnaki.XmlString, with null fields turned into empty strings first; the rounded stock
 * figure is the one value stored directly.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using lormeVan.Get.Produkty;
using ixraLio.objekty;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace wapro2sklep
{
    /// <summary>
    /// Static helpers with no shared state: each call opens and disposes its own document, so the
    /// file path is the only link between them.
    /// </summary>
    public class excel
    {

        /// <summary>
        /// Builds the package skeleton: a workbook part, one worksheet part holding an empty
        /// SheetData, and a Sheets entry named arkusz that points at that worksheet by relationship
        /// id.
        /// </summary>
        public static void CreateSpreadsheetWorkbook(string filepath, string arkusz, List<ProductViewModel> products)
        {


            // Create a spreadsheet document by supplying the filepath.
            // By default, AutoSave = true, Editable = true, and Type = xlsx.
            using (SpreadsheetDocument spreadsheetDocument =
                SpreadsheetDocument.Create(filepath, SpreadsheetDocumentType.Workbook))
            {
                // Add a WorkbookPart to the document.
                WorkbookPart workbookpart = spreadsheetDocument.AddWorkbookPart();
                // The Workbook root element must exist before the Sheets element can be appended
                // to it below.
                workbookpart.Workbook = new Workbook();

                // Add a WorksheetPart to the WorkbookPart.
                WorkbookPart workbookPart = spreadsheetDocument.WorkbookPart;
                // The worksheet is given an empty SheetData now because Save and SaveStany look it
                // up with GetFirstChild<SheetData> and append their rows to it; without it they
                // would have nothing to append to.
                WorksheetPart newWorksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                newWorksheetPart.Worksheet = new DocumentFormat.OpenXml.Spreadsheet.Worksheet(new SheetData());

                // Add Sheets to the Workbook.
                Sheets sheets;
                // The single Sheet entry carries the relationship id of the new worksheet part,
                // which is how a spreadsheet application links the name arkusz to that part's
                // content.
                sheets = spreadsheetDocument.WorkbookPart.Workbook.
                    AppendChild<Sheets>(new Sheets());
                // Append a new worksheet and associate it with the workbook.
                Sheet sheet = new Sheet()
                {
                    Id = spreadsheetDocument.WorkbookPart.
                        GetIdOfPart(newWorksheetPart),
                    SheetId = 1,
                    Name = arkusz
                };
                // SheetId 1 has to be unique within the workbook, which holds because this is the
                // only sheet added.
                sheets.Append(sheet);

                // Only the workbook part is saved explicitly here; the worksheet part holds
                // nothing but the empty SheetData set above.
                workbookpart.Workbook.Save();
            }
        }





        /// <summary>
        /// Writes the catalogue export: a header row in A1 to H1, then one row per product in list
        /// order. The file must already hold a worksheet with SheetData, as left by
        /// CreateSpreadsheetWorkbook, and rows are appended after anything already there. An empty
        /// list leaves a sheet with just the header row.
        /// </summary>
        public static void Save(string filepath, List<ProductViewModel> products)
        {
            // Open the document for editing.
            using (SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Open(filepath, true))
            {
                string errorMessage = string.Empty;

                // If a product throws, the exception is passed on to the caller, so an
                // incomplete export does not go unnoticed.
                try
                {

                    Row row;
                    row = new Row()
                    {
                        RowIndex = 1U
                    };

                    // Header cells store their text inline with CellValues.String instead of using
                    // shared strings, so the package needs no SharedStringTablePart.
                    Cell cell1 = new Cell();
                    cell1.CellReference = "A1";
                    cell1.CellValue = new CellValue("Numer");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);

                    cell1 = new Cell();
                    cell1.CellReference = "B1";
                    cell1.CellValue = new CellValue("Nazwa");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);

                    cell1 = new Cell();
                    cell1.CellReference = "C1";
                    cell1.CellValue = new CellValue("Opis");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);

                    cell1 = new Cell();
                    cell1.CellReference = "D1";
                    cell1.CellValue = new CellValue("MetaKeywords");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);

                    cell1 = new Cell();
                    cell1.CellReference = "E1";
                    cell1.CellValue = new CellValue("MetaDescription");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);

                    cell1 = new Cell();
                    cell1.CellReference = "F1";
                    cell1.CellValue = new CellValue("MetaTitle");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);

                    cell1 = new Cell();
                    cell1.CellReference = "G1";
                    cell1.CellValue = new CellValue("Tag");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);

                    cell1 = new Cell();
                    cell1.CellReference = "H1";
                    cell1.CellValue = new CellValue("Wirtualny");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);


                    // Append the row to the sheet.
                    SheetData sheed = spreadsheetDocument.WorkbookPart.WorksheetParts.First().Worksheet.GetFirstChild<SheetData>();
                    // The header row is appended before any product row, so rows stay in ascending
                    // RowIndex order, which the spreadsheet format expects.
                    sheed.AppendChild(row);


                    UInt32Value line = 2;
                    foreach (ProductViewModel product in products)
                    {
                        // Create the first cell and append it to the row.
                        row = new Row()
                        {
                            RowIndex = line
                        };
                        // CellReference joins the column letter with the current row number, so it
                        // always agrees with the RowIndex set on the enclosing row.
                        Cell cell = new Cell() { CellReference = $"A{line}" };
                        cell.CellValue = new CellValue(ixraLio.objekty.zleZnaki.XmlString(product.Symbol.ToString()));
                        cell.DataType = new EnumValue<CellValues>(CellValues.String);
                        row.AppendChild(cell);
                        cell = new Cell() { CellReference = $"B{line}" };
                        // Null text fields are replaced by an empty string before conversion, so
                        // ToString is not called on null for these columns.
                        cell.CellValue = new CellValue(ixraLio.objekty.zleZnaki.XmlString(product.Nazwa == null ? string.Empty : product.Nazwa.ToString()));
                        cell.DataType = new EnumValue<CellValues>(CellValues.String);
                        row.AppendChild(cell);
                        cell = new Cell() { CellReference = $"C{line}" };
                        cell.CellValue = new CellValue(ixraLio.objekty.zleZnaki.XmlString(product.Opis == null ? string.Empty : product.Opis.ToString()));
                        cell.DataType = new EnumValue<CellValues>(CellValues.String);
                        row.AppendChild(cell);
                        cell = new Cell() { CellReference = $"D{line}" };
                        cell.CellValue = new CellValue(ixraLio.objekty.zleZnaki.XmlString(product.MetaKeywords == null ? string.Empty : product.MetaKeywords.ToString()));
                        cell.DataType = new EnumValue<CellValues>(CellValues.String);
                        row.AppendChild(cell);
                        cell = new Cell() { CellReference = $"E{line}" };
                        cell.CellValue = new CellValue(ixraLio.objekty.zleZnaki.XmlString(product.MetaDescription == null ? string.Empty : product.MetaDescription.ToString()));
                        cell.DataType = new EnumValue<CellValues>(CellValues.String);
                        row.AppendChild(cell);
                        cell = new Cell() { CellReference = $"F{line}" };
                        cell.CellValue = new CellValue(ixraLio.objekty.zleZnaki.XmlString(product.MetaTitle == null ? string.Empty : product.MetaTitle.ToString()));
                        cell.DataType = new EnumValue<CellValues>(CellValues.String);
                        row.AppendChild(cell);
                        cell = new Cell() { CellReference = $"G{line}" };
                        cell.CellValue = new CellValue(ixraLio.objekty.zleZnaki.XmlString(product.Tag == null ? string.Empty : product.Tag.ToString()));
                        cell.DataType = new EnumValue<CellValues>(CellValues.String);
                        row.AppendChild(cell);
                        cell = new Cell() { CellReference = $"H{line}" };
                        cell.CellValue = new CellValue(ixraLio.objekty.zleZnaki.XmlString(product.Wirtualny.ToString()));
                        // Unlike the other columns, H is typed as Number, so its text is read as a
                        // numeric value when the sheet is opened.
                        cell.DataType = new EnumValue<CellValues>(CellValues.Number);
                        row.AppendChild(cell);

                        // Append the row to the sheet.
                        sheed.AppendChild(row);

                        // Incremented only after the row has been appended, which keeps row
                        // numbers contiguous.
                        line += 1;
                    }
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message;
                    // A bare throw keeps the original stack trace, and because control leaves the
                    // try block, the worksheet Save below is not reached for a failed export.
                    throw;
                }
                // Save the worksheet.
                spreadsheetDocument.WorkbookPart.WorksheetParts.First().Worksheet.Save();
            }
        }







        /// <summary>
        /// Writes the stock export. dostepne chooses the products: true keeps those with Stan above
        /// zero and false keeps those with Stan exactly zero, so negative stock appears in neither
        /// export. Errors never escape. errMsg stays empty on success and otherwise holds the
        /// message of the most recent failure.
        /// </summary>
        public static void SaveStany(string filepath, List<ProductViewModel> products, bool dostepne, out string errMsg)
        {

            errMsg = string.Empty;
            try
            {
                // Open the document for editing.
                using (SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Open(filepath, true))
                {
                    Row row;

                    row = new Row()
                    {
                        RowIndex = 1U
                    };

                    // Header cells go in columns A to D, G to K and M. Columns E, F and L get no
                    // cells in any row, which the format allows because each cell carries its own
                    // reference.
                    Cell cell1 = new Cell();
                    cell1.CellReference = "A1";
                    cell1.CellValue = new CellValue("Numer");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);

                    cell1 = new Cell();
                    cell1.CellReference = "B1";
                    cell1.CellValue = new CellValue("Producent");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);

                    cell1 = new Cell();
                    cell1.CellReference = "C1";
                    cell1.CellValue = new CellValue("Opis");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);

                    cell1 = new Cell();
                    cell1.CellReference = "D1";
                    cell1.CellValue = new CellValue("Symbol2");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);

                    cell1 = new Cell();
                    cell1.CellReference = "G1";
                    cell1.CellValue = new CellValue("Stan");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);

                    cell1 = new Cell();
                    cell1.CellReference = "H1";
                    cell1.CellValue = new CellValue("OpisDostępności");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);

                    cell1 = new Cell();
                    cell1.CellReference = "I1";
                    cell1.CellValue = new CellValue("CenaNetto");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);

                    cell1 = new Cell();
                    cell1.CellReference = "J1";
                    cell1.CellValue = new CellValue("PrzedmiotRodzaj");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);

                    cell1 = new Cell();
                    cell1.CellReference = "K1";
                    cell1.CellValue = new CellValue("ZakupNetto");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);

                    cell1 = new Cell();
                    cell1.CellReference = "M1";
                    cell1.CellValue = new CellValue("NazwaPubliczna");
                    cell1.DataType = new EnumValue<CellValues>(CellValues.String);

                    row.AppendChild(cell1);


                    // Append the row to the sheet.
                    SheetData sheed = spreadsheetDocument.WorkbookPart.WorksheetParts.First().Worksheet.GetFirstChild<SheetData>();
                    sheed.AppendChild(row);

                    // The empty list is replaced by one of the two filter results below before it
                    // is used.
                    List<ProductViewModel> prod1 = new List<ProductViewModel>();
                    UInt32Value line = 2;

                    if (dostepne)
                    {
                        // For Stan values 5, 0 and -2, this branch keeps only the product with 5,
                        // while the other branch keeps only the one with 0.
                        prod1 = products.Where(x => x.Stan > 0).ToList();
                    }
                    else
                    {
                        prod1 = products.Where(x => x.Stan == 0).ToList();
                    }
                    foreach (ProductViewModel product in prod1)
                    {
                        // Each product gets its own try, so a product that throws is skipped
                        // without its row being appended, and the remaining products are still
                        // written.
                        try
                        {
                            // Create the first cell and append it to the row.
                            row = new Row()
                            {
                                RowIndex = line
                            };
                            Cell cell = new Cell() { CellReference = $"A{line}" };
                            cell.CellValue = new CellValue(ixraLio.objekty.zleZnaki.XmlString(product.NumerDostawcy == null ? string.Empty : product.NumerDostawcy.ToString()));
                            cell.DataType = new EnumValue<CellValues>(CellValues.String);
                            row.AppendChild(cell);
                            cell = new Cell() { CellReference = $"B{line}" };
                            cell.CellValue = new CellValue(ixraLio.objekty.zleZnaki.XmlString(product.Producent == null ? string.Empty : product.Producent.ToString()));
                            cell.DataType = new EnumValue<CellValues>(CellValues.String);
                            row.AppendChild(cell);
                            cell = new Cell() { CellReference = $"C{line}" };
                            // Columns C and D are written as empty text for every product.
                            cell.CellValue = new CellValue(ixraLio.objekty.zleZnaki.XmlString(string.Empty));
                            cell.DataType = new EnumValue<CellValues>(CellValues.String);
                            row.AppendChild(cell);
                            cell = new Cell() { CellReference = $"D{line}" };
                            cell.CellValue = new CellValue(ixraLio.objekty.zleZnaki.XmlString(string.Empty));
                            cell.DataType = new EnumValue<CellValues>(CellValues.String);
                            row.AppendChild(cell);
                            cell = new Cell() { CellReference = $"G{line}" };
                            // Stan is carried into a decimal through its text form; if parsing
                            // fails, x stays 0 and the cell gets 0.
                            decimal.TryParse(product.Stan.ToString(), out decimal x);
                            // Math.Round on a decimal with no mode rounds halves to the even
                            // neighbour: 2.5 becomes 2, 3.5 becomes 4, and 2.6 becomes 3.
                            cell.CellValue = new CellValue(Math.Round(x, 0).ToString());
                            cell.DataType = new EnumValue<CellValues>(CellValues.Number);
                            row.AppendChild(cell);
                            cell = new Cell() { CellReference = $"H{line}" };
                            cell.CellValue = new CellValue(ixraLio.objekty.zleZnaki.XmlString(product.OpisDostepnosci == null ? string.Empty : product.OpisDostepnosci.ToString()));
                            cell.DataType = new EnumValue<CellValues>(CellValues.String);
                            row.AppendChild(cell);
                            cell = new Cell() { CellReference = $"I{line}" };
                            // The invariant culture always uses a dot separator, so 12.5 is
                            // written as "12.5" rather than "12,5" under a Polish culture, which
                            // is the form a Number cell needs.
                            cell.CellValue = new CellValue(ixraLio.objekty.zleZnaki.XmlString(product.Netto == null ? string.Empty : Convert.ToString(product.Netto, CultureInfo.InvariantCulture)));
                            cell.DataType = new EnumValue<CellValues>(CellValues.Number);
                            row.AppendChild(cell);
                            cell = new Cell() { CellReference = $"J{line}" };
                            cell.CellValue = new CellValue(ixraLio.objekty.zleZnaki.XmlString(product.CenaZakupu == null ? string.Empty : Convert.ToString(product.CenaZakupu, CultureInfo.InvariantCulture)));
                            cell.DataType = new EnumValue<CellValues>(CellValues.Number);
                            row.AppendChild(cell);

                            // Column K carries Symbol with no null substitution, unlike the
                            // neighbouring text columns.
                            cell = new Cell() { CellReference = $"K{line}" };
                            cell.CellValue = new CellValue(ixraLio.objekty.zleZnaki.XmlString(product.Symbol.ToString()));
                            cell.DataType = new EnumValue<CellValues>(CellValues.String);
                            row.AppendChild(cell);
                            cell = new Cell() { CellReference = $"M{line}" };
                            cell.CellValue = new CellValue(ixraLio.objekty.zleZnaki.XmlString(product.Nazwa == null ? string.Empty : product.Nazwa.ToString()));
                            cell.DataType = new EnumValue<CellValues>(CellValues.String);
                            row.AppendChild(cell);


                            // Append the row to the sheet.
                            sheed.AppendChild(row);

                            // Reached only when the whole row succeeded, so after a failed product
                            // the next one reuses the same row number and no gap appears in the
                            // sheet.
                            line += 1;



                        }
                        catch (Exception ex)
                        {
                            // Each failure overwrites the previous message, so errMsg reports only
                            // the last product that failed.
                            errMsg = ex.Message;
                        }
                    }
                    // Save the worksheet.
                    spreadsheetDocument.WorkbookPart.WorksheetParts.First().Worksheet.Save();
                }
            }
            catch (Exception ex)
            {

                // Catches failures opening, filtering or saving the document; the method still
                // returns normally, and the caller learns of the error only through errMsg.
                errMsg = ex.Message;
            }
        }
    }
}
