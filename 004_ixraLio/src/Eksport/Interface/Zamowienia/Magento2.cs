/*
 * Downloads shop orders over the shop's REST API and turns each one into a dok document, which is
 * appended to Wyjscie.ListaZam.Dokumenty. Problems are recorded in evLog instead of being thrown.
 * Pobierz opens an authorised connection and reads the store ids matching Wejscie.Url. For each
 * store it builds a search query from the Wejscie.Zam settings and fetches the matching orders.
 * Each order that Check reports as new (or every order, when a start date is configured) gets a
 * header, three addresses, product lines, and optional shipping and cash-on-delivery lines. The
 * static helpers each wrap one GET request and return null when it throws. Most other interface
 * members return false or an empty list, and some of them also log an Info entry.
 */
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Interface.Zamowienia.Serialize.Magento.JSON;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using Zestaw = bralaVik.web.Zestaw;
using Item = ixraLio.Eksport.Interface.Zamowienia.Serialize.Magento.JSON.Item;
using Product = ixraLio.Eksport.Interface.Zamowienia.Serialize.Magento.JSON.Products.Product;
using ProductsOptions = ixraLio.Eksport.Interface.Zamowienia.Serialize.Magento.JSON.ProductsOptions;

namespace ixraLio.Eksport.Interface.Zamowienia {
    /// <summary>
    /// IZamowienia implementation whose shared state is Wejscie (read for settings), Wyjscie
    /// (receives the built documents), evLog (collects messages) and the two order lists used by
    /// Check. The caller must fill Wejscie before calling Pobierz, because the connection, date
    /// filter and every option flag come from it.
    /// </summary>
    internal class Magento2 : IZamowienia {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Messages from every method accumulate here, and this class never clears the list. Import
        /// failures are reported only through this list, because Pobierz itself always returns
        /// true.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// CurrentOrders and ErpOrders are only passed on to CheckOrderImplementation in Check. The
        /// constructor leaves both empty, so duplicate detection in Pobierz finds known orders only
        /// if the caller fills them first.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }
        public List<ERPOrders> ErpOrders { get; set; }
        /// <summary>
        /// Every property starts non-null, so Pobierz and the stub methods can call Add on evLog
        /// and on the output lists without null checks.
        /// </summary>
        public Magento2() {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
            this.CurrentOrders = new List<Data.zamowienia>();
            this.ErpOrders = new List<ERPOrders>();
        }
        /// <summary>
        /// A constant false, so no order file is produced through this implementation.
        /// </summary>
        public bool IsSendOrderFile() {
            return false;
        }
        /// <summary>
        /// Each call adds one Info entry to evLog and returns a new empty list, so callers always
        /// receive a non-null result.
        /// </summary>
        public List<Invoice> GetReturns() {
            evLog.Add(new EventLogHelper() {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Info
            });
            return new List<Invoice>();
        }
        /// <summary>
        /// Always returns exactly one placeholder series with Id 0 and empty Documents, so a caller
        /// listing series never gets an empty list.
        /// </summary>
        public List<Series> GetSeries() {
            List<Series> series = new List<Series>();
            series.Add(new Series() { Id = 0, Name = "Brak", Documents = string.Empty });
            return series;
        }
        /// <summary>
        /// SetPZ, SetReceipt and SetInvoice each log an Info entry tagged with the shop id and
        /// report failure with false.
        /// </summary>
        public bool SetPZ(InputPZ input) {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Info, ShopId = Wejscie.IdUstawienia });
            return false;
        }
        public bool SetReceipt(InputReceipt input) {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Info, ShopId = Wejscie.IdUstawienia });
            return false;
        }
        public bool SetInvoice(InputInvoice input) {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Info, ShopId = Wejscie.IdUstawienia });
            return false;
        }
        /// <summary>
        /// Together with IsReceipts and IsInvoice this answers false, and GetInvoice and
        /// GetReceipts return fresh empty lists, so no document export runs through this class.
        /// </summary>
        public bool IsAddInvoice() {
            return false;
        }
        public bool IsReceipts() {
            return false;
        }
        public bool IsInvoice() {
            return false;
        }
        public List<Invoice> GetInvoice() {
            return new List<Invoice>();
        }
        public List<Documents.Order> GetReceipts() {
            return new List<Documents.Order>();
        }
        /// <summary>
        /// Reads an extra discount amount for one order by its increment_id. The body must be a
        /// JSON integer and may carry newlines, which are stripped first; for example "15\n"
        /// becomes 15. The result stays 0 when the last status code is not 200, the body is blank,
        /// the JSON is null, or any step throws.
        /// </summary>
        private decimal GetAffilate(ixraLio.Eksport.Shops.Magento2 conn, string increment_id) {
            decimal result = 0;
            try {
                string affilate = conn.DoRequest<string>("order/discount/" + string.Format("{0}", increment_id), SendHelperREST.TypeREST.GET);
                // LastStatusCode is read through the SendHelperREST type, so it holds whatever
                // status the most recent request recorded, which here is the DoRequest call just
                // above.
                if (SendHelperREST.LastStatusCode == 200) {
                    if (!string.IsNullOrWhiteSpace(affilate)) {
                        int? affilateInt = JsonConvert.DeserializeObject<int?>(affilate.Replace("\n", string.Empty));
                        if (affilateInt != null) {
                            result = (decimal)affilateInt;
                        }
                    }
                }
            } catch {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// This static list is shared by every instance and every call. The configurable-product
        /// branch of Pobierz appends attribute definitions to it and looks them up by
        /// attribute_code. Nothing here removes entries, so FirstOrDefault returns the earliest
        /// definition added for a given code.
        /// </summary>
        static List<Produkt.Magento2.AttrItem> lAttribute = new List<Produkt.Magento2.AttrItem>();

        /// <summary>
        /// Builds documents for all matching orders of every store id. It always returns true,
        /// because result is never changed, so callers must inspect evLog to see failures. A
        /// failure while building one order or one line is logged and skipped without stopping the
        /// rest.
        /// </summary>
        public bool Pobierz() {
            ixraLio.Eksport.Shops.Magento2 conn = new ixraLio.Eksport.Shops.Magento2(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            // The connection is given credentials and authorised against Wejscie.Url before any
            // request, since GetWebStoreId is the first call to use it.
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);
            bool result = true;
            // An empty store-id list skips the whole loop after the warning, so nothing is
            // downloaded and Wyjscie stays empty.
            List<int> webStoreId = Produkt.Magento2.GetWebStoreId(Wejscie.Url, conn);
            // ErrMsg is cleared so that an error left by the store-id lookup is not logged again
            // as an order-download error by the ErrMsg check after the order request.
            conn.ErrMsg = string.Empty;
            if (webStoreId.Count() == 0) {
                evLog.Add(new EventLogHelper() { ErrMsg = "Błąd podczas pobierania zamówień. Opis błędu: Prawdopodobnie base_link_url lub secure_base_link_url nie jest zbieżny z adresem webserwisu licencji w aplikacji .", ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Warning });
            }
            foreach (int id in webStoreId) {
                try {
                    // ZamowieniaZPrzed counts days back from now; for example 7 gives -7, so
                    // orderDate is a week ago.
                    int daysAgo = (Wejscie.Zam.ZamowieniaZPrzed * (-1));
                    DateTime orderDate = DateTime.Now.AddDays(daysAgo);
                    // A configured Data other than empty or "0" replaces the day offset. If it
                    // does not parse, TryParse leaves orderDate as DateTime.MinValue, so the
                    // created_at filter then admits every order.
                    if (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0") {
                        DateTime.TryParse(Wejscie.Zam.Data, out orderDate);
                    }
                    int? OneOrderIdToServer = null;
                    bool oneOrderTrue = false;
                    // Single-order mode needs both the OneOrder flag and an OneOrderID greater
                    // than zero; a null or non-positive id falls back to the date query.
                    if (Wejscie.Zam.OneOrder) {
                        if (Wejscie.Zam.OneOrderID != null) {
                            if (Wejscie.Zam.OneOrderID > 0) {
                                OneOrderIdToServer = Wejscie.Zam.OneOrderID;
                                oneOrderTrue = true;
                            }
                        }
                    }
                    // The default query keeps orders whose created_at is greater than the date,
                    // written as yyyy-MM-dd with the invariant culture, and whose store_id equals
                    // the current store. Each condition sits in its own filter group.
                    string apiAdr = "orders?searchCriteria[filterGroups][0][filters][0][field]=created_at" +
                        "&searchCriteria[filterGroups][0][filters][0][value]=" + orderDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) +
                        "&searchCriteria[filterGroups][0][filters][0][conditionType]=gt" +
                        "&searchCriteria[filterGroups][1][filters][0][field]=store_id" +
                        "&searchCriteria[filterGroups][1][filters][0][value]=" + id.ToString() +
                        "&searchCriteria[filterGroups][1][filters][0][conditionType]=eq";

                    if (oneOrderTrue) {
                        // Single-order mode drops the date filter entirely and matches entity_id
                        // exactly, while still limiting the query to the current store.
                        apiAdr = "orders?searchCriteria[filterGroups][0][filters][0][field]=entity_id" +
                            "&searchCriteria[filterGroups][0][filters][0][value]=" + OneOrderIdToServer +
                            "&searchCriteria[filterGroups][0][filters][0][conditionType]=eq" +
                            "&searchCriteria[filterGroups][1][filters][0][field]=store_id" +
                            "&searchCriteria[filterGroups][1][filters][0][value]=" + id.ToString() +
                            "&searchCriteria[filterGroups][1][filters][0][conditionType]=eq";
                    }

                    // The status list is fetched once per store. It is used both to translate the
                    // configured status into a state filter and to map each order's status string
                    // onto doc.Status.
                    var liStatus = new ixraLio.Eksport.Interface.Status.Magento2() {
                        Wejscie = this.Wejscie,
                    }.GETstatus();
                    // The state filter is added only when a status other than blank or "0" is
                    // configured and single-order mode is off. The first ShopStatus whose Id, as a
                    // string, equals the setting supplies its SKU as the state value. For example,
                    // setting "3" with an entry Id 3 and SKU "processing" appends state eq
                    // processing. With no match, no third group is added.
                    if (!string.IsNullOrWhiteSpace(Wejscie.Zam.Status) && Wejscie.Zam.Status != "0" && !oneOrderTrue) {
                        string numberId = string.Empty;
                        foreach (var attr in liStatus.Where(a => a.Id.ToString() == Wejscie.Zam.Status)) {
                            numberId = attr.SKU.ToString();
                            break;
                        }
                        if (numberId != string.Empty) {
                            apiAdr = apiAdr + @"&searchCriteria[filterGroups][2][filters][0][field]=state" +
                       "&searchCriteria[filterGroups][2][filters][0][value]=" + numberId +
                       "&searchCriteria[filterGroups][2][filters][0][conditionType]=eq";
                        }
                    }

                    Produkt.Magento2 produkt = null;
                    List<Produkt.Magento2.TaxRatesItem> taxResults = null;
                    List<Produkt.Magento2.TalRulesItem> rulesResults = null;
                    // Tax rates and rules are loaded only when bundle breakdown is enabled. The
                    // bundle branch that reads them also requires RozbijSkladniki, so it never
                    // sees the null defaults.
                    if (Wejscie.Zam.RozbijSkladniki) {
                        produkt = new Produkt.Magento2() {
                            Wejscie = this.Wejscie
                        };
                        taxResults = produkt.GetTaxes(conn);
                        rulesResults = produkt.GetRules(conn);
                    }
                    var orders = conn.DoListRequest<SearchOrders, Item>(apiAdr, SendHelperREST.TypeREST.GET);

                    // A request error is logged as an Error, but the loop still runs over whatever
                    // list DoListRequest returned.
                    if (!string.IsNullOrEmpty(conn.ErrMsg)) {
                        evLog.Add(new EventLogHelper() { ErrMsg = conn.ErrMsg, ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Error });
                    }

                    foreach (Item o in orders) {
                        // Each order has its own try block, so an exception in one order is logged
                        // with its increment_id and the next order is still processed.
                        try {
                            string s = o.entity_id.ToString();
                            decimal affilate = 0;
                            // The discount lookup runs only for one fixed shop URL; for every
                            // other shop affilate stays 0 and the default total branch applies.
                            if (Wejscie.Url == "http://shop.example/") {
                                affilate = GetAffilate(conn, o.increment_id);
                            }

                            // Check receives the entity id as both the number string and the long
                            // id, so the id overload of CheckOrderImplementation is used. A
                            // non-zero sth.Id means the order already exists.
                            var sth = Check(s, Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, o.entity_id);
                            long orderIdToLong = 0;
                            // orderIdToLong identifies the document, every address and every line.
                            // If parsing fails it stays 0.
                            long.TryParse(s, out orderIdToLong);
                            // An order is built when the ERP check finds no existing id. It is
                            // also built, even if already imported, whenever a start date other
                            // than empty or "0" is configured.
                            if (sth.Id == 0 || (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0")) {
                                // This inner try block covers building the whole document. An
                                // exception here drops the entire order, and because doc is added
                                // to Wyjscie only at the end, no partial document is ever output.
                                try {
                                    List<OrderItem> _zestawy = new List<OrderItem>();
                                    dok doc = new dok();
                                    dok_line line;
                                    adres address;
                                    // When an already known order is rebuilt under a configured
                                    // start date, KluczObcy carries the existing id; new orders
                                    // leave it empty.
                                    doc.KluczObcy = sth.Id > 0 ? sth.Id.ToString() : string.Empty;
                                    doc.Id = orderIdToLong;
                                    doc.Licznik = "0";
                                    if (o.store_id > 0) {
                                        // The store name is copied only for a positive store_id. A
                                        // null name becomes empty and newlines become hyphens, so
                                        // a name spread over lines stays on one line.
                                        doc.ZrodloDokumentu = (o.store_name == null ? string.Empty : o.store_name).Replace("\n", "-");
                                    }
                                    doc.Numer = o.increment_id;
                                    doc.Referencja = "0";
                                    // Data is the short date in the current culture, while DataRz
                                    // uses a fixed culture-independent pattern with the time.
                                    doc.Data = o.created_at.ToShortDateString();
                                    doc.DataRz = string.Format("{0:yyyy-MM-dd HH:mm:ss}", o.created_at);
                                    int customerId = o.customer_id;
                                    // Guest orders have customer_id 0 or less, so Klient keeps its
                                    // default and User is settled further down.
                                    if (o.customer_id > 0) {
                                        doc.Klient = o.customer_id;
                                        doc.User = customerId;
                                    }
                                    doc.Platnosc = 0;
                                    doc.PlatnoscDni = 0;
                                    doc.Bank = "-";
                                    doc.Konto = "-";
                                    doc.Host = "127.0.0.1";
                                    decimal cashOnDelivery = 0;
                                    #region ReadPayCOD                                
                                    if (o.extension_attributes != null) {
                                        if (o.extension_attributes?.payment_additional_info != null) {
                                            if (o.extension_attributes?.payment_additional_info?.Count() > 0) {
                                                foreach (var payment_additional_info in o.extension_attributes?.payment_additional_info) {
                                                    // Entries whose value contains neither phrase are
                                                    // skipped, so any fee found comes only from a
                                                    // matching entry.
                                                    if ((payment_additional_info == null || !(payment_additional_info.value?.IndexOf("płatność za pobraniem", StringComparison.CurrentCultureIgnoreCase) >= 0)) && !(payment_additional_info.value?.IndexOf("cash on delivery", StringComparison.CurrentCultureIgnoreCase) >= 0)) {
                                                        continue;
                                                    }

                                                    if (o.extension_attributes.extrafee != null) {
                                                        cashOnDelivery = (decimal)o.extension_attributes.extrafee;
                                                    } else {
                                                        // The closing delimiter follows the opening one:
                                                        // square brackets are tried first, then parentheses.
                                                        // Text with neither leaves tWartosc null, so no fee
                                                        // is parsed.
                                                        string strDelem = "]";
                                                        string[] tWartosc = null;
                                                        if (payment_additional_info.value.Contains("[")) {
                                                            tWartosc = payment_additional_info.value.Split('[');
                                                        } else if (payment_additional_info.value.Contains("(")) {
                                                            strDelem = ")";
                                                            tWartosc = payment_additional_info.value.Split('(');
                                                        }
                                                        // Exactly two parts are required, so a value with
                                                        // one opening bracket is parsed. For example "Cash
                                                        // on delivery [+5,00 zł]" leaves "+5,00 zł]", which
                                                        // becomes "5,00" after the replacements and is
                                                        // parsed with the current culture. A failed parse
                                                        // sets cashOnDelivery to 0.
                                                        if (tWartosc != null && tWartosc.Length == 2) {
                                                            decimal.TryParse(tWartosc[1].Replace(@"+", String.Empty).Replace("zł", string.Empty).Replace(strDelem, String.Empty).Trim(), out cashOnDelivery);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    #endregion ReadPayCOD
                                    // grand_total is the default sum. With an extra discount, Suma
                                    // becomes the subtotal including tax, and the discounted value
                                    // subtracts the discount from it. With a negative
                                    // base_discount_amount, Suma is rebuilt as subtotal plus
                                    // shipping plus the cash-on-delivery fee; for example 100 + 15
                                    // + 5 = 120, and a -10 discount gives 110 after discount.
                                    doc.Suma = o.grand_total;
                                    if (affilate > 0) {
                                        doc.Suma = o.subtotal_incl_tax;
                                        doc.WartoscPoRabacieBrutto = o.subtotal_incl_tax - affilate;
                                    } else if (o.base_discount_amount < 0) {
                                        doc.Suma = o.subtotal_incl_tax + o.shipping_incl_tax + cashOnDelivery;
                                        doc.WartoscPoRabacieBrutto = doc.Suma + o.base_discount_amount;
                                    }
                                    doc.Status = 0;
                                    // A null total_paid is treated as nothing paid.
                                    doc.Dok_Zaplacono = o.total_paid ?? 0;
                                    // The cashondelivery method, compared trimmed and lower-case,
                                    // overrides the paid amount with 0 and sets the amount to
                                    // collect to the whole Suma computed above.
                                    if (!string.IsNullOrEmpty(o.payment?.method) && o.payment.method.Trim().ToLower() == "cashondelivery") {
                                        doc.Dok_Zaplacono = 0;
                                        doc.CzyDostawaPobranie = "TAK";
                                        doc.Dok_KwotaPobrania = doc.Suma;
                                    } else {
                                        doc.CzyDostawaPobranie = "NIE";
                                        doc.Dok_KwotaPobrania = 0;
                                    }
                                    IEnumerable<ShopStatus> statusy = liStatus.Where(a => a.SKU == o.status);//to status identyfikator string
                                    // The first status whose SKU equals the order's status string
                                    // sets doc.Status. With no match it stays 0 from the
                                    // assignment above.
                                    foreach (var status in statusy) {
                                        doc.Status = status.Id;
                                        break;
                                    }
                                    doc.Widok = 1;
                                    doc.Waluta = o.order_currency_code;
                                    doc.Kurs = o.base_to_order_rate;
                                    doc.Prefix = string.Empty;
                                    if (!string.IsNullOrEmpty(o.shipping_description)) {
                                        doc.Dok_DostawaTekst = o.shipping_description;
                                    } else {
                                        doc.Dok_DostawaTekst = "-";
                                    }
                                    // The invoice name is the billing company, or "firstname
                                    // lastname" when there is no company. The address Nazwa fields
                                    // repeat the same rule.
                                    if (string.IsNullOrEmpty(o.billing_address.company)) {
                                        doc.F_Nazwa = string.Format("{0} {1}", o.billing_address.firstname, o.billing_address.lastname);
                                    } else {
                                        doc.F_Nazwa = o.billing_address.company;
                                    }
                                    doc.F_NIP = !string.IsNullOrEmpty(o.billing_address.vat_id) ? o.billing_address.vat_id : string.Empty;
                                    doc.F_Mail = o.billing_address.email;

                                    // Uzytkownik is created here only when both billing names are
                                    // present. The later assignments put "-" on it where a billing
                                    // name is empty.
                                    if (!string.IsNullOrEmpty(o.billing_address?.firstname) && !string.IsNullOrEmpty(o.billing_address?.lastname)) {
                                        doc.Uzytkownik = new bralaVik.web.usr() { Imie = o.billing_address?.firstname, Nazwisko = o.billing_address?.lastname, User = o.billing_address.email };
                                    }
                                    doc.F_Id = customerId == 0 ? 0 : customerId;
                                    doc.F_REGON = string.Empty;
                                    doc.F_Telefon = string.IsNullOrEmpty(o.billing_address.telephone) ? string.Empty : o.billing_address.telephone;
                                    doc.F_Faks = string.Empty;
                                    doc.F_Zrodlo = "0";
                                    doc.F_KluczObcy = "0";
                                    doc.F_Modyfikacja = string.Empty;
                                    doc.F_Dodanie = string.Empty;
                                    doc.Uwaga = string.Empty;

                                    // The customer comment starts Uwaga. The attribute options
                                    // below may append more text to it, so this must be set before
                                    // the line loop.
                                    if (o.extension_attributes != null && !string.IsNullOrEmpty(o.extension_attributes.customer_comment)) {
                                        doc.Uwaga = o.extension_attributes.customer_comment;
                                    }

                                    if (!string.IsNullOrEmpty(o.extension_attributes.osc_order_comment)) {
                                        doc.UwagaHandlowiec = o.extension_attributes.osc_order_comment;
                                    }

                                    // UwagaStatus joins only the non-empty history comments with
                                    // ", ". Without histories it keeps its default.
                                    if (o.status_histories != null && o.status_histories.Count() > 0) {
                                        doc.UwagaStatus = string.Join(", ", o.status_histories.Where(a => !string.IsNullOrEmpty(a.comment)).Select(a => a.comment));
                                    }
                                    doc.KGO = String.Empty;
                                    doc.PlatnoscTekst = o.payment.method;
                                    string paczkomat = string.Empty;
                                    string punktOdbioru = string.Empty;
                                    // The locker id and the parcel-shop id are read independently,
                                    // so both can be filled. The parcel-shop id loses its fixed
                                    // prefix, and whichever is missing becomes an empty string.
                                    if (o.extension_attributes != null && !string.IsNullOrWhiteSpace(o.extension_attributes.mellera_locker_id)) {
                                        paczkomat = o.extension_attributes.mellera_locker_id;
                                    }
                                    if (o.extension_attributes != null && !string.IsNullOrWhiteSpace(o.extension_attributes.gls_poland_parcel_shop_id)) {
                                        punktOdbioru = o.extension_attributes.gls_poland_parcel_shop_id.Replace("GLS_PL-", string.Empty);
                                    }
                                    doc.Dok_Paczkomat = paczkomat;
                                    doc.Dok_PunktOdbioru = punktOdbioru;
                                    // The presence of a billing vat_id chooses the document type:
                                    // "Faktura" with a VAT id, "Paragon" without.
                                    doc.Dok_Dokument = !string.IsNullOrEmpty(o.billing_address.vat_id) ? "Faktura" : "Paragon";
                                    string transactionID = string.Empty;
                                    // The "-capture" suffix is removed from the last transaction
                                    // id; for example "abc-capture" becomes "abc". No payment or a
                                    // blank id gives an empty string.
                                    if (o.payment != null && !string.IsNullOrWhiteSpace(o.payment.last_trans_id)) {
                                        transactionID = o.payment.last_trans_id.Replace("-capture", string.Empty);
                                    }
                                    doc.NumerTransakcji = transactionID;
                                    doc.DiscountCode = !string.IsNullOrWhiteSpace(o.coupon_code) ? o.coupon_code : string.Empty;

                                    // This settles User for guests as 0; registered customers keep
                                    // their id.
                                    if (customerId == 0) {
                                        doc.User = 0;
                                    } else {
                                        doc.User = customerId;
                                    }
                                    // An empty billing first or last name becomes "-". The
                                    // shipping-address block checks for this "-" and replaces it
                                    // with the shipping name.
                                    doc.Uzytkownik.Imie = !string.IsNullOrEmpty(o.billing_address.firstname) ? o.billing_address.firstname : "-";
                                    doc.Uzytkownik.Nazwisko = !string.IsNullOrEmpty(o.billing_address.lastname) ? o.billing_address.lastname : "-";
                                    doc.Uzytkownik.User = o.billing_address.email;

                                    // Three addresses are added in a fixed order. Typ "1" and Typ
                                    // "2" are both built from the billing address; only Typ "2"
                                    // carries the VAT id as NIP. Typ "3" comes from the first
                                    // shipping assignment.
                                    address = new adres();
                                    address.Typ = "1";
                                    address.Id = orderIdToLong;
                                    address.Dokument = orderIdToLong.ToString();
                                    address.Nazwa = !string.IsNullOrEmpty(o.billing_address.company) ? o.billing_address.company : string.Format("{0} {1}", o.billing_address.firstname, o.billing_address.lastname);
                                    // A two-element street array is joined with a space, for
                                    // example ["Main 1", "Flat 2"] gives "Main 1 Flat 2". Any
                                    // other length uses only the first element.
                                    address.Ulica = o.billing_address.street.Length == 2 ? o.billing_address.street[0] + " " + o.billing_address.street[1] : o.billing_address.street[0];
                                    address.Kod = o.billing_address.postcode;
                                    address.Miasto = o.billing_address.city;
                                    address.Kraj = o.billing_address.country_id;
                                    address.Imie = !string.IsNullOrEmpty(o.billing_address?.firstname) ? o.billing_address.firstname : string.Empty;
                                    address.Nazwisko = !string.IsNullOrEmpty(o.billing_address?.lastname) ? o.billing_address.lastname : string.Empty;
                                    address.NIP = string.Empty;
                                    address.Telefon = !string.IsNullOrEmpty(o.billing_address.telephone) ? o.billing_address.telephone : string.Empty;
                                    address.Numer = string.Empty;
                                    address.Lokal = string.Empty;
                                    doc.Adresy.Add(address);

                                    address = new adres();
                                    address.Typ = "2";
                                    address.Id = orderIdToLong;
                                    address.Dokument = orderIdToLong.ToString();
                                    address.Nazwa = !string.IsNullOrEmpty(o.billing_address.company) ? o.billing_address.company : string.Format("{0} {1}", o.billing_address.firstname, o.billing_address.lastname);
                                    address.Ulica = o.billing_address.street.Length == 2 ? o.billing_address.street[0] + " " + o.billing_address.street[1] : o.billing_address.street[0];
                                    address.Kod = o.billing_address.postcode;
                                    address.Kraj = o.billing_address.country_id;
                                    address.Miasto = o.billing_address.city;
                                    address.Imie = !string.IsNullOrEmpty(o.billing_address?.firstname) ? o.billing_address.firstname : string.Empty;
                                    address.Nazwisko = !string.IsNullOrEmpty(o.billing_address?.lastname) ? o.billing_address.lastname : string.Empty;
                                    address.NIP = !string.IsNullOrEmpty(o.billing_address.vat_id) ? o.billing_address.vat_id : string.Empty;
                                    address.Telefon = !string.IsNullOrEmpty(o.billing_address.telephone) ? o.billing_address.telephone : string.Empty;
                                    address.Numer = string.Empty;
                                    address.Lokal = string.Empty;
                                    doc.Adresy.Add(address);

                                    // Only the first shipping assignment is used. Without any
                                    // assignment, the document has just the two billing-based
                                    // addresses.
                                    if (o.extension_attributes.shipping_assignments.Count > 0) {
                                        Shipping_Assignments shippingAdres = o.extension_attributes.shipping_assignments.FirstOrDefault();
                                        address = new adres();
                                        address.Typ = "3";
                                        address.Id = orderIdToLong;
                                        address.Dokument = orderIdToLong.ToString();
                                        address.Nazwa = !string.IsNullOrEmpty(shippingAdres.shipping.address.company) ? shippingAdres.shipping.address.company : string.Format("{0} {1}", shippingAdres.shipping.address.firstname, shippingAdres.shipping.address.lastname);
                                        address.Ulica = shippingAdres.shipping.address.street.Length == 2 ? shippingAdres.shipping.address.street[0] + " " + shippingAdres.shipping.address.street[1] : shippingAdres.shipping.address.street[0];
                                        address.Dokument = orderIdToLong.ToString();
                                        address.Kod = shippingAdres.shipping.address.postcode;
                                        address.Kraj = shippingAdres.shipping.address.country_id;
                                        address.Miasto = shippingAdres.shipping.address.city;
                                        address.Imie = !string.IsNullOrEmpty(shippingAdres?.shipping?.address?.firstname) ? shippingAdres.shipping?.address?.firstname : string.Empty;
                                        address.Nazwisko = !string.IsNullOrEmpty(shippingAdres?.shipping?.address?.lastname) ? shippingAdres.shipping?.address?.lastname : string.Empty;
                                        address.NIP = string.Empty;
                                        address.Telefon = !string.IsNullOrEmpty(shippingAdres.shipping.address.telephone) ? shippingAdres.shipping.address.telephone : string.Empty;
                                        address.Numer = string.Empty;
                                        address.Lokal = string.Empty;
                                        doc.Adresy.Add(address);
                                        // The shipping phone replaces F_Telefon only when the
                                        // billing phone was already non-blank and the shipping
                                        // phone is non-empty.
                                        if (!string.IsNullOrWhiteSpace(doc.F_Telefon) && !string.IsNullOrEmpty(shippingAdres.shipping.address.telephone)) {
                                            doc.F_Telefon = shippingAdres.shipping.address.telephone;
                                        }
                                        // Only the "-" placeholders are replaced, so real billing
                                        // names always take precedence over the shipping names.
                                        if (!string.IsNullOrWhiteSpace(doc.Uzytkownik.Nazwisko) && doc.Uzytkownik.Nazwisko == "-" && !string.IsNullOrWhiteSpace(shippingAdres.shipping.address.lastname)) {
                                            doc.Uzytkownik.Nazwisko = shippingAdres.shipping.address.lastname;
                                        }
                                        if (!string.IsNullOrWhiteSpace(doc.Uzytkownik.Imie) && doc.Uzytkownik.Imie == "-" && !string.IsNullOrWhiteSpace(shippingAdres.shipping.address.firstname)) {
                                            doc.Uzytkownik.Imie = shippingAdres.shipping.address.firstname;
                                        }
                                    }
                                    // lp numbers the product lines from 1. It advances only after
                                    // a line is added, so a skipped or failed item leaves no gap.
                                    int lp = 1;
                                    // With bundle breakdown enabled, items whose parent is a
                                    // bundle are collected and excluded from the main loop, so
                                    // they appear only inside their bundle's Zestaw and not as
                                    // separate lines.
                                    if (Wejscie.Zam.RozbijSkladniki) {
                                        foreach (OrderItem x in o.items) {
                                            if (x.parent_item != null && x.parent_item.product_type == "bundle") {
                                                _zestawy.Add(x);
                                            }
                                        }
                                    }
                                    foreach (OrderItem p in o.items.Where(x => !_zestawy.Contains(x))) {
                                        // Items with a zero or null price are skipped, since a
                                        // lifted comparison with null is false. This drops the
                                        // zero-priced simple child that accompanies a configurable
                                        // item.
                                        if (p.price > 0) {
                                            try {
                                                line = new dok_line();
                                                line.Id = lp;
                                                line.Dokument = orderIdToLong;
                                                line.Produkt = p.item_id;
                                                line.Nazwa = p.name;
                                                line.Symbol = p.sku;
                                                line.CenaNetto = p.price ?? 0;
                                                line.CenaBrutto = p.price_incl_tax ?? 0;
                                                line.CenaZakupu = 0;
                                                line.Ilosc = p.qty_ordered;
                                                // The line value is the gross price times the
                                                // ordered quantity; for example 12.30 × 2 gives
                                                // 24.60.
                                                line.Wartosc = line.CenaBrutto * line.Ilosc;
                                                line.Vat = 0;
                                                // VatS holds the bare percent without a sign, unlike
                                                // the shipping lines. VatW is the fraction, so 23
                                                // becomes 0.23.
                                                line.VatS = p.tax_percent.ToString();
                                                line.VatW = (p.tax_percent / 100);
                                                line.JM = 0;
                                                line.Jms = "szt.";
                                                if (line.Rabat != "0") {
                                                    if (Wejscie.Aplikacja == bralaVik.Enums.Applications.Wapro2sklep.ToString()) {
                                                        decimal decDiscount = 0;
                                                        decimal.TryParse(line.Rabat, out decDiscount);
                                                        line.Rabat = "-" + line.Rabat;
                                                    }
                                                }
                                                // This flag is set when a unit of measure is found
                                                // from the item's custom options. It suppresses the
                                                // later block that writes the same options into
                                                // descriptions.
                                                bool foundZamowienie = false;
                                                #region Obsługa atrybutów i wariantów                        
                                                // Variant handling needs a configurable item and a
                                                // configured attribute separator. A "#" separator
                                                // splits the SKU on "_", so "SHIRT_RED" gives the
                                                // base SKU "SHIRT". Three products are then fetched:
                                                // the base product, the variant itself and the
                                                // zero-priced simple child.
                                                if (p.product_type == "configurable" && !string.IsNullOrWhiteSpace(Wejscie.Zam.SeparatorAtrybutu)) {
                                                    // The simple child is matched by identical SKU, zero
                                                    // price and type simple.
                                                    OrderItem oItem = o.items.Where(a => a.sku == p.sku && a.price == 0 && a.product_type == "simple").FirstOrDefault();
                                                    string separator = Wejscie.Zam.SeparatorAtrybutu;
                                                    if (Wejscie.Zam.SeparatorAtrybutu == "#") {
                                                        separator = "_";
                                                    }
                                                    string[] skuParts = p.sku.Split(Convert.ToChar(separator));
                                                    var productDataB = GetProdukt(conn, skuParts[0]);
                                                    var productDataV = GetProdukt(conn, p.sku);
                                                    var productDataP = GetProdukt(conn, oItem.sku);
                                                    // Attribute extraction needs both the base product
                                                    // and the variant to exist with positive ids;
                                                    // otherwise the else branch logs which one is
                                                    // missing.
                                                    if (productDataB != null && productDataB.id > 0 && productDataV != null && productDataV.id > 0) {
                                                        if (productDataB.extension_attributes.configurable_product_options == null) {
                                                            evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Dla produktu SKU:{0}, Id: {1}, nie znaleziono na zamówieniu w bazie danych atrybutów.", productDataB.sku, productDataB.id), ShopId = Wejscie.IdUstawienia, Type = EventType.Warning });
                                                        } else {
                                                            dok_cecha cecha = new dok_cecha();
                                                            // With the "#" separator, the feature symbol turns
                                                            // underscores back into "#"; for example "SHIRT_RED"
                                                            // becomes "SHIRT#RED".
                                                            if (Wejscie.Zam.SeparatorAtrybutu == "#") {   ///////////// ZWYKŁE ATRYBUTY
                                                                cecha.Symbol = p.sku.Replace("_", Wejscie.Zam.SeparatorAtrybutu);
                                                            } else {
                                                                cecha.Symbol = p.sku;
                                                            }
                                                            var pao = productDataB.extension_attributes.configurable_product_options?.ToList();
                                                            int licznik = 1;
                                                            int v2 = 0;
                                                            int v3 = 0;
                                                            // The second configurable option fills Nazwa2 and
                                                            // every other option writes Nazwa, so with options
                                                            // [Color, Size] Nazwa is Color and Nazwa2 is Size.
                                                            // Each attribute definition is looked up by its
                                                            // lower-case label as an attribute_code and cached
                                                            // in lAttribute. Only a missing second attribute is
                                                            // logged.
                                                            foreach (var attr in pao) {
                                                                if (licznik == 2) {
                                                                    cecha.Nazwa2 = attr.label;
                                                                    Produkt.Magento2.AttrItem attribute = Produkt.Magento2.GetAttributes(conn, attr.label.ToLower(), "attribute_code");
                                                                    if (attribute != null) {
                                                                        lAttribute.Add(attribute);
                                                                    } else {
                                                                        evLog.Add(new EventLogHelper() {
                                                                            ErrMsg = String.Format("Dla produktu SKU:{0}, Id: {4}, nie znaleziono bazie danych atrybutu Id: {1} , AttributeId: {2}, Label: *{3}*, .", productDataB.sku, attr.id, attr.attribute_id, attr.label, productDataB.id), ShopId = Wejscie.IdUstawienia, Type = EventType.Warning
                                                                        });
                                                                    }
                                                                } else {
                                                                    cecha.Nazwa = attr.label;
                                                                    Produkt.Magento2.AttrItem attribute = Produkt.Magento2.GetAttributes(conn, attr.label.ToLower(), "attribute_code");
                                                                    if (attribute != null) {
                                                                        lAttribute.Add(attribute);
                                                                    }
                                                                }
                                                                licznik++;
                                                            }
                                                            var productAttr = productDataV.custom_attributes.ToList();
                                                            // Each custom attribute of the variant is compared
                                                            // by code with Nazwa and Nazwa2. Its stored value is
                                                            // parsed as an integer option id and translated into
                                                            // that option's label through the cached definition.
                                                            foreach (var xCecha in productAttr) {
                                                                var sCecha = lAttribute.FirstOrDefault(a => a.attribute_code == xCecha.attribute_code);
                                                                if (xCecha.attribute_code.ToLower() == cecha.Nazwa.ToLower()) {
                                                                    int v1 = 0;
                                                                    int.TryParse(xCecha.value.ToString(), out v1);
                                                                    var xVal = sCecha.options.ToList().Where(a => a.value == v1).FirstOrDefault();
                                                                    cecha.Wartosc = xVal.label;   //////////// WARIANTE *************
                                                                    // For SKUs longer than 20 characters, the numeric
                                                                    // option ids are kept in v2 and v3 so that a shorter
                                                                    // symbol can be rebuilt below.
                                                                    if (p.sku.Length > 20) {
                                                                        Int32.TryParse(xCecha.value.ToString(), out v2);
                                                                    }
                                                                } else if (cecha.Nazwa2 != null && xCecha.attribute_code.ToLower() == cecha.Nazwa2.ToLower()) {
                                                                    int v1 = 0;
                                                                    Int32.TryParse(xCecha.value.ToString(), out v1);
                                                                    var xVal = sCecha.options.ToList().Where(a => a.value == v1).FirstOrDefault();
                                                                    cecha.Wartosc2 = xVal.label;
                                                                    if (p.sku.Length > 20) {
                                                                        Int32.TryParse(xCecha.value.ToString(), out v3);
                                                                    }
                                                                }
                                                            }
                                                            // For example, base "SHIRT", separator "#", v2 12
                                                            // and v3 34 give "SHIRT#12#34"; with only v2 the
                                                            // result is "SHIRT#12". Shorter SKUs keep the symbol
                                                            // chosen above.
                                                            if (p.sku.Length > 20 && v2 > 0 && v3 > 0) {
                                                                string val = string.Format("{0}{1}{2}{1}{3}", skuParts[0], Wejscie.Zam.SeparatorAtrybutu, v2, v3);
                                                                line.Symbol = val;
                                                                cecha.Symbol = val;
                                                            } else if (p.sku.Length > 20 && v2 > 0) {
                                                                string val = string.Format("{0}{1}{2}", skuParts[0], Wejscie.Zam.SeparatorAtrybutu, v2);
                                                                line.Symbol = val;
                                                                cecha.Symbol = val;
                                                            } else {
                                                                line.Symbol = cecha.Symbol;
                                                            }
                                                            line.Cechy.Add(cecha);
                                                        }
                                                    } else {
                                                        // A base product found with id 0 is reported first.
                                                        // The variant message appears only when the variant
                                                        // itself exists with a positive id.
                                                        if (productDataB != null && productDataB.id == 0) {
                                                            evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd przy pobieraniu zamówienia nr {0}. SKU: {1}, Opis błędu: Nie znaleziono produktu głównego {2} w sklepie.", orderIdToLong, p.sku, skuParts[0]), ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                                                        } else if (productDataV != null && productDataV.id > 0) {
                                                            evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd przy pobieraniu zamówienia nr {0}. SKU: {1}, Opis błędu: Nie znaleziono produktu z wariantem w sklepie.", orderIdToLong, p.sku), ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                                                        }
                                                    }
                                                } else if (p.product_type == "bundle" && Wejscie.Zam.RozbijSkladniki && _zestawy.Where(a => a.parent_item_id == p.item_id).Count() > 0) {
                                                    // This runs for a bundle item with at least one
                                                    // collected child. The set takes the bundle's net
                                                    // price and quantity, and the product array is sized
                                                    // to the number of children.
                                                    List<OrderItem> nl = _zestawy.Where(a => a.parent_item_id == p.item_id).ToList();
                                                    Zestaw setProdukty = new Zestaw();
                                                    setProdukty.CenaNetto = (decimal)p.price;
                                                    setProdukty.Ilosc = p.qty_ordered;
                                                    setProdukty.Produkty = new ZestawProdukt[nl.Count];
                                                    bool dataError = false;
                                                    int iterator = 0;
                                                    foreach (OrderItem i in nl) {
                                                        // Each child is fetched by its URL-safe SKU. A
                                                        // missing child marks dataError and leaves its array
                                                        // slot empty.
                                                        var productData = conn.DoRequest<Produkt.Magento2.Item>("products/" + ReplaceSlash(i.sku), SendHelperREST.TypeREST.GET);
                                                        if (productData != null) {

                                                            ZestawProdukt zPk = new ZestawProdukt();
                                                            zPk.Ilosc = i.qty_ordered;
                                                            zPk.JM = "szt.";
                                                            zPk.Nazwa = i.name;
                                                            zPk.Symbol = i.sku;
                                                            // The VAT rate is found in three steps: the child's
                                                            // tax_class_id value, then the first rule listing
                                                            // that class id (compared as strings), then the rate
                                                            // of the rule's first tax rate id. VATNazwa gets the
                                                            // rule code even when no rate matches.
                                                            var customAttributeTax = productData.custom_attributes.Where(a => a.attribute_code == "tax_class_id").FirstOrDefault();
                                                            if (customAttributeTax != null) {
                                                                var taxRule = rulesResults.Where(a => a.product_tax_class_ids.Select(b => b.ToString()).Contains(customAttributeTax.value.ToString())).FirstOrDefault();
                                                                if (taxRule != null) {
                                                                    zPk.VATNazwa = taxRule.code;
                                                                    var tax = taxResults.Where(a => a.id == taxRule.tax_rate_ids.FirstOrDefault()).FirstOrDefault();
                                                                    if (tax != null) {
                                                                        zPk.VAT = tax.rate;
                                                                    }
                                                                }
                                                            }
                                                            setProdukty.Produkty[iterator] = zPk;
                                                            iterator++;
                                                        } else {
                                                            dataError = true;
                                                        }
                                                    }
                                                    // If any child failed to load, the whole set is left
                                                    // off, but the bundle line itself is still added
                                                    // below.
                                                    if (!dataError) {
                                                        line.Zestawy.Add(setProdukty);
                                                    }
                                                }
                                                #endregion Obsługa atrybutów i wariantów
                                                #region GET CUSTOM ATTRIBUTE VALUE FROM ERP                
                                                // When UOM2Option is on and the item has custom
                                                // options, the product is reloaded by its entity id
                                                // and its SKU replaces the line symbol. The chosen
                                                // option value's Sku, with "uom-" removed, becomes
                                                // the unit; for example "uom-kg" gives "kg".
                                                if (Wejscie.Zam.UOM2Option) {
                                                    if (p.product_option?.extension_attributes?.custom_options != null) {
                                                        var productData = GetProduktByEntityId(conn, p.product_id);
                                                        if (productData != null) {
                                                            line.Symbol = productData.sku;
                                                            var productOption = GetProductOption(conn, productData.sku);
                                                            if (productOption != null) {
                                                                foreach (var opt in p.product_option.extension_attributes.custom_options) {
                                                                    var option = productOption.FirstOrDefault(a => a.OptionId == opt.option_id);
                                                                    if (option != null && option.Values != null) {
                                                                        var valOption = option.Values.FirstOrDefault(a => a.OptionTypeId.ToString() == opt.option_value);
                                                                        if (valOption != null) {
                                                                            line.Jms = valOption.Sku.Replace("uom-", string.Empty);
                                                                            foundZamowienie = true;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                #endregion GET CUSTOM ATTRIBUTE VALUE FROM ERP
                                                // Configuration pairs are always added to Opis as
                                                // "Label: Value" lines. The description flag below
                                                // appends the same pairs again in the "Label: Value
                                                // | " form.
                                                var arr = p.extension_attributes?.product_configuration;
                                                if (arr != null && arr.Length > 0) {
                                                    foreach (var pc in arr) {
                                                        line.Opis += pc.Label + ": " + pc.Value + " " + Environment.NewLine;
                                                    }
                                                }
                                                if (Wejscie.Zam.Attribut2Description || Wejscie.Zam.Attribut2Uwaga) {
                                                    if (p.extension_attributes != null && p.extension_attributes?.product_configuration?.Length > 0) {
                                                        var extra = p.extension_attributes?.product_configuration;
                                                        if (extra != null) {
                                                            foreach (var extra_k in extra) {
                                                                if (Wejscie.Zam.Attribut2Description) {
                                                                    line.Opis += string.Format("{0}: {1} | ", extra_k.Label, extra_k.Value);
                                                                }
                                                                if (Wejscie.Zam.Attribut2Uwaga) {
                                                                    doc.Uwaga += string.Format("{0}: {1}{2} ", extra_k.Label, extra_k.Value, Environment.NewLine);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // Runs only when no unit was found above. Option
                                                // titles are read from the product's options
                                                // endpoint. Opis gets the title of the chosen value
                                                // when one matches, while Uwaga gets the raw
                                                // option_value. Options without a values list put
                                                // the raw value into both.
                                                if (!foundZamowienie && (Wejscie.Zam.Attribut2Description || Wejscie.Zam.Attribut2Uwaga)) {
                                                    if (p.product_option?.extension_attributes?.custom_options != null) {
                                                        var checkData = GetProduktOptions(conn, p.sku);
                                                        if (checkData != null) {
                                                            foreach (var opt in p.product_option.extension_attributes.custom_options) {
                                                                var checkO = checkData.FirstOrDefault(a => a.option_id == opt.option_id);
                                                                if (checkO != null) {
                                                                    if (checkO.values != null) {
                                                                        var checkV = checkO.values.FirstOrDefault(a => a.option_type_id.ToString() == opt.option_value);
                                                                        if (checkV != null) {
                                                                            if (Wejscie.Zam.Attribut2Description) {
                                                                                line.Opis += string.Format("{0}: {1} | ", checkO.title, checkV.title);
                                                                            }
                                                                            if (Wejscie.Zam.Attribut2Uwaga) {
                                                                                doc.Uwaga += string.Format("{0}: {1}{2} ", checkO.title, opt.option_value, Environment.NewLine);
                                                                            }
                                                                        }
                                                                    } else {
                                                                        if (Wejscie.Zam.Attribut2Description) {
                                                                            line.Opis += string.Format("{0}: {1} | ", checkO.title, opt.option_value);
                                                                        }
                                                                        if (Wejscie.Zam.Attribut2Uwaga) {
                                                                            doc.Uwaga += string.Format("{0}: {1}{2} ", checkO.title, opt.option_value, Environment.NewLine);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // Delivery time and manufacturer are appended to
                                                // Opis only when the flag is set and present on the
                                                // item.
                                                if (Wejscie.Zam.AddDeliveryTimeandProducer == true && p.extension_attributes != null) {
                                                    if (!string.IsNullOrEmpty(Convert.ToString(p.extension_attributes.product_delivery_time))) {
                                                        line.Opis += string.Format("Czas wysyłki: {0} | ", p.extension_attributes.product_delivery_time);
                                                    }
                                                    if (!string.IsNullOrEmpty(p.extension_attributes.product_manufacturer)) {
                                                        line.Opis += string.Format("Producent: {0} | ", p.extension_attributes.product_manufacturer);
                                                    }
                                                }
                                                // The line is added only after every block has run,
                                                // so an exception anywhere above skips the whole
                                                // line.
                                                doc.Linie.Add(line);
                                                lp++;
                                            } catch (Exception ex) {
                                                evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd przy pobieraniu zamówienia nr {1}. SKU: {2}, Opis błędu: {0}", ex.Message, orderIdToLong, p.sku), ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Error });
                                            }
                                        }
                                    }
                                    // The shipping line uses the highest item tax_percent as its
                                    // VAT rate and derives net from gross; for example 24.60 gross
                                    // at 23% gives 20.00 net. Unlike product lines, Wartosc holds
                                    // the net amount. lp is not advanced here.
                                    if (o.shipping_amount > 0) {
                                        decimal wartoscDostawy = o.shipping_incl_tax;
                                        // Max throws when the order has no items. That exception
                                        // lands in the document-level catch and drops the whole
                                        // order.
                                        decimal vatDostawy = o.items.Max(a => a.tax_percent);
                                        decimal wartoscNettoDostawy = wartoscDostawy / (1 + vatDostawy / 100);
                                        line = new dok_line();
                                        line.Id = lp;
                                        line.Dokument = orderIdToLong;
                                        line.Produkt = 0;
                                        if (!string.IsNullOrEmpty(doc.Dok_DostawaTekst)) {
                                            line.Opis = doc.Dok_DostawaTekst;
                                        }
                                        line.Nazwa = "Koszty dostawy";
                                        line.Symbol = "Koszty Dostawy";
                                        line.CenaNetto = wartoscNettoDostawy;
                                        line.CenaBrutto = wartoscDostawy;
                                        line.CenaZakupu = 0;
                                        line.Ilosc = 1;
                                        line.Wartosc = wartoscNettoDostawy;
                                        line.Vat = 0;
                                        line.VatS = vatDostawy.ToString() + "%";
                                        line.VatW = (vatDostawy / 100);
                                        line.JM = 0;
                                        line.Jms = "szt.";
                                        doc.Linie.Add(line);
                                    }
                                    // The cash-on-delivery line always uses 23% and rounds the net
                                    // amount to two places; for example a 5.00 fee gives 5 / 1.23
                                    // ≈ 4.07.
                                    if (cashOnDelivery > 0) {
                                        decimal vatDostawy = 23;
                                        decimal wartoscNettoDostawy = Math.Round(cashOnDelivery / (1 + vatDostawy / 100), 2);
                                        line = new dok_line();
                                        line.Id = lp;
                                        line.Dokument = orderIdToLong;
                                        line.Produkt = 0;
                                        if (!string.IsNullOrEmpty(doc.Dok_DostawaTekst)) {
                                            line.Opis = doc.Dok_DostawaTekst;
                                        }
                                        line.Nazwa = "Platność za pobraniem";
                                        line.Symbol = "sklepPobranie";
                                        line.CenaNetto = wartoscNettoDostawy;
                                        line.CenaBrutto = cashOnDelivery;
                                        line.CenaZakupu = 0;
                                        line.Ilosc = 1;
                                        line.Wartosc = wartoscNettoDostawy;
                                        line.Vat = 0;
                                        line.VatS = vatDostawy.ToString() + "%";
                                        line.VatW = (vatDostawy / 100);
                                        line.JM = 0;
                                        line.Jms = "szt.";
                                        doc.Linie.Add(line);
                                    }
                                    // The document reaches the output only after all its lines are
                                    // built; any earlier exception is caught below and the order
                                    // is omitted.
                                    Wyjscie.ListaZam.Dokumenty.Add(doc);
                                } catch (Exception ex) {
                                    // The message uses the parsed entity id, while the outer catch
                                    // below identifies the order by increment_id.
                                    evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd przy pobieraniu zamówienia nr {1}. Opis błędu: {0}", ex.Message, orderIdToLong), ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Error });
                                }
                            }
                        } catch (Exception ex) {
                            evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd przy pobieraniu zamówienia:{1}. Opis błędu: {0}", ex.Message, o.increment_id), ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Error });
                        }
                    }
                } catch (Exception ex) {
                    // This catch covers query building, the status and tax lookups and the order
                    // request for one store; the loop then continues with the next store id.
                    evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd przy pobieraniu zamówien. Opis błędu: {0}", ex.Message), ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Error });
                }
            }
            return result;
        }
        /// <summary>
        /// The SKU is URL-encoded only when it contains "/" or "+"; for example "A/B" becomes
        /// "A%2fB", and spaces in such a SKU become "+". Any other SKU is returned unchanged,
        /// spaces included.
        /// </summary>
        public static string ReplaceSlash(string sku) {
            string nowySku = sku;
            if (nowySku.Contains("/") || nowySku.Contains("+")) {
                nowySku = HttpUtility.UrlEncode(nowySku);
            }
            return nowySku;
        }
        /// <summary>
        /// Deserialisation shape for a product search response: the item list and the total count,
        /// mapped from the JSON names items and total_count.
        /// </summary>
        public sealed class SearchProducts {
            [JsonProperty("items")]
            public List<ixraLio.Eksport.Interface.Zamowienia.Serialize.Magento.JSON.Products.Product> Items { get; set; }
            [JsonProperty("total_count")]
            public int TotalCount { get; set; }
        }
        /// <summary>
        /// Reads the custom options of one product by its URL-safe SKU. Any exception yields null,
        /// which the option-description block treats as nothing found.
        /// </summary>
        public static List<ProductsOptions.ProductsOption> GetProduktOptions(ixraLio.Eksport.Shops.Magento2 conn, string sku) {
            string errMsg = string.Empty;
            List<ProductsOptions.ProductsOption> product = null;
            try {
                product = conn.DoRequest<List<ProductsOptions.ProductsOption>>(string.Format("products/{0}/options", ReplaceSlash(sku)), SendHelperREST.TypeREST.GET);
            } catch (Exception ex) {
                errMsg = "Wyjątek. Opis: " + ex.Message;
                product = null;
            }
            return product;
        }
        /// <summary>
        /// Fetches one product by its URL-safe SKU. Callers check both for null and for a positive
        /// id, since an exception here returns null.
        /// </summary>
        public static Product GetProdukt(ixraLio.Eksport.Shops.Magento2 conn, string sku) {
            string errMsg = string.Empty;
            Product product = null;
            try {
                product = conn.DoRequest<Product>(string.Format("products/{0}", ReplaceSlash(sku)), SendHelperREST.TypeREST.GET);
            } catch (Exception ex) {
                errMsg = "Wyjątek. Opis: " + ex.Message;
                product = null;
            }
            return product;
        }

        /// <summary>
        /// Searches products by entity_id with a page size of 1 and returns the first hit. It
        /// returns null when there are no items or when anything throws.
        /// </summary>
        public static Product GetProduktByEntityId(ixraLio.Eksport.Shops.Magento2 conn, int entityId) {
            string errMsg = string.Empty;
            try {
                string apiAdr = "products?searchCriteria[filter_groups][0][filters][0][field]=entity_id" +
                    string.Format("&searchCriteria[filter_groups][0][filters][0][value]={0}", entityId) +
                    "&searchCriteria[filter_groups][0][filters][0][condition_type]=eq" +
                    "&searchCriteria[pageSize]=1";
                var search = conn.DoRequest<SearchProducts>(apiAdr, SendHelperREST.TypeREST.GET);
                return search?.Items != null && search.Items.Count > 0 ? search.Items[0] : null;
            } catch (Exception) {
                return null;
            }
        }
        /// <summary>
        /// Unlike the other helpers, this one passes the SKU into the path without ReplaceSlash and
        /// calls DoRequest with two extra arguments. It returns null when the request throws.
        /// </summary>
        public static List<Interface.Produkt.Magento2.CustomOptionDto> GetProductOption(ixraLio.Eksport.Shops.Magento2 conn, string sku) {
            string errMsg = string.Empty;
            List<Interface.Produkt.Magento2.CustomOptionDto> option = new List<Interface.Produkt.Magento2.CustomOptionDto>();
            try {
                option = conn.DoRequest<List<Interface.Produkt.Magento2.CustomOptionDto>>("rest/all/V1/custom-options/" + sku, SendHelperREST.TypeREST.GET, null, true);
            } catch (Exception ex) {
                errMsg = "Wyjątek. Opis: " + ex.Message;
                option = null;
            }
            return option;
        }

        public class FenbevelObject {
            public decimal? affiliate { get; set; }
            public decimal? rewardpoints { get; set; }
        }
        #region Not implemented
        /// <summary>
        /// Export and Remove each log a "Not implemented" Info entry and return false without
        /// touching the order.
        /// </summary>
        public bool Export(dok dok = null) {
            evLog.Add(new EventLogHelper() {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Info
            });
            return false;
        }
        public bool Remove(string doUsuniecia) {
            evLog.Add(new EventLogHelper() {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Info
            });
            return false;
        }
        #endregion Not implemented
        /// <summary>
        /// With an id, the overload taking a long id is called; without one, only the number string
        /// is passed. Both read CurrentOrders and ErpOrders as they stand when Check is called.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null) {
            if (id != null) {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id != null ? (long)id : 0, CurrentOrders, ErpOrders);
            }
            return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }
    }
}
