/*
 * Connects a local order model to a remote order-management REST API through the IZamowienia
 * contract. Pobierz lists remote orders and turns each one into a dok with lines, addresses,
 * payments and notes. Export sends a local dok as a new remote order, and SetInvoice or SetReceipt
 * upload a PDF, attach it to an order and may change the order's status. Payment, carrier,
 * sale-channel and platform dictionaries live in a process-wide cache keyed by settings id, backed
 * by a database copy and refreshed when an order cites an unknown id. Every public call builds its
 * own connection from Wejscie and collects problems in evLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bralaVik.web;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions;
using bralaVik.Helpers.New;
using System.Collections;
using System.Globalization;
using ixraLio.Data;
using System.Collections.Concurrent;
using ixraLio.Eksport.Interface.Produkt;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// One instance serves one run. The set of forced dictionary refreshes belongs to the instance,
    /// so a new ERPBOX can force each dictionary once again, while the cached dictionaries
    /// themselves are shared by all instances in the process.
    /// </summary>
    class ERPBOX : IZamowienia
    {
        /// <summary>
        /// Settings for the run. The connection string, settings id, credentials, URL and order
        /// options are all read from here by every method. The constructor only creates an empty
        /// input, so the caller has to fill or replace it before any call.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Receives the downloaded orders. Pobierz replaces Wyjscie.ListaZam with a fresh list on
        /// each call and appends one dok for each order it converts.
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Collected warnings and errors. Most failures are recorded here and not thrown. Pobierz
        /// replaces the list at its start, so entries from an earlier call on the same instance are
        /// dropped at that point.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        private Dictionary<int, string> ProductCodes { get; set; }

        /// <summary>
        /// This list and ErpOrders are handed to CheckOrderImplementation.Check on every Check
        /// call. The constructor starts both empty.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }
        public List<ixraLio.Eksport.Interface.Documents.ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Static, so every instance in the process shares it. Unlike the cached dictionaries
        /// below, it is not keyed by settings id. SetInvoice and SetReceipt fill it on first use,
        /// when it is null or empty, and reuse it after that.
        /// </summary>
        public static List<ixraLio.Eksport.Shops.Definitions.ERPBOX.DocumentMap.Map> xDocumentMaps { get; set; }
        public static List<ixraLio.Eksport.Shops.Definitions.ERPBOX.Statuses.Statusy> xStatuses { get; set; }
        /// <summary>
        /// Process-wide cache of lookup dictionaries. Keys come from KluczPamieci, so each settings
        /// id keeps its own copy of each dictionary type. Values are stored as object and cast back
        /// in ZPamieci. A ConcurrentDictionary lets instances on different threads read and replace
        /// entries.
        /// </summary>
        private static readonly ConcurrentDictionary<string, object> _slownikiWPamieci =
            new ConcurrentDictionary<string, object>();

        /// <summary>
        /// Klucz słownika w pamięci po ID ustawienia i typie słownika.
        /// </summary>
        private string KluczPamieci(ixraLio.Eksport.Interface.Produkt.TypDictionary typ)
        {
            // Example: settings id 15 and a dictionary type whose numeric value is 3 give the key
            // "15|3". Two settings never share an entry, because the id comes first in the key.
            return string.Format("{0}|{1}", Wejscie.IdUstawienia, (int)typ);
        }

        /// <summary>
        /// Returns null both when no entry exists and when the stored object is not a T, because of
        /// the as cast. Callers treat both cases as a missing dictionary.
        /// </summary>
        private T ZPamieci<T>(ixraLio.Eksport.Interface.Produkt.TypDictionary typ) where T : class
        {
            object wartosc;
            if (!_slownikiWPamieci.TryGetValue(KluczPamieci(typ), out wartosc))
            {
                return null;
            }
            return wartosc as T;
        }

        /// <summary>
        /// Overwrites any earlier entry for the same settings id and type. A null value is stored
        /// too, and ZPamieci later reports it as missing.
        /// </summary>
        private void DoPamieci<T>(ixraLio.Eksport.Interface.Produkt.TypDictionary typ, T wartosc) where T : class
        {
            _slownikiWPamieci[KluczPamieci(typ)] = wartosc;
        }

        /// <summary>
        /// These four properties are views over the shared cache, not fields. Reading one looks up
        /// the current entry for this instance's settings id, and assigning one replaces that entry
        /// for every instance using the same id. Pobierz reads them after
        /// OdswiezSlownikiPoNietrafieniu, so it sees refreshed data.
        /// </summary>
        private List<ixraLio.Eksport.Shops.Definitions.ERPBOX.Payments.Payment> xPayments
        {
            get { return ZPamieci<List<ixraLio.Eksport.Shops.Definitions.ERPBOX.Payments.Payment>>(ixraLio.Eksport.Interface.Produkt.TypDictionary.ApiloPayment); }
            set { DoPamieci(ixraLio.Eksport.Interface.Produkt.TypDictionary.ApiloPayment, value); }
        }
        /// <summary>
        /// Carrier entries. Export uses them to choose a courier, UstawDostawce to name the
        /// delivery, and Pobierz to prefix tracking numbers with carrier names.
        /// </summary>
        private List<ixraLio.Eksport.Shops.Definitions.ERPBOX.Delivery.Deliveries> xDeliveries
        {
            get { return ZPamieci<List<ixraLio.Eksport.Shops.Definitions.ERPBOX.Delivery.Deliveries>>(ixraLio.Eksport.Interface.Produkt.TypDictionary.ApiloCarrier); }
            set { DoPamieci(ixraLio.Eksport.Interface.Produkt.TypDictionary.ApiloCarrier, value); }
        }
        /// <summary>
        /// Filled from the platforms member of the sale response, not from a list endpoint (see
        /// ZaladujSlownikiApilo). Pobierz uses it to set ZrodloDokumentu.
        /// </summary>
        private List<ixraLio.Eksport.Shops.Definitions.ERPBOX.SaleChannels.Platform> xSaleChannels
        {
            get { return ZPamieci<List<ixraLio.Eksport.Shops.Definitions.ERPBOX.SaleChannels.Platform>>(ixraLio.Eksport.Interface.Produkt.TypDictionary.ApiloSaleChannel); }
            set { DoPamieci(ixraLio.Eksport.Interface.Produkt.TypDictionary.ApiloSaleChannel, value); }
        }
        /// <summary>
        /// Export can also assign this directly from the platform map endpoint when it is empty.
        /// That path stores the result in the shared cache but not in the database copy that
        /// ZapewnijSlownik keeps.
        /// </summary>
        private List<ixraLio.Eksport.Shops.Definitions.ERPBOX.Platforms.Platform> xPlatforms
        {
            get { return ZPamieci<List<ixraLio.Eksport.Shops.Definitions.ERPBOX.Platforms.Platform>>(ixraLio.Eksport.Interface.Produkt.TypDictionary.ApiloPlatform); }
            set { DoPamieci(ixraLio.Eksport.Interface.Produkt.TypDictionary.ApiloPlatform, value); }
        }

        /// <summary>
        /// Sprawdza czy słownik jest pusty (null lub bez pozycji).
        /// </summary>
        private static bool Pusty(object o)
        {
            // Only null, or an ICollection with zero items, counts as empty. Any other non-null
            // object is treated as filled, including one that is not a collection. The cached
            // values are List<T>, which implements ICollection, so they are checked by Count.
            if (o == null) return true;
            ICollection kolekcja = o as ICollection;
            return kolekcja != null && kolekcja.Count == 0;
        }

        /// <summary>
        /// Zapewnia słownik w pamięci dla danego typu. Najpierw pamięć, potem baza, a jeśli pusto — odpytuje API.
        /// Wymuszenie pomija pamięć i bazę.
        /// </summary>
        private void ZapewnijSlownik<T>(ixraLio.Eksport.Shops.ERPBOX erpConn,
            ixraLio.Eksport.Interface.Produkt.TypDictionary typ,
            System.Func<T> zApi,
            string opisBledu,
            bool wymus = false) where T : class
        {
            // One timestamp is passed to both the database read and the database write, so both
            // steps record the same moment.
            DateTime teraz = DateTime.Now;

            // Unless the refresh is forced, the search order is memory and then database. A hit at
            // either step returns without calling the API.
            if (!wymus)
            {
                // 1) słownik w pamięci? zostaje
                if (!Pusty(ZPamieci<T>(typ))) return;

                // 2) próba z bazy
                T zBazy = ApiloSlowniki.Wczytaj<T>(Wejscie.ConnStrEmo, Wejscie.IdUstawienia, typ, teraz);
                // A filled database copy is also put in memory, so later calls in this process
                // skip the database.
                if (!Pusty(zBazy)) { DoPamieci(typ, zBazy); return; }
            }

            // 3) API
            erpConn.ErrMsg = string.Empty;
            // ErrMsg is cleared just before the call, so the check below only sees an error raised
            // by this request. The API call comes in through zApi, so it runs only when memory and
            // database gave nothing or the refresh is forced.
            T zApiDane = zApi();
            // On an error, a warning is logged with the caller's text and the connection's
            // message, and ErrMsg is cleared for the next request. Memory and database keep what
            // they had, so a failed forced refresh leaves the old dictionary in use.
            if (!string.IsNullOrEmpty(erpConn.ErrMsg))
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = opisBledu + " Opis: " + erpConn.ErrMsg,
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Warring
                });
                erpConn.ErrMsg = string.Empty;
                return;
            }

            // A successful answer replaces the memory entry even when it is empty or null. An
            // empty entry counts as missing on the next call, so the database copy is tried again
            // then.
            DoPamieci(typ, zApiDane);

            // pusty słownik nie nadpisuje zapisanego w bazie
            if (!Pusty(zApiDane))
            {
                // Only a dictionary with items is written to the database, so an empty answer
                // never overwrites a stored copy.
                ApiloSlowniki.Zapisz<T>(Wejscie.ConnStrEmo, Wejscie.IdUstawienia, typ, zApiDane, teraz);
            }
        }

        /// <summary>
        /// Zapewnia słowniki (płatności, dostawcy, kanały sprzedaży, platformy). Każdy raportuje własne błędy.
        /// Słownik wskazany w parametrze jest odczytywany z API z pominięciem pamięci i bazy.
        /// </summary>
        private void ZaladujSlownikiApilo(ixraLio.Eksport.Shops.ERPBOX erpConn, TypDictionary? wymus = null)
        {
            // The four loads run one after another and do not depend on each other: a failure in
            // one is logged by ZapewnijSlownik and the rest still run. Comparing wymus with each
            // type turns the single optional value into a flag, so at most one dictionary is
            // forced per call. With wymus null, all four follow the memory, database, API order.
            ZapewnijSlownik(erpConn, TypDictionary.ApiloPayment,
                () => erpConn.DoRequest<List<ixraLio.Eksport.Shops.Definitions.ERPBOX.Payments.Payment>>(
                    "orders/payment/map/", SendHelperREST.TypeREST.GET, null),
                "Błąd podczas pobierania płatności do zamówień.",
                wymus == TypDictionary.ApiloPayment);

            ZapewnijSlownik(erpConn, TypDictionary.ApiloCarrier,
                () => erpConn.DoRequest<List<ixraLio.Eksport.Shops.Definitions.ERPBOX.Delivery.Deliveries>>(
                    "orders/carrier-account/map/", SendHelperREST.TypeREST.GET, null),
                "Błąd podczas pobierania dostawców do zamówień.",
                wymus == TypDictionary.ApiloCarrier);

            // The sale endpoint wraps its list in a root object. Only its platforms member is
            // cached, and a null response becomes null, which the cache then treats as missing.
            ZapewnijSlownik(erpConn, TypDictionary.ApiloSaleChannel,
                () =>
                {
                    ixraLio.Eksport.Shops.Definitions.ERPBOX.SaleChannels.Rootobject r =
                        erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.SaleChannels.Rootobject>(
                            "sale/", SendHelperREST.TypeREST.GET, null);
                    return r != null ? r.platforms : null;
                },
                "Błąd podczas pobierania kanałów sprzedaży do zamówień.",
                wymus == TypDictionary.ApiloSaleChannel);

            ZapewnijSlownik(erpConn, TypDictionary.ApiloPlatform,
                () => erpConn.DoRequest<List<ixraLio.Eksport.Shops.Definitions.ERPBOX.Platforms.Platform>>(
                    "orders/platform/map/", SendHelperREST.TypeREST.GET, null),
                "Błąd podczas pobierania platform do zamówień.",
                wymus == TypDictionary.ApiloPlatform);
        }

        /// <summary>
        /// Wymusza odświeżenie słownika, jeśli w pobranym zamówieniu występuje id którego lokalna kopia nie zna.
        /// Jedno wymuszenie na słownik na przebieg.
        /// </summary>
        /// <param name="zamowienie">Zamówienie, w którego polach może wystąpić id nieznane słownikom.</param>
        private void OdswiezSlownikiPoNietrafieniu(ixraLio.Eksport.Shops.ERPBOX erpConn,
            ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orders zamowienie)
        {
            // Each check fires only when that dictionary is loaded and the order carries an id the
            // dictionary lacks. A dictionary that is null is skipped, not forced.
            if (zamowienie == null) return;
            // The payment type is compared directly, with no text parsing. Example: an order with
            // payment type 7 and a dictionary holding only 1 and 2 forces a refresh of the payment
            // dictionary.
            if (xPayments != null &&
                !xPayments.Any(a => a.id == zamowienie.paymentType)) WymusOdswiezenie(erpConn, TypDictionary.ApiloPayment);
            int idKuriera, idKonta;
            // The carrier account arrives as text and must parse as an int before it is compared.
            // An empty or non-numeric account never triggers a refresh.
            if (xDeliveries != null && !string.IsNullOrWhiteSpace(zamowienie.carrierAccount) &&
                int.TryParse(zamowienie.carrierAccount, out idKuriera) &&
                !xDeliveries.Any(a => a.id == idKuriera)) WymusOdswiezenie(erpConn, TypDictionary.ApiloCarrier);
            // The same platformAccountId is checked twice: as an int against platform ids here,
            // and as text against sale-channel ids below, matching the id type each dictionary is
            // compared with.
            if (xPlatforms != null && !string.IsNullOrWhiteSpace(zamowienie.platformAccountId) &&
                int.TryParse(zamowienie.platformAccountId, out idKonta) &&
                !xPlatforms.Any(a => a.id == idKonta)) WymusOdswiezenie(erpConn, TypDictionary.ApiloPlatform);
            if (xSaleChannels != null && !string.IsNullOrWhiteSpace(zamowienie.platformAccountId) &&
                !xSaleChannels.Any(a => a.id == zamowienie.platformAccountId)) WymusOdswiezenie(erpConn, TypDictionary.ApiloSaleChannel);
        }

        /// <summary>
        /// Lives on the instance, so the once-per-run limit starts over with each new ERPBOX. Keys
        /// join the numeric type and the settings id, for example "3|15".
        /// </summary>
        private readonly HashSet<string> _wymuszoneWTymPrzebiegu = new HashSet<string>();

        /// <summary>
        /// Wymusza odczyt słownika z API z pominięciem pamięci i bazy. Tylko raz na słownik na przebieg.
        /// </summary>
        private void WymusOdswiezenie(ixraLio.Eksport.Shops.ERPBOX erpConn,
            ixraLio.Eksport.Interface.Produkt.TypDictionary typ)
        {
            // HashSet.Add returns false for a key already present. That stops a second forced
            // refresh of the same dictionary in this instance, even when several orders miss the
            // same id.
            if (!_wymuszoneWTymPrzebiegu.Add(((int)typ).ToString() + "|" + Wejscie.IdUstawienia)) return;
            // The database registration is a second gate beyond this instance. When
            // ZarejestrujWymuszenie answers false, the refresh is skipped and the API is not asked
            // again.
            if (!ApiloSlowniki.ZarejestrujWymuszenie(Wejscie.ConnStrEmo, Wejscie.IdUstawienia,
                typ, DateTime.Now)) return; // odświeżenie zostało już wymuszone
            // Passing the type makes only this dictionary bypass memory and database. The other
            // three go through the normal order and are usually served from memory.
            ZaladujSlownikiApilo(erpConn, typ);
        }

        /// <summary>
        /// Starts every collection empty so methods can add to them without null checks. Wejscie
        /// still has to be filled by the caller.
        /// </summary>
        public ERPBOX()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ProductCodes = new Dictionary<int, string>();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<Documents.ERPOrders>();
        }

        /// <summary>
        /// Logs an information entry and returns an empty list, so callers get no returns and no
        /// exception.
        /// </summary>
        public List<ixraLio.Eksport.Interface.Documents.Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Information
            });

            return new List<Documents.Invoice>();
        }

        /// <summary>
        /// Always reports false.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return false;
        }

        /// <summary>
        /// Logs that the operation is not available and reports false. Nothing is sent.
        /// </summary>
        public bool SetPZ(ixraLio.Eksport.Interface.Documents.InputPZ input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Information,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }

        /// <summary>
        /// Sprawdza czy zamówienie jest już w bazie.
        /// </summary>
        /// <param name="Number">Numer zamówienia</param>
        /// <param name="checkERP">Czy sprawdzić w systemie ERP, czy jest zamówienie.</param>
        /// <param name="id">Id zamówienia</param>
        public ixraLio.Eksport.Interface.Documents.ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            // Without an id, the lookup uses only the number and prefix; with an id, the id is
            // passed as well. Both overloads receive CurrentOrders and ErpOrders.
            return id == null ? CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders) : CheckOrderImplementation.Check(Number, checkERP, prefiks, (long)id, CurrentOrders, ErpOrders);
        }

        /// <summary>
        /// Sends one local document as a new remote order. It authorizes, picks the courier and
        /// platform from the dictionaries, and builds the order lines, creating missing warehouse
        /// products along the way. It then copies the addresses with the house number split out.
        /// Finally it either completes an order that already exists under dok.KluczObcy or posts a
        /// new one. A null dok fails inside the try and ends in the catch, which returns false.
        /// </summary>
        public bool Export(bralaVik.web.dok dok = null)
        {
            bool _result = true;
            try
            {
                // The same connect-and-authorize setup appears in Pobierz, SetInvoice and
                // SetReceipt. No connection is kept between calls.
                ixraLio.Eksport.Shops.ERPBOX erpConn = new ixraLio.Eksport.Shops.ERPBOX(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                erpConn.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.KodAutoryzacji, Wejscie.Login, Wejscie.Pwd, Wejscie.TokenDate);
                erpConn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
                
                // The status and payment ids are copied as given. Zero or negative values are
                // replaced by 1 when the request is built further down.
                int _status = dok.Status;
                int _paymentID = dok.Platnosc;
                int _courierID = 0;
                // Only the carrier dictionary is ensured here. It goes through memory and database
                // first, so a normal call makes no carrier request.
                ZapewnijSlownik(erpConn, TypDictionary.ApiloCarrier,
                    () => erpConn.DoRequest<List<ixraLio.Eksport.Shops.Definitions.ERPBOX.Delivery.Deliveries>>(
                        "orders/carrier-account/map/", SendHelperREST.TypeREST.GET, null),
                    "Błąd podczas pobierania dostawców do zamówień.");
                // An explicit carrier id is used only when exactly one dictionary entry has it.
                // Example: Dok_DostawaId 12 with one entry of id 12 gives courier 12. With no
                // match, the text lookup below is tried.
                if (xDeliveries != null && dok.Dok_DostawaId > 0 && xDeliveries.Where(x => x.id == dok.Dok_DostawaId).Count() == 1)
                {
                    _courierID = dok.Dok_DostawaId;
                }
                //Przypisanie dostawy na podstawie opisu

                if (_courierID == 0 && xDeliveries != null && xDeliveries.Count > 0 && !string.IsNullOrWhiteSpace(dok.Dok_DostawaTekst))
                {
                    // The text fallback first looks for Dok_DostawaTekst as a case-sensitive
                    // substring of an entry key, then as a case-insensitive substring of an entry
                    // name. The first entry found wins. No match leaves the courier at 0, which
                    // the request turns into 1.
                    var carrier = xDeliveries.Where(a => a.key.Contains(dok.Dok_DostawaTekst)).FirstOrDefault();
                    if (carrier != null)
                    {
                        _courierID = carrier.id;
                    }
                    else
                    {
                        carrier = xDeliveries.Where(a => a.name.ToLower().Contains(dok.Dok_DostawaTekst.ToLower())).FirstOrDefault();
                        if (carrier != null)
                        {
                            _courierID = carrier.id;
                        }
                    }
                }
                var _sellerId = 0;

                // When the cache is empty, platforms are fetched straight from the API and
                // assigned through the property. The result lands in the shared cache for this
                // settings id, and a failure is only logged as a warning.
                if (xPlatforms == null || xPlatforms.Count == 0)
                {
                    xPlatforms = erpConn.DoRequest<List<ixraLio.Eksport.Shops.Definitions.ERPBOX.Platforms.Platform>>("orders/platform/map/", SendHelperREST.TypeREST.GET);
                    if (!string.IsNullOrEmpty(erpConn.ErrMsg))
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Błąd podczas pobierania platform do zamówień. Opis: " + erpConn.ErrMsg,
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Warring
                        });
                }

                // The channel id picks the platform whose id text equals it. A channel of "0", or
                // an id with no match, falls back to the first platform whose key contains
                // "manualaccount" in any case. If that is missing too, the seller stays 0 and the
                // request sends 1.
                if (xPlatforms != null && xPlatforms.Count() > 0)
                {
                    ixraLio.Eksport.Shops.Definitions.ERPBOX.Platforms.Platform _platforma = null;
                    if (dok.ChannelId != "0")
                    {
                        _platforma = xPlatforms.Where(a => dok.ChannelId == a.id.ToString()).FirstOrDefault();
                    }
                    if (_platforma == null)
                    {
                        _platforma = xPlatforms.Where(a => a.key.ToLower().Contains("manualaccount")).FirstOrDefault();
                    }
                    if (_platforma != null)
                    {
                        _sellerId = _platforma.id;
                    }
                }

                DateTime addDate = DateTime.Now;


                DateTime.TryParse(dok.DataRz, out addDate);

                // Adresy is read by position. Index 1 is the buyer. Index 2 is the shipping
                // address and is used only when there are exactly three entries; otherwise the
                // buyer address also serves for delivery. A list with fewer than two entries
                // throws and ends in the catch below.
                adres _adresKlienta = (adres)dok.Adresy[1];//zawsze jet adres kupującego

                adres _adresDostawy = null;
                if (dok.Adresy.Count == 3)
                {
                    _adresDostawy = (adres)dok.Adresy[2]; //jeśli jet adres do wysyłki
                }
                else
                {
                    _adresDostawy = (adres)dok.Adresy[1]; //zawsze jet adres kupującego
                }


                List<ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrder.Orderitem> _produkty = new List<Shops.Definitions.ERPBOX.AddOrder.Orderitem>();
                int _idElement = 1;
                // Each line's gross price is reduced by its percentage discount and rounded to two
                // places, and the net price is derived from it. Example: CenaBrutto 100, Rabat
                // "10" and VatW 0.23 give price 90.00, net 73.17 (90 / 1.23) and tax text "23.00".
                foreach (var _prod in dok.Linie)
                {
                    ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrder.Orderitem _produkt = new Shops.Definitions.ERPBOX.AddOrder.Orderitem();
                    decimal _vatWartosc = _prod.VatW * 100;
                    decimal price = 0, rabat = 0, _cenaZakupu = 0;

                    price = _prod.CenaBrutto;
                    // A Rabat that does not parse leaves rabat at 0, so the price stays
                    // undiscounted.
                    decimal.TryParse(_prod.Rabat, out rabat);
                    if (rabat > 0)
                    {
                        price = _prod.CenaBrutto * (1 - (rabat / 100));
                    }

                    price = Math.Round(price, 2);

                    _cenaZakupu = Math.Round((price / (1 + _prod.VatW)), 2);

                    // An en-US culture with an empty group separator makes the N2 format produce a
                    // dot decimal and no thousands separator. For example, 1234.5 becomes
                    // "1234.50", which is how the item prices and tax are sent.
                    CultureInfo _ci = new CultureInfo("en-US");
                    _ci.NumberFormat.NumberGroupSeparator = "";


                    // Lines with price 0 or less are not added to the order.
                    if (price > 0)
                    {

                        // Spaces are removed and case is ignored, so both "Koszty Dostawy" and
                        // "kosztydostawy" count as the delivery line. Every other line is treated
                        // as a product.
                        if (_prod.Symbol.Replace(" ", string.Empty).Trim().ToLower() != "kosztydostawy")
                        {
                            var _prodID = 0;
                            ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductSearchResponse.Product _product = null;
                            // A lookup that yields no id sends control to the create branch below.
                            // A found product whose id is 0 or less keeps _prodID at 0.
                            _product = GetProduct(_prod.Symbol, _prod.EAN, erpConn);

                            if (_product?.id != null)
                            {
                                if (_product.id > 0)
                                {
                                    _prodID = (int)_product.id;
                                }
                            }

                            else
                            {
                                // The missing product is created in the warehouse from the line's
                                // own data, priced with the discounted gross price. The casts
                                // truncate quantity and VAT to whole numbers, so a rate of 23.00
                                // is sent as 23.
                                List<ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductsCreatePayload.Root> _productsPayload = new List<Shops.Definitions.ERPBOX.ProductsCreatePayload.Root>();
                                ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductsCreatePayload.Root _singleProductPayload = new Shops.Definitions.ERPBOX.ProductsCreatePayload.Root();
                                _singleProductPayload.priceWithTax = price;
                                _singleProductPayload.quantity = (int)_prod.Ilosc;
                                _singleProductPayload.tax = (int)_vatWartosc;
                                _singleProductPayload.sku = _prod.Symbol;
                                _singleProductPayload.status = 1;
                                _singleProductPayload.name = _prod.Nazwa;
                                _singleProductPayload.ean = _prod.EAN;
                                _singleProductPayload.weight = (double)_prod.Waga;
                                _singleProductPayload.description = _prod.Opis;
                                _singleProductPayload.shortDescription = _prod.ShortDescription;
                                _singleProductPayload.unit = _prod.Jms;

                                _productsPayload.Add(_singleProductPayload);
                                // The endpoint takes an array, so the single payload is wrapped in
                                // one. The new id is the value of the first entry in Products.
                                // With no usable response, _prodID stays 0.
                                var productResponse = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductAddResponse.ProductResponse>("warehouse/product/", SendHelperREST.TypeREST.POST, _productsPayload.ToArray());
                                if(productResponse != null && productResponse.Products != null)
                                {
                                    var _addedProductSKU = productResponse.Products.FirstOrDefault();
                                    _prodID = _addedProductSKU.Value;
                                }
                            }
                            // Product lines are sent with type 1 and status 1, and the delivery
                            // line below uses 2 for both. Pobierz reads items back the same way,
                            // taking type "1" as products and type "2" as delivery.
                            _produkt = new Shops.Definitions.ERPBOX.AddOrder.Orderitem()
                            {
                                id = _idElement++,
                                productId = _prodID,
                                ean = _prod.EAN,
                                originalName = _prod.Nazwa,
                                quantity = (int)_prod.Ilosc,
                                sku = _prod.Symbol,
                                unit = _prod.Jms,
                                tax = _vatWartosc.ToString("N2", _ci),
                                originalPriceWithoutTax = (_cenaZakupu).ToString("N2", _ci),
                                originalPriceWithTax = (price).ToString("N2", _ci),
                                status = 1,
                                productSet = null,
                                type = 1
                            };

                        }
                        else
                        {
                            if (_prod.Symbol.Replace(" ", string.Empty).Trim().ToLower() == "kosztydostawy" || _prod.CzyUsluga || _prod.CzyUslugaJednorazowa)
                            {
                                _produkt = new Shops.Definitions.ERPBOX.AddOrder.Orderitem()
                                {

                                    id = _idElement++,
                                    ean = _prod.EAN,
                                    originalName = _prod.Nazwa,
                                    quantity = (int)_prod.Ilosc,
                                    sku = _prod.Symbol,
                                    unit = _prod.Jms,
                                    tax = _vatWartosc.ToString("N2", _ci),
                                    originalPriceWithoutTax = (_cenaZakupu).ToString("N2", _ci),
                                    originalPriceWithTax = (price).ToString("N2", _ci),
                                    status = 2,
                                    productSet = null,
                                    type = 2
                                };
                            }

                        }

                    }
                    if (price > 0) _produkty.Add(_produkt);
                    _idElement++;
                }

                // A number that starts with 48 but not with + gets a leading +. Example:
                // "48600100200" becomes "+48600100200", while "600100200" and "+48600100200" stay
                // as they are.
                string _telForInvoice = dok.F_Telefon;

                if (
                    !string.IsNullOrEmpty(dok.F_Telefon)
                    && dok.F_Telefon.Length > 2
                    && dok.F_Telefon.Trim().Substring(0, 1) != "+"
                    && dok.F_Telefon.Trim().Substring(0, 2) == "48"
                    )
                {
                    _telForInvoice = "+" + dok.F_Telefon;
                }
                // Zero or negative payment, carrier, status and platform ids fall back to 1.
                // isInvoice is true whenever the document has a tax number. Both send dates are
                // set to the current time, as text in the current culture.
                ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrder.AddOrder _request = new Shops.Definitions.ERPBOX.AddOrder.AddOrder()
                {
                    idExternal = dok.Id.ToString(),
                    isInvoice = !string.IsNullOrWhiteSpace(dok.F_NIP),
                    customerLogin = dok.F_Mail,
                    paymentType = _paymentID > 0 ? _paymentID : 1,
                    originalCurrency = dok.Waluta,
                    originalAmountTotalWithTax = dok.Suma,
                    sendDateMax = DateTime.Now.ToString(),
                    sendDateMin = DateTime.Now.ToString(),
                    carrierAccount = _courierID > 0 ? _courierID : 1,
                    status = _status > 0 ? _status : 1,
                    platformId = _sellerId > 0 ? _sellerId : 1,
                    orderItems = _produkty.ToArray(),
                    orderedAt = addDate
                };

                // When anything was paid, the full Suma is sent as one payment. Its external id is
                // the transaction id when present, otherwise the document id. With nothing paid,
                // an empty array is sent instead of null.
                if (dok.Dok_Zaplacono > 0)
                {
                    _request.orderPayments = new Shops.Definitions.ERPBOX.AddOrder.Orderpayment[]{new Shops.Definitions.ERPBOX.AddOrder.Orderpayment()
                        {
                            amount = dok.Suma,
                            type = _paymentID,
                            idExternal = !string.IsNullOrWhiteSpace(dok.PlatnoscTransakcja)?dok.PlatnoscTransakcja:dok.Id.ToString(),
                            comment = dok.PlatnoscTekst
                        }
                    };
                }

                else
                {
                    List<ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrder.Orderpayment> _orderPayment = new List<Shops.Definitions.ERPBOX.AddOrder.Orderpayment>();

                    _request.orderPayments = _orderPayment.ToArray();
                }

                List<ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrder.Ordernote> _notes = new List<Shops.Definitions.ERPBOX.AddOrder.Ordernote>();
                // An empty remark is sent as "-", so the request always carries one note of type
                // 1.
                _notes.Add(new Shops.Definitions.ERPBOX.AddOrder.Ordernote()
                {
                    comment = dok.Uwaga == string.Empty ? "-" : dok.Uwaga,
                    type = 1
                });

                _request.orderNotes = _notes.ToArray();

                string _ulica = _adresKlienta.Ulica.Trim();
                string _numer = _adresKlienta.Numer;

                // With no separate house number, the last space-separated word of the street is
                // taken as the number. Example: "Długa 5" gives street "Długa" and number "5".
                // Only that trailing word is removed from the street.
                if (string.IsNullOrEmpty(_adresKlienta.Numer))
                {
                    // Commas become spaces before splitting. So "Polna,12" turns into "Polna 12",
                    // which gives street "Polna" and number "12". A street of one word keeps the
                    // empty number.
                    if (_ulica.Contains(","))
                    {
                        _ulica = _ulica.Replace(",", " ");

                    }
                    string[] splittedAdress = _ulica.Split(' ');
                    if (splittedAdress.Length > 1)
                    {
                        _numer = splittedAdress.LastOrDefault();
                        _ulica = _ulica.Substring(0, _ulica.Length - _numer.Length).Trim();
                    }
                }

                // The delivery address goes through the same split as the buyer address,
                // independently of it. If the delivery address has its own Numer, its street is
                // left unchanged.
                string _ulicaDostawa = _adresDostawy.Ulica.Trim();
                string _numerDostawa = _adresDostawy.Numer;

                if (string.IsNullOrEmpty(_adresDostawy.Numer))
                {
                    if (_ulicaDostawa.Contains(","))
                    {
                        _ulicaDostawa = _ulicaDostawa.Replace(",", " ");

                    }
                    string[] splittedAdress = _ulicaDostawa.Split(' ');
                    if (splittedAdress.Length > 1)
                    {
                        _numerDostawa = splittedAdress.LastOrDefault();
                        _ulicaDostawa = _ulicaDostawa.Substring(0, _ulicaDostawa.Length - _numerDostawa.Length).Trim();
                    }
                }

                // The invoice and customer addresses both come from the buyer entry with the split
                // street. Only the invoice address carries the company name and tax number.
                _request.addressInvoice = new Shops.Definitions.ERPBOX.AddOrder.Addressinvoice()
                {
                    zipCode = _adresKlienta.Kod,
                    city = _adresKlienta.Miasto,
                    streetName = _ulica,
                    streetNumber = _numer,
                    companyName = _adresKlienta.Nazwa,
                    companyTaxNumber = _adresKlienta.NIP,
                    email = dok.F_Mail,
                    phone = _telForInvoice,
                    country = _adresKlienta.Kraj,
                    name = _adresKlienta.Nazwa

                };

                var paczkomat = "";
                var opcjaDostawy = "";
                bool _czyParcel = false;
                // A parcel locker id takes priority over a pickup point. Either one later sets
                // parcelIdExternal and a fixed parcel name on the delivery address.
                if (!string.IsNullOrWhiteSpace(dok.Dok_Paczkomat))
                {
                    paczkomat = "Paczkomat";
                    opcjaDostawy = dok.Dok_Paczkomat;
                    _czyParcel = true;
                }
                else if (!string.IsNullOrWhiteSpace(dok.Dok_PunktOdbioru))
                {
                    paczkomat = "Punkt odbioru";
                    opcjaDostawy = dok.Dok_PunktOdbioru;
                    _czyParcel = true;
                }



                _request.addressDelivery = new Shops.Definitions.ERPBOX.AddOrder.Addressdelivery()
                {
                    zipCode = _adresDostawy.Kod,
                    city = _adresDostawy.Miasto,
                    streetName = _ulicaDostawa,
                    streetNumber = _numerDostawa,
                    companyName = _adresDostawy.Nazwa,
                    companyTaxNumber = _adresDostawy.NIP,
                    email = dok.F_Mail,
                    phone = !string.IsNullOrEmpty(_adresDostawy.Telefon) ? _adresDostawy.Telefon : _telForInvoice,
                    country = _adresDostawy.Kraj,
                    name = _adresDostawy.Nazwa,
                };
                if (_czyParcel)
                {
                    _request.addressDelivery.parcelIdExternal = opcjaDostawy;
                    _request.addressDelivery.parcelName = paczkomat;
                }
                _request.addressCustomer = new ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrder.Addresscustomer()
                {
                    zipCode = _adresKlienta.Kod,
                    city = _adresKlienta.Miasto,
                    streetName = _ulica,
                    streetNumber = _numer,
                    name = _adresKlienta.Nazwa,
                    email = dok.F_Mail,
                    phone = _telForInvoice,
                    country = _adresKlienta.Kraj
                };
                // Only the Create action is handled. Any other action is logged as an exception
                // entry and returns false.
                if (dok.Action == dok.TypAction.Create)
                {

                    ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orders _addedOrder = null;


                    // A stored foreign key other than "0" means the order may already exist
                    // remotely. It is fetched first so that the document is not posted twice.
                    if (!string.IsNullOrWhiteSpace(dok.KluczObcy) && dok.KluczObcy != "0")
                    {
                        _addedOrder = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orders>(
                        string.Format("orders/{0}/", dok.KluczObcy), SendHelperREST.TypeREST.GET);
                    }


                    // For an existing order, the remote id is copied back to KluczObcy and only
                    // missing pieces are added. That is the shipment, when there is a tracking
                    // number and a courier, and a payment, when no payment with the same external
                    // id exists. This branch returns true even when those additions fail and are
                    // only logged.
                    if (_addedOrder != null)
                    {

                        dok.KluczObcy = _addedOrder.id;
                        // A shipment is posted only when there is both a tracking number and a
                        // courier id. It carries the document number as its external id.
                        if (!string.IsNullOrWhiteSpace(dok.Dok_NumerPrzesylki) && _courierID > 0)
                        {
                            ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrderShipment.OrderShipment _placeShipment = new Shops.Definitions.ERPBOX.AddOrderShipment.OrderShipment()
                            {
                                idExternal = dok.Numer,
                                tracking = dok.Dok_NumerPrzesylki,
                                carrierProviderId = _courierID
                            };
                            var _shippableOrder = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrderShipmentResponse.OrderShipmentResponse>(
                            string.Format("orders/{0}/shipment/", dok.KluczObcy), SendHelperREST.TypeREST.POST, _placeShipment);

                            // Any status other than 201 is logged with the response body. The
                            // shipment response object itself is not read.
                            if (erpConn.LastStatusCode != 201)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = string.Format("Błąd podczas dodawania listu przewozowego do zamówienia: *{1}* do Apilo. Opis: {0}", erpConn.LastResponseBody, dok.Numer),
                                    ShopId = Wejscie.IdUstawienia,
                                    Type = EventType.Error
                                });
                            }



                        }
                        // A paid document without a transaction id uses its own id and its date
                        // instead. This matches the external id Export gives the payment when it
                        // posts a new order, so such a payment is found and not added twice.
                        if (!string.IsNullOrWhiteSpace(dok.PlatnoscTransakcja) || dok.Dok_Zaplacono > 0)
                        {
                            if (string.IsNullOrWhiteSpace(dok.PlatnoscTransakcja) && dok.Dok_Zaplacono > 0)
                            {
                                dok.PlatnoscTransakcja = (dok.Id.ToString());
                                dok.DataTransakcji = dok.DataRz;
                            }
                            var pay = _addedOrder.orderPayments.Where(a => a.idExternal == dok.PlatnoscTransakcja).FirstOrDefault();
                            if (pay == null)
                            {
                                // The payment date is read from DataTransakcji when that is set,
                                // otherwise the current time is used.
                                DateTime _dataTransakcji = DateTime.Now;
                                DateTime.TryParse(dok.DataTransakcji, out _dataTransakcji);
                                ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrderPayment.OrderPayment _orderPayment = new Shops.Definitions.ERPBOX.AddOrderPayment.OrderPayment()
                                {
                                    idExternal = dok.PlatnoscTransakcja,
                                    type = _paymentID,
                                    paymentDate = !string.IsNullOrWhiteSpace(dok.DataTransakcji) ? _dataTransakcji : DateTime.Now,
                                    amount = dok.Suma,
                                    comment = dok.PlatnoscTekst
                                };
                                var _orderPaymentResponse = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrderPaymentResponse.OrderPaymentResponse>(
                                  string.Format("orders/{0}/payment/", dok.KluczObcy), SendHelperREST.TypeREST.POST, _orderPayment);

                                // An error is logged only when a response object came back with a
                                // status other than 201.
                                if (_orderPaymentResponse != null)
                                {
                                    if (erpConn.LastStatusCode != 201)
                                    {
                                        evLog.Add(new EventLogHelper()
                                        {
                                            ErrMsg = string.Format("Błąd podczas dodawania płatności do zamówienia: *{1}* do Apilo. Opis: {0}", erpConn.LastResponseBody, dok.Numer),
                                            ShopId = Wejscie.IdUstawienia,
                                            Type = EventType.Error
                                        });
                                    }
                                }
                            }
                        }
                        return true;
                    }
                    else
                    {
                        // A new order counts as created on status 200 or 201. The returned id
                        // becomes the document's foreign key before the shipment is added, because
                        // the shipment URL is built from it.
                        var addResponse = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrderResponse.AddOrderResponse>(
                        "orders/", SendHelperREST.TypeREST.POST, _request);
                        if (erpConn.LastStatusCode == 200 || erpConn.LastStatusCode == 201)
                        {

                            dok.KluczObcy = addResponse.id;
                            _result = true;
                            if (!string.IsNullOrWhiteSpace(dok.Dok_NumerPrzesylki) && _courierID > 0)
                            {
                                ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrderShipment.OrderShipment _placeShipment = new Shops.Definitions.ERPBOX.AddOrderShipment.OrderShipment()
                                {
                                    idExternal = dok.Numer,
                                    tracking = dok.Dok_NumerPrzesylki,
                                    carrierProviderId = _courierID
                                };
                                var _shippableOrder = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrderShipmentResponse.OrderShipmentResponse>(
                                string.Format("orders/{0}/shipment/", dok.KluczObcy), SendHelperREST.TypeREST.POST, _placeShipment);


                                if (erpConn.LastStatusCode != 201)
                                {
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = string.Format("Błąd podczas dodawania listu przewozowego do zamówienia: *{1}* do Apilo. Opis: {0}", erpConn.LastResponseBody, dok.Numer),
                                        ShopId = Wejscie.IdUstawienia,
                                        Type = EventType.Error
                                    });
                                }


                            }


                        }
                        else
                        {
                            // A failure with a message text logs it with the field errors;
                            // any other failure logs the response body and returns false.
                            if (addResponse != null && !string.IsNullOrWhiteSpace(addResponse.message))
                            {
                                string _bladOpis = addResponse.message;
                                if (addResponse.errors != null && addResponse.errors.Length > 0)
                                {
                                    foreach (var _singleError in addResponse.errors)
                                    {
                                        _bladOpis = _bladOpis + string.Format("{0} Pole: {1}, Kod:{2}, Opis: {2} ", System.Environment.NewLine, _singleError.field, _singleError.description, _singleError.message);
                                    }
                                }

                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = string.Format("Błąd podczas dodawania zamówienia {1} zamówienia do Apilo. Opis: {0}", _bladOpis, dok.Numer),
                                    ShopId = Wejscie.IdUstawienia,
                                    Type = EventType.Error
                                });
                                return false;
                            }

                            // A failure without a message text is logged with the status code and
                            // body. _result becomes false and control reaches the final return.
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = string.Format("Błąd podczas dodawania zamówienia {1} do Apilo. Kod: {2}. Opis: {0}", erpConn.LastResponseBody, dok.Numer, erpConn.LastStatusCode),
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.Error
                            });
                            _result = false;
                        }
                    }
                }

                else
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = "Akcja aktualizacji dokumentu nie jest możliwa dla Apilo. Brak odpowiednich metod.",
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        Type = EventType.Exception
                    });
                    return false;
                }

            }
            catch (Exception _err)
            {
                // Any exception, including one from a missing address or a null dok, lands here.
                // It is logged with its stack trace and the call returns false.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd podczas dodawania zamówienia do Apilo. Opis błędu: {0}", _err.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = _err.StackTrace,
                    Type = EventType.Exception
                });
                _result = false;
            }
            return _result;
        }

        /// <summary>
        /// Always throws. The message tells the user which option to select so invoices come from
        /// orders instead, and its wording depends on whether Aplikacja is "s2s".
        /// </summary>
        public List<ixraLio.Eksport.Interface.Documents.Invoice> GetInvoice()
        {
            if (Wejscie.Aplikacja == "s2s")
            {
                throw new NotImplementedException("Proszę w zakładce Sklep->Ustawienia->do Subiekt->Faktury wybrać opcję \"pobiera faktury z zamówień\"!");
            }

            throw new NotImplementedException("Proszę w zakładce Konfiguracja->Ustawienia->do WAPRO->Faktury wybrać opcję \"pobiera faktury z zamówień\"!");
        }

        /// <summary>
        /// Always throws, like GetInvoice. The message names the receipt option, and its wording
        /// depends on whether Aplikacja is "s2s".
        /// </summary>
        public List<ixraLio.Eksport.Interface.Documents.Order> GetReceipts()
        {
            if (Wejscie.Aplikacja == "s2s")
            {
                throw new NotImplementedException("Proszę w zakładce Sklep->Ustawienia->do Subiekt->Paragony wybrać opcję \"pobiera faktury z zamówień\"!");
            }

            throw new NotImplementedException("Proszę w zakładce Konfiguracja->Ustawienia->do WAPRO->Paragony wybrać opcję \"pobiera paragony z zamówień\"!");
        }

        /// <summary>
        /// Offers a single series with id 0.
        /// </summary>
        public List<ixraLio.Eksport.Interface.Documents.Series> GetSeries()
        {
            return new List<ixraLio.Eksport.Interface.Documents.Series>()
            {
                new ixraLio.Eksport.Interface.Documents.Series()
                {
                    Id = 0,
                    Name = "Seria główna"
                }
            };
        }

        /// <summary>
        /// This flag and the next two report fixed values of true, whatever the settings.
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

        /// <summary>
        /// Downloads orders into Wyjscie.ListaZam. It authorizes and loads the four dictionaries.
        /// It then lists orders, either by the given numbers or page by page filtered by date and
        /// status. Finally it fetches each order's details and fills one dok through the Ustaw
        /// helpers. Returns true when the listing produced at least one order, even if some were
        /// skipped or failed.
        /// </summary>
        public bool Pobierz()
        {
            Wyjscie.ListaZam = new bralaVik.web.zamowienia();
            // The log is replaced at the start, so entries left from an earlier call on this
            // instance are lost.
            evLog = new List<EventLogHelper>();

            ixraLio.Eksport.Shops.ERPBOX erpConn = new ixraLio.Eksport.Shops.ERPBOX(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            erpConn.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.KodAutoryzacji, Wejscie.Login, Wejscie.Pwd, Wejscie.TokenDate);
            erpConn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);


            // The day count is negated because PobierzParametry adds a date filter only for
            // negative values. Example: ZamowieniaZPrzed 7 gives -7 and a filter of seven days
            // before now in UTC. A value of 0 gives no date filter.
            int _ostatnieZam = (-1) * Wejscie.Zam.ZamowieniaZPrzed;

            erpConn.ErrMsg = string.Empty;
            // The dictionaries are loaded before any order is converted, because UstawDostawce,
            // UstawPlatnosci and the seller and channel lookups read them.
            ZaladujSlownikiApilo(erpConn);


            List<ixraLio.Eksport.Shops.Definitions.ERPBOX.SimpleOrders.Order> xOrders = new List<Shops.Definitions.ERPBOX.SimpleOrders.Order>();

            // Explicit order numbers are fetched one by one with an id filter and no date or
            // status filter. A number that fails is logged and skipped. Without numbers, the list
            // is paged.
            if (Wejscie.Zam.OrderNumbers.Count > 0)
            {
                foreach (var _zamID in Wejscie.Zam.OrderNumbers)
                {
                    // Day count 0, status "0" and offset 0 add no filter. The default limit of 512
                    // is still sent.
                    List<string> _parametryZapytania = PobierzParametry(0, "0", _zamID, 0);
                    var _orders = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.SimpleOrders.Orders>("orders/", SendHelperREST.TypeREST.GET, _parametryZapytania);
                    if (!string.IsNullOrWhiteSpace(erpConn.ErrMsg) && _orders == null)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Błąd podczas pobierania zamówienia:{0} . Opis: {1}", _zamID, erpConn.ErrMsg),
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Warring
                        });
                        continue;
                    }

                    if (_orders != null && _orders.orders.Count() > 0)
                        xOrders.AddRange(_orders.orders.ToList());


                }
            }

            else
            {
                // Pages of 512 are requested with a growing offset until a page comes back shorter
                // than the limit. Example: 1100 matching orders give pages of 512, 512 and 76, and
                // the short third page ends the loop after three requests. An exact multiple of
                // 512 costs one more request that returns nothing.
                int _limit = 512;
                int _offset = 0;
                int _orderCount = 0;
                do
                {
                    _orderCount = 0;
                    List<string> _parametryZapytania = PobierzParametry(_ostatnieZam, Wejscie.Zam.Status, string.Empty, _offset, _limit);
                    var _orders = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.SimpleOrders.Orders>("orders/", SendHelperREST.TypeREST.GET, _parametryZapytania);
                    // A request counts as failed only when there is an error text and no response.
                    // In paged mode, that ends the whole download with false, and pages already
                    // read are not converted.
                    if (!string.IsNullOrWhiteSpace(erpConn.ErrMsg) && _orders == null)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Błąd podczas pobierania listy zamówień. Opis: {0}", erpConn.ErrMsg),
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Warring
                        });
                        return false;
                    }

                    if (_orders != null && _orders.orders.Count() > 0)
                    {
                        xOrders.AddRange(_orders.orders.ToList());
                        _orderCount = _orders.orders.Count();
                    }
                    _offset = _offset + _limit;

                } while (_orderCount == _limit);
            }

            if (xOrders != null && xOrders.Count() > 0)
            {
                foreach (var xOrder in xOrders)

                {

                    // GetNumber turns the text id into the numeric document id and throws for ids
                    // that are not eleven characters long. This call sits outside the per-order
                    // try, so such an id ends Pobierz with an exception.
                    var _id_zam = GetNumber(xOrder.id);

                    // Check tells whether the order is already known locally. Details are fetched
                    // for unknown orders (Id 0), or for every order when the Data option is not
                    // "0". UstawPodstawoweInformacje carries a known order's Id into KluczObcy.
                    var _idZam = Check(xOrder.id, Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);
                    if (_idZam.Id == 0 || Wejscie.Zam.Data != "0")
                    {
                        var getDetailedOrder = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orders>("orders/" + xOrder.id + "/", SendHelperREST.TypeREST.GET);
                        // A missing detail response is logged as a notice with the last response
                        // body, and the order is skipped.
                        if (getDetailedOrder == null)
                        {
                            if (evLog != null)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = string.Format("Błąd przy pobieraniu zamówienia: {0}. Opis: Apilo nie zwróciło informacji. Komunikat: {1}", xOrder.id, erpConn.LastResponseBody),
                                    ShopId = Wejscie.IdUstawienia,
                                    StackTrace = string.Empty,
                                    Type = EventType.Notice
                                });
                            }
                        }
                        else
                        {
                            // Jeżeli zamówienie odwołuje się do id nieznanego słownikom — wymuszamy ich odświeżenie.
                            OdswiezSlownikiPoNietrafieniu(erpConn, getDetailedOrder);
                            // All the code that converts one order runs inside this try. A failure
                            // skips only that order and is logged with its id.
                            try
                            {
                                dok _doc = new dok();
                                int _user_id = 0; //Gość

                                // The helper order matters. UstawPodstawoweInformacje sets Kurs
                                // through UstawWalute before UstawProdukty divides by it.
                                // UstawDostawce sets the delivery text that the shipping line
                                // copies. UstawProdukty produces the highest VAT rate, which
                                // UstawKosztyWysylki uses.
                                UstawPodstawoweInformacje(_doc, _id_zam, xOrder, getDetailedOrder, _idZam, _user_id);
                                UstawNotatke(_doc, getDetailedOrder);
                                UstawDostawce(_doc, xDeliveries, getDetailedOrder);

                                // Shipments are read only when the order names a carrier, and each
                                // shipment is fetched separately to get its tracking number.
                                if (!string.IsNullOrWhiteSpace(getDetailedOrder.carrierId))
                                {

                                    //jeśli jest wybrany kurier, pobieramy informacje o listach przewozowych.

                                    var _shipments = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orderparcels.OrderParcelsList>("orders/" + xOrder.id + "/shipment/", SendHelperREST.TypeREST.GET);
                                    if (_shipments != null)
                                    {
                                        if (_shipments.list != null && _shipments.list.Count() > 0)
                                        {
                                            string _nrPrzesylki = string.Empty;
                                            foreach (var _shipment in _shipments.list)
                                            {
                                                if (_shipment != null)
                                                {
                                                    var _singleParcelInfo = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orderparcels.OrderParcel>(
                                                    string.Format("orders/{0}/shipment/{1}/", xOrder.id, _shipment.id), SendHelperREST.TypeREST.GET);
                                                    if (_singleParcelInfo != null && !string.IsNullOrWhiteSpace(_singleParcelInfo.tracking))
                                                    {
                                                        // Tracking numbers are joined with " , " and
                                                        // prefixed by the carrier name when the carrier
                                                        // account matches a dictionary entry. Example: two
                                                        // parcels under a carrier named "Express" give
                                                        // "Express: 111 , Express: 222".
                                                        if (!string.IsNullOrWhiteSpace(_nrPrzesylki))
                                                        {
                                                            _nrPrzesylki = _nrPrzesylki + " , ";
                                                        }
                                                        int idKuriera = System.Convert.ToInt32(getDetailedOrder.carrierAccount);
                                                        var _xKurier = xDeliveries.Where(x => x.id == idKuriera).FirstOrDefault();
                                                        if (_xKurier != null && !string.IsNullOrWhiteSpace(_xKurier.name))
                                                        {
                                                            _nrPrzesylki = _nrPrzesylki + $"{_xKurier.name}: {_singleParcelInfo.tracking}";
                                                        }
                                                        else
                                                        {
                                                            _nrPrzesylki = _nrPrzesylki + _singleParcelInfo.tracking;
                                                        }

                                                    }
                                                }
                                            }
                                            if (!string.IsNullOrWhiteSpace(_nrPrzesylki)) _doc.Dok_NumerPrzesylki = _nrPrzesylki;
                                        }
                                    }

                                }

                                // The parcel name decides which field is filled. A name containing
                                // the locker word fills Dok_Paczkomat with that word removed. Two
                                // named pickup services each fill their own field with the
                                // external id. Any other name fills Dok_PunktOdbioru with the
                                // external id.
                                if (getDetailedOrder != null && getDetailedOrder.addressDelivery != null && !string.IsNullOrWhiteSpace(getDetailedOrder.addressDelivery.parcelName))
                                {
                                    string nazwaPunktu = getDetailedOrder.addressDelivery.parcelName;

                                    if (nazwaPunktu.ToLower().Contains("paczkomat"))
                                    {
                                        _doc.Dok_Paczkomat = nazwaPunktu.Replace("Paczkomat", string.Empty).Trim();
                                    }
                                    else if (nazwaPunktu.ToLower().Contains("allegro one box") && getDetailedOrder.addressDelivery.parcelIdExternal != null)
                                    {
                                        _doc.Dok_AllegroOneBox = getDetailedOrder.addressDelivery.parcelIdExternal.ToString();
                                    }
                                    else if (nazwaPunktu.ToLower().Contains("allegro one punkt") && getDetailedOrder.addressDelivery.parcelIdExternal != null)
                                    {
                                        _doc.Dok_AllegroOnePunkt = getDetailedOrder.addressDelivery.parcelIdExternal.ToString();
                                    }
                                    else
                                    {
                                        if (getDetailedOrder.addressDelivery.parcelIdExternal != null)
                                        {
                                            _doc.Dok_PunktOdbioru = getDetailedOrder.addressDelivery.parcelIdExternal.ToString();
                                        }
                                    }
                                }
                                // GUID is overwritten here with the external id, or emptied when
                                // there is none. This replaces the order id that
                                // UstawPodstawoweInformacje put there.
                                _doc.GUID = (getDetailedOrder.idExternal != null && !string.IsNullOrWhiteSpace(getDetailedOrder.idExternal.ToString())) ? getDetailedOrder.idExternal.ToString() : string.Empty;
                                _doc.Allegro_nick = (!string.IsNullOrWhiteSpace(getDetailedOrder.customerLogin) ? getDetailedOrder.customerLogin.ToString() : string.Empty);
                                // The document kind follows the order's invoice flag: invoice when
                                // it is set, receipt otherwise.
                                _doc.Dok_Dokument = getDetailedOrder.isInvoice ? "Faktura" : "Paragon";

                                int _idKontaSprzedającego = 0;
                                // The seller account id parses to 0 when it is not a number. It
                                // fills both IdKontaSprzedajacego and SellerId, and SellerInfo too
                                // when the platform dictionary has it.
                                int.TryParse(getDetailedOrder.platformAccountId.ToString(), out _idKontaSprzedającego);
                                _doc.IdKontaSprzedajacego = _idKontaSprzedającego;

                                bralaVik.web.dok _dok = _doc;
                                _dok.SellerId = _idKontaSprzedającego;

                                if (xPlatforms != null && xPlatforms.Count > 0)
                                {
                                    var _sellerInfo = xPlatforms.Where(x => x.id == _idKontaSprzedającego).FirstOrDefault();
                                    if (_sellerInfo != null)
                                    {

                                        _doc.SellerInfo = _sellerInfo.name;
                                    }
                                }

                                if (getDetailedOrder.sendDateMax.HasValue)
                                {
                                    _doc.ShippingDateDelayed = getDetailedOrder.sendDateMax;
                                }
                                // The source text comes from the sale channel with the same
                                // account id. It is the channel's description, or description and
                                // name joined by a hyphen when OrderSourceId is set. With no
                                // match, a fixed manual-order text is used. With an empty
                                // dictionary, ZrodloDokumentu is left unset.
                                if (xSaleChannels != null && xSaleChannels.Count > 0)
                                {
                                    var _channel = xSaleChannels.Where(x => x.id == getDetailedOrder.platformAccountId).FirstOrDefault();
                                    if (_channel != null)
                                    {

                                        if (Wejscie.Zam.OrderSourceId)
                                        {
                                            _doc.ZrodloDokumentu = string.Format("{0}-{1}", _channel.description.ToString(), _channel.name.ToString());
                                        }
                                        else
                                        {
                                            _doc.ZrodloDokumentu = _channel.description.ToString();
                                        }

                                    }
                                    else
                                    {
                                        _doc.ZrodloDokumentu = "Zamówienie ręczne";
                                    }
                                }


                                UstawInformacjeKlient(_doc, getDetailedOrder, _user_id);
                                UstawPlatnosci(_doc, xPayments, getDetailedOrder);

                                string[] nazwaKlienta = getDetailedOrder.addressDelivery.name.Trim().Split(' ');

                                // Addresses are appended in a fixed order. UstawAdresKlienta adds
                                // the buyer (type 1) and invoice (type 2) addresses, then
                                // UstawAdresDostawy adds the delivery address (type 3) when it has
                                // a name.
                                UstawUzytkownika(_doc, getDetailedOrder, nazwaKlienta, _user_id);
                                UstawAdresKlienta(_doc, _id_zam, getDetailedOrder);
                                UstawAdresDostawy(_doc, _id_zam, getDetailedOrder, nazwaKlienta);

                                decimal maxVatRate = 0m;
                                int _pi = 1;

                                UstawProdukty(_doc, _id_zam, getDetailedOrder, _pi, ref maxVatRate);
                                UstawKosztyWysylki(_doc, _id_zam, getDetailedOrder, _pi, maxVatRate);

                                // The document is added only after every helper has run. An
                                // exception earlier leaves it out of ListaZam.
                                Wyjscie.ListaZam.Dokumenty.Add(_doc);
                                _pi += 1;
                            }
                            catch (Exception _e)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = string.Format("Błąd przy pobieraniu zamówienia: {1}. Opis: {0}", _e.Message, xOrder.id),
                                    ShopId = Wejscie.IdUstawienia,
                                    StackTrace = _e.StackTrace,
                                    Type = EventType.Exception
                                });
                            }
                        }
                    }
                }

                // True means orders were listed, not that each one was converted. Skipped orders
                // are described in evLog.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the query as "name=value" texts. Each filter is added only when its argument
        /// carries a value, and DoRequest sends the list with the GET.
        /// </summary>
        private List<string> PobierzParametry(int dniWstecz, string numerStatusu, string orderID, int offset, int limit = 512)
        {
            List<string> _parametryZapytania = new List<string>();
            if (dniWstecz < 0)
            {

                string _dataOdWUtc;


                // Example: dniWstecz -7 yields createdAfter set to seven days before the current
                // UTC time. The value is written as year-month-day, a literal T, the time, and a
                // trailing Z.
                _dataOdWUtc = string.Format($"createdAfter={DateTime.UtcNow.AddDays((double)dniWstecz).ToString("yyyy-MM-ddTHH:mm:ssZ")}");

                _parametryZapytania.Add(_dataOdWUtc);
            }


            // Status "0" means any status. Offset 0 is left out because it is the first page, and
            // a limit of 0 or less leaves the limit out.
            if (numerStatusu != "0")
            {
                _parametryZapytania.Add(string.Format("orderStatus={0}", numerStatusu));
            }
            if (!string.IsNullOrWhiteSpace(orderID))
            {
                _parametryZapytania.Add(string.Format("id={0}", orderID));
            }
            if (offset > 0)
            {
                _parametryZapytania.Add(string.Format("offset={0}", offset));
            }
            if (limit > 0)
            {
                _parametryZapytania.Add(string.Format("limit={0}", limit));
            }

            return _parametryZapytania;
        }

        /// <summary>
        /// Ustawia podstawowe informacje o zamówieniu.
        /// </summary>
        private void UstawPodstawoweInformacje(bralaVik.web.dok _doc, long zamID, ixraLio.Eksport.Shops.Definitions.ERPBOX.SimpleOrders.Order xOrder, ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orders zamowienie, Documents.ItIsOrder _idZamBaza, int user_id)
        {
            // Numer and GUID take the remote text id, while Id takes the number from GetNumber.
            // KluczObcy holds the local id that Check found, or stays empty for a new order.
            _doc.Prefix = string.Empty;
            _doc.KluczObcy = _idZamBaza.Id > 0 ? _idZamBaza.Id.ToString() : string.Empty;
            _doc.Id = zamID;
            _doc.GUID = xOrder.id;
            _doc.Licznik = "0";
            _doc.Numer = xOrder.id;
            _doc.Referencja = "0";
            // Both dates hold the order date as text in the current culture.
            _doc.Data = zamowienie.orderedAt.ToString();
            _doc.DataRz = zamowienie.orderedAt.ToString();
            _doc.Klient = user_id;
            _doc.User = user_id;
            // The payment fields start at zero here; UstawPlatnosci fills them later for the same
            // document.
            _doc.Platnosc = 0;
            _doc.PlatnoscDni = 0;
            _doc.Bank = "-";
            _doc.Konto = "-";
            _doc.Host = "127.0.0.1";
            // The dot is replaced with a comma before conversion, so text like "123.45" reads as
            // 123.45 under a culture whose decimal separator is a comma.
            _doc.Suma = Convert.ToDecimal(zamowienie.originalAmountTotalWithTax.ToString().Replace(".", ","));
            _doc.Status = Convert.ToInt32(zamowienie.status.ToString());
            _doc.Widok = 1;

            UstawWalute(_doc, zamowienie);
        }

        /// <summary>
        /// Ustawia walutę.
        /// </summary>
        private void UstawWalute(bralaVik.web.dok _doc, ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orders zamowienie)
        {
            // Every path sets the rate to 1; only the currency code differs. The code comes from
            // the order when present, otherwise it is "PLN". Prices are later divided by Kurs, so
            // they stay in the order's currency.
            if (!string.IsNullOrWhiteSpace(zamowienie.originalCurrency))
            {
                if (zamowienie.originalCurrency != "PLN")
                {
                    _doc.Waluta = zamowienie.originalCurrency;
                    _doc.Kurs = 1;
                    return;
                }

                _doc.Waluta = "PLN";
                _doc.Kurs = 1;
                return;
            }
            _doc.Waluta = "PLN";
            _doc.Kurs = 1;
        }



        /// <summary>
        /// Ustawia notatki klienta i handlowca.
        /// </summary>
        private void UstawNotatke(bralaVik.web.dok _doc, ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orders zamowienie)
        {
            // The notes field is parsed as a JSON list first. If that throws, it is parsed again
            // as a JSON object whose values are notes. Type 1 notes fill Uwaga and type 2 notes
            // fill UwagaHandlowiec.
            if (zamowienie.orderNotes != null)
            {
                bool _ok = true;
                try
                {
                    var _xOrderNotatki = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Ordernote>>(zamowienie.orderNotes.ToString());

                    if (_xOrderNotatki != null)
                    {
                        var notatkiKlienta = _xOrderNotatki.Where(x => x.type == 1)?.ToList();
                        if (notatkiKlienta != null && notatkiKlienta.Count() > 0)
                        {
                            foreach (var _xnotatka in notatkiKlienta)
                            {
                                if (_xnotatka != null)
                                {
                                    // Notes are appended after whatever Uwaga already holds, each
                                    // followed by a line break.
                                    _doc.Uwaga = _doc.Uwaga + _xnotatka.comment + Environment.NewLine;
                                }
                            }
                        }
                        var notatkiHandlowca = _xOrderNotatki.Where(x => x.type == 2)?.ToList();
                        if (notatkiHandlowca != null && notatkiHandlowca.Count() > 0)
                        {
                            foreach (var _xnotatka in notatkiHandlowca)
                            {
                                if (_xnotatka != null)
                                {
                                    // Tags are stripped with a non-greedy pattern and line breaks
                                    // are removed. Each assignment replaces the previous one, so
                                    // only the last type 2 note stays. Example: "<b>Pilne</b>"
                                    // becomes "Pilne" followed by a line break.
                                    _doc.UwagaHandlowiec = System.Text.RegularExpressions.Regex.Replace(_xnotatka.comment, "<.*?>", string.Empty).Replace(Environment.NewLine, string.Empty) + Environment.NewLine;
                                }
                            }
                        }

                    }
                }
                catch (Exception _E)
                {
                    // The first failure is logged before the fallback runs. So an order in the
                    // object form leaves an exception entry even when the fallback then succeeds.
                    _ok = false;
                    if (evLog != null)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Błąd podczas pobierania notatek do zamówienia: {0}. Opis: {1}", zamowienie.id, _E.Message),
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = _E.StackTrace,
                            Type = EventType.Exception
                        });
                    }
                }

                if (!_ok)
                {
                    try
                    {

                        var _xOrderNotatki = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Ordernote>>(zamowienie.orderNotes.ToString());
                        if (_xOrderNotatki != null)
                        {
                            _ok = true;
                            // In the object form only the first note of each type is used, and the
                            // type 2 note keeps its line breaks.
                            var _notatkaKlienta = _xOrderNotatki.Values.Where(x => x.type == 1).FirstOrDefault();
                            if (_notatkaKlienta != null)
                            {
                                _doc.Uwaga = _notatkaKlienta.comment;
                            }
                            var _notatkaHandlowca = _xOrderNotatki.Values.Where(x => x.type == 2).FirstOrDefault();
                            if (_notatkaHandlowca != null)
                            {
                                _doc.UwagaHandlowiec = System.Text.RegularExpressions.Regex.Replace(_notatkaHandlowca.comment, "<.*?>", string.Empty);
                            }
                        }


                    }
                    catch (Exception _E)
                    {
                        if (evLog != null)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = string.Format("Błąd podczas pobierania notatek do zamówienia: {0}. Opis: {1}", zamowienie.id, _E.Message),
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = _E.StackTrace,
                                Type = EventType.Exception
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ustawia dostawcę.
        /// </summary>
        private void UstawDostawce(bralaVik.web.dok _doc, List<ixraLio.Eksport.Shops.Definitions.ERPBOX.Delivery.Deliveries> xDostawcy, ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orders zamowienie)
        {
            // The carrier is matched by the account id appearing as text in an entry's key. The
            // first such entry supplies the delivery name, and the id is the account parsed as an
            // int.
            if (!string.IsNullOrWhiteSpace(zamowienie.carrierAccount))
            {
                var dostawca = xDostawcy.Where(a => a.key.Contains(zamowienie.carrierAccount)).FirstOrDefault();
                if (dostawca != null)
                {
                    _doc.Dok_DostawaId = Convert.ToInt32(zamowienie.carrierAccount);
                    _doc.Dok_DostawaTekst = dostawca.name;
                }
            }
        }

        /// <summary>
        /// Ustawia informacje o kliencie, czy firma czy nie, kod klienta,
        /// nr telefonu i komentarze klienta.
        /// </summary>
        private void UstawInformacjeKlient(bralaVik.web.dok _doc, ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orders zamowienie, int user_id)
        {
            // When the customer address has a street, city or zip code, the mail is taken from the
            // customer address first and the invoice address second. Otherwise the invoice address
            // is tried first.
            if (!string.IsNullOrWhiteSpace(zamowienie.addressCustomer?.streetName) || !string.IsNullOrWhiteSpace(zamowienie.addressCustomer?.city) || !string.IsNullOrWhiteSpace(zamowienie.addressCustomer?.zipCode))
            {
                if (!string.IsNullOrWhiteSpace(zamowienie.addressCustomer?.email))
                {
                    _doc.F_Mail = zamowienie.addressCustomer.email;
                }
                else if (!string.IsNullOrWhiteSpace(zamowienie.addressInvoice?.email))
                {
                    _doc.F_Mail = zamowienie.addressInvoice.email;
                }
                else if (!string.IsNullOrWhiteSpace(zamowienie.addressCustomer?.email))
                {
                    _doc.F_Mail = zamowienie.addressCustomer.email;
                }
            }

            else if (!string.IsNullOrWhiteSpace(zamowienie.addressInvoice?.email))
            {
                _doc.F_Mail = zamowienie.addressInvoice.email;
            }
            else if (!string.IsNullOrWhiteSpace(zamowienie.addressCustomer?.email))
            {
                _doc.F_Mail = zamowienie.addressCustomer.email;
            }


            // Company data comes from the invoice address when its class contains "company",
            // otherwise from the customer address when that class does. For a private buyer only
            // the name is set, from the invoice address or else the customer address, and the tax
            // number is cleared.
            if (!string.IsNullOrEmpty(zamowienie.addressInvoice?._class) && zamowienie.addressInvoice._class.Contains("company"))
            {
                if (user_id == 0)
                    _doc.F_Id = 0;
                else
                    _doc.F_Id = user_id;
                _doc.F_REGON = string.Empty;
                _doc.F_Nazwa = zamowienie.addressInvoice.name;
                if (!string.IsNullOrWhiteSpace(zamowienie.addressInvoice.companyTaxNumber))
                {
                    // Known tax-id prefixes are removed. Example: "DIČ: CZ123" becomes "CZ123",
                    // and "IČO: 123" becomes "123".
                    if (zamowienie.addressInvoice.companyTaxNumber.Contains("IČO:"))
                    {
                        _doc.F_NIP = string.Format("{0}", zamowienie.addressInvoice.companyTaxNumber.Replace("IČO:", string.Empty).Trim());
                    }
                    else if (zamowienie.addressInvoice.companyTaxNumber.Contains("DIČ:"))
                    {
                        _doc.F_NIP = string.Format("{0}", zamowienie.addressInvoice.companyTaxNumber.Replace("DIČ:", string.Empty).Trim());
                    }
                    else
                    {
                        _doc.F_NIP = zamowienie.addressInvoice.companyTaxNumber;

                    }

                }
                else
                    _doc.F_NIP = string.Empty;
                _doc.F_Faks = string.Empty;
                _doc.F_Zrodlo = "0";
                _doc.F_KluczObcy = "0";
                _doc.F_Modyfikacja = string.Empty;
                _doc.F_Dodanie = string.Empty;
                _doc.KGO = string.Empty;
            }

            else if (!string.IsNullOrEmpty(zamowienie.addressCustomer?._class) && zamowienie.addressCustomer._class.Contains("company"))
            {
                if (user_id == 0)
                {
                    _doc.F_Id = 0;
                }
                else
                {
                    _doc.F_Id = user_id;
                }
                _doc.F_REGON = string.Empty;
                _doc.F_Nazwa = zamowienie.addressCustomer.name;
                if (!string.IsNullOrWhiteSpace(zamowienie.addressCustomer.companyTaxNumber))
                {
                    if (zamowienie.addressCustomer.companyTaxNumber.Contains("IČO:"))
                    {
                        // In the customer branch, an "IČO:" number gets "CZ" in front once its
                        // prefix is removed, so "IČO: 123" becomes "CZ123".
                        _doc.F_NIP = string.Format("CZ{0}", zamowienie.addressCustomer.companyTaxNumber.Replace("IČO:", string.Empty).Trim());
                    }
                    else
                    {
                        _doc.F_NIP = zamowienie.addressCustomer.companyTaxNumber;

                    }

                }
                else
                    _doc.F_NIP = string.Empty;
                _doc.F_Faks = string.Empty;
                _doc.F_Zrodlo = "0";
                _doc.F_KluczObcy = "0";
                _doc.F_Modyfikacja = string.Empty;
                _doc.F_Dodanie = string.Empty;
                _doc.KGO = string.Empty;
            }
            else
            {
                _doc.F_Nazwa = !string.IsNullOrWhiteSpace(zamowienie.addressInvoice?.name) ? zamowienie.addressInvoice.name : zamowienie.addressCustomer.name;
                _doc.F_NIP = string.Empty;
            }

            // When the delivery address has a phone, it goes to F_Telefon2. F_Telefon then takes
            // the invoice phone, else the customer phone, else the delivery phone moved over from
            // F_Telefon2. Example: with only a delivery phone set, F_Telefon ends up with it and
            // F_Telefon2 is empty.
            if (!string.IsNullOrEmpty(zamowienie.addressDelivery?.phone))
            {
                _doc.F_Telefon2 = !string.IsNullOrEmpty(zamowienie.addressDelivery.phone) ? zamowienie.addressDelivery.phone : string.Empty;

                if (!string.IsNullOrEmpty(zamowienie.addressInvoice?.phone))
                {
                    _doc.F_Telefon = zamowienie.addressInvoice.phone;
                }
                else if (!string.IsNullOrEmpty(zamowienie.addressCustomer?.phone))
                {
                    _doc.F_Telefon = zamowienie.addressCustomer.phone;
                }
                else if (!string.IsNullOrEmpty(_doc.F_Telefon2))
                {
                    _doc.F_Telefon = _doc.F_Telefon2;
                    _doc.F_Telefon2 = string.Empty;
                }
                else
                    _doc.F_Telefon = string.Empty;
            }
            else
            {
                if (!string.IsNullOrEmpty(zamowienie.addressInvoice?.phone))
                {
                    _doc.F_Telefon = zamowienie.addressInvoice.phone;
                }
                else if (!string.IsNullOrEmpty(zamowienie.addressCustomer?.phone))
                {
                    _doc.F_Telefon = zamowienie.addressCustomer.phone;
                }
                else
                    _doc.F_Telefon = string.Empty;
            }
        }

        /// <summary>
        /// Ustawia płatności.
        /// </summary>
        private void UstawPlatnosci(bralaVik.web.dok _doc, List<ixraLio.Eksport.Shops.Definitions.ERPBOX.Payments.Payment> xPlatnosci, ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orders zamowienie)
        {
            // Positive payment amounts are summed. Each payment is also copied into dok.Payments,
            // using the external id as ID when there is one and the payment's own id otherwise.
            // Example: payments of 50 and 30 give Dok_Zaplacono 80.
            decimal _zaplacono = 0;

            var _platnosc = new ixraLio.Eksport.Shops.Definitions.ERPBOX.Payments.Payment();
            if (zamowienie.orderPayments != null && zamowienie.orderPayments.Length > 0)
            {
                foreach (var pay in zamowienie.orderPayments)
                {
                    try
                    {
                        if (pay.amount > 0)
                        {
                            _zaplacono = _zaplacono + pay.amount;
                        }

                        _doc.Payments.Add(new dok.Payment
                        {
                            ID = (!string.IsNullOrWhiteSpace(pay.idExternal) ? pay.idExternal : pay.id),
                            External = !string.IsNullOrWhiteSpace(pay.idExternal),
                            Total = pay.amount,
                            Currency = pay.currency = pay.currency,
                            Before = 0,
                            After = pay.amount,
                            Date = pay.paymentDate,
                            Comment = pay.comment,
                            OrderID = zamowienie.id
                        });

                        // The type is looked up for each payment. The last payment whose type is
                        // in the dictionary sets Platnosc and PlatnoscTekst, and its external id,
                        // if any, becomes the transaction id.
                        _platnosc = xPlatnosci.Where(a => a.id == pay.type).FirstOrDefault();
                        if (_platnosc != null)
                        {
                            _doc.Platnosc = pay.type;
                            _doc.PlatnoscTekst = _platnosc.name;
                            if (!string.IsNullOrWhiteSpace(pay.idExternal))
                            {
                                _doc.PlatnoscTransakcja = pay.idExternal;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // A failure in one payment is logged and the loop goes on with the next
                        // one.
                        if (evLog != null)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = "Błąd w metodzie ustaw płatności. Zamówienie: " + zamowienie.id + ". Opis: " + ex.Message + ". " + Environment.NewLine + " " + ex.StackTrace,
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = ex.StackTrace,
                                SKU = zamowienie.id
                            });
                        }
                    }
                }
            }
            else
            {
                // Without payment entries, the order's own payment type and paid total are used. A
                // missing paid total counts as 0.
                _platnosc = xPlatnosci.Where(a => a.id == zamowienie.paymentType).FirstOrDefault();
                if (_platnosc != null)
                {
                    _doc.Platnosc = zamowienie.paymentType;
                    _doc.PlatnoscTekst = _platnosc.name;
                }
                _zaplacono = zamowienie.originalAmountTotalPaid ?? 0;

            }
            // Only a positive sum is stored; anything else sets 0.
            if (_zaplacono > 0)
            {

                _doc.Dok_Zaplacono = _zaplacono;
            }
            else
            {

                _doc.Dok_Zaplacono = 0;
            }



        }

        /// <summary>
        ///Ustawia informacjie o uzytkowniku. 
        /// </summary>
        private void UstawUzytkownika(bralaVik.web.dok _doc, ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orders zamowienie, string[] nazwaKlienta, int user_id)
        {
            if (user_id == 0)
            {
                _doc.User = 0;
            }
            else
            {
                _doc.User = user_id;
            }
            string _imie;
            string _nazwisko;
            // The name comes from the delivery address, or from the customer address when the
            // delivery name is empty. The first word becomes the first name and the rest the
            // surname; a single word leaves both empty. Example: "Jan Maria Nowak" gives "Jan" and
            // "Maria Nowak".
            string[] splitedName = string.IsNullOrEmpty(zamowienie.addressDelivery.name) ? zamowienie.addressCustomer.name.Trim().Split(' ') : zamowienie.addressDelivery.name.Trim().Split(' ');

            _imie = string.Empty;
            _nazwisko = string.Empty;
            if (splitedName.Length > 1)

            {
                _imie = (splitedName[0].Trim());
                // A repeated word such as "Anna Anna" keeps it as the surname.
                if (splitedName[0].Trim().ToLower() == splitedName[1].Trim().ToLower())
                {
                    _nazwisko = (splitedName[1].Trim());
                }
                else
                    _nazwisko = string.Join(" ", splitedName.Skip(1)).Trim();
            }
            _doc.Uzytkownik.Imie = _imie;
            _doc.Uzytkownik.Nazwisko = _nazwisko;
            // The user login is the customer's email.
            _doc.Uzytkownik.User = zamowienie.addressCustomer.email;
        }

        /// <summary>
        /// Ustawia adres do faktur, adres kupującego.
        /// </summary>
        private void UstawAdresKlienta(bralaVik.web.dok _doc, long zamID, ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orders zamowienie)
        {
            // The type 1 address comes from the customer address. Street, zip code and city each
            // fall back to the delivery address when empty. The country falls back from customer
            // to delivery to invoice and finally "PL", and is upper-cased.
            string _ulica = string.Empty;
            string _kod = string.Empty;
            string _miejscowosc = string.Empty;
            string _kraj = string.Empty;

            if (!string.IsNullOrEmpty(zamowienie.addressCustomer.streetName))
            {
                // Street and number are joined with one space and trimmed, so an empty number
                // leaves just the street. Numer and Lokal stay empty.
                _ulica = string.Format("{0} {1}", zamowienie.addressCustomer.streetName, zamowienie.addressCustomer.streetNumber).Trim();
            }
            else
            {
                _ulica = string.Format("{0} {1}", zamowienie.addressDelivery.streetName, zamowienie.addressDelivery.streetNumber).Trim();
            }
            if (!string.IsNullOrEmpty(zamowienie.addressCustomer.zipCode))
            {
                _kod = zamowienie.addressCustomer.zipCode;
            }
            else
            {
                _kod = zamowienie.addressDelivery.zipCode;
            }
            if (!string.IsNullOrEmpty(zamowienie.addressCustomer.city))
            {
                _miejscowosc = zamowienie.addressCustomer.city;
            }
            else
            {
                _miejscowosc = zamowienie.addressDelivery.city;
            }
            if (!string.IsNullOrEmpty(zamowienie.addressCustomer?.country))
            {
                _kraj = zamowienie.addressCustomer.country.ToUpper();
            }
            else if (!string.IsNullOrEmpty(zamowienie.addressDelivery?.country))
            {
                _kraj = zamowienie.addressDelivery.country.ToUpper();
            }
            else if (!string.IsNullOrEmpty(zamowienie.addressInvoice?.country))
            {
                _kraj = zamowienie.addressInvoice.country.ToUpper();
            }
            else
            {
                _kraj = "PL";
            }

            bralaVik.web.adres _adres = new bralaVik.web.adres();
            _adres.Typ = "1";
            _adres.Id = zamID;
            _adres.Dokument = zamID.ToString();

            // Here Company needs a class of exactly "company", while UstawInformacjeKlient accepts
            // any class that contains that word.
            _adres.Company = (zamowienie.addressCustomer._class == "company" ? true : false);
            _adres.Nazwa = !string.IsNullOrEmpty(zamowienie.addressCustomer.companyName) ? zamowienie.addressCustomer.companyName : zamowienie.addressCustomer.name;
            _adres.Ulica = _ulica;
            _adres.Kod = _kod;
            _adres.Miasto = _miejscowosc;
            if (zamowienie.addressCustomer._class == "company" && !string.IsNullOrWhiteSpace(zamowienie.addressCustomer.companyTaxNumber))
            {
                if (zamowienie.addressCustomer.companyTaxNumber.Contains("IČO:"))
                {
                    _adres.NIP = string.Format("{0}", zamowienie.addressCustomer.companyTaxNumber.Replace("IČO:", string.Empty).Trim());
                }
                else if (zamowienie.addressCustomer.companyTaxNumber.Contains("DIČ:"))
                {
                    _adres.NIP = string.Format("{0}", zamowienie.addressCustomer.companyTaxNumber.Replace("DIČ:", string.Empty).Trim());

                }
                else
                {
                    _adres.NIP = zamowienie.addressCustomer.companyTaxNumber;

                }

            }
            else
                _adres.NIP = string.Empty;
            _adres.Telefon = !string.IsNullOrEmpty(zamowienie.addressCustomer.phone) ? zamowienie.addressCustomer.phone : string.Empty;
            _adres.Numer = string.Empty;
            _adres.Lokal = string.Empty;
            _adres.Kraj = _kraj;

            _doc.Adresy.Add(_adres);

            // Without an invoice address, the type 2 entry repeats the buyer data. It counts as a
            // company only when a tax number is also present, and then it uses the company name.
            if (zamowienie.addressInvoice == null)
            {
                _adres = new bralaVik.web.adres();
                _adres.Typ = "2";
                _adres.Id = zamID;
                _adres.Company = (zamowienie.addressCustomer._class == "company" && !string.IsNullOrWhiteSpace(zamowienie.addressCustomer.companyTaxNumber)) ? true : false;
                _adres.Dokument = zamID.ToString();
                _adres.Nazwa = _adres.Company ? zamowienie.addressCustomer.companyName : zamowienie.addressCustomer.name;
                _adres.Ulica = _ulica;
                _adres.Kod = _kod;
                _adres.Miasto = _miejscowosc;
                if (zamowienie.addressCustomer._class == "company" && !string.IsNullOrWhiteSpace(zamowienie.addressCustomer.companyTaxNumber))
                {
                    if (zamowienie.addressCustomer.companyTaxNumber.Contains("IČO:"))
                    {
                        _adres.NIP = string.Format("{0}", zamowienie.addressCustomer.companyTaxNumber.Replace("IČO:", string.Empty).Trim());
                    }
                    else if (zamowienie.addressCustomer.companyTaxNumber.Contains("DIČ:"))
                    {
                        _adres.NIP = string.Format("{0}", zamowienie.addressCustomer.companyTaxNumber.Replace("DIČ:", string.Empty).Trim());
                    }
                    else
                    {
                        _adres.NIP = zamowienie.addressCustomer.companyTaxNumber;

                    }

                }
                else
                    _adres.NIP = string.Empty;
                _adres.Telefon = !string.IsNullOrEmpty(zamowienie.addressCustomer.phone) ? zamowienie.addressCustomer.phone : string.Empty;
                _adres.Numer = string.Empty;
                _adres.Lokal = string.Empty;
                _adres.Kraj = !string.IsNullOrWhiteSpace(_kraj) ? _kraj : "PL";
                // Private addresses also get a first and last name split from the name on spaces.
                // A single word gives an empty surname.
                if (!_adres.Company)
                {
                    string[] n = zamowienie.addressCustomer.name.Split(' ');
                    if (n.Length > 0)
                    {
                        _adres.Imie = n[0];
                        if (n.Length > 1 && n[0].Trim().ToLower() == n[1].Trim().ToLower())
                        {
                            _adres.Nazwisko = n[1];
                        }
                        else
                            _adres.Nazwisko = string.Join(" ", n.Skip(1)).Trim();
                    }

                }
                _doc.Adresy.Add(_adres);
            }
            else
            {

                // With an invoice address, the type 2 entry is built from that address alone. The
                // phone falls back to the customer phone and the country to "PL".
                _adres = new bralaVik.web.adres();
                _adres.Typ = "2";
                _adres.Id = zamID;
                _adres.Company = (zamowienie.addressInvoice._class == "company" && !string.IsNullOrWhiteSpace(zamowienie.addressInvoice.companyTaxNumber)) ? true : false;
                _adres.Dokument = zamID.ToString();
                _adres.Nazwa = zamowienie.addressInvoice.name;
                _adres.Ulica = string.Format("{0} {1}", zamowienie.addressInvoice.streetName, zamowienie.addressInvoice.streetNumber).Trim();
                _adres.Numer = string.Empty;
                _adres.Lokal = string.Empty;
                _adres.Kod = zamowienie.addressInvoice.zipCode;
                _adres.Miasto = zamowienie.addressInvoice.city;
                if (!string.IsNullOrWhiteSpace(zamowienie.addressInvoice.companyTaxNumber))
                {
                    if (zamowienie.addressInvoice.companyTaxNumber.Contains("IČO:"))
                    {
                        // An "IČO:" number gets "CZ" in front here, as in the customer branch of
                        // UstawInformacjeKlient. A "DIČ:" number only loses its prefix.
                        _adres.NIP = string.Format("CZ{0}", zamowienie.addressInvoice.companyTaxNumber.Replace("IČO:", string.Empty).Trim());
                    }
                    else if (zamowienie.addressInvoice.companyTaxNumber.Contains("DIČ:"))
                    {
                        _adres.NIP = string.Format("{0}", zamowienie.addressInvoice.companyTaxNumber.Replace("DIČ:", string.Empty).Trim());
                    }
                    else
                    {
                        _adres.NIP = zamowienie.addressInvoice.companyTaxNumber;
                    }

                }
                else
                    _adres.NIP = string.Empty;
                _adres.Telefon = !string.IsNullOrWhiteSpace(zamowienie.addressInvoice.phone) ? zamowienie.addressInvoice.phone : !string.IsNullOrEmpty(zamowienie.addressCustomer.phone) ? zamowienie.addressCustomer.phone : string.Empty;
                _adres.DeliveryPoint = string.Empty;
                _adres.Kraj = !string.IsNullOrWhiteSpace(zamowienie.addressInvoice.country) ? zamowienie.addressInvoice.country.ToUpper() : "PL";
                if (!_adres.Company)
                {
                    string[] n = zamowienie.addressInvoice.name.Split(' ');
                    if (n.Length > 0)
                    {
                        _adres.Imie = n[0];
                        if (n.Length > 1 && n[0].Trim().ToLower() == n[1].Trim().ToLower())
                        {
                            _adres.Nazwisko = n[1];
                        }
                        else
                            _adres.Nazwisko = string.Join(" ", n.Skip(1)).Trim();
                    }

                }
                _doc.Adresy.Add(_adres);

            }
        }

        /// <summary>
        /// Ustawia adres do wysyłki zamówienia.
        /// </summary>
        private void UstawAdresDostawy(bralaVik.web.dok _doc, long zamID, ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orders zamowienie, string[] nazwaKlienta)
        {
            // A delivery address with neither a name nor a company name is skipped, so the
            // document then holds only the two buyer addresses.
            if (string.IsNullOrWhiteSpace(zamowienie.addressDelivery.name) && string.IsNullOrWhiteSpace(zamowienie.addressDelivery.companyName))
            {
                return;
            }

            string[] splitedName = zamowienie.addressDelivery.name.Trim().Split(' ');
            string imie = string.Empty;
            string nazwisko = string.Empty;
            // A company that has a company name gets no first or last name. Otherwise the name is
            // split, and a repeated first word is kept as the surname.
            if (zamowienie.addressDelivery._class == "company" && !string.IsNullOrEmpty(zamowienie.addressDelivery.companyName))
            {

                imie = string.Empty;
                nazwisko = string.Empty;
            }
            else
            {
                if (splitedName.Length > 0)

                {
                    imie = splitedName[0].Trim();
                    if (splitedName.Length > 1 && splitedName[0].Trim().ToLower() == splitedName[1].Trim().ToLower())
                    {
                        nazwisko = splitedName[1];
                    }
                    else
                        nazwisko = string.Join(" ", splitedName.Skip(1)).Trim();
                }
                else
                {
                    imie = zamowienie.addressDelivery.name;
                }
            }

            // The street joins name and number as in the buyer address. Nazwa prefers the company
            // name, and the parcel point id goes to DeliveryPoint.
            bralaVik.web.adres _adres = new bralaVik.web.adres()
            {
                Typ = "3",
                Id = zamID,
                Dokument = zamID.ToString(),
                Ulica = string.Format("{0} {1}", zamowienie.addressDelivery.streetName, zamowienie.addressDelivery.streetNumber).Trim(),
                Kod = zamowienie.addressDelivery.zipCode,
                Miasto = zamowienie.addressDelivery.city,
                Company = (zamowienie.addressDelivery._class == "company" && !string.IsNullOrEmpty(zamowienie.addressDelivery.companyName) ? true : false),
                Nazwa = !string.IsNullOrEmpty(zamowienie.addressDelivery.companyName) ? zamowienie.addressDelivery.companyName : zamowienie.addressDelivery.name,
                Telefon = !string.IsNullOrWhiteSpace(zamowienie.addressDelivery.phone) ? zamowienie.addressDelivery.phone : string.Empty,
                Imie = imie,
                Nazwisko = nazwisko
            };
            if (zamowienie.addressDelivery._class == "company" && !string.IsNullOrWhiteSpace(zamowienie.addressDelivery.companyTaxNumber))
            {
                if (zamowienie.addressDelivery.companyTaxNumber.Contains("IČO:"))
                {
                    _adres.NIP = string.Format("{0}", zamowienie.addressDelivery.companyTaxNumber.Replace("IČO:", string.Empty).Trim());
                }
                else if (zamowienie.addressDelivery.companyTaxNumber.Contains("DIČ:"))
                {
                    _adres.NIP = string.Format("{0}", zamowienie.addressDelivery.companyTaxNumber.Replace("DIČ:", string.Empty).Trim());
                }
                else
                {
                    _adres.NIP = zamowienie.addressDelivery.companyTaxNumber;
                }
            }
            else
                _adres.NIP = string.Empty;
            _adres.DeliveryPoint = !string.IsNullOrWhiteSpace(zamowienie.addressDelivery.parcelIdExternal) ? zamowienie.addressDelivery.parcelIdExternal : string.Empty;
            _adres.Numer = string.Empty;
            _adres.Lokal = string.Empty;
            _adres.Kraj = !string.IsNullOrWhiteSpace(zamowienie.addressDelivery.country) ? zamowienie.addressDelivery.country.ToUpper() : "PL";



            _doc.Adresy.Add(_adres);
        }

        /// <summary>
        /// Dodaje do dokumentu poszczególne produkty.
        /// </summary>
        private void UstawProdukty(bralaVik.web.dok _doc, long zamID, ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orders zamowienie, int pi, ref decimal maxVatRate)
        {
            // Only items of type "1" become product lines. Delivery (type "2") and payment fees
            // (type "3") are added by UstawKosztyWysylki. Each line gets the same pi as its Id.
            foreach (var _prod in zamowienie.orderItems.Where(a => a.type == "1"))
            {

                decimal kwota = 0;
                // The price text is parsed after swapping the dot for a comma; text that does not
                // parse gives 0.
                decimal.TryParse(_prod.originalPriceWithTax.Replace(".", ","), out kwota);

                var _sku = _prod.sku;

                if (!string.IsNullOrWhiteSpace(_sku))
                {
                    // A bracketed suffix is cut from the SKU. Example: "ABC-1 [red]" gives
                    // "ABC-1".
                    if (_prod.sku.Contains("[") && _prod.sku.Contains("]"))
                    {
                        _sku = _prod.sku.Split('[')[0].Trim();

                    }

                }
                else
                    _sku = string.Empty;

                var _prodInfo = new dok_line();
                var _tax = System.Convert.ToDecimal(23);
                decimal _quantity = 0;
                if (!string.IsNullOrWhiteSpace(_prod.tax))
                {
                    decimal.TryParse(_prod.tax.Replace(".", ","), out _tax);
                }
                if (!string.IsNullOrWhiteSpace(_prod.quantity))
                {
                    decimal.TryParse(_prod.quantity.Replace(".", ","), out _quantity);
                }
                _prodInfo.Id = pi;
                _prodInfo.Dokument = zamID;
                _prodInfo.Produkt = _prod.id;
                _prodInfo.Nazwa = _prod.originalName;
                _prodInfo.Symbol = _sku;
                // Gross is the item price divided by Kurs and rounded to two places. Net is that
                // gross divided by 1 plus the rate. Example: price 123.00, Kurs 1 and tax "23"
                // give gross 123.00 and net 100. Wartosc is gross times quantity.
                _prodInfo.CenaNetto = Math.Round(kwota / _doc.Kurs, 2) / (1 + (_tax / 100));
                _prodInfo.CenaBrutto = Math.Round(kwota / _doc.Kurs, 2);
                _prodInfo.CenaZakupu = 0;
                _prodInfo.Ilosc = _quantity;
                _prodInfo.EAN = !string.IsNullOrWhiteSpace(_prod.ean) ? _prod.ean : string.Empty;
                _prodInfo.Wartosc = _prodInfo.CenaBrutto * (decimal)_prodInfo.Ilosc;
                decimal maxWartoscVat = 23;
                // Without an item tax the VAT defaults to 23; otherwise the item's tax is used.
                if (string.IsNullOrWhiteSpace(_prod.tax))
                {
                    _prodInfo.Vat = 0;
                    _prodInfo.VatS = "23";
                    _prodInfo.VatW = maxWartoscVat / 100;
                    _prodInfo.JM = 0;
                }
                else
                {
                    maxWartoscVat = _tax;
                    _prodInfo.Vat = 0;
                    _prodInfo.VatS = _prod.tax;
                    _prodInfo.VatW = (_tax) / 100;
                    _prodInfo.JM = 0;
                }
                // maxVatRate keeps the highest rate among product lines, counting 23 for items
                // without a rate. UstawKosztyWysylki uses it for the payment fee line when
                // VATDostawa is set.
                if (maxWartoscVat > maxVatRate)
                {
                    maxVatRate = maxWartoscVat;
                }
                _prodInfo.Jms = !string.IsNullOrWhiteSpace(_prod.unit) ? _prod.unit : "szt.";
                _prodInfo.Rabat = "0";

                _doc.Linie.Add(_prodInfo);
            }
        }

        /// <summary>
        /// Ustawia koszty wysyłki.
        /// </summary>
        private void UstawKosztyWysylki(bralaVik.web.dok _doc, long zamID, ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orders zamowienie, int pi, decimal maxVatRate)
        {

            // Adds up to two service lines: a delivery cost from the first type "2" item and a
            // payment fee from the first type "3" item.
            decimal kwota = 0;
            decimal tax = 0;

            var koszty = GetKosztyWysylki(zamowienie.orderItems);
            if (koszty != null && koszty.IsExist == true)
            {
                tax = new decimal(23);
                // The delivery rate under VATDostawa is the highest rate among non-delivery items,
                // counting 23 for items without one. Example: items at 8 and 5 give 8; adding an
                // item with no rate raises it to 23.
                if (zamowienie.orderItems.Where(a => a.type != "2").Where(x => !string.IsNullOrWhiteSpace(x.tax)).Count() > 0)
                {
                    tax = zamowienie.orderItems.Where(a => a.type != "2").Max(x => !string.IsNullOrWhiteSpace(x.tax) ? decimal.Parse(x.tax.Replace(".", ",")) : 23);
                }

                // A zero or negative delivery cost adds no line, but it still sets the delivery
                // text to the item's name.
                if (koszty.Cost > 0)

                {

                    kwota = Math.Round(koszty.Cost / _doc.Kurs, 2);
                    decimal _vat = koszty.Tax;
                    // With VATDostawa, the delivery line uses that highest item rate, and its
                    // symbol shows it, for example "Koszty Dostawy 23". Otherwise the delivery
                    // item's own rate is used.
                    if (Wejscie.Zam.VATDostawa)
                    { _vat = tax; }
                    var kosztDost = new dok_line();
                    kosztDost.Id = pi;
                    kosztDost.Dokument = zamID;
                    kosztDost.Produkt = 0;
                    kosztDost.Opis = _doc.Dok_DostawaTekst;
                    kosztDost.Nazwa = koszty.Name;
                    kosztDost.Symbol = "Koszty Dostawy";
                    // Net is the rounded gross divided by 1 plus the rate. Example: a cost of
                    // 12.30 at 23 gives net 10.
                    kosztDost.CenaNetto = Convert.ToDecimal((kwota) / (1 + (_vat / 100)));
                    kosztDost.CenaBrutto = kwota;
                    kosztDost.CenaZakupu = 0;
                    kosztDost.Ilosc = 1;
                    kosztDost.Wartosc = kwota;
                    kosztDost.CzyUsluga = true;
                    kosztDost.CzyUslugaJednorazowa = false;
                    _doc.Dok_DostawaTekst = koszty.Name;

                    if (Wejscie.Zam.VATDostawa)
                    {
                        kosztDost.VatS = _vat.ToString();
                        kosztDost.VatW = (_vat / 100);
                        kosztDost.Symbol = string.Format("Koszty Dostawy {0}",_vat.ToString("F0"));
                    }
                    else
                    {
                        kosztDost.Vat = 0;
                        kosztDost.VatS = _vat.ToString();
                        kosztDost.VatW = (_vat / 100);
                    }

                    kosztDost.JM = 0;
                    kosztDost.Jms = "szt.";

                    // A delivery name containing "pobranie" in any case sets CzyDostawaPobranie to
                    // "Tak" and copies the document total into Dok_KwotaPobrania. Any other name
                    // sets "Nie".
                    if (kosztDost.Nazwa.ToLower().Contains("pobranie"))
                    {
                        _doc.CzyDostawaPobranie = "Tak";
                    }
                    else
                        _doc.CzyDostawaPobranie = "Nie";

                    if (_doc.CzyDostawaPobranie == "Tak")
                    {
                        _doc.Dok_KwotaPobrania = _doc.Suma;
                    }

                    _doc.Linie.Add(kosztDost);
                }
                else
                {
                    _doc.Dok_DostawaTekst = koszty.Name;
                }
            }

            // The fee line is built when a type "3" item exists, and its name and symbol are the
            // fixed key from GetKosztyPlatnosci. Its net uses the tax from the delivery step,
            // which stays 0 when there is no delivery item, so net then equals gross.
            var koszty_platnosc = GetKosztyPlatnosci(zamowienie.orderItems);

            if (koszty_platnosc != null)
            {

                kwota = Math.Round(koszty_platnosc.Values.FirstOrDefault() / _doc.Kurs, 2);

                var kosztDost = new dok_line();
                kosztDost.Id = pi;
                kosztDost.Dokument = zamID;
                kosztDost.Produkt = 0;
                kosztDost.Opis = _doc.Dok_DostawaTekst;
                kosztDost.Nazwa = koszty_platnosc.Keys.FirstOrDefault();
                kosztDost.Symbol = koszty_platnosc.Keys.FirstOrDefault();
                kosztDost.CenaNetto = Convert.ToDecimal((kwota) / (1 + (tax / 100)));
                kosztDost.CenaBrutto = kwota;
                kosztDost.CenaZakupu = 0;
                kosztDost.Ilosc = 1;
                kosztDost.Wartosc = kwota;
                kosztDost.CzyUsluga = true;
                kosztDost.CzyUslugaJednorazowa = false;

                // With VATDostawa, the fee line takes maxVatRate from UstawProdukty. Otherwise it
                // takes the rate computed for delivery above.
                if (Wejscie.Zam.VATDostawa)
                {
                    kosztDost.VatS = maxVatRate.ToString();
                    kosztDost.VatW = (maxVatRate / 100);
                    kosztDost.Symbol = string.Format("Koszty Dostawy {0}", maxVatRate);
                }
                else
                {
                    kosztDost.Vat = 0;
                    kosztDost.VatS = tax.ToString();
                    kosztDost.VatW = (tax / 100);
                }


                kosztDost.JM = 0;
                kosztDost.Jms = "szt.";

                _doc.Linie.Add(kosztDost);
            }
        }

        /// <summary>
        /// Result of GetKosztyWysylki. When the order has no delivery item, IsExist is false, the
        /// numbers are zero and Name is empty.
        /// </summary>
        public class DeliveryCost
        {
            public decimal Tax { get; set; }
            public decimal Cost { get; set; }
            public bool IsExist { get; set; }
            public string Name { get; set; } = string.Empty;
        }

        /// <summary>
        /// Only the first type "2" item is read. Its price is parsed with the dot swapped for a
        /// comma, and Tax defaults to 23 when the item has none.
        /// </summary>
        private static DeliveryCost GetKosztyWysylki(ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orderitem[] orderitem)
        {
            DeliveryCost _return = new DeliveryCost();

            decimal kwota = 0;

            foreach (var _prod in orderitem.Where(a => a.type == "2"))
            {
                decimal.TryParse(_prod.originalPriceWithTax.Replace(".", ","), out kwota);

                _return.Name = !string.IsNullOrWhiteSpace(_prod.originalName) ? _prod.originalName : "Dostawa";
                _return.Cost = kwota;
                _return.Tax = !string.IsNullOrWhiteSpace(_prod.tax) ? decimal.Parse(_prod.tax.Replace(".", ",")) : 23;
                _return.IsExist = true;
                return _return;
            }

            return new DeliveryCost();


        }

        /// <summary>
        /// Returns a one-entry dictionary with the fixed key "sklepOnline" and the price of the
        /// first type "3" item, or null when there is no such item.
        /// </summary>
        private static Dictionary<string, decimal> GetKosztyPlatnosci(ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orderitem[] orderitem)
        {
            Dictionary<string, decimal> _platnosc = new Dictionary<string, decimal>();
            decimal kwota = 0;
            foreach (var _prod in orderitem.Where(a => a.type == "3"))
            {
                decimal.TryParse(_prod.originalPriceWithTax.Replace(".", ","), out kwota);
                _platnosc.Add("sklepOnline", kwota);
                return _platnosc;
            }

            return null;
        }

        /// <summary>
        /// Uploads an invoice PDF, attaches it as a document to the order, and optionally changes
        /// the order status. With no file and OnlyStatus set, it only changes the status.
        /// invoice_id ends up holding the new document id, or 0.
        /// </summary>
        public bool SetInvoice(ixraLio.Eksport.Interface.Documents.InputInvoice input)
        {
            bool _res = false; ;
            try
            {
                // invoice_id is reset first, so a failure leaves 0 and not an id from an earlier
                // call.
                input.invoice_id = 0;

                ixraLio.Eksport.Shops.ERPBOX erpConn = new ixraLio.Eksport.Shops.ERPBOX(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                erpConn.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.KodAutoryzacji, Wejscie.Login, Wejscie.Pwd, Wejscie.TokenDate);
                erpConn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                if (xDocumentMaps == null || xDocumentMaps.Count() == 0)
                {
                    xDocumentMaps = erpConn.DoRequest<List<ixraLio.Eksport.Shops.Definitions.ERPBOX.DocumentMap.Map>>("orders/documents/map/", SendHelperREST.TypeREST.GET);
                }

                if (input.ContentFile != null)
                {

                    // The file is uploaded to the media endpoint first. The uuid it returns is
                    // what the document request references.
                    SendHelperREST.SetHeader("Content-Disposition", "filename=invoice.pdf");
                    var _mediaFile = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.MediaResponse.MediaResponse>("media/", SendHelperREST.TypeREST.POST, input.ContentFile);
                    if (_mediaFile != null && !string.IsNullOrWhiteSpace(_mediaFile.uuid))
                    {
                        var ci = new CultureInfo("en-EN");
                        // Type 2 is the default document type. It is replaced by the id of the
                        // first document map whose description contains the document name. The sum
                        // is sent as fixed-point text.
                        ixraLio.Eksport.Shops.Definitions.ERPBOX.AddInvoice.Request _request = new ixraLio.Eksport.Shops.Definitions.ERPBOX.AddInvoice.Request()
                        {
                            idExternal = input.invoice_ERPID.ToString(),
                            number = input.invoice_number,
                            priceWithTax = input.sum.ToString("F", ci),
                            currencyValue = "1",
                            currency = input.currency,
                            type = 2,
                            media = _mediaFile.uuid
                        };
                        if (xDocumentMaps != null && xDocumentMaps.Count() > 0)
                        {
                            //Przeszukuje słownik w celu przypisania odpowiednim dokumentom id, potrzebnych do działania API Apilo.
                            if (input.document_name == "Korekta faktury VAT")
                            {
                                // The corrective invoice name is renamed before the lookup, and
                                // the new name stays in input afterwards.
                                input.document_name = "Faktura korygująca";
                            }
                            var _docMap = xDocumentMaps.Where(a => a.description.Contains(input.document_name)).FirstOrDefault();
                            if (_docMap != null)
                            {
                                _request.type = _docMap.id;
                            }
                        }

                        //Sprawdzenie czy istnieje już taka faktura
                        var _invoiceStatus = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.CheckInvoice.Response>("orders/" + input.order_number + "/documents/", SendHelperREST.TypeREST.GET);
                        // Existing documents of the order that share the invoice number or the
                        // external id are deleted when their type matches. So sending the same
                        // invoice again replaces it rather than adding a copy. Delete results are
                        // not checked.
                        if (erpConn.LastStatusCode == 200 && _invoiceStatus != null && _invoiceStatus.documents != null)
                        {
                            foreach (var _singleDoc in _invoiceStatus.documents)
                            {
                                if (_singleDoc.number != input.invoice_number && _singleDoc.idExternal != input.invoice_ERPID.ToString())
                                    continue;

                                //Usuwanie dokumentu, jeżeli istnieje i ma ten sam typ.
                                if (_request.type == _singleDoc.type)
                                {
                                    var _deleteResult = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.CheckInvoice.Response>("orders/" + input.order_number + "/documents/" + _singleDoc.id.ToString() + "/", SendHelperREST.TypeREST.DELETE);
                                }


                            }
                        }
                        //Dodawanie dokumentu do zamówienia
                        var _result = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.AddInvoice.Response>("orders/" + input.order_number + "/documents/", SendHelperREST.TypeREST.POST, _request, null, true);

                        // Success needs status 200 or 201 and a response object. The status change
                        // that follows does not alter _res, which is already true.
                        if ((erpConn.LastStatusCode == 201 || erpConn.LastStatusCode == 200) && _result != null)
                        {
                            input.invoice_id = _result.id;
                            _res = true;
                            if (input.OrderStatus > 0)
                            {
                                ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderStatus.OrderStatus _newStatus = new Shops.Definitions.ERPBOX.OrderStatus.OrderStatus();
                                _newStatus.status = input.OrderStatus;
                                var _changeStatusResult = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderStatusResponse.OrderStatusResponse>(
                                string.Format("orders/{0}/status/", input.order_number), SendHelperREST.TypeREST.PUT, _newStatus);

                                if (erpConn.LastStatusCode == 200 || erpConn.LastStatusCode == 204 || _changeStatusResult.updates == 1)
                                {
                                    _res = true;
                                }
                            }

                            return _res;
                        }
                        else
                        {


                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = string.Format("Błąd podczas dodawania dokumentu do zamówienia *{0}* w metodzie SetInvoice. Kod: {1}", input.order_number ?? "Brak numeru zamnówieni", erpConn.LastStatusCode),
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.Error
                            });

                            _res = false;
                        }


                    }
                    else if (_mediaFile == null && erpConn.LastStatusCode == 401)
                    {
                        // A failed upload with status 401 is logged and returns false. Any other
                        // failed upload falls through and returns false without a log entry.
                        if (evLog != null)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = string.Format("Błąd podczas dodawania dokumentu do zamówienia {0} w metodzie SetInvoice. Opis: {1}", input.order_number, erpConn.ErrMsg),
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.Error
                            });
                        }
                        return false;
                    }

                }
                else if (input.OnlyStatus && input.OrderStatus > 0)
                {
                    // Without a file, only OnlyStatus with a positive status leads here. Statuses
                    // 200 and 204, or an update count of 1, count as success.
                    ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderStatus.OrderStatus _newStatus = new Shops.Definitions.ERPBOX.OrderStatus.OrderStatus();
                    _newStatus.status = input.OrderStatus;
                    var _changeStatusResult = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderStatusResponse.OrderStatusResponse>(
                    string.Format("orders/{0}/status/", input.order_number), SendHelperREST.TypeREST.PUT, _newStatus);

                    if (erpConn.LastStatusCode == 200 || erpConn.LastStatusCode == 204 || _changeStatusResult.updates == 1)
                    {
                        _res = true;
                    }
                    else
                    {
                        string _blad = string.Empty;

                        _blad = string.Format("Błąd podczas zmiany statusu zamówienia {0} w metodzie SetInvoice. Opis: {1}", Wejscie.Status.OrderId, erpConn.ErrMsg);

                        if (evLog != null)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = _blad,
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.Error
                            });
                        }
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the order id, and the call returns false.
                if (evLog != null)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = string.Format("Błąd podczas dodawania faktury do zamówienia w metodzie SetInvoice: {0} Szczegóły: {1}.", input.order_id, ex.Message),
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        Type = EventType.Exception
                    });
                }
                _res = false;
            }

            return _res;

        }

        /// <summary>
        /// Follows the same flow as SetInvoice for a receipt file. The default document type is 21,
        /// the currency is fixed to "PLN", the map match ignores case, and the document succeeds
        /// only on status 201. Without a file, a positive OrderStatus alone triggers the status
        /// change.
        /// </summary>
        public bool SetReceipt(ixraLio.Eksport.Interface.Documents.InputReceipt input)
        {
            bool _res = false; ;
            try
            {
                ixraLio.Eksport.Shops.ERPBOX erpConn = new ixraLio.Eksport.Shops.ERPBOX(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                erpConn.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.KodAutoryzacji, Wejscie.Login, Wejscie.Pwd, Wejscie.TokenDate);
                erpConn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                if (xDocumentMaps == null || xDocumentMaps.Count() == 0)
                {
                    xDocumentMaps = erpConn.DoRequest<List<ixraLio.Eksport.Shops.Definitions.ERPBOX.DocumentMap.Map>>("orders/documents/map/", SendHelperREST.TypeREST.GET);
                }

                if (input.ContentFile != null)
                {


                    // The upload gets a receipt file name. As in SetInvoice, the returned uuid
                    // links the file to the document.
                    SendHelperREST.SetHeader("Content-Disposition", "filename=receipt.pdf");
                    var _mediaFile = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.MediaResponse.MediaResponse>("media/", SendHelperREST.TypeREST.POST, input.ContentFile);
                    if (_mediaFile != null && !string.IsNullOrWhiteSpace(_mediaFile.uuid))
                    {
                        var ci = new CultureInfo("en-EN");
                        ixraLio.Eksport.Shops.Definitions.ERPBOX.AddInvoice.Request _request = new ixraLio.Eksport.Shops.Definitions.ERPBOX.AddInvoice.Request()
                        {
                            idExternal = input.ErpID.ToString(),
                            number = input.ErpNumber,
                            priceWithTax = input.sum.ToString("F", ci),
                            currencyValue = "1",
                            currency = "PLN",
                            type = 21,
                            media = _mediaFile.uuid
                        };
                        if (xDocumentMaps != null && xDocumentMaps.Count() > 0)
                        {
                            var _docMap = xDocumentMaps.Where(a => a.description.ToLower().Contains(input.document_name.ToLower())).FirstOrDefault();
                            if (_docMap != null)
                            {
                                _request.type = _docMap.id;
                            }
                        }

                        //Sprawdzenie czy istnieje już taki paragon
                        var _receiptStatus = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.CheckInvoice.Response>("orders/" + input.order_number + "/documents/", SendHelperREST.TypeREST.GET);
                        if (erpConn.LastStatusCode == 200 && _receiptStatus != null && _receiptStatus.documents != null)
                        {
                            foreach (var _singleDoc in _receiptStatus.documents)
                            {
                                if (_singleDoc.number != input.ErpNumber && _singleDoc.idExternal != input.ErpID.ToString())
                                    continue;

                                //Usuwanie dokumentu, jeżeli istnieje i ma ten sam typ.
                                if (_request.type == _singleDoc.type)
                                {
                                    var _deleteResult = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.CheckInvoice.Response>("orders/" + input.order_number + "/documents/" + _singleDoc.id.ToString() + "/", SendHelperREST.TypeREST.DELETE);
                                }


                            }
                        }
                        //Dodawanie dokumentu do zamówienia
                        var _result = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.AddInvoice.Response>("orders/" + input.order_number + "/documents/", SendHelperREST.TypeREST.POST, _request, null, true);

                        if (erpConn.LastStatusCode == 201 && _result != null)
                        {

                            _res = true;
                            if (input.OrderStatus > 0)
                            {
                                //Zmiana statusu zamówienia na ten z ustawień.
                                ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderStatus.OrderStatus _newStatus = new Shops.Definitions.ERPBOX.OrderStatus.OrderStatus();
                                _newStatus.status = input.OrderStatus;
                                var _changeStatusResult = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderStatusResponse.OrderStatusResponse>(
                                string.Format("orders/{0}/status/", input.order_number), SendHelperREST.TypeREST.PUT, _newStatus);

                                if (erpConn.LastStatusCode == 200 || erpConn.LastStatusCode == 204 || _changeStatusResult.updates == 1)
                                {
                                    _res = true;
                                }
                            }

                            return _res;
                        }
                        else
                        {
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = string.Format("Błąd podczas dodawania dokumentu do zamówienia *{0}* w metodzie SetInvoice. Kod: {1}", input.order_number ?? "Brak numeru zamnówieni", erpConn.LastStatusCode),
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.Error
                            });
                            _res = false;
                        }


                    }
                    else if (_mediaFile == null && erpConn.LastStatusCode == 401)
                    {
                        if (evLog != null)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = string.Format("Błąd podczas dodawania dokumentu do zamówienia {0} w metodzie SetInvoice. Opis: {1}", input.order_number, erpConn.ErrMsg),
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.Error
                            });
                        }
                        return false;
                    }

                }
                else if (input.OrderStatus > 0)
                {
                    //Zmiana statusu zamówienia na ten z ustawień.
                    ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderStatus.OrderStatus _newStatus = new Shops.Definitions.ERPBOX.OrderStatus.OrderStatus();
                    _newStatus.status = input.OrderStatus;
                    var _changeStatusResult = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderStatusResponse.OrderStatusResponse>(
                    string.Format("orders/{0}/status/", input.order_number), SendHelperREST.TypeREST.PUT, _newStatus);

                    if (erpConn.LastStatusCode == 200 || erpConn.LastStatusCode == 304 || _changeStatusResult.updates == 1)
                    {
                        _res = true;
                    }
                    else
                    {
                        string _blad = string.Empty;

                        _blad = string.Format("Błąd podczas zmiany statusu zamówienia {0} w metodzie SetInvoice. Opis: {1}", Wejscie.Status.OrderId, erpConn.ErrMsg);

                        if (evLog != null)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = _blad,
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.Error
                            });
                        }
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = string.Format("Błąd podczas dodawania paragonu do zamówienia w metodzie SetReceipt: {0} Szczegóły: {1}.", input.order_id, ex.Message),
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        Type = EventType.Exception
                    });
                }
                _res = false;
            }

            return _res;

        }

        /// <summary>
        /// Maps an eleven-character id to a long. The first letter counts from 'A' as 1 and fills
        /// the hundred-billions place. The second character (a letter counting from 'A' as 1, or a
        /// digit as its value) fills the billions place. The remaining nine characters are added as
        /// a number. Example: "AB123456789" gives 100000000000 + 2000000000 + 123456789 =
        /// 102123456789.
        /// </summary>
        public long GetNumber(string name)
        {
            if (string.IsNullOrEmpty(name) || name.Length != 11)
            {
                throw new ArgumentException("Nieprawidłowy format danych w numerze z Apilo");
            }

            char firstLetter = name[0];
            char secondChar = name[1];
            string numberPart = name.Substring(2);

            // A wrong length, a first character that is not a letter, or a tail that is not a
            // number each throws ArgumentException.
            if (!char.IsLetter(firstLetter)) throw new ArgumentException("Pierwszy znak musi być literą w numerze Apilo");

            int firstLetterValue = (firstLetter - 'A') + 1;
            int secondCharValue = char.IsLetter(secondChar) ? (secondChar - 'A') + 1 : (secondChar - '0');

            if (!long.TryParse(numberPart, out long numberValue))
            {
                throw new ArgumentException("Nieprawidłowy format liczby");
            }

            return (firstLetterValue * 100000000000L) + (secondCharValue * 1000000000L) + numberValue;
        }

        /// <summary>
        /// Wyszukuje produkt po kodzie, lub EAN.
        /// Jeżeli wymuszono wyszukiwanie po EAN, szukamy najpierw po EAN, a gdy brak odpowiedzi — po SKU.
        /// </summary>
        /// <param name="_code">Kod produktu.</param>
        /// <param name="_ean">EAN produktu.</param>
        private ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductSearchResponse.Product GetProduct(string _code, string _ean, ixraLio.Eksport.Shops.ERPBOX erpConn, bool isMain = false)
        {
            ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductListPayload.Rootobject searchPayload = new ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductListPayload.Rootobject();
            ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductSearchResponse.Rootobject searchResult = new ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductSearchResponse.Rootobject();

            if (isMain == true)
            {
                searchPayload.sku = _code;
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(_ean) && Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
                {
                    searchPayload.ean = _ean;
                }
                else
                {
                    searchPayload.sku = _code;
                }
            }
            // The query depends only on the forced-EAN option. Without it, the product is searched
            // by SKU. With it, the search is by EAN, and by SKU again when the EAN request returns
            // nothing.
            if (!Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
            {
                searchResult = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductSearchResponse.Rootobject>("warehouse/product/?sku={0}".Replace("{0}", _code), SendHelperREST.TypeREST.GET);
            }
            else
            {
                searchResult = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductSearchResponse.Rootobject>(string.Format("warehouse/product/?ean={0}", _ean), SendHelperREST.TypeREST.GET);
                if (searchResult == null)
                {
                    searchResult = erpConn.DoRequest<ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductSearchResponse.Rootobject>("warehouse/product/?sku={0}".Replace("{0}", _code), SendHelperREST.TypeREST.GET);
                }
            }


            // The first product is returned only when the search found one with a positive id.
            // Otherwise a new empty Product is returned, never null, so Export checks its id
            // instead.
            if (searchResult != null && searchResult.products.Count() > 0)
            {
                if (searchResult.products.FirstOrDefault().id > 0)
                {
                    return searchResult.products.FirstOrDefault();
                }
            }

            return new ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductSearchResponse.Product();
        }

        /// <summary>
        /// Removing is not supported; it reports false.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            return false;
        }
    }
}
