/*
 * Pulls orders from a shop's REST API through ixraLio.Eksport.Shops.ShoperREST and turns each one
 * into a bralaVik.web dok, collected in Wyjscie.ListaZam, with problems written to evLog. Pobierz
 * loads the lookup lists first: payments, shippings and currencies, plus units and languages when
 * unit translation is on. It then gets either the orders listed in Wejscie.Zam.OneOrderIDs, one
 * single order, or all orders after a date with an optional status. Each order that passes the
 * Check test becomes a document with header fields, three addresses, product lines (sets and
 * attributes included) and an optional delivery-cost line. PobierzProdukt and
 * PobierzSymbolProduktu share the Products and ProductCodes caches with that loop, and nothing
 * clears them between calls. Most other interface members return false, an empty list or one fixed
 * series.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.ExtensionMethods;
using ixraLio.Data.Processing;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Currencies;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.OrderProducts;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Orders;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Products;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Languages;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.OrderProducts;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Orders;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Payments;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Products;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Shippings;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.UnitsReworked;
using ixraLio.objekty;
using Newtonsoft.Json;
using Zestaw = bralaVik.web.Zestaw;
using Formatting = System.Xml.Formatting;
using Product = ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Implements IZamowienia. One instance holds the input settings, the output document list, the
    /// event log and two lookup caches, so repeated Pobierz calls on the same instance reuse
    /// whatever the caches already hold.
    /// </summary>
    class ShoperREST : IZamowienia
    {
        /// <summary>
        /// Links a product id and a stock id to the code seen for that pair. ProductCodes holds
        /// these entries so PobierzSymbolProduktu can answer from memory before it sends a
        /// product-stocks request.
        /// </summary>
        public class OrderProductStock
        {
            public int ProductID { get; set; }
            public int StockID { get; set; }
            public string SKU { get; set; }
        }

        #region Vars

        /// <summary>
        /// Read throughout Pobierz: the connection string, credentials and URL, the shop id stamped
        /// on every log entry, and the Zam options that choose the order filter and the mapping
        /// rules.
        /// </summary>
        public input Wejscie { get; set; } = new input();
        /// <summary>
        /// Pobierz gives Wyjscie.ListaZam a new value at its start, then adds one dok for each
        /// order whose product lines could be fetched.
        /// </summary>
        public output Wyjscie { get; set; } = new output();
        /// <summary>
        /// Pobierz replaces this list at its start, so entries added earlier by members such as
        /// SetPZ or GetReturns are gone after the next Pobierz.
        /// </summary>
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; } = new List<bralaVik.Helpers.New.EventLogHelper>();

        //cache
        private List<Product> Products { get; set; } = new List<Product>();
        /// <summary>
        /// Filled both by the order-line loop in Pobierz and by PobierzSymbolProduktu. An entry is
        /// only added when its product/stock pair is absent, so the first code recorded for a pair
        /// stays for the life of the instance; the Products cache above behaves the same way per
        /// product id.
        /// </summary>
        private List<OrderProductStock> ProductCodes { get; set; } = new List<OrderProductStock>();
        /// <summary>
        /// Passed to CheckOrderImplementation.Check as the known orders. This class only
        /// initializes these two lists, so whatever Check compares against has to come from the
        /// caller.
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; } = new List<ixraLio.Data.zamowienia>();
        public List<ERPOrders> ErpOrders { get; set; } = new List<ERPOrders>();
        #endregion

        public ShoperREST()
        {
            Wejscie = new input();
            Wyjscie = new output();
            Products = new List<Product>();
            ProductCodes = new List<OrderProductStock>();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<ixraLio.Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();

        }

        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Information
            });
            return new List<Invoice>();
        }

        public bool IsSendOrderFile() => false;

        public bool SetPZ(InputPZ input)
        {
            evLog.Add(
                new EventLogHelper
                {
                    ErrMsg = "Metoda nie jest zaimplementowana.",
                    Type = EventType.Information,
                    ShopId = Wejscie.IdUstawienia
                }
            );
            return false;
        }

        public bool IsAddInvoice() => false;

        /// <summary>
        /// Returns a single fixed series with Id 0 and an empty Documents string.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>()
            {
                new Series()
                {
                    Id = 0,
                    Name = "Brak",
                    Documents = string.Empty,
                },
            };
        }

        public bool IsReceipts() => false;

        public bool IsInvoice() => false;

        public bool SetInvoice(InputInvoice input)
        {
            evLog.Add(
                new EventLogHelper
                {
                    ErrMsg = "Metoda nie jest zaimplementowana.",
                    Type = EventType.Information,
                    ShopId = Wejscie.IdUstawienia
                }
            );
            return false;
        }

        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(
                new EventLogHelper
                {
                    ErrMsg = "Metoda nie jest zaimplementowana.",
                    Type = EventType.Information,
                    ShopId = Wejscie.IdUstawienia
                }
            );
            return false;
        }

        public List<Invoice> GetInvoice() => new List<Invoice>();
        public List<ixraLio.Eksport.Interface.Documents.Order> GetReceipts() => new List<ixraLio.Eksport.Interface.Documents.Order>();

        #region Functions

        /// <summary>
        /// Translates a unit name from the order's language into its pl_PL name. It finds a unit
        /// whose translation for language id jezyk has exactly the name jednostka, then returns
        /// that unit's pl_PL name. For example, "pcs" with the language id of an entry named "pcs"
        /// on a unit whose pl_PL name is "szt." gives "szt.". When nothing matches, the input comes
        /// back unchanged.
        /// </summary>
        private string TlumaczJM(string jednostka, int jezyk, List<Unit> xJednostki)
        {
            string ret = jednostka;

            // Units are scanned in list order, and the first unit with a matching translation
            // decides the result. Translation values that are null are skipped.
            foreach (var unit in xJednostki)
            {
                bool jest = false;
                foreach (var trans in unit.translations)
                {
                    if (trans.Value != null && trans.Value.lang_id == jezyk && trans.Value.name == jednostka)
                    {
                        jest = true;
                        break;
                    }
                }

                if (jest)
                {
                    // A matching unit that has no pl_PL key ends the search with the input
                    // unchanged, even if a later unit would also match.
                    if (!unit.translations.ContainsKey("pl_PL"))
                    {
                        break;
                    }

                    ret = unit.translations["pl_PL"].name;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Fills Wyjscie.ListaZam from the shop and returns true. The only false result comes from
        /// an exception inside one order's mapping, which stops the loop right there. Request
        /// errors on the lookup lists or the order list are logged and processing continues with
        /// whatever lists came back.
        /// </summary>
        public bool Pobierz()
        {
            Wyjscie.ListaZam = new bralaVik.web.zamowienia();
            // The log is reset here while the Products and ProductCodes caches are not, so lookups
            // from earlier calls are reused.
            evLog = new List<EventLogHelper>();
            // The connection is built from ConnStrEmo and the shop id, and its credentials are set
            // before ForceAuthorizationIfNecessary is called with the shop URL.
            ixraLio.Eksport.Shops.ShoperREST conn = new ixraLio.Eksport.Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);
            // pobieranie płatności
            // pobieranie sposobów dostaw
            // edycja - aktualnej daty do dnia określonego w danych wejściowych

            int ilosc = -1 * Wejscie.Zam.ZamowieniaZPrzed;

            // ErrMsg is cleared before a request so that the check after it reports only that
            // request's error, under its own label such as "Płatności" or "Spedycja".
            conn.ErrMsg = string.Empty;
            // The payments list is searched later for each order's payment_id to find the payment
            // name.
            List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Payments.Payment> lPayments =
                conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Payments.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Payments.Payment>(
                    "payments", SendHelperREST.TypeREST.GET);
            if (!string.IsNullOrEmpty(conn.ErrMsg))
            {
                this.evLog.Add(
                    new EventLogHelper
                    {
                        ErrMsg = "Płatności: " + conn.ErrMsg,
                        ShopId = this.Wejscie.IdUstawienia,
                        Type = EventType.Error
                    });
            }
            conn.ErrMsg = string.Empty;
            List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Shippings.Shipping> lShipings =
                conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Shippings.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Shippings.Shipping>(
                    "shippings", SendHelperREST.TypeREST.GET);
            if (!string.IsNullOrEmpty(conn.ErrMsg))
            {
                this.evLog.Add(
                    new EventLogHelper
                    {
                        ErrMsg = "Spedycja: " + conn.ErrMsg,
                        ShopId = this.Wejscie.IdUstawienia,
                        Type = EventType.Error
                    });
            }
            conn.ErrMsg = string.Empty;
            List<Unit> lUnits = new List<Unit>();
            if (!string.IsNullOrEmpty(conn.ErrMsg))
            {
                this.evLog.Add(
                    new EventLogHelper
                    {
                        ErrMsg = "Jednostki: " + conn.ErrMsg,
                        ShopId = this.Wejscie.IdUstawienia,
                        Type = EventType.Error
                    });
            }
            conn.ErrMsg = string.Empty;
            List<Language> lLanguages = new List<Language>();
            // Units and languages are only requested when TranslacjaJednostekMiar is on. Otherwise
            // both lists stay empty, and the locale mapping and TlumaczJM that use them are
            // skipped behind the same flag.
            if (Wejscie.Zam.TranslacjaJednostekMiar)
            {

                lUnits = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.UnitsReworked.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.UnitsReworked.Unit>(
                    "units", SendHelperREST.TypeREST.GET);

                lLanguages = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Languages.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Languages.Language>(
                    "languages", SendHelperREST.TypeREST.GET);
            }



            // Each order's currency_id is matched against this list. An order whose id is not
            // found, or that has no currency_id, is treated as PLN with rate 1.
            List<Currency> lCurrencies =
                conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Currencies.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Currencies.Currency>(
                    "currencies", SendHelperREST.TypeREST.GET);

            if (!string.IsNullOrEmpty(conn.ErrMsg))
            {
                this.evLog.Add(
                    new EventLogHelper
                    {
                        ErrMsg = "Waluty: " + conn.ErrMsg,
                        ShopId = this.Wejscie.IdUstawienia,
                        Type = EventType.Error
                    });
            }

            List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Orders.Order> lOrders =
                new List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Orders.Order>();
            // A non-empty OneOrderIDs list takes priority over every other filter setting. Each ID
            // is fetched with its own order_id-filtered request, and the results are appended in
            // list order.
            if (Wejscie.Zam.OneOrderIDs.Count > 0)
            {
                foreach (var ID in Wejscie.Zam.OneOrderIDs)
                {
                    var xFilters = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Orders.Filters();
                    xFilters.order_id = ID;

                    conn.ErrMsg = string.Empty;
                    var xOrders =
                        conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Orders.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Orders.Order>(
                            "orders", SendHelperREST.TypeREST.GET, xFilters);

                    // A null or empty result is logged as an Information entry with the ID in the
                    // SKU field. On this path the request's ErrMsg is not written to the log.
                    if (xOrders != null && xOrders.Count > 0)
                    {
                        lOrders.AddRange(xOrders);
                    }
                    else
                    {
                        evLog.Add(
                            new EventLogHelper
                            {
                                ErrMsg = "Zamowienie nie istnieje. ID: " + ID.ToString(),
                                ShopId = this.Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                SKU = ID.ToString(),
                                Type = EventType.Information
                            });
                    }

                }
            }
            else
            {
                var xFilters = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Orders.Filters();
                // The date/status filter is used unless OneOrder is set together with a positive
                // OneOrderID; in that case only that order_id is requested.
                if (
                    !Wejscie.Zam.OneOrder 
                    || !Wejscie.Zam.OneOrderID.HasValue 
                    || Wejscie.Zam.OneOrderID.Value <= 0)
                {

                    // Both an empty Data and "0" mean no fixed date. Any other text is passed
                    // unchanged as the lower bound of the date filter.
                    if (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0")
                    {
                        xFilters.date = new Dictionary<string, string>() { { ">", Wejscie.Zam.Data } };

                    }
                    else
                    {
                        // ilosc is ZamowieniaZPrzed negated. For ZamowieniaZPrzed 7 that gives
                        // AddDays(-7), so orders dated after the day a week ago are requested,
                        // formatted as yyyy-MM-dd in the invariant culture.
                        xFilters.date = new Dictionary<string, string>() { { ">", DateTime.Now.AddDays(ilosc).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) } };
                    }
                    if (Wejscie.Zam.Status != string.Empty && Wejscie.Zam.Status != "0")
                    {
                        // Empty or "0" means no status filter. A non-numeric Status makes
                        // int.Parse throw here, outside the per-order try, so the exception leaves
                        // Pobierz.
                        xFilters.status_id = int.Parse(Wejscie.Zam.Status);
                    }
                }
                else
                {
                    xFilters.order_id = Wejscie.Zam.OneOrderID;
                }
                // The result replaces the empty list created above. Any error is logged together
                // with SendHelperREST.LastUrl so the failing query can be seen.
                lOrders = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Orders.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Orders.Order>("orders", SendHelperREST.TypeREST.GET, xFilters);

                if (!string.IsNullOrEmpty(conn.ErrMsg))
                {
                    this.evLog.Add(
                        new EventLogHelper
                        {
                            ErrMsg =
                                $"Problem z pobieraniem zamówień. {Environment.NewLine} Url : {SendHelperREST.LastUrl}, {Environment.NewLine} Błąd :{conn.ErrMsg} ",
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = EventType.Error
                        });
                }
            }


            foreach (var xOrder in lOrders)
            {
                // The order id is kept as a long for the document and address ids, and as an int
                // for the text passed to Check.
                long nr = xOrder.order_id;

                ItIsOrder czyExists = new ItIsOrder();

                int xNr = xOrder.order_id;
                // Check is given the plain order id text together with OrderPrefix and the
                // CheckERPNumber flag. A non-zero Id in the result means the order is already
                // known.
                czyExists = this.Check(Number: xNr.ToString(), checkERP: this.Wejscie.Zam.CheckERPNumber, prefiks: this.Wejscie.Zam.OrderPrefix, id: nr);
                var OrderDate = xOrder.date;
                // An order already known by Check is only skipped when the date setting is empty
                // or "0"; any other date value re-imports it, carrying the existing id in KluczObcy.
                if (czyExists.Id == 0 || (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0"))
                {
                    try
                    {

                        dok xDok = new dok();
                        dok_line xLine = new dok_line();
                        dok_cecha xCechy = new dok_cecha();
                        adres xAdres = new adres();

                        // For a re-imported order, the id returned by Check goes into KluczObcy.
                        // New orders leave it empty.
                        xDok.KluczObcy = czyExists.Id > 0 ? czyExists.Id.ToString() : string.Empty;
                        xDok.Id = nr;
                        xDok.Licznik = "0";
                        xDok.Numer = nr.ToString();
                        xDok.Referencja = "0";
                        xDok.Data = xOrder.date.ToString();
                        xDok.DataRz = xOrder.date.ToString();
                        var rootUserId = 0;
                        // Orders without user_id, or with one that does not parse, get 0 as both
                        // Klient and User.
                        if (xOrder.user_id.HasValue)
                        {
                            int.TryParse(xOrder.user_id.ToString(), out rootUserId);
                        }
                        xDok.Klient = rootUserId;
                        xDok.User = rootUserId;
                        xDok.Platnosc = 0;
                        xDok.PlatnoscDni = 0;
                        xDok.Bank = "-";
                        xDok.Konto = "-";
                        xDok.Host = "127.0.0.1";
                        // Convert.ToDecimal reads the current culture, so turning "." into ","
                        // yields the right value only where the comma is the decimal separator.
                        // xDok.Suma may later be divided by the rate below.
                        xDok.Suma = Convert.ToDecimal(xOrder.sum.ToString().Replace(".", ","));
                        xDok.Status = Convert.ToInt32(xOrder.status_id.ToString());
                        xDok.Widok = 1;


                        if (xOrder.currency_id.HasValue)
                        {
                            // Only a currency found in the lookup list sets Waluta and Kurs, and
                            // only then is the sum converted.
                            var waluta = lCurrencies.Where(a => a.currency_id == xOrder.currency_id.Value).FirstOrDefault();
                            if (waluta != null)
                            {
                                xDok.Waluta = waluta.name;
                                xDok.Kurs = xOrder.currency_rate.ToDecimal(",");
                                // The sum is divided by the rate and rounded to 2 places. For
                                // example, a sum of 450.00 with Kurs 4.5 becomes 100.00. Line
                                // prices and the delivery cost are divided by the same Kurs later.
                                xDok.Suma = Math.Round(xDok.Suma / xDok.Kurs, 2);
                            }
                            else
                            {
                                xDok.Waluta = "PLN";
                                xDok.Kurs = 1;
                            }
                        }
                        else
                        {
                            xDok.Waluta = "PLN";
                            xDok.Kurs = 1;
                        }
                        xDok.Prefix = string.Empty;


                        // A non-empty additional field with id "11" takes priority for Dok_Dieta
                        // over the language mapping below.
                        var owner = xOrder.additional_fields
                                          .Where(a => a.field_id == "11")
                                          .FirstOrDefault();

                        if (owner != null && !string.IsNullOrEmpty(owner.value))
                        {
                            xDok.Dok_Dieta = owner.value;
                        }
                        else if (Wejscie.Zam.TranslacjaJednostekMiar)
                        {
                            if (lLanguages != null)
                            {
                                var xLang =
                                    lLanguages.Where(a => a.lang_id == xOrder.lang_id)
                                              .FirstOrDefault();
                                if (xLang != null)
                                {
                                    // Three locales map to fixed codes. Any other locale is copied
                                    // unchanged, so "fr_FR" stays "fr_FR". When the order's
                                    // lang_id is not in the list, Dok_Dieta is not set here.
                                    switch (xLang.locale)
                                    {
                                        case "pl_PL":
                                            xDok.Dok_Dieta = "POL";
                                            break;
                                        case "en_US":
                                            xDok.Dok_Dieta = "ENG";
                                            break;
                                        case "de_DE":
                                            xDok.Dok_Dieta = "GER";
                                            break;
                                        default:
                                            xDok.Dok_Dieta = xLang.locale;
                                            break;
                                    }
                                }

                            }
                        }


                        // Looked up by shipping_id. It is only used when the auction data carries
                        // no shipment method.
                        var xShipping =
                            lShipings.Where(a => a.shipping_id == xOrder.shipping_id)
                                      .FirstOrDefault();

                        // An auction shipment method text takes priority and sets Dok_DostawaId to
                        // 0. If there is neither that text nor a matching shipping, both delivery
                        // fields keep their defaults.
                        if (!string.IsNullOrWhiteSpace(xOrder?.auction?.shipment_method))
                        {
                            xDok.Dok_DostawaId = 0;
                            xDok.Dok_DostawaTekst = xOrder.auction.shipment_method;
                        }
                        else if (xShipping != null)
                        {
                            xDok.Dok_DostawaId = xOrder.shipping_id;
                            xDok.Dok_DostawaTekst = xShipping.name;
                        }

                        // The buyer login from the auction data, or an empty string when there is
                        // none.
                        if (!string.IsNullOrWhiteSpace(xOrder.auction?.buyer_login))
                        {
                            xDok.Allegro_nick = xOrder.auction.buyer_login;
                        }
                        else
                        {
                            xDok.Allegro_nick = string.Empty;
                        }
                        xDok.Dok_PunktOdbioru = string.Empty;
                        xDok.Dok_Paczkomat = string.Empty;

                        xDok.ZrodloDokumentu = string.Empty;
                        // Origin codes "0" to "5" map to fixed source labels. Any other value,
                        // null included, falls to "Nowe źródło". The label chosen here is compared
                        // with SelectedOrderSource right below.
                        switch (xOrder.origin)
                        {
                            case "0":
                                {
                                    xDok.ZrodloDokumentu = "SklepInternetowy";
                                }
                                break;
                            case "1":
                                {
                                    xDok.ZrodloDokumentu = "Facebook";
                                }
                                break;
                            case "2":
                                {
                                    xDok.ZrodloDokumentu = "Mobile";
                                }
                                break;
                            case "3":
                                {
                                    xDok.ZrodloDokumentu = "Allegro";
                                }
                                break;
                            case "4":
                                {
                                    xDok.ZrodloDokumentu = "Webapi";
                                }
                                break;
                            case "5":
                                {
                                    xDok.ZrodloDokumentu = "PanelAdmin";
                                }
                                break;
                            default:
                                {
                                    xDok.ZrodloDokumentu = "Nowe źródło";
                                }
                                break;

                        }

                        // When AlwaysOrderId is set with no source list, every order keeps its own
                        // id as Numer. With a list, only orders whose source label is in the list
                        // keep it; all other auction orders go through the deal-number logic
                        // below.
                        var skipAllegroLogicSource = false;
                        if (Wejscie.Zam.AlwaysOrderId && string.IsNullOrEmpty(Wejscie.Zam.SelectedOrderSource))
                        {
                            skipAllegroLogicSource = true;
                        }
                        else if (Wejscie.Zam.AlwaysOrderId && !string.IsNullOrEmpty(Wejscie.Zam.SelectedOrderSource))
                        {
                            // Entries are compared case-insensitively but are not trimmed.
                            // "Webapi,Mobile" matches both labels, while in "Webapi, Mobile" the
                            // second entry " Mobile" never matches.
                            var selectedSources = Wejscie.Zam.SelectedOrderSource.Split(',');
                            foreach (var source in selectedSources)
                            {
                                if (source.ToLower() == xDok.ZrodloDokumentu.ToLower())
                                {
                                    skipAllegroLogicSource = true;
                                    break;
                                }
                            }
                        }
                        // All the auction handling depends on transaction_id. Without it,
                        // NumerTransakcji is empty and Numer stays the order id.
                        if (xOrder.auction != null)
                        {
                            if (xOrder.auction.transaction_id != null)
                            {
                                xDok.NumerTransakcji = xOrder.auction.transaction_id;
                                long nrAukcji = 0;
                                // A real_auction_id that does not parse as a long sets Nr_aukcji
                                // to 0.
                                if (!string.IsNullOrEmpty(xOrder.auction?.real_auction_id))
                                {
                                    long.TryParse(xOrder.auction?.real_auction_id, out nrAukcji);
                                    xDok.Nr_aukcji = nrAukcji;
                                }
                                if (skipAllegroLogicSource)
                                {
                                    xDok.Numer = xDok.Numer;
                                }
                                else
                                {
                                    // With no deal_id, the number is taken from the orders this
                                    // one was merged from, which are listed in notes_priv. If none
                                    // of them yields a deal_id, the order id saved in pom is
                                    // restored.
                                    if (string.IsNullOrEmpty(xOrder.auction.deal_id))
                                    {
                                        var pom = xDok.Numer;
                                        xDok.Numer = string.Empty;
                                        var nrPolaczonego = 0;
                                        // The fixed merge sentence is removed and the rest is
                                        // split on commas. For example, "... o numerach 101, 102"
                                        // leaves " 101" and " 102", and int.TryParse accepts the
                                        // surrounding spaces. Notes without that sentence are
                                        // split as they are, so only purely numeric parts lead to
                                        // a request.
                                        var nry = (xOrder.notes_priv ?? string.Empty).Replace("Zamówienie powstało z połączenia zamówień o numerach", string.Empty).Split(',');
                                        if (nry.Length > 0)
                                        {
                                            foreach (var oId in nry)
                                            {
                                                nrAukcji = 0;
                                                if (int.TryParse(oId, out nrPolaczonego))
                                                {
                                                    // Each merged order is fetched on its own through
                                                    // orders/{id}. Its real_auction_id replaces
                                                    // Nr_aukcji when present, and its deal_id (possibly
                                                    // null) replaces Numer.
                                                    var ord1 = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Orders.Order>(string.Format("orders/{0}", nrPolaczonego), SendHelperREST.TypeREST.GET, null, false);
                                                    if (ord1 != null)
                                                    {
                                                        if (!string.IsNullOrEmpty(ord1.auction?.real_auction_id))
                                                        {
                                                            long.TryParse(ord1.auction?.real_auction_id, out nrAukcji);
                                                            xDok.Nr_aukcji = nrAukcji;
                                                        }
                                                        xDok.Numer = ord1.auction?.deal_id;
                                                        // The loop stops at the first fetched order once
                                                        // Nr_aukcji is positive. That value may already come
                                                        // from this order's own real_auction_id, in which
                                                        // case only the first merged order is read.
                                                        if (xDok.Nr_aukcji > 0)
                                                            break;
                                                    }
                                                }
                                            }
                                        }

                                        if (string.IsNullOrEmpty(xDok.Numer))
                                        {
                                            xDok.Numer = pom;
                                        }
                                    }
                                    else
                                    {
                                        // When the order has a deal_id, that value becomes the
                                        // document number in place of the order id.
                                        xDok.Numer = xOrder.auction.deal_id;
                                    }
                                }
                            }
                            else
                            {
                                xDok.NumerTransakcji = string.Empty;
                            }
                        }
                        else
                        {
                            xDok.NumerTransakcji = string.Empty;
                        }
                        // Any failure while reading the shipping extra fields is swallowed. Both
                        // pickup fields then keep the empty strings set above, so the order still
                        // imports.
                        try
                        {
                            if (xOrder.shipping_additional_fields != null && !string.IsNullOrWhiteSpace(xOrder.shipping_additional_fields.ToString()))
                            {
                                // The field's text is deserialized with Newtonsoft.Json. A machine
                                // value fills both the parcel-machine and the pickup-point fields;
                                // otherwise a pni value fills only the pickup point.
                                var pni = JsonConvert.DeserializeObject<Shipping_Additional_Fields>(xOrder.shipping_additional_fields.ToString());
                                if (pni != null && !string.IsNullOrWhiteSpace(pni.machine))
                                {
                                    xDok.Dok_Paczkomat = pni.machine;
                                    xDok.Dok_PunktOdbioru = pni.machine;
                                }
                                else if (!string.IsNullOrWhiteSpace(pni?.pni))
                                {
                                    xDok.Dok_PunktOdbioru = pni.pni;
                                }
                            }
                        }
                        catch
                        {

                        }

                        // The tax number decides the document kind. Without it the buyer name is
                        // first plus last name and the kind is "paragon"; with it the company name
                        // and NIP are used and the kind is "faktura".
                        if (string.IsNullOrWhiteSpace(xOrder.billing_address?.tax_identification_number))
                        {
                            xDok.F_Nazwa = string.Format("{0} {1}", xOrder.billing_address?.firstname.ToString(),
                                                         xOrder.billing_address.lastname.ToString());
                            xDok.F_NIP = string.Empty;
                            xDok.Dok_Dokument = "paragon";
                        }
                        else
                        {
                            xDok.F_Nazwa = xOrder.billing_address.company.ToString();
                            xDok.F_NIP = xOrder.billing_address.tax_identification_number.ToString();
                            xDok.Dok_Dokument = "faktura";
                        }

                        xDok.F_Mail = xOrder.email.ToString();
                        if (rootUserId == 0)
                        {
                            xDok.F_Id = 0;
                        }
                        else
                        {
                            xDok.F_Id = rootUserId;
                        }
                        xDok.F_REGON = string.Empty;
                        xDok.F_Telefon = string.IsNullOrEmpty(xOrder.billing_address?.phone) ? string.Empty : xOrder.billing_address.phone.ToString();
                        xDok.F_Faks = string.Empty;
                        xDok.F_Zrodlo = "0";
                        xDok.F_KluczObcy = "0";
                        xDok.F_Modyfikacja = string.Empty;

                        xDok.F_Dodanie = string.Empty;
                        xDok.Uwaga = string.IsNullOrEmpty(xOrder.notes) ? string.Empty : xOrder.notes.ToString();
                        xDok.KGO = string.Empty;
                        // Private and public notes are joined with no separator. UwagaHandlowiec
                        // stays unset when both are blank.
                        if (!string.IsNullOrWhiteSpace(xOrder.notes_priv))
                        {
                            xDok.UwagaHandlowiec = xOrder.notes_priv.ToString();
                        }
                        if (!string.IsNullOrWhiteSpace(xOrder.notes_pub))
                        {
                            xDok.UwagaHandlowiec += xOrder.notes_pub.ToString();
                        }
                        // A paid value that cannot be parsed leaves wplaconoKwota at 0.
                        decimal wplaconoKwota = 0;
                        decimal.TryParse(xOrder.paid.ToString().Replace(".", ","), out wplaconoKwota);

                        // Payment text priority: first the auction payment method (Platnosc 0),
                        // then the listed payment's pl_PL title or name when
                        // OrderAdditionalPaymentFields is off, then external_payment or the
                        // payment name when that option is on.
                        var xPayment = lPayments.Where(a => a.payment_id == xOrder.payment_id).FirstOrDefault();
                        if (!string.IsNullOrWhiteSpace(xOrder?.auction?.payment_method))
                        {
                            xDok.Platnosc = 0;
                            xDok.PlatnoscTekst = xOrder.auction.payment_method;
                        }
                        else if (xPayment != null && !Wejscie.Zam.OrderAdditionalPaymentFields)
                        {
                            xDok.Platnosc = xOrder.payment_id;
                            xDok.PlatnoscTekst = xPayment.translations.pl_PL != null ? xPayment.translations.pl_PL.title : xPayment.name;
                        }
                        else if (xOrder.payment_additional_fields != null && Wejscie.Zam.OrderAdditionalPaymentFields)
                        {
                            xDok.Platnosc = xOrder.payment_id;
                            xDok.PlatnoscTekst = !string.IsNullOrWhiteSpace(xOrder.payment_additional_fields.external_payment) ? xOrder.payment_additional_fields.external_payment : xPayment.name;
                        }

                        // When no branch produced text, the listed payment's pl_PL title or name
                        // is used.
                        if (string.IsNullOrWhiteSpace(xDok.PlatnoscTekst))
                        {
                            xDok.PlatnoscTekst = xPayment.translations.pl_PL != null ? xPayment.translations.pl_PL.title : xPayment.name;
                        }

                        if (wplaconoKwota > 0)
                        {
                            xDok.Dok_Zaplacono = wplaconoKwota;
                        }
                        else
                        {
                            xDok.Dok_Zaplacono = 0;
                        }



                        var kwotaPobrania = 0.00m;
                        decimal.TryParse(xOrder.sum.ToString().Replace(".", ","), out kwotaPobrania);
                        // Cash on delivery is detected by "pobranie" in the lowercased payment
                        // text, so "Za pobraniem" counts. The amount is sum minus paid, so 150
                        // with 50 paid gives 100. This sum is parsed again from xOrder.sum, so
                        // unlike xDok.Suma it is not divided by Kurs.
                        if (xDok.PlatnoscTekst.ToLower().Contains("pobranie"))
                        {
                            xDok.CzyDostawaPobranie = "Tak";
                            xDok.Dok_KwotaPobrania = kwotaPobrania - wplaconoKwota;
                        }
                        else
                        {
                            xDok.CzyDostawaPobranie = "Nie";
                            xDok.Dok_KwotaPobrania = 0;
                        }

                        if (rootUserId == 0)
                        {
                            xDok.User = 0;
                        }
                        else
                        {
                            xDok.User = rootUserId;
                        }

                        // The contact person comes from the billing name and the order email.
                        xDok.Uzytkownik.Imie = xOrder.billing_address.firstname.ToString();
                        xDok.Uzytkownik.Nazwisko = xOrder.billing_address.lastname.ToString();
                        xDok.Uzytkownik.User = xOrder.email.ToString();

                        // Address type "1" comes from the billing data. Street1 and street2 are
                        // joined with a space and trimmed, so an empty street2 leaves no trailing
                        // space.
                        xAdres.Typ = "1";
                        xAdres.Id = nr;
                        xAdres.Dokument = nr.ToString();
                        xAdres.Ulica = string.Format("{0} {1}", xOrder.billing_address.street1, xOrder.billing_address.street2).Trim();
                        xAdres.Kod = xOrder.billing_address.postcode.ToString();
                        xAdres.Miasto = xOrder.billing_address.city.ToString();
                        xAdres.NIP = xOrder.billing_address.tax_identification_number.ToString();
                        xAdres.Telefon = xOrder.billing_address.phone.ToString();
                        xAdres.Numer = string.Empty;
                        xAdres.Lokal = string.Empty;
                        xDok.Adresy.Add(xAdres);
                        xAdres = new adres();

                        // Address type "2" also comes from the billing data, but it carries the
                        // name, the company flag, the names and the country as well.
                        xAdres.Typ = "2";
                        xAdres.Id = nr;
                        xAdres.Dokument = nr.ToString();
                        xAdres.Ulica = string.Format("{0} {1}", xOrder.billing_address.street1, xOrder.billing_address.street2).Trim();
                        xAdres.Kod = xOrder.billing_address.postcode;
                        xAdres.Miasto = xOrder.billing_address.city;
                        // Any tax number other than an empty string marks the address as a company
                        // and uses the company name. Otherwise the name is "firstname lastname".
                        xAdres.Company = xOrder.billing_address.tax_identification_number != string.Empty ? true : false;
                        xAdres.Nazwa = xOrder.billing_address.tax_identification_number != string.Empty
                                             ? xOrder.billing_address.company
                                             : string.Format("{0} {1}", xOrder.billing_address.firstname, xOrder.billing_address.lastname);
                        xAdres.NIP = xOrder.billing_address.tax_identification_number.ToString();
                        xAdres.Telefon = xOrder.billing_address.phone.ToString();
                        xAdres.Imie = xOrder.billing_address.firstname;
                        xAdres.Nazwisko = xOrder.billing_address.lastname;
                        xAdres.Numer = string.Empty;
                        xAdres.Lokal = string.Empty;
                        // The country code is stored in upper case. When it is blank, Kraj is left
                        // unset.
                        if (xOrder.billing_address.country_code != null && !string.IsNullOrWhiteSpace(xOrder.billing_address.country_code))
                        {
                            xAdres.Kraj = xOrder.billing_address.country_code.ToString().ToUpper();
                        }
                        xDok.Adresy.Add(xAdres);
                        xAdres = new adres();

                        // Address type "3" comes from the delivery address. Here the company flag
                        // and name depend on the company field, not on the tax number.
                        xAdres.Typ = "3";
                        xAdres.Id = nr;
                        xAdres.Dokument = nr.ToString();
                        xAdres.Ulica = string.Format("{0} {1}", xOrder.delivery_address.street1, xOrder.delivery_address.street2).Trim();
                        xAdres.Kod = xOrder.delivery_address.postcode;
                        xAdres.Miasto = xOrder.delivery_address.city;
                        xAdres.Company = xOrder.delivery_address.company != string.Empty ? true : false;
                        xAdres.Nazwa = xOrder.delivery_address.company != string.Empty
                                             ? xOrder.delivery_address.company
                                             : string.Format("{0} {1}", xOrder.delivery_address.firstname, xOrder.delivery_address.lastname);
                        xAdres.Telefon = xOrder.delivery_address.phone;
                        xAdres.Imie = xOrder.delivery_address.firstname;
                        xAdres.Nazwisko = xOrder.delivery_address.lastname;
                        xAdres.NIP = xOrder.delivery_address.tax_identification_number.ToString();
                        // The delivery point is the parcel machine when one was read, otherwise
                        // the pickup point, which may be empty.
                        xAdres.DeliveryPoint = string.IsNullOrEmpty(xDok.Dok_Paczkomat) ? xDok.Dok_PunktOdbioru : xDok.Dok_Paczkomat;
                        xAdres.Numer = string.Empty;
                        xAdres.Lokal = string.Empty;
                        if (xOrder.delivery_address.country_code != null && !string.IsNullOrWhiteSpace(xOrder.delivery_address.country_code))
                        {
                            xAdres.Kraj = xOrder.delivery_address.country_code.ToString().ToUpper();
                        }
                        xDok.Adresy.Add(xAdres);


                        // Keeps the highest VAT rate seen on the product lines. With VATDostawa
                        // on, the delivery line uses this rate.
                        decimal vatStawkaMax = 0;
                        var xFilters = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.OrderProducts.Filters();
                        xFilters.order_id = xOrder.order_id;
                        // The order's lines come from a second request filtered by order_id. An
                        // order that returns none is logged as a warning and produces no document.
                        var lPozOrders =
                            conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.OrderProducts.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.OrderProducts.OrderProduct>(
                                "order-products", SendHelperREST.TypeREST.GET, xFilters);
                        if (lPozOrders != null && lPozOrders.Count > 0)
                        {
                            int idLine = 1;
                            foreach (OrderProduct p in lPozOrders)
                            {
                                var symbol = p.code;
                                // A bracketed suffix is cut off for the line symbol, so "ABC-1
                                // [red]" becomes "ABC-1". The full code is still the one stored in
                                // ProductCodes.
                                if (p.code.Contains("[") && p.code.Contains("]"))
                                {
                                    symbol = p.code.Split('[')[0].Trim();
                                }

                                // Records the pair's code, so a later PobierzSymbolProduktu call
                                // for the same pair needs no request.
                                var ostatni = ProductCodes.Where(a => a.ProductID == p.product_id && a.StockID == p.stock_id).FirstOrDefault();
                                if (ostatni == null)
                                {
                                    ProductCodes.Add(new OrderProductStock
                                    {
                                        ProductID = p.product_id,
                                        StockID = p.stock_id,
                                        SKU = p.code
                                    });
                                }

                                //Children
                                xLine = new dok_line();
                                // Child items become one Zestaw on this line. Its quantity is the
                                // parent line's quantity, and each child keeps its own quantity.
                                if (p.children != null && p.children.Length > 0)
                                {
                                    var xProdukty = new List<ZestawProdukt>();
                                    foreach (var ch in p.children)
                                    {
                                        var ean = string.Empty;
                                        // The product is fetched when the child has no price or
                                        // when EAN lookup is on. The purchase price is preferred
                                        // over the sale price whenever it is positive.
                                        if (ch.price == 0 || Wejscie.Zam.SzukajPoEAN)
                                        {
                                            var product = this.PobierzProdukt(conn, ch.product_id);
                                            if (product != null)
                                            {
                                                ch.price = product.stock.price_buying > 0 ? product.stock.price_buying : product.stock.price;
                                                ean = product.stock.ean;
                                            }

                                        }

                                        // Net is gross divided by 1 plus the rate, rounded to 2
                                        // places. For example, a price of 12.30 at tax_value 23
                                        // gives 10.00. A zero price or zero rate leaves net equal
                                        // to gross, and child prices are not divided by Kurs.
                                        xProdukty.Add(new ZestawProdukt()
                                        {
                                            CenaNetto = ch.price > 0 && ch.tax_value > 0
                                                    ? Math.Round(ch.price / (1 + (ch.tax_value / 100)), 2)
                                                    : ch.price,
                                            CenaBrutto = ch.price,
                                            Ilosc = ch.quantity,
                                            JM = ch.unit,
                                            VAT = ch.tax_value / 100,
                                            VATNazwa = ch.tax,
                                            Nazwa = ch.name,
                                            Symbol = ch.code,
                                            EAN = ean,
                                            Lokalizacja = string.Empty
                                        });
                                    }

                                    Zestaw xZestaw = new Zestaw();
                                    xZestaw.Produkty = xProdukty.ToArray();
                                    xZestaw.Ilosc = p.quantity;
                                    xLine.Zestawy.Add(xZestaw);
                                }

                                xLine.Id = idLine;
                                xLine.Dokument = nr;
                                xLine.Produkt = p.id;
                                xLine.Nazwa = p.name;
                                xLine.Symbol = symbol;
                                // Gross is the price divided by Kurs and rounded; net is that
                                // gross divided by 1 plus the rate, with no further rounding. For
                                // example, 49.20 at Kurs 4 gives gross 12.30 and net 10.00.
                                xLine.CenaNetto = Math.Round(p.price / xDok.Kurs, 2) / (1 + (p.tax_value / 100));
                                xLine.CenaBrutto = Math.Round(p.price / xDok.Kurs, 2);
                                xLine.CenaZakupu = 0;
                                xLine.Ilosc = p.quantity;
                                // The line value is gross times quantity.
                                xLine.Wartosc = xLine.CenaBrutto * xLine.Ilosc;
                                var vatStawka = 23.00m;
                                // A product line with no tax name gets a 23 percent rate;
                                // otherwise the rate from p.tax is used.
                                if (string.IsNullOrWhiteSpace(p.tax))
                                {
                                    xLine.Vat = 0;
                                    xLine.VatS = "23";
                                    xLine.VatW = vatStawka / 100;
                                    xLine.JM = 0;
                                }
                                else
                                {
                                    vatStawka = p.tax_value;
                                    xLine.Vat = 0;
                                    xLine.VatS = p.tax;
                                    xLine.VatW = p.tax_value / 100;
                                    xLine.JM = 0;
                                }
                                // For lines without a tax name the rate counted here is 23.
                                if (vatStawka > vatStawkaMax)
                                {
                                    vatStawkaMax = vatStawka;
                                }

                                // The unit is only translated when the option is on and the order
                                // has a lang_id; otherwise the shop's unit text is kept.
                                if (Wejscie.Zam.TranslacjaJednostekMiar)
                                {
                                    if (xOrder.lang_id.HasValue)
                                    {
                                        xLine.Jms = this.TlumaczJM(p.unit, xOrder.lang_id.Value, lUnits);
                                    }
                                    else
                                    {
                                        xLine.Jms = p.unit;
                                    }
                                }
                                else
                                {
                                    xLine.Jms = p.unit;
                                }
                                xLine.Rabat = p.discount_perc.ToString();
                                // When Wejscie.Aplikacja has that exact value, a non-zero discount
                                // gets a leading minus, so "10" becomes "-10".
                                if (xLine.Rabat != "0" && Wejscie.Aplikacja == "Wapro2sklep")
                                {
                                    decimal xD = 0;
                                    decimal.TryParse(xLine.Rabat, out xD);
                                    xLine.Rabat = "-" + xLine.Rabat;
                                }

                                // A symbol accepted by IsValidEan is used as the EAN directly.
                                // Otherwise the product is fetched through the Products cache, and
                                // its EAN is used when it is not blank.
                                if (Wejscie.Zam.SzukajPoEAN)
                                {
                                    if (ean.IsValidEan(xLine.Symbol))
                                    {
                                        xLine.EAN = xLine.Symbol;
                                    }
                                    else
                                    {
                                        var prod = this.PobierzProdukt(conn, p.product_id);
                                        if (prod != null)
                                        {
                                            if (!string.IsNullOrWhiteSpace(prod.ean))
                                            {
                                                xLine.EAN = prod.ean;
                                            }
                                        }

                                    }

                                }
                                // With ExpAtrybut the option text is read as "name: value" parts
                                // separated by semicolons, and two parts at a time go into one
                                // dok_cecha.
                                if (Wejscie.Zam.ExpAtrybut)
                                {
                                    int j = 0;
                                    string[] ch = p.option.Split(Convert.ToChar(";"));
                                    string eanKraj = string.Empty;
                                    if (Wejscie.Zam.ExpAtrybut && p.product_id > 0)
                                    {
                                        // The stock's code replaces the symbol. When no code is
                                        // found, the options are dropped and the symbol stays as
                                        // cut above.
                                        var sku = this.PobierzSymbolProduktu(conn, p.product_id, p.stock_id);
                                        if (!string.IsNullOrWhiteSpace(sku))
                                        {
                                            xLine.Symbol = sku;
                                        }
                                        else
                                        {
                                            ch = new string[0];
                                        }
                                        if (Wejscie.Zam.SzukajPoEAN)
                                        {
                                            // The stock list of the product is fetched, and the
                                            // entry with the line's stock_id gives an EAN for both
                                            // the line and its attribute records.
                                            var xStock =
                                                ixraLio.Eksport.Interface.Produkt.ShoperREST.GetStocks(conn
                                                                    , p.product_id
                                                                    , Wejscie.Zam.EnableUrlEncode
                                                                    , null
                                                                    ).Where(a => a.stock_id == p.stock_id)
                                                          .FirstOrDefault();
                                            if (xStock != null)
                                            {
                                                if (!string.IsNullOrEmpty(xStock.ean))
                                                {
                                                    eanKraj = xStock.ean;
                                                    xLine.EAN = xStock.ean;
                                                }
                                            }
                                        }
                                    }
                                    else if (Wejscie.Zam.ExpAtrybut && p.product_id == 0)
                                    {
                                        ch = new string[0];
                                    }


                                    // The first part of each pair fills Nazwa/Wartosc and the
                                    // second fills Nazwa2/Wartosc2, after which the record is
                                    // added. Parts without a colon are skipped. For example,
                                    // "Kolor: czerwony; Rozmiar: M" gives one record and Opis
                                    // "Kolor: czerwony, Rozmiar: M".
                                    foreach (string xCh in ch)
                                    {
                                        if (j == 0 && xCh != string.Empty && xCh.Contains(":"))
                                        {
                                            string[] chTab = xCh.Split(Convert.ToChar(":"));
                                            xCechy = new dok_cecha();
                                            xCechy.Symbol = symbol;
                                            xCechy.EAN = eanKraj;
                                            xCechy.Nazwa = chTab[0].Trim();
                                            xCechy.Wartosc = chTab[1].Trim();
                                            xLine.Opis = string.Format("{0}: {1}, ", chTab[0].Trim(), chTab[1].Trim());
                                            j = j + 1;
                                        }
                                        else if (xCh != string.Empty && xCh.Contains(":"))
                                        {
                                            string[] chTab = xCh.Split(Convert.ToChar(":"));
                                            xCechy.Nazwa2 = chTab[0].Trim();
                                            xCechy.Wartosc2 = chTab[1].Trim();
                                            xLine.Cechy.Add(xCechy);
                                            xLine.Opis += string.Format("{0}: {1}", chTab[0].Trim(), chTab[1].Trim());
                                            j = 0;
                                        }
                                    }

                                    // A leftover unpaired first part is still added as a record of
                                    // its own.
                                    if (j == 1)
                                    {
                                        xLine.Cechy.Add(xCechy);
                                    }
                                }
                                else if (!string.IsNullOrEmpty(p.option))
                                {
                                    // Without ExpAtrybut, the raw option text goes into Opis as it
                                    // is.
                                    xLine.Opis = p.option;
                                }
                                xDok.Linie.Add(xLine);
                            }

                            // A shipping cost that cannot be parsed counts as 0. The delivery line
                            // is then only added when DostawaZero is set.
                            decimal deliveryCost = 0;
                            decimal.TryParse(xOrder.shipping_cost.ToString().Replace(".", ","), out deliveryCost);
                            if (deliveryCost > 0 || Wejscie.Zam.DostawaZero)
                            {
                                // The delivery cost is divided by Kurs and rounded like the line
                                // prices. For example, 55.35 at Kurs 4.5 gives 12.30.
                                deliveryCost = Math.Round(deliveryCost / xDok.Kurs, 2);
                                xLine = new dok_line();
                                xLine.Id = idLine;
                                xLine.Dokument = nr;
                                xLine.Produkt = 0;
                                xLine.Opis = xDok.Dok_DostawaTekst;
                                xLine.Nazwa = "Koszty dostawy";
                                xLine.Symbol = "Koszty Dostawy";
                                // Net always uses shipping_tax_value. For example, 12.30 at 23
                                // gives 10.00, even when VATDostawa replaces the stated rate
                                // below.
                                xLine.CenaNetto = Convert.ToDecimal(deliveryCost / (1 + (xOrder.shipping_tax_value / 100)));
                                xLine.CenaBrutto = deliveryCost;
                                xLine.CenaZakupu = 0;
                                xLine.Ilosc = 1;
                                xLine.Wartosc = deliveryCost;
                                // With VATDostawa, the delivery line takes the highest product
                                // rate and that rate is appended to its symbol. Otherwise the
                                // shop's shipping tax name and value are used.
                                if (Wejscie.Zam.VATDostawa)
                                {
                                    xLine.VatS = vatStawkaMax.ToString();
                                    xLine.VatW = vatStawkaMax / 100;
                                    xLine.Symbol = $"Koszty Dostawy {vatStawkaMax}";
                                }
                                else
                                {
                                    xLine.Vat = 0;
                                    xLine.VatS = xOrder.shipping_tax_name.ToString();
                                    xLine.VatW = xOrder.shipping_tax_value / 100;
                                }
                                xLine.JM = 0;
                                xLine.Jms = "szt.";
                                xDok.Linie.Add(xLine);
                            } //if (deliveryCost > 0 || Wejscie.Zam.DostawaZero)
                            // Only orders that reached this point with product lines are added to
                            // the output.
                            Wyjscie.ListaZam.Dokumenty.Add(xDok);
                        }
                        else
                        {
                            evLog.Add(
                                new EventLogHelper
                                {
                                    ErrMsg =
                                        $"Błąd przy pobieraniu zamówienia nr {nr}. Opis błędu: Nie pobrano linii zamówienia. Url: {SendHelperREST.LastUrl}. Opis błędu: {conn.ErrMsg} ",
                                    ShopId = this.Wejscie.IdUstawienia,
                                    StackTrace = string.Empty,
                                    Type = EventType.Warning
                                });
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception in one order is logged with its stack trace and ends
                        // Pobierz with false. Documents already added stay in Wyjscie.ListaZam,
                        // and the remaining orders are not processed.
                        evLog.Add(
                            new EventLogHelper
                            {
                                ErrMsg =
                                    $"Błąd przy pobieraniu zamówienia nr {nr}. Opis błędu: {ex.Message}",
                                ShopId = this.Wejscie.IdUstawienia,
                                StackTrace = ex.StackTrace,
                                Type = EventType.Warning
                            });
                        return false;
                    }
                }

            }

            return true;
        }

        /// <summary>
        /// Returns the stock code for a product/stock pair. It reads the ProductCodes cache first
        /// and only then sends a product-stocks request. An empty string means not found or failed.
        /// </summary>
        public string PobierzSymbolProduktu(ixraLio.Eksport.Shops.ShoperREST conn, int produktId, int stockId)
        {
            // With SymbolToId, the product id itself is the symbol, so 345 gives "345", whatever
            // the stock id or the cache holds.
            if (Wejscie.Zam.SymbolToId)
            {
                return produktId.ToString();
            }
            try
            {
                var ret = ProductCodes.Where(a => a.ProductID == produktId && a.StockID == stockId).FirstOrDefault();
                if (ret != null)
                {
                    return ret.SKU;
                }

                var xFilters = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Products.Filters();
                xFilters.product_id = produktId;
                // One request returns every stock of the product. All of them are cached, so later
                // lookups for other stocks of the same product need no request.
                var products =
                    conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks.ProductStock>(
                        "product-stocks", SendHelperREST.TypeREST.GET, xFilters);
                if (products != null && products.Count > 0)
                {
                    foreach (var xProduct in products)
                    {
                        // product_id and stock_id are nullable here. A null value throws, and the
                        // catch below turns the whole lookup into an empty result.
                        ret = ProductCodes.Where(a => a.ProductID == xProduct.product_id && a.StockID == xProduct.stock_id).FirstOrDefault();
                        if (ret == null)
                        {
                            ProductCodes.Add(new OrderProductStock
                            {
                                ProductID = xProduct.product_id.Value,
                                StockID = xProduct.stock_id.Value,
                                SKU = xProduct.code
                            });
                        }
                    }

                    // After caching, the pair is looked up again. A stock id that the shop did not
                    // return gives an empty string.
                    ret = ProductCodes.Where(a => a.ProductID == produktId && a.StockID == stockId).FirstOrDefault();
                    if (ret != null)
                    {
                        return ret.SKU;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns a product by id, from the Products cache when present, otherwise from a products
        /// request filtered by product_id whose first result is then cached. No result, or any
        /// exception (a null list included), gives null.
        /// </summary>
        private Product PobierzProdukt(ixraLio.Eksport.Shops.ShoperREST conn, int productId)
        {
            try
            {
                if (Products.Where(a => a.product_id == productId).Count() > 0)
                {
                    return Products.Where(a => a.product_id == productId).FirstOrDefault();
                }
                else
                {
                    var xFilters = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Products.Filters();
                    xFilters.product_id = productId;
                    var xProduct =
                        conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product>(
                            "products", SendHelperREST.TypeREST.GET, xFilters);
                    if (xProduct.Count > 0)
                    {
                        var product = xProduct.FirstOrDefault();
                        if (product != null)
                        {
                            Products.Add(product);
                            return product;
                        }
                    }
                    return null;
                }
            }
            catch (Exception e)
            {
            }

            return null;
        }

        #endregion Functions

        /// <summary>
        /// With an id, the overload of CheckOrderImplementation.Check that also takes the numeric
        /// id is used. Both overloads get the CurrentOrders and ErpOrders lists.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id.HasValue)
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.GetValueOrDefault(), CurrentOrders, ErpOrders);
            }
            return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }

        public bool Export(bralaVik.web.dok dok = null)
        {
            return false;
        }

        public bool Remove(string doUsuniecia)
        {
            return false;
        }
    }
}
