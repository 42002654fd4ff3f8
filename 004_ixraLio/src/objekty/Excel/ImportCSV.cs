/*
 * Turns a semicolon-separated CSV file into a list of StanMinimalny.Item objects. It configures
 * the CSV transformation helper, then casts the helper's result to that type. Every failure is
 * reported through errMsg, and an empty list is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.Excel
{
    public class ImportCSV
    {
        public static List<StanMinimalny.Item> PrzetworzStanMinimalny(string _file, ref string errMsg)
        {
            try
            {
                ixraLio.TranformtionHelper.CSV csV = new ixraLio.TranformtionHelper.CSV();
                csV.DefineRootElement("ItemMap");
                csV.DefineItemElement("Item");
                csV.DefineEncoding("UTF-8");
                csV.DefineQuote('\"');
                csV.DefineFirstRowHeader(true);
                csV.DefineDelimiter(";");
                csV.DefineNamespace("ixraLio.objekty.Excel.StanMinimalny");

                // Reads the whole file as text. Any read, transform or cast failure lands in the
                // catch below, including an element that is not an Item, which throws while ToList
                // enumerates.
                return ((System.Collections.IEnumerable)csV.GetTransformatedObject(System.IO.File.ReadAllText(_file)).XMLObject).Cast<StanMinimalny.Item>().ToList();
            }
            catch (Exception ex)
            {
                // errMsg is written only here, so on success it keeps whatever value the caller
                // passed in.
                errMsg = ex.Message;
                return new List<StanMinimalny.Item>();
            }
        }

        public class SKU
        {
        }
    }
}
