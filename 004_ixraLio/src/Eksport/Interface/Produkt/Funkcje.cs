/*
 * Declares the shapes and helpers used by product export: a set of static lookup lists, small
 * key/value holder classes, read and delete methods over produkty_sklep rows for one shop, and an
 * empty DataSet template with seven tables. Each DanezBazy method opens its own ModelERP context
 * from the given connection string and runs one query filtered by shop. On an exception it adds an
 * Error entry to the caller's log list instead of throwing, so the GetDane overloads then return
 * null. GetDS builds a fresh DataSet on every call. The Listy fields are static, so every caller
 * in the process shares them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.Eksport.Interface.Redcart.Import.ProductsOptions;
using ixraLio.Eksport.Interface.Redcart.Import.ProductsOptionValues;

namespace ixraLio.Eksport.Interface.Produkt
{
    #region Classes

    /// <summary>
    /// Holds a producer entry for a shop; the properties have no checks, so unset ints stay 0 and
    /// nazwa stays null.
    /// </summary>
    public class producentSklep
    {
        public int IdUstawienia { get; set; }
        public int id { get; set; }
        public string nazwa { get; set; }

    }
    /// <summary>
    /// Holds one VAT rate entry; stawka is a decimal, so a rate keeps exact digits rather than
    /// binary rounding.
    /// </summary>
    public class slStawkaVAT
    {
        public int id { get; set; }
        public decimal stawka { get; set; }
        public string symbol { get; set; }
    }


    /// <summary>
    /// Each list here is a single static instance created at type load. Anything added by one
    /// caller stays visible to all later callers until some code removes it.
    /// </summary>
    class Listy
    {
        
        public static List<grupy> atrybutyGrupa2 = new List<grupy>();
        public static List<atrybuty> AtrybutyLista = new List<atrybuty>();
        public static List<DictInt> atrybutyGrupa = new List<DictInt>();
        public static List<Products_Options> atrybutyDict = new List<Products_Options>();
        /// <summary>
        /// Keeps VAT data as int-to-decimal pairs (DictDecimal), while slVAT below holds the fuller
        /// slStawkaVAT records; the two lists are filled independently.
        /// </summary>
        public static List<DictDecimal> vatDict = new List<DictDecimal>();
        public static List<Products_Options_Values> atrybutyWartosciDict = new List<Products_Options_Values>();
        /// <summary>
        /// Holds bare int ids with no name or shop attached, so the meaning of each entry depends
        /// on the code that adds it.
        /// </summary>
        public static List<int> usunDict = new List<int>();
        public static List<DictString> slJm = new List<DictString>();
        public static List<slStawkaVAT> slVAT = new List<slStawkaVAT>();
        
    }

    /// <summary>
    /// Pairs an int Id with a decimal value that is stored in the property called Name.
    /// </summary>
    class DictDecimal
    {
        public int Id { get; set; }
        public decimal Name { get; set; }
    }
    /// <summary>
    /// Despite the class name, only the key is an int; Name holds a string.
    /// </summary>
    class DictInt
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
    /// <summary>
    /// Both key and value are strings, so lookups compare by string equality.
    /// </summary>
    class DictString
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
    /// <summary>
    /// Both Symbol and SklepID are strings; a numeric shop id must be converted by whoever fills
    /// this.
    /// </summary>
    class ProductDict
    {
        public string Symbol { get; set; }
        public string SklepID { get; set; }
    }
    class DanezBazy
    {
        /// <summary>
        /// Returns the shop's rows whose batch marker differs from PaczkaSK. The list is built
        /// inside the using block, so the query runs before the context is disposed. evLog must not
        /// be null, or logging a failure would itself throw.
        /// </summary>
        public static List<produkty_sklep> GetDane(int Sklep, string PaczkaSK, string ConnStrEmo, List<EventLogHelper> evLog)
        {
            List<produkty_sklep> itemsList = null;
            try
            {
                using (ModelERP context = new ModelERP(ConnStrEmo))
                {
                    // Example: with PaczkaSK "B2", rows tagged "B2" are left out and rows tagged
                    // "B1" are returned, which is how rows missed by the current batch are found.
                    itemsList = context.produkty_skleps.Where(a => a.psk_Sklep == Sklep && a.psk_Paczka != PaczkaSK).ToList();
                }
            }
            catch (Exception ex)
            {
                // Swallows the exception after logging message, shop id and stack trace, leaving
                // itemsList null for the caller.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd przy usuwaniu produktu z produkty_sklep zamówienia. Opis: " + ex.Message,
                    ShopId = Sklep,
                    StackTrace = ex.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.Error
                });
            }
            return itemsList;
        }
        /// <summary>
        /// Deletes every produkty_sklep row of the given shop whose psk_IdSklepu equals id.
        /// Failures are logged into evLog and not rethrown.
        /// </summary>
        public static List<produkty_sklep> RemoveID(int Sklep, long id, string ConnStrEmo, List<EventLogHelper> evLog)
        {
            List<produkty_sklep> itemsList = null;
            try
            {
                using (ModelERP context = new ModelERP(ConnStrEmo))
                {
                    // Loads the matches into memory first; if nothing matches, an empty list goes
                    // to BulkDelete.
                    var dbRemove = context.produkty_skleps.Where(a => a.psk_Sklep == Sklep && a.psk_IdSklepu == id).ToList();
                    // The rows are handed to the BulkDelete extension on the same context while it
                    // is still open.
                    context.BulkDelete(dbRemove);
                }
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd przy usuwaniu produktu z produkty_sklep zamówienia. Opis: " + ex.Message,
                    ShopId = Sklep,
                    StackTrace = ex.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.Error
                });
            }
            return itemsList;
        }
        /// <summary>
        /// Returns the shop's rows last modified before updDate; like the batch overload, it yields
        /// null after a logged failure.
        /// </summary>
        public static List<produkty_sklep> GetDane(int Sklep, DateTime updDate, string ConnStrEmo, List<EventLogHelper> evLog)
        {
            List<produkty_sklep> itemsList = null;

            try
            {
                using (ModelERP context = new ModelERP(ConnStrEmo))
                {
                    // The comparison is strict: with updDate at 12:00, a row stamped 11:59 is
                    // returned and one stamped exactly 12:00 is not.
                    itemsList = context.produkty_skleps.Where(a => a.psk_Sklep == Sklep && a.psk_Modyfikacja < updDate).ToList();
                }
            }
            catch (Exception ex)
            {

                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd przy usuwaniu produktu z produkty_sklep zamówienia. Opis: " + ex.Message,
                    ShopId = Sklep,
                    StackTrace = ex.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.Error
                });
            }
            return itemsList;
        }
    }

    public class ProduktyPomoc
    {
        /// <summary>
        /// Builds an empty template that export code fills with rows. Several tables carry a
        /// Produkt column, but no DataRelation, primary key or constraint is declared, so keeping
        /// rows consistent across tables is up to the filling code.
        /// </summary>
        public static DataSet GetDS()
        {
            // The collection initializer calls Tables.Add("produkty"), so the first table exists
            // before its columns are added below.
            DataSet formatDS = new DataSet()
            {
                Tables = { "produkty" }
            };



            // Columns are added by name, and later code reads them by the same strings, including
            // the Polish letters and spaces, so renaming one here breaks any reader that uses the
            // old name.
            formatDS.Tables["produkty"].Columns.Add("Eksport", typeof(bool));
            formatDS.Tables["produkty"].Columns.Add("Id", typeof(Int64));
            formatDS.Tables["produkty"].Columns.Add("Symbol", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("Nazwa", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("Producent", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("Dostawca", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("Cena netto", typeof(decimal));
            formatDS.Tables["produkty"].Columns.Add("Cena brutto", typeof(decimal));
            formatDS.Tables["produkty"].Columns.Add("Cena hurt", typeof(decimal));
            formatDS.Tables["produkty"].Columns.Add("Cena hurt brutto", typeof(decimal));
            formatDS.Tables["produkty"].Columns.Add("Cena promo brutto", typeof(decimal));
            formatDS.Tables["produkty"].Columns.Add("Cena promo", typeof(decimal));
            formatDS.Tables["produkty"].Columns.Add("Cena zakup", typeof(decimal));
            formatDS.Tables["produkty"].Columns.Add("Ilość", typeof(decimal));
            formatDS.Tables["produkty"].Columns.Add("Stawka VAT [%]", typeof(decimal));
            formatDS.Tables["produkty"].Columns.Add("Waga", typeof(decimal));
            formatDS.Tables["produkty"].Columns.Add("Kategoria", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("Kategoria2", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("Kategoria3", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("Kategoria4", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("Kategoria5", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("Opis", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("Krótki opis", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("JM", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("EAN", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("Symbol_dostawca", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("PKWIU", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("Sparowany", typeof(bool));
            formatDS.Tables["produkty"].Columns.Add("Symbol z Subiekt GT", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("EditDate", typeof(System.DateTime));
            formatDS.Tables["produkty"].Columns.Add("StanDostepnosci", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("Aktywny", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("ProductUrl", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("Szerokosc", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("Wysokosc", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("Dlugosc", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("DimensionUnit", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("Lokalizacja", typeof(string));
            formatDS.Tables["produkty"].Columns.Add("IsBundle", typeof(bool));
            // Only the PoleDodatkowe1 to 4 and Notes columns default to an empty string; every
            // other column in a new row starts as DBNull until set.
            formatDS.Tables["produkty"].Columns.Add("PoleDodatkowe1", typeof(string)).DefaultValue = String.Empty;
            formatDS.Tables["produkty"].Columns.Add("PoleDodatkowe2", typeof(string)).DefaultValue = String.Empty;
            formatDS.Tables["produkty"].Columns.Add("PoleDodatkowe3", typeof(string)).DefaultValue = String.Empty;
            formatDS.Tables["produkty"].Columns.Add("PoleDodatkowe4", typeof(string)).DefaultValue = String.Empty;
            formatDS.Tables["produkty"].Columns.Add("Notes", typeof(string)).DefaultValue = String.Empty;

            // Each cechy row holds one product variant: up to nine attribute name and value pairs
            // plus its own prices, stock, symbol and EAN.
            formatDS.Tables.Add("cechy");

            formatDS.Tables["cechy"].Columns.Add("Produkt", typeof(Int64));
            formatDS.Tables["cechy"].Columns.Add("Cecha", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Wartosc", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Cecha2", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Wartosc2", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Cecha3", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Wartosc3", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Cecha4", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Wartosc4", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Cecha5", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Wartosc5", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Cecha6", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Wartosc6", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Cecha7", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Wartosc7", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Cecha8", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Wartosc8", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Cecha9", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Wartosc9", typeof(string));
            // Variant prices are separate decimal columns; nothing here derives them from the
            // parent product's prices.
            formatDS.Tables["cechy"].Columns.Add("Cena", typeof(decimal));
            formatDS.Tables["cechy"].Columns.Add("Promo", typeof(decimal));
            formatDS.Tables["cechy"].Columns.Add("Zakup", typeof(decimal));
            formatDS.Tables["cechy"].Columns.Add("Ilość", typeof(decimal));
            formatDS.Tables["cechy"].Columns.Add("Symbol", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("EAN", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Id", typeof(Int64));
            // Unlike in produkty, PoleDodatkowe1 here has no empty-string default, so an unset
            // value reads as DBNull.
            formatDS.Tables["cechy"].Columns.Add("Sparowany", typeof(bool));
            formatDS.Tables["cechy"].Columns.Add("Symbol z Subiekt GT", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("ProductUrl", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Szerokosc", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Wysokosc", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Dlugosc", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("PoleDodatkowe1", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("DimensionUnit", typeof(string));
            formatDS.Tables["cechy"].Columns.Add("Waga", typeof(decimal));

            // Holds per-language texts and SEO fields, one row per product and Lang.
            formatDS.Tables.Add("wersje");

            // Produkt here is Int32, while produkty.Id is Int64, so ids copied in must fit the
            // 32-bit range.
            formatDS.Tables["wersje"].Columns.Add("Produkt", typeof(Int32));
            formatDS.Tables["wersje"].Columns.Add("Lang", typeof(string));
            formatDS.Tables["wersje"].Columns.Add("Name", typeof(string));
            formatDS.Tables["wersje"].Columns.Add("Description", typeof(string));
            formatDS.Tables["wersje"].Columns.Add("Short", typeof(string));
            formatDS.Tables["wersje"].Columns.Add("SEO_Title", typeof(string));
            formatDS.Tables["wersje"].Columns.Add("SEO_Desc", typeof(string));
            formatDS.Tables["wersje"].Columns.Add("SEO_Url", typeof(string));
            formatDS.Tables["wersje"].Columns.Add("SEO_Keywords", typeof(string));

            // Stores free-form per-language parameters as name and value strings.
            formatDS.Tables.Add("parametry");

            formatDS.Tables["parametry"].Columns.Add("Produkt", typeof(Int32));
            formatDS.Tables["parametry"].Columns.Add("Lang", typeof(string));
            formatDS.Tables["parametry"].Columns.Add("Name", typeof(string));
            formatDS.Tables["parametry"].Columns.Add("Value", typeof(string));

            // Each row links one product id to one related product id.
            formatDS.Tables.Add("powiazane");

            formatDS.Tables["powiazane"].Columns.Add("Produkt", typeof(Int32));
            formatDS.Tables["powiazane"].Columns.Add("Powiazany", typeof(Int32));

            formatDS.Tables.Add("zdjecia");

            // Pictures can be tied to a product both by Symbol and by the Int64 Produkt column.
            formatDS.Tables["zdjecia"].Columns.Add("Symbol", typeof(string));
            formatDS.Tables["zdjecia"].Columns.Add("Name", typeof(string));
            formatDS.Tables["zdjecia"].Columns.Add("Sciezka", typeof(string));
            formatDS.Tables["zdjecia"].Columns.Add("Domyslne", typeof(string));
            // Despite the column name, it is typed byte[], so it holds raw image bytes rather than
            // Base64 text.
            formatDS.Tables["zdjecia"].Columns.Add("Base64", typeof(byte[]));
            formatDS.Tables["zdjecia"].Columns.Add("Sufix", typeof(string));
            formatDS.Tables["zdjecia"].Columns.Add("Order", typeof(Int32));
            formatDS.Tables["zdjecia"].Columns.Add("Produkt", typeof(Int64));
            formatDS.Tables["zdjecia"].Columns.Add("IsAttribute", typeof(Int32));

            // Each row links a bundle product to one component and its quantity, giving both ids
            // and both SKUs.
            formatDS.Tables.Add("bundle");

            formatDS.Tables["bundle"].Columns.Add("product_id", typeof(Int32));
            formatDS.Tables["bundle"].Columns.Add("component_id", typeof(Int32));
            // qty is decimal, so fractional component quantities can be stored.
            formatDS.Tables["bundle"].Columns.Add("qty", typeof(decimal));
            formatDS.Tables["bundle"].Columns.Add("product_sku", typeof(string));
            formatDS.Tables["bundle"].Columns.Add("component_sku", typeof(string));

            // The caller owns the returned DataSet; no instance is cached or reused.
            return formatDS;
        }


    }

    /// <summary>
    /// Groups a variant symbol with a decimal price and a default flag; all three are plain
    /// settable properties with no checks.
    /// </summary>
    class ProductsToOptionsHelper
    {
        public string Symbol2 { get; set; }
        public decimal Price { get; set; }
        public bool Default { get; set; }
    }
    #endregion
}
