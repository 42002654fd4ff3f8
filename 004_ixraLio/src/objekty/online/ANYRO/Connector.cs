/*
 * Turns downloaded files into objects: a semicolon CSV into availability rows, and a file into one
 * Product. The remaining classes give the shape of the product-table JSON and of the products that
 * online.GetFile builds and saves.
 */
using System.Collections.Generic;
using ixraLio.objekty.online.ANYRO.CSV;
using ixraLio.TranformtionHelper;
using CsvHelper.Configuration;
using ixraLio.objekty.online.ANYRO;
using ixraLio.Helpers;
using System.Xml.Serialization;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;
using System.Linq;
using System.IO;
using HtmlAgilityPack;
using System.Web;

namespace ixraLio.objekty.online.ANYRO
{
    public class Connector
    {
        /// <summary>
        /// Reads the whole file in one call and passes it through the CSV transformation helper,
        /// set for UTF-8, a header row, double quotes and ";" delimiters, then casts each resulting
        /// object to Item. Any exception yields null, which callers must check.
        /// </summary>
        public List<Item> PrzetworzDuzyCSV(string _file, int chunk)
        {
            try
            {
                TranformtionHelper.CSV objCsv = new TranformtionHelper.CSV();
                objCsv.DefineRootElement("ItemMap");
                objCsv.DefineItemElement("Item");
                objCsv.DefineEncoding("UTF-8");
                objCsv.DefineFirstRowHeader(true);
                objCsv.DefineQuote('"');
                objCsv.DefineDelimiter(";");
                objCsv.DefineNamespace("ixraLio.objekty.online.ANYRO.CSV");
                return objCsv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<Item>().ToList();
            }
            catch 
            {
                return null;
            }
        }

        public Product PrzetworzProduktyJSON(string file)
        {
            // Delegates to ConversionHelper.XMLToObject, so the file is read as XML into a
            // Product.
            return Helpers.ConversionHelper.XMLToObject<Product>(file);
        }
    }

    /// <summary>
    /// Matches the JSON of one product-table page. Each row carries an id and a positional cell
    /// array, and online.GetFile reads that array by index.
    /// </summary>
    public class Brand
    {
        public Row[] rows { get; set; }
        public int records { get; set; }
        public int total { get; set; }
        public int page { get; set; }
    }

    public class Row
    {
        public int id { get; set; }
        public object[] cell { get; set; }
    }

    public class CellRow
    {
        public int MyProperty { get; set; }
    }

    public class Product
    {
        public string Category { get; set; }
        public string Brand { get; set; }
        public string SKU { get; set; }
        public string EAN { get; set; }
        public string Status { get; set; }
        public decimal CenaSRP { get; set; }
        public decimal CenaZakupu { get; set; }
        public decimal Ilosc { get; set; }
        public string Magazyn { get; set; }
        public string Zdjecie { get; set; }
        public Parametr[] Parametry { get; set; }
    }

    public class Parametr
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
