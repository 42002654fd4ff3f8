/*
 * Exports product-to-category assignments to several shop platforms, each through its own class
 * behind the IProKat interface. A caller fills Wejscie with connection settings, passes the ProKat
 * rows to Export, and gets true on success or false with a message left in ErrMsg. Sylius and
 * WooCommerce each send one REST request for a single product. GOShop and Redcart call their own
 * services. Webserwis posts an XML package to a generic endpoint and parses the XML reply, and
 * CSCart reuses that flow with another URL. IAIShop fetches a menu and returns false with a fixed
 * message.
 */
#region using

using calbetro.WSDL;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.Products;
using ixraLio.Eksport.Shops.Definitions.SyliusREST.Taxons;
using ixraLio.Eksport.Shops.WooCommerce;
using ixraLio.objekty;
using ixraLio.objekty.Action;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml;
using SyliusREST = ixraLio.Eksport.Shops.SyliusREST;
using calbetro.WSDL.IAI_GetMenu;
using ixraLio.pl.goshop.emo.www;
using EventLog = ixraLio.objekty.EventLog;
using Params = ixraLio.Eksport.SendHelper.Params;

#endregion

namespace ixraLio.Eksport.Interface.ProKat
{   
    /// <summary>
    /// Interfejs do komunikacji z Sylius
    /// </summary>
    class Sylius : IProKat
    {
        /// <summary>
        /// Connection settings that Export reads; the caller fills them in before calling Export.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public Sylius()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
        }
        /// <summary>
        /// Resolves each row's category id to a Sylius taxon code, joins the codes with commas and
        /// sends them in one PATCH for the product.
        /// </summary>
        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            // Credentials are registered before the forced authorization, which reaches the shop
            // at Wejscie.Url.
            SyliusREST.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.Login, Wejscie.Pwd);
            SyliusREST.ForceAuthorizationIfNecessary(Wejscie.Url);

            var strKat = string.Empty;
            // Fetches the shop's taxons once, so each category id below is matched against this
            // in-memory list rather than by a request per row.
            var lstTaxons = SyliusREST.DoCollectionRequest<Collection, Item>("taxons/", SendHelperREST.TypeREST.GET);

            // Category ids with no matching taxon are skipped without a message. Example: ids 4
            // and 7 with codes "a" and "b" build "a,b,".
            foreach (var kat in ProduktyWkategorii.Select(a => a.Kategoria).ToList())
            {
                var xTax = lstTaxons.Where(a => a.id == kat).FirstOrDefault();
                if (xTax!=null)
                    strKat += xTax.code + ",";
            }

            var newProd = new Product();
            // Trim(',') drops the trailing comma, so "a,b," becomes "a,b"; if no category matched,
            // an empty string is sent.
            newProd.productTaxons = strKat.Trim(',');

            var produkt = ProduktyWkategorii.Select(a => a.Produkt).FirstOrDefault();

            // The product is addressed by the first row's Symbol, so every row is treated as the
            // same product and the list must hold at least one row. No try block wraps this
            // request, so errors reach the caller; otherwise the method returns true.
            SyliusREST.DoRequest<string>(string.Format("products/{0}", ProduktyWkategorii.FirstOrDefault().Symbol), SendHelperREST.TypeREST.PATCH, newProd, "application/json");

            return true;
        }
    }


    /// <summary>
    /// One row linking a product to a category, plus the extra fields that Webserwis writes as
    /// attributes into its XML package.
    /// </summary>
    public class ProKat
    {
        public long Produkt { get; set; }
        public long Kategoria { get; set; }
        public string KluczObcy { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Poziom { get; set; }
        public bool Navireo { get; set; }
        public string KatSymbol { get; set; }
        public string Tree { get; set; }
        public ProKat()
        {
            Produkt = 0;
            Kategoria = 0;
            KluczObcy = string.Empty;
            Nazwa = string.Empty;
            Symbol = string.Empty;
            // Poziom is text and starts at "0", unlike the numeric ids that start at 0.
            Poziom = "0";
            Navireo = false;
            KatSymbol = string.Empty;
            Tree = string.Empty;
        }
    }

    /// <summary>
    /// Interfejs do komunikacji z CSCart
    /// </summary>
    class CSCart : Webserwis
    {
        /// <summary>
        /// Only the endpoint differs from Webserwis. Export is inherited, so the same XML package
        /// and reply parsing go to the connector dispatch URL. Any method other than ProKat gets an
        /// empty string.
        /// </summary>
        protected override string GenerateUrl(Metody metoda)
        {
            if (metoda == Metody.ProKat)
                return string.Format("{0}index.php?dispatch=emo_connector.{1}", this.Wejscie.Url, "assign_category_to_product");
            else
                return string.Empty;
        }
    }

    /// <summary>
    /// Interfejs do komunikacji z GOShop
    /// </summary>
    class GOShop : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public GOShop()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
        }

        /// <summary>
        /// Logs in to the GOShop connector, then assigns each row's product to its category one
        /// call at a time. Each failure is logged, and the method returns false if any row failed.
        /// </summary>
        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            bool zwrotka = true;

            // Lists with fewer than two rows skip the service entirely and the method returns
            // true.
            if (ProduktyWkategorii.Count > 1)
            {
                Connector ws = null;
                try
                {
                    ws = new Connector();
                    ws.Url = Wejscie.Url;

                    // Rows are sent only after doAuth succeeds. A failed login sets ErrMsg but
                    // writes nothing to the event log.
                    if (ws.doAuth(Wejscie.Login, Wejscie.Pwd))
                    {
                        foreach (ProKat pk in ProduktyWkategorii)
                        {
                            // The shop's product id is looked up by Symbol, one call per row.
                            int productId = ws.getProductID(pk.Symbol);
                            // Kategoria is cast to int. A value of zero or less counts as a
                            // category that is missing in the shop and is logged as such.
                            int catId = (int)pk.Kategoria;
                            if (catId > 0)
                            {
                                // A failed assignment is logged and makes the method return false;
                                // the loop keeps going with the next rows.
                                if (!ws.setProductCategory(productId, catId))
                                {
                                    zwrotka = false;
                                    ErrMsg = "Błąd przy aktualizacji kategorii produktu (webservice GOShop). Opis : Błąd podczas dodawania produktu do kategorii.";
                                    (new EventLog(Wejscie.ConnStrEmo) { Source = this.Wejscie.Aplikacja }).WriteEntry(ErrMsg, System.Diagnostics.EventLogEntryType.Error);
                                }
                            }
                            else
                            {
                                zwrotka = false;
                                ErrMsg = "Błąd przy aktualizacji kategorii produktu (webservice GOShop). Opis : Nie znaleziono kategorii w sklepie.";
                                (new EventLog(Wejscie.ConnStrEmo) { Source = this.Wejscie.Aplikacja }).WriteEntry(ErrMsg, System.Diagnostics.EventLogEntryType.Error);
                            }
                                
                        }
                    }
                    else
                    {
                        zwrotka = false;
                        ErrMsg = "Błędne dane do logowanie";
                    }
                }
                catch (Exception ex)
                {
                    // An exception stops the loop, so rows after the failing one are not sent.
                    zwrotka = false;
                    ErrMsg = "Błąd przy aktualizacji kategorii produktu (webservice GOShop). Opis : " + ex.Message;
                    (new EventLog(Wejscie.ConnStrEmo) { Source = this.Wejscie.Aplikacja }).WriteEntry(ErrMsg, System.Diagnostics.EventLogEntryType.Error);
                }
                finally
                {
                    ws = null;
                }
            }

            return zwrotka;
        }
    }

    /// <summary>
    /// Interfejs do komunikacji z IAIShop
    /// </summary>
    class IAIShop : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public IAIShop()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
        }

        /// <summary>
        /// Returns false with a fixed message every time. The menu is still fetched, and if that
        /// fetch throws, ErrMsg is replaced with the exception text.
        /// </summary>
        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            bool zwrotka = false;
            ErrMsg = "Brak implementacji produktów w kategorii.";
            GetMenu();
            return zwrotka;
        }

        /// <summary>
        /// Asks the shop's menu SOAP service for level 1 of menu 1 in language "pol" and returns
        /// the items. Returns null when any step throws.
        /// </summary>
        List<calbetro.WSDL.IAI_GetMenu.getMenuItemType> GetMenu()
        {
            List<calbetro.WSDL.IAI_GetMenu.getMenuItemType> result = null;
            try
            {
                calbetro.WSDL.IAI_SetProducts.authenticateType auth = new calbetro.WSDL.IAI_SetProducts.authenticateType();
                auth.userLogin = this.Wejscie.Login;
                auth.authenticateKey = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(this.Wejscie.Pwd));

                calbetro.WSDL.IAI_GetMenu.authenticateType auth2 = new calbetro.WSDL.IAI_GetMenu.authenticateType();
                calbetro.WSDL.IAI_GetMenu.ApiMenuPortTypeClient service2 = new calbetro.WSDL.IAI_GetMenu.ApiMenuPortTypeClient();
                calbetro.WSDL.IAI_GetMenu.getMenuRequestType param2 = new calbetro.WSDL.IAI_GetMenu.getMenuRequestType();

                // Points the client's endpoint at the shop built from Wejscie.Url before the call.
                service2.Endpoint.Address = new System.ServiceModel.EndpointAddress(new System.Uri(this.Wejscie.Url + "/api/?gate=menu/getMenu/42/soap"));

                
                calbetro.WSDL.IAI_GetMenu.getMenuResponseType rsp = new getMenuResponseType();

                auth2.system_login = this.Wejscie.Login;
                // The key is derived from the hashed password by session_iaiShop on each call.
                auth2.system_key = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(this.Wejscie.Pwd));

                param2.authenticate = auth2;
                param2.@params = new calbetro.WSDL.IAI_GetMenu.getMenuParamsType();
                // The shop id comes from a separate lookup with the same credentials, so the menu
                // request depends on that lookup.
                param2.@params.shop_id = Eksport.Interface.Produkt.IAIShop.GetSklepId(Wejscie.Login, Wejscie.Pwd, Wejscie.Url); ;
                param2.@params.shop_idSpecified = true;

                param2.@params.lang_id = "pol";
                param2.@params.menu_id = 1;
                param2.@params.menu_idSpecified = true;
                param2.@params.level = 1;
                param2.@params.levelSpecified = true;

                // A missing result makes ToList throw; the catch records the message and the
                // method returns null.
                result = service2.getMenu(param2).result.ToList();
                
            }
            catch(Exception ex)
            {
                this.ErrMsg = ex.Message;
            }
            return result;
        }

    }

    /// <summary>
    /// Interfejs do komunikacji z Redcart
    /// </summary>
    class Redcart : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Redcart()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
        }

        /// <summary>
        /// Sends every row in one productsToCategories add call and treats a positive count in the
        /// JSON reply as success.
        /// </summary>
        public bool Export(List<ProKat> ProduktyWkategorii)
        {
           bool zwrotka = true;
           try
           {
               webserwis ws = new webserwis();

               string paramkat = string.Empty;
               int index = 0;
               foreach (ProKat pk in ProduktyWkategorii)
               {
                   // Each row gets its own index. Example: rows (Produkt 5, Kategoria 9) and (6,
                   // 3) give
                   // "&parameters[0][categories_id]=9&parameters[0][products_id]=5&parameters[1][categories_id]=3&parameters[1][products_id]=6".
                   paramkat += string.Format("&parameters[{0}][categories_id]={2}&parameters[{0}][products_id]={1}", index, pk.Produkt.ToString(), pk.Kategoria.ToString());
                   index++;
               }

               // Wejscie.Url is passed as the key parameter, and the request goes to a fixed API
               // host.
               string postParams = string.Format("key={0}&viewType=json&module=productsToCategories&method=add{1}", this.Wejscie.Url, paramkat);
               string ret = string.Empty;
               ret = ws.POST("https://api2.redcart.pl", postParams);
               // Counts the operation once the POST has returned, before its reply is checked.
               ERP.web.licznikOperacji.Dodaj();
               JavaScriptSerializer js = new JavaScriptSerializer();
               js.RegisterConverters(new JavaScriptConverter[] { new DynamicJsonConverter() });
               // The reply is read dynamically. A non-JSON body or a missing count field throws
               // and ends in the catch, which sets the same message.
               dynamic result = js.Deserialize(ret, typeof(object));

               int stat = 0;
               // A count above zero means success. Zero, or text that does not parse, means
               // failure.
               int.TryParse(result.count.ToString(), out stat);
               if (stat > 0)
                   zwrotka = true;
               else
               {
                   ErrMsg = "Błąd przy serializacji danych z Redcart przy dodawaniu produktów do kategorii";
                   zwrotka = false;
               }

           }
           catch
           {
               ErrMsg = "Błąd przy serializacji danych z Redcart przy dodawaniu produktów do kategorii";
               zwrotka = false;
           }
           return zwrotka;
        }
    }

    /// <summary>
    /// Interfejs do komunikacji poprzez webserwis
    /// </summary>
    class Webserwis : IProKat
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public Webserwis()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
        }
        /// <summary>
        /// Packs all rows into one XML package and posts it with credentials and options to
        /// GenerateUrl. It then reads per-row results from the XML reply.
        /// </summary>
        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            bool zwrotka = true;
            try
            {
                // Each attribute is HTML-encoded, so quotes, ampersands and angle brackets in
                // symbols or keys cannot break the XML.
                string xmlToSend = "<?xml version=\"1.0\" encoding=\"utf-8\"?><kategorie>";
                string pro = "0";
                string poziom = "0";
                foreach (ProKat pk in ProduktyWkategorii)
                {
                    // pro keeps the last row's product id, which is later sent as pk_Produkt.
                    // poziom is never changed and is always sent as "0".
                    pro = pk.Produkt.ToString();
                    xmlToSend += string.Format("<kategoria pro=\"{0}\" kat=\"{1}\" kluczObcy=\"{2}\" symbol=\"{3}\" poziom=\"{4}\" navi=\"{5}\" katSymbol=\"{6}\" />",
                                                                                                                            HttpUtility.HtmlEncode(pk.Produkt.ToString()),
                                                                                                                            HttpUtility.HtmlEncode(pk.Kategoria.ToString()),
                                                                                                                            HttpUtility.HtmlEncode(pk.KluczObcy),
                                                                                                                            HttpUtility.HtmlEncode(pk.Symbol),
                                                                                                                            HttpUtility.HtmlEncode(pk.Poziom),
                                                                                                                            pk.Navireo ? "1" : "0",
                                                                                                                            HttpUtility.HtmlEncode(pk.KatSymbol));
                }
                xmlToSend += "</kategorie>";
                // Posting goes through NewWebservice, built from the Emo connection string and the
                // settings id.
                NewWebservice ws = new NewWebservice(this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);

                // dane uwierzytelniajace
                ws.POSTParams.Add(new Params() { paramName = "auth_user", paramValue = Wejscie.Login });
                ws.POSTParams.Add(new Params() { paramName = "auth_pwd", paramValue = Wejscie.Pwd });

                ws.POSTParams.Add(new Params() { paramName = "p_Aplikacja", paramValue = Wejscie.AplikacjaID.ToString() });

                //przekazuję złożoną wartość.
                ws.POSTParams.Add(new Params() { paramName = "paczka", paramValue = xmlToSend });

                // kod zrodla
                ws.POSTParams.Add(new Params() { paramName = "pk_Zrodlo", paramValue = Wejscie.Zrodlo });

                // pk_Produkt
                ws.POSTParams.Add(new Params() { paramName = "pk_Produkt", paramValue = pro });

                // poziom
                ws.POSTParams.Add(new Params() { paramName = "poziom", paramValue = poziom });

                // wersja paczki StokovaKarta
                ws.POSTParams.Add(new Params() { paramName = "emo_paczka", paramValue = Wejscie.Opcje.PaczkaSK});
                // The update options are sent as one JSON string.
                ws.POSTParams.Add(new Params() { paramName = "CoAktualizowac", paramValue = JsonConvert.SerializeObject(Wejscie.Opcje.CzyAktualizowac) });
                // For the TurboSklepNB application, usunKategorie is always "true". Other
                // applications send the option's own value.
                ws.POSTParams.Add(new Params() { paramName = "usunKategorie", paramValue = (this.Wejscie.AplikacjaID == (int)Sklep.TurboSklepNB) ? "true" : Wejscie.Opcje.CzyAktualizowac.UsunKategorie.ToString() });
                ws.POSTParams.Add(new Params() { paramName = "DebugMode", paramValue = Wejscie.Opcje.CzyDebugMode ? "1" : "0" });

                // wykonanie zadania i przetworzenie odpowiedzi
                NewWebservice.Msg msg = ws.POST(this.GenerateUrl(Metody.ProKat));
                string response = msg.BodyStr;
                // An empty body counts as failure. HttpCode 0 means no HTTP reply arrived, so only
                // the transport message is kept.
                if (String.IsNullOrEmpty(response))
                {
                    if (msg.HttpCode == 0)
                        this.ErrMsg = msg.ErrMsg;
                    else
                        this.ErrMsg = string.Format("Błąd HTTP: {0}. Opis {1}", msg.HttpCode, msg.ErrMsg);
                    return (zwrotka = false);
                }
                else
                {
                    this.Wyjscie.xmlDoc = new XmlDocument();
                    this.Wyjscie.xmlDoc.LoadXml(response);
                    // Each katpro node under koperta reports one result. A reply with no such
                    // nodes leaves the result true.
                    XmlNodeList xnl = this.Wyjscie.xmlDoc.SelectNodes("/koperta/katpro");

                    foreach (XmlNode e in xnl)
                    {
                        // If an errMsg attribute is present, not empty and not "ok" in any letter
                        // case, its text is appended. Only when that attribute is absent or fine
                        // is an error child element checked, and any value other than "0" appends
                        // a generic message. ErrMsg is appended to here and is not cleared at the
                        // start of Export.
                        if (e.Attributes["errMsg"] != null && e.Attributes["errMsg"].Value.ToString() != String.Empty && e.Attributes["errMsg"].Value.ToString().ToLower() != "ok")
                        {
                            this.ErrMsg += e.Attributes["errMsg"].Value.ToString() + Environment.NewLine;
                            zwrotka = false;
                        }
                        else
                            if (e["error"] != null && e["error"].InnerText.ToString() != "0")
                            {
                                this.ErrMsg += "Brak opisu błędu" + Environment.NewLine;
                                zwrotka = false;
                            }
                    }
                }

            }
            catch (Exception ex)
            {
                // Malformed XML from LoadXml also ends here and replaces any messages collected so
                // far.
                this.ErrMsg = "Błąd podczas pobierania informacji ze sklepu. Opis:" + ex.Message;
                zwrotka = false;
            }
            finally
            {
            }

            return zwrotka;
        }
        /// <summary>
        /// Url is concatenated directly, so it must already end with the separator expected before
        /// plik,41.htm. Methods other than ProKat get an empty string.
        /// </summary>
        protected virtual string GenerateUrl(Metody metoda)
        {
            if (metoda == Metody.ProKat)
                return this.Wejscie.Url + String.Format("plik,41.htm");
            else
                return string.Empty;
        }

    }

    /// <summary>
    /// Interfejs do komunikacji z WooCommerce
    /// </summary>
    class WooCommerce : IProKat
    {
        public input Wejscie
        {
            get; set;
        }

        public output Wyjscie
        {
            get; set;
        }

        public string ErrMsg
        {
            get; set;
        }

        public WooCommerce()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
        }

        /// <summary>
        /// Sends one PUT that gives the product all the listed category ids. Success needs HTTP 200
        /// and a reply with a positive product id.
        /// </summary>
        public bool Export(List<ProKat> ProduktyWkategorii)
        {
            ErrMsg = string.Empty;
            bool xResult = false;
            try
            {
                AddProductKat xAPK = new AddProductKat();
                // The first row's Produkt is taken as the product for every row. An empty list
                // throws here and is reported through the catch.
                xAPK.id = ProduktyWkategorii.First().Produkt;

                foreach (ProKat pk in ProduktyWkategorii)
                {
                    // Every row adds its category to the same list, so one request carries all of
                    // them.
                    xAPK.categories.Add(new AddProductKat.Categories()
                    {
                        id = (int)pk.Kategoria
                    });
                }

                WooCommerceREST API = new WooCommerceREST(this.Wejscie.ConnStrEmo);
                API.SetAuthorizationParams(this.Wejscie.Login, this.Wejscie.Pwd);
                API.SetUrl(this.Wejscie.Url);

                // PUT to products/{id} with xAPK as the body; the reply is read as a WooCommerce
                // Product.
                Eksport.Interface.Produkt.WooCommerce.Product xResponce = API.DoRequest<Eksport.Interface.Produkt.WooCommerce.Product>("products/" + xAPK.id.ToString(), SendHelperREST.TypeREST.PUT, null, xAPK);

                // The status code and body are read from static members of SendHelperREST that the
                // request above set.
                if (SendHelperREST.LastStatusCode != 200)
                {
                    // Each error overwrites ErrMsg, so only the last error's code and message
                    // remain.
                    foreach (Eksport.Interface.Produkt.WooCommerce.Error xItem in JsonConvert.DeserializeObject<Eksport.Interface.Produkt.WooCommerce.Errors>(SendHelperREST.LastResponseBody).errors)
                        ErrMsg = string.Format("Kod:{0}. Opis: {1}. ", xItem.code, xItem.message);
                    xResult = false;
                }
                else
                {
                    // A 200 reply still counts as failure unless it carries a positive product id.
                    if (xResponce.id > 0)
                        xResult = true;
                    else
                    {
                        ErrMsg = "Odpowiedź API nie jest zgodna z oczekiwanym formatem";
                        xResult = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                xResult = false;
            }
               
            return xResult;
        }

        /// <summary>
        /// Body of the PUT: the product id and its list of category ids, each wrapped in a
        /// Categories object.
        /// </summary>
        public class AddProductKat
        {
            public long id { get; set; }
            public List<Categories> categories { get; set; }
            public AddProductKat()
            {
                categories = new List<Categories>();
            }

            public class Categories
            {
                public int id { get; set; }
            }
        }
    }


}
