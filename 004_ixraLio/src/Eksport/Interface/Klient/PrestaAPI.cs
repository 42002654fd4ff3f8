/*
 * Moves customer data between a PrestaShop shop's REST web service and the ERP side. Pobierz and
 * Wyslij each set credentials and authorization for the settings id in Wejscie, then load the
 * shop's countries into xCountries, which turns country ids into ISO codes when reading and ISO
 * codes into ids when writing. Pobierz reads every customer, fetches their addresses in parallel
 * and builds Klient objects from them. Wyslij finds or creates each kontrahent by e-mail in
 * parallel and posts only the addresses the shop does not yet have. Pobierz catches all exceptions
 * into ErrMsg, and Wyslij collects per-kontrahent failures there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ixraLio.ERP.wyslij.kontrahenci;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Addresses;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Countries;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Customers;
using ixraLio.ExtensionMethods;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Klient
{
    class PrestaAPI : IKlient
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        /// <summary>
        /// Replaced on each Pobierz or Wyslij call; Wyslij's parallel workers only read it.
        /// </summary>
        private List<prestashopCountry> xCountries { get; set; }

        public PrestaAPI()
        {
            Wejscie = new input();
            Wyjscie = new output();
            // The country list is fetched in Pobierz and Wyslij after SetAuthorizationParams;
            // every later ISO lookup in both directions uses this cached list.
        }

        /// <summary>
        /// Returns only customers that have at least one address; if an exception occurs, the
        /// clients built so far are returned and ErrMsg holds the message.
        /// </summary>
        public List<Klient> Pobierz()
        {
            ErrMsg = string.Empty;
            List<Klient> xReturn = new List<Klient>();
            ErrMsg = string.Empty;
            try
            {
                PrestaShopREST.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd, this.Wejscie.Url, this.Wejscie.IdUstawienia);
                PrestaShopREST.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
                xCountries = PrestaShopREST.DoCollectionRequest<Shops.Definitions.PrestaShopREST.Countries.prestashop, prestashopCountry>(Wejscie.IdUstawienia, "countries?display=full", "countries", SendHelperREST.TypeREST.GET, null, true);

				var xKlienci = PrestaShopREST.DoCollectionRequest<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Customers.prestashop, Shops.Definitions.PrestaShopREST.Customers.prestashopCustomer>(Wejscie.IdUstawienia, "customers?display=full", "customers", SendHelperREST.TypeREST.GET, null, true);

				var xAddresses = new List<prestashopAddress>();
                // Each customer needs its own filtered address request, so these run in parallel;
                // with N customers this makes N requests after the one customer listing.
                Parallel.ForEach(xKlienci, c =>
                {
                    var xAdr = PrestaShopREST.DoCollectionRequest<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Addresses.prestashop, prestashopAddress>(Wejscie.IdUstawienia, "addresses?display=full&filter[id_customer]=" + c.id.ToString(), "addresses", SendHelperREST.TypeREST.GET, null, true);
                    // List<T> is not thread-safe, so concurrent AddRange calls from the parallel
                    // workers are serialised here.
                    lock (xAddresses)
                    {
                        xAddresses.AddRange(xAdr);
                    }
                });

                foreach (var xKlient in xKlienci)
                {
                    // Regroups the shared address pool by owner; a customer with no addresses
                    // yields an empty list and is skipped by the next check.
                    var xAdresy = xAddresses.Where(a => a.id_customer.Value == xKlient.id).ToList();
                    if (xAdresy != null && xAdresy.Count > 0)
                    {
                        var xK = new Klient();
                        xK.Adresy = new List<Adres>();
                        xK.Id = xKlient.id;
                        xK.Eksport = true;
                        xK.CzyAdresDostawy = false;
                        xK.Pracownik = new Pracownik()
                        {
                            Imie = xKlient.firstname,
                            Mail = xKlient.email,
                            Nazwisko = xKlient.lastname,
                            Telefon = xAdresy.Where(a => !string.IsNullOrWhiteSpace(a.phone)).Select(a => a.phone).FirstOrDefault()
                        };
                        xK.Mail = xKlient.email;
                        // Symbol is the customer id padded to six digits, e.g. id 42 gives
                        // "s2sExp000042".
                        xK.Symbol = $"s2sExp{xKlient.id.ToString().PadLeft(6, '0')}";
                        xK.PESEL = string.Empty;
                        xK.Imie = xKlient.firstname;
                        xK.Nazwisko = xKlient.lastname;
                        xK.Firma = xAdresy.Where(a => !string.IsNullOrWhiteSpace(a.company)).Select(a => a.company).FirstOrDefault();
                        xK.Telefon = xAdresy.Where(a => !string.IsNullOrWhiteSpace(a.phone)).Select(a => a.phone).FirstOrDefault();
                        xK.CzyFirma = !string.IsNullOrEmpty(xK.Firma);
                        xK.Adresy = new List<Adres>();
                        // At most two addresses are exported: the first in the list becomes the
                        // main address (glowny), the second the delivery address (dostawy).
                        foreach (var _adr in xAdresy.Take(2))
                        {
                            // Kraj is the ISO code of the address's country id, or empty when the
                            // id is missing, zero or not in xCountries; Nazwa falls back to
                            // "firstname lastname" without a company; Ulica joins address1 and
                            // address2 and trims, so "Main 5" with an empty address2 stays "Main
                            // 5".
                            xK.Adresy.Add(new Adres()
                            {
                                Typ = (xAdresy.IndexOf(_adr) == xAdresy.IndexOf(xAdresy.FirstOrDefault()) ? TypAdresu.glowny : TypAdresu.dostawy),
                                Id = xKlient.id,
                                KodPocztowy = _adr.postcode,
                                Kraj = (_adr.id_country?.Value > 0 ? xCountries.Where(a => a.id == _adr.id_country.Value).FirstOrDefault()?.iso_code ?? string.Empty : string.Empty),
                                Miasto = _adr.city,
                                Nazwa = (!string.IsNullOrWhiteSpace(_adr.company) ? _adr.company : $"{_adr.firstname} {_adr.lastname}"),
                                NIP = _adr.dni ?? string.Empty,
                                NrDomu = string.Empty,
                                NrLokalu = string.Empty,
                                PelnaNazwa = (!string.IsNullOrWhiteSpace(_adr.company) ? _adr.company : $"{_adr.firstname} {_adr.lastname}"),
                                Symbol = $"s2sExp{xKlient.id.ToString().PadLeft(6, '0')}",
                                Telefon = (!string.IsNullOrWhiteSpace(_adr.phone) ? _adr.phone : _adr.phone_mobile) ?? string.Empty,
                                Ulica = $"{_adr.address1} {_adr.address2}".Trim()
                            });
                        }

                        // A second address means a separate delivery address exists.
                        if (xK.Adresy.Count > 1)
                        {
                            xK.CzyAdresDostawy = true;
                        }

                        if (xK.Adresy.Count > 0)
                        {
                            xReturn.Add(xK);
                        }
                    }
                }
            }
            catch (JsonReaderException ex)
            {
                // Raised when a response body cannot be parsed as JSON.
                ErrMsg = "Błąd podczas przetwarzania odpowiedzi serwera. " +
                         "Odpowiedź nie jest zgodna z formatem json. " +
                         "Szczegoły: " + ex.Message;
            }
            catch (Exception er)
            {
                ErrMsg = er.Message;
            }

            return xReturn;
        }

        /// <summary>
        /// Returns true only when ErrMsg is blank after all kontrahenci are processed; the setup
        /// requests before the loop are not inside a try block, so their exceptions reach the
        /// caller.
        /// </summary>
        public bool Wyslij(ref Raport _raport)
        {
            PrestaShopREST.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd, this.Wejscie.Url, this.Wejscie.IdUstawienia);
            PrestaShopREST.ForceAuthorizationIfNecessary(Wejscie.IdUstawienia);
            xCountries = PrestaShopREST.DoCollectionRequest<Shops.Definitions.PrestaShopREST.Countries.prestashop, prestashopCountry>(Wejscie.IdUstawienia, "countries?display=full", "countries", SendHelperREST.TypeREST.GET, null, true);

            // Each kontrahent is processed independently in parallel; a failure in one does not
            // stop the others.
            Parallel.ForEach(_raport.Kontrahent.Cast<kontrahent>(), _klient =>
            {
                try
                {
                    bool xUpdate = false;
                    var xCustomerParams = new Shops.Definitions.PrestaShopREST.Customers.prestashopSendCustomers();
					var xAddressesParams = new Shops.Definitions.PrestaShopREST.Addresses.prestashopSendAddresses();

					// Looks the customer up by e-mail; when several match, the first is updated.
					var xCustomers = PrestaShopREST.DoCollectionRequest<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Customers.prestashop, Shops.Definitions.PrestaShopREST.Customers.prestashopCustomer>(Wejscie.IdUstawienia, "customers?display=full".AddGetParameter("filter[email]", _klient.Email), "customers", SendHelperREST.TypeREST.GET, null, true);
					prestashopCustomer xCustomer = xCustomers?.FirstOrDefault();
					var xAddresses = new List<prestashopAddress>();
                    var xAddressesToAdd = new List<prestashopAddress>();
					// For an existing customer its current addresses are loaded so that only new
					// ones are posted later.
					if (xCustomer != null)
                    {
                        xUpdate = true;
						xAddresses = PrestaShopREST.DoCollectionRequest<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Addresses.prestashop, prestashopAddress>(Wejscie.IdUstawienia, "addresses?display=full&filter[id_customer]=" + xCustomer.id.ToString(), "addresses", SendHelperREST.TypeREST.GET, null, true);
                    }
                    else
                    {
                        xCustomer = new Shops.Definitions.PrestaShopREST.Customers.prestashopCustomer();
                    }
                    // Keeps an existing birthday and fills a fixed default date only when none is
                    // set.
                    xCustomer.birthday = (string.IsNullOrWhiteSpace(xCustomer.birthday) ? "1970-01-01" : xCustomer.birthday);
                    // The company name is sent only when the kontrahent has a NIP; otherwise it is
                    // cleared.
                    xCustomer.company = (!string.IsNullOrWhiteSpace(_klient.NIP) ? _klient.Nazwa : string.Empty);
                    xCustomer.email = _klient.Email;
                    xCustomer.firstname = _klient.Imie;
					xCustomer.lastname = _klient.Nazwisko;

                    Shops.Definitions.PrestaShopREST.Customers.prestashopSendCustomers xRet = null;
                    xCustomerParams.customer = new List<Shops.Definitions.PrestaShopREST.Customers.prestashopCustomer>()
					{
						xCustomer
					};

					// An existing customer is sent with PUT, a new one with POST.
					if (xUpdate)
                    {
						xRet = PrestaShopREST.DoRequest<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Customers.prestashopSendCustomers>(Wejscie.IdUstawienia, "customers", SendHelperREST.TypeREST.PUT, xCustomerParams, true);
                    }
                    else
                    {
                        xRet = PrestaShopREST.DoRequest<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Customers.prestashopSendCustomers>(Wejscie.IdUstawienia, "customers", SendHelperREST.TypeREST.POST, xCustomerParams, true);
                        // The new customer's id comes from the POST response; without it the id
                        // stays at its default and no addresses are sent.
                        if (xRet != null && xRet.customer != null && xRet.customer.Count > 0)
                        {
                            xCustomer.id = xRet.customer.FirstOrDefault().id;
                        }
                    }

                    // Addresses need a customer id to attach to, so they are skipped when none is
                    // known.
                    if (xCustomer.id > 0)
                    {
                        // Each ERP address is compared against the shop's addresses in parallel;
                        // new ones are collected in xAddressesToAdd.
                        Parallel.ForEach(_klient.Adres.Cast<adres>(), _adr =>
                        {
                            bool xExist = false;
                            foreach (var __adr in xAddresses)
                            {
                                // address2 is built the same way as it is sent, e.g. Numer "5" and
                                // Lokal "3" give "5 m.3", so the comparison matches addresses this
                                // code created earlier.
                                string xAddress2 = _adr.Numer;
                                if (!string.IsNullOrWhiteSpace(_adr.Lokal)) { xAddress2 += $" m.{_adr.Lokal}"; }

                                // A shop address counts as existing only when postcode, city,
                                // street and address2 all match exactly.
                                if (__adr.postcode == _adr.Kod && __adr.city == _adr.Miasto && __adr.address1 == _adr.Ulica && __adr.address2 == xAddress2)
                                {
                                    xExist = true;
                                }
                            }

                            if (!xExist)
                            {
                                string xAddress2 = _adr.Numer;
                                if (!string.IsNullOrWhiteSpace(_adr.Lokal)) { xAddress2 += $" m.{_adr.Lokal}"; }

                                var xAdr = new Eksport.Shops.Definitions.PrestaShopREST.Addresses.prestashopAddress();
                                // Country id resolution: ISO code match first, then "PL", then the
                                // first country in the list, and 0 if the list is empty.
                                int xIdKraju = xCountries.Where(a => a.iso_code == _adr.ISO).FirstOrDefault()?.id ?? 0;
                                if (xIdKraju == 0) { xIdKraju = xCountries.Where(a => a.iso_code == "PL").FirstOrDefault()?.id ?? 0; }
                                if (xIdKraju == 0) { xIdKraju = xCountries.FirstOrDefault()?.id ?? 0; }
                                xAdr.address1 = _adr.Ulica;
                                xAdr.address2 = xAddress2;
                                xAdr.city = _adr.Miasto;
                                // The address takes the company value set on the customer above,
                                // so it is empty when the kontrahent has no NIP.
                                xAdr.company = xCustomer.company;
                                xAdr.dni = _adr.NIP;
                                xAdr.firstname = _klient.Imie;
                                xAdr.id_country = new prestashopAddressId_country() { Value = xIdKraju };
                                xAdr.id_customer = new prestashopAddressId_customer() { Value = xCustomer.id };
                                // Manufacturer, state, supplier and warehouse links are sent as
                                // zero.
                                xAdr.id_manufacturer = new prestashopAddressId_manufacturer() { Value = 0 };
                                xAdr.id_state = new prestashopAddressId_state() { Value = 0 };
                                xAdr.id_supplier = new prestashopAddressId_supplier() { Value = 0 };
                                xAdr.id_warehouse = 0;
                                xAdr.lastname = _klient.Nazwisko;
                                xAdr.phone = _klient.Telefon;
                                xAdr.postcode = _adr.Kod;
                                // Serialises additions from the parallel address workers.
                                lock (xAddressesToAdd)
                                {
                                    xAddressesToAdd.Add(xAdr);
                                }
                            }
                        });

                        // All new addresses of one customer are posted in a single request.
                        if (xAddressesToAdd.Count > 0)
                        {
                            xAddressesParams.address = xAddressesToAdd;
							PrestaShopREST.DoRequest<ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Addresses.prestashopSendAddresses>(Wejscie.IdUstawienia, "addresses", SendHelperREST.TypeREST.POST, xAddressesParams, true);
                        }
                    }
                }
                catch (Exception er)
                {
                    // The error is appended with a newline so messages from several kontrahenci
                    // accumulate; return ends only this kontrahent's iteration.
                    this.ErrMsg += string.Format("{0}{1}", er.Message, System.Environment.NewLine);
                    return;
                }
            });
            if (!string.IsNullOrWhiteSpace(this.ErrMsg))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
