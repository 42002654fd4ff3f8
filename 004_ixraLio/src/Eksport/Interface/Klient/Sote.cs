/*
 * Exports ERP contractors to a Sote shop through its SOAP user service, matching them to shop
 * accounts by e-mail. Wyslij first downloads all shop users and all user profiles into the static
 * caches CustomersShop and ProfilsShop, paging through GetCustomers and GetProfiles. It then opens
 * one client for the whole run. A contractor whose e-mail matches an account gets its wholesale
 * group and its default billing and delivery profiles updated where they differ; any other
 * contractor becomes a new account with one profile per ERP address. Results go back onto each
 * contractor in the report, and errors collect in ErrMsg.
 */
using ixraLio.ERP.wyslij.kontrahenci;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using calbetro.WSDL.SoteCustomer;

namespace ixraLio.Eksport.Interface.Klient
{
    class Sote : IKlient
    {
        /// <summary>
        /// Static cache shared by every instance: Wyslij refills it on every run, so each run sees
        /// the current accounts of the shop it exports to.
        /// </summary>
        public static List<GetUserListResponse> CustomersShop = new List<GetUserListResponse>();

        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        /// <summary>
        /// Static cache of shop address profiles, refilled on every run, just like CustomersShop.
        /// </summary>
        public static List<GetUserProfileListResponse> ProfilsShop = new List<GetUserProfileListResponse>();

