/*
 * Downloads AODACi product, price and stock JSON to a file over HTTPS. Each public download first
 * checks the API key, which the constructor reads once from the registry. DownloadFile then runs
 * two requests in order: xAuthorize posts the key and stores the returned access token in
 * bearerToken, and GetFileJSON sends a GET with that token and writes the response body to the
 * target file. The failure paths return false and leave a message in ErrMsg rather than throwing.
 * GetCheck runs the stock download into a temporary file only to report whether the whole chain
 * works.
 */
namespace ixraLio.objekty.online.AODACi {
    using Chilkat;
    using ixraLio.objekty.online.AODACi.GetToken;
    using Newtonsoft.Json;
    using System;
    using System.IO;

    internal class online {
        public string ErrMsg {
            get;
            private set;
        }
        public string bearerToken {
            get;
            set;
        }
        /// <summary>
        /// Holds the host name only. Every request adds its own path and passes port 443 with SSL
        /// on.
        /// </summary>
        public static string url = "api.aodaci.com";
        private string apiKey = string.Empty;

        /// <summary>
        /// Reads the AODACiAPI registry entry for the given setting. If the key is empty or blank,
        /// every download stops before any network call.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) {            
            this.apiKey = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AODACiAPI", false, Conn);
        }

        public bool GetFileAll(string fileOut) {
            if (string.IsNullOrWhiteSpace(this.apiKey)) {
                ErrMsg = "Klucz API nie jest uzupełniony.";
                return false;
            }

            return DownloadFile(fileOut, this.apiKey, "products");
        }

        public bool GetFilePrices(string fileOut) {
            if (string.IsNullOrWhiteSpace(this.apiKey)) {
                ErrMsg = "Klucz API nie jest uzupełniony.";
                return false;
            }

            return DownloadFile(fileOut, this.apiKey, "Products/ProductPrices");
        }

        public bool GetFileStocks(string fileOut) {
            if (string.IsNullOrWhiteSpace(this.apiKey)) {
                ErrMsg = "Klucz API nie jest uzupełniony.";
                return false;
            }

            return DownloadFile(fileOut, this.apiKey, "Products/Stocks");
        }

        /// <summary>
        /// Public and takes the key as a parameter, so it works with a key other than the stored
        /// one. A fresh token is requested on every call. It replaces the old token on success and
        /// clears it on most failures, but if the Chilkat unlock fails the earlier token is kept
        /// and reused.
        /// </summary>
        public bool DownloadFile(string fileOut, string apiKey, string endpoint) {
            bool cos = false;
            try {
                xAuthorize(apiKey);
                // xAuthorize reports failure only through an empty bearerToken, so this check is
                // what stops GetFileJSON from running without a token.
                if (string.IsNullOrWhiteSpace(bearerToken)) {
                    ErrMsg = "Błąd autoryzacji.";
                    return false;
                }
                cos = GetFileJSON(fileOut, endpoint);
            }
            catch (Exception e) {
                this.ErrMsg = e.Message;
                return false;
            }

            return cos;
        }

        /// <summary>
        /// Reports its result only through bearerToken and, on failure, ErrMsg. It catches every
        /// exception and turns it into an empty token, so it does not throw.
        /// </summary>
        public void xAuthorize(string apiKey) {
            try {
                using (Http http = new Http()) {
                    bool success = false;
                    success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER");

                    if (success == true) {
                        http.UseIEProxy = true;
                        http.UserAgent = webserwisy.UserAgent;

                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;

                        http.ConnectTimeout = 0;
                        http.ReadTimeout = 0;

                        http.UseIEProxy = true;

                        HttpRequest req = new HttpRequest();
                        req.HttpVerb = "POST";
                        req.Charset = "utf-8";
                        // The key is sent twice, once in the path and once as the key parameter.
                        req.Path = "api/v1/authentication/" + apiKey;

                        req.AddParam("key", apiKey);

                        req.AddHeader("Content-Type", "application/json");
                        req.AddHeader("Accept", "application/json");

                        // The whole reply is buffered in memory before the status is checked.
                        HttpResponse resp = http.SynchronousRequest(url, 443, true, req);

                        // Only status 200 counts, and any other status puts the raw response body
                        // into ErrMsg. A 200 with an empty body or the literal null deserializes
                        // to null and is treated as an authorization failure.
                        if (resp.StatusCode == 200) {
                            GetToken.GetToken _getToken = JsonConvert.DeserializeObject<GetToken.GetToken>(resp.BodyStr);
                            if (_getToken != null)
                                this.bearerToken = _getToken.accessToken;
                            else {
                                this.ErrMsg = "Błąd autoryzacji.";
                                this.bearerToken = string.Empty;
                            }
                        }
                        else {
                            this.ErrMsg = resp.BodyStr;
                            this.bearerToken = string.Empty;
                        }
                    }
                }
            }
            catch (Exception e) {
                this.ErrMsg = e.Message;
                this.bearerToken = string.Empty;
            }
        }

        /// <summary>
        /// Uses bearerToken, so xAuthorize must have run first; DownloadFile enforces that order.
        /// </summary>
        private bool GetFileJSON(string fileOut, string endpoint) {
            bool cos = false;
            try {
                using (Http http = new Http()) {
                    bool success = false;
                    success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER");

                    if (success == true) {
                        http.UseIEProxy = true;
                        http.UserAgent = webserwisy.UserAgent;

                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;

                        http.ConnectTimeout = 0;
                        http.ReadTimeout = 0;

                        http.UseIEProxy = true;

                        HttpRequest req = new HttpRequest();
                        req.HttpVerb = "GET";
                        req.Charset = "utf-8";
                        req.Path = "api/v1/" + endpoint;

                        req.AddHeader("Content-Type", "application/json");
                        req.AddHeader("Accept", "application/json");
                        req.AddHeader("Authorization", "Bearer " + this.bearerToken);

                        // Asks for content in the pl-PL culture through the culture parameter.
                        req.AddParam("culture", "pl-PL");

                        HttpResponse resp = http.SynchronousRequest(url, 443, true, req);

                        if (resp.StatusCode == 200) {
                            // Overwrites any existing file with the body as UTF-8 text. The JSON
                            // is not parsed or checked here.
                            File.WriteAllText(fileOut, resp.BodyStr);
                            cos = true;
                        }
                        else {
                            this.ErrMsg = resp.BodyStr;
                            cos = false;
                        }
                    }
                    else {
                        this.ErrMsg = "Błąd Chilkat";
                        cos = false;
                    }
                }
            }
            catch (Exception e) {
                this.ErrMsg = e.Message;
                return false;
            }

            return cos;
        }

        /// <summary>
        /// The temporary file exists from GetTempFileName onward and is deleted whether or not the
        /// download succeeds, because DownloadFile catches its own exceptions and always returns.
        /// </summary>
        public bool GetCheck() {
            if (string.IsNullOrWhiteSpace(this.apiKey)) {
                ErrMsg = "Klucz API nie jest uzupełniony. Uzupełnij w celu sprawdzenia poprawności pobrania oferty.";
                return false;
            }

            // avoid create file in default .net directory
            string res = Path.GetTempFileName();
            bool KK = DownloadFile(res, this.apiKey, "Products/Stocks");
            File.Delete(res);

            return KK;
        }
    }
}
