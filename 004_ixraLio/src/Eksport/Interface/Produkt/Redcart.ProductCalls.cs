/*
 * Builds form-encoded POST bodies for the Redcart API at api2.redcart.pl to add or update
 * products, add producers, look up product ids and create attribute option values. Every request
 * carries Wejscie.Url as the key parameter and reads the product being exported from Wejscie.
 * Direct POSTs add to licznikOperacji after the call, and failures are mostly written to evLog and
 * turned into false, 0 or null instead of being thrown. GetWartoscId and SetWartoscId share
 * Listy.atrybutyWartosciDict as a cache of option values that already exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Produkt
{
    partial class Redcart : ixraLio.Eksport.Interface.Produkt.IProdukt
    {
        #region private

        /// <summary>
        /// Sends a products add or update with the fields in param and returns true only when the
        /// API reports exactly one affected product. For "add", IdSklepu receives the new product
        /// id; on any reported failure it is reset to 0.
        /// </summary>
        private bool SetProdukt(Hashtable param, string metoda, ref long IdSklepu)
        {
            bool zwrot = true;
            ixraLio.objekty.webserwis webserwis;
            System.Web.Script.Serialization.JavaScriptSerializer serializer;
            try
            {
                webserwis = new ixraLio.objekty.webserwis();
                var dParams = string.Empty;
                // Each entry becomes "&parameters[0][key]=value" with the value as it stands, so
                // callers must URL-encode values themselves. Hashtable order is not fixed, so
                // parameter order in the query can vary between runs.
                foreach (DictionaryEntry item in param)
                {
                    dParams += string.Format("&parameters[0][{0}]={1}", item.Key, item.Value);
                }
                // Wejscie.Url is sent as the API key, and options[inventory] comes before the
                // parameters. An empty or "0" availability status is sent as 1; for example, a
                // status of "3" gives options[inventory]=3.
                string urlBase = string.Format("key={0}&viewType=json&module=products&method={1}&options[inventory]={3}{2}", Wejscie.Url, metoda, dParams, string.IsNullOrEmpty(Wejscie.Produkt.Stan.p_StatusDostepnosci) || Wejscie.Produkt.Stan.p_StatusDostepnosci == "0" ? "1" : Wejscie.Produkt.Stan.p_StatusDostepnosci);

                var wynik = webserwis.POST("https://api2.redcart.pl", urlBase);

                // When CheckForErrors finds an error the method returns false straight away,
                // leaving IdSklepu as it was and skipping the operation counter.
                if (CheckForErrors(wynik))
                {
                    return false;
                }

                // The counter is only incremented after the response passes the error check.
                ixraLio.ERP.web.licznikOperacji.Dodaj();

                if (wynik != String.Empty)
                {
                    serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    serializer.RegisterConverters(new[] { new ixraLio.objekty.DynamicJsonConverter() });
                    dynamic item = serializer.Deserialize(wynik, typeof(object));
                    int result = 0;
                    // If count is not a number, TryParse leaves result at 0, so the call is
                    // treated as failed.
                    int.TryParse(item.count.ToString(), out result);

                    if (metoda == "add")
                    {
                        if (result == 1)
                        {
                            // The id is read only when count is exactly 1. If products_id[0] does
                            // not parse, IdSklepu becomes 0 while zwrot stays true.
                            long.TryParse(item.products_id[0].ToString(), out IdSklepu);
                        }
                        else
                        {
                            IdSklepu = 0;
                            zwrot = false;
                        }
                    }
                    else
                    {
                        // For updates, IdSklepu is left unchanged on success and reset to 0 when
                        // count is anything but 1.
                        if (result != 1)
                        {
                            IdSklepu = 0;
                            zwrot = false;
                        }
                    }
                }
                else
                {
                    // An empty response is logged as an error, not an exception, and gives false.
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = string.Format("Błąd podczas dodawania/aktualizacji produktu. Symbol:{0}, Opis błędu: API Redcart nie zwróciło spodziewanego rezultatu (string pusty).", Wejscie.Produkt.Wlasciwosci.p_PN),
                        ShopId = Wejscie.IdUstawienia,
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                        Type = EventType.Error
                    });
                    zwrot = false;
                }
            }

            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd podczas dodawania/aktualizacji produktu. Symbol:{0}, Opis błędu:{1}", Wejscie.Produkt.Wlasciwosci.p_PN, ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Type = EventType.Exception
                });
                zwrot = false;
            }
            finally
            {
                // Setting param to null clears only this method's copy of the reference; the
                // caller's Hashtable is not affected.
                webserwis = null;
                param = null;
                serializer = null;
            }
            return zwrot;
        }

        /// <summary>
        /// Adds the current product's producer to Redcart and returns the new producer id from
        /// id[0]. Any failure, including a missing id or an unparsable one, is logged and gives 0.
        /// </summary>
        private int SetProducent()
        {
            int zwrot = 0;
            ixraLio.objekty.webserwis webserwis;
            System.Web.Script.Serialization.JavaScriptSerializer serializer;
            try
            {
                webserwis = new ixraLio.objekty.webserwis();
                var parameters = new Hashtable();
                // Both pr_name and title are URL-encoded before they are joined into the body.
                parameters.Add("pr_name", System.Web.HttpUtility.UrlEncode(Wejscie.Produkt.Opis.p_Producent));
                // The empty description and pr_href values still go into the body, as empty
                // parameters.
                parameters.Add("description", string.Empty);
                parameters.Add("pr_href", string.Empty);
                parameters.Add("title", System.Web.HttpUtility.UrlEncode(Wejscie.Produkt.Opis.p_Producent));

                var dParams = string.Empty;
                foreach (DictionaryEntry entry in parameters)
                {
                    dParams += string.Format("&parameters[0][{0}]={1}", entry.Key, entry.Value);
                }

                string urlBase = string.Format("key={0}&viewType=json&module=producers&method=add{1}", Wejscie.Url, dParams);

                var wynik = webserwis.POST("https://api2.redcart.pl", urlBase);
                // Unlike SetProdukt, this does not call CheckForErrors, and the counter is
                // incremented as soon as the POST returns.
                ixraLio.ERP.web.licznikOperacji.Dodaj();

                serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                serializer.RegisterConverters(new[] { new ixraLio.objekty.DynamicJsonConverter() });
                dynamic item = serializer.Deserialize(wynik, typeof(object));
                int.TryParse(item.id[0].ToString(), out zwrot);
            }

            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd podczas dodawania producenta w Redcart. Producent: {0}, Produkt: {1}. Opis błędu: {2}", Wejscie.Produkt.Opis.p_Producent, Wejscie.Produkt.Wlasciwosci.p_PN, ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Type = EventType.Exception
                });
            }
            finally
            {
                webserwis = null;
                serializer = null;
            }

            return zwrot;
        }

        /// <summary>
        /// Looks up a product by EAN and returns the products_id of the first match. It returns 0
        /// when nothing matches or the request throws.
        /// </summary>
        private long GetProdukt(string _ean)
        {
            ixraLio.Eksport.Shops.RedCart redcart = new ixraLio.Eksport.Shops.RedCart(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            redcart.SetAuthorizationParams(Wejscie.Url);

            long idSklepu = 0;

            try
            {
                // The filter list holds one dictionary, so its keys are combined into a single set
                // of conditions.
                List<Dictionary<string, string>> dict = new List<Dictionary<string, string>>();
                Dictionary<string, string> slownik = new Dictionary<string, string>();
                slownik.Add("ean", _ean);
                dict.Add(slownik);

                var zwrot = redcart.DoSelectAllRequest<ixraLio.Eksport.Shops.Definitions.RedCart.Products.Response, ixraLio.Eksport.Shops.Definitions.RedCart.Products.Product>("products", "products", null, dict, false);
                if (zwrot != null && zwrot.Count > 0)
                {
                    idSklepu = zwrot.FirstOrDefault().products_id;
                }
            }

            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd podczas wyszukiwania produktu w Redcart. Produkt: {0}. Opis błędu: {1}", _ean, ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    SKU = _ean,
                    Type = EventType.Exception
                });
            }

            return idSklepu;
        }

        /// <summary>
        /// Resolves the shop id for a product in order of precedence. With SymbolToId the symbol
        /// itself is parsed as the id and no request is sent, so "12345" gives 12345 and "AB-1"
        /// gives 0. With SymbolFK the lookup is by fk_symbol. Otherwise the lookup is by model,
        /// after an optional EAN search.
        /// </summary>
        private long GetProdukt(string _symbol, string _emo_pn, string _ean)
        {
            ixraLio.Eksport.Shops.RedCart redcart = new ixraLio.Eksport.Shops.RedCart(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            redcart.SetAuthorizationParams(Wejscie.Url);

            long idSklepu = 0;

            if (Wejscie.Opcje.SymbolToId)
            {
                long.TryParse(_symbol, out idSklepu);
            }
            else
            {
                try
                {
                    List<Dictionary<string, string>> dict = new List<Dictionary<string, string>>();
                    Dictionary<string, string> slownik = new Dictionary<string, string>();
                    if (Wejscie.Opcje.SymbolFK)
                    {
                        slownik.Add("fk_symbol", _symbol);
                    }
                    else
                    {
                        // An EAN hit returns at once. A miss, or a failure that the EAN overload
                        // logs itself, falls through to the model search.
                        if (Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN && !string.IsNullOrEmpty(_ean))
                        {
                            long idSklepuTemp = GetProdukt(_ean);
                            if (idSklepuTemp > 0)
                            {
                                return idSklepuTemp;
                            }
                        }
                        // For application 4, unless the key equals that one literal value, both
                        // filters go into the same dictionary, so a product must match the
                        // manufacturer number and the supplier code together.
                        if (Wejscie.AplikacjaID == 4 && Wejscie.Url != "REDCART_API_KEY_PLACEHOLDER")
                        {
                            slownik.Add("products_model", _emo_pn);
                            slownik.Add("deliverer_code", _symbol);
                        }
                        else
                        {
                            slownik.Add("products_model", _symbol);
                        }
                    }
                    dict.Add(slownik);

                    var zwrot = redcart.DoSelectAllRequest<ixraLio.Eksport.Shops.Definitions.RedCart.Products.Response, ixraLio.Eksport.Shops.Definitions.RedCart.Products.Product>("products", "products", null, dict, false);
                    if (zwrot != null && zwrot.Count > 0)
                    {
                        // When several products match, only the first one returned is used.
                        idSklepu = zwrot.FirstOrDefault().products_id;
                    }
                }

                catch (Exception ex)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = string.Format("Błąd podczas wyszukiwania produktu w Redcart. Produkt: {0}. Opis błędu: {1}", _symbol, ex.Message),
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = ex.StackTrace,
                        SKU = _symbol,
                        Type = EventType.Exception
                    });
                }
            }
            return idSklepu;
        }

        /// <summary>
        /// Returns every product whose products_model equals _symbol, or an empty list instead of
        /// null. Exceptions from the request are not caught here and reach the caller.
        /// </summary>
        private IEnumerable<ixraLio.Eksport.Shops.Definitions.RedCart.Products.Product> GetProdukt(string _symbol, string _ean)
        {
            ixraLio.Eksport.Shops.RedCart redcart = new ixraLio.Eksport.Shops.RedCart(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            redcart.SetAuthorizationParams(Wejscie.Url);

            List<Dictionary<string, string>> dict = new List<Dictionary<string, string>>();
            Dictionary<string, string> slownik = new Dictionary<string, string>();
            slownik.Add("products_model", _symbol);
            dict.Add(slownik);

            var zwrot = redcart.DoSelectAllRequest<ixraLio.Eksport.Shops.Definitions.RedCart.Products.Response, ixraLio.Eksport.Shops.Definitions.RedCart.Products.Product>("products", "products", null, dict, false);
            if (zwrot != null && zwrot.Count > 0)
            {
                return zwrot;
            }
            else
            {
                return new List<ixraLio.Eksport.Shops.Definitions.RedCart.Products.Product>();
            }
        }

        /// <summary>
        /// Runs any module and method with the given parameters and returns the deserialized JSON
        /// as a dynamic object, or null when anything throws. Parameter values are inserted without
        /// encoding, so callers must encode them first.
        /// </summary>
        private dynamic RedCartRunQuery(string module, string method, Hashtable parameters)
        {
            dynamic item = null;
            try
            {
                var dParams = string.Empty;
                foreach (DictionaryEntry param in parameters)
                {
                    dParams += string.Format("&parameters[0][{0}]={1}", param.Key, param.Value);
                }
                string urlBase = string.Format("key={0}&viewType=json&module={1}&method={2}{3}", Wejscie.Url, module, method, dParams);

                ixraLio.objekty.webserwis webserwis = new ixraLio.objekty.webserwis();
                var wynik = webserwis.POST("https://api2.redcart.pl", urlBase);
                // The counter is incremented before deserialization, so a response that cannot be
                // parsed still counts as an operation.
                ixraLio.ERP.web.licznikOperacji.Dodaj();

                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                serializer.RegisterConverters(new[] { new ixraLio.objekty.DynamicJsonConverter() });
                item = serializer.Deserialize(wynik, typeof(object));
            }

            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd podczas wysyłania zapytania do Redcart. Moduł: {0}, Metoda: {1}. Opis błędu: {2}", module, method, ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Exception
                });
            }

            return item;
        }

        /// <summary>
        /// Creates an option value named wartosc under option atrybutId and returns its new id, or
        /// 0 on failure. On success it also appends the value to Listy.atrybutyWartosciDict, so
        /// that later GetWartoscId calls find it without another request.
        /// </summary>
        private int SetWartoscId(int atrybutId, string wartosc)
        {
            ixraLio.Eksport.Shops.RedCart redCart = new ixraLio.Eksport.Shops.RedCart(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            redCart.SetAuthorizationParams(Wejscie.Url);
            int idWartosci = 0;
            try
            {
                List<Dictionary<string, string>> dict = new List<Dictionary<string, string>>();
                Dictionary<string, string> slownik = new Dictionary<string, string>();
                slownik.Add("name", wartosc);
                slownik.Add("po_id", atrybutId.ToString());
                dict.Add(slownik);

                var zwrot = redCart.DoRequest<ixraLio.Eksport.Interface.Redcart.Import.ProductsOptions.Create>("productsOptionsValues", "add", null, dict, false, false);
                if (zwrot != null)
                {
                    // The id is taken from the first element only; a null or empty id array leaves
                    // the result at 0 and nothing is cached.
                    if (zwrot.id != null)
                    {
                        if (zwrot.id.Length > 0)
                        {
                            Listy.atrybutyWartosciDict.Add(new ixraLio.Eksport.Interface.Redcart.Import.ProductsOptionValues.Products_Options_Values() { id = zwrot.id[0], name = wartosc, po_id = atrybutId });
                            idWartosci = zwrot.id[0];
                        }
                    }
                }

            }

            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd podczas dodawnia wartosci atrybutu w Redcart. Atrybut: {0}, Produkt: {1}. Opis błędu: {2}", wartosc, Wejscie.Produkt.Wlasciwosci.p_PN, ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Type = EventType.Exception
                });
            }
            return idWartosci;
        }

        /// <summary>
        /// Returns the id of option value wartosc under option atrybutId, creating it in Redcart
        /// when the cache has no entry for it.
        /// </summary>
        private int GetWartoscId(int atrybutId, string wartosc)
        {
            int idWartosci = 0;

            try
            {
                // The match needs the same po_id and an exact, case-sensitive name, so "Red" and
                // "red" are treated as different values.
                var wynik = Listy.atrybutyWartosciDict.Where(a => a.po_id == atrybutId && a.name == wartosc).FirstOrDefault();
                if (wynik == null)
                {
                    // A 0 from SetWartoscId is not cached, so the next call for the same value
                    // tries to create it again.
                    idWartosci = SetWartoscId(atrybutId, wartosc);
                }
                else
                {
                    idWartosci = wynik.id;
                }
            }

            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd podczas pobierania wartosci atrybutu w Redcart. Atrybut: {0}, Produkt: {1}. Opis błędu: {2}", wartosc, Wejscie.Produkt.Wlasciwosci.p_PN, ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Type = EventType.Exception
                });
            }

            return idWartosci;

        }

        #endregion
    }
}
