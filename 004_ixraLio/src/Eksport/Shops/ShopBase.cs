using System;
using ixraLio.Eksport.Shops.Definitions;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using ixraLio.ExtensionMethods;
using ixraLio.Eksport.Interface.Obrazki.HTTP;
using Newtonsoft.Json.Linq;
using ChilkatHttp = Chilkat.Http;
using ChilkatHttpRequest = Chilkat.HttpRequest;
using ChilkatHttpResponse = Chilkat.HttpResponse;
using ChilkatZip = Chilkat.Zip;

namespace ixraLio.Eksport.Shops
{
    class SkyShop
    {
        private const string ChilkatUnlockCode = "CHILKAT-UNLOCK-CODE-PLACEHOLDER";

        /// <summary>
        /// Zapamiętuje ostatni status kod otrzymany w odpowiedzi serwera.
        /// </summary>
        public int LastStatusCode
        {
            get;
            set;
        }

        /// <summary>
        /// Tekst ostatnio wystąpiły błąd.
        /// </summary>
        public string LastError
        {
            get;
            set;
        }

        /// <summary>
        /// Czy operacja ma w wygodzie czekać, jeżeli wywołanie przekracza dopuszczalną ilość limitów.
        /// </summary>
        public bool ExtendWaitingTime;

        /// <summary>
        /// Parametry pojedyńczego zapytania
        /// </summary>
        public class Params
        {

            public string paramName
            {
                get;
                set;
            }

            public string paramValue
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Informacja o liczbie requestów w bieżącej minucie.
        /// </summary>
        [System.Reflection.Obfuscation]
        public class LastReq
        {
            public int Count
            {
                get;
                set;
            }

            public int Second
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Czy stosować proxy IE.
        /// </summary>
        static bool UseIEProxy = true;

        /// <summary>
        /// Czy ma być opóźnienie minutowe przy wywołaniu requestu. Konieczne przy wystawianiu/edycji ofert allegro.
        /// </summary>
        public bool SleepBetweenRequests = true;

        private string ConnStr = string.Empty;

        public SkyShop(string connStr)
        {
            ConnStr = connStr;
            LastStatusCode = 0;
            LastError = string.Empty;
        }

        /// <summary>
        /// Zapisanie informacji o ostatniej wysłanej requescie.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="ConnStr"></param>
        private LastReq SaveRequest(string url, string ConnStr)
        {
            LastReq result = new LastReq()
            {
                Count = 0,
                Second = 0
            };
            // Any database failure is swallowed and the zeroed result is returned. The request
            // then goes out without throttling instead of failing.
            try
            {
                using (var db = new DataNew.ModelERP(ConnStr))
                {
                    var now = DateTime.Now;
                    // The call is logged before counting, so the count taken next already includes
                    // this request.
                    db.BulkInsert(new List<DataNew.request>()
                    {
                        new DataNew.request()
                        {
                            req_Date = now,
                            req_Key = url
                        }
                    });

                    // The count window opens at the start of the current clock minute rather than
                    // reaching 60 seconds back, so at 10:15:59 only calls made after 10:15:00
                    // count.
                    DateTime compareDate = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);

                    // Counting is done per exact url string, so the same endpoint called with
                    // different query strings is counted under separate keys.
                    result.Count = db.requests.Where(a => a.req_Key == url && a.req_Date > compareDate).Count();

                    if (result.Count > 0)
                    {
                        // Second holds the seconds part of the newest logged call in this minute.
                        // The wait below uses it, so it stays 0 when nothing matches.
                        result.Second = db.requests.Where(a => a.req_Key == url && a.req_Date > compareDate).Max(a => a.req_Date).Second;
                    }

                    if (result.Count > 55)
                    {
                        // Wait until the next minute starts, plus a 3-second margin: with the
                        // newest call at second 20 that is (60 - 20 + 3) * 1000 = 43000 ms. This
                        // only runs when more than 55 calls to this url were logged since the
                        // minute began, so the per-minute limit is kept with a small reserve.
                        System.Threading.Thread.Sleep((60 - result.Second + 3) * 1000);
                    }
                }
            }
            catch (Exception)
            {

            }
            return result;
        }

