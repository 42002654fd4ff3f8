/*
 * Sends JSON requests with basic authentication through the static SendHelperREST helper and turns
 * the responses into typed objects. All state is static, so credentials from
 * SetAuthorizationParams and the base address from ForceAuthorizationIfNecessary must be set
 * before DoRequest runs. DoRequest builds each address from the base address, the "api/v1/" prefix
 * and the endpoint. DoCollectionRequest calls DoRequest once per page and reads the page count and
 * items from each page object by reflection. It collects errors in ErrMsg rather than throwing,
 * and every request overwrites LastStatusCode and LastRequestResponse.
 */
using System;
using System.Collections.Generic;
using ixraLio.ExtensionMethods;

namespace ixraLio.Eksport.Shops
{
    internal class MindGroupREST
    {
        public static string ErrMsg { get; set; }
        public static bool LastRequestResult { get; set; }
        public static string LastRequestResponse { get; set; }
        public static int LastStatusCode { get; set; }
        static string Endpoint = "api/v1/";
        public static string Username { get; set; }
        public static string Password { get; set; }
        static string Url { get; set; }
        /// <summary>
        /// A body is serialized only for POST, PUT and PATCH. Any other TypeREST value sends
        /// nothing, leaves Response empty and returns default(T).
        /// </summary>
        public static T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            var Response = string.Empty;
            // The header value is "Username:Password" passed through Base64Encode, read from the
            // static properties at call time.
            SendHelperREST.SetHeader("Authorization", $"Basic {$"{Username}:{Password}".Base64Encode()}");
            SendHelperREST.SetHeader("Content-Type", "application/json");
            SendHelperREST.SetHeader("Accept", "application/json");
            if (type == SendHelperREST.TypeREST.GET)
                Response =  SendHelperREST.GET(GetUrl(endpoint));
            else if (type == SendHelperREST.TypeREST.DELETE)
                Response =  SendHelperREST.DELETE(GetUrl(endpoint), true);
            else if (type == SendHelperREST.TypeREST.POST)
                Response =  SendHelperREST.POST(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), writeRequestResponse: true);
            else if (type == SendHelperREST.TypeREST.PUT)
                Response =  SendHelperREST.PUT(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), writeRequestResponse: true);
            else if (type == SendHelperREST.TypeREST.PATCH)
                Response =  SendHelperREST.PATCH(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), writeRequestResponse: true);
            LastStatusCode = SendHelperREST.LastStatusCode;
            LastRequestResponse = Response;
            // An empty or whitespace-only response gives default(T), which is null for reference
            // types.
            return ( !string.IsNullOrWhiteSpace(Response) ? DeserializeResponse<T>(Response) : default(T));
        }
        /// <summary>
        /// TOne must expose an "_meta" property holding an int "pageCount", and an "items"
        /// collection whose elements are TTwo. Otherwise each page's exception is appended to
        /// ErrMsg and the loop moves on.
        /// </summary>
        public static List<TTwo> DoCollectionRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, Dictionary<string, string> filteringCriteria = null)
        {
            var collection = new List<TTwo>();
            ErrMsg = string.Empty;
            try
            {
                var _currentPage = 1;
                var _pagesCount = 1;
                do
                {
                    try
                    {
                        string newEndpoint = endpoint;
                        newEndpoint = newEndpoint.AddGetParameter("page", _currentPage.ToString());
                        // Dodanie kryteriów filtrowania
                        foreach (var criteria in filteringCriteria ?? new Dictionary<string, string>())
                            newEndpoint = newEndpoint.AddGetParameter(criteria.Key, criteria.Value);
                        // A null page, from an empty or unparsable response, makes GetType throw,
                        // and the error is recorded. _pagesCount keeps its earlier value, so if
                        // page 1 reported 3 pages and page 2 fails, page 3 is still requested.
                        var _collection = DoRequest<TOne>(newEndpoint, type);
                        var _collectionMeta = _collection.GetType().GetProperty("_meta").GetValue(_collection, null);
                        _pagesCount = (int)_collectionMeta.GetType().GetProperty("pageCount").GetValue(_collectionMeta, null);
                        // Add elements to collection
                        var coll = _collection.GetType().GetProperty("items").GetValue(_collection, null) as System.Collections.ICollection;
                        foreach (TTwo _c in coll)
                            collection.Add(_c);
                    }
                    catch (Exception ex)
                    {
                        if (!string.IsNullOrWhiteSpace(ErrMsg))
                            ErrMsg += Environment.NewLine;
                        ErrMsg += ex.Message;
                    }
                    // The page number advances after failures too, so the loop always ends. For
                    // example, pageCount 3 gives requests for pages 1, 2 and 3.
                    _currentPage++;
                } while (_currentPage <= _pagesCount);
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }
            return collection;
        }
        static string GetUrl(string invoke = "")
        {
            // No separator is added. For example, Url "X/" and invoke "orders?page=1" give
            // "X/api/v1/orders?page=1", so Url needs its own trailing slash.
            return $"{Url}{Endpoint + invoke}";
        }
        protected static string SerializeRequest(object @object)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(@object);
        }
        protected static T DeserializeResponse<T>(string response)
        {
            T result = default(T);
            // Any deserialization error is swallowed, so callers only see default(T).
            try
            {
                result = (T)Newtonsoft.Json.JsonConvert.DeserializeObject<T>(response);
            }
            catch (Newtonsoft.Json.JsonSerializationException)
            { }
            catch
            { }
            return result;
        }
        public static void ForceAuthorizationIfNecessary(string url)
        {
            // This only stores the base address that GetUrl uses; no request is sent here.
            Url = url;
        }
        public static void SetAuthorizationParams(string username, string password)
        {
            Username = username;
            Password = password;
        }
    }
}
