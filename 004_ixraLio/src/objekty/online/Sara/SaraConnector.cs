/*
 * Reads three kinds of supplier data into record lists. An xlsx product sheet goes through
 * Telerik's spreadsheet library, XML product data with descriptions and images goes through
 * ConversionHelper, and a semicolon-separated stock file goes through the project CSV helper.
 * GetBook is the shared step that turns a stream into a workbook, and ImportData walks its first
 * sheet cell by cell. No method here swallows errors; every exception reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using ixraLio.objekty.online.Sara.ProduktyXLSX;
using ixraLio.TranformtionHelper;
using System.Linq;
using ixraLio.Helpers;
using ixraLio.objekty.online.Sara.ZdjeciaOpisyXML;
using ixraLio.objekty.online.Sara.StanyCSV;

namespace ixraLio.objekty.online.Sara
{
    public class SaraConnector
    {
        /// <summary>
        /// Loads the whole xlsx workbook into memory with a fresh XlsxFormatProvider; the method
        /// does not close the stream, which stays with the caller.
        /// </summary>
        public static Telerik.Windows.Documents.Spreadsheet.Model.Workbook GetBook(Stream input)
        {
            XlsxFormatProvider provider = new XlsxFormatProvider();
            Telerik.Windows.Documents.Spreadsheet.Model.Workbook workbook = provider.Import(input);
            return workbook;
        }


        /// <summary>
        /// Reads the first worksheet into one ImportProduct per row, mapping columns 0 to 67 by
        /// position. Any exception is passed on to the caller.
        /// </summary>
        public List<ImportProduct> ImportData(string aFileName, bool _header)
        {
            List<ImportProduct> ret = new List<ImportProduct>();

            try
            {
                Telerik.Windows.Documents.Spreadsheet.Model.Workbook workbook;
                // The file is closed as soon as the import ends, since the workbook no longer
                // needs it.
                using (Stream input = File.OpenRead(aFileName))
                    workbook = GetBook(input);

                // Only the first worksheet is read; a workbook with none yields an empty list.
                var worksheet = workbook.Worksheets.FirstOrDefault();
                if (worksheet != null)
                {
                    int im = 0;

                    // With a header, row 0 is skipped and reading starts at row 1.
                    if (_header)
                        im = 1;

                    // Rows are visited in order from im; the blank check below is the only early
                    // exit.
                    for (int i = im; i < worksheet.Rows.Count; i++)
                    {
                        // The first row whose column 0 is empty or whitespace stops the loop, so
                        // anything after a gap is never read. For example, with the header on,
                        // rows 1 to 3 filled and row 4 blank, three products are returned even if
                        // row 5 has data.
                        if (string.IsNullOrWhiteSpace(worksheet.Cells[i, 0].GetValue().Value.RawValue.ToString()))
                            break;

                        // The inner loop runs to this index inclusive, so it reads 68 columns, 0
                        // to 67, one per mapped property.
                        int kolumn = 67;

                        ImportProduct u = new ImportProduct();

                        for (int j = 0; j <= kolumn; j++)
                        {
                            // A null cell value skips the assignment and leaves that property
                            // null.
                            var val = worksheet.Cells[i, j].GetValue();

                            if (val != null)
                            {
                                // Trim removes surrounding whitespace, so a cell of spaces becomes
                                // an empty string rather than null.
                                string d_value = val.Value.RawValue.Trim();


                                // The column index selects the property; reordering the sheet's
                                // columns needs matching edits to these cases.
                                switch (j)
                                {
                                    case 0: u.IDENTYFIKATOR = d_value; break;
                                    case 1: u.INDEKS = d_value; break;
                                    case 2: u.NAZWA = d_value; break;
                                    case 3: u.ENG = d_value; break;
                                    case 4: u.ROZMIAR_F_DLUGOSC_WKLADKI = d_value; break;
                                    case 5: u.DO_WYCOFANIA = d_value; break;
                                    case 6: u.PRZELEW_30_DNI_PLN = d_value; break;
                                    case 7: u.CECHY_SZCZEGOLNE = d_value; break;
                                    case 8: u.CHOLEWKA = d_value; break;
                                    case 9: u.EAN = d_value; break;
                                    case 10: u.GRAMATURA = d_value; break;
                                    case 11: u.KAPTUR = d_value; break;
                                    case 12: u.KATEGORIA_RODZAJ = d_value; break;
                                    case 13: u.KATEGORIA_NAZWA = d_value; break;
                                    case 14: u.KIESZENIE = d_value; break;
                                    case 15: u.KLASA_OCHRONY = d_value; break;
                                    case 16: u.KOD_KOLORU_WIODACEGO = d_value; break;
                                    case 17: u.KOD_KOLORU_DODATKOWEGO = d_value; break;
                                    case 18: u.KOD_MODELU = d_value; break;
                                    case 19: u.KOD_PCN = d_value; break;
                                    case 20: u.KOLEKCJA_NAZWA = d_value; break;
                                    case 21: u.KURCZLIWOSC = d_value; break;
                                    case 22: u.MATERIAL_POWLOKA = d_value; break;
                                    case 23: u.MATERIAL_PODESZWY = d_value; break;
                                    case 24: u.MATERIALY = d_value; break;
                                    case 25: u.MODEL_NAZWA = d_value; break;
                                    case 26: u.NAZWA_KOLORU_DODATKOWEGO = d_value; break;
                                    case 27: u.NAZWA_KOLORU_WIODACEGO = d_value; break;
                                    case 28: u.NORMA = d_value; break;
                                    case 29: u.OCHRONA_PRZED_POSLIZGIEM = d_value; break;
                                    case 30: u.OCHRONA_PRZED_PRZEBICIEM = d_value; break;
                                    case 31: u.POBRANIE_PLN = d_value; break;
                                    case 32: u.PODNOSEK = d_value; break;
                                    case 33: u.POZOSTALE_WYMAGANIA_PODESZWY = d_value; break;
                                    case 34: u.PRZEDPLATA_PLN = d_value; break;
                                    case 35: u.PRZELEW_14_DNI_PLN = d_value; break;
                                    case 36: u.PRZELEW_3_DNI_PLN = d_value; break;
                                    case 37: u.PRZELEW_90_DNI_PLN = d_value; break;
                                    case 38: u.RODZAJ_OBUWIA = d_value; break;
                                    case 39: u.ROZMIAR = d_value; break;
                                    case 40: u.ROZMIAR_A_KLATKA = d_value; break;
                                    case 41: u.ROZMIAR_B_PAS = d_value; break;
                                    case 42: u.ROZMIAR_C_BIODRA = d_value; break;
                                    case 43: u.ROZMIAR_D_WZROST = d_value; break;
                                    case 44: u.ROZMIAR_E_KOLNIERZ = d_value; break;
                                    case 45: u.ROZMIAROWKA = d_value; break;
                                    case 46: u.SEZON = d_value; break;
                                    case 47: u.WAGA_BRUTTO = d_value; break;
                                    case 48: u.WAGA_NETTO = d_value; break;
                                    case 49: u.ZASTOSOWANIE = d_value; break;
                                    case 50: u.KRAJ_POCHODZENIA = d_value; break;
                                    case 51: u.NAZWA_PCN = d_value; break;
                                    case 52: u.CN = d_value; break;
                                    case 53: u.WAGA_INTRASTAT = d_value; break;
                                    case 54: u.ILOSC_SZTUK_W_WORKU = d_value; break;
                                    case 55: u.ILOSC_SZTUK_W_KARTONIE = d_value; break;
                                    case 56: u.ILOSC_W_KARTONIE = d_value; break;
                                    case 57: u.EUR_PRZELEW_30_DNI = d_value; break;
                                    case 58: u.EUR_PRZEDPLATA = d_value; break;
                                    case 59: u.EUR_PRZELEW_14_DNI = d_value; break;
                                    case 60: u.EUR_PRZELEW_3_DNI = d_value; break;
                                    case 61: u.EUR_PRZELEW_90_DNI = d_value; break;
                                    case 62: u.CENNIK_B2C_NETTO_PLN = d_value; break;
                                    case 63: u.CENNIK_B2C_BRUTTO_PLN = d_value; break;
                                    case 64: u.PRZEPIS_PRANIA = d_value; break;
                                    case 65: u.DRZEWO_MERCE_KOD = d_value; break;
                                    case 66: u.DRZEWO_MERCE_NAZWA = d_value; break;
                                    case 67: u.SZCZEGOLNE_WLASCIWOSCI = d_value; break;

                                }
                            }
                        }
                        // Each row with a non-blank first cell adds one product, even if every
                        // other cell in it was empty.
                        ret.Add(u);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
                
            return ret;
        }

        /// <summary>
        /// Hands the argument to ConversionHelper.XMLStringToObject and returns the product array
        /// as a new list; a null product array makes ToList throw.
        /// </summary>
        public List<productsProduct> PrzetworzZdjeciaOpisyXML(string file)
        {
            products produkty = ConversionHelper.XMLStringToObject<products>(file);
            return produkty.product.ToList();
        }

        /// <summary>
        /// Parses the stock CSV into ProductItem rows. Any failure is passed on to the caller.
        /// </summary>
        public List<ProductItem> PrzetworzStanyCSV(string file)
        {
            try
            {
                // Configured like the Sanpol parser, with no header row, a semicolon delimiter,
                // double-quote quoting and UTF-8, but without a DefineCultureInfo call.
                CSV parser = new CSV();

                parser.DefineRootElement("ItemMap");
                parser.DefineItemElement("Item");
                parser.DefineEncoding("UTF-8");
                parser.DefineQuote('"');
                parser.DefineFirstRowHeader(false);
                parser.DefineDelimiter(";");
                parser.DefineNamespace("ixraLio.objekty.online.Sara.StanyCSV");

                // The whole file is read into one string before parsing; every parsed item must be
                // a ProductItem, or Cast throws when ToList builds the list.
                return parser.GetTransformatedObject(File.ReadAllText(file)).XMLObject.Cast<ProductItem>().ToList();
            }
            catch
            {
                // Unlike the Sanpol CSV reader, failures are rethrown here instead of being turned
                // into an empty list.
                throw;
            }
        }
    }
}
