/*
 * Reads customers from a WooCommerce shop over its REST API and turns them into Klient objects;
 * Wyslij sends nothing. The nested classes mirror the JSON of one customer record, which
 * WooCommerceREST deserialises page by page. Pobierz configures the service from Wejscie, walks
 * the pages in ascending id order, and maps each customer's name, e-mail, phone, company and
 * billing and shipping addresses into a Klient.
 */
using Newtonsoft.Json;
using calbetro.Connection;
using ixraLio.ERP.wyslij.kontrahenci;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;


namespace ixraLio.Eksport.Interface.Klient
{
    /// <summary>
    /// Współpraca z API WooCommerce
    /// </summary>
    class WooCommerce: IKlient
    {
        /// <summary>
        /// Property names match the JSON keys of a customer record. date_modified and the
        /// last_order fields are nullable and may come back empty.
        /// </summary>
        public class Customers
        {           
            public int id { get; set; }
            public DateTime date_created { get; set; }
            public DateTime? date_modified { get; set; }
            public string email { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string username { get; set; }
            public Last_Order last_order { get; set; }
            public int orders_count { get; set; }
            public string total_spent { get; set; }
            public string avatar_url { get; set; }
            public Billing billing { get; set; }
            public Shipping shipping { get; set; }
            public _Links _links { get; set; }
        }

        public class Last_Order
        {
            public int? id { get; set; }
            public DateTime? date { get; set; }
        }

        public class Billing
        {
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string company { get; set; }
            public string address_1 { get; set; }
            public string address_2 { get; set; }
            public string city { get; set; }
            public string state { get; set; }
            public string postcode { get; set; }
            public string country { get; set; }
            public string email { get; set; }
            public string phone { get; set; }
        }



        public class Shipping
        {
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string company { get; set; }
            public string address_1 { get; set; }
            public string address_2 { get; set; }
            public string city { get; set; }
            public string state { get; set; }
            public string postcode { get; set; }
            public string country { get; set; }
        }

        public class _Links
        {
            public Self[] self { get; set; }
            public Collection[] collection { get; set; }
        }

        public class Self
        {
            public string href { get; set; }
        }

        public class Collection
        {
            public string href { get; set; }
        }
        /// <summary>
        /// Ustawienia połączenia
        /// </summary>
        public input Wejscie { get; set; }

        /// <summary>
        /// Wartość zwrotna
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Treść ostatniego rozpoznanego błędu
        /// </summary>
        public string ErrMsg { get; set; }


        public WooCommerce()
            : base()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        /// <summary>
        /// Each contractor is marked not received with a not-implemented message, NIP loses hyphens
        /// and spaces, and false is returned.
        /// </summary>
        public bool Wyslij(ref Raport _raport)
        {
            foreach (kontrahent _kontrhent in _raport.Kontrahent.Cast<kontrahent>())
            {
                _kontrhent.Msg = "Nie zaimplementowano!";
                _kontrhent.Odebrano = false;

                _kontrhent.NIP = _kontrhent.NIP.Replace("-", "").Replace(" ", "");
                _kontrhent.Nazwa = _kontrhent.Nazwa;                
            }

            return false;
        }

