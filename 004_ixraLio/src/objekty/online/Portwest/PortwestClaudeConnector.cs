/*
 * Turns each supplier CSV export into a list of typed records, with one public method per file
 * kind and no state kept between calls. Most methods set up a fresh CSV helper, give it a ClassMap
 * name as the root element, the record class name as the item element and the namespace that holds
 * both, then read the whole file as text and cast the returned XMLObject entries to the record
 * type. The certificates reader instead splits lines by hand, since each of its rows ends in a
 * variable number of standard columns gathered into a list.
 */
using CsvHelper.Configuration;
using CsvHelper.TypeConversion;
using ixraLio.TranformtionHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telerik.WinControls.UI;

namespace ixraLio.objekty.online.Portwest
{
    /// <summary>
    /// Reads the supplier's CSV exports into typed records. Every reader passes any failure, such
    /// as a missing file or a bad header, on to the caller.
    /// </summary>
    class PortwestClaudeConnector
    {
        /// <summary>
        /// Reads rows into Definicje.Produkty through ProduktyMap, which belongs to the Definicje
        /// namespace. Stock-level rows are read by PrzetworzStanyMagazynowe.
        /// </summary>
        public List<Definicje.Produkty> PrzetworzSoh(string _file)
        {
            try
            {
                CSV csv = new CSV();
                csv.DefineRootElement("ProduktyMap");
                csv.DefineItemElement("Produkty");
                // UTF-8, a header row, a double quote and a comma delimiter make up the
                // configuration repeated in most of the readers below.
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineQuote('"');
                csv.DefineDelimiter(",");
                csv.DefineNamespace("ixraLio.objekty.online.Portwest.Definicje");

                // File.ReadAllText loads the whole file into one string before parsing. Cast
                // throws InvalidCastException, raised when ToList runs, if any entry is not a
                // Definicje.Produkty.
                return csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<Definicje.Produkty>().ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same pipeline as PrzetworzSoh, with the ProduktyAlternatywneTlumaczenia map and record
        /// type.
        /// </summary>
        public List<Definicje.ProduktyAlternatywneTlumaczenia> PrzetworzDownloadProductSheet(string _file)
        {
            try
            {
                CSV csv = new CSV();
                csv.DefineRootElement("ProduktyAlternatywneTlumaczeniaMap");
                csv.DefineItemElement("ProduktyAlternatywneTlumaczenia");
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineQuote('"');
                csv.DefineDelimiter(",");
                csv.DefineNamespace("ixraLio.objekty.online.Portwest.Definicje");

                return csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<Definicje.ProduktyAlternatywneTlumaczenia>().ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same pipeline again, for Definicje.Opisy rows through OpisyMap.
        /// </summary>
        public List<Definicje.Opisy> PrzetworzOpisy(string _file)
        {
            try
            {
                CSV csv = new CSV();
                csv.DefineRootElement("OpisyMap");
                csv.DefineItemElement("Opisy");
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineQuote('"');
                csv.DefineDelimiter(",");
                csv.DefineNamespace("ixraLio.objekty.online.Portwest.Definicje");

                return csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<Definicje.Opisy>().ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public List<Definicje.Parametry> PrzetworzCertyfikaty(string _file)
        {
            try
            {
                var result = new List<Definicje.Parametry>();

                // Skip(1) drops the header row. File.ReadLines streams the rest, and every later
                // line, blank ones included, yields one record.
                foreach (var line in File.ReadLines(_file).Skip(1))
                {
                    var record = new Definicje.Parametry();

                    // Fields come from a plain split on every comma that takes no account of
                    // quotes, and the surrounding quotes are stripped from each piece afterwards.
                    var fields = line.Split(',').ToList();

                    // ElementAtOrDefault returns null when the row is too short, and
                    // IsNullOrWhiteSpace treats that like a blank field, so the property is left
                    // unset.
                    if (!string.IsNullOrWhiteSpace(fields.ElementAtOrDefault(0)))
                    {
                        // Trim runs before Trim('"'), so spaces outside the quotes go first and
                        // spaces inside stay: '  " X "  ' becomes ' X '.
                        record.Style = fields.ElementAtOrDefault(0).Trim().Trim('"');
                    }

                    if (!string.IsNullOrWhiteSpace(fields.ElementAtOrDefault(1)))
                    {
                        record.TestHouse = fields.ElementAtOrDefault(1).Trim().Trim('"');
                    }

                    if (!string.IsNullOrWhiteSpace(fields.ElementAtOrDefault(2)))
                    {
                        record.CertNo = fields.ElementAtOrDefault(2).Trim().Trim('"');
                    }

                    // Every field from the fourth on is a standard, and blank ones are dropped.
                    // For example, Style,Lab,123,EN 1,,EN 2 gives Standards [EN 1, EN 2], and a
                    // row with three fields or fewer gives an empty list.
                    record.Standards = fields.Skip(3).Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => s.Trim().Trim('"')).ToList();

                    // The record is added even when every field was blank, so an empty line
                    // produces a Parametry with Style left unset.
                    result.Add(record);
                }

                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads rows into Definicje.OpisMaterialy through OpisMaterialyMap. This is the last
        /// reader whose types come from the Definicje namespace; the readers after it use
        /// DefinicjeNew.
        /// </summary>
        public List<Definicje.OpisMaterialy> PrzetworzMaterialyOdziez(string _file)
        {
            try
            {
                CSV csv = new CSV();
                csv.DefineRootElement("OpisMaterialyMap");
                csv.DefineItemElement("OpisMaterialy");
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineQuote('"');
                csv.DefineDelimiter(",");
                csv.DefineNamespace("ixraLio.objekty.online.Portwest.Definicje");

                return csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<Definicje.OpisMaterialy>().ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads Item and SoH rows through StanMagazynowyMap from DefinicjeNew.
        /// </summary>
        public List<DefinicjeNew.StanMagazynowy> PrzetworzStanyMagazynowe(string _file)
        {
            try
            {
                // This reader and both barcode readers never call DefineQuote, unlike the readers
                // around them, so whatever the helper does without a quote setting applies here.
                CSV csv = new CSV();
                csv.DefineRootElement("StanMagazynowyMap");
                csv.DefineItemElement("StanMagazynowy");
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineDelimiter(",");
                csv.DefineNamespace("ixraLio.objekty.online.Portwest.DefinicjeNew");

                return csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<DefinicjeNew.StanMagazynowy>().ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads barcode rows in the Essential header layout. Both barcode readers use the item
        /// element KodyKreskowe and differ only in the root element, which names the map.
        /// </summary>
        public List<DefinicjeNew.KodyKreskowe> PrzetworzKodyKreskoweEssential(string _file)
        {
            try
            {
                CSV csv = new CSV();
                csv.DefineRootElement("KodyKreskoweEssentialMap");
                csv.DefineItemElement("KodyKreskowe");
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineDelimiter(",");
                csv.DefineNamespace("ixraLio.objekty.online.Portwest.DefinicjeNew");

                return csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<DefinicjeNew.KodyKreskowe>().ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public List<DefinicjeNew.KodyKreskowe> PrzetworzKodyKreskoweBase(string _file)
        {
            try
            {
                CSV csv = new CSV();
                // KodyKreskoweBaseMap is the only difference from the Essential reader, and that
                // map leaves GtinCode unmapped.
                csv.DefineRootElement("KodyKreskoweBaseMap");
                csv.DefineItemElement("KodyKreskowe");
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineDelimiter(",");
                csv.DefineNamespace("ixraLio.objekty.online.Portwest.DefinicjeNew");

                return csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<DefinicjeNew.KodyKreskowe>().ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads price-list rows into DefinicjeNew.Cennik, and from this reader on the double quote
        /// is set again.
        /// </summary>
        public List<DefinicjeNew.Cennik> PrzetworzCennik(string _file)
        {
            try
            {
                CSV csv = new CSV();
                csv.DefineRootElement("CennikMap");
                csv.DefineItemElement("Cennik");
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineQuote('"');
                csv.DefineDelimiter(",");
                csv.DefineNamespace("ixraLio.objekty.online.Portwest.DefinicjeNew");

                return csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<DefinicjeNew.Cennik>().ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads footwear material rows through the seven-column MaterialyObuwieMap.
        /// </summary>
        public List<DefinicjeNew.MaterialyObuwie> PrzetworzMaterialyObuwie(string _file)
        {
            try
            {
                CSV csv = new CSV();
                csv.DefineRootElement("MaterialyObuwieMap");
                csv.DefineItemElement("MaterialyObuwie");
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineQuote('"');
                csv.DefineDelimiter(",");
                csv.DefineNamespace("ixraLio.objekty.online.Portwest.DefinicjeNew");

                return csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<DefinicjeNew.MaterialyObuwie>().ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same as PrzetworzMaterialyObuwie but with the thirteen-column extended map. The two
        /// readers return different, unrelated types.
        /// </summary>
        public List<DefinicjeNew.MaterialyObuwieRozszerzone> PrzetworzMaterialyObuwieRozszerzone(string _file)
        {
            try
            {
                CSV csv = new CSV();
                csv.DefineRootElement("MaterialyObuwieRozszerzoneMap");
                csv.DefineItemElement("MaterialyObuwieRozszerzone");
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineQuote('"');
                csv.DefineDelimiter(",");
                csv.DefineNamespace("ixraLio.objekty.online.Portwest.DefinicjeNew");

                return csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<DefinicjeNew.MaterialyObuwieRozszerzone>().ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads rows with up to six material and info pairs through MaterialyPozostaleMap.
        /// </summary>
        public List<DefinicjeNew.MaterialyPozostale> PrzetworzMaterialyPozostale(string _file)
        {
            try
            {
                CSV csv = new CSV();
                csv.DefineRootElement("MaterialyPozostaleMap");
                csv.DefineItemElement("MaterialyPozostale");
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineQuote('"');
                csv.DefineDelimiter(",");
                csv.DefineNamespace("ixraLio.objekty.online.Portwest.DefinicjeNew");

                // Like every reader here, this builds a new list on each call and caches nothing
                // between calls.
                return csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<DefinicjeNew.MaterialyPozostale>().ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
