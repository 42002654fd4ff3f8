/*
 * Reads customers from the Shoplo shop and turns them into Klient records for export; the sending
 * direction only reports that no handler exists. Pobierz first asks ShoploHelper.GetResourceCount
 * for the customer total. It then fetches a single page of that size through the inherited
 * ShoploConnector and skips customers already represented by NIP or email. Each new client gets a
 * main address, plus a delivery address when the shop has one. Every failure ends in ErrMsg and an
 * empty list rather than an escaping exception.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ixraLio.objekty.ShopEngines.Shoplo;
using ixraLio.objekty.ShopEngines.Shoplo.Responses;

namespace ixraLio.Eksport.Interface.Klient
{
    class Shoplo : objekty.ShopEngines.Shoplo.ShoploConnectableWithInput, IKlient
    {
        private output _wyjscie;
        private string _errMsg;
        public output Wyjscie
        {
            get
            {
                return this._wyjscie;
            }

            set
            {
                this._wyjscie = value;
            }
        }

        public string ErrMsg
        {
            get
            {
                return this._errMsg;
            }

            set
            {
                this._errMsg = value;
            }
        }


        public Shoplo()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            
        }

        /// <summary>
        /// Leaves _raport untouched, sets a fixed not-supported message in ErrMsg and returns false
        /// on every call.
        /// </summary>
        public bool Wyslij(ref ERP.wyslij.kontrahenci.Raport _raport)
        {
            ErrMsg = "Funkcja obsługi nie istnieje";
            return false;
        }

        public List<ixraLio.Eksport.Interface.Klient.Klient> Pobierz()
        {
            try
            {
                List<Klient> klients = new List<Klient>();
                // The limit is the total returned by GetResourceCount, so page 1 is asked to hold
                // every customer at once. The query also filters on customer_group_id=0 and sorts
                // by id. If the count call throws, control goes straight to the catch block.
                Customers cs = this.ShoploConnector.ShoploGetRequest<Customers>(
                    string.Format(
                        "customers?limit={0}&page=1&embedded=cms_entity_id,main_translation,image,products,position,promotion,main_category_id,suppliers,categories,options&filter=customer_group_id=0&sort[id]",
                        ShoploHelper.GetResourceCount(this.ShoploConnector, "customers", null).ToString()),
                    false
                );

                // A null result means the request failed; the connector's ErrorMsg is folded into
                // the exception text that the catch block copies to ErrMsg.
                if (cs == null)
                    throw new Exception("Nie udało się wczytać kontrahentów. Powód: " + this.ShoploConnector.ErrorMsg);

                foreach (var customer in cs.customers)
                {
                    Klient klient;
                    // Duplicate check against clients already built in this call: a customer with
                    // a NIP matches on NIP, one without matches on email. A match skips the
                    // customer completely and its addresses are not merged, so a second NIP-less
                    // customer with the same email as an earlier one is dropped.
                    if (!string.IsNullOrEmpty(customer.company_nip))
                        klient= klients.Where(a => a.NIP == customer.company_nip).FirstOrDefault();
                    else
                        klient= klients.Where(a => a.Mail == customer.email).FirstOrDefault();

                    if (klient == null)
                    {
                        // Company fields are filled only when company_nip is non-empty; otherwise
                        // Firma and NIP are empty strings and CzyFirma is false. The client Symbol
                        // pads the id to 12 digits, so id 42 gives "000000000042-SP".
                        Klient k = new Klient()
                        {
                            Adresy = new List<Adres>(),
                            CzyAdresDostawy = false,
                            Eksport = true,
                            Firma = !string.IsNullOrEmpty(customer.company_nip)? customer.company_name: String.Empty,
                            CzyFirma = !string.IsNullOrEmpty(customer.company_nip),
                            Id = customer.id,
                            Imie = customer.name,
                            Mail = customer.email,
                            Nazwisko = customer.last_name,
                            NIP = !string.IsNullOrEmpty(customer.company_nip)? customer.company_nip: string.Empty,
                            PESEL = string.Empty,
                            Telefon = customer.phone,
                            Pracownik = new ERP.web.Pracownik()
                            {
                                Imie = customer.name,
                                Mail = customer.email,
                                Nazwisko = customer.last_name,
                                Telefon = customer.phone
                            },
                            REGON = string.Empty,
                            Symbol = string.Format("{0}-SP", customer.id.ToString().PadLeft(12, '0')),
                        };

                        // The main address uses company_name for Nazwa whenever it is non-empty,
                        // even without a NIP, falling back to "name last_name". Its Symbol pads to
                        // 6 digits, so id 42 gives "000042-SP"; PadLeft never truncates, so a
                        // 7-digit id stays whole. Ulica joins street and number with a space,
                        // giving " " when both are empty.
                        k.Adresy.Add(new Adres()
                        {
                            Typ = Adres.TypAdresu.glowny,
                            Id = customer.id,
                            KodPocztowy = customer.zip_code,
                            Kraj = customer.company_country,
                            Miasto = customer.city,
                            Nazwa = !string.IsNullOrEmpty(customer.company_name) ? customer.company_name : string.Format("{0} {1}", customer.name , customer.last_name),
                            NIP = !string.IsNullOrWhiteSpace(customer.company_nip)? customer.company_nip: string.Empty,
                            NrDomu = string.Empty,
                            NrLokalu = string.Empty,
                            PelnaNazwa = !string.IsNullOrEmpty(customer.company_name) ? customer.company_name : string.Format("{0} {1}", customer.name, customer.last_name),
                            Symbol = string.Format("{0}-SP", customer.id.ToString().PadLeft(6, '0')),
                            Telefon = customer.phone,
                            Ulica = string.Format("{0} {1}", customer.company_street, customer.company_number)
                        });

                        // A delivery address is added only when the shop returns shipping_address,
                        // and CzyAdresDostawy is set to true to match; the phone still comes from
                        // the customer record.
                        if (customer.shipping_address != null)
                        {
                            k.CzyAdresDostawy = true;
                            k.Adresy.Add(new Adres()
                            {
                                Typ = Adres.TypAdresu.dostawy,
                                Id = customer.id,
                                KodPocztowy = customer.shipping_address.zip_code,
                                Kraj = customer.shipping_address.country,
                                Miasto = customer.shipping_address.city,
                                Nazwa = !string.IsNullOrEmpty(customer.shipping_address.company)? customer.shipping_address.company: string.Format("{0} {1}", customer.shipping_address.first_name, customer.shipping_address.last_name),
                                NIP = string.Empty,
                                NrDomu = "",
                                NrLokalu = "",
                                PelnaNazwa = !string.IsNullOrEmpty(customer.shipping_address.company) ? customer.shipping_address.company : string.Format("{0} {1}", customer.shipping_address.first_name, customer.shipping_address.last_name),
                                Symbol = string.Empty,
                                Telefon = customer.phone,
                                Ulica = string.Format("{0} {1}", customer.shipping_address.street, customer.shipping_address.number)
                            });
                        }

                        if (k.Adresy.Count > 0)
                            klients.Add(k);
                    }
                }

                return klients;
            }
            catch (Exception Ex)
            {
                // Any exception, including the null-result one above, becomes ErrMsg plus an empty
                // list, so callers must check ErrMsg to tell a failure from a shop with no
                // customers.
                ErrMsg = Ex.Message;
                return new List<Klient>();
            }
        }
    }
}
