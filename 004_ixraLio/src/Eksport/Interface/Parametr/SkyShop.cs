/*
 * Exports product parameters to a SkyShop store as product options through its XML import
 * function. Dokladnie(list) takes the shop product ID from the first row and turns every row into
 * a named option. Unless DeleteParamsOnUpdate is nonzero, it also fetches the product's current
 * options through GetSKU and ParseProduct and keeps the ones not overridden. The merged options
 * are written into an XML document and posted as an update import, and the response code decides
 * success. Errors are written to evLog, and the other interface methods only log a not-implemented
 * notice.
 */
using bralaVik.Helpers.New;
using ixraLio.ERP.web;
using ixraLio.objekty;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Parametr
{
    class SkyShop : IParametr
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public SkyShop()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }
        public bool Dokladnie()
        {
            evLog.Add(new EventLogHelper() { ErrMsg="Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Notification});
            return false;
        }
        /// <summary>
        /// Returns true only when options were built and the shop answered with code 200. An empty
        /// option list sends nothing and returns false.
        /// </summary>
        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            bool bRet = false;
            string symbol = string.Empty;
            string erpId = "0";

            Eksport.Shops.SkyShop api = new Eksport.Shops.SkyShop(Wejscie.ConnStrEmo);
            // At least one row must carry a positive ProduktId before anything is sent.
            bool jestProdukt = parametry.Where(x => x.ProduktId > 0).Any() ? true : false;

            // The shop product ID is taken from the first row only; for example, a first row with
            // ID 57 gives "57". It serves both as the lookup key for GetSKU and as prod_id in the
            // XML.
            erpId = parametry.Select(x => x.ProduktId).FirstOrDefault().ToString();
            if(!jestProdukt)
            {
                // If parametry is empty the symbol is null and the message is logged without it.
                evLog.Add(new EventLogHelper { ErrMsg = "Produkt o symbolu " +  parametry.Select(x => x.Symbol).FirstOrDefault() + " nie istnieje w bazie sklepu. Eksport parametrów nie możliwy", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                bRet = false;

            }
            else
            {
                try
                {
                    // The first row's symbol is used only in the error message if the shop rejects
                    // the update.
                    string param = parametry.FirstOrDefault().Symbol.ToString();
                    string xmlString = string.Empty;

                    List<Produkt.SkyShopNS.ProductExportDefinition.productsItemOption> productInfoOptions = new List<Produkt.SkyShopNS.ProductExportDefinition.productsItemOption>();
                    foreach (ParametrHelper item in parametry)
                    {                        
                        // New options get remote_id 0; only options read back from the shop carry
                        // a stored remote ID.
                        Produkt.SkyShopNS.ProductExportDefinition.productsItemOption option = new Produkt.SkyShopNS.ProductExportDefinition.productsItemOption
                        {
                            name = item.Parametr,
                            Value = item.Wartosc,
                            remote_id = 0
                        };
                        
                        productInfoOptions.Add(option);
                    }


                    // A value of 0 keeps the existing shop options: they are read back and merged,
                    // so the update resends them. Any other value sends only the new parameters.
                    if (Wejscie.DeleteParamsOnUpdate == 0)
                    {
                        Eksport.Interface.Parametr.SkyShopProduktParametry.SkyShopAPI skyShopAPI = GetSKU(erpId);
                        if (skyShopAPI != null)
                        {
                         
                            List<Produkt.SkyShopNS.ProductExportDefinition.productsItemOption> OptionsDoUsuniecia = new List<Produkt.SkyShopNS.ProductExportDefinition.productsItemOption>();
                            if (skyShopAPI.prod_options != null && skyShopAPI.prod_options.Count() > 0)
                            {
                                foreach (var item in skyShopAPI.prod_options)
                                {
                                    Produkt.SkyShopNS.ProductExportDefinition.productsItemOption option = new Produkt.SkyShopNS.ProductExportDefinition.productsItemOption
                                    {
                                        name = item.name,
                                        Value = item.values.name_orig,
                                        remote_id = string.IsNullOrWhiteSpace(item.values.remote_id) ? 0 : int.Parse(item.values.remote_id)
                                    };

                                    OptionsDoUsuniecia.Add(option);
                                }

                                if(OptionsDoUsuniecia.Count > 0)
                                {
                                    // Only existing options whose name is not already among the
                                    // new options are appended, so new values take precedence.
                                    var unikalne = OptionsDoUsuniecia.Where(x => !productInfoOptions.Any(y => y.name == x.name)).ToList();
                                    if(unikalne != null && unikalne.Count() > 0)
                                    {
                                        productInfoOptions.AddRange(unikalne);
                                    }
                                }
                             
                            }
                        }
                    }
                    
                    if (productInfoOptions.Count > 0)
                    {
                        var info_options = productInfoOptions;
                        // For options Color=Red and Size=M with erpId 57, the result is
                        // <products><item><prod_id>57</prod_id><info_options><option
                        // name="Color">Red</option><option
                        // name="Size">M</option></info_options></item></products>, placed after
                        // the XML declaration. XElement escapes the names and values.
                        XElement xele_options = new XElement("info_options", info_options.Select(c => new XElement("option", new XAttribute("name", c.name), c.Value)));

                        xmlString += "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + Environment.NewLine + string.Format("<products><item><prod_id>{0}</prod_id>{1}</item></products>", erpId  , xele_options);
                        
                        List<Shops.SkyShop.Params> paramList = new List<Shops.SkyShop.Params>();   
                        // The XML is sent as the xml parameter, together with the index field,
                        // import type, API key (taken from Wejscie.Login) and format, all as plain
                        // name/value pairs.
                        paramList.Add(new Shops.SkyShop.Params { paramName = "xml", paramValue = xmlString });
                        paramList.Add(new Shops.SkyShop.Params { paramName = "prodIndex", paramValue = "prod_id" });
                        paramList.Add(new Shops.SkyShop.Params { paramName = "importType", paramValue = "update" });
                        paramList.Add(new Shops.SkyShop.Params { paramName = "APIkey", paramValue = Wejscie.Login });
                        paramList.Add(new Shops.SkyShop.Params { paramName = "format", paramValue = "xml" });

                        // The raw response is parsed into an error object, and its response_code
                        // and message decide the outcome below.
                        Eksport.Interface.SkyShopNS.ErrorDefinition.SkyShopAPI SkyShopERP = global::ixraLio.Eksport.Interface.SkyShopNS.ErrorDefinition.SkyShopAPI.ParseError(api.DoRequest(Wejscie.Url + "?function=addUpdateProducts", paramList));

                        // bRet is set to true only after a successful send.
                        if (SkyShopERP.response_code != 200)
                        {
                            evLog.Add(new EventLogHelper { ErrMsg = "Wysyłka parametrów. Błąd podczas wysyłki parametrów do produktu " + param + " Opis: " + SkyShopERP.message, ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                        }
                        else
                        {
                            bRet = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception raised while building, merging or sending ends here and is
                    // logged as an Exception entry with the stack trace.
                    evLog.Add(new EventLogHelper { ErrMsg = "Błąd podczas wysyłki parametrów. Opis: " + ex.Message, ShopId = Wejscie.IdUstawienia, SKU = symbol, StackTrace = ex.StackTrace, Type = EventType.Exception });
                    bRet = false;
                }
            }

            api = null;
            return bRet;
        }

        public bool Szybko(string xmlString)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Notification });
            return false;
        }

        public List<Parametr> Pobierz()
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.Notification });
            return null;

        }
        /// <summary>
        /// Requests one product's data from the shop by its shop ID, using getProductData. Unlike
        /// the update call, the function name goes into the parameter list and the request goes to
        /// the bare shop URL. A failed parse or any exception yields a new default SkyShopAPI
        /// instead of null, so the caller's null check passes and the merge then depends on
        /// prod_options.
        /// </summary>
        private Eksport.Interface.Parametr.SkyShopProduktParametry.SkyShopAPI GetSKU(string sku)
        {
            try
            {
                Eksport.Shops.SkyShop api = new Eksport.Shops.SkyShop(Wejscie.ConnStrEmo);
                List<Shops.SkyShop.Params> paramList = new List<Shops.SkyShop.Params>();

                paramList.Add(new Shops.SkyShop.Params { paramName = "function", paramValue = "getProductData" });
                paramList.Add(new Shops.SkyShop.Params { paramName = "APIkey", paramValue = Wejscie.Login });
                paramList.Add(new Shops.SkyShop.Params { paramName = "format", paramValue = "xml" });
                paramList.Add(new Shops.SkyShop.Params { paramName = "productID", paramValue = sku.ToString() });
                Eksport.Interface.Parametr.SkyShopProduktParametry.SkyShopAPI p = ParseProduct(api.DoRequest(Wejscie.Url, paramList));


                if (p != null)
                {
                    return p;
                }
                else
                {
                    return new Eksport.Interface.Parametr.SkyShopProduktParametry.SkyShopAPI();
                }
            }
            catch
            {
                return new Eksport.Interface.Parametr.SkyShopProduktParametry.SkyShopAPI();
            }

        }
        /// <summary>
        /// Deserializes the XML response with XmlSerializer. Any failure, such as unparsable or
        /// empty text, returns null, which GetSKU replaces with an empty object.
        /// </summary>
        private static Eksport.Interface.Parametr.SkyShopProduktParametry.SkyShopAPI ParseProduct(string _products)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Eksport.Interface.Parametr.SkyShopProduktParametry.SkyShopAPI));

                using (System.IO.StringReader reader = new System.IO.StringReader(_products))
                {
                    return (Eksport.Interface.Parametr.SkyShopProduktParametry.SkyShopAPI)serializer.Deserialize(reader);
                }
            }
            catch
            {
                return default(Eksport.Interface.Parametr.SkyShopProduktParametry.SkyShopAPI);
            }
        }
    }

    
}
