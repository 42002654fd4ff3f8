/*
 * Turns supplier feed files into typed objects. The XML feeds go through
 * ConversionHelper.XMLToObject, and the large CSV is read line by line in batches through a CSV
 * converter. The methods share no state and can be called in any order. Failure handling differs
 * per method: PrzetworzParametryXML swallows errors and returns what it has collected,
 * PrzetworzDuzyCSV returns null, and the other methods let exceptions reach the caller.
 */
using CsvHelper.Configuration;
using ixraLio.Helpers;
using ixraLio.objekty.online.TransferMultisortElektronik.DuzyCSV;
using ixraLio.objekty.online.TransferMultisortElektronik.DuzyXML;
using ixraLio.objekty.online.TransferMultisortElektronik.KategorieXML;
using ixraLio.objekty.online.TransferMultisortElektronik.MalyXML;
using ixraLio.TranformtionHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ixraLio.objekty.online.TransferMultisortElektronik.ParametryXML;

namespace ixraLio.objekty.online.TransferMultisortElektronik
{
    class TransferMultisortElektronikConnector
    {
        public root PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<root>(file);
        }

        /// <summary>
        /// Flattens the nested Produkty collection, where each entry is itself a sequence of
        /// products, into one list. Any exception is swallowed, so a parse failure gives an empty
        /// list and a failure mid-loop gives the products added so far.
        /// </summary>
        public List<TMEParametryProductListProduct> PrzetworzParametryXML(string file)
        {
            List<TMEParametryProductListProduct> result = new List<TMEParametryProductListProduct>();

            try
            {
                var o = ConversionHelper.XMLToObject<TMEParametry>(file);

                foreach (var p in o.Produkty)
                {
                    foreach (var _p in p)
                    {
                        result.Add(_p);
                    }
                }
            }
            catch (Exception e)
            {

            }


            return result;
        }

        /// <summary>
        /// Reads the price and stock XML with the same flattening as PrzetworzParametryXML.
        /// Failures are not swallowed; they reach the caller.
        /// </summary>
        public List<TMECenyStanyProductListProduct> PrzetworzMalyXML(string file)
        {
            List<TMECenyStanyProductListProduct> result = new List<TMECenyStanyProductListProduct>();

            try
            {
                var o = ConversionHelper.XMLToObject<TMECenyStany>(file);


                foreach (var p in o.Produkty)
                {
                    foreach (var _p in p)
                    {
                        result.Add(_p);
                    }
                }
            }
            catch (Exception e)
            {
                // A bare throw keeps the original stack trace; the catch adds nothing else.
                throw;
            }


            return result;
        }

        public responseData PrzetworzKategorie(string file )
        {
            var o = ConversionHelper.XMLToObject<response>(file);

            return o.Data;


        }

        /// <summary>
        /// Buffers lines and converts them every 1000 data rows, re-adding the header so each batch
        /// parses on its own. With i counting from 0 on the header, the first conversion at i =
        /// 1000 covers the header plus rows 1 to 1000, and the next at i = 2000 covers the header
        /// plus rows 1001 to 2000.
        /// </summary>
        public List<List<Item>> PrzetworzDuzyCSV(string _file, int chunk)
        {
            try
            {
                CSV C_Obj = new CSV();
                C_Obj.DefineRootElement("ItemMap");
                C_Obj.DefineItemElement("Item");
                C_Obj.DefineEncoding("UTF-8");
                C_Obj.DefineDelimiter(",");
                C_Obj.DefineNamespace("ixraLio.objekty.online.TransferMultisortElektronik.DuzyCSV");

                List<Item> GlobalResult = new List<Item>();

                bool isFirst = true;
                string firstLine = string.Empty;

                StringBuilder sb = new StringBuilder();

                // FileShare.ReadWrite lets the open succeed while another process still holds the
                // file for writing.
                using (var fs = System.IO.File.Open(_file, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                using (var bs = new System.IO.BufferedStream(fs))
                using (var sr = new System.IO.StreamReader(bs))
                {
                    string line;
                    int i = 0;
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (isFirst)
                        {
                            firstLine = line;
                            isFirst = false;
                        }
                        sb.AppendLine(line);
                        if (i % 1000 == 0 && i > 0)
                        {
                            ReturnObject result = C_Obj.GetTransformatedObject(sb.ToString());

                            // Cast<Item> throws if a converted record is not an Item, and the
                            // outer catch turns that into a null result.
                            GlobalResult.AddRange(result.XMLObject.Cast<Item>().ToList());


                            sb.Clear();
                            sb.AppendLine(firstLine);
                        }

                        i++;
                    }
                }

                string csvContent = sb.ToString();
                // After a batch the buffer holds only the header and one newline, so a longer
                // buffer means rows remain. For a header plus 2499 rows, batches fire at i = 1000
                // and 2000 and the last 499 rows are converted here; with exactly 2000 rows the
                // buffer is only the header and this is skipped.
                if (csvContent.Length > firstLine.Length + Environment.NewLine.Length)
                {
                    ReturnObject result = C_Obj.GetTransformatedObject(csvContent);

                    GlobalResult.AddRange(result.XMLObject.Cast<Item>().ToList());
                }

                // The batch size of 1000 above is unrelated to chunk; the combined list reaches
                // ChunkBy only after the whole file is read.
                return GlobalResult.ChunkBy<Item>(chunk);
            }
            catch (Exception e)
            {
                // Any failure, such as a missing file or a bad batch, discards batches already
                // converted and returns null, so callers must check for null.
                return null;
            }
        }
    }
}
