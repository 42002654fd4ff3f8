/*
 * Sends form-encoded POSTs over HTTPS to a /webapi path using the Chilkat HTTP component. Each
 * request names the remote method and passes its parameters as JSON, and the JSON reply is
 * deserialized to the caller's type. Before each call it logs the API key to a requests table
 * through ModelERP; once more than 95 requests are recorded for that key in the current minute, it
 * sleeps until just past the next minute, then waits the caller's delay of at least 600 ms. A
 * failure returns default(T) and is noted in the instance's Message, which SetError later turns
 * into an EventLogHelper entry, so SetError belongs on the same instance after Send.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Threading;
using Chilkat;
using ixraLio.DataNew;
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using EventType = bralaVik.Helpers.New.EventType;

namespace ixraLio.Eksport.Shops
{
    internal class RRUP
    {
        public static int HTTP_Code;

        /// <summary>
        /// Records one request for the key and then counts that key's requests since the start of
        /// the current minute, including the one just inserted.
        /// </summary>
        private static LastReq SaveRequest(string API, int Ustawienia, string ConnStr)
        {
            var lastReq = new LastReq { Count = 0, Second = 0 };
            // Any database failure is swallowed, and the method returns whatever counts it had
            // reached, with Count and Second starting at 0.
            try
            {
                using (var dc = new ModelERP(ConnStr))
                {
                    var dateTime = DateTime.Now;
                    dc.BulkInsert(new request[1]
                    {
                        new request() { req_Date = dateTime, req_Key = API }
                    });
                    // Truncates to the whole minute, for example 10:15:42.7 becomes 10:15:00, so
                    // the count covers the current clock minute.
                    dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, 0);
                    lastReq.Count = dc.requests.Where((request a) => a.req_Key == API && a.req_Date > dateTime).Count();
                    if (lastReq.Count > 0)
                    {
                        lastReq.Second = dc.requests.Where((request a) => a.req_Key == API && a.req_Date > dateTime).Max((request a) => a.req_Date).Second;
                    }

                    // For example, with 96 requests and the latest at second 40, it sleeps (60 -
                    // 40 + 3) * 1000 = 23000 ms, about three seconds into the next minute.
                    if (lastReq.Count > 95)
                    {
                        Thread.Sleep((60 - lastReq.Second + 3) * 1000);
                    }
                }
            }
            catch
            {
            }

            return lastReq;
        }

        /// <summary>
        /// Outcome of the last Send on this instance; the constructor starts it in a success state.
        /// </summary>
        private Response Message { get; set; }

        public RRUP()
        {
            Message = new Response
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
        /// Checks in order: a non-empty errMsg, with the SKU added when given and "No product with"
        /// marking a product-level event; then a failed deserialization; then a failed unlock;
        /// otherwise the HTTP status and message. On a fresh instance with an empty errMsg, the
        /// last branch reports code 0 with "OK".
        /// </summary>
        public EventLogHelper SetError(string errCode, string errMsg, object SKU = null)
        {
            if (!string.IsNullOrEmpty(errMsg))
            {
                if (SKU != null)
                {
                    if (errMsg.Contains("No product with"))
                    {
                        return new EventLogHelper
                        {
                            ErrMsg = string.Format("Produkt:{2}. Błąd: {0}. Opis: {1}", errCode, errMsg, SKU.ToString()),
                            ShopId = Message.Ustawienia,
                            Type = EventType.ProductRequestError
                        };
                    }

                    return new EventLogHelper
                    {
                        ErrMsg = string.Format("Produkt:{2}. Błąd: {0}. Opis: {1}", errCode, errMsg, SKU.ToString()),
                        ShopId = Message.Ustawienia,
                        Type = EventType.Error
                    };
                }

                return new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd: {0}. Opis: {1}", errCode, errMsg),
                    ShopId = Message.Ustawienia,
                    Type = EventType.Error
                };
            }

            if (!Message.Serialize_Sucess)
            {
                return new EventLogHelper
                {
                    ErrMsg = "Błąd serializacji. Opis:" + Message.Serialize_Message,
                    ShopId = Message.Ustawienia,
                    Type = EventType.Error
                };
            }

            if (!Message.Chilkat_Key)
            {
                return new EventLogHelper
                {
                    ErrMsg = "Błędny klucz Chilkat",
                    ShopId = Message.Ustawienia,
                    Type = EventType.Error
                };
            }

            return new EventLogHelper
            {
                ErrMsg = string.Format("Błąd serwera: {0}. Opis: {1} ", Message.HTTT_Code, Message.HTTP_Message),
                ShopId = Message.Ustawienia,
                Type = EventType.Error
            };
        }

        public T Send<T>(Input dane, string ApiMethodName, object parameters = null)
        {
            // Sets a floor on the pause before each call, so a TimeOut of 200 becomes 600 ms; the
            // caller's Input object is modified.
            if (dane.TimeOut < 600)
            {
                dane.TimeOut = 600;
            }

            Message.Ustawienia = dane.Ustawienia;
            SaveRequest(dane.ApiKey, dane.Ustawienia, dane.ConnStr);
            Thread.Sleep(dane.TimeOut);

            var http = new Http();
            // If the unlock fails, the request is not sent and SetError reports the key error.
            if (!ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
            {
                Message.Chilkat_Key = false;
                return default(T);
            }

            // Connect and read timeouts, in seconds, so an unresponsive server cannot block this
            // thread indefinitely.
            http.ConnectTimeout = 30;
            http.ReadTimeout = 60;
            http.UrlDecode("utf-8");
            http.FollowRedirects = true;
            http.BasicAuth = true;
            http.UseIEProxy = true;
            http.UserAgent = webserwisy.UserAgent;
            HttpRequest httpRequest = new HttpRequest();
            httpRequest.HttpVerb = "POST";
            httpRequest.Charset = "utf-8";
            httpRequest.ContentType = "application/x-www-form-urlencoded";
            // The path is fixed and only the host of dane.Url is used, on port 443 with TLS.
            httpRequest.Path = "/webapi";
            httpRequest.AddHeader("X-RRUPToken", dane.ApiKey);
            httpRequest.AddParam("method", ApiMethodName);
            if (parameters != null)
            {
                httpRequest.AddParam("parameters", JsonConvert.SerializeObject(parameters, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
            }

            var uri = new Uri(dane.Url);
            var res = http.SynchronousRequest(uri.Host, 443, true, httpRequest);

            // Treats a missing response, a failed call or any status of 400 or above as failure.
            var hoStatus = (res == null) || ! res.LastMethodSuccess || res.StatusCode >= 400;
            if (hoStatus)
            {
                if (res == null)
                {
                    Message.HTTP_Message = "Brak odpowiedzi serwera.";
                    Message.HTTP_Success = false;
                    Message.HTTT_Code = 0;
                }
                else
                {
                    // Keeps the response body for an HTTP error status, or Chilkat's error text
                    // when the call itself failed.
                    Message.HTTP_Message = res.LastMethodSuccess ? res.BodyStr : res.LastErrorText;
                    Message.HTTP_Success = false;
                    Message.HTTT_Code = res.StatusCode;
                }

                return default(T);
            }

            try
            {
                // JSON that does not fit T is recorded in Message and yields default(T).
                return JsonConvert.DeserializeObject<T>(res.BodyStr);
            }
            catch (Exception ex)
            {
                Message.Serialize_Sucess = false;
                Message.Serialize_Message = ex.Message;
                return default(T);
            }
        }

        /// <summary>
        /// Counts whole seconds since 1970-01-01 without converting dateTime's Kind, so local times
        /// are counted as if they were UTC; for example, 1970-01-02 00:00 gives 86400.
        /// </summary>
        public static int DateTimeToUnixTimestamp(DateTime dateTime)
        {
            return (int)dateTime.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
        }

        /// <summary>
        /// Status fields that Send fills and SetError reads; HTTT_Code is 0 when no response
        /// arrived.
        /// </summary>
        [System.Reflection.Obfuscation]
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
        /// Per-call settings: Ustawienia becomes the ShopId in SetError, ApiKey is both the
        /// throttling key and the X-RRUPToken header, and TimeOut is the pause in milliseconds.
        /// </summary>
        [System.Reflection.Obfuscation]
        public class Input
        {
            public int Ustawienia { get; set; }

            public string ApiKey { get; set; }

            public string Url { get; set; }

            public string ConnStr { get; set; }

            public int TimeOut { get; set; }
        }

        /// <summary>
        /// Request count for the key in the current minute, and the second of the latest one.
        /// </summary>
        [System.Reflection.Obfuscation]
        public class LastReq
        {
            public int Count { get; set; }

            public int Second { get; set; }
        }
    }
}
