/*
 * Parses a semicolon-delimited UTF-8 file into Item objects through the CSV helper. It then passes
 * the list to ChunkBy with the given chunk size and returns its groups. Any failure returns null.
 */
using Chilkat;
using CsvHelper;
using CsvHelper.Configuration.Attributes;
using ixraLio.objekty.online.JMK.DuzyCSV;
using ixraLio.TranformtionHelper;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Telerik.WinControls.UI;

namespace ixraLio.objekty.online.JMK
{
    internal class JmkConnector
    {
        public List<List<Item>> PrzetworzDuzyCSV(string _file, int chunk)
        {
            try
            {

                CSV csv = new CSV();

                csv.DefineRootElement("ItemMap");
                csv.DefineItemElement("Item");
                csv.DefineEncoding("UTF-8");
                // Double quotes let a quoted field contain semicolons without being split.
                csv.DefineQuote('"');
                csv.DefineDelimiter(";");
                csv.DefineNamespace("ixraLio.objekty.online.JMK.DuzyCSV");

                var _objects = csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<Item>().ToList();

                return _objects.ChunkBy(chunk);

            }
            catch
            {
                // A missing file, a bad row and a failed cast all end here alike, and the cause is
                // dropped.
                return null;

            }
        }


    }
}
