/*
 * Two-way customer sync with the Selly shop REST API behind the IKlient contract. Pobierz reads
 * every shop client page by page and turns each one into a Klient with invoice and delivery
 * addresses. Wyslij goes through the contractors in a report and, for each one, either updates the
 * matching shop client with PUT or creates a new one with POST, writing the outcome back onto the
 * report item. Both methods build a Shops.SellyAPI helper from the Wejscie settings and must call
 * SetAuthorizationParams and then ForceAuthorizationIfNecessary before any DoRequest. Errors go
 * into evLog when that list is not null.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddCustomer;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.Customers;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.UpdateCustomers;
using ixraLio.ERP.wyslij.kontrahenci;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ixraLio.Eksport.Interface.Klient
{
    /// <summary>
    /// Uses the Shops.SellyAPI helper for transport and authorization, and maps between shop JSON
    /// types and the Klient and kontrahent models.
    /// </summary>
    class SellyAPI: IKlient
    {
        #region IKlient

        /// <summary>
        /// Supplies the connection string, settings id, login, password and base URL that both
        /// methods read when they build the helper. The constructor creates it, so callers fill it
        /// in before calling either method.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        /// <summary>
        /// Collects error and information entries from both methods. Every add is guarded by a null
        /// check, so a caller can set it to null to turn logging off.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        #endregion


        #region Ctor
        /// <summary>
        /// Creates empty Wejscie, Wyjscie and evLog objects so the methods can dereference them
        /// without null checks on a fresh instance.
        /// </summary>
        public SellyAPI()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Downloads all shop clients and keeps only those with at least one complete address. If
        /// none qualify, it sets ErrMsg, logs the fact and returns an empty list. An exception
        /// outside the per-customer block is logged and also ends in an empty list.
        /// </summary>
        public List<Eksport.Interface.Klient.Klient> Pobierz()
        {
            try
            {
                List<Eksport.Interface.Klient.Klient> klientList = new List<Klient>();

                // Each call builds its own helper, so authorization state is not shared between
                // calls or between instances.
                Shops.SellyAPI sellyHelper = new Shops.SellyAPI(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);

                // Credentials must be set before ForceAuthorizationIfNecessary, which uses them
                // against Wejscie.Url.
                sellyHelper.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                sellyHelper.ForceAuthorizationIfNecessary(Wejscie.Url);

                // Paging runs 25 per page from page 1, and c_new holds how many clients the
                // current page returned. A page with exactly 25 clients starts another request.
                // For example, 60 clients give pages of 25, 25 and 10, and the loop stops after
                // the third. With exactly 50 clients, a third request returns nothing and ends the
                // loop.
                int limitHack = 25, pageHack = 1, c_new = 0;
                string customerEmail = string.Empty;
                do
                {
                    // Reset on every page, so a failed or empty response leaves c_new at 0 and
                    // stops the loop.
                    c_new = 0;
                    string endpoint = $"clients?limit={limitHack}&page={pageHack}";

                    Shops.Definitions.SellyAPI.Customers.Customers customers = sellyHelper.DoRequest<Shops.Definitions.SellyAPI.Customers.Customers>(endpoint, SendHelperREST.TypeREST.GET, null, "application/json");

                    // A null response, null data or an empty page adds nothing. With c_new left at
                    // 0, the loop ends after this page.
                    if (customers != null && customers.data != null && customers.data.Count() > 0)
                    {
                        c_new = customers.data.Count();

                        foreach (Shops.Definitions.SellyAPI.Customers.Customer customer in customers.data)
                        {
                            try
                            {
                                // Cleared first so an error log never carries the previous
                                // customer's address. If email itself is null, Trim throws and the
                                // log shows an empty email.
                                customerEmail = string.Empty;
                                customerEmail = customer.email.Trim();

                                Eksport.Interface.Klient.Klient singleClient = new Klient();
                                singleClient.Adresy = new List<Adres>();
                                singleClient.CzyAdresDostawy = false;
                                singleClient.Eksport = true;
                                // A company name counts only when both invoice_company and
                                // invoice_nip are filled in. A company without a NIP is treated as
                                // a private person, and CzyFirma follows from this.
                                singleClient.Firma = !string.IsNullOrWhiteSpace(customer.invoice_company) && !string.IsNullOrWhiteSpace(customer.invoice_nip) ? customer.invoice_company.Trim() : string.Empty;
                                singleClient.CzyFirma = !string.IsNullOrWhiteSpace(singleClient.Firma);
                                singleClient.Id = customer.client_id;
                                // first_name, last_name and email are trimmed without null checks.
                                // A null here throws into the per-customer catch, and the customer
                                // is skipped and logged.
                                singleClient.Imie = customer.first_name.Trim();
                                singleClient.Mail = customer.email.Trim();
                                singleClient.Nazwisko = customer.last_name.Trim();
                                singleClient.NIP = !string.IsNullOrWhiteSpace(customer.invoice_nip) ? customer.invoice_nip.Trim() : string.Empty;
                                singleClient.PESEL = string.Empty;
                                singleClient.Telefon = !string.IsNullOrWhiteSpace(customer.phone) ? customer.phone.Trim() : string.Empty;

                                singleClient.Pracownik = new Interface.Klient.Pracownik
                                {
                                    Imie = customer.first_name.Trim(),
                                    Mail = customer.email.Trim(),
                                    Nazwisko = customer.last_name.Trim(),
                                    Telefon = singleClient.Telefon.Trim()
                                };

                                singleClient.REGON = string.Empty;
                                // The symbol is the client id padded to six digits with zeros, for
                                // example id 42 gives "s2sExp000042". The same value is reused as
                                // the address symbol.
                                singleClient.Symbol = $"s2sExp{customer.client_id.ToString().PadLeft(6, '0')}";

                                // The main address is added only when the street, city, invoice
                                // first and last name and postcode are all non-blank. Country
                                // defaults to "Polska" when the client has none.
                                if (!string.IsNullOrWhiteSpace(customer.invoice_address)
                                    && !string.IsNullOrWhiteSpace(customer.invoice_city)
                                    && !string.IsNullOrWhiteSpace(customer.invoice_first_name)
                                    && !string.IsNullOrWhiteSpace(customer.invoice_last_name)
                                    && !string.IsNullOrWhiteSpace(customer.invoice_postcode))
                                {
                                    singleClient.Adresy.Add(new Adres
                                    {
                                        Id = customer.client_id,
                                        KodPocztowy = customer.invoice_postcode.Trim(),
                                        Kraj = !string.IsNullOrWhiteSpace(customer.country) ? customer.country.Trim() : "Polska",
                                        Miasto = customer.invoice_city.Trim(),
                                        Nazwa = !string.IsNullOrWhiteSpace(customer.invoice_company) && !string.IsNullOrWhiteSpace(customer.invoice_nip) ? customer.invoice_company.Trim() : string.Format("{0} {1}", customer.first_name.Trim(), customer.last_name.Trim()),
                                        NIP = !string.IsNullOrWhiteSpace(customer.invoice_nip) && !string.IsNullOrWhiteSpace(customer.invoice_nip) ? customer.invoice_nip.Trim() : string.Empty,
                                        NrDomu = string.Empty,
                                        NrLokalu = string.Empty,
                                        PelnaNazwa = !string.IsNullOrWhiteSpace(customer.invoice_company) && !string.IsNullOrWhiteSpace(customer.invoice_nip) ? customer.invoice_company.Trim() : string.Format("{0} {1}", customer.first_name.Trim(), customer.last_name.Trim()),
                                        Symbol = $"s2sExp{customer.client_id.ToString().PadLeft(6, '0')}",
                                        Telefon = singleClient.Telefon,
                                        Typ = TypAdresu.glowny,
                                        Ulica = customer.invoice_address.Trim()
                                    });
                                }

                                // The delivery address checks the client's first and last name
                                // rather than invoice names. Its Nazwa and NIP use ship_company
                                // only when invoice_nip is also present, and PelnaNazwa also needs
                                // invoice_company. Otherwise both names fall back to "first last".
                                if (!string.IsNullOrWhiteSpace(customer.ship_address)
                                    && !string.IsNullOrWhiteSpace(customer.ship_city)
                                    && !string.IsNullOrWhiteSpace(customer.first_name)
                                    && !string.IsNullOrWhiteSpace(customer.last_name)
                                    && !string.IsNullOrWhiteSpace(customer.ship_postcode))
                                {
                                    singleClient.Adresy.Add(new Adres
                                    {
                                        Id = customer.client_id,
                                        KodPocztowy = customer.ship_postcode.Trim(),
                                        Kraj = !string.IsNullOrWhiteSpace(customer.country) ? customer.country.Trim() : "Polska",
                                        Miasto = customer.ship_city.Trim(),
                                        Nazwa = !string.IsNullOrWhiteSpace(customer.ship_company) && !string.IsNullOrWhiteSpace(customer.invoice_nip) ? customer.ship_company.Trim() : string.Format("{0} {1}", customer.first_name.Trim(), customer.last_name.Trim()),
                                        NIP = !string.IsNullOrWhiteSpace(customer.ship_company) && !string.IsNullOrWhiteSpace(customer.invoice_nip) ? customer.invoice_nip.Trim() : string.Empty,
                                        NrDomu = string.Empty,
                                        NrLokalu = string.Empty,
                                        PelnaNazwa = !string.IsNullOrWhiteSpace(customer.invoice_company) && !string.IsNullOrWhiteSpace(customer.ship_company) && !string.IsNullOrWhiteSpace(customer.invoice_nip) ? customer.ship_company.Trim() : string.Format("{0} {1}", customer.first_name.Trim(), customer.last_name.Trim()),
                                        Symbol = $"s2sExp{customer.client_id.ToString().PadLeft(6, '0')}",
                                        Telefon = singleClient.Telefon,
                                        Typ = TypAdresu.dostawy,
                                        Ulica = customer.ship_address.Trim()
                                    });
                                }

                                // There can be at most one main and one delivery address, so a
                                // count above one means both were added.
                                if (singleClient.Adresy.Count > 1)
                                {
                                    singleClient.CzyAdresDostawy = true;
                                }

                                // A client with neither address complete is left out of the result
                                // entirely.
                                if (singleClient.Adresy.Count > 0)
                                {
                                    klientList.Add(singleClient);
                                }
                            }
                            catch (Exception exSub)
                            {
                                // A failure on one customer is logged with that customer's email,
                                // and the loop moves on to the next customer.
                                if (this.evLog != null)
                                {
                                    evLog.Add(new EventLogHelper
                                    {
                                        ErrMsg = string.Format("Bład podczas przetwarzania informacji o kliencie: {0} . Opis: {1}", customerEmail, exSub.Message),
                                        ShopId = Wejscie.IdUstawienia,
                                        SKU = "Klienci",
                                        StackTrace = string.Empty,
                                        Type = EventType._error
                                    });
                                }
                            }
                        }
                    }

                    // The page number advances even after an empty or failed page. The do-while
                    // condition then decides whether another request is made.
                    pageHack++;
                }
                while (limitHack == c_new);

                // An empty result is not returned here. It falls through to the ErrMsg and log
                // path below.
                if (klientList.Count() > 0)
                {
                    return klientList;
                }

                ErrMsg = "Brak kontrahentów do pobrania!";
                if (this.evLog != null)
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = ErrMsg,
                        ShopId = Wejscie.IdUstawienia,
                        SKU = "Klienci",
                        StackTrace = string.Empty,
                        Type = EventType._error
                    });
                }

                return new List<Klient>();
            }
            catch (Exception ex)
            {
                // An exception from authorization or from a page request ends the whole download
                // and is logged with the information type, not the error type.
                if (this.evLog != null)
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = string.Format("Błąd przy pobieraniu Kontrahentów. Opis: {0}", ex.Message),
                        ShopId = Wejscie.IdUstawienia,
                        SKU = string.Empty,
                        StackTrace = string.Empty,
                        Type = EventType._information
                    });
                }
            }

            ErrMsg = "Nie zaimplementowano!";
            return new List<Klient>();
        }

        /// <summary>
        /// Pushes each contractor in the report to the shop. The result goes into item.Msg and
        /// item.Odebrano, so the caller reads per-item outcomes from the report passed by ref. The
        /// return value turns false only when an item throws. A rejected API call changes just that
        /// item's Odebrano.
        /// </summary>
        public bool Wyslij(ref ixraLio.ERP.wyslij.kontrahenci.Raport _raport)
        {
            bool retVal = true;

            // Each call builds and authorizes a fresh helper, in the same order as Pobierz.
            Shops.SellyAPI sellyHelper = new Shops.SellyAPI(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);

            sellyHelper.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            sellyHelper.ForceAuthorizationIfNecessary(Wejscie.Url);

            // Items are processed one by one. Each has its own try block, so one failure does not
            // stop the rest.
            foreach (ixraLio.ERP.wyslij.kontrahenci.kontrahent item in _raport.Kontrahent.Cast<ixraLio.ERP.wyslij.kontrahenci.kontrahent>())
            {
                string customerEmail = string.Empty;

                try
                {
                    // The lookup asks for one client filtered by NIP, or by email when NIP is
                    // blank. A NIP match takes priority even if the email differs.
                    string endpointCheck = $"clients?limit={1}&page={1}";

                    if(!string.IsNullOrWhiteSpace(item.NIP))
                    {
                        endpointCheck += $"&nip={item.NIP}";
                    }
                    else if(!string.IsNullOrWhiteSpace(item.Email))
                    {
                        endpointCheck += $"&email={item.Email}";
                    }

                    Shops.Definitions.SellyAPI.Customers.Customers customers = sellyHelper.DoRequest<Shops.Definitions.SellyAPI.Customers.Customers>(endpointCheck, SendHelperREST.TypeREST.GET, null, "application/json");

                    // A found client is updated in place with PUT on clients/{client_id}, using
                    // the first returned id.
                    if (customers != null && customers.data != null && customers.data.Count() > 0)
                    {
                        UpdateCustomer updateCustomer = new UpdateCustomer
                        {
                            email = item.Email,
                            first_name = item.Imie,
                            last_name = item.Nazwisko,
                            invoice_company = item.Nazwa,
                            invoice_nip = item.NIP,
                            phone = item.Telefon
                        };

                        // The report's address type "1" fills the invoice fields and type "11"
                        // fills the shipping fields. Only the first address of each type is used.
                        if (item.Adres != null && item.Adres.Count > 0)
                        {
                            adres addr = item.Adres.Cast<adres>().Where(a => a.Typ == "1").FirstOrDefault();
                            adres addrShip = item.Adres.Cast<adres>().Where(a => a.Typ == "11").FirstOrDefault();

                            if (addr != null)
                            {
                                updateCustomer.invoice_address = addr.Ulica;
                                updateCustomer.invoice_city = addr.Miasto;
                                updateCustomer.invoice_postcode = addr.Kod;
                                updateCustomer.invoice_first_name = item.Imie;
                                updateCustomer.invoice_last_name = item.Nazwisko;
                                // Invoice company and NIP from the address replace the item-level
                                // Nazwa and NIP set above.
                                updateCustomer.invoice_company = addr.Nazwa;
                                updateCustomer.invoice_nip = addr.NIP;
                                updateCustomer.phone = item.Telefon;
                            }

                            if (addrShip != null)
                            {
                                updateCustomer.ship_address = addrShip.Ulica;
                                updateCustomer.ship_city = addrShip.Miasto;
                                updateCustomer.ship_postcode = addrShip.Kod;
                                updateCustomer.ship_company = addrShip.Nazwa;
                            }
                        }

                        decimal discount = 0;
                        discount = default(decimal);
                        // A non-"0" Rabat is parsed with the current culture after every minus
                        // sign is removed. For example, "-12,5" under a Polish culture becomes
                        // 12.5, is cut to discount 12 and gets price level 4. A Rabat that parses
                        // to 0 or fails to parse gets level 1.
                        if (item.Rabat != "0")
                        {
                            CultureInfo provider = CultureInfo.CurrentCulture;
                            decimal.TryParse(item.Rabat.Replace("-", string.Empty), NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, provider, out discount);

                            if (discount > 0)
                            {
                                updateCustomer.discount = (int)discount;
                                updateCustomer.price_level = Convert.ToInt32(4);
                            }
                            else
                            {
                                updateCustomer.price_level = Convert.ToInt32(1);
                            }
                        }
                        else
                        {
                            // With Rabat "0", the level comes from Poziom: "2" and "3" map
                            // directly, and any other value, including null, gives level 1.
                            switch (item.Poziom)
                            {
                                case "2":
                                {
                                    updateCustomer.price_level = 2;
                                    break;
                                }
                                case "3":
                                {
                                    updateCustomer.price_level = 3;
                                    break;
                                }
                                default:
                                {
                                    updateCustomer.price_level = 1;
                                    break;
                                }
                            }
                        }

                        string endpoint = "clients/" + customers.data.FirstOrDefault().client_id.ToString();
                        Shops.Definitions.SellyAPI.AddCustomer.AddCustomerResponse r_cont = sellyHelper.DoRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.AddCustomer.AddCustomerResponse>(endpoint, SendHelperREST.TypeREST.PUT, updateCustomer, "application/json");
                        
                        // Success requires status 200 or 204 and an empty helper ErrMsg. Any other
                        // outcome marks the item as not received and copies the helper message, or
                        // "Brak komunikatu" when it has none.
                        if ((sellyHelper.LastStatusCode == 204 || sellyHelper.LastStatusCode == 200) && string.IsNullOrWhiteSpace(sellyHelper.ErrMsg))
                        {
                            item.Msg = $"Kontrahent: *{item.Nazwa}* Email: *{item.Email}* został zaktualizowany w Selly. ID: {customers.data.FirstOrDefault().client_id}";
                            item.Odebrano = true;
                        }
                        else
                        {
                            item.Msg = $"Błąd podczas aktualizacji Kontrahenta *{item.Nazwa}* Email: *{item.Email}* w Selly. Opis: {(!string.IsNullOrWhiteSpace(sellyHelper.ErrMsg) ? sellyHelper.ErrMsg : "Brak komunikatu")}";
                            item.Odebrano = false;
                        }
                    }
                    else if (customers != null && customers.data != null && customers.data.Count() == 0)
                    {
                        // A new client gets a random 32-character hex password from a GUID with
                        // its dashes removed. It is active and not blocked, has the country fixed
                        // to "Polska", and has newsletter and marketing flags at 0. The
                        // price_level of 0 here is always replaced by the discount logic below.
                        UpdateCustomer addCustomer = new UpdateCustomer
                        {
                            password = Guid.NewGuid().ToString().Replace("-", string.Empty),
                            block = 0,
                            activate_account = 1,
                            email = item.Email,
                            first_name = item.Imie,
                            last_name = item.Nazwisko,
                            invoice_company = item.Nazwa,
                            invoice_nip = item.NIP,
                            phone = item.Telefon,
                            vat_ue = 0,
                            country = "Polska",
                            newsletter = 0,
                            create_ip = string.Empty,
                            price_level = 0,
                            marketing_agree = 0
                        };

                        decimal discount = 0;
                        discount = default(decimal);
                        if (item.Rabat != "0")
                        {
                            CultureInfo provider = CultureInfo.CurrentCulture;
                            decimal.TryParse(item.Rabat.Replace("-", string.Empty), NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, provider, out discount);

                            if (discount > 0)
                            {
                                addCustomer.discount = (int)discount;
                                addCustomer.price_level = Convert.ToInt32(4);
                            }
                            else
                            {
                                addCustomer.price_level = Convert.ToInt32(1);
                            }
                        }
                        else
                        {
                            switch (item.Poziom)
                            {
                                case "2":
                                {
                                    addCustomer.price_level = 2;
                                    break;
                                }
                                case "3":
                                {
                                    addCustomer.price_level = 3;
                                    break;
                                }
                                default:
                                {
                                    addCustomer.price_level = 1;
                                    break;
                                }
                            }
                        }

                        // Address mapping matches the update path, except that phone is not reset
                        // and invoice_as_ship is set when no type "11" address exists. Items with
                        // no addresses at all get neither.
                        if (item.Adres != null && item.Adres.Count > 0)
                        {
                            adres addr = item.Adres.Cast<adres>().Where(a => a.Typ == "1").FirstOrDefault();
                            adres addrShip = item.Adres.Cast<adres>().Where(a => a.Typ == "11").FirstOrDefault();

                            if (addr != null)
                            {
                                addCustomer.invoice_address = addr.Ulica;
                                addCustomer.invoice_city = addr.Miasto;
                                addCustomer.invoice_postcode = addr.Kod;
                                addCustomer.invoice_first_name = item.Imie;
                                addCustomer.invoice_last_name = item.Nazwisko;
                                addCustomer.invoice_company = addr.Nazwa;
                                addCustomer.invoice_nip = addr.NIP;
                            }

                            if (addrShip != null)
                            {
                                addCustomer.ship_address = addrShip.Ulica;
                                addCustomer.ship_city = addrShip.Miasto;
                                addCustomer.ship_postcode = addrShip.Kod;
                                addCustomer.ship_company = addrShip.Nazwa;
                            }
                            else
                            {
                                addCustomer.invoice_as_ship = Convert.ToInt32(1);
                            }
                        }

                        // The POST response is read as AddCustomer. Its data.client_id confirms
                        // the new id.
                        var r_cont = sellyHelper.DoRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.AddCustomer.AddCustomer>($"clients", SendHelperREST.TypeREST.POST, addCustomer, "application/json");

                        // Adding counts as done only with a non-null data object, a 200 or 204
                        // status and no helper error.
                        if (r_cont != null && r_cont.data != null
                            && (sellyHelper.LastStatusCode == 204 || sellyHelper.LastStatusCode == 200)
                            && string.IsNullOrWhiteSpace(sellyHelper.ErrMsg))
                        {
                            item.Msg = $"Kontrahent: *{item.Nazwa}* Email: *{item.Email}* został dodany do Selly. ID: {r_cont.data.client_id}";
                            item.Odebrano = true;
                        }
                        else
                        {
                            // On status 400 the raw response body is read as
                            // AddCustomerResponseError so its message_detail can explain the
                            // rejection. The code falls back to the helper's ErrMsg when that
                            // field is blank.
                            if (sellyHelper.LastStatusCode == 400)
                            {
                                var errResp = JsonConvert.DeserializeObject<AddCustomerResponseError>(sellyHelper.LastResponseBody);
                                if (errResp != null && !string.IsNullOrWhiteSpace(errResp.message_detail))
                                {
                                    item.Msg = $"Błąd podczas dodawania Kontrahenta *{item.Nazwa}* Email: *{item.Email}* do Selly. Opis: {errResp.message_detail}";
                                }
                                else
                                {
                                    item.Msg = $"Błąd podczas dodawania Kontrahenta *{item.Nazwa}* Email: *{item.Email}* do Selly. Opis: {(!string.IsNullOrWhiteSpace(sellyHelper.ErrMsg) ? sellyHelper.ErrMsg : "Brak komunikatu")}";
                                }
                                item.Odebrano = false;
                            }
                            else
                            {
                                item.Msg = $"Błąd podczas dodawania Kontrahenta *{item.Nazwa}* Email: *{item.Email}* do Selly. Opis: {(!string.IsNullOrWhiteSpace(sellyHelper.ErrMsg) ? sellyHelper.ErrMsg : "Brak komunikatu")}";
                                item.Odebrano = false;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged with the information type, and the item's Msg and
                    // Odebrano keep whatever values they had.
                    if (this.evLog != null)
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = string.Format("Błąd przy wysyłaniu Kontrahenta: {1} . Opis: {0}", ex.Message, customerEmail),
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            StackTrace = string.Empty,
                            Type = EventType._information
                        });
                    }
                    retVal = false;
                }
            }

            // This is true when no item threw, even if some items were rejected by the API.
            // Callers should check each item's Odebrano for those outcomes.
            return retVal;
        }

        #endregion
    }
}