        /// <summary>
        /// POBIERZ  listę adresów/klientów z sklepu
        /// </summary>
        public List<Klient> Pobierz()
        {
            // ErrMsg starts empty. On any failure it is set, yet the customers mapped so far are
            // still returned, so a non-empty ErrMsg is the only sign of a partial list.
            ErrMsg = string.Empty;
            List<Klient> _lista = new List<Klient>();

            ErrMsg = string.Empty;



            try
            {
                // ConnStrEmo, Login, Pwd and Url all come from Wejscie, which must be filled
                // before Pobierz is called.
                Shops.WooCommerceREST service = new Shops.WooCommerceREST(this.Wejscie.ConnStrEmo);
                service.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd);
                service.SetUrl(this.Wejscie.Url);

                bool repeatwhile = true;
                int currentpage = 1;
                
                // Pages start at 1 and hold 100 customers each; the loop ends after the first page
                // with fewer than 100. For example, 230 customers take pages 1 to 3 with 100, 100
                // and 30, and exactly 200 customers need an empty page 3.
                while (repeatwhile)
                {
                    var dic = new Dictionary<string, string>();
                    dic.Add("page", currentpage.ToString());
                    dic.Add("per_page", "100");
                    // Sorting by ascending id keeps the order fixed from one page to the next.
                    dic.Add("order", "asc");
                    dic.Add("orderby", "id");

                    var hurmapracowdata = service.DoListRequest<WooCommerce.Customers>("customers", SendHelperREST.TypeREST.GET, dic);


                    // The stop flag is set before the page is mapped, so the short last page is
                    // still processed.
                    if (hurmapracowdata.Count < 100)
                        repeatwhile = false;

                    foreach (var uDane in hurmapracowdata)
                    {

                        Klient nowy = new Klient();
                        nowy.Adresy = new List<Adres>();
                        nowy.Id = uDane.id;

                        nowy.Eksport = true;
                        nowy.CzyAdresDostawy = false;
                        // The contact person takes the account's own name and e-mail but the phone
                        // from the billing address.
                        nowy.Pracownik = new Pracownik
                        {
                            Imie = uDane.first_name,
                            Mail = uDane.email,
                            Nazwisko = uDane.last_name,
                            Telefon = uDane.billing.phone
                        };
                        nowy.Mail = uDane.email;
                        // The symbol is the id padded with zeros to six digits, so id 42 gives
                        // "s2sExp000042"; ids longer than six digits are kept whole. The billing
                        // address reuses this symbol.
                        nowy.Symbol = string.Format("s2sExp{0}", uDane.id.ToString().PadLeft(6, '0'));
                        nowy.PESEL = string.Empty;

                        nowy.Imie = uDane.first_name;
                        nowy.Nazwisko = uDane.last_name;
                        nowy.Firma = uDane.billing.company;
                        nowy.Telefon = uDane.billing.phone;
                        // A customer counts as a company when the billing company text is
                        // non-empty. billing and its company must not be null here.
                        nowy.CzyFirma = uDane.billing.company.Length > 0;


                        nowy.Adresy = new List<Adres>();
                            // The billing address becomes the main address. When company is empty,
                            // Nazwa and PelnaNazwa fall back to the billing first_name and
                            // last_name joined by a space. Ulica joins address_1 and address_2
                            // with a space, leaving a trailing space when address_2 is empty, and
                            // the house and flat numbers stay empty.
                            nowy.Adresy.Add(new Adres
                            {
                                Typ = TypAdresu.glowny,
                                Id = uDane.id,
                                KodPocztowy = uDane.billing.postcode,
                                Kraj = uDane.billing.country,
                                Miasto = uDane.billing.city,
                                Nazwa = uDane.billing.company != string.Empty ? uDane.billing.company : string.Format("{0} {1}", uDane.billing.first_name, uDane.billing.last_name),
                                NIP = string.Empty,
                                NrDomu = "",
                                NrLokalu = "",
                                PelnaNazwa = uDane.billing.company != string.Empty ? uDane.billing.company : string.Format("{0} {1}", uDane.billing.first_name, uDane.billing.last_name),
                                Symbol = string.Format("s2sExp{0}", uDane.id.ToString().PadLeft(6, '0')),
                                Telefon = uDane.billing.phone,
                                Ulica = string.Format("{0} {1}", uDane.billing.address_1, uDane.billing.address_2),
                            });
                        // A shipping address is added for every customer whatever the shipping
                        // data holds, so CzyAdresDostawy is always true. Its Symbol and Telefon
                        // are left empty.
                        nowy.CzyAdresDostawy = true;
                        nowy.Adresy.Add(new Adres
                        {
                            Typ = TypAdresu.dostawy,
                            Id = uDane.id,
                            KodPocztowy = uDane.shipping.postcode,
                            Kraj = uDane.shipping.country,
                            Miasto = uDane.shipping.city,
                            Nazwa = uDane.shipping.company != string.Empty ? uDane.shipping.company : string.Format("{0} {1}", uDane.shipping.first_name, uDane.shipping.last_name),
                            NIP = string.Empty,
                            NrDomu = "",
                            NrLokalu = "",
                            PelnaNazwa = uDane.shipping.company != string.Empty ? uDane.shipping.company : string.Format("{0} {1}", uDane.shipping.first_name, uDane.shipping.last_name),
                            Symbol = string.Empty,
                            Telefon = string.Empty,
                            Ulica = string.Format("{0} {1}", uDane.shipping.address_1, uDane.shipping.address_2),
                        });


                        if (nowy.Adresy.Count > 0)
                            _lista.Add(nowy);
                    }

                    currentpage++;
                }


            }
            catch (Newtonsoft.Json.JsonReaderException x)
            {
                // A response that is not valid JSON ends the loop with this message; pages already
                // mapped stay in the list.
                ErrMsg = "Błąd podczas przetwarzania odpowiedzi serwera. Odpowiedź nie jest zgodna z formatem json. Szczegoły: " + x.Message;
            }
            catch (Exception x)
            {
                // Any other exception, including one from a null billing or shipping object, ends
                // the loop and keeps its message.
                ErrMsg = x.Message;
            }

            return _lista;
        }

       

    }
}
