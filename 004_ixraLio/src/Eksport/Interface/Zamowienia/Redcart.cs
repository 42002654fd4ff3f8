/*
 * Reads orders from a RedCart shop through its API, turns each one into a dok document with
 * addresses and priced lines, and then maps those documents to Invoice and Order objects. Pobierz
 * does the main work. It can page through all producers first. It then pages through orders,
 * either by date and offset or by ranges of consecutive ids, and for each page it fetches the
 * order lines, realization dates and option rows before appending the built documents to
 * Wyjscie.ListaZam. GetInvoice calls Pobierz itself and maps the result. GetReceipts maps only
 * what an earlier Pobierz left in Wyjscie.ListaZam. Errors inside the loops are written to evLog
 * instead of being thrown, so evLog is the only record of skipped orders or pages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Redcart.Import.Producers;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.RedCart.InventoryOptions;
using ixraLio.ERP.web;
using ixraLio.Eksport.Interface.Redcart;
using ixraLio.Eksport.Interface.Zamowienia.RedcartShop;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// One instance keeps its state between calls. Wejscie holds the settings, Wyjscie holds the
    /// last run's documents, and evLog collects messages. Because of this, the instance should be
    /// used by one run at a time, and GetReceipts sees whatever the most recent Pobierz produced.
    /// </summary>
    class Redcart : IZamowienia
    {
        /// <summary>
        /// Run settings. These include the connection string, the shop id IdUstawienia that is
        /// stamped on every log entry, the API Url, the Zam order options and the Opcje flags. The
        /// caller must fill them before Pobierz, because every request and every filter reads them.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Holds ListaZam. Pobierz replaces it with a new, empty list at the start of every call,
        /// so documents from an earlier call are dropped rather than merged. DownloadInvoices and
        /// DownloadRecepts read their input from here.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// dziennik zdarzeń
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// CurrentOrders and ErpOrders are handed to CheckOrderImplementation.Check on every
        /// duplicate test in Pobierz. Nothing in this class adds to them, so whatever the caller
        /// puts there before Pobierz decides which orders count as already imported.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }
        public List<ERPOrders> ErpOrders { get; set; }
        /// <summary>
        /// Creates empty lists and fresh Wejscie and Wyjscie objects, so none of the properties is
        /// null right after construction. The settings inside Wejscie still have to be set by the
        /// caller.
        /// </summary>
        public Redcart()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia> ();
            ErpOrders = new List<ERPOrders>();
        }

        /// <summary>
        /// Returns are not handled for this shop. The method writes an Info entry to evLog and
        /// returns an empty list, so the caller gets no documents and no exception.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.", ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Info });
            return new List<Invoice>();
        }

        /// <summary>
        /// Fixed answers about what this implementation supports: it sends no order file, and
        /// IsAddInvoice below also returns false, so no invoices are added to the shop.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return false;
        }

        public bool IsAddInvoice()
        {
            return false;
        }

        /// <summary>
        /// Writing a PZ document back to the shop is not supported. The method only logs an Info
        /// entry and returns false. SetReceipt and SetInvoice below behave the same way.
        /// </summary>
        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Info, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        /// <summary>
        /// The shop has no document series. A single placeholder series with Id 0, the name "Brak"
        /// and an empty Documents string is returned so callers always get one entry.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>() { new Documents.Series() { Id = 0, Name = "Brak", Documents = string.Empty } };
        }

        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Info, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        public bool SetInvoice(InputInvoice input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Info, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        /// <summary>
        /// IsReceipts and IsInvoice both return true, which says that receipts are read through
        /// GetReceipts and invoices through GetInvoice, both built from the documents produced by
        /// Pobierz.
        /// </summary>
        public bool IsReceipts()
        {
            return true;
        }

        public bool IsInvoice()
        {
            return true;
        }

        /// <summary>
        /// Builds invoices from the documents of a fresh Pobierz run. Every document that is not a
        /// "paragon" (or every document at all when Zam.AllInvoice is set) becomes one Invoice. Its
        /// lines are the document lines with a positive net price. All dates are taken from the
        /// document date.
        /// </summary>
        private List<Invoice> DownloadInvoices()
        {
            // The exchange rate is fixed at 1 for every invoice, whatever currency or Kurs the
            // document carries.
            int kurs = 1;
            List<Invoice> faktury = new List<Invoice>();
            // Refreshes Wyjscie.ListaZam. Its bool result is not checked, so any documents Pobierz
            // managed to build before a page failed are still mapped here.
            Pobierz();
            try
            {
                // The Cast throws if any element is not a dok. That exception, like any other in
                // this block, lands in the catch below, which ends the whole mapping.
                List<dok> faktManual = Wyjscie.ListaZam.Dokumenty.Cast<dok>().ToList();
                if (faktManual != null && faktManual.Count > 0)
                {
                    foreach (dok row in faktManual)
                    {
                        DateTime data;
                        // When row.Data does not parse, TryParse leaves data at DateTime.MinValue.
                        // That value then feeds all three timestamps as well as month and year.
                        DateTime.TryParse(row.Data, out data);
                        DateTime dtTransakcj;
                        DateTime.TryParse(row.DataTransakcji, out dtTransakcj);

                        decimal sumaNet;
                        sumaNet = 0;
                        // The total is stored as a string with '.' swapped for ',' before it is
                        // parsed with the current culture. For example, "100.00" becomes "100,00",
                        // which relies on ',' being the culture's decimal separator. If parsing
                        // fails, the net total stays 0.
                        decimal.TryParse(row.SumaNetto.Replace('.', ','), out sumaNet);
                        // The type test ignores case and surrounding spaces, so "Paragon " is also
                        // left out. When AllInvoice is set, receipts become invoices too.
                        if (row.Dok_Dokument.ToLower().Trim() != "paragon" || Wejscie.Zam.AllInvoice)
                        {

                            string symbol = row.Dok_Dokument;
                            if (!string.IsNullOrWhiteSpace(symbol))
                            {

                                // Takes the first address of type "2". In documents from Pobierz,
                                // that is the company address of an invoice or the shipping
                                // address of a receipt. If no such address exists, adres is null
                                // and the property reads below throw. That ends the loop, and the
                                // invoices already added are still returned.
                                adres adres = row.Adresy.Cast<adres>().Where(x => x.Typ == "2").FirstOrDefault();
                                // invoice_company is the address Nazwa when the NIP has more than
                                // one character, and otherwise "Imie Nazwisko". invoice_nip comes
                                // from the document, not from the address. invoice_id and order_id
                                // both reuse the document Id.
                                Invoice f = new Invoice()
                                {
                                    OrderEmo = row,
                                    invoice_address = adres.Ulica.Trim(),
                                    invoice_city = adres.Miasto.Trim(),
                                    invoice_company = (!string.IsNullOrWhiteSpace(adres.NIP) && adres.NIP.Length > 1) ? adres.Nazwa.Trim() : string.Format("{0} {1}", adres.Imie.Trim(), adres.Nazwisko.Trim()),
                                    invoice_country = adres.Kraj.Trim(),
                                    invoice_fullname = adres.Nazwa.Trim(),
                                    invoice_nip = row.F_NIP,
                                    invoice_postcode = adres.Kod,
                                    invoice_country_code = adres.Kraj.ToString(),
                                    invoice_id = (int)row.Id,
                                    order_id = (int)row.Id,
                                    correcting_data = false,
                                    correcting_items = false,
                                    correcting_reason = string.Empty,
                                    correcting_to_invoice_id = 0,
                                    currency = row.Waluta,
                                    date_add = DateTimeHelper.DateTimeToUnixTimestamp(data),
                                    date_pay_to = DateTimeHelper.DateTimeToUnixTimestamp(data),
                                    date_sell = DateTimeHelper.DateTimeToUnixTimestamp(data),
                                    ErpId = 0,
                                    exchange_currency = "",
                                    exchange_date = "",
                                    exchange_info = "",
                                    exchange_rate = kurs,
                                    items = new Documents.Item[row.Linie.Cast<dok_line>().Where(x => x.CenaNetto > 0).Count()],
                                    month = data.Month,
                                    number = row.Numer.ToString(),
                                    payment = row.PlatnoscTekst,
                                    postfix = string.Empty,
                                    seller = string.Empty,
                                    sub_id = 0,
                                    total_price_brutto = row.Suma,
                                    total_price_netto = sumaNet,
                                    type = string.Empty,
                                    year = data.Year
                                };

                                // items was sized with the same CenaNetto > 0 filter that the loop
                                // below uses, so idx fills the array exactly. Positive shipping
                                // and payment cost lines are included.
                                int idx = 0;
                                foreach (bralaVik.web.dok_line item in row.Linie.Cast<bralaVik.web.dok_line>().Where(x => x.CenaNetto > 0))
                                {
                                    // tax_rate turns the VatW fraction into a percentage. For
                                    // example, VatW 0.23 gives 23.
                                    f.items[idx] = new Documents.Item()
                                    {
                                        ean = item.EAN,
                                        name = item.Nazwa,
                                        price_brutto = item.CenaBrutto,
                                        quantity = item.Ilosc,
                                        sku = item.Symbol,
                                        tax_rate = (item.VatW * 100),
                                        unit = item.Jms
                                    };
                                    idx++;
                                }

                                faktury.Add(f);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // One failing document stops the processing of all later ones. The error is
                // logged, and the list built so far is returned.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd przy pobieraniu faktur. Opis: " + ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    SKU = string.Empty,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Error
                });
            }
            return faktury;
        }

        /// <summary>
        /// Builds receipt orders from Wyjscie.ListaZam as it stands. Unlike DownloadInvoices, this
        /// method does not call Pobierz, so it needs a prior Pobierz or GetInvoice in the same
        /// instance to see any documents.
        /// </summary>
        private List<Order> DownloadRecepts()
        {
            int _days = Wejscie.Zam.ZamowieniaZPrzed * (-1);
            DateTime _dateFrom = DateTime.Now.AddDays(_days);
            List<Order> paragonRes = new List<Order>();
            int page = 0;

            try
            {
                List<dok> paragManual = Wyjscie.ListaZam.Dokumenty.Cast<dok>().ToList();
                if (paragManual != null && paragManual.Count > 0)
                {
                    foreach (dok row in paragManual)
                    {
                        DateTime data;
                        DateTime.TryParse(row.Data, out data);

                        // Every document with a non-blank type other than "faktura" is treated as
                        // a receipt. Pobierz writes only "Faktura" or "Paragon", so in practice
                        // these are the Paragon documents.
                        if (row.Dok_Dokument.ToLower().Trim() != "faktura" && !string.IsNullOrWhiteSpace(row.Dok_Dokument))
                        {
                            // For Paragon documents from Pobierz, type "2" is the shipping
                            // address, so the person's name and street end up as the receipt's
                            // invoice fields.
                            adres adres = row.Adresy.Cast<adres>().Where(x => x.Typ == "2").FirstOrDefault();

                            IEnumerable<dok_line> currencyLines = row.Linie.Cast<dok_line>().Where(x => x.CenaNetto > 0); ;
                            // receipt_full_nr, receipt_id and order_id all derive from the
                            // document Id. products is sized by the same positive-net filter as
                            // the loop below, so every slot gets filled.
                            Order orderAdd = new Order()
                            {
                                OrderEmo = row,
                                invoice_address = adres.Ulica.Trim(),
                                invoice_city = adres.Miasto.Trim(),
                                invoice_company = (!string.IsNullOrWhiteSpace(adres.NIP) && adres.NIP.Length > 1) ? adres.Nazwa.Trim() : string.Format("{0} {1}", adres.Imie.Trim(), adres.Nazwisko.Trim()),
                                invoice_country = adres.Kraj.Trim(),
                                invoice_fullname = adres.Nazwa.Trim(),
                                invoice_nip = adres.NIP.Trim(),
                                invoice_postcode = adres.Kod,
                                receipt_full_nr = row.Id.ToString(),
                                receipt_id = (int)row.Id,
                                products = new Documents.Product[row.Linie.Cast<dok_line>().Where(x => x.CenaNetto > 0).Count()],
                                order_id = (int)row.Id,
                                ErpId = 0,
                                date_add = DateTimeHelper.DateTimeToUnixTimestamp(data),
                                payment_method = row.PlatnoscTekst
                            };
                            int idx = 0;
                            foreach (dok_line item in row.Linie.Cast<dok_line>().Where(x => x.CenaNetto > 0))
                            {


                                // Copies one priced line. tax_rate is turned into a percentage in
                                // the same way as for invoices (0.23 gives 23).
                                orderAdd.products[idx] = new Documents.Product()
                                {
                                    ean = item.EAN,
                                    name = item.Nazwa,
                                    price_brutto = item.CenaBrutto,
                                    quantity = item.Ilosc,
                                    sku = item.Symbol,
                                    tax_rate = (item.VatW * 100),
                                    unit = item.Jms
                                };

                                idx++;
                            }

                            paragonRes.Add(orderAdd);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // As with invoices, an exception in any document ends the loop, and the receipts
                // collected so far are returned.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd przy pobieraniu paragonów. Opis: " + ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    SKU = string.Empty,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Error
                });
            }
            page++;
            return paragonRes;
        }

        public List<ixraLio.Eksport.Interface.Documents.Invoice> GetInvoice()
        {
            // Public entry point that triggers a full Pobierz run through DownloadInvoices.
            return DownloadInvoices();
        }

        public List<ixraLio.Eksport.Interface.Documents.Order> GetReceipts()
        {
            // Public entry point. It does not download anything itself and only maps the documents
            // already held in Wyjscie.ListaZam.
            return DownloadRecepts();
        }

        /// <summary>
        /// Asks the shop for the inventory options of one product through a new, authorized client.
        /// Pobierz calls this once for every order line whose options field is set, so an order
        /// with many such lines costs one request per line.
        /// </summary>
        private List<Shops.Definitions.RedCart.InventoryOptions.Inventory_Options> GetInventory(int produkt)
        {
            RedCart redCart = new RedCart(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            redCart.SetAuthorizationParams(Wejscie.Url);
            List<Dictionary<string, string>> products = new List<Dictionary<string, string>>();
            Dictionary<string, string> dataModel = new Dictionary<string, string>();
            dataModel.Add("products_id", produkt.ToString());
            products.Add(dataModel);
            var AllData = redCart.DoSelectAllRequest<Shops.Definitions.RedCart.InventoryOptions.Response, Shops.Definitions.RedCart.InventoryOptions.Inventory_Options>("inventoryOptions", "inventory_options", null, products, false);

            return AllData;
        }

        /// <summary>
        /// Minimal product summary filled by PobierzProdukt. CenaZakupu stays 0 when no buy price
        /// is known, and Pobierz copies the buy price to a line only when it is above 0.
        /// </summary>
        public class Product
        {
            public long products_id { get; set; }
            public string Nazwa { get; set; }
            public string Producent { get; set; }
            public string EAN { get; set; }
            public decimal CenaZakupu { get; set; }

            public Product()
            {
                CenaZakupu = 0;
            }
        }

        /// <summary>
        /// Fetches one product by id and returns its name, buy price, EAN and producer name. The
        /// producer name is looked up in the producer list that Pobierz loaded beforehand. Any
        /// failure is logged or swallowed, and the method still returns a Product, possibly with
        /// only its starting values.
        /// </summary>
        private Product PobierzProdukt(long id, List<Producer> _producentDict)
        {
            // These starting values are what the caller gets back when the request fails: an empty
            // EAN and producer, and a zero buy price.
            Product product = new Product()
            {
                EAN = string.Empty,
                Producent = string.Empty,
                products_id = id
            };
            objekty.webserwis wsEmo = new objekty.webserwis();
            try
            {
                string wartNode = string.Empty;
                RedCart redCart = new RedCart(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                redCart.SetAuthorizationParams(Wejscie.Url);
                List<Dictionary<string, string>> products = new List<Dictionary<string, string>>();
                Dictionary<string, string> dataModel = new Dictionary<string, string>();
                dataModel.Add("products_id", id.ToString());
                products.Add(dataModel);


                // The request filters by products_id, so it should return at most the product
                // asked for, but the result is handled as a list.
                List<ixraLio.Eksport.Interface.Redcart.Import.Product.Product> productModal = redCart.DoSelectAllRequest<Eksport.Interface.Redcart.Import.Product.Rootobject, Eksport.Interface.Redcart.Import.Product.Product>("products", "products", null, products, false);


                try
                {
                    // If several rows come back, each one overwrites the same Product, so the
                    // values of the last row win.
                    foreach (ixraLio.Eksport.Interface.Redcart.Import.Product.Product prod in productModal)
                    {
                        try
                        {
                            product.products_id = id;
                            product.Nazwa = prod.products_name;
                            
                            string proucerName = string.Empty;
                            string producentid = prod.producer_id;

                            decimal cenaZakupu;
                            cenaZakupu = 0;
                            // The buy price is parsed after swapping '.' for ','. For example,
                            // "12.50" becomes 12.50 under a comma-decimal culture. A null
                            // buy_price throws here, and the inner catch logs it, keeping the name
                            // set above.
                            decimal.TryParse(prod.buy_price.Replace(".", ","), out cenaZakupu);
                            product.CenaZakupu = cenaZakupu;

                            // A producer id of "0" means no producer. Any other id is looked up in
                            // the list Pobierz fetched, and an id missing from that list leaves
                            // the producer name empty.
                            if (producentid != "0")
                            {
                                /*Sprawdź czy jest producent*/

                                Producer producer = _producentDict.Where(a => a.id == prod.producer_id).FirstOrDefault();
                                if (producer != null)
                                {
                                    proucerName = producer.pr_name;
                                }
                            }
                            else
                            {
                                proucerName = string.Empty;
                            }

                            product.Producent = proucerName;
                            product.EAN = prod.ean;
                        }
                        catch (Exception exc)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = exc.Message,
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = exc.StackTrace,
                                Type = EventType.Error
                            });
                        }
                    }
                }
                catch (Exception ex)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = ex.Message,
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = ex.StackTrace,
                        Type = EventType.Error
                    });
                }
            }
            catch { }

            return product;
        }

        /// <summary>
        /// Downloads orders and rebuilds Wyjscie.ListaZam. It returns false only when the handling
        /// of an order page throws. Failures of single orders or requests are logged and skipped
        /// without changing the result.
        /// </summary>
        public bool Pobierz()
        {
            // One authorized client is reused for every producer, order, line and date request in
            // this run. PobierzProdukt and GetInventory create their own clients.
            RedCart redCart = new RedCart(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            redCart.SetAuthorizationParams(Wejscie.Url);
            bool res = true;
            objekty.webserwis wsEmo = new objekty.webserwis();
            List<Producer> _producentDict = new List<Producer>();
            // Paging flag shared by both loops. It stays true while the last page came back full
            // with 100 rows, and it turns false on a short page or a failed request.
            bool czyJest100Pozycji = true;
            int offset = 0;
            string wartNode = string.Empty;
            string tryb = string.Empty;

            // Producers are only needed to name the producer of each line when Zam.SzukajPoEAN is
            // set, so they are fetched only then.
            if (Wejscie.Zam.SzukajPoEAN) //jeżeli to oznaczenie jest ustawione pobierzemy dane o producentach
            {
                czyJest100Pozycji = true;
                offset = 0;
                while (czyJest100Pozycji)
                {
                    try
                    {
                        Dictionary<string, string> parProducenci = new Dictionary<string, string>()
                        {
                            { "offset", offset.ToString() }, { "limit", "100" }
                        };

                        // Requests one page of up to 100 producers, starting at offset.
                        var container = redCart.DoRequest<ixraLio.Eksport.Interface.Redcart.Import.Producers.Rootobject>("producers", "select", parProducenci, null, false, false);

                        // A null response ends the producer paging at once. The producers gathered
                        // so far are kept.
                        if (container == null)
                        {
                            czyJest100Pozycji = false;
                            break;
                        }

                        // A page with fewer than 100 rows is the last one. For example, with 250
                        // producers, the offsets are 0, 100 and 200, and the third page returns 50
                        // rows, which stops the loop.
                        if (container.count < 100)
                        {
                            czyJest100Pozycji = false;
                        }

                        if (container.producers != null && container.producers.Any())
                        {
                            _producentDict.AddRange(container.producers.ToList<Eksport.Interface.Redcart.Import.Producers.Producer>());
                        }

                    }
                    catch (Exception exc)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = exc.Message,
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = exc.StackTrace,
                            Type = EventType.Error
                        });
                    }

                    // The offset moves on even after a failed request, so the next pass asks for
                    // the following page instead of repeating the failed one.
                    offset += 100;
                    // licznikOperacji.Dodaj is called once after each request in both loops.
                    licznikOperacji.Dodaj();
                }
            }

            // Resets the paging state left over from the producer loop before the order paging
            // starts.
            offset = 0;
            czyJest100Pozycji = true;
            long lastId = 0;
            // Clears the previous run's documents. From here on, only orders built in this call
            // are in ListaZam.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia();
            try
            {

                int pobrano_osob = 0;
                // Number of consecutive ids asked for per request in id-range mode. It is 100 by
                // default and 1 when a single order is requested.
                int ile = 100;
                bool czyTrybZrownoleglony = false;
                // With Zam.ZamLastId and a LastId value, orders are requested by id, starting at
                // LastId, instead of by date and offset.
                if (Wejscie.Zam.ZamLastId && Wejscie.Zam.LastId.HasValue)
                {
                    pobrano_osob = (int)Wejscie.Zam.LastId.Value;
                    lastId = Wejscie.Zam.LastId.Value;
                    czyTrybZrownoleglony = true;
                }
                // This check runs after the LastId one, so OneOrderID wins when both are set. With
                // ile 1, the response holds at most one order, so the loop below ends after a
                // single pass.
                if (Wejscie.Zam.OneOrderID.HasValue)
                {
                    lastId = Wejscie.Zam.OneOrderID.Value;
                    pobrano_osob = Wejscie.Zam.OneOrderID.Value;
                    ile = 1;
                    czyTrybZrownoleglony = true;
                }
                while (czyJest100Pozycji)
                {

                    int _days = Wejscie.Zam.ZamowieniaZPrzed * (-1);
                    string _paramsPlus = string.Empty;
                    string newOlderDate = string.Empty;
                    // A configured Zam.Data makes the start date that day at 00:00:01. Otherwise
                    // the start is the current time minus ZamowieniaZPrzed days (for example, 7
                    // gives a week back), formatted with the current culture's default date
                    // format.
                    if (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0")
                    {
                        newOlderDate = Wejscie.Zam.Data + " 00:00:01";
                    }
                    else
                    {
                        newOlderDate = DateTime.Now.AddDays(_days).ToString();
                    }
                    string exportStatusId = Wejscie.Zam.Status;
                    // A status of "-1" is treated like "0", and both mean no status filter is sent
                    // (see the check before orders_status_id is added).
                    if (exportStatusId == "-1") exportStatusId = "0";

                    tryb = "select";
                    RedcartOrder orderList = null;

                    // In id-range mode, only the id list is sent, so the date and status filters
                    // do not apply. GenerateNumbersList moves lastId past the block it lists, so
                    // successive passes ask for 500..599, then 600..699, and so on.
                    if (czyTrybZrownoleglony == true)
                    {
                        List<Dictionary<string, string>> numbersList = GenerateNumbersList(ref lastId, ile);
                        pobrano_osob += ile;

                        try
                        {
                            // A failed request is logged and leaves orderList null, which ends the
                            // paging at the check further down.
                            orderList = redCart.DoRequest<RedcartOrder>("orders", "selectIds", null, numbersList, false, true);
                        }
                        catch(Exception ex)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = ex.Message,
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = ex.StackTrace,
                                Type = EventType.Error
                            });
                        }
                        licznikOperacji.Dodaj();

                    }
                    else
                    {
                        List<Dictionary<string, string>> parameters = new List<Dictionary<string, string>>();

                        if (!string.IsNullOrWhiteSpace(_paramsPlus))
                        {
                            Dictionary<string, string> singleParameter = new Dictionary<string, string>();
                            foreach (var pair in _paramsPlus.Trim('&').Split('&'))
                            {
                                var keyValue = pair.Split(new[] { '=' }, 2);
                                if (keyValue.Length == 2)
                                    singleParameter[keyValue[0]] = keyValue[1];
                            }
                            parameters.Add(singleParameter);
                        }
                        else
                        {
                            parameters.Add(new Dictionary<string, string>());
                        }

                        // In offset mode, each pass asks for 100 orders from the start date
                        // onward, beginning at offset. The status filter is added only when a
                        // status was configured.
                        Dictionary<string, string> additionParams = new Dictionary<string, string>()
                        {
                            { "offset", offset.ToString() }, { "limit", "100" }, { "fromDate", newOlderDate }
                        };

                        if (exportStatusId != "0")
                        {
                            additionParams["orders_status_id"] = exportStatusId;
                        }

                        try
                        {
                            // As in the id branch, an exception leaves orderList null, and the
                            // paging stops after this pass.
                            orderList = redCart.DoRequest<RedcartOrder>("orders", tryb, additionParams, parameters, false, false);
                        }catch(Exception ex)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = ex.Message,
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = ex.StackTrace,
                                Type = EventType.Error
                            });
                        }
                        licznikOperacji.Dodaj();
                    }

