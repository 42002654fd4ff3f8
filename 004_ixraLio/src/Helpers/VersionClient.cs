/*
 * Wraps HTTP calls to a web API: reading its version text and its connection count, and reading
 * and deleting the session log. Two static HttpClient instances are reused across calls: one
 * without a proxy and with a 10-second timeout for the version and count lookups, and one with
 * gzip/deflate decompression and a 30-second timeout for the log endpoints. Every call appends a
 * fixed path to the base URL after trimming its trailing slashes and throws on a non-success
 * status. Log responses go through MapToList and MapOneFromAnon, which accept several JSON shapes
 * and key spellings and fill LogInMessage objects through GetString, GetMapType, GetDate and
 * GetDecimal.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Script.Serialization;


namespace ixraLio.Helpers
{
    public static class VersionClient
    {
        // HttpClient bez proxy, krótki timeout
        private static readonly HttpClient _http = new HttpClient(new HttpClientHandler
        {
            UseProxy = false,
            Proxy = null
        })
        {
            // A request taking longer than 10 seconds is cancelled and surfaces as a
            // TaskCanceledException to the caller.
            Timeout = TimeSpan.FromSeconds(10)
        };

        /// <summary>
        /// Returns plain text as is; from JSON it takes "version" or "Version". For example, a body
        /// of abc returns abc, and {"version":"abc"} returns abc.
        /// </summary>
        public static async Task<string> GetApiVersionAsync(string baseUrl, CancellationToken ct = default)
        {
            if (string.IsNullOrWhiteSpace(baseUrl))
                throw new ArgumentException("baseUrl is empty");

            string url = baseUrl.TrimEnd('/') + "/api/version";

            using (HttpResponseMessage resp = await _http.GetAsync(url, ct).ConfigureAwait(false))
            {
                resp.EnsureSuccessStatusCode();

                string body = (await resp.Content.ReadAsStringAsync().ConfigureAwait(false)).Trim();
                // JSON is detected only by its first character. A body starting with [ parses to
                // an array, which fails the dictionary cast and is returned whole.
                if (!body.StartsWith("{") && !body.StartsWith("["))
                    return body;

                try
                {
                    var ser = new JavaScriptSerializer();
                    var dict = ser.DeserializeObject(body) as Dictionary<string, object>;
                    if (dict != null)
                    {
                        // The lowercase key is checked first, and the lookup is case-sensitive, so
                        // only these two spellings are found. Numbers are turned into text with
                        // ToString.
                        if (dict.TryGetValue("version", out object v1) && v1 != null)
                            return v1.ToString();

                        if (dict.TryGetValue("Version", out object v2) && v2 != null)
                            return v2.ToString();
                    }
                }
                catch
                {
                }

                // Reached when the JSON is malformed or has neither key; the trimmed raw body
                // becomes the result.
                return body;
            }
        }

        /// <summary>
        /// Uses the same scheme as GetApiVersionAsync with the qty/Qty keys. For example, {"qty":5}
        /// and a plain 5 both return "5".
        /// </summary>
        public static async Task<string> GetConnectionAsync(string baseUrl, CancellationToken ct = default)
        {
            if (string.IsNullOrWhiteSpace(baseUrl))
                throw new ArgumentException("baseUrl is empty");

            string url = baseUrl.TrimEnd('/') + "/api/Connection/count";

            using (HttpResponseMessage resp = await _http.GetAsync(url, ct).ConfigureAwait(false))
            {
                resp.EnsureSuccessStatusCode();

                string body = (await resp.Content.ReadAsStringAsync().ConfigureAwait(false)).Trim();
                if (!body.StartsWith("{") && !body.StartsWith("["))
                    return body;

                try
                {
                    var ser = new JavaScriptSerializer();
                    var dict = ser.DeserializeObject(body) as Dictionary<string, object>;
                    if (dict != null)
                    {
                        if (dict.TryGetValue("qty", out object q1) && q1 != null)
                            return q1.ToString();

                        if (dict.TryGetValue("Qty", out object q2) && q2 != null)
                            return q2.ToString();
                    }
                }
                catch
                {
                }

                return body;
            }
        }

        /// <summary>
        /// Property names match the FieldName values bound by the grid columns in the log dialog.
        /// AddDate is default(DateTime) when no date key could be read, and MemoryUsageMiB is null
        /// when no memory key converts.
        /// </summary>
        public class LogInMessage
        {
            public string SessionId { get; set; }
            public string Type { get; set; }
            public string Message { get; set; }
            public DateTime AddDate { get; set; }

            public decimal? MemoryUsageMiB { get; set; }

        }

        public static class LogInMessagesApi
        {
            // Osobny HttpClient z włączoną dekompresją (GZip/Deflate)
            private static readonly HttpClient _http = new HttpClient(new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate
            })
            {
                // Uses a longer timeout than the version client, 30 seconds, for the log list and
                // the delete.
                Timeout = TimeSpan.FromSeconds(30)
            };

            /// <summary>
            /// Pobiera listę LogInMessage z endpointu /api/sessionlog.
            /// Obsługuje zwroty zarówno jako tablica obiektów (anonimowych),
            /// jak i słownik z kluczem "data"/"items" zawierającym tablicę.
            /// </summary>
            /// <param name="baseUrl">Np. "http://localhost:5000" lub "http://localhost:5000/APP"</param>
            /// <param name="ct">CancellationToken</param>


            public static async Task<List<LogInMessage>> GetLogInMessagesAsync(string baseUrl, CancellationToken ct = default)
            {
                if (string.IsNullOrWhiteSpace(baseUrl))
                    throw new ArgumentException("baseUrl is empty", nameof(baseUrl));

                string url = baseUrl.TrimEnd('/') + "/api/sessionlog";

                using (HttpResponseMessage resp = await _http.GetAsync(url, ct).ConfigureAwait(false))
                {
                    resp.EnsureSuccessStatusCode();

                    string json = (await resp.Content.ReadAsStringAsync().ConfigureAwait(false)).Trim();
                    // An empty body yields an empty list instead of an error, and so does a body
                    // that does not start like JSON (checked next) or fails to parse.
                    if (string.IsNullOrEmpty(json))
                        return new List<LogInMessage>();

                    if (json[0] != '{' && json[0] != '[')
                        return new List<LogInMessage>();

                    var ser = new JavaScriptSerializer();
                    object parsed;
                    try
                    {
                        parsed = ser.DeserializeObject(json);
                    }
                    catch
                    {
                        return new List<LogInMessage>();
                    }

                    // Status errors have already thrown above, so only parsed JSON reaches the
                    // shape detection.
                    return MapToList(parsed);
                }
            }

            /// <summary>
            /// Sends DELETE to the same path the list is read from. The response body is not read,
            /// so any success status, 204 included, completes the task.
            /// </summary>
            public static async Task ClearLogsAsync(string baseUrl, CancellationToken ct = default)
            {
                if (string.IsNullOrWhiteSpace(baseUrl))
                    throw new ArgumentException("baseUrl is empty", nameof(baseUrl));

                string url = baseUrl.TrimEnd('/') + "/api/sessionlog";

                using (var req = new HttpRequestMessage(HttpMethod.Delete, url))
                {
                    // akceptujemy 204 No Content lub inny status sukcesu
                    req.Headers.Accept.ParseAdd("*/*");

                    using (var resp = await _http.SendAsync(req, ct).ConfigureAwait(false))
                    {
                        resp.EnsureSuccessStatusCode();
                    }
                }
            }

            private static List<LogInMessage> MapToList(object parsed)
            {
                // 1) Bezpośrednia tablica obiektów
                if (parsed is object[] arr)
                {
                    // MapOneFromAnon returns null for elements that are not JSON objects, and
                    // Where drops them, e.g. [{…}, 5] gives one entry.
                    return arr.Select(MapOneFromAnon)
                              .Where(x => x != null)
                              .ToList();
                }

                // 2) Słownik { "data": [...], "items": [...], "Result": [...], itp. }
                if (parsed is IDictionary<string, object> dict)
                {
                    // Keys are tried in this order and the first one holding an array wins. A key
                    // present with a non-array value is skipped.
                    string[] keysToCheck = { "data", "items", "result", "Data", "Items", "Result" };
                    foreach (var k in keysToCheck)
                    {
                        if (dict.TryGetValue(k, out object val) && val is object[] arr2)
                            return arr2.Select(MapOneFromAnon)
                                       .Where(x => x != null)
                                       .ToList();
                    }

                    // 3) Pojedynczy obiekt zwrócony jako Dictionary
                    var single = MapOneFromAnon(dict);
                    // MapOneFromAnon returns null only for non-dictionaries, so any object
                    // reaching here becomes a one-item list, with null or default fields where
                    // keys are missing.
                    if (single != null)
                        return new List<LogInMessage> { single };
                }

                // 4) Inne formaty – pusta lista
                return new List<LogInMessage>();
            }

            /// <summary>
            /// Receives the type code as text from GetString, so a JSON number 3 arrives as "3" and
            /// maps to "Info". A missing type gives null, which the switch sends to the default
            /// label.
            /// </summary>
            private static string GetMapType(string input)
            {
                switch (input)
                {
                    case "1":
                        return "Error";
                    case "2":
                        return "Warning";
                    case "3":
                        return "Info";
                    case "4":
                        return "Exception";
                    case "5":
                        return "ProductNotExists";
                    case "6":
                        return "ProductManager";
                    case "7":
                        return "NotImplemented";
                    case "8":
                        return "IncorrectLogin";
                    case "9":
                        return "OrderDoesNotExis";
                    case "10":
                        return "ConnectionError";
                    case "11":
                        return "CreatedTaskScheduler";
                    case "12":
                        return "InstalledOrUpdatedWebService";
                    case "13":
                        return "Timer";

                    default:
                        return "Nieznany";
                }
            }

            /// <summary>
            /// Tries keys in order and moves to the next key when a value is missing or cannot be
            /// converted by any of the steps below. Returns null when no key yields a number.
            /// </summary>
            private static decimal? GetDecimal(IDictionary<string, object> d, params string[] keys)
            {
                foreach (var k in keys)
                {
                    if (!d.TryGetValue(k, out var v) || v == null) continue;

                    // 1) Już decimal
                    if (v is decimal dm) return dm;

                    // 2) Całkowite (byte, sbyte, short, ushort, int, uint, long, ulong)
                    if (v is byte || v is sbyte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong)
                    {
                        // A failed conversion here falls through to the text parsing at the end
                        // instead of ending the lookup.
                        try
                        {
                            return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                        }
                        catch { /* fallback do parsowania tekstu */ }
                    }

                    // 3) Float/Double (unikamy NaN/Infinity)
                    if (v is float f)
                    {
                        // NaN and infinity skip the cast and fall through to text parsing, where
                        // their text does not parse as a decimal.
                        if (!float.IsNaN(f) && !float.IsInfinity(f))
                            return (decimal)f;
                    }
                    else if (v is double db)
                    {
                        if (!double.IsNaN(db) && !double.IsInfinity(db))
                            return (decimal)db;
                    }

                    // 4) Fallback z string/innych typów -> parsowanie tekstu
                    var s = v as string ?? v.ToString();
                    // Blank text moves on to the next key.
                    if (string.IsNullOrWhiteSpace(s)) continue;

                    // Current culture is tried first, then invariant, then invariant after
                    // replacing commas with dots. For example, "1.5" under Polish settings fails
                    // the first step and parses as 1.5 in the second.
                    if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out var dm1))
                        return dm1;

                    if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out var dm2))
                        return dm2;

                    if (decimal.TryParse(s.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out var dm3))
                        return dm3;
                }

                return null;
            }


            /// <summary>
            /// Returns null only for null or non-dictionary input. Any dictionary produces a
            /// message, even one with none of the expected keys.
            /// </summary>
            private static LogInMessage MapOneFromAnon(object anon)
            {

                if (anon == null) return null;
                var d = anon as IDictionary<string, object>;
                if (d == null) return null;

                var m = new LogInMessage();

                // elastyczne nazwy kluczy (różne warianty)
                m.SessionId = GetString(d, "SessionId", "sessionId", "sessionID");
                // The raw code is mapped to a label here, so Type holds text such as "Error" or
                // "Nieznany", never the number.
                m.Type = GetMapType(GetString(d, "Type", "type"));
                m.Message = GetString(d, "Message", "message");
                // Missing or unreadable dates leave AddDate at default(DateTime), which the grid
                // will display as is.
                m.AddDate = GetDate(d, "AddDate", "addDate", "date");

                m.MemoryUsageMiB = GetDecimal(d, "MemoryUsageMiB", "memoryUsageMiB", "memoryusagemib");

                return m;
            }

            /// <summary>
            /// The first key present with a non-null value wins, converted with ToString; null when
            /// none match.
            /// </summary>
            private static string GetString(IDictionary<string, object> d, params string[] keys)
            {
                foreach (var k in keys)
                {
                    if (d.TryGetValue(k, out var v) && v != null)
                        return v.ToString();
                }
                return null;
            }

            // Obsługuje:
            //  - JSON string: "2025-08-07T09:15:44Z"
            //  - Date (obiekt DateTime w JSON przez JavaScriptSerializer) - ASP.NET zwykle kodowało w formacie milisekund "/Date(1736122760123)/"
            //  - epoch sekundy (int/long) lub milisekundy (long)
            private static DateTime GetDate(IDictionary<string, object> d, params string[] keys)
            {
                // Keys are tried in order, and a value of a type not handled below moves on to the
                // next key.
                foreach (var k in keys)
                {
                    if (!d.TryGetValue(k, out var v) || v == null) continue;

                    // An Unspecified value is relabelled as UTC without shifting the clock time;
                    // Local and Utc values keep their kind.
                    if (v is DateTime dt)
                        // JavaScriptSerializer może zwrócić DateTime o rodzaju Unspecified – ujednolicamy do UTC, gdy to możliwe
                        return DateTime.SpecifyKind(dt, dt.Kind == DateTimeKind.Unspecified ? DateTimeKind.Utc : dt.Kind);

                    // RoundtripKind keeps an explicit offset or Z, and a string without one is
                    // read with the local offset before converting to UTC. Unparsable strings fall
                    // through and match none of the numeric checks.
                    if (v is string s && !string.IsNullOrWhiteSpace(s))
                    {
                        // 1) Właściwy ISO 8601 (z "Z" lub z offsetem)
                        if (DateTimeOffset.TryParse(s, CultureInfo.InvariantCulture,
                                                    DateTimeStyles.RoundtripKind, out var dto))
                            return dto.UtcDateTime;

                    }

                    // epoch czasu: sekundy / milisekundy
                    if (v is long l) return FromEpoch(l);
                    // Integers are treated as epoch values; int covers only the seconds range.
                    if (v is int i) return FromEpoch(i);
                    // Fractional values are rounded half away from zero, e.g. 2.5 becomes 3 before
                    // the epoch conversion.
                    if (v is double db) return FromEpoch((long)Math.Round(db, MidpointRounding.AwayFromZero));
                }

                // brak poprawnych danych – zwracamy domyślną wartość DateTime
                return default(DateTime);
            }

            /// <summary>
            /// Picks the unit by size: 1700000000 is read as seconds and 1700000000000 as
            /// milliseconds. Values below the 10^12 threshold, including negatives, count as
            /// seconds.
            /// </summary>
            private static DateTime FromEpoch(long value)
            {
                // Heurystyka: >= 1e12 traktuj jako ms, inaczej sekundy
                var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                if (value >= 1000000000000L) return epoch.AddMilliseconds(value);
                return epoch.AddSeconds(value);
            }
        }
    }
}
