/*
 * Synchronises customers in both directions with a shop REST API. Pobierz downloads the shop's
 * user list, turns each user into a Klient with an invoice address and a delivery address, and
 * drops users that give no address. Wyslij downloads the same list, matches each report contractor
 * to an existing shop user by NIP and then by email, and either updates that user with PUT or
 * creates a new one with POST. The outcome is written into each contractor's Msg and Odebrano.
 * Both methods build their own Shops.AtomStoreREST client from Wejscie, so Wejscie must hold
 * connection, URL and login data before either is called. Failures are caught and added to evLog
 * instead of being thrown.
 */
using bralaVik.Helpers.New;
using ixraLio.ERP.wyslij.kontrahenci;
using ixraLio.Eksport.Interface.Klient.Response.AtomStoreREST.GetClients;
using ixraLio.Eksport.Interface.Klient.Response.AtomStoreREST.GetLanguages;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;
using static ixraLio.Eksport.SendHelperREST;
using AddCustomerRequest = ixraLio.Eksport.Interface.Klient.Request.AtomStoreREST.AddCustomer;
using AddCustomerResponse = ixraLio.Eksport.Interface.Klient.Response.AtomStoreREST.AddCustomer;

namespace ixraLio.Eksport.Interface.Klient
{
    /// <summary>
    /// Obsługa klienta. Do tego interfejsu przekazujemy numer id ustawienia.
    /// Klasa implementuje interfejs IKlient.
    /// </summary>
    class AtomStoreREST : IKlient
    {
        #region Ogólne parametry
        /// <summary>
        /// Settings used to build the shop client in each call: connection string, CzasPostoju,
        /// URL, setting id, login and password. IdUstawienia is also stamped on every log entry as
        /// ShopId.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Set up by the constructor so it is never null, but neither method here writes to it.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Pobierz sets this only when no customers could be built. Request errors are kept on the
        /// shop client's own ErrMsg, not here.
        /// </summary>
        public string ErrMsg { get; set; }
        /// <summary>
        /// Log entries collected during Pobierz and Wyslij. Every add is guarded by a null check,
        /// so a caller can set this to null to turn logging off without causing failures.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        #endregion

        #region Konstruktor
        /// <summary>
        /// Creates empty Wejscie, Wyjscie and evLog so a fresh instance can be filled in and used
        /// at once, with logging already on.
        /// </summary>
        public AtomStoreREST() : base()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }
        #endregion

        #region Implementacja interfejsu

