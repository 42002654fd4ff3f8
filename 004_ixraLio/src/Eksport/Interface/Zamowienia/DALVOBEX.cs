/*
 * Downloads orders for one shop connection and converts them into bralaVik.web.dok documents, as
 * this class's implementation of IZamowienia. Pobierz takes a date window from Wejscie.Zam and
 * calls the static Eksport.Shops.DALVOBEX helper to authorize and send a REST GET. It checks each
 * returned order with Check against CurrentOrders and ErpOrders, then puts the mapped documents
 * into Wyjscie.ListaZam. Most other members report no support: they return false or empty lists,
 * several after logging an Info entry to evLog, and Export throws. Wejscie must be filled before
 * Pobierz runs, and Pobierz replaces evLog, so entries logged earlier by other methods are
 * dropped.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Shops;
using ixraLio.Helpers;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    internal class DALVOBEX : IZamowienia
    {
        /// <summary>
        /// Supplies the connection values (Url, Login, Pwd), the order settings in Zam, and
        /// IdUstawienia, which every log entry here stores as ShopId.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Collects Info and Warning entries for the caller to read after a call; Pobierz swaps in
        /// a fresh list at its start.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Together with ErpOrders, this is only read here, passed to
        /// CheckOrderImplementation.Check; both start empty from the constructor unless the caller
        /// fills them.
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }
        public List<ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Creates every property up front so the methods can add to evLog and read Wejscie without
        /// null checks.
        /// </summary>
        public DALVOBEX()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<ixraLio.Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }

        /// <summary>
        /// Logs an Info entry and returns an empty list, so callers see no returns rather than an
        /// error.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = String.Empty,
                Type = EventType.Info
            });

            return new List<Invoice>();
        }
        /// <summary>
        /// Capability flag; false here, as in IsSendOrderFile, IsInvoice and IsReceipts.
        /// </summary>
        public bool IsAddInvoice()
        {
            return false;
         }

        public bool IsSendOrderFile()
        {
            return false;
        }

        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Info,
                ShopId = Wejscie.IdUstawienia,
            });

            return false;
        }

        /// <summary>
        /// Returns one placeholder series with Id 0 and an empty Documents string, so callers get a
        /// single default choice.
        /// </summary>
        public List <Series>GetSeries()
        {

            return new List<Series>() { 
                    new Series() { Id = 0, Name = "Brak", Documents = string.Empty }
             };

        }

        /// <summary>
        /// Picks the Check overload by whether an id was given; the (long) cast runs only after the
        /// null test.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, (long)id, CurrentOrders, ErpOrders);
            else
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }

        /// <summary>
        /// Always throws NotSupportedException, so callers must not route export through this
        /// class.
        /// </summary>
        public bool Export(bralaVik.web.dok dok = null)
        {
            throw new NotSupportedException();
        }
        public List<Invoice> GetInvoice()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Info,
                ShopId = Wejscie.IdUstawienia
            });

            return new List<Invoice>();
        }

        public List<Order> GetReceipts()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Info,
                ShopId = Wejscie.IdUstawienia
            });

            return new List<Order>();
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
        /// Returns false on the first order that fails to map, and true once every order in
        /// response.data is either skipped or added to Wyjscie.ListaZam.
        /// </summary>
        public bool Pobierz()
        {
            Wyjscie.ListaZam = new bralaVik.web.zamowienia();

            evLog = new List<EventLogHelper>();

            // Turns the look-back count into a negative day offset; for example, ZamowieniaZPrzed
            // = 7 gives -7, so the window starts seven days before now.
            int days = -1 * Wejscie.Zam.ZamowieniaZPrzed;
            string type = "unsynchronized";

            string param = String.Empty;

            // A stored Data value other than empty or "0" selects the "synchronized" endpoint and
            // is sent verbatim as date_from; otherwise the "unsynchronized" endpoint is used with
            // the computed start time.
            if (Wejscie.Zam.Data != String.Empty && Wejscie.Zam.Data != "0")
            {
                type = "synchronized";
                param = Wejscie.Zam.Data;
            }
            else
            {
                DateTime dtParam = DateTime.Now;
                dtParam = dtParam.AddDays(days);

                // Formats the start time as year-month-day hour:minute:second in 24-hour form,
                // using the local clock from DateTime.Now.
                param = dtParam.ToString("yyyy-MM-dd HH:mm:ss");
            }

            // Both authorization calls run before DoRequest, so the request goes out with this
            // shop's credentials.
            Eksport.Shops.DALVOBEX.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

            Eksport.Shops.DALVOBEX.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);

            // The path becomes, for example, orders/unsynchronized?date_from= followed by the
            // formatted time. This call and the loop header sit outside the try, so their
            // exceptions leave Pobierz unlogged.
            var response = Eksport.Shops.DALVOBEX.DoRequest<global::ixraLio.Eksport.Interface.DALVOBEX.Orders>(String.Format("orders/{0}?date_from={1}", type, param), SendHelperREST.TypeREST.GET, null);

            foreach (var zam in response.data)
            {
                long id = zam.id;

                ItIsOrder order;

                // The order number passed to Check is the id cast to int and turned into text,
                // while the full long id is passed as the optional id argument.
                int @numEZam = (int)zam.id;
                order = Check(@numEZam.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, id);

                // With a date in Data every returned order is rebuilt, even one already known;
                // with Data empty or "0", orders whose Check result has a non-zero Id are skipped.
                if (order.Id == 0 || (Wejscie.Zam.Data != String.Empty && Wejscie.Zam.Data != "0"))
                {
                    // Any exception while mapping this order logs a Warning with the order id and
                    // returns false at once. Documents added for earlier orders stay in
                    // Wyjscie.ListaZam, and later orders are not read.
                    try
                    {
                        bralaVik.web.dok dok = new bralaVik.web.dok();
                        bralaVik.web.dok_line dok_line = new bralaVik.web.dok_line();
                        bralaVik.web.dok_cecha dok_param = new bralaVik.web.dok_cecha();
                        bralaVik.web.adres adres = new bralaVik.web.adres();

                        #region DOK
                        // A positive Check Id is carried as the foreign key, so an order rebuilt
                        // in synchronized mode keeps its link to the existing record.
                        dok.KluczObcy = @order.Id > 0 ? "" + @order.Id: string.Empty;


                        dok.Id = id;
                        dok.Licznik = "0";
                        dok.Numer = id.ToString();
                        dok.Referencja = "0";
                        dok.Data = zam.created_at;
        
                        dok.DataRz = zam.created_at;

                        dok.Klient = zam.customer_id;

                        dok.User = zam.customer_id;
                        dok.Platnosc = 0;
                        dok.PlatnoscDni = 0;
                        dok.Bank = "-";
                        dok.Konto = "-";
                        dok.Host = "127.0.0.1";
                        dok.Suma = 0;
                        // A status that is missing or not numeric leaves 0, because int.TryParse
                        // sets the out value to 0 on failure.
                        int status = 0; 
                        if (zam.status != null)
                        {
                            int.TryParse(zam.status.ToString(), out status);
                        }
                        dok.Status = status;
                    
                        dok.Widok = 1;
                        // The "zł" symbol is mapped to the ISO code PLN; any other currency_code
                        // passes through unchanged.
                        dok.Waluta = zam.currency_code == "zł" ? "PLN" : zam.currency_code;
                        dok.Kurs = 1;
                        dok.Prefix = string.Empty;
                        dok.Dok_DostawaId = 0;
                        dok.Dok_DostawaTekst = "brak";
                        dok.F_Nazwa = zam.customer_name;
                        dok.F_NIP = String.Empty;
                        dok.F_Mail = zam.customer_email;
                        dok.F_Subiekt = zam.customer_subiekt_id;
                        dok.F_Id = zam.customer_id;
                        dok.F_REGON = String.Empty;
                        dok.F_Telefon = String.Empty;
                        dok.F_Faks = String.Empty;
                        dok.F_Zrodlo = "0";
                        dok.F_KluczObcy = "0";
                        dok.F_Modyfikacja = String.Empty;
                        dok.F_Dodanie = String.Empty;
                        dok.Uwaga = String.IsNullOrEmpty(zam.description)? String.Empty : zam.description.ToString();
                        dok.KGO = String.Empty;
                        dok.Platnosc = 0;
                        dok.PlatnoscTekst = "Brak płatności";
                        dok.Dok_Zaplacono = 0;
                        dok.User = zam.customer_id;
                        #endregion

                        #region DOK_ADRES
                        // Builds two addresses filled with "-". Typ "1" carries no name or
                        // country, while Typ "2" is marked as a company and takes country_code.
                        adres.Typ = "1";
                        adres.Id = id;
                        adres.Dokument = id.ToString();
                        adres.Ulica = "-";
                        adres.Kod = "-";
                        adres.Miasto = "-";
                        adres.NIP = "-";
                        adres.Telefon = "-";
                        adres.Numer = String.Empty;
                        adres.Lokal = String.Empty;
                        dok.Adresy.Add(adres);

                        // A new instance is required; reusing the first one would add the same
                        // object twice, and the Typ "2" values would overwrite Typ "1".
                        adres = new bralaVik.web.adres();
                        adres.Typ = "2";
                        adres.Id = id;
                        adres.Dokument = id.ToString();
                        adres.Ulica = "-";
                        adres.Kod = "-";
                        adres.Miasto = "-";
                        adres.Company = true;
                        adres.Nazwa = "-";
                        adres.NIP = "-";
                        adres.Telefon = "-";
                        adres.Imie = "-";
                        adres.Nazwisko = "-";
                        adres.Numer = String.Empty;
                        adres.Lokal = String.Empty;
                        adres.Kraj = zam.country_code;
                        dok.Adresy.Add(adres);
                        #endregion

                        #region Products

                        foreach (var product in zam.products)
                        {
                            // Suma adds up each line's price on top of the 0 set above; lines
                            // priced 10 and 25.5 give 35.5.
                            dok.Suma += product.price;
                            dok_line = new bralaVik.web.dok_line(); 

                            dok_line.Id = (long)product.id;
                            dok_line.Dokument = id;
                            dok_line.Produkt = (long)product.id;
                            dok_line.Nazwa = product.product_name;
                            dok_line.Symbol = product.product_code;
                            dok_line.CenaNetto = product.price_item_net;
                            dok_line.CenaBrutto = product.price_item;
                            dok_line.CenaZakupu = 0;
                            dok_line.Ilosc = (decimal)product.quantity;
                            dok_line.Wartosc = product.price;
                            dok_line.Vat = 0;
                            // The VAT rate comes from the order, not the product, so every line
                            // gets the same rate: vat_rate 23 gives "23 %", and a null rate gives
                            // "zw." with VatW 0.
                            dok_line.VatS = zam.vat_rate.HasValue? String.Format("{0} %", zam.vat_rate): "zw.";
                            dok_line.VatW = zam.vat_rate.HasValue? zam.vat_rate.Value / 100: 0;
                            dok_line.JM = 0;
                            dok_line.Jms = "szt.";

                            dok.Linie.Add(dok_line);
                        }

                        #endregion

                        #region LISTA ZAM
                        // Only orders mapped without an exception reach the output list.
                        Wyjscie.ListaZam.Dokumenty.Add(dok);
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = String.Format("Błąd przy pobieraniu zamówienia nr {1}. Opis błędu: {0}", ex.Message, id),
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = ex.StackTrace,
                            Type = EventType.Warning
                        });

                        return false;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Like SetInvoice, SetReceipt and SetPZ, this logs an Info entry and returns false without
        /// contacting the shop.
        /// </summary>
        public bool Remove(string doUsuniecia )
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Info,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }

        public bool SetInvoice(InputInvoice input)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Info,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }

        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Info,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }
    }
}
