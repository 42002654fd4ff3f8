/*
 * Reads a whole file into memory and hands the text to the CSV transformation helper, configured
 * per file type, then casts the resulting XMLObject to the item class of the matching namespace.
 * Each method builds its own helper, so calls share no state and can run in any order. On an
 * exception, PrzetworzCeny returns null, while PrzetworzInventory and PrzetworzImages return an
 * empty list. PrzetworzDuzyCSV reports failure through its ref parameters alongside an empty list.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ixraLio.TranformtionHelper;
using System.Collections.Generic;
using ixraLio.objekty.online.Tim.Ceny;
using ixraLio.objekty.online.Tim.DuzyCSVNowaMetoda;
using System.Globalization;


namespace ixraLio.objekty.online.Tim
{
    public class NewConnector
    {
        /// <summary>
        /// Passes the cast Ceny item list and chunk to ChunkBy. Callers must test for null, which
        /// is what any exception from reading, transforming or casting produces.
        /// </summary>
        public List<List<Item>> PrzetworzCeny(string _file, int chunk)
        {
            try
            {
                var transformProv = new ixraLio.TranformtionHelper.CSV();

                transformProv.DefineRootElement("ItemMap");
                transformProv.DefineItemElement("Item");
                transformProv.DefineEncoding("UTF-8");
                transformProv.DefineQuote('"');
                transformProv.DefineDelimiter(",");
                // This namespace matches the Item type used in the Cast below; if the produced
                // objects are not that type, Cast throws and the method returns null.
                transformProv.DefineNamespace("ixraLio.objekty.online.Tim.Ceny");

                var transformatedObj = transformProv.GetTransformatedObject(File.ReadAllText(_file));
                
                 return ((IEnumerable)transformatedObj.XMLObject).Cast<Item>().ToList().ChunkBy(chunk);
            }
             catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike PrzetworzCeny, this enables DefineFirstRowHeader and returns an empty outer list
        /// on failure, so a caller cannot tell a failed file from an empty one.
        /// </summary>
        public List<List<CSV.Inventory.Item>> PrzetworzInventory(string _file, int chunk)
        {
            try
            {
                var transformProv = new ixraLio.TranformtionHelper.CSV();

                transformProv.DefineRootElement("ItemMap");
                transformProv.DefineItemElement("Item");
                transformProv.DefineEncoding("UTF-8");
                transformProv.DefineFirstRowHeader(true);
                transformProv.DefineQuote('"');
                transformProv.DefineDelimiter(",");
                transformProv.DefineNamespace("ixraLio.objekty.online.Tim.CSV.Inventory");

                var transformatedObj = transformProv.GetTransformatedObject(File.ReadAllText(_file));

                return ((IEnumerable)transformatedObj.XMLObject).Cast<CSV.Inventory.Item>().ToList().ChunkBy(chunk);
            }
            catch (Exception ex)
            {
                return new List<List<CSV.Inventory.Item>>();
            }
        }
        /// <summary>
        /// Returns a flat list with no chunking; any failure yields an empty list.
        /// </summary>
        public List<CSV.Images.Item> PrzetworzImages(string _file)
        {
            try
            {
                var transformProv = new ixraLio.TranformtionHelper.CSV();

                transformProv.DefineRootElement("ItemMap");
                transformProv.DefineItemElement("Item");
                transformProv.DefineEncoding("UTF-8");
                transformProv.DefineQuote('"');
                transformProv.DefineDelimiter(",");
                transformProv.DefineNamespace("ixraLio.objekty.online.Tim.CSV.Images");

                var transformatedObj = transformProv.GetTransformatedObject(File.ReadAllText(_file));

                return ((IEnumerable)transformatedObj.XMLObject).Cast<CSV.Images.Item>().ToList();
            }
            catch (Exception ex)
            {
                return new List<CSV.Images.Item>();
            }
        }
        /// <summary>
        /// On success sets err to false but leaves errMsg as the caller passed it. On either
        /// failure path sets both and returns an empty list rather than null.
        /// </summary>
        public List<DuzyCSVNowaMetoda.Produkty> PrzetworzDuzyCSV(string _file, ref string errMsg, ref bool err)
        {
            try
            {
                var transformProv = new ixraLio.TranformtionHelper.CSV();

                transformProv.DefineRootElement("ProduktyMap");
                transformProv.DefineItemElement("Produkty");
                transformProv.DefineEncoding("UTF-8");
                transformProv.DefineFirstRowHeader(true);
                transformProv.DefineQuote('"');
                // Semicolon-delimited, unlike the comma-separated files above.
                transformProv.DefineDelimiter(";");
                transformProv.DefineNamespace("ixraLio.objekty.online.Tim.DuzyCSVNowaMetoda");
                // Passes a fixed en-US culture, with user overrides disabled by the false
                // argument, so the helper is not given the machine's regional settings.
                transformProv.DefineCultureInfo(new System.Globalization.CultureInfo("en-US", false));

                var data = File.ReadAllText(_file);

                var transformatedObj = transformProv.GetTransformatedObject(data);

                // The helper can report a failure without throwing. This branch gives that case
                // the same err and errMsg result as the catch block, using the helper's Message
                // and StackTrace.
                if (transformatedObj.Error)
                {
                    err = true;
                    errMsg = string.Format("Wystąpił błąd podczas transformacji danych: {0}. Opis: {1}.", transformatedObj.Message, transformatedObj.StackTrace);
                    return new List<DuzyCSVNowaMetoda.Produkty>();
                }

                var result = ((IEnumerable)transformatedObj.XMLObject).Cast<DuzyCSVNowaMetoda.Produkty>().ToList();
                err = false;
                return result;
            }
            catch (Exception ex)
            {
                err = true;
                errMsg = string.Format("Wystąpił błąd podczas przetwarzana pliku: {0}. Opis: {1}.", ex.Message, ex.StackTrace);
                return new List<DuzyCSVNowaMetoda.Produkty>();
            }
        }
    }
}
