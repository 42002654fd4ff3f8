/*
 * Sends form-encoded POST requests to connector.php on the host of the given URL, authenticating
 * with an X-BLToken header, through the Chilkat HTTP client. Send waits at least 600 ms, posts the
 * method name and JSON parameters, and logs the exchange with ERPBOX.SaveRequest. It then
 * deserializes the body into T. On failure it returns default(T) and records the cause in the
 * private Message object. SetError turns that state, or a code and text from the caller, into an
 * EventLogHelper entry tagged with the settings id of the last Send.
 */
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Reflection;
using bralaVik.Helpers;
using Chilkat;
using System.IO;
using Newtonsoft.Json.Linq;

namespace ixraLio.Eksport.Shops
{
    class SellRocket
    {

        public static int HTTP_Code = new int();
        /// <summary>
        /// Error state kept between Send and SetError. The constructor sets every flag to success,
        /// and a failing step clears its own flag. No code sets a flag back to success, so one
        /// failure stays visible to later SetError calls on the same object.
        /// </summary>
        [Obfuscation]
        public class Response
        {
            public int HTTT_Code { get; set; }
            public bool HTTP_Success { get; set; }
            public bool Serialize_Sucess { get; set; }
            public string HTTP_Message { get; set; }
            public string Serialize_Message { get; set; }
            public bool Chilkat_Key { get; set; }
            public int Ustawienia { get; set; }
        }
        /// <summary>
        /// Per-call settings for Send. TimeOut is the pause in milliseconds before sending, and it
        /// is raised to 600 when lower.
        /// </summary>
        [Obfuscation]
        public class Input
        {
            /** ID identyfikujące ustawienia API*/
            public int Ustawienia { get; set; }
            /** <summary>Klucz API</summary> */
            public string ApiKey { get; set; }
            public string Url { get; set; }
            public string ConnStr { get; set; }
            public int TimeOut { get; set; }
        }
        /// <summary>
        /// Result of Save2Request: the number of rows logged for the key in the current minute, and
        /// the second of the latest row.
        /// </summary>
        [Obfuscation]
        public class LastReq
        {
            public int Count { get; set; }
            public int Second { get; set; }
        }
        private Response Message { get; set; }
        private int IdUstawienia { get; }

        public SellRocket()
        {
            Message = new Response()
            {
                HTTP_Message = "OK",
                HTTP_Success = true,
                HTTT_Code = 0,
                Serialize_Sucess = true,
                Serialize_Message = "OK",
                Chilkat_Key = true,
                Ustawienia = 0
            };
        }

        /// <summary>
        /// Picks the message in a fixed order: a non-empty errMsg first, then a serialization
        /// failure, then a Chilkat unlock failure, then the stored HTTP code and message. With an
        /// SKU, the product is named, and an errMsg containing "No product with" is logged as Info
        /// instead of Error. With no errMsg and no failure, it still returns an Error entry showing
        /// code 0 and "OK".
        /// </summary>
        public EventLogHelper SetError(string errCode, string errMsg, object SKU = null)
        {
            if (!string.IsNullOrEmpty(errMsg))
            {
                if (SKU != null)
                {
                    if (errMsg.Contains("No product with"))
                    {
                        return new EventLogHelper() { ErrMsg = $"Produkt:{SKU.ToString()}. Błąd: {errCode}. Opis: {errMsg}", ShopId = Message.Ustawienia, Type = bralaVik.Helpers.New.EventType.Info };
                    }
                    return new EventLogHelper() { ErrMsg = $"Produkt:{SKU.ToString()}. Błąd: {errCode}. Opis: {errMsg}", ShopId = Message.Ustawienia, Type = bralaVik.Helpers.New.EventType.Error };
                }
                return new EventLogHelper() { ErrMsg = $"Błąd: {errCode}. Opis: {errMsg}", ShopId = Message.Ustawienia, Type = bralaVik.Helpers.New.EventType.Error };

            }
            if (!Message.Serialize_Sucess)
            {
                return new EventLogHelper() { ErrMsg = "Błąd serializacji. Opis:" + Message.Serialize_Message, ShopId = Message.Ustawienia, Type = bralaVik.Helpers.New.EventType.Error };
            }
            if (!Message.Chilkat_Key)
            {
                return new EventLogHelper() { ErrMsg = $"Błędny klucz Chilkat", ShopId = Message.Ustawienia, Type = bralaVik.Helpers.New.EventType.Error };
            }
            return new EventLogHelper() { ErrMsg = $"Błąd serwera: {Message.HTTT_Code}. Opis: {Message.HTTP_Message} ", ShopId = Message.Ustawienia, Type = bralaVik.Helpers.New.EventType.Error };
        }





