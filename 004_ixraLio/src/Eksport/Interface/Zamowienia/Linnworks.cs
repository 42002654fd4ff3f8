/*
 * Imports open orders from the Linnworks REST API and turns each one into a dok document that is
 * appended to Wyjscie.ListaZam.Dokumenty. Pobierz drives the whole flow. It authenticates,
 * resolves the stock location, loads country codes, builds a date filter and pages through open
 * orders. It then narrows them by the configured status, uses Check with CurrentOrders and
 * ErpOrders to skip orders that are already known, and builds addresses and lines for each
 * remaining order, optionally folding it into an earlier document with the same e-mail and source.
 * It finishes by flagging every document that shares an e-mail with another. Wejscie must be
 * filled before any call, and evLog collects messages across all calls.
 */
using bralaVik;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Linnworks.Filtering.Orders;
using ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using GetOrder = ixraLio.Eksport.Shops.Definitions.Linnworks.GetOrder;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Linnworks implementation of IZamowienia; apart from order download, Check and GetSeries, its
    /// members only log a message to evLog or return a fixed value.
    /// </summary>
    class Linnworks : IZamowienia
    {
        /// <summary>
        /// Settings read by every method: IdUstawienia tags each log entry, and Zam, MagazynId, Url
        /// and Aplikacja steer Pobierz.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Result holder; Pobierz both appends new documents to ListaZam.Dokumenty and searches
        /// that same list when grouping orders by e-mail.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Messages pile up here for the caller; nothing in this class clears the list between
        /// calls.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Orders already known locally, handed to CheckOrderImplementation.Check so that already
        /// imported orders are recognised.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }
        /// <summary>
        /// ERP-side orders, also handed to CheckOrderImplementation.Check, presumably used when ERP
        /// numbers are checked.
        /// </summary>
        public List<ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Every collection starts empty rather than null, so Check and the logging calls work
        /// before the caller assigns anything.
        /// </summary>
        public Linnworks()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }

        /// <summary>
        /// Returns are not supported: it logs an Information entry and returns an empty list, so
        /// callers never get null.
        /// </summary>
        public List<Documents.Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Information
            });

            return new List<Documents.Invoice>();
        }

        /// <summary>
        /// Tells the caller that this integration sends no order file.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return false;
        }

        /// <summary>
        /// Logs an Information entry and reports failure, so callers treat PZ transfer as
        /// unavailable for this shop.
        /// </summary>
        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Information,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }

        /// <summary>
        /// Picks the CheckOrderImplementation overload: with an id the order's numeric id takes
        /// part in the match. Pobierz always passes NumOrderId, so it always uses the first
        /// overload.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.GetValueOrDefault(), CurrentOrders, ErpOrders);
            else return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }

        /// <summary>
        /// Invoice export is not available; the call is logged as an Error and reported as failed.
        /// </summary>
        public bool Export(dok dok = null)
        {
            evLog.Add(new EventLogHelper
                {
                    ErrMsg = "Metoda eksportu faktur nie jest zaimplementowana!",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = string.Empty,
                    Type = EventType.Error
                });

            return false;
        }

        /// <summary>
        /// Logs an Error and returns an empty list instead of null, so callers can iterate safely.
        /// </summary>
        public List<Documents.Invoice> GetInvoice()
        {

            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda pobierania faktur nie jest zaimplementowana!",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Error
            });

            return new List<Documents.Invoice>();
        }

        /// <summary>
        /// Same pattern as GetInvoice: an Error entry and an empty receipt list.
        /// </summary>
        public List<Documents.Order> GetReceipts()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda pobierania paragonów nie jest zaimplementowana!",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Error
            });

            return new List<Documents.Order>();
        }

        /// <summary>
        /// Supplies a single placeholder series with Id 0 and no documents, so a series picker
        /// always has exactly one entry.
        /// </summary>
        public List<Documents.Series> GetSeries()
        {
            return new List<Documents.Series>()
            {
                new Documents.Series()
                {
                    Id = 0,
                    Name = "Brak",
                    Documents = string.Empty
                }
            };
        }

        /// <summary>
        /// These three capability flags all return false, telling callers that invoices and
        /// receipts cannot be added or fetched here.
        /// </summary>
        public bool IsAddInvoice()
        {
            return false;
        }

        public bool IsInvoice()
        {
            return false;
        }

        public bool IsReceipts()
        {
            return false;
        }

        /// <summary>
        /// Looks up one inventory item by its Linnworks item id through a POST to
        /// Inventory/GetInventoryItemById. It returns the response, which carries BarcodeNumber and
        /// PurchasePrice, or null when the request yields nothing.
        /// </summary>
        private GetItemEANResponse GetEAN(string id)
        {
            GetItemEANRequest request = new GetItemEANRequest
            {
                id = id
            };

            // Do pobrania przez cenę zakupu
            GetItemEANResponse Item = Shops.Linnworks.DoRequest<GetItemEANResponse>("Inventory/GetInventoryItemById", SendHelperREST.TypeREST.POST, false, request);
            // Waits 300 ms after every lookup. The lookup runs once per order line, so an import
            // with 50 lines needing it spends at least 15 seconds here.
            System.Threading.Thread.Sleep(300);

            if (Item != null)
            {
                return Item;
            }

            return null;
        }

        /// <summary>
        /// Downloads and converts orders. It returns true when every selected order converted and
        /// duplicate marking succeeded. It returns false at the first order that throws; documents
        /// added before that order stay in Wyjscie.
        /// </summary>
        public bool Pobierz()
        {
            // Serves as the 1 in the (1 + rate/100) gross multiplier used for grouped lines.
            int eng = 1;

            // Wymuś ponowne uwierzytelnienie
            Shops.Linnworks.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

            string LocationGuid = string.Empty;

            // ZamowieniaZPrzed counts days back from now, so it is negated: 7 gives AddDays(-7).
            int addDays = Wejscie.Zam.ZamowieniaZPrzed * -1;
            DateTime dataOd = DateTime.Now.AddDays(addDays);

            #region Pobranie magazynu Id

            // Finds the GUID of the warehouse whose numeric StockLocationIntId equals MagazynId.
            // If the call fails or nothing matches, LocationGuid stays empty and no
            // fulfilment-centre filter is applied.
            List<Location> StockLocations = Shops.Linnworks.DoRequest<List<Location>>("Inventory/GetStockLocations", SendHelperREST.TypeREST.GET, false);

            if (StockLocations != null && StockLocations.Count > 0)
            {
                foreach (Location location in StockLocations)
                {
                    if (location.StockLocationIntId == Wejscie.MagazynId)
                    {
                        LocationGuid = location.StockLocationId;

                        break;
                    }
                }
            }

            #endregion

            #region Pobierz kody krajów

            // Maps country names to codes for the address Kraj fields. "United States" is added as
            // "US" only when the service returned a non-empty dictionary without that key.
            Dictionary<string, string> CountryCodes = Shops.Linnworks.DoRequest<Dictionary<string, string>>("Inventory/GetCountryCodes", SendHelperREST.TypeREST.GET, false);
            if (CountryCodes != null && CountryCodes.Count > 0 && !CountryCodes.ContainsKey("United States"))
                CountryCodes.Add("United States", "US");

            #endregion

            #region Filtrowanie
            // The request pages 100 orders at a time from page 1; the property name "pageNumber"
            // is handed to DoListRequest along with this object.
            Filters f = new Filters();
            f.entriesPerPage = 100;
            f.pageNumber = 1;

            if (!string.IsNullOrWhiteSpace(LocationGuid))
            {
                // new Guid throws FormatException for text that is not a GUID. This runs outside
                // any try block, so such an error leaves Pobierz.
                f.fulfilmentCenter = new Guid(LocationGuid);
            }

            // The range starts at midnight dataOd days back and ends at 23:59:59 today. With
            // ZamowieniaZPrzed = 3, it covers three full days before today plus today itself.
            GetOrder.Datefield[] DateFields = new GetOrder.Datefield[]
            {
                    new GetOrder.Datefield()
                    {
                        // The dates are written year-month-day with a UTC time suffix appended,
                        // whatever the machine's culture setting.
                        DateFrom = dataOd.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "T00:00:00.000Z",
                        DateTo = DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "T23:59:59.000Z",
                        FieldCode = "GENERAL_INFO_DATE",
                        Type = "Range"
                    }
            };

            GetOrder.Filters f20 = new GetOrder.Filters
            {
                DateFields = DateFields
            };
            // Adds a text-field descriptor for the item barcode column to the filter next to the
            // date range.
            f20.TextFields = new GetOrder.Textfield[]
            {
                    new GetOrder.Textfield()
                    {
                        CanFilter = true,
                        CanSort = true,
                        Code = "ITEMS_BARCODE_NUMBER",
                        FieldType = "Text",
                        IsFilterOnly = false,
                        Name = "BarcodeNumber",
                        Visible = true
                    }
            };

            // The nested filter object travels as a JSON string inside f.filters rather than as a
            // nested object.
            string SerializedFilter = JsonConvert.SerializeObject(f20);

            f.filters = SerializedFilter;

            #endregion

            // Collects the orders from all requested pages into one list before any filtering.
            List<GetOrder.Datum> openOrders = Shops.Linnworks.DoListRequest<GetOrder.Orders, GetOrder.Datum>("Orders/GetOpenOrders", f, "pageNumber");

            #region Wyfiltrowane zamówienia na podstawie statusu z konfiguracji

            List<GetOrder.Datum> filteredOrders = null;
            // An empty Status or "0" keeps every order. Any other value is parsed: "-1",
            // non-numeric text and null all end up as 0. For example, "-1" keeps only orders whose
            // GeneralInfo.Status is 0, and "2" keeps status 2.
            if (Wejscie.Zam.Status != string.Empty && Wejscie.Zam.Status != "0")
            {
                int state = 0;
                Int32.TryParse(Wejscie.Zam.Status, out state);

                if (state == -1)
                    state = 0;

                filteredOrders = openOrders.Where(a => a.GeneralInfo.Status == state).ToList();
            }
            else filteredOrders = openOrders;

            #endregion

            // Each selected order either becomes a new document or adds its lines to an existing
            // one; orders already known are skipped unless Zam.Data says otherwise.
            foreach (var o in filteredOrders)
            {
                long nOrderId = o.NumOrderId;

                // Matches by ExternalReferenceNum plus the numeric order id; an o2.Id of 0 means
                // no existing order was found.
                ItIsOrder o2 = Check(o.GeneralInfo.ExternalReferenceNum, Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, nOrderId);
                // The document number prefers ReferenceNum, then SecondaryReference, then the
                // numeric id. With both references empty and NumOrderId 1234, order_number is
                // "1234".
                string order_number = (!string.IsNullOrEmpty(o.GeneralInfo?.ReferenceNum)) ? o.GeneralInfo?.ReferenceNum : (!string.IsNullOrEmpty(o.GeneralInfo?.SecondaryReference)) ? o.GeneralInfo?.SecondaryReference : nOrderId.ToString();

                // Converts the order if Check found nothing, or always when Zam.Data is anything
                // other than "0".
                if (o2.Id == 0 || Wejscie.Zam.Data != "0")
                {
                    try
                    {
                        // The source label becomes "Source - SubSource" when a sub-source exists,
                        // for example "A - B", and stays "A" otherwise. Grouping matches on this
                        // exact text.
                        string source = o.GeneralInfo.Source;

                        if (!string.IsNullOrWhiteSpace(o.GeneralInfo.SubSource))
                            source = string.Format("{0} - {1}", o.GeneralInfo.Source, o.GeneralInfo.SubSource);

                        /* Jeżeli email jest pusty to zamówienie grupujemy po zrodle dokumentu */
                        string mail = string.IsNullOrWhiteSpace(o.CustomerInfo.BillingAddress?.EmailAddress) ? o.CustomerInfo.Address.EmailAddress : o.CustomerInfo.BillingAddress.EmailAddress;

                        /* Sprawdzamy czy istnieje zamówienie o takim samym źródle i mailu */
                        dok aDok = Wyjscie.ListaZam.Dokumenty.Cast<dok>().Where(a => a.F_Mail == mail && a.ZrodloDokumentu == source).FirstOrDefault();

                        /* Jeżeli tak to dodajemy pozycje */
                        if (aDok != null && Wejscie.Zam.GroupByMail)
                        {
                            // Lines of the merged order continue the parent's numbering: if the
                            // parent already has 3 lines, the new ones get Ids 4, 5 and so on.
                            var line_id = aDok.Linie.Count + 1;

                            /* Dodajemy na początek zamówienie-matkę jeżeli jest pierwsze merge */
                            if (aDok.ManyOrders.Count == 0)
                            {
                                // On the first merge the parent's own number is recorded first,
                                // then the incoming order. After two merges ManyOrders holds the
                                // parent, the second and the third order, in that order.
                                aDok.ManyOrders.Add(new dok.GroupNumber() { ID = aDok.Id, Number = aDok.Numer, GUID = aDok.GUID });
                                /* Dodajemy od razu drugi numer do grupującego */
                                aDok.ManyOrders.Add(new dok.GroupNumber() { ID = nOrderId, Number = order_number, GUID = o.OrderId });
                            }
                            else aDok.ManyOrders.Add(new dok.GroupNumber() { ID = nOrderId, Number = order_number, GUID = o.OrderId });

                            // Each line keeps the incoming order's NumOrderId in Dokument, so
                            // lines from different orders can still be told apart within the
                            // parent.
                            foreach (var lo in o.Items) //nowe linie zamowienia
                            {
                                // Produkt is the first four bytes of the ItemId GUID read as
                                // Int32. Prices are per unit: Cost 30, CostIncTax 36.90, Quantity
                                // 3 and parent Kurs 1 give CenaNetto 10.00, CenaBrutto 12.30 and
                                // Wartosc 36.90. Quantity 0 or a non-GUID ItemId throws, which the
                                // catch below turns into a false result. TaxRate 23 gives VatW
                                // 0.23.
                                dok_line l = new dok_line
                                {
                                    Id = (long)line_id,
                                    Dokument = nOrderId,
                                    Produkt = (long)BitConverter.ToInt32(new Guid(lo.ItemId).ToByteArray(), 0) /* Zwraca unikalny identyfikator typu Int */,
                                    Nazwa = (!string.IsNullOrEmpty(lo.ItemName)) ? lo.ItemName : lo.ChannelTitle,
                                    Symbol = (!string.IsNullOrEmpty(lo.SKU)) ? lo.SKU : lo.ChannelSKU,
                                    CenaNetto = Math.Round(lo.Cost.GetValueOrDefault() / (decimal)lo.Quantity, 2),
                                    CenaBrutto = Math.Round(lo.CostIncTax.GetValueOrDefault() / (decimal)lo.Quantity / aDok.Kurs, 2),
                                    CenaZakupu = (decimal)0.00,
                                    Ilosc = (decimal)lo.Quantity,
                                    Wartosc = lo.CostIncTax.GetValueOrDefault(),
                                    Jms = "szt.",
                                    Rabat = lo.Discount.ToString(),
                                    Vat = 0,
                                    VatS = Math.Round(lo.TaxRate.GetValueOrDefault(), 2).ToString(),
                                    VatW = Math.Round(lo.TaxRate.GetValueOrDefault(), 2) / 100
                                };

                                // For the Wapro2sklep application, any discount text other than
                                // exactly "0" gets a minus sign in front, so "5" becomes "-5".
                                if (l.Rabat != "0" && Wejscie.Aplikacja == "Wapro2sklep")
                                {
                                    decimal aRabat = new decimal();
                                    decimal.TryParse(l.Rabat, out aRabat);
                                    l.Rabat = "-" + l.Rabat;
                                }

                                // A missing barcode becomes an empty string rather than null,
                                // which the emptiness checks below rely on.
                                l.EAN = (!string.IsNullOrEmpty(lo.BarcodeNumber)) ? lo.BarcodeNumber : string.Empty;
                                // In the grouped path the item lookup runs only for lines without
                                // a barcode, and the purchase price can replace prices only
                                // through that lookup. Lines that already carry a barcode keep the
                                // order's own prices.
                                if (Wejscie.Zam.GetPurchasePrice)
                                {
                                    if (string.IsNullOrEmpty(l.EAN))
                                    {
                                        GetItemEANResponse GetItemEANResult = GetEAN(lo.ItemId);

                                        if (GetItemEANResult != null && !string.IsNullOrEmpty(GetItemEANResult.BarcodeNumber))
                                        {
                                            l.EAN = GetItemEANResult.BarcodeNumber;

                                            if (Wejscie.Zam.SetPurchasePrice)
                                            {
                                                if (GetItemEANResult.PurchasePrice != null && GetItemEANResult.PurchasePrice > 0)
                                                {
                                                    // With PurchasePrice 10, TaxRate 23 and Quantity 2,
                                                    // this gives CenaNetto 10.00, CenaBrutto 12.30 (10 ×
                                                    // 1.23) and Wartosc 20.00 (net price × quantity).
                                                    // The discount is reset to "0" because the price now
                                                    // comes from the purchase price.
                                                    l.CenaNetto = Math.Round((decimal)GetItemEANResult.PurchasePrice, 2);
                                                    l.CenaBrutto = Math.Round((decimal)GetItemEANResult.PurchasePrice * (eng + lo.TaxRate.GetValueOrDefault() / 100), 2);
                                                    l.CenaZakupu = (decimal)GetItemEANResult.PurchasePrice;
                                                    l.Wartosc = Math.Round((decimal)GetItemEANResult.PurchasePrice * (decimal)lo.Quantity, 2);

                                                    l.Rabat = "0";
                                                }
                                            }
                                        }
                                    }
                                }

                                // The line goes onto the parent document found by e-mail and
                                // source; no new document is created for the merged order.
                                aDok.Linie.Add(l);
                                line_id++;
                            }
                        }
                        else
                        {
                            // No matching document, or grouping is switched off: build a complete
                            // new document with its addresses and lines.
                            dok aDokument = new dok();
                            dok_line aLine = new dok_line();
                            dok_cecha aFeature = new dok_cecha();
                            adres aAdress = new adres();

                            // When Check found an existing order, its id is kept as the foreign
                            // key; otherwise the key is empty.
                            aDokument.KluczObcy = (o2.Id > 0) ? o2.Id.ToString() : string.Empty;
                            aDokument.Id = nOrderId;
                            aDokument.Licznik = "0";
                            aDokument.Numer = order_number;
                            aDokument.GUID = o.OrderId;
                            // Both dates use DateTime.ToString() without a format, so their text
                            // follows the current culture.
                            aDokument.Data = o.GeneralInfo.ReceivedDate.ToString();
                            aDokument.DataRz = o.GeneralInfo.ReceivedDate.ToString();
                            aDokument.Klient = 0;
                            aDokument.User = 0;
                            aDokument.Platnosc = 0;
                            aDokument.PlatnoscDni = 0;
                            aDokument.Bank = "-";
                            aDokument.Konto = "-";
                            aDokument.Host = "127.0.0.1";
                            // This starting total is replaced by the running sum of line values
                            // inside the line loop whenever the order has items.
                            aDokument.Suma = o.TotalsInfo.TotalCharge;
                            // A Linnworks status of 0 is stored as -1, mirroring the status filter
                            // where "-1" selects status 0; every other status passes through
                            // unchanged.
                            aDokument.Status = (o.GeneralInfo.Status == 0) ? -1 : o.GeneralInfo.Status;
                            aDokument.Widok = 1;
                            aDokument.Waluta = o.TotalsInfo.Currency;
                            // A missing conversion rate (0) becomes 1, so the per-unit and
                            // shipping prices divided by Kurs below never divide by zero.
                            aDokument.Kurs = (o.TotalsInfo.ConversionRate == default(decimal)) ? 1 : o.TotalsInfo.ConversionRate;
                            aDokument.Prefix = string.Empty;
                            // The postal service name is the delivery text, and the tracking
                            // number is stored as the pickup point and later copied into each
                            // address's DeliveryPoint.
                            aDokument.Dok_DostawaTekst = o.ShippingInfo.PostalServiceName;
                            aDokument.Dok_PunktOdbioru = o.ShippingInfo.TrackingNumber;
                            aDokument.Dok_Paczkomat = string.Empty;
                            aDokument.ZrodloDokumentu = o.GeneralInfo.Source;

                            if (!string.IsNullOrWhiteSpace(o.GeneralInfo.SubSource))
                            {
                                aDokument.ZrodloDokumentu = string.Format("{0} - {1}", o.GeneralInfo.Source, o.GeneralInfo.SubSource);
                            }

                            aDokument.NumerTransakcji = string.Empty;

                            // With no billing company the document is a receipt ("paragon") named
                            // after the person; otherwise it is an invoice named after the
                            // company.
                            if (string.IsNullOrWhiteSpace(o.CustomerInfo.BillingAddress?.Company))
                            {
                                aDokument.F_Nazwa = (!string.IsNullOrEmpty(o.CustomerInfo.BillingAddress?.FullName)) ? o.CustomerInfo.BillingAddress?.FullName : o.CustomerInfo.Address.FullName;

                                /* Paragon */
                                aDokument.F_NIP = string.Empty;
                                aDokument.Dok_Dokument = "paragon";

                                // The name is split on single spaces. "Aa Bb Cc" gives Imie "Aa"
                                // and Nazwisko "Bb Cc". A one-word name "Aa" has the same first
                                // and last token, so both Imie and Nazwisko become "Aa".
                                string[] fullName = aDokument.F_Nazwa.Trim().Split(' ');
                                string imie = fullName.FirstOrDefault();
                                string nazwisko = fullName.LastOrDefault();
                                string nazwaNazwisko = string.Join(" ", fullName);

                                if (imie != null)
                                    aDokument.Uzytkownik.Imie = imie.Trim();

                                if (nazwaNazwisko != null && nazwaNazwisko.Length > 0)
                                {
                                    if (imie.Trim() == nazwisko.Trim())
                                        aDokument.Uzytkownik.Nazwisko = nazwisko;
                                    else aDokument.Uzytkownik.Nazwisko = string.Join(" ", fullName.Skip(1)).Trim();
                                }

                            }
                            else
                            {
                                /* Faktura */
                                aDokument.F_Nazwa = o.CustomerInfo.BillingAddress.Company;
                                // The invoice path leaves the tax number empty; it is not read
                                // from the order.
                                aDokument.F_NIP = "";
                                aDokument.Dok_Dokument = "faktura";
                            }

                            // F_Mail is the key for both the grouping lookup and the duplicate
                            // marking at the end, using the billing e-mail when present and the
                            // shipping one otherwise.
                            aDokument.F_Mail = mail;

                            aDokument.F_REGON = string.Empty;
                            // The phone comes from the billing address, falling back to the
                            // shipping address when the billing phone is blank.
                            aDokument.F_Telefon = (string.IsNullOrWhiteSpace(o.CustomerInfo.BillingAddress?.PhoneNumber)) ? o.CustomerInfo.Address.PhoneNumber : o.CustomerInfo.BillingAddress?.PhoneNumber;
                            aDokument.F_Faks = string.Empty;
                            aDokument.F_Zrodlo = "0";
                            aDokument.F_KluczObcy = "0";
                            aDokument.F_Modyfikacja = string.Empty;
                            aDokument.F_Dodanie = string.Empty;
                            aDokument.Uwaga = string.Empty;
                            aDokument.KGO = string.Empty;
                            string PaymentMethod = string.Empty;

                            aDokument.Platnosc = 0;
                            // The payment method is kept only as text; the numeric payment code
                            // stays 0.
                            aDokument.PlatnoscTekst = o.TotalsInfo.PaymentMethod;

                            string order_country = string.Empty;

                            // Without a billing address, all three address records (Typ 1, 2 and
                            // 3) are built from the shipping address. A country name found in
                            // CountryCodes is replaced by its code, for example "United States" by
                            // "US"; an unknown name is kept as it stands.
                            if (o.CustomerInfo.BillingAddress == null)
                            {
                                /* Dostawa */
                                order_country = string.Empty;

                                if (!string.IsNullOrEmpty(o.CustomerInfo.Address.Country) && CountryCodes.ContainsKey(o.CustomerInfo.Address.Country))
                                    order_country = CountryCodes[o.CustomerInfo.Address.Country].ToString();

                                aAdress = new adres();

                                aAdress.Typ = "1";
                                aAdress.Id = nOrderId;
                                aAdress.Dokument = nOrderId.ToString();
                                // The three address lines are joined with spaces and followed by a
                                // comma. Address1 "Main 1" with the other two empty gives "Main 1
                                // ,".
                                aAdress.Ulica = string.Format("{0} {1} {2},", o.CustomerInfo.Address.Address1, o.CustomerInfo.Address.Address2, o.CustomerInfo.Address.Address3);
                                aAdress.Kod = o.CustomerInfo.Address.PostCode;
                                aAdress.Miasto = o.CustomerInfo.Address.Town;
                                // Only an exactly empty Company string selects FullName as the
                                // name; any other value, null included, sets Company to true and
                                // uses that value.
                                aAdress.Company = (o.CustomerInfo.Address.Company != string.Empty) ? true : false;
                                aAdress.Nazwa = (o.CustomerInfo.Address.Company != string.Empty) ? o.CustomerInfo.Address.Company : o.CustomerInfo.Address.FullName;
                                aAdress.Telefon = o.CustomerInfo.Address.PhoneNumber;

                                aAdress.Imie = string.Empty;
                                aAdress.Nazwisko = string.Empty;
                                aAdress.NIP = string.Empty;
                                aAdress.DeliveryPoint = aDokument.Dok_PunktOdbioru;
                                aAdress.Numer = string.Empty;
                                aAdress.Lokal = string.Empty;
                                aAdress.Kraj = (!string.IsNullOrEmpty(order_country)) ? order_country : o.CustomerInfo.Address.Country;
                                aDokument.Adresy.Add(aAdress);

                                /* Rozszerzone o dane z wysyłki */
                                aAdress = new adres();

                                // The Typ 2 record repeats the shipping data, so each document
                                // always carries three address records.
                                aAdress.Typ = "2";
                                aAdress.Id = nOrderId;
                                aAdress.Dokument = nOrderId.ToString();
                                aAdress.Ulica = string.Format("{0} {1} {2},", o.CustomerInfo.Address.Address1, o.CustomerInfo.Address.Address2, o.CustomerInfo.Address.Address3);
                                aAdress.Kod = o.CustomerInfo.Address.PostCode;
                                aAdress.Miasto = o.CustomerInfo.Address.Town;
                                aAdress.Company = (o.CustomerInfo.Address.Company != string.Empty) ? true : false;
                                aAdress.Nazwa = (o.CustomerInfo.Address.Company != string.Empty) ? o.CustomerInfo.Address.Company : o.CustomerInfo.Address.FullName;
                                aAdress.Telefon = o.CustomerInfo.Address.PhoneNumber;
                                aAdress.Imie = string.Empty;
                                aAdress.Nazwisko = string.Empty;
                                aAdress.NIP = string.Empty;
                                aAdress.DeliveryPoint = aDokument.Dok_PunktOdbioru;
                                aAdress.Numer = string.Empty;
                                aAdress.Lokal = string.Empty;
                                aAdress.Kraj = (!string.IsNullOrEmpty(order_country)) ? order_country : o.CustomerInfo.Address.Country;
                                aDokument.Adresy.Add(aAdress);

                                aAdress = new adres();

                                // The Typ 3 record also repeats the shipping data in this path.
                                aAdress.Typ = "3";
                                aAdress.Id = nOrderId;
                                aAdress.Dokument = nOrderId.ToString();
                                aAdress.Ulica = string.Format("{0} {1} {2},", o.CustomerInfo.Address.Address1, o.CustomerInfo.Address.Address2, o.CustomerInfo.Address.Address3);
                                aAdress.Kod = o.CustomerInfo.Address.PostCode;
                                aAdress.Miasto = o.CustomerInfo.Address.Town;
                                aAdress.Company = (o.CustomerInfo.Address.Company != string.Empty) ? true : false;
                                aAdress.Nazwa = (o.CustomerInfo.Address.Company != string.Empty) ? o.CustomerInfo.Address.Company : o.CustomerInfo.Address.FullName;
                                aAdress.Telefon = o.CustomerInfo.Address.PhoneNumber;
                                aAdress.Imie = string.Empty;
                                aAdress.Nazwisko = string.Empty;
                                aAdress.NIP = string.Empty;
                                aAdress.DeliveryPoint = aDokument.Dok_PunktOdbioru;
                                aAdress.Numer = string.Empty;
                                aAdress.Lokal = string.Empty;
                                aAdress.Kraj = (!string.IsNullOrEmpty(order_country)) ? order_country : o.CustomerInfo.Address.Country;
                                aDokument.Adresy.Add(aAdress);
                            }
                            else
                            {
                                // With a billing address present, Typ 1 and Typ 2 come from the
                                // billing address, with the country looked up separately, and Typ
                                // 3 comes from the shipping address.
                                order_country = string.Empty;
                                /* Adres płatnika */
                                if (!string.IsNullOrEmpty(o.CustomerInfo.BillingAddress.Country) && CountryCodes.ContainsKey(o.CustomerInfo.BillingAddress.Country))
                                    order_country = (string)CountryCodes[o.CustomerInfo.BillingAddress.Country].ToString();

                                // This Typ 1 record takes only Address1 as the street and leaves
                                // Company, Nazwa, Kraj and DeliveryPoint at their constructor
                                // values.
                                aAdress.Typ = "1";
                                aAdress.Id = nOrderId;
                                aAdress.Dokument = nOrderId.ToString();
                                aAdress.Ulica = o.CustomerInfo.BillingAddress.Address1;
                                aAdress.Kod = o.CustomerInfo.BillingAddress.PostCode;
                                aAdress.Miasto = o.CustomerInfo.BillingAddress.Town;
                                aAdress.NIP = string.Empty;
                                aAdress.Telefon = o.CustomerInfo.BillingAddress.PhoneNumber;
                                aAdress.Numer = string.Empty;
                                aAdress.Lokal = string.Empty;
                                aDokument.Adresy.Add(aAdress);

                                /* Rozszerzone o dane z wysyłki */
                                aAdress = new adres();
                                // The Typ 2 record ends up with all three billing lines, because
                                // the formatted street assignment replaces the plain Address1 one.
                                aAdress.Typ = "2";
                                aAdress.Id = nOrderId;
                                aAdress.Dokument = nOrderId.ToString();
                                aAdress.Ulica = o.CustomerInfo.BillingAddress.Address1;
                                aAdress.Ulica = string.Format("{0} {1} {2},", o.CustomerInfo.BillingAddress.Address1, o.CustomerInfo.BillingAddress.Address2, o.CustomerInfo.BillingAddress.Address3);
                                aAdress.Kod = o.CustomerInfo.BillingAddress.PostCode;
                                aAdress.Miasto = o.CustomerInfo.BillingAddress.Town;
                                aAdress.Company = (!string.IsNullOrEmpty(o.CustomerInfo.BillingAddress.Company));
                                aAdress.Nazwa = (!string.IsNullOrEmpty(o.CustomerInfo.BillingAddress.Company)) ? o.CustomerInfo.BillingAddress.Company : o.CustomerInfo.BillingAddress.FullName;
                                aAdress.NIP = o.CustomerInfo.BillingAddress.Company;
                                aAdress.Telefon = o.CustomerInfo.BillingAddress.PhoneNumber;
                                aAdress.Imie = string.Empty;
                                aAdress.Nazwisko = string.Empty;
                                aAdress.Numer = string.Empty;
                                aAdress.Lokal = string.Empty;
                                aAdress.Kraj = (!string.IsNullOrEmpty(order_country)) ? order_country : o.CustomerInfo.BillingAddress.Country;
                                aDokument.Adresy.Add(aAdress);

                                /* Adres dostawy */
                                order_country = string.Empty;

                                // The country code is looked up again for the shipping address,
                                // because it may differ from the billing country.
                                if (CountryCodes.ContainsKey(o.CustomerInfo.Address.Country))
                                    order_country = CountryCodes[o.CustomerInfo.Address.Country].ToString();

                                aAdress = new adres();
                                // Typ 3 is the delivery address and carries the tracking number as
                                // DeliveryPoint.
                                aAdress.Typ = "3";
                                aAdress.Id = nOrderId;
                                aAdress.Dokument = nOrderId.ToString();
                                aAdress.Ulica = string.Format("{0} {1} {2},", o.CustomerInfo.Address.Address1, o.CustomerInfo.Address.Address2, o.CustomerInfo.Address.Address3);
                                aAdress.Kod = o.CustomerInfo.Address.PostCode;
                                aAdress.Miasto = o.CustomerInfo.Address.Town;
                                aAdress.Company = (o.CustomerInfo.Address.Company != string.Empty) ? true : false;
                                aAdress.Nazwa = (o.CustomerInfo.Address.Company != string.Empty) ? o.CustomerInfo.Address.Company : o.CustomerInfo.Address.FullName;
                                aAdress.Telefon = o.CustomerInfo.Address.PhoneNumber;
                                aAdress.Imie = string.Empty;
                                aAdress.Nazwisko = string.Empty;
                                aAdress.NIP = string.Empty;
                                aAdress.DeliveryPoint = aDokument.Dok_PunktOdbioru;
                                aAdress.Numer = string.Empty;
                                aAdress.Lokal = string.Empty;
                                aAdress.Kraj = (!string.IsNullOrEmpty(order_country)) ? order_country : o.CustomerInfo.Address.Country;
                                aDokument.Adresy.Add(aAdress);
                            }

                            // VAT keeps its starting value of 0 throughout this method and only
                            // feeds the shipping line when VATDostawa is set.
                            decimal VAT = 0;
                            // Item lines are numbered from 1, and the shipping line takes the next
                            // number after the last item.
                            int nLp = 1;

                            // Running total of line values; it ends up as the document's Suma.
                            decimal wartoscZamowienia = 0;
                            foreach (var lo in o.Items) //nowe linie zamowienia
                            {
                                aLine = new dok_line();

                                aLine.Id = (long)nLp;
                                aLine.Dokument = nOrderId;
                                aLine.Produkt = (long)BitConverter.ToInt32(new Guid(lo.ItemId).ToByteArray(), 0) /* Zwraca unikalny identyfikator typu Int */;
                                aLine.Nazwa = (!string.IsNullOrEmpty(lo.ItemName)) ? lo.ItemName : lo.ChannelTitle;
                                aLine.Symbol = (!string.IsNullOrEmpty(lo.SKU)) ? lo.SKU : lo.ChannelSKU;
                                // Same per-unit formulas as in the grouped path, but the division
                                // uses this document's own Kurs.
                                aLine.CenaNetto = Math.Round(lo.Cost.GetValueOrDefault() / (decimal)lo.Quantity, 2);
                                aLine.CenaBrutto = Math.Round(lo.CostIncTax.GetValueOrDefault() / (decimal)lo.Quantity / aDokument.Kurs, 2);
                                aLine.CenaZakupu = (decimal)0.00;
                                aLine.Ilosc = (decimal)lo.Quantity;
                                aLine.Wartosc = lo.CostIncTax.GetValueOrDefault();
                                aLine.Jms = "szt.";
                                aLine.Rabat = lo.Discount.ToString();
                                aLine.Vat = 0;
                                aLine.VatS = Math.Round(lo.TaxRate.GetValueOrDefault(), 2).ToString();
                                aLine.VatW = Math.Round(lo.TaxRate.GetValueOrDefault(), 2) / 100;

                                // Same Wapro2sklep rule as in the grouped path: a non-"0" discount
                                // gets a minus sign.
                                if (aLine.Rabat != "0" && Wejscie.Aplikacja == "Wapro2sklep")
                                {
                                    decimal aRabat = new decimal();
                                    decimal.TryParse(aLine.Rabat, out aRabat);
                                    aLine.Rabat = "-" + aLine.Rabat;
                                }

                                aLine.EAN = (!string.IsNullOrEmpty(lo.BarcodeNumber)) ? lo.BarcodeNumber : string.Empty;
                                // Here the lookup also runs for lines that already have a barcode
                                // whenever SetPurchasePrice is on. The fetched barcode fills EAN
                                // only when it was empty.
                                if (Wejscie.Zam.GetPurchasePrice)
                                {
                                    if (string.IsNullOrEmpty(aLine.EAN)
                                        || Wejscie.Zam.SetPurchasePrice)
                                    {
                                        GetItemEANResponse GetItemEANResult = GetEAN(lo.ItemId);

                                        if (GetItemEANResult != null)
                                        {
                                            if (!string.IsNullOrEmpty(GetItemEANResult.BarcodeNumber) && string.IsNullOrEmpty(aLine.EAN))
                                                aLine.EAN = GetItemEANResult.BarcodeNumber;

                                            if (Wejscie.Zam.SetPurchasePrice && GetItemEANResult != null)
                                            {
                                                if (GetItemEANResult.PurchasePrice != null && GetItemEANResult.PurchasePrice > 0)
                                                {
                                                    // With PurchasePrice 10, TaxRate 23 and Quantity 2:
                                                    // CenaNetto 10.00, CenaBrutto 12.30 and Wartosc
                                                    // 24.60, because here the value is gross price ×
                                                    // quantity.
                                                    aLine.CenaNetto = Math.Round((decimal)GetItemEANResult.PurchasePrice, 2);
                                                    aLine.CenaBrutto = Math.Round((decimal)GetItemEANResult.PurchasePrice * (1 + lo.TaxRate.GetValueOrDefault() / 100), 2);
                                                    aLine.CenaZakupu = (decimal)GetItemEANResult.PurchasePrice;
                                                    aLine.Wartosc = aLine.CenaBrutto * aLine.Ilosc;
                                                    aLine.Rabat = "0";
                                                }
                                            }
                                        }
                                    }
                                }

                                // After each line Suma equals the sum of line values so far: lines
                                // of 36.90 and 24.60 leave Suma at 61.50. The shipping line added
                                // later is not included.
                                wartoscZamowienia = wartoscZamowienia + aLine.Wartosc;
                                if (wartoscZamowienia != aDokument.Suma) aDokument.Suma = wartoscZamowienia;

                                aDokument.Linie.Add(aLine);
                                nLp++;
                            }

                            /* Linia z kosztami wysyłki */
                            decimal price = o.TotalsInfo.PostageCost;

                            // A shipping line is added when postage was charged or when
                            // DostawaZero asks for it even at zero cost. The price is converted by
                            // Kurs: PostageCost 20 with Kurs 4 gives 5.00.
                            if (price > (decimal)0 || Wejscie.Zam.DostawaZero) //czy zamowienie mialo doliczone jakies koszty wysylki
                            {
                                price = Math.Round((decimal)(price / aDokument.Kurs), 2);
                                aLine = new dok_line();
                                aLine.Id = (long)nLp;
                                aLine.Dokument = nOrderId;
                                aLine.Produkt = 0;
                                // The line is marked as a service with Produkt 0, so it carries no
                                // catalogue item.
                                aLine.CzyUsluga = true;
                                aLine.Opis = aDokument.Dok_DostawaTekst;
                                aLine.Nazwa = "Koszty dostawy";
                                aLine.Symbol = "Koszty Dostawy";
                                aLine.CenaNetto = Convert.ToDecimal(price / 1);
                                aLine.CenaBrutto = price;
                                aLine.CenaZakupu = 0;
                                aLine.Ilosc = 1;
                                aLine.Wartosc = price;

                                // With VATDostawa the rate comes from VAT, which is 0 here, so the
                                // symbol reads "Koszty Dostawy 0" and VatW is 0.
                                if (Wejscie.Zam.VATDostawa)
                                {
                                    aLine.VatS = VAT.ToString();
                                    aLine.VatW = VAT / 100;
                                    aLine.Symbol = string.Format("Koszty Dostawy {0}", VAT);
                                }
                                else
                                {
                                    aLine.Vat = 0;
                                    aLine.VatS = price.ToString();
                                    aLine.VatW = price / 100;
                                }

                                aLine.JM = 0;
                                aLine.Jms = "szt.";
                                aDokument.Linie.Add(aLine);
                            }

                            // Only documents built in this branch are appended; grouped orders
                            // have already written their lines into an existing document.
                            Wyjscie.ListaZam.Dokumenty.Add(aDokument);
                        }
                    }
                    catch (Exception e)
                    {
                        // Any error while converting one order, such as a bad GUID, a zero
                        // quantity or missing customer data, is logged with the order's number. It
                        // then ends the whole import with false, and later orders are not
                        // processed.
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = string.Format("Błąd przy pobieraniu zamówienia nr {1}. Opis błędu: {0}", e.Message, nOrderId),
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = e.StackTrace,
                            Type = EventType.Error
                        });

                        return false;
                    }
                }
            }

            #region Oznacz duble

            try
            {
                // Collects every non-blank e-mail that appears on more than one document in the
                // output, including documents left over from earlier calls.
                List<string> MailWithManyOrders = Wyjscie.ListaZam.Dokumenty.Cast<dok>().Where(a => !string.IsNullOrWhiteSpace(a.F_Mail))
                    .GroupBy(a => a.F_Mail)
                    .Where(a => a.Count() > 1)
                    .Select(a => a.Key).ToList();

                if (MailWithManyOrders.Count > 0)
                {
                    // Every document with such an e-mail is flagged Merged. For example, if two of
                    // three documents share an address, those two are flagged and the third is
                    // not. Orders already folded into one document count only once.
                    foreach (var mail in MailWithManyOrders)
                    {
                        List<dok> orders = Wyjscie.ListaZam.Dokumenty.Cast<dok>().Where(a => a.F_Mail == mail).ToList();
                        if (orders.Count > 0)
                        {
                            orders.ForEach(fi =>
                            {
                                fi.Merged = true;
                            });
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd przy sprawdzaniu dublowanych zamówień. Opis błędu: {0}", exc.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = exc.StackTrace,
                    Type = EventType.Error
                });

                // A failure during marking is logged and reported as false, but the converted
                // documents stay in Wyjscie.
                return false;
            }

            #endregion

            // Reached only when every selected order converted and the marking finished.
            return true;
        }

        /// <summary>
        /// Order removal is not available; the call is logged as an Error and reported as failed.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda usuwania zamówień nie jest zaimplementowana!",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Error
            });

            return false;
        }

        /// <summary>
        /// Adding invoices is not available; the call logs an Error and returns false.
        /// </summary>
        public bool SetInvoice(InputInvoice input)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda dodawania faktur nie jest zaimplementowana!",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Error
            });

            return false;
        }

        /// <summary>
        /// Adding receipts is not available; the call logs an Error and returns false.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda dodawania paragonów nie jest zaimplementowana!",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Error
            });

            return false;
        }
    }
}