#region foreach po zamówieniach
                    usr user;
                    adres adresA;
                    dok_line dok_line;

                    try
                    {
                        // Stops paging after this pass when the request failed or the page was not
                        // full. In id-range mode, a full page means all 100 listed ids exist.
                        if (orderList == null || orderList.count < 100)
                        {
                            czyJest100Pozycji = false;
                        }
                        if (orderList != null && orderList.count > 0)
                        {

                            // When this option is set, an "amazon" referer (in any case) gets the
                            // customer's country appended, for example "Amazon DE". This happens
                            // before filtering, so the Wyroznik filter below sees the extended
                            // referer.
                            if (Wejscie.Zam.KrajDoAmazonPodWyroznikRedCart)
                            {
                                foreach (var customer in orderList.customers.Where(a => a.referer.ToLower() == "amazon"))
                                {
                                    customer.referer = string.Format("{0} {1}", customer.referer, customer.customers_countries);
                                }
                            }

                            List<Customer> customers = null;
                            // A Wyroznik containing "tylko" switches to whitelist mode. The
                            // comma-separated markers other than the word itself are trimmed and
                            // lower-cased, and only orders whose lower-cased referer equals one of
                            // them are kept. For example, "tylko,allegro, amazon de" keeps
                            // referers "Allegro" and "Amazon DE".
                            if (Wejscie.Zam.Wyroznik.Contains("tylko"))
                            {
                                string[] markers = Wejscie.Zam.Wyroznik.Split(',');
                                List<string> createdList = new List<string>();
                                foreach (var marker in markers)
                                {
                                    if (marker != "tylko")
                                    {
                                        createdList.Add(marker.Trim().ToLower());
                                    }
                                }

                                customers = orderList.customers
                                    .Join(
                                            createdList,
                                            a => a.referer.ToLower(),
                                            b => b,
                                            (a, b) => a)
                                    .ToList();
                            }
                            else
                            {
                                // Otherwise, an order is kept when no Wyroznik is set, when its
                                // referer is empty, or when its referer appears anywhere inside
                                // the Wyroznik text, ignoring case. For example, a Wyroznik of
                                // "allegro,ebay" keeps referer "eBay".
                                customers = orderList.customers.Where(a => Wejscie.Zam.Wyroznik == string.Empty || a.referer == string.Empty || Wejscie.Zam.Wyroznik.ToLower().Contains(a.referer.ToLower())).ToList();
                            }

                            MaxDateRealization maxDatesRealizations = null;
                            #region Pobierz dates realizacji
                            // Realization dates for the whole page are fetched in one request,
                            // with all order ids joined by "|". On failure, maxDatesRealizations
                            // stays null, and the orders are built without a DataRealizacji.
                            if (Wejscie.Zam.ZamDataRealizacji == true)
                            {
                                List<Dictionary<string, string>> datesForGet = new List<Dictionary<string, string>>();
                                Dictionary<string, string> dataModelDates = new Dictionary<string, string>();
                                dataModelDates.Add("ids[]", string.Join("|", customers.Select(a => a.orders_id)));
                                datesForGet.Add(dataModelDates);
                                try
                                {
                                    maxDatesRealizations = redCart.DoRequest<MaxDateRealization>("orders", "selectOrderMaxDate", null, datesForGet, false, false);

                                }
                                catch (Exception ex)
                                {
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = ex.Message,
                                        ShopId = Wejscie.IdUstawienia,
                                        StackTrace = ex.StackTrace,
                                        Type = EventType.Error
                                    });
                                }

                            }
                            #endregion

                            if (customers != null)
                            {
                                List<Dictionary<string, string>> parameters = new List<Dictionary<string, string>>();
                                Dictionary<string, string> dataModel = new Dictionary<string, string>();
                                // The lines of every kept order on this page are fetched in one
                                // call, with ids joined as "501|502|503". They are later split per
                                // order by orders_id.
                                dataModel.Add("orders_id", string.Join("|", customers.Select(a => a.orders_id)));
                                parameters.Add(dataModel);
                                var orderLines = redCart.DoSelectAllRequest<RedcarLine, Orders_To_Products>("ordersToProducts", "orders_to_products", null, parameters, true);
                                
                                // Without any lines, the whole page is skipped. Because continue
                                // bypasses the offset step at the end of the loop, the offset is
                                // advanced here, so the next pass still moves to the following
                                // page.
                                if (orderLines == null || orderLines.Count == 0)
                                {
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = $"Błąd podczas przetwarzania zamówień. Opis: Brak produktów dla numerów zamówień: {string.Join("|", customers.Select(a => a.orders_id))} .",
                                        ShopId = Wejscie.IdUstawienia,
                                        StackTrace = string.Empty,
                                        Type = EventType.Error
                                    });
                                    offset += 100;
                                    continue;
                                }

                                foreach (var data in customers)
                                {
                                    // Parsuj ID zamówienia raz
                                    int orderId = 0;
                                    // orderId stays 0 when the shop's id is not numeric. It is
                                    // used both for the duplicate check and as the document Id and
                                    // Numer.
                                    int.TryParse(data.orders_id, out orderId);

                                    //sprawdzenie czy wczesniej juz nie zaimportown zamowienie
                                    ItIsOrder zrodloId2 = Check(data.orders_id, Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, orderId);

                                    // The duplicate check is honoured only when Zam.Data is
                                    // empty or "0". With any other value, the order is built again
                                    // even if it was imported before.
                                    if (zrodloId2.Id == 0 || (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0"))
                                    {
                                        try
                                        {
#region tworzenie nagłówka
                                            dok o = new dok();
                                            // The document Id and Numer come from the parsed order
                                            // id. DownloadInvoices and DownloadRecepts later reuse
                                            // this Id as invoice, receipt and order ids.
                                            o.Id = orderId;

                                            int orders_status_id2 = 0;
                                            int.TryParse(data.orders_status_id, out orders_status_id2);
                                            // A status of 0 or one that cannot be parsed is stored
                                            // as -1. Any other status id is copied unchanged.
                                            if (orders_status_id2 == 0)
                                            {
                                                o.Status = -1;
                                            }
                                            else
                                            {
                                                o.Status = orders_status_id2;
                                            }

                                            // For an eBay referer, the rest of the referer becomes
                                            // the eBay country, so "eBay DE" gives "DE". The nick
                                            // test ignores case, but only the upper-case token
                                            // "EBAY" is removed from cart_add_info.
                                            o.Ebay_kraj = (data.referer.Contains("eBay")) ? data.referer.Replace("eBay", string.Empty).Trim() : string.Empty;
                                            o.Ebay_nick = (data.cart_add_info.ToLower().Contains("ebay")) ? data.cart_add_info.Replace("EBAY", string.Empty).Trim() : string.Empty;
                                            // The full referer is kept as the suffix, whatever its
                                            // source.
                                            o.Suffix = !string.IsNullOrEmpty(data.referer) ? data.referer : string.Empty;
                                            o.Dok_DostawaTekst = data.shipping_name;

                                            #region Pobierz dates realizacji
                                            if (Wejscie.Zam.ZamDataRealizacji == true && maxDatesRealizations != null)
                                            {
                                                // Looks up this order's maximum realization time by
                                                // order id. When no entry matches, DataRealizacji is
                                                // left unset.
                                                Date date = maxDatesRealizations.dates.Where(a => a.orders_id == data.orders_id).FirstOrDefault();
                                                if(date != null)
                                                {
                                                    o.DataRealizacji = date.max_realization_time;
                                                }
                                            }
                                            #endregion

                                            // A missing shipping_id becomes 0.
                                            o.Dok_DostawaId = data.shipping_id.GetValueOrDefault();
                                            // KluczObcy carries the id of an earlier import. This
                                            // is only possible when Zam.Data forces a rebuild of
                                            // an order already found by Check.
                                            o.KluczObcy = zrodloId2.Id > 0 ? zrodloId2.Id.ToString() : string.Empty;
                                            o.Numer = orderId.ToString();
                                            o.Prefix = "/RedCart.pl";
                                            o.Waluta = data.currency_name;

                                            decimal currency_value;
                                            currency_value = 0;
                                            // The currency rate arrives as a string with '.'
                                            // decimals and is parsed after swapping '.' for ','.
                                            // It stays 0 when missing or invalid.
                                            decimal.TryParse(data.currency_value.Replace(".", ","), out currency_value);

                                            // Kurs is the inverse of the shop's rate, rounded to 4
                                            // places. For example, currency_value 0.25 for EUR
                                            // gives Kurs 4. For PLN, or when the rate is 0, Kurs
                                            // is left unset.
                                            if (currency_value > 0 && o.Waluta != "PLN")
                                            {
                                                o.Kurs = Math.Round((1 / currency_value), 4);
                                            }

                                            o.Uwaga = data.cart_add_info;

                                            if (data.payment_name.ToLower().Contains("ceneo")) //dla ceneo nazwa platnosci podawana jest jako ścieżka wiec interesuje nas tylko potomek
                                            {
                                                // For this payment name, only the last part after
                                                // '>' is used. For example, "A>B>C" gives "Ceneo:
                                                // C". Spaces around the part are kept.
                                                string[] node2 = data.payment_name.Split('>');
                                                string br = string.Empty;
                                                foreach (string n in node2)
                                                {
                                                    br = n;
                                                }
                                                o.PlatnoscTekst = "Ceneo: " + br;
                                            }
                                            else if (data.payment_name.ToLower().Contains("e-raty santander consumer bank s.a"))
                                            {
                                                // Any payment name containing this bank text is
                                                // replaced by one fixed spelling, whatever else the
                                                // name contains.
                                                o.PlatnoscTekst = "e-raty Santander Consumer Bank S.A";
                                            }
                                            else
                                            {
                                                o.PlatnoscTekst = data.payment_name;
                                            }
                                            o.F_Mail = data.customers_mail;
                                            o.Dok_Paczkomat = data.shiping_details;
                                            decimal orders_total;

                                            orders_total = 0;

                                            // Only orders with payment status "1" count as paid,
                                            // and then the paid amount is the full orders_total.
                                            // All other orders get 0.
                                            if (data.payment_status_id == "1")
                                            {
                                                decimal.TryParse(data.orders_total.Replace('.', ','), out orders_total);
                                                o.Dok_Zaplacono = orders_total;
                                            }
                                            else
                                            {
                                                o.Dok_Zaplacono = orders_total;
                                            }

                                            // Courier and tracking number are joined as "courier:
                                            // number". With both empty, the result is ": ".
                                            string DostawcaNumerList = string.Format("{0}: {1}", data.couriers, data.couriers_nr);
                                            o.Dok_NumerPrzesylki = DostawcaNumerList;
                                            o.F_Telefon = data.customers_phone;
                                            // Every document built here gets the source code "2".
                                            o.F_Zrodlo = "2";
                                            o.Data = data.orders_date;
                                            o.DataRz = data.orders_date;

                                            if (!string.IsNullOrWhiteSpace(o.Ebay_nick))
                                            {
                                                // An eBay nick found above replaces the document
                                                // symbol.
                                                o.F_Symbol = o.Ebay_nick;
                                            }

                                            user = new usr();
                                            // Convert.ToInt32 throws on a non-numeric
                                            // customers_id. The per-order catch below then logs
                                            // the order and skips it.
                                            user.Id = Convert.ToInt32(data.customers_id);
                                            user.User = data.customers_mail;
                                            user.Imie = data.customers_first_name;
                                            user.Nazwisko = data.customers_last_name;
                                            o.Uzytkownik = user;
                                            // The buyer name is "first last" when the invoice NIP
                                            // is an empty string. Otherwise it is the invoice
                                            // company name.
                                            o.F_Nazwa = (data.i_customers_nip == string.Empty) ? string.Format("{0} {1}", user.Imie, user.Nazwisko) : data.i_customers_firms;

                                            /*Jeżeli faktura to wygeneruj faktę*/
                                            if (!String.IsNullOrEmpty(data.i_customers_nip) || !String.IsNullOrEmpty(data.i_customers_firms))
                                            {
                                                // A NIP or a company name on the invoice data makes
                                                // the document a "Faktura". DownloadInvoices and
                                                // DownloadRecepts later split the documents by this
                                                // type.
                                                o.Dok_Dokument = "Faktura";
                                                o.F_NIP = data.i_customers_nip;

                                                // Addresses of type "1" and "2" are both built from
                                                // the invoice (i_customers_) fields and carry the
                                                // same data. Type "2" is the one the invoice mapping
                                                // later reads.
                                                adresA = new adres();
                                                adresA.Typ = "1"; // faktury
                                                adresA.Ulica = data.i_customers_street;
                                                adresA.Numer = data.i_customers_home;
                                                adresA.Miasto = data.i_customers_city;
                                                adresA.Nazwa = data.i_customers_firms;
                                                adresA.NIP = data.i_customers_nip;
                                                adresA.Kod = data.i_customers_zip_code;
                                                adresA.Kraj = data.customers_countries;
                                                adresA.Telefon = data.customers_phone;
                                                o.Adresy.Add(adresA);

                                                adresA = new adres();
                                                adresA.Typ = "2"; // firma
                                                adresA.Ulica = data.i_customers_street;
                                                adresA.Numer = data.i_customers_home;
                                                adresA.Miasto = data.i_customers_city;
                                                adresA.Nazwa = data.i_customers_firms;
                                                adresA.NIP = data.i_customers_nip;
                                                adresA.Kod = data.i_customers_zip_code;
                                                adresA.Kraj = data.customers_countries;
                                                adresA.Telefon = data.customers_phone;
                                                o.Adresy.Add(adresA);

                                                // The type "3" shipping address uses the delivery
                                                // (customers_) fields. It is named after the
                                                // delivery company when one is given, and otherwise
                                                // after the customer.
                                                adresA = new adres();
                                                if (data.customers_firms != string.Empty)
                                                {
                                                    adresA.Nazwa = data.customers_firms;
                                                }
                                                else
                                                {
                                                    adresA.Nazwa = string.Format("{0} {1}", user.Imie, user.Nazwisko);
                                                }

                                                adresA.Miasto = data.customers_city;
                                                adresA.Kod = data.customers_zip_code;
                                                adresA.Ulica = data.customers_street;
                                                adresA.Numer = data.customers_home;
                                                adresA.Kraj = data.customers_countries;
                                                adresA.Imie = data.customers_first_name;
                                                adresA.Nazwisko = data.customers_last_name;
                                                adresA.Telefon = data.customers_phone;
                                                adresA.Typ = "3"; // wysyłkowy
                                                o.Adresy.Add(adresA);
                                            }
                                            else
                                            {
                                                // A receipt gets three addresses built from the same
                                                // delivery fields, with types "1", "2" and "3", so
                                                // every type the downstream code looks up is
                                                // present.
                                                o.Dok_Dokument = "Paragon";

                                                adresA = new adres();
                                                if (data.customers_firms != string.Empty)
                                                {
                                                    adresA.Nazwa = data.customers_firms;
                                                }
                                                else
                                                {
                                                    adresA.Nazwa = string.Format("{0} {1}", user.Imie, user.Nazwisko);
                                                }

                                                adresA.Miasto = data.customers_city;
                                                adresA.Kod = data.customers_zip_code;
                                                adresA.Ulica = data.customers_street;
                                                adresA.Numer = data.customers_home;
                                                adresA.Kraj = data.customers_countries;
                                                adresA.Imie = data.customers_first_name;
                                                adresA.Nazwisko = data.customers_last_name;
                                                adresA.Telefon = data.customers_phone;
                                                adresA.Typ = "1"; //fakture
                                                o.Adresy.Add(adresA);

                                                // Jeżeli paragon to jednak podaj dane adresowe do wysłania.

                                                adresA = new adres();
                                                if (data.customers_firms != string.Empty)
                                                {
                                                    adresA.Nazwa = data.customers_firms;
                                                }
                                                else
                                                {
                                                    adresA.Nazwa = string.Format("{0} {1}", user.Imie, user.Nazwisko);
                                                }

                                                adresA.Miasto = data.customers_city;
                                                adresA.Kod = data.customers_zip_code;
                                                adresA.Ulica = data.customers_street;
                                                adresA.Numer = data.customers_home;
                                                adresA.Kraj = data.customers_countries;
                                                adresA.Imie = data.customers_first_name;
                                                adresA.Nazwisko = data.customers_last_name;
                                                adresA.Telefon = data.customers_phone;
                                                adresA.Typ = "2"; //Wysylkowy
                                                o.Adresy.Add(adresA);

                                                adresA = new adres();
                                                if (data.customers_firms != string.Empty)
                                                {
                                                    adresA.Nazwa = data.customers_firms;
                                                }
                                                else
                                                {
                                                    adresA.Nazwa = string.Format("{0} {1}", user.Imie, user.Nazwisko);
                                                }

                                                adresA.Miasto = data.customers_city;
                                                adresA.Kod = data.customers_zip_code;
                                                adresA.Ulica = data.customers_street;
                                                adresA.Numer = data.customers_home;
                                                adresA.Kraj = data.customers_countries;
                                                adresA.Imie = data.customers_first_name;
                                                adresA.Nazwisko = data.customers_last_name;
                                                adresA.Telefon = data.customers_phone;
                                                adresA.Typ = "3"; //Korespondencyjny
                                                o.Adresy.Add(adresA);

                                            }
#endregion

#region pobiernaie atrybutów

                                            List<Orders_To_Options> options = new List<Orders_To_Options>();
                                            // Option rows are fetched per order, and only when an
                                            // attribute separator is configured and at least one
                                            // of this order's lines has an options value other
                                            // than empty or "0".
                                            if (!string.IsNullOrEmpty(Wejscie.Zam.SeparatorAtrybutu) && orderLines.Where(a => a.orders_id.ToString() == data.orders_id && !string.IsNullOrEmpty(a.options) && a.options != "0").Count() > 0)
                                            {
                                                List<Dictionary<string, string>> parameters2 = new List<Dictionary<string, string>>();
                                                Dictionary<string, string> dataModel2 = new Dictionary<string, string>();
                                                dataModel2.Add("orders_id", data.orders_id);
                                                parameters2.Add(dataModel2);
                                                // A null response leaves options as an empty list,
                                                // so the lines are built without attributes.
                                                var res2 = redCart.DoSelectAllRequest<RedcarLineOpt, Orders_To_Options>("ordersToOptions", "orders_to_options", null, parameters2, false);
                                                if (res2 != null)
                                                {
                                                    options = res2;
                                                }
                                            }
#endregion

                                            decimal total;
                                            total = 0;
                                            decimal sumaNet;
                                            sumaNet = 0;

                                            // Both totals are parsed after swapping '.' for ','.
                                            // orders_subtotal is used as the net total.
                                            decimal.TryParse(data.orders_total.Replace('.', ','), out total);
                                            decimal.TryParse(data.orders_subtotal.Replace('.', ','), out sumaNet);
                                           
                                            // These are provisional values. They are replaced
                                            // after the shipping and payment lines have been added
                                            // to the totals.
                                            o.Suma = total;
                                            o.SumaNetto = sumaNet.ToString();
                                            o.SumaVat = (total - sumaNet).ToString();


                                            if (orderLines != null)
                                            {

#region ## Pozycje z zamówienia
                                                // Picks this order's lines from the page-wide list
                                                // by comparing the numeric orders_id as text. With
                                                // no match, a warning is logged, but the document is
                                                // still added with only its cost lines.
                                                List<Orders_To_Products> linie = orderLines.Where(a => a.orders_id.ToString() == data.orders_id).ToList();
                                                if (linie.Count == 0) {
                                                    evLog.Add(new EventLogHelper()
                                                    {
                                                        ErrMsg = $"Błąd przy pobieraniu linni zamówień. Dla zamówienia: {data.orders_id} brakuje linii.",
                                                        ShopId = Wejscie.IdUstawienia,
                                                        StackTrace = string.Empty,
                                                        Type = EventType.Warning
                                                    });
                                                    }
                                                foreach (var product in linie)
                                                {
                                                    int id = product.products_id;

                                                    decimal cena_pomocniczna;
                                                    cena_pomocniczna = 0;
                                                    decimal price;
                                                    price = 0;
                                                    decimal qty;
                                                    qty = 0;
                                                    decimal vatmz;
                                                    vatmz = 0;
                                                    decimal rabatd;
                                                    rabatd = 0;


                                                    decimal.TryParse(product.base_price.Replace(".", ","), out cena_pomocniczna);
                                                    decimal.TryParse(product.products_price.Replace(".", ","), out price);
                                                    decimal.TryParse(product.products_items.Replace(".", ","), out qty);
                                                    // A tax like "1.23" becomes "0,23", which parses as
                                                    // the rate 0.23. Likewise, "1.08" gives 0.08. A
                                                    // value without the "1." prefix is parsed as
                                                    // written.
                                                    decimal.TryParse(product.products_tax.Replace("1.", "0,"), out vatmz);
                                                    decimal.TryParse(product.discount.Replace(".", ","), out rabatd);

                                                    // Kurs is above 1 only for a non-PLN currency whose
                                                    // rate is below 1, and then the base price is
                                                    // converted with the shop rate. For example, base
                                                    // 100 with rate 0.25 gives 25.00.
                                                    if (o.Kurs > 1)
                                                    {
                                                        cena_pomocniczna = Math.Round(cena_pomocniczna * currency_value, 2);
                                                    }

                                                    dok_line = new dok_line();

                                                    dok_line.Produkt = id;
                                                    dok_line.Nazwa = product.products_name;

                                                    decimal cena_netto;
                                                    cena_netto = 0;

                                                    // The net price is derived from the gross price and
                                                    // the tax rate. For example, price 123 with vatmz
                                                    // 0.23 gives 100.
                                                    cena_netto = price / (1 + vatmz);
                                                    // With SzukajPoEAN, every line triggers its own
                                                    // product request. Only a non-empty EAN or producer
                                                    // and a positive buy price from the shop are copied
                                                    // to the line.
                                                    if (Wejscie.Zam.SzukajPoEAN)
                                                    {
                                                        Product producent = PobierzProdukt(id, _producentDict);
                                                        if (producent != null)
                                                        {
                                                            if (!string.IsNullOrWhiteSpace(producent.EAN))
                                                            {
                                                                dok_line.EAN = producent.EAN;
                                                            }

                                                            if (!string.IsNullOrWhiteSpace(producent.Producent))
                                                            {
                                                                dok_line.Producent = producent.Producent;
                                                            }

                                                            if (producent.CenaZakupu > 0)
                                                            {
                                                                dok_line.CenaZakupu = producent.CenaZakupu;
                                                            }
                                                        }
                                                    }

                                                    // A discounted line is priced from base_price
                                                    // instead of products_price. In that case, Wartosc
                                                    // below still uses the net price computed from
                                                    // products_price.
                                                    if (rabatd > 0.0M)
                                                    {
                                                        dok_line.CenaNetto = cena_pomocniczna / (1 + vatmz);
                                                        dok_line.CenaBrutto = cena_pomocniczna;

                                                        // For the "Wapro2sklep" application, the discount is
                                                        // written with a leading minus sign. For example, 10
                                                        // becomes "-10".
                                                        if (Wejscie.Aplikacja == "Wapro2sklep")
                                                        {
                                                            dok_line.Rabat = "-" + rabatd.ToString();
                                                        }
                                                        else
                                                        {
                                                            dok_line.Rabat = rabatd.ToString();
                                                        }
                                                        
                                                    }
                                                    else
                                                    {
                                                        dok_line.CenaNetto = cena_netto;
                                                        dok_line.CenaBrutto = price;
                                                    }

                                                    dok_line.Ilosc = qty;
                                                    // The line value is the quantity times the net price
                                                    // from products_price. For example, 2 units at 123
                                                    // gross with a 0.23 rate give 200.
                                                    dok_line.Wartosc = qty * cena_netto;

                                                    dok_line.Jms = "szt.";
                                                    dok_line.VatW = vatmz;
                                                    dok_line.VatS = vatmz.ToString();

                                                    List<int> attrOptions = new List<int>();

                                                    try
                                                    {
                                                        // options holds option ids separated by '.'. A value
                                                        // of "0" or an empty value means the line has no
                                                        // options.
                                                        if (!string.IsNullOrEmpty(product.options) && product.options != "0")
                                                        {
                                                            List<Eksport.Shops.Definitions.RedCart.InventoryOptions.Inventory_Options> inventoryOptions = GetInventory(product.products_id);

                                                            foreach (var option in product.options.Split('.'))
                                                            {

                                                                try
                                                                {
                                                                    
                                                                    int value = 0;
                                                                    // Only the first run of digits in each part is used.
                                                                    // For example, "a12" gives 12. A part without digits
                                                                    // gives 0 and is ignored.
                                                                    Int32.TryParse(System.Text.RegularExpressions.Regex.Match(option, @"\d+").Value, out value);
                                                                    if (value > 0)
                                                                    {
                                                                        // Each option id narrows the product's inventory
                                                                        // variants to those whose options_array contains
                                                                        // that id. For example, options "12.34" keep only
                                                                        // variants carrying both 12 and 34.
                                                                        inventoryOptions = inventoryOptions.Where(a => a.options_array.ContainsValue(value.ToString())).ToList();
                                                                        attrOptions.Add(value);
                                                                    }
                                                                }
                                                                catch (Exception exP)
                                                                {
                                                                    evLog.Add(new EventLogHelper()
                                                                    {
                                                                        ErrMsg = $"Błąd przy pobieraniu opcji w zamówieniach dla produktu {product.products_id} ",
                                                                        ShopId = Wejscie.IdUstawienia,
                                                                        StackTrace = exP.StackTrace,
                                                                        Type = EventType.Error
                                                                    });
                                                                }
                                                            }
                                                            // Only a single remaining variant is trusted. Its
                                                            // non-empty EAN then overrides any EAN copied from
                                                            // the product above, because this step runs later.
                                                            if (inventoryOptions.Count == 1)
                                                            {
                                                                Shops.Definitions.RedCart.InventoryOptions.Inventory_Options opcja = inventoryOptions.FirstOrDefault();
                                                                if (!string.IsNullOrEmpty(opcja.ean))
                                                                {
                                                                    dok_line.EAN = opcja.ean;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ext)
                                                    {
                                                        evLog.Add(new EventLogHelper()
                                                        {
                                                            ErrMsg = $"Błąd przy pobieraniu opcji w zamówieniach dla produktu {product.products_id} ",
                                                            ShopId = Wejscie.IdUstawienia,
                                                            StackTrace = ext.StackTrace,
                                                            Type = EventType.Error
                                                        });
                                                    }



                                                    // The line symbol comes from fk_symbol or from
                                                    // products_model, HTML-decoded so entities such as
                                                    // "&amp;" become "&".
                                                    if (Wejscie.Opcje.SymbolFK)
                                                    {
                                                        dok_line.Symbol = string.Empty;
                                                        dok_line.Symbol = WebUtility.HtmlDecode(product.fk_symbol);
                                                    }
                                                    else
                                                    {
                                                        dok_line.Symbol = string.Empty;
                                                        dok_line.Symbol = WebUtility.HtmlDecode(product.products_model);
                                                    }


                                                    // With a separator set, up to two matching option
                                                    // ids are appended to the symbol. This runs after
                                                    // the symbol assignment above, because the suffix is
                                                    // built on that symbol.
                                                    if (!string.IsNullOrEmpty(Wejscie.Zam.SeparatorAtrybutu))
                                                    {
                                                        if (options != null && attrOptions.Count > 0)
                                                        {
                                                            int countO = 0;
                                                            bool czyDodano = false;
                                                            dok_cecha cechaone = new dok_cecha();
                                                            foreach (var optionId in attrOptions)
                                                            {
                                                                // An option row matches on order, product and povid.
                                                                // povid is compared as text against the parsed id,
                                                                // so "012" would not match 12.
                                                                Orders_To_Options _option = options.Where(a => a.orders_id.ToString() == data.orders_id && a.products_id == product.products_id && a.povid.ToString() == optionId.ToString()).FirstOrDefault();
                                                                if (_option != null)
                                                                {
                                                                    czyDodano = true;
                                                                    if (countO == 0)
                                                                    {
                                                                        // For the first match, the line symbol becomes
                                                                        // symbol + separator + id. For example, "ABC" with
                                                                        // "_" and 12 gives "ABC_12".
                                                                        cechaone.Symbol = string.Format("{0}{1}{2}", dok_line.Symbol, Wejscie.Zam.SeparatorAtrybutu, optionId.ToString());
                                                                        dok_line.Symbol = cechaone.Symbol;
                                                                        cechaone.Nazwa = _option.options_name;
                                                                        cechaone.Wartosc = _option.options_value_name;
                                                                        countO++;
                                                                    }
                                                                    else if (countO == 1)
                                                                    {
                                                                        // The second match extends only the attribute
                                                                        // symbol, for example to "ABC_12_34". The line
                                                                        // symbol keeps "ABC_12". Any third match is ignored.
                                                                        cechaone.Symbol = string.Format("{0}{1}{2}", cechaone.Symbol, Wejscie.Zam.SeparatorAtrybutu, optionId.ToString());
                                                                        cechaone.Nazwa2 = _option.options_name;
                                                                        cechaone.Wartosc2 = _option.options_value_name;
                                                                        countO++;
                                                                    }
                                                                }
                                                            }

                                                            if (czyDodano)
                                                            {
                                                                // At most one attribute object is added per line,
                                                                // and only if at least one option row matched.
                                                                dok_line.Cechy.Add(cechaone);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (options != null && options.Count > 0)
                                                        {
                                                            string opisPozycji = string.Empty;
                                                            foreach (Orders_To_Options node3 in options.Where(a => a.products_id == product.products_id))
                                                            {
                                                                opisPozycji += string.Format("{0}:{1}, ", node3.options_name, node3.options_value_name);
                                                            }
                                                            dok_line.Opis = opisPozycji;
                                                        }
                                                    }

                                                    // The line is added even when the option lookup
                                                    // above failed and was logged.
                                                    o.Linie.Add(dok_line);

                                                }
#endregion

#region ## dodawanie kosztów dostawy do tabeli
                                                decimal shipping_value;
                                                shipping_value = 0;
                                                decimal.TryParse(data.shipping_value.Replace(".", ","), out shipping_value);
                                                // A positive shipping value becomes a service line
                                                // taxed at a fixed 23%. For example, 12.30 gives a
                                                // net price and a value of 10.00. Zero or an
                                                // unparsable value adds no line.
                                                if (shipping_value > 0)
                                                {
                                                    dok_line = new dok_line();
                                                    dok_line.Nazwa = "Koszty dostawy";
                                                    dok_line.Symbol = "Koszty Dostawy";
                                                    dok_line.Ilosc = 1;
                                                    dok_line.VatS = "23%";
                                                    dok_line.VatW = 0.23M;
                                                    dok_line.Jms = "szt.";
                                                    dok_line.Opis = data.shipping_name;

                                                    dok_line.CenaBrutto = shipping_value;
                                                    dok_line.CenaNetto = shipping_value / 1.23M;
                                                    dok_line.Wartosc = shipping_value / 1.23M;
                                                    dok_line.CzyUsluga = true;
                                                    dok_line.CzyUslugaJednorazowa = false;
                                                    o.Linie.Add(dok_line);

                                                    // The delivery text is set again from the line
                                                    // description, which holds the same shipping_name,
                                                    // and the delivery cost is recorded on the document.
                                                    o.Dok_DostawaTekst = dok_line.Opis;
                                                    o.KosztyDostawy = shipping_value;

                                                    // Shipping is added on top of the parsed order
                                                    // totals. For example, a total of 123 with a net of
                                                    // 100 plus 12.30 shipping gives 135.30 and 110.
                                                    total = total + shipping_value;
                                                    sumaNet = sumaNet + dok_line.CenaNetto;
                                                }
#endregion

#region ## dodawanie kosztów  paobraniowych do tabeli
                                                shipping_value = 0;
                                                // The extra payment fee is handled like shipping, at
                                                // 23%. The difference is that its Wartosc is the
                                                // gross amount, and it does not change the delivery
                                                // fields.
                                                decimal.TryParse(data.payments_add.Replace(".", ","), out shipping_value);
                                                if (shipping_value > 0)
                                                {
                                                    dok_line = new dok_line();
                                                    dok_line.Nazwa = "Koszty-platnosci";
                                                    dok_line.Symbol = "Koszty-platnosci";
                                                    dok_line.Ilosc = 1;
                                                    dok_line.VatS = "23%";
                                                    dok_line.VatW = 0.23M;
                                                    dok_line.Jms = "szt.";
                                                    dok_line.Opis = "Płatność elektroniczna";

                                                    dok_line.CenaBrutto = shipping_value;
                                                    dok_line.CenaNetto = shipping_value / 1.23M;
                                                    dok_line.Wartosc = shipping_value;
                                                    dok_line.CzyUsluga = true;
                                                    dok_line.CzyUslugaJednorazowa = false;
                                                    o.Linie.Add(dok_line);

                                                    total = total + shipping_value;
                                                    sumaNet = sumaNet + dok_line.CenaNetto;
                                                }
#endregion

#region ## Ustaw wartości sumy
                                                // Final totals. The net total is rounded to 2
                                                // places, and VAT is the gross total minus that
                                                // rounded net. For example, 135.30 − 110.00 gives
                                                // 25.30.
                                                o.Suma = total;
                                                o.SumaNetto = Math.Round(sumaNet, 2).ToString();
                                                o.SumaVat = (total - Math.Round(sumaNet, 2)).ToString();
#endregion


                                                // Cash on delivery is detected only by the exact
                                                // payment name, ignoring case. The amount to collect
                                                // is then the final gross total.
                                                if (data.payment_name.ToLower() == "za pobraniem")
                                                {
                                                    o.CzyDostawaPobranie = "TAK";
                                                    o.Dok_KwotaPobrania = o.Suma;
                                                }
                                                else
                                                {
                                                    o.CzyDostawaPobranie = "NIE";
                                                    o.Dok_KwotaPobrania = 0;
                                                }

                                                // The document is added only when it was built
                                                // without an exception, so a failing order leaves no
                                                // partial document behind.
                                                Wyjscie.ListaZam.Dokumenty.Add(o);
                                            }
                                        }
                                        catch (Exception exc)
                                        {
                                            // A failing order is logged with its id, and
                                            // processing continues with the next order on the
                                            // page.
                                            int id = 0;
                                            int.TryParse(data.orders_id, out id);

                                            evLog.Add(new EventLogHelper()
                                            {
                                                ErrMsg = $"Błąd przy przetwarzaniu zamówienia: {id} . Opis: {exc.Message}",
                                                ShopId = Wejscie.IdUstawienia,
                                                StackTrace = exc.StackTrace,
                                                Type = EventType.Error
                                            });
                                        }
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // An exception for the whole page marks the run as failed. The loop still
                        // moves on to the next offset, unless the paging flag was already cleared.
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $"Błąd przy pobieraniu zamówień. Opis: {ex.Message}",
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = ex.StackTrace,
                            Type = EventType.Error
                        });
                        res = false;
                    }
#endregion
                    offset += 100;
                }
            }
            catch (Exception ex)
            {
                // Catches anything thrown outside the per-page handling, logs it and ends the
                // download. Documents built so far stay in ListaZam.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = $"Błąd przy pobieraniu zamówień. Opis błędu: {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Error
                });
            }
            return res;
        }

        /// <summary>
        /// Shape of an orders response. count decides whether Pobierz asks for another page, and
        /// customers holds one header per order.
        /// </summary>
        public class RedcartOrder
        {
            public int count { get; set; }
            public List<Customer> customers { get; set; }

            public RedcartOrder()
            {
            }
        }

        /// <summary>
        /// One order header as sent by the shop. All fields are strings, and the amounts use '.'
        /// decimals, which Pobierz swaps for ',' before parsing. shipping_id may be missing and is
        /// then read as 0.
        /// </summary>
        public class Customer
        {
            public string orders_id { get; set; }
            public string customers_id { get; set; }
            public string orders_subtotal { get; set; }
            public string orders_tax_value { get; set; }
            public string orders_total { get; set; }
            public string orders_date { get; set; }
            public string orders_discount_value { get; set; }
            public string orders_discount_percent { get; set; }
            public string customers_first_name { get; set; }
            public string customers_last_name { get; set; }
            public string customers_countries { get; set; }
            public string customers_zip_code { get; set; }
            public string customers_city { get; set; }
            public string customers_street { get; set; }
            public string customers_home { get; set; }
            public string customers_phone { get; set; }
            public string customers_gg { get; set; }
            public string customers_mail { get; set; }
            public string customers_firms { get; set; }
            public string i_customers_firms { get; set; }
            public string i_customers_nip { get; set; }
            public string i_customers_city { get; set; }
            public string i_customers_zip_code { get; set; }
            public string i_customers_street { get; set; }
            public string i_customers_home { get; set; }
            public string cart_add_info { get; set; }
            public string shipping_name { get; set; }
            public string shipping_value { get; set; }
            public string payment_name { get; set; }
            public string payment_status_id { get; set; }
            public string currency_name { get; set; }
            public string currency_value { get; set; }
            public string bank_account { get; set; }
            public string orders_status_id { get; set; }
            public string orders_status_date { get; set; }
            public string confirm { get; set; }
            public string confirm_date { get; set; }
            public string couriers { get; set; }
            public string couriers_nr { get; set; }
            public string blacklist { get; set; }
            public string lang_code { get; set; }
            public string payment_id { get; set; }
            public int? shipping_id { get; set; }
            public string aid { get; set; }
            public string payments_add { get; set; }
            public string shiping_details { get; set; }
            public string referer { get; set; }
        }

        /// <summary>
        /// Response wrapper named as the page type in DoSelectAllRequest when order lines are
        /// fetched. The lines themselves are Orders_To_Products.
        /// </summary>
        public class RedcarLine
        {

            public int count { get; set; }
            public Orders_To_Products[] orders_to_products { get; set; }
        }

        /// <summary>
        /// Response wrapper used the same way when option rows are fetched for one order.
        /// </summary>
        public class RedcarLineOpt
        {
            public int count { get; set; }
            public Orders_To_Options[] orders_to_options { get; set; }
        }
        /// <summary>
        /// One chosen option of an ordered product. Pobierz matches it on orders_id, products_id
        /// and povid, and uses options_name and options_value_name as the attribute name and value.
        /// </summary>
        public class Orders_To_Options
        {
            public string options { get; set; }
            public int orders_id { get; set; }
            public string options_name { get; set; }
            public int products_id { get; set; }
            public string options_value_name { get; set; }
            public string povid { get; set; }
        }

        /// <summary>
        /// One ordered product line. Prices, quantity, tax and discount arrive as strings, and
        /// options holds '.'-separated option ids. fk_symbol and products_model are the two
        /// possible sources of the line symbol.
        /// </summary>
        public class Orders_To_Products
        {
            public int products_id { get; set; }
            public int orders_id { get; set; }
            public string products_name { get; set; }
            public string products_model { get; set; }
            public string products_price { get; set; }
            public string discount { get; set; }
            public string profit { get; set; }
            public string products_tax { get; set; }
            public string products_items { get; set; }
            public string products_symbol { get; set; }
            public string confirm_status { get; set; }
            public string base_price { get; set; }
            public string options { get; set; }
            public string fk_symbol { get; set; }
        }

        /// <summary>
        /// Builds one "orders_id" parameter listing count consecutive ids joined by "|". For
        /// example, startId 100 and count 3 give "100|101|102", and startId is set to 103, the first
        /// id after those listed.
        /// </summary>
        private List<Dictionary<string, string>> GenerateNumbersList(ref long startId, int count)
        {
            Dictionary<string, string> dataModel = new Dictionary<string, string>();
            var numbers = new List<string>();
            for (int i = 0; i < count; i++)
            {
                numbers.Add($"{startId + i}");
            }
            dataModel.Add("orders_id", string.Join("|", numbers));
            startId = startId + count;
            return new List<Dictionary<string, string>>() { dataModel };
        }

        public bool Export(dok dok = null)
        {
            // Exporting documents to the shop is not supported. The call logs an Info entry and
            // returns false.
            evLog.Add(new EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Info });
            return false;
        }

        public bool Remove(string doUsuniecia)
        {
            // Removing documents from the shop is not supported either. It only logs and returns
            // false.
            evLog.Add(new EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Info });
            return false;
        }

        private string GenerateNumbers(ref long id, int ile)
        {
            string res = string.Empty;
            long i = 0;
            for (int a = 0; a < ile; a++)
            {
                res += string.Format("parameters[orders_id][{0}]={1}&", a, id + a);
                i = a;
            }
            id += i;
            return res;
        }

        /// <summary>
        /// Picks the CheckOrderImplementation overload by whether a numeric id is given, and always
        /// passes CurrentOrders and ErpOrders. Pobierz always supplies the parsed id, which is 0
        /// when the order number is not numeric.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id.HasValue)
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.Value, CurrentOrders, ErpOrders);
            }
            return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }


    }
}