        /// <summary>
        /// Rate-limits per API key through the request table. It inserts a row for now and counts
        /// this key's rows stamped after the start of the current minute, including the new row.
        /// Above 95 it sleeps until 3 s into the next minute: with the latest row at second 40, it
        /// waits (60 − 40 + 3) = 23 s. Any exception is swallowed and the partly filled object is
        /// returned.
        /// </summary>
        private static LastReq Save2Request(string API, int Ustawienia, string ConnStr)
        {
            LastReq returnObject = new LastReq() { Count = 0, Second = 0 };
            try
            {
                using (ModelERP baza = new ModelERP(ConnStr))
                {
                    DateTime temp = DateTime.Now;
                    baza.BulkInsert(new request[] { new request() { req_Date = temp, req_Key = API } });
                    DateTime compareDate = new DateTime(temp.Year, temp.Month, temp.Day, temp.Hour, temp.Minute, 0);
                    returnObject.Count = baza.requests.Where(a => a.req_Key == API && a.req_Date > compareDate).Count();
                    if (returnObject.Count > 0)
                    {
                        returnObject.Second = baza.requests.Where(a => a.req_Key == API && a.req_Date > compareDate).Max(a => a.req_Date).Second;
                    }
                    if (returnObject.Count > 95)
                    {
                        System.Threading.Thread.Sleep((60 - returnObject.Second + 3) * 1000);
                    }
                }
            }
            catch { }
            return returnObject;
        }

        /** <summary>Wykonanie żądania do API</summary> */
        public T Send<T>(Input dane, string method, object parameters = null)
        {
            // The raised minimum is written back into the caller's Input object, which is a class,
            // so the caller sees it.
            if (dane.TimeOut < 600)
            {
                dane.TimeOut = 600;
            }

            DateTime temp_start = DateTime.Now;
            var sw = new System.Diagnostics.Stopwatch();
            sw.Start();


            // Records the settings id that later SetError entries will carry.
            this.Message.Ustawienia = dane.Ustawienia;

            System.Threading.Thread.Sleep(dane.TimeOut);

            Http http = new Http();
            // If unlocking fails, nothing is sent or logged, and only Chilkat_Key is cleared.
            bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
            if (success)
            {
                // Connect and read timeouts, in seconds, so an unresponsive server cannot block
                // this thread indefinitely.
                http.ConnectTimeout = 30;
                http.ReadTimeout = 30;
                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                http.BasicAuth = true;
                http.UseIEProxy = true;
                http.UserAgent = webserwisy.UserAgent;

                HttpRequest req = new HttpRequest();
                req.HttpVerb = "POST";
                req.Charset = "utf-8";
                req.ContentType = "application/x-www-form-urlencoded";
                // Only the path is set here. The host comes from dane.Url, and the request always
                // uses HTTPS on port 443, whatever scheme or port the URL has.
                req.Path = "/connector.php";


                req.AddHeader("X-BLToken", dane.ApiKey);
                req.AddParam("method", method);
                if (parameters != null)
                {
                    // parameters are sent as one form field of JSON with null properties left out,
                    // whereas the logged copy from SerializeRequest keeps the nulls.
                    req.AddParam("parameters", JsonConvert.SerializeObject(parameters,
                                                                    new JsonSerializerSettings
                                                                    {
                                                                        NullValueHandling = NullValueHandling.Ignore
                                                                    }));
                }

                Uri uriAddress = new Uri(dane.Url);
                HttpResponse response = http.SynchronousRequest(uriAddress.Host, 443, true, req);

                // ExecuteTime is read while the stopwatch is still running, so it covers the pause
                // and the request up to this point.
                var temp = new ERPBOX.InputRequest()
                {
                    API = dane.ApiKey,
                    Request = parameters != null ? SerializeRequest(parameters) : string.Empty,
                    Response = response?.BodyStr,
                    Url = dane.Url,
                    ConnStr = dane.ConnStr,
                    StartExecution = temp_start,
                    ExecuteTime = (decimal)sw.Elapsed.TotalSeconds,
                    HttpCode = http.LastStatus,
                    RequestHeader = http.LastHeader,
                    ResponseHeader = response?.Header
                };
                temp.CompareRequest = true;
                ERPBOX.SaveRequest(temp, dane.Ustawienia);

                // Returns default(T) for a null response, a transport failure or any status of 400
                // and above. The stored message is the body for an HTTP error and Chilkat's
                // LastErrorText for a transport failure.
                if (response == null || !response.LastMethodSuccess || response.StatusCode >= 400)
                {
                    if (response == null)
                    {
                        Message.HTTP_Message = "Brak odpowiedzi serwera.";
                        Message.HTTP_Success = false;
                        Message.HTTT_Code = 0;
                    }
                    else
                    {
                        Message.HTTP_Message = response.LastMethodSuccess ? response.BodyStr : response.LastErrorText;
                        Message.HTTP_Success = false;
                        Message.HTTT_Code = response.StatusCode;
                    }
                    return default(T);
                }
                try
                {
                    var data = JsonConvert.DeserializeObject<T>(response.BodyStr);
                    return data;
                }
                catch (Exception e)
                {
                    // Only the serialization flags change here; the HTTP fields keep their earlier
                    // values.
                    Message.Serialize_Sucess = false;
                    Message.Serialize_Message = e.Message;
                    return default(T);
                }
            }
            else
            {
                Message.Chilkat_Key = false;
                return default(T);
            }
        }

        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object, Formatting.None);
        }
        #region [Statyczne metody]

        public static int DateTimeToUnixTimestamp(DateTime dateTime)
        {
            // Subtracts the Unix epoch without looking at dateTime's Kind, so a local time gives a
            // local count. The int cast drops fractional seconds.
            return (int)(dateTime.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
        }

        #endregion
    }
}
