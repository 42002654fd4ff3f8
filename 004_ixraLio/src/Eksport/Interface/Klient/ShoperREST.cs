/*
 * Synchronizes customer data with a shop's REST API in both directions. Wyslij goes through the
 * contractors of an ERP report and looks each one up by e-mail among the shop users. It creates
 * the user when none is found, then posts any of the contractor's addresses the user does not yet
 * have. Pobierz reads all users and all user addresses, joins them on user_id, and turns each user
 * with at least one address into a Klient. Both methods build their own REST client from the
 * settings in Wejscie, authorize it before any request, and report failures through ErrMsg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Security;

namespace ixraLio.Eksport.Interface.Klient
{
    class ShoperREST : IKlient
    {
        /// <summary>
        /// Supplies ConnStrEmo, IdUstawienia, Login, Pwd and Url; both methods read these values
        /// each time they build a REST client.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Wyslij appends to this message and never clears it, so it gathers every error in the
        /// run; Pobierz overwrites it.
        /// </summary>
        public string ErrMsg { get; set; }

        public ShoperREST()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
        }

        public bool Wyslij(ref ixraLio.ERP.wyslij.kontrahenci.Raport _raport)
        {
            // Credentials are set first and authorization is forced against Url before the first
            // request is made.
            Eksport.Shops.ShoperREST _rest = new Eksport.Shops.ShoperREST(this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);
            _rest.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd);
            _rest.ForceAuthorizationIfNecessary(this.Wejscie.Url);
            // Each contractor is handled inside its own try block, so an exception from one
            // contractor is recorded and the loop moves on to the next.
            foreach (ixraLio.ERP.wyslij.kontrahenci.kontrahent item in _raport.Kontrahent)
            {
                try
                {
                    bool isRegistered = false;
                    var xFilter = new Eksport.Shops.Definitions.ShoperRest.Filtering.Users.Filters();
                    xFilter.email = item.Email;
                    // Looks the user up with an e-mail filter and takes the first match. If the
                    // list call yields null or no match, xUser stays null and the contractor is
                    // treated as a new user.
                    var xUser = _rest.DoListRequest<Shops.Definitions.ShoperRest.Users.List, Eksport.Shops.Definitions.ShoperRest.Users.User>("users", Eksport.SendHelperREST.TypeREST.GET, xFilter)?.FirstOrDefault();
                    List<Eksport.Shops.Definitions.ShoperRest.UserAddresses.UserAddress> xUserAddressesOld = new List<Eksport.Shops.Definitions.ShoperRest.UserAddresses.UserAddress>();
                    List<Eksport.Shops.Definitions.ShoperRest.UserAddresses.UserAddress> xUserAddressesNew = new List<Eksport.Shops.Definitions.ShoperRest.UserAddresses.UserAddress>();
                    if (xUser != null)
                    {
                        isRegistered = true;
                        var xUserAddressFilter = new Eksport.Shops.Definitions.ShoperRest.Filtering.UserAddresses.Filters();
                        xUserAddressFilter.user_id = xUser.user_id;
                        // Existing addresses are loaded only for a found user; for a new user
                        // xUserAddressesOld stays empty, so every address in the report counts as
                        // new.
                        xUserAddressesOld = _rest.DoListRequest<Eksport.Shops.Definitions.ShoperRest.UserAddresses.List, Eksport.Shops.Definitions.ShoperRest.UserAddresses.UserAddress>("user-addresses", Eksport.SendHelperREST.TypeREST.GET, xUserAddressFilter);
                    }
                    else
                    {
                        xUser = new Eksport.Shops.Definitions.ShoperRest.Users.User();
                        xUser.group_id = null;
                        xUser.verify_email = 0;
                    }

                    // When the contractor has neither a first nor a last name, both are taken from
                    // its first employee. This writes back into the report item, so the address
                    // names set later use these values too.
                    if (string.IsNullOrEmpty(item.Imie) && string.IsNullOrEmpty(item.Nazwisko) && item.Pracownik.Count > 0)
                    {
                        var xContractorEmployee = item.Pracownik.Cast<ixraLio.ERP.wyslij.kontrahenci.pracownik>().FirstOrDefault();
                        if (xContractorEmployee != null)
                        {
                            item.Imie = xContractorEmployee.Imie;
                            item.Nazwisko = xContractorEmployee.Nazwisko;
                        }
                    }

                    xUser.email = item.Email;
                    xUser.firstname = item.Imie;
                    xUser.lastname = item.Nazwisko;
                    // GeneratePassword(8, 2) gives an 8-character password with at least 2
                    // non-alphanumeric characters.
                    xUser.password = Membership.GeneratePassword(8, 2);
                    xUser.active = 1;
                    
                    if (!isRegistered)
                    {
                        int p = 0;
                        // The POST returns the new user's id. A positive value is stored on xUser;
                        // otherwise the REST error is appended and continue skips this
                        // contractor's addresses entirely.
                        p = _rest.DoRequest<int>("users", Eksport.SendHelperREST.TypeREST.POST, xUser);
                        if (p > 0)
                            xUser.user_id = p;
                        else
                        {
                            this.ErrMsg += _rest.ErrMsg;
                            continue;
                        }
                    }

                    // A found user already carries its id from the lookup, so addresses are sent
                    // only when that id, or the id just created, is positive.
                    if (xUser.user_id > 0)
                    {
                        foreach (ixraLio.ERP.wyslij.kontrahenci.adres xAddress in item.Adres)
                        {
                            bool isAddressRegistered = false;
                            foreach (var a in xUserAddressesOld)
                            {
                                // The house number and the flat are joined the same way addresses
                                // are built below, e.g. Numer "12" and Lokal "5" give "12 m.5".
                                // Matching on street_2 depends on both places using this format.
                                string streetNumber = xAddress.Numer;
                                if (!string.IsNullOrWhiteSpace(xAddress.Lokal))
                                {
                                    streetNumber += string.Format(" m.{0}", xAddress.Lokal);
                                }
                                // An address counts as already registered only when zip code,
                                // city, street_1 and street_2 are all exactly equal; any
                                // difference in spelling or spacing makes it count as new.
                                if (a.zip_code == xAddress.Kod
                                    && a.city == xAddress.Miasto
                                    && a.street_1 == xAddress.Ulica
                                    && a.street_2 == streetNumber)
                                {
                                    isAddressRegistered = true;
                                }
                            }

                            if (!isAddressRegistered)
                            {
                                string streetNumber = xAddress.Numer;
                                if (!string.IsNullOrWhiteSpace(xAddress.Lokal))
                                {
                                    streetNumber += string.Format(" m.{0}", xAddress.Lokal);
                                }

                                var xAddressRegister = new Eksport.Shops.Definitions.ShoperRest.UserAddresses.UserAddress();
                                xAddressRegister.street_1 = xAddress.Ulica;
                                xAddressRegister.street_2 = streetNumber;
                                xAddressRegister.city = xAddress.Miasto;
                                // The company name is filled only when the contractor has a NIP,
                                // while the tax number itself is taken from the address's NIP.
                                xAddressRegister.company_name = !string.IsNullOrWhiteSpace(item.NIP) ? item.Nazwa : string.Empty;
                                xAddressRegister.tax_identification_number = xAddress.NIP;
                                xAddressRegister.firstname = item.Imie;
                                xAddressRegister.country_code = xAddress.ISO;
                                xAddressRegister.user_id = xUser.user_id;
                                xAddressRegister.lastname = item.Nazwisko;
                                // An empty phone is sent as "0".
                                xAddressRegister.phone = string.IsNullOrWhiteSpace(item.Telefon) ? "0" : item.Telefon;
                                xAddressRegister.zip_code = xAddress.Kod;
                                xUserAddressesNew.Add(xAddressRegister);
                            }
                        }

                        if (xUserAddressesNew.Count() > 0)
                        {
                            foreach (var xAddressRegister in xUserAddressesNew)
                            {
                                // Each new address is posted separately. A non-positive result
                                // appends the REST error but does not stop the remaining
                                // addresses.
                                if (_rest.DoRequest<int>("user-addresses", Eksport.SendHelperREST.TypeREST.POST, xAddressRegister) <= 0)
                                {
                                    this.ErrMsg += _rest.ErrMsg;
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The exception message ends with a newline, so several errors accumulate line
                    // by line in ErrMsg.
                    this.ErrMsg += string.Format("{0}{1}", e.Message, Environment.NewLine);
                }
            }

            // The method returns true only when ErrMsg is blank after every contractor has been
            // processed.
            if (!string.IsNullOrWhiteSpace(this.ErrMsg))
                return false;
            return true;
        }

        public List<Klient> Pobierz()
        {
            try
            {
                var xData = new List<Klient>();
                var xRest = new Eksport.Shops.ShoperREST(this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);
                xRest.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd);
                xRest.ForceAuthorizationIfNecessary(this.Wejscie.Url);
                // Both lists are fetched without a filter and joined in memory by user_id below.
                var xUsers = xRest.DoListRequest<Eksport.Shops.Definitions.ShoperRest.Users.List, Eksport.Shops.Definitions.ShoperRest.Users.User>("users", Eksport.SendHelperREST.TypeREST.GET);
                var xUserAddresses = xRest.DoListRequest<Eksport.Shops.Definitions.ShoperRest.UserAddresses.List, Eksport.Shops.Definitions.ShoperRest.UserAddresses.UserAddress>("user-addresses", Eksport.SendHelperREST.TypeREST.GET);
                foreach (var xUser in xUsers)
                {
                    // Firma, NIP, PESEL and Telefon each take the first non-blank value among this
                    // user's addresses, or an empty string when none has one.
                    var xUserAddressTemp = xUserAddresses.Where(a => a.user_id == xUser.user_id).ToList();
                    var xClientJson = new Klient
                    {
                        Adresy = new List<Adres>(),
                        CzyAdresDostawy = false,
                        Eksport = true,
                        Firma = xUserAddressTemp.Where(a => !string.IsNullOrWhiteSpace(a.company_name)).Select(a => a.company_name).FirstOrDefault() ?? string.Empty,
                        Id = (int)xUser.user_id,
                        Imie = xUser.firstname,
                        Mail = xUser.email,
                        Nazwisko = xUser.lastname,
                        NIP = xUserAddressTemp.Where(a => !string.IsNullOrWhiteSpace(a.tax_identification_number)).Select(a => a.tax_identification_number).FirstOrDefault() ?? string.Empty,
                        PESEL = xUserAddressTemp.Where(a => !string.IsNullOrWhiteSpace(a.pesel)).Select(a => a.pesel).FirstOrDefault() ?? string.Empty,
                        Telefon = xUserAddressTemp.Where(a => !string.IsNullOrWhiteSpace(a.phone)).Select(a => a.phone).FirstOrDefault() ?? string.Empty,
                        Pracownik = new Pracownik
                        {
                            Imie = xUser.firstname,
                            Mail = xUser.email,
                            Nazwisko = xUser.lastname,
                            Telefon = xUserAddressTemp.Where(a => !string.IsNullOrWhiteSpace(a.phone)).Select(a => a.phone).FirstOrDefault() ?? string.Empty
                        },
                        REGON = string.Empty,
                        Symbol = string.Format("s2sExp{0}", xUser.user_id.ToString().PadLeft(6, '0'))
                    };
                    // The client counts as a company exactly when some address supplied a company
                    // name.
                    xClientJson.CzyFirma = !string.IsNullOrWhiteSpace(xClientJson.Firma);
                    // Addresses are sorted by shipping_default in ascending order and at most two
                    // are exported. Typ is judged by position in the unsorted list instead: only
                    // the entry matching the user's first listed address becomes glowny, and the
                    // rest become dostawy.
                    foreach (var xUserAddress in xUserAddressTemp.OrderBy(a => a.shipping_default).Take(2))
                    {
                        xClientJson.Adresy.Add(new Adres
                        {
                            Id = (int)xUserAddress.address_book_id,
                            KodPocztowy = xUserAddress.zip_code,
                            Kraj = xUserAddress.country_code,
                            Miasto = xUserAddress.city,
                            Nazwa = !string.IsNullOrWhiteSpace(xUserAddress.company_name) ? xUserAddress.company_name : string.Format("{0} {1}", xUserAddress.firstname, xUserAddress.lastname),
                            NIP = xUserAddress.tax_identification_number,
                            NrDomu = string.Empty,
                            NrLokalu = string.Empty,
                            PelnaNazwa = !string.IsNullOrWhiteSpace(xUserAddress.company_name) ? xUserAddress.company_name : string.Format("{0} {1}", xUserAddress.firstname, xUserAddress.lastname),
                            Symbol = string.Format("s2sExp{0}", xUserAddress.address_book_id.ToString().PadLeft(6, '0')),
                            Telefon = xUserAddress.phone,
                            Typ = xUserAddressTemp.IndexOf(xUserAddress) == xUserAddressTemp.IndexOf(xUserAddressTemp.FirstOrDefault()) ? TypAdresu.glowny : TypAdresu.dostawy,
                            Ulica = string.Format("{0} {1}", xUserAddress.street_1, xUserAddress.street_2).Trim()
                        });
                    }
                    // CzyAdresDostawy becomes true only when two addresses were exported.
                    if (xClientJson.Adresy.Count > 1)
                    {
                        xClientJson.CzyAdresDostawy = true;
                    }
                    // Users without any address are left out of the result.
                    if (xClientJson.Adresy.Count > 0)
                    {
                        xData.Add(xClientJson);
                    }
                }

                return xData;
            }
            catch (Exception xExc)
            {
                // On any exception the partial results are dropped: ErrMsg holds only this message
                // and an empty list is returned.
                this.ErrMsg = xExc.Message;
                return new List<Klient>();
            }
        }
    }
}
