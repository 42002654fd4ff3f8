/*
 * Reads supplier CSV files from disk and turns each into a list of typed records. Four methods
 * each set up a new CSV helper with the root and item element names, UTF-8, a header row, a comma
 * delimiter and the Definicje namespace. They then cast the items of its XMLObject result to the
 * record type. The parameters file is split by hand instead, because its trailing columns hold a
 * variable number of standards. Every method catches any exception and returns an empty list, so a
 * missing file, a parse failure and a header-only file all give the same result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ixraLio.objekty.online.Portwest.Definicje;
using ixraLio.TranformtionHelper;

namespace ixraLio.objekty.online.Portwest
{
    /// <summary>
    /// Klasa do transformacji danych z plików csv na obiekty używane przez program.
    /// </summary>
    internal class PortwestConnector
    {
        /// <summary>
        /// Metoda do przetwarzania pliku Produkty.csv.
        /// </summary>
        /// <param name="_file">Ścieżka do pliku.</param>
        /// <returns>Lista produktów</returns>
        public List<Produkty> PrzetworzProdukty(string _file)
        {
            try
            {
                // A new helper is built on each call, so settings never carry over between file
                // types. The item element name and the namespace point to the same type that the
                // result is cast to below.
                var doTransformacji = new CSV();
                doTransformacji.DefineRootElement("ProduktyMap");
                doTransformacji.DefineItemElement("Produkty");
                doTransformacji.DefineEncoding("UTF-8");
                doTransformacji.DefineFirstRowHeader(true);
                doTransformacji.DefineDelimiter(",");
                doTransformacji.DefineNamespace("ixraLio.objekty.online.Portwest.Definicje");

                // ReadAllText loads the whole file before parsing. If any item is not a Produkty,
                // Cast throws InvalidCastException, and the catch turns that into an empty list.
                return doTransformacji.GetTransformatedObject(System.IO.File.ReadAllText(_file)).XMLObject.Cast<Produkty>().ToList();
            }
            catch (Exception)
            {
                return new List<Produkty>();
            }
        }

        public List<ProduktyAlternatywneTlumaczenia> PrzetworzProduktyAlternatywneTlumaczenia(string _file)
        {
            try
            {
                var doTransformacji = new CSV();
                doTransformacji.DefineRootElement("ProduktyAlternatywneTlumaczeniaMap");
                doTransformacji.DefineItemElement("ProduktyAlternatywneTlumaczenia");
                doTransformacji.DefineEncoding("UTF-8");
                doTransformacji.DefineFirstRowHeader(true);
                // Only this file type sets a double-quote character, so a comma inside quotes
                // stays part of its field here. The other methods do not set one.
                doTransformacji.DefineQuote('\"');
                doTransformacji.DefineDelimiter(",");
                doTransformacji.DefineNamespace("ixraLio.objekty.online.Portwest.Definicje");

                return doTransformacji.GetTransformatedObject(System.IO.File.ReadAllText(_file)).XMLObject.Cast<ProduktyAlternatywneTlumaczenia>().ToList();
            }
            catch (Exception)
            {
                return new List<ProduktyAlternatywneTlumaczenia>();
            }
        }

        public List<Opisy> PrzetworzOpisy(string _file)
        {
            try
            {
                var doTransformacji = new CSV();
                doTransformacji.DefineRootElement("OpisyMap");
                doTransformacji.DefineItemElement("Opisy");
                doTransformacji.DefineEncoding("UTF-8");
                doTransformacji.DefineFirstRowHeader(true);
                doTransformacji.DefineDelimiter(",");
                doTransformacji.DefineNamespace("ixraLio.objekty.online.Portwest.Definicje");

                return doTransformacji.GetTransformatedObject(System.IO.File.ReadAllText(_file)).XMLObject.Cast<Opisy>().ToList();
            }
            catch (Exception)
            {
                return new List<Opisy>();
            }
        }

        public List<Parametry> PrzetworzParametry(string _file)
        {
            try
            {
                var parametry = new List<Parametry>();

                // ReadLines is lazy, so the file is read while the loop runs. An I/O error partway
                // through lands in the catch and discards the rows already built. Skip(1) drops
                // the header row.
                var parameters = System.IO.File.ReadLines(_file).Skip(1);
                foreach (var parameter in parameters)
                {
                    var lParametry = new Parametry();

                    // A plain split ignores quoting. For example, the row "A1,TH,C9,EN 1,EN 2"
                    // gives five items.
                    var parameterSplit = parameter.Split(',');
                    var parameterList = parameterSplit.ToList();

                    // ElementAtOrDefault returns null for a short row, so a missing or blank
                    // column leaves the property at its default instead of throwing.
                    if(!string.IsNullOrWhiteSpace(parameterList.ElementAtOrDefault(0)))
                    {
                        lParametry.Style = parameterList.ElementAtOrDefault(0).Trim();
                    }
                    if (!string.IsNullOrWhiteSpace(parameterList.ElementAtOrDefault(1)))
                    {
                        lParametry.TestHouse = parameterList.ElementAtOrDefault(1).Trim();
                    }
                    if (!string.IsNullOrWhiteSpace(parameterList.ElementAtOrDefault(2)))
                    {
                        lParametry.CertNo = parameterList.ElementAtOrDefault(2).Trim();
                    }
                    if (!string.IsNullOrWhiteSpace(parameterList.ElementAtOrDefault(3)))
                    {
                        // Standards is filled only when column 3 is non-blank. For the row above
                        // it becomes ["EN 1", "EN 2"]. A row with a blank column 3 gets no
                        // standards even if later columns hold values.
                        lParametry.Standards = ParseSplitedString(parameterList, 3, ',');
                    } 

                    // Every line is added, so a blank line yields a record with no fields set.
                    parametry.Add(lParametry);
                }

                return parametry;
            }
            catch (Exception)
            {
                return new List<Parametry>();
            }
        }

        public List<OpisMaterialy> PrzetworzOpisyMaterialy(string _file)
        {
            try
            {
                var doTransformacji = new CSV();
                doTransformacji.DefineRootElement("OpisMaterialyMap");
                doTransformacji.DefineItemElement("OpisMaterialy");
                doTransformacji.DefineEncoding("UTF-8");
                doTransformacji.DefineFirstRowHeader(true);
                doTransformacji.DefineDelimiter(",");
                doTransformacji.DefineNamespace("ixraLio.objekty.online.Portwest.Definicje");

                return doTransformacji.GetTransformatedObject(System.IO.File.ReadAllText(_file)).XMLObject.Cast<OpisMaterialy>().ToList();
            }
            catch (Exception)
            {
                return new List<OpisMaterialy>();
            }
        }

        private List<string> ParseSplitedString(List<string> givenList, int indexToStart, char delimeter)
        {
            // The copy leaves the caller's list intact. RemoveRange would throw if indexToStart
            // exceeded the count; the caller only calls this after checking that index 3 exists.
            var materials = new List<string>(givenList);
            materials.RemoveRange(0, indexToStart);

            // Blank items are dropped and the rest trimmed, so a tail of " EN 1 ", "", "EN 2"
            // yields two standards.
            var materialsToReturn = materials
                .Where(u => !string.IsNullOrWhiteSpace(u))
                .Select(u => u.Trim())
                .ToList();

            return materialsToReturn;
        }
    }
}
