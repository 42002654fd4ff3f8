/*
 * Calls the Baselinker connector over HTTPS with the Chilkat HTTP library. Send posts a method
 * name, a developer id and JSON parameters as form fields with the API token header, after a pause
 * of at least 600 ms. It records the exchange through ERPBOX.SaveRequest and returns the reply
 * parsed as T, or default(T). HTTP, parsing and unlock failures are not thrown; they are stored in
 * the private Message object. SetError later turns either a caller's error text or those stored
 * flags into an EventLogHelper tagged with the setting Send last received, so it belongs after
 * Send.
 */
using Chilkat;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace ixraLio.Eksport.Shops
{
    internal class Baselinker
    {
        #region Public Properties

        /// <summary>
        /// Status that Send collects for SetError. The constructor starts the parse and unlock
        /// flags as successful.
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
        /// Per-call settings. Ustawienia becomes the ShopId in SetError and the setting passed to
        /// SaveRequest, and TimeOut is a pause in milliseconds before sending, raised to at least
        /// 600.
        /// </summary>
        [Obfuscation]
        public class Input
        {
            public int Ustawienia { get; set; }
            public string ApiKey { get; set; }
            public string ConnStr { get; set; }
            public int TimeOut { get; set; } = 0;

        }


        [Obfuscation]
        public class LastReq
        {
            public int Count { get; set; }

            public int Second { get; set; }
        }

        #endregion

        public static int HTTP_Code;

        /// <summary>
        /// Shared across calls on this instance: Send updates it and SetError reads it.
        /// </summary>
        private Response Message { get; set; }

        private const string url = "api.baselinker.com";

        #region Public methods 

        /// <summary>
        /// Starts in a success state with setting 0. A SetError before any Send therefore reports a
        /// server error with code 0 and message OK.
        /// </summary>
        public Baselinker()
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
        /// Chooses the log entry by priority, and a non-empty errMsg always wins. With a SKU, the
        /// product is named, and text containing 'No product with' (case-sensitive) selects
        /// SendProductFailNoExistInShop instead of SendProductFail. Only with an empty errMsg are
        /// Send's stored flags used, in this order: parse failure, unlock failure, then the HTTP
        /// code and message. Example: errMsg 'No product with id 7' with SKU 15 gives a
        /// NoExistInShop entry naming product 15.
        /// </summary>
        public EventLogHelper SetError(string errCode, string errMsg, object SKU = null)
        {
            if (!String.IsNullOrEmpty(errMsg))
            {
                if (SKU != null)
                {
                    if (errMsg.Contains("No product with"))
                    {
                        return new EventLogHelper
                        {
                            ErrMsg = $"Produkt:{SKU.ToString()}. Błąd: {errCode}. Opis: {errMsg}",
                            ShopId = Message.Ustawienia,
                            Type = bralaVik.Helpers.New.EventType.SendProductFailNoExistInShop
                        };
                    }
                    else
                    {
                        return new EventLogHelper
                        {
                            ErrMsg = $"Produkt:{SKU.ToString()}. Błąd: {errCode}. Opis: {errMsg}",
                            ShopId = Message.Ustawienia,
                            Type = bralaVik.Helpers.New.EventType.SendProductFail
                        };
                    }
                }
                return new EventLogHelper
                {
                    ErrMsg = $"Błąd: {errCode}. Opis: {errMsg}",
                    ShopId = Message.Ustawienia,
                    Type = bralaVik.Helpers.New.EventType.SendProductFail
                };
            }
            if (!Message.Serialize_Sucess)
            {
                return new EventLogHelper
                {
                    ErrMsg = "Błąd serializacji. Opis:" + Message.Serialize_Message,
                    ShopId = Message.Ustawienia,
                    Type = bralaVik.Helpers.New.EventType.SendProductFail
                };

            }
            if (!Message.Chilkat_Key)
            {
                return new EventLogHelper
                {
                    ErrMsg = "Błędny klucz Chilkat",
                    ShopId = Message.Ustawienia,
                    Type = bralaVik.Helpers.New.EventType.SendProductFail
                };
            }

            // Also reached when every flag shows success, in which case it reports the current
            // code and message.
            return new EventLogHelper
            {
                ErrMsg = $"Błąd serwera: {Message.HTTT_Code}. Opis: {Message.HTTP_Message} ",
                ShopId = Message.Ustawienia,
                Type = bralaVik.Helpers.New.EventType.SendProductFail
            };
        }

        /// <summary>
        /// method names the connector call. parameters, when given, is sent as one JSON form field
        /// with null members left out. No response, a failed Chilkat call or a status of 400 or
        /// more gives default(T), with Message saying why. A reply that does not parse also gives
        /// default(T) and sets the parse flags.
        /// </summary>
        public T Send<T>(Input dane, string method, object parameters = null)
        {
            // Raises the caller's own TimeOut in place: 0 or 200 become 600, while 1000 stays
            // 1000.
            if (dane.TimeOut < 600)
            {
                dane.TimeOut = 600;
            }
            Message.Ustawienia = dane.Ustawienia;
            var timeStart = DateTime.Now;
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            // The pause runs after the stopwatch starts, so the recorded ExecuteTime includes at
            // least 0.6 s of waiting.
            Thread.Sleep(dane.TimeOut);
            
            using (Http http = new Http())
            {
                // If unlocking fails, nothing is sent or recorded; only Chilkat_Key is cleared.
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    // Chilkat timeouts are in seconds: 30 to connect and 60 to read.
                    http.ConnectTimeout = 30;
                    http.ReadTimeout = 60;
                    http.UrlDecode("utf-8");
                    http.FollowRedirects = true;
                    http.BasicAuth = true;
                    http.UseIEProxy = true;
                    http.UserAgent = webserwisy.UserAgent;
                    using (HttpRequest req = new HttpRequest())
                    {
                        req.HttpVerb = "POST";
                        req.ContentType = "application/x-www-form-urlencoded";
                        req.Charset = "utf-8";
                        req.Path = "/connector.php";
                        // The API token goes in the X-BLToken header.
                        req.AddHeader("X-BLToken", dane.ApiKey);

                        req.AddParam("method", method);
                        req.AddParam("developer_id", "YOUR_DEVELOPER_ID");

                        if (parameters != null)
                        {
                            // NullValueHandling.Ignore drops null members from the JSON that is
                            // sent. The logged copy from SerializeRequest keeps them, so the two
                            // texts can differ.
                            req.AddParam("parameters", JsonConvert.SerializeObject(parameters, new JsonSerializerSettings
                            {
                                NullValueHandling = NullValueHandling.Ignore
                            }));
                        }

                        
                        
                        // Connects to the host on port 443 with TLS on; the path comes from the
                        // request object.
                        using (HttpResponse resp = http.SynchronousRequest(url, 443, true, req))
                        {
                            var input = new ERPBOX.InputRequest
                            {
                                API = dane.ApiKey
                            };
                            input.Request = parameters != null ? SerializeRequest(parameters) : string.Empty;
                            // Missing or empty bodies and headers are stored as ---.
                            input.Response = resp != null && !String.IsNullOrEmpty(resp.BodyStr) ? resp.BodyStr : "---";
                            input.Url = url;
                            input.ConnStr = dane.ConnStr;
                            input.StartExecution = timeStart;
                            var stop = stopWatch.Elapsed;
                            input.ExecuteTime = (decimal)stop.TotalSeconds;
                            // The code comes from the Http object's last status, which is read
                            // even when resp is null.
                            input.HttpCode = http.LastStatus;
                            input.RequestHeader = !String.IsNullOrEmpty(http.LastHeader) ? http.LastHeader : "---";
                            input.ResponseHeader = resp != null && !String.IsNullOrEmpty(resp.Header) ? resp.Header : "---";
                            input.CompareRequest = true;

                            // Recorded before the outcome is judged, so failures are logged too.
                            ERPBOX.SaveRequest(input, dane.Ustawienia);

                            if (resp == null || !resp.LastMethodSuccess || resp.StatusCode >= 400)
                            {
                                if (resp == null)
                                {
                                    Message.HTTP_Message = "Brak odpowiedzi serwera.";
                                    Message.HTTP_Success = false;
                                    Message.HTTT_Code = 0;
                                }
                                else
                                {
                                    // For a failed transfer, the Chilkat error text is kept. For a
                                    // 4xx or 5xx reply, the body is kept as the message.
                                    Message.HTTP_Message = resp.LastMethodSuccess ? resp.BodyStr : resp.LastErrorText;
                                    Message.HTTP_Success = false;
                                    Message.HTTT_Code = resp.StatusCode;
                                }
                                return default(T);
                            }
                            else
                            {
                                try
                                {
                                    // Any status below 400 counts as success; redirects have
                                    // already been followed.
                                    return JsonConvert.DeserializeObject<T>(resp.BodyStr);
                                }
                                catch (Exception ex)
                                {
                                    // Parse errors set the flags that SetError checks before the
                                    // HTTP ones.
                                    Message.Serialize_Sucess = false;
                                    Message.Serialize_Message = ex.Message;
                                    return default(T);
                                }
                            }
                        }
                    }
                }
                else
                {
                    Message.Chilkat_Key = false;
                    return default(T);
                }
            }
        }
        
        /// <summary>
        /// Uses the default settings, so null members are included, unlike the form value that Send
        /// posts.
        /// </summary>
        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Whole seconds since 1970-01-01, truncated. DateTime.Kind is ignored, so a local time is
        /// counted as if it were UTC. Example: one day and 30.9 s after the epoch gives 86430.
        /// </summary>
        public static int DateTimeToUnixTimestamp(DateTime dateTime)
        {
            return (int)(dateTime - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        #endregion
    }
}
