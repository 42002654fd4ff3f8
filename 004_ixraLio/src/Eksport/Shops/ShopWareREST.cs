/*
 * Talks to a JSON REST API through the static SendHelperREST helper, keeping the base URL and
 * credentials in static properties that every caller shares. SetAuthorizationParams and
 * ForceAuthorizationIfNecessary must run first to fill those values. DoRequest then copies the
 * credentials onto SendHelperREST, sends one request with the chosen verb and turns the JSON reply
 * into T. DoCollectionRequest builds paged URLs on top of DoRequest, takes the list held in each
 * page's data property and joins the pages into one list. Errors are reported as text in ErrMsg
 * rather than thrown.
 */
using System;
using System.Collections.Generic;
using ixraLio.ExtensionMethods;
using System.Collections;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops
{
    class ShopWareREST
    {
        /// <summary>
        /// Path segment placed between Url and the caller's endpoint by GetUrl.
        /// </summary>
        static string Endpoint = "api/";

        /// <summary>
        /// DoCollectionRequest clears this and collects one line per failed page.
        /// DeserializeResponse overwrites it on failure but never clears it on success, so an old
        /// message can survive a later successful DoRequest.
        /// </summary>
        public static string ErrMsg { get; set; }
        private static string Username { get; set; }
        private static string Password { get; set; }

        private static string Url { get; set; }

        public static bool LastRequestResult { get; set; }

        public static int LastRequestStatus { get; set; }

        public static string LastRequestResponse { get; set; } 


        /// <summary>
        /// Sends one request and returns the reply deserialized as T, or default(T) when the reply
        /// is blank or cannot be read. Only GET, DELETE, POST, PUT and PATCH are handled. Any other
        /// verb leaves the response empty, so default(T) is returned without a request being sent.
        /// </summary>
        public static T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            string response = string.Empty;

            // The credentials and headers are static on SendHelperREST, so they are set again
            // before every call in case another caller changed them in between.
            SendHelperREST.Login = Username;
            SendHelperREST.Password = Password;

            SendHelperREST.SetHeader("Content-Type", "application/json");
            SendHelperREST.SetHeader("Accept", "application/json");

            if (type == SendHelperREST.TypeREST.GET)
            {
                response = SendHelperREST.GET(GetUrl(endpoint));
            }
            else if (type == SendHelperREST.TypeREST.DELETE)
            {
                response = SendHelperREST.DELETE(GetUrl(endpoint));
            }
            else if (type == SendHelperREST.TypeREST.POST)
            {
                // Only the body-carrying verbs serialize body. A null body is sent as the JSON
                // text null, because that is what JsonConvert.SerializeObject produces for null.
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

            // Whitespace-only replies are treated like no reply and give default(T) without
            // touching ErrMsg.
            if (!string.IsNullOrWhiteSpace(response))
            {
                return DeserializeResponse<T>(response);
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// Collects every item of a paged collection. Each page is read as TOne, its data property
        /// is taken as a collection, and each element is cast to TTwo. For example, 250 items come
        /// back as pages of 100, 100 and 50, and the loop stops after the short page. On any
        /// failure the items gathered so far are still returned.
        /// </summary>
        public static List<TTwo> DoCollectionRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, Dictionary<string,string> additionalParameters=null)
        {

            List<TTwo> allItems = new List<TTwo>();

            ErrMsg = string.Empty;

            try
            {

                // Page size sent as limit. The loop condition also compares count with 100, so
                // both places must change together.
                var batchLimit = 100;
                int start = 0;
                int count = 0;

                do
                {
                    try
                    {
                        string newEndpoint = endpoint;

                        // If the caller already put "limit" in the endpoint, the page size may not
                        // be 100 and the loop ends after the first page. The same applies to
                        // "start": offsets are never advanced, so the loop ends after the first
                        // page.
                        if (!newEndpoint.Contains("limit"))
                        {
                            newEndpoint = newEndpoint.AddGetParameter("limit", string.Format("{0}", batchLimit));
                        }

                        if (!newEndpoint.Contains("start"))
                        {
                            newEndpoint = newEndpoint.AddGetParameter("start", string.Format("{0}", start));
                        }




                        // The extra parameters are appended again on every page, after limit and
                        // start.
                        if (additionalParameters!=null)
                        {
                             foreach(var e in additionalParameters)
                            {
                                newEndpoint = newEndpoint.AddGetParameter(e.Key, e.Value);
                            }
                        }



                        // No body is passed, so this is meant for GET; a POST or PUT here would
                        // send the JSON text null.
                        var items = DoRequest<TOne>(newEndpoint, type);

                        // Throws when DoRequest returned null. The catch records it and sets
                        // count to 0, which ends the loop.
                        var itemsList = items.GetType().GetProperty("data").GetValue(items, null) as ICollection;
                        if (itemsList == null)
                        {
                            count = 0;
                        }
                        else
                        {
                            count = itemsList.Count;

                            // An element that cannot be cast to TTwo throws here. The inner catch
                            // then ends paging, and items already added from that page stay in the
                            // list.
                            foreach (TTwo e in itemsList)
                            {
                                allItems.Add(e);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Page errors are joined with line breaks, so several failures stay
                        // readable in one ErrMsg.
                        if (!string.IsNullOrWhiteSpace(ErrMsg))
                        {
                            ErrMsg += Environment.NewLine;
                        }

                        ErrMsg += ex.Message;
                        count = 0;
                    }



                    // The offset moves by a full page each round. For example, start goes 0, 100,
                    // 200 for the three pages of a 250-item collection.
                    start += batchLimit;
                } while (count == 100 && !endpoint.Contains("start"));
            }
            catch (Exception ex)
            {
                // Reached only for errors outside a single page's work. It replaces any page
                // messages already collected.
                ErrMsg = ex.Message;
            }

            return allItems;
        }

        /// <summary>
        /// Joins the three parts with no separator checks. For example, Url "base/" and invoke
        /// "articles" give "base/api/articles", so Url needs its trailing slash.
        /// </summary>
        private static string GetUrl(string invoke = "")
        {
            return string.Format("{0}{1}", Url, Endpoint + invoke);
        }

        /// <summary>
        /// Returns default(T) on any failure and keeps only the exception message in ErrMsg. The
        /// nested try blocks only wrap string assignments.
        /// </summary>
        protected static T DeserializeResponse<T>(string response)
        {
            T ret = default(T);

            try
            {
                ret = JsonConvert.DeserializeObject<T>(response);
            }
            catch (JsonSerializationException ex)
            {
                try
                {
                    ErrMsg = ex.Message;
                }
                catch (JsonSerializationException jse)
                {
                    ErrMsg = string.Format("Błąd podczas deserializacji odpowiedzi Shoper/ClickShop:{0}{1}{0}Błąd podczas deserializacji komunikatu błędu Shoper/ClickShop:{0}{2}{0}Treść odpowiedzi:{0}{3}", Environment.NewLine, ex.Message, jse.Message, response);
                }
            }
            catch (Exception e)
            {
                try
                {
                    ErrMsg = e.Message;
                }
                catch (Exception se)
                {
                    ErrMsg = string.Format("Wystąpił błąd. Treść błędu: `{1}`{0}Odpowiedź serwera: `{2}`", Environment.NewLine, se.Message, response);
                }
            }

            return ret;
        }

        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }

        /// <summary>
        /// Stores the credentials only. DoRequest copies them onto SendHelperREST on each call.
        /// </summary>
        public static void SetAuthorizationParams(string username, string password)
        {
            Username = username;
            Password = password;
        }

        /// <summary>
        /// Only records the base URL used by GetUrl. No login happens here, because credentials
        /// travel with every request.
        /// </summary>
        public static void ForceAuthorizationIfNecessary(string url)
        {
            Url = url;
        }

    }
}
