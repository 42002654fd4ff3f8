/*
 * Turns four kinds of Rebel CSV export into typed item lists by configuring a CSV transformer and
 * casting what it produces. Each method builds a fresh CSV instance and sets the same root and
 * item element names, the double-quote character and the comma delimiter, plus its own encoding
 * and target namespace. It then reads the whole file into memory and passes the text to
 * GetTransformatedObject. The XMLObject sequence is cast to the Item type whose namespace equals
 * the configured one, so those two must be changed together.
 */
using ixraLio.TranformtionHelper;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.Rebel {
    class RebelConnector {
        public List<ixraLio.objekty.online.Rebel.Duzy.Item> PrzetworzProduktyDuzy(string _file) {
            CSV _transformation = new CSV();
            _transformation.DefineRootElement("ItemMap");
            _transformation.DefineItemElement("Item");
            _transformation.DefineEncoding("ISO-8859-2");
            _transformation.DefineQuote('"');
            _transformation.DefineDelimiter(",");
            _transformation.DefineFirstRowHeader(true);
            _transformation.DefineNamespace("ixraLio.objekty.online.Rebel.Duzy");
            // The file is read as ISO-8859-2 rather than with File.ReadAllText's default
            // detection, matching the DefineEncoding value above; a mismatch would garble
            // non-ASCII characters. Cast throws InvalidCastException if any produced object is not
            // this Item type.
            return _transformation.GetTransformatedObject(File.ReadAllText(_file, System.Text.Encoding.GetEncoding("ISO-8859-2"))).XMLObject.Cast<ixraLio.objekty.online.Rebel.Duzy.Item>().ToList();
        }

        /// <summary>
        /// Unlike the two product methods, this one and PrzetworzZdjecia never call
        /// DefineFirstRowHeader(true).
        /// </summary>
        public List<ixraLio.objekty.online.Rebel.Kategoria.Item> PrzetworzKategorie(string _file) {
            CSV _transformation = new CSV();
            _transformation.DefineRootElement("ItemMap");
            _transformation.DefineItemElement("Item");
            _transformation.DefineEncoding("UTF-8");
            _transformation.DefineQuote('"');
            _transformation.DefineDelimiter(",");
            _transformation.DefineNamespace("ixraLio.objekty.online.Rebel.Kategoria");
            return _transformation.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<ixraLio.objekty.online.Rebel.Kategoria.Item>().ToList();
        }

        public List<ixraLio.objekty.online.Rebel.Images.Item> PrzetworzZdjecia(string _file) {
            CSV _transformation = new CSV();
            _transformation.DefineRootElement("ItemMap");
            _transformation.DefineItemElement("Item");
            _transformation.DefineEncoding("UTF-8");
            _transformation.DefineQuote('"');
            _transformation.DefineDelimiter(",");
            _transformation.DefineNamespace("ixraLio.objekty.online.Rebel.Images");
            return _transformation.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<ixraLio.objekty.online.Rebel.Images.Item>().ToList();
        }

        public List<ixraLio.objekty.online.Rebel.MalyCSV.Item> PrzetworzProduktyMaly(string _file)
        {
            CSV _transformation = new CSV();
            _transformation.DefineRootElement("ItemMap");
            _transformation.DefineItemElement("Item");
            _transformation.DefineEncoding("UTF-8");
            _transformation.DefineQuote('"');
            _transformation.DefineDelimiter(",");
            _transformation.DefineFirstRowHeader(true);
            _transformation.DefineNamespace("ixraLio.objekty.online.Rebel.MalyCSV");
            return _transformation.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<ixraLio.objekty.online.Rebel.MalyCSV.Item>().ToList();
        }
    }
}