        public Sote()
            : base()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        /// <summary>
        /// POBIERZ listę klientów w sklepie 
        /// </summary>
        private List<GetUserListResponse> GetCustomers()
        {
            // Registers the credentials for this settings id and obtains the session hash that
            // every request below must carry. GetProfiles and Wyslij repeat the same steps.
            Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
            string session_hash = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
            string endPoint = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "user");
            List<GetUserListResponse> le = new List<GetUserListResponse>();
            try
            {
                // The client is built from the string GetEndPoint returns, and its address is then
                // replaced by the shop's user-service URL, so calls go to the shop configured in
                // Wejscie.
                using (stUserPortTypeClient nowyklient = new stUserPortTypeClient(endPoint))
                {
                    nowyklient.Endpoint.Address = new EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "user")));
                    // Pages of 100 are requested by offset, and the loop stops at the first page
                    // shorter than 100. For example, 250 users give pages of 100, 100 and 50 at
                    // offsets 0, 100 and 200, while exactly 200 users need a third call that
                    // returns nothing.
                    int iOffset = 0;
                    int iLength = 100;
                    do
                    {
                        // With _modified_toSpecified false, no modification-date bound is sent.
                        // _limit reuses iLength, which is always 100 whenever another page is
                        // requested.
                        GetUserListResponse[] products = nowyklient.GetUserList(new GetUserList { _modified_toSpecified = false, _limit = iLength.ToString(), _offset = iOffset.ToString(), _session_hash = session_hash, _culture = "pl_PL" });
                        iLength = products.Count();
                        iOffset = iOffset + 100;

                        le.AddRange(products.ToList());

                    } while (iLength == 100);
                }

            }
            catch (Exception)
            {
                throw;
            }

            return le;
        }
        /// <summary>
        /// POBIERZ listę profili kontrahentów w sklepie
        /// </summary>

        private List<GetUserProfileListResponse> GetProfiles()
        {
            // Uses the same session and paging steps as GetCustomers, but for profiles: the
            // address records that belong to a shop user through sf_guard_user_id.
            Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
            string session_hash = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
            string endPoint = Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "user");
            List<GetUserProfileListResponse> le = new List<GetUserProfileListResponse>();
            try
            {
                using (stUserPortTypeClient nowyklient = new stUserPortTypeClient(endPoint))
                {
                    nowyklient.Endpoint.Address = new EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "user")));
                    int iOffset = 0;
                    int iLength = 100;
                    do
                    {
                        // Profiles of all users come back in one list; Wyslij later filters it by
                        // user id and by the billing and default flags.
                        GetUserProfileListResponse[] products = nowyklient.GetUserProfileList(new GetUserProfileList { _modified_toSpecified = false, _limit = iLength.ToString(), _offset = iOffset.ToString(), _session_hash = session_hash, _culture = "pl_PL" });
                        iLength = products.Count();
                        iOffset = iOffset + 100;

                        le.AddRange(products.ToList());

                    } while (iLength == 100);
                }

            }
            catch (Exception)
            {
                throw;
            }

            return le;
        }

        /// <summary>
        /// WYŚLIJ  listę klientów do sklepu
        /// </summary>
        public bool Wyslij(ref Raport _raport)
        {
            // ErrMsg is cleared so that it holds only messages from this run; per-contractor
            // errors are appended to it below.
            ErrMsg = string.Empty;
            // ok turns false only when the outer catch runs. A failure on a single contractor is
            // recorded on that contractor and leaves ok true.
            bool ok = true;

            try
            {
                // The caches are refilled on every run; a failed download throws and ends the
                // export with an error.
                CustomersShop = GetCustomers();

                ProfilsShop = GetProfiles();


                // The session hash obtained here is sent with every update and addition in the
                // loop, all through the single soteClient opened below.
                Shops.Sote.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd, Wejscie.Url, Wejscie.IdUstawienia);
                string session_hash = Shops.Sote.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);

                using (stUserPortTypeClient soteClient = new stUserPortTypeClient(Shops.Sote.GetEndPoint(Wejscie.IdUstawienia, "user")))
                {
                    soteClient.Endpoint.Address = new EndpointAddress(new Uri(Shops.Sote.GetUrl(Wejscie.IdUstawienia, "user")));

                    // Each contractor gets its own try block, so one failing contractor does not
                    // stop the rest.
                    foreach (kontrahent _klient in _raport.Kontrahent.Cast<kontrahent>())
                    {
                        // Results are written to the first contractor in the report with the same
                        // Id, which is _klient itself unless Ids repeat.
                        var _kontrahent = _raport.Kontrahent.Cast<kontrahent>().Where(a => a.Id == _klient.Id).FirstOrDefault();

                        try
                        {
                            // A shop account matches when its username equals the contractor's
                            // Email exactly, using an ordinal, case-sensitive comparison. No match
                            // means a new account is created below.
                            GetUserListResponse xUser = CustomersShop.Where(a => a.username == _klient.Email).FirstOrDefault();

                            string wholasleGroup = string.Empty;
                            int newPoziom = 0;
                            // A Poziom that does not parse leaves newPoziom at 0. Levels above 1
                            // map to the wholesale group level minus one: Poziom "3" gives "2",
                            // while "1", "0" or "abc" give an empty group.
                            int.TryParse(_klient.Poziom, out newPoziom);

                            if (newPoziom > 1)
                                wholasleGroup = (newPoziom - 1).ToString();

                            string newName = "";
                            string newSurname = "";

                            // When the contractor has contact people, the first one's first name
                            // and surname fill the profile name fields instead of the contractor's
                            // own Imie and Nazwisko.
                            IEnumerable<pracownik> prac = _klient.Pracownik.Cast<pracownik>();
                            if (prac != null && prac.Count() > 0)
                            {
                                newName = prac.FirstOrDefault().Imie;
                                newSurname = prac.FirstOrDefault().Nazwisko;
                            }

                            if (xUser != null)
                            {
                                // UpdateUser is called only when the shop's wholesale group
                                // differs from the computed one. For example, an account in group
                                // "2" whose contractor has Poziom 2 is moved to "1".
                                if (xUser.wholesale != wholasleGroup)
                                {
                                    // The discount and confirmation Specified flags are false, so
                                    // those values are marked as not set and the request carries
                                    // the wholesale group for account xUser.id.
                                    UpdateUserResponse upUser = soteClient.UpdateUser(new UpdateUser
                                    {
                                        discount = xUser.discount,
                                        discountSpecified = false,
                                        is_admin_confirm = false,
                                        is_admin_confirmSpecified = false,
                                        is_confirm = true,
                                        is_confirmSpecified = false,
                                        wholesale = wholasleGroup,
                                        _culture = "pl_PL",
                                        _session_hash = session_hash,
                                        id = xUser.id
                                    });
                                }

                                // Only the account's default profiles are considered: is_billing
                                // "1" with is_default "1" is the billing profile, and is_billing
                                // "0" with is_default "1" is the delivery profile. The first match
                                // of each is taken.
                                GetUserProfileListResponse profileBilling = ProfilsShop.Where(a => a.sf_guard_user_id == xUser.id && a.is_billing == "1" && a.is_default == "1").FirstOrDefault();
                                GetUserProfileListResponse profileDelivery = ProfilsShop.Where(a => a.sf_guard_user_id == xUser.id && a.is_billing == "0" && a.is_default == "1").FirstOrDefault();

                                // ERP addresses of Typ "1" feed the billing profile and Typ "11"
                                // the delivery profile; other types are ignored for existing
                                // accounts.
                                adres _adresBi = _klient.Adres.Cast<adres>().Where(a => a.Typ == "1").FirstOrDefault();
                                adres _adresDe = _klient.Adres.Cast<adres>().Where(a => a.Typ == "11").FirstOrDefault();

                                string addresBi = string.Empty;
                                string addresDe = string.Empty;
                                // The address line joins street, house and flat in the same form
                                // used in the comparison below. Ulica "Polna", Numer "5" and Lokal
                                // "2" give "Polna 5/2"; with no Lokal it gives "Polna 5", and with
                                // no Numer the flat is dropped too.
                                if (_adresBi != null)
                                {
                                    addresBi = _adresBi.Ulica;
                                    if (!string.IsNullOrEmpty(_adresBi.Numer) && !string.IsNullOrEmpty(_adresBi.Lokal))
                                        addresBi += string.Format(" {0}/{1}", _adresBi.Numer, _adresBi.Lokal);
                                    else if (!string.IsNullOrEmpty(_adresBi.Numer))
                                        addresBi += string.Format(" {0}", _adresBi.Numer);
                                }

                                if (_adresDe != null)
                                {
                                    addresDe = _adresDe.Ulica;
                                    if (!string.IsNullOrEmpty(_adresDe.Numer) && !string.IsNullOrEmpty(_adresDe.Lokal))
                                        addresDe += string.Format(" {0}/{1}", _adresDe.Numer, _adresDe.Lokal);
                                    else if (!string.IsNullOrEmpty(_adresDe.Numer))
                                        addresDe += string.Format(" {0}", _adresDe.Numer);
                                }

                                UpdateUserProfile _upFak = null;
                                // An update happens only when both the shop's default billing
                                // profile and an ERP billing address exist, and at least one
                                // compared field differs. Otherwise the profile is left as it is.
                                if (profileBilling != null && _adresBi != null)
                                {
                                    if (profileBilling.town != _adresBi.Miasto ||
                                       profileBilling.code != _adresBi.Kod ||
                                       profileBilling.vat_number != _adresBi.NIP ||
                                       profileBilling.phone != _klient.Telefon ||
                                       profileBilling.address != addresBi ||
                                       profileBilling.full_name != _adresBi.Nazwa
                                        )
                                    {
                                        // company is filled with the address name only when the
                                        // address has a NIP; an address without a NIP sends an
                                        // empty company.
                                        _upFak = new UpdateUserProfile
                                        {
                                            id = profileBilling.id,
                                            address = addresBi,
                                            address_more = string.Empty,
                                            code = _adresBi.Kod,
                                            company = !string.IsNullOrEmpty(_adresBi.NIP) ? _adresBi.Nazwa : string.Empty,
                                            flat = _adresBi.Lokal,
                                            full_name = _adresBi.Nazwa,
                                            countries_id = "36",
                                            house = _adresBi.Numer,
                                            is_billing = "1",
                                            is_default = "1",
                                            name = !string.IsNullOrEmpty(newName) ? newName : _klient.Imie,
                                            phone = _klient.Telefon,
                                            sf_guard_user_id = xUser.id,
                                            street = _adresBi.Ulica,
                                            surname = !string.IsNullOrEmpty(newSurname) ? newSurname : _klient.Nazwisko,
                                            town = _adresBi.Miasto,
                                            vat_number = _adresBi.NIP,
                                            _culture = "pl_PL",
                                            _session_hash = session_hash
                                        };

                                        soteClient.UpdateUserProfile(_upFak);
                                    }
                                }

                                // The delivery check leaves out the phone, and the delivery update
                                // sends an empty phone, so a phone change alone never triggers it.
                                if (profileDelivery != null && _adresDe != null)
                                {
                                    if (profileDelivery.town != _adresDe.Miasto ||
                                        profileDelivery.code != _adresDe.Kod ||
                                        profileDelivery.vat_number != _adresDe.NIP ||
                                        profileDelivery.address != addresDe ||
                                        profileDelivery.full_name != _adresDe.Nazwa)
                                    {
                                        _upFak = new UpdateUserProfile
                                        {
                                            id = profileDelivery.id,
                                            address = addresDe,
                                            address_more = string.Empty,
                                            code = _adresDe.Kod,
                                            company = !string.IsNullOrEmpty(_adresDe.NIP) ? _adresDe.Nazwa : string.Empty,
                                            flat = _adresDe.Lokal,
                                            full_name = _adresDe.Nazwa,
                                            countries_id = "36",
                                            house = _adresDe.Numer,
                                            is_billing = "0",
                                            is_default = "1",
                                            name = !string.IsNullOrEmpty(newName) ? newName : _klient.Imie,
                                            phone = string.Empty,
                                            sf_guard_user_id = xUser.id,
                                            street = _adresDe.Ulica,
                                            surname = !string.IsNullOrEmpty(newSurname) ? newSurname : _klient.Nazwisko,
                                            town = _adresDe.Miasto,
                                            vat_number = _adresDe.NIP,
                                            _culture = "pl_PL",
                                            _session_hash = session_hash
                                        };

                                        soteClient.UpdateUserProfile(_upFak);
                                    }
                                }

                                // Reached only when both profile checks finished without an
                                // exception. SklepID stores the matched account's id.
                                _kontrahent.Odebrano = true;
                                _kontrahent.Msg = "Aktualizacja. OK";
                                _kontrahent.SklepID = xUser.id;

                            }
                            else
                            {
                                if (newPoziom > 1)
                                    wholasleGroup = (newPoziom - 1).ToString();

                                // New accounts use the contractor's Email as username and a random
                                // 8-character password with at least 2 non-alphanumeric
                                // characters, from Membership.GeneratePassword.
                                // is_confirmSpecified true means the confirmed flag is sent.
                                AddUserResponse add_user = soteClient.AddUser(new AddUser
                                {
                                    discount = 0,
                                    discountSpecified = false,
                                    is_admin_confirm = false,
                                    is_admin_confirmSpecified = true,
                                    is_confirm = true,
                                    is_confirmSpecified = true,
                                    username = _klient.Email,
                                    password = System.Web.Security.Membership.GeneratePassword(8, 2),
                                    wholesale = wholasleGroup,
                                    _culture = "pl_PL",
                                    _session_hash = session_hash
                                });

                                // The first ERP address becomes the default billing profile. Every
                                // later one is added as a non-billing profile, still flagged
                                // default, whatever its Typ.
                                string is_billing = "1";
                                string is_default = "1";
                                foreach (adres _adres in _klient.Adres.Cast<adres>())
                                {
                                    // Unlike the update path, address stays empty here, and
                                    // street, house and flat go in separate fields.
                                    AddUserProfile add_userPro = new AddUserProfile
                                    {
                                        address = string.Empty,
                                        address_more = string.Empty,
                                        code = _adres.Kod,
                                        company = !string.IsNullOrEmpty(_adres.NIP) ? _adres.Nazwa : string.Empty,
                                        flat = _adres.Lokal,
                                        full_name = _adres.Nazwa,
                                        countries_id = "36",
                                        house = _adres.Numer,
                                        is_billing = is_billing,
                                        is_default = is_default,
                                        name = !string.IsNullOrEmpty(newName) ? newName : _klient.Imie,
                                        phone = _klient.Telefon,
                                        sf_guard_user_id = add_user.id,
                                        street = _adres.Ulica,
                                        surname = !string.IsNullOrEmpty(newSurname) ? newSurname : _klient.Nazwisko,
                                        town = _adres.Miasto,
                                        vat_number = _adres.NIP,
                                        _culture = "pl_PL",
                                        _session_hash = session_hash
                                    };

                                    // Each profile is tied to the new account through add_user.id.
                                    // An exception while adding one skips the remaining addresses
                                    // and the success markers below.
                                    AddUserProfileResponse uH = soteClient.AddUserProfile(add_userPro);

                                    is_billing = "0";
                                    is_default = "1";
                                }

                                _kontrahent.Odebrano = true;
                                _kontrahent.Msg = "OK";
                                _kontrahent.SklepID = add_user.id;

                            }

                        }
                        catch (Exception x)
                        {
                            // The contractor gets the error text and Odebrano false, and the
                            // message is appended to ErrMsg as its own line, one line per failed
                            // contractor.
                            _kontrahent.Msg = "Błąd: " + x.Message;
                            _kontrahent.Odebrano = false;
                            ErrMsg += string.Format("{0}{1}", x.Message, Environment.NewLine);
                        }


                    }
                }
            }
            catch (Exception x)
            {
                // Reached when downloading the caches, authorising or opening the client throws,
                // or when an exception escapes the loop. ErrMsg is replaced, dropping any
                // per-contractor lines, and false is returned.
                ErrMsg = "Błąd podczas eksportu kontrahenta. Opis : " + x.Message;
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// POBIERZ  listę adresów/klientów z sklepu
        /// </summary>
        public List<Klient> Pobierz()
        {
            // Customers are not read back from Sote; callers receive null and the reason in
            // ErrMsg.
            ErrMsg = "Nie zaimplementowano!";
            return null;
        }
    }
}
