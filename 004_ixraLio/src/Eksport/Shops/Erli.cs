/*
 * Wraps a JSON REST API keyed by a bearer API key, built on the static SendHelperREST helper, with
 * a sandbox or production base address chosen in the constructor. DoRequest sets the headers,
 * sends a relative endpoint, keeps status and body in the Last* properties, retries one 502 answer
 * and turns the text into T through DeserializeResponse. DoListRequest calls DoRequest once per
 * page and reads pages and list from the typed reply by reflection. DoRequestUni sends to a full
 * address with whatever headers the helper already holds and passes a timing record of each call
 * to ERPBOX.SaveRequest. Parse and paging errors go into ErrMsg.
 */
using ixraLio.Eksport.Shops.Definitions.ShoperRest;
using ixraLio.ExtensionMethods;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Web;

namespace ixraLio.Eksport.Shops
{
    internal class Erli
    {
        #region parameters
        private string ConnStr { get; set; }
        private string APIKEY { get; set; } = string.Empty;

        public string ErrMsg { get; set; }

        public string LastRequestResponse { get; set; } = string.Empty;

        public string LastResponseBody { get; set; } = string.Empty;

        public int CzasPostoju { get; set; }

        public bool LastRequestResult { get; set; }

        public int LastStatusCode { get; set; }

        /// <summary>
        /// Passed with every record to ERPBOX.SaveRequest in DoRequestUni; set only in the
        /// constructor.
        /// </summary>
        private int IdUstawienia { get; }

        private string Url = "https://erli.pl/svc/shop-api/";

        #endregion parameters

        /// <summary>
        /// The sandbox flag picks the base address once; Url is private and is written nowhere else
        /// in the class, so the choice holds for the instance's lifetime.
        /// </summary>
        public Erli(string apiKey, bool sandbox, string connStr, int idUstawienia)
        {
            IdUstawienia = idUstawienia;
            ConnStr = connStr;
            APIKEY = apiKey;

            if (sandbox)
                Url = "https://sandbox.erli.dev/svc/shop-api/";
            else
                Url = "https://erli.pl/svc/shop-api/";
        }

        /// <summary>
        /// Looks up one header value by exact, case-sensitive name in a raw header block, returning
        /// an empty string when it is absent. Only lines that split into exactly two parts on ':'
        /// are kept, so a value containing a colon, such as a time 10:30, is dropped. The first
        /// line with a given name wins over later ones.
        /// </summary>
        private string GetHeaderField(string header, string fieldName)
        {
            // dzielimy całość na headery
            string[] headers = header.Replace(Environment.NewLine, "~").Split('~');

            // utwórz słownik
            Dictionary<string, string> dict = new Dictionary<string, string>();

            // uzupełnij słownik
            foreach (string item in headers)
            {
                // dodaj może być tylko raz (crs zwraca kilka linii dla href)
                string[] field = item.Split(':');
                if (field.Count() == 2 && dict.Where(a => a.Key == field[0].Trim()).Count() == 0)
                    dict.Add(field[0].Trim(), field[1].Trim());
            }

            // zwróć wynik
            if (dict.ContainsKey(fieldName))
                return dict[fieldName];

            return string.Empty;
        }

        /// <summary>
        /// endpoint is used as the complete address: GetUrl is not applied and no headers are set
        /// here, so the caller must set them on SendHelperREST beforehand. PATCH is not handled; it
        /// sends nothing and returns default, though a record is still saved.
        /// </summary>
        public T DoRequestUni<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            string response = string.Empty;

