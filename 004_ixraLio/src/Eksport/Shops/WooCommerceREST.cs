/*
 * Calls the WooCommerce REST API v3 through an instance that is configured first with SetUrl and
 * SetAuthorizationParams. DoRequest builds the query string and sends the call with Basic
 * authentication through the shared SendHelperREST. It then logs the request, response, headers
 * and timing via ERPBOX.SaveRequest. DoListRequest pages through list endpoints by calling
 * DoRequest for 50 records at a time. Failures are left in ErrMsg and the Last* properties instead
 * of being thrown, so check them when a result comes back default or empty.
 */
using System.Collections.Generic;
using System;
using Newtonsoft.Json;
using System.Text;
using ixraLio.ExtensionMethods;

namespace ixraLio.Eksport.Shops
{
    class WooCommerceREST
    {
        public int LastStatusCode { get; set; }

        public string LastResponseBody { get; set; } = string.Empty;

        public string LastRequestResponse { get; set; } = string.Empty;
        public StringBuilder DebugInfo = new StringBuilder();
        #region Autoryzacja
        private string Username { get; set; }
        private string _password { get; set; }
        private string Password { get; set; }
        private string _url { get; set; }
        public string ConnStr { get; set; }
        /// <summary>
        /// Throws if SetUrl was never called. Otherwise it strips the v1, v2 and wc-api/v3 path
        /// segments, so a URL that includes one of those older API paths still yields the site root
        /// before Endpoint adds wp-json/wc/v3/.
        /// </summary>
        private string Url
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_url)) throw new Exception("Url is not set");
                return _url.Replace("wp-json/wc/v1/", string.Empty).Replace("wp-json/wc/v2/", string.Empty).Replace("wc-api/v3/", string.Empty);
            }
            set => _url = value;
        }

        /// <summary>
        /// Sets only ConnStr, which goes into the request log; IdUstawienia then stays 0.
        /// </summary>
        public WooCommerceREST(string connStr)
        {
            this.ConnStr = connStr;
        }        

        private string Endpoint { get { return "wp-json/wc/v3/"; } }
        #endregion

        public string ErrMsg { get; set; }
        private int IdUstawienia { get; }

        /// <summary>
        /// Sets only IdUstawienia, which is passed to ERPBOX.SaveRequest with each request; ConnStr
        /// then stays null.
        /// </summary>
        public WooCommerceREST(int idUstawienia)
        {
            IdUstawienia = idUstawienia;
        }

        /*
         * Ustawienie parametrów autoryzacji
         */
        public void SetAuthorizationParams(string username, string password)
        {
            Username = username;
            Password = password;
        }

        public void SetUrl(string url)
        {
            Url = url;
        }

        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, Dictionary<string, string> @params = null, object body = null)
        {
            string result = string.Empty;

            string endpointToSend = endpoint;

            if (@params == null) @params = new Dictionary<string, string>();

            #region Ustawienie nagłówka autoryzacji
            // Basic credentials are Username:Password encoded as ISO-8859-1 bytes and then Base64.
            // Characters outside that code page are replaced by ? before encoding.
            SendHelperREST.SetHeader("Authorization", string.Format("Basic {0}",
                Convert.ToBase64String(
                               Encoding.GetEncoding("ISO-8859-1").GetBytes(Username + ":" + Password))));
            #endregion

            if (@params != null)
            {
                // Each entry in params becomes a query parameter on the endpoint before GetUrl
                // puts Url and the v3 prefix in front.
                foreach (var param in @params)
                {
                    endpointToSend = endpointToSend.AddGetParameter(param.Key, param.Value);
                }
            }
            string url = GetUrl(endpointToSend);

            DateTime requestBegin = DateTime.Now;
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            stopwatch.Start();

            // Only GET, DELETE, POST and PUT are sent; any other type leaves result empty and ends
            // in default(T).
            switch (type)
            {
                //GET
                case SendHelperREST.TypeREST.GET:
                    result = SendHelperREST.GET(url);
                    break;

                //DELETE
                case SendHelperREST.TypeREST.DELETE:
                    result = SendHelperREST.DELETE(url);
                    break;

                //POST
                case SendHelperREST.TypeREST.POST:
                    result = SendHelperREST.POST(url, SendHelperREST.Type.JSON, SerializeRequest(body));
                    break;

                //PUT
                case SendHelperREST.TypeREST.PUT:
                    // POST and PUT serialize body even when it is null, which Json.NET writes as
                    // null.
                    result = SendHelperREST.PUT(url, SendHelperREST.Type.JSON, SerializeRequest(body));
                    break;

            }

            LastStatusCode = SendHelperREST.LastStatusCode;
            LastResponseBody = SendHelperREST.LastResponseBody;
            LastRequestResponse = result;

            stopwatch.Stop();
            // Every call is logged whether or not it succeeded. The log holds the serialized body,
            // the raw response and headers, and the seconds measured around the send.
            ERPBOX.SaveRequest(new ERPBOX.InputRequest
            {
                API = string.Empty,
                Request = body == null ? string.Empty : SerializeRequest(body),
                Response = SendHelperREST.LastResponseBody,
                Url = SendHelperREST.LastUrl,
                ConnStr = ConnStr,
                StartExecution = requestBegin,
                ExecuteTime = (decimal)stopwatch.Elapsed.TotalSeconds,
                HttpCode = SendHelperREST.LastStatusCode,
                RequestHeader = SendHelperREST.LastRequestHeader,
                ResponseHeader = SendHelperREST.LastResponseHeader
            }, this.IdUstawienia);

            return (!string.IsNullOrWhiteSpace(result)) ? DeserializeResponse<T>(result) : default(T);
        }

        /*
         * Method to get collections
         */
        public List<TOne> DoListRequest<TOne>(
            string endpoint, SendHelperREST.TypeREST type, Dictionary<string, string> @params = null)
        {
            List<TOne> result = new List<TOne>();
            ErrMsg = string.Empty;

            try
            {
                // Each page asks for 50 records sorted by ascending id, and paging continues while
                // a page comes back full. For example, 120 records take pages of 50, 50 and 20,
                // while exactly 100 need a third, empty request to stop.
                int actPage = 1;
                int itemsPerPage = 50;
                int count = 0;

                if (@params == null) @params = new Dictionary<string, string>();

                do
                {
                    try
                    {
                        // The caller's params are copied for each page, so the paging keys can be
                        // added again without touching the caller's dictionary. A caller key named
                        // per_page, page, order or orderby makes Add throw.
                        Dictionary<string, string> locParams = new Dictionary<string, string>(@params);

                        locParams.Add("per_page", itemsPerPage.ToString());
                        locParams.Add("page", actPage.ToString());
                        locParams.Add("order", "asc");
                        locParams.Add("orderby", "id");

                        List<TOne> deserialized = DoRequest<List<TOne>>(endpoint, type, locParams);
                        // A page that fails to deserialize discards everything gathered so far and
                        // returns an empty list.
                        if (deserialized == null)
                        {
                            count = -1;
                            return new List<TOne>();
                        }

                        count = deserialized.Count;

                        foreach (TOne record in deserialized)
                        {
                            result.Add(record);
                        }

                    }
                    catch (Exception Ex)
                    {
                        // A page that throws adds its message to ErrMsg and leaves count at the
                        // previous page's size. Paging therefore continues only if that earlier
                        // page was full.
                        if (!string.IsNullOrWhiteSpace(ErrMsg)) ErrMsg += Environment.NewLine;
                        ErrMsg += Ex.Message;
                    }

                    actPage++;
                }
                while (count < 0 || count == itemsPerPage);
            }
            catch (Exception Ex)
            {
                this.ErrMsg = Ex.Message;
                return new List<TOne>();
            }

            return result;

        }

        /*
         * 'Bezpośrednie' deserializowanie odpowiedzi
         */
        protected T DeserializeResponse<T>(string response)
        {
            // Returns default(T) when the body does not fit T and leaves the reason in ErrMsg. A
            // JsonSerializationException gives just its message; any other exception gives a
            // message that includes the response text.
            T result = default(T);

            try
            {
                result = JsonConvert.DeserializeObject<T>(response);
            }
            catch (JsonSerializationException Ex)
            {
                //maybe error occured
                try
                {
                    ErrMsg = Ex.Message;
                }
                catch (JsonSerializationException ExNext)
                {
                    ErrMsg = string.Format("Błąd podczas deserializacji odpowiedzi WooCommerce:{0}{1}{0}:{0}{2}{0}Treść odpowiedzi:{0}{3}",
                        Environment.NewLine, Ex.Message, ExNext.Message, response);
                }
            }
            catch (Exception Ex)
            {
                try
                {
                    ErrMsg = "Błąd podczas deserializacji odpowiedzi WooCommerce: " + Ex.Message +
                        " Treść odpowiedzi: " + response;
                }
                catch (Exception ExL)
                {
                    ErrMsg = string.Format("Wystąpił błąd. Treść błędu: `{1}`{0}Odpowiedź serwera: `{2}`", Environment.NewLine, ExL.Message, response);
                }
            }

            return result;
        }

        private string GetUrl(string invoke = "")
        {
            // Joins the stripped Url, the v3 prefix and the endpoint with its query string; Url
            // must end with a slash for the parts to meet.
            return String.Format("{0}{1}", Url, (Endpoint + invoke));
        }

        protected string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }
    }
}
