/*
 * Parses a semicolon-separated product CSV into Item objects through the project's CSV converter.
 * The converter is told the header row, quote character, encoding and delimiter. It is also given
 * ItemMap and Item by name within the DuzyCSV namespace. ItemMap ties each CSV header, such as
 * "Item No", to an Item property. Every field stays a string, so callers must parse prices and
 * stock counts themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CsvHelper.Configuration.Attributes;
using CsvHelper.Configuration;
using ixraLio.objekty.online.FocusNordic.DuzyCSV;
using ixraLio.TranformtionHelper;

namespace ixraLio.objekty.online.FocusNordic
{
    class FocusNordicConnector
    {
        /// <summary>
        /// The whole file is loaded with File.ReadAllText before conversion, so memory use grows
        /// with the file's size.
        /// </summary>
        public List<Item> PrzetworzDuzy(string _file, int chunk)
        {
            try
            {
                CSV convertor = new CSV();
                convertor.DefineRootElement("ItemMap");
                convertor.DefineItemElement("Item");
                convertor.DefineEncoding("UTF-8");
                convertor.DefineQuote('"');
                convertor.DefineFirstRowHeader(true);
                convertor.DefineDelimiter(";");
                convertor.DefineNamespace(@"ixraLio.objekty.online.FocusNordic.DuzyCSV");

                IEnumerable MyItems = (IEnumerable)convertor.GetTransformatedObject(File.ReadAllText(_file)).XMLObject;

                return MyItems.Cast<Item>().ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
namespace ixraLio.objekty.online.FocusNordic.DuzyCSV
{
    public class Item
    {
        public string FocusItemNo { get; set; }
        public string ItemDescription { get; set; }
        public string EAN { get; set; }
        public string Price { get; set; }
        public string CurrentStock { get; set; }
        public string RSP { get; set; }
        public string VendorItemNo { get; set; }
        public string Brand { get; set; }
        public string ItemCategory { get; set; }
        public string Picture1 { get; set; }
        public string Picture2 { get; set; }
        public string ShortWebText { get; set; }
        public string LongWebText { get; set; }
    }
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            // Each Name must equal a header in the file's first row, spaces included, for that
            // column's value to reach its property.
            Map(m => m.FocusItemNo, true).Name("Item No");
            Map(m => m.ItemDescription, true).Name("Item Description");
            Map(m => m.EAN, true).Name("EAN");
            Map(m => m.Price, true).Name("Price");
            Map(m => m.CurrentStock, true).Name("Current Stock");
            Map(m => m.RSP, true).Name("RSP");
            Map(m => m.VendorItemNo, true).Name("Vendor Item No");
            Map(m => m.Brand, true).Name("Brand");
            Map(m => m.ItemCategory, true).Name("Item Category");
            Map(m => m.Picture1, true).Name("Picture URL 1");
            Map(m => m.Picture2, true).Name("Picture URL 2");
            Map(m => m.ShortWebText, true).Name("Short Web text");
            Map(m => m.LongWebText, true).Name("Long Web text");
        }
    }
}