            // zarejestruj czas startu wywołania
            DateTime timeStart = DateTime.Now;
            // DateTime.Now marks the wall-clock start for the record, while the Stopwatch gives
            // the duration, stored in seconds, for example 1.25 for 1250 ms.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            // wykonaj odpowiednie żądanie
            if (type == SendHelperREST.TypeREST.GET)
            {
                response = SendHelperREST.GET(endpoint, true, true);
            }
            else if (type == SendHelperREST.TypeREST.DELETE)
            {
                response = SendHelperREST.DELETE(endpoint, true, true);
            }
            else if (type == SendHelperREST.TypeREST.POST)
            {
                response = SendHelperREST.POST(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
            }
            else if (type == SendHelperREST.TypeREST.PUT)
            {
                response = SendHelperREST.PUT(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
            }

            // zatrzymaj licznik
            stopwatch.Stop();

            // zapisz ostatnie żądanie
            ERPBOX.SaveRequest(new ERPBOX.InputRequest
            {
                API = APIKEY,
                Request = body == null ? string.Empty : SerializeRequest(body),
                Response = SendHelperREST.LastResponseBody,
                Url = SendHelperREST.LastUrl,
                ConnStr = ConnStr,
                StartExecution = timeStart,
                ExecuteTime = (decimal)stopwatch.Elapsed.TotalSeconds,
                HttpCode = SendHelperREST.LastStatusCode,
                RequestHeader = SendHelperREST.LastRequestHeader,
                ResponseHeader = SendHelperREST.LastResponseHeader
            }, IdUstawienia);

            // jeżeli wystąpi odpowiedź serwara - przetwórz ją
            if (!string.IsNullOrWhiteSpace(response))
                return DeserializeResponse<T>(response, false);

            return default;
        }

        /// <summary>
        /// Per-instance flag that lets only one retry run; it is true only while that retry is in
        /// flight.
        /// </summary>
        private bool retrying502;

        /// <summary>
        /// Sends a request relative to the API base. A 502 answer with a non-empty body is retried
        /// once after 1.5 s; a second 502 is passed on to deserialization.
        /// </summary>
        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            // The pause is repeated on a retry, so a retried call waits CzasPostoju twice plus 1.5
            // s.
            if (CzasPostoju > 0)
                Thread.Sleep(CzasPostoju);

            string response = string.Empty;

            // Headers are set on every call because the helper is shared; the key goes out as-is
            // after Bearer.
            SendHelperREST.SetHeader("Authorization", string.Format("Bearer {0}", APIKEY));
            SendHelperREST.SetHeader("Content-Type", "application/json");
            SendHelperREST.SetHeader("Accept", "application/json");
            SendHelperREST.SetHeader("User-Agent", "Integracja shop-connector.example");

            // wykonaj odpowiednie żądanie
            if (type == SendHelperREST.TypeREST.GET)
            {
                response = SendHelperREST.GET(GetUrl(endpoint), true, false);
            }
            else if (type == SendHelperREST.TypeREST.DELETE)
            {
                response = SendHelperREST.DELETE(GetUrl(endpoint), true, false);
            }
            else if (type == SendHelperREST.TypeREST.POST)
            {
                response = SendHelperREST.POST(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false);
            }
            else if (type == SendHelperREST.TypeREST.PUT)
            {
                response = SendHelperREST.PUT(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false);
            }
            else if (type == SendHelperREST.TypeREST.PATCH)
            {
                response = SendHelperREST.PATCH(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false);
            }

            // zapisz informację o ostatnio wykoanym żądaniu
            LastStatusCode = SendHelperREST.LastStatusCode;
            LastResponseBody = SendHelperREST.LastResponseBody;

            // jeżeli wystąpi odpowiedź serwara - przetwórz ją
            if (!string.IsNullOrWhiteSpace(response))
            {
                // A 502 with an empty body is not retried; it falls through and returns default.
                if (SendHelperREST.LastStatusCode == 502 && !retrying502)
                {
                    // odczekaj
                    Thread.Sleep(1500);

                    // powtórz żądanie
                    retrying502 = true;
                    try
                    {
                        return DoRequest<T>(endpoint, type, body);
                    }
                    finally
                    {
                        // Reset in finally so a later call can retry again, even if the retried
                        // request throws.
                        retrying502 = false;
                    }
                }
                else
                    return DeserializeResponse<T>(response, false);
            }

            return default;
        }

