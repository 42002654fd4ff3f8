/*
 * Downloads company orders and invoice data from the ELRALINOnline REST service and maps each one
 * into a dok document, with EUR conversion for German buyers. Pobierz and GetInvoice first pass
 * the credentials in Wejscie to the shop class. They then fetch records through DownloadOrders,
 * look each order up with Check against CurrentOrders and ErpOrders, and build the document with
 * SetOrder. Pobierz collects the documents in Wyjscie.ListaZam, while GetInvoice wraps them into
 * Invoice objects; SetInvoice uploads a finished invoice file. Failures are recorded in evLog
 * rather than thrown, and success is judged from the shop class's shared LastStatusCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bralaVik.web;
using ixraLio.Eksport.Interface.Documents;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.objekty.waluty;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions;
using ixraLio.Eksport.Shops.Definitions.ELRALINOnline;
using ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Orders;
using Message = ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Message;
using ELRALINOnlineShop = ixraLio.Eksport.Shops.ELRALINOnline;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    class ELRALINOnline : IZamowienia
    {
        /// <summary>
        /// Must be filled in before any download. Url, Login and Pwd go to SetAuthorizationParams,
        /// Pwd is also sent as the hash parameter, and Zam holds the filters (day window, single
        /// ids, cutoff date, prefix) read by Pobierz and GetInvoice.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Pobierz assigns a new ListaZam on every call, so documents from an earlier call do not
        /// carry over.
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Collects errors, exceptions and information messages from every method; callers read it
        /// after a call, because most failures only return false, null or an empty list.
        /// </summary>
        public System.Collections.Generic.List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Passed by Check to CheckOrderImplementation together with ErpOrders. Nothing in this
        /// class adds to either list, so they must be filled in from outside for already-imported
        /// orders to be recognised.
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }
        public List<ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Creates every collection up front, so evLog.Add and the Check lookups never meet a null
        /// list. Wejscie itself is still empty and must be populated before use.
        /// </summary>
        public ELRALINOnline()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<ixraLio.Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }

        /// <summary>
        /// The same true value is copied into every dok built by SetOrder.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return true;
        }

        /// <summary>
        /// Not supported for this shop: it only leaves an Information entry in evLog and reports
        /// failure.
        /// </summary>
        public bool SetPZ(InputPZ input)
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
        /// Offers one placeholder series with Id 0 and no document types.
        /// </summary>
        public List<Series> GetSeries()
        {
            List<Series> ls = new List<Series>
            {
                new Series() {Id = 0, Name = "Brak", Documents = string.Empty}
            };
            return ls;
        }

        /// <summary>
        /// Not supported: it logs an Information entry and returns false, the same pattern as
        /// SetPZ.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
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
        /// Uploads an invoice file by POSTing the base64-encoded content with its number, order id
        /// and Pwd as hash. Unlike Pobierz and GetInvoice, it does not call SetAuthorizationParams
        /// first.
        /// </summary>
        public bool SetInvoice(InputInvoice input)
        {
            InvoiceFile plik = new InvoiceFile();
            plik.Content = Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);
            // A proforma goes under the order number because it has no invoice number of its own;
            // a regular invoice uses invoice_number.
            plik.Number = input.IsProforma ? input.order_number : input.invoice_number;
            plik.OrderId = (int)input.order_id;
            plik.Hash = Wejscie.Pwd;
            plik.IsProforma = input.IsProforma;
            ELRALINOnlineShop.DoRequest<Message>("SetInvoice", SendHelperREST.TypeREST.POST, plik);
            // LastStatusCode is shared state on the shop class and reflects the request just made.
            // Only an exact 200 counts as success, so any other code, 201 included, returns false.
            if (ELRALINOnlineShop.LastStatusCode == 200)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Capability flags read by the caller: receipts and adding invoices are reported as
        /// unsupported, while IsInvoice is true, which matches GetInvoice returning data.
        /// </summary>
        public bool IsReceipts()
        {
            return false;
        }

        public bool IsAddInvoice()
        {
            return false;
        }

        public bool IsInvoice()
        {
            return true;
        }

        /// <summary>
        /// Returns either one record fetched by id or every record in the day window, fetched page
        /// by page. Errors are logged rather than thrown, so a failed request yields a shorter or
        /// empty list.
        /// </summary>
        private List<CompanyOrderViewModel> DownloadOrders(string action, int? ileDni = null, int? order_id = null)
        {
            List<CompanyOrderViewModel> lCompanyOrders = new List<CompanyOrderViewModel>();
            int offset = 0;
            // Page size is fixed at 100, and the offset grows by the same amount after every
            // request.
            int ileNaStrone = 100;
            if (order_id != null)
            {
                // Single-order lookup strips trailing 's' from the action, so "GetOrders" calls
                // "GetOrder" and "GetInvoices" calls "GetInvoice"; the result is added only when
                // the lookup succeeds and returns an order.
                CompanyOrderViewModel item = ELRALINOnlineShop.DoRequest<CompanyOrderViewModel>(string.Format("{0}?hash={1}&id={2}", action.TrimEnd('s'), Wejscie.Pwd, order_id), SendHelperREST.TypeREST.GET);
                if (ELRALINOnlineShop.LastStatusCode == 200 && item != null)
                    lCompanyOrders.Add(item);
            }
            else
            {
                int ileZaIter = 0;
                do
                {
                    ileZaIter = 0;
                    // The running offset is sent in the limit parameter, and the days window comes
                    // from Wejscie.Zam.ZamowieniaZPrzed.
                    List<CompanyOrderViewModel> orders = ELRALINOnlineShop.DoRequest<List<CompanyOrderViewModel>>(string.Format("{3}?hash={0}&days={1}&limit={2}", Wejscie.Pwd, Wejscie.Zam.ZamowieniaZPrzed, offset, action), SendHelperREST.TypeREST.GET);
                    if (ELRALINOnlineShop.LastStatusCode == 200)
                    {
                        ileZaIter = orders.Count;
                        lCompanyOrders.AddRange(orders);
                    }
                    else
                    {
                        // On a non-200 reply ileZaIter stays 0, so after logging the code the loop
                        // ends and any pages already read are returned.
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Błąd przypobieraniu zamówienia.Opis: {0}", ELRALINOnlineShop.LastStatusCode),
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            StackTrace = string.Empty,
                            Type = EventType.Error
                        });
                    }
                    offset += 100;
                }
                while (ileNaStrone == ileZaIter);
            }
            return lCompanyOrders;
        }

        /// <summary>
        /// Static, so exchange rates fetched once are shared by every instance. It is only reloaded
        /// while it is null or empty.
        /// </summary>
        private static List<kurs.waluty> lCurrencies = new List<kurs.waluty>();

        /// <summary>
        /// Builds one Invoice per downloaded record, reusing SetOrder for the header, lines and
        /// currency conversion. Already-imported records are not skipped here.
        /// </summary>
        public List<Invoice> GetInvoice()
        {
            // exchangeRate is always 1, so every invoice carries an exchange rate of 1 even when the
            // currency is EUR.
            int exchangeRate = 1;
            List<Invoice> lInvoice = new List<Invoice>();
            ELRALINOnlineShop.SetAuthorizationParams(Wejscie.Url, Wejscie.Login, Wejscie.Pwd);
            List<CompanyOrderViewModel> lCompanyOrders = new List<CompanyOrderViewModel>();
            // With explicit ids, each one is fetched on its own as GetInvoice; otherwise every
            // record in the day window is paged in.
            if (Wejscie.Zam.OneOrderIDs.Count > 0)
            {
                foreach (var item in Wejscie.Zam.OneOrderIDs)
                {
                    lCompanyOrders.AddRange(DownloadOrders("GetInvoices", Wejscie.Zam.ZamowieniaZPrzed, item));
                }
            }
            else
            {
                lCompanyOrders.AddRange(DownloadOrders("GetInvoices", Wejscie.Zam.ZamowieniaZPrzed));
            }

            foreach (CompanyOrderViewModel companyorder in lCompanyOrders)
            {
                // The lookup result only feeds KluczObcy in SetOrder. Unlike Pobierz, nothing is
                // filtered on it.
                ItIsOrder tmpZamBaza = Check(companyorder.Id.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);
                long ID = companyorder.Id;
                dok orderemo = SetOrder(companyorder, ID, tmpZamBaza);
                // SetOrder returns null only after logging its exception, for example when the
                // record has no Company, so the record is just left out.
                if (orderemo == null)
                    continue;
                // SetOrder only ever sets PLN or EUR, so this branch is the converted EUR invoice.
                if (orderemo.Waluta != "PLN")
                {
                    // SetOrder always adds an address of type 1, and for a converted order its
                    // Kraj is DE, which becomes the invoice country.
                    adres firma = orderemo.Adresy.Cast<adres>().Where(a => a.Typ == "1").FirstOrDefault();
                    // Totals come from the converted document. For example, lines with converted
                    // net 100.00 × 2 and 23.26 × 1 give a total_price_netto of 223.26, while
                    // total_price_brutto is the sum of rounded line values.
                    Invoice item1 = new Invoice()
                    {
                        correcting_data = false,
                        correcting_items = false,
                        correcting_reason = String.Empty,
                        correcting_to_invoice_id = 0,
                        currency = orderemo.Waluta,
                        date_add = DateTimeHelper.DateTimeToUnixTimestamp(companyorder.Date),
                        date_pay_to = DateTimeHelper.DateTimeToUnixTimestamp(companyorder.Date),
                        date_sell = DateTimeHelper.DateTimeToUnixTimestamp(companyorder.Date),
                        exchange_currency = String.Empty,
                        exchange_date = string.Empty,
                        ErpId = 0,
                        exchange_info = String.Empty,
                        exchange_rate = exchangeRate,
                        external_id = 0,
                        external_invoice_number = String.Empty,
                        number = companyorder.Id.ToString(),
                        FlagID = 0,
                        IdFAZal = 0,
                        invoice_address = companyorder.Company.fir_Adres,
                        invoice_city = companyorder.Company.fir_Miasto,
                        invoice_company = companyorder.Company.fir_Nazwa,
                        invoice_country = firma.Kraj,
                        invoice_country_code = firma.Kraj,
                        invoice_fullname = companyorder.Company.fir_Nazwa,
                        invoice_id = companyorder.Id,
                        invoice_nip = companyorder.Company.fir_NIP,
                        invoice_postcode = companyorder.Company.fir_Kod,
                        IsFAZal = false,
                        year = 0,
                        month = 0,
                        OrderEmo = orderemo,
                        order_id = companyorder.Id,
                        payment = "PAYU",
                        postfix = String.Empty,
                        seller = String.Empty,
                        sub_id = 0,
                        total_price_brutto = orderemo.Suma,
                        total_price_netto = Math.Round(orderemo.Linie.Sum(l => l.CenaNetto * l.Ilosc), 2),
                        type = String.Empty,
                    };

                    IEnumerable<dok_line> Lines = orderemo.Linie.Cast<dok_line>();
                    // The array is sized from the document lines, so every dok_line gets exactly
                    // one Item, in the same order.
                    item1.items = new Item[Lines.Count()];
                    int ilosc = 0;
                    foreach (dok_line item in Lines)
                    {
                        item1.items[ilosc] = new Item()
                        {
                            ean = "",
                            name = item.Nazwa,
                            price_brutto = item.CenaBrutto,
                            price_netto = item.CenaNetto,
                            quantity = item.Ilosc,
                            sku = item.Symbol,
                            tax_rate = item.VatW,
                            unit = "szt."
                        };
                        ilosc++;
                    }
                    lInvoice.Add(item1);
                }
                else
                {
                    // PLN invoice: totals are the shop's own GrossAmount and NetAmount rather than
                    // sums over the lines, and the country is fixed to PL.
                    Invoice item1 = new Invoice()
                    {
                        correcting_data = false,
                        correcting_items = false,
                        correcting_reason = String.Empty,
                        correcting_to_invoice_id = 0,
                        currency = "PLN",
                        date_add = DateTimeHelper.DateTimeToUnixTimestamp(companyorder.Date),
                        date_pay_to = DateTimeHelper.DateTimeToUnixTimestamp(companyorder.Date),
                        date_sell = DateTimeHelper.DateTimeToUnixTimestamp(companyorder.Date),
                        exchange_currency = String.Empty,
                        exchange_date = string.Empty,
                        ErpId = 0,
                        exchange_info = String.Empty,
                        exchange_rate = exchangeRate,
                        external_id = 0,
                        external_invoice_number = String.Empty,
                        number = companyorder.Id.ToString(),
                        FlagID = 0,
                        IdFAZal = 0,
                        invoice_address = companyorder.Company.fir_Adres,
                        invoice_city = companyorder.Company.fir_Miasto,
                        invoice_company = companyorder.Company.fir_Nazwa,
                        invoice_country = "PL",
                        invoice_country_code = "PL",
                        invoice_fullname = companyorder.Company.fir_Nazwa,
                        invoice_id = companyorder.Id,
                        invoice_nip = companyorder.Company.fir_NIP,
                        invoice_postcode = companyorder.Company.fir_Kod,
                        IsFAZal = false,
                        year = 0,
                        month = 0,
                        OrderEmo = orderemo,
                        order_id = companyorder.Id,
                        payment = "PAYU",
                        postfix = String.Empty,
                        seller = String.Empty,
                        sub_id = 0,
                        total_price_brutto = companyorder.GrossAmount,
                        total_price_netto = companyorder.NetAmount,
                        type = String.Empty,
                    };

                    IEnumerable<dok_line> Lines = orderemo.Linie.Cast<dok_line>();
                    // Same line mapping as the EUR branch; prices here are unconverted because
                    // kurs was 1.
                    item1.items = new Item[Lines.Count()];
                    int ilosc = 0;
                    foreach (dok_line item in Lines)
                    {
                        item1.items[ilosc] = new Item()
                        {
                            ean = "",
                            name = item.Nazwa,
                            price_brutto = item.CenaBrutto,
                            price_netto = item.CenaNetto,
                            quantity = item.Ilosc,
                            sku = item.Symbol,
                            tax_rate = item.VatW,
                            unit = "szt."
                        };
                        ilosc++;
                    }
                    lInvoice.Add(item1);
                }
            }

            return lInvoice;
        }

        /// <summary>
        /// Receipts are not offered, so the list is always empty.
        /// </summary>
        public List<Documents.Order> GetReceipts()
        {
            List<Documents.Order> lOrder = new List<Documents.Order>();
            return lOrder;
        }

        /// <summary>
        /// Sending documents back is not offered for this shop, so any call throws.
        /// </summary>
        public bool Export(dok dok = null)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Maps one shop record to a dok holding two address copies and one line per order line,
        /// converting prices to EUR when the buyer's NIP contains DE. Any exception, including a
        /// missing Company, is logged and turned into a null return.
        /// </summary>
        private dok SetOrder(CompanyOrderViewModel xOrder, long zamID, ItIsOrder _idZamBaza)
        {
            try
            {
                dok Dok = new dok();
                dok_line DokLine = new dok_line();
                adres Adres = new adres();

                // A positive Id from Check links the document to its existing record; otherwise
                // the foreign key stays empty.
                Dok.KluczObcy = (_idZamBaza.Id > 0) ? _idZamBaza.Id.ToString() : String.Empty;
                Dok.Id = zamID;
                Dok.IsSendOrderFile = this.IsSendOrderFile();
                Dok.Licznik = "0";
                Dok.Numer = zamID.ToString();
                Dok.Referencja = "0";
                // Data follows the current culture's short date format, while DataRz always uses
                // the fixed yyyy-MM-dd HH:mm:ss layout.
                Dok.Data = xOrder.Date.ToShortDateString();
                Dok.DataRz = xOrder.Date.ToString("yyyy-MM-dd HH:mm:ss");
                Dok.Klient = xOrder.Company.fir_Id;
                Dok.User = xOrder.Company.fir_Id;
                Dok.Platnosc = 0;
                Dok.PlatnoscDni = 0;
                // A missing State becomes status 0.
                Dok.Status = xOrder.State ?? 0;
                Dok.Bank = "-";
                Dok.Konto = "-";
                Dok.Host = "127.0.0.1";
                // Starts as the PLN gross amount and is replaced by the sum of converted lines at
                // the end if the currency becomes EUR.
                Dok.Suma = xOrder.GrossAmount;
                Dok.Widok = 1;
                Dok.Waluta = "PLN";
                Dok.Kurs = 1m;
                Dok.Prefix = String.Empty;
                Dok.Dok_Dokument = "faktura";
                Dok.Dok_DostawaTekst = "E-mail";
                Dok.Dok_Paczkomat = String.Empty;
                Dok.F_Nazwa = xOrder.Company.fir_Nazwa;
                Dok.F_NIP = xOrder.Company.fir_NIP;
                Dok.F_Mail = xOrder.Company.fir_Mail;
                Dok.F_REGON = String.Empty;
                Dok.F_Faks = String.Empty;
                Dok.F_Zrodlo = "0";
                Dok.F_KluczObcy = "0";
                Dok.F_Modyfikacja = String.Empty;
                Dok.F_Dodanie = String.Empty;
                Dok.KGO = String.Empty;
                // Completed orders count as paid through PAYU. A payment entry and paid amount are
                // added only when ExtensionOrder holds a transaction id, so a completed order
                // without one has no Dok_Zaplacono. Unfinished orders are marked as bank transfer.
                if (xOrder.Completed)
                {
                    Dok.PlatnoscTekst = "PAYU";
                    if (!string.IsNullOrEmpty(xOrder.ExtensionOrder))
                    {
                        Dok.Dok_Zaplacono = xOrder.GrossAmount;
                        Dok.PlatnoscTransakcja = xOrder.ExtensionOrder;
                        // The payment is recorded in PLN with the gross amount, even when the
                        // document itself has been switched to EUR below; the paid amount is
                        // then set to the converted total there.
                        Dok.Payments.Add(new dok.Payment()
                        {
                            ID = xOrder.ExtensionOrder,
                            External = true,
                            Total = xOrder.GrossAmount,
                            Currency = "PLN",
                            Before = 0,
                            After = xOrder.GrossAmount,
                            Date = xOrder.PayDate ?? xOrder.Date,
                            Comment = "Płatność PAYU",
                            OrderID = zamID.ToString()
                        });
                    }
                }
                else
                {
                    Dok.PlatnoscTekst = "Przelew";
                }

                Dok.Uzytkownik.Imie = String.Empty;
                Dok.Uzytkownik.Nazwisko = String.Empty;
                Dok.Uzytkownik.User = xOrder.Company.fir_Mail;
                // Defaults for a domestic buyer: country PL and rate 1, so divisions by kurs below
                // leave prices unchanged.
                String typKraj = "PL";
                decimal kurs = 1m;

                // The test is a case-sensitive substring match anywhere in the NIP. If no EUR rate
                // can be found, the address country still becomes DE but the currency stays PLN at
                // rate 1.
                if (xOrder.Company.fir_NIP.Contains("DE"))
                {
                    typKraj = "DE";
                    if (lCurrencies is null || lCurrencies.Count == 0)
                    {
                        // Loads rates only on first need; later calls in the same process reuse
                        // the static list.
                        lCurrencies = ixraLio.objekty.waluty.kurs.GetKursy(null);
                    }

                    if (lCurrencies != null && lCurrencies.Count > 0)
                    {
                        ixraLio.objekty.waluty.kurs.waluty item = lCurrencies.Where(a => a.ISO == "EUR").FirstOrDefault();
                        if (item != null)
                        {
                            Dok.Waluta = "EUR";
                            kurs = item.Kurs;
                        }
                    }
                }

                // Address type 1 is read back by GetInvoice as the company address. Type 2 repeats
                // the same data, marked as a company with its name.
                Adres.Typ = "1";
                Adres.Id = zamID;
                Adres.Dokument = zamID.ToString();
                Adres.Ulica = xOrder.Company.fir_Adres;
                Adres.Kod = xOrder.Company.fir_Kod;
                Adres.Miasto = xOrder.Company.fir_Miasto;
                Adres.Kraj = typKraj;
                Adres.NIP = xOrder.Company.fir_NIP;
                Adres.Numer = string.Empty;
                Adres.Lokal = string.Empty;
                Dok.Adresy.Add(Adres);
                Adres = new adres();
                Adres.Typ = "2";
                Adres.Id = zamID;
                Adres.Dokument = zamID.ToString();
                Adres.Ulica = xOrder.Company.fir_Adres;
                Adres.Kod = xOrder.Company.fir_Kod;
                Adres.Miasto = xOrder.Company.fir_Miasto;
                Adres.Company = true;
                Adres.Nazwa = xOrder.Company.fir_Nazwa;
                Adres.NIP = xOrder.Company.fir_NIP;
                Adres.Imie = string.Empty;
                Adres.Nazwisko = string.Empty;
                Adres.Numer = string.Empty;
                Adres.Lokal = string.Empty;
                Adres.Kraj = typKraj;
                Dok.Adresy.Add(Adres);
                int nrPoz = 1;
                decimal wartosc = 0;
                // Each shop line becomes one service line (CzyUsluga) with quantity unit szt.
                foreach (var item in xOrder.CompanyOrderLines)
                {
                    DokLine = new dok_line();
                    DokLine.Id = nrPoz;
                    DokLine.Dokument = zamID;
                    DokLine.Produkt = item.Software.soft_Id;
                    DokLine.Nazwa = item.Name;
                    // EmoId is compared with the program's install, product, renewal, service,
                    // distributor and transfer ids in this order, and the first match sets Symbol
                    // and Nazwa. EmoId 0 gives the generic service symbol. When nothing matches,
                    // Nazwa keeps item.Name and Symbol is not set.
                    if (item.EmoId == 0)
                    {
                        DokLine.Symbol = "usluga";
                    }
                    else if (item.EmoId == item.Software.soft_Install)
                    {
                        DokLine.Symbol = string.Format("{0}-{1}", item.Software.soft_Code, "install");
                        DokLine.Nazwa = string.Format("{0} {1}", "Instalacja i konfiguracja programu", item.Software.soft_Name);
                    }
                    else if (item.EmoId == item.Software.soft_Product || item.EmoId == item.Software.soft_ProductPartner)
                    {
                        DokLine.Symbol = string.Format("{0}", item.Software.soft_Code);
                        DokLine.Nazwa = string.Format("Zakup licencji programu {0}", item.Software.soft_Code);
                        DokLine.Opis = string.Format("Klucz: {0}, Licencja: {1}", item.License.Key, item.License.License);
                    }
                    else if (item.EmoId == item.Software.soft_Renewal || item.EmoId == item.Software.soft_RenewalPartner)
                    {
                        DokLine.Symbol = string.Format("{0}-{1}", item.Software.soft_Code, "sa");
                        DokLine.Nazwa = string.Format("Odnowienie licencji programu {0}", item.Software.soft_Code);
                        DokLine.Opis = string.Format("Klucz: {0}, Licencja: {1}", item.License.Key, item.License.License);
                    }
                    else if (item.EmoId == item.Software.soft_AddService)
                    {
                        DokLine.Symbol = string.Format("{0}-{1}", item.Software.soft_Code, "service");
                        DokLine.Nazwa = string.Format("Zakup dodatkowej usługi do programu {0}", item.Software.soft_Code);
                        DokLine.Opis = item.Description;
                    }
                    else if (item.EmoId == item.Software.soft_Distributor)
                    {
                        DokLine.Symbol = string.Format("{0}-{1}", item.Software.soft_Code, "distributor");
                        DokLine.Nazwa = string.Format("Dodanie dystrybutora do programu {0}", item.Software.soft_Code);
                    }
                    else if (item.EmoId == item.Software.soft_Transfer)
                    {
                        DokLine.Symbol = string.Format("{0}-{1}", item.Software.soft_Code, "cesja");
                        DokLine.Nazwa = string.Format("Cesja dla programu {0}", item.Software.soft_Code);
                    }

                    // Prices are divided by the EUR rate and rounded to 2 places. With kurs 4.30,
                    // NetPrice 100 becomes 23.26 and GrossPrice 123 becomes 28.60.
                    DokLine.CenaNetto = Math.Round((item.NetPrice / kurs), 2);
                    DokLine.CenaBrutto = Math.Round((item.GrossPrice / kurs), 2);
                    DokLine.CenaZakupu = 0;
                    DokLine.CzyUsluga = true;
                    DokLine.Ilosc = item.Qty;
                    // The line value is built from the already rounded gross price: 28.60 × 3
                    // gives 85.80, not a conversion of the original PLN line value.
                    DokLine.Wartosc = Math.Round((DokLine.CenaBrutto * DokLine.Ilosc), 2);
                    DokLine.Vat = 0;
                    DokLine.VatS = item.VATSymbol;
                    // VatW holds the rate divided by 100; GetInvoice passes it on as each item's
                    // tax_rate.
                    DokLine.VatW = item.VATRate / 100;
                    DokLine.JM = 0;
                    DokLine.Jms = "szt.";
                    Dok.Linie.Add(DokLine);
                    // The running sum of line values becomes the EUR document total below.
                    wartosc += DokLine.Wartosc;
                }
                // Only a converted document gets its total replaced by the sum of converted lines,
                // and a paid one its paid amount too; a PLN document keeps GrossAmount as set above.
                if (Dok.Waluta != "PLN")
                {
                    Dok.Suma = Math.Round(wartosc, 2);
                    if (Dok.Dok_Zaplacono.HasValue)
                        Dok.Dok_Zaplacono = Dok.Suma;
                }
                return Dok;
            }
            catch (Exception ex)
            {
                // The exception is recorded with its stack trace, and null tells both callers to
                // skip this record.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Exception
                });
                return null;
            }
        }

        /// <summary>
        /// Fills Wyjscie.ListaZam with documents for orders that are new, or that pass the cutoff
        /// date. It returns false only when an exception interrupts the loop; download errors and
        /// skipped orders are just logged.
        /// </summary>
        public bool Pobierz()
        {
            ELRALINOnlineShop.SetAuthorizationParams(Wejscie.Url, Wejscie.Login, Wejscie.Pwd);
            bool onlyId = false;
            int? OrderId = null;
            // A positive OneOrderID selects a single order and sets onlyId, which later bypasses
            // the date filter for it.
            if (Wejscie.Zam.OneOrder)
            {
                if (Wejscie.Zam.OneOrderID != null)
                {
                    if (Wejscie.Zam.OneOrderID > 0)
                    {
                        OrderId = Wejscie.Zam.OneOrderID;
                        onlyId = true;
                    }
                }
            }

            List<CompanyOrderViewModel> lCompanyOrders = new List<CompanyOrderViewModel>();
            // An explicit id list takes precedence, and OneOrderID is then not downloaded. Orders
            // without a Company are logged and dropped here, and onlyId is set once any order is
            // kept.
            if (Wejscie.Zam.OneOrderIDs.Count > 0)
            {
                foreach (var item in Wejscie.Zam.OneOrderIDs)
                {
                    // GetOrder has no trailing s, so DownloadOrders sends it unchanged as the
                    // single-record action.
                    List<CompanyOrderViewModel> tmpOrders = DownloadOrders("GetOrder", Wejscie.Zam.ZamowieniaZPrzed, item);
                    foreach (var order in tmpOrders)
                    {
                        if (order.Company is null)
                        {
                            evLog.Add(new EventLogHelper() {
                                ErrMsg = String.Format("Błąd w zamówieniu {0}. Nie ma firmy.",order.Id),
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                Type = EventType.Error
                            });
                            continue;
                        }
                        onlyId = true;
                        lCompanyOrders.Add(order);
                    }
                }
            }
            else
            {
                // With OrderId set, this becomes a single GetOrder lookup; with null, every order
                // in the day window is paged in.
                lCompanyOrders = DownloadOrders("GetOrders",Wejscie.Zam.ZamowieniaZPrzed,OrderId);
            }
            Wyjscie.ListaZam = new bralaVik.web.zamowienia();
            foreach (CompanyOrderViewModel companyorder in lCompanyOrders)
            {
                ItIsOrder tmpZamBaza = Check(companyorder.Id.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);
                long ID = companyorder.Id;
                // An order already known to Check is only processed again when a cutoff date is
                // configured; with Data "0", known orders are silently passed over.
                if ((tmpZamBaza.Id == 0 || (Wejscie.Zam.Data != "0")))
                {
                    try
                    {
                        DateTime timeFromXml = DateTime.Now;
                        if (Wejscie.Zam.Data != "0")
                        {
                            // If the text cannot be parsed, TryParse leaves DateTime.MinValue, so
                            // every order then passes the date test.
                            DateTime.TryParse(Wejscie.Zam.Data, out timeFromXml);
                        }
                        DateTime dateCreated = companyorder.Date;                        
                        // An order passes when it was asked for by id, when no cutoff is set, or
                        // when it was created after the cutoff; an order dated at or before the
                        // cutoff is logged and skipped.
                        if (onlyId || Wejscie.Zam.Data == "0" || timeFromXml < dateCreated)
                        {
                            if (companyorder.Company is null)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = string.Format("Błąd w zamówieniu {0}. Nie ma firmy.", companyorder.Id),
                                    ShopId = Wejscie.IdUstawienia,
                                    StackTrace = string.Empty,
                                    Type = EventType.Error
                                });
                            }
                            else
                            {
                                // SetOrder logs its own failures and returns null, so a bad order
                                // is left out without stopping the loop.
                                dok order = SetOrder(companyorder, ID, tmpZamBaza);

                                if (order != null)
                                {
                                    Wyjscie.ListaZam.Dokumenty.Add(order);
                                }
                            }
                        }
                        else
                        {
                            // The status slot of this message always shows 0.
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = string.Format("Pominięto zamówienie numer:{0}, data:{2}, status:{1}. Brak spełnienia warunku daty. Warunki zadelarowane w programie data:{3}.", ID, "0", companyorder.Date.ToString(), Wejscie.Zam.Data),
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.Error
                            });
                        }

                    }
                    catch (Exception ex)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = String.Format("Błąd przy pobieraniu zamówienia nr {1}. Opis błędu: {0}", ex.Message, ID),
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = ex.StackTrace,
                            Type = EventType.Exception
                        });
                        // Returning here abandons the remaining orders, while documents already
                        // added stay in Wyjscie.ListaZam.
                        return false;
                    }
                }
            }
            return true;
        }

        public bool Remove(string doUsuniecia)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Picks the CheckOrderImplementation overload by whether an id was given, always comparing
        /// against CurrentOrders and ErpOrders. A result Id of 0 means the order was not found.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, (long)id, this.CurrentOrders, this.ErpOrders);
            else
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, this.CurrentOrders, this.ErpOrders);
        }

        /// <summary>
        /// Returns are not handled: the call is logged as information and an empty list comes back.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper() {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Information
            });
            return new List<Invoice>();
        }
    }
}
