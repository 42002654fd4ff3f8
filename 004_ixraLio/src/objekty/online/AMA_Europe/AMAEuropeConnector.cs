/*
 * Reads a semicolon-separated product CSV from disk and returns its rows as Produkty objects,
 * using the shared CSV helper set up for UTF-8, a header row, double-quote quoting and a fixed
 * en-US culture. Any exception, from reading the file through the final cast, is swallowed and
 * yields an empty list, so a failed read and an empty feed look the same to the caller.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ixraLio.objekty.online.AMA_Europe.Definicje;
using ixraLio.TranformtionHelper;

namespace ixraLio.objekty.online.AMA_Europe
{
    internal class AMAEuropeConnector
    {
        public List<Produkty> PrzetworzProdukty(string _file)
        {
            try
            {
                ixraLio.TranformtionHelper.CSV csv = new TranformtionHelper.CSV();
                csv.DefineRootElement("ProduktyMap");
                csv.DefineItemElement("Produkty");
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineQuote('\"');
                csv.DefineDelimiter(";");
                csv.DefineNamespace("ixraLio.objekty.online.AMA_Europe.Definicje");
                csv.DefineCultureInfo(new CultureInfo("en-US", false));

                string text = File.ReadAllText(_file);
                TranformtionHelper.ReturnObject results = csv.GetTransformatedObject(text);

                return results.XMLObject.Cast<object>().ToList().Cast<Produkty>().ToList();
            }
            catch
            {
                return new List<Produkty>();
            }
        }
    }
}
