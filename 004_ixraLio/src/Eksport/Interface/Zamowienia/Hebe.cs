/*
 * Fetches merchant orders from the Hebe shop service and turns each one into a bralaVik.web.dok
 * document in Wyjscie.ListaZam. The other operations of the order-export interface only log a
 * warning or return empty results or false. Pobierz authorizes through the Shops.Hebe client and
 * sends one GET request. It filters the orders through Check against CurrentOrders and ErpOrders,
 * then fills each document through a fixed chain of private helpers: header, invoice data,
 * payment, three addresses, item lines and shipping cost. Each helper catches its own exceptions
 * into evLog, so a failing helper leaves its part unset while the document is still added to the
 * output.
 */
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Response.Hebe.Orders;
using bralaVik.Helpers.New;
using bralaVik.web;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// A caller fills Wejscie and the two lookup lists before calling Pobierz, then reads the
    /// documents from Wyjscie and problems from evLog.
    /// </summary>
    internal class Hebe : ixraLio.Eksport.Interface.Zamowienia.IZamowienia
    {
        #region Publiczne

        /// <summary>
        /// Supplies the credentials, token data, the settings id written into every log entry, and
        /// the Zam options that steer filtering, NIP clearing and shipping VAT.
        /// </summary>
        public ixraLio.Eksport.Interface.input Wejscie { get; set; }

        /// <summary>
        /// Pobierz replaces Wyjscie.ListaZam on every call, so documents from an earlier call on
        /// the same instance are not kept.
        /// </summary>
        public ixraLio.Eksport.Interface.output Wyjscie { get; set; }

        /// <summary>
        /// Entries are only appended here, never cleared, so the list grows across calls on the
        /// same instance.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Passed unchanged, together with ErpOrders, to CheckOrderImplementation.Check to decide
        /// whether a downloaded order is already known.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }

        public List<Documents.ERPOrders> ErpOrders { get; set; }

        #endregion

        /// <summary>
        /// Creates default input and output objects and empty lists, so every property is non-null
        /// until a caller replaces it.
        /// </summary>
        public Hebe()
        {
            Wejscie = new ixraLio.Eksport.Interface.input();
            Wyjscie = new ixraLio.Eksport.Interface.output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }

        #region Zwroty

        /// <summary>
        /// Adds a warning entry and returns an empty list; no request is sent.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = bralaVik.Helpers.New.EventType.Warning
            });
            return new List<Invoice>();
        }

        #endregion

        #region Zamówienia

        /// <summary>
        /// Chooses the CheckOrderImplementation.Check overload by whether an id is given. Pobierz
        /// always passes the shop's numeric order id, so the id-aware overload is the one used
        /// during download.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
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

        /// <summary>
        /// Adds a warning entry and returns false whatever document is passed.
        /// </summary>
        public bool Export(bralaVik.web.dok dok = null)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Warning,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        /// <summary>
        /// Returns a new empty list on each call without logging, unlike GetReturns.
        /// </summary>
        public List<Invoice> GetInvoice()
        {
            return new List<Invoice>();
        }

        public List<Documents.Order> GetReceipts()
        {
            return new List<Documents.Order>();
        }

        public List<Series> GetSeries()
        {
            return new List<Series>();
        }

        /// <summary>
        /// These capability flags all return false.
        /// </summary>
        public bool IsAddInvoice()
         => false;

        public bool IsInvoice()
         => false;

        public bool IsReceipts()
         => false;

        public bool IsSendOrderFile()
         => false;

        /// <summary>
        /// Returns true when the response holds at least one order object, even if every order was
        /// skipped or failed. Returns false when the response is null, has no objects, or an
        /// exception escapes the per-order handling.
        /// </summary>
        public bool Pobierz()
        {
            // Reset before the request, so a failed call leaves an empty list named after this
            // class rather than the previous result.
            this.Wyjscie.ListaZam = new bralaVik.web.zamowienia() { Webserwis = nameof(ixraLio.Eksport.Interface.Zamowienia.Hebe) };
            var resultAssign = true;

            try
            {
                // The instance sends the request. The stored token and its date are set on
                // Shops.Hebe statically, and ForceAuthorizationIfNecessary is called before
                // DoRequest runs.
                var hebe = new ixraLio.Eksport.Shops.Hebe(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.LoginBasic);
                Shops.Hebe.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.LoginBasic, Wejscie.TokenDate, Wejscie.AccessToken);
                Shops.Hebe.ForceAuthorizationIfNecessary();
                var authorizationError = false;

                // One GET request with no body or extra parameters; the response is deserialized
                // into Rootobject, whose objects hold the orders.
                var data = hebe.DoRequest<Shops.Response.Hebe.Orders.Rootobject>("v1/merchant_order/", SendHelperREST.TypeREST.GET, null, null);

                // A null response or an empty objects collection goes to the else branch and
                // counts as a failure. A null objects collection makes Count throw, which ends in
                // the outer catch.
                if (data != null && data.objects.Count() > 0)
                {
                    foreach (var x in data.objects)
                    {
                        // The cast to long requires x.id to be set. Check also receives the order
                        // number, the ERP-check flag and the order prefix from the settings.
                        var _check = Check(x.order.id_number, Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, (long)x.id);
                        // An order is processed when Check returns Id 0, or for any order when
                        // Wejscie.Zam.Data is a value other than the string "0". For example, Data
                        // "0" with a Check result of Id 42 skips the order.
                        if (_check.Id == 0 || Wejscie.Zam.Data != "0")
                        {
                            try
                            {
                                // Id and Numer are set first because every address and line helper
                                // copies them into its Id and Dokument fields.
                                var erpDok = new bralaVik.web.dok
                                {
                                    GUID = string.Empty,
                                    Id = (long)x.id,
                                    Numer = x.order.id_number,
                                };

                                // Orders without items are dropped silently, with no log entry.
                                // This also keeps DodajKosztyWysylki from taking the maximum of an
                                // empty rate list.
                                if (x.items == null || x.items.Count() == 0)
                                {
                                    continue;
                                }

                                // An order needs at least one of the two addresses. With only a
                                // shipping address, WypelnijDaneFaktury sets nothing, and
                                // DodajAdresPodstawowy throws on the billing fields and logs an
                                // error.
                                if (x.billing_address == null && x.shipping_address == null)
                                {
                                    continue;
                                }

                                // int.Parse throws on a non-numeric status; the catch below logs
                                // it and moves to the next order, so such an order is not
                                // exported.
                                erpDok.Status = int.Parse(x.order.status);
                                erpDok.StatusName = x.order.status_localized;

                                // nipNumber stays empty and is passed to every helper below. They
                                // therefore all take their branches for a buyer without a tax
                                // number: Paragon document type, person names and Company false.
                                string nipNumber = string.Empty;

                                string email = string.Empty;
                                string wno = string.Empty;

                                // Both the parcel-locker and pickup-point fields receive that
                                // empty value.
                                erpDok.Dok_Paczkomat = nipNumber;
                                erpDok.Dok_PunktOdbioru = nipNumber;

                                // Order matters: the header sets WartoscPoRabacieBrutto, which
                                // DodajPlatnosc copies into Dok_Zaplacono or Dok_KwotaPobrania, so
                                // the header has to run before payment.
                                this.WypelnijNaglowekDokumentu(erpDok, x, _check.Id);
                                this.WypelnijDaneFaktury(erpDok, x, nipNumber);
                                this.DodajPlatnosc(erpDok, x);
                                this.DodajAdresPodstawowy(erpDok, x, nipNumber);
                                // Addresses are appended in type order 1, 2, 3. A helper that
                                // fails, or the shipping helper finding no shipping address,
                                // simply adds nothing.
                                this.DodajAdresKlienta(erpDok, x, nipNumber);
                                this.DodajAdresDostawy(erpDok, x, nipNumber);
                                this.DodajLinieZamowienia(erpDok, x.items.ToList());
                                // Shipping runs last so its line Id can follow the item lines,
                                // which are numbered from 1.
                                this.DodajKosztyWysylki(erpDok, x);

                                // Reached even when helpers above logged errors, since each helper
                                // catches its own exceptions.
                                this.Wyjscie.ListaZam.Dokumenty.Add(erpDok);
                            }
                            catch (Exception err)
                            {
                                // Errors caught here come from the steps not wrapped by a helper,
                                // such as the status parse. The order is logged by its id and
                                // skipped, and the loop continues.
                                this.evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd podczas kompletowania danych zamówienia nr: {0}. Szczegóły: {1}", x.id, err.Message), ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = bralaVik.Helpers.New.EventType.Error });
                                continue;
                            }
                        }
                    }

                    resultAssign = true;
                }
                else
                {
                    if (!authorizationError)
                    {
                        // Logged with type Exception. The method returns false while ListaZam is
                        // still empty.
                        this.evLog.Add(new EventLogHelper() { ErrMsg = "Błąd przy pobieraniu zamówień. Opis ", Type = bralaVik.Helpers.New.EventType.Exception, ShopId = Wejscie.IdUstawienia });
                        return false;
                    }
                }


            }
            catch (Exception ex)
            {
                // Any exception outside the per-order try aborts the whole download with false;
                // this includes authorization, the request and Check. Documents already added stay
                // in Wyjscie.ListaZam.
                this.evLog.Add(new EventLogHelper() { ErrMsg = "Błąd podczas pobierania zamówień. Opis: " + ex.Message, Type = bralaVik.Helpers.New.EventType.Error, ShopId = Wejscie.IdUstawienia });
                return false;
            }

            return resultAssign;
        }


        /// <summary>
        /// Ustawienie podstawowych informacji dot. zamówienia.
        /// </summary>
        /// <param name="erpDok"></param>
        /// <param name="x"></param>
        private void WypelnijNaglowekDokumentu(bralaVik.web.dok erpDok, Shops.Response.Hebe.Orders.Orders x, int subiektOrderId)
        {
            try
            {
                // Amounts are turned into strings, dots are replaced by commas, and the result is
                // parsed with the current culture. For example, "149.99" becomes "149,99" and
                // parses as 149.99 where that culture uses a comma separator. A failed parse
                // leaves 0, because TryParse writes zero on failure.
                decimal totalPriceBeforeDiscount = 0;
                decimal.TryParse(x.amount_vat_included_before_discount.ToString().Replace(".", ","), out totalPriceBeforeDiscount);

                decimal totalPrice = 0;
                decimal.TryParse(x.amount_vat_included.ToString().Replace(".", ","), out totalPrice);

                // Defaults to PLN when the currency object is missing or its code is blank. A null
                // code throws in ToString, and the catch below then leaves every header field
                // unset.
                string currency = "PLN";
                if (x.currency != null && !string.IsNullOrWhiteSpace(x.currency.code.ToString()))
                {
                    currency = x.currency.code.ToString();
                }
                // The creation time is written in a sortable pattern with a literal T separator,
                // and the same value goes into both date fields.
                erpDok.DataRz = erpDok.Data = x.created_on.ToString("yyyy-MM-ddTHH:mm:ss");
                erpDok.User = erpDok.F_Id = 0;
                erpDok.Klient = 0;
                erpDok.Platnosc = 0;
                erpDok.Bank = string.Empty;
                erpDok.Konto = string.Empty;
                erpDok.Host = "127.0.0.1";
                // Suma holds the total before discount and WartoscPoRabacieBrutto the total after
                // it; DodajPlatnosc reads the latter.
                erpDok.Suma = totalPriceBeforeDiscount;
                erpDok.WartoscPoRabacieBrutto = totalPrice;
                erpDok.Widok = 1;
                // Records the Id that Check returned, which is 0 for an order not found in the
                // lookup lists.
                erpDok.KluczObcy = subiektOrderId.ToString();
                erpDok.Waluta = currency;
                erpDok.Uwaga = string.Empty;
                erpDok.Dok_NumerPrzesylki = string.Empty;
                erpDok.KGO = string.Empty;
                erpDok.Dok_DostawaTekst = "Brak";
                erpDok.ZrodloDokumentu = "emo - Hebe";
            }
            catch (System.Exception err)
            {
                this.evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd podczas WypelnijNaglowekDokumentu do zamówienia nr: {0}. Szczegóły: {1}", x.id, err.Message), ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = bralaVik.Helpers.New.EventType.Error });
            }
        }

        private void WypelnijDaneFaktury(bralaVik.web.dok erpDok, Shops.Response.Hebe.Orders.Orders x, string nipNumber)
        {
            try
            {
                string shopeeFirstName = string.Empty;
                string shopeeLastName = string.Empty;
                string nip = string.Empty;
                string invoiceDocType = string.Empty;

                // All invoice fields are set only when a billing address exists; otherwise the
                // document keeps whatever values it already had.
                if (x.billing_address != null)
                {
                    if (!string.IsNullOrEmpty(x.billing_address.fiscal_number))
                    {
                        // Only the part before the first comma is kept, so a fiscal number "A,B"
                        // yields "A".
                        nip = x.billing_address.fiscal_number.Split(',').First().ToString();
                    }

                    if (!string.IsNullOrEmpty(x.billing_address.first_name))
                    {
                        shopeeFirstName = x.billing_address.first_name;
                    }

                    if (!string.IsNullOrEmpty(x.billing_address.last_name))
                    {
                        shopeeLastName = x.billing_address.last_name;
                    }

                    // F_Nazwa takes the fiscal number when present, otherwise first and last name
                    // joined by a space. A missing name leaves a stray space: only a last name L
                    // gives " L".
                    if (!string.IsNullOrWhiteSpace(nip))
                    {
                        erpDok.F_Nazwa = nip;
                    }
                    else
                    {
                        erpDok.F_Nazwa = string.Format("{0} {1}", shopeeFirstName, shopeeLastName);
                    }

                    // The setting clears F_NIP. Otherwise F_NIP comes from the nipNumber argument,
                    // not from the fiscal number read above.
                    if (Wejscie.Zam.CzyZamienicNIPNaPusty)
                    {
                        erpDok.F_NIP = string.Empty;
                    }
                    else
                    {
                        erpDok.F_NIP = !string.IsNullOrWhiteSpace(nipNumber) ? nipNumber : string.Empty;
                    }

                    // The e-mail is taken from the ordering user rather than from the billing
                    // address.
                    if (x.user != null && !string.IsNullOrWhiteSpace(x.user.email))
                    {
                        erpDok.F_Mail = x.user.email.ToString();
                    }
                    else
                    {
                        erpDok.F_Mail = string.Empty;
                    }

                    erpDok.F_Telefon = !string.IsNullOrWhiteSpace(x.billing_address.phone) ? x.billing_address.phone.ToString() : string.Empty;
                    erpDok.F_REGON = string.Empty;
                    erpDok.F_Faks = string.Empty;
                    erpDok.F_Zrodlo = "0";
                    erpDok.F_KluczObcy = "0";
                    erpDok.F_Modyfikacja = string.Empty;
                    erpDok.F_Dodanie = string.Empty;

                    // With no nipNumber the buyer gets the billing names; with one, the names are
                    // cleared.
                    if (string.IsNullOrWhiteSpace(nipNumber))
                    {
                        erpDok.Uzytkownik.Imie = shopeeFirstName;
                        erpDok.Uzytkownik.Nazwisko = shopeeLastName;
                    }
                    else
                    {
                        erpDok.Uzytkownik.Imie = string.Empty;
                        erpDok.Uzytkownik.Nazwisko = string.Empty;
                    }

                    // The document kind follows the same rule: Faktura with a nipNumber, Paragon
                    // without.
                    erpDok.Dok_Dokument = !string.IsNullOrWhiteSpace(nipNumber) ? "Faktura" : "Paragon";

                }


            }
            catch (System.Exception err)
            {
                this.evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd podczas WypelnijDaneFaktury do zamówienia nr: {0}. Szczegóły: {1}", x.id, err.Message), ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = bralaVik.Helpers.New.EventType.Error });
            }
        }

        private void DodajPlatnosc(bralaVik.web.dok erpDok, Shops.Response.Hebe.Orders.Orders x)
        {
            try
            {
                // The match is case-insensitive and by substring, so "PREPAYMENT" or "xprepayment"
                // both take the second branch. That branch puts the whole discounted total into
                // Dok_KwotaPobrania and sets CzyDostawaPobranie to Tak. Every other type counts
                // the total as already paid.
                if (!x.payment_type.ToLower().Contains("prepayment"))
                {
                    erpDok.Dok_KwotaPobrania = 0.00m;
                    erpDok.Dok_Zaplacono = erpDok.WartoscPoRabacieBrutto;
                    erpDok.CzyDostawaPobranie = "Nie";
                }
                else
                {
                    erpDok.Dok_KwotaPobrania = erpDok.WartoscPoRabacieBrutto;
                    erpDok.Dok_Zaplacono = 0.00m;
                    erpDok.CzyDostawaPobranie = "Tak";
                }
                // The fallback text applies only to an empty or whitespace payment type, since a
                // null one has already thrown at ToLower above.
                erpDok.PlatnoscTekst = !string.IsNullOrWhiteSpace(x.payment_type) ? x.payment_type : "Brak płatności";
            }
            catch (System.Exception err)
            {
                this.evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd podczas DodajPlatnosc do zamówienia nr: {0}. Szczegóły: {1}", x.id, err.Message), ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = bralaVik.Helpers.New.EventType.Error });
            }
        }

        private void DodajAdresPodstawowy(bralaVik.web.dok erpDok, Shops.Response.Hebe.Orders.Orders x, string nipNumber)
        {
            try
            {
                string shopeeFirstName = string.Empty;
                string shopeeLastName = string.Empty;
                string country = "PL";
                string companyOrName = string.Empty;

                // Name sources are tried in order: billing names when both are non-blank, then
                // shipping names when both are non-blank, then the user's names. A non-empty
                // nipNumber skips straight to the last branch.
                if (string.IsNullOrWhiteSpace(nipNumber) && x.billing_address != null && !string.IsNullOrWhiteSpace(x.billing_address.first_name) && !string.IsNullOrWhiteSpace(x.billing_address.last_name))
                {
                    shopeeFirstName = x.billing_address.first_name.ToString();
                    shopeeLastName = x.billing_address.last_name.ToString();
                }
                else if (string.IsNullOrWhiteSpace(nipNumber) && x.shipping_address != null && !string.IsNullOrWhiteSpace(x.shipping_address.first_name) && !string.IsNullOrWhiteSpace(x.shipping_address.last_name))
                {
                    shopeeFirstName = x.shipping_address.first_name.ToString();
                    shopeeLastName = x.shipping_address.last_name.ToString();
                }
                else
                {

                    // Each user name is copied only when present, so the address can carry just
                    // one of them.
                    if (string.IsNullOrWhiteSpace(nipNumber))
                    {
                        if (!string.IsNullOrWhiteSpace(x.user?.first_name))
                        {
                            shopeeFirstName = x.user.first_name;
                        }
                    }

                    if (string.IsNullOrWhiteSpace(nipNumber))
                    {
                        if (!string.IsNullOrWhiteSpace(x.user?.last_name))
                        {
                            shopeeLastName = x.user.last_name;
                        }
                    }

                    // For a company, the name is the trimmed first comma-separated part of billing
                    // address2. It is read only in this fallback branch, and otherwise
                    // companyOrName stays empty.
                    if (!string.IsNullOrWhiteSpace(nipNumber) && x.billing_address != null && !string.IsNullOrWhiteSpace(x.billing_address.address2.Trim()))
                    {
                        companyOrName = x.billing_address.address2.Split(',').First().ToString().Trim();
                    }
                }


                // Country code comes from billing, then from shipping, then from the PL default.
                if (x.billing_address != null && x.billing_address.country != null && !string.IsNullOrWhiteSpace(x.billing_address.country.code))
                {
                    country = x.billing_address.country.code.ToString();
                }
                else if (x.shipping_address != null && x.shipping_address.country != null && !string.IsNullOrWhiteSpace(x.shipping_address.country.code))
                {
                    country = x.shipping_address.country.code.ToString();
                }

                // Type 1 always reads street, postcode, city, state and phone from the billing
                // address, so an order with only a shipping address throws here and gets no type 1
                // address. With a nipNumber, Nazwa is companyOrName; without one, it is first and
                // last name.
                erpDok.Adresy.Add(new bralaVik.web.adres()
                {
                    Typ = "1",
                    Id = erpDok.Id,
                    Dokument = erpDok.Numer,
                    Nazwa = !string.IsNullOrEmpty(nipNumber) ? companyOrName : string.Format("{0} {1}", shopeeFirstName, shopeeLastName),
                    Company = !string.IsNullOrEmpty(nipNumber),
                    Kraj = country,
                    Ulica = x.billing_address.address,
                    Kod = x.billing_address.zipcode,
                    Miasto = x.billing_address.city,
                    NIP = !string.IsNullOrWhiteSpace(nipNumber) ? nipNumber : string.Empty,
                    Numer = string.Empty,
                    Lokal = string.Empty,
                    Imie = shopeeFirstName,
                    Nazwisko = shopeeLastName,
                    Wojewodztwo = !string.IsNullOrWhiteSpace(x.billing_address.state) ? x.billing_address.state : string.Empty,
                    DeliveryPoint = string.Empty,
                    Telefon = x.billing_address.phone
                });
            }
            catch (System.Exception err)
            {
                this.evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd podczas DodajAdresPodstawowy do zamówienia nr: {0}. Szczegóły: {1}", x.id, err.Message), ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = bralaVik.Helpers.New.EventType.Error });
            }
        }

        private void DodajAdresKlienta(bralaVik.web.dok erpDok, Shops.Response.Hebe.Orders.Orders x, string nipNumber)
        {
            try
            {
                string shopeeFirstName = string.Empty;
                string shopeeLastName = string.Empty;
                string country = "PL";
                string companyOrName = string.Empty;

                // Name rules differ from type 1: either a company name from billing address2, or
                // both billing names. There is no user-name fallback, so with neither source Nazwa
                // becomes a single space.
                if (!string.IsNullOrWhiteSpace(nipNumber) && x.billing_address != null && !string.IsNullOrWhiteSpace(x.billing_address.address2.Trim()))
                {
                    companyOrName = x.billing_address.address2.Split(',').First().ToString().Trim();
                }
                else if (string.IsNullOrWhiteSpace(nipNumber) && x.billing_address != null && !string.IsNullOrWhiteSpace(x.billing_address.first_name) && !string.IsNullOrWhiteSpace(x.billing_address.last_name))
                {
                    shopeeFirstName = x.billing_address.first_name.ToString();
                    shopeeLastName = x.billing_address.last_name.ToString();
                }

                // Same country chain as the primary address: billing, shipping, then PL.
                if (x.billing_address != null && x.billing_address.country != null && !string.IsNullOrWhiteSpace(x.billing_address.country.code))
                {
                    country = x.billing_address.country.code.ToString();
                }
                else if (x.shipping_address != null && x.shipping_address.country != null && !string.IsNullOrWhiteSpace(x.shipping_address.country.code))
                {
                    country = x.shipping_address.country.code.ToString();
                }

                bralaVik.web.adres adres;
                // The billing address is preferred for the whole record. Only without it are
                // names, street, city and state taken from the shipping address, using the country
                // already resolved above.
                if (x.billing_address != null)
                {
                    adres = new bralaVik.web.adres
                    {
                        Typ = "2",
                        Kraj = country,
                        Nazwa = !string.IsNullOrWhiteSpace(companyOrName) ? companyOrName : string.Format("{0} {1}", shopeeFirstName, shopeeLastName),
                        Id = erpDok.Id,
                        Company = !string.IsNullOrWhiteSpace(nipNumber),
                        Dokument = erpDok.Numer,
                        Ulica = x.billing_address.address,
                        Kod = x.billing_address.zipcode,
                        Miasto = x.billing_address.city,
                        NIP = !string.IsNullOrWhiteSpace(nipNumber) ? nipNumber : string.Empty,
                        Numer = string.Empty,
                        Lokal = string.Empty,
                        Imie = !string.IsNullOrWhiteSpace(shopeeFirstName) ? shopeeFirstName : string.Empty,
                        Nazwisko = !string.IsNullOrWhiteSpace(shopeeLastName) ? shopeeLastName : string.Empty,
                        Wojewodztwo = !string.IsNullOrWhiteSpace(x.billing_address.state) ? x.billing_address.state : string.Empty
                    };
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(nipNumber) && x.shipping_address != null && !string.IsNullOrWhiteSpace(x.shipping_address.address2.Trim()))
                    {
                        companyOrName = x.shipping_address.address2.Split(',').First().ToString().Trim();
                    }
                    else if (string.IsNullOrWhiteSpace(nipNumber) && x.shipping_address != null && !string.IsNullOrWhiteSpace(x.shipping_address.first_name) && !string.IsNullOrWhiteSpace(x.shipping_address.last_name))
                    {
                        shopeeFirstName = x.shipping_address.first_name.ToString();
                        shopeeLastName = x.shipping_address.last_name.ToString();
                    }
                    adres = new bralaVik.web.adres
                    {
                        Typ = "2",
                        Kraj = country,
                        Nazwa = !string.IsNullOrWhiteSpace(companyOrName) ? companyOrName : string.Format("{0} {1}", shopeeFirstName, shopeeLastName),
                        Id = erpDok.Id,
                        Company = !string.IsNullOrWhiteSpace(nipNumber),
                        Dokument = erpDok.Numer,
                        Ulica = x.shipping_address.address,
                        Kod = x.shipping_address.zipcode,
                        Miasto = x.shipping_address.city,
                        NIP = !string.IsNullOrWhiteSpace(nipNumber) ? nipNumber : string.Empty,
                        Numer = string.Empty,
                        Lokal = string.Empty,
                        Imie = !string.IsNullOrWhiteSpace(shopeeFirstName) ? shopeeFirstName : string.Empty,
                        Nazwisko = !string.IsNullOrWhiteSpace(shopeeLastName) ? shopeeLastName : string.Empty,
                        Wojewodztwo = !string.IsNullOrWhiteSpace(x.shipping_address.state) ? x.shipping_address.state : string.Empty
                    };
                }

                // Applied after either variant is built, so the setting clears NIP whichever
                // address supplied the data.
                if (Wejscie.Zam.CzyZamienicNIPNaPusty)
                {
                    adres.NIP = string.Empty;
                }

                erpDok.Adresy.Add(adres);
            }
            catch (System.Exception err)
            {
                this.evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd podczas DodajAdresKlienta do zamówienia nr: {0}. Szczegóły: {1}", x.id, err.Message), ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = bralaVik.Helpers.New.EventType.Error });
            }
        }

        private void DodajAdresDostawy(bralaVik.web.dok erpDok, Shops.Response.Hebe.Orders.Orders x, string nipNumber)
        {
            try
            {
                // Nothing is added without a shipping address, so Adresy then holds at most types
                // 1 and 2.
                if (x.shipping_address != null)
                {
                    string shopeeFirstName = string.Empty;
                    string shopeeLastName = string.Empty;
                    string country = "PL";
                    string companyOrName = string.Empty;

                    // Same name rule as the customer address, but taken from shipping data only.
                    if (!string.IsNullOrWhiteSpace(nipNumber) && x.shipping_address != null && !string.IsNullOrWhiteSpace(x.shipping_address.address2.Trim()))
                    {
                        companyOrName = x.shipping_address.address2.Split(',').First().ToString().Trim();
                    }
                    else if (string.IsNullOrWhiteSpace(nipNumber) && x.shipping_address != null && !string.IsNullOrWhiteSpace(x.shipping_address.first_name) && !string.IsNullOrWhiteSpace(x.shipping_address.last_name))
                    {
                        shopeeFirstName = x.shipping_address.first_name.ToString();
                        shopeeLastName = x.shipping_address.last_name.ToString();
                    }

                    // Country falls back to PL, never to the billing country.
                    if (x.shipping_address != null && x.shipping_address.country != null && !string.IsNullOrWhiteSpace(x.shipping_address.country.code))
                    {
                        country = x.shipping_address.country.code.ToString();
                    }

                    // The delivery address never carries a company flag or NIP. Numer receives the
                    // same street line as Ulica.
                    bralaVik.web.adres adres = new bralaVik.web.adres
                    {
                        Typ = "3",
                        Kraj = country,
                        Nazwa = !string.IsNullOrWhiteSpace(companyOrName) ? companyOrName : string.Format("{0} {1}", shopeeFirstName, shopeeLastName),
                        Id = erpDok.Id,
                        Company = false,
                        Dokument = erpDok.Numer,
                        Ulica = x.shipping_address.address,
                        Kod = x.shipping_address.zipcode,
                        Miasto = x.shipping_address.city,
                        NIP = string.Empty,
                        Numer = !string.IsNullOrWhiteSpace(x.shipping_address.address) ? x.shipping_address.address : string.Empty,
                        Lokal = string.Empty,
                        Imie = !string.IsNullOrWhiteSpace(shopeeFirstName) ? shopeeFirstName : string.Empty,
                        Nazwisko = !string.IsNullOrWhiteSpace(shopeeLastName) ? shopeeLastName : string.Empty,
                        Wojewodztwo = !string.IsNullOrWhiteSpace(x.shipping_address.state) ? x.shipping_address.state : string.Empty,
                        DeliveryPoint = string.Empty,
                        Telefon = x.shipping_address.phone
                    };
                    erpDok.Adresy.Add(adres);
                }
            }
            catch (System.Exception err)
            {
                this.evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd podczas DodajAdresDostawy do zamówienia nr: {0}. Szczegóły: {1}", x.id, err.Message), ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = bralaVik.Helpers.New.EventType.Error });
            }
        }

        private void DodajLinieZamowienia(bralaVik.web.dok erpDok, List<Shops.Response.Hebe.Orders.Item> orderProducts)
        {
            try
            {
                // counter numbers the lines from 1 in item order; DodajKosztyWysylki places
                // shipping at item count plus one to follow them.
                int counter = 0;

                string productSymbol = string.Empty;
                string jms = string.Empty;
                decimal tax_value = 23;
                decimal product_Price_Value = 0;

                foreach (var p in orderProducts)
                {
                    productSymbol = p.sku;
                    jms = "szt.";
                    // Defaults are reset for every item so one item's tax or price cannot carry
                    // over to the next.
                    tax_value = 23;
                    product_Price_Value = 0;

                    // A blank tax_rate keeps 23, but a non-blank value that fails to parse yields
                    // 0, because TryParse writes zero on failure.
                    if (!string.IsNullOrWhiteSpace(p.tax_rate))
                    {
                        decimal.TryParse(p.tax_rate.Replace(".", ","), out tax_value);
                    }

                    if (!string.IsNullOrWhiteSpace(p.price))
                    {
                        decimal.TryParse(p.price.Replace(".", ","), out product_Price_Value);
                    }


                    // VatS is the parsed rate followed by a percent sign, so a tax_rate of "23"
                    // gives "23%".
                    string vatValue = string.Format("{0}%", tax_value);


                    // A null amount_vat_included throws at Replace. That aborts the loop, so this
                    // item and all later ones are left out of Linie.
                    decimal totalPrice = 0;
                    decimal.TryParse(p.amount_vat_included.Replace(".", ","), out totalPrice);

                    // Example: price "10.00", tax_rate "23" and quantity 3 give CenaNetto 10.00
                    // and an unrounded CenaBrutto of 10.00 × 1.23 = 12.30, with VatW 0.23 and
                    // Wartosc 30.00 below. Produkt carries the offer id and EAN the gtin.
                    bralaVik.web.dok_line dokLine = new bralaVik.web.dok_line
                    {
                        Id = ++counter,
                        Dokument = erpDok.Id,
                        Produkt = p.offer_id,
                        Symbol = productSymbol,
                        Nazwa = p.name,
                        CenaNetto = Math.Round(product_Price_Value, 2),
                        CenaBrutto = product_Price_Value * (1 + (tax_value / 100)),
                        CenaZakupu = 0,
                        Ilosc = Convert.ToDecimal(p.quantity),
                        Vat = 0,
                        VatS = vatValue,
                        VatW = tax_value / 100,
                        JM = 0,
                        Jms = jms,
                        CzyUsluga = false,
                        CzyUslugaJednorazowa = false,
                        EAN = p.gtin
                    };

                    // The line value is net price times quantity, so it is a net amount.
                    dokLine.Wartosc = dokLine.CenaNetto * dokLine.Ilosc;

                    if (dokLine.CzyUsluga && string.IsNullOrEmpty(dokLine.Symbol))
                    {
                        dokLine.Symbol = "Usługa";
                    }

                    erpDok.Linie.Add(dokLine);
                }

            }
            catch (System.Exception err)
            {
                // Logged with the document Id because the order object is not passed to this
                // helper. Lines added before the failure stay in Linie.
                this.evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd podczas DodajLinieZamowienia do zamówienia nr: {0}. Szczegóły: {1}", erpDok.Id, err.Message), ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = bralaVik.Helpers.New.EventType.Error });
            }
        }

        private void DodajKosztyWysylki(bralaVik.web.dok erpDok, Shops.Response.Hebe.Orders.Orders x)
        {
            try
            {
                // A blank or unparseable shipping amount stays 0. Amounts of 0.1 or less add no
                // line and leave KosztyDostawy unset.
                decimal shippingPrice = 0;
                if (!string.IsNullOrWhiteSpace(x.shipping_vat_included))
                {
                    decimal.TryParse(x.shipping_vat_included.Replace(".", ","), out shippingPrice);
                }


                if (shippingPrice > 0.1m)
                {
                    // Follows the items, which DodajLinieZamowienia numbered from 1 to the item
                    // count; with three items the shipping line gets Id 4.
                    var lastPosition = x.items.Count() + 1;


                    // isSingleTax compares the raw tax_rate strings, so "23" and "23.00" count as
                    // two rates. maxTax parses every rate with pl-PL after replacing dots by
                    // commas. A blank, null or invalid rate throws here, before KosztyDostawy is
                    // set, and no shipping line is added.
                    bool isSingleTax = x.items.GroupBy(a => a.tax_rate).Count() == 1;
                    decimal maxTax = x.items.Select(a => decimal.Parse(a.tax_rate.Replace(".", ","), CultureInfo.GetCultureInfo("pl-PL"))).Max();


                    // Wejscie.Zam.VATDostawa decides whether shipping may follow the items' rate;
                    // it takes effect only when all items share one rate.
                    bool insertCoseAsSingleTax = Wejscie.Zam.VATDostawa;

                    erpDok.KosztyDostawy = shippingPrice;

                    // With the setting on and one shared rate other than 23, shipping uses that
                    // rate and shows it in Symbol; every other case uses 23%. Example: shipping of
                    // 10.80 with all items at 8 gives net 10.80 / 1.08 = 10.00, and 12.30 at 23%
                    // also nets 10.00. Net prices are not rounded.
                    if (insertCoseAsSingleTax && isSingleTax)
                    {
                        if ((maxTax != 23))
                        {
                            erpDok.Linie
                                .Add(new bralaVik.web.dok_line
                                {
                                    Id = lastPosition,
                                    Dokument = erpDok.Id,
                                    Nazwa = "Koszty Dostawy",
                                    Opis = "Koszty Dostawy",
                                    Symbol = string.Format("Koszty Dostawy {0}", maxTax),
                                    // Kwota pobrana od klienta
                                    CenaNetto = shippingPrice / ((1m) + (maxTax / 100m)),
                                    CenaBrutto = shippingPrice,
                                    CenaZakupu = 0m,
                                    Ilosc = 1,
                                    CzyUsluga = true,
                                    CzyUslugaJednorazowa = false,
                                    Vat = 0m,
                                    VatS = string.Format("{0}%", maxTax),
                                    VatW = maxTax / 100,
                                    JM = 0,
                                    Jms = "szt."
                                });
                        }
                        else
                        {

                            // Reached when the single shared rate is exactly 23; this line is
                            // built the same way as the 23% fallback below.
                            erpDok.Linie
                                .Add(new bralaVik.web.dok_line
                                {
                                    Id = lastPosition,
                                    Dokument = erpDok.Id,
                                    Nazwa = "Koszty Dostawy",
                                    Opis = "Koszty Dostawy",
                                    Symbol = "Koszty Dostawy",
                                    // Kwota pobrana od klienta
                                    CenaNetto = shippingPrice / ((1m) + (23 / 100m)),
                                    CenaBrutto = shippingPrice,
                                    CenaZakupu = 0m,
                                    Ilosc = 1,
                                    CzyUsluga = true,
                                    CzyUslugaJednorazowa = false,
                                    Vat = 0m,
                                    VatS = "23%",
                                    VatW = 0.23m,
                                    JM = 0,
                                    Jms = "szt."
                                });

                        }
                    }
                    else
                    {
                        // Used when the setting is off or when the items carry more than one rate
                        // string.
                        erpDok.Linie
                            .Add(new bralaVik.web.dok_line
                            {
                                Id = lastPosition,
                                Dokument = erpDok.Id,
                                Nazwa = "Koszty Dostawy",
                                Opis = "Koszty Dostawy",
                                Symbol = "Koszty Dostawy",
                                // Kwota pobrana od klienta
                                CenaNetto = shippingPrice / ((1m) + (0.23m)),
                                CenaBrutto = shippingPrice,
                                CenaZakupu = 0m,
                                CzyUsluga = true,
                                CzyUslugaJednorazowa = false,
                                Ilosc = 1,
                                Vat = 0m,
                                VatS = "23%",
                                VatW = 0.23m,
                                JM = 0,
                                Jms = "szt."
                            });
                    }
                }

            }
            catch (System.Exception err)
            {
                this.evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd podczas DodajKosztyWysylki do zamówienia nr: {0}. Szczegóły: {1}", x.id, err.Message), ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = bralaVik.Helpers.New.EventType.Error });
            }
        }



        #endregion

        #region Usunięcie

        /// <summary>
        /// Zmiana statusu zamówienia.
        /// </summary>
        /// <param name="doUsuniecia"></param>
        public bool Remove(string doUsuniecia)
        {
            // Adds a warning entry and returns false; no order status is changed.
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Warning,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        #endregion

        #region Faktury

        public bool SetInvoice(Documents.InputInvoice input)
        {
            // Adds a warning entry and returns false; no invoice is sent.
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Warning,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        #endregion

        #region PZ

        public bool SetPZ(Documents.InputPZ input)
        {
            // Adds a warning entry and returns false for any input.
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Warning,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        #endregion

        #region Paragony

        public bool SetReceipt(Documents.InputReceipt input)
        {
            // Adds a warning entry and returns false; no receipt is sent.
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Warning,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        #endregion
    }
}
