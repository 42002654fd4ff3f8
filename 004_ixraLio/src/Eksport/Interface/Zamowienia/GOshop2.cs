/*
 * Downloads orders from a shop's SOAP API page by page and turns each one into a dok document,
 * with three addresses and its item and shipping lines, appended to Wyjscie.ListaZam.Dokumenty.
 * Pobierz takes its settings from Wejscie: endpoint URL, API token in Login, date and status
 * filters, order prefix and the ERP-number check flag. It calls Check against CurrentOrders and
 * ErpOrders to tell new orders from known ones, and records failures in evLog instead of throwing.
 * The other IZamowienia members return false or empty lists, except GetSeries, which returns one
 * placeholder series; several of them log an Info entry. Callers fill Wejscie, CurrentOrders and
 * ErpOrders before calling Pobierz, then read Wyjscie and evLog.
 */
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using calbetro.WSDL.GOshopAPI;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Implements IZamowienia for one shop; only the download path in Pobierz does real work, the
    /// rest report that they are not supported.
    /// </summary>
    class GOshop2 : IZamowienia
    {
        /// <summary>
        /// Settings for the run; every log entry takes its ShopId from Wejscie.IdUstawienia, and
        /// Pobierz reads Url, Login and the Zam filter block from here.
        /// </summary>
        public input Wejscie
        {
            get;
            set;
        }

        /// <summary>
        /// Receives the result; Pobierz appends each converted order to Wyjscie.ListaZam.Dokumenty.
        /// </summary>
        public output Wyjscie
        {
            get;
            set;
        }

        /// <summary>
        /// Collects Info and Error entries from every member, so failures surface here rather than
        /// as exceptions.
        /// </summary>
        public List<EventLogHelper> evLog
        {
            get;
            set;
        }

        /// <summary>
        /// Orders already known locally, passed to CheckOrderImplementation.Check so Pobierz can
        /// tell whether an order was imported before.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }
        /// <summary>
        /// ERP-side orders, also passed to CheckOrderImplementation.Check alongside CurrentOrders.
        /// </summary>
        public List<ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Creates empty lists and settings objects so that evLog.Add and the Check lookups work
        /// even if the caller fills nothing.
        /// </summary>
        public GOshop2()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
            this.CurrentOrders = new List<Data.zamowienia>();
            this.ErpOrders = new List<ERPOrders>();
        }

        /// <summary>
        /// Returns are not supported; logs an Info entry and hands back an empty list so callers
        /// can iterate the result without a null check.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Info
            });

            return new List<Invoice>();
        }

        /// <summary>
        /// Reports that this shop does not accept an order file.
        /// </summary>
        public Boolean IsSendOrderFile()
        {
            return false;
        }

        /// <summary>
        /// Reports that invoices cannot be added to this shop.
        /// </summary>
        public Boolean IsAddInvoice()
        {
            return false;
        }

        /// <summary>
        /// Not supported: logs an Info entry and returns false without reading input.
        /// </summary>
        public Boolean SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Info,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }

        /// <summary>
        /// Returns a single series with Id 0, so a caller that needs at least one series still gets
        /// a selectable entry.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series> {
                new Series{
                    Id = 0,
                    Name = "Brak",
                    Documents = string.Empty
                }
            };
        }

        /// <summary>
        /// Routes to the CheckOrderImplementation overload that takes an id when one is given,
        /// otherwise to the one matching by number alone; Pobierz calls it without an id.
        /// </summary>
        public ItIsOrder Check(String Number, Boolean checkERP, String prefiks, long? id = null)
        {
            if(id is long cid)
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, cid, CurrentOrders, ErpOrders);
            else
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }

        /// <summary>
        /// Export is not supported; logs an Info entry and returns false regardless of dok.
        /// </summary>
        public Boolean Export(bralaVik.web.dok dok = null)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Info
            });

            return false;
        }
        /// <summary>
        /// No invoices are fetched; the empty list lets callers loop without special cases.
        /// </summary>
        public List<Invoice> GetInvoice()
        {
            return new List<Invoice>();
        }

        /// <summary>
        /// No receipts are fetched; returns an empty list.
        /// </summary>
        public List<Documents.Order> GetReceipts()
        {
            return new List<Documents.Order>();
        }

        /// <summary>
        /// Reports that invoice download is unavailable for this shop.
        /// </summary>
        public Boolean IsInvoice()
        {
            return false;
        }

        

        /// <summary>
        /// Reports that receipt download is unavailable for this shop.
        /// </summary>
        public Boolean IsReceipts()
        {
            return false;
        }

        /// <summary>
        /// Shape of the pickup-point JSON carried in Order.PickupPointJSON; the lower-case property
        /// names match the JSON keys, and Pobierz uses id, address, city and postcode.
        /// </summary>
        public class PickPoint
        {
            public string type { get; set; }
            public string id { get; set; }
            public string address { get; set; }
            public string city { get; set; }
            public string postcode { get; set; }
            public string description { get; set; } 
        }

        /// <summary>
        /// Returns true only when every page was fetched; a failure inside one order is logged and
        /// skipped, while a failure in the client setup or a page request ends the run with false.
        /// </summary>
        public Boolean Pobierz()
        {
            bool ret = false;
            try
            {
                // The client is built with its default binding, then pointed at the address that
                // GoShop2.GetUrl derives from the configured Wejscie.Url.
                GOshopAPISoapClient client = new GOshopAPISoapClient();
                var host = GoShop2.GetUrl(Wejscie.Url);
                client.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(host));
                client.Open();

                // The token header is attached through the current OperationContext, so it reaches
                // only calls made inside this scope; every OrdersList request below is inside it.
                using (new System.ServiceModel.OperationContextScope(client.InnerChannel))
                {
                    System.ServiceModel.OperationContext.Current.OutgoingMessageProperties[System.ServiceModel.Channels.HttpRequestMessageProperty.Name] =
                        new System.ServiceModel.Channels.HttpRequestMessageProperty()
                        {
                            Headers = { { "X-GOSHOP-API-TOKEN", Wejscie.Login } }
                        };

                    // Turns the configured number of days back into a negative offset, e.g.
                    // ZamowieniaZPrzed of 7 gives -7 and a start date seven days before now.
                    int zamowieniaZaMa = Wejscie.Zam.ZamowieniaZPrzed * -1;
                    OrderQuery query = new OrderQuery();
                    // Requests pages of 100 orders starting at page 1; the loop below relies on
                    // this size to detect the last page.
                    query.PageSize = 100;
                    query.Page = 1;
                    DateTime Data;
                    // An explicit date (anything but empty or "0") takes precedence over the day
                    // offset; if it does not parse, TryParse leaves Data at DateTime.MinValue, so
                    // no date limit is applied.
                    if (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0")
                    {
                        DateTime.TryParse(Wejscie.Zam.Data, out Data);
                    }
                    else
                    {
                        Data = DateTime.Now.AddDays(zamowieniaZaMa);
                    }

                    query.CreatedLaterThan = Data;
                    // Status "0" means no state filter; any other value is parsed into a
                    // one-element state list, and text that is not a number parses to 0.
                    if (Wejscie.Zam.Status != "0")
                    {
                        int status = 0;
                        Int32.TryParse(Wejscie.Zam.Status, out status);

                        List<int> st = new List<int>();
                        st.Add(status);
                        query.InStateId = st.ToArray();
                    }

                    calbetro.WSDL.GOshopAPI.Order[] order;

                    // Fetches page after page; e.g. 250 matching orders come back as 100, 100 and
                    // 50, and the short third page ends the loop; with exactly 200 a third request
                    // returns none and stops.
                    do
                    {
                        order = client.OrdersList(query);

                        foreach (calbetro.WSDL.GOshopAPI.Order o in order)
                        {
                            string nrZamowienia = o.OrderId.ToString();
                            // Check decides whether this order number, with the configured prefix
                            // and optional ERP-number lookup, is already known; a result Id of 0
                            // means it is new.
                            var dokument = Check(nrZamowienia, Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);
                            
                            // Orders without a delivery object are skipped entirely.
                            if (o.Delivery != null)
                            {
                                Int64 Id = 0;
                                // The numeric order id becomes the document id, the document
                                // number and the Dokument key of every address and line.
                                Int64.TryParse(nrZamowienia, out Id);
                                // New orders are always imported; when an explicit start date is
                                // configured, known orders are imported again as well, with
                                // KluczObcy set to the existing id.
                                if (dokument.Id == 0 || (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0"))
                                {
                                    // Per-order try block: an exception while building one
                                    // document is logged with the order id and the loop moves on
                                    // to the next order.
                                    try
                                    {
                                        dok doc = new dok();
                                        dok_line line = new dok_line();
                                        dok_cecha cecha = new dok_cecha();

                                        adres adr = new adres();

                                        // Links a re-imported order to the existing record; new
                                        // orders get an empty foreign key.
                                        doc.KluczObcy = dokument.Id > 0 ? dokument.Id.ToString() : string.Empty;

                                        doc.Id = Id;

                                        doc.Licznik = "0";
                                        doc.Numer = Id.ToString();
                                        doc.Referencja = "0";
                                        // Data keeps only the short date, while DataRz keeps the
                                        // full date and time of creation.
                                        doc.Data = o.CreatedOn.ToShortDateString();
                                        doc.DataRz = o.CreatedOn.ToString();

                                        int user = 0;
                                        doc.Klient = user;
                                        doc.User = user;
                                        doc.Platnosc = 0;
                                        doc.PlatnoscDni = 0;
                                        doc.Bank = "-";
                                        doc.Konto = "-";
                                        doc.Host = "127.0.0.1";

                                        if (!string.IsNullOrEmpty(o.CompanyOpenHours))
                                        {
                                            doc.CompanyOpenHours = o.CompanyOpenHours;
                                        }
                                        // A delayed shipping date is copied only when present and
                                        // later than the year 2000, which keeps placeholder dates
                                        // out of the document.
                                        if (o.ShippingDateDelayed.HasValue)
                                        { 
                                            if(o.ShippingDateDelayed.Value.Year > 2000) 
                                            {
                                                doc.ShippingDateDelayed = o.ShippingDateDelayed;
                                            }
                                        }

                                        doc.Status = o.StateId;

                                        doc.Widok = 1;
                                        doc.Waluta = "PLN";
                                        decimal kurs = decimal.One;

                                        doc.Kurs = kurs;
                                        doc.Prefix = string.Empty;

                                        doc.Dok_DostawaTekst = o.Delivery?.Name;

                                        PickPoint pickpoint = null;

                                        // The pickup point arrives as a JSON string. Its id is
                                        // stored only when it is non-empty. A type of "mellera", in
                                        // any letter case, fills the parcel-locker field. Any
                                        // other type fills the generic pickup-point field.
                                        if(!string.IsNullOrEmpty(o.PickupPointJSON))
                                        {
                                            pickpoint = JsonConvert.DeserializeObject<PickPoint>(o.PickupPointJSON);
                                            if(pickpoint != null)
                                            {
                                                if(!string.IsNullOrEmpty(pickpoint.id))
                                                {
                                                    if(pickpoint.type?.ToLower() == "mellera")
                                                    {
                                                        doc.Dok_Paczkomat = pickpoint.id;
                                                    }
                                                    else
                                                    {
                                                        doc.Dok_PunktOdbioru = pickpoint.id;
                                                    }
                                                }
                                            }
                                        }

                                        // Stores the tracking number or an empty string, never
                                        // null.
                                        doc.Dok_NumerPrzesylki = !string.IsNullOrEmpty(o.ShippingNumber) ? o.ShippingNumber : string.Empty;

                                        // Billing document type "1" marks an invoice; every other
                                        // value, including null, produces a receipt.
                                        if (o.BillingDocumentType == "1")
                                        {
                                            doc.Dok_Dokument = "invoice";
                                        }
                                        else
                                        {
                                            doc.Dok_Dokument = "Paragon";
                                        }

                                        // Without a company name the billing name is built from
                                        // first and second name and the tax id is left empty; with
                                        // one, the company and its tax id are used.
                                        if (string.IsNullOrEmpty(o.BillingCompany))
                                        {
                                            doc.F_Nazwa = string.Format("{0} {1}", o.BillingFirstName, o.BillingSecondName);
                                            doc.F_NIP = string.Empty;
                                        }
                                        else
                                        {
                                            doc.F_Nazwa = o.BillingCompany;
                                            doc.F_NIP = o.BillingTaxIdentifier;
                                        }

                                        doc.F_Mail = o.Email;

                                        if (user == 0)
                                        {
                                            doc.F_Id = 0;
                                        }
                                        else
                                        {
                                            doc.F_Id = user;
                                        }

                                        doc.F_REGON = string.Empty;
                                        doc.F_Telefon = string.IsNullOrEmpty(o.BillingPhone) ? string.Empty : o.BillingPhone;
                                        doc.F_Telefon2 = string.IsNullOrEmpty(o.DeliveryPhone) ? string.Empty : o.DeliveryPhone;

                                        doc.F_Faks = string.Empty;

                                        doc.F_Zrodlo = "0";
                                        doc.F_KluczObcy = "0";
                                        doc.F_Modyfikacja = string.Empty;
                                        doc.F_Dodanie = string.Empty;
                                        doc.Uwaga = o.CustomerNotes;

                                        doc.KGO = string.Empty;;

                                        string NrSMS = string.Empty;
                                        decimal ZaplaconoSuma = 0;

                                        if (ZaplaconoSuma > 0)
                                        {
                                            doc.Dok_Zaplacono = ZaplaconoSuma;
                                        }
                                        else
                                        {
                                            doc.Dok_Zaplacono = 0;
                                        }

                                        // Payment name is read without a null check, so an order
                                        // without payment data fails here and lands in the
                                        // per-order catch.
                                        doc.PlatnoscTekst = o.Payment.Name;

                                        if (user == 0)
                                        {
                                            doc.User = 0;
                                        }
                                        else
                                        {
                                            doc.User = user;
                                        }

                                        // The document user is described by the billing first and
                                        // second names, with the order e-mail as its login.
                                        doc.Uzytkownik.Imie = o.BillingFirstName;
                                        doc.Uzytkownik.Nazwisko = o.BillingSecondName;
                                        doc.Uzytkownik.User = o.Email;
                                        // Address type 1 is the billing address with all three
                                        // street parts joined into Ulica; an absent country
                                        // defaults to "PL".
                                        adr.Typ = "1";
                                        adr.Id = Id;
                                        adr.Company = string.IsNullOrEmpty(o.BillingCompany) ? false : true;
                                        adr.Dokument = Id.ToString();
                                        adr.Ulica = string.Format("{0} {1} {2}", o.BillingAddres, o.BillingAddres2, o.BillingAddres3);
                                        adr.Imie = o.BillingFirstName;
                                        adr.Nazwisko = o.BillingSecondName;
                                        adr.Kod = o.BillingPostal;
                                        adr.Miasto = o.BillingCity;
                                        adr.NIP = o.BillingTaxIdentifier;
                                        adr.Telefon = o.BillingPhone;
                                        adr.Nazwa = string.IsNullOrEmpty(o.BillingCompany) ? string.Format("{0} {1}", o.BillingFirstName, o.BillingSecondName) : o.BillingCompany;
                                        adr.Kraj = string.IsNullOrEmpty(o.BillingCountry) ? "PL" : o.BillingCountry;
                                        doc.Adresy.Add(adr);

                                        // Address type 2 repeats the billing data but keeps the
                                        // street, building number and unit in separate fields.
                                        adr = new adres();
                                        adr.Typ = "2";
                                        adr.Id = Id;
                                        adr.Company = string.IsNullOrEmpty(o.BillingCompany) ? false : true;
                                        adr.Dokument = Id.ToString();
                                        adr.Ulica = o.BillingAddres;
                                        adr.Imie = o.BillingFirstName;
                                        adr.Nazwisko = o.BillingSecondName;
                                        adr.Kod = o.BillingPostal;
                                        adr.Miasto = o.BillingCity;
                                        adr.NIP = o.BillingTaxIdentifier;
                                        adr.Telefon = o.BillingPhone;
                                        adr.Numer = o.BillingAddres2;
                                        adr.Lokal = o.BillingAddres3;
                                        adr.Kraj = string.IsNullOrEmpty(o.BillingCountry) ? "PL" : o.BillingCountry;
                                        adr.Nazwa = string.IsNullOrEmpty(o.BillingCompany) ? string.Format("{0} {1}", o.BillingFirstName, o.BillingSecondName) : o.BillingCompany;
                                        doc.Adresy.Add(adr);

                                        // Whenever a pickup point was parsed, the delivery name is
                                        // "Punkt odbioru:" plus its id, even if the id is empty;
                                        // otherwise the company name, when present, precedes the
                                        // recipient name.
                                        string dostawaString = string.Empty;
                                        if (!string.IsNullOrWhiteSpace(o.DeliveryCompanyName))
                                        {
                                            dostawaString = (pickpoint != null) ? $"Punkt odbioru: {pickpoint.id}" : $"{o.DeliveryCompanyName} - {o.DeliveryFirstName} {o.DeliveryLastName}";
                                        }
                                        else
                                        {
                                            dostawaString = (pickpoint != null) ? $"Punkt odbioru: {pickpoint.id}" : $"{o.DeliveryFirstName} {o.DeliveryLastName}";
                                        }

                                        // Address type 3 is the delivery address; with a pickup
                                        // point its street, postcode and city come from the point,
                                        // number and unit are blank and DeliveryPoint holds the
                                        // point id.
                                        adr = new adres();
                                        adr.Typ = "3";
                                        adr.Id = Id;
                                        adr.Imie = o.DeliveryFirstName;
                                        adr.Nazwisko = o.DeliveryLastName;
                                        adr.Company = false;
                                        adr.Dokument = Id.ToString();
                                        adr.Nazwa = dostawaString;
                                        adr.Ulica = pickpoint != null ? pickpoint.address : o.DeliveryAddress;
                                        adr.Kod = pickpoint != null ? pickpoint.postcode : o.DeliveryPostalCode;
                                        adr.Miasto = pickpoint != null ? pickpoint.city : o.DeliveryCity;
                                        adr.NIP = string.Empty;
                                        adr.Telefon = o.DeliveryPhone;
                                        adr.Numer = pickpoint != null ? string.Empty : o.DeliveryAddress2;
                                        adr.Lokal = pickpoint != null ? string.Empty : o.DeliveryAddress3;
                                        adr.DeliveryPoint = pickpoint != null ? pickpoint.id : string.Empty;

                                        adr.Kraj = string.IsNullOrEmpty(o.DeliveryCountry) ? "PL" : o.DeliveryCountry;
                                        doc.Adresy.Add(adr);

                                        // Line ids start at 1 and increase per item, so the
                                        // shipping line, if any, takes the next free id.
                                        int idLinii = 1;
                                        decimal sumaProduktow = 0;
                                        foreach (OrderItem item in o.Items)
                                        {
                                            // The document total adds each item's gross total as
                                            // reported by the shop, not a value recomputed from
                                            // price and quantity.
                                            sumaProduktow += item.TotalPriceGross;
                                            int produktId = item.ProductId;

                                            line = new dok_line();
                                            line.Id = idLinii;
                                            line.Dokument = Id;
                                            line.EAN = item.EAN;
                                            line.Produkt = produktId;
                                            line.Nazwa = item.Name;
                                            line.Symbol = item.SKU;
                                            // Net unit price is derived from the gross unit price
                                            // and the percentage tax rate, rounded to two decimal
                                            // places.
                                            line.CenaNetto = Math.Round(item.UnitPriceGross / (1 + (item.TaxRate / 100)), 2);
                                            line.CenaBrutto = item.UnitPriceGross;
                                            line.CenaZakupu = decimal.Zero;
                                            line.Ilosc = item.Quantity;
                                            // Line value is gross unit price times quantity, e.g.
                                            // 19.99 x 3 = 59.97.
                                            line.Wartosc = (line.CenaBrutto * line.Ilosc);
                                            line.Vat = 0;
                                            // The tax rate is stored twice: as text with a percent
                                            // sign, e.g. "23%", and as a fraction in VatW.
                                            line.VatS = String.Format("{0}%", item.TaxRate);
                                            line.VatW = item.TaxRate/100;
                                            line.JM = 0;
                                            line.Jms = "szt.";
                                            line.Rabat = "0";

                                            if(line.Rabat != "0")
                                            {
                                                if (Wejscie.Aplikacja == "Wapro2sklep")
                                                {
                                                    decimal _rabat = 0;
                                                    decimal.TryParse(line.Rabat, out _rabat);
                                                    line.Rabat = "-" + line.Rabat;
                                                }
                                            }
                                            doc.Linie.Add(line);
                                            idLinii++;
                                        }

                                        //transport cost
                                        decimal transPrice = o.ShipmentPriceGross;

                                        // A shipping line is added only for a positive shipping
                                        // cost, as a single unit carrying the gross cost in both
                                        // price fields and the shipment tax rate.
                                        if(transPrice > 0)
                                        {
                                            //add summary
                                            sumaProduktow += transPrice;

                                            line = new dok_line();
                                            line.Id = idLinii;
                                            line.Dokument = Id;
                                            line.Produkt = 0;
                                            // The shipping line's description repeats the delivery
                                            // method name taken from o.Delivery.Name.
                                            line.Opis = doc.Dok_DostawaTekst;
                                            line.Nazwa = "Koszty dostawy";
                                            line.Symbol = "Koszty Dostawy";
                                            line.CenaNetto = Convert.ToDecimal(transPrice / decimal.One);
                                            line.CenaBrutto = transPrice;
                                            line.CenaZakupu = decimal.Zero;
                                            line.Ilosc = decimal.One;
                                            line.Wartosc = transPrice;
                                            line.Vat = 0;
                                            line.VatS = String.Format("{0}%", o.ShipmentTaxRate);
                                            line.VatW = o.ShipmentTaxRate / 100;
                                            line.JM = 0;
                                            line.Jms = "szt.";
                                            doc.Linie.Add(line);

                                        }

                                        // Total is item gross totals plus shipping, e.g. items
                                        // totalling 50.00 and 30.00 with 15.00 shipping give
                                        // 95.00.
                                        doc.Suma = sumaProduktow;
                                        
                                        // The document is added only after it is fully built, so
                                        // an order that throws midway leaves nothing partial in
                                        // the output.
                                        Wyjscie.ListaZam.Dokumenty.Add(doc);

                                    }
                                    catch (Exception ex)
                                    {
                                        evLog.Add(new EventLogHelper()
                                        {
                                            ErrMsg = string.Format("Błąd przy pobieraniu zamówienia nr {1}. Opis błędu: {0}", ex.Message, Id),
                                            ShopId = Wejscie.IdUstawienia,
                                            StackTrace = ex.StackTrace,
                                            Type = EventType.Error
                                        });
                                    }
                                }
                            }
                        }

                        // Advances to the next page; the loop continues only while a page comes
                        // back full.
                        query.Page = query.Page + 1;
                    } while (order.Count() == 100);

                    // Reached only after the last page, so any exception from a page request or
                    // the setup skips it and the method returns false.
                    ret = true;
                }

            }
            catch (Exception exc)
            {
                // Logs failures outside the per-order block, such as connection, endpoint or
                // paging errors, with message and stack trace.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu zamówień. Opis błędu: {0}", exc.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = exc.StackTrace,
                    Type = EventType.Error
                });
            }

            return ret;

        
        }

        /// <summary>
        /// Removing orders is not supported; logs an Info entry and returns false.
        /// </summary>
        public Boolean Remove(string doUsuniecia)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Info,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }

        /// <summary>
        /// Sending invoices is not supported; logs an Info entry and returns false.
        /// </summary>
        public Boolean SetInvoice(InputInvoice input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Info,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }

        /// <summary>
        /// Sending receipts is not supported; logs an Info entry and returns false.
        /// </summary>
        public Boolean SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Info,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }
    }
}
