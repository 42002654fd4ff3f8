/*
 * Parses the availability report saved by online.GetProduktyDuzyCSV into Item objects, using the
 * CSV helper configured for double-quoted, semicolon-delimited text with a header row. It then
 * passes the items and the chunk argument to ChunkBy, which returns them as sub-lists.
 */
using ixraLio.Helpers;
using CsvHelper;
using CsvHelper.Configuration;
using ixraLio.objekty.online.KtmBikes.DuzyCSV;
using ixraLio.TranformtionHelper;
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;

namespace ixraLio.objekty.online.KtmBikes
{
    class KtmBikesConnector
    {
        /// <summary>
        /// Any exception, from reading the file to a result element that is not an Item, is
        /// swallowed and yields null, so callers must check for null before iterating.
        /// </summary>
        public List<List<Item>> PrzetworzDuzyCSV(string _file, int chunk)
        {
            try
            {
                CSV csv = new CSV();

                csv.DefineRootElement("ItemMap");
                csv.DefineItemElement("Item");

                csv.DefineEncoding("UTF-8");
                csv.DefineQuote(Convert.ToChar("\""));
                csv.DefineDelimiter(";");
                csv.DefineFirstRowHeader(true);
                csv.DefineNamespace("ixraLio.objekty.online.KtmBikes.DuzyCSV");

                string inputText = File.ReadAllText(_file);
                
                TranformtionHelper.ReturnObject result = csv.GetTransformatedObject(inputText);

                return result.XMLObject.Cast<DuzyCSV.Item>().ToList().ChunkBy(chunk);
            }
            catch
            {
                return null;
            }
        }
    }
}