        /// <summary>
        /// Wykonywanie requestu
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string DoRequest(string url, bool basic = false, string login = "", string password = "")
        {
            SaveRequest(url, ConnStr);

            //  Use a Chilkat object instance to access the various methods and properties of the 
            //  Chilkat HTTP API.
            ChilkatHttp http = new ChilkatHttp();

            // Every call creates a new Chilkat object and unlocks it. If the unlock fails, no
            // request is made and only an empty string comes back.
            if (ChilkatUnlock.UnlockComponent(ChilkatUnlockCode))
            {
                http.UrlDecode("utf-8");

                //  This requests will be configured to automatically follow HTTP redirects that might be returned
                //  by the server.  We'll leave this "FollowRedirects" property = true.
                http.FollowRedirects = true;
                http.BasicAuth = true;

                //  Can be used to set the User-Agent MIME header that gets added
                //  to HTTP requests
                http.UserAgent = ixraLio.webserwisy.UserAgent;

                http.UseIEProxy = UseIEProxy;
                if (ExtendWaitingTime)
                {
                    // The longer read timeout is only set when ExtendWaitingTime is true;
                    // otherwise the library default applies.
                    http.ReadTimeout = 600;
                }

                if (basic)
                {
                    http.Login = login;
                    http.Password = password;
                }

                //  In this case, we only expect to receive text.
                string str = http.QuickGetStr(url);

                LastError = http.LastErrorText;
                LastStatusCode = http.LastStatus;

                return str;
            }
            else
            {
                return string.Empty;
            }
        }

        public string DoRequest(string url, bool sleep, bool @protected)
        {
            SaveRequest(url, ConnStr);

            // Chilkat HTTP object
            ChilkatHttp http = new ChilkatHttp();

            if (ChilkatUnlock.UnlockComponent(ChilkatUnlockCode))
            {
                http.UrlDecode("utf-8");

                // This requests will be configured to automatically follow HTTP redirects that might be returned
                // by the server.  We'll leave this "FollowRedirects" property = true.
                http.FollowRedirects = true;
                http.BasicAuth = false;

                // Can be used to set the User-Agent MIME header that gets added to HTTP requests
                http.UserAgent = ixraLio.webserwisy.UserAgent;

                // A protected call never goes through the IE proxy, whatever the static setting.
                // The sleep flag is not read here.
                if (@protected) http.UseIEProxy = false;
                else http.UseIEProxy = UseIEProxy;

                // In this case, we only expect to receive text.
                string str = http.QuickGetStr(url);

                LastError = http.LastErrorText;
                LastStatusCode = http.LastStatus;

                return str;
            }
            else
            {
                return string.Empty;
            }
        }
        public T DoRequest<T>(string url, bool sleep, bool @protected)
        {
            T result = default(T);
            var resposne = DoRequest(url, sleep, @protected);

            try
            {
                // Deserialization errors are swallowed, so both an unparsable body and a failed
                // request give default(T).
                result = JsonConvert.DeserializeObject<T>(resposne);
            }
            catch { }

            return result;
        }


