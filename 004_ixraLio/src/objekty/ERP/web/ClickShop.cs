/*
 * Talks to a remote JSON endpoint over HTTP POST. GetSesjaClickShop logs in and yields a session
 * string, which callers pass as the first element of params to CallClickShop or CallClickShop2
 * together with an action name and its argument object. Every request body has the shape
 * {"method":...,"params":...}. The older CallClickShop posts it form-style as json=... through
 * webserwis and parses the reply into a dynamic object, while CallClickShop2 posts raw JSON
 * through Chilkat Http and returns the body text.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Web.Script.Serialization;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Chilkat;
using Newtonsoft.Json;

namespace ixraLio.objekty.ERP.web
{
    public class ClickShop
    {
        /// <summary>
        /// Login result: zalogowany is true only when sesja holds the session string; otherwise
        /// errMsg carries the reason.
        /// </summary>
        public class logClickShop
        {
            public bool zalogowany { get; set; }
            public string sesja { get; set; }
            public string errMsg { get; set; }
        }

        /// <summary>
        /// Result of CallClickShop: on success jsonDynEntry holds the parsed reply and content the
        /// raw text; on failure errMsg holds the exception message.
        /// </summary>
        public class callClickShop
        {
            public object jsonDynEntry { get; set; }
            public bool powodzenie { get; set; }
            public string errMsg { get; set; }
            public string content { get; set; }
        }

        public class callClickShop2
        {
            public bool Powodzenie { get; set; }
            public string ErrMsg { get; set; }
            public string Json { get; set; }
        }

        /// <summary>
        /// Request envelope for CallClickShop2; the @ prefix lets the C# keyword serve as the
        /// property name, so Json.NET writes the key as "params".
        /// </summary>
        public class NewConnect
        {
            public string method { get; set; }
            public object[] @params { get; set; } = null;
        }

        public static logClickShop GetSesjaClickShop(string _url, string _user, string _pwd)
        {
            webserwis w = new webserwis();
            logClickShop log = new logClickShop();
            JavaScriptSerializer js;

            // The login body is built by interpolation, e.g. user a and pwd b give
            // {"method":"login","params":{"login":"a","pwd":"b"}}, and is sent form-style with a
            // json= prefix.
            string request = $@"{{""method"":""login"",""params"":{{""login"":""{_user}"",""pwd"":""{_pwd}""}}}}";
            string response = w.POST(_url, "json=" + request);

            // Success is judged only by reply length: a reply of exactly 34 or 28 characters is
            // taken as the session string, with its double quotes stripped before storing.
            if (response.Length == 34 || response.Length == 28)
            {
                log.sesja = response.Replace("\"", string.Empty);
                log.zalogowany = true;
                log.errMsg = string.Empty;
            }
            else
            {
                log.zalogowany = false;
                try
                {
                    // Any other reply is parsed as JSON and its error member becomes the message;
                    // if parsing or reading that member fails, the fixed message in the catch is
                    // used instead.
                    js = new JavaScriptSerializer();
                    js.RegisterConverters(new[] { new DynamicJsonConverter() });
                    dynamic jsonDynEntry = js.Deserialize(response, typeof(object));

                    log.errMsg = jsonDynEntry.error;
                }
                catch
                {
                    log.errMsg = "Zły login lub haslo.";
                }
                finally
                {
                    js = null;
                }
            }
            return log;
        }

        [Obsolete("CallClickShop is deprecated, please use CallClickShop2 instead.")]
        public static callClickShop CallClickShop(string _url, string _sesja, string _akcja, object _object, string _json)
        {
            Dictionary<string, object> request;
            JavaScriptSerializer js;
            string json = string.Empty;
            dynamic jsonDynEntry;

            callClickShop rc = new callClickShop();
            try
            {
                webserwis w = new webserwis();

                // The call payload is the array [session, action, argument], serialized as
                // {"method":"call","params":[...]}.
                object[] parametry = new object[] { _sesja, _akcja, _object };

                request = new Dictionary<string, object>();
                request.Add("method", "call");
                request.Add("params", parametry);

                // MaxJsonLength is raised so that large argument objects are not rejected by the
                // serializer's default length limit.
                if (json == string.Empty)
                {
                    js = new JavaScriptSerializer();
                    js.MaxJsonLength = Int32.MaxValue;
                    json = js.Serialize(request);
                }
                string response = w.POST(_url, "json=" + json);

                // DynamicJsonConverter lets callers read reply members dynamically; a reply that
                // is not valid JSON throws here and lands in the catch, which marks the call
                // failed.
                js = new JavaScriptSerializer();
                js.RegisterConverters(new[] { new DynamicJsonConverter() });
                jsonDynEntry = js.Deserialize(response, typeof(object));
                rc.jsonDynEntry = jsonDynEntry;
                rc.powodzenie = true;
                rc.content = response;
            }
            catch (Exception e)
            {
                rc.powodzenie = false;
                rc.errMsg = e.Message;
            }
            finally
            {
                js = null;
                request = null;
                jsonDynEntry = null;
            }
            return rc;
        }

        public static callClickShop2 CallClickShop2(string _url, string _sesja, string _akcja, object _object)
        {
            var parametry = new object[] { _sesja, _akcja, _object };
            var watek = new NewConnect() { method = "call", @params = parametry };

            // Json.NET produces {"method":"call","params":[session, action, argument]}, with the
            // argument object written from its public properties.
            string json = JsonConvert.SerializeObject(watek);

            // Starts as a failure with empty texts; if unlocking fails, this object is returned
            // unchanged.
            callClickShop2 response = new callClickShop2() { Powodzenie = false, ErrMsg = string.Empty, Json = string.Empty };

            try
            {
                using (Http http = new Http())
                {
                    // Requests go through the proxy configured in the Windows Internet settings.
                    http.UseIEProxy = true;

                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == true)
                    {
                        // PostJson composes the JSON body, sets the Content-Type header, and sends
                        // the POST request.  PostJson returns an HttpResponse if successful.
                        using (HttpResponse resp = http.PostJson(_url, json))
                        {
                            // Only an HTTP 200 with a non-blank body fills Json; any other status,
                            // or an empty body, yields a message such as "Kod błędu: 500, Internal
                            // Server Error.".
                            if (resp.StatusCode == 200 && string.IsNullOrWhiteSpace(resp.BodyStr) == false)
                            {
                                response.Json = resp.BodyStr;
                            }
                            else
                            {
                                response.ErrMsg = "Kod błędu: " + resp.StatusCode.ToString() + ", " + resp.StatusText + ".";
                                response.Powodzenie = false;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from the Chilkat calls end here, and their message is kept.
                response.Powodzenie = false;
                response.ErrMsg = e.Message;
            }

            return response;
        }

    }
}
