/*
 * Reads a semicolon-delimited, double-quoted UTF-8 CSV file and converts it through the CSV helper
 * into DuzyCSV.Item objects. ChunkBy then splits that list into groups. The namespace given to the
 * helper must hold Item for the cast to work. Any failure yields null rather than an exception.
 */
using ixraLio.TranformtionHelper;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.AutoMati
{                                   
    internal class AutoMatiConnector
    {
        public List<List<DuzyCSV.Item>> PrzetworzDuzyCSV(string _file, int chunk)
        {
            try
            {
                CSV toEmoHelper = new CSV();
                toEmoHelper.DefineRootElement("ItemMap");
                toEmoHelper.DefineItemElement("Item");
                toEmoHelper.DefineEncoding("UTF-8");
                toEmoHelper.DefineQuote('\"');
                toEmoHelper.DefineDelimiter(";");
                toEmoHelper.DefineNamespace("ixraLio.objekty.online.AutoMati.DuzyCSV");

                string sCSR = File.ReadAllText(_file);
                var obj = toEmoHelper.GetTransformatedObject(sCSR);
                List<DuzyCSV.Item> produkt = ((System.Collections.IEnumerable)obj.XMLObject).Cast<DuzyCSV.Item>().ToList();
                return produkt.ChunkBy(chunk);
            }
            catch
            {
                // Callers must test for null. A missing file, a bad row or a failed cast all end
                // here, and no error text is kept.
                return null;
            }

        }
    }
} 
