/*
 * Exports one product from Wejscie to the shop as an add or update call, then records the result
 * in Wyjscie. Dokladna looks up the producer, distributor, existing product id and VAT id, and
 * builds a Hashtable of request fields. On an existing product, each field group is sent only when
 * its CzyAktualizowac flag allows it. SetProdukt sends the table, and only on success are
 * attributes reset, images optionally deleted and an output row added. CheckForErrors reads a JSON
 * reply, logs any error code and message into evLog, and reports whether an error was present.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Web;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Status;
using ixraLio.objekty;
using System.Web.Script.Serialization;

namespace ixraLio.Eksport.Interface.Produkt
{
    internal partial class Redcart : IProdukt
    {
        public List<DictionaryShop> CacheObject { get; set; }
        private ProductsToOptionsHelper DokladnaProductsToOptionsHelper { get; set; }
        /// <summary>
        /// Gets the error entries that CheckForErrors writes; that method skips logging when this
        /// is null.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }
        /// <summary>
        /// Must be filled, including Produkt, Opcje and Cena, before Dokladna is called, because
        /// every field is read from it without null checks.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        /// <summary>
        /// Listy.usunDict is static, so creating any instance clears the list shared by all other
        /// code that uses Listy.
        /// </summary>
        public Redcart()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            Listy.usunDict = new List<int>();
            CacheObject = new List<DictionaryShop>();
        }

        /// <summary>
        /// Always returns an empty list.
        /// </summary>
        public List<ShopStatus> OtherSKU()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Returns false only when SetProdukt reports failure. Exceptions, such as a malformed
        /// promotion date, propagate to the caller.
        /// </summary>
        public bool Dokladna()
        {
            bool zwrot = true;

            #region Wyszukanie ID producenta w redcarcie

            int producent_id = GetProducent();

            #endregion Wyszukanie ID producenta w redcarcie

            #region Wyszukanie ID dystrybutora w redcarcie

            int dystrybutor_id = GetDystrybutor();

            #endregion Wyszukanie ID dystrybutora w redcarcie

            #region Wyszukanie produktu w redcarcie o podanym symbolu i tj

            // A result of zero or less means no match, and every later "szukaneId <= 0" test then
            // sends every field group, as for a new product.
            long szukaneId = GetProdukt(Wejscie.Produkt.Wlasciwosci.p_PN,
                Wejscie.Produkt.Wlasciwosci.p_NumerDostawcy, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy);

            #endregion Wyszukanie produktu w redcarcie o podanym symbolu i tj

            #region DodanieProduktu

            // Only positive values survive, rounded to whole units with default banker's rounding:
            // 3.6 gives 4, 2.5 gives 2, and -1 or unparsable text gives 0.
            decimal ilPrzelicznik = Decimal.TryParse(Wejscie.Produkt.Stan.Ilosc.ToString(), out ilPrzelicznik) && ilPrzelicznik > decimal.Zero
                ? Math.Round(ilPrzelicznik, 0)
                : decimal.Zero;

            int tax_id = 0;

            // Parses the VAT text with the current culture and maps it to a shop tax id through
            // Listy.vatDict. tax_id stays 0 when there is no match, and then no tax_id field is
            // sent.
            decimal tax_val = decimal.TryParse(Wejscie.Produkt.Cena.p_VAT, out tax_val) ? tax_val : decimal.Zero;
            DictDecimal findVat = Listy.vatDict.Where(a => a.Name == tax_val).FirstOrDefault();
            if (findVat != null)
            {
                tax_id = findVat.Id;
            }

            Hashtable par = new Hashtable();
            
            // For application 4, except for one fixed Url value, the supplier number and the part
            // number swap the two shop fields they fill.
            if (Wejscie.AplikacjaID == 4 && Wejscie.Url != "f6036517deee1b655338da906c7e481f")
            {
                par.Add("products_model", Wejscie.Produkt.Wlasciwosci.p_NumerDostawcy);
                par.Add("deliverer_code", Wejscie.Produkt.Wlasciwosci.p_PN);
            }
            else
            {
                par.Add("products_model", Wejscie.Produkt.Wlasciwosci.p_PN);
                par.Add("deliverer_code", Wejscie.Produkt.Wlasciwosci.p_NumerDostawcy);
            }
            
            par.Add("deliverer_id", dystrybutor_id);

            // Description, short description and name are URL-encoded before being added.
            if (szukaneId <= 0 || Wejscie.Opcje.CzyAktualizowac.Opis)
            {
                par.Add("products_description", HttpUtility.UrlEncode(Wejscie.Produkt.Opis.p_Opis));
            }
            if (szukaneId <= 0 || Wejscie.Opcje.CzyAktualizowac.KrotkiOpis)
            {
                par.Add("products_description_short", HttpUtility.UrlEncode(RedCartSkroconyOpis(Wejscie.Produkt.Opis.p_Skrot)));
            }
           
            if (szukaneId <= 0 || Wejscie.Opcje.CzyAktualizowac.Nazwa)
            {
                par.Add("products_name", HttpUtility.UrlEncode(Wejscie.Produkt.Opis.p_Nazwa));
            }
            if (szukaneId <= 0 || Wejscie.Opcje.CzyAktualizowac.Stan)
            {
                // When stock goes to warehouses instead, quantity is left out even for new
                // products.
                if (!Wejscie.Produkt.AtrybutyProduktu.WysylajStanNaMagazyny)
                {
                    par.Add("quantity", Math.Round(ilPrzelicznik, 0).ToString().Replace(",", "."));
                }
            }
            if (szukaneId <= 0 || Wejscie.Opcje.CzyAktualizowac.VAT)
            {
                decimal tax;
                tax = decimal.TryParse(Wejscie.Produkt.Cena.p_VAT, out tax) ? tax : decimal.Zero;
                // Builds a multiplier string from the VAT text by removing ",00". For example,
                // "8,00" parses to 8 in a comma-decimal culture, which is below 10, so it gives
                // "1.08". "23,00" gives "1.23".
                if (tax < new decimal(10))
                    par.Add("tax_value", "1.0" + Wejscie.Produkt.Cena.p_VAT.Replace(",00", string.Empty));
                else
                    par.Add("tax_value", "1." + Wejscie.Produkt.Cena.p_VAT.Replace(",00", string.Empty));

                if (tax_id > 0)
                {
                    par.Add("tax_id", tax_id);
                }
            }

            if (szukaneId <= 0 || Wejscie.Opcje.CzyAktualizowac.CenaSRP)
            {
                // A suggested price is sent only when it is positive and above the gross price;
                // otherwise an empty string is sent.
                if (Wejscie.Produkt.Cena.Brutto.p_SRP > decimal.Zero && Wejscie.Produkt.Cena.Brutto.p_SRP > Wejscie.Produkt.Cena.Brutto.p_Cena)
                {
                    par.Add("suggest_price", Wejscie.Produkt.Cena.Brutto.p_SRP.ToString().Replace(",", "."));
                }
                else
                {
                    par.Add("suggest_price", "");
                }
            }

            if (szukaneId <= 0 || Wejscie.Opcje.CzyAktualizowac.Cena)
            {
                // Prices are formatted with the current culture and any comma becomes a dot, so
                // 12,50 is sent as "12.50".
                par.Add("products_price", Wejscie.Produkt.Cena.Netto.p_Cena.ToString().Replace(",", "."));
                par.Add("products_price_brutto", Wejscie.Produkt.Cena.Brutto.p_Cena.ToString().Replace(",", "."));
                par.Add("buy_price", Wejscie.Produkt.Cena.Netto.p_CenaZakupu.ToString().Replace(",", "."));
                par.Add("buy_price_brutto", Wejscie.Produkt.Cena.Brutto.p_CenaZakupu.ToString().Replace(",", "."));

                #region Promocje

                string promo_dat_do = string.Empty;

                // With bezPromocji set, no promotion keys are added at all, so the shop keeps
                // whatever it has.
                if (Wejscie.Produkt.AtrybutyProduktu.p_Promocja && !Wejscie.Opcje.bezPromocji)
                {
                    // p_DataPromocji must match "yyyy-MM-dd HH:mm" exactly, or ParseExact throws
                    // out of Dokladna. The promotion starts at midnight today.
                    promo_dat_do = DateTime.ParseExact(Wejscie.Produkt.Wlasciwosci.p_DataPromocji, "yyyy-MM-dd HH:mm",
                        System.Globalization.CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss");
                    par.Add("promotions_price", Wejscie.Produkt.Cena.Netto.p_CenaPromo.ToString().Replace(",", "."));
                    par.Add("promotions_price_brutto", Wejscie.Produkt.Cena.Brutto.p_CenaPromo.ToString().Replace(",", "."));
                    par.Add("promotions_date_from", DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                    par.Add("promotions_date_to", promo_dat_do);
                }
                else
                {
                    // Without an active promotion, zero prices and empty dates are sent to clear
                    // any earlier promotion.
                    if (!Wejscie.Opcje.bezPromocji)
                    {
                        par.Add("promotions_price", "0");
                        par.Add("promotions_price_brutto", "0");
                        par.Add("promotions_date_from", "");
                        par.Add("promotions_date_to", "");
                    }
                }

                #endregion Promocje
            }

            // Stored on the instance with the part number and gross price, marked Default.
            DokladnaProductsToOptionsHelper = new ProductsToOptionsHelper { Symbol2 = Wejscie.Produkt.Wlasciwosci.p_PN, Default = true, Price = Wejscie.Produkt.Cena.Brutto.p_Cena };

            // An empty barcode sends no ean field, so an existing value is not overwritten.
            if (szukaneId <= 0 || Wejscie.Opcje.CzyAktualizowac.EAN)
            {
                if (!String.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                {
                    par.Add("ean", Wejscie.Produkt.Wlasciwosci.p_kodkreskowy);
                }
            }

            if (szukaneId <= 0 || Wejscie.Opcje.CzyAktualizowac.Widocznosc)
            {
                par.Add("products_status", Wejscie.Produkt.Stan.p_Widok ? "1" : "0");
            }

            // The part number is always sent as fk_symbol, whatever the update flags say.
            par.Add("fk_symbol", Wejscie.Produkt.Wlasciwosci.p_PN);

            if (Wejscie.Produkt.Wlasciwosci.p_Waga > Decimal.Zero)
            {
                if (szukaneId <= 0 || Wejscie.Opcje.CzyAktualizowac.Wage)
                {
                    par.Add("weight", Wejscie.Produkt.Wlasciwosci.p_Waga.ToString().Replace(",", "."));
                }
            }
            par.Add("producer_id", producent_id.ToString());
            // Uses the current culture's default date format, unlike the fixed formats used for
            // promotions.
            par.Add("date_edit", DateTime.Now.ToString());

            if (szukaneId <= 0 || Wejscie.Opcje.CzyAktualizowac.CzasDostepnosci)
            {
                // The rounded quantity picks the text. Stock 0.4 rounds to 0, so the unavailable
                // time and type are used; stock 1 uses the available ones.
                par.Add("products_time", ilPrzelicznik == decimal.Zero ? Wejscie.Produkt.Stan.czasNieDost.Trim() : Wejscie.Produkt.Stan.czasDost.Trim());
                par.Add("products_time_type", ilPrzelicznik == decimal.Zero ? Wejscie.Produkt.Stan.typNieDost : Wejscie.Produkt.Stan.typDost);
            }

            string action = string.Empty;

            // products_id is added only for updates. Each key above is added at most once, since
            // Hashtable.Add throws on a duplicate key.
            if (szukaneId > 0)
            {
                action = "update";
                par.Add("products_id", szukaneId);
            }
            else
            {
                action = "add";
            }

            // ref lets SetProdukt replace szukaneId, and the value after the call is what the
            // later steps and the output row use.
            if (!SetProdukt(par, action, ref szukaneId))
            {
                zwrot = false;
            }
            else
            {
                // Passes the barcode and quantity of each linked variant to ZerujAtrybuty for the
                // saved product.
                List<CheckInventory> lista = Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Select(a => new CheckInventory { EAN = a.Wlasciwosci.p_kodkreskowy, Qty = a.Stan.Ilosc }).ToList();
                ZerujAtrybuty(szukaneId, lista);

                // kasowanie zdjęć
                if (Wejscie.Opcje.imgUsun)
                {
                    UsunZdjecia(szukaneId);
                }

                #region wyjscie do listy
                // blok wyników eksportu produktów
                {
                    // Adds one row with Status true and IdAtrybutu 0 for each successful call;
                    // failed calls add nothing here.
                    ProduktOutPut p = new ProduktOutPut
                    {
                        Paczka = Wejscie.Opcje.PaczkaSK,
                        Sklep = Wejscie.IdUstawienia,
                        IdSklepu = szukaneId,
                        Symbol = Wejscie.Produkt.Wlasciwosci.p_PN,
                        Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor,
                        DBName = Wejscie.DBName,
                        Nazwa = Wejscie.Produkt.Opis.p_Nazwa,
                        Data = DateTime.Now,
                        Status = true,
                        Cena = Wejscie.Produkt.Cena.Netto.p_Cena,
                        Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny,
                        IdAtrybutu = 0,
                        Ilosc = Wejscie.Produkt.Stan.Ilosc,
                        Produkt = Wejscie.Produkt.Wlasciwosci.Produkt
                    };
                    Wyjscie.Produkty.Add(p);
                }
                #endregion wyjscie do listy
            }

            #endregion DodanieProduktu

            return zwrot;
        }

        /// <summary>
        /// Metoda sprawdza i zwraca true jeśli są błędy lub false gdy nie ma błędów.
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        private bool CheckForErrors(String response)
        {
            // Any exception, whether from parsing or from a missing "error" key, returns false, so
            // a reply without that key counts as error-free.
            try
            {
                JavaScriptSerializer sr = new JavaScriptSerializer();
                sr.RegisterConverters(new JavaScriptConverter[] { new DynamicJsonConverter() });

                // Unescapes quotes and strips outer quotes, so a JSON object sent as a quoted
                // string can be parsed as an object.
                response = response.Replace("\\\"", "\"");
                response = response.Trim(new char[] { '"' });
                dynamic dynamicObject = sr.Deserialize(response, typeof(object));
                
                // An error object with entries counts as a failure even when code or message is
                // blank.
                if (dynamicObject.Dictionary["error"].Count > 0)
                {
                    string kod = dynamicObject.Dictionary["error"]["code"].ToString();
                    string opis = dynamicObject.Dictionary["error"]["message"].ToString();

                    // Logs only when both code and message have text; the method still returns
                    // true when nothing is logged.
                    if (!string.IsNullOrWhiteSpace(kod) && !string.IsNullOrWhiteSpace(opis) && evLog != null)
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = String.Format("Symbol: {1}{0}Kod błędu: {2}{0}Opis błędu: {3}", Environment.NewLine, Wejscie.Produkt.Wlasciwosci.p_PN, kod, opis),
                            ShopId = Wejscie.IdUstawienia,
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            Type = EventType.Message
                        });
                    }

                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
