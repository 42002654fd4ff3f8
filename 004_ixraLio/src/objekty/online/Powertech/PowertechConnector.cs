/*
 * Reads the whole Powertech CSV into memory and turns it into Item objects through the project's
 * CSV transformer. The file is read as UTF-8, with ; between fields, " as the quote and no header
 * row.
 */
using CsvHelper.Configuration;
using ixraLio.objekty.online.Powertech.DuzyCSV;
using ixraLio.TranformtionHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.Powertech
{
    class PowertechConnector
    {
        public List<Item> PrzetworzDuzyCSV(String _file, int chunk)
        {
            try
            {
                var powertech = new CSV();
                powertech.DefineRootElement("ItemMap");
                powertech.DefineItemElement("Item");
                powertech.DefineEncoding("UTF-8");
                // @"""" is a one-character verbatim string, so Convert.ToChar yields the double
                // quote.
                powertech.DefineQuote(Convert.ToChar(@""""));
                powertech.DefineFirstRowHeader(false);
                powertech.DefineDelimiter(";");
                // ItemMap, Item and this namespace are named by string, so they must match the
                // types in DuzyCSV.
                powertech.DefineNamespace("ixraLio.objekty.online.Powertech.DuzyCSV");
                return powertech.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<Item>().ToList();

            }
            catch (Exception)
            {
                // Any failure, whether a missing file, a bad row or a cast, returns an empty list,
                // just as an empty feed would.
                return new List<Item>();
            }

        }
    }
}
