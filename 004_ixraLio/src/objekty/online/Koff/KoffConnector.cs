/*
 * Parses the Koff product and stock CSV files into lists of Item objects through the project's CSV
 * converter. The two methods configure the converter the same way except for the namespace string.
 * Each reads the whole file as text, converts it, and casts the results to its own Item type. Any
 * exception, from a missing file to a failed cast, is swallowed and null is returned, so callers
 * must test for null as well as for an empty list.
 */
using ixraLio.objekty.online.Koff.DuzyCSV;
using ixraLio.objekty.online.Koff.StanyCSV;
using ixraLio.TranformtionHelper;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.Koff
{
    class KoffConnector
    {
        public List<ixraLio.objekty.online.Koff.DuzyCSV.Item> PrzetworzDuzy(string _file, int chunk)
        {
            try
            {
                CSV _convertor = new CSV();

                _convertor.DefineRootElement("ItemMap");
                _convertor.DefineItemElement("Item");
                _convertor.DefineEncoding("UTF-8");
                _convertor.DefineQuote('"');
                _convertor.DefineFirstRowHeader(true);
                _convertor.DefineDelimiter(",");
                _convertor.DefineNamespace("ixraLio.objekty.online.Koff.DuzyCSV");

                // ReadAllText loads the entire file into memory at once, so memory use grows with
                // the size of the feed.
                var _object = _convertor.GetTransformatedObject(File.ReadAllText(_file));

                // Cast throws if any converted object is not a DuzyCSV.Item, and the catch below
                // turns that into null.
                return _object.XMLObject.Cast<ixraLio.objekty.online.Koff.DuzyCSV.Item>().ToList();
            }
            catch
            {
                return null;
            }
        }

        public List<ixraLio.objekty.online.Koff.StanyCSV.Item> PrzetworzStany(string _file, int chunk)
        {
            try
            {
                CSV _convertor = new CSV();

                _convertor.DefineRootElement("ItemMap");
                _convertor.DefineItemElement("Item");
                _convertor.DefineEncoding("UTF-8");
                _convertor.DefineQuote('"');
                _convertor.DefineFirstRowHeader(true);
                _convertor.DefineDelimiter(",");
                _convertor.DefineNamespace("ixraLio.objekty.online.Koff.StanyCSV");

                var _object = _convertor.GetTransformatedObject(File.ReadAllText(_file));

                // Same cast rule as the product method, here against StanyCSV.Item.
                return _object.XMLObject.Cast<ixraLio.objekty.online.Koff.StanyCSV.Item>().ToList();
            }
            catch
            {
                return null;
            }
        }
    }
}
