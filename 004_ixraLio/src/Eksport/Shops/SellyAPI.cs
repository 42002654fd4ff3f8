namespace ixraLio.Eksport.Shops
{
    using Chilkat;


    using ixraLio.Eksport.Interface.Obrazki.HTTP;
    using ixraLio.Eksport.Shops.Definitions.SellyAPI;
    using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductImageResponseError;
    using ixraLio.Eksport.Shops.Definitions.SellyAPI.UploadFileResponse;
    using ixraLio.ExtensionMethods;
    using ixraLio.Helpers;

    using Newtonsoft.Json;

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Net.Http;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web;

    /// <summary>
    /// Define SellyAPI class object.
    /// </summary>
    internal class SellyAPI
    {
        /// <summary>
        /// Define is authorized (with API) parameter.
        /// </summary>
        private static bool isAuthorized = false;

        /// <summary>
        /// Get or set error message value.
        /// </summary>
        public string ErrMsg { get; set; }

        /// <summary>
        /// Get or set that the last action has been completed successfully.
        /// </summary>
        public bool LastRequestResult { get; set; }

        /// <summary>
        /// Get or set last response content value.
        /// </summary>
        public string LastRequestResponse { get; set; }

        /// <summary>
        /// Get or set last status code value.
        /// </summary>
        public int LastStatusCode { get; set; }

        /// <summary>
        /// Define last error occurred during requests.
        /// </summary>
        public Definitions.SellyAPI.Error LastErrorOccurred { get; set; }

        /// <summary>
        /// Get or set access token value.
        /// </summary>
        public static string AccessToken { get; set; }

        /// <summary>
        /// Get or set token expire time.
        /// </summary>
        public static DateTime TokenExpireTime { get; set; }

        /// <summary>
        /// Define is authorized (with API) parameter.
        /// </summary>
        public static bool IsAuthorized {
            get
            {
                if (!isAuthorized)
                {
                    return false;
                }

                // A token counts as valid only while more than five minutes remain before
                // TokenExpireTime; since Authorize already subtracts five minutes from the server
                // lifetime, the effective margin is ten minutes. Example: expires_in of 3600 gives
                // an expiry 55 minutes ahead, and IsAuthorized turns false after 45 minutes.
                if (TokenExpireTime.AddMinutes(-5) > DateTime.Now)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Wykorzystywane do autoryzacji w API Selly
        /// </summary>
        private static string ClientId { get; set; }

        /// <summary>
        /// Wykorzystywane do autoryzacji w API Selly
        /// </summary>
        private static string ClientSecret { get; set; }

        private int IdUstawienia
        {
            get;
        }

        private static string Url { get; set; }

        private string ConnStr = string.Empty;
        private string Endpoint = "/";
        /// <summary>
        /// Get or set last response body value.
        /// </summary>
        public string LastResponseBody { get; set; } = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="SellyAPI"/> class.
        /// </summary>
        /// <param name="connStr">Connection string.</param>
        /// <param name="idUstawienia">Setting ID from the eksportwebapi table (21.10.2025).</param>
        public SellyAPI(string connStr, int idUstawienia)
        {
            this.ConnStr = connStr;
            this.IdUstawienia = idUstawienia;
        }

        /// <summary>
        /// Do the API request.
        /// </summary>
        /// <typeparam name="T">Type of response if the request should contain body in the response.</typeparam>
        /// <param name="endpoint">The end of url address. For example /offers or /offers/{offer_id}.</param>
        /// <param name="type">Type of request. For example GET or POST.</param>
        /// <param name="body">To send to API as body of request object. To send without request body please set NULL.</param>
        /// <param name="content_type">Send current content type.</param>
        /// <returns>T value.</returns>
        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null, string content_type = "application/json")
        {
            // Authorisation state and the token are static, so all instances share one token; a
            // refresh triggered here replaces it for every other instance as well.
            if (!IsAuthorized)
            {
                this.Authorize();
            }

            // Checked again because Authorize may fail; in that case nothing is sent, nothing is
            // logged and default(T) is returned, so callers see null without a status code from
            // this call.
            if (IsAuthorized)
            {
                DateTime startExecution = DateTime.Now;
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();

                string response = string.Empty;
                // SendHelperREST is used through static members, so these headers, credentials and
                // the Last* values read below are shared state; they are set right before the call
                // and read right after it, and that order must be kept.
                SendHelperREST.SetHeader("Content-Type", content_type);
                SendHelperREST.SetHeader("Accept", "application/json");
                SendHelperREST.SetHeader("Authorization", "Bearer " + AccessToken);
                // Basic credentials are cleared so only the bearer token authorises the request.
                SendHelperREST.Login = string.Empty;
                SendHelperREST.Password = string.Empty;
                string url = this.GetUrl(endpoint);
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
                    // A null body is serialised by Json.NET as the text null for POST and PATCH,
                    // while PUT sends an empty body instead.
                    response = SendHelperREST.POST(url, SendHelperREST.Type.JSON, SerializeRequest(body));
                }
                else if (type == SendHelperREST.TypeREST.PUT)
                {
                    response = SendHelperREST.PUT(url, SendHelperREST.Type.JSON, body == null ? string.Empty : SerializeRequest(body));
                }
                else if (type == SendHelperREST.TypeREST.PATCH)
                {
                    response = SendHelperREST.PATCH(url, SendHelperREST.Type.JSON, SerializeRequest(body));
                }

                // These values are copied straight after the call, before SaveRequest, so the log
                // and the instance both reflect this request.
                this.LastStatusCode = SendHelperREST.LastStatusCode;
                this.LastResponseBody = SendHelperREST.LastResponseBody;
                this.LastRequestResponse = response;

                stopwatch.Stop();
                ERPBOX.SaveRequest(new ERPBOX.InputRequest()
                {
                    API = SellyAPI.AccessToken,
                    Request = body == null ? string.Empty : SerializeRequest(body),
                    Response = SendHelperREST.LastResponseBody,
                    Url = SendHelperREST.LastUrl,
                    ConnStr = this.ConnStr,
                    StartExecution = startExecution,
                    ExecuteTime = ((decimal)stopwatch.Elapsed.TotalSeconds),
                    HttpCode = SendHelperREST.LastStatusCode,
                    RequestHeader =  SendHelperREST.LastRequestHeader,
                    ResponseHeader = SendHelperREST.LastResponseHeader
                }, this.IdUstawienia);
                
                // An empty or whitespace response yields default(T), even when the status code is
                // 200; DeserializeResponse also returns default(T) on parse failure and sets
                // ErrMsg.
                if (!string.IsNullOrWhiteSpace(response))
                {
                    return this.DeserializeResponse<T>(response);
                }
            }

            return default(T);
        }
        
        /// <summary>
        /// Do the API Collection request.
        /// </summary>
        /// <typeparam name="TOne">Type of response if the request should contain body in the response.</typeparam>
        /// <typeparam name="TTwo">Type of response if the request should contain body in the response.</typeparam>
        /// <param name="endpoint">The end of url address. For example /offers or /offers/{offer_id}.</param>
        /// <param name="type">Type of request. For example GET or POST.</param>
        /// <param name="filteringCriteria">Define filtering criteria. Please use the `SendHelper.Params` class to prepare the filtering criteria object.</param>
        /// <returns>T value.</returns>
        public List<TTwo> DoCollectionRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null)
        {
            // Accumulates items from every page; on a page failure the items already gathered are
            // still returned, with the reasons in ErrMsg.
            List<TTwo> output = new List<TTwo>(); // 11.12.2023 - lista, która będzie zawierała wszystkie obiekty z paginacją
            this.ErrMsg = string.Empty;

            try
            {
                int startPage = 1;
                // Starts at 1 so the first page is always requested; the real count is read from
                // the response's pages property.
                int maxPages = 1; // 11.12.2023 - wartość, która będzie aktualizowana w funkcji akcji żeby sprawdzić maksymalną liczbę stron
                do
                {
                    try
                    {
                        string url = endpoint;
                        // The check is a plain substring test, so any endpoint that contains
                        // "limit" anywhere (for example in a path) also skips the default page
                        // size of 50.
                        if (!url.Contains("limit"))
                        {
                            url = url.AddGetParameter("limit", 50.ToString()); // 11.12.2023 - default max 50 wyników z jednej paginacji
                        }
                        
                        url = url.AddGetParameter("page", startPage.ToString()); // 11.12.2023 - dodawanie paginacji do url z startPage
                        if (filteringCriteria != null)
                        {
                            url = url.AddGetParameter("filters", SerializeRequest(filteringCriteria));
                        }
                        
                        // Every page uses DoRequest without a body, so type is meant for read
                        // calls; a null response stops paging at once.
                        TOne response = this.DoRequest<TOne>(url, type);
                        if (response != null)
                        {

                            // The response type must expose an int property named pages and an
                            // _embedded object with an items collection; a missing property throws
                            // here, the catch records it, and paging goes on to the next page with
                            // the previous maxPages.
                            maxPages = (int)response.GetType().GetProperty("pages").GetValue(response, null); // 11.12.2023 - odczyt max liczby stron w paginacji 
                            var items = response.GetType().GetProperty("_embedded").GetValue(response, null); // 11.12.2023 - odczyt obiektu elementów ogólnie
                            foreach (var item in items.GetType().GetProperty("items").GetValue(items, null) as ICollection) // 11.12.2023 - odczyt listy elementów i iterowanie aby wszystkie dodać do output
                            {
                                output.Add((TTwo)item);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    catch (Exception error)
                    {
                        // Errors from several pages are joined one per line instead of overwriting
                        // each other.
                        if (!string.IsNullOrWhiteSpace(this.ErrMsg))
                        {
                            this.ErrMsg += Environment.NewLine;
                        }

                        this.ErrMsg += error.Message;
                    }

                    // Incremented even after an exception, so a failing page is skipped rather
                    // than retried forever.
                    startPage++;
                }
                while (startPage <= maxPages); // 11.12.2023 - wykonywanie dopóki startPage nie będzie większe niż max stron do paginacji
            }
            catch (Exception e)
            {
                this.ErrMsg = e.Message;
            }

            return output;
        }

        /// <summary>
        /// Do the API Collection request.
        /// </summary>
        /// <typeparam name="TOne">Type of response if the request should contain body in the response.</typeparam>
        /// <typeparam name="TTwo">Type of response if the request should contain body in the response.</typeparam>
        /// <param name="endpoint">The end of url address. For example /offers or /offers/{offer_id}.</param>
        /// <param name="type">Type of request. For example GET or POST.</param>
        /// <param name="filteringCriteria">Define filtering criteria. Please use the `SendHelper.Params` class to prepare the filtering criteria object.</param>
        /// <returns>T value.</returns>
        public List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null, bool isUrlEncode = false)
        {
            List<TTwo> output = new List<TTwo>(); // 11.12.2023 - lista, która będzie zawierała wszystkie obiekty z paginacją
            this.ErrMsg = string.Empty;

            try
            {
                int startPage = 1;
                int maxPages = 1; // 11.12.2023 - wartość, która będzie aktualizowana w funkcji akcji żeby sprawdzić maksymalną liczbę stron
                do
                {
                    try
                    {
                        string url = endpoint;
                        // Same substring test as in DoCollectionRequest; a default page size of 50
                        // is added unless "limit" already appears.
                        if (!url.Contains("limit"))
                        {
                            url = url.AddGetParameter("limit", 50.ToString()); // 11.12.2023 - default max 50 wyników z jednej paginacji
                        }
                        
                        url = url.AddGetParameter("page", startPage.ToString()); // 11.12.2023 - dodawanie paginacji do url z startPage
                        TOne response;
                        // The filter object's non-null properties become separate query
                        // parameters, unlike DoCollectionRequest, which sends them as one JSON
                        // "filters" value.
                        if (filteringCriteria != null)
                        {
                            // Pobieranie wartości obiektu Params.
                            List<SendHelper.Params> values = this.GetPropertyValues(filteringCriteria);
                            if (values != null && values.Count() > 0)
                            {
                                foreach (var val in values)
                                {
                                    // With isUrlEncode the values are URL-encoded here; otherwise
                                    // they are added as they are, so callers must pass values that
                                    // are already safe for a query string.
                                    if (isUrlEncode)
                                    {
                                        url = url.AddGetParameter(val.paramName, HttpUtility.UrlEncode(val.paramValue));
                                    }
                                    else
                                    {
                                        url = url.AddGetParameter(val.paramName, val.paramValue);
                                    }
                                }
                            }
                        }
                        response = this.DoRequest<TOne>(url, type);
                        // A null response ends paging: maxPages 0 makes the loop condition false
                        // after the increment. The server's error_description, if any, replaces
                        // ErrMsg.
                        if (response == null)
                        {
                            if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                            {
                                Definitions.SellyAPI.Error error = JsonConvert.DeserializeObject<Definitions.SellyAPI.Error>(SendHelperREST.LastResponseBody);
                                ErrMsg = error.error_description;
                            }
                            
                            maxPages = 0;
                        }
                        else
                        {
                            // The response type must have a __metadata property holding
                            // page_count; a null metadata stops paging after this page while its
                            // data is still collected below.
                            object metadata = response.GetType().GetProperty("__metadata").GetValue(response, null);
                            if (metadata == null)
                            {
                                if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                                {
                                    Definitions.SellyAPI.Error error = JsonConvert.DeserializeObject<Definitions.SellyAPI.Error>(SendHelperREST.LastResponseBody);
                                    ErrMsg = error.error_description;
                                }
                            
                                maxPages = 0;
                            }
                            else
                            {
                                maxPages = (int)metadata.GetType().GetProperty("page_count").GetValue(metadata, null); // 11.12.2023 - odczyt max liczby stron w paginacji 
                            }

                            // The response type must have a data property that is an ICollection;
                            // if it is null, the body is read as an error.
                            var items = response.GetType().GetProperty("data").GetValue(response, null) as ICollection; ; // 11.12.2023 - odczyt obiektu elementów ogólnie
                            if (items == null)
                            {
                                Definitions.SellyAPI.Error error = JsonConvert.DeserializeObject<Definitions.SellyAPI.Error>(SendHelperREST.LastResponseBody);
                                // Setting maxPages to 0 ends the loop after this page.
                                maxPages = 0; // wykona pętle lub przerwanie pętli
                                ErrMsg = error.error_description;
                            }
                            else
                            {
                                foreach (var item in items) // cast i iterowanie aby wszystkie dodać do output
                                {
                                    output.Add((TTwo)item);
                                }
                            }
                        }
                    }
                    catch (Exception error)
                    {
                        if (!string.IsNullOrWhiteSpace(this.ErrMsg))
                        {
                            this.ErrMsg += Environment.NewLine;
                        }

                        this.ErrMsg += error.Message;
                    }

                    // Incremented after an exception as well, so a failing page is skipped rather
                    // than retried.
                    startPage++;
                }
                while (startPage <= maxPages); // 11.12.2023 - wykonywanie dopóki startPage nie będzie większe niż max stron do paginacji
            }
            catch (Exception e)
            {
                this.ErrMsg = e.Message;
            }

            return output;
        }

        public string DoRequestImage(string url, List<zdjecie> zdjecia, out string errMsg, out string response)
        {
            errMsg = string.Empty;
            response = string.Empty;
            string fileId = string.Empty;

            try
            {
                // Removes the "/subiekt" segment so the upload path is resolved against the shop
                // root.
                url = url.Replace("/subiekt", string.Empty);
                string fullUrl = new Uri(new Uri(url), "api/file").ToString();

                using (var http = new HttpClient()) // Wykonuje wzorem Flexi
                using (var content = new MultipartFormDataContent())
                {
                    // The static AccessToken is used as it stands; this method never calls
                    // Authorize, so a fresh token must have been obtained beforehand.
                    http.DefaultRequestHeaders.Authorization =
                        new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", SellyAPI.AccessToken);

                    // (opcjonalne) unik Expect 100-continue bywa problematyczne na części proxy
                    http.DefaultRequestHeaders.ExpectContinue = false;

                    // pola tekstowe
                    content.Add(new StringContent("local"), "method");
                    content.Add(new StringContent("image"), "module");

                    var allowedExts = new[] { ".jpg", ".jpeg", ".png", ".gif", ".webp" };

                    foreach (var f in zdjecia)
                    {
                        // Sprawdzanie wielkości pliku
                        int rozmiarMax1MB = 1024 * 1000;
                        decimal rozmiar = 0;
                        // po_Size is parsed with the current culture after commas are turned into
                        // dots; a size that cannot be parsed stays 0 and the image is sent without
                        // resizing.
                        decimal.TryParse(f.po_Size?.Replace(",", ".").ToString(), out rozmiar);
                        byte[] rozmiarPliku = f.imgByte;
                        if (rozmiar > rozmiarMax1MB)
                        {
                            if (f.imgRozmiarMax == 0)
                            {
                                // 0 means no limit was configured, so 800 is used as the target
                                // size for the thumbnail.
                                f.imgRozmiarMax = 800;
                            }

                            rozmiarPliku = makeMiniatura2(f.imgByte, f.imgRozmiarMax, f.TypeImageMax);
                            try
                            {
                                // The size is updated on the caller's zdjecie object, so a later
                                // call with the same list does not shrink the image again; the
                                // original imgByte is left unchanged here.
                                f.po_Size = rozmiarPliku.Length.ToString();
                            }
                            catch
                            {
                            }
                        }

                        // (1) Bajty: nigdy null -> zawsze tablica
                        byte[] bytes = rozmiarPliku ?? new byte[0];

                        // (2) Nazwa pliku zgodna z MIME, bez podwójnych rozszerzeń (np. jpg.jpg)
                        string mime = (f.po_MIME ?? "application/octet-stream").ToLowerInvariant();
                        string baseName = (f.po_Nazwa ?? "file").Trim().Replace("\"", string.Empty);
                        string name = baseName;

                        // usuń dopisane rozszerzenie na końcu
                        foreach (var ext in allowedExts)
                        {
                            // Only one known image extension is removed, so "a.jpg.jpg" becomes
                            // "a.jpg" and then gets ".jpg" appended again.
                            if (name.EndsWith(ext, StringComparison.OrdinalIgnoreCase))
                            {
                                name = name.Substring(0, name.Length - ext.Length);
                                break; // wystarczy usunąć jedno wystąpienie
                            }
                        }

                        switch (mime)
                        {
                            case "image/jpeg":
                            case "image/jpg":
                                name = name + ".jpg";
                                break;
                            case "image/png":
                                name = name + ".png";
                                break;
                            case "image/gif":
                                name = name + ".gif";
                                break;
                            case "image/webp":
                                name = name + ".webp";
                                break;
                            // With an unknown MIME type the name keeps no extension, because any
                            // known one was removed above.
                            default:
                                // jeżeli MIME nieznane — zostaw bez rozszerzenia, ale / lub \ dodatkowo sanitizujemy
                                name = name;
                                break;
                        }

                        // bezpieczna nazwa (usuwa znaki niedozwolone w nagłówku i ścieżkach)
                        string safeFileName = SanitizeFileName(name);

                        // (3) Zawartość + Content-Type
                        var bytesContent = new ByteArrayContent(bytes);
                        // MediaTypeHeaderValue throws on a malformed MIME string; the part then
                        // falls back to application/octet-stream.
                        try
                        {
                            bytesContent.Headers.ContentType =
                                new System.Net.Http.Headers.MediaTypeHeaderValue(mime);
                        }
                        catch
                        {
                            // awaryjnie wymuś generic binarny typ
                            bytesContent.Headers.ContentType =
                                new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
                        }

                        // (4) Jawnie nazwa pola i nazwa pliku w Content-Disposition
                        bytesContent.Headers.ContentDisposition =
                            new System.Net.Http.Headers.ContentDispositionHeaderValue("form-data")
                            {
                                Name = "file",          // nazwa pola MUSI być "file"
                                FileName = safeFileName // nazwa pliku
                            };

                        // (5) Wymuś pole = "file", a filename = safeFileName
                        content.Add(bytesContent, "file", safeFileName);
                    }

                    using (var req = new HttpRequestMessage(HttpMethod.Post, fullUrl))
                    {
                        req.Content = content;

                        // Blocks on the async call with .Result; an exception inside it arrives
                        // wrapped in an AggregateException and is reported by the outer catch.
                        var resp = http.SendAsync(req, HttpCompletionOption.ResponseContentRead).Result;
                        response = resp.Content.ReadAsStringAsync().Result;

                        // On a non-success status the raw body is returned through response and an
                        // empty file id is returned.
                        if (!resp.IsSuccessStatusCode)
                        {
                            errMsg = string.Format("HTTP {0} - {1}: {2}", ((int)resp.StatusCode), resp.ReasonPhrase, response);
                            return string.Empty;
                        }

                        try
                        {
                            var result = this.DeserializeResponse<UploadFileResponse>(response);
                            // When several files are sent, only the single file_id in data is
                            // returned.
                            if (result != null && result.data != null)
                            {
                                fileId = result.data.file_id;
                            }
                            else
                            {
                                errMsg = "Odpowiedź OK, ale nie zawiera data.file_id";
                            }
                        }
                        catch (Exception ex)
                        {
                            errMsg = "Błąd deserializacji: " + ex.Message;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                errMsg = "Wyjątek: " + e.Message;
            }

            return fileId;
        }

        /// <summary>
        /// Usuwa niedozwolone znaki ze ścieżki i nagłówka (Content-Disposition).
        /// </summary>
        private string SanitizeFileName(string text)
        {
            // Empty or whitespace names become "file" so the Content-Disposition filename is never
            // blank.
            if (string.IsNullOrWhiteSpace(text))
            {
                return "file";
            }

            // FormD decomposition splits accented letters into base letter plus combining mark, so
            // removing NonSpacingMark characters turns "ą" into "a". Letters with no
            // decomposition, such as "ł", remain and are replaced by "_" below.
            string normalized = text.Normalize(NormalizationForm.FormD);
            var sb = new StringBuilder();
            foreach (char c in normalized)
            {
                var uc = CharUnicodeInfo.GetUnicodeCategory(c);
                if (uc != UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(c);
                }
            }

            string cleaned = sb.ToString().Normalize(NormalizationForm.FormC);

            // dozwolone: litery łacińskie bez znaków diakrytycznych, cyfry, podkreślenie, myślnik, kropka
            cleaned = Regex.Replace(cleaned, @"[^A-Za-z0-9_\-\.]", "_");

            // opcjonalnie: skróć nadmiarowo długie nazwy
            if (cleaned.Length > 100)
            {
                // The cut is at 100 characters and can remove the extension added earlier.
                cleaned = cleaned.Substring(0, 100);
            }

            return cleaned;
        }

        public string DoRequestImageOld(string url, List<zdjecie> zdjecia, out string errMsg, out string response)
        {
            string fileId = string.Empty;
            errMsg = string.Empty;
            response = string.Empty;

            Uri uri = new Uri(url);
            Chilkat.HttpRequest request = new Chilkat.HttpRequest();
            request.Charset = "UTF-8";
            request.HttpVerb = "POST";
            request.Path = "api/file";
            request.ContentType = "multipart/form-data";
            request.AddHeader("Authorization", "Bearer " + AccessToken);
            request.AddParam("method", "local");
            request.AddParam("module", "image");

            int i = 0;
            foreach (zdjecie f in zdjecia)
            {
                // Sprawdzanie wielkości pliku
                int rozmiarMax1MB = 1024 * 1000;
                Decimal rozmiar = 0;
                // Parsed with the current culture and without comma replacement, unlike
                // DoRequestImage.
                decimal.TryParse(f.po_Size, out rozmiar);
                if (rozmiar > rozmiarMax1MB)
                {
                    if (f.imgRozmiarMax == 0)
                    {
                        f.imgRozmiarMax = 800;
                    }

                    byte[] imgData = f.imgByte;

                    // Overwrites the caller's imgByte with the resized image, but po_Size is left
                    // unchanged.
                    f.imgByte = makeMiniatura2(imgData, f.imgRozmiarMax, f.TypeImageMax);
                }

                string filename = f.po_Nazwa.Replace("\"", string.Empty);
                if ("image/jpeg" == f.po_MIME.ToLower())
                {
                    // A Contains check, so a name with ".jpg" anywhere (for example "x.jpg.bak")
                    // gets no extension added.
                    if (!filename.Contains(".jpg"))
                    {
                        filename += ".jpg";
                    }
                }
                else if ("image/gif" == f.po_MIME.ToLower())
                {
                    if (!filename.Contains(".gif"))
                    {
                        filename += ".gif";
                    }
                }
                else if ("image/png" == f.po_MIME.ToLower())
                {
                    if (!filename.Contains(".png"))
                    {
                        filename += ".png";
                    }
                }
                else if ("image/webp" == f.po_MIME.ToLower())
                {
                    if (!filename.Contains(".webp"))
                    {
                        filename += ".webp";
                    }
                }

                request.AddBytesForUpload("file", filename, f.imgByte);
                i++;
            }

            Http http = new Http();
            if (ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE-PLACEHOLDER"))
            {
                http.UrlDecode("utf-8"); // 22.07.2024
                http.FollowRedirects = true;
                http.UseIEProxy = true;
                http.UserAgent = webserwisy.UserAgent;

                request.GenerateRequestText();

                // HTTPS is chosen when "https" appears anywhere in the url, not only in the
                // scheme.
                Chilkat.HttpResponse httpResponse = http.SynchronousRequest(uri.Host, uri.Port, url.Contains("https") ? true : false, request);

                if (httpResponse == null)
                {
                    fileId = string.Empty;
                    errMsg = http.LastErrorText;
                }
                else
                {
                    // Any status other than 200, including other 2xx codes, is treated as a
                    // failure.
                    if (httpResponse.StatusCode != 200)
                    {
                        fileId = string.Empty;
                        Definitions.SellyAPI.AddProductImageResponseError.AddProductImageResponseError error = this.DeserializeResponse<Definitions.SellyAPI.AddProductImageResponseError.AddProductImageResponseError>(httpResponse.BodyStr);
                        if (error != null && !string.IsNullOrWhiteSpace(error.message_detail) && !string.IsNullOrWhiteSpace(error.message))
                        {
                            errMsg = string.Format("{0} - {1}", error.message, error.message_detail);
                            response = httpResponse.BodyStr;
                        }
                        else
                        {
                            errMsg = httpResponse.LastErrorText;
                            response = httpResponse.BodyStr;
                        }
                    }
                    else if (httpResponse.StatusCode == 200)
                    {
                        response = httpResponse.BodyStr;
                        Definitions.SellyAPI.UploadFileResponse.UploadFileResponse result = this.DeserializeResponse<Definitions.SellyAPI.UploadFileResponse.UploadFileResponse>(response);
                        if (result != null && result.data != null)
                        {
                            fileId = result.data.file_id;
                        }
                    }
                }
            }
            else
            {
                fileId = string.Empty;
            }

            return fileId;
        }

        /// <summary>
        /// Do upload of file to Selly.
        /// </summary>
        /// <param name="url">Url to post api method.</param>
        /// <param name="file">File in bytes.</param>
        /// <returns>Returns file id.</returns>
        public string DoRequestFile(string url, byte[] file, string nazwaDokumentu, string guid)
        {
            string fileId = string.Empty;

            Uri uri = new Uri(url);
            Chilkat.HttpRequest request = new Chilkat.HttpRequest();
            request.Charset = "UTF-8";
            request.HttpVerb = "POST";
            request.Path = "api/file";
            request.ContentType = "multipart/form-data";
            request.AddHeader("Authorization", "Bearer " + AccessToken);
            request.AddParam("method", "local");
            request.AddParam("module", "docs");
            // nazwaDokumentu is used as the form field name and guid as the filename of the upload
            // part.
            request.AddBytesForUpload(nazwaDokumentu, guid, file);

            Http http = new Http();
            if (ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE-PLACEHOLDER"))
            {
                http.UrlDecode("utf-8"); // 22.07.2024
                http.FollowRedirects = true;
                http.UseIEProxy = true;
                http.UserAgent = webserwisy.UserAgent;

                Chilkat.HttpResponse httpResponse = http.SynchronousRequest(uri.Host, uri.Port, url.Contains("https") ? true : false, request);
                if (httpResponse != null)
                {
                    // Only 400 and 500 are treated as errors; any other status falls through to
                    // deserialisation, and a body without data leaves the file id empty and the
                    // Last* values unchanged.
                    if (httpResponse.StatusCode == 400 || httpResponse.StatusCode == 500)
                    {
                        this.LastStatusCode = httpResponse.StatusCode;
                        this.LastResponseBody = httpResponse.BodyStr;
                        this.ErrMsg = httpResponse.LastErrorText;

                        return fileId;
                    }
                }
                else
                {
                    this.ErrMsg = http.LastErrorText;

                    return fileId;
                }

                Definitions.SellyAPI.UploadFileResponse.UploadFileResponse result = this.DeserializeResponse<Definitions.SellyAPI.UploadFileResponse.UploadFileResponse>(httpResponse.BodyStr);
                if (result != null && result.data != null)
                {
                    fileId = result.data.file_id;
                    this.LastStatusCode = httpResponse.StatusCode;
                    this.LastResponseBody = httpResponse.BodyStr;
                    this.ErrMsg = httpResponse.LastErrorText;
                }
            }
            else
            {
                fileId = string.Empty;
            }

            return fileId;
        }

        /// <summary>
        /// Miniatura obrazka.
        /// </summary>
        /// <param name="stream">The image which to resize.</param>
        /// <param name="size">Size of image.</param>
        /// <param name="imageType">Type of image (jpg, jpeg, png).</param>
        /// <returns>Resized image.</returns>
        public static byte[] makeMiniatura2(byte[] stream, int size, int imageType)
        {
            return ImageThumbnail.Resize(stream, size, imageType, false);
        }

        /// <summary>
        /// Gets properties of object and its values.
        /// </summary>
        /// <param name="obj">Object which properties and values should be ready.</param>
        /// <returns>List of properties and its values.</returns>
        private List<SendHelper.Params> GetPropertyValues(object obj)
        {
            List<SendHelper.Params> output = new List<SendHelper.Params>();
            Type temp = obj.GetType();
            foreach (PropertyInfo p in temp.GetProperties())
            {
                // Properties declared as object are skipped; the others become name=value pairs
                // through ToString, using the current culture for numbers and dates.
                if (p.PropertyType.Name != "Object")
                {
                    var val = p.GetValue(obj);
                    if (val != null)
                    {
                        output.Add(new SendHelper.Params
                        {
                            paramName = p.Name,
                            paramValue = val.ToString()
                        });
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Get url address for request.
        /// </summary>
        /// <param name="invoke">End of url address.</param>
        /// <returns>URL address.</returns>
        private string GetUrl(string invoke = "")
        {
            return string.Format("{0}{1}", SellyAPI.Url, this.Endpoint + invoke);
        }

        /// <summary>
        /// To make authorization (login task).
        /// </summary>
        /// <returns>True if action have been done successfully.</returns>
        private bool Authorize()
        {
            SendHelper.SleepBetweenRequests = false;
            
            Definitions.SellyAPI.Login l = new Definitions.SellyAPI.Login()
            {
                grant_type = "client_credentials",
                scope = "READWRITE",
                client_id = SellyAPI.ClientId,
                client_secret = SellyAPI.ClientSecret
            };

            // The token endpoint is built from Url, which is only set by
            // ForceAuthorizationIfNecessary; that method has to run once before any request, or
            // the POST goes to a relative path.
            string response = SendHelperREST.POST($"{SellyAPI.Url}/auth/access_token", SendHelperREST.Type.JSON, SerializeRequest(l)); // 10.03.2023 - definicja jsona TYPE dodana
            this.LastRequestResponse = response;
            this.LastResponseBody = SendHelperREST.LastResponseBody;

            // Only status 200 is treated as success; any other code, including other 2xx codes, is
            // parsed as an error body and clears the authorised flag for every instance, because
            // the flag is static.
            if (200 == SendHelperREST.LastStatusCode)
            {
                Definitions.SellyAPI.Token token = JsonConvert.DeserializeObject<Definitions.SellyAPI.Token>(response);
                SellyAPI.AccessToken = token.access_token;
                // expires_in is in seconds and is divided as an integer, so any remainder below a
                // minute is dropped before five minutes are subtracted. Example: 3600 gives 60 - 5
                // = 55 minutes; 299 gives 4 - 5 = -1, so the token is already treated as expired
                // and every request re-authorises.
                SellyAPI.TokenExpireTime = DateTime.Now.AddMinutes((token.expires_in / 60) - 5);
                SellyAPI.isAuthorized = true;
                return true;
            }
            else
            {
                // If the error body is not JSON or is empty, LastErrorOccurred stays null and
                // ErrMsg holds the raw response.
                try
                {
                    this.LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.SellyAPI.Error>(response);
                }
                catch (Exception)
                {
                    this.LastErrorOccurred = null;
                }

                this.ErrMsg = this.LastErrorOccurred?.error_description ?? response;
                SellyAPI.isAuthorized = false;
                return false;
            }
        }

        /// <summary>
        /// Force authorization if is not authorized and url is not empty.
        /// </summary>
        /// <param name="url">Url value.</param>
        public void ForceAuthorizationIfNecessary(string url)
        {
            // Url is static, so the latest call sets the base address for every instance;
            // "/subiekt/" becomes "/api" with no trailing slash.
            SellyAPI.Url = url.Replace("/subiekt/", "/api");
            if (!SellyAPI.IsAuthorized)
            {
                this.Authorize();
            }
        }

        /// <summary>
        /// Define authorization client parameters.
        /// </summary>
        /// <param name="client_id">Authorisation code.</param>
        /// <param name="client_secret">Authorisation secret.</param>
        public void SetAuthorizationParams(string client_id, string client_secret)
        {
            // Stored statically, so these credentials apply to every instance; they take effect at
            // the next Authorize call.
            SellyAPI.ClientId = client_id;
            SellyAPI.ClientSecret = client_secret;
        }

        /// <summary>
        /// Serialize the request object.
        /// </summary>
        /// <param name="object">The body object which should be serialized to string.</param>
        /// <returns>Serialized object.</returns>
        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }

        /// <summary>
        /// Deserialize the response.
        /// </summary>
        /// <typeparam name="T">Type of object to deserialize.</typeparam>
        /// <param name="response">Response string content.</param>
        /// <returns></returns>
        protected T DeserializeResponse<T>(string response)
        {
            T output = default(T);

            try
            {
                // Errors while parsing are not rethrown; default(T) is returned and ErrMsg, and
                // possibly LastErrorOccurred, describe the failure.
                output = JsonConvert.DeserializeObject<T>(response);
            }
            catch (JsonSerializationException e)
            {
                // Try get error if exists!
                try
                {
                    this.LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.SellyAPI.Error>(response);
                    // If the body parses to null, this line throws a NullReferenceException that
                    // the inner catch does not handle, so it reaches the caller.
                    this.ErrMsg = this.LastErrorOccurred.error_description;
                }
                catch (JsonSerializationException en)
                {
                    this.ErrMsg = string.Format("Błąd podczas deserializacji odpowiedzi SellyAPI:{0}{1}{0}Błąd podczas deserializacji komunikatu błędu SellyAPI:{0}{2}{0}Treść odpowiedzi:{0}{3}", Environment.NewLine, e.Message, en.Message, response);
                }
            }
            catch (Exception e)
            {
                // Try get error if exists!
                try
                {
                    this.LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.SellyAPI.Error>(response);
                    if (this.LastErrorOccurred != null && !string.IsNullOrEmpty(this.LastErrorOccurred.error_description))
                    {
                        this.ErrMsg = this.LastErrorOccurred.error_description;
                    }
                    else
                    {
                        this.ErrMsg = string.Format("Wystąpił błąd. Treść błędu: `{1}`{0}{0}{0}Odpowiedź serwera:{0} `{2}`", Environment.NewLine, e.Message, response);
                    }
                }
                catch (Exception en)
                {
                    this.ErrMsg = string.Format("Wystąpił błąd. Treść błędu: `{1}`{0}{0}{0}Odpowiedź serwera:{0} `{2}`", Environment.NewLine, en.Message, response);
                }
            }

            return output;
        }
    }
}
