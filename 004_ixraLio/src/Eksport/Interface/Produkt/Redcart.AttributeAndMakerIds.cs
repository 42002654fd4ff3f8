/*
 * Resolves Redcart numeric ids for product attributes, producers and distributors, looking them up
 * and creating them through the Redcart API when they are absent. Attribute ids come from the
 * shared Listy.atrybutyDict cache. GetAtybutId fills that cache on first use, and SetAtrybutId
 * extends it after each successful add, so later lookups for the same name skip the API. Producer
 * ids come from a live select query by name, falling back to SetProducent, while SetDystrybutor
 * adds a new deliverer. Every method catches its own exceptions, logs them to evLog with the shop
 * id and product SKU, and returns 0 as the "no id" value.
 */
using Encoding = System.Text.Encoding;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;
using ixraLio.Eksport.Shops;
using bralaVik.Helpers;
using ixraLio.Eksport.Interface.Redcart.Import.ProductsOptions;
using ixraLio.Eksport.Interface.Redcart.Import.ProductsOptionValues;
using System.Xml.Serialization;
using bralaVik.Helpers.New;
using System.Security;
using bralaVik;
using ProductsOptionsCreate = ixraLio.Eksport.Interface.Redcart.Import.ProductsOptions.Create;
namespace ixraLio.Eksport.Interface.Produkt
{
    partial class Redcart : IProdukt
    {
        #region Atrybuty
        /// <summary>
        /// Creates the attribute through the productsOptions add call and returns the first
        /// returned id. A response with no ids, or an exception, leaves the result at 0 and the
        /// cache unchanged.
        /// </summary>
        private int SetAtrybutId(string nazwaAtrybutu)
        {
            RedCart redCartHelper = new RedCart(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            // Authorisation parameters are set from the shop URL before DoRequest is issued on
            // this helper.
            redCartHelper.SetAuthorizationParams(Wejscie.Url);
            var result = 0;
            try
            {
                // The request body is a list holding one name-only dictionary, so each call
                // creates a single option.
                List<Dictionary<string, string>> lstDict = new List<Dictionary<string, string>>();
                var dictAtrybut = new Dictionary<string, string>
                        {
                            { "name", nazwaAtrybutu }
                        };
                lstDict.Add(dictAtrybut);
                ProductsOptionsCreate jsonObject =
                    redCartHelper.DoRequest<ProductsOptionsCreate>("productsOptions", "add", null, lstDict, false, false);
            
                if (jsonObject != null && jsonObject.id != null && jsonObject.id.Length != 0)
                {
                    // Caching the new id lets a later GetAtybutId for the same name find it
                    // without another add.
                    Listy.atrybutyDict.Add(new Products_Options
                                                {
                                                    id = jsonObject.id[0],
                                                    name = nazwaAtrybutu
                                                });
                    result = jsonObject.id[0];
                }
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd podczas dodawnia atrybutu w Redcart. Atrybut: {nazwaAtrybutu}, Produkt: {Wejscie.Produkt.Wlasciwosci.p_PN}. Opis błędu: {e.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Type = EventType.XML_Error
                });
            }
            return result;
        }
        /// <summary>
        /// Returns the cached id for an exact, case-sensitive name match, otherwise creates the
        /// attribute. A result of 0 means neither step produced an id.
        /// </summary>
        private int GetAtybutId(string nazwaAtrybutu)
        {
            var result = 0;
            try
            {
                // The cache is reloaded whenever it is null or empty, so if loading yields
                // nothing, every call repeats it. The option list and the option-value list are
                // reset together before the load.
                if (Listy.atrybutyDict == null || Listy.atrybutyDict.Count == 0)
                {
                    Listy.atrybutyDict = new List<Products_Options>();
                    Listy.atrybutyWartosciDict = new List<Products_Options_Values>();
                    WypelnijSlownikAtrybutow();
                }
                // If names are duplicated, the first cached entry wins.
                var atrybut = Listy.atrybutyDict.Where(a => a.name == nazwaAtrybutu).FirstOrDefault();
                if (atrybut == null)
                {
                    result = SetAtrybutId(nazwaAtrybutu);
                }
                else
                {
                    result = atrybut.id;
                }
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd podczas pobierania atrybutu w Redcart. Atrybut: {nazwaAtrybutu}, Produkt: {Wejscie.Produkt.Wlasciwosci.p_PN}. Opis błędu: {e.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Type = EventType.XML_Error
                });
            }
            return result;
        }
        #endregion //Atrybuty

        #region Producent
        /// <summary>
        /// Looks up the product's producer by name on every call, with no cache, and creates it
        /// through SetProducent when the query reports no match.
        /// </summary>
        private int GetProducent()
        {
            var result = 0;
            try
            {
                // The producer name is URL-encoded before being passed as the pr_name filter.
                var param = new Hashtable
                {
                    { "pr_name", HttpUtility.UrlEncode(Wejscie.Produkt.Opis.p_Producent) }
                };
                dynamic products = RedCartRunQuery("producers", "select", param);
                int count = 0;
                // An unparsable count stays 0 and sends control to SetProducent. For example, a
                // count of "2" takes the id of the first listed producer.
                int.TryParse(products.count.ToString(), out count);
                if (count > 0)
                {
                    int.TryParse(products.producers[0].id.ToString(), out result);
                }
                else
                {
                    result = SetProducent();
                }
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd podczas pobierania producenta w Redcart. Producent: {Wejscie.Produkt.Opis.p_Producent}, Produkt: {Wejscie.Produkt.Wlasciwosci.p_PN}. Opis błędu: {e.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Type = EventType.XML_Error
                });
            }
            return result;
        }
        #endregion



        #region Dystrybutor
        /// <summary>
        /// Adds the product's distributor as a Redcart deliverer without checking for an existing
        /// one. Returns the first id from the response, or 0 when parsing fails or the call throws.
        /// </summary>
        private int SetDystrybutor()
        {
            var result = 0;
            try
            {
                var param = new Hashtable
                {
                    {"name", HttpUtility.UrlEncode(Wejscie.Produkt.Opis.p_Dystrybutor)}
                };
                dynamic dystrybutor = RedCartRunQuery("deliverers", "add", param);
                int.TryParse(dystrybutor.id[0].ToString(), out result);
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd podczas dodawania dystrybutora/dostawcy w Redcart. Dystrybutor: {Wejscie.Produkt.Opis.p_Dystrybutor}, Produkt: {Wejscie.Produkt.Wlasciwosci.p_PN}. Opis błędu: {e.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Type = EventType.XML_Error
                });
            }

            return result;
        }
        #endregion
    }
}
