/*
 * Turns downloaded Ingram files into objects. The two CSV readers configure the same transformer
 * for semicolon-delimited, double-quoted UTF-8 text and differ only in the namespace and the item
 * type they cast to; the XML reader deserializes the product-details document. The CSV readers
 * load the whole file into memory, cast every transformed object and split the list with ChunkBy,
 * and any exception ends in null. Callers therefore have to test the CSV result for null, while
 * the XML reader lets errors propagate.
 */
using ixraLio.ExtensionMethods;
using ixraLio.Helpers;
using ixraLio.objekty.online.Ingram.DuzyCSV;
using ixraLio.TranformtionHelper;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.Ingram
{
    public class IngramConnector
    {
        public List<List<DuzyCSV.Item>> PrzetworzDuzyCSV(string _file, int chunk)
        {
            try
            {
                var CSVTransformator = new CSV();
                CSVTransformator.DefineRootElement("ItemMap");
                CSVTransformator.DefineItemElement("Item");
                CSVTransformator.DefineEncoding("UTF-8");
                CSVTransformator.DefineQuote('\"');
                CSVTransformator.DefineDelimiter(";");
                CSVTransformator.DefineNamespace("ixraLio.objekty.online.Ingram.DuzyCSV");
                string csv = File.ReadAllText(_file);
                var list = CSVTransformator.GetTransformatedObject(csv);
                // Cast throws InvalidCastException on any object that is not a DuzyCSV.Item; that
                // lands in the catch and gives null, never a partial list.
                return list.XMLObject.Cast<DuzyCSV.Item>().ToList().ChunkBy(chunk);

            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Same steps as PrzetworzDuzyCSV, but the items are cast to KategorieCSV.Item; catching
        /// Exception here catches the same failures as the bare catch above.
        /// </summary>
        public List<List<KategorieCSV.Item>> PrzetworzKategorieCSV(string _file, int chunk)
        {
            try
            {
                var CSVTransformator = new CSV();
                CSVTransformator.DefineRootElement("ItemMap");
                CSVTransformator.DefineItemElement("Item");
                CSVTransformator.DefineEncoding("UTF-8");
                CSVTransformator.DefineQuote('\"');
                CSVTransformator.DefineDelimiter(";");
                CSVTransformator.DefineNamespace("ixraLio.objekty.online.Ingram.KategorieCSV");
                string csv = File.ReadAllText(_file);
                var list = CSVTransformator.GetTransformatedObject(csv);
                return list.XMLObject.Cast<KategorieCSV.Item>().ToList().ChunkBy(chunk);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Unlike the CSV methods, this has no catch. A bad file throws, and a document with no
        /// product elements gives an empty list.
        /// </summary>
        public List<DuzyXML3.ArrayOfProductDetailsResponseProductProductDetailsResponseProduct> PrzetworzDuzyXML(string _file)
        {
            var model = ConversionHelper.XMLToObject<DuzyXML3.ArrayOfProductDetailsResponseProduct>(_file);
            if (model.ProductDetailsResponseProduct == null)
                return new List<DuzyXML3.ArrayOfProductDetailsResponseProductProductDetailsResponseProduct>();
            return model.ProductDetailsResponseProduct.ToList();
        }

    }
}