        public bool DoRequest(string url, string path, bool basic = false, string login = "", string password = "")
        {
            SaveRequest(url, ConnStr);

            //  Use a Chilkat object instance to access the various methods and properties of the 
            //  Chilkat HTTP API.
            ChilkatHttp http = new ChilkatHttp();

            if (ChilkatUnlock.UnlockComponent(ChilkatUnlockCode))
            {
                http.UrlDecode("utf-8");

                //  This requests will be configured to automatically follow HTTP redirects that might be returned
                //  by the server.  We'll leave this "FollowRedirects" property = true.
                http.FollowRedirects = true;
                http.BasicAuth = true;

                //  Can be used to set the User-Agent MIME header that gets added
                //  to HTTP requests
                http.UserAgent = ixraLio.webserwisy.UserAgent;

                http.UseIEProxy = UseIEProxy;
                if (ExtendWaitingTime)
                {
                    http.ReadTimeout = 600;
                }

                if (basic)
                {
                    http.Login = login;
                    http.Password = password;
                }

                // Returns true only when the download finished. Status and error text are stored
                // either way.
                bool fileDownload = http.Download(url, path);

                LastStatusCode = http.LastStatus;
                LastError = http.LastErrorText;

                return fileDownload;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Wykonywanie requestu
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string DoRequest(string url, List<Params> LParams)
        {
            SaveRequest(url, ConnStr);

            ChilkatHttpRequest r = new ChilkatHttpRequest();

            foreach (var l in LParams)
            {
                r.AddParam(l.paramName, l.paramValue);
            }
            r.Charset = "UTF-8";

            //  Use a Chilkat object instance to access the various methods and properties of the 
            //  Chilkat HTTP API.
            ChilkatHttp http = new ChilkatHttp();

            if (ChilkatUnlock.UnlockComponent(ChilkatUnlockCode))
            {
                http.UrlDecode("utf-8");

                //  This requests will be configured to automatically follow HTTP redirects that might be returned
                //  by the server.  We'll leave this "FollowRedirects" property = true.
                http.FollowRedirects = true;

                //  This HTTP request may be authenticated based on HTTP Basic or Digest authentication.
                http.BasicAuth = true;

                //  Can be used to set the User-Agent MIME header that gets added
                //  to HTTP requests
                http.UserAgent = ixraLio.webserwisy.UserAgent;

                http.UseIEProxy = UseIEProxy;

                ChilkatHttpResponse resp = http.PostUrlEncoded(url, r);
                // A null response means the request failed; LastStatusCode is then set to 0 so
                // callers can tell no status was received.
                if (resp != null)
                {
                    LastStatusCode = resp.StatusCode;
                    return resp.BodyStr;
                }
                else
                {
                    LastStatusCode = 0;
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Wykonywanie requestu
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string DoRequest(string url, List<Params> LParams, List<Params> lHeader)
        {
            SaveRequest(url, ConnStr);

            ChilkatHttpRequest r = new ChilkatHttpRequest();

            // Headers are added before form parameters. Both lists must be non-null.
            foreach (var l in lHeader)
            {
                r.AddHeader(l.paramName, l.paramValue);
            }
            foreach (var l in LParams)
            {
                r.AddParam(l.paramName, l.paramValue);
            }
            r.Charset = "UTF-8";

            //  Use a Chilkat object instance to access the various methods and properties of the 
            //  Chilkat HTTP API.
            ChilkatHttp http = new ChilkatHttp();

            if (ChilkatUnlock.UnlockComponent(ChilkatUnlockCode))
            {
                http.UrlDecode("utf-8");

                //  This requests will be configured to automatically follow HTTP redirects that might be returned
                //  by the server.  We'll leave this "FollowRedirects" property = true.
                http.FollowRedirects = true;

                //  This HTTP request may be authenticated based on HTTP Basic or Digest authentication.
                http.BasicAuth = true;

                http.UseIEProxy = UseIEProxy;

                // Can be used to set the User-Agent MIME header that gets added to HTTP requests
                http.UserAgent = ixraLio.webserwisy.UserAgent;

                ChilkatHttpResponse resp = http.PostUrlEncoded(url, r);
                if (resp != null)
                {
                    LastStatusCode = resp.StatusCode;
                    return resp.BodyStr;
                }
                else
                {
                    LastStatusCode = 0;
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Wykonywanie requestu
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public bool DoRequest(string url, List<Params> LParams, string path)
        {
            SaveRequest(url, ConnStr);

            ChilkatHttpRequest r = new ChilkatHttpRequest();

            foreach (var l in LParams)
            {
                r.AddParam(l.paramName, l.paramValue);
            }
            r.Charset = "UTF-8";

            //  Use a Chilkat object instance to access the various methods and properties of the 
            //  Chilkat HTTP API.
            ChilkatHttp http = new ChilkatHttp();

            if (ChilkatUnlock.UnlockComponent(ChilkatUnlockCode))
            {
                http.UrlDecode("utf-8");

                //  This requests will be configured to automatically follow HTTP redirects that might be returned
                //  by the server.  We'll leave this "FollowRedirects" property = true.
                http.FollowRedirects = true;

                //  This HTTP request may be authenticated based on HTTP Basic or Digest authentication.
                http.BasicAuth = true;

                http.UseIEProxy = UseIEProxy;

                //  Can be used to set the User-Agent MIME header that gets added
                //  to HTTP requests
                http.UserAgent = ixraLio.webserwisy.UserAgent;

                http.ConnectTimeout = 9999;
                http.ReadTimeout = 9999;

                ChilkatHttpResponse resp = http.PostUrlEncoded(url, r);

                // Timeouts are raised for large downloads. On failure the error goes to
                // SendHelper.LastError, not to this instance.
                if (resp != null && resp.LastMethodSuccess)
                    return resp.SaveBodyBinary(path);
                else
                    SendHelper.LastError = resp != null ? resp.LastErrorText : http.LastErrorText;

                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Wykonywanie requestu
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public bool DoRequest(string url, zdjecie zdjecie, int productId, string authUser, out string errMsg)
        {
            SaveRequest(url, ConnStr);

            bool result = true;

            errMsg = string.Empty;
            // The Uri supplies host and port for SynchronousRequest, and the path is fixed to
            // "api/", so any path in url is ignored. An invalid url throws here.
            Uri adres = new Uri(url);

            Chilkat.HttpRequest oHttpReq = new Chilkat.HttpRequest();
            oHttpReq.AddBytesForUpload("images[0]", zdjecie.po_Nazwa, zdjecie.imgByte);
            oHttpReq.AddParam("productID", zdjecie.po_Produkt);
            oHttpReq.AddParam("function", "addImagesToProduct");
            oHttpReq.AddParam("APIkey", authUser);
            oHttpReq.AddParam("format", "xml");
            if (zdjecie.glowne)
            {
                oHttpReq.AddParam("mainImg", zdjecie.po_Nazwa);//czy ma być ustawione na główne zdjęcie, jeżeli tak to ma zawierać nazwę głównego obrazka: np. aa.jpg
            }
            oHttpReq.Charset = "UTF-8";
            oHttpReq.HttpVerb = "POST";
            oHttpReq.ContentType = "multipart/form-data";
            oHttpReq.Path = "api/";

            Chilkat.Http http = new Chilkat.Http();
            if (ChilkatUnlock.UnlockComponent(ChilkatUnlockCode))
            {
                http.UrlDecode("utf-8");

                //  This requests will be configured to automatically follow HTTP redirects that might be returned
                //  by the server.  We'll leave this "FollowRedirects" property = true.
                http.FollowRedirects = true;

                //  This HTTP request may be authenticated based on HTTP Basic or Digest authentication.
                http.BasicAuth = true;

                http.UseIEProxy = UseIEProxy;

                // Can be used to set the User-Agent MIME header that gets added to HTTP requests
                http.UserAgent = ixraLio.webserwisy.UserAgent;

                // TLS is chosen by whether the url contains "https" anywhere, not by its scheme.
                Chilkat.HttpResponse oResp = http.SynchronousRequest(adres.Host, adres.Port, url.Contains("https") ? true : false, oHttpReq);
                if (oResp == null)
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Wykonywanie requestu
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public bool DoRequest(string url, List<zdjecie> zdjecia, string authUser, out string errMsg, out string response)
        {
            SaveRequest(url, ConnStr);

            bool result = true;

            errMsg = string.Empty;
            response = string.Empty;
            Uri adres = new Uri(url);

            Chilkat.HttpRequest oHttpReq = new Chilkat.HttpRequest();
            int licznik = 0;
            foreach (var zdjecie in zdjecia)
            {
                zdjecie.SpecialCharactersReplace(zdjecie.po_Nazwa);
                string nazwa = zdjecie.po_Nazwa;
                // The extension is added from the MIME type. Other types are uploaded under the
                // bare name, and a null po_MIME throws.
                if ("image/jpeg" == zdjecie.po_MIME.ToLower())
                {
                    nazwa += ".jpg";
                }
                else if ("image/gif" == zdjecie.po_MIME.ToLower())
                {
                    nazwa += ".gif";
                }
                else if ("image/png" == zdjecie.po_MIME.ToLower())
                {
                    nazwa += ".png";
                }
                // Files get consecutive indexes images[0], images[1] and so on, in list order.
                oHttpReq.AddBytesForUpload(string.Format("images[{0}]", licznik.ToString()), nazwa, zdjecie.imgByte);
                if (zdjecie.glowne)
                {
                    // mainImg gets the name with the extension so it matches an uploaded file
                    // name. If several images are marked, several mainImg params are sent.
                    oHttpReq.AddParam("mainImg", nazwa);//czy ma być ustawione na główne zdjęcie, jeżeli tak to ma zawierać nazwę głównego obrazka: np. aa.jpg
                }
                licznik += 1;
            }
            // The product id comes from the first image only. An empty list throws here, after
            // SaveRequest has already logged the call.
            oHttpReq.AddParam("productID", zdjecia.FirstOrDefault().po_Produkt);
            oHttpReq.AddParam("function", "addImagesToProduct");
            oHttpReq.AddParam("APIkey", authUser);
            oHttpReq.AddParam("format", "xml");
            oHttpReq.Charset = "UTF-8";
            oHttpReq.HttpVerb = "POST";
            oHttpReq.ContentType = "multipart/form-data";
            oHttpReq.Path = "api/";

            Chilkat.Http http = new Chilkat.Http();
            if (ChilkatUnlock.UnlockComponent(ChilkatUnlockCode))
            {
                http.UrlDecode("utf-8");

                //  This requests will be configured to automatically follow HTTP redirects that might be returned
                //  by the server.  We'll leave this "FollowRedirects" property = true.
                http.FollowRedirects = true;

                //  This HTTP request may be authenticated based on HTTP Basic or Digest authentication.
                http.BasicAuth = true;

                http.UseIEProxy = UseIEProxy;

                // Can be used to set the User-Agent MIME header that gets added to HTTP requests
                http.UserAgent = ixraLio.webserwisy.UserAgent;

                Chilkat.HttpResponse oResp = http.SynchronousRequest(adres.Host, adres.Port, url.Contains("https") ? true : false, oHttpReq);

                // Only a null response counts as failure. An HTTP error status still returns true,
                // with its body in response.
                if (oResp == null)
                {
                    result = false;
                    errMsg = http.LastErrorText;
                }
                else
                {
                    response = oResp.BodyStr;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

    }

    class Wayfair
    {
        /// <summary>
        /// Wartość do porównania z ustawieniami - wymusi wygenerowanie tokena dostępu w przypadku niepasującej wartości.
        /// </summary>
        static int Setting
        {
            get;
            set;
        }

        /// <summary>
        /// Przechowuje informację o ostatnim błędzie.
        /// </summary>
        public static string ErrMsg
        {
            get;
            set;
        }

        /// <summary>
        /// Token autoryzacyjny do żądań kierowanych do Wayfair.
        /// </summary>
        static string AccessToken
        {
            get;
            set;
        }

        /// <summary>
        /// Czas, gdy token dostępu wygaśnie.
        /// </summary>
        static DateTime TokenExpireTime
        {
            get;
            set;
        }

        /// <summary>
        /// Określa, czy proces autoryzacji zakończył się pozytywnie.
        /// </summary>
        public static bool IsAuthorized
        {
            get
            {
                if (!isAuthorized)
                    return false;

                // A token counts as valid only before its shortened expiry time. Once that passes,
                // the next DoRequest logs in again.
                return (TokenExpireTime > DateTime.Now);
            }
        }

        /// <summary>
        /// ID klienta.
        /// </summary>
        static string Username
        {
            get;
            set;
        }

        /// <summary>
        /// Secret (tajny).
        /// </summary>
        static string Password
        {
            get;
            set;
        }

        /// <summary>
        /// URL, na który ma być kierowany request o zasóby.
        /// </summary>
        static string Url
        {
            get;
            set;
        }

        /// <summary>
        /// Endpoint do żądań - to, co jest dopisywane po {domena}.
        /// </summary>
        static string Endpoint = "webapi/rest/";

        /// <summary>
        /// Określa, czy operacja ostatniego żądania zakończyła się pozytywnie.
        /// </summary>
        public static bool LastRequestResult
        {
            get;
            set;
        }

        /// <summary>
        /// Przechowuje odpowiedź z ostatniego żadania.
        /// </summary>
        public static string LastRequestResponse
        {
            get;
            set;
        }

        /// <summary>
        /// Przechowuje parsowany komunikat z ostatniego żądania, jeżeli był błędem.
        /// </summary>
        public static Definitions.Wayfair.ErrorDefinition LastErrorOccurred
        {
            get;
            set;
        }

        /// <summary>
        /// Przechowuje kod statusu HTTP z ostatniej wykonywanej operacji.
        /// </summary>
        public static int LastStatusCode
        {
            get;
            set;
        }

        static bool isAuthorized = false;

        static string GetHeaderField(string header, string fieldName)
        {
            // Header lines are split on the platform newline only. A line such as "Date: 10:15:00"
            // holds more than one colon, fails the two-part test and is skipped. The first
            // occurrence of a name wins, and lookup is case-sensitive.
            var fields = header.Replace(Environment.NewLine, "~").Split('~');
            Dictionary<string, string> dict = new Dictionary<string, string>();

            foreach (string field in fields)
            {
                var nf = field.Split(':');
                if (nf.Count() == 2 && dict.Where(a => a.Key == nf[0].Trim()).Count() == 0)
                {
                    dict.Add(nf[0].Trim(), nf[1].Trim());
                }
            }

            if (dict.ContainsKey(fieldName))
            {
                return dict[fieldName];
            }

            return string.Empty;
        }

        public static T DoRequestUni<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            string response = string.Empty;
            if (type == SendHelperREST.TypeREST.GET)
            {
                response = SendHelperREST.GET(endpoint, true, true);
            }
            else if (type == SendHelperREST.TypeREST.DELETE)
            {
                response = SendHelperREST.DELETE(endpoint, true, true);
            }
            else if (type == SendHelperREST.TypeREST.POST)
            {
                response = SendHelperREST.POST(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
            }
            else if (type == SendHelperREST.TypeREST.PUT)
            {
                response = SendHelperREST.PUT(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
            }
            // Empty or whitespace responses return default(T) with no parsing. This variant sends
            // no Authorization header.
            if (!string.IsNullOrWhiteSpace(response))
            {
                return DeserializeResponse<T>(response, false);
            }
            return default(T);
        }

        public static T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            // The token is refreshed lazily. If login fails, the second check returns default(T)
            // with no request sent.
            if (!IsAuthorized)
            {
                Authorize();
            }

            if (IsAuthorized)
            {
                string response = string.Empty;
                // The bearer header is set on every call because the token may have changed after
                // Authorize.
                SendHelperREST.SetHeader("Authorization", $"Bearer {AccessToken}");
                SendHelperREST.SetHeader("Accept-Language", "pl-pl");

                if (type == SendHelperREST.TypeREST.GET)
                {
                    response = SendHelperREST.GET(GetUrl(endpoint), true, false);
                }
                else if (type == SendHelperREST.TypeREST.DELETE)
                {
                    response = SendHelperREST.DELETE(GetUrl(endpoint), true, false);
                }
                else if (type == SendHelperREST.TypeREST.POST)
                {
                    response = SendHelperREST.POST(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false);
                }
                else if (type == SendHelperREST.TypeREST.PUT)
                {
                    response = SendHelperREST.PUT(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false);
                }
                if (!string.IsNullOrWhiteSpace(response))
                {
                    int limitTotal = 0;
                    int callsCount = 0;
                    // Throttling only applies when both headers parse as integers. If either
                    // header is missing or non-numeric, the response is used as is.
                    if (int.TryParse(GetHeaderField(SendHelperREST.LastResponseHeader, "X-Shop-Api-Limit"), out limitTotal) &&
                        int.TryParse(GetHeaderField(SendHelperREST.LastResponseHeader, "X-Shop-Api-Calls"), out callsCount))
                    {
                        // Back off while the shop reports at most one call left (limit 100 and
                        // calls 99 give 99 <= 99). Only a call the shop refused (429) is sent
                        // again, waiting 1.5 s each time; a completed call keeps its response, so
                        // a write is never repeated.
                        if ((limitTotal - 1) <= callsCount)
                        {
                            System.Threading.Thread.Sleep(1500);
                            if (SendHelperREST.LastStatusCode == 429)
                                return DoRequest<T>(endpoint, type, body);
                        }
                    }

                    return DeserializeResponse<T>(response, false);
                }
                return default(T);
            }
            else
            {
                return default(T);
            }
        }

        public static List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null)
        {
            List<TTwo> results = new List<TTwo>();

            ErrMsg = string.Empty;

            try
            {
                // Pages are 1-based. Setting totalPages to 0 or page to 0 ends the loop after this
                // pass, because page is incremented before the check.
                int page = 1;
                int totalPages = 1;

                do
                {
                    try
                    {
                        string url = endpoint;

                        // A limit already present in the url is kept. Otherwise pages of 50 are
                        // requested.
                        if (!url.Contains("limit"))
                        {
                            url = url.AddGetParameter("limit", "50");
                        }
                        url = url.AddGetParameter("page", page.ToString());
                        if (filteringCriteria != null)
                        {
                            url = url.AddGetParameter("filters", SerializeRequest(filteringCriteria));
                        }

                        TOne mainResponse= DoRequest<TOne>(url, type);

                        if (mainResponse == null)
                        {
                            if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                            {
                                ErrMsg = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody).error_description;
                            }

                            totalPages = 0;
                        }
                        else
                        {
                            // TOne must expose public "pages" and "list" properties. A missing
                            // property throws here; the inner catch records it and the loop goes
                            // on to the next page.
                            var pagesObj = mainResponse.GetType().GetProperty("pages").GetValue(mainResponse, null);

                            if (pagesObj == null)
                            {
                                if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                                {
                                    ErrMsg = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody).error_description;
                                }
                                totalPages = 0;
                            }
                            else
                            {
                                // "pages" must box to an int. Another numeric type makes the cast
                                // throw.
                                totalPages = (int)pagesObj;
                            }

                            var list = mainResponse.GetType().GetProperty("list").GetValue(mainResponse, null) as System.Collections.ICollection;

                            if (list == null)
                            {
                                var info = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);

                                // A missing list ends the loop after this pass.
                                totalPages = 0;
                                ErrMsg = info.error_description;
                            }
                            else
                            {
                                foreach (var element in list)
                                {
                                    // Each element must be castable to TTwo, or that page's
                                    // remaining items are dropped through the inner catch.
                                    results.Add((TTwo)element);
                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        if (!string.IsNullOrWhiteSpace(ErrMsg))
                        {
                            ErrMsg += Environment.NewLine;
                        }
                        ErrMsg += exc.Message;
                    }

                    page += 1;
                }
                while (page <= totalPages);
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }

            return results;
        }

        static string GetUrl(string invoke = "")
        {
            // Url must end with a slash, because Endpoint is appended straight after it.
            return $"{Url}{Endpoint + (invoke)}";
        }

        /// <summary>
        /// Sprawdzenie, czy konieczny jest kolejny proces autoryzacji.
        /// </summary>
        /// <param name="url">URL do zasobów.</param>
        /// <param name="setting">Bierząca stringa ustawień
        /// </param>
        public static void ForceAuthorizationIfNecessary(string url, int setting)
        {
            Url = url;
            // A changed setting value clears the token and backdates the expiry, so the check
            // below fails and a fresh login follows. A different url with the same setting keeps
            // the old token.
            if (setting != Setting)
            {
                isAuthorized = false;
                AccessToken = string.Empty;
                // Set in the past so that IsAuthorized is false even if isAuthorized were set
                // again.
                TokenExpireTime = DateTime.Now.AddMinutes(-5);
            }
            Setting = setting;

            if (IsAuthorized)
                return;

            Authorize();
        }

        /// <summary>
        /// Uwierzytelnianie.
        /// </summary>
        /// <returns></returns>
        private static bool Authorize()
        {
            // Sets a flag on SendHelper before posting the client-credentials form.
            SendHelper.SleepBetweenRequests = false;
            List<SendHelper.Params> LParams = new List<SendHelper.Params>();

            LParams.Add(new SendHelper.Params()
            {
                paramName = "grant_type",
                paramValue = "client_credentials"
            });

            LParams.Add(new SendHelper.Params()
            {
                paramName = "client_id",
                paramValue = Username
            });

            LParams.Add(new SendHelper.Params()
            {
                paramName = "client_secret",
                paramValue = Password
            });

            LParams.Add(new SendHelper.Params()
            {
                paramName = "audience",
                paramValue = Url
            });

            var response = SendHelper.DoRequest("https://sso.auth.wayfair.com/oauth/token", LParams);

            LastRequestResponse = response;

            // Only an exact 200 is treated as success. Any other status leaves the token cleared
            // and stores the parsed error body.
            if (200 == SendHelper.LastStatusCode)
            {
                var token = JsonConvert.DeserializeObject<Definitions.ShoperRest.AuthDefinition>(response);

                AccessToken = token.access_token;
                // expires_in is in seconds and is divided as an int, then 5 minutes are taken off
                // as a margin: 3600 gives 60 - 5 = 55 minutes. Any lifetime under 300 seconds
                // gives a time that has already passed, so IsAuthorized stays false.
                TokenExpireTime = DateTime.Now.AddMinutes((token.expires_in / 60) - 5);
                isAuthorized = true;
                return true;
            }
            else
            {
                LastStatusCode = SendHelper.LastStatusCode;

                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.Wayfair.ErrorDefinition>(response);
                }
                catch
                {
                    LastErrorOccurred = null;
                }

                isAuthorized = false;
                return false;
            }
        }

        /// <summary>
        /// Wersja obiektu używana dla autoryzacji.
        /// </summary>
        /// <param name="username">ID klienta.</param>
        /// <param name="password">Jego 'Secret'.</param>
        public static void SetAuthorizationParams(string username, string password)
        {
            Username = username;
            Password = password;
        }

        /// <summary>
        /// Dekoduje odpowwiedź odebraną z serwera.
        /// </summary>
        /// <typeparam name="T">Typ, do którego odpowiedź zostanie zdekodowana.</typeparam>
        /// <param name="response">Odpowiedź otrzymana z serwera.</param>
        /// <param name="isSingleObject">Czy ma być w programie wyciągnięty konkretny obiekt z odpowiedzi, np. </param>
        /// <returns></returns>
        protected static T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            T result = default(T);

            try
            {
                if (isSingleObject)
                {
                    // With isSingleObject set, the body must be a JSON object whose first property
                    // holds the value, for example {"item":{...}}. An empty object throws and
                    // falls to the error parsing below.
                    result = JsonConvert.DeserializeObject<Dictionary<string, T>>(response).First().Value;
                }
                else
                {
                    result = JsonConvert.DeserializeObject<T>(response);
                }
            }
            catch (JsonSerializationException jsExc)
            {
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.Wayfair.ErrorDefinition>(response);
                    ErrMsg = LastErrorOccurred.error_description;
                }
                catch (JsonSerializationException jsExcErr)
                {
                    ErrMsg = $"Błąd podczas deserializacji odpowiedzi Shoper/ClickShop:{Environment.NewLine}{jsExc.Message}{Environment.NewLine}Błąd podczas deserializacji komunikatu błędu Shoper/ClickShop:{Environment.NewLine}{jsExcErr.Message}{Environment.NewLine}Treść odpowiedzi:{Environment.NewLine}{response}";
                }
            }
            catch
            {
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.Wayfair.ErrorDefinition>(response);
                    ErrMsg = LastErrorOccurred.error_description;
                }
                catch (Exception exc)
                {
                    ErrMsg = $"Wystąpił błąd. Treść błędu: `{exc.Message}`{Environment.NewLine}Odpowiedź serwera: `{response}`";
                }
            }

            return result;
        }

        /// <summary>
        /// Serializuje żądanie do postaci JSON.
        /// </summary>
        /// <param name="object">Obiekt do serializacji.</param>
        /// <returns></returns>
        protected static string SerializeRequest(object @object)
        {
            // Null is serialized as "null", which is what POST or PUT with no body sends.
            return JsonConvert.SerializeObject(@object);
        }

        public static string GetAccessToken()
        {
            return AccessToken;
        }
    }
}
