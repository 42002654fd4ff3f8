using ixraLio.objekty.online.Italiano.DuzyCSV;
using ixraLio.objekty.online.Italiano.ParametryCSV;
using ixraLio.objekty.online.JMK.DuzyCSV;
using ixraLio.TranformtionHelper;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.Italiano
{
    internal class ItalianoConnector
    {
        /// <summary>
        /// Parses the product feed, whose first row holds the column names that ProduktyMap
        /// matches. A read or parse failure is passed on to the caller.
        /// </summary>
        public List<Produkty> PrzetworzDuzyCSV(string _file)
        {
            try
            {

                CSV csv = new CSV();

                csv.DefineRootElement("ProduktyMap");
                csv.DefineItemElement("Produkty");
                csv.DefineEncoding("UTF-8");
                // The header row is required here because the maps bind by column name, not by
                // position.
                csv.DefineFirstRowHeader(true);
                csv.DefineQuote('"');
                csv.DefineDelimiter(";");
                csv.DefineNamespace("ixraLio.objekty.online.Italiano.DuzyCSV");
                // A fixed en-US culture keeps parsing the same whatever the machine's regional
                // settings are.
                csv.DefineCultureInfo(new CultureInfo("en-US", false));

                var _objects = csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<Produkty>().ToList();

                return _objects;

            }
            catch
            {
                throw;

            }
        }

        /// <summary>
        /// Parses the parameter feed, with one row per product and parameter pair. Like the product
        /// parse, any failure is passed on to the caller.
        /// </summary>
        public List<Parametry> PrzetworzParametryCSV(string _file)
        {
            try
            {

                CSV csv = new CSV();

                csv.DefineRootElement("ParametryMap");
                csv.DefineItemElement("Parametry");
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineQuote('"');
                csv.DefineDelimiter(";");
                csv.DefineNamespace("ixraLio.objekty.online.Italiano.ParametryCSV");
                csv.DefineCultureInfo(new CultureInfo("en-US", false));

                var _objects = csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<Parametry>().ToList();

                return _objects;

            }
            catch (Exception)
            {
                throw;

            }

        }

    }

}
