/*
 * Parses the two CSV files into lists of Produkty and Stany through the CSV transformation helper.
 * Both are set up for a UTF-8, semicolon-delimited file with a header row, double-quote quoting
 * and en-US culture. The methods differ on failure: product parsing passes the exception to the
 * caller, while stock parsing returns an empty list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.MiroMark
{
    class MiroMarkConnector
    {
        /// <summary>
        /// Passes any failure on to the caller, so a missing, unreadable or malformed file is not
        /// taken for a file with no products.
        /// </summary>
        public List<Definicje.Produkty> PrzetworzProdukty(string _file)
        {
            try
            {
                TranformtionHelper.CSV t = new TranformtionHelper.CSV();
                // The root and item names are the map and record class names in the namespace set
                // below, and Cast throws if the parsed objects are of another type.
                t.DefineRootElement("ProduktyMap");
                t.DefineItemElement("Produkty");
                t.DefineEncoding("UTF-8");
                t.DefineFirstRowHeader(true);
                t.DefineQuote('\"');
                t.DefineDelimiter(";");
                t.DefineNamespace("ixraLio.objekty.online.MiroMark.Definicje");
                t.DefineCultureInfo(new System.Globalization.CultureInfo("en-US", false));
                return t.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<Definicje.Produkty>().ToList();
            }
            catch
            {
                throw;
            }
        }

        public List<Definicje.Stany> PrzetworzStany(string _file)
        {
            try
            {
                TranformtionHelper.CSV t = new TranformtionHelper.CSV();
                t.DefineRootElement("StanyMap");
                t.DefineItemElement("Stany");
                t.DefineEncoding("UTF-8");
                t.DefineFirstRowHeader(true);
                t.DefineQuote('\"');
                t.DefineDelimiter(";");
                t.DefineNamespace("ixraLio.objekty.online.MiroMark.Definicje");
                t.DefineCultureInfo(new System.Globalization.CultureInfo("en-US", false));
                return t.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<Definicje.Stany>().ToList();
            }
            catch
            {
                // Any failure, including a missing file, gives an empty list, which the caller
                // cannot tell apart from a file with no stock rows.
                return new List<Definicje.Stany>();
            }
        }
    }
}
