/*
 * Downloads orders from a MindGroup REST service and turns each one into a dok document with
 * addresses and lines, collected in Wyjscie.ListaZam. Pobierz sets the credentials from Wejscie,
 * authorizes against Wejscie.Url and fetches the whole order collection with products expanded. It
 * filters each order through Check, which compares it with CurrentOrders and ErpOrders. If
 * building one order throws, the error is written to evLog and the batch continues. The other
 * interface members report invoices, receipts, PZ and returns as unsupported: they log a warning,
 * return false or an empty list, or throw NotImplementedException.
 */
using static ixraLio.Eksport.SendHelperREST;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using bralaVik.Helpers.New;
using ixraLio.Data;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.MindGroupREST;
using ixraLio.Eksport.Shops.Definitions.MindGroupREST.Orders;
using Item = ixraLio.Eksport.Shops.Definitions.MindGroupREST.Orders.Item;
using ixraLio.Eksport.Interface.Documents;
using bralaVik.web;


namespace ixraLio.Eksport.Interface.Zamowienia
{ 
    /// <summary>
    /// Order importer for one shop configuration. Wejscie must be filled in before Pobierz or Check
    /// is called, because the credentials, URL, shop id and Zam settings are all read from it.
    /// </summary>
    internal class MindGroup : IZamowienia
    {
        public Eksport.Interface.input Wejscie { get; set; }
        public Eksport.Interface.output Wyjscie { get; set; }

        /// <summary>
        /// Collects warnings and errors instead of throwing them. The caller reads this list to see
        /// which orders failed and which operations are unsupported.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Passed unchanged to CheckOrderImplementation.Check together with ErpOrders. Both start
        /// empty, so Check compares against nothing until the caller fills them.
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }
        public List<Eksport.Interface.Documents.ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Creates every collection and the input/output objects up front, so evLog.Add and the
        /// Check calls never meet a null list.
        /// </summary>
        public MindGroup()
        {
            Wejscie = new Eksport.Interface.input();
            Wyjscie = new Eksport.Interface.output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<ixraLio.Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }

        /// <summary>
        /// Adds a new warning entry on every call and always returns an empty list.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.", ShopId = this.Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Warning });
            List<Invoice> returns = new List<Invoice>();
            return returns;
        }

        public bool IsSendOrderFile()
        {
            return false;
        }

        /// <summary>
        /// Returns a single placeholder series with Id 0 and an empty Documents string.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>() { new Series() { Id = 0, Name = "Brak", Documents = string.Empty } };
        }

        public bool IsAddInvoice()
        {
            return false;
        }

        /// <summary>
        /// SetPZ, SetReceipt and SetInvoice all log a warning with the shop id and return false,
        /// without using their input.
        /// </summary>
        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Warning, ShopId = this.Wejscie.IdUstawienia });
            return false;
        }

        public bool IsReceipts()
        {
            return false;
        }

        public bool IsInvoice()
        {
            return false;
        }

        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Warning, ShopId = this.Wejscie.IdUstawienia });
            return false;
        }

        public bool SetInvoice(InputInvoice input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Warning, ShopId = this.Wejscie.IdUstawienia });
            return false;
        }

        public List<Invoice> GetInvoice()
        {
            List<Invoice> invoices = new List<Invoice>();
            return invoices;
        }

        public List<Order> GetReceipts()
        {
            List<Order> ordRet = new List<Order>();
            return ordRet;
        }

        /// <summary>
        /// Exporting documents to the shop is not supported by this class.
        /// </summary>
        public bool Export(dok dok = null)
        {
            throw new NotImplementedException();
        }

        public bool Pobierz()
        {
            // Credentials are stored before the authorization call against Wejscie.Url. Both steps
            // come before the collection request, which is outside any try block, so a failure
            // here leaves Pobierz with an exception.
            MindGroupREST.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            MindGroupREST.ForceAuthorizationIfNecessary(Wejscie.Url);

            // The expand parameter makes each Item carry its orderProducts and products, which the
            // line-building loop below needs.
            List<Item> Zamowienia = MindGroupREST.DoCollectionRequest<Collection, Item>(@"order/?expand=orderProducts,products", TypeREST.GET);
            // A new list replaces the output on every call, so documents from an earlier Pobierz
            // are not kept.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia();

            foreach (Item order in Zamowienia)
            {
                // The shop order id is used as the number to check. The result's Id is later
                // written to KluczObcy, so a non-zero Id is treated as an existing match.
                ItIsOrder product = Check(order.id.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);
                long id = order.id;

                // An order is imported when Check found no match (Id 0), or whenever
                // Wejscie.Zam.Data is any string other than "0". In that second case, already
                // matched orders are imported again as well.
                if ((product.Id == 0) || (Wejscie.Zam.Data != "0"))
                {
                    try 
                    {
                        dok dok_ = new dok();
                        dok_line dokt_ = new dok_line();
                        dok_cecha cecha = new dok_cecha();
                        adres adr = new adres();

                        // Carries the matched Id as a foreign key only when there is one;
                        // otherwise it is left empty.
                        dok_.KluczObcy = product.Id > 0 ? product.Id.ToString() : string.Empty;
                        dok_.Id = id;
                        dok_.Licznik = "0";
                        dok_.Numer = id.ToString();
                        dok_.Referencja = "0";

                        // Both the document date and the realization date take the string form of
                        // created_at.
                        dok_.Data = order.created_at.ToString();
                        dok_.DataRz = order.created_at.ToString();

                        // Dane płatności i klienta
                        int client_id = 0;
                        string client_email = string.Empty;
                        string client_firstname = string.Empty;
                        string client_lastname = string.Empty;

                        client_id = order.client_id;
                        client_email = order.client_email;
                        
                        // The contact name, not the billing name, fills Uzytkownik below; null
                        // values become empty strings.
                        client_firstname = order.client_contact_firstname ?? string.Empty;
                        client_lastname = order.client_contact_lastname ?? string.Empty;

                        dok_.Klient = client_id;
                        dok_.User = client_id;

                        // Payment defaults to 0. It is replaced below when the order has a
                        // non-blank payment_type_name.
                        dok_.Platnosc = 0;
                        dok_.PlatnoscDni = 0;
                        
                        dok_.Bank = "-"; // Wapro ma narzucone informowanie o rachunku, którego brak w danych zamówienia, stąd minus
                        dok_.Konto = "-";
                        dok_.Host = "127.0.0.1";
                        dok_.Suma = order.gross_worth;
                        dok_.Status = order.order_status_id;
                        dok_.Widok = 1;
                        dok_.Waluta = "PLN";
                        dok_.Kurs = 1m;
                        dok_.Prefix = string.Empty;

                        // Only invoice == 1 produces "Faktura"; any other value, such as 0,
                        // produces "Paragon".
                        dok_.Dok_Dokument = order.invoice == 1 ? "Faktura" : "Paragon";

                        // Dane płatności

                        if (!string.IsNullOrWhiteSpace(order.payment_type_name))
                        {
                            dok_.Platnosc = order.payment_type_id;
                            dok_.PlatnoscTekst = order.payment_type_name;
                        }

                        // Without a NIP the buyer name is "first last"; with nulls for both names
                        // this gives a single space. With a NIP, client_company is used if it is
                        // not null, even when it is empty, otherwise the same first/last format.
                        if (string.IsNullOrWhiteSpace(order.client_nip))
                        {
                            dok_.F_Nazwa = string.Format("{0} {1}", order.client_firstname ?? string.Empty, order.client_lastname ?? string.Empty);
                            dok_.F_NIP = string.Empty;
                        }
                        else
                        {
                            dok_.F_Nazwa = order.client_company ?? string.Format("{0} {1}", order.client_firstname ?? string.Empty, order.client_lastname ?? string.Empty);
                            dok_.F_NIP = order.client_nip;
                        }

                        dok_.F_Mail = client_email;
                        if (client_id == 0)
                        {
                            dok_.F_Id = 0;
                        }
                        else
                        {
                            dok_.F_Id = client_id;
                        }
                        dok_.F_REGON = string.Empty;
                        dok_.F_Telefon = string.IsNullOrEmpty(order.client_phone) ? string.Empty : order.client_phone;
                        dok_.F_Faks = string.Empty;
                        dok_.F_Zrodlo = "0";
                        dok_.F_KluczObcy = "0";
                        dok_.F_Modyfikacja = string.Empty;
                        dok_.F_Dodanie = string.Empty;
                        dok_.KGO = string.Empty;

                        decimal dok_Zaplacono = 0;
                        if (dok_Zaplacono > 0)
                        {
                            dok_.Dok_Zaplacono = dok_Zaplacono;
                        }
                        else
                        {
                            dok_.Dok_Zaplacono = 0;
                        }

                        if (client_id == 0)
                        {                            
                            dok_.User = 0;
                        }
                        else
                        {
                            dok_.User = client_id;
                        }

                        // Assumes a new dok already has a non-null Uzytkownik object.
                        dok_.Uzytkownik.Imie = client_firstname;
                        dok_.Uzytkownik.Nazwisko = client_lastname;
                        dok_.Uzytkownik.User = client_email;

                        // Zestaw adresów

                        // dane do FK

                        adr.Typ = "1";
                        // Type "1" address is built from the client billing fields, with every
                        // null turned into an empty string.
                        adr.Id = id;
                        adr.Dokument = id.ToString();
                        adr.Ulica = order.client_address ?? string.Empty;
                        adr.Kod = order.client_postcode ?? string.Empty;
                        adr.Miasto = order.client_city ?? string.Empty;
                        adr.NIP = order.client_nip ?? string.Empty;
                        adr.Telefon = order.client_phone ?? string.Empty;
                        adr.Numer = string.Empty;
                        adr.Lokal = string.Empty;
                        dok_.Adresy.Add(adr);

                        // adres wysyłki

                        adr = new adres();
                        // Type "2" address is the delivery address.
                        adr.Typ = "2";
                        adr.Id = id;
                        adr.Dokument = id.ToString();
                        adr.Ulica = order.delivery_address ?? string.Empty;
                        adr.Kod = order.delivery_postcode ?? string.Empty;
                        adr.Miasto = order.delivery_city ?? string.Empty;
                        adr.NIP = string.Empty;
                        adr.Telefon = order.delivery_phone;
                        // delivery_name is split on spaces: the first word becomes Imie and the
                        // rest is joined as Nazwisko. For "A B C" this gives Imie "A" and Nazwisko
                        // "B C"; for "A" Nazwisko is empty. A null delivery_name throws, so the
                        // order is logged and skipped.
                        adr.Imie = order.delivery_name.Split(' ').FirstOrDefault() ?? string.Empty;
                        adr.Nazwisko = order.delivery_name.Split(' ').Count() > 1 ? string.Join(" ", order.delivery_name.Split(' ').Skip(1)) : string.Empty;
                        adr.Numer = string.Empty;
                        adr.Lokal = string.Empty;
                        // The address counts as a company when a NIP is present. Nazwa uses
                        // client_company only when both the NIP and the company are non-blank;
                        // otherwise it falls back to "first last".
                        adr.Company = !string.IsNullOrWhiteSpace(order.client_nip);
                        adr.Nazwa = (!string.IsNullOrWhiteSpace(order.client_nip)) && (!string.IsNullOrWhiteSpace(order.client_company)) ? order.client_company : string.Format("{0} {1}", order.client_firstname ?? string.Empty, order.client_lastname ?? string.Empty);
                        dok_.Adresy.Add(adr);
                        
                        // adres płatniczy                        
                        adr = new adres();
                        // Type "3" address reuses the delivery fields without null coalescing and
                        // takes the whole delivery_name as Nazwa.
                        adr.Typ = "3";
                        adr.Id = id;
                        adr.Dokument = id.ToString();
                        adr.Ulica = order.delivery_address;
                        adr.Kod = order.delivery_postcode;
                        adr.Miasto = order.delivery_city;
                        adr.Telefon = order.delivery_phone;
                        adr.Numer = string.Empty;
                        adr.Lokal = string.Empty;
                        adr.Nazwa = order.delivery_name;
                        dok_.Adresy.Add(adr);

                        // Przekazanie lini dokumentu (koszty, produkty)
                        int i = 1;

                        foreach (Eksport.Shops.Definitions.MindGroupREST.Orders.Orderproduct line in order.orderProducts)
                        {
                            
                            // Product details are matched by product_id within the same order. If
                            // nothing matches, product_ is null, reading name throws, and the
                            // whole order is skipped with a logged error.
                            Eksport.Shops.Definitions.MindGroupREST.Orders.Product product_ = order.products.Where(a => a.id == line.product_id).FirstOrDefault();

                            dokt_ = new dok_line();
                            dokt_.Id = i;
                            dokt_.Dokument = id;
                            dokt_.Produkt = line.product_id;
                            dokt_.Nazwa = product_.name;
                            dokt_.Symbol = product_.code;
                            dokt_.CenaNetto = line.net_price;
                            dokt_.CenaBrutto = line.gross_price;
                            dokt_.CenaZakupu = 0;
                            dokt_.Ilosc = (decimal) line.quantity;
                            // The value comes from the gross price, for example 12.30 gross × 2
                            // units = 24.60.
                            dokt_.Wartosc = dokt_.CenaBrutto * dokt_.Ilosc;                    
                            dokt_.Vat = 0;
                            // VatS keeps the product tax rate as text, while VatW holds that rate
                            // divided by 100.
                            dokt_.VatS = product_.tax_rate.ToString();
                            dokt_.VatW = product_.tax_rate / 100;
                            dokt_.JM = 0;
                            dokt_.Jms = "szt.";
                            dokt_.Rabat = "0";
                            if ((dokt_.Rabat != "0") && (this.Wejscie.Aplikacja == "Wapro2sklep"))
                            {
                                decimal wynik = 0;
                                decimal.TryParse(dokt_.Rabat, out wynik);
                                dokt_.Rabat = "-" + dokt_.Rabat;
                            }

                            dok_.Linie.Add(dokt_);
                            i++;
                        }

                        // A delivery line is added only for a positive gross delivery cost; zero
                        // or negative costs add no line.
                        if (order.gross_delivery_cost > 0)
                        {
                            dokt_ = new dok_line();
                            dokt_.Id = i;
                            dokt_.Dokument = id;
                            dokt_.Produkt = 0;
                            dokt_.Opis = dok_.Dok_DostawaTekst;
                            dokt_.Nazwa = "Koszty dostawy";
                            dokt_.Symbol = "Koszty Dostawy";
                            // The net price assumes 23% VAT and is rounded to 2 places; for
                            // example, 12.30 gross gives 10.00 net.
                            dokt_.CenaNetto = Math.Round(order.gross_delivery_cost / 1.23M, 2);
                            dokt_.CenaBrutto = order.gross_delivery_cost;
                            dokt_.CenaZakupu = 0;
                            dokt_.Ilosc = 1;
                            dokt_.Wartosc = dokt_.CenaBrutto;
                            dokt_.Vat = 0;
                            dokt_.VatS = "23";
                            dokt_.VatW = 0.23M;
                            dokt_.JM = 0;
                            dokt_.Jms = "szt.";
                            dok_.Linie.Add(dokt_);
                            // The delivery gross is added on top of the total that was set from
                            // gross_worth earlier.
                            dok_.Suma += dokt_.CenaBrutto;
                        }
                        
                        // The document is added only after all its lines are built, so an
                        // exception anywhere above leaves this order out entirely.
                        Wyjscie.ListaZam.Dokumenty.Add(dok_);
                    }
                    catch (Exception e)
                    {
                        // The log entry records the order id, the exception message and the stack
                        // trace, then the loop goes on to the next order.
                        evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd przy pobieraniu zamówienia nr {1}. Opis błędu: {0}", e.Message, id), ShopId = Wejscie.IdUstawienia, StackTrace = e.StackTrace, Type = EventType.Error });
                    }
                }
            }
            // Returns true even when some orders failed; those failures can be found only in
            // evLog.
            return true;
        }

        public bool Remove(string doUsuniecia)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Uses the overload that takes an id when one is given, otherwise the one without it. Both
        /// receive this instance's CurrentOrders and ErpOrders lists.
        /// </summary>
        public Eksport.Interface.Documents.ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, (long)id, CurrentOrders, ErpOrders);
            }
            else
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
            }
        }
    }
}
