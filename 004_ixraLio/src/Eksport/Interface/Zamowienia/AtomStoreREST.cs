/*
 * Exchanges orders between the local document model (bralaVik.web.dok) and a shop REST API, using
 * a fresh ixraLio.Eksport.Shops.AtomStoreREST connection for each operation. Pobierz downloads
 * shop orders, either by explicit id or by a creation-date window through DownloadOrders, and
 * turns each into a dok through the Ustaw* helpers, called in a fixed order. Export goes the other
 * way: it builds an AddOrder request from a dok, resolves or creates each product by symbol
 * through GetProduct, and posts it to orders/create. SetInvoice uploads a PDF invoice document and
 * then sets the order status. User, shipping, payment and status lists live in static fields
 * shared by every instance, and ResetCacheForShop clears them whenever the shop URL changes.
 */
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Klient.Response.AtomStoreREST;
using ixraLio.Eksport.Interface.Klient.Response.AtomStoreREST.GetClients;
using ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST;
using ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST;
using ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.GetProducts;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Interface.Status.Request.AtomStoreREST.UpdateOrderStatus;
using ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.GetPayments;
using ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.GetShippings;
using ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.UpdateOrderStatus;
using ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder;
using ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.AddOrder;
using ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.GetOrders;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Klasa odpowiedzialna za komunikację z API sklepu Atom Store REST.
    /// Obsługuje pobieranie, eksport i aktualizację zamówień.
    /// </summary>
    class AtomStoreREST : IZamowienia
    {
        #region Statuses
        /// <summary>
        /// Shipping methods from shipping_methods/index. Export and Pobierz fill this list on first
        /// use, and UstawDostawce reads it to match an order's shipping_method.id. Because it is
        /// static, it is shared by all instances and emptied only by ResetCacheForShop.
        /// </summary>
        public static List<ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.GetShippings.Shipping_Methods> xShippings = new List<ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.GetShippings.Shipping_Methods>();
        /// <summary>
        /// Payment methods from payment_methods/index. This list follows the same fill-once rule as
        /// xShippings, and UstawPlatnosci reads it to match an order's payment_method.id and take
        /// the cached name.
        /// </summary>
        public static List<ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.GetPayments.Payment_Methods> xPayments = new List<ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.GetPayments.Payment_Methods>();
        /// <summary>
        /// Statusy
        /// </summary>
        private static List<ixraLio.Eksport.Interface.Status.ShopStatus> Statuses = null;
        /// <summary>
        /// Adres sklepu, dla którego wypełniono zasoby statyczne
        /// </summary>
        private static string xCacheUrl = null;

        /// <summary>
        /// Drops every cached list when the requested URL differs from the one they were filled
        /// for, so one shop's users, methods or statuses are not matched against another shop's
        /// orders. A call with the same URL returns at once. Statuses is set to null rather than
        /// cleared, and both callers' "null or empty" checks treat that as needing a reload.
        /// </summary>
        private static void ResetCacheForShop(string url)
        {
            // The comparison is an ordinal, case-sensitive string equality. The same shop written
            // with a trailing slash or in different letter case therefore counts as a new shop and
            // triggers a full reload.
            if (xCacheUrl == url) return;
            // The null-conditional calls cover the public list fields having been set to null from
            // outside. In that case those lists are simply skipped.
            xKlienci?.Clear();
            xShippings?.Clear();
            xPayments?.Clear();
            Statuses = null;
            // The URL is recorded only after the lists are cleared, so the next call for this URL
            // takes the early return above.
            xCacheUrl = url;
        }
        #endregion

        #region Users
        /// <summary>
        /// Users from users/index, loaded in Export only. Export searches this list by address NIP
        /// or by e-mail to attach an existing shop user id to an order it creates. Pobierz neither
        /// loads nor reads it.
        /// </summary>
        public static List<ixraLio.Eksport.Interface.Klient.Response.AtomStoreREST.GetClients.User> xKlienci = new List<ixraLio.Eksport.Interface.Klient.Response.AtomStoreREST.GetClients.User>();
        #endregion

        /// <summary>
        /// Konstruktor klasy AtomStoreREST
        /// </summary>
        public AtomStoreREST()
        {
            // Every collection starts empty rather than null, so Check and the evLog writes work
            // before any download. The connection fields in Wejscie (ConnStrEmo, CzasPostoju, Url,
            // IdUstawienia, Login, Pwd) still have to be set by the caller before Export, Pobierz
            // or SetInvoice.
            Wejscie = new input();
            Wyjscie = new output();
            ErpOrders = new List<Eksport.Interface.Documents.ERPOrders>();
            CurrentOrders = new List<ixraLio.Data.zamowienia>();
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Dane wejściowe (DTO)
        /// </summary>
        public input Wejscie { get; set; }

        /// <summary>
        /// Dane wyjściowe (DTO)
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Zapis zdarzeń podczas każdej z operacji.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Obecnie pobierane zamówienia
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }

        /// <summary>
        /// Zamówienia z systemu ERP
        /// </summary>
        public List<Eksport.Interface.Documents.ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Wyszukiwanie zamówienia
        /// </summary>
        /// <param name="Number"></param>
        /// <param name="checkERP"></param>
        /// <param name="prefiks"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public Eksport.Interface.Documents.ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = default)
        {
            // The default of long? is null, so an explicit 0 still takes the overload that
            // receives an id. Both branches compare against CurrentOrders and ErpOrders, which
            // this class creates empty and never adds to itself.
            if (id != default)
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, (long)id, this.CurrentOrders, this.ErpOrders);
            else
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, this.CurrentOrders, this.ErpOrders);
        }

        /// <summary>
        /// Eksport zamówienia
        /// </summary>
        /// <param name="dok"></param>
        /// <returns></returns>
        public bool Export(bralaVik.web.dok dok = null)
        {
            // Stays false on every path except the early return after a successful create. A dok
            // whose order already exists in the shop, a rejected request and an exception all
            // return false.
            var result = false;
            // A new connection per call. Its LastStatusCode and LastResponseBody describe only the
            // most recent request, which is why they are read right after each call below.
            var conn = new ixraLio.Eksport.Shops.AtomStoreREST(Wejscie.ConnStrEmo, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
            // Credentials are set before any request is made on this connection.
            conn.SetAuthorizationParams(login: Wejscie.Login, password: Wejscie.Pwd);

            // Failures inside this block, such as an Adresy list with fewer than two entries, end
            // in the catch below. The catch logs a Wyjatek entry and leaves the result false.
            try
            {
                #region Pobieranie i sprawdzanie zasobów

                // Must run before the cache checks so that lists filled for another shop are
                // dropped and reloaded for Wejscie.Url.
                ResetCacheForShop(Wejscie.Url);
                // The client, shipping and payment lists are static and filled only when empty, so
                // they are fetched once per shop and shared by all instances. Entries added in
                // the shop later are not seen until the process restarts or another shop is handled.
                if (ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.xKlienci == null || ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.xKlienci.Count == 0)
                {
                    // Passes a page size of 100 and a first page of 1 to DoListRequest and gets
                    // back User entries gathered across the shop's users/index pages.
                    var xAll = conn.DoListRequest<GetClients, ixraLio.Eksport.Interface.Klient.Response.AtomStoreREST.GetClients.User>(url: $"users/index", type: ixraLio.Eksport.SendHelperREST.TypeREST.GET, maxLimit: 100, startPage: 1);
                    // A null or empty answer leaves xKlienci empty, so the next Export call tries
                    // the request again. User lookup below then finds nothing and sends id 0.
                    if (xAll != null && xAll.Count > 0)
                    {
                        ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.xKlienci.AddRange(xAll);
                    }
                }
                // Pobranie statusów zamówień
                if (ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.Statuses == null || ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.Statuses.Count == 0)
                {
                    // Atom nie ma jedengo endpointa z wszystkimi statusami zamowien. Dlatego trzeba skorzystać z innego rozwiązania niż przy ostatnich sklepach.
                    ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.Statuses = new Eksport.Interface.Status.AtomStoreREST()
                    {
                        Wejscie =
                        {
                            Login = this.Wejscie.Login,
                            Pwd = this.Wejscie.Pwd,
                            Url = this.Wejscie.Url,
                            ConnStrEmo = this.Wejscie.ConnStrEmo,
                            CzasPostoju = this.Wejscie.CzasPostoju,
                            IdUstawienia = this.Wejscie.IdUstawienia
                        },
                    }.GETstatus();
                }
                // Same fill-once rule as in Pobierz. An empty answer leaves the list empty, so a
                // later call retries.
                if (ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.xShippings == null || ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.xShippings.Count == 0)
                {
                    // A single GET without paging, so only the methods returned in one response
                    // are cached.
                    var xJson = conn.DoRequest<Eksport.Interface.Status.Response.AtomStoreREST.GetShippings.GetShippings>(url: $"shipping_methods/index", type: ixraLio.Eksport.SendHelperREST.TypeREST.GET);
                    if (xJson != null && xJson.shipping_methods != null && xJson.shipping_methods.Count() > 0)
                    {
                        ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.xShippings.AddRange(xJson.shipping_methods);
                    }
                }
                if (ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.xPayments == null || ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.xPayments.Count == 0)
                {
                    // Payment methods are fetched the same way: one unpaged GET, cached only when
                    // the answer holds at least one entry.
                    var xJson = conn.DoRequest<Eksport.Interface.Status.Response.AtomStoreREST.GetPayments.GetPayments>(url: $"payment_methods/index", type: ixraLio.Eksport.SendHelperREST.TypeREST.GET);
                    if (xJson != null && xJson.payment_methods != null && xJson.payment_methods.Count() > 0)
                    {
                        ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.xPayments.AddRange(xJson.payment_methods);
                    }
                }

                #endregion

                #region Daty oraz weryfikacja zamówienia

                // Weryfikacja dat
                DateTime dataZamowienia = DateTime.Now;
                // TryParse uses the current culture. On failure it writes DateTime.MinValue, which
                // replaces the DateTime.Now set just above, and that value is what created
                // receives.
                DateTime.TryParse(s: dok.DataRz, result: out dataZamowienia); // data przesłania zamiwenia
                // Set only when the shop already returns the order named by KluczObcy. In that
                // case nothing is posted and Export returns false.
                bool isOrderInMyBase = false;

                // Wyszukiwanie zamowienia
                int idZamAtom = 0;
                // KluczObcy holds the shop order id written back after an earlier successful
                // Export. An empty or non-numeric key parses to 0 and skips the lookup, so the
                // order is created.
                int.TryParse(s: dok.KluczObcy, result: out idZamAtom);
                if (idZamAtom > 0)
                {
                    // An answer from orders/get/{id} with a non-empty list counts as an existing
                    // order. Re-running Export on a dok that already carries its shop id therefore
                    // does not create a second order.
                    var orderAtom = conn.DoRequest<GetOrders>(url: $@"orders/get/" + idZamAtom.ToString(), type: Eksport.SendHelperREST.TypeREST.GET);
                    if (orderAtom != null && orderAtom.list != null && orderAtom.list.Count() > 0)
                    {
                        isOrderInMyBase = true;
                    }
                }

                #endregion

                #region Obliczanie sumy z linii

                // Everything from here to the create request runs only for orders the shop does
                // not yet have.
                if (!isOrderInMyBase)
                {
                    #region Dane do przesyłki JSON

                    // The request object is filled field by field. Optional parts (fields,
                    // products, paid) stay unset when there is nothing to send.
                    var xJson = new Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.AddOrder();
                    xJson.comments = dok.Uwaga;
                    // Dates are sent as text in yyyy-MM-dd HH:mm:ss, 24-hour, so two in the
                    // afternoon is written as 14.
                    xJson.created = dataZamowienia.ToString("yyyy-MM-dd HH:mm:ss");
                    // A missing delayed-shipping or delivery date is sent as an empty string
                    // rather than null.
                    xJson.date_shipment = dok.ShippingDateDelayed == null ? string.Empty : dok.ShippingDateDelayed.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    xJson.date_delivery = dok.DeliveryDateTo == null ? string.Empty : dok.DeliveryDateTo.Value.ToString("yyyy-MM-dd HH:mm:ss");


                    #region STATUS dla zamówienia
                    // A positive dok.Status is used directly as the shop status id. Otherwise the
                    // first cached status whose Name contains "Nowy" is used; this test is
                    // case-sensitive. If there is no cache or no match, the id stays 0.
                    int zamStatus = 0;
                    if (dok.Status > 0)
                        zamStatus = dok.Status;
                    else if (ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.Statuses != null)
                    {
                        var xStatusNowy = ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.Statuses.Where(a => a.Name.Contains("Nowy")).FirstOrDefault();
                        if (xStatusNowy != null) zamStatus = xStatusNowy.Id;
                    }
                    #endregion

                    // Only the status id is sent; the name is not included.
                    xJson.order_status = new Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.Order_Status
                    {
                        id = zamStatus
                    };
                    // The currency code is passed through from dok.Waluta without checking or
                    // defaulting.
                    xJson.currency = new Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.Currency
                    {
                        code = dok.Waluta
                    };

                    #region Sprawdzanie typu adresu 
                    // Addresses are picked by position, not by Typ. Index 1 is used for payment.
                    // Index 2 is used for shipping only when the list has exactly three entries;
                    // with any other count, shipping repeats index 1. Pobierz appends the customer
                    // address (Typ 1), its payer copy (Typ 2) and the delivery address (Typ 3) in
                    // that order, which is the layout read here.
                    bralaVik.web.adres adrInv = (bralaVik.web.adres)dok.Adresy[1];
                    bralaVik.web.adres adrShip = null;
                    if (dok.Adresy.Count == 3)
                    {
                        adrShip = (bralaVik.web.adres)dok.Adresy[2];
                    }
                    else
                    {
                        adrShip = (bralaVik.web.adres)dok.Adresy[1];
                    }
                    #endregion

                    // The company name is sent only when the address is flagged Company; otherwise
                    // it is an empty string. The NIP is trimmed and sent as empty rather than
                    // null. The description is a fixed label.
                    xJson.payment_address = new Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.Payment_Address
                    {
                        // DANE DO PŁATCY
                        company = adrInv.Company ? adrInv.Nazwa : string.Empty,
                        firstname = adrInv.Imie,
                        lastname = adrInv.Nazwisko,
                        street = adrInv.Ulica,
                        street_number_1 = adrInv.Numer,
                        street_number_2 = adrInv.Lokal,
                        postcode = adrInv.Kod,
                        city = adrInv.Miasto,
                        phone = adrInv.Telefon,
                        country = new Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.Country1() { name = adrInv.Kraj },
                        description = "Adres płatności",
                        nip = !string.IsNullOrWhiteSpace(adrInv.NIP) ? adrInv.NIP.Trim() : string.Empty
                    };
                    // The shipping address also carries the order e-mail. Its country uses the
                    // request class Country, while the payment address uses Country1.
                    xJson.shipping_address = new Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.Shipping_Address
                    {
                        // DANE DO DOSTAWCY
                        company = adrShip.Company ? adrShip.Nazwa : string.Empty,
                        firstname = adrShip.Imie,
                        lastname = adrShip.Nazwisko,
                        street = adrShip.Ulica,
                        street_number_1 = adrShip.Numer,
                        street_number_2 = adrShip.Lokal,
                        postcode = adrShip.Kod,
                        city = adrShip.Miasto,
                        phone = adrShip.Telefon,
                        country = new Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.Country() { name = adrShip.Kraj },
                        description = "Adres dostawy",
                        email = dok.F_Mail
                    };

                    #region Sprawdzanie czy jest raz User w sieci
                    // Resolves the shop user id. A positive F_Id is used as is. Otherwise xKlienci
                    // is searched by NIP when the billing address has one, or else by e-mail. With
                    // neither value, or no match, the id stays 0.
                    bool getExistedUser = false;
                    long getExistedUserId = 0;
                    if (dok.F_Id > 0)
                    {
                        getExistedUser = true;
                        getExistedUserId = dok.F_Id;
                    }
                    if (!getExistedUser)
                    {
                        if (!string.IsNullOrWhiteSpace(adrInv.NIP))
                        {
                            // Matches the first user in list order that has any address whose nip
                            // equals adrInv.NIP exactly. No trimming is done on either side, so a
                            // value with a leading space does not match one without it.
                            var _Klient = ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.xKlienci.Where(x => x.addresses.Any(a => a.nip == adrInv.NIP)).FirstOrDefault();
                            if (_Klient != null && _Klient.id > 0)
                            {
                                getExistedUserId = _Klient.id;
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(dok.F_Mail))
                        {
                            // The e-mail comparison lowers both sides with ToLower, which uses the
                            // current culture. The first matching user wins.
                            var _Klient = ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.xKlienci.Where(x => x.email.ToLower() == dok.F_Mail.ToLower()).FirstOrDefault();
                            if (_Klient != null && _Klient.id > 0)
                            {
                                getExistedUserId = _Klient.id;
                            }
                        }
                    }
                    // Id 0 is sent when no existing user was found. The username comes from
                    // F_Nazwa, and newsletter is always 0.
                    xJson.user = new Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.User()
                    {
                        id = getExistedUserId,
                        email = dok.F_Mail,
                        username = dok.F_Nazwa,
                        newsletter = 0
                    };
                    #endregion

                    // dok.Platnosc is used directly as the shop payment method id. Zero or
                    // negative values become 0.
                    xJson.payment_method = new Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.Payment_Method
                    {
                        // Pobranie z sklepu
                        id = dok.Platnosc > 0 ? dok.Platnosc : 0,
                    };
                    // paid is set only for a positive amount and is otherwise left at its default.
                    if (dok.Dok_Zaplacono > 0)
                        xJson.paid = (decimal)dok.Dok_Zaplacono;

                    #region Sprawdzanie i pobieranie kosztów płatności i dostawy
                    // Sprawdzenie kosztów przesłki
                    var _edokKoszty = dok.Linie.Cast<bralaVik.web.dok_line>().ToList().Where(x => x.Symbol.Replace(" ", string.Empty).Trim().ToLower().Contains("skleppobranie")).FirstOrDefault();
                    // The payment fee comes from the first line whose Symbol, with spaces removed
                    // and lowercased, contains "skleppobranie". For example, "sklep Pobranie" and
                    // "SklepPobranie" both match. A positive gross price becomes the payment price
                    // and marks the payment as cash on delivery.
                    if (_edokKoszty != null && _edokKoszty.CenaBrutto > 0)
                    {
                        xJson.payment_method.price = _edokKoszty.CenaBrutto;
                        // VatW is a fraction and the cast drops the remainder. A VatW of 0.23
                        // gives 23, and 0.085 gives 8.
                        xJson.payment_method.tax = (int)(_edokKoszty.VatW * 100);
                        xJson.payment_method.cod = 1;
                    }

                    // Sprawdzenie kosztów przesłki
                    xJson.shipping_method = new Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.Shipping_Method
                    {
                        id = dok.Dok_DostawaId > 0 ? dok.Dok_DostawaId : 0
                    };

                    // The shipping cost comes from the first line containing "kosztydostawy" under
                    // the same normalisation. UstawKosztyWysylki names its shipping line "Koszty
                    // Dostawy" or "Koszty Dostawy {rate}", and both forms match.
                    var _edokDostawa = dok.Linie.Cast<bralaVik.web.dok_line>().ToList().Where(x => x.Symbol.Replace(" ", string.Empty).Trim().ToLower().Contains("kosztydostawy")).FirstOrDefault();
                    if (_edokDostawa != null && _edokDostawa.CenaBrutto > 0)
                    {
                        xJson.shipping_method.price = _edokDostawa.CenaBrutto;
                        xJson.shipping_method.tax = (int)(_edokDostawa.VatW * 100);
                        // Quantity is fixed at 1 whenever a shipping price is sent, whatever the
                        // line's own Ilosc.
                        xJson.shipping_method.quantity = 1;
                    }
                    #endregion

                    #region Pola własne
                    // Custom fields collect the dok's dictionary entries plus the ERP number.
                    var xPolaWlasne = new List<Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.Field>();
                    // Rozbiór wszystkich pól jeżeli są.

                    if (dok.CustomFields != null)
                    {
                        // Each dictionary entry becomes a Field whose key and name are both the
                        // dictionary key, in the dictionary's enumeration order.
                        foreach (var xPole in (Dictionary<string, string>)dok.CustomFields)
                        {
                            var xField = new Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.Field()
                            {
                                key = xPole.Key,
                                name = xPole.Key,
                                value = xPole.Value
                            };
                            xPolaWlasne.Add(xField);
                        }
                    }
                    // The ERP number field is appended after the dictionary entries. A dictionary
                    // key "NumerZamowieniaERP" would therefore be sent twice.
                    if (!string.IsNullOrWhiteSpace(dok.Numer))
                    {
                        // Pole do numeru ERP
                        var xFieldNumerERP = new Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.Field()
                        {
                            key = "NumerZamowieniaERP",
                            name = "Numer zamówienia ERP",
                            value = dok.Numer
                        };
                        xPolaWlasne.Add(xFieldNumerERP);
                    }

                    // fields stays unset when the list is empty, so no empty array is sent.
                    if (xPolaWlasne != null && xPolaWlasne.Count > 0) xJson.fields = xPolaWlasne.ToArray();

                    #endregion

                    #region Produkty

                    // Products are built only from lines that are not fee lines.
                    var xProdukty = new List<ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.Product>();

                    if (dok.Linie != null && dok.Linie.Count > 0)
                    {
                        foreach (bralaVik.web.dok_line line in dok.Linie)
                        {
                            // Lines recognised as shipping or payment fees are skipped, using the
                            // same space-stripped, lowercased Contains tests as above. A product
                            // symbol containing either word is skipped as well.
                            if (!line.Symbol.Replace(" ", string.Empty).Trim().ToLower().Contains("kosztydostawy") && !line.Symbol.Replace(" ", string.Empty).Trim().ToLower().Contains("skleppobranie"))
                            {
                                #region Pobranie ID produktu w sklepie po symbolu
                                bool isCombination = false;
                                int idProduktAtom = 0;
                                int attributeProductId = 0;
                                // One products/index request per line. GetProduct returns the
                                // first product found for the symbol, or null.
                                var atomProduct = GetProduct(sku: line.Symbol, conn: conn);
                                // An exact code match means a plain product. Otherwise, when the
                                // shop returned a product with a different code, its combinations
                                // are searched for one whose code equals the symbol, and that
                                // combination must carry an id. For example, symbol "A-RED"
                                // returning product "A" with combination "A-RED" fills both ids
                                // and marks the line as a combination.
                                if (atomProduct != null && atomProduct.code == line.Symbol)
                                {
                                    idProduktAtom = atomProduct.id;
                                    isCombination = false;
                                }
                                else if (atomProduct != null && atomProduct.code != line.Symbol && atomProduct.combinations != null && atomProduct.combinations.Count() > 0)
                                {
                                    var attributeProduct = atomProduct.combinations.Where(x => x.code == line.Symbol).FirstOrDefault();
                                    if (attributeProduct != null)
                                    {
                                        if (attributeProduct.id.HasValue)
                                        {
                                            attributeProductId = attributeProduct.id.Value;
                                            idProduktAtom = atomProduct.id;
                                            isCombination = true;
                                        }
                                    }
                                }

                                #region Dodawanie produktu jeżeli nie istnieje w systemie
                                // When neither a product nor a combination was found, an inactive
                                // product is created through products/bulk with the line's name
                                // (as name.pol), symbol, gross price and tax. The id of the first
                                // returned entry is used. If creation does not answer 200, the id
                                // stays 0 and the line is still sent with product id 0.
                                if (idProduktAtom == 0)
                                {
                                    var _newProductJson = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Class1
                                    {
                                        name = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Name
                                        {
                                            pol = line.Nazwa
                                        },
                                        code = line.Symbol,
                                        price = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Price
                                        {
                                            price = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Price1
                                            {
                                                brutto = line.CenaBrutto,
                                            },
                                            tax = new ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk.Tax
                                            {
                                                rate = (int)(line.VatW * 100)
                                            }
                                        },
                                        active = false
                                    };
                                    // The single product object is posted, and the answer is read
                                    // as a list of UpdateBulk entries.
                                    var xRoot = conn.DoRequest<List<ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.UpdateBulk.Class1>>(url: $"products/bulk", type: ixraLio.Eksport.SendHelperREST.TypeREST.POST, XMLDocument: _newProductJson);
                                    if (xRoot != null && conn.LastStatusCode == 200)
                                    {
                                        idProduktAtom = xRoot.FirstOrDefault().product.id;
                                    }
                                }
                                #endregion

                                // The quantity cast to int truncates, so 2.5 becomes 2.
                                var item = new ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.Product()
                                {
                                    product = new ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.Product1()
                                    {
                                        id = idProduktAtom
                                    },
                                    quantity = (int)line.Ilosc
                                };
                                // The trimmed line name is sent as product_name, alongside the
                                // product id.
                                item.product_name = line.Nazwa.Trim(); // Nazwa dodatkowa niż z obiektu produktu.

                                // The combination is attached only when one was matched with a
                                // positive id. Its code repeats the line symbol.
                                if (isCombination && attributeProductId > 0)
                                {
                                    item.combination = new ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.Combination
                                    {
                                        id = attributeProductId,
                                        code = line.Symbol
                                    };
                                }

                                // Gross price and tax rate come from the line; no net price is
                                // sent.
                                item.price = new ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.Price
                                {
                                    brutto = line.CenaBrutto
                                };
                                // The rate uses the same conversion as the fees: VatW 0.23 gives
                                // 23.
                                item.tax = new ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder.Tax
                                {
                                    rate = (int)(line.VatW * 100)
                                };

                                // unit and comments are set only for non-blank values, so blanks
                                // are not sent.
                                if (!string.IsNullOrWhiteSpace(line.Jms))
                                {
                                    item.unit = line.Jms.Trim();
                                }
                                if (!string.IsNullOrWhiteSpace(line.Opis))
                                {
                                    item.comments = line.Opis;
                                }

                                xProdukty.Add(item);
                                #endregion
                            }
                        }
                    }

                    // products stays unset when every line was a fee line or there were no lines.
                    if (xProdukty != null && xProdukty.Count > 0)
                        xJson.products = xProdukty.ToArray();

                    #endregion

                    #region Wysłanie zapytania

                    // The assembled request is posted to orders/create, and the answer is read as
                    // an AddOrder response.
                    var xRootedOrder = conn.DoRequest<Eksport.Interface.Zamowienia.Response.AtomStoreREST.AddOrder.AddOrder>(url: $@"orders/create", type: ixraLio.Eksport.SendHelperREST.TypeREST.POST, XMLDocument: xJson);
                    // Success needs a non-null answer, HTTP 200 and status "created". The new shop
                    // order id is written back into dok.KluczObcy, and the idZamAtom lookup above
                    // uses that value to detect the order on a later Export.
                    if (xRootedOrder != null && conn.LastStatusCode == 200 && xRootedOrder.status == "created")
                    {
                        // Odpowiedź pozytywna, struktura działa
                        dok.KluczObcy = xRootedOrder.order.id.ToString();
                        return true;
                    }
                    else
                    {
                        // Błąd
                        if (xRootedOrder == null || conn.LastStatusCode != 200)
                        {
                            // A log entry is written only for a null answer or a non-200 status. A
                            // 200 answer with another status returns false without a log entry.
                            if (evLog != null)
                            {
                                evLog.Add(new EventLogHelper
                                {
                                    ErrMsg = string.Format(@"Błąd poczas eksportu zamówienia numer: {0}. Opis: {1}", dok.Numer, conn.LastResponseBody),
                                    Type = EventType.Blad,
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = dok.Numer,
                                    StackTrace = string.Empty
                                });
                            }
                        }
                    }

                    #endregion

                    #endregion
                }

                #endregion
            }
            catch (Exception ex)
            {
                // The exception message and stack trace are logged as Wyjatek under the dok
                // number.
                if (evLog != null) evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas dodawania zamówienia numer: {0}. Opis: {1}.", dok.Numer, ex.Message), Type = EventType.Wyjatek, ShopId = Wejscie.IdUstawienia, SKU = dok.Numer, StackTrace = ex.StackTrace });
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Pobranie produktu z atoma, po symbolu (kod = symbol)
        /// </summary>
        /// <param name="sku">symbol produktu w sklepie</param>
        /// <returns></returns>
        private ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.GetProducts.Product GetProduct(string sku, ixraLio.Eksport.Shops.AtomStoreREST conn)
        {
            // Returns null when nothing is found or the request fails. An empty list with status
            // 200 is not logged. A null answer or another status is logged as Blad with the
            // response body. Exceptions are logged and swallowed, so callers only ever see null.
            ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.GetProducts.Product result = null;
            try
            {
                var productGetAll = conn.DoRequest<Eksport.Interface.Produkt.Response.AtomStoreREST.GetProducts.GetProducts>(url: $"products/index?code=" + sku, type: ixraLio.Eksport.SendHelperREST.TypeREST.GET);
                if (productGetAll != null && productGetAll.list != null && productGetAll.list.Count() > 0)
                {
                    // The first entry is returned without checking its code. Export compares the
                    // code itself and falls back to the combinations when it differs.
                    result = productGetAll.list.FirstOrDefault();
                }
                else
                {
                    if (productGetAll == null || conn.LastStatusCode != 200)
                    {
                        if (this.evLog != null)
                        {
                            this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                            {
                                ErrMsg = string.Format("Błąd w GetProduct dla produktu o symbolu *{1}*. Opis: {0}", conn.LastResponseBody, sku),
                                ShopId = Wejscie.IdUstawienia,
                                SKU = sku,
                                StackTrace = string.Empty,
                                Type = bralaVik.Helpers.New.EventType.Blad
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (this.evLog != null)
                {
                    this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                    {
                        ErrMsg = string.Format("Błąd w GetProduct dla produktu o symbolu *{1}*. Opis: {0}", ex.Message, sku),
                        ShopId = Wejscie.IdUstawienia,
                        SKU = sku,
                        StackTrace = string.Empty,
                        Type = bralaVik.Helpers.New.EventType.Blad
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// This and the next three getters return a new empty list on every call; nothing is
        /// fetched from the shop.
        /// </summary>
        public List<ixraLio.Eksport.Interface.Documents.Invoice> GetInvoice()
        {
            return new List<ixraLio.Eksport.Interface.Documents.Invoice>();
        }

        public List<ixraLio.Eksport.Interface.Documents.Order> GetReceipts()
        {
            return new List<ixraLio.Eksport.Interface.Documents.Order>();
        }

        public List<ixraLio.Eksport.Interface.Documents.Invoice> GetReturns()
        {
            return new List<ixraLio.Eksport.Interface.Documents.Invoice>();
        }

        public List<Series> GetSeries()
        {
            return new List<Series>();
        }

        /// <summary>
        /// This and the next three flags return true unconditionally.
        /// </summary>
        public bool IsAddInvoice()
        {
            return true;
        }

        public bool IsInvoice()
        {
            return true;
        }

        public bool IsReceipts()
        {
            return true;
        }

        public bool IsSendOrderFile()
        {
            return true;
        }

        /// <summary>
        /// Returns false only when an exception escapes outside the per-order loop. Failures for
        /// single orders are logged and skipped, and the method still returns true.
        /// Wyjscie.ListaZam is replaced at the start, so earlier results are discarded.
        /// </summary>
        public bool Pobierz()
        {
            // Inicjowanie obiektu dla wyników wyjściowych
            Wyjscie.ListaZam = new bralaVik.web.zamowienia();
            var conn = new ixraLio.Eksport.Shops.AtomStoreREST(Wejscie.ConnStrEmo, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(login: Wejscie.Login, password: Wejscie.Pwd);
            try
            {
                // ErrMsg on this connection is cleared before its requests. DownloadOrders opens
                // its own connection, whose ErrMsg is the one it logs.
                conn.ErrMsg = string.Empty;
                #region Pobranie danych

                // Resets the shared caches before they are checked. Pobierz loads only shipping
                // and payment methods, not users or statuses.
                ResetCacheForShop(Wejscie.Url);

                // Pobieranie i weryfikowanie zasobów
                if (xShippings == null || xShippings.Count == 0)
                {
                    // Loaded once per shop. UstawDostawce needs this list to replace the order's
                    // shipping name with the cached one.
                    var xJson = conn.DoRequest<ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.GetShippings.GetShippings>(url: $"shipping_methods/index", type: ixraLio.Eksport.SendHelperREST.TypeREST.GET);
                    if (xJson != null && xJson.shipping_methods != null && xJson.shipping_methods.Count() > 0)
                    {
                        xShippings.AddRange(xJson.shipping_methods);
                    }
                }
                if (xPayments == null || xPayments.Count == 0)
                {
                    // Loaded once per shop. UstawPlatnosci needs this list to set Platnosc and the
                    // cached payment name.
                    var xJson = conn.DoRequest<ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.GetPayments.GetPayments>(url: $"payment_methods/index", type: ixraLio.Eksport.SendHelperREST.TypeREST.GET);
                    if (xJson != null && xJson.payment_methods != null && xJson.payment_methods.Count() > 0)
                    {
                        xPayments.AddRange(xJson.payment_methods);
                    }
                }

                #endregion

                var allOrders = new List<ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.GetOrders.Orders>();
                // A non-empty id list takes priority, and the status and date filters are ignored.
                // Each id is fetched with its own request, and only the first entry of each answer
                // is kept. An id with no answer is skipped silently.
                if (Wejscie.Zam.OneOrderIDs.Count > 0)
                {
                    // Pobieranie z id zamowienia
                    foreach (int id in Wejscie.Zam.OneOrderIDs)
                    {
                        // orders/get/{id} wraps the order in a list, the same shape Export reads.
                        var response = conn.DoRequest<GetOrders>(url: $"orders/get/" + id.ToString(), type: ixraLio.Eksport.SendHelperREST.TypeREST.GET);
                        if (response != null && response.list != null)
                        {
                            var currentOrder = response.list.FirstOrDefault();
                            if (currentOrder != null)
                            {
                                allOrders.Add(currentOrder);
                            }
                        }
                    }
                }
                else
                {
                    // Pobieranie zamówień od wybranej liczby dni wstecz
                    var result = DownloadOrders(Wejscie.Zam.Status, Wejscie.Zam.Data, Wejscie.Zam.ZamowieniaZPrzed);
                    // DownloadOrders has already logged its own failures; here an empty result
                    // just leaves allOrders empty.
                    if (result != null && result.Count() > 0)
                    {
                        allOrders.AddRange(result);
                    }
                }

                #region Analiza zamówień z sklepu i pobieranie danych
                // Each order is converted inside its own try block, so one bad order does not stop
                // the rest.
                if (allOrders != null && allOrders.Count() > 0)
                {
                    foreach (var itemOrder in allOrders)
                    {
                        try
                        {
                            // Sprawdzanie zamowienia 
                            var _idZamBaza = Check(itemOrder.id.Value.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, itemOrder.id);
                            // _idZamBaza.Id is 0 when Check found no local order. An order is
                            // converted when it is new, or whenever Zam.Data is not the string
                            // "0". With such a value, already known orders are rebuilt too, and
                            // they carry the found id as KluczObcy.
                            if (_idZamBaza.Id == 0 || Wejscie.Zam.Data != "0")
                            {
                                // Inicjacja dokumentu
                                var _doc = new bralaVik.web.dok();
                                // Uwagi pobierane po stronie sklepu oraz uwagi handlowca
                                if (!string.IsNullOrWhiteSpace(itemOrder.comments))
                                {
                                    // Uwaga is set only for non-blank shop comments;
                                    // UwagaHandlowiec is always reset to empty.
                                    _doc.Uwaga = itemOrder.comments;
                                }
                                _doc.UwagaHandlowiec = string.Empty;

                                // A request flag of exactly 1 on the order's invoice gives
                                // "Faktura". A missing invoice or any other value gives "Paragon".
                                _doc.Dok_Dokument = itemOrder.invoice != null && itemOrder.invoice.request == 1 ? "Faktura" : "Paragon";

                                #region Sumowanie pakietów
                                if (itemOrder.shipping_method != null && itemOrder.shipping_method.tracking_numbers != null && itemOrder.shipping_method.tracking_numbers.Count() > 0)
                                {
                                    // One parcel is counted per tracking number, and the numbers
                                    // are joined with ", ". For example, X1 and X2 give "X1, X2"
                                    // and a count of 2.
                                    _doc.Dok_IloscPaczek = itemOrder.shipping_method.tracking_numbers.Count();
                                    _doc.Dok_NumerPrzesylki = string.Join(", ", itemOrder.shipping_method.tracking_numbers.Select(x => x.number).ToArray());
                                }
                                #endregion

                                #region Specjalne daty
                                if (!string.IsNullOrWhiteSpace(itemOrder.date_shipment))
                                {
                                    // Both dates parse with the current culture. An unparsable
                                    // value leaves the field unset instead of failing the order.
                                    if (DateTime.TryParse(itemOrder.date_shipment, out DateTime _shipment))
                                    {
                                        _doc.ShippingDateDelayed = _shipment;
                                    }
                                }
                                if (!string.IsNullOrWhiteSpace(itemOrder.date_delivery))
                                {
                                    if (DateTime.TryParse(itemOrder.date_delivery, out DateTime _deliver))
                                    {
                                        _doc.DeliveryDateTo = _deliver;
                                    }
                                }
                                #endregion

                                // Wypełnianie danych
                                UstawPodstawoweInformacje(_doc, itemOrder.id.Value, itemOrder, _idZamBaza);
                                // Order matters. UstawPodstawoweInformacje sets Dok_DostawaTekst
                                // and Dok_Zaplacono first; UstawDostawce and UstawPlatnosci may
                                // overwrite them. The customer address and its payer copy go
                                // before the delivery address, which is the positional layout
                                // Export reads. Products go before shipping costs, because
                                // UstawKosztyWysylki numbers its lines after the product count.
                                UstawDostawce(_doc, ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.xShippings, itemOrder);
                                UstawInformacjeKlient(_doc, itemOrder);
                                UstawPlatnosci(_doc, ixraLio.Eksport.Interface.Zamowienia.AtomStoreREST.xPayments, itemOrder);
                                UstawUzytkownika(_doc, itemOrder);
                                UstawAdresKlienta(_doc, itemOrder.id.Value, itemOrder);
                                UstawAdresDostawy(_doc, itemOrder.id.Value, itemOrder);
                                UstawProdukty(_doc, itemOrder.id.Value, itemOrder);
                                UstawKosztyWysylki(_doc, itemOrder.id.Value, itemOrder);

                                // Dodanie do listy
                                Wyjscie.ListaZam.Dokumenty.Add(_doc);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logged as Blad with the shop order id as SKU; the loop continues
                            // with the next order.
                            if (evLog != null) evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas przetwarzania zamówienia numer: {0}. Opis: {1}.", itemOrder.id, ex.Message), Type = EventType.Blad, ShopId = Wejscie.IdUstawienia, SKU = itemOrder.id.ToString(), StackTrace = ex.StackTrace });
                        }
                    }
                }
                else
                {
                    // An informational entry records that there was nothing to download; the
                    // method still returns true.
                    evLog.Add(new EventLogHelper { ErrMsg = string.Format("Brak zamówień do pobrania."), Type = EventType.Informacja, ShopId = Wejscie.IdUstawienia });
                }
                #endregion
            }
            catch (Exception ex)
            {
                // An exception outside the per-order loop makes Pobierz return false. Documents
                // already added to Wyjscie.ListaZam are kept.
                evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd podczas pobierania zamówień. Opis: " + ex.Message), Type = EventType.Blad, ShopId = Wejscie.IdUstawienia });
                return false;
            }
            return true;
        }

        /// <summary>
        /// Wyliczanie kosztów przesyłki w zamówieniu.
        /// </summary>
        /// <param name="_doc"></param>
        /// <param name="zamID"></param>
        /// <param name="zamowienie"></param>
        private void UstawKosztyWysylki(bralaVik.web.dok _doc, long zamID, ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.GetOrders.Orders zamowienie)
        {
            // 23 is the default rate whenever the shop gives no tax for a cost.
            decimal _vatStawka = 23;

            // Cost lines are numbered after the products. With three products (Id 0, 1 and 2 from
            // UstawProdukty), the shipping line gets Id 3 and the payment line Id 4. If only one
            // cost exists, it takes Id 3.
            int tempIndex = 0;
            if (zamowienie.products != null && zamowienie.products.Count() > 0)
            {
                tempIndex = zamowienie.products.Count();
            }

            if (zamowienie.shipping_method != null)
            {
                // A line is added only for a positive price, so free shipping adds no line.
                if (zamowienie.shipping_method.price.Value > 0)
                {
                    if (zamowienie.shipping_method.tax != null)
                    {
                        _vatStawka = Convert.ToDecimal(zamowienie.shipping_method.tax.Value);
                    }

                    var _newLine = new bralaVik.web.dok_line();

                    // Index //
                    _newLine.Id = tempIndex++;

                    _newLine.Dokument = zamID;
                    _newLine.Produkt = 0;
                    _newLine.Nazwa = zamowienie.shipping_method.name;
                    // The quantity comes from the shop's shipping method. CzyUsluga marks the line
                    // as a service.
                    _newLine.Ilosc = zamowienie.shipping_method.quantity.Value;
                    _newLine.CzyUsluga = true;
                    _newLine.CzyUslugaJednorazowa = false;
                    _newLine.JM = 0;
                    _newLine.Jms = "szt.";
                    _newLine.Rabat = "0";
                    _newLine.Symbol = "Koszty Dostawy";
                    // With VATDostawa on, the rate is appended to the symbol, so 23 gives "Koszty
                    // Dostawy 23". Otherwise the symbol stays "Koszty Dostawy" and Vat is set to
                    // 0. VatS and VatW are filled the same way in both branches.
                    if (Wejscie.Zam.VATDostawa)
                    {
                        _newLine.VatS = _vatStawka.ToString();
                        _newLine.VatW = _vatStawka / 100;
                        _newLine.Symbol = string.Format(@"Koszty Dostawy {0}", _vatStawka);
                    }
                    else
                    {
                        _newLine.Vat = 0;
                        _newLine.VatS = _vatStawka.ToString();
                        _newLine.VatW = _vatStawka / 100;
                    }
                    // The net price is the gross rounded to two places and divided by 1 + VatW,
                    // and the quotient itself is not rounded. For example, 12.30 at 23% gives
                    // 12.30 / 1.23 = 10.00.
                    _newLine.CenaNetto = Math.Round(zamowienie.shipping_method.price.Value, 2) / (1 + _newLine.VatW);
                    _newLine.CenaBrutto = zamowienie.shipping_method.price.Value;
                    _newLine.CenaZakupu = 0;
                    // The line value is gross times quantity, so 12.30 × 2 gives 24.60.
                    _newLine.Wartosc = _newLine.CenaBrutto * _newLine.Ilosc;
                    _doc.Linie.Add(_newLine);
                }
            }
            if (zamowienie.payment_method != null)
            {
                if (zamowienie.payment_method.price.Value > 0)
                {
                    // Reset to the default, so a rate taken from the shipping method is not
                    // carried over to the payment fee.
                    _vatStawka = 23;
                    if (zamowienie.payment_method.tax != null)
                    {
                        _vatStawka = Convert.ToDecimal(zamowienie.payment_method.tax.Value);
                    }

                    var _newLine = new bralaVik.web.dok_line();

                    // Index //
                    _newLine.Id = tempIndex++;

                    _newLine.Dokument = zamID;
                    _newLine.Produkt = 0;
                    _newLine.Nazwa = "Koszt płatności";
                    // The payment fee is always a single unit.
                    _newLine.Ilosc = 1;
                    _newLine.CzyUsluga = true;
                    _newLine.CzyUslugaJednorazowa = false;
                    _newLine.JM = 0;
                    _newLine.Jms = "szt.";
                    _newLine.Rabat = "0";
                    _newLine.Symbol = "sklepPobranie";
                    // With VATDostawa on, this payment line is also named "Koszty Dostawy {rate}",
                    // like the shipping line. Export's "kosztydostawy" search then takes the first
                    // of them, and its "skleppobranie" search finds neither. With it off, the
                    // symbol "sklepPobranie" is what Export's payment-fee search matches.
                    if (Wejscie.Zam.VATDostawa)
                    {
                        _newLine.VatS = _vatStawka.ToString();
                        _newLine.VatW = _vatStawka / 100;
                        _newLine.Symbol = string.Format(@"Koszty Dostawy {0}", _vatStawka);
                    }
                    else
                    {
                        _newLine.Vat = 0;
                        _newLine.VatS = _vatStawka.ToString();
                        _newLine.VatW = _vatStawka / 100;
                    }
                    // The net price is derived the same way as for shipping: the rounded gross
                    // divided by 1 + VatW.
                    _newLine.CenaNetto = Math.Round(zamowienie.payment_method.price.Value, 2) / (1 + _newLine.VatW);
                    _newLine.CenaBrutto = zamowienie.payment_method.price.Value;
                    _newLine.CenaZakupu = 0;
                    _newLine.Wartosc = _newLine.CenaBrutto * _newLine.Ilosc;
                    _doc.Linie.Add(_newLine);
                }
            }
        }

        /// <summary>
        /// Adds one line per shop product, numbered from 0 in order. Net and gross prices are taken
        /// from the shop rather than recomputed, and products is enumerated directly, so the order
        /// must carry a products array.
        /// </summary>
        private void UstawProdukty(bralaVik.web.dok _doc, long zamID, ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.GetOrders.Orders zamowienie)
        {
            int tempIndex = 0;
            foreach (var item in zamowienie.products)
            {
                var _newLine = new bralaVik.web.dok_line();

                // Index //
                _newLine.Id = tempIndex++;

                _newLine.Dokument = zamID;
                // Produkt holds the shop product id; Symbol holds the product code, and any
                // combination code goes into Cechy below.
                _newLine.Produkt = item.product.id.Value;
                _newLine.Nazwa = item.product_name.Trim();
                _newLine.Symbol = !string.IsNullOrEmpty(item.product.code) ? item.product.code : string.Empty; // SKU niż symbol. Symbol jest atrubitem
                _newLine.Ilosc = item.quantity.Value;
                _newLine.EAN = string.Empty;
                // The rate defaults to 23 when the item has no tax or no rate value.
                decimal _vatStawka = 23;
                if (item.tax != null)
                {
                    if (item.tax.rate.HasValue)
                    {
                        _vatStawka = Convert.ToDecimal(item.tax.rate.Value);
                    }
                }
                _newLine.Vat = 0;
                _newLine.VatS = _vatStawka.ToString();
                // Stored three ways. Vat is 0, VatS is the text of the rate, and VatW is the
                // fraction: 23 gives "23" and 0.23.
                _newLine.VatW = _vatStawka / 100;
                _newLine.Rabat = "0";
                _newLine.CenaNetto = item.price.netto.Value;
                _newLine.CenaBrutto = item.price.brutto.Value;
                _newLine.CenaZakupu = 0;
                // The line value is gross times quantity, as for the cost lines.
                _newLine.Wartosc = _newLine.CenaBrutto * _newLine.Ilosc;
                // With Attribut2Description on, the combination name becomes Opis. With
                // SellyPersonalComment on, the item comment is appended after a space, so a
                // comment alone yields text starting with a space.
                if (Wejscie.Zam.Attribut2Description && !string.IsNullOrEmpty(item.combination_name))
                {
                    _newLine.Opis = item.combination_name;
                }
                if (Wejscie.Zam.SellyPersonalComment && !string.IsNullOrWhiteSpace(item.comments))
                {
                    _newLine.Opis += string.Format(" {0}", item.comments);
                }
                _newLine.JM = 0;
                // The unit falls back to "szt." when the shop gives none.
                _newLine.Jms = !string.IsNullOrWhiteSpace(item.unit) ? item.unit.Trim() : "szt.";
                // Only the first two attributes are kept, as Nazwa/Wartosc and Nazwa2/Wartosc2 in
                // one dok_cecha tagged with the combination code. A third or later attribute is
                // not stored.
                if (item.combination != null && item.combination.attributes != null && item.combination.attributes.Count() > 0)
                {
                    var _listCechy = item.combination.attributes.ToList();

                    var _newDokCecha = new dok_cecha();
                    _newDokCecha.Symbol = item.combination.code;
                    _newDokCecha.EAN = string.Empty;
                    _newDokCecha.Nazwa = _listCechy[0].name.Trim();
                    _newDokCecha.Wartosc = _listCechy[0].value.Trim();
                    if (_listCechy.Count > 1)
                    {
                        _newDokCecha.Nazwa2 = _listCechy[1].name.Trim();
                        _newDokCecha.Wartosc2 = _listCechy[1].value.Trim();
                    }
                    _newLine.Cechy.Add(_newDokCecha);
                }
                _doc.Linie.Add(_newLine);
            }
        }

        /// <summary>
        /// Builds the Typ "3" delivery address, with the NIP taken from the payment address. The
        /// name is the shipping company when present, else "first last" when both are set, else the
        /// user's username.
        /// </summary>
        private void UstawAdresDostawy(bralaVik.web.dok _doc, long zamID, ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.GetOrders.Orders zamowienie)
        {
            var _adresDostawy = zamowienie.shipping_address;
            var _klient = zamowienie.user;
            var _nip = zamowienie.payment_address != null && !string.IsNullOrWhiteSpace(zamowienie.payment_address.nip) ? zamowienie.payment_address.nip.Trim() : string.Empty;

            var _adedvTest = string.Empty;
            if (_adresDostawy != null && !string.IsNullOrWhiteSpace(_adresDostawy.company))
            {
                _adedvTest = _adresDostawy.company.Trim();
            }
            else
            {
                _adedvTest = !string.IsNullOrWhiteSpace(_adresDostawy.firstname) && !string.IsNullOrWhiteSpace(_adresDostawy.lastname) ? string.Format(@"{0} {1}", _adresDostawy.firstname.Trim(), _adresDostawy.lastname.Trim()) : _klient.username;
            }

            var _NowyAdres = new bralaVik.web.adres();
            _NowyAdres.Typ = "3";
            _NowyAdres.Id = zamID;
            _NowyAdres.Dokument = zamID.ToString();
            // Here the company flag follows the shipping company name, while UstawAdresKlienta
            // sets it from the NIP.
            _NowyAdres.Company = !string.IsNullOrWhiteSpace(_adresDostawy.company);
            _NowyAdres.Nazwa = _adedvTest;
            _NowyAdres.Imie = !string.IsNullOrWhiteSpace(_adresDostawy.firstname) ? _adresDostawy.firstname.Trim() : string.Empty;
            _NowyAdres.Nazwisko = !string.IsNullOrWhiteSpace(_adresDostawy.lastname) ? _adresDostawy.lastname.Trim() : string.Empty;
            // Street, postcode, city and phone are trimmed without a blank check. The remaining
            // fields fall back to an empty string.
            _NowyAdres.Ulica = _adresDostawy.street.Trim();
            _NowyAdres.Kod = _adresDostawy.postcode.Trim();
            _NowyAdres.Miasto = _adresDostawy.city.Trim();
            _NowyAdres.NIP = _nip;
            _NowyAdres.Telefon = _adresDostawy.phone.Trim();
            _NowyAdres.Numer = !string.IsNullOrWhiteSpace(_adresDostawy.street_number_1) ? _adresDostawy.street_number_1.Trim() : string.Empty;
            _NowyAdres.Lokal = !string.IsNullOrWhiteSpace(_adresDostawy.street_number_2) ? _adresDostawy.street_number_2.Trim() : string.Empty;
            _NowyAdres.Wojewodztwo = (_adresDostawy.state != null && !string.IsNullOrWhiteSpace(_adresDostawy.state.name)) ? _adresDostawy.state.name.Trim() : string.Empty;
            // The country name is upper-cased, so "Polska" becomes "POLSKA". State and country are
            // empty when missing.
            _NowyAdres.Kraj = (_adresDostawy.country != null && !string.IsNullOrWhiteSpace(_adresDostawy.country.name)) ? _adresDostawy.country.name.Trim().ToUpper() : string.Empty;
            _doc.Adresy.Add(_NowyAdres);
        }

        /// <summary>
        /// Adds two entries: the Typ "1" customer address built from the payment address, then a
        /// copy with Typ "2". Export later reads this copy by position as the billing address.
        /// </summary>
        private void UstawAdresKlienta(bralaVik.web.dok _doc, long zamID, ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.GetOrders.Orders zamowienie)
        {
            var _adresPlatnosci = zamowienie.payment_address;
            var _adresDostawy = zamowienie.shipping_address;
            var _klient = zamowienie.user;

            var _adedvTest = string.Empty;
            if (_adresPlatnosci != null && !string.IsNullOrWhiteSpace(_adresPlatnosci.company))
            {
                _adedvTest = _adresPlatnosci.company.Trim();
            }
            else
            {
                // The name falls back from the payment company to the username, then to the
                // shipping company, then to "first last" from the shipping address.
                _adedvTest = !string.IsNullOrWhiteSpace(_klient.username) ? _klient.username : _adresDostawy != null && !string.IsNullOrWhiteSpace(_adresDostawy.company) ? _adresDostawy.company : string.Format(@"{0} {1}", _adresDostawy.firstname.Trim(), _adresDostawy.lastname.Trim());
            }
            var _NowyAdres = new bralaVik.web.adres();
            _NowyAdres.Typ = "1";
            _NowyAdres.Id = zamID;
            _NowyAdres.Dokument = zamID.ToString();
            // Company is true whenever a NIP is present, regardless of whether a company name was
            // given.
            _NowyAdres.Company = !string.IsNullOrWhiteSpace(_adresPlatnosci.nip);
            _NowyAdres.Nazwa = _adedvTest;
            _NowyAdres.Imie = !string.IsNullOrWhiteSpace(_adresPlatnosci.firstname) ? _adresPlatnosci.firstname.Trim() : string.Empty;
            _NowyAdres.Nazwisko = !string.IsNullOrWhiteSpace(_adresPlatnosci.lastname) ? _adresPlatnosci.lastname.Trim() : string.Empty;
            _NowyAdres.Ulica = _adresPlatnosci.street.Trim();
            _NowyAdres.Kod = _adresPlatnosci.postcode.Trim();
            _NowyAdres.Miasto = _adresPlatnosci.city.Trim();
            _NowyAdres.NIP = !string.IsNullOrWhiteSpace(_adresPlatnosci.nip) ? _adresPlatnosci.nip.Trim() : string.Empty;
            _NowyAdres.Telefon = _adresPlatnosci.phone.Trim();
            _NowyAdres.Numer = !string.IsNullOrWhiteSpace(_adresPlatnosci.street_number_1) ? _adresPlatnosci.street_number_1.Trim() : string.Empty;
            _NowyAdres.Lokal = !string.IsNullOrWhiteSpace(_adresPlatnosci.street_number_2) ? _adresPlatnosci.street_number_2.Trim() : string.Empty;
            _NowyAdres.Wojewodztwo = (_adresPlatnosci.state != null && !string.IsNullOrWhiteSpace(_adresPlatnosci.state.name)) ? _adresPlatnosci.state.name.Trim() : string.Empty;
            _NowyAdres.Kraj = (_adresPlatnosci.country != null && !string.IsNullOrWhiteSpace(_adresPlatnosci.country.name)) ? _adresPlatnosci.country.name.Trim().ToUpper() : string.Empty;
            _doc.Adresy.Add(_NowyAdres);

            // Adres Platnika
            _NowyAdres = JsonConvert.DeserializeObject<bralaVik.web.adres>(JsonConvert.SerializeObject(_NowyAdres));
            // The serialize/deserialize round trip gives an independent adres, so changing Typ
            // here leaves the first entry untouched.
            _NowyAdres.Typ = "2";
            // The payer entry is a copy of the customer address with Typ "2", so the Typ "1"
            // entry keeps its own value.
            _doc.Adresy.Add(_NowyAdres);
        }

        /// <summary>
        /// Splits the payment company on spaces. With two or more words, the first becomes Imie and
        /// the rest Nazwisko, so "ACME Trade House" gives "ACME" and "Trade House". With one word
        /// or none, the address first and last names are used.
        /// </summary>
        private void UstawUzytkownika(bralaVik.web.dok _doc, ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.GetOrders.Orders zamowienie)
        {
            var _adresPlatnosci = zamowienie.payment_address;

            // A missing company value is treated as empty, so the first and last name are used.
            var _imieNazwiko = (_adresPlatnosci.company ?? string.Empty).Trim().Split(' ');
            var _imie = _adresPlatnosci.firstname.Trim();
            var _nazwisko = _adresPlatnosci.lastname.Trim();
            if (_imieNazwiko.Length > 1)
            {
                _imie = _imieNazwiko[0].Trim();
                // The surname is every word after the first, so "Jan Janowski" gives "Janowski".
                _nazwisko = string.Join(" ", _imieNazwiko.Skip(1)).Trim();
            }

            _doc.Uzytkownik.Imie = _imie;
            _doc.Uzytkownik.Nazwisko = _nazwisko;
            // The login is the user's trimmed e-mail.
            _doc.Uzytkownik.User = zamowienie.user.email.Trim();
        }

        /// <summary>
        /// Fills the F_ contractor fields. F_Nazwa uses the same fallback chain as
        /// UstawAdresKlienta, phone and NIP come from the payment address, and the remaining fields
        /// get fixed placeholders.
        /// </summary>
        private void UstawInformacjeKlient(bralaVik.web.dok _doc, ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.GetOrders.Orders zamowienie)
        {
            var _klient = zamowienie.user;
            var _adresPlatnosci = zamowienie.payment_address;
            var _adresDostawy = zamowienie.shipping_address;

            var _adedvTest = string.Empty;
            if (_adresPlatnosci != null && !string.IsNullOrWhiteSpace(_adresPlatnosci.company))
            {
                _adedvTest = _adresPlatnosci.company.Trim();
            }
            else
            {
                _adedvTest = !string.IsNullOrWhiteSpace(_klient.username) ? _klient.username : _adresDostawy != null && !string.IsNullOrWhiteSpace(_adresDostawy.company) ? _adresDostawy.company : string.Format(@"{0} {1}", _adresDostawy.firstname.Trim(), _adresDostawy.lastname.Trim());
            }
            // The e-mail is empty rather than null when the user or the address is missing.
            _doc.F_Mail = _klient != null && !string.IsNullOrWhiteSpace(_klient.email) ? _klient.email : string.Empty;
            // A user without an id gives 0.
            _doc.F_Id = (_klient == null || _klient.id == null || _klient.id.Value <= 0) ? 0 : _klient.id.Value;
            _doc.F_REGON = string.Empty;
            _doc.F_Nazwa = _adedvTest;
            _doc.F_Telefon = _adresPlatnosci != null && !string.IsNullOrWhiteSpace(_adresPlatnosci.phone) ? _adresPlatnosci.phone.Trim() : string.Empty;
            _doc.F_NIP = _adresPlatnosci != null && !string.IsNullOrWhiteSpace(_adresPlatnosci.nip) ? _adresPlatnosci.nip.Trim() : string.Empty;
            _doc.F_Faks = string.Empty;
            // F_Zrodlo and F_KluczObcy are fixed to the string "0", and the date fields are set to
            // empty.
            _doc.F_Zrodlo = "0";
            _doc.F_KluczObcy = "0";
            _doc.F_Modyfikacja = string.Empty;
            _doc.F_Dodanie = string.Empty;
        }

        /// <summary>
        /// Prefers the cached method when the order's positive shipping id is found in xDostawcy,
        /// taking its id and name.pol. Otherwise only the order's own method name is set, and
        /// Dok_DostawaId keeps its earlier value.
        /// </summary>
        private void UstawDostawce(bralaVik.web.dok _doc, List<ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.GetShippings.Shipping_Methods> xDostawcy, ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.GetOrders.Orders zamowienie)
        {
            if (zamowienie.shipping_method != null)
            {
                if (zamowienie.shipping_method.id != null && zamowienie.shipping_method.id > 0 && xDostawcy != null && xDostawcy.Count > 0)
                {
                    var _getDostawcaInfo = xDostawcy.Where(a => a.id == zamowienie.shipping_method.id).FirstOrDefault();
                    if (_getDostawcaInfo != null)
                    {
                        // The cached id is converted to int for Dok_DostawaId.
                        _doc.Dok_DostawaId = Convert.ToInt32(_getDostawcaInfo.id);
                        _doc.Dok_DostawaTekst = _getDostawcaInfo.name.pol;
                    }
                    else
                    {
                        _doc.Dok_DostawaTekst = zamowienie.shipping_method.name;
                    }
                }
                else
                {
                    _doc.Dok_DostawaTekst = zamowienie.shipping_method.name;
                }
            }
            else
            {
                // Without a shipping method no delivery text is set.
                _doc.Dok_DostawaTekst = string.Empty;
            }
        }

        /// <summary>
        /// Fills the header. The shop order id becomes Id, GUID and Numer, and Klient and User
        /// share the shop user id. Fixed placeholders are set for the bank, account, host and
        /// counters.
        /// </summary>
        private void UstawPodstawoweInformacje(bralaVik.web.dok _doc, long zamID, ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.GetOrders.Orders xOrder, ixraLio.Eksport.Interface.Documents.ItIsOrder _idZamBaza)
        {
            _doc.Prefix = string.Empty;
            // KluczObcy holds the local order id found by Check, or is empty for a new order.
            _doc.KluczObcy = (_idZamBaza.Id > 0) ? _idZamBaza.Id.ToString() : string.Empty;
            _doc.Id = zamID;
            _doc.GUID = xOrder.id.ToString();
            _doc.Licznik = "0";
            _doc.Numer = xOrder.id.ToString();
            _doc.Referencja = "0";
            _doc.Data = xOrder.created;
            // Both Data and DataRz take the shop's created text unchanged.
            _doc.DataRz = xOrder.created;
            _doc.Klient = (xOrder.user != null && xOrder.user.id != null) ? xOrder.user.id.Value : 0;
            _doc.User = _doc.Klient;
            _doc.Platnosc = 0;
            _doc.PlatnoscDni = 0;
            _doc.Bank = "-";
            _doc.Konto = "-";
            _doc.Host = "127.0.0.1";
            // The shop status id, or 0 when the order has no status.
            _doc.Status = (xOrder.order_status != null && xOrder.order_status.id != null) ? xOrder.order_status.id.Value : 0;
            _doc.Widok = 1;
            // Currency defaults to "PLN", and the rate is fixed at 1.
            _doc.Waluta = (xOrder.currency != null && !string.IsNullOrWhiteSpace(xOrder.currency.code)) ? xOrder.currency.code : "PLN";
            _doc.Kurs = 1;
            // The total is taken from the shop's order value as is.
            _doc.Suma = xOrder.value.Value;
            if (xOrder.shipping_method != null)
            {
                if (xOrder.shipping_method.price > 0)
                {
                    // The shipping cost is set only for a positive price.
                    _doc.KosztyDostawy = xOrder.shipping_method.price;
                }
            }
            if (xOrder.shipping_method != null)
            {
                if (!string.IsNullOrWhiteSpace(xOrder.shipping_method.name))
                {
                    _doc.Dok_DostawaTekst = xOrder.shipping_method.name.Trim();
                }
            }
            // UstawPlatnosci runs later and always reassigns Dok_Zaplacono, so this value does not
            // survive Pobierz.
            if (xOrder.paid > 0)
            {
                _doc.Dok_Zaplacono = xOrder.paid;
            }
            // When the payment method's cod equals 1, the order is cash on delivery and the whole
            // Suma becomes the amount collected. Otherwise the amount is 0 and the flag is "NIE".
            if (xOrder.payment_method != null && xOrder.payment_method.cod != null && xOrder.payment_method.cod == 1)
            {
                _doc.CzyDostawaPobranie = "TAK";
                _doc.Dok_KwotaPobrania = _doc.Suma;
            }
            else
            {
                _doc.Dok_KwotaPobrania = 0;
                _doc.CzyDostawaPobranie = "NIE";
            }
        }

        /// <summary>
        /// Sets the payment id and text from the cache or the order, then recomputes Dok_Zaplacono
        /// from the order's payments list.
        /// </summary>
        private void UstawPlatnosci(bralaVik.web.dok _doc, List<ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.GetPayments.Payment_Methods> xPlatnosci, ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.GetOrders.Orders zamowienie)
        {
            if (zamowienie.payment_method != null && zamowienie.payment_method.id != null && zamowienie.payment_method.id > 0)
            {
                // The match compares the cached id with the order's payment_method.id; the first
                // match wins.
                var _getForType = xPlatnosci.Where(a => a.id == zamowienie.payment_method.id).FirstOrDefault();
                if (_getForType != null)
                {
                    _doc.Platnosc = _getForType.id;
                    _doc.PlatnoscTekst = _getForType.name;
                }
                else
                {
                    _doc.Platnosc = 0;
                    // With no cached match, Platnosc is 0 and the order's own method name is used,
                    // trimmed.
                    _doc.PlatnoscTekst = zamowienie.payment_method.name.Trim();
                }
            }
            else
            {
                // Without a positive payment id, a fixed text replaces the payment name.
                _doc.Platnosc = 0;
                _doc.PlatnoscTekst = "Brak informacji o płatności";
            }
            // Payments are summed. For example, "10,50" and "4.50", both with a transaction key,
            // give 15.00, and an entry without a key adds nothing.
            decimal xSumaCalkowitaPlatnosci = 0;
            if (zamowienie.payments != null && zamowienie.payments.Count() > 0)
            {
                foreach (var item in zamowienie.payments)
                {
                    decimal xZaplaconeZamowienie = 0;
                    // Only payments with a transaction key are counted, and amounts with a decimal
                    // comma are converted to a dot before parsing. That parse uses the invariant
                    // culture, so the result does not depend on the process culture.
                    if (!string.IsNullOrWhiteSpace(item.amount) && item.transaction != null && !string.IsNullOrWhiteSpace(item.transaction.key))
                    {
                        decimal.TryParse(item.amount.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out xZaplaconeZamowienie);
                    }
                    // Only positive amounts are added; zero, negative and unparsable amounts are
                    // ignored.
                    if (xZaplaconeZamowienie > 0m)
                        xSumaCalkowitaPlatnosci += xZaplaconeZamowienie;
                }
            }
            // Always assigned, so an order with no counted payment ends with 0 here.
            _doc.Dok_Zaplacono = xSumaCalkowitaPlatnosci;
        }

        /// <summary>
        /// Metoda pobiera zamówienia według zadanych kryteriów.
        /// </summary>
        /// <param name="status"></param>
        /// <param name="date"></param>
        /// <param name="ileDni"></param>
        /// <returns></returns>
        private List<ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.GetOrders.Orders> DownloadOrders(string status, string date, int? ileDni = null)
        {
            // Uses its own connection, so Pobierz's connection and its status fields are not
            // affected.
            var conn = new ixraLio.Eksport.Shops.AtomStoreREST(Wejscie.ConnStrEmo, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(login: Wejscie.Login, password: Wejscie.Pwd);
            var result = new List<ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.GetOrders.Orders>();

            // Data zbioru / określenie strony pobrania / status pobrania
            string path = string.Empty;
            int startPage = 1;
            int maxLimit = 100;
            // ileDni is read with .Value, so callers pass a day count. For example, 7 becomes -7,
            // and the filter starts seven days before the current local time.
            int getDinces = ileDni.Value * -1;

            // Limit and page are written into the path and also passed to DoListRequest, which
            // walks the pages.
            path += string.Format("orders/index?limit={0}&page={1}", maxLimit, startPage);

            // Dopisanie statusu
            if (!string.IsNullOrWhiteSpace(status) && status != "0")
            {
                // The status filter is added only for a non-blank value other than "0"; "0" means
                // all statuses.
                path += string.Format("&order_status.id={0}", status);
            }

            // The start time is URL-encoded, so the space between date and time is sent as "+".
            path += string.Format("&created[gte]={0}", System.Web.HttpUtility.UrlEncode(DateTime.Now.AddDays(getDinces).ToString("yyyy-MM-dd HH:mm:ss")));
            var xAll = conn.DoListRequest<GetOrders, ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.GetOrders.Orders>(url: $"{path}", type: ixraLio.Eksport.SendHelperREST.TypeREST.GET, maxLimit: maxLimit, startPage: startPage);

            // Results are kept only for status 200 with at least one order; anything else returns
            // an empty list.
            if (conn.LastStatusCode == 200 && xAll != null && xAll.Count() > 0)
            {
                result.AddRange(xAll);
            }
            else
            {
                // 404 is logged as information (no orders). Any other failure is logged as Blad
                // with the connection's ErrMsg.
                if (conn.LastStatusCode == 404)
                {
                    evLog.Add(new EventLogHelper { ErrMsg = string.Format(@"Brak zamówień do pobrania. Kod http: {0}. Status: {1}", conn.LastStatusCode, status), ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.Informacja });
                }
                else
                {
                    evLog.Add(new EventLogHelper { ErrMsg = string.Format(@"Błąd podczas pobierania zamówień. Kod http: {0}. Opis: {1}", conn.LastStatusCode, conn.ErrMsg), ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.Blad });
                }
            }
            return result;
        }

        /// <summary>
        /// Always returns false; nothing is removed in the shop.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            return false;
        }

        /// <summary>
        /// Aktualizacja statusu w sklepie i wgrywanie pdf
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public bool SetInvoice(InputInvoice input)
        {
            // Returns true once the invoice document is created, or once a status-only update has
            // been sent. The status request's own answer is not checked in either case.
            var result = false;
            var conn = new ixraLio.Eksport.Shops.AtomStoreREST(Wejscie.ConnStrEmo, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(login: Wejscie.Login, password: Wejscie.Pwd);
            // Wgrywanie pdf + status

            try
            {
                // A file means the invoice document is uploaded first and the status set
                // afterwards. Without a file, only the status is set, and only when OrderStatus is
                // positive.
                if (input.ContentFile != null)
                {
                    #region Dodawanie faktury

                    var xJsonData = new ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddInvoice.AddInvoice();
                    // The order id is cast to int for the document request.
                    xJsonData.order = new ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddInvoice.Order
                    {
                        id = (int)input.order_id
                    };
                    xJsonData.number = input.invoice_number;
                    // The document type is fixed to "FV", and to_pay is always 0.
                    xJsonData.type = "FV";
                    xJsonData.data = input.invoice_date.ToString("yyyy-MM-dd HH:mm:ss");
                    xJsonData.value = input.sum;
                    xJsonData.to_pay = 0;

                    // Pobieranie zamówienia
                    var getOrderInfo = conn.DoRequest<GetOrders>(url: $"orders/get/" + input.order_id.ToString(), type: ixraLio.Eksport.SendHelperREST.TypeREST.GET);
                    // This answer is read through its order property rather than list. Product
                    // details are optional, so the document is still sent without them.
                    if (getOrderInfo != null)
                    {
                        var xGetProducts = getOrderInfo;
                        if (xGetProducts != null && xGetProducts.order != null && xGetProducts.order.products.Count() > 0)
                        {
                            // Dodanie opcjonalnych informacji o produktach
                            List<ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddInvoice.Product> xProdukty = new List<ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddInvoice.Product>();
                            foreach (var itemProduct in xGetProducts.order.products)
                            {
                                var _addProduct = new Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddInvoice.Product();
                                // The combination code is preferred over the product code when
                                // present, matching how the order line was identified.
                                string _getCode = itemProduct.product.code;
                                if (itemProduct.combination != null && !string.IsNullOrWhiteSpace(itemProduct.combination.code))
                                {
                                    _getCode = itemProduct.combination.code;
                                }
                                _addProduct.code = _getCode;
                                _addProduct.quantity = itemProduct.quantity.Value;
                                // The price sent is the gross price after discount, with the
                                // item's tax rate.
                                _addProduct.price = itemProduct.price.brutto_with_discount;
                                _addProduct.tax_value = itemProduct.tax.rate;
                                xProdukty.Add(_addProduct);
                            }
                            xJsonData.products = xProdukty.ToArray();
                        }
                    }

                    // Odczytanie pdf
                    string _base64 = string.Empty;
                    if (input.ContentFile != null)
                    {
                        // The file gets a random GUID name with a .pdf extension, and its content
                        // is the whole byte array in Base64.
                        Guid _guid = Guid.NewGuid();
                        _base64 = Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);
                        xJsonData.file = new Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddInvoice.File()
                        {
                            name = string.Format(@"{0}.pdf", _guid.ToString()),
                            content = _base64
                        };
                    }

                    // Posted to documents/create. Only status "created" counts as success.
                    var xRoot = conn.DoRequest<ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.AddInvoice.AddInvoice>(url: $"documents/create", type: ixraLio.Eksport.SendHelperREST.TypeREST.POST, XMLDocument: xJsonData);
                    if (xRoot != null && xRoot.status == "created")
                    {
                        #region Aktualizacja statusu

                        // The status is changed only after the document exists, so a failed upload
                        // leaves the order status as it was.
                        var xJsonStatus = new ixraLio.Eksport.Interface.Status.Request.AtomStoreREST.UpdateOrderStatus.UpdateOrderStatus();
                        xJsonStatus.order_status = new Status.Request.AtomStoreREST.UpdateOrderStatus.Order_Status();
                        xJsonStatus.order_status.id = input.OrderStatus;

                        var xNewRoot = conn.DoRequest<ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.UpdateOrderStatus.UpdateOrderStatus>(
                            url: $"orders/status/" + input.order_id.ToString(), type: ixraLio.Eksport.SendHelperREST.TypeREST.PUT, XMLDocument: xJsonStatus);

                        #endregion

                        result = true;
                    }
                    else
                    {
                        // For a 400 answer, the error text is read from
                        // SendHelperREST.LastResponseBody, a static member, rather than from conn.
                        // Messages under error_details.number are joined with " ; ". Other failure
                        // codes return false without a log entry.
                        if (conn.LastStatusCode == 400)
                        {
                            var _jsonOrder = JsonConvert.DeserializeObject<AddInvoiceError>(SendHelperREST.LastResponseBody);
                            string _msgErr = "Brak komunikatu błędu";
                            if (_jsonOrder != null && _jsonOrder.error_details != null && _jsonOrder.error_details.number != null)
                            {
                                _msgErr = string.Join(" ; ", _jsonOrder.error_details.number);
                            }
                            if (evLog != null) evLog.Add(new EventLogHelper { ErrMsg = string.Format(@"Błąd podczas wgrywania dokumentu faktury do zamówienia {0}. Opis: {1}", input.order_id, _msgErr), Type = EventType.Blad, ShopId = Wejscie.IdUstawienia });
                            return false;
                        }
                    }

                    #endregion
                }
                else
                {
                    #region Aktualizacja statusu

                    // With no file, a non-positive OrderStatus makes SetInvoice return false
                    // without any request.
                    if (input.OrderStatus > 0)
                    {
                        var xJsonStatus = new ixraLio.Eksport.Interface.Status.Request.AtomStoreREST.UpdateOrderStatus.UpdateOrderStatus();
                        xJsonStatus.order_status = new Status.Request.AtomStoreREST.UpdateOrderStatus.Order_Status();
                        xJsonStatus.order_status.id = input.OrderStatus;
                        var xNewRoot = conn.DoRequest<ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.UpdateOrderStatus.UpdateOrderStatus>(url: $"orders/status/" + input.order_id.ToString(), type: ixraLio.Eksport.SendHelperREST.TypeREST.PUT, XMLDocument: xJsonStatus);
                        result = true;
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged as Blad with the order id, and false is returned.
                if (evLog != null) evLog.Add(new EventLogHelper { ErrMsg = string.Format(@"Błąd podczas wgrywania dokumentu faktury do zamówienia {0}. Opis: {1}", input.order_id, ex.Message), Type = EventType.Blad, ShopId = Wejscie.IdUstawienia });
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Always returns false; nothing is sent to the shop.
        /// </summary>
        public bool SetPZ(InputPZ input)
        {
            return false;
        }

        /// <summary>
        /// Always returns false; receipts are not sent to the shop.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            return false;
        }
    }
}