        /// <summary>
        /// Pobiera listę kontrahentów z systemu www
        /// </summary>
        /// <returns>Lista kontrahentów</returns>
        public List<Klient> Pobierz()
        {
            try
            {
                List<User> users = new List<User>();
                List<Klient> customers = new List<Klient>();

                // A new client is created on each call, so no connection or status state carries
                // over between Pobierz and Wyslij.
                Shops.AtomStoreREST atom = new Shops.AtomStoreREST(Wejscie.ConnStrEmo, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
                // Credentials must be set before the first request, because every later call
                // relies on them.
                atom.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);

                // Reads the whole user list with GET on "users/index". A null or empty result
                // leaves users empty, and the method then ends on the "no contractors" path below.
                List<User> responseUsers = atom.DoListRequest<GetClients, User>("users/index", TypeREST.GET, 100, 1);

                if (responseUsers != null && responseUsers.Count > 0)
                {
                    users.AddRange(responseUsers);
                }

                if (users != null && users.Count > 0)
                {
                    foreach (var user in users)
                    {
                        // Declared outside the inner try so the catch can name the user in its log
                        // message. It stays empty if the failure happens before the email is read.
                        string email = string.Empty;

                        // Each user is mapped inside its own try, so one bad record is logged and
                        // skipped without stopping the rest of the loop.
                        try
                        {
                            email = user.email.Trim();

                            // The invoice address is the first one flagged invoice. If the user
                            // has no addresses collection, this line throws, and the user is
                            // logged and skipped by the catch below.
                            var invoiceAddress = user.addresses.FirstOrDefault(a => { return a.invoice == true; });
                            // The delivery address is the first default address that is not also
                            // an invoice address. This matches what Wyslij sends as a delivery
                            // address (_default true, invoice false), so a customer sent there
                            // reads back the same way here.
                            var deliveryAddress = user.addresses.FirstOrDefault(a => { return a._default == true && a.invoice == false; });

                            // Company data comes only from the invoice address. NIP is taken only
                            // when a company name is also present, so a private invoice address
                            // that carries a NIP still yields an empty NIP. The Symbol is the user
                            // id padded to six digits, for example id 42 gives "s2sExp000042".
                            // Longer ids are not cut.
                            var customer = new Klient
                            {
                                Adresy = new List<Adres>(),
                                CzyAdresDostawy = deliveryAddress != null,
                                Eksport = true,
                                Firma = invoiceAddress != null && !String.IsNullOrWhiteSpace(invoiceAddress.company) ? invoiceAddress.company.Trim() : String.Empty,
                                CzyFirma = invoiceAddress != null && !String.IsNullOrWhiteSpace(invoiceAddress.company),
                                Id = user.id,
                                Imie = user.first_name.Trim(),
                                Mail = user.email.Trim(),
                                Nazwisko = user.last_name.Trim(),
                                NIP = invoiceAddress != null && !String.IsNullOrWhiteSpace(invoiceAddress.company) && !String.IsNullOrWhiteSpace(invoiceAddress.nip) ? invoiceAddress.nip.Trim() : string.Empty,
                                PESEL = string.Empty,
                                Telefon = !String.IsNullOrWhiteSpace(user.phone) ? user.phone.Trim() : String.Empty,
                                Pracownik = new Pracownik() { Imie = user.first_name.Trim(), Mail = user.email.Trim(), Nazwisko = user.last_name.Trim(), Telefon = !String.IsNullOrWhiteSpace(user.phone) ? user.phone.Trim() : String.Empty },
                                REGON = string.Empty,
                                Symbol = String.Format("s2sExp{0}", user.id.ToString().PadLeft(6, '0')),
                            };

                            if (invoiceAddress != null)
                            {
                                // Country falls back to "Polska" when the address has no country
                                // or the country name is blank.
                                string country = invoiceAddress.country != null && !String.IsNullOrWhiteSpace(invoiceAddress.country.name) ? invoiceAddress.country.name.Trim() : "Polska";

                                // When both name parts are blank, the user's own names are copied
                                // into the response address object, so the "first last" fallback
                                // below never produces an empty name from a blank address.
                                if (String.IsNullOrWhiteSpace(invoiceAddress.firstname) && String.IsNullOrWhiteSpace(invoiceAddress.lastname))
                                {
                                    invoiceAddress.firstname = user.first_name.Trim();
                                    invoiceAddress.lastname = user.last_name.Trim();
                                }

                                // Company name is preferred. Otherwise the name is built from
                                // firstname and lastname, for example "A" and "B" give "A B". The
                                // same value fills both Nazwa and PelnaNazwa.
                                string name = !String.IsNullOrWhiteSpace(invoiceAddress.company) ? invoiceAddress.company.Trim() : String.Format("{0} {1}", invoiceAddress.firstname, invoiceAddress.lastname);

                                // The address gets the user's id and the same Symbol as the
                                // customer. Postcode, city and street are trimmed without a null
                                // check, so a missing value throws and the whole user is skipped.
                                customer.Adresy.Add(new Adres()
                                {
                                    Id = user.id,
                                    KodPocztowy = invoiceAddress.postcode.Trim(),
                                    Kraj = country,
                                    Miasto = invoiceAddress.city.Trim(),
                                    Nazwa = name,
                                    NIP = !String.IsNullOrWhiteSpace(invoiceAddress.nip) ? invoiceAddress.nip.Trim() : string.Empty,
                                    NrDomu = !String.IsNullOrWhiteSpace(invoiceAddress.street_number_1) ? invoiceAddress.street_number_1.Trim() : string.Empty,
                                    NrLokalu = !String.IsNullOrWhiteSpace(invoiceAddress.street_number_2) ? invoiceAddress.street_number_2.Trim() : string.Empty,
                                    PelnaNazwa = name,
                                    Symbol = String.Format("s2sExp{0}", user.id.ToString().PadLeft(6, '0')),
                                    Telefon = !String.IsNullOrWhiteSpace(invoiceAddress.phone) ? invoiceAddress.phone.Trim() : string.Empty,
                                    Typ = TypAdresu.glowny,
                                    Ulica = invoiceAddress.street.Trim()
                                });
                            }

                            if (deliveryAddress != null)
                            {
                                // The same country fallback as for the invoice address. The
                                // delivery address also copies the user's names into blank name
                                // fields before building the display name.
                                string country = deliveryAddress.country != null && !String.IsNullOrWhiteSpace(deliveryAddress.country.name) ? deliveryAddress.country.name.Trim() : "Polska";

                                if (String.IsNullOrWhiteSpace(deliveryAddress.firstname) && String.IsNullOrWhiteSpace(deliveryAddress.lastname))
                                {
                                    deliveryAddress.firstname = user.first_name.Trim();
                                    deliveryAddress.lastname = user.last_name.Trim();
                                }

                                string name = !String.IsNullOrWhiteSpace(deliveryAddress.company) ? deliveryAddress.company.Trim() : String.Format("{0} {1}", deliveryAddress.firstname, deliveryAddress.lastname);

                                // Added with Typ dostawy. Unlike the invoice address, no street is
                                // copied into Ulica here.
                                customer.Adresy.Add(new Adres()
                                {
                                    Id = user.id,
                                    KodPocztowy = deliveryAddress.postcode.Trim(),
                                    Kraj = country,
                                    Miasto = deliveryAddress.city.Trim(),
                                    Nazwa = name,
                                    NIP = !String.IsNullOrWhiteSpace(deliveryAddress.nip) ? deliveryAddress.nip.Trim() : string.Empty,
                                    NrDomu = !String.IsNullOrWhiteSpace(deliveryAddress.street_number_1) ? deliveryAddress.street_number_1.Trim() : string.Empty,
                                    NrLokalu = !String.IsNullOrWhiteSpace(deliveryAddress.street_number_2) ? deliveryAddress.street_number_2.Trim() : string.Empty,
                                    PelnaNazwa = name,
                                    Symbol = String.Format("s2sExp{0}", user.id.ToString().PadLeft(6, '0')),
                                    Telefon = !String.IsNullOrWhiteSpace(deliveryAddress.phone) ? deliveryAddress.phone.Trim() : string.Empty,
                                    Typ = TypAdresu.dostawy
                                });
                            }
                            // A user is returned only when at least one of the two addresses was
                            // found. Users without invoice and delivery addresses are dropped
                            // without a log entry.
                            if (customer.Adresy.Count > 0)
                            {
                                customers.Add(customer);
                            }
                        }
                        catch (Exception err)
                        {
                            // Logged as Error, not Critical, with SKU "Klienci". The loop then
                            // goes on to the next user.
                            if (evLog != null)
                                evLog.Add(new EventLogHelper() { ErrMsg = String.Format("Bład podczas przetwarzania informacji o kliencie: {0} . Opis: {1}", email, err.Message), ShopId = Wejscie.IdUstawienia, SKU = "Klienci", StackTrace = string.Empty, Type = EventType.Error });
                        }
                    }
                }

                // On the success path the built list is returned. Every exit from this method
                // returns a list, never null.
                if (customers.Count() > 0)
                    return customers;

                // Reached both when the shop returned no users and when every user was skipped or
                // failed to map.
                ErrMsg = "Brak kontrahentów do pobrania!";
                if (evLog != null)
                    evLog.Add(new EventLogHelper() { ErrMsg = ErrMsg, ShopId = Wejscie.IdUstawienia, SKU = "Klienci", StackTrace = string.Empty, Type = EventType.Error });

                return new List<Klient>();
            }
            catch (Exception ex)
            {
                // Failures outside the per-user loop, such as building the client or the list
                // request itself, are logged as Critical, and the method returns an empty list.
                if (evLog != null)
                    evLog.Add(new EventLogHelper() { ErrMsg = String.Format("Błąd przy pobieraniu Kontrahentów. Opis: {0}", ex.Message), ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.Critical });

                return new List<Klient>();
            }
        }

