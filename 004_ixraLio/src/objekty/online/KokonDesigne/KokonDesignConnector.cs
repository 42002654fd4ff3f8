/*
 * Turns the supplier's two CSV files into typed rows in batches. The large product file uses a #
 * delimiter and DuzyCSV.Item, and the small stock file uses ; and MalyCSV.Item. Both methods read
 * the whole file into memory and hand the text to the CSV transformation helper, configured with
 * root ItemMap, element Item, UTF-8 and the target namespace. They then cast the result and cut it
 * into lists of up to chunk items.
 */
using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ixraLio.objekty.online.KokonDesigne.MalyCSV;
using ixraLio.TranformtionHelper;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Office2013.Excel;

namespace ixraLio.objekty.online.KokonDesigne  {
    class KokonDesignConnector {
        /// <summary>
        /// Returns null instead of throwing when reading, transforming or casting fails, so callers
        /// must test for null; the exception details are discarded.
        /// </summary>
        public List<List<objekty.online.KokonDesigne.DuzyCSV.Item>> PrzetworzDuzyCSV(string _file, int chunk) {
            try {

                string rawHTML = string.Empty;
                ixraLio.TranformtionHelper.CSV csv = new ixraLio.TranformtionHelper.CSV();

                csv.DefineRootElement("ItemMap");
                csv.DefineItemElement("Item");
                csv.DefineEncoding("UTF-8");
                csv.DefineDelimiter("#");
                csv.DefineNamespace("ixraLio.objekty.online.KokonDesigne.DuzyCSV");

                // File.OpenText decodes the file as UTF-8, honouring a byte-order mark, before the
                // helper sees the text.
                using (var reader = System.IO.File.OpenText(_file)) {
                    rawHTML = reader.ReadToEnd();
                }
                TranformtionHelper.ReturnObject map = csv.GetTransformatedObject(rawHTML);
                var z = map.XMLObject.Cast<objekty.online.KokonDesigne.DuzyCSV.Item>().ToList();
                var chunks = z.ChunkBy(chunk);
                return chunks;
            }
            catch (Exception ex) {
                return null;
            }

        }
        public List<List<objekty.online.KokonDesigne.MalyCSV.Item>> PrzetworzMalyCSV(string _file,int chunk) {
            try {
                string rawHTML = string.Empty;
                ixraLio.TranformtionHelper.CSV csv = new ixraLio.TranformtionHelper.CSV();

                csv.DefineRootElement("ItemMap");
                csv.DefineItemElement("Item");
                csv.DefineEncoding("UTF-8");
                // Uses the same pipeline as PrzetworzDuzyCSV; only the delimiter, target namespace
                // and item type differ, and failures likewise yield null.
                csv.DefineDelimiter(";");
                csv.DefineNamespace("ixraLio.objekty.online.KokonDesigne.MalyCSV");

                using (var reader = System.IO.File.OpenText(_file)) {
                    rawHTML = reader.ReadToEnd();
                }
                TranformtionHelper.ReturnObject map = csv.GetTransformatedObject(rawHTML);
                var z = map.XMLObject.Cast<objekty.online.KokonDesigne.MalyCSV.Item>().ToList();
                var chunks = z.ChunkBy(chunk);
                return chunks;
            }
            catch(Exception ex) {
                return null;
            }

        }

    }
}
