/*
 * Reads a CSV file into typed item objects and splits the resulting list into groups using the
 * given chunk size. Each method builds a fresh TranformtionHelper.CSV configured with a semicolon
 * delimiter, a double-quote character and the UTF-8 encoding name. It then reads the whole file
 * into memory, converts the text and casts every produced element to the matching Item type. The
 * two methods differ only in target namespace and element type. Any exception is swallowed and
 * null is returned, so callers test for null instead of catching.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Corsan
{
    class CorsanConnector
    {
        public List<List<DuzyCSV.Item>> PrzetworzDuzyCSV(string _file, int chunk)
        {
            try
            {
                TranformtionHelper.CSV CSV_Transform = new TranformtionHelper.CSV();
                CSV_Transform.DefineRootElement("ItemMap");
                CSV_Transform.DefineItemElement("Item");
                CSV_Transform.DefineEncoding("UTF-8");
                CSV_Transform.DefineQuote('"');
                CSV_Transform.DefineDelimiter(";");
                // The namespace string, root name and item name are the namespace and class names
                // of ItemMap and Item in DuzyCSV.
                CSV_Transform.DefineNamespace("ixraLio.objekty.online.Corsan.DuzyCSV");
                string _text = System.IO.File.ReadAllText(_file);
                // Cast throws InvalidCastException if any produced element is not a DuzyCSV.Item;
                // that lands in the catch and the method returns null.
                var CSV_Transformuj = ((System.Collections.IEnumerable)CSV_Transform.GetTransformatedObject(_text).XMLObject).Cast<DuzyCSV.Item>().ToList();
                return CSV_Transformuj.ChunkBy(chunk);

            }
            catch (Exception)
            {
                return null;
            }
        }

        public List<List<MalyCSV.Item>> PrzetworzMalyCSV(string _file, int chunk)
        {
            try
            {
                TranformtionHelper.CSV CSV_Transform = new TranformtionHelper.CSV();
                CSV_Transform.DefineRootElement("ItemMap");
                CSV_Transform.DefineItemElement("Item");
                CSV_Transform.DefineEncoding("UTF-8");
                CSV_Transform.DefineQuote('"');
                CSV_Transform.DefineDelimiter(";");
                // Same steps as the large-file method, pointed at the MalyCSV namespace so rows
                // are read through its eight-column map.
                CSV_Transform.DefineNamespace("ixraLio.objekty.online.Corsan.MalyCSV");
                string _text = System.IO.File.ReadAllText(_file);
                var CSV_Transformuj = ((System.Collections.IEnumerable)CSV_Transform.GetTransformatedObject(_text).XMLObject).Cast<MalyCSV.Item>().ToList();
                return CSV_Transformuj.ChunkBy(chunk);
            }
            catch 
            {
                return null;
            }

        }
    }
}
