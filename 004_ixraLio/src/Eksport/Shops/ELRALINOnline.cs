using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ixraLio.ExtensionMethods;
using Telerik.WinControls;
using ixraLio.Eksport.Shops.Definitions.ELRALINOnline;

namespace ixraLio.Eksport.Shops
{
    /// <summary>
    /// Obsługa http przez elralin.online
    /// </summary>
    class ELRALINOnline
    {
        private static string Endpoint = "api/Import/";
        
        public static string ErrMsg { get; set; }
        private static string AccessToken { get; set; }
        private static string Password { get; set; }
        private static string Url { get; set; }

        public static bool LastRequestResult { get; set; }
        public static int LastStatusCode { get; set; }
        public static string LastRequestResponse { get; set; }
        public static ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Message LastErrorOccurred { get; set; }
        private static Guid Setting { get; set; }

        /// <summary>
        /// Wykonuje daną akcję w API
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="endpoint"></param>
        /// <param name="type"></param>
        /// <param name="body"></param>
        /// <returns></returns>
        public static T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            string response = String.Empty;

            // Both headers are set before every call, so that a request never goes out with the
            // headers of an earlier call. The value stored as AccessToken by
            // SetAuthorizationParams (its username argument) is what gets sent here.
            SendHelperREST.SetHeader("Authorization", string.Format("Bearer: {0}", AccessToken));
            SendHelperREST.SetHeader("Accept", "application/json"); 

            if (type == SendHelperREST.TypeREST.GET)
                response = SendHelperREST.GET(GetUrl(endpoint), keepPublicHeaders: true, ignoreCache: true);
            else if (type == SendHelperREST.TypeREST.DELETE)
                response = SendHelperREST.DELETE(GetUrl(endpoint), keepPublicHeaders: true, ignoreCache: true);
            else if (type == SendHelperREST.TypeREST.POST)
                response = SendHelperREST.POST(GetUrl(endpoint), SendHelperREST.Type.JSON, ixraLio.Eksport.Shops.ELRALINOnline.SerializeRequest(body), "utf-8", keepPublicHeaders: true, ignoreCache: true);
            else if (type == SendHelperREST.TypeREST.PUT)
                response = SendHelperREST.PUT(GetUrl(endpoint), SendHelperREST.Type.JSON, ixraLio.Eksport.Shops.ELRALINOnline.SerializeRequest(body), "utf-8", keepPublicHeaders: true, ignoreCache: true);

            // The status code is copied right after the call, so it belongs to this request even
            // when the body is empty and default(T) is returned.
            LastStatusCode = SendHelperREST.LastStatusCode;

            if (!string.IsNullOrWhiteSpace(response))
                return DeserializeResponse<T>(response, false);
            else
                return default(T);
        }

        /// <summary>
        /// Fetches items until a response yields an empty collection, appending each batch to one
        /// list; an endpoint with its own limit is read once. objectName must name a property of
        /// TOne that holds an ICollection of TTwo items.
        /// </summary>
        public static List<TTwo> DoCollectionRequest<TOne, TTwo>(string endpoint,string objectName,  SendHelperREST.TypeREST type, Dictionary<string,string> additionalParameters = null)
        {
            List<TTwo> result = new List<TTwo>();
            ErrMsg = String.Empty;

            try
            {
                int loopIndex;
                int reportingGroup,currentElements;

                loopIndex = 1;
                reportingGroup = 100;
                currentElements = 0;
                
                do
                {
                    // Reset before each pass, so that a failed or unreadable batch ends the loop.
                    currentElements = 0;
                    try
                    {
                        string endp = endpoint;

                        // A limit already present in the endpoint is kept as it is. Otherwise the
                        // shop reads "limit" as the offset of a batch of reportingGroup items, so
                        // the passes ask for 0, 100, 200 and so on.
                        if (!endp.Contains("limit"))
                            endp = endp.AddGetParameter("limit", string.Format("{0}", reportingGroup * (loopIndex - 1)));

                        // The extra query parameters are appended on every pass, after the limit.
                        if (additionalParameters != null)
                        {
                            foreach (var kvp in additionalParameters)
                                endp = endp.AddGetParameter(kvp.Key, kvp.Value);
                        }

                        var msg = DoRequest<TOne>(endp, type);

                        // If the property is null, currentElements stays 0 and no items are
                        // added.
                        if (msg.GetType().GetProperty(objectName).GetValue(msg, null) != null)
                        {
                            var pageCol = msg.GetType().GetProperty(objectName).GetValue(msg, null) as System.Collections.ICollection;
                            currentElements = pageCol.Count;

                            foreach (TTwo el in pageCol)
                                result.Add(el);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (!string.IsNullOrWhiteSpace(ErrMsg))
                            ErrMsg += Environment.NewLine;

                        ErrMsg += ex.Message;
                    }

                    loopIndex++;
                } while (currentElements > 0 && !endpoint.Contains("limit"));
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Przygotuj adres URL z endpointem w celu zrealizowania zapytania
        /// </summary>
        /// <param name="invoke"></param>
        /// <param name="withoutEndpoint"></param>
        /// <returns></returns>
        private static string GetUrl(string invoke = "",bool withoutEndpoint = false)
        {
            if (withoutEndpoint)
                return string.Format("{0}{1}", Url, invoke);
            else
                return string.Format("{0}{1}", Url, Endpoint + invoke);
        }

        public static void SetAuthorizationParams(string url, string username, string password)
        {
            Url = url;
            AccessToken = username;
            Password = password;
        }

        /// <summary>
        /// Deserializacja odpowiedzi serwera
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="response"></param>
        /// <param name="isSingleObject"></param>
        /// <returns></returns>
        protected static T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            T obj = default(T);



            try
            {
                if (isSingleObject)
                    obj = JsonConvert.DeserializeObject<Dictionary<string, T>>(response).First().Value;
                else
                    obj = JsonConvert.DeserializeObject<T>(response);
            }
            catch (JsonSerializationException ex)
            {
                // A serialization failure may mean the server sent an error object, so the body is
                // parsed as Message to surface its msg text.
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Message>(response);
                    ErrMsg = LastErrorOccurred.msg;
                }
                catch (JsonSerializationException serEx)
                {
                    ErrMsg = string.Format("Błąd podczas deserializacji odpowiedzi elralin.online:{0}{1}{0}Błąd podczas deserializacji komunikatu błędu elralin.online:{0}{2}{0}Treść odpowiedzi:{0}{3}", Environment.NewLine, ex.Message, serEx.Message, response);
                }
            }
            catch
            {
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Message>(response);
                    ErrMsg = LastErrorOccurred.msg;
                }
                catch (Exception ex)
                {
                    ErrMsg = string.Format("Wystąpił błąd. Treść błędu: `{1}`{0}Odpowiedź serwera: `{2}`", Environment.NewLine, ex.Message, response);
                }
            }

            return obj;
        }

        /// <summary>
        /// Serializacja obiektu
        /// </summary>
        /// <param name="object"></param>
        /// <returns></returns>
        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }

        public static Guid GetSetting()
        {
            return Setting;
        }
    }
}
