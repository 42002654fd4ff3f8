using CsvHelper.Configuration;
using CsvHelper.Configuration.Attributes;
using ixraLio.Helpers;
using ixraLio.objekty.online;
using ixraLio.objekty.online.Hart;
using ixraLio.objekty.online.Hart.CenyCSV;
using ixraLio.objekty.online.Hart.DuzyCSV;
using ixraLio.objekty.online.Hart.StanyCSV;
using ixraLio.objekty.online.Hart.ZdjeciaXLSX;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace ixraLio.objekty.online.Hart
{
    /// <summary>
    /// Converts Hart feed files into entity lists. The three CSV readers return null on any
    /// failure, while ImportData passes any failure on to the caller.
    /// </summary>
    class HartConnector
    {
        /// <summary>
        /// Metoda transformująca duży plik CSV używając narzędzia CSV z Helpers/TranformationHelper. Definuje następujące parametry (jak w configu do tego toola),<br/>
        /// RootElement = ItemMap<br/>
        /// ItemElement = Item<br/>
        /// Encoding = UTF-8<br/>
        /// FirstRowHeader = true<br/>
        /// Separator = ";"<br/>
        /// Namespace = ixraLio.objekty.online.Hart.DuzyCSV<br/>
        /// <br/>
        /// W przypadku błędu nie rzuca wyjątkiem tylko zwraca null z powodu stabilności systemu.
        /// 
        /// <returns>Lista typu DuzyCSV w tym Item</returns>
        /// </summary>
        public List<DuzyCSV.Item> PrzetworzDuzyCSV(string _file, int chunk)
        {
            try
            {
                TranformtionHelper.CSV tool = new TranformtionHelper.CSV();
                tool.DefineRootElement("ItemMap");
                tool.DefineItemElement("Item");
                tool.DefineEncoding("UTF-8");
                tool.DefineFirstRowHeader(true);
                tool.DefineDelimiter(";");
                tool.DefineNamespace("ixraLio.objekty.online.Hart.DuzyCSV");

                // The helper is given the file's contents, not its path. File.ReadAllText detects
                // the encoding from a BOM and otherwise falls back to UTF-8.
                var transformation = tool.GetTransformatedObject(File.ReadAllText(_file));

                // Cast throws if the helper produced items of another type. That throw is caught
                // below and turns into null.
                var asList = transformation.XMLObject.Cast<DuzyCSV.Item>().ToList();

                return asList;
            }
            catch (Exception ex)
            {
                return null;
            }        
        }

        /// <summary>
        /// Metoda transformująca duży plik CSV używając narzędzia CSV z Helpers/TranformationHelper. Definuje następujące parametry (jak w configu do tego toola),<br/>
        /// RootElement = ItemMap<br/>
        /// ItemElement = Item<br/>
        /// Encoding = UTF-8<br/>
        /// FirstRowHeader = false<br/>
        /// Separator = ";"<br/>
        /// Namespace = ixraLio.objekty.online.Hart.StanyCSV<br/>
        /// <br/>
        /// W przypadku błędu nie rzuca wyjątkiem tylko zwraca null z powodu stabilności systemu.
        /// <returns>Lista typu StanyCSV w tym Item</returns>
        /// </summary>
        public List<StanyCSV.Item> PrzetworzStanyCSV(string _file, int chunk)
        {
            try
            {
                TranformtionHelper.CSV tool = new TranformtionHelper.CSV();

                tool.DefineRootElement("ItemMap");
                tool.DefineItemElement("Item");
                tool.DefineEncoding("UTF-8");
                // The stock file has no header row, so the column order must match the Index
                // mapping in StanyCSV.ItemMap (0, 1, 2).
                tool.DefineFirstRowHeader(false);
                tool.DefineDelimiter(";");
                tool.DefineNamespace("ixraLio.objekty.online.Hart.StanyCSV");

                var transformation = tool.GetTransformatedObject(File.ReadAllText(_file));

                var asList = transformation.XMLObject.Cast<StanyCSV.Item>().ToList();

                return asList;
            }
            catch (Exception ex)
            {
                return null;
            }           
        }

        /// <summary>
        /// Metoda transformująca duży plik CSV używając narzędzia CSV z Helpers/TranformationHelper. Definuje następujące parametry (jak w configu do tego toola),<br/>
        /// RootElement = ItemMap<br/>
        /// ItemElement = Item<br/>
        /// Encoding = UTF-8<br/>
        /// FirstRowHeader = true<br/>
        /// Separator = ";"<br/>
        /// Namespace = ixraLio.objekty.online.Hart.CenyCSV<br/>
        /// <br/>
        /// W przypadku błędu nie rzuca wyjątkiem tylko zwraca null z powodu stabilności systemu.
        /// <returns>Lista typu CenyCSV w tym Item</returns>
        /// </summary>
        public List<CenyCSV.Item> PrzetworzCenyCSV(string _file, int chunk)
        {
            try
            {
                TranformtionHelper.CSV tool = new TranformtionHelper.CSV();

                tool.DefineRootElement("ItemMap");
                tool.DefineItemElement("Item");
                tool.DefineEncoding("UTF-8");
                tool.DefineFirstRowHeader(true);
                tool.DefineDelimiter(";");
                tool.DefineNamespace("ixraLio.objekty.online.Hart.CenyCSV");

                var transformation = tool.GetTransformatedObject(File.ReadAllText(_file));

                var asList = transformation.XMLObject.Cast<CenyCSV.Item>().ToList();

                return asList;
            }
            catch (Exception ex)
            {
                return null;
            }            
        }


        /// <summary>
        /// Reads only the first byte stream of an XLSX file. The caller owns the stream and must
        /// close it.
        /// </summary>
        public static Workbook GetBook(Stream input)
        {
            var provider = new XlsxFormatProvider();

            return provider.Import(input);
        }


        /// <summary>
        /// Metoda używając pożyczonego z Horizontu encje odpowiedzialne jako szablon dla wgrywanego Excela ze zdjęciami. Pobiera następujące dane<br/>
        /// KOD_HART --> 0<br/>
        /// IMAGES --> 1<br/>
        /// 
        /// Bierzemy pod uwagę opcję nagłówkową <br/>
        /// <returns>IEnumerable z typu ImportProduct (EmitimateImportProduct z Horizonta)</returns>
        /// </summary>
        public List<ImportProduct> ImportData(string aFileName, bool _header)
        {
            List<ImportProduct> items = new List<ImportProduct>();

            try
            {
                var provider = new XlsxFormatProvider();
                // The stream opened here is closed as soon as the workbook has been read.
                Workbook book;
                using (var stream = File.OpenRead(aFileName))
                    book = GetBook(stream);
                var worksheet = book.Worksheets.FirstOrDefault();

                if (worksheet != null)
                {
                    // With _header set, row 0 is treated as the header and skipped.
                    int PoczatekDanych = 0;
                    if (_header)
                        PoczatekDanych = 1;

                    for (int i = PoczatekDanych; i < worksheet.Rows.Count; i++)
                    {
                        // The first empty cell in column A ends the import, so any rows below a
                        // blank row are never read.
                        if (string.IsNullOrWhiteSpace(worksheet.Cells[i, 0].GetValue().Value.RawValue.ToString()))
                        {
                            break;
                        }

                        ImportProduct item = new ImportProduct();

                        // Only columns 0 (KOD_HART) and 1 (IMAGES) are read. Any other columns are
                        // ignored.
                        for (int j = 0; j <= 1; j++)
                        {
                            var cellSelection = worksheet.Cells[i, j];
                            var cellValue = cellSelection.GetValue();
                            if (cellSelection.GetValue() != null)
                            {
                               
                                    switch (j)
                                    {
                                        case 0:
                                            item.KOD_HART = cellValue.Value.RawValue.Trim();
                                            break;

                                        case 1:
                                            item.IMAGES = cellValue.Value.RawValue.Trim();
                                            break;
                                        default:
                                            //write nothing
                                            break;
                                    }                               
                               
                            }
                        }

                           items.Add(item);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return items;
        }
    }
}
