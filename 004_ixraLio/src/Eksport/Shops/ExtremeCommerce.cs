/*
 * A static JSON REST client with Basic authentication, built on SendHelperREST; all state,
 * including credentials, base address and last-call details, is shared by every caller in the
 * process. ForceAuthorizationIfNecessary must set the base address and SetAuthorizationParams the
 * credentials before DoRequest is used. DoRequest then builds the Authorization header, sends the
 * verb and deserializes the reply. DoCollectionRequest repeats DoRequest page by page until a page
 * comes back short.
 */
using ixraLio.ExtensionMethods;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace ixraLio.Eksport.Shops
{
    internal class ExtremeCommerce
    {
        #region "properties"

        /// <summary>
        /// Path segment placed between the base address and each endpoint by GetUrl.
        /// </summary>
        private static string Endpoint = "api/";

        /// <summary>
        /// Written only by DoCollectionRequest; failures inside DoRequest never reach it.
        /// </summary>
        public static string ErrMsg { get; set; }

        public static bool LastRequestResult { get; set; }

        public static string LastRequestResponse { get; set; }

        public static int LastStatusCode { get; set; }

        public static string Username { get; set; }

        public static string Password { get; set; }

        private static string Url { get; set; }

        #endregion "properties"

        /// <summary>
        /// Returns default for a blank response, a verb not handled below, or text that fails to
        /// parse, with no error recorded; LastStatusCode and LastRequestResponse still show what
        /// came back.
        /// </summary>
        public static T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            // The Authorization header is rebuilt on every call from Username:Password encoded
            // with Base64Encode, so credential changes take effect on the next request.
            string response = string.Empty;

            // pobierz `header`
            SendHelperREST.SetHeader("Authorization", string.Format("Basic {0}", string.Format("{0}:{1}", Username, Password).Base64Encode()));
            SendHelperREST.SetHeader("Content-Type", "application/json");
            SendHelperREST.SetHeader("Accept", "application/json");

            // wykonaj odpowiednie żądanie
            if (type == SendHelperREST.TypeREST.GET)
            {
                response = SendHelperREST.GET(GetUrl(endpoint), true, true);
            }
            else if (type == SendHelperREST.TypeREST.DELETE)
            {
                response = SendHelperREST.DELETE(GetUrl(endpoint), true, true);
            }
            else if (type == SendHelperREST.TypeREST.POST)
            {
                response = SendHelperREST.POST(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
            }
            else if (type == SendHelperREST.TypeREST.PUT)
            {
                response = SendHelperREST.PUT(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
            }
            else if (type == SendHelperREST.TypeREST.PATCH)
            {
                response = SendHelperREST.PATCH(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
            }

            // zapisz informację o ostatnio wykoanym żądaniu
            LastStatusCode = SendHelperREST.LastStatusCode;
            LastRequestResponse = response;

            // jeżeli wystąpi odpowiedź serwara - przetwórz ją
            if (!string.IsNullOrWhiteSpace(response))
                return DeserializeResponse<T>(response);

            return default;
        }

        /// <summary>
        /// Pages are 0-based with 100 items each, and paging continues while a page returns exactly
        /// pageSize elements. Example: 230 items give pages 0 (100), 1 (100) and 2 (30), then stop;
        /// 200 items need a third request, which returns 0. TOne must expose an elements collection
        /// of TTwo.
        /// </summary>
        public static List<TTwo> DoCollectionRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, Dictionary<string, string> filteringCriteria = null)
        {
            var result = new List<TTwo>();

            ErrMsg = string.Empty;

            try
            {
                int pageNumber = 0;
                int pageSize = 100;
                int returnCount = 0;

                do
                {
                    try
                    {
                        // dodaj argumenty zapytania 
                        string ep = endpoint;
                        ep = ep.AddGetParameter("pageNumber", pageNumber.ToString());
                        ep = ep.AddGetParameter("pageSize", pageSize.ToString());

                        // odbuduj adres na potrzeby zapytania dodaj pozostałe filtry
                        foreach (var item in (filteringCriteria ?? new Dictionary<string, string>()))
                            ep = ep.AddGetParameter(item.Key, item.Value);

                        // pobierz wyniki 
                        TOne response = DoRequest<TOne>(ep, type);

                        if (response != null)
                        {
                            ICollection elements = response.GetType().GetProperty("elements").GetValue(response, null) as ICollection;
                            if (elements != null)
                            {
                                returnCount = elements.Count;
                                foreach (TTwo item in elements)
                                    result.Add(item);
                            }
                            else
                                returnCount = 0;
                        }
                        else
                            returnCount = 0;
                    }
                    catch (Exception ex)
                    {
                        // On an exception returnCount keeps the previous page's count, so after a
                        // full page the loop still moves on; a failure on page 0 stops it because
                        // returnCount is still 0.
                        ErrMsg += string.IsNullOrWhiteSpace(ErrMsg) ? "" : Environment.NewLine;
                        ErrMsg += ex.Message;
                    }

                    pageNumber++;
                } while (pageSize == returnCount);
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Metoda zwraca URL funkcji
        /// </summary>
        /// <param name="invoke">Wywoływana funkcja</param>
        /// <returns>Url funkcji</returns>
        private static string GetUrl(string invoke = "")
        {
            // Example: a Url ending in a slash plus invoke "orders" gives Url + "api/orders"; an
            // unset Url interpolates as empty, leaving just "api/orders".
            return $"{Url}{Endpoint + invoke}";
        }

        /// <summary>
        /// Metoda serilizuje obiekt
        /// </summary>
        /// <param name="object">Obiekt do serializacji</param>
        /// <returns>ciąg tekstowy - obiekt zserializowany</returns>
        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }

        /// <summary>
        /// Metoda deserializuje odpowiedź z serwera
        /// </summary>
        /// <param name="response">Ciąg znaków JSON</param>
        /// <returns>Odpowiedź serwera zdeserializowana</returns>
        protected static T DeserializeResponse<T>(string response)
        {
            // Every parse error is swallowed and default returned, with nothing written to ErrMsg.
            T result = default;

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

            return result;
        }

        /// <summary>
        /// Only stores the base address used by GetUrl; it should end with a slash because GetUrl
        /// adds none.
        /// </summary>
        public static void ForceAuthorizationIfNecessary(string url)
        {
            Url = url;
        }

        public static void SetAuthorizationParams(string username, string password)
        {
            Username = username;
            Password = password;
        }
    }
}