        /// <summary>
        /// Pages start at 1, with a default limit of 25 unless the endpoint text contains limit.
        /// TOne must have a pages property and a list collection of TTwo. Filters are sent as one
        /// JSON text, optionally URL-encoded. Example: pages = 4 fetches pages 1 to 4. A missing
        /// pages value, a missing list or a null reply reads error_description from the raw body
        /// and stops after the current page.
        /// </summary>
        public List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null, bool isUrlEncode = false)
        {
            var result = new List<TTwo>();

            ErrMsg = string.Empty;

            try
            {
                int pageNumber = 1;
                int maxPages = 1;

                do
                {
                    try
                    {
                        // dodaj argumenty zapytania 
                        string ep = endpoint;
                        if (!ep.Contains("limit"))
                            ep = ep.AddGetParameter("limit", "25");
                        ep = ep.AddGetParameter("page", pageNumber.ToString());

                        if (filteringCriteria != null)
                        {
                            if (isUrlEncode)
                                ep = ep.AddGetParameter("filters", HttpUtility.UrlEncode(SerializeRequest(filteringCriteria)));
                            else
                                ep = ep.AddGetParameter("filters", SerializeRequest(filteringCriteria));
                        }

                        // pobierz wyniki 
                        TOne response = DoRequest<TOne>(ep, type);

                        if (response != null)
                        {
                            // odczytaj metadane
                            var pages = response.GetType().GetProperty("pages").GetValue(response, null);
                            // The boxed value is null only when pages is a reference or nullable
                            // type; when present it must hold an int for the cast to succeed.
                            if (pages != null)
                                maxPages = (int)pages;
                            else
                            {
                                if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                                {
                                    ErrorDefinition error = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);
                                    this.ErrMsg = error.error_description;
                                }

                                maxPages = 0;
                            }

                            // odczytaj liste obiektów
                            ICollection data = response.GetType().GetProperty("list").GetValue(response, null) as ICollection;
                            if (data != null)
                            {
                                foreach (TTwo item in data)
                                    result.Add(item);
                            }
                            else
                            {
                                ErrorDefinition error = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);
                                // With no "list", the loop ends after the current page.
                                maxPages = 0;
                                this.ErrMsg = error.error_description;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                            {
                                ErrorDefinition error = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);
                                this.ErrMsg = error.error_description;
                            }

                            maxPages = 0;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Page errors are appended line by line, and paging continues with the
                        // previous maxPages.
                        ErrMsg += string.IsNullOrWhiteSpace(ErrMsg) ? "" : Environment.NewLine;
                        ErrMsg += ex.Message;
                    }

                    pageNumber++;
                } while (pageNumber <= maxPages);
            }
            catch (Exception ex)
            {
                // The outer catch replaces any page messages collected so far.
                ErrMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Metoda zwraca URL funkcji
        /// </summary>
        /// <param name="endpoint">Wywoływana funkcja</param>
        /// <returns>Url funkcji</returns>
        private string GetUrl(string endpoint = "")
        {
            return $"{this.Url}{endpoint}";
        }

        /// <summary>
        /// Metoda deserializuje odpowiedź z serwera
        /// </summary>
        /// <param name="response">Ciąg znaków JSON</param>
        /// <returns>Odpowiedź serwera zdeserializowana</returns>
        protected T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            // With isSingleObject the reply must be a JSON object whose values are T, and the
            // first entry's value is returned; for example {"a":{…},"b":{…}} gives the value of a.
            // An empty object makes First throw, which, like any parse failure, is caught: ErrMsg
            // gets the exception and raw response, and default is returned.
            T result = default;

            try
            {
                if (isSingleObject)
                {
                    // zdeserializuj słownik
                    var resultColection = JsonConvert.DeserializeObject<Dictionary<string, T>>(response);

                    // pobierz wartość z pierwszego rekordu
                    result = resultColection.First().Value;
                }
                else
                    result = JsonConvert.DeserializeObject<T>(response);
            }
            catch (Exception ex)
            {
                ErrMsg = $"Wystąpił błąd podczas serializacji . Treść błędu: `{ex.Message}`{Environment.NewLine}Odpowiedź serwera: `{response}`";
            }

            return result;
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
    }
}
