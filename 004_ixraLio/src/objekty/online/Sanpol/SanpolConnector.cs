/*
 * Parses a semicolon-separated, quote-aware, headerless file into Produkty records with the
 * project CSV helper, using en-US culture. Any failure, from reading the file to casting results,
 * returns an empty list, so callers cannot tell an error from an empty file.
 */
using System.Collections.Generic;
using System.IO;
using ixraLio.Helpers;
using ixraLio.objekty.online.Sanpol.DuzyCSV;
using ixraLio.TranformtionHelper;
using System.Linq;



namespace ixraLio.objekty.online.Sanpol

{
    class SanpolConnector
    {
        public List<Produkty> PrzetworzDuzyCSV(string _file)
        {
            try
            {
                CSV parser = new CSV();

                parser.DefineRootElement("ProduktyMap");
                parser.DefineItemElement("Produkty");
                parser.DefineEncoding("UTF-8");
                parser.DefineFirstRowHeader(false);
                parser.DefineQuote('"');
                parser.DefineDelimiter(";");
                parser.DefineNamespace("ixraLio.objekty.online.Sanpol.DuzyCSV");
                parser.DefineCultureInfo(new System.Globalization.CultureInfo("en-US", false));

                // File.ReadAllText decodes the bytes itself, as UTF-8 unless a byte-order mark
                // says otherwise, before the parser receives the text.
                return parser.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<Produkty>().ToList();

            }
            catch
            {
                return new List<Produkty>();
            }
        }

    }
}
