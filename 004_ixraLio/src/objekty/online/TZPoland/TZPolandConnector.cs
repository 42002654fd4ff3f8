/*
 * Turns downloaded TZPoland CSV files into lists of the row classes from Definicje. Both methods
 * set up the same semicolon-separated, double-quoted UTF-8 format with a header row, differing
 * only in the map and row type they name. Any exception gives an empty list.
 */
using ixraLio.objekty.online.TZPoland.Definicje;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.TZPoland
{
    class TZPolandConnector
    {
    

        /// <summary>
        /// Returns an empty list on any exception, such as a missing file or a bad cell, so a
        /// caller cannot tell a failed read from an empty feed.
        /// </summary>
        public List<Produkty> PrzetworzProdukty(string _file)
        {
            try
            {
                TranformtionHelper.CSV CSV = new TranformtionHelper.CSV();
                CSV.DefineRootElement("ProduktyMap");
                CSV.DefineItemElement("Produkty");
                CSV.DefineEncoding("UTF-8");
                CSV.DefineFirstRowHeader(true);
                CSV.DefineQuote('"');
                CSV.DefineDelimiter(";");
                CSV.DefineNamespace("ixraLio.objekty.online.TZPoland.Definicje");
                // Only the product path sets en-US, which gives "." as the decimal point when
                // Price is read.
                CSV.DefineCultureInfo(new System.Globalization.CultureInfo("en-US", false));
                // The whole file is read into memory; the helper's XMLObject is enumerated and
                // cast to Produkty, so it must hold Produkty items.
                return ((System.Collections.IEnumerable)CSV.GetTransformatedObject(File.ReadAllText(_file)).XMLObject).Cast<Produkty>().ToList();
            }
            catch (Exception)
            {
                return new List<Produkty>();
            }
        }

        public List<Small> PrzetworzSmall(string _file)
        {
            try
            {
                TranformtionHelper.CSV CSV = new TranformtionHelper.CSV();
                CSV.DefineRootElement("SmallMap");
                CSV.DefineItemElement("Small");
                CSV.DefineEncoding("UTF-8");
                CSV.DefineFirstRowHeader(true);
                CSV.DefineQuote('"');
                CSV.DefineDelimiter(";");
                CSV.DefineNamespace("ixraLio.objekty.online.TZPoland.Definicje");
                // Same steps as PrzetworzProdukty but without a culture setting, casting to Small.
                return ((System.Collections.IEnumerable)CSV.GetTransformatedObject(File.ReadAllText(_file)).XMLObject).Cast<Small>().ToList();
            }
            catch (Exception)
            {
                return new List<Small>();
            }
        }
    }
}
