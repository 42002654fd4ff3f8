/*
 * Fetches orders from a remote REST service for a recent date range and turns each one into a
 * receipt document in Wyjscie.ListaZam. Most other IZamowienia operations only return false or an
 * empty list, or log a not-implemented event. Pobierz builds the query, calls GosbiShop.DoRequest,
 * then reads the shared static GosbiShop.LastStatusCode and ErrMsg to decide whether to convert or
 * log. Each order gets a numeric id from GetNumber and a match from Check against CurrentOrders
 * and ErpOrders, then passes through the Ustaw* helpers in a fixed order. Failures are not thrown
 * to the caller; they go into evLog tagged with Wejscie.IdUstawienia.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Shops;
using adres = bralaVik.web.adres;
using GosbiShop = ixraLio.Eksport.Shops.Gosbi;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Wejscie must be filled before Pobierz runs, because Pobierz reads Zam.ZamowieniaZPrzed,
    /// Zam.CheckERPNumber, Zam.OrderPrefix, Url and IdUstawienia from it.
    /// </summary>
    internal class Gosbi : IZamowienia
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Every not-implemented call and every fetch error adds an entry here instead of throwing,
        /// so callers must read this list to learn about problems.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Together with ErpOrders, this is only read by Check and passed to
        /// CheckOrderImplementation; the constructor leaves both empty, so any matching depends on
        /// the caller filling them.
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }
        public List<ixraLio.Eksport.Interface.Documents.ERPOrders> ErpOrders { get; set; }

        public Gosbi()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
            this.CurrentOrders = new List<ixraLio.Data.zamowienia>();
            this.ErpOrders = new List<ixraLio.Eksport.Interface.Documents.ERPOrders>();
        }

        /// <summary>
        /// Always logs a NieZaimplementowano event with an empty stack trace and returns an empty
        /// list, so a caller sees no returns but does get a log entry.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = this.Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.NieZaimplementowano
            });
            return new List<Invoice>();
        }

        /// <summary>
        /// A false result here and from the Is* methods below tells the caller that this
        /// integration sends no order file and handles no invoices or receipts.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return false;
        }

        /// <summary>
        /// With an id, the id-aware overload is used; Pobierz always passes one, built from the
        /// same order id as Number.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id.HasValue)
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.GetValueOrDefault(), CurrentOrders, ErpOrders);

            return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }

        public bool SetPZ(InputPZ input)
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.NieZaimplementowano,
                ShopId = this.Wejscie.IdUstawienia
            });
            return false;
        }

        public bool Export(dok dok = null)
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.NieZaimplementowano,
                ShopId = this.Wejscie.IdUstawienia
            });
            return false;
        }

        /// <summary>
        /// Unlike GetReturns, this and GetReceipts return empty lists without logging anything.
        /// </summary>
        public List<Invoice> GetInvoice()
        {
            return new List<Invoice>();
        }

        public List<Order> GetReceipts()
        {
            return new List<Order>();
        }

        /// <summary>
        /// Exposes a single series with Id 0 as the only choice.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>
      {
        new Series()
        {
          Id = 0,
          Name = "Seria główna"
        }
      };
        }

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
        /// Returns false only when an exception escapes the fetch or mapping; a failed HTTP
        /// response is logged (or silently ignored) and still returns true.
        /// </summary>
        public bool Pobierz()
        {
            // ListaZam is replaced on every call, so documents from an earlier run are dropped
            // even if this run fails.
            this.Wyjscie.ListaZam = new bralaVik.web.zamowienia();
            try
            {
                // Negated so AddDays goes back in time; for example ZamowieniaZPrzed = 7 gives a
                // start seven days before now, keeping the current time of day.
                int dniWstecz = -1 * this.Wejscie.Zam.ZamowieniaZPrzed;
                DateTime dateTime = DateTime.Now;
                dateTime = dateTime.AddDays(dniWstecz);
                // UrlEncode turns the space between date and time into "+" and each colon into
                // "%3a" so the value fits in the query string.
                string dataOd = HttpUtility.UrlEncode(dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                dateTime = DateTime.Now;
                // The end is only today's date in the "yyyy-MM-dd" form, URL-encoded like the start,
                // with no time part.
                string dataDo = HttpUtility.UrlEncode(dateTime.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture));
                // ErrMsg is static and is checked after the request, so it is cleared first to
                // keep an old message from failing this run.
                GosbiShop.ErrMsg = string.Empty;
                List<ixraLio.Eksport.Shops.Definitions.Gosbi.ResponseOrders.Order> source = GosbiShop.DoRequest<List<ixraLio.Eksport.Shops.Definitions.Gosbi.ResponseOrders.Order>>(string.Format("3rdp/distributors/documents?date_start={0}&date_end={1}", dataOd, dataDo), this.Wejscie.Url, SendHelperREST.TypeREST.GET, null);
                // An empty or null list with status 200 adds no documents, writes no log and still
                // returns true.
                if (GosbiShop.LastStatusCode == 200 && string.IsNullOrWhiteSpace(GosbiShop.ErrMsg) && source != null && source.Count<ixraLio.Eksport.Shops.Definitions.Gosbi.ResponseOrders.Order>() > 0)
                {
                    foreach (ixraLio.Eksport.Shops.Definitions.Gosbi.ResponseOrders.Order order in source)
                    {
                        dok zam = new dok();
                        // GetNumber keeps the digits of the id, so a numeric id such as 12345
                        // becomes 12345; this value becomes the document Id and the address and
                        // line Dokument values.
                        long number = Gosbi.GetNumber(order.data.id.ToString());
                        ixraLio.Eksport.Interface.Documents.ItIsOrder itIsOrder = this.Check(order.data.id.ToString(), this.Wejscie.Zam.CheckERPNumber, this.Wejscie.Zam.OrderPrefix, new long?((long)order.data.id));
                        // UstawPodstawoweInformacje runs first because it sets the basic header
                        // fields, Waluta and Suma; the remaining helpers add client, payment,
                        // user, addresses and lines to the same document.
                        this.UstawPodstawoweInformacje(zam, number, order.data, itIsOrder);
                        this.UstawDostawce(zam, order.data);
                        this.UstawInformacjeKlient(zam, order.data);
                        this.UstawPlatnosci(zam, order.data);
                        this.UstawUzytkownika(zam, order.data);
                        this.UstawAdresKlienta(zam, number, order.data);
                        this.UstawProdukty(zam, number, order.data);
                        this.UstawKosztyWysylki(zam, number, order.data);
                        zam.Uwaga = !string.IsNullOrWhiteSpace(order.data.text) ? order.data.text : string.Empty;
                        zam.UwagaHandlowiec = string.Empty;
                        // Every fetched order is emitted as a "Paragon" document, whatever its
                        // payment or carrier.
                        zam.Dok_Dokument = "Paragon";
                        this.Wyjscie.ListaZam.Dokumenty.Add(zam);
                    }
                }
                else if (GosbiShop.LastStatusCode != 200 && !string.IsNullOrWhiteSpace(GosbiShop.ErrMsg) && this.evLog != null)
                {
                    this.evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = "Błąd podczas odpowiedzi od serwera przy pobieraniu zamówień. Opis: " + GosbiShop.ErrMsg,
                        Type = EventType.BladWykonania,
                        ShopId = this.Wejscie.IdUstawienia
                    });
                }
            }
            catch (Exception ex)
            {
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd podczas pobierania zamówień. Opis: " + ex.Message,
                    Type = EventType.BladWykonania,
                    ShopId = this.Wejscie.IdUstawienia
                });
                return false;
            }
            return true;
        }

        /// <summary>
        /// KluczObcy links to the matched record only when Check found one with a positive Id;
        /// otherwise it stays empty.
        /// </summary>
        private void UstawPodstawoweInformacje(dok zam, long zamID, ixraLio.Eksport.Shops.Definitions.Gosbi.ResponseOrders.Data xOrder, ItIsOrder _idZamBaza)
        {
            zam.Prefix = string.Empty;
            zam.KluczObcy = _idZamBaza.Id > 0 ? _idZamBaza.Id.ToString() : string.Empty;
            zam.Id = zamID;
            zam.GUID = xOrder.id.ToString();
            zam.Licznik = "0";
            zam.Numer = xOrder.id.ToString();
            zam.Referencja = "0";
            // The document date keeps its time part; DataRz copies the same string.
            zam.Data = xOrder.document_date.ToString("yyyy-MM-dd HH:mm:ss");
            zam.DataRz = zam.Data;
            zam.Klient = 0L;
            zam.User = 0L;
            zam.Platnosc = 0;
            zam.PlatnoscDni = 0;
            zam.Bank = "-";
            zam.Konto = "-";
            zam.Host = "127.0.0.1";
            zam.Status = 1;
            zam.Widok = 1;
            // An empty or whitespace currency code falls back to "PLN"; the rate is always 1
            // whatever the currency.
            zam.Waluta = !string.IsNullOrWhiteSpace(xOrder.currency_code) ? xOrder.currency_code : "PLN";
            zam.Kurs = 1M;
            // Suma is the amount paid as reported by the service, not a sum of the mapped lines.
            zam.Suma = xOrder.payment.payed_amount;
        }

        private void UstawDostawce(dok zam, ixraLio.Eksport.Shops.Definitions.Gosbi.ResponseOrders.Data xOrder)
        {
            zam.Dok_DostawaTekst = !string.IsNullOrWhiteSpace(xOrder.carrier_name) ? xOrder.carrier_name : string.Empty;
        }

        private void UstawInformacjeKlient(dok zam, ixraLio.Eksport.Shops.Definitions.Gosbi.ResponseOrders.Data xOrder)
        {
            // Each field falls back separately when customer is null or the value is blank; for
            // example a missing contact name on order 42 gives F_Nazwa "Brak nazwy - 42".
            zam.F_Mail = xOrder.customer != null && !string.IsNullOrEmpty(xOrder.customer.contact_mail) ? xOrder.customer.contact_mail : string.Empty;
            zam.F_Id = 0L;
            zam.F_REGON = string.Empty;
            zam.F_Nazwa = xOrder.customer != null && !string.IsNullOrWhiteSpace(xOrder.customer.contact_name) ? xOrder.customer.contact_name : "Brak nazwy - " + xOrder.id;
            // contact_method is what goes into the phone field, here and in the addresses.
            zam.F_Telefon = xOrder.customer != null && !string.IsNullOrWhiteSpace(xOrder.customer.contact_method) ? xOrder.customer.contact_method : string.Empty;
            zam.F_NIP = string.Empty;
            zam.F_Faks = string.Empty;
            zam.F_Zrodlo = "0";
            zam.F_KluczObcy = "0";
            zam.F_Modyfikacja = string.Empty;
            zam.F_Dodanie = string.Empty;
        }

        private void UstawPlatnosci(dok zam, ixraLio.Eksport.Shops.Definitions.Gosbi.ResponseOrders.Data xOrder)
        {
            zam.PlatnoscTekst = xOrder.payment != null && !string.IsNullOrWhiteSpace(xOrder.payment.platform_name) ? xOrder.payment.platform_name : string.Empty;
            // The comparison with "Cash on Delivery" is exact and case-sensitive; on a match the
            // document counts as unpaid (0) and is marked as cash on delivery with "Tak".
            zam.Dok_Zaplacono = new Decimal?(xOrder.payment.platform_name == "Cash on Delivery" ? 0M : xOrder.payment.payed_amount);
            zam.CzyDostawaPobranie = xOrder.payment.platform_name == "Cash on Delivery" ? "Tak" : "Nie";
        }

        /// <summary>
        /// With no customer the method returns early and leaves Uzytkownik as it was.
        /// </summary>
        private void UstawUzytkownika(dok zam, ixraLio.Eksport.Shops.Definitions.Gosbi.ResponseOrders.Data xOrder)
        {
            if (xOrder.customer == null)
                return;
            // Splits on single spaces: "A B C" gives first name "A" and last name "B C", while a
            // one-word name leaves both empty.
            string[] czesciNazwy = (xOrder.customer.contact_name ?? string.Empty).Trim().Split(' ');
            string imie = string.Empty;
            string nazwisko = string.Empty;
            if (czesciNazwy.Length > 1)
            {
                imie = czesciNazwy[0].Trim();
                nazwisko = string.Join(" ", czesciNazwy.Skip(1)).Trim();
            }
            zam.Uzytkownik.Imie = imie;
            zam.Uzytkownik.Nazwisko = nazwisko;
            // The login is the contact e-mail, or empty when there is none.
            zam.Uzytkownik.User = !string.IsNullOrEmpty(xOrder.customer.contact_mail) ? xOrder.customer.contact_mail : string.Empty;
        }

        /// <summary>
        /// Adds two addresses with identical content, types "1" and "2", both taken from the
        /// customer fields with the country fixed to "PL" and the city from address_admin3.
        /// </summary>
        private void UstawAdresKlienta(dok zam, long zamID, ixraLio.Eksport.Shops.Definitions.Gosbi.ResponseOrders.Data xOrder)
        {
            adres adres1 = new adres();
            adres1.Typ = "1";
            adres1.Id = zamID;
            adres1.Dokument = zamID.ToString();
            adres1.Company = false;
            adres1.Nazwa = xOrder.customer != null && !string.IsNullOrWhiteSpace(xOrder.customer.contact_name) ? xOrder.customer.contact_name : string.Empty;
            adres1.Ulica = xOrder.customer != null && !string.IsNullOrWhiteSpace(xOrder.customer.address) ? xOrder.customer.address : string.Empty;
            adres1.Kod = xOrder.customer != null && !string.IsNullOrWhiteSpace(xOrder.customer.address_postal_code) ? xOrder.customer.address_postal_code : string.Empty;
            adres1.Miasto = xOrder.customer != null && !string.IsNullOrWhiteSpace(xOrder.customer.address_admin3) ? xOrder.customer.address_admin3 : string.Empty;
            adres1.NIP = string.Empty;
            adres1.Telefon = xOrder.customer != null && !string.IsNullOrWhiteSpace(xOrder.customer.contact_method) ? xOrder.customer.contact_method : string.Empty;
            adres1.Numer = string.Empty;
            adres1.Lokal = string.Empty;
            adres1.Kraj = "PL";
            zam.Adresy.Add(adres1);
            adres adres2 = new adres();
            adres2.Typ = "2";
            adres2.Id = zamID;
            adres2.Dokument = zamID.ToString();
            adres2.Company = false;
            adres2.Nazwa = xOrder.customer != null && !string.IsNullOrWhiteSpace(xOrder.customer.contact_name) ? xOrder.customer.contact_name : string.Empty;
            adres2.Ulica = xOrder.customer != null && !string.IsNullOrWhiteSpace(xOrder.customer.address) ? xOrder.customer.address : string.Empty;
            adres2.Kod = xOrder.customer != null && !string.IsNullOrWhiteSpace(xOrder.customer.address_postal_code) ? xOrder.customer.address_postal_code : string.Empty;
            adres2.Miasto = xOrder.customer != null && !string.IsNullOrWhiteSpace(xOrder.customer.address_admin3) ? xOrder.customer.address_admin3 : string.Empty;
            adres2.NIP = string.Empty;
            adres2.Telefon = xOrder.customer != null && !string.IsNullOrWhiteSpace(xOrder.customer.contact_method) ? xOrder.customer.contact_method : string.Empty;
            adres2.Numer = string.Empty;
            adres2.Lokal = string.Empty;
            adres2.Kraj = "PL";
            zam.Adresy.Add(adres2);
        }

        /// <summary>
        /// Builds a type "3" address from the same customer fields, also with the country fixed to
        /// "PL".
        /// </summary>
        private void UstawAdresDostawy(dok zam, long zamID, ixraLio.Eksport.Shops.Definitions.Gosbi.ResponseOrders.Data xOrder)
        {
            adres adres = new adres();
            adres.Typ = "3";
            adres.Id = zamID;
            adres.Dokument = zamID.ToString();
            adres.Company = false;
            adres.Nazwa = xOrder.customer != null && !string.IsNullOrWhiteSpace(xOrder.customer.contact_name) ? xOrder.customer.contact_name : string.Empty;
            adres.Ulica = xOrder.customer != null && !string.IsNullOrWhiteSpace(xOrder.customer.address) ? xOrder.customer.address : string.Empty;
            adres.Kod = xOrder.customer != null && !string.IsNullOrWhiteSpace(xOrder.customer.address_postal_code) ? xOrder.customer.address_postal_code : string.Empty;
            adres.Miasto = xOrder.customer != null && !string.IsNullOrWhiteSpace(xOrder.customer.address_admin3) ? xOrder.customer.address_admin3 : string.Empty;
            adres.NIP = string.Empty;
            adres.Telefon = xOrder.customer != null && !string.IsNullOrWhiteSpace(xOrder.customer.contact_method) ? xOrder.customer.contact_method : string.Empty;
            adres.Numer = string.Empty;
            adres.Lokal = string.Empty;
            adres.Kraj = "PL";
            zam.Adresy.Add(adres);
        }

        /// <summary>
        /// Only lines not named "koszt dostawy" (compared in lower case) become product lines;
        /// delivery-cost lines are left for UstawKosztyWysylki.
        /// </summary>
        private void UstawProdukty(dok zam, long zamID, ixraLio.Eksport.Shops.Definitions.Gosbi.ResponseOrders.Data xOrder)
        {
            int lp = 1;
            Decimal suma = 0.0M;
            foreach (ixraLio.Eksport.Shops.Definitions.Gosbi.ResponseOrders.Line line in xOrder.lines.Where(x => x.product_name.ToLower() != "koszt dostawy"))
            {
                dok_line dokLine = new dok_line();
                // The counter lp starts at 1 and is used both as line Id and as Produkt, so lines
                // are numbered 1, 2, 3 in the service's order.
                dokLine.Id = lp;
                dokLine.Dokument = zamID;
                dokLine.Produkt = lp;
                dokLine.Nazwa = line.product_name;
                dokLine.Symbol = line.product_src_id;
                dokLine.Ilosc = (Decimal)line.quantity;
                dokLine.EAN = line.product_ean;
                dokLine.Vat = 0;
                // A vat_rate of 8 gives VatS "8" and VatW 0.08; a missing rate defaults to 23 and
                // 0.23.
                if (line.vat_rate.HasValue)
                {
                    dokLine.VatS = line.vat_rate.Value.ToString();
                    dokLine.VatW = line.vat_rate.Value / 100M;
                }
                else
                {
                    dokLine.VatS = "23";
                    dokLine.VatW = 0.23M;
                }
                dokLine.Jms = "szt.";
                dokLine.CenaNetto = line.price;
                // The gross unit price is rounded to two places before it is multiplied: price
                // 10.00 at 23% gives 12.30, and a quantity of 3 gives Wartosc 36.90.
                dokLine.CenaBrutto = Math.Round(line.price * (1M + dokLine.VatW), 2);
                dokLine.CenaZakupu = 0.0M;
                dokLine.Wartosc = dokLine.CenaBrutto * dokLine.Ilosc;
                dokLine.JM = 0;
                dokLine.Rabat = "0";
                ++lp;
                suma += dokLine.Wartosc;
                zam.Linie.Add(dokLine);
            }
        }

        /// <summary>
        /// Each "koszt dostawy" line becomes a service line whose description is the carrier name;
        /// its numbering starts again at 1, separately from the product lines.
        /// </summary>
        private void UstawKosztyWysylki(dok zam, long zamID, ixraLio.Eksport.Shops.Definitions.Gosbi.ResponseOrders.Data xOrder)
        {
            int lp = 1;
            foreach (ixraLio.Eksport.Shops.Definitions.Gosbi.ResponseOrders.Line line in xOrder.lines.Where(x => x.product_name.ToLower() == "koszt dostawy"))
            {
                dok_line dokLine = new dok_line();
                dokLine.Id = lp;
                dokLine.Dokument = zamID;
                dokLine.Produkt = lp;
                dokLine.Nazwa = line.product_name;
                dokLine.Opis = xOrder.carrier_name;
                dokLine.Symbol = "Koszty Dostawy";
                dokLine.Ilosc = (Decimal)line.quantity;
                dokLine.EAN = string.Empty;
                dokLine.Vat = 0;
                if (line.vat_rate.HasValue)
                {
                    dokLine.VatS = line.vat_rate.Value.ToString();
                    dokLine.VatW = line.vat_rate.Value / 100M;
                }
                else
                {
                    dokLine.VatS = "23";
                    dokLine.VatW = 0.23M;
                }
                // The quantity read from line.quantity is overwritten with 1, so Wartosc always
                // equals the gross price of a single unit.
                dokLine.Ilosc = 1M;
                dokLine.CzyUsluga = true;
                dokLine.CzyUslugaJednorazowa = false;
                dokLine.CenaNetto = line.price;
                // Unlike product lines, the gross price here is not rounded: 10.01 at 23% stays
                // 12.3123.
                dokLine.CenaBrutto = line.price * (1M + dokLine.VatW);
                dokLine.CenaZakupu = 0.0M;
                dokLine.Wartosc = dokLine.CenaBrutto * dokLine.Ilosc;
                dokLine.JM = 0;
                dokLine.Jms = "szt.";
                dokLine.Rabat = "0";
                ++lp;
                zam.Linie.Add(dokLine);
            }
        }

        /// <summary>
        /// Keeps only the digit characters and parses them as int. If that fails, either because
        /// there are no digits or because there are too many for an int, it multiplies the
        /// characters' UTF-16 codes instead.
        /// </summary>
        public static int GetNumber(string name)
        {
            int result = 0;
            if (!int.TryParse(new string(((IEnumerable<char>)name).Where<char>(x => char.IsDigit(x)).ToArray<char>()), out result))
            {
                foreach (char integer in name.ToCharArray())
                {
                    // The first character seeds the product because result starts at 0; "abc"
                    // gives 97, then 97 × 98 = 9506, then 9506 × 99 = 941094. An empty name skips
                    // the loop and returns 0.
                    result = result == 0 ? Convert.ToInt32(integer) : result * Convert.ToInt32(integer);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true without removing anything, so callers always see success.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            return true;
        }

        /// <summary>
        /// Like SetPZ, Export and SetReceipt, this only logs NieZaimplementowano for the shop and
        /// reports failure.
        /// </summary>
        public bool SetInvoice(InputInvoice input)
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.NieZaimplementowano,
                ShopId = this.Wejscie.IdUstawienia
            });
            return false;
        }

        public bool SetReceipt(InputReceipt input)
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.NieZaimplementowano,
                ShopId = this.Wejscie.IdUstawienia
            });
            return false;
        }
    }
}
