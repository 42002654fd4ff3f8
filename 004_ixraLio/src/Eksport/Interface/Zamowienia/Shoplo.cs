/*
 * Pulls orders from a Shoplo store over its HTTP API and turns each one into an ERP document (dok)
 * with a header, buyer data, three addresses, product lines and an optional shipping line. Pobierz
 * reads the shop currency, fetches orders page by page from a start date, skips cancelled ones,
 * asks Check whether each is already known and collects the built documents in Wyjscie.ListaZam.
 * GetInvoice and GetReceipts fetch orders the same way, split them by billing tax id and reuse
 * BuildZam for totals and lines. Connector errors and caught exceptions go to evLog rather than to
 * the caller. Settings come from Wejscie.Zam.
 */
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.objekty.ShopEngines.Shoplo;
using ixraLio.objekty.ShopEngines.Shoplo.Responses;
using System;
using System.Collections.Generic;
using System.Linq;
using static bralaVik.Helpers.DateTimeHelper;
using Order = ixraLio.objekty.ShopEngines.Shoplo.Responses.Order;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    internal class Shoplo : ShoploConnectableWithInput, IZamowienia
    {
        private output _wyjscie;

        /// <summary>
        /// Collects every error, exception and information entry this class produces, each tagged
        /// with Wejscie.IdUstawienia; this class never clears it, so entries pile up across calls
        /// on one instance.
        /// </summary>
        private List<EventLogHelper> _evLog;

        /// <summary>
        /// Check hands this list and ErpOrders to CheckOrderImplementation, so whatever they hold
        /// when Pobierz runs decides which orders count as already known; both start empty in the
        /// constructor.
        /// </summary>
        private List<ixraLio.Data.zamowienia> _currentOrders;

        private List<ERPOrders> _erpOrders;

        public output Wyjscie
        {
            get => _wyjscie;
            set => _wyjscie = value;
        }

        public List<EventLogHelper> evLog
        {
            get => _evLog;
            set => _evLog = value;
        }

        public List<ixraLio.Data.zamowienia> CurrentOrders
        {
            get => _currentOrders;
            set => _currentOrders = value;
        }

        public List<ERPOrders> ErpOrders
        {
            get => _erpOrders;
            set => _erpOrders = value;
        }

        /// <summary>
        /// Creates fresh, empty input, output and lists so every public property is non-null before
        /// the caller fills Wejscie and the order lists.
        /// </summary>
        public Shoplo() : base()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<ixraLio.Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }

        /// <summary>
        /// Capability flag read by the calling export code: receipts are reported as supported.
        /// </summary>
        public bool IsReceipts()
        {
            return true;
        }

        public bool IsAddInvoice()
        {
            return false;
        }
        /// <summary>
        /// Offers a single document series with Id 0 and an empty document filter.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>()
            {
               new Series {
                  Id = 0,
                  Name = "Paragony",
                  Documents = string.Empty
               }
            };
        }

        public bool SetInvoice(InputInvoice input)
        {
            return false;
        }

        public bool IsInvoice()
        {
            return true;
        }

        /// <summary>
        /// Accepts the receipt input without storing or sending it and reports success.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            return true;
        }

        /// <summary>
        /// Builds invoice records for orders whose billing address carries a tax id, or for every
        /// fetched order when Wejscie.Zam.OnlyInvoice is set. Each order first goes through
        /// BuildZam with an unknown ERP id (0) and PLN currency; that document supplies the totals
        /// and items, while the raw order supplies addresses, dates and numbers.
        /// </summary>
        public List<Invoice> GetInvoice()
        {
            // The exchange rate stays 1 for every invoice; currency_code is copied from the order
            // with no conversion.
            int kurs_pl = 1;
            List<Invoice> faktury = new List<Invoice>();

            foreach (Order zamowienie in PobierzFaktury())
            {
                if ((zamowienie.billing_address != null && zamowienie.billing_address.tax_id != null) || Wejscie.Zam.OnlyInvoice)
                {
                    dok erpZam = BuildZam(zamowienie, new ItIsOrder() { Id = 0, IsOrder = false }, "PLN");
                    // A date that fails to parse leaves DateTime.MinValue, which then feeds
                    // date_add, date_sell, month 1 and year 1.
                    DateTime.TryParse(zamowienie.order_date, out DateTime dataFaktury);
                    DateTime.TryParse(zamowienie.payment_date, out DateTime dataZaplacenia);
                    // SumaNetto is held as text on the document; text that does not parse gives a
                    // net total of 0.
                    decimal.TryParse(erpZam.SumaNetto, out decimal sumaNetto);
                    // Address fields prefer the billing address and fall back to the customer
                    // record when a billing field is null, while company name and tax id fall back
                    // to empty text; invoice_id and order_id both hold the shop order id.
                    Invoice faktura = new Invoice
                    {
                        correcting_data = false,
                        correcting_items = false,
                        correcting_reason = string.Empty,
                        correcting_to_invoice_id = 0,
                        currency = zamowienie.currency_code,
                        date_add = dataFaktury.DateTimeToUnixTimestamp(),
                        date_pay_to = dataZaplacenia.DateTimeToUnixTimestamp(),
                        date_sell = dataFaktury.DateTimeToUnixTimestamp(),
                        ErpId = 0,
                        exchange_currency = "",
                        exchange_date = "",
                        exchange_info = "",
                        exchange_rate = kurs_pl,
                        invoice_address = zamowienie.billing_address.address1 ?? zamowienie.customer.address1 ?? string.Empty,
                        invoice_city = zamowienie.billing_address.city ?? zamowienie.customer.city,
                        invoice_company = zamowienie.billing_address.name ?? string.Empty,
                        invoice_postcode = zamowienie.billing_address.zip_code ?? zamowienie.customer.zip_code,
                        invoice_country = zamowienie.billing_address.country ?? zamowienie.customer.country,
                        invoice_country_code = zamowienie.billing_address.country_code ?? zamowienie.customer.country_code,
                        invoice_nip = zamowienie.billing_address.tax_id ?? string.Empty,
                        invoice_id = zamowienie.id,
                        invoice_fullname = zamowienie.billing_address.name ?? zamowienie.customer.full_name,
                        items = new Item[erpZam.Linie.Count],
                        month = dataFaktury.Month,
                        number = zamowienie.order_number,
                        OrderEmo = erpZam,
                        order_id = zamowienie.id,
                        payment = zamowienie.payment_name,
                        postfix = string.Empty,
                        seller = string.Empty,
                        sub_id = 0,
                        total_price_brutto = erpZam.Suma,
                        total_price_netto = sumaNetto,
                        type = "",
                        year = dataFaktury.Year
                    };
                    // Copies document lines into the pre-sized items array by position; because
                    // BuildZam appends the shipping charge as a line, shipping shows up as an
                    // invoice item too.
                    int i = 0;
                    foreach (dok_line item in erpZam.Linie)
                    {
                        faktura.items[i] = new Item
                        {
                            ean = item.EAN,
                            name = item.Nazwa,
                            price_brutto = item.CenaBrutto,
                            quantity = item.Ilosc,
                            price_netto = item.CenaNetto,
                            sku = item.Symbol,
                            tax_rate = item.VatW,
                            unit = item.Jms
                        };
                        i++;
                    }
                    faktury.Add(faktura);
                }
            }

            return faktury;
        }

        /// <summary>
        /// Builds receipt records for orders whose billing address or its tax id is missing, the
        /// tax-id half of GetInvoice's condition negated, without the OnlyInvoice switch. Name and
        /// address fields come from the shipping address, and company and full name both hold the
        /// shipping name.
        /// </summary>
        public List<ixraLio.Eksport.Interface.Documents.Order> GetReceipts()
        {
            List<ixraLio.Eksport.Interface.Documents.Order> paragony = new List<ixraLio.Eksport.Interface.Documents.Order>();

            foreach (Order zamowienie in PobierzFaktury())
            {
                if (zamowienie.billing_address == null || zamowienie.billing_address.tax_id == null)
                {
                    dok erpZam = BuildZam(zamowienie, new ItIsOrder() { Id = 0, IsOrder = false }, "PLN");
                    DateTime.TryParse(zamowienie.order_date, out DateTime dataZamowienia);
                    DateTime.TryParse(zamowienie.payment_date, out DateTime dataZaplacenia);
                    decimal.TryParse(erpZam.SumaNetto, out decimal sumaNetto);
                    ixraLio.Eksport.Interface.Documents.Order paragon = new ixraLio.Eksport.Interface.Documents.Order
                    {
                        date_add = dataZamowienia.DateTimeToUnixTimestamp(),
                        ErpId = 0,
                        invoice_address = zamowienie.shipping_address.address1,
                        invoice_city = zamowienie.shipping_address.city,
                        invoice_company = zamowienie.shipping_address.name,
                        invoice_postcode = zamowienie.shipping_address.zip_code,
                        invoice_country = zamowienie.shipping_address.country,
                        invoice_fullname = zamowienie.shipping_address.name,
                        products = new Documents.Product[erpZam.Linie.Count],
                        OrderEmo = erpZam,
                        order_id = zamowienie.id,
                        payment_method = zamowienie.payment_name,
                        receipt_full_nr = string.Empty,
                        receipt_id = zamowienie.id,
                    };
                    // Same positional copy as in GetInvoice; receipt products carry no net price.
                    int i = 0;
                    foreach (dok_line item in erpZam.Linie)
                    {
                        paragon.products[i] = new Documents.Product
                        {
                            ean = item.EAN,
                            name = item.Nazwa,
                            price_brutto = item.CenaBrutto,
                            quantity = item.Ilosc,
                            sku = item.Symbol,
                            tax_rate = item.VatW,
                            unit = item.Jms
                        };
                        i++;
                    }
                    paragony.Add(paragon);
                }
            }

            return paragony;
        }

        /// <summary>
        /// Fetches orders for the invoice and receipt lists. The query starts from the configured
        /// payment-status fragment, adds the ShoploHelper.Lista_Faktur fragment when OnlyPaid is
        /// set, filters by a start date ZamowieniaZPrzed days back and, unless the status is blank
        /// or "wszystkie", by order status.
        /// </summary>
        private List<Order> PobierzFaktury()
        {
            int iloscDni;
            // The day count is negated so AddDays moves backwards: ZamowieniaZPrzed of 7 run on
            // the 10th gives a start date of the 3rd.
            iloscDni = -1 * this.Wejscie.Zam.ZamowieniaZPrzed;
            string adres = this.Wejscie.Zam.StatusPlatnosci;

            if (this.Wejscie.Zam.OnlyPaid)
                adres += ShoploHelper.Lista_Faktur;
            // %5B and %5D are URL-encoded brackets, so the parameter is
            // special_filters[date_start]; the date text follows the current culture's short date
            // format.
            adres += "&special_filters%5Bdate_start%5D=" + DateTime.Now.AddDays(iloscDni).ToShortDateString() + "+00:00";

            if (!string.IsNullOrWhiteSpace(this.Wejscie.Zam.Status) && this.Wejscie.Zam.Status != "wszystkie")
                adres += "&special_filters%5Bstatus%5D=" + this.Wejscie.Zam.Status + "&";

           
                // Pages are numbered from 1 with a limit of 200 orders per request.
                int page = 1;
                int limit = 200;
                List<Order> orders = new List<Order>();
                Orders res;
                do
                {
                    var newAdres = adres + "&limit=" + limit.ToString() + "&page=" + page.ToString();
                    // A null result marks a failed request: the connector's ErrorMsg is logged,
                    // the loop ends, and orders gathered from earlier pages are still returned.
                    res = ShoploConnector.ShoploGetRequest<Orders>(newAdres, false);
                    if (res == null)
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = string.Format("Wystąpił błąd;{0}", ShoploConnector.ErrorMsg),
                            ShopId = Wejscie.IdUstawienia,
                            Type = bralaVik.Helpers.New.EventType.Error
                        });
                    else
                    {
                        // The page only advances after a successful read; the loop continues while
                        // a response holds exactly ShoploHelper.MaxOrders orders, so a shorter
                        // page is taken as the last one.
                        orders.AddRange(res.orders.ToList());
                        page++;
                    }
                } while (res != null && res.orders.Count() == ShoploHelper.MaxOrders);

                return orders;
        }

        /// <summary>
        /// Same paging as PobierzFaktury, used by Pobierz, without the paid-only fragment. A start
        /// date set in Wejscie.Zam.Data (anything but empty or "0") is sent as it stands; otherwise
        /// the date is ZamowieniaZPrzed days before today.
        /// </summary>
        private List<Order> PobierzZamowienia()
        {
            int iloscDni;
            iloscDni = -1 * Wejscie.Zam.ZamowieniaZPrzed;
            string teleUrl = Wejscie.Zam.StatusPlatnosci;

            if (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0")
            {
                teleUrl += "&special_filters%5Bdate_start%5D=" + Wejscie.Zam.Data + "+00:00";
            }
            else
            {
                teleUrl += "&special_filters%5Bdate_start%5D=" + DateTime.Now.AddDays(iloscDni).ToShortDateString() + "+00:00";
            }

            if (!string.IsNullOrWhiteSpace(Wejscie.Zam.Status) && Wejscie.Zam.Status != "wszystkie")
                teleUrl += "&special_filters%5Bstatus%5D=" + Wejscie.Zam.Status + "&";

            int page = 1;
            int limit = 200;
            List<Order> orders = new List<Order>();
            Orders res;
            do
            {
                var newAdres = teleUrl + "&limit=" + limit.ToString() + "&page=" + page.ToString();
                res = ShoploConnector.ShoploGetRequest<Orders>(newAdres, false);
                if (res == null)
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = string.Format("Wystąpił błąd;{0}", ShoploConnector.ErrorMsg),
                        ShopId = Wejscie.IdUstawienia,
                        Type = bralaVik.Helpers.New.EventType.Error
                    });
                else
                {
                    orders.AddRange(res.orders.ToList());
                    page++;
                }
            } while(res != null && res.orders.Count()==ShoploHelper.MaxOrders);

            return orders;
        }

        /// <summary>
        /// Reads the shop record for its currency code; on a failed request the error is logged and
        /// empty text is returned, which Pobierz replaces with PLN.
        /// </summary>
        private string PobierzWalute()
        {
            string walutaS = string.Empty;
            Shop shop = ShoploConnector.ShoploGetRequest<Shop>(ShoploHelper.Lista_SklepDlaPLN, true);

            if (shop == null)
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Wystąpił błąd;{0}", ShoploConnector.ErrorMsg),
                    ShopId = Wejscie.IdUstawienia,
                    Type = bralaVik.Helpers.New.EventType.Error
                });
            else
            {  
                walutaS = shop.currency_code;
            }
            return walutaS;
        }

        /// <summary>
        /// Main import: fills Wyjscie.ListaZam with one document per uncancelled order that passes
        /// the check. Returns true unless an exception reaches the catch below, which logs it with
        /// its stack trace and returns false; documents added before the exception stay in the
        /// list.
        /// </summary>
        public bool Pobierz()
        {
            bool Blad = true;
            try
            {
                // A new list replaces any earlier result, so documents from a previous call on
                // this instance are dropped.
                Wyjscie.ListaZam = new bralaVik.web.zamowienia
                {
                    Webserwis = "Shoplo-Admin"
                };

                string Waluta = PobierzWalute();

                if (string.IsNullOrWhiteSpace(Waluta))
                {
                    Waluta = "PLN";
                }

                List<Order> orders = PobierzZamowienia();

                if (orders == null)
                    return Blad;

                // Orders with any non-blank cancel_reason are skipped.
                foreach (Order zam in orders.Where(zam => string.IsNullOrWhiteSpace(zam.cancel_reason)))
                {
                    // The shop order id, as text, is checked with the CheckERPNumber switch and
                    // OrderPrefix; the returned Id later becomes the document's foreign key.
                    ItIsOrder checkOrder = Check($"{zam.id}", Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);
                    // An order is built when the ERP does not know it yet (Id 0). When a date is
                    // set manually (Data other than empty or "0"), orders the ERP already has are
                    // built again as well.
                    if (checkOrder.Id == 0 || (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0"))
                    {
                        // BuildZam logs and returns null when an order cannot be converted, so one
                        // bad order is left out without stopping the rest.
                        dok erpZam = BuildZam(zam, checkOrder, Waluta);
                        if (erpZam != null)
                            Wyjscie.ListaZam.Dokumenty.Add(erpZam);
                    }
                }
            }

            catch (Exception ex)
            {
                Blad = false;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Pobierz;{ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.Exception
                });
            }

            return Blad;
        }

        /// <summary>
        /// Converts one shop order into an ERP document. The steps depend on their order: the
        /// header sets Dok_Paczkomat and the buyer block sets F_NIP before the address methods copy
        /// them, and all addresses must exist before missing names are filled in. Any exception is
        /// logged with the order id and gives a null result.
        /// </summary>
        private dok BuildZam(Order zamowienie, ItIsOrder zamowienieSubiektId, string waluta)
        {
            dok erpDok = new dok();

            try
            {
                // Unknown orders (Id 0 or below) get foreign key "0" here;
                // WypelnijNaglowekDokumentu then assigns KluczObcy again from the raw Id text, and
                // that later value is the one kept.
                erpDok.KluczObcy = zamowienieSubiektId.Id <= 0 ? "0" : zamowienieSubiektId.Id.ToString();

                WypelnijNaglowekDokumentu(erpDok, zamowienie, zamowienieSubiektId.Id.ToString(), waluta, zamowienie.customer.id);
                WypelnijDaneFaktury(erpDok, zamowienie.customer, zamowienie.billing_address);

                // The header's choice of document type, based only on whether a billing address
                // exists, is overwritten here: only a non-empty tax id makes it FVAT. Both
                // branches add the same empty Podstawowy address.
                if (!string.IsNullOrEmpty(zamowienie.billing_address?.tax_id))
                {
                    erpDok.Dok_Dokument = "FVAT";
                    DodajAdresPodstawowy(erpDok);
                }
                else
                {
                    erpDok.Dok_Dokument = "PARAGON";
                    DodajAdresPodstawowy(erpDok);
                }

                // Adresy ends up in the order Podstawowy, Wystawca, Dostawa.
                DodajAdresKlienta(erpDok, zamowienie.customer, zamowienie.billing_address);
                DodajAdresDostawy(erpDok, zamowienie.shipping_address);

                // The customer address (Wystawca) is the source for blank names: the Podstawowy
                // address sets no names and the delivery address sets only Nazwa, so their first
                // and last names come from the customer.
                var wlascicielZamowienia = erpDok.Adresy.Cast<adres>().Where(a => a.Typ == "Wystawca").FirstOrDefault();

                if (wlascicielZamowienia != null)
                {
                    foreach (adres adres in erpDok.Adresy)
                    {
                        if (string.IsNullOrWhiteSpace(adres.Imie)) adres.Imie = wlascicielZamowienia.Imie;
                        if (string.IsNullOrWhiteSpace(adres.Nazwisko)) adres.Nazwisko = wlascicielZamowienia.Nazwisko;
                        if (string.IsNullOrWhiteSpace(adres.Nazwa)) adres.Nazwa = wlascicielZamowienia.Nazwa;
                    }

                    // The document user also takes the customer's names when its own are blank.
                    if (string.IsNullOrWhiteSpace(erpDok.Uzytkownik.Imie)) erpDok.Uzytkownik.Imie = wlascicielZamowienia.Imie;
                    if (string.IsNullOrWhiteSpace(erpDok.Uzytkownik.Nazwisko)) erpDok.Uzytkownik.Nazwisko = wlascicielZamowienia.Nazwisko;
                }


                // Ids of products tied to the order's discount; lines for these products carry the
                // discount value, and an empty list is the case the header turns into
                // WartoscPoRabacieBrutto.
                List<long> produkty_z_rabatem = ixraLio.objekty.Shoplo.Shoplo.getProductsWithDiscount(zamowienie.discount_on_value);

                int lpLinia = 0;
                foreach (Order_Items produkt in zamowienie.order_items)
                {
                    // Price is divided by 100 into units and the tax rate by 100 into the fraction
                    // VatW; VatS keeps the undivided rate as text with a dot in place of any
                    // comma.
                    dok_line linia = new dok_line
                    {
                        Id = ++lpLinia,
                        Dokument = erpDok.Id,
                        Produkt = produkt.product_id,
                        Symbol = produkt.sku,
                        Nazwa = produkt.title,
                        CenaBrutto = (produkt.price / 100),//Cena brutto, żeby doliczyło "w dół", a faktury 9,99 nie zmieniało na 10
                        CenaZakupu = 0,
                        Ilosc = produkt.quantity,
                        Vat = 0,
                        VatS = produkt.tax.ToString().Replace(",", "."),
                        VatW = produkt.tax / 100,
                        JM = 0,
                        Jms = "szt.",
                        EAN = !string.IsNullOrEmpty(produkt.barcode) ? produkt.barcode : string.Empty
                    };
                    // Net price is derived from gross, e.g. CenaBrutto 12.30 with VatW 0.23 gives
                    // 12.30 / 1.23 = 10.00.
                    linia.CenaNetto = linia.CenaBrutto / (1.0M + linia.VatW);
                    //Sprawdź, czy na produkt jest nałożony rabat
                    if (produkty_z_rabatem != null && produkty_z_rabatem.Contains(produkt.product_id))
                        linia.Rabat = zamowienie.discount_value.ToString();
                    else
                        linia.Rabat = "0";
                    //Dodanie cechy do eksportu zamówienia
                    if (Wejscie.Zam.ExpAtrybut && !string.IsNullOrEmpty(produkt.property_name_1) && !string.IsNullOrEmpty(produkt.property_value_1))
                    {
                        // With ExpAtrybut on, the first property name and value become a feature
                        // of the line; a second pair is added to the same feature only when both
                        // its name and value are present, and lines without a complete first pair
                        // get no feature.
                        dok_cecha cecha = new dok_cecha
                        {
                            Symbol = produkt.sku,
                            Nazwa = produkt.property_name_1,
                            Wartosc = produkt.property_value_1,
                            EAN = produkt.barcode
                        };

                        if (!string.IsNullOrEmpty(produkt.property_name_2) && !string.IsNullOrEmpty(produkt.property_value_2))
                        {
                            cecha.Nazwa2 = produkt.property_name_2;
                            cecha.Wartosc2 = produkt.property_value_2;
                        }
                        linia.Cechy.Add(cecha);
                    }
                    erpDok.Linie.Add(linia);

                }

                //Doliczenie wysyłki
                DodajKosztyWysylki(erpDok, zamowienie, lpLinia);

                // By this point the shipping line, if any, sits after all product lines.
                return erpDok;
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Wystąpił błąd {ex.Message} dla zamówienia ID: {zamowienie.id}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.Exception
                });
                return null;
            }
        }

        /// <summary>
        /// Sending documents to the shop is disabled: the call only logs an information entry and
        /// reports false.
        /// </summary>
        public bool Export(dok dok = null)
        {
            //Zablokowany dostęp zewnętrzny
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Export dla Shoplo jest zablokowany",
                ShopId = Wejscie.IdUstawienia,
                Type = bralaVik.Helpers.New.EventType.Information
            });

            return false;
        }

        /// <summary>
        /// Removing is disabled the same way: an information entry is logged and false returned.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Remove dla Shoplo jest zablokowany",
                ShopId = Wejscie.IdUstawienia,
                Type = bralaVik.Helpers.New.EventType.Information
            });
            return false;
        }

        /// <summary>
        /// Fills the header from the order. Money arrives in hundredths, so price 10000 with
        /// delivery_price 1500 gives Suma 115.00. Dok_Zaplacono is the discounted gross total for a
        /// paid order with a lower price_after_discount, the full Suma for any other paid order,
        /// and 0 when payment_status is not "PAID".
        /// </summary>
        private void WypelnijNaglowekDokumentu(dok erpDok, Order zamowienie, string zamowienieSubiektId, string waluta, int customerId)
        {
            erpDok.Id = zamowienie.id;
            erpDok.Licznik = "0";
            erpDok.Numer = zamowienie.id.ToString();
            erpDok.Referencja = "0";
            erpDok.Data = erpDok.DataRz = zamowienie.created_at.ToString();
            // The customer id serves as client, user and buyer id at once.
            erpDok.Klient = erpDok.User = erpDok.F_Id = customerId;
            erpDok.Platnosc = zamowienie.payment;
            erpDok.PlatnoscTekst = zamowienie.payment_name;
            erpDok.PlatnoscStatus = zamowienie.payment_status;
            erpDok.Bank = string.Empty;
            erpDok.Konto = string.Empty;
            erpDok.Host = "ERP-GW";
            erpDok.Suma = zamowienie.price / 100.0M;

            // WartoscPoRabacieBrutto is set only when this list is empty and price_after_discount
            // is positive and below price; it then includes delivery as Suma does.
            var produkty_z_rabatem = ixraLio.objekty.Shoplo.Shoplo.getProductsWithDiscount(zamowienie.discount_on_value);

            //Doliczenie wysyłki
            if (zamowienie.delivery_price != null)
                erpDok.Suma += zamowienie.delivery_price.Value / 100.0M;

            //Wartość po rabacie brutto
            if (zamowienie.price_after_discount > 0 && zamowienie.price > zamowienie.price_after_discount && produkty_z_rabatem.Count == 0)
            {
                erpDok.WartoscPoRabacieBrutto = zamowienie.price_after_discount / 100.0M;
                //Doliczenie wysyłki
                if (zamowienie.delivery_price != null)
                    erpDok.WartoscPoRabacieBrutto += zamowienie.delivery_price.Value / 100.0M;
            }

            erpDok.Status = zamowienie.order_status;
            erpDok.Widok = 1;

            if (zamowienie.payment_status == "PAID")
                //Zapłacono
            {
                //Jeżeli jest wartość po rabacie brutto
                if (zamowienie.price_after_discount > 0 && zamowienie.price > zamowienie.price_after_discount)
                {
                    erpDok.Dok_Zaplacono = erpDok.WartoscPoRabacieBrutto;
                }
                else erpDok.Dok_Zaplacono = erpDok.Suma;
            }
            else erpDok.Dok_Zaplacono = 0;

            // Provisional type; BuildZam replaces it based on the tax id.
            if (zamowienie.billing_address != null)
            {
                erpDok.Dok_Dokument = "FVAT";
            }
            else
            {
                erpDok.Dok_Dokument = "PARAGON";
            }

            erpDok.KluczObcy = zamowienieSubiektId.ToString();
            erpDok.Waluta = waluta;
            erpDok.Uwaga = zamowienie.notes;
            erpDok.KGO = String.Empty;
            // A tracking number is copied only when fulfillments exist and carry a non-empty one.
            if(zamowienie.fulfillments != null)
                if(!string.IsNullOrEmpty(zamowienie.fulfillments?.tracking_number))
                    erpDok.Dok_NumerPrzesylki = zamowienie.fulfillments?.tracking_number;
            erpDok.Dok_DostawaTekst = zamowienie.delivery_name ?? string.Empty;
            // A parcel machine is stored as "delivery name - machine" text, which
            // DodajAdresDostawy later prefers over Dok_PunktOdbioru as the delivery point.
            if (zamowienie.fulfillments != null)
                if (!string.IsNullOrEmpty(zamowienie.fulfillments?.mellera_machine))
                    erpDok.Dok_Paczkomat = $"{zamowienie.delivery_name} - {zamowienie.fulfillments.mellera_machine}";
        }

        /// <summary>
        /// Buyer block: the billing name is used unless blank, otherwise "first last" from the
        /// customer, and the billing phone is preferred over the customer's. Source is fixed to B2C
        /// and the buyer foreign key to "0". billing is read directly, so a null one throws inside
        /// BuildZam's try and that order is logged and yields null.
        /// </summary>
        private void WypelnijDaneFaktury(dok erpDok, Customer customer, Billing_Address billing)
        {
            erpDok.F_Nazwa = string.IsNullOrWhiteSpace(billing.name) ? customer.name + " " + customer.last_name : billing.name;
            erpDok.F_NIP = !string.IsNullOrEmpty(billing.tax_id) ? billing.tax_id : string.Empty;
            erpDok.F_Telefon = !string.IsNullOrEmpty(billing.phone) ? billing.phone : customer.phone;
            erpDok.F_Mail = customer.email ?? string.Empty;
            erpDok.F_REGON = string.Empty;
            erpDok.F_Faks = string.Empty;
            erpDok.F_Zrodlo = "B2C";
            erpDok.F_KluczObcy = "0";
            erpDok.F_Modyfikacja = string.Empty;
            erpDok.F_Dodanie = string.Empty;
        }

        /// <summary>
        /// Adds a placeholder address of type Podstawowy keyed by the document id and number, with
        /// empty street, code, city and contact fields; its names are filled later from the
        /// customer address.
        /// </summary>
        private void DodajAdresPodstawowy(dok erpDok)
        {
            erpDok.Adresy.Add(new adres
            {
                Typ = "Podstawowy",
                Id = erpDok.Id,
                Dokument = erpDok.Numer,
                Ulica = string.Empty,
                Kod = string.Empty,
                Miasto = string.Empty,
                NIP = string.Empty,
                Numer = string.Empty,
                Lokal = string.Empty,
                Telefon = string.Empty,
                Kraj = string.Empty
            });
        }

        /// <summary>
        /// Delivery address from the shipping data, with null fields turned into empty text; it
        /// reuses the buyer tax id and relies on the header having set Dok_Paczkomat first. A null
        /// shippingAddress throws, making BuildZam log and return null.
        /// </summary>
        private void DodajAdresDostawy(dok erpDok, Shipping_Address shippingAddress)
        {
            erpDok.Adresy.Add(new adres
            {
                Typ = "Dostawa",
                Id = erpDok.Id,
                Dokument = erpDok.Numer,
                Nazwa = shippingAddress.name ?? string.Empty,
                Ulica = shippingAddress.address1 ?? string.Empty,
                Kod = shippingAddress.zip_code ?? string.Empty,
                Miasto = shippingAddress.city ?? string.Empty,
                NIP = erpDok.F_NIP,
                Numer = string.Empty,
                Telefon = shippingAddress.phone ?? string.Empty,
                Kraj = shippingAddress.country_code ?? string.Empty,
                DeliveryPoint = string.IsNullOrEmpty(erpDok.Dok_Paczkomat) ? erpDok.Dok_PunktOdbioru : erpDok.Dok_Paczkomat
            });
        }

        /// <summary>
        /// Customer (Wystawca) address. If the billing address lacks a company name or a street,
        /// the customer's own address and "first last" name are used and NIP stays the buyer tax
        /// id; otherwise the billing company data is used and NIP comes from its tax id, empty if
        /// none. First and last names always come from the customer.
        /// </summary>
        private void DodajAdresKlienta(dok erpDok, Customer daneKlienta, Billing_Address company)
        {
            adres klient = new adres
            {
                Typ = "Wystawca",
                Id = erpDok.Id,
                Dokument = erpDok.Numer,
                NIP = erpDok.F_NIP,
                Lokal = string.Empty,
                Imie = daneKlienta.name,
                Nazwisko = daneKlienta.last_name
            };

            if (string.IsNullOrWhiteSpace(company.name) || string.IsNullOrWhiteSpace(company.address1))
            {
                klient.Nazwa = daneKlienta.name + " " + daneKlienta.last_name;
                klient.Ulica = !string.IsNullOrEmpty(daneKlienta.address1) ? daneKlienta.address1 : string.Empty;
                klient.Kod = !string.IsNullOrEmpty(daneKlienta.zip_code) ? daneKlienta.zip_code : string.Empty;
                klient.Miasto = !string.IsNullOrEmpty(daneKlienta.city) ? daneKlienta.city : string.Empty;
                klient.Kraj = !string.IsNullOrEmpty(daneKlienta.country_code) ? daneKlienta.country_code : string.Empty;
                klient.Telefon = !string.IsNullOrEmpty(daneKlienta.phone) ? daneKlienta.phone : string.Empty;
            }
            else
            {
                klient.Nazwa = !string.IsNullOrEmpty(company.name) ? company.name : string.Empty;
                klient.Ulica = !string.IsNullOrEmpty(company.address1) ? company.address1 : string.Empty;
                klient.Kod = !string.IsNullOrEmpty(company.zip_code) ? company.zip_code : string.Empty;
                klient.Miasto = !string.IsNullOrEmpty(company.city) ? company.city : string.Empty;
                klient.Kraj = !string.IsNullOrEmpty(company.country_code) ? company.country_code : string.Empty;
                klient.NIP = !string.IsNullOrEmpty(company.tax_id) ? company.tax_id : string.Empty;
                klient.Telefon = !string.IsNullOrEmpty(company.phone) ? company.phone : string.Empty;
            }

            erpDok.Adresy.Add(klient);
        }

        /// <summary>
        /// Adds shipping as its own line when delivery_price, in hundredths and rounded to 2
        /// places, is above zero; a null or zero price adds nothing. VAT is fixed at 23 percent:
        /// delivery_price 1599 gives gross 15.99 and net 15.99 / 1.23 = 13.00.
        /// </summary>
        private void DodajKosztyWysylki(dok erpDok, Order zamowienie, int numerLinii)
        {
            decimal cenaBrutto = 0;

            if (zamowienie.delivery_price.HasValue)
            {
                cenaBrutto = Math.Round(zamowienie.delivery_price.Value / 100.0M, 2);
            }

            if (cenaBrutto > 0.0M)
            {
                erpDok.Linie.Add(new dok_line
                {
                    Id = ++numerLinii,
                    Dokument = erpDok.Id,
                    Nazwa = zamowienie.delivery_name,
                    Opis = zamowienie.delivery_name,
                    Symbol = "delivery",
                    CenaNetto = cenaBrutto / 1.23M,
                    CenaBrutto = cenaBrutto,
                    CenaZakupu = 0,
                    Ilosc = 1,
                    Vat = 0,
                    VatS = "23%",
                    VatW = 0.23M,
                    JM = 0,
                    Jms = "szt."
                });
            }
        }

        /// <summary>
        /// Delegates the duplicate check to CheckOrderImplementation with this instance's
        /// CurrentOrders and ErpOrders, choosing the overload that takes an id only when one is
        /// passed.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            return id != null
                ? CheckOrderImplementation.Check(Number, checkERP, prefiks, id ?? 1, CurrentOrders, ErpOrders)
                : CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }

        /// <summary>
        /// No returns are read from the shop; the list is always empty.
        /// </summary>
        public List<Documents.Invoice> GetReturns()
        {
            return new List<Documents.Invoice>();
        }

        /// <summary>
        /// Order files are not sent for this shop.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return false;
        }

        /// <summary>
        /// PZ input is ignored and the call reports false.
        /// </summary>
        public bool SetPZ(InputPZ input)
        {
            return false;
        }
    }
}