        /// <summary>
        /// Wysyła klientów do serwisu ECommers
        /// </summary>
        /// <param name="_raport">Raport z informacją na temat wysyłanie klientów.</param>
        /// <returns>Wynik operacji</returns>
        public bool Wyslij(ref ERP.wyslij.kontrahenci.Raport _raport)
        {
            // Only caught exceptions set this to false. A rejected create or update marks just
            // that contractor (Odebrano false) and leaves the result true.
            bool result = true;

            try
            {
                List<User> users = new List<Response.AtomStoreREST.GetClients.User>();

                Shops.AtomStoreREST atom = new Shops.AtomStoreREST(Wejscie.ConnStrEmo, Wejscie.CzasPostoju, Wejscie.Url, Wejscie.IdUstawienia);
                atom.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);

                // The existing shop users are loaded first so each contractor can be matched to
                // one of them.
                List<User> responseUsers = atom.DoListRequest<GetClients, User>("users/index", TypeREST.GET, 100, 1);

                if (responseUsers != null && responseUsers.Count > 0)
                {
                    users.AddRange(responseUsers);
                }

                atom.DoRequest<GetLanguages>("languages/index", TypeREST.GET);

                // Each contractor is handled independently. The result is reported back to the
                // caller through the contractor's Msg and Odebrano, which works because the report
                // is passed by ref.
                foreach (kontrahent _klient in _raport.Kontrahent)
                {
                    string residentialAddress = String.Empty;

                    try
                    {
                        // Zero means no matching shop user was found, which chooses creation over
                        // update further down.
                        int id = 0;

                        // Email matching ignores case and surrounding spaces.
                        User userByMail = users.Where(a => { return a.email.Trim().ToLower() == _klient.Email.Trim().ToLower(); }).FirstOrDefault();
                        // NIP matching compares trimmed values against every address of every user
                        // and only runs when the contractor has a NIP.
                        User userByNIP = users.Where(a => { return a.addresses != null && !String.IsNullOrWhiteSpace(_klient.NIP) && a.addresses.Any(f => { return f.nip != null && f.nip.Trim() == _klient.NIP.Trim(); }); }).FirstOrDefault();
                        
                        // NIP wins over email. If the NIP matches user 5 and the email matches
                        // user 9, user 5 is updated.
                        if (userByNIP != null)
                            id = userByNIP.id;
                        else if (userByMail != null)
                            id = userByMail.id;

                        AddCustomerRequest.AddCustomer client = new AddCustomerRequest.AddCustomer();
                        client.active = true;
                        client.email = _klient.Email.Trim();
                        client.first_name = _klient.Imie.Trim();
                        client.last_name = _klient.Nazwisko.Trim();
                        client.company_name = _klient.Nazwa;
                        client.phone = _klient.Telefon.Trim();
                        // Currency is fixed and is not taken from the contractor.
                        client.currency = "PLN";
                        // Tax is true whenever the contractor has any non-blank NIP.
                        client.tax = !String.IsNullOrWhiteSpace(_klient.NIP);

                        // Only new users get a password: a GUID with its hyphens removed, which is
                        // 32 hex characters. Updates send no password.
                        if (id == 0)
                            client.password = System.Guid.NewGuid().ToString().Replace("-", string.Empty);

                        // ERP address type "1" is used as the main (invoice) address and "11" as
                        // the delivery address. Only the first of each is used, and all other
                        // types are ignored.
                        var adresGlowny = _klient.Adres.Cast<adres>().Where(a => { return a.Typ == "1"; }).FirstOrDefault();
                        var adresDostawy = _klient.Adres.Cast<adres>().Where(a => { return a.Typ == "11"; }).FirstOrDefault();

                        List<AddCustomerRequest.Address> addresses = new List<AddCustomerRequest.Address>();

                        if (adresGlowny != null)
                        {
                            // The invoice flag is set only when the main address has a NIP, so a
                            // main address without a NIP is sent as neither invoice nor default.
                            // The country is fixed to Polska/PL whatever the source says. Nazwa,
                            // NIP, street, number, postcode and city are trimmed without null
                            // checks, so a missing value throws into the per-contractor catch.
                            AddCustomerRequest.Address invoiceAddress = new AddCustomerRequest.Address()
                            {
                                _default = false,
                                description = string.Empty,
                                invoice = !String.IsNullOrWhiteSpace(adresGlowny.NIP),
                                firstname = _klient.Imie.Trim(),
                                lastname = _klient.Nazwisko.Trim(),
                                company = adresGlowny.Nazwa.Trim(),
                                nip = adresGlowny.NIP.Trim(),
                                street = adresGlowny.Ulica.Trim(),
                                street_number_1 = adresGlowny.Numer.Trim(),
                                street_number_2 = !String.IsNullOrWhiteSpace(adresGlowny.Lokal) ? adresGlowny.Lokal.Trim() : string.Empty,
                                postcode = adresGlowny.Kod.Trim(),
                                city = adresGlowny.Miasto.Trim(),
                                phone = client.phone,
                                email = _klient.Email.Trim(),
                                country = new AddCustomerRequest.Country()
                                {
                                    name = "Polska",
                                    code = "PL"
                                }
                            };

                            addresses.Add(invoiceAddress);
                        }

                        if (adresDostawy != null)
                        {
                            // The delivery address is sent as default and non-invoice, which is
                            // the combination Pobierz later recognises as the delivery address.
                            AddCustomerRequest.Address deliveryAddress = new AddCustomerRequest.Address()
                            {
                                _default = true,
                                description = string.Empty,
                                invoice = false,
                                firstname = _klient.Imie.Trim(),
                                lastname = _klient.Nazwisko.Trim(),
                                company = adresDostawy.Nazwa.Trim(),
                                nip = adresDostawy.NIP.Trim(),
                                street = adresDostawy.Ulica.Trim(),
                                street_number_1 = adresDostawy.Numer.Trim(),
                                street_number_2 = !String.IsNullOrWhiteSpace(adresDostawy.Lokal) ? adresDostawy.Lokal.Trim() : string.Empty,
                                postcode = adresDostawy.Kod.Trim(),
                                city = adresDostawy.Miasto.Trim(),
                                phone = client.phone,
                                email = _klient.Email.Trim(),
                                country = new AddCustomerRequest.Country()
                                {
                                    name = "Polska",
                                    code = "PL"
                                }
                            };

                            addresses.Add(deliveryAddress);
                        }
                        
                        // When the contractor has neither address type, addresses is left unset
                        // rather than sent as an empty array.
                        if (addresses.Count > 0)
                            client.addresses = addresses.ToArray();

                        if (id > 0)
                        {
                            // LastStatusCode and ErrMsg on the client describe only the latest
                            // request, so they are read straight after this call.
                            atom.DoRequest<AddCustomerResponse.AddCustomer>("users/update/" + id.ToString(), TypeREST.PUT, client);

                            // An update counts as successful on status 200 or 204, and only if the
                            // client recorded no error message.
                            if ((atom.LastStatusCode == 204 || atom.LastStatusCode == 200) && String.IsNullOrWhiteSpace(atom.ErrMsg))
                            {
                                _klient.Msg = String.Format("Kontrahent: *{0}* Email: *{1}* został zaktualizowany w AtomStore. ID: {2}", _klient.Nazwa, _klient.Email, id);
                                _klient.Odebrano = true;
                            }
                            else
                            {
                                _klient.Msg = String.Format("Błąd podczas aktualizacji Kontrahenta *{0}* Email: *{1}* w AtomStore. Opis: {2}", _klient.Nazwa, _klient.Email, !String.IsNullOrWhiteSpace(atom.ErrMsg) ? atom.ErrMsg : "Brak komunikatu");
                                _klient.Odebrano = false;
                            }
                        }
                        else if (id == 0)
                        {
                            // A create counts as successful only when the response parses with a
                            // user object, the status is exactly 200 and there is no error. The
                            // message then reports the new user's id.
                            AddCustomerResponse.AddCustomer addCustomer = atom.DoRequest<AddCustomerResponse.AddCustomer>("users/create", TypeREST.POST, client);

                            if (addCustomer != null 
                                && addCustomer.user != null 
                                && atom.LastStatusCode == 200 
                                && String.IsNullOrWhiteSpace(atom.ErrMsg))
                            {
                                _klient.Msg = String.Format("Kontrahent: *{0}* Email: *{1}* został dodany do AtomStore. ID: {2}", _klient.Nazwa, _klient.Email, addCustomer.user.id);
                                _klient.Odebrano = true;
                            }
                            else
                            {
                                if (atom.LastStatusCode == 400)
                                {
                                    _klient.Msg = String.Format("Błąd podczas dodawania Kontrahenta *{0}* Email: *{1}* do AtomStore. Opis: {2}", _klient.Nazwa, _klient.Email, !String.IsNullOrWhiteSpace(atom.ErrMsg) ? atom.ErrMsg : "Brak komunikatu");
                                    _klient.Odebrano = false;
                                    continue;
                                }

                                _klient.Msg = String.Format("Błąd podczas dodawania Kontrahenta *{0}* Email: *{1}* do AtomStore. Opis: {2}", _klient.Nazwa, _klient.Email, !String.IsNullOrWhiteSpace(atom.ErrMsg) ? atom.ErrMsg : "Brak komunikatu");
                                _klient.Odebrano = false;
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        // Any exception in one contractor is logged as Critical and makes the
                        // overall result false. The loop then continues with the next contractor,
                        // whose Msg and Odebrano are left as they were.
                        if (evLog != null)
                            evLog.Add(new EventLogHelper() { ErrMsg = String.Format("Błąd przy wysyłaniu Kontrahenta: {1} . Opis: {0}", err.Message, residentialAddress), ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.Critical });

                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures before or around the loop, such as building the client or loading
                // users, end the whole send and return false.
                if (evLog != null)
                    evLog.Add(new EventLogHelper() { ErrMsg = String.Format("Błąd w metodzie Wyślij przy wysyłaniu Kontrahentów. Opis: {0}", ex.Message), ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.Critical });

                result = false;
            }

            return result;
        }

        #endregion 
    }
}
