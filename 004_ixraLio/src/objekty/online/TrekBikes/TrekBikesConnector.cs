/*
 * Turns a downloaded CSV file into batches of typed rows: each method configures the CSV
 * transformation helper for comma-delimited, double-quoted, UTF-8 text with a header row and
 * points it at the namespace holding the row types. It then reads the whole file into memory and
 * splits the cast rows into lists via ChunkBy. Any exception, from a missing file to a row that
 * cannot be cast, makes the method return null instead of throwing, so callers must check for
 * null.
 */
using ixraLio.objekty.online.TrekBikes.DuzyCSV;
using ixraLio.objekty.online.TrekBikes.MalyCSV;
using ixraLio.TranformtionHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.TrekBikes
{
    public class TrekBikesConnector
    {
        public List<List<DuzyCSV.Item>> PrzetworzDuzyCSV(string _file, int chunk)
        {
            try
            {
                CSV csv = new CSV();
                csv.DefineRootElement("ItemMap");
                csv.DefineItemElement("Item");
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineQuote('"');
                csv.DefineDelimiter(",");
                csv.DefineNamespace("ixraLio.objekty.online.TrekBikes.DuzyCSV");

                return csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject
                .Cast<DuzyCSV.Item>()
                .ToList()
                .ChunkBy(chunk);
            }
            catch (Exception ex)
            {
                return null;
            }
            
        }
        public List<List<MalyCSV.Item>> PrzetworzMalyCSV(string _file, int chunk)
        {
            try
            {
                CSV csv = new CSV();
                csv.DefineRootElement("ItemMap");
                csv.DefineItemElement("Item");
                csv.DefineEncoding("UTF-8");
                csv.DefineQuote('"');
                csv.DefineDelimiter(",");
                csv.DefineFirstRowHeader(true);
                csv.DefineNamespace("ixraLio.objekty.online.TrekBikes.MalyCSV");

                // Cast throws if any produced object is not a MalyCSV.Item, and the catch turns
                // that into null.
                return csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject
                .Cast<MalyCSV.Item>()
                .ToList()
                .ChunkBy(chunk);
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
