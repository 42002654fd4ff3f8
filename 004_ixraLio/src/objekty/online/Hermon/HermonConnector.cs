/*
 * Turns two semicolon-delimited CSV exports that have a header row into typed lists.
 * PrzetworzDuzyCSV returns product rows and PrzetworzKategorieCSV returns category rows. Each call
 * builds its own CSV transformer and sets the element names, delimiter, target namespace and
 * culture. It then passes the whole file text to the transformer and casts the returned XMLObject
 * item by item. No state is kept between calls.
 */
using ixraLio.objekty.online.Hermon.DuzyCSV;
using ixraLio.objekty.online.Hermon.KategorieCSV;
using ixraLio.TranformtionHelper;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Policy;
using System.Text;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Hermon
{
    class HermonConnector
    {
        /// <summary>
        /// Any failure to read or transform the file is passed on to the caller.
        /// </summary>
        public List<ixraLio.objekty.online.Hermon.DuzyCSV.Produkty> PrzetworzDuzyCSV(string _file)
        {
            try
            {
                ixraLio.TranformtionHelper.CSV _csv = new ixraLio.TranformtionHelper.CSV();
                _csv.DefineRootElement("ProduktyMap");
                _csv.DefineItemElement("Produkty");
                _csv.DefineEncoding("UTF-8");
                _csv.DefineFirstRowHeader(true);
                _csv.DefineDelimiter(";");
                _csv.DefineNamespace("ixraLio.objekty.online.Hermon.DuzyCSV");
                // Passing false turns off user overrides, so the transformer gets the stock en-US
                // settings whatever the machine's regional options are.
                _csv.DefineCultureInfo(new System.Globalization.CultureInfo("en-US", false));
                byte[] bytes = File.ReadAllBytes(_file);
                // The bytes are decoded with Encoding.Default, while the categories method lets
                // File.ReadAllText choose the encoding, so the same bytes can be read differently
                // by the two methods.
                string text = System.Text.Encoding.Default.GetString(bytes);
                // The cast throws if any item is not a Produkty; the catch below passes that on.
                return ((System.Collections.IEnumerable)_csv.GetTransformatedObject(text).XMLObject).Cast<ixraLio.objekty.online.Hermon.DuzyCSV.Produkty>().ToList();
            }
            catch
            {
                // A bare throw rethrows the same exception with its original stack trace intact.
                throw;
            }
        }

        public List<ixraLio.objekty.online.Hermon.KategorieCSV.Kategorie> PrzetworzKategorieCSV(string _file)
        {
            try
            {
                ixraLio.TranformtionHelper.CSV _csv = new ixraLio.TranformtionHelper.CSV();
                _csv.DefineRootElement("KategorieMap");
                _csv.DefineItemElement("Kategorie");
                _csv.DefineEncoding("UTF-8");
                _csv.DefineFirstRowHeader(true);
                _csv.DefineDelimiter(";");
                _csv.DefineNamespace("ixraLio.objekty.online.Hermon.KategorieCSV");
                _csv.DefineCultureInfo(new System.Globalization.CultureInfo("en-US", false));
                // If XMLObject is null, Enumerable.Cast throws ArgumentNullException, which also
                // reaches the caller through the rethrow.
                return ((System.Collections.IEnumerable)_csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject).Cast<ixraLio.objekty.online.Hermon.KategorieCSV.Kategorie>().ToList();
            }
            catch
            {
                throw;
            }
        }
    }
}
