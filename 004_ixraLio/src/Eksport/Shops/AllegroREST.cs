/*
 * Calls the Allegro REST API on behalf of one or more settings ids (IdUstawienia), each backed by
 * an Auth entry that the constructor seeds from the bralaVik Allegro settings object. DoRequest
 * finds that entry and refreshes its token through Authorize when it has expired. It then builds
 * the URL with GetUrl, sets headers on the shared SendHelperREST, sends the call, logs it to
 * ERPBOX, turns error bodies into ErrMsg, retries once after a 401 and deserializes the reply.
 * DoListRequest pages through DoRequest with limit and offset. Authorize obtains new tokens
 * through DoAllegroRefreshRequest and writes them both to uAllegro, which it saves, and to the
 * Auth entry. ErrMsg, LastStatusCode, LastResponseBody and LastError hold the outcome of the most
 * recent call.
 */
using bralaVik.Rejestry.Helpers;
using lormeVan;
using ixraLio.ExtensionMethods;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using static ixraLio.Eksport.Shops.AllegroREST;

namespace ixraLio.Eksport.Shops
{
    public class AllegroREST
    {
        /// <summary>
        /// Per-settings credentials and token state; DoRequest, GetUrl and Authorize all look an
        /// entry up by IdUstawienia and read tokens, keys and endpoint addresses from it.
        /// </summary>
        [Obfuscation]
        public class Auth
        {
            public string ApiKey { get; set; }
            public string ClientID { get; set; }
            public string ClientSecret { get; set; }
            public string RedirectUri { get; set; }
            public string AccessToken { get; set; }
            public string RefreshToken { get; set; }
            public DateTime AccessTokenExpires { get; set; }
            public DateTime RefreshTokenExpires { get; set; }
            public bool Sandbox { get; set; }
            public long UserId { get; set; }
            /// <summary>
            /// Lookup key for this entry in the Authorization list; every request method takes the
            /// same id to select its credentials.
            /// </summary>
            public int IdUstawienia { get; set; }

