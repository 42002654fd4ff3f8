/*
 * Parses the two AmaParts CSV feeds, products and product parameters, through the shared CSV
 * helper. Both methods use the same settings: UTF-8, a header row, double quotes, semicolons and a
 * fixed en-US culture. They differ only in the map and record class names and in the namespace
 * holding them. Unlike the AMA Europe connector, both pass every exception on to the caller.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ixraLio.objekty.online.AmaParts.DuzyCSV;
using ixraLio.objekty.online.AmaParts.ParametryCSV;
using ixraLio.TranformtionHelper;

namespace ixraLio.objekty.online.AmaParts
{
    internal class AmaPartsConnector
    {
        /// <summary>
        /// Reads the product CSV; any failure, including a missing file or a bad row, is passed
        /// on to the caller, so an error is not mistaken for an empty feed.
        /// </summary>
        public List<Produkty> PrzetworzDuzyCSV(string _file)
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
                csv.DefineNamespace("ixraLio.objekty.online.AmaParts.DuzyCSV");
                // The culture is created with useUserOverride set to false, so its number formats
                // ignore the current Windows user's regional settings.
                csv.DefineCultureInfo(new CultureInfo("en-US", false));

                string text = File.ReadAllText(_file);
                TranformtionHelper.ReturnObject results = csv.GetTransformatedObject(text);

                // Produkty here is the DuzyCSV class, the only Produkty namespace imported; the
                // final Cast throws InvalidCastException during ToList if the helper returns items
                // of another type.
                return results.XMLObject.Cast<object>().ToList().Cast<Produkty>().ToList();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same pipeline as PrzetworzDuzyCSV, mapped through ParametryMap; its catch only rethrows,
        /// so failures reach the caller unchanged.
        /// </summary>
        public List<Parametry> PrzetworzParametryCSV(string _file)
        {
            try
            {
                ixraLio.TranformtionHelper.CSV csv = new TranformtionHelper.CSV();
                csv.DefineRootElement("ParametryMap");
                csv.DefineItemElement("Parametry");
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineQuote('\"');
                csv.DefineDelimiter(";");
                csv.DefineNamespace("ixraLio.objekty.online.AmaParts.ParametryCSV");
                csv.DefineCultureInfo(new CultureInfo("en-US", false));

                string text = File.ReadAllText(_file);
                TranformtionHelper.ReturnObject results = csv.GetTransformatedObject(text);

                return results.XMLObject.Cast<object>().ToList().Cast<Parametry>().ToList();
            }
            catch (Exception)
            {
                throw;

            }

        }

    }
}
