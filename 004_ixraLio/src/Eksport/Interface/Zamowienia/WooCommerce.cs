/*
 * Downloads orders from a WooCommerce store's REST API and turns each into a `dok` document with
 * addresses, item lines, shipping lines and optional fee lines, appended to
 * `Wyjscie.ListaZam.Dokumenty`. `Pobierz` first loads the store's tax rates and stops if there are
 * none. It then builds one query filter (status, date or explicit ids) and pages through `orders`
 * 50 at a time until a page comes back short. Each order is checked against `CurrentOrders` and
 * `ErpOrders` through `Check` before conversion, and problems go to `evLog` instead of being
 * thrown. The other interface members either return fixed values or only log an info entry.
 */
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Interface.Zamowienia.Response.WooCommerce.Taxes;
using ixraLio.Eksport.Shops;
using ixraLio.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Z.EntityFramework.Extensions;
using WooresponseOrder = ixraLio.Eksport.Interface.Zamowienia.Response.WooCommerce.Orders;
using WooresponseCustomer = ixraLio.Eksport.Interface.Zamowienia.Response.WooCommerce.Customers;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Implements `IZamowienia` for WooCommerce; state lives in the public properties, so one
    /// instance holds the settings, collected documents and log of a single run.
    /// </summary>
    class WooCommerce : IZamowienia
    {
        #region Właściwości
        /// <summary>
        /// Connection and download settings read by `Pobierz`: credentials, store URL, connection
        /// string and the `Zam` options for status, date, order ids, prefix and fee handling.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Receives the converted orders; `Pobierz` adds to `ListaZam.Dokumenty` and never clears
        /// it, so repeated calls on one instance accumulate documents.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Every method appends here instead of throwing; the caller reads the entries after a call
        /// to learn what failed or was skipped.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Documents already known locally, passed to `CheckOrderImplementation` by `Check`; the
        /// constructor starts it empty, so duplicate detection sees only what the caller assigns
        /// before `Pobierz`.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }
        /// <summary>
        /// Orders already in the ERP, the second list handed to `CheckOrderImplementation` by
        /// `Check`; also starts empty.
        /// </summary>
        public List<ERPOrders> ErpOrders { get; set; }
        #endregion

        /// <summary>
        /// Creates every collection and settings object so that `evLog.Add` and `Wyjscie.ListaZam`
        /// can be used without null checks later on.
        /// </summary>
        public WooCommerce()
        {
            #region Inicjalizacja zmiennych
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<ERPOrders> { };
            #endregion
        }
        /// <summary>
        /// Returns are not handled for this store: it logs an INFO entry and gives back an empty
        /// list, so callers see no returns rather than an error.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.INFO,
            });

            return new List<Invoice>();
        }
        /// <summary>
        /// Offers one placeholder series with Id 0 and an empty document list, so selection screens
        /// have an entry to show.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series> {
                new Series {
                    Id = 0,Name= "Brak",Documents = string.Empty
                }
            };
        }
        /// <summary>
        /// Reports that this integration cannot add invoices to the store.
        /// </summary>
        public bool IsAddInvoice()
        {
            return false;
        }
        /// <summary>
        /// Goods receipts are not supported; it logs an INFO entry and reports failure with false.
        /// </summary>
        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.INFO,
                ShopId = Wejscie.IdUstawienia,
            });
            // False here means "not done", not an exception, so the caller must check `evLog` to
            // tell why.
            return false;
        }
        /// <summary>
        /// Pobieranie zamówień z systemu W** Commerce
        /// </summary>
        /// <returns></returns>
        public bool Pobierz()
        {
            // Stays false unless every page has been walked; it is set to true only at the end of
            // the try block, so any exception that escapes the per-order handler leaves it false.
            bool IsPerformed = default;

            try
            {
                #region Inicjalizacja parametrów
                // The client needs its authorization and base URL set before the first
                // `DoRequest`; the two calls below must stay ahead of the tax request.
                var http = new WooCommerceREST(Wejscie.ConnStrEmo);

                #region Autoryzacja
                http.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                http.SetUrl(Wejscie.Url);
                #endregion

                #region ..
                // Tax rates are fetched once per run and reused for every line's VAT lookup;
                // without them no rate could be matched, which is why an empty answer aborts
                // below.
                List<Tax> tax = http.DoRequest<List<Tax>>("taxes", SendHelperREST.TypeREST.GET);

                // Covers both a failed request (null) and a store with no configured rates; in
                // either case no order request is made and false is returned.
                if (tax == null || ((tax != null) && (tax.Count() == 0)))
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = $"łąd przy pobieraniu zamówien. Opis: Brak stawek VAT. Skonfiguruj stawki VAT do prawidłowego pobierania zamówień",
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        Type = EventType.ERROR,
                    });
                    return false;
                }
                #endregion

                // `limit` is the page size sent as `per_page`; `current` holds how many orders the
                // last page returned and decides whether the loop fetches another page.
                int page = 1, limit = 50, current = default;

                // Turns the configured number of days back into a negative offset, e.g.
                // `ZamowieniaZPrzed` = 7 gives -7, so `AddDays` moves seven days into the past.
                int AddDays = (Wejscie.Zam.ZamowieniaZPrzed * -1);

                #region Inicjalizacja parametrów wyszukiwania zamówień
                // Status list maps the program's numeric status Ids to WooCommerce status slugs
                // held in `SKU`; it is used both for the query filter and later to map each
                // order's status back.
                Status.WooCommerce status = new Status.WooCommerce();
                List<ShopStatus> GetStatus = status.GETstatus();

                string getStatus = string.Empty;
                string getFrom = string.Empty;
                #region Status
                // "0" means no status filter; otherwise the status whose Id matches is sent as
                // `&status=<SKU>`, and if several matched the last one would win.
                if (Wejscie.Zam.Status != "0")
                    foreach (var a in GetStatus.Where(a => a.Id.ToString() == Wejscie.Zam.Status))                    
                        getStatus = $"&status={a.SKU}";                    
                #endregion

                #region Data
                // An explicit date that parses is used as the lower bound; a missing, "0" or
                // unparsable date falls back to now minus `ZamowieniaZPrzed` days. Both are
                // formatted with "s", e.g. `2024-03-01T08:00:00`, as `after` expects.
                if (Wejscie.Zam.Data != null && Wejscie.Zam.Data != "0")
                {
                    DateTime data;
                    if (DateTime.TryParse(Wejscie.Zam.Data, out data))
                        getFrom = $"&after={data.ToString("s")}";
                    else getFrom = $"&after={DateTime.Now.AddDays(AddDays).ToString("s")}";
                }
                else getFrom = $"&after={DateTime.Now.AddDays(AddDays).ToString("s")}";
                #endregion

                List<int> ordersIds = new List<int>();

                // Sprawdzenie, czy pobieranie danych ma być ograniczone do konkretnych zamówień 
                if (Wejscie.Zam.OneOrderIDs.Count > 0)
                {
                    // Jeśli podano konkretne identyfikatory zamówień, wybierz je z listy
                    ordersIds = Wejscie.Zam.OneOrderIDs.Where(a => a > 0).ToList();
                }
                else if (Wejscie.Zam.OneOrder)
                {
                    // Użytkownik chce pobrać konkretnie jedno zamówienie
                    if (Wejscie.Zam.OneOrderID.HasValue)
                    {
                        // Only positive ids are kept, matching the `a > 0` filter applied to the
                        // list form above; zero or negative ids are dropped silently.
                        if (Wejscie.Zam.OneOrderID.Value > 0)
                        {
                            ordersIds.Add(Wejscie.Zam.OneOrderID.Value);
                        }
                    }
                }

                string getIds = string.Empty;
                // Sprawdzenie, czy lista identyfikatorów zamówień nie jest pusta 
                if (ordersIds.Count > 0)
                {
                    // Explicit ids override the other filters: status and date are cleared so an
                    // old or differently-statused order named by id is still returned.
                    getStatus = getFrom = string.Empty;

                    // Ids are joined with commas for the `include` parameter, e.g. ids 15, 22 and
                    // 40 give `&include=15,22,40`.
                    getIds = $"&include={string.Join(",", ordersIds)}";
                }

                #endregion
                #endregion

                do
                {
                    #region Inicjalizacja parametrów zapytania
                    // For page 2 with a date filter only this yields
                    // `orders?per_page=50&page=2&after=2024-03-01T08:00:00`; the empty filters add
                    // nothing to the URL.
                    string order = $"orders?per_page={limit}&page={page}{getFrom}{getStatus}{getIds}";
                    #endregion

                    // A null result means the request or deserialization failed inside the client;
                    // its message is then read from `http.ErrMsg` in the else branch.
                    List<WooresponseOrder.Order> o = http.DoRequest<List<WooresponseOrder.Order>>(order, SendHelperREST.TypeREST.GET);

                    #region Wykonanie zapytania o zamówienia
                    if (o != null)
                    {
                        // Recorded before processing so the loop condition reflects the raw page
                        // size, not how many orders were actually converted.
                        current = o.Count();

                        #region Przygotowanie zamówień do eksportu
                        foreach (WooresponseOrder.Order single in o)
                        {
                            try
                            {
                                #region 1. Sprawdzanie, czy zamówienie nie zostało już pobrane do programu
                                // `Check` looks the WooCommerce id up, optionally with the ERP
                                // number and prefix; an `Id` of 0 means no existing document was
                                // found.
                                ItIsOrder check = Check(single.id.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);
                                // An order is converted when it is new, or always when a specific
                                // start date is configured; in that second case already-known
                                // orders are downloaded again and carry their existing Id in
                                // `KluczObcy`.
                                if (check.Id == 0 || (!string.IsNullOrEmpty(Wejscie.Zam.Data) && Wejscie.Zam.Data != "0"))
                                {
                                    #region Tak, nie istnieje, pobieraj
                                    // The document is built completely before being added to the
                                    // output at the end of this block, so an exception part-way
                                    // through leaves no half-filled document behind.
                                    var en = new dok();

                                    #region Nagłówek
                                    en.Id = single.id;

                                    int WooStatus = 0;
                                    // Reverse status mapping: the WooCommerce slug is matched
                                    // against `SKU` to get the program's Id; with no match
                                    // `en.Status` is left as the new document has it.
                                    foreach (var ss in GetStatus.Where(a => a.SKU == single.status))                                    
                                        WooStatus = ss.Id;
                                    if (WooStatus > 0) en.Status = WooStatus;

                                    // Links the download to the already existing document when
                                    // `Check` found one, and stays empty for new orders.
                                    en.KluczObcy = (check.Id <= 0) ? string.Empty : check.Id.ToString();
                                    // Both order date and sale date are the creation date, written
                                    // with the current culture's short date pattern.
                                    DateTime data = (DateTime)single.date_created;
                                    en.Data = $"{data.ToShortDateString()}";
                                    en.DataRz = $"{data.ToShortDateString()}";
                                    en.Uwaga = (!string.IsNullOrWhiteSpace(single.customer_note)) ? single.customer_note : string.Empty;
                                    en.Waluta = single.currency;
                                    // WooCommerce's display number is used only when present;
                                    // otherwise `Numer` keeps whatever the new document has.
                                    if (!string.IsNullOrEmpty(single.number))
                                        en.Numer = single.number;
                                    #endregion

                                    // Collects the tax id from several sources in turn: order meta
                                    // data, the customer record, then `_billing_vat_number`; later
                                    // sources are consulted only while it is still empty.
                                    string nipCode = string.Empty;

                                    #region Dostawa i płatność                                    
                                    // Only the first shipping line's title names the delivery
                                    // method. The parcel-point logic below tests this text for
                                    // "mellera" and "paczkomat".
                                    en.Dok_DostawaTekst = (single.shipping_lines.Count() > 0) ? single.shipping_lines.Take(1).Single().method_title : string.Empty;
                                    
                                    // One pass over the order meta data does two independent jobs:
                                    // the first if-chain fills the tax id, company and phones, and
                                    // the second chain below sets parcel-point fields, so a single
                                    // entry can feed both.
                                    if (single.meta_data.Length > 0)
                                    {
                                        foreach (var m in single.meta_data)
                                        {
                                            // Case-insensitive substring match, so any key
                                            // containing "nip" counts; a later matching entry
                                            // overwrites an earlier one.
                                            if (m.key.ToLower().Contains("nip") && !string.IsNullOrEmpty(m.value?.ToString())) nipCode = m.value.ToString();
                                            else if (m.key.ToLower().Contains("company_name") && !string.IsNullOrEmpty(m.value?.ToString()) && string.IsNullOrEmpty(single.billing.company))
                                                single.billing.company = m.value.ToString();
                                            else if (m.key.ToLower().Contains("contact_phone") && !string.IsNullOrEmpty(m.value?.ToString()))
                                            {
                                                // The contact phone only fills gaps: existing
                                                // billing or shipping phones are kept, and the
                                                // values written into `single` are used later for
                                                // `F_Telefon` and the addresses.
                                                if (string.IsNullOrEmpty(single.billing.phone))
                                                    single.billing.phone = m.value.ToString();
                                                if (string.IsNullOrEmpty(single.shipping.phone))
                                                    single.shipping.phone = m.value.ToString();
                                            }
                                            #region Dorabianie pol

                                            // The parcel-machine ID goes to Dok_Paczkomat only
                                            // when the delivery text mentions MelleRa. Otherwise it
                                            // is treated as a generic pickup point.
                                            if (m.key == "_parcel_machine_id")
                                            {
                                                // Checked against the delivery text taken from the
                                                // first shipping line above, so that text must be
                                                // set before this loop runs.
                                                if (!string.IsNullOrEmpty(en.Dok_DostawaTekst) && en.Dok_DostawaTekst.ToLower().Contains("mellera"))
                                                    en.Dok_Paczkomat = m.value.ToString();
                                                else en.Dok_PunktOdbioru = m.value.ToString();
                                            }
                                            else if (m.key == "paczka_w_ruchu_punkt_odbioru"
                                                && m.value != null && !string.IsNullOrWhiteSpace(m.value.ToString()))
                                            {
                                                // A pickup-point entry with a blank value is
                                                // ignored, so it cannot erase a point already set
                                                // from another key.
                                                en.Dok_PunktOdbioru = m.value.ToString();
                                            }
                                            // NIP w meta_data (np. z dodatku do WooCommerce "NIP do Faktury")
                                            else if (m.key == "nip" && m.value != null)
                                            {
                                                // Exact-key matches repeat what the substring test
                                                // above already did for "nip"; "billing_vat" is a
                                                // separate key that the substring test does not
                                                // catch.
                                                nipCode = m.value.ToString();
                                            }
                                            // NIP z pola billing_vat
                                            else if (m.key == "billing_vat" && m.value != null)
                                            {
                                                nipCode = m.value.ToString();
                                            }
                                            #endregion
                                        }
                                    }

                                    // Shipping-plugin data is consulted only when meta data gave
                                    // no parcel machine, and only its first entry is read.
                                    if (string.IsNullOrEmpty(en.Dok_Paczkomat) && single.fs_shipping_lines != null && single.fs_shipping_lines.Length > 0)
                                    {
                                        var __fslines = single.fs_shipping_lines.FirstOrDefault();
                                        if (__fslines != null && !string.IsNullOrEmpty(__fslines.delivery_point_id))
                                        {
                                            // A delivery point id goes to the parcel-machine field
                                            // when the delivery text mentions "paczkomat" (any
                                            // case), otherwise to the general pickup point,
                                            // possibly replacing one set from meta data.
                                            if (en.Dok_DostawaTekst.ToLower().Contains("paczkomat"))
                                                en.Dok_Paczkomat = __fslines.delivery_point_id;
                                            else
                                                en.Dok_PunktOdbioru = __fslines.delivery_point_id;
                                        } 
                                        else if (__fslines != null && en.Dok_DostawaTekst.ToLower().Contains("paczkomat")
                                            && !string.IsNullOrWhiteSpace(__fslines._paczkomaty_usluga))
                                        {
                                            // The MelleRa courier service replaces the delivery
                                            // text with a fixed label. Any other service uses the
                                            // plugin's service name.
                                            if (!string.IsNullOrWhiteSpace(__fslines._courier_service)
                                                && __fslines._courier_service == "mellera_courier_standard")
                                            {
                                                en.Dok_DostawaTekst = "Mellera Kurier";
                                            }
                                            else
                                            {
                                                en.Dok_DostawaTekst = __fslines._paczkomaty_usluga;
                                            }
                                        }
                                        // Jeżeli jest to Flexible Shipping i zawiera usługę "Paczkomat" w nazwie, oraz jest atrybut metoda dostawy
                                        // to przypisz do pola tekstowego wartość atrybutu
                                        else if (__fslines != null && en.Dok_DostawaTekst.ToLower().Contains("paczkomat")
                                            && !string.IsNullOrWhiteSpace(__fslines._courier_service))
                                        {
                                            // Reached only when there is no delivery point id and
                                            // no parcel service name, but a courier service is
                                            // present.
                                            en.Dok_DostawaTekst = __fslines._courier_service;
                                        }
                                    }
                                    #endregion

                                    #region Przypisanie NIP z kontraktu klienta
                                    // The customer record is fetched only for registered customers
                                    // with a company name and no tax id so far, which costs one
                                    // extra request per such order.
                                    if (single.customer_id > 0 && string.IsNullOrEmpty(nipCode) && !string.IsNullOrEmpty(single.billing.company))
                                    {
                                        // A null result, for example a failed request, just leaves
                                        // the tax id empty; the order is still converted.
                                        WooresponseCustomer.Customer customer =
                                            http.DoRequest<WooresponseCustomer.Customer>($"customers/{single.customer_id}",
                                                                                                            SendHelperREST.TypeREST.GET);

                                        if (customer != null)
                                        {
                                            #region 1.0 NIP
                                            if (customer.meta_data != null && customer.meta_data.Length > 0)
                                            {
                                                // Every "billing_vat" entry overwrites the previous
                                                // one, so the last one wins.
                                                customer.meta_data.ToList<WooresponseCustomer.Meta_Data>().ForEach(a =>
                                                {
                                                    if (a.key == "billing_vat")
                                                        nipCode = a.value.ToString();
                                                });
                                            }
                                            #endregion
                                        }
                                    }
                                    #endregion

                                    #region Pobieranie NIP ze zamówienia
                                    // Last source for the tax id: an exact (case-insensitive)
                                    // `_billing_vat_number` key in the order meta data, used only
                                    // when its value is not blank.
                                    if (string.IsNullOrWhiteSpace(nipCode))
                                    {
                                        // 1.0 NIP
                                        if (single.meta_data != null && single.meta_data.Count() > 0)
                                        {
                                            var metaNIPData = single.meta_data.Where(a => a.key.ToLower() == "_billing_vat_number").FirstOrDefault();
                                            if (metaNIPData != null && !string.IsNullOrWhiteSpace(metaNIPData.value.ToString()))
                                            {
                                                nipCode = metaNIPData.value.ToString();
                                            }
                                        }
                                    }
                                    #endregion

                                    #region Weryfikacja czy NIP jest prawidłowy dla polskich kont (przelicznikiem będzie "kraj" billing i shipping w zamówieniu

                                    // The checksum test runs only for Polish billing countries; a
                                    // foreign tax id is passed on unchanged, including any country
                                    // prefix.
                                    if (!string.IsNullOrEmpty(nipCode))
                                    {
                                        // The country is compared trimmed and lower-cased, so
                                        // "PL", " Poland " and "Polska" all qualify.
                                        if (single.billing.country.ToLower().Trim() == "pl" || 
                                            single.billing.country.ToLower().Trim() == "polska" || 
                                            single.billing.country.ToLower().Trim() == "poland")
                                        {
                                            // Removes every "PL" occurrence, e.g. "PL1234563218"
                                            // becomes "1234563218"; a lower-case prefix is not
                                            // removed.
                                            if (!string.IsNullOrEmpty(nipCode) && nipCode.Contains("PL"))
                                                nipCode = nipCode.Replace("PL", string.Empty);
                                            // Dashes and spaces are stripped only for validation,
                                            // so a valid "123-456-32-18" is kept in that dashed
                                            // form; an invalid number becomes empty, which later
                                            // turns the document into a receipt.
                                            if (!IsValidNIP(nipCode.Replace("-", string.Empty).Replace(" ", string.Empty).Trim()))
                                                nipCode = string.Empty;
                                        }
                                    }

                                    #endregion

                                    #region Operacje arytmetyczne: dodanie discountow - kupony i recznie dodane
                                    // `total` starts as what the customer pays and is raised below
                                    // to the pre-discount gross amount stored in `Suma`.
                                    decimal total = (decimal)single.total;

                                    // Czy dodane kupony
                                    if (single.discount_total > 0)
                                    {
                                        // Adds coupon net and tax back, e.g. total 90,
                                        // discount_total 8.13, discount_tax 1.87 gives 100; if
                                        // either part is null the whole sum is null and 0 is
                                        // added.
                                        total = total + ((single.discount_total + single.discount_tax) ?? 0m);
                                        // Keeps the amount actually paid after discounts, 90 in
                                        // the example, alongside the restored total.
                                        en.WartoscPoRabacieBrutto = (decimal)single.total;
                                    }

                                    // Jezeli nie taxujemy to fee przydzielamy do rabatu i nie musimy dodawac go do koszyka
                                    else if (!Wejscie.Zam.AdditionalFeesToOrderLines &&
                                        single.fee_lines != null && single.fee_lines.Count() > 0)
                                    {
                                        // Runs only without coupon discounts and when fees are not
                                        // wanted as separate lines; fees are then treated as
                                        // discounts and summed here.
                                        decimal discountSum = default;
                                        foreach (var discount in single.fee_lines)
                                        {
                                            // Fee names are appended directly after one another
                                            // with no separator; coupon codes are added to the
                                            // same field below.
                                            en.Vouchers += discount.Name;
                                            discountSum += discount.Total ?? 0m;
                                        }

                                        // In this branch the coupon branch above did not run, so
                                        // the field still holds what the new document started
                                        // with; when that is 0 it takes the current total.
                                        if (en.WartoscPoRabacieBrutto == 0)
                                        {
                                            en.WartoscPoRabacieBrutto = total;
                                        }
                                        else
                                        {
                                            en.WartoscPoRabacieBrutto = en.WartoscPoRabacieBrutto - Math.Abs(discountSum);
                                        }

                                        // Both branches add the absolute fee sum: fees of -5 give
                                        // total 95 - (-5) = 100, fees of +5 give 100 as well, so
                                        // the total only ever rises here.
                                        if (discountSum < 0)
                                        {
                                            total = total - discountSum; // jeżeli fee to ujemne, to ma zwiększyć sumę do zapłaty
                                        }
                                        else
                                        {
                                            total = total + discountSum;
                                        }
                                    }

                                    // Coupon codes are joined with commas and appended after any
                                    // fee names, whichever discount branch ran.
                                    if (single.coupon_lines != null && single.coupon_lines.Count() > 0)
                                        en.Vouchers += String.Join(",", single.coupon_lines.Select(x => x.code).ToArray());

                                    #endregion

                                    #region Wartośc zamówienia + VAT
                                    // Net is derived as order total minus total tax, i.e. after
                                    // discounts, while `Suma` holds the restored pre-discount
                                    // gross.
                                    en.SumaNetto = $"{single.total - single.total_tax}"; // suma netto pozycji po rabatach
                                    // Gross from the discount section above, which differs from
                                    // WooCommerce's `total` whenever coupons or fee discounts were
                                    // applied.
                                    en.Suma = total;
                                    en.SumaVat = $"{single.total_tax}";
                                    // Payment term is always zero days for these orders.
                                    en.PlatnoscDni = 0;
                                    #endregion

                                    #region Email i telefon ze rozdzielenie na adres płatnoscy i shipping jest powodem problemów w integracji u klientów
                                    // Contact details come only from billing, even when a separate
                                    // shipping address exists.
                                    en.F_Mail = single.billing.email.Trim();
                                    en.F_Telefon = single.billing.phone.Trim();

                                    #endregion

                                    #region Zarejestrowany klient
                                    // The display name prefers the billing company whenever one is
                                    // filled, regardless of tax id; the address names below use
                                    // the company only when a tax id is also present.
                                    en.F_Nazwa = ((!string.IsNullOrEmpty(single.billing.company)) ? single.billing.company.Trim() : $"{single.billing.first_name.Trim()} {single.billing.last_name.Trim()}");
                                    en.F_NIP = nipCode;
                                    // Document type follows the tax id alone: a non-blank value
                                    // gives "faktura", otherwise "paragon".
                                    en.Dok_Dokument = (!string.IsNullOrWhiteSpace(nipCode)) ? "faktura" : "paragon";

                                    // Customer id 0 is passed through as is for guest orders; name
                                    // and login email come from billing.
                                    en.Uzytkownik = new usr
                                    {
                                        Id = single.customer_id,
                                        Imie = single.billing.first_name.Trim(),
                                        Nazwisko = single.billing.last_name.Trim(),
                                        User = single.billing.email.Trim(),
                                    };
                                    #endregion

                                    #region Adres zamówienia
                                    // Pobieramy pozycje numeru domu i mieszkania
                                    AddressHelper.AddressParts AddressPart = AddressHelper.SplitBuildingAndLocal(single.billing.address_2);

                                    // Type 1 and type 2 addresses are both built from billing
                                    // data; `address_2` is split into building and flat parts
                                    // while `address_1` goes to the street unchanged.
                                    en.Adresy.Add(new adres
                                    {
                                        Dokument = single.id.ToString(),
                                        Id = single.id,
                                        Kod = single.billing.postcode.Trim(),
                                        Kraj = single.billing.country.Trim(),
                                        Miasto = single.billing.city.Trim(),
                                        Lokal = AddressPart.LocalPart,
                                        Nazwa = ((!string.IsNullOrEmpty(nipCode) && !string.IsNullOrEmpty(single.billing.company)) ? single.billing.company.Trim() : ($"{ single.billing.first_name.Trim() } { single.billing.last_name.Trim()}")),
                                        Numer = AddressPart.BuildingNumber,
                                        Telefon = single.billing.phone.Trim(),
                                        Ulica = (single.billing.address_1 != null) ? $"{ single.billing.address_1 }" : "",
                                        NIP = nipCode,
                                        Typ = "1",
                                    });

                                    // Adres faktury
                                    en.Adresy.Add(new adres
                                    {
                                        Dokument = single.id.ToString(),
                                        Id = single.id,
                                        Kod = single.billing.postcode.Trim(),
                                        Kraj = single.billing.country.Trim(),
                                        Miasto = single.billing.city.Trim(),
                                        Lokal = AddressPart.LocalPart,
                                        Nazwa = ((!string.IsNullOrEmpty(nipCode) && !string.IsNullOrEmpty(single.billing.company)) ? single.billing.company.Trim() : ($"{ single.billing.first_name.Trim() } { single.billing.last_name.Trim()}")),
                                        Numer = AddressPart.BuildingNumber,
                                        Telefon = single.billing.phone,
                                        Ulica = (single.billing.address_1 != null) ? $"{ single.billing.address_1 }" : "",
                                        Imie = single.billing.first_name.Trim(),
                                        Nazwisko = single.billing.last_name.Trim(),
                                        NIP = nipCode,
                                        Typ = "2",
                                    });

                                    #region Shipping
                                    // A shipping address (type 3) is added only when both postcode
                                    // and first address line are non-empty; otherwise the document
                                    // carries only the two billing-based addresses.
                                    if (single.shipping.postcode != string.Empty && single.shipping.address_1 != string.Empty)
                                    {
                                        // Shipping `address_2` is split on its own, so building
                                        // and flat numbers may differ from billing.
                                        AddressHelper.AddressParts ShippingAddressPart = AddressHelper.SplitBuildingAndLocal(single.shipping.address_2);

                                        en.Adresy.Add(new adres
                                        {
                                            Dokument = single.id.ToString(),
                                            Id = single.id,
                                            Kod = single.shipping.postcode.Trim(),
                                            Kraj = single.shipping.country.Trim(),
                                            Miasto = single.shipping.city.Trim(),
                                            Lokal = ShippingAddressPart.LocalPart,
                                            Nazwa = ((!string.IsNullOrEmpty(nipCode) && !string.IsNullOrEmpty(single.shipping.company)) ? single.shipping.company.Trim() : ($"{ single.shipping.first_name.Trim() } { single.shipping.last_name.Trim()}")),
                                            Numer = ShippingAddressPart.BuildingNumber,
                                            Ulica = single.shipping.address_1.Trim() ?? "",
                                            Typ = "3",
                                            Telefon = single.shipping.phone.Trim(),
                                            Imie = single.shipping.first_name.Trim(),
                                            Nazwisko = single.shipping.last_name.Trim(),
                                        });
                                    }
                                    #endregion
                                    #endregion

                                    #region Płatności
                                    // Payment type is fixed at 0; only the readable method title
                                    // from the store is passed on.
                                    en.Platnosc = 0;
                                    en.PlatnoscTekst = single.payment_method_title ?? string.Empty;

                                    // Only the method id "cod" (trimmed, any case) marks cash on
                                    // delivery; its collection amount is the whole order total.
                                    if (!string.IsNullOrWhiteSpace(single.payment_method) &&
                                        single.payment_method.Trim().ToLower() == "cod")
                                    {
                                        en.CzyDostawaPobranie = "TAK";
                                        en.Dok_KwotaPobrania = (decimal)single.total;
                                    }
                                    else
                                    {
                                        en.CzyDostawaPobranie = "NIE";
                                        en.Dok_KwotaPobrania = 0.00M;
                                    }

                                    // The paid amount is all or nothing: the full total when
                                    // WooCommerce recorded a payment date, otherwise zero.
                                    if (single.date_paid.HasValue)
                                        en.Dok_Zaplacono = (decimal)single.total;
                                    else
                                        en.Dok_Zaplacono = 0.00M;
                                    #endregion
                                    #region Linie
                                    // Shared by the item, shipping and fee loops; each pass
                                    // assigns a new object, so it never carries data between
                                    // lines.
                                    dok_line l = null;
                                    foreach (var line in single.line_items)
                                    {
                                        #region Operacje na liniach
                                        // VAT rate is resolved in steps: store rate by the line's
                                        // first tax id, then by tax class, then overridden by the
                                        // order's matching tax line, with 23 as the final
                                        // fallback.
                                        Tax VAT = null;
                                        WooresponseOrder.Tax pTax = null;

                                        if (line.taxes != null)
                                        {
                                            // Only the first tax entry of a line is considered,
                                            // even if the line has several.
                                            pTax = line.taxes.FirstOrDefault();
                                        }

                                        if (pTax != null)
                                        {
                                            // Uses the rate list loaded at the start of `Pobierz`;
                                            // no match leaves VAT null for the next step.
                                            VAT = tax.Where(a => a.id == pTax.id).FirstOrDefault();
                                        }

                                        if (VAT is null && !string.IsNullOrWhiteSpace(line.tax_class))
                                        {
                                            // Tax-class matching runs only when the id lookup
                                            // found nothing, and the first rate with that class
                                            // wins.
                                            VAT = tax.Where(a => a._class == line.tax_class).FirstOrDefault();
                                        }

                                        if (pTax != null)
                                        {
                                            // The order's own tax line takes precedence over the
                                            // store lookups when present, because it holds the
                                            // percent applied to this order; a missing percent
                                            // becomes 23.
                                            WooresponseOrder.Tax_Lines tax_lines = single.tax_lines.Where(a => a.rate_id == pTax.id).FirstOrDefault();
                                            if (tax_lines != null) VAT = new Tax() { rate = tax_lines.rate_percent ?? 23 };
                                        }

                                        // Lines with no tax data and no matching rate are exported
                                        // at 23 percent.
                                        if (VAT == null) VAT = new Tax() { rate = 23 };

                                        // A missing quantity becomes 0, which the unit price
                                        // formulas below treat as zero price instead of dividing.
                                        decimal _qty = line.quantity ?? 0m;
                                        decimal _subtotal = (decimal)line.subtotal;
                                        decimal _subtotalVat = (decimal)line.subtotal_tax;
                                        decimal _itemTotal = _subtotal + _subtotalVat;
                                        // Unit prices come from WooCommerce's pre-discount
                                        // subtotals, e.g. subtotal 30, tax 6.90, quantity 3 give
                                        // net 10.00 and gross 12.30, rounded to two places.
                                        decimal single_netto = _qty != 0 ? Math.Round(_subtotal / _qty, 2) : 0m;
                                        decimal single_brutto = _qty != 0 ? Math.Round(_itemTotal / _qty, 2) : 0m;
                                        #endregion

                                        // `Wartosc` is the pre-discount net subtotal, which
                                        // matches the restored pre-discount `Suma` above rather
                                        // than the discounted order total.
                                        l = new dok_line
                                        {
                                            Dokument = single.id,
                                            Produkt = line.product_id,
                                            Id = line.id,
                                            Ilosc = _qty,
                                            Nazwa = line.name,
                                            Symbol = line.sku,
                                            VatS = VAT.rate.ToString(),
                                            VatW = (VAT.rate / 100),
                                            Jms = "szt.",
                                            JM = 1,
                                            Pomin = false,
                                            CenaNetto = single_netto,
                                            CenaBrutto = single_brutto,
                                            Wartosc = _subtotal,
                                            EAN = line.ean
                                        };


                                        // Item meta such as chosen variants become a description
                                        // like "Size: M; Colour: red; ", and lines without meta
                                        // keep no description.
                                        if (line.meta_data != null && line.meta_data.Count() > 0)
                                        {
                                            l.Opis = string.Empty;
                                            foreach (var e in line.meta_data)
                                            {
                                                // Uses the display key and value, i.e. the labels
                                                // WooCommerce shows, not the internal meta keys.
                                                l.Opis += $"{e.display_key}: {e.display_value}; ";
                                            }
                                        }

                                        // Items are added in the order WooCommerce lists them,
                                        // before any shipping or fee lines.
                                        en.Linie.Add(l);
                                    }
                                    #endregion

                                    #region Czy dostawa jest doliczona
                                    // Each shipping line with a positive total becomes its own
                                    // "KosztyDostawy" line; free shipping adds no line.
                                    if (single.shipping_lines.Count() > 0)
                                    {
                                        foreach (var d in single.shipping_lines.Where(x => x.total > 0))
                                        {
                                            decimal _shTotal = (decimal)d.total;
                                            // Falls back to the order-level shipping tax when this
                                            // line reports none, e.g. net 10, line tax 0 and
                                            // `shipping_tax` 2.30 give gross 12.30.
                                            decimal _shTax = (d.total_tax ?? 0m) == 0 && single.shipping_tax > 0 ? (decimal)single.shipping_tax : (d.total_tax ?? 0m);
                                            decimal _shTotalBrutto = _shTotal + _shTax;

                                            Tax VAT = null;
                                            WooresponseOrder.Tax1 pTax = null;

                                            if (d.taxes != null)
                                            {
                                                // Only the first tax entry of the shipping line
                                                // decides the rate.
                                                pTax = d.taxes.Take(1).FirstOrDefault();
                                            }

                                            if (pTax != null)
                                            {
                                                VAT = tax.Where(a => a.id == pTax.id).FirstOrDefault();
                                            }

                                            if (pTax != null)
                                            {
                                                // As with items, the order's tax line for that rate
                                                // id overrides the store lookup; there is no
                                                // tax-class step for shipping.
                                                WooresponseOrder.Tax_Lines tax_lines = single.tax_lines.Where(a => a.rate_id == pTax.id).FirstOrDefault();
                                                if (tax_lines != null) VAT = new Tax() { rate = tax_lines.rate_percent ?? 23 };
                                            }

                                            // Shipping without tax data is also exported at 23
                                            // percent.
                                            if (VAT == null) VAT = new Tax() { rate = 23 };

                                            // Quantity is 1, so net price and value both equal the
                                            // shipping net total.
                                            l = new dok_line
                                            {
                                                Symbol = "KosztyDostawy",
                                                Opis = d.method_title,
                                                Nazwa = "Koszty dostawy",
                                                Ilosc = 1,
                                                VatS = VAT.rate.ToString(),
                                                VatW = (VAT.rate / 100),
                                                CenaNetto = _shTotal,
                                                CenaBrutto = _shTotalBrutto,
                                                Wartosc = _shTotal,
                                                Jms = "szt.",
                                                JM = 1,
                                                Pomin = false,
                                            };

                                            en.Linie.Add(l);
                                        }
                                    }
                                    #endregion

                                    #region FEE
                                    // Fees become separate service lines only when
                                    // `AdditionalFeesToOrderLines` is set; otherwise they were
                                    // already counted as discounts in the arithmetic section.
                                    if (single.fee_lines != null && single.fee_lines.Count > 0 && Wejscie.Zam.AdditionalFeesToOrderLines)
                                    {
                                        foreach (var f in single.fee_lines)
                                        {
                                            #region Operacje na liniach
                                            // Starts from an empty tax object, but
                                            // `FirstOrDefault` below replaces it with null when
                                            // the fee has a tax list with no entries.
                                            var pTax = new WooresponseOrder.WooFeeTax();
                                            Tax VAT = null;

                                            if (f.Taxes != null)
                                            {
                                                pTax = f.Taxes.FirstOrDefault();
                                            }

                                            // Despite its name `_qty` holds the fee's net amount,
                                            // which becomes both unit price and value of a
                                            // one-piece line.
                                            decimal _qty = (decimal)f.Total;
                                            decimal _qtyVat = f.TotalTax ?? 0.00m;
                                            if (_qtyVat == 0 && pTax?.Total > 0)
                                            {
                                                _qtyVat = (decimal)f.TotalTax;
                                            }

                                            // Gross fee amount, e.g. net 5.00 plus tax 1.15 gives
                                            // 6.15.
                                            decimal _qtyBrutto = _qty + _qtyVat;

                                            // Rate resolution matches shipping: store rate by tax
                                            // id, then the order tax line by the same id, then 23.
                                            if (pTax != null)
                                            {
                                                VAT = tax.Where(a => a.id == pTax.Id).FirstOrDefault();
                                            }

                                            if (pTax != null)
                                            {
                                                WooresponseOrder.Tax_Lines tax_lines = single.tax_lines.Where(a => a.rate_id == pTax.Id).FirstOrDefault();
                                                if (tax_lines != null) VAT = new Tax() { rate = tax_lines.rate_percent ?? 23 };
                                            }

                                            if (VAT == null) VAT = new Tax() { rate = 23 };



                                            #endregion

                                            // The fee name fills symbol, description and name, and
                                            // `CzyUsluga` marks the line as a service rather than
                                            // goods.
                                            l = new dok_line
                                            {
                                                Symbol = f.Name,
                                                Opis = f.Name,
                                                Nazwa = f.Name,
                                                Ilosc = 1,
                                                VatS = VAT.rate.ToString(),
                                                VatW = (VAT.rate / 100),
                                                CenaNetto = _qty,
                                                CenaBrutto = _qtyBrutto,
                                                Wartosc = _qty,
                                                CzyUsluga = true,
                                                Jms = "szt.",
                                                JM = 1,
                                                Pomin = false,
                                            };

                                            en.Linie.Add(l);
                                        }
                                    }
                                    #endregion

                                    // Reached only when every step above succeeded, so each added
                                    // document is complete.
                                    Wyjscie.ListaZam.Dokumenty.Add(en);
                                    #endregion
                                }
                                #endregion
                            }
                            catch (Exception ex)
                            {
                                // A failure in one order is logged with its WooCommerce id and the
                                // loop continues with the next order on the page.
                                if (evLog != null)
                                    evLog.Add(new EventLogHelper
                                    {
                                        ErrMsg = $"Błąd przy pobieraniu zamówienia o identyfikatorze {single.id}. Opis błędu: {ex.Message}",
                                        ShopId = Wejscie.IdUstawienia,
                                        StackTrace = ex.StackTrace,
                                        Type = EventType.ERROR,
                                    });
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // Forces the loop to stop, since a failed page cannot tell how many orders
                        // remain.
                        current = 0;

                        if (!string.IsNullOrEmpty(http.ErrMsg))
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = http.ErrMsg,
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.ERROR,
                            });
                    }
                    #endregion

                    // Paging: with 120 matching orders pages 1 and 2 return 50 each and page 3
                    // returns 20, ending the loop; with exactly 100 a fourth request is skipped
                    // only after page 3 returns zero.
                    page++;
                } while (current == limit);

                // True means all pages were walked, even if individual orders failed and were only
                // logged.
                IsPerformed = true;
            }
            #region Błędy
            catch (JsonReaderException ex)
            {
                // Malformed JSON from the server is logged with a separate message; any documents
                // already added stay in `Wyjscie`.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd przy pobieraniu zamówien. Błąd podczas przetwarzania odpowiedzi serwera. Odpowiedź nie jest zgodna z formatem json. Opis błędu: {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.ERROR,
                });
            }
            catch (Exception ex)
            {
                // Any other failure outside the per-order handler, such as client setup or the
                // status list, ends the run and leaves the result false.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd przy pobieraniu zamówien. Opis błędu: {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.ERROR,
                });
            }
            #endregion

            // The caller should combine this flag with `evLog`, since skipped orders do not turn
            // it false.
            return IsPerformed;
        }

        #region NIP Validation
        /// <summary>
        /// Polish tax id checksum: the first nine digits are weighted 6,5,7,2,3,4,5,6,7, the sum is
        /// taken modulo 11 and must equal the tenth digit. For "1234563218" the sum is 118, 118 %
        /// 11 = 8, matching the last digit, so it is valid.
        /// </summary>
        public static bool IsValidNIP(string input)
        {
            var ReturnValue = false;
            try
            {
                //Liczba kontrolna
                int[] Weights = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };

                //Nip nie może składać się z samych tych samych numerów
                if (input == "0000000000" || input == "1111111111" || input == "2222222222" ||
                    input == "3333333333" || input == "4444444444" || input == "5555555555" ||
                    input == "6666666666" || input == "7777777777" || input == "8888888888" ||
                    input == "9999999999")
                {
                    // Ten identical digits are rejected before the checksum; for example
                    // "0000000000" would otherwise pass with sum 0 and last digit 0.
                    return false;
                }

                //Długość NIP-u powinna wynosić 10 znaków
                if (input.Length != 10)
                    return ReturnValue;

                // Wynik operacji(Liczba kontrolna taka sama)
                int controlSum = CalculateControlSum(input, Weights) % 11;
                // A remainder of 10 cannot match a single digit, so such numbers are always
                // invalid.
                if (controlSum == 10)
                    return ReturnValue;

                // Ostatnia cyfra(cyfra kontrola)
                int lastDigit = int.Parse(input[input.Length - 1].ToString());
                // Any non-digit character makes `int.Parse` throw in the sum or here, which the
                // catch turns into false.
                ReturnValue = controlSum == lastDigit;
            }
            catch
            {
                // Parsing errors count as invalid, so callers get a plain yes or no and never an
                // exception.
                ReturnValue = false;
            }
            return ReturnValue;
        }
        /// <summary>
        /// Sums weight times digit over all characters except the last; `offset` shifts where the
        /// weight table starts, and with offset 0 and a ten-character input it uses all nine
        /// weights.
        /// </summary>
        private static int CalculateControlSum(string input, int[] weights, int offset = 0)
        {
            int result = 0;
            // A longer input than ten characters would read past the nine weights; `IsValidNIP`
            // checks the length first, so only ten-character strings reach this loop.
            for (int i = 0; i < input.Length - 1; i++)
                result += weights[i + offset] * int.Parse(input[i].ToString());
            return result;
        }
        #endregion

        /// <summary>
        /// Sending documents back to the store is not supported; it logs an INFO entry and returns
        /// false.
        /// </summary>
        public bool Export(dok dok = null)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.INFO,
            });
            return default;
        }
        /// <summary>
        /// Removal is not supported; it logs an INFO entry and returns false without touching the
        /// store.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.INFO,
            });
            return default;
        }
        /// <summary>
        /// Tells the caller this integration does not handle receipts.
        /// </summary>
        public bool IsReceipts()
        {
            return false;
        }
        /// <summary>
        /// Reports invoice support, although `GetInvoice` below returns no invoices.
        /// </summary>
        public bool IsInvoice()
        {
            return true;
        }
        /// <summary>
        /// Always an empty list, so nothing is read back from the store.
        /// </summary>
        public List<Invoice> GetInvoice()
        {
            return new List<Invoice>();
        }
        /// <summary>
        /// Always an empty list, in line with `IsReceipts` returning false.
        /// </summary>
        public List<Documents.Order> GetReceipts()
        {
            return new List<Documents.Order>();
        }
        /// <summary>
        /// Receipt upload is not supported; it logs an INFO entry and returns false.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.INFO,
                ShopId = Wejscie.IdUstawienia,
            });
            return false;
        }
        /// <summary>
        /// Sprawdza czy zamówienie zwrócone przez sklep znajduje się już w Comarch ERP
        /// </summary>
        /// <param name="Number"></param>
        /// <returns></returns>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            // Without an id the lookup uses number, ERP flag and prefix only; with one the id
            // variant is used, a null id never reaching it because of the condition. Both compare
            // against `CurrentOrders` and `ErpOrders`.
            return (id == null) ? CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders)
                                : CheckOrderImplementation.Check(Number, checkERP, prefiks, id ?? 0, CurrentOrders, ErpOrders);
        }

        /// <summary>
        /// Invoice upload is not supported; it logs an INFO entry and returns false.
        /// </summary>
        public bool SetInvoice(InputInvoice input)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.INFO,
                ShopId = Wejscie.IdUstawienia,
            });
            return false;
        }
        /// <summary>
        /// Tells the caller that no order file is sent to this store.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return false;
        }
    }
}