            /// <summary>
            /// Check if can re-authorize
            /// </summary>
            /// <returns>True is can re-authorize</returns>
            public bool RefreshAuthorized()
            {
                // Returns only the current IsAuthorized value and changes no state; Authorize
                // calls it and discards the result.
                if (IsAuthorized)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Check if authorized
            /// </summary>
            public bool IsAuthorized
            {
                get
                {
                    // Compares against local DateTime.Now; an expiry set 99 days in the past, as
                    // the constructor does for missing or old dates, makes this false and forces a
                    // refresh on the next request.
                    if (AccessTokenExpires > DateTime.Now)
                    {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Endpoint part of URL (allegro_api's RESTApi: the AllegroApiUrl setting when set; the
            /// images upload and the token address are then under it too)
            /// </summary>
            public string Endpoint
            {
                get
                {
                    return allegro_api.obiekty.Allegro.RESTApi.Endpoint(Sandbox);
                }
            }

            public string EndpointImages
            {
                get
                {
                    // When the ApiUrl setting is non-empty, uploads go under the configured
                    // Endpoint; otherwise a fixed upload host is chosen by Sandbox.
                    if (!string.IsNullOrEmpty(allegro_api.obiekty.Allegro.RESTApi.ApiUrl))
                        return Endpoint + "sale/images";
                    if (Sandbox)
                        return @"https://upload.allegro.pl.allegrosandbox.pl/sale/images";
                    return @"https://upload.allegro.pl/sale/images";
                }
            }

            public string EndpointToken
            {
                get
                {
                    // Same rule as EndpointImages; the returned address ends with a slash, so the
                    // relative "token" path posted by DoAllegroRefreshRequest is appended to it
                    // rather than replacing its last segment.
                    if (!string.IsNullOrEmpty(allegro_api.obiekty.Allegro.RESTApi.ApiUrl))
                        return Endpoint + "auth/oauth/";
                    if (Sandbox)
                        return @"https://allegro.pl.allegrosandbox.pl/auth/oauth/";
                    return @"https://allegro.pl/auth/oauth/";
                }
            }
        }

        /// <summary>
        /// Holds the Auth entries; every lookup takes the first entry with a matching IdUstawienia,
        /// so an id with no entry makes DoRequest return default, GetUrl return empty and Authorize
        /// return false.
        /// </summary>
        List<Auth> Authorization { get; set; }
        /// <summary>
        /// Cleared at the start of DoRequest and DoListRequest and filled by error parsing,
        /// DeserializeResponse and Authorize; callers read it after a null or default result.
        /// </summary>
        public string ErrMsg { get; set; }
        /// <summary>
        /// Copied from SendHelperREST after each request, so these two describe only the most
        /// recent call, including the retried call after a 401.
        /// </summary>
        public int LastStatusCode { get; set; }
        public string LastResponseBody { get; set; }

        /// <summary>
        /// Last error
        /// </summary>
        public ixraLio.Eksport.Shops.Definitions.AllegroREST.Errors LastError { get; set; }

        /// <summary>
        /// Settings object holding the persisted tokens; Authorize decides on a refresh from its
        /// RESTAccessTokenExpires, not from the Auth entry, and saves new tokens through it.
        /// </summary>
        private bralaVik.Rejestry.Helpers.Allegro uAllegro { get; set; }

        /// <summary>
        /// Get SellerId value from access token
        /// </summary>
        /// <param name="EncodeAccessToken"></param>
        /// <returns></returns>
        public static long GetSellerId(string EncodeAccessToken)
        {
            // Returns 0 for a null token, when no user_name is found, or when the value does not
            // parse; returns -1 when decoding throws, for example on an invalid base64 character.
            long output = 0;
            if (EncodeAccessToken != null)
            {
                try
                {
                    // Maps base64url characters to standard base64 and drops the dots, so all
                    // segments of the token are decoded as one string.
                    string base64 = EncodeAccessToken.Replace("-", "+").Replace(".", string.Empty).Replace("_", "/");
                    int mod4 = base64.Length % 4;
                    // Truncates to a multiple of four so FromBase64String accepts it without
                    // padding; a 1003-character string keeps its first 1000 characters, so up to
                    // three trailing characters are lost.
                    int base64Difference = base64.Length - mod4;
                    string sBase64 = base64.Substring(0, base64Difference);
                    var base64Data = Convert.FromBase64String(sBase64);

                    // Searches the decoded bytes as ASCII text for "user_name":"<digits>";
                    // splitting that match on ':' gives the quoted number as the second part.
                    string prepare = Encoding.ASCII.GetString(base64Data);
                    if (System.Text.RegularExpressions.Regex.IsMatch(prepare, "(\"user_name\":\"([0-9]+)\")"))
                    {
                        string[] user_name_value = System.Text.RegularExpressions.Regex.Match(prepare, "(\"user_name\":\"([0-9]+)\")").Value.Split(':');
                        if (user_name_value.Length == 2)
                        {
                            // A failed TryParse sets output to 0, which is what the method then
                            // returns.
                            long.TryParse(user_name_value[1].Replace("\"", string.Empty), out output);
                        }
                    }
                }
                catch
                {
                    // Any exception during decoding yields -1, which callers can tell apart from
                    // the 0 returned when no id is found.
                    output = -1;
                }            
            }
            return output;
        }

        /// <summary>
        /// Check if authorize
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns>True is authorized</returns>
        public bool CheckAutorize(int idUstawienia, DateTime dateTime)
        {
            // Returns Authorize's result only when an entry exists for the id; the dateTime
            // argument plays no part.
            var check = Authorization.Where(a => a.IdUstawienia == idUstawienia).FirstOrDefault();
            if (check != null)
            {
                if (Authorize(idUstawienia))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Seller id decoded from the stored access token; GetUrl adds it as seller.id.
        /// </summary>
        public long UserId { get; set; }

        private string ConnStrCalbetro { get; set; }

        public AllegroREST(string connStrCalbetro, Allegro uAllegro, int idUstawienia, string apiKey, string clientID, string clientSecret, string redirectUri)
        {
            // Each instance keeps its own Authorization list, so tokens loaded here are not shared
            // with other AllegroREST objects.
            ConnStrCalbetro = connStrCalbetro;
            // Decoded from the token saved in uAllegro, not from a refreshed one, so the id stays
            // as read at construction.
            long userID = GetSellerId(uAllegro.RESTAccessToken);
            UserId = userID;
            this.uAllegro = uAllegro;
            if (Authorization == null)
                Authorization = new List<Auth>();

            var check = Authorization.Where(a => a.IdUstawienia == idUstawienia).FirstOrDefault();
            if (check == null)
            {
                // An expiry that is missing or in 2023 or earlier is replaced by a date 99 days
                // back, so IsAuthorized is false and the first DoRequest calls Authorize.
                Authorization.Add(new Auth
                {
                    IdUstawienia = idUstawienia,
                    AccessToken = uAllegro.RESTAccessToken,
                    AccessTokenExpires = uAllegro.RESTAccessTokenExpires == null || uAllegro.RESTAccessTokenExpires.Value.Year <= 2023 ? DateTime.Now.AddDays(-99) : uAllegro.RESTAccessTokenExpires.Value,
                    UserId = userID,
                    ApiKey = apiKey,
                    ClientID = clientID,
                    ClientSecret = clientSecret,
                    RedirectUri = redirectUri,
                    RefreshToken = uAllegro.RESTRefreshToken,
                    RefreshTokenExpires = uAllegro.RESTRefreshTokenExpires == null || uAllegro.RESTAccessTokenExpires.Value.Year <= 2023 ? DateTime.Now.AddDays(-99) : uAllegro.RESTRefreshTokenExpires.Value,
                    Sandbox = uAllegro.RESTSandbox
                });
            }
            else
            {
                // Updates the existing entry in place with the same expiry rules used when adding
                // one, so any reference already taken to it sees the new values.
                check.AccessToken = uAllegro.RESTAccessToken;
                check.AccessTokenExpires = uAllegro.RESTAccessTokenExpires == null || uAllegro.RESTAccessTokenExpires.Value.Year <= 2023 ? DateTime.Now.AddDays(-99) : uAllegro.RESTAccessTokenExpires.Value;
                check.UserId = userID;
                check.ApiKey = apiKey;
                check.ClientID = clientID;
                check.ClientSecret = clientSecret;
                check.RedirectUri = redirectUri;
                check.RefreshToken = uAllegro.RESTRefreshToken;
                check.RefreshTokenExpires = uAllegro.RESTRefreshTokenExpires == null || uAllegro.RESTAccessTokenExpires.Value.Year <= 2023 ? DateTime.Now.AddDays(-99) : uAllegro.RESTRefreshTokenExpires.Value;
                check.Sandbox = uAllegro.RESTSandbox;
            }
        }

        /// <summary>
        /// Serializacja wejścia
        /// </summary>
        /// <typeparam name="T">Typ wyjściowy</typeparam>
        /// <param name="input">Wejście do serializacji</param>
        /// <returns>Instancja obiektu typu T z serializacji</returns>
        public T Serialize<T>(string input)
        {
            // Deserializes rather than serializes: it only forwards to DeserializeResponse, so
            // failures leave default(T) and set ErrMsg the same way.
            return this.DeserializeResponse<T>(input);
        }

        /// <summary>
        /// Make simple request to endpoint
        /// </summary>
        /// <typeparam name="T">Expected result (one model)</typeparam>
        /// <param name="endpoint">Endpoint of url</param>
        /// <param name="type">Type of request</param>
        /// <param name="body">Body of request (POST/PUT)</param>
        /// <returns>Model from API response</returns>
        public T DoRequest<T>(int idUstawienia, string endpoint, SendHelperREST.TypeREST type, object body = null, bool addSellerId = true, byte[] ContentFile = null, string contentType = null, bool isBinary = false, string allegroApiVariant = null, bool retryAfterAuth = true)
        {
            // Returns default(T) without touching the network when no entry exists or when the
            // entry is still unauthorized after Authorize.
            var tmpAuth = Authorization.Where(a => a.IdUstawienia == idUstawienia).FirstOrDefault();
            ErrMsg = string.Empty;
            if (tmpAuth != null)
            {
                // Authorize updates this same entry object on a successful refresh; the second
                // lookup returns that object, and the IsAuthorized check after it decides whether
                // the call is sent.
                if (!tmpAuth.IsAuthorized)
                {
                    Authorize(idUstawienia);
                    tmpAuth = Authorization.Where(a => a.IdUstawienia == idUstawienia).FirstOrDefault();
                }

                if (tmpAuth.IsAuthorized)
                {
                    // The start time and stopwatch feed the ERPBOX log; the measured time also
                    // includes the short sleep after the call.
                    DateTime curDate = DateTime.Now;

                    Stopwatch stopWacth = new Stopwatch();
                    stopWacth.Start();

                    // Built before the headers; with addSellerId the seller.id query parameter is
                    // appended (see GetUrl).
                    string url = GetUrl(idUstawienia, endpoint, addSellerId);
                    string response = string.Empty;
                    // The headers go to SendHelperREST's shared state, so each call overwrites
                    // those set by any earlier call.
                    SendHelperREST.SetHeader("Authorization", string.Format("Bearer {0}", tmpAuth.AccessToken));
                    SendHelperREST.SetHeader("Api-Key", tmpAuth.ApiKey);
                    SendHelperREST.SetHeader("Accept-Language", "pl-PL");
                    // With no variant the media type is application/vnd.allegro.public.v1+json; a
                    // variant such as beta.v2 gives application/vnd.allegro.beta.v2+json for both
                    // Content-Type and Accept.
                    string apiVariant = string.IsNullOrEmpty(allegroApiVariant) ? "public.v1" : allegroApiVariant;
                    string allegroJsonMediaType = "application/vnd.allegro." + apiVariant + "+json";
                    // isBinary changes only Accept to octet-stream; Content-Type stays the Allegro
                    // JSON type.
                    if (isBinary)
                        SendHelperREST.SetHeader("Accept", "application/octet-stream");
                    else
                        SendHelperREST.SetHeader("Accept", allegroJsonMediaType);
                    SendHelperREST.SetHeader("Content-Type", allegroJsonMediaType);

                    SendHelperREST.SetHeader("User-Agent", webserwisy.GetAllegroUserAgent());

                    if (type == SendHelperREST.TypeREST.GET)
                    {
                        response = SendHelperREST.GET(url);
                    }
                    else if (type == SendHelperREST.TypeREST.DELETE)
                    {
                        response = SendHelperREST.DELETE(url);
                    }
                    else if (type == SendHelperREST.TypeREST.POST)
                    {
                        // Image uploads ignore the built url and post to EndpointImages, and body
                        // must be a byte[] because it is cast directly.
                        if (endpoint.Contains("sale/images"))
                            response = SendHelperREST.POST(Authorization.Where(a => a.IdUstawienia == idUstawienia).FirstOrDefault()?.EndpointImages, SendHelperREST.Type.Binary, (byte[])body);
                        else
                        {
                            if (isBinary)
                                response = SendHelperREST.POST(url, SendHelperREST.Type.Binary, SerializeRequest(body));
                            else
                                response = SendHelperREST.POST(url, SendHelperREST.Type.JSON, SerializeRequest(body));
                        }
                    }
                    else if (type == SendHelperREST.TypeREST.PUT)
                    {
                        // ContentFile only selects the binary branch; the bytes sent are body cast
                        // to byte[], so body must hold the file content.
                        if (ContentFile != null)
                        {
                            response = SendHelperREST.PUT(url, SendHelperREST.Type.Binary, (byte[])body, contentType: contentType);
                        }
                        else
                            response = SendHelperREST.PUT(url, SendHelperREST.Type.JSON, SerializeRequest(body));
                    }
                    else if (type == SendHelperREST.TypeREST.PATCH)
                    {
                        // A type that matches none of the branches sends nothing, leaves response
                        // empty and returns default(T).
                        response = SendHelperREST.PATCH(url, SendHelperREST.Type.JSON, SerializeRequest(body));
                    }

                    System.Threading.Thread.Sleep(8);

                    // The status and body are taken from SendHelperREST before error parsing, so
                    // they are available even when the reply cannot be deserialized into T.
                    LastStatusCode = SendHelperREST.LastStatusCode;
                    LastResponseBody = SendHelperREST.LastResponseBody;

                    // Logs every sent request, successful or not, with the serialized body,
                    // response, headers, duration and status under this settings id.
                    ERPBOX.SaveRequest(new ERPBOX.InputRequest
                    {
                        API = string.Empty,
                        Request = body != null ? SerializeRequest(body) : string.Empty,
                        Response = LastResponseBody,
                        Url = url,

                        ConnStr = ConnStrCalbetro,
                        StartExecution = curDate,
                        ExecuteTime = (decimal)stopWacth.Elapsed.TotalSeconds,
                        HttpCode = LastStatusCode,
                        RequestHeader = SendHelperREST.LastRequestHeader,
                        ResponseHeader = SendHelperREST.LastResponseHeader,
                        CompareRequest = true
                    }, idUstawienia);

                    // Any status above 299 with a body is parsed first as an Allegro error list,
                    // whose messages are appended one after another.
                    if (SendHelperREST.LastStatusCode > 299 && !string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                    {
                        // JsonConvert throws here on a body that is not JSON, and the exception
                        // leaves DoRequest; DoListRequest catches it into ErrMsg.
                        var errors = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.AllegroREST.Errors>(SendHelperREST.LastResponseBody);
                        
                        if (errors != null && errors.errors != null)
                        {
                            foreach (var ex in errors.errors)
                            {
                                if (!string.IsNullOrEmpty(ex.userMessage))
                                {
                                    ErrMsg += $"Opis: {ex.userMessage}";
                                }
                                else if (ex.path != null)
                                    ErrMsg += String.Format("Opis: {1}{3}Kod: {0}.{3} Path:{2}", ex.code, ex.message, ex.path, Environment.NewLine);
                                else
                                    ErrMsg += String.Format("Opis:{1}{2} Kod: {0}", ex.code, ex.message, Environment.NewLine);
                            }
                        }
                        else
                        {
                            // When no errors array is present the body is read in the OAuth error
                            // shape; if that has no error field either, only the status code is
                            // reported.
                            var err_token = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.AllegroREST.ErrorTokenRefresh>(SendHelperREST.LastResponseBody);
                            if (err_token != null && !string.IsNullOrEmpty(err_token.error))
                            {
                                ErrMsg = String.Format("Opis:{2}{3}Kod odpowiedzi: {0}{3} Błąd :{1}, ", SendHelperREST.LastStatusCode, err_token.error, err_token.error_description, Environment.NewLine);
                            }
                            else
                            {
                                ErrMsg = String.Format("Kod odpowiedzi: {0}", SendHelperREST.LastStatusCode);
                            }

                        }
                    }
                    // Try again and authorize
                    if (SendHelperREST.LastStatusCode == 401 && retryAfterAuth == true)
                    {
                        // Expiring the stored date makes Authorize's check (expiry minus four
                        // hours earlier than now) true, so it requests a new token before the
                        // repeat.
                        uAllegro.RESTAccessTokenExpires = DateTime.Now.AddDays(-99);
                        Authorize(idUstawienia);
                        // Passing false for retryAfterAuth limits the repeat to one, so a second
                        // 401 returns whatever that attempt produced.
                        return DoRequest<T>(idUstawienia, endpoint, type, body, addSellerId, ContentFile, contentType, isBinary, allegroApiVariant, false);
                    }
                    
                    // An empty reply, as DELETE often returns, yields default(T); a non-empty
                    // error body is still handed to DeserializeResponse<T>.
                    if (!string.IsNullOrWhiteSpace(response))
                    {
                        return DeserializeResponse<T>(response);
                    }

                }
            }
            return default(T);
        }

        /// <summary>
        /// Make simple request to endpoint
        /// </summary>
        /// <typeparam name="T">Expected result (List of ..)</typeparam>
        /// <param name="idUstawienia"></param>
        /// <param name="endpoint">Endpoint of url</param>
        /// <param name="modelName">Name of collection</param>
        /// <param name="filteringCriteria">Aditional filtering criteria if exist</param>
        /// <param name="type">Type of request</param>
        /// <param name="limit">Limit of records</param>
        /// <returns>List of serialized models</returns>
        public List<TTwo> DoListRequest<TOne, TTwo>(int idUstawienia, string endpoint, string modelName, SendHelperREST.TypeREST type, Dictionary<string, string> filteringCriteria = null, bool addSellerId = true, int limit = 50)
        {
            // Accumulates items from every page, so items gathered before a failing page are still
            // returned along with ErrMsg.
            List<TTwo> output = new List<TTwo>();
            ErrMsg = string.Empty;
            try
            {
                // Offset advances by limit after each page: with limit 50 and 120 items, pages at
                // offsets 0, 50 and 100 report counts 50, 50 and 20, and the loop stops after the
                // third.
                Int32 offset = 0;
                Int32 count = 0;
                do
                {
                    try
                    {
                        string urlFilter = endpoint;

                        // Any occurrence of the text "limit" in the endpoint suppresses adding the
                        // parameter, yet the loop still compares count with this method's limit
                        // argument.
                        if(!urlFilter.Contains(@"limit"))
                            urlFilter = urlFilter.AddGetParameter("limit", limit.ToString());

                        urlFilter = urlFilter.AddGetParameter("offset", offset.ToString());

                        if (filteringCriteria != null)
                        {
                            foreach (var criteria in filteringCriteria)
                            {
                                urlFilter = urlFilter.AddGetParameter(criteria.Key, criteria.Value);
                            }
                        }
                        // Each page is a separate DoRequest, so each one is logged, may refresh
                        // the token and may retry once on 401.
                        var result = this.DoRequest<TOne>(idUstawienia, urlFilter, type, body: null, addSellerId: addSellerId);
                        // A null page ends the loop; any ErrMsg left by DoRequest is kept,
                        // otherwise a generic list-download message is set.
                        if (result == null)
                        {
                            count = 0;
                            string tmpErr = this.ErrMsg;
                            if (!string.IsNullOrWhiteSpace(tmpErr))
                            {
                                this.ErrMsg = tmpErr;
                            }
                            else
                            {
                                this.ErrMsg = @"Błąd podczas pobierania listy. Opis: ";
                            }
                        }
                        else
                        {
                            // Reads a property named count by reflection; when TOne has none,
                            // count is 0 and paging stops after this page, and a count that is not
                            // an int fails the cast and ends the loop through the catch.
                            object c = result.GetType().GetProperty(@"count")?.GetValue(result);
                            count = c == null ? 0 : (Int32)c;
                            // modelName must name a property of TOne; if it doesn't, GetProperty
                            // returns null, the call throws, and the catch below records the
                            // message and stops paging.
                            var models = result.GetType().GetProperty(modelName).GetValue(result) as ICollection;
                            if (models != null)
                            {
                                foreach (TTwo model in models)
                                {
                                    output.Add(model);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Page errors are appended on new lines, so messages from DoRequest and
                        // from this handler accumulate in one ErrMsg.
                        if (!string.IsNullOrWhiteSpace(this.ErrMsg))
                        {
                            this.ErrMsg += Environment.NewLine;
                        }
                        this.ErrMsg += ex.Message;
                        count = 0;
                    }
                    offset += limit;
                } while (count == limit);
            }
            catch (Exception ex)
            {
                if (string.IsNullOrWhiteSpace(this.ErrMsg))
                {
                    this.ErrMsg = ex.Message;
                }
                else
                {
                    this.ErrMsg += ex.Message;
                }
            }
            return output;
        }

        /// <summary>
        /// Generate url to call with parameters
        /// </summary>
        /// <param name="endpoint">Endpoint</param>
        /// <param name="addSellerId">Add seller id parameter</param>
        /// <returns>URl for get</returns>
        protected string GetUrl(int idUstawienia, string endpoint, bool addSellerId)
        {
            var tmpAuth = Authorization.Where(a => a.IdUstawienia == idUstawienia).FirstOrDefault();
            if (tmpAuth != null)
            {
                // The seller.id value is the UserId decoded from the access token, so it is 0 or
                // -1 when decoding failed.
                if(addSellerId)
                    return $@"{tmpAuth.Endpoint.TrimEnd('/')}/{endpoint.TrimStart('/')}".AddGetParameter(@"seller.id", tmpAuth.UserId.ToString());
                else
                    return $@"{tmpAuth.Endpoint.TrimEnd('/')}/{endpoint.TrimStart('/')}";
            }
            // With no entry for the id the URL is empty; DoRequest cannot reach this because it
            // returns earlier for a missing entry.
            return string.Empty;
        }

        /// <summary>
        /// Deserialize response from API
        /// </summary>
        /// <typeparam name="T">Expected result (one model)</typeparam>
        /// <param name="response">Unparsed response</param>
        /// <returns>An instance of T</returns>
        protected T DeserializeResponse<T>(string response)
        {
            // Returns default(T) on every failure path, with the cause left in ErrMsg and, when
            // the body parses as an error list, in LastError.
            T output;
            output = default(T);
			try
			{
				output = JsonConvert.DeserializeObject<T>(response);
			}
			catch (JsonSerializationException jsonException)
			{
				try
				{
					// A body that fails to map onto T is tried as an Allegro error list, and the
					// first error's message becomes ErrMsg.
					LastError = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.AllegroREST.Errors>(response);
					ErrMsg = LastError.errors.FirstOrDefault() != null ? LastError.errors.FirstOrDefault().message : string.Empty;
				}
				catch (JsonSerializationException subException)
				{
					// When the error list cannot be read either, ErrMsg gets both exception
					// messages followed by the raw response.
					ErrMsg = $"Błąd podczas deserializacji odpowiedzi Shoper/ClickShop:{Environment.NewLine}" +
						$@"{jsonException.Message}{Environment.NewLine}" +
						$@"Błąd podczas deserializacji komunikatu błędu Shoper/ClickShop:{Environment.NewLine}" +
						$"{subException.Message}{Environment.NewLine}" +
						$"Treść odpowiedzi:{Environment.NewLine}" +
						$"{response}";
				}
			}
			catch (Exception ex)
			{
				// Other failures, for example a body that is not JSON at all, also try the error
				// list and fall back to the original exception message when it is missing or
				// empty.
				try
				{
					LastError = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.AllegroREST.Errors>(response);
					if (LastError != null && LastError.errors != null && LastError.errors.Count > 0)
						ErrMsg = LastError.errors.FirstOrDefault() != null ? LastError.errors.FirstOrDefault().message : string.Empty;
					else
						ErrMsg = ex.Message;
				}
				catch (Exception subException)
				{
                    ErrMsg = $"Wystąpił błąd. Treść błędu: `{subException.Message}`" +
                        $@"{Environment.NewLine}Odpowiedź serwera: `{response}`";
                }
			}

			return output;
		}

        /// <summary>
        /// Serialize object to request
        /// </summary>
        /// <param name="object">Object to serialize</param>
        /// <returns>String - encoded data to send to API</returns>
        public static string SerializeRequest(object @object)
        {
            // Used both for request bodies and for the ERPBOX log, so the logged body matches what
            // is sent in the JSON branches.
            return JsonConvert.SerializeObject(@object);
        }

        /// <summary>
        /// Make request to refresh the access token
        /// </summary>
        private string DoAllegroRefreshRequest(string refreshToken, string redirectUrl, string allegro_url, string clientId, string clientSecret)
        {
            // A new HttpClient per refresh, with the call blocking on GetResult, keeps Authorize
            // synchronous like the rest of the class.
            using (var client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromSeconds(30);
                // BaseAddress comes from EndpointToken, which ends with a slash, so posting to
                // "token" targets the token path under it.
                client.BaseAddress = new Uri(allegro_url);
                client.DefaultRequestHeaders.Accept.Clear();
                // Client credentials are sent as HTTP Basic: UTF-8 bytes of
                // "clientId:clientSecret" in base64.
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(clientId + ":" + clientSecret)));
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.UserAgent.ParseAdd(webserwisy.GetAllegroUserAgent());

                // A refresh_token grant form carrying the stored refresh token and redirect URI.
                FormUrlEncodedContent requestContent = new FormUrlEncodedContent(new[] {
                    new KeyValuePair<string, string>("grant_type", "refresh_token"),
                    new KeyValuePair<string, string>("refresh_token", refreshToken),
                    new KeyValuePair<string, string>("redirect_uri", redirectUrl)
                });
                HttpResponseMessage response = client.PostAsync("token", requestContent).GetAwaiter().GetResult();
                string content = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                // The body is returned whatever the status code; Authorize treats a reply without
                // refresh_token as failure.
                return content;
            }
        }

        /// <summary>
        /// Auhtorize to allegro
        /// </summary>
        protected bool Authorize(int idUstawienia)
        {
            // Returns false when no entry exists or the refresh fails, and true when a refresh
            // succeeds or the stored token is not yet near expiry.
            bool result = false;
            uAllegro.Online();
            var tmpAuth = Authorization.Where(a => a.IdUstawienia == idUstawienia).FirstOrDefault();
            if (tmpAuth != null)
            {
                if (uAllegro.RESTAccessTokenExpires != null)
                {
                    // Stored expiries before 2024 are pushed 99 days back for both tokens, so the
                    // check below forces a refresh.
                    if (uAllegro.RESTAccessTokenExpires.Value.Year < 2024)
                    {
                        uAllegro.RESTAccessTokenExpires = DateTime.Now.AddDays(-99);
                        uAllegro.RESTRefreshTokenExpires = DateTime.Now.AddDays(-99);
                    }
                }
                // A refresh is requested when the stored expiry is missing or less than four hours
                // away: an expiry of 15:00 refreshes from 11:00 onward, while at 10:30 nothing is
                // sent.
                if (uAllegro.RESTAccessTokenExpires == null || uAllegro.RESTAccessTokenExpires.Value.AddHours(-4) < DateTime.Now)
                {
                    string t = DoAllegroRefreshRequest(tmpAuth.RefreshToken, tmpAuth.RedirectUri, tmpAuth.EndpointToken, tmpAuth.ClientID, tmpAuth.ClientSecret);
                    var token = DeserializeResponse<ixraLio.Eksport.Shops.Definitions.AllegroREST.TokenRefresh>(t);
                    // Success requires a non-empty refresh_token in the reply; a reply holding
                    // only an access token counts as failure.
                    if (token != null && !string.IsNullOrEmpty(token.refresh_token))
                    {
                        uAllegro.RESTAccessToken = token.access_token;
                        // expires_in is in seconds: 43200 gives an expiry twelve hours from now.
                        uAllegro.RESTAccessTokenExpires = DateTime.Now.AddSeconds(token.expires_in);
                        uAllegro.RESTRefreshToken = token.refresh_token;

                        tmpAuth.AccessToken = uAllegro.RESTAccessToken;
                        tmpAuth.AccessTokenExpires = uAllegro.RESTAccessTokenExpires == null ? DateTime.Now.AddDays(-99) : uAllegro.RESTAccessTokenExpires.Value;
                        tmpAuth.RefreshToken = uAllegro.RESTRefreshToken;

                        result = true;

                        // Persists the new tokens through uAllegro only after both it and the Auth
                        // entry are updated, so later instances read the refreshed tokens.
                        uAllegro.Save();
                    }
                    else
                    {
                        // An empty refresh reply falls back to SendHelperREST's last body, which
                        // comes from the last REST call and not from this HttpClient request.
                        if (string.IsNullOrWhiteSpace(t))
                            t = SendHelperREST.LastResponseBody;
                        // Only error_description is kept in ErrMsg, replacing any message that the
                        // earlier deserialization attempt set.
                        var err_token = DeserializeResponse<ixraLio.Eksport.Shops.Definitions.AllegroREST.ErrorTokenRefresh>(t);
                        if (err_token != null)
                            this.ErrMsg = err_token.error_description;
                        result = false;
                    }
                }
                else
                {
                    // No request is sent here and the Auth entry is not updated from uAllegro, so
                    // DoRequest's IsAuthorized check still uses the entry's own expiry.
                    result = true;
                    tmpAuth.RefreshAuthorized();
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
