/*
 * Sends HTTP GET and POST requests with the Chilkat library and returns response bodies, saved
 * files or success flags. Each overload creates its own Chilkat objects and unlocks the component
 * first. If unlocking fails, the overload returns an empty string or false without sending
 * anything. All overloads read the shared static settings: SleepBetweenRequests adds a one-second
 * pause before most requests, and ExtendWaitingTime lengthens the read timeout of two GET
 * overloads. LastStatusCode and LastError are shared static results. Each overload writes only
 * some of them, so after a call they may still hold values from an earlier request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ixraLio.Eksport;
using Chilkat;

namespace ixraLio.Eksport
{
    public static class SendHelper
    {
        /// <summary>
        /// Name and value pair, used both for form parameters and for request headers.
        /// </summary>
        public class Params
        {
            public string paramName { set; get; }
            public string paramValue { set; get; }
        }

        /// <summary>
        /// Read on each call to Sleep. Setting it to false removes the pause for every later
        /// request made through this class.
        /// </summary>
        public static bool SleepBetweenRequests = true;

        public static bool ExtendWaitingTime = false;

        /// <summary>
        /// Status of the most recent request that recorded one. The url-encoded POSTs set it to 0
        /// when no response object comes back.
        /// </summary>
        public static int LastStatusCode { set; get; }
        public static string LastError { set; get; }


        /// <summary>
        /// Proxy setting applied to every request except DoRequest calls made with protected set to
        /// true, which turn the proxy off.
        /// </summary>
        private static bool UseIEProxy = true;

        /// <summary>
        /// Blocks the calling thread for 1000 ms, putting a one-second gap before the request that
        /// follows.
        /// </summary>
        static void Sleep()
        {
            if (SleepBetweenRequests)
            {
                System.Threading.Thread.Sleep(1000);
            }
        }

        #region GET
        /// <summary>
        /// Plain GET that returns the body as a string. BasicAuth is always switched on, but login
        /// and password are only applied when basic is true. If unlocking fails, it returns an
        /// empty string and leaves LastError and LastStatusCode unchanged.
        /// </summary>
        public static string DoRequest(string url, bool basic = false, string login = "", string password = "")
        {
            Sleep();
            using (Chilkat.Http req = new Chilkat.Http())
            {
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success)
                {
                    req.UrlDecode("utf-8");
                    req.FollowRedirects = true;
                    req.BasicAuth = true;
                    req.UserAgent = webserwisy.UserAgent;

                    req.UseIEProxy = UseIEProxy;

                    // Without this flag, the Chilkat default read timeout is kept.
                    if (ExtendWaitingTime)
                    {
                        req.ReadTimeout = 600; // 10 minut
                    }

                    if (basic)
                    {
                        req.Login = login;
                        req.Password = password;
                    }
                    // QuickGetStr yields the body text. The error text and status are copied right
                    // after it, so they describe this request.
                    string result = req.QuickGetStr(url);
                    LastError = req.LastErrorText;
                    LastStatusCode = req.LastStatus;
                    return result;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// GET variant with basic authentication off and no credentials. The pause is optional, and
        /// ExtendWaitingTime has no effect here.
        /// </summary>
        public static string DoRequest(string url, bool sleep, bool @protected)
        {
            if (sleep) Sleep();
            using (Chilkat.Http req = new Chilkat.Http())
            {
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success)
                {
                    req.UrlDecode("utf-8");
                    req.FollowRedirects = true;
                    req.BasicAuth = false;
                    req.UserAgent = webserwisy.UserAgent;

                    // A protected request never uses the system proxy, whatever UseIEProxy holds.
                    if (@protected)
                    {
                        req.UseIEProxy = false;
                    }
                    else
                    {
                        req.UseIEProxy = UseIEProxy;
                    }

                    string result = req.QuickGetStr(url);
                    LastError = req.LastErrorText;
                    LastStatusCode = req.LastStatus;
                    return result;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Fetches text through the overload above and deserializes it with Json.NET. Any exception
        /// during deserialization is caught and ignored, and default(T) is returned, so a default
        /// result can also stand for malformed JSON.
        /// </summary>
        public static T DoRequest<T>(string url, bool sleep, bool @protected)
        {
            T result = default(T);
            string jsonVersion = DoRequest(url, sleep, @protected);
            try
            {
                result = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(jsonVersion);
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// GET that writes the response to the file at path instead of returning it. The result is
        /// the success flag from Chilkat's Download, and the pause, authentication, proxy and
        /// timeout settings match the string-returning GET overload.
        /// </summary>
        public static bool DoRequest(string url, string path, bool basic = false, string login = "", string password = "")
        {
            Sleep();
            using (Chilkat.Http req = new Chilkat.Http())
            {
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success)
                {
                    req.UrlDecode("utf-8");
                    req.FollowRedirects = true;
                    req.BasicAuth = true;
                    req.UserAgent = webserwisy.UserAgent;

                    req.UseIEProxy = UseIEProxy;

                    if (ExtendWaitingTime)
                    {
                        req.ReadTimeout = 600; // 10 minut
                    }

                    if (basic)
                    {
                        req.Login = login;
                        req.Password = password;
                    }
                    bool result = req.Download(url, path);
                    LastStatusCode = req.LastStatus;
                    LastError = req.LastErrorText;
                    return result;
                }
                return false;
            }
        }
        #endregion
        #region POST
        /// <summary>
        /// Parametry w postaci: name1=value1&name2=value2 ...
        /// </summary>
        /// <param name="url"></param>
        /// <param name="LParams"></param>
        /// <returns></returns>
        public static string DoRequest(string url, List<Params> LParams)
        {
            Sleep();
            using (Chilkat.HttpRequest req = new Chilkat.HttpRequest())
            {
                foreach (var param in LParams)
                {
                    req.AddParam(param.paramName, param.paramValue);
                }
                req.Charset = "UTF-8";
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success)
                    {
                        http.UrlDecode("utf-8");
                        http.FollowRedirects = true;
                        http.BasicAuth = true;
                        http.UseIEProxy = UseIEProxy;
                        http.UserAgent = webserwisy.UserAgent;

                        using (HttpResponse resp = http.PostUrlEncoded(url, req))
                        {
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
                    }
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Parametry w postaci: name1=value1&name2=value2 ...
        /// </summary>
        /// <param name="url"></param>
        /// <param name="LParams"></param>
        /// <returns></returns>
        public static string DoRequest(string url, List<Params> LParams, List<Params> lHeader)
        {
            Sleep();
            using (Chilkat.HttpRequest req = new Chilkat.HttpRequest())
            {
                foreach (var header in lHeader)
                {
                    req.AddHeader(header.paramName, header.paramValue);
                }
                foreach (var param in LParams)
                {
                    req.AddParam(param.paramName, param.paramValue);
                }
                req.Charset = "UTF-8";
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success)
                    {
                        http.UrlDecode("utf-8");
                        http.FollowRedirects = true;
                        http.BasicAuth = true;
                        http.UseIEProxy = UseIEProxy;
                        http.UserAgent = webserwisy.UserAgent;

                        using (HttpResponse resp = http.PostUrlEncoded(url, req))
                        {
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
                    }
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Url-encoded POST that saves the response body as binary to path. Unlike the other POST
        /// overloads, it never pauses, sets its own 60-second connect and 600-second read timeouts,
        /// and leaves LastStatusCode untouched.
        /// </summary>
        public static bool DoRequest(string url, List<Params> LParams, string path)
        {
            using (Chilkat.HttpRequest req = new Chilkat.HttpRequest())
            {
                foreach (var param in LParams)
                {
                    req.AddParam(param.paramName, param.paramValue);
                }
                req.Charset = "UTF-8";
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success)
                    {
                        http.UrlDecode("utf-8");
                        http.FollowRedirects = true;
                        http.BasicAuth = true;
                        http.UseIEProxy = UseIEProxy;
                        http.UserAgent = webserwisy.UserAgent;
                        http.ConnectTimeout = 60;
                        http.ReadTimeout = 600;
                        using (HttpResponse resp = http.PostUrlEncoded(url, req))
                        {
                            // A response object alone is not enough; LastMethodSuccess must also
                            // be true before the body is saved.
                            if (resp != null && resp.LastMethodSuccess)
                            {
                                return resp.SaveBodyBinary(path);
                            }
                            else
                            {
                                // The error text comes from the response when one exists, and from
                                // the Http object otherwise.
                                LastError = resp != null ? resp.LastErrorText : http.LastErrorText;
                                return false;
                            }
                        }
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Uploads one image as multipart form data to the api/ path on the host and port of url,
        /// together with fixed function, APIkey and format fields. The result is false only when
        /// unlocking fails or no response comes back. The response status and body are not looked
        /// at, and errMsg is always empty.
        /// </summary>
        public static bool DoRequest(string url, Interface.Obrazki.HTTP.zdjecie zdjecie, int productId, string authUser, out string errMsg)
        {
            Sleep();
            bool result = true;
            errMsg = string.Empty;
            // Only Host and Port are taken from this Uri. new Uri throws for a malformed or
            // relative url, and by then the pause has already happened.
            Uri uri = new Uri(url);

            using (HttpRequest req = new HttpRequest())
            {
                string fileName = zdjecie.po_Nazwa;
                // The single image always goes under the field images[0], with po_Nazwa used
                // unchanged as the file name.
                req.AddBytesForUpload("images[0]", fileName, zdjecie.imgByte);

                req.AddParam("productID", zdjecie.po_Produkt);
                req.AddParam("function", "addImagesToProduct");
                req.AddParam("APIkey", authUser);
                req.AddParam("format", "xml");
                if (zdjecie.glowne)
                {
                    req.AddParam("mainImg", zdjecie.po_Nazwa);
                }
                req.Charset = "UTF-8";
                req.HttpVerb = "POST";
                req.ContentType = "multipart/form-data";
                req.Path = "api/";

                using (Chilkat.Http http = new Chilkat.Http())
                {
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success)
                    {
                        http.UrlDecode("utf-8");
                        http.FollowRedirects = true;
                        http.BasicAuth = true;
                        http.UseIEProxy = UseIEProxy;
                        http.UserAgent = webserwisy.UserAgent;

                        // TLS is turned on whenever url contains the text https anywhere. The path
                        // sent is req.Path, not the path of url.
                        using (HttpResponse resp = http.SynchronousRequest(uri.Host, uri.Port, url.Contains("https") ? true : false, req))
                        {
                            if (resp == null)
                            {
                                result = false;
                            }
                        }
                    }
                    else
                    {
                        result = false;
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Uploads several images in one multipart request and returns the response body through
        /// response. Field names run images[0], images[1] and so on in list order. Every image
        /// marked glowne adds a mainImg field with its final file name. The product id comes from
        /// the first image, so an empty list throws there. When no response comes back, errMsg gets
        /// the Http error text and the result is false.
        /// </summary>
        public static bool DoRequest(string url, List<Interface.Obrazki.HTTP.zdjecie> zdjecia, string authUser, out string errMsg, out string response)
        {
            Sleep();
            bool result = true;
            errMsg = string.Empty;
            response = string.Empty;
            Uri uri = new Uri(url);

            using (HttpRequest req = new HttpRequest())
            {
                int index = 0;
                foreach (var zdjecie in zdjecia)
                {
                    // Runs before po_Nazwa is read on the next line, so any change it makes to the
                    // name is already in the file name.
                    zdjecie.SpecialCharactersReplace(zdjecie.po_Nazwa);

                    string fileName = zdjecie.po_Nazwa;
                    // The extension comes from the MIME type, compared in lower case: image/jpeg
                    // gives .jpg, image/gif gives .gif, and image/png gives .png. Any other type
                    // gets no added extension. For example, po_Nazwa "front" with MIME "IMAGE/PNG"
                    // becomes front.png.
                    if ("image/jpeg" == zdjecie.po_MIME.ToLower())
                    {
                        fileName += ".jpg";
                    }
                    else if ("image/gif" == zdjecie.po_MIME.ToLower())
                    {
                        fileName += ".gif";
                    }
                    else if ("image/png" == zdjecie.po_MIME.ToLower())
                    {
                        fileName += ".png";
                    }
                    req.AddBytesForUpload(string.Format("images[{0}]", index.ToString()), fileName, zdjecie.imgByte);
                    if (zdjecie.glowne)
                    {
                        req.AddParam("mainImg", fileName);
                    }

                    index++;
                }

                req.AddParam("productID", zdjecia.FirstOrDefault().po_Produkt);
                req.AddParam("function", "addImagesToProduct");
                req.AddParam("APIkey", authUser);
                req.AddParam("format", "xml");
                req.Charset = "UTF-8";
                req.HttpVerb = "POST";
                req.ContentType = "multipart/form-data";
                req.Path = "api/";

                using (Chilkat.Http http = new Chilkat.Http())
                {
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success)
                    {
                        http.UrlDecode("utf-8");
                        http.FollowRedirects = true;
                        http.BasicAuth = true;
                        http.UseIEProxy = UseIEProxy;
                        http.UserAgent = webserwisy.UserAgent;
                        // As in the single-image overload, TLS depends on url containing https,
                        // and the request goes to req.Path on the host and port of url.
                        using (HttpResponse resp = http.SynchronousRequest(uri.Host, uri.Port, url.Contains("https") ? true : false, req))
                        {
                            if (resp == null)
                            {
                                result = false;
                                errMsg = http.LastErrorText;
                            }
                            else
                            {
                                response = resp.BodyStr;
                            }
                        }
                    }
                    else
                    {
                        result = false;
                    }
                    return result;
                }
            }
        }
        #endregion
    }
}
