/*
 * Pulls orders from a ShopWare REST API, turns each one into a dok document for the ERP side, and
 * sends invoice files back to the shop. Pobierz drives the import. It sets up the static
 * ShopWareREST client from Wejscie, then picks order headers through DownloadOrder: listed IDs,
 * one ID, or a date and status filter. Each header goes through Check against CurrentOrders and
 * ErpOrders, and the full order is mapped into Wyjscie.ListaZam. Errors are not thrown to the
 * caller; they are appended to evLog with Wejscie.IdUstawienia, and methods report success as a
 * bool. SetInvoice sets up no credentials itself and uses whatever the static client already
 * holds.
 */
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ShopWareREST;
using ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Order;
using ixraLio.Eksport.Shops.Definitions.ShopWareREST.Orders;
using ixraLio.Eksport.Shops.Definitions.ShopWareREST.OrdersFull;
using ixraLio.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using static bralaVik.Helpers.New.EventLogHelper;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    class ShopWareREST: IZamowienia
    {
        /// <summary>
        /// Holds the credentials, URL, shop ID and order filters (under Zam) that every method
        /// reads; the caller must fill it before Pobierz or SetInvoice.
        /// </summary>
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        /// <summary>
        /// Collects every warning and failure from this class instead of throwing, so a caller that
        /// gets false must inspect this list to learn why.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Read only by Check, which passes it with ErpOrders to CheckOrderImplementation; this
        /// class never fills either list, so both must be loaded beforehand for already-known
        /// orders to be detected.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }

        public List<ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Creates empty collections so the evLog.Add calls and Check never meet a null list;
        /// Wejscie starts as a blank input object.
        /// </summary>
        public ShopWareREST()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }

        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper() { ErrMsg = $"Obsługa zwrotów nie została jeszcze wdrożona.", ShopId = Wejscie.IdUstawienia, StackTrace= string.Empty, Type = EventType.StatusInfo });
            return new List<Invoice>();
        }

        /// <summary>
        /// Fixed capability answers: no order-file sending and no IsAddInvoice, while IsReceipts
        /// and IsInvoice below answer true.
        /// </summary>
        public Boolean IsSendOrderFile()
        {
            return false;
        }

        public Boolean IsAddInvoice()
        {
            return false;
        }

        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.StatusInfo, ShopId = Wejscie.IdUstawienia });

            return false;
        }

        /// <summary>
        /// Always returns exactly one series, with Id 0, name "Brak" and an empty Documents string.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series> { new Series { Id=0, Name="Brak", Documents= string.Empty } };
        }

        public Boolean IsReceipts()
        {
            return true;
        }

        /// <summary>
        /// Encodes the invoice file as Base64 and posts it with the order ID to the shop. It
        /// returns true only when the server answers with success; null replies, server errors and
        /// exceptions are logged with the invoice number and give false.
        /// </summary>
        public bool SetInvoice(InputInvoice input)
        {
            var result = false;

            try
            {
                // Encodes the whole ContentFile array; a null array throws here, and the catch
                // below turns that into a logged false.
                var contentBinaryString = System.Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);

                // The payload carries the order ID narrowed to int alongside the Base64 text.
                OrderFile of = new OrderFile
                {
                    orderId = (int)input.order_id,
                    file = contentBinaryString
                };

                // Goes through the same static helper that Pobierz authorises, so credentials come
                // from whatever was set there earlier.
                ixraLio.Eksport.Shops.Definitions.ShopWareREST.Response respons = ixraLio.Eksport.Shops.ShopWareREST.DoRequest<ixraLio.Eksport.Shops.Definitions.ShopWareREST.Response>("orderInvoice", SendHelperREST.TypeREST.POST, of);

                // A reply with success false is still logged with the server's message, and result
                // copies that false.
                if (respons != null)
                {
                    result = respons.success;
                    if (!respons.success)
                        evLog.Add(new EventLogHelper() { ErrMsg = $"Serwer zwrócił błąd. Faktura: {input.invoice_number}. Błąd: {respons.message}", Type = EventType.Error, ShopId = Wejscie.IdUstawienia });
                }
                else
                {
                    evLog.Add(new EventLogHelper() { ErrMsg = $"Błędna odpowiedź serwera przy dodawaniu faktury *{input.invoice_number}*.", Type = EventType.Error, ShopId = Wejscie.IdUstawienia });
                }
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper() { ErrMsg = $"Wyjątek serwera przy dodawaniu faktury *{input.invoice_number}*. Opis: {e.Message} {Environment.NewLine}{e.StackTrace}", Type = EventType.Error, ShopId = Wejscie.IdUstawienia });
            }

            return result;
        }

        public Boolean SetReceipt(InputReceipt input)
        {
            return false;
        }

        public Boolean IsInvoice()
        {
            return true;
        }

        public List<Invoice> GetInvoice()
        {
            return new List<Invoice>();
        }

        public List<Documents.Order> GetReceipts()
        {
            return new List<Documents.Order>();
        }

        public bool Export(dok dok = null)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Builds one query on the "orders" endpoint from numbered filter entries and returns the
        /// resulting collection. A positive order ID replaces all other filters; otherwise a date
        /// filter is always added and a status filter sometimes follows. On any exception the list
        /// stays empty and a FileErr entry is logged.
        /// </summary>
        public List<Datum> DownloadOrder(string data, int days, string status, int? order = null)
        {
            List<Datum> result = new List<Datum>();

            try
            {
                var webapi = "orders";

                // Each condition uses its own index in filter[idx][...], so idx must be
                // incremented after every complete condition or the next one would overwrite its
                // keys.
                var idx = 0;

                // For order 1234 the query gets filter[0][property]=id, filter[0][expression]="="
                // and filter[0][value]=1234, and the date and status conditions are not added.
                if (order != null && order > 0)
                {
                    webapi = webapi.AddGetParameter($"filter[{idx}][property]", "id");
                    webapi = webapi.AddGetParameter($"filter[{idx}][expression]", "=");
                    webapi = webapi.AddGetParameter($"filter[{idx}][value]", order.ToString());

                    idx++;
                }
                else
                {

                    // The branch is chosen by Wejscie.Zam.Data, while the value sent is the data
                    // argument; orders with orderTime on or after that value are requested.
                    if (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0")
                    {
                        webapi = webapi.AddGetParameter($"filter[{idx}][property]", "orderTime");
                        webapi = webapi.AddGetParameter($"filter[{idx}][expression]", ">=");
                        webapi = webapi.AddGetParameter($"filter[{idx}][value]", data);

                        idx++;
                    }
                    else
                    {
                        // With no date set, the lower bound is today shifted by days. Days -7
                        // gives the date seven days back, formatted yyyy-MM-dd with the invariant
                        // culture so the separator does not depend on the machine's locale.
                        webapi = webapi.AddGetParameter($"filter[{idx}][property]", "orderTime");
                        webapi = webapi.AddGetParameter($"filter[{idx}][expression]", ">=");
                        webapi = webapi.AddGetParameter($"filter[{idx}][value]", DateTime.Now.AddDays(days).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture));
                        idx++;
                    }
                    // The status value actually sent is parsed from Wejscie.Zam.Status; the status
                    // argument only decides whether to try. If that text is not a whole number, no
                    // status condition is added. This condition has no expression key.
                    if (!string.IsNullOrEmpty(status) && status != "0")
                    {
                        int statusNo = 0;
                        if (int.TryParse(Wejscie.Zam.Status, out statusNo))
                        {
                            // A configured status of -2 is sent to the shop as 0.
                            if (statusNo == -2)
                                statusNo = 0;

                            webapi = webapi.AddGetParameter($"filter[{idx}][property]", "status");
                            webapi = webapi.AddGetParameter($"filter[{idx}][value]", $"{statusNo.ToString()}");
                            idx++;
                        }
                    }
                }

                // A single collection request is made; whatever DoCollectionRequest returns
                // becomes the result.
                result = ixraLio.Eksport.Shops.ShopWareREST.DoCollectionRequest<Collection, Datum>(webapi, SendHelperREST.TypeREST.GET);
            }
            catch(Exception e)
            {
                // Because the assignment above is the last statement in the try block, a failure
                // anywhere leaves result as the empty list created at the start.
                evLog.Add(new EventLogHelper() { ErrMsg = $"Błąd przy pobieraniu zamówień. Opis: {e.Message} {Environment.NewLine}{e.StackTrace}", Type = EventType.FileErr, ShopId = Wejscie.IdUstawienia });
            }

            return result;
        }

        /// <summary>
        /// Imports orders into a fresh Wyjscie.ListaZam. It returns false as soon as mapping any
        /// single order throws; documents added before that point stay in the list. It returns true
        /// otherwise, even when some orders were skipped or not found.
        /// </summary>
        public bool Pobierz()
        {
            // Credentials and authorisation must be set before any DownloadOrder or DoRequest
            // call, since all of them go through this static client.
            ixraLio.Eksport.Shops.ShopWareREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            ixraLio.Eksport.Shops.ShopWareREST.ForceAuthorizationIfNecessary(Wejscie.Url);

            List<Datum> dostepnyZamowienia = new List<Datum>();

            Boolean wczytajPojedyncze = false;

            // ZamowieniaZPrzed counts days back, so 7 becomes -7 for DateTime.AddDays in
            // DownloadOrder.
            var dni = Wejscie.Zam.ZamowieniaZPrzed * -1;

            // A non-empty OneOrderIDs list takes precedence over the single OneOrderID and over
            // the date filter. Each ID is fetched with its own request.
            if (Wejscie.Zam.OneOrderIDs.Count > 0)
            {
                foreach (int singleOrder in Wejscie.Zam.OneOrderIDs)
                {
                    wczytajPojedyncze = true;

                    var singleOrd = DownloadOrder("0", 0, "0", singleOrder);

                    // A null or empty reply for one ID is logged as InfoErp with the ID as SKU,
                    // and the loop moves on to the next ID.
                    if (singleOrd != null && singleOrd.Count > 0)
                    {
                        dostepnyZamowienia.AddRange(singleOrd);
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper() { ErrMsg = $"Zamówienie nie istnieje. ID: " + singleOrder, ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, SKU = singleOrder.ToString(), Type = EventType.InfoErp }); ;
                    }
                }
            }
            else
            {
                // Single-order mode needs both the OneOrder flag and a positive OneOrderID;
                // otherwise the date and status filters from Zam apply.
                if (Wejscie.Zam.OneOrder && Wejscie.Zam.OneOrderID != null && Wejscie.Zam.OneOrderID > 0)
                {
                    wczytajPojedyncze = true;
                    dostepnyZamowienia = DownloadOrder("0", 0, "0", Wejscie.Zam.OneOrderID.Value);
                }
                else
                {
                    dostepnyZamowienia = DownloadOrder(Wejscie.Zam.Data, dni, Wejscie.Zam.Status);
                }
            }
            // The output list is replaced on every call, so results from an earlier Pobierz are
            // dropped.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia();

            foreach (Datum order in dostepnyZamowienia)
            {
                // Check gets the shop's order number, the prefix and the shop ID; a returned Id of
                // 0 means it matched nothing in CurrentOrders or ErpOrders.
                var orderCheck = Check(order.number.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, order.id);

                var id = order.id;

                // An order is mapped when Check found nothing. When a date filter is set, it is
                // mapped even if Check found something, and that found Id becomes KluczObcy.
                if (orderCheck.Id == 0 || (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0"))
                {
                    try
                    {
                        DateTime orderTime;
                        DateTime dataOd = DateTime.Now;
                        // dataOd keeps the current time only when Data is "0". Any other text that
                        // fails to parse sets dataOd to DateTime.MinValue, so every order then
                        // passes the date test below.
                        if (Wejscie.Zam.Data != "0")
                            DateTime.TryParse(Wejscie.Zam.Data, out dataOd);
                        DateTime.TryParse(order.orderTime.ToString(), out orderTime);

                        // Orders fetched by explicit ID bypass the date test. Otherwise the order
                        // time must be strictly later than dataOd, unless Data is "0".
                        if ((Wejscie.Zam.Data == "0" || dataOd < orderTime) || wczytajPojedyncze)
                        {
                            // The header list is re-read in full per order; a null reply or null
                            // data skips the order without a log entry.
                            ixraLio.Eksport.Shops.Definitions.ShopWareREST.OrdersFull.Response OrderFulls = ixraLio.Eksport.Shops.ShopWareREST.DoRequest<ixraLio.Eksport.Shops.Definitions.ShopWareREST.OrdersFull.Response>($"orders/{order.id}", SendHelperREST.TypeREST.GET);

                            ixraLio.Eksport.Shops.Definitions.ShopWareREST.OrdersFull.Data OrderFull = OrderFulls?.data;

                            if (OrderFull != null)
                            {
                                dok nowyDokument = new dok();


                                dok_line liniaDok = new dok_line();

                                dok_cecha liniaDokTyp = new dok_cecha();

                                adres adresIncome = new adres();

                                //Konstruowanie zamówienia
                                nowyDokument.KluczObcy = orderCheck.Id > 0 ? orderCheck.Id.ToString() : string.Empty;
                                // KluczObcy just above holds Check's Id, or an empty string when
                                // it was 0. Id is the shop order ID, which also keys every address
                                // and line built below.
                                nowyDokument.Id = id;
                                nowyDokument.Licznik = "0";
                                //Wyodrębnienie sklepu dla specyficznych wdrożeń
                                if (string.IsNullOrEmpty(OrderFull.shop?.host) == false)
                                {
                                    // A suffix is appended to the number for two built-in hosts or
                                    // for hosts listed in Wyroznik; any other host keeps the plain
                                    // shop number.
                                    var isSpecialShop = false;
                                    var specialPrefix = string.Empty;
                                    if (OrderFull.shop.host.Contains("sklep-pierwszy.example"))
                                    {
                                        isSpecialShop = true;
                                        specialPrefix = "SklepPierwszy";
                                    }
                                    else if (OrderFull.shop.host.Contains("sklep-drugi.example"))
                                    {
                                        isSpecialShop = true;
                                        specialPrefix = "SklepDrugi";
                                    }
                                    else
                                    {
                                        // Wyroznik is split on commas and each entry is tested as
                                        // a substring of the host. An empty Wyroznik splits into
                                        // one empty entry, which Contains matches on any host.
                                        foreach (var host in Wejscie.Zam.Wyroznik.Split(','))
                                        {
                                            if (OrderFull.shop.host.Contains(host))
                                            {
                                                // The suffix is the last dot-separated part of the
                                                // host, upper-cased: a host ending in ".de" turns
                                                // order 20001 into "20001/DE".
                                                specialPrefix = OrderFull.shop.host.Split('.').LastOrDefault().ToUpper();
                                                isSpecialShop = true;
                                                break;
                                            }
                                        }
                                    }

                                    if (isSpecialShop && string.IsNullOrEmpty(specialPrefix) == false)
                                    {
                                        nowyDokument.Numer = $"{OrderFull.number}/{specialPrefix}";
                                    }
                                    else
                                        nowyDokument.Numer = OrderFull.number;

                                }
                                else
                                    nowyDokument.Numer = OrderFull.number;

                                nowyDokument.Referencja = "0";
                                // The order date and the realisation date are both set to the
                                // shop's orderTime.
                                nowyDokument.Data = OrderFull.orderTime.ToString();
                                nowyDokument.DataRz = OrderFull.orderTime.ToString();
                                // A null customer or an ID that does not parse as int leaves
                                // klient at 0. That 0 then flows into Klient, User and F_Id.
                                int klient = 0;
                                if (OrderFull.customer != null)
                                {
                                    int.TryParse(OrderFull.customer.id.ToString(), out klient);
                                }
                                nowyDokument.Klient = klient;
                                nowyDokument.User = klient;
                                nowyDokument.Platnosc = 0;
                                nowyDokument.PlatnoscDni = 0;
                                nowyDokument.Bank = "-";
                                nowyDokument.Konto = "-";
                                nowyDokument.Host = "127.0.0.1";

                                // Gift-card amount and number default to 0 and an empty string
                                // when the attribute block or its values are absent.
                                nowyDokument.PayGiftCard = OrderFull.attribute?.payByGiftcard ?? 0;
                                nowyDokument.PayGiftCardNumber = string.IsNullOrEmpty(OrderFull.attribute?.payByGiftcardCardNumber) == false ? OrderFull.attribute?.payByGiftcardCardNumber : string.Empty;

                                // Rounding uses Math.Round's default midpoint-to-even rule, so
                                // 10.345 becomes 10.34, while 199.999 becomes 200.00.
                                nowyDokument.Suma = Math.Round(OrderFull.invoiceAmount, 2);
                                nowyDokument.Status = OrderFull?.orderStatus?.id ?? 0;
                                nowyDokument.StatusName = OrderFull?.orderStatus?.name ?? string.Empty;

                                nowyDokument.Widok = 1;
                                // An empty or blank currency defaults to "PLN"; the rate is always
                                // 1, with no conversion.
                                nowyDokument.Waluta = string.IsNullOrWhiteSpace(OrderFull.currency) == false ? OrderFull.currency : "PLN";
                                nowyDokument.Kurs = 1;
                                nowyDokument.Prefix = string.Empty;

                                // Payment ID 8 sets CzyDostawaPobranie to "Tak" and makes
                                // Dok_KwotaPobrania equal the rounded Suma; payment,
                                // paymentStatus, billing and shipping are dereferenced directly,
                                // and a null there ends up in the catch below.
                                if (OrderFull.payment.id == 8)
                                {
                                    nowyDokument.CzyDostawaPobranie = "Tak";
                                    nowyDokument.Dok_KwotaPobrania = nowyDokument.Suma;
                                }
                                else
                                    nowyDokument.CzyDostawaPobranie = "Nie";

                                // Only the exact status name "completely_paid" fills Dok_Zaplacono
                                // with Suma; any other status leaves it untouched.
                                if (OrderFull.paymentStatus.name == "completely_paid")
                                {
                                    nowyDokument.Dok_Zaplacono = nowyDokument.Suma;
                                }

                                if (string.IsNullOrWhiteSpace(OrderFull?.dispatch?.name) == false)
                                {
                                    nowyDokument.Dok_DostawaId = OrderFull.dispatch.id;
                                    nowyDokument.Dok_DostawaTekst = OrderFull.dispatch.name;
                                }
                                // With no billing VAT ID, the invoice name is first and last name
                                // joined by a space and the NIP is empty; with one, the company
                                // name and VAT ID are used.
                                if (string.IsNullOrWhiteSpace(OrderFull.billing.vatId))
                                {
                                    nowyDokument.F_Nazwa = $"{OrderFull.billing.firstName} {OrderFull.billing.lastName}";
                                    nowyDokument.F_NIP = string.Empty;
                                }
                                else
                                {
                                    nowyDokument.F_Nazwa = OrderFull.billing.company.ToString();
                                    nowyDokument.F_NIP = OrderFull.billing.vatId;
                                }

                                nowyDokument.F_Mail = OrderFull?.customer?.email ?? string.Empty;
                                if (klient == 0)
                                {
                                    nowyDokument.F_Id = 0;
                                }
                                else
                                    nowyDokument.F_Id = klient;

                                nowyDokument.F_REGON = string.Empty;
                                // The billing phone is taken first and is then replaced by the
                                // shipping phone whenever the shipping phone is non-blank.
                                nowyDokument.F_Telefon = string.IsNullOrWhiteSpace(OrderFull.billing.phone) ? string.Empty : OrderFull.billing.phone.ToString();
                                if (string.IsNullOrWhiteSpace(OrderFull.shipping.phone) == false)
                                {
                                    nowyDokument.F_Telefon = OrderFull.shipping.phone;
                                }
                                nowyDokument.F_Faks = string.Empty;
                                nowyDokument.F_Zrodlo = "0";
                                nowyDokument.F_KluczObcy = "0";

                                nowyDokument.F_Modyfikacja = string.Empty;
                                nowyDokument.F_Dodanie = string.Empty;
                                nowyDokument.Uwaga = string.IsNullOrWhiteSpace(OrderFull.comment) ? string.Empty : OrderFull.comment;

                                nowyDokument.KGO = string.Empty;

                                // Platnosc was set to 0 above and is replaced by the payment ID
                                // only when the payment has a non-blank name.
                                if (string.IsNullOrWhiteSpace(OrderFull?.payment?.name) == false)
                                {
                                    nowyDokument.Platnosc = OrderFull.payment.id;
                                    nowyDokument.PlatnoscTekst = OrderFull.payment.name;
                                }

                                // The pickup point is chosen in a fixed order of priority. First
                                // comes numerPaczkomatu, but only when isPaczkomat is true, then
                                // dpdPickup, then paxyNr, then branchId. The first non-empty one
                                // wins, and none of them leaves Dok_PunktOdbioru unset.
                                if (OrderFull.shipping.attribute != null && OrderFull.shipping.attribute.isPaczkomat == true && string.IsNullOrEmpty(OrderFull.shipping.attribute?.numerPaczkomatu) == false)
                                {
                                    nowyDokument.Dok_PunktOdbioru = OrderFull.shipping.attribute?.numerPaczkomatu;
                                }
                                else if (string.IsNullOrEmpty(OrderFull.shipping.attribute?.dpdPickup) == false)
                                {
                                    nowyDokument.Dok_PunktOdbioru = OrderFull.shipping.attribute?.dpdPickup;
                                }
                                else if (string.IsNullOrEmpty(OrderFull.shipping.attribute?.paxyNr) == false)
                                {
                                    nowyDokument.Dok_PunktOdbioru = OrderFull.shipping.attribute?.paxyNr;
                                }
                                else if (string.IsNullOrEmpty(OrderFull.shipping.attribute?.branchId) == false)
                                {
                                    nowyDokument.Dok_PunktOdbioru = OrderFull.shipping.attribute?.branchId;
                                }

                                if (klient == 0)
                                {
                                    nowyDokument.User = 0;
                                }
                                else
                                    nowyDokument.User = klient;

                                // The customer email becomes the user login here and may be null,
                                // unlike F_Mail, which falls back to an empty string.
                                nowyDokument.Uzytkownik.Imie = OrderFull.billing.firstName;
                                nowyDokument.Uzytkownik.Nazwisko = OrderFull.billing.lastName;
                                nowyDokument.Uzytkownik.User = OrderFull?.customer?.email;

                                //billing address
                                adresIncome.Typ = "1";
                                // Address type 1 is built from billing data. The street and both
                                // additional lines are joined by spaces and trimmed, so empty
                                // extras leave no trailing spaces. It carries no name, company
                                // flag or country.
                                adresIncome.Id = id;
                                adresIncome.Dokument = id.ToString();
                                adresIncome.Ulica = $"{OrderFull.billing.street} {OrderFull.billing.additionalAddressLine1} {OrderFull.billing.additionalAddressLine2}".Trim();
                                adresIncome.Kod = OrderFull.billing.zipCode ?? string.Empty;
                                adresIncome.Miasto = OrderFull.billing.city ?? string.Empty;
                                adresIncome.NIP = OrderFull.billing.vatId ?? string.Empty;
                                adresIncome.Telefon = OrderFull.billing.phone ?? string.Empty;
                                adresIncome.Numer = string.Empty;
                                adresIncome.Lokal = string.Empty;
                                nowyDokument.Adresy.Add(adresIncome);

                                //addressBilling
                                adresIncome = new adres();

                                // Address type 2 repeats the billing address and adds a company
                                // flag, a name and the upper-cased country ISO code. The flag and
                                // the choice between company name and personal name both follow
                                // whether vatId is non-blank.
                                adresIncome.Typ = "2";
                                adresIncome.Id = id;
                                adresIncome.Dokument = id.ToString();
                                adresIncome.Ulica = $"{OrderFull.billing.street} {OrderFull.billing.additionalAddressLine1} {OrderFull.billing.additionalAddressLine2}".Trim();
                                adresIncome.Kod = OrderFull.billing.zipCode ?? string.Empty;
                                adresIncome.Miasto = OrderFull.billing.city ?? string.Empty;
                                adresIncome.Company = string.IsNullOrWhiteSpace(OrderFull.billing.vatId) == false;
                                adresIncome.Nazwa = string.IsNullOrWhiteSpace(OrderFull.billing.vatId) == false ? OrderFull.billing.company : $"{OrderFull.billing.firstName} {OrderFull.billing.lastName}".Trim();
                                adresIncome.NIP = OrderFull.billing.vatId ?? string.Empty;
                                adresIncome.Telefon =OrderFull.billing.phone ?? string.Empty;
                                adresIncome.Imie = OrderFull.billing.firstName ?? string.Empty;
                                adresIncome.Nazwisko = OrderFull.billing.lastName ?? string.Empty;
                                adresIncome.Numer = string.Empty;
                                adresIncome.Lokal = string.Empty;
                                if (string.IsNullOrWhiteSpace(OrderFull.billing?.country?.iso) == false)
                                {
                                    adresIncome.Kraj = OrderFull.billing?.country?.iso.ToUpper();
                                }
                                nowyDokument.Adresy.Add(adresIncome);


                                //shippingAddress
                                adresIncome = new adres();

                                // Address type 3 comes from shipping; a shipping company of "-"
                                // counts as absent and the personal name is used instead. Phone
                                // and names are copied without null fallbacks.
                                adresIncome.Typ = "3";
                                adresIncome.Id = id;
                                adresIncome.Dokument = id.ToString();
                                adresIncome.Ulica = $"{OrderFull.shipping.street} {OrderFull.shipping.additionalAddressLine1} {OrderFull.shipping.additionalAddressLine2}".Trim();
                                adresIncome.Kod = OrderFull.shipping.zipCode ?? string.Empty;
                                adresIncome.Miasto = OrderFull.shipping.city ?? string.Empty;
                                adresIncome.Company = string.IsNullOrWhiteSpace(OrderFull.shipping.vatId) == false;
                                adresIncome.Nazwa = string.IsNullOrWhiteSpace(OrderFull.shipping.company) == false && OrderFull.shipping.company != "-" ? OrderFull.shipping.company : $"{OrderFull.shipping.firstName} {OrderFull.shipping.lastName}".Trim();
                                adresIncome.Telefon = OrderFull.shipping.phone;
                                adresIncome.Imie = OrderFull.shipping.firstName;
                                adresIncome.Nazwisko = OrderFull.shipping.lastName;
                                adresIncome.NIP = OrderFull.shipping.vatId ?? string.Empty;
                                adresIncome.Numer = string.Empty;
                                adresIncome.Lokal = string.Empty;
                                if (string.IsNullOrWhiteSpace(OrderFull.shipping?.country?.iso) == false)
                                {
                                    adresIncome.Kraj = OrderFull.shipping?.country?.iso.ToUpper();
                                }
                                nowyDokument.Adresy.Add(adresIncome);


                                var iterator = 1;

                                // One document line per order detail, in the shop's order; a null
                                // details collection throws into the catch below.
                                foreach (Detail detail in OrderFull.details)
                                {
                                    // A single detail carrying a serviceTension attribute marks
                                    // the whole document, and later details never reset the flag.
                                    if (string.IsNullOrEmpty(detail.attribute?.serviceTension) == false)
                                        nowyDokument.ServiceTension = true;

                                    liniaDok = new dok_line();

                                    //tworzenie pozycji
                                    liniaDok.Id = iterator;
                                    liniaDok.Dokument = id;
                                    liniaDok.Produkt = detail.id;
                                    liniaDok.Nazwa = detail.articleName;
                                    liniaDok.Symbol = detail.articleNumber;

                                    // The net price is derived from the gross price and the
                                    // percentage rate. A gross of 123.00 at rate 23 gives 123 /
                                    // 1.23 = 100.00. A rate of 0 or less keeps the gross price as
                                    // net and logs a warning.
                                    if (detail.taxRate > 0)
                                        liniaDok.CenaNetto = Math.Round(detail.price / (1 + detail.taxRate / 100), 2);
                                    else
                                    {
                                        liniaDok.CenaNetto = detail.price;

                                        evLog.Add(new EventLogHelper() { ErrMsg = $"Brak informacji o stawce podatkowej dla zamówienia nr: {nowyDokument.Id} produktu o symbolu: {liniaDok.Symbol}. Pozycji została nadana zerowa stawka podatkowa!", SKU = liniaDok.Symbol, ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Warnings }); ;
                                    }

                                    liniaDok.CenaBrutto = Math.Round(detail.price, 2);
                                    liniaDok.CenaZakupu = 0;
                                    liniaDok.Ilosc = detail.quantity;
                                    // The line value is the rounded gross unit price times
                                    // quantity, e.g. 12.30 × 2 = 24.60; no discount enters it.
                                    liniaDok.Wartosc = liniaDok.CenaBrutto * liniaDok.Ilosc;
                                    liniaDok.Vat = 0;
                                    liniaDok.VatS = detail.taxRate.ToString();
                                    // VatS keeps the rate as text, while VatW stores it as a
                                    // fraction, so 23 becomes 0.23.
                                    liniaDok.VatW = detail.taxRate / 100;
                                    liniaDok.JM = 0;

                                    // A blank unit from the shop falls back to "szt.", and a
                                    // warning is logged per such line.
                                    if (string.IsNullOrWhiteSpace(detail.unit))
                                    {
                                        liniaDok.Jms = "szt.";

                                        evLog.Add(new EventLogHelper() { ErrMsg = $"ShopWare nie zwrócił informacji o jednostce miary dla zamówienia nr: {nowyDokument.Id} produktu o symbolu: {liniaDok.Symbol}. Pozycja zostanie przeniesiona z domyślną jednostką miary `szt.`!", SKU = liniaDok.Symbol, ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Warnings }); ;
                                    }
                                    else
                                        liniaDok.Jms = detail.unit;

                                    if (liniaDok.Rabat != "0" && Wejscie.Aplikacja == "Wapro2sklep")
                                    {
                                        decimal temp = new decimal();
                                        decimal.TryParse(liniaDok.Rabat, out temp);
                                        liniaDok.Rabat = "-" + liniaDok.Rabat;
                                    }

                                    nowyDokument.Linie.Add(liniaDok);
                                }

                                // A delivery line is added when shipping costs more than zero, or
                                // always when DostawaZero is set, which allows a zero-cost line.
                                if (OrderFull.invoiceShipping > 0 || Wejscie.Zam.DostawaZero)
                                {
                                    // The rate is derived from the gross-to-net ratio: 12.30 /
                                    // 10.00 = 1.23, minus 1, times 100 gives 23. A net of 0 yields
                                    // rate 0 rather than a division by zero.
                                    var deliveryCost = OrderFull.invoiceShippingNet != 0 ? (Math.Round(OrderFull.invoiceShipping / OrderFull.invoiceShippingNet, 2) - 1) * 100 : 0;
                                    //Pozycja kosztów dostawy
                                    liniaDok = new dok_line();

                                    //tworzenie pozycji
                                    liniaDok.Id = iterator;
                                    liniaDok.Dokument = id;
                                    liniaDok.Produkt = 0;
                                    liniaDok.Opis = nowyDokument.Dok_DostawaTekst;
                                    liniaDok.Nazwa = "Koszty dostawy";
                                    liniaDok.Symbol = "Koszty Dostawy";
                                    // Prices come from the order's shipping totals rather than the
                                    // details, and Opis repeats the dispatch name set earlier,
                                    // which stays unset when dispatch had no name.
                                    liniaDok.CenaNetto = OrderFull.invoiceShippingNet;
                                    liniaDok.CenaBrutto = OrderFull.invoiceShipping;
                                    liniaDok.CenaZakupu = 0;
                                    liniaDok.Ilosc = 1;
                                    liniaDok.Wartosc = OrderFull.invoiceShipping;
                                    liniaDok.Vat = 0;
                                    liniaDok.VatS = deliveryCost.ToString();
                                    liniaDok.VatW = deliveryCost / 100;
                                    liniaDok.JM = 0;
                                    liniaDok.Jms = "szt.";
                                    nowyDokument.Linie.Add(liniaDok);
                                }

                                // The document is added only after every field, address and line
                                // was mapped, so an exception above leaves no partial document in
                                // the list.
                                Wyjscie.ListaZam.Dokumenty.Add(nowyDokument);
                            }
                        }
                        else
                        {
                            // Orders failing the date test are logged with their ID, order time
                            // and configured date, and processing continues with the next order.
                            evLog.Add(new EventLogHelper() { ErrMsg = $"Pominięto zamówienie numer:{id}, data:{orderTime}, status:{"0"}. Brak spełnienia warunku daty. Warunki zadelarowane w programie data:{Wejscie.Zam.Data}.", ShopId = Wejscie.IdUstawienia, Type = EventType.Error }); ;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The first mapping exception stops the whole import and returns false,
                        // leaving the remaining orders unprocessed.
                        evLog.Add(new EventLogHelper() { ErrMsg = $"Błąd przy pobieraniu zamówienia nr {id}. Opis błędu: {ex.Message}", ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.FileErr}); ;
                        return false;
                    }
                }
            }

            return true;
        }

        public bool Remove(string doUsuniecia)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// With an ID, the overload that also receives the shop ID is used; otherwise matching
        /// relies on the number and prefix alone. Both overloads search CurrentOrders and
        /// ErpOrders.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.Value, CurrentOrders, ErpOrders);
            else
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }
    }
}
