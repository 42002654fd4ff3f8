/*
 * Talks to a PrestaShop webservice for several configurations, each keyed by an integer settings
 * number. SetAuthorizationParams adds or updates credentials in a static list. Authorize then
 * queries the shop for its shop, shop group, language and employee IDs. DoRequest sends single
 * REST calls through SendHelperREST, and DoCollectionRequest pages through list endpoints by
 * calling DoRequest repeatedly. DoRequestImage uploads product images with Chilkat. All state is
 * static and shared by callers, and the list stays null until SetAuthorizationParams runs, so that
 * call must come before any other method here.
 */
using Chilkat;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Employees;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Languages;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Shops;
using ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ShopUrls;
using ixraLio.ExtensionMethods;
using ixraLio.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops
{
    class PrestaShopREST
    {
        /// <summary>
        /// GetUrl puts this directly after the stored Url and before the resource path, so a Url
        /// ending in a slash gives Url + "api/" + resource.
        /// </summary>
        private static string Endpoint = "api/";

        /// <summary>
        /// One credential set per settings number. The ID fields stay 0 until Authorize resolves
        /// them, and DoRequest and ForceAuthorizationIfNecessary treat ShopId and LanguageId both
        /// being 0 as not yet authorized.
        /// </summary>
        private class AuthorizationShop
        {
            public string Username { get; set; }
            public string Password { get; set; }
            public string Url { get; set; }
            public int ShopId { get; set; }
            public int ShopGroupId { get; set; }
            public int LanguageId { get; set; }
            public int EmployeeId { get; set; }
            /// <summary>
            /// Lookup key: every static method finds its entry by matching this against its
            /// settings argument and takes the first match.
            /// </summary>
            public int Settings { get; set; }
            public AuthorizationShop()
            {
                Settings = 0;
                ShopId = 0;
                ShopGroupId = 0;
                LanguageId = 0;
                EmployeeId = 0;
                Username = Password = Url = String.Empty;
            }

        }
        private static List<AuthorizationShop> AuthShop { get; set; }
        public static bool LastRequestResult { get; set; }
        /// <summary>
        /// Set only by Authorize, from its first call (shop_urls); the later calls in Authorize do
        /// not update it.
        /// </summary>
        public static int LastRequestStatus { get; set; }
        public static string LastRequestResponse { get; set; }
        /// <summary>
        /// Shared error text. DoCollectionRequest clears it at the start and appends to it per
        /// page, DeserializeResponse overwrites it, and Authorize sets it when no shop matches the
        /// configured host.
        /// </summary>
        public static string ErrMsg { get; set; }

        /// <summary>
        /// Returns default(T) when there is no entry for settings, when the entry is not yet
        /// authorized, when the reply is empty or whitespace, or when deserialization fails. A verb
        /// outside the five handled ones also leaves the response empty and yields default(T).
        /// Callers therefore cannot tell these cases apart from the return value alone, and may
        /// need ErrMsg.
        /// </summary>
        public static T DoRequest<T>(int settings, string endpoint, SendHelperREST.TypeREST type, object body = null, bool isXML = false)
        {
            var xAuth = AuthShop.Where(a => a.Settings == settings).FirstOrDefault();
            if (xAuth != null)
            {
                if (xAuth.ShopId == 0 && xAuth.LanguageId == 0)
                    return default(T);
                string response = String.Empty;

                // SendHelperREST is used through static members, so the login and headers are set
                // again on every call to match the entry for this settings number.
                SendHelperREST.Login = xAuth.Username;
                SendHelperREST.Password = xAuth.Password;
                if (isXML)
                {
                    SendHelperREST.SetHeader("Content-Type", "application/xml");
                    SendHelperREST.SetHeader("Accept", "application/xml");
                }
                else
                {
                    SendHelperREST.SetHeader("Content-Type", "application/json");
                    SendHelperREST.SetHeader("Accept", "application/json");
                }

                // GET and DELETE send no body. The body argument is only serialized for POST, PUT
                // and PATCH, in the same format (XML or JSON) as the headers.
                if (type == SendHelperREST.TypeREST.GET)
                    response = SendHelperREST.GET(GetUrl(settings, endpoint, isXML), true, true, "", 0);
                else if (type == SendHelperREST.TypeREST.DELETE)
                    response = SendHelperREST.DELETE(GetUrl(settings, endpoint, isXML), true, true, "", 0);
                else if (type == SendHelperREST.TypeREST.POST)
                    response = SendHelperREST.POST(GetUrl(settings, endpoint, isXML), isXML ? SendHelperREST.Type.XML : SendHelperREST.Type.JSON, SerializeRequest(body, isXML), "utf-8", true, true, "", 0);
                else if (type == SendHelperREST.TypeREST.PUT)
                    response = SendHelperREST.PUT(GetUrl(settings, endpoint, isXML), isXML ? SendHelperREST.Type.XML : SendHelperREST.Type.JSON, SerializeRequest(body, isXML), "utf-8", true, true, "", 0);
                else if (type == SendHelperREST.TypeREST.PATCH)
                    response = SendHelperREST.PATCH(GetUrl(settings, endpoint, isXML), isXML ? SendHelperREST.Type.XML : SendHelperREST.Type.JSON, SerializeRequest(body, isXML), "utf-8", true, true, "", 0);

                if (!String.IsNullOrWhiteSpace(response))
                    return DeserializeResponse<T>(response, isXML);
                return default(T);
            }
            return default(T);
        }

        /// <summary>
        /// Sends every image in the list in one multipart POST to the images/products resource of
        /// the first image's product. It returns the image id parsed from the XML reply, or 0.
        /// errMsg is set only when Chilkat returns no response. The list must hold at least one
        /// item, because the path reads the first item's po_Produkt.
        /// </summary>
        public static int DoRequestImage(string url, List<Interface.Obrazki.HTTP.zdjecie> zdjecia, string apiKey, out string errMsg, out string response)
        {
            int resultID = 0;
            errMsg = String.Empty;
            response = String.Empty;
            var uri = new Uri(url);

            HttpRequest req = new HttpRequest();
            int index = 0;
            foreach (var item in zdjecia)
            {
                // Threshold in bytes compared with po_Size. For example, po_Size "2048000" exceeds
                // it, so the bytes go through makeMiniatura2. An unparsable po_Size leaves
                // fileSize at 0, so that image is sent unchanged.
                var maxFileSize = 1024000;
                decimal fileSize = 0;
                decimal.TryParse(item.po_Size, out fileSize);
                if (fileSize > maxFileSize)
                {
                    // A zero limit is replaced by 800 before the call; the value is also written
                    // back onto the item.
                    if(item.imgRozmiarMax == 0)
                    {
                        item.imgRozmiarMax = 800;
                    }

                    item.imgByte = SellyAPI.makeMiniatura2(item.imgByte, item.imgRozmiarMax, item.TypeImageMax);
                }
                var fileName = item.po_Nazwa;
                // The extension is chosen by lowercased MIME type, so "IMAGE/PNG" also gets
                // ".png". Other MIME types leave the name without an extension.
                if ("image/jpeg" == item.po_MIME.ToLower())
                    fileName += ".jpg";
                else if ("image/gif" == item.po_MIME.ToLower())
                    fileName += ".gif";
                else if ("image/png" == item.po_MIME.ToLower())
                    fileName += ".png";
                // Every part is added under the field name "image", and index only counts the
                // items.
                req.AddBytesForUpload(string.Format("image", index.ToString()), fileName, item.imgByte);
                index++;
            }
            req.Charset = "UTF-8";
            req.HttpVerb = "POST";
            req.ContentType = "multipart/form-data";
            // The base URL's path, trimmed of slashes, comes first. Example: path "/shop/" and
            // product 15 give "shop/api/images/products/15"; a URL with no path gives
            // "/api/images/products/15".
            req.Path = string.Format("{0}/{1}/images/products/{2}", uri.AbsolutePath.Trim('/'), Endpoint.Trim('/'), zdjecia.FirstOrDefault().po_Produkt);

            Chilkat.Http http = new Http();

            // Nothing is sent unless the Chilkat unlock succeeds. If it fails, the method returns
            // 0 with both out strings empty.
            if (ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE"))
            {
                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                http.BasicAuth = true;
                // The API key is the Basic auth user name, and no password is set.
                http.Login = apiKey;
                http.UseIEProxy = true;
                http.UserAgent = webserwisy.UserAgent;
                // TLS is used whenever the URL text contains "https" anywhere, and host and port
                // come from the parsed Uri.
                var respBin = http.SynchronousRequest(uri.Host, uri.Port, url.Contains("https") ? true : false, req);

                if (respBin != null)
                {
                    response = respBin.BodyStr;

                    // The reply is read as XML. DeserializeResponse may also write the static
                    // ErrMsg from an errors block, which is separate from the errMsg out
                    // parameter.
                    var result = DeserializeResponse<Definitions.PrestaShopREST.ImagesProducts.prestashop>(response, true);
                    if (result != null && result.image != null)
                        resultID = result.image.id;
                }
                else
                {
                    resultID = 0;
                    errMsg = http.LastErrorText;
                }
            }
            return resultID;
        }

        /// <summary>
        /// TOne is the envelope type returned per page, and resourceName names its property holding
        /// the items; each item is cast to TTwo. Pages are requested as limit=start,count with
        /// count 200, for example 0,200 then 200,200, and every page gets the additionalParameters.
        /// Items already collected are returned even if a later page fails.
        /// </summary>
        public static List<TTwo> DoCollectionRequest<TOne, TTwo>(int settings, string endpoint, string resourceName, SendHelperREST.TypeREST type, Dictionary<string, string> additionalParameters = null, bool isXML = false)
        {
            List<TTwo> result = new List<TTwo>();
            ErrMsg = string.Empty;
            try
            {
                int limitStart = 0;
                int limitStop = 200;
                int resourceCount = 0;
                do
                {
                    // Reset per page so that a failed or null page ends the loop. An exception
                    // thrown after the count is read, such as a failed cast, still lets the next
                    // page run.
                    resourceCount = 0;
                    try
                    {
                        string url = endpoint;
                        if (!url.Contains("limit"))
                        {
                            url = StringExtensions.AddGetParameter(url, "limit", string.Format("{0},{1}", limitStart, limitStop));
                        }
                        if (additionalParameters != null)
                        {
                            foreach (var act in additionalParameters)
                            {
                                url = StringExtensions.AddGetParameter(url, act.Key, act.Value);
                            }
                        }

                        TOne objectResult = DoRequest<TOne>(settings, url, type, null, isXML);
                        if (objectResult != null)
                        {
                            // The property is looked up by reflection. A missing property makes
                            // the result null, so the next step throws; the exception is caught
                            // below and its message is appended to ErrMsg.
                            var value = objectResult.GetType().GetProperty(resourceName).GetValue(objectResult, null) as System.Collections.ICollection;
                            resourceCount = value.Count;
                            foreach (TTwo attribute in value)
                            {
                                result.Add(attribute);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        if (!String.IsNullOrWhiteSpace(ErrMsg))
                            ErrMsg += Environment.NewLine;
                        ErrMsg += e.Message;
                    }

                    // The offset moves by one page size. The loop stops at the first page that
                    // yields no items, or after one page when the endpoint gives its own limit.
                    limitStart += limitStop;
                }
                while (resourceCount > 0 && !endpoint.Contains("limit"));
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
            }
            return result;
        }

        /// <summary>
        /// Returns an empty string when no entry exists. XML requests get plain concatenation,
        /// while JSON requests get output_format=JSON added through AddGetParameter.
        /// </summary>
        private static string GetUrl(int settings, string invoke = "", bool isXML = false)
        {
            var xAuth = AuthShop.Where(a => a.Settings == settings).FirstOrDefault();
            if (xAuth != null)
            {
                if (isXML)
                    return $"{xAuth.Url}{Endpoint + invoke}";
                return $"{$"{xAuth.Url}{Endpoint + invoke}".AddGetParameter("output_format", "JSON")}";
            }
            else
                return String.Empty;
        }

        /// <summary>
        /// In XML mode the reply is first parsed as an error envelope, then as T, and a failed
        /// parse of T tries the envelope again. In JSON mode every exception is swallowed and
        /// ErrMsg is left unchanged. ErrMsg is never cleared here, so a message from an earlier
        /// call can remain.
        /// </summary>
        protected static T DeserializeResponse<T>(string response, bool isXML = false)
        {
            T result = default(T);

            if (isXML)
            {
                try
                {
                    try
                    {
                        var errorResponse = ConversionHelper.XMLStringToObject<Definitions.PrestaShopREST.Errors.prestashop>(response);
                        // A reply without error entries leaves ErrMsg as it was. The retry in the
                        // general catch below also writes when the list is empty, setting ErrMsg
                        // to an empty string.
                        if (errorResponse != null && errorResponse.errors != null && errorResponse.errors.Count > 0)
                        {
                            ErrMsg = String.Join(Environment.NewLine, errorResponse.errors.Select(a => a.message));
                        }
                    }
                    catch
                    {

                    }
                    result = ConversionHelper.XMLStringToObject<T>(response);
                }
                catch (XmlException e)
                {
                    // The raw response text is kept in the message after the exception text, on a
                    // new line.
                    ErrMsg = string.Format("Błąd przy serializacji. Opis: {0}{1}{2}", e.Message, Environment.NewLine, response);
                }
                catch (Exception)
                {
                    try
                    {
                        var errorResponse = ConversionHelper.XMLStringToObject<Definitions.PrestaShopREST.Errors.prestashop>(response);
                        if (errorResponse != null && errorResponse.errors != null)
                        {
                            ErrMsg = String.Join(Environment.NewLine, errorResponse.errors.Select(a => a.message));
                        }
                    }
                    catch(Exception eError)
                    {
                        ErrMsg = string.Format("Błąd przy serializacji. Opis: {0}{1}{2}", eError.Message, Environment.NewLine, response);
                    }
                }
            }
            else
            {
                try
                {
                    result = JsonConvert.DeserializeObject<T>(response);
                }
                catch (JsonSerializationException)
                {
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// XML bodies are written by XmlSerializer into memory and decoded as UTF-8. A null object
        /// throws in XML mode, while in JSON mode it serializes to "null".
        /// </summary>
        protected static string SerializeRequest(object @object, bool isXML = false)
        {
            if (isXML)
            {
                var xmlser = new XmlSerializer(@object.GetType());
                string result = "";

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;

                using (var ms = new MemoryStream())
                {
                    using (XmlWriter writer = XmlWriter.Create(ms))
                    {
                        xmlser.Serialize(writer, @object);
                        result = Encoding.UTF8.GetString(ms.ToArray());
                    }
                }

                // If the bytes start with the UTF-8 preamble, the decoded text starts with U+FEFF,
                // and that character is removed so the body begins with the XML declaration.
                if (result.StartsWith(Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble())))
                    result = result.Remove(0, Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble()).Length);

                return result;
            }
            else
                return JsonConvert.SerializeObject(@object);
        }

        /// <summary>
        /// Runs four XML GETs in order: shop_urls, shops, languages and employees. Each uses the
        /// stored username and an empty password. It returns false when the first call is not
        /// status 200, when no shop URL matches the host, or when no language is found. Otherwise
        /// it returns true once LanguageId is set, even if the employee lookup finds nothing.
        /// </summary>
        public static bool Authorize(int settings)
        {
            var xAuth = AuthShop.Where(a => a.Settings == settings).FirstOrDefault();
            if (xAuth != null)
            {
                var response = SendHelper.DoRequest(GetUrl(settings, "shop_urls?display=full", true), true, xAuth.Username, "");
                LastRequestResponse = response;
                LastRequestStatus = SendHelper.LastStatusCode;
                if (200 == SendHelper.LastStatusCode)
                {
                    var result = DeserializeResponse<Definitions.PrestaShopREST.ShopUrls.prestashop>(response, true);
                    if (result != null && result.shop_urls != null)
                    {
                        foreach (Definitions.PrestaShopREST.ShopUrls.prestashopShop_url item in result.shop_urls)
                        {
                            var url = new Uri(xAuth.Url);
                            // Only the host of the configured Url is compared with each domain,
                            // and the last matching entry wins. A domain stored with a different
                            // prefix or with a port does not match.
                            if (url.Host == item.domain)
                                xAuth.ShopId = item.id_shop.Value;
                        }
                    }

                    if (xAuth.ShopId > 0)
                    {
                        response = SendHelper.DoRequest(GetUrl(settings, "shops?display=full", true), true, xAuth.Username, "");
                        var shopList = DeserializeResponse<Definitions.PrestaShopREST.Shops.prestashop>(response, true);
                        if (shopList != null && shopList.shops != null)
                        {
                            var shop = shopList.shops.Where(a => a.id == xAuth.ShopId).FirstOrDefault();
                            if (shop != null)
                                xAuth.ShopGroupId = shop.id_shop_group;
                        }
                    }

                    // Checked again separately, so a failed shop group lookup does not stop the
                    // language step.
                    if (xAuth.ShopId > 0)
                    {
                        response = SendHelper.DoRequest(GetUrl(settings, "languages?display=full", true), true, xAuth.Username, "");
                        var languageList = DeserializeResponse<Definitions.PrestaShopREST.Languages.prestashop>(response, true);
                        if (languageList != null && languageList.languages != null)
                        {
                            // A language with ISO code "pl" is preferred; otherwise the first
                            // language returned is used.
                            var language = languageList.languages.Where(a => a.iso_code.ToLower() == "pl").FirstOrDefault();
                            if (language == null)
                                language = languageList.languages.FirstOrDefault();

                            if (language != null)
                            {
                                xAuth.LanguageId = language.id;
                                response = SendHelper.DoRequest(GetUrl(settings, "employees?display=full", true), true, xAuth.Username, "");
                                var employeeList = DeserializeResponse<Definitions.PrestaShopREST.Employees.prestashop>(response, true);
                                if (employeeList != null && employeeList.employees != null && employeeList.employees.Count > 0)
                                {
                                    // The first employee in the list is taken; an empty list
                                    // leaves EmployeeId at 0 and still returns true.
                                    xAuth.EmployeeId = employeeList.employees.FirstOrDefault().id;
                                }
                                return true;
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    else
                    {
                        ErrMsg = $"Licencja nie jest zbieżna z konfiguracją sklepu. Prosimy o podanie licencji zbieżnej z konfiguracją sklepu.";
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds or updates the entry for settings and creates the list on first use. Updating an
        /// existing entry keeps the IDs resolved earlier, so DoRequest and
        /// ForceAuthorizationIfNecessary will not authorize it again.
        /// </summary>
        public static void SetAuthorizationParams(string username, string password, string url, int settings)
        {
            if (AuthShop == null)
                AuthShop = new List<AuthorizationShop>();
            var xAuth = AuthShop.Where(a => a.Settings == settings).FirstOrDefault();
            if (xAuth != null)
            {
                xAuth.Url = url;
                xAuth.Username = username;
                xAuth.Password = password;
            }
            else
            {
                AuthShop.Add(new AuthorizationShop()
                {
                    Username = username,
                    Password = password,
                    Settings = settings,
                    Url = url
                });
            }
        }

        /// <summary>
        /// The result of Authorize is ignored. A failed attempt leaves both IDs at 0, so the next
        /// call tries again.
        /// </summary>
        public static void ForceAuthorizationIfNecessary(int settings)
        {
            var xAuth = AuthShop.Where(a => a.Settings == settings).FirstOrDefault();
            if (xAuth != null)
            {
                if (xAuth.ShopId == 0 && xAuth.LanguageId == 0)
                    Authorize(settings);
            }
        }

        /// <summary>
        /// Returns 0 both when no entry exists and when Authorize has not resolved the value; the
        /// other getters below follow the same rule.
        /// </summary>
        public static int GetShopId(int settings)
        {
            var xAuth = AuthShop.Where(a => a.Settings == settings).FirstOrDefault();
            if (xAuth != null)
            {
                return xAuth.ShopId;
            }
            return 0;
        }

        public static int GetShopGroupId(int settings)
        {
            var xAuth = AuthShop.Where(a => a.Settings == settings).FirstOrDefault();
            if (xAuth != null)
            {
                return xAuth.ShopGroupId;
            }
            return 0;
        }

        public static int GetLanguageId(int settings)
        {
            var xAuth = AuthShop.Where(a => a.Settings == settings).FirstOrDefault();
            if (xAuth != null)
            {
                return xAuth.LanguageId;
            }
            return 0;
        }

        public static int GetEmployeeId(int settings)
        {
            var xAuth = AuthShop.Where(a => a.Settings == settings).FirstOrDefault();
            if (xAuth != null)
            {
                return xAuth.EmployeeId;
            }
            return 0;
        }
    }
}
