/*
 * Client for the WWT API over HTTPS using Chilkat. Every request is a form-encoded POST to /api/
 * whose single data field holds a JSON object with user id, portal id, language, key, API version
 * and request name. The constructor reads the three credentials from the registry settings.
 * GetProducts fetches the brand list and GetFile fetches items for a list of brands, both
 * appending raw bodies to a file; GetItem asks for one product. GetCheck reuses GetProducts as a
 * connection test, and NecessaryComponentsToBuildProduct fetches and parses items in memory.
 * Failures show as a false or null result plus ErrMsg.
 */
using ixraLio.Helpers;
using ixraLio.objekty.baza;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;

namespace ixraLio.objekty.online.WWT
{
    class online
    {
        /// <summary>
        /// Holds the text of the last failure and is never cleared on success, so it only means
        /// something right after a call that returned false.
        /// </summary>
        public string ErrMsg { get; private set; }
        public string _userId = string.Empty;
        public string _portalId = string.Empty;
        public string _apiKey = string.Empty;
        /// <summary>
        /// Only GetItem reads _languageId; the other requests send lid 16 directly.
        /// </summary>
        public string _languageId = "16";
        public string _apiVersion = "1.0.0";
        /// <summary>
        /// Each request method sets this to the API operation name just before it builds its
        /// payload.
        /// </summary>
        public string _request = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // The credentials are stored as strings and parsed to ints for each request, so a
            // non-numeric stored id is sent as 0 instead of failing here.
            _userId = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "WWTUid",true,Conn);
            _portalId = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "WWTPid",true,Conn);
            _apiKey= rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "WWTKey", true, Conn);
        }

        #region --Logika aplikacji--
        /// <summary>
        /// Ściągnięcie listy producentów
        /// </summary>
        public bool GetProducts(string fileOut)
        {
            // Fetches the brand list and appends the raw JSON body to fileOut. True only means a
            // non-empty body arrived.
            bool success = false;
            _request = "get_brands";

            List<Producenci.Row> products = new List<Producenci.Row>();
            try
            {
                Chilkat.Http req = new Chilkat.Http();
                // The unlock must succeed before the Chilkat request is used; otherwise the method
                // returns false with a component error message.
                bool _bSuccess = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                if (_bSuccess == true)
                {
                    int uid = 0;
                    int pid = 0;
                    int.TryParse(_userId, out uid);
                    int.TryParse(_portalId, out pid);
                    // id_brand stays null and its attribute leaves it out of the JSON;
                    // display_attributes is sent as true.
                    requestAuth requestValue = new requestAuth()
                    {
                        api_version = _apiVersion,
                        uid = uid,
                        pid = pid,
                        lid = 16,
                        key = _apiKey,
                        request = _request,
                        display_attributes = true,
                    };
                    authRequest jsonparams = new authRequest();
                    jsonparams.data = requestValue;
                    Chilkat.HttpRequest r = new Chilkat.HttpRequest();
                    req.UserAgent = webserwisy.UserAgent;
                    // Cookies are kept in memory only and sent back on later requests made through
                    // this same Http object.
                    req.CookieDir = "memory";
                    req.SendCookies = true;
                    req.SaveCookies = true;
                    req.UseIEProxy = true;
                    r.HttpVerb = "POST";
                    r.Charset = "UTF-8";
                    r.AddHeader("Content-Type", "application/x-www-form-urlencoded");
                    // The JSON text travels as a form field named data, which matches the
                    // form-urlencoded content type set above.
                    r.AddParam("data", JsonConvert.SerializeObject(requestValue));
                    r.Path = "/api/";
                    // Host, port 443 and TLS are fixed; between the request methods only the data
                    // field changes.
                    Chilkat.HttpResponse resp = req.SynchronousRequest("dropshippingb2b.com", 443, true, r);
                    // Any non-empty body counts as success, including an answer whose own success
                    // or rc fields report a failure, because those fields are not inspected here.
                    if (resp.BodyStr != string.Empty)
                    {
                        success = true;
                        // AppendAllText adds to any existing content. fileOut must therefore be
                        // new or empty for the result to parse as one JSON document.
                        File.AppendAllText(fileOut, resp.BodyStr);
                    }
                    else
                    {
                        success = false;
                        // An empty body is reported as a login failure.
                        ErrMsg = "Błędne dane logowania";
                    }
                }
                else
                {
                    success = false;
                    ErrMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception err)
            {
                ErrMsg = err.Message;
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Ściągnięcie listy towarów producentów
        /// </summary>
        public bool GetFile(string tempProdukty, List<string> xBrands)
        {
            // Each brand overwrites this flag, so the result reflects only the last brand's
            // request. An empty xBrands list returns false.
            bool success = false;
            _request = "get_brand_items";
            try
            {
                Chilkat.Http req = new Chilkat.Http();
                bool _bSuccess = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                if (_bSuccess == true)
                {
                    // One HttpRequest and one Http object serve every brand in the loop, so
                    // cookies from one answer are sent with the next request.
                    Chilkat.HttpRequest r = new Chilkat.HttpRequest();
                    req.UserAgent = webserwisy.UserAgent;
                    req.CookieDir = "memory";
                    req.SendCookies = true;
                    req.SaveCookies = true;
                    req.UseIEProxy = true;
                    foreach (string b in xBrands)
                    {
                        int uid = 0;
                        int pid = 0;
                        int l_uid = 0;
                        int.TryParse(_userId, out uid);
                        int.TryParse(_portalId, out pid);
                        // A brand id that is not a number is sent as id_brand 0.
                        int.TryParse(b, out l_uid);

                        requestAuth requestValue = new requestAuth()
                        {
                            api_version = _apiVersion,
                            uid = uid,
                            pid = pid,
                            lid = 16,
                            key = _apiKey,
                            request = _request,
                            id_brand = l_uid,
                        };
                        authRequest jsonparams = new authRequest();
                        jsonparams.data = requestValue;
                        r.HttpVerb = "POST";
                        r.Charset = "UTF-8";
                        r.AddHeader("Content-Type", "application/x-www-form-urlencoded");
                        r.AddParam("data", JsonConvert.SerializeObject(requestValue));
                        r.Path = "/api/";

                        Chilkat.HttpResponse resp = req.SynchronousRequest("dropshippingb2b.com", 443, true, r);
                        if (resp.BodyStr != string.Empty)
                        {
                            // Every brand's body goes into the same file, so with several brands
                            // the file holds several JSON documents back to back.
                            File.AppendAllText(tempProdukty, resp.BodyStr);
                            success = true;
                        }
                        else
                        {
                            // The path is kept so later brands still append; text already
                            // appended stays as it is.
                            success = false;
                            ErrMsg = "Błędne dane logowania";
                        }
                    }
                }
                else
                {
                    tempProdukty = string.Empty;
                    success = false;
                    ErrMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception error)
            {
                tempProdukty = string.Empty;
                ErrMsg = error.Message;
                success = false;
            }
            return success;
        }

        public bool GetItem(string itemId)
        {
            // Asks for one product by id. The answer body is neither stored nor returned, so the
            // result only says whether a non-empty body came back.
            bool success = false;
            _request = "get_item";

            try
            {
                Chilkat.Http req = new Chilkat.Http();
                bool _bSuccess = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                if (_bSuccess == true)
                {
                    Chilkat.HttpRequest r = new Chilkat.HttpRequest();
                    req.UserAgent = webserwisy.UserAgent;
                    req.CookieDir = "memory";
                    req.SendCookies = true;
                    req.SaveCookies = true;
                    req.UseIEProxy = true;
                    r.HttpVerb = "POST";
                    r.Charset = "UTF-8";
                    r.AddHeader("Content-Type", "application/x-www-form-urlencoded");
                    // The data parameter carries the request as JSON, like the other requests.
                    int uid = 0;
                    int pid = 0;
                    int lid = 0;
                    int idProduct = 0;
                    int.TryParse(_userId, out uid);
                    int.TryParse(_portalId, out pid);
                    int.TryParse(_languageId, out lid);
                    int.TryParse(itemId, out idProduct);
                    // The payload is an anonymous object, so its property names are the JSON keys
                    // sent. Unlike requestAuth, it always carries id_product and never
                    // display_attributes.
                    r.AddParam("data", JsonConvert.SerializeObject(new { uid = uid, pid = pid, lid = lid, key = _apiKey, api_version = _apiVersion, request = _request, id_product = idProduct }));
                    r.Path = "/api/";
                    Chilkat.HttpResponse resp = req.SynchronousRequest("dropshippingb2b.com", 443, true, r);
                    if (resp.BodyStr != string.Empty)
                    {
                        // Any non-empty answer counts as success.
                        success = true;
                    }
                    else
                    {
                        success = false;
                        ErrMsg = "Błędne dane logowania";
                    }
                }
                else
                {
                    success = false;
                    ErrMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception err)
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Loads the items of every brand in ProducersIds as soon as it is constructed and exposes
        /// them as Products. It keeps its own credentials and ErrMsg, separate from the outer
        /// class, and sends API version 1.1.0 instead of the outer 1.0.0.
        /// </summary>
        internal class NecessaryComponentsToBuildProduct
        {
            private string token = string.Empty;
            private string ErrMsg = string.Empty;
            private string _request = string.Empty;
            private string _userIds = string.Empty;
            private string _portalIds = string.Empty;
            private string _apiVersions = "1.1.0";
            private string _apiKeys = string.Empty;
            /// <summary>
            /// Null when the unlock fails or anything in the loop throws. Otherwise it holds the
            /// rows of all brands in the order of ProducersIds, possibly none.
            /// </summary>
            public List<ProducenciItem.Row> Products { get; set; }
            public List<string> ProducersIds { get; set; }

            /// <summary>
            /// Ściągnięcie listy towarów związanych z producentami
            /// </summary>
            private List<ProducenciItem.Row> GetProductInfo()
            {
                _request = "get_brand_items";

                Chilkat.Http req;
                Chilkat.HttpRequest r;
                Chilkat.HttpResponse resp;
                WWTConnector wwtClass = new WWTConnector();
                List<ProducenciItem.Row> desiredResult = new List<ProducenciItem.Row>();
                try
                {
                    req = new Chilkat.Http();
                    bool _bSuccess = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                    if (_bSuccess == true)
                    {
                        // ProducersIds must be set before this runs, which the constructor
                        // ensures. A null list throws here, and the outer catch turns that into a
                        // null result.
                        foreach (string producer in ProducersIds)
                        {
                            int uid = 0;
                            int pid = 0;
                            int brandId = 0;
                            // A fresh HttpRequest per brand carries only that brand's data field,
                            // while the shared Http object keeps the cookies across brands.
                            r = new Chilkat.HttpRequest();
                            req.UserAgent = webserwisy.UserAgent;
                            req.CookieDir = "memory";
                            req.SendCookies = true;
                            req.SaveCookies = true;
                            req.UseIEProxy = true;
                            int.TryParse(_userIds, out uid);
                            int.TryParse(_portalIds, out pid);
                            int.TryParse(producer, out brandId);
                            // GetTempFileName creates an empty file on disk for each brand; after
                            // a non-empty answer is written, read back and parsed, the file is
                            // deleted.
                            string tempPath = Path.GetTempFileName();
                            requestAuth requestValue = new requestAuth()
                            {
                                api_version = _apiVersions,
                                uid = uid,
                                pid = pid,
                                lid = 16,
                                key = _apiKeys,
                                request = _request,
                                id_brand = brandId,
                                display_attributes = true
                            };
                            authRequest jsonparams = new authRequest();
                            jsonparams.data = requestValue;
                            r.HttpVerb = "POST";
                            r.Charset = "UTF-8";
                            r.AddHeader("Content-Type", "application/x-www-form-urlencoded");
                            r.AddParam("data", JsonConvert.SerializeObject(requestValue));
                            r.Path = "/api/";
                            resp = req.SynchronousRequest("dropshippingb2b.com", 443, true, r);
                            // A null response or an empty body skips that brand without setting
                            // ErrMsg, so Products can lack brands while still being non-null.
                            if (resp != null)
                            {
                                if (resp.BodyStr != string.Empty)
                                {
                                    File.WriteAllText(tempPath, resp.BodyStr);
                                    List<ProducenciItem.Row> rows = wwtClass.PrzetworzProduktyJSONXML(File.ReadAllText(tempPath));
                                    int licznik = rows.Count();
                                    if (rows != null && rows.Count > 0)
                                    {
                                        desiredResult.AddRange(rows);
                                    }
                                    File.Delete(tempPath);
                                }
                            }
                        }
                        try
                        {
                            return desiredResult;
                        }
                        catch (Exception err)
                        {
                            ErrMsg = err.Message;
                            return null;
                        }
                    }
                    else
                    {
                        ErrMsg = "Błąd komponentu Chilkat.";
                        return null;
                    }
                }
                catch (Exception err)
                {
                    ErrMsg = err.Message;
                    return null;
                }
            }

            /// <summary>
            /// All the work happens during construction. The fields are assigned first because
            /// GetProductInfo reads them, and then Products receives its result, which may be null.
            /// </summary>
            public NecessaryComponentsToBuildProduct(List<string> xProducerList, string userId, string portalId, string apiKey)
            {
                ProducersIds = xProducerList;
                _userIds = userId;
                _portalIds = portalId;
                _apiVersions = "1.1.0";
                _apiKeys = apiKey;
                Products = GetProductInfo();
            }
        }
        #endregion

        #region --Klasy--
        /// <summary>
        /// Payload serialized into the data form field. The attribute leaves id_brand out when it
        /// is null. display_attributes has no such attribute, so under the default Newtonsoft
        /// settings an unset value is written as null.
        /// </summary>
        public class requestAuth
        {
            public int uid { get; set; }
            public int pid { get; set; }
            public int lid { get; set; }
            public string key { get; set; }
            public string api_version { get; set; }
            public string request { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? id_brand { get; set; }
            public bool? display_attributes { get; set; }
        }

        public class authRequest
        {
            public requestAuth data { get; set; }
        }
        #endregion

        /// <summary>
        /// Connection test: it runs GetProducts against a fresh temp file and then deletes the
        /// file. True means a non-empty brand-list body came back. An exception from creating or
        /// deleting the temp file returns the value reached so far.
        /// </summary>
        public bool GetCheck()
        {
            bool connected = false;
            try
            {
                string temp = Path.GetTempFileName();
                connected = GetProducts(temp);
                File.Delete(temp);
            }
            catch
            {
                return connected;
            }
            return connected;
        }
    }
}
