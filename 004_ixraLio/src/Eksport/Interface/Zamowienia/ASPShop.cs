/*
 * Fetches orders from a REST shop service and pushes invoices and warehouse documents back to it.
 * Pobierz reads orders from the last Zam.ZamowieniaZPrzed days and narrows them to requested IDs.
 * It runs each one through Check against CurrentOrders and ErpOrders, then maps the orders it
 * accepts into dok objects, with addresses, product lines and an optional delivery line, and
 * appends them to Wyjscie.ListaZam.Dokumenty. SetInvoice and SetPZ each build their own client
 * from Wejscie, force authorization against Wejscie.Url and send credentials split out of
 * Wejscie.Login. Problems go into evLog and are reported as a false return. The remaining
 * interface members return fixed values, some of them after logging a warning.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Shop-specific implementation of IZamowienia. Its state is the Wejscie settings, the Wyjscie
    /// result container, the evLog entries and the two order lists used for duplicate checks.
    /// </summary>
    class ASPShop : IZamowienia
    {
        /// <summary>
        /// Settings that every method reads: order options under Zam, Login and Pwd for request
        /// credentials, Url for authorization, ConnStrEmo and IdUstawienia for the REST client, and
        /// Aplikacja for discount formatting.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Pobierz appends each order it builds to Wyjscie.ListaZam.Dokumenty, so repeated calls
        /// add to the same list.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Methods record warnings and caught exceptions here, each tagged with
        /// Wejscie.IdUstawienia, and signal failure through a false return rather than rethrowing.
        /// </summary>
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Passed unchanged to CheckOrderImplementation.Check. This class only creates the empty
        /// list, so the check sees whatever the caller assigns here before Pobierz runs.
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }
        /// <summary>
        /// Also passed only to CheckOrderImplementation.Check, next to CurrentOrders, for ERP-side
        /// matching.
        /// </summary>
        public List<ixraLio.Eksport.Interface.Documents.ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Every property starts non-null so methods can append to evLog and Wyjscie without null
        /// checks. The caller still has to fill Wejscie before any network call.
        /// </summary>
        public ASPShop()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<bralaVik.Helpers.New.EventLogHelper>();

            this.CurrentOrders = new List<Data.zamowienia>();
            this.ErpOrders = new List<Eksport.Interface.Documents.ERPOrders>();
        }

        /// <summary>
        /// Records a warning entry and returns an empty list, so callers get no returns from this
        /// shop.
        /// </summary>
        public List<Eksport.Interface.Documents.Invoice> GetReturns()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
            {
                ErrMsg = @"Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = this.Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = bralaVik.Helpers.New.EventType.Ostrzeżenie
            });
            return new List<Eksport.Interface.Documents.Invoice>();
        }

        /// <summary>
        /// Constant false. Nothing in this class changes the answer.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return false;
        }

        /// <summary>
        /// Offers a single placeholder series with Id 0 and an empty Documents string, so a caller
        /// that picks a series always has one entry.
        /// </summary>
        public List<Eksport.Interface.Documents.Series> GetSeries()
        {
            return new List<Eksport.Interface.Documents.Series>()
            {
                new Eksport.Interface.Documents.Series()
                {
                    Id = 0,
                    Name = "Brak",
                    Documents = string.Empty,
                },
            };
        }

        /// <summary>
        /// When an order id is given, the overload that also matches on the id is used. Otherwise
        /// matching relies on Number, prefiks and checkERP alone. Both overloads receive the same
        /// CurrentOrders and ErpOrders lists.
        /// </summary>
        public Eksport.Interface.Documents.ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
            {
                return Eksport.Interface.Zamowienia.CheckOrderImplementation.Check(Number, checkERP, prefiks, (long)id, this.CurrentOrders, this.ErpOrders);
            }
            else
            {
                return Eksport.Interface.Zamowienia.CheckOrderImplementation.Check(Number, checkERP, prefiks, this.CurrentOrders, this.ErpOrders);
            }
        }

        public bool IsAddInvoice()
        {
            return false;
        }

        /// <summary>
        /// The dok argument is ignored. The method only logs a warning and reports failure.
        /// </summary>
        public bool Export(bralaVik.web.dok dok = null)
        {
            this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = @"Metoda nie jest zaimplementowana.", Type = bralaVik.Helpers.New.EventType.Ostrzeżenie, ShopId = this.Wejscie.IdUstawienia });
            return false;
        }



        /// <summary>
        /// The Get* and Is* members here return empty lists or false without calling the service.
        /// </summary>
        public List<Eksport.Interface.Documents.Invoice> GetInvoice()
        {
            return new List<Eksport.Interface.Documents.Invoice>();
        }

        public List<Eksport.Interface.Documents.Order> GetReceipts()
        {
            return new List<Eksport.Interface.Documents.Order>();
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
        /// Returns true once the order request and the loop over its results have finished, even if
        /// some orders were skipped or logged as failed. It returns false only when something
        /// outside the per-order handling throws, such as creating the client, authorization,
        /// splitting the login or the request itself.
        /// </summary>
        public bool Pobierz()
        {
            bool ret = false;

            try
            {
                // Day window sent as lastDay. For example, 7 asks the service for orders from the
                // last seven days.
                int days = this.Wejscie.Zam.ZamowieniaZPrzed;
                string status = string.Empty;
                // Order IDs used to filter the fetched orders on this side. An empty list means
                // every fetched order is processed.
                List<int> ids = new List<int>();
                // A single OneOrderID takes priority over OneOrderIDs, and either of them stops
                // the status filter from being added.
                if (this.Wejscie.Zam.OneOrderID != null)
                {
                    ids.Add(this.Wejscie.Zam.OneOrderID.Value);
                }
                else
                {
                    if (this.Wejscie.Zam.OneOrderIDs.Count > 0)
                    {
                        ids.AddRange(this.Wejscie.Zam.OneOrderIDs);
                    }
                    else
                    {
                        // A status filter is added only when no IDs were requested and Status is
                        // neither empty nor "0". For example, Status "3" yields "&status=3".
                        if (this.Wejscie.Zam.Status != string.Empty && this.Wejscie.Zam.Status != "0")
                        {
                            status = string.Format("&status={0}", this.Wejscie.Zam.Status);
                        }
                    }
                }

                // A fresh client is built for this call. Authorization has to be forced before
                // DoRequest is used.
                ixraLio.Eksport.Shops.ASPShop RestApi = new ixraLio.Eksport.Shops.ASPShop(this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);
                RestApi.ForceAuthorizationIfNecessary(this.Wejscie.Url);

                // Login may carry a token after a pipe. "user|tok" gives auth_user "user" and
                // auth_token "tok". With no pipe there is no token, and parts after the second are
                // ignored.
                string[] loginParts = this.Wejscie.Login.Split(new char[] { '|' });
                ixraLio.Eksport.Interface.Produkt.ASPShops.OnlyAuth.Auth login = new Produkt.ASPShops.OnlyAuth.Auth()
                {
                    auth_user = loginParts[0],
                    auth_pwd = this.Wejscie.Pwd
                };
                if (loginParts.Count() > 1)
                {
                    login.auth_token = loginParts[1];
                }
                // POSTs the credentials to a path such as "orders/?lastDay=7&status=3". The ID
                // filter is not sent, so requested IDs must fall inside the day window to be
                // found.
                ixraLio.Eksport.Interface.Zamowienia.ASPShops.Orders data = RestApi.DoRequest<ixraLio.Eksport.Interface.Zamowienia.ASPShops.Orders>(string.Format("orders/?lastDay={0}{1}", days, status), SendHelperREST.TypeREST.POST, login);
                // A null response or a missing data list is treated as no orders and still leads
                // to a true return.
                if (data != null && data.data != null)
                {
                    foreach (var item in data.data)
                    {
                        // This applies the ID filter built above. With no IDs given, every order
                        // in the response passes.
                        if (ids.Count <= 0 || ids.Contains(item.dok_Id))
                        {
                            // The outer per-order try catches failures in Check. The inner try
                            // catches mapping failures. Either way only this order is logged and
                            // the loop moves on to the next one.
                            try
                            {
                                // The shop's dok_Id is passed as the id, so the id-aware Check
                                // overload is used.
                                Eksport.Interface.Documents.ItIsOrder order_check = Check(item.dok_Numer, this.Wejscie.Zam.CheckERPNumber, this.Wejscie.Zam.OrderPrefix, item.dok_Id);
                                long id_zam = item.dok_Id;
                                // The order is built when Check returns Id 0, or when Zam.Data is
                                // anything other than "0". In the second case an order that was
                                // already matched is built again, and the matched Id goes into
                                // KluczObcy.
                                if (order_check.Id == 0 || this.Wejscie.Zam.Data != "0")
                                {
                                    try
                                    {
                                        bralaVik.web.dok order = new bralaVik.web.dok();
                                        bralaVik.web.dok_line order_line = new bralaVik.web.dok_line();
                                        bralaVik.web.adres adres = new bralaVik.web.adres();
                                        // KluczObcy holds the matched Id as text only when Check
                                        // found one (Id > 0). Otherwise it stays empty.
                                        order.KluczObcy = order_check.Id > 0 ? order_check.Id.ToString() : string.Empty;
                                        order.Id = id_zam;
                                        order.Licznik = "0";
                                        // Orders of dok_Typ 2 are booked to the fixed customer
                                        // symbol "KlientDetaliczny", and IsCompanySymbolForced is
                                        // set.
                                        if (item.dok_Typ == 2)
                                        {
                                            order.F_Subiekt = "KlientDetaliczny";
                                            order.IsCompanySymbolForced = true;
                                        }
                                        order.Numer = item.dok_Numer;
                                        if (!string.IsNullOrEmpty(item.dok_Magazyn))
                                        {
                                            order.Dok_Magazyn = item.dok_Magazyn;
                                        }

                                        if (item.dok_Typ == 2)
                                        {
                                            order.F_Subiekt = "KlientDetaliczny";
                                        }
                                        // Gift card data is copied only when the voucher amount is
                                        // positive.
                                        if (item.dok_Voucher > 0)
                                        {
                                            order.PayGiftCard = item.dok_Voucher;
                                            order.PayGiftCardNumber = item.dok_VoucherCode;
                                        }

                                        order.Referencja = "0";
                                        order.Data = item.dok_Data;
                                        order.DataRz = item.dok_DataRz;
                                        order.Klient = item.dok_Klient;
                                        // Fixed values follow: payment fields set to 0, "-" for
                                        // bank and account, a loopback host, view 1 and empty
                                        // prefix. None of them comes from the shop response.
                                        order.Platnosc = 0;
                                        order.PlatnoscDni = 0;
                                        order.Bank = "-"; ;
                                        order.Konto = "-"; ;
                                        order.Host = "127.0.0.1"; ;
                                        order.Suma = item.dok_Suma;
                                        order.Status = item.dok_Status;
                                        order.Widok = 1;
                                        order.Waluta = item.dok_Waluta;
                                        order.Kurs = item.dok_Kurs;
                                        order.Prefix = string.Empty;
                                        order.Dok_DostawaTekst = item.dok_DostawaTekst;
                                        order.F_Nazwa = item.f_Nazwa;
                                        order.F_NIP = item.f_NIP ?? "";
                                        order.F_Mail = item.f_Mail;
                                        order.F_REGON = item.f_REGON;
                                        order.F_Telefon = item.f_Telefon;
                                        order.F_Faks = string.Empty;
                                        // The paid amount is the full order sum only when
                                        // dok_Zaplacono is true. Any other value gives 0, with no
                                        // partial payment.
                                        order.Dok_Zaplacono = (item.dok_Zaplacono == true ? item.dok_Suma : 0);
                                        order.F_Zrodlo = "0";
                                        order.F_KluczObcy = "0";
                                        order.F_Modyfikacja = string.Empty;
                                        order.F_Dodanie = string.Empty;
                                        // Null notes become empty strings, so later consumers
                                        // never get null for Uwaga or UwagaHandlowiec.
                                        order.Uwaga = !string.IsNullOrEmpty(item.dok_Uwaga) ? item.dok_Uwaga : string.Empty;
                                        order.UwagaHandlowiec = !string.IsNullOrEmpty(item.dok_Podtytul) ? item.dok_Podtytul : string.Empty;
                                        order.KGO = string.Empty;

                                        order.PlatnoscTekst = item.dok_PlatnoscTekst;
                                        order.User = item.dok_User;
                                        // With no User on the order, the three user fields are set
                                        // to null. The address loop below may then fill Imie and
                                        // Nazwisko.
                                        order.Uzytkownik.Imie = item.User?.u_Imie;
                                        order.Uzytkownik.Nazwisko = item.User?.u_Nazwisko;
                                        order.Uzytkownik.User = item.User?.u_User;

                                        // Each shop address becomes a dok address tied to the
                                        // order through Id and Dokument. Its dok_Type becomes the
                                        // Typ text.
                                        foreach (var adr in item.adresy)
                                        {
                                            string imie = string.Empty;
                                            string nazwisko = string.Empty;

                                            // A name is split into first and last name only when
                                            // the NIP, with hyphens removed and trimmed, is empty,
                                            // which treats the address as a private person. For
                                            // example, "A B C" gives imie "A" and nazwisko "B C".
                                            // Company addresses keep both empty.
                                            if ((adr.dka_NIP ?? "").Replace("-", "").Trim().Length == 0 && !string.IsNullOrWhiteSpace(adr.dka_Nazwa))
                                            {
                                                var cz = adr.dka_Nazwa.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                                imie = cz.Length > 0 ? cz[0] : "";
                                                nazwisko = cz.Length > 1 ? string.Join(" ", cz.Skip(1)) : "";
                                            }

                                            // A new instance is needed for each address because
                                            // every one is added to order.Adresy by reference.
                                            adres = new bralaVik.web.adres();

                                            adres.Typ = adr.dok_Type.ToString();
                                            adres.Imie = imie;
                                            adres.Nazwisko = nazwisko;
                                            adres.Id = id_zam;
                                            adres.Dokument = id_zam.ToString();
                                            adres.Nazwa = adr.dka_Nazwa;
                                            adres.Ulica = adr.dka_Ulica;
                                            adres.Kod = adr.dka_Kod;

                                            adres.Miasto = adr.dka_Miasto;
                                            // Company is true whenever the raw NIP is non-empty.
                                            // NIP itself is left out for addresses of dok_Type 3
                                            // even though Company may still be true there.
                                            adres.Company = !string.IsNullOrEmpty(adr.dka_NIP);
                                            adres.NIP = !string.IsNullOrEmpty(adr.dka_NIP) && adr.dok_Type != 3 ? adr.dka_NIP : string.Empty;
                                            adres.Company = !string.IsNullOrEmpty(adr.dka_NIP);
                                            adres.Telefon = adr.dka_Telefon;
                                            adres.Kraj = adr.dka_Kraj;
                                            adres.Numer = string.Empty;
                                            adres.Lokal = string.Empty;
                                            order.Adresy.Add(adres);
                                            // When the order has a type 1 address but no type 2
                                            // address, a copy of the type 1 address is added with
                                            // Typ "2". Downstream code then always finds both
                                            // kinds for such orders.
                                            if (adr.dok_Type == 1)
                                            {
                                                if (item.adresy.Where(a => a.dok_Type == 2).Count() == 0)
                                                {
                                                    //wysyłka jest taka sama jak odbiorca
                                                    adres = new bralaVik.web.adres();

                                                    adres.Typ = "2";
                                                    adres.Id = id_zam;
                                                    adres.Imie = imie;
                                                    adres.Nazwisko = nazwisko;
                                                    adres.Dokument = id_zam.ToString();
                                                    adres.Nazwa = adr.dka_Nazwa;
                                                    adres.Ulica = adr.dka_Ulica;
                                                    adres.Kod = adr.dka_Kod;
                                                    adres.Miasto = adr.dka_Miasto;
                                                    // Unlike the type 1 entry, this copy keeps the NIP
                                                    // with no type-based exclusion.
                                                    adres.NIP = !string.IsNullOrEmpty(adr.dka_NIP) ? adr.dka_NIP : string.Empty;
                                                    adres.Kraj = adr.dka_Kraj;
                                                    adres.Telefon = adr.dka_Telefon;
                                                    adres.Numer = string.Empty;
                                                    adres.Lokal = string.Empty;
                                                    order.Adresy.Add(adres);

                                                    // This runs only when the copy above was made. If
                                                    // the order has no company name, the name from the
                                                    // type 1 address is used, and missing user first and
                                                    // last names are taken from the split above.
                                                    if (string.IsNullOrEmpty(order.F_Nazwa) && adr.dok_Type == 1)
                                                    {
                                                        order.F_Nazwa = adr.dka_Nazwa;

                                                        if (string.IsNullOrEmpty(order?.Uzytkownik?.Imie) && !string.IsNullOrEmpty(imie))
                                                        {
                                                            order.Uzytkownik.Imie = imie;
                                                        }
                                                        if (string.IsNullOrEmpty(order?.Uzytkownik?.Nazwisko) && !string.IsNullOrEmpty(nazwisko))
                                                        {
                                                            order.Uzytkownik.Nazwisko = nazwisko;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Product lines are numbered from 1 in the order they come
                                        // from the shop.
                                        int id_line = 1;
                                        foreach (var pr in item.linie)
                                        {
                                            order_line = new bralaVik.web.dok_line();
                                            order_line.Id = id_line;
                                            order_line.Dokument = id_zam;
                                            order_line.Produkt = pr.dl_Produkt;
                                            // When the product name is empty, the symbol is used
                                            // as its name.
                                            order_line.Nazwa = string.IsNullOrEmpty(pr.dl_Nazwa) ? pr.dl_Symbol : pr.dl_Nazwa;
                                            order_line.Symbol = pr.dl_Symbol;
                                            order_line.CenaNetto = pr.dl_CenaNetto;
                                            // A discounted line is sent with its original gross
                                            // price, and Rabat carries the discount. This happens
                                            // only when Rabat is positive and the original gross
                                            // price is higher than the current one. Otherwise
                                            // CenaNetto from the feed and the current gross price
                                            // are kept.
                                            if (pr.dl_Rabat != null && pr.dl_Rabat > 0 && pr.dl_CenaBruttoOrg != null && pr.dl_CenaBruttoOrg > pr.dl_CenaBrutto)
                                            {
                                                order_line.CenaBrutto = (decimal)pr.dl_CenaBruttoOrg;
                                                // The net price is derived from the original gross
                                                // price and rounded to 4 places. With dl_VatW 0.23
                                                // and an original gross of 123, the net is 123 /
                                                // 1.23 = 100.0000.
                                                order_line.CenaNetto = Math.Round(order_line.CenaBrutto / (1 + pr.dl_VatW), 4);
                                            }
                                            else
                                            {
                                                order_line.CenaBrutto = pr.dl_CenaBrutto;
                                            }
                                            order_line.CenaZakupu = 0;
                                            order_line.Ilosc = (decimal)pr.dl_Ilosc;
                                            // The line value uses whichever gross price was chosen
                                            // above. For example, 2 units at an original gross of
                                            // 123 give 246, before any discount.
                                            order_line.Wartosc = order_line.CenaBrutto * order_line.Ilosc;
                                            order_line.Vat = 0;
                                            // The rate is passed on twice: as text in VatS and as
                                            // the raw rate value in VatW. Vat itself stays 0.
                                            order_line.VatS = pr.dl_VatS.ToString();
                                            order_line.VatW = pr.dl_VatW;
                                            order_line.JM = 0;
                                            order_line.Jms = pr.dl_JMs;
                                            // The nullable discount is stored as text. A null
                                            // discount becomes an empty string.
                                            order_line.Rabat = pr.dl_Rabat.ToString();
                                            if (!string.IsNullOrEmpty(pr.dl_EAN))
                                            {
                                                order_line.EAN = pr.dl_EAN;
                                            }
                                            // Only for the application "Wapro2sklep", and only
                                            // when the discount text is not "0", the discount gets
                                            // a minus sign. For example, "10" becomes "-10".
                                            if(order_line.Rabat != "0" && Wejscie.Aplikacja == "Wapro2sklep")
                                            {
                                                decimal tempRabat = 0;
                                                decimal.TryParse(order_line.Rabat, out tempRabat);
                                                order_line.Rabat = "-" + order_line.Rabat;

                                            }



                                            order.Linie.Add(order_line);
                                            id_line++;
                                        }

                                        // A delivery line is added only when the delivery price is
                                        // present and positive.
                                        if (item.dok_DostawaCena != null && item.dok_DostawaCena > 0)
                                        {
                                            // The counter is incremented before use. After two
                                            // product lines id_line is already 3, so the delivery
                                            // line gets Id 4.
                                            id_line++;
                                            // Delivery is always booked at a fixed 23% rate,
                                            // whatever rates the product lines carry.
                                            decimal vat = new decimal(23);
                                            order_line = new bralaVik.web.dok_line();
                                            order_line.Id = id_line;
                                            order_line.Dokument = id_zam;
                                            order_line.Produkt = 0;
                                            order_line.Opis = order.Dok_DostawaTekst;
                                            order_line.Nazwa = "Koszty dostawy";
                                            order_line.Symbol = "Koszty Dostawy";
                                            // Net is gross divided by 1.23 with no rounding. For
                                            // example, a delivery price of 24.60 gives a net of
                                            // 20, with VatS "23%" and VatW 0.23.
                                            order_line.CenaNetto = Convert.ToDecimal(item.dok_DostawaCena / (1 + vat / 100));
                                            order_line.CenaBrutto = (decimal)item.dok_DostawaCena;
                                            order_line.CenaZakupu = 0;
                                            order_line.Ilosc = 1;
                                            order_line.Wartosc = (decimal)item.dok_DostawaCena;
                                            order_line.Vat = 0;
                                            order_line.VatS = string.Format("{0}%", vat);
                                            order_line.VatW = (vat / 100);
                                            order_line.JM = 0;
                                            order_line.Jms = "szt.";

                                            order.Linie.Add(order_line);
                                        }

                                        // The order is added only after every address and line has
                                        // been built, so an exception during mapping leaves no
                                        // partial order in the output.
                                        Wyjscie.ListaZam.Dokumenty.Add(order);
                                    }
                                    catch (Exception ex)
                                    {
                                        // The log entry carries the order's shop id, and the loop
                                        // then continues with the next order.
                                        this.evLog.Add(
                                           new bralaVik.Helpers.New.EventLogHelper()
                                           {
                                               ErrMsg = string.Format("Błąd przy pobieraniu zamówienia nr {1}. Opis błędu: {0}", ex.Message, id_zam),
                                               ShopId = this.Wejscie.IdUstawienia,
                                               StackTrace = ex.StackTrace,
                                               Type = bralaVik.Helpers.New.EventType.Wyjątek
                                           });

                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Reached when Check throws, before any part of the order has been
                                // built.
                                this.evLog.Add(
                                new bralaVik.Helpers.New.EventLogHelper()
                                {
                                    ErrMsg = string.Format("Błąd przy pobieraniu zamówienia:{1}. Opis błędu: {0}", ex.Message, item.dok_Id),
                                    ShopId = this.Wejscie.IdUstawienia,
                                    StackTrace = ex.StackTrace,
                                    Type = bralaVik.Helpers.New.EventType.Wyjątek
                                });
                            }
                        }
                    }
                }

                // Reached even if individual orders were logged as failures. A true result means
                // only that the fetch completed.
                ret = true;
            }
            catch (Exception ex)
            {
                // Failures that affect the whole batch, such as the client, authorization or the
                // request itself, are logged here and leave ret false.
                this.evLog.Add(
                 new bralaVik.Helpers.New.EventLogHelper()
                 {
                     ErrMsg = string.Format("Błąd przy pobieraniu zamówien. Opis błędu: {0}", ex.Message),
                     ShopId = this.Wejscie.IdUstawienia,
                     StackTrace = ex.StackTrace,
                     Type = bralaVik.Helpers.New.EventType.Wyjątek
                 });
            }



            return ret;
        }

        /// <summary>
        /// Logs a warning and returns false without acting on doUsuniecia.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
            {
                ErrMsg = @"Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Ostrzeżenie,
                ShopId = this.Wejscie.IdUstawienia
            });
            return false;
        }

        /// <summary>
        /// Sends one invoice to "orders/add-invoice" and returns true only when the service replies
        /// with success set to true. The client is built and authorized before the try, so
        /// exceptions from those two steps reach the caller instead of evLog.
        /// </summary>
        public bool SetInvoice(ixraLio.Eksport.Interface.Documents.InputInvoice input)
        {
            ixraLio.Eksport.Shops.ASPShop RestApi = new ixraLio.Eksport.Shops.ASPShop(this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);
            RestApi.ForceAuthorizationIfNecessary(this.Wejscie.Url);
            try
            {
                ixraLio.Eksport.Interface.Produkt.ASPShops.Invoices.Invoice invoice = new ixraLio.Eksport.Interface.Produkt.ASPShops.Invoices.Invoice();

                // The credentials are split the same way as in Pobierz: user before the pipe,
                // optional token after it, and the password from Pwd.
                string[] temp = this.Wejscie.Login.Split(new char[] { '|' });
                invoice.auth_user = temp[0];
                if (temp.Count() > 1)
                {
                    invoice.auth_token = temp[1];
                }
                invoice.auth_pwd = this.Wejscie.Pwd;
                invoice.invoice = input.invoice_ERPID;
                invoice.invoice_number = input.invoice_number;
                // The cast to int assumes order_id fits in an int. In an unchecked context, larger
                // values would wrap.
                invoice.order_id = (int)input.order_id;
                invoice.nip = input.companyVatNumber;
                // Both dates are formatted with the current culture's short date pattern, so the
                // text sent depends on the machine's culture settings.
                invoice.invoice_date = input.invoice_date.ToShortDateString();
                invoice.invoice_paid_date = input.payment_date.ToShortDateString();
                // The amount is rounded to 2 decimal places. For example, 123.456 becomes 123.46.
                invoice.invoice_amount = Math.Round(input.sum, 2);

                // The invoice file is optional. When present, the whole byte array is sent as a
                // Base64 string in invoice.file.
                if (input.ContentFile != null)
                {
                    string fileValue = System.Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);
                    invoice.file = fileValue;
                }

                ixraLio.Eksport.Interface.Produkt.ASPShops.Fast.Invoice ret = RestApi.DoRequest<ixraLio.Eksport.Interface.Produkt.ASPShops.Fast.Invoice>("orders/add-invoice", SendHelperREST.TypeREST.POST, invoice);
                // A null reply means no usable response, so the raw response text from the client
                // is logged. A non-null reply with success not true logs the service's own msg.
                if (ret != null)
                {
                    if (ret.success == true)
                    {
                        return true;
                    }
                    else
                    {
                        this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = string.Format("Błąd podczas wysyłania faktury *{0}*. Opis: {1}.", input.invoice_number, ret.msg), Type = bralaVik.Helpers.New.EventType.Błąd, ShopId = this.Wejscie.IdUstawienia });
                        return false;
                    }
                }
                else
                {
                    this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = string.Format("Błąd podczas wysyłania faktury *{0}*. Opis: {1}.", input.invoice_number, RestApi.LastRequestResponse), Type = bralaVik.Helpers.New.EventType.Błąd, ShopId = this.Wejscie.IdUstawienia });
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Exceptions raised after the client was created, including a null input
                // dereference, end up here as an exception entry.
                this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { ErrMsg = string.Format("Błąd podczas wysyłania faktury *{0}*. Opis: {1}.", input.invoice_number, ex.Message), Type = bralaVik.Helpers.New.EventType.Wyjątek, ShopId = this.Wejscie.IdUstawienia });
                return false;
            }
        }

        /// <summary>
        /// Logs a warning and returns false. No receipt is sent.
        /// </summary>
        public bool SetReceipt(ixraLio.Eksport.Interface.Documents.InputReceipt input)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
            {
                ErrMsg = @"Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Ostrzeżenie,
                ShopId = this.Wejscie.IdUstawienia
            });
            return false;

        }

        /// <summary>
        /// Sends one of two document kinds, chosen by input.eorder. An empty or null eorder sends a
        /// transfer document to "delegations". Otherwise a receipt tied to that e-order is sent to
        /// "warehouse/eorder". Like SetInvoice, it returns true only when the reply has success set
        /// to true.
        /// </summary>
        public bool SetPZ(ixraLio.Eksport.Interface.Documents.InputPZ input)
        {
            ixraLio.Eksport.Shops.ASPShop RestApi = new ixraLio.Eksport.Shops.ASPShop(this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);
            RestApi.ForceAuthorizationIfNecessary(this.Wejscie.Url);
            try
            {
                // The login is split once here and reused for whichever document kind is built.
                // Without a pipe, auth_token stays null.
                string[] temp = this.Wejscie.Login.Split(new char[] { '|' });

                // Transfer branch: source and target warehouses are copied by name, id and SKU,
                // along with the document number and id.
                if (string.IsNullOrEmpty(input.eorder))
                {
                    ixraLio.Eksport.Interface.Produkt.ASPShops.MM.Document doc =
                        new ixraLio.Eksport.Interface.Produkt.ASPShops.MM.Document()
                        {
                            auth_user = temp[0],
                            auth_token = temp.Count() > 1 ? temp[1] : null,
                            auth_pwd = this.Wejscie.Pwd,
                            warehouse_from = input.warehouse_from,
                            warehouse_from_id = input.warehouse_from_id,
                            warehouse_from_sku = input.warehouse_from_sku,
                            lines = new List<Eksport.Interface.Produkt.ASPShops.MM.Line>(),
                            warehouse_to = input.warehouse_to,
                            warehouse_to_id = input.warehouse_to_id,
                            warehouse_to_sku = input.warehouse_to_sku,
                            number = input.number,
                            id = input.id,
                        };

                    // Each input line becomes a transfer line carrying name, sku and quantity. EAN
                    // is not sent on this path.
                    foreach (var item in input.lines)
                    {
                        doc.lines.Add(new Eksport.Interface.Produkt.ASPShops.MM.Line()
                        {
                            name = item.name,
                            sku = item.sku,
                            qty = item.quantity,
                        });
                    }

                    // The same reply type as for invoices is used, so success and msg are read the
                    // same way in both methods.
                    ixraLio.Eksport.Interface.Produkt.ASPShops.Fast.Invoice ret =
                        RestApi.DoRequest<ixraLio.Eksport.Interface.Produkt.ASPShops.Fast.Invoice>("delegations", SendHelperREST.TypeREST.POST, doc);
                    if (ret != null)
                    {
                        if (ret.success == true)
                        {
                            return true;
                        }
                        else
                        {
                            this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                            {
                                ErrMsg = string.Format("Błąd podczas wysyłania MM *{0}*. Opis: {1}.", input.eorder, ret.msg),
                                Type = bralaVik.Helpers.New.EventType.Błąd,
                                ShopId = this.Wejscie.IdUstawienia,
                            });
                            return false;
                        }
                    }
                    else
                    {
                        // Only this branch logs the HTTP status code along with the raw response.
                        // Here eorder is empty, so the document marker in the message is empty
                        // too.
                        this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                        {
                            ErrMsg = string.Format("Błąd podczas wysyłania MM *{0}*. Kod: {2}. Opis: {1}.", input.eorder, RestApi.LastRequestResponse, RestApi.LastStatusCode),
                            Type = bralaVik.Helpers.New.EventType.Błąd,
                            ShopId = this.Wejscie.IdUstawienia
                        });
                        return false;
                    }
                }
                else
                {
                    // Receipt branch: the e-order number goes into eorder_number, and the lines
                    // are mapped to products.
                    ixraLio.Eksport.Interface.Produkt.ASPShops.PZ.Document doc = new ixraLio.Eksport.Interface.Produkt.ASPShops.PZ.Document();


                    doc.auth_user = temp[0];
                    if (temp.Count() > 1)
                    {
                        doc.auth_token = temp[1];
                    }
                    doc.auth_pwd = this.Wejscie.Pwd;
                    doc.id = input.id;
                    doc.number = input.number;
                    doc.eorder_number = input.eorder;
                    // Lines map to products with sku sent as code, plus ean, name and quantity,
                    // and are sent as an array in input order.
                    doc.products = input.lines.Select(a => new Eksport.Interface.Produkt.ASPShops.PZ.Product()
                    {
                        code = a.sku,
                        ean = a.ean,
                        name = a.name,
                        quantity = a.quantity
                    }).ToArray();

                    ixraLio.Eksport.Interface.Produkt.ASPShops.Fast.Invoice ret =
                        RestApi.DoRequest<ixraLio.Eksport.Interface.Produkt.ASPShops.Fast.Invoice>("warehouse/eorder", SendHelperREST.TypeREST.POST, doc);
                    if (ret != null)
                    {
                        if (ret.success == true)
                        {
                            return true;
                        }
                        else
                        {
                            this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                            {
                                ErrMsg = string.Format("Błąd podczas wysyłania PZ *{0}*. Opis: {1}.", input.eorder, ret.msg),
                                Type = bralaVik.Helpers.New.EventType.Błąd,
                                ShopId = this.Wejscie.IdUstawienia,
                            });
                            return false;
                        }
                    }
                    else
                    {
                        // A null reply logs the client's last raw response, without the status
                        // code that the transfer branch includes.
                        this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                        {
                            ErrMsg = string.Format("Błąd podczas wysyłania PZ *{0}*. Opis: {1}.", input.eorder, RestApi.LastRequestResponse),
                            Type = bralaVik.Helpers.New.EventType.Błąd,
                            ShopId = this.Wejscie.IdUstawienia
                        });
                        return false;
                    }
                }


            }
            catch (Exception ex)
            {
                // Exceptions from either branch are logged with the same message template that
                // refers to PZ, and the method returns false.
                this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd podczas wysyłania PZ *{0}*. Opis: {1}.", input.eorder, ex.Message),
                    Type = bralaVik.Helpers.New.EventType.Wyjątek,
                    ShopId = this.Wejscie.IdUstawienia
                });
                return false;
            }
        }
    }
}
