/*
 * Downloads supplier catalogue files over HTTPS with the Chilkat HTTP component and saves them to
 * local paths. The constructor reads the login, the password and one complete URL per file from
 * the registry. Each public Get method checks what it needs, returns success as a bool and leaves
 * the reason for a failure in ErrMsg, which the next call overwrites. The two product-sheet
 * methods post a login form and then fetch the sheet on the same Http object, so the session
 * cookies from the login go with the download. Every other file goes through GetFile, which sends
 * no login. GetStocks_AllProducts merges the two stock files into one, and GetCheck tests a single
 * download.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Portwest
{
    /// <summary>
    /// Portwest/Claude eCatalogue — download of product data files.
    ///
    /// Files offered on the eCatalogue:
    ///   1. DownloadProductSheet
    ///   2. Essential links
    ///   3. Base materials
    ///   4. Materials/Fabric (3 pliki)
    ///   5. Price lists
    /// </summary>
    internal class online
    {
        /// <summary>Last error message.</summary>
        public string ErrMsg { get; private set; }

        // Credentials — loaded from registry, not hardcoded.
        private string login = string.Empty;
        private string haslo = string.Empty;

        // URL generowania DownloadProductSheet — kompletny adres z rejestru.
        // Rejestr: "PortwestClaude_EssentialLinks_DownloadProductSheet"
        private string generateProductSheetUrl = string.Empty;

        // BaseMaterials - DownloadProductSheet URL (osobny).
        // Rejestr: "PortwestClaude_BaseMaterials_DownloadProductSheet"
        private string generateBaseProductSheetUrl = string.Empty;

        // URLs for additional files — configured in rejestr with complete URLs.
        //
        // Rejestr keys:
        //   "PortwestClaude_EssentialLinks_ProductDescription"
        //   "PortwestClaude_EssentialLinks_StockOnHand"
        //   "PortwestClaude_EssentialLinks_BarcodesWeights"
        //   "PortwestClaude_EssentialLinks_ProductCertification"
        //   "PortwestClaude_BaseMaterials_StockOnHand"
        //   "PortwestClaude_BaseMaterials_BarcodesWeights"
        //   "PortwestClaude_BaseMaterials_ProductCertification"
        //   "PortwestClaude_BaseMaterials_FootwearMaterials"
        //   "PortwestClaude_MaterialsFabric_Odziez"
        //   "PortwestClaude_MaterialsFabric_Obuwie"
        //   "PortwestClaude_MaterialsFabric_Pozostale"
        //   "PortwestClaude_PriceLists_AllProducts"
        private string essentialLinks_ProductDescriptionUrl = string.Empty;
        private string essentialLinks_StockOnHandUrl = string.Empty;
        private string essentialLinks_BarcodesWeightsUrl = string.Empty;
        private string essentialLinks_ProductCertificationUrl = string.Empty;
        private string baseMaterials_StockOnHandUrl = string.Empty;
        private string baseMaterials_BarcodesWeightsUrl = string.Empty;
        private string baseMaterials_ProductCertificationUrl = string.Empty;
        private string baseMaterials_FootwearMaterialsUrl = string.Empty;
        private string materialsFabric_OdziezUrl = string.Empty;
        private string materialsFabric_ObuwieUrl = string.Empty;
        private string materialsFabric_PozostaleUrl = string.Empty;
        private string priceLists_AllProductsUrl = string.Empty;

        /// <summary>
        /// All values are read once here with the same setting id, registry group and connection. A
        /// later change in the registry therefore takes effect only for a new instance.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortwestClaude_Login", true, Conn);
            haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortwestClaude_Haslo", true, Conn);

            // Both product-sheet URLs are stored as complete addresses and are passed unchanged to
            // QuickGet after the login.
            generateProductSheetUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortwestClaude_EssentialLinks_DownloadProductSheet", true, Conn);
            generateBaseProductSheetUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortwestClaude_BaseMaterials_DownloadProductSheet", true, Conn);

            // Each remaining URL is used by exactly one Get method, and a blank value makes that
            // method fail with its own message before any network call.
            essentialLinks_ProductDescriptionUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortwestClaude_EssentialLinks_ProductDescription", true, Conn);
            essentialLinks_StockOnHandUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortwestClaude_EssentialLinks_StockOnHand", true, Conn);
            essentialLinks_BarcodesWeightsUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortwestClaude_EssentialLinks_BarcodesWeights", true, Conn);
            essentialLinks_ProductCertificationUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortwestClaude_EssentialLinks_ProductCertification", true, Conn);
            baseMaterials_StockOnHandUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortwestClaude_BaseMaterials_StockOnHand", true, Conn);
            baseMaterials_BarcodesWeightsUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortwestClaude_BaseMaterials_BarcodesWeights", true, Conn);
            baseMaterials_ProductCertificationUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortwestClaude_BaseMaterials_ProductCertification", true, Conn);
            baseMaterials_FootwearMaterialsUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortwestClaude_BaseMaterials_FootwearMaterials", true, Conn);
            materialsFabric_OdziezUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortwestClaude_MaterialsFabric_Odziez", true, Conn);
            materialsFabric_ObuwieUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortwestClaude_MaterialsFabric_Obuwie", true, Conn);
            materialsFabric_PozostaleUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortwestClaude_MaterialsFabric_Pozostale", true, Conn);
            priceLists_AllProductsUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortwestClaude_PriceLists_AllProducts", true, Conn);
        }

        /// <summary>
        /// Pobiera DownloadProductSheet z portwest.com
        ///
        /// Kroki:
        ///   1. Logowanie do portwest.com/main/login/ (zbierz cookies sesji)
        ///   2. Nastepnie pobierz plik GenerateProductSheet
        /// </summary>
        public bool GetProdukty(string _fileOut)
        {
            // The checks run in the order login, password, URL. The first one that fails sets
            // ErrMsg and returns before any request is made.
            if (string.IsNullOrWhiteSpace(login))
            {
                ErrMsg = "Login nie jest uzupelniony. Uzupelnij w Automat -> Logowanie.";
                return false;
            }

            if (string.IsNullOrWhiteSpace(haslo))
            {
                ErrMsg = "Haslo nie jest uzupelnione. Uzupelnij w Automat -> Logowanie.";
                return false;
            }

            if (string.IsNullOrWhiteSpace(generateProductSheetUrl))
            {
                ErrMsg = "Link do generowania DownloadProductSheet nie jest uzupelniony. Uzupelnij w Automat -> Logowanie.";
                return false;
            }

            try
            {
                // A new Http object per call means the login cookies live only for this method.
                // Nothing is shared with other methods or later calls.
                var http = new Chilkat.Http();
                // The component unlock is checked on every call, and if it fails no request is
                // sent.
                if (!ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    ErrMsg = "Blad komponentu Chilkat.";
                    return false;
                }

                http.UserAgent = webserwisy.UserAgent;
                // "memory" keeps cookies in memory rather than on disk. SendCookies and
                // SaveCookies together make the session cookie set by the login response go out
                // with the download in step 2.
                http.CookieDir = "memory";
                http.AcceptLanguage = "pl,en-US;q=0.7,en;q=0.3";
                http.SendCookies = true;
                http.SaveCookies = true;
                // UseIEProxy routes the requests through the system proxy settings.
                http.UseIEProxy = true;
                http.ConnectTimeout = 0;
                http.ReadTimeout = 0;

                // --- KROK 1: Zaloguj przez main/login/ ---
                var loginReq = new Chilkat.HttpRequest();
                loginReq.HttpVerb = "POST";
                loginReq.Charset = "UTF-8";
                loginReq.HttpVersion = "1.1";
                loginReq.AddHeader("Accept", "text/html,application/xhtml+xml,application/xml;q=0.9,image/avif,image/webp,*/*;q=0.8");
                loginReq.AddHeader("Content-type", "application/x-www-form-urlencoded");
                loginReq.AddParam("email", login);
                loginReq.AddParam("password", haslo);
                loginReq.Path = "main/login/";

                // The form goes to the relative login path on port 443 with TLS. The email and
                // password are sent as URL-encoded form fields.
                Chilkat.HttpResponse loginResp = http.SynchronousRequest("portwest.com", 443, true, loginReq);

                // Only status 200 counts as a successful login. A null response or any other
                // status stops here, and the response body is not inspected.
                if (loginResp == null || loginResp.StatusCode != 200)
                {
                    // A null response has no status code, so the message carries the component's
                    // LastErrorText instead.
                    ErrMsg = string.Format("Blad logowania do portwest.com. Kod odpowiedzi: {0}",
                        loginResp != null ? loginResp.StatusCode.ToString() : "brak — " + http.LastErrorText);
                    return false;
                }

                // --- KROK 2: Pobierz DownloadProductSheet ---
                // Pelny adres z rejestru.
                byte[] fileBytes = http.QuickGet(generateProductSheetUrl);

                // An empty body is treated the same as a failed request.
                if (fileBytes == null || fileBytes.Length == 0)
                {
                    ErrMsg = string.Format("Blad podczas pobierania pliku: DownloadProductSheet. Opis: {0}",
                        http.LastErrorText);
                    return false;
                }

                // WriteAllBytes creates or overwrites the target file. ErrMsg is cleared only
                // after the file has been written.
                System.IO.File.WriteAllBytes(_fileOut, fileBytes);
                ErrMsg = string.Empty;
                return true;
            }
            catch (System.Exception exc)
            {
                // Catches exceptions from the component and from writing the file, such as an
                // invalid output path.
                ErrMsg = string.Format("Blad podczas pobierania pliku: DownloadProductSheet. Opis: {0}", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Same two-step flow as GetProdukty, with its own URL check and messages naming the base
        /// materials sheet.
        /// </summary>
        public bool GetBaseMaterials_DownloadProductSheet(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(login))
            {
                ErrMsg = "Login nie jest uzupelniony. Uzupelnij w Automat -> Logowanie.";
                return false;
            }

            if (string.IsNullOrWhiteSpace(haslo))
            {
                ErrMsg = "Haslo nie jest uzupelnione. Uzupelnij w Automat -> Logowanie.";
                return false;
            }

            if (string.IsNullOrWhiteSpace(generateBaseProductSheetUrl))
            {
                ErrMsg = "Link do generowania BaseMaterials DownloadProductSheet nie jest uzupelniony. Uzupelnij w Automat -> Logowanie.";
                return false;
            }

            try
            {
                var http = new Chilkat.Http();
                if (!ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    ErrMsg = "Blad komponentu Chilkat.";
                    return false;
                }

                http.UserAgent = webserwisy.UserAgent;
                http.CookieDir = "memory";
                http.AcceptLanguage = "pl,en-US;q=0.7,en;q=0.3";
                http.SendCookies = true;
                http.SaveCookies = true;
                http.UseIEProxy = true;
                http.ConnectTimeout = 0;
                http.ReadTimeout = 0;

                // --- KROK 1: Zaloguj przez main/login/ ---
                var loginReq = new Chilkat.HttpRequest();
                loginReq.HttpVerb = "POST";
                loginReq.Charset = "UTF-8";
                loginReq.HttpVersion = "1.1";
                loginReq.AddHeader("Accept", "text/html,application/xhtml+xml,application/xml;q=0.9,image/avif,image/webp,*/*;q=0.8");
                loginReq.AddHeader("Content-type", "application/x-www-form-urlencoded");
                loginReq.AddParam("email", login);
                loginReq.AddParam("password", haslo);
                loginReq.Path = "main/login/";

                Chilkat.HttpResponse loginResp = http.SynchronousRequest("portwest.com", 443, true, loginReq);

                if (loginResp == null || loginResp.StatusCode != 200)
                {
                    ErrMsg = string.Format("Blad logowania do portwest.com. Kod odpowiedzi: {0}",
                        loginResp != null ? loginResp.StatusCode.ToString() : "brak — " + http.LastErrorText);
                    return false;
                }

                // --- KROK 2: Pobierz BaseMaterials DownloadProductSheet ---
                byte[] fileBytes = http.QuickGet(generateBaseProductSheetUrl);

                if (fileBytes == null || fileBytes.Length == 0)
                {
                    ErrMsg = string.Format("Blad podczas pobierania pliku: BaseMaterials DownloadProductSheet. Opis: {0}",
                        http.LastErrorText);
                    return false;
                }

                System.IO.File.WriteAllBytes(_fileOut, fileBytes);
                ErrMsg = string.Empty;
                return true;
            }
            catch (System.Exception exc)
            {
                ErrMsg = string.Format("Blad podczas pobierania pliku: BaseMaterials DownloadProductSheet. Opis: {0}", exc.Message);
                return false;
            }
        }

        #region Pozostale pliki

        /// <summary>
        /// Pobiera EssentialLinks - ProductDescription (CSV).
        /// URL z rejestru: PortwestClaude_EssentialLinks_ProductDescription
        /// </summary>
        public bool GetEssentialLinks_ProductDescription(string _fileOut)
        {
            // Each wrapper in this region checks only that its own URL is set and then hands off
            // to GetFile. No login or password is sent, so these URLs have to be downloadable
            // without a session.
            if (string.IsNullOrWhiteSpace(essentialLinks_ProductDescriptionUrl))
            {
                ErrMsg = "Link EssentialLinks - ProductDescription nie jest uzupelniony.";
                return false;
            }
            return GetFile(_fileOut, essentialLinks_ProductDescriptionUrl, "EssentialLinks - ProductDescription");
        }

        /// <summary>
        /// Pobiera EssentialLinks - StockOnHand (CSV).
        /// URL z rejestru: PortwestClaude_EssentialLinks_StockOnHand
        /// </summary>
        public bool GetEssentialLinks_StockOnHand(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(essentialLinks_StockOnHandUrl))
            {
                ErrMsg = "Link EssentialLinks - StockOnHand nie jest uzupelniony.";
                return false;
            }
            return GetFile(_fileOut, essentialLinks_StockOnHandUrl, "EssentialLinks - StockOnHand");
        }

        /// <summary>
        /// Pobiera EssentialLinks - BarcodesWeights (CSV).
        /// URL z rejestru: PortwestClaude_EssentialLinks_BarcodesWeights
        /// </summary>
        public bool GetEssentialLinks_BarcodesWeights(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(essentialLinks_BarcodesWeightsUrl))
            {
                ErrMsg = "Link EssentialLinks - BarcodesWeights nie jest uzupelniony.";
                return false;
            }
            return GetFile(_fileOut, essentialLinks_BarcodesWeightsUrl, "EssentialLinks - BarcodesWeights");
        }

        /// <summary>
        /// Pobiera EssentialLinks - ProductCertification (CSV).
        /// URL z rejestru: PortwestClaude_EssentialLinks_ProductCertification
        /// </summary>
        public bool GetEssentialLinks_ProductCertification(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(essentialLinks_ProductCertificationUrl))
            {
                ErrMsg = "Link EssentialLinks - ProductCertification nie jest uzupelniony.";
                return false;
            }
            return GetFile(_fileOut, essentialLinks_ProductCertificationUrl, "EssentialLinks - ProductCertification");
        }

        /// <summary>
        /// Pobiera BaseMaterials - StockOnHand (CSV).
        /// URL z rejestru: PortwestClaude_BaseMaterials_StockOnHand
        /// </summary>
        public bool GetBaseMaterials_StockOnHand(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(baseMaterials_StockOnHandUrl))
            {
                ErrMsg = "Link BaseMaterials - StockOnHand nie jest uzupelniony.";
                return false;
            }
            return GetFile(_fileOut, baseMaterials_StockOnHandUrl, "BaseMaterials - StockOnHand");
        }

        /// <summary>
        /// Pobiera BaseMaterials - BarcodesWeights (CSV).
        /// URL z rejestru: PortwestClaude_BaseMaterials_BarcodesWeights
        /// </summary>
        public bool GetBaseMaterials_BarcodesWeights(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(baseMaterials_BarcodesWeightsUrl))
            {
                ErrMsg = "Link BaseMaterials - BarcodesWeights nie jest uzupelniony.";
                return false;
            }
            return GetFile(_fileOut, baseMaterials_BarcodesWeightsUrl, "BaseMaterials - BarcodesWeights");
        }

        /// <summary>
        /// Pobiera BaseMaterials - ProductCertification (CSV).
        /// URL z rejestru: PortwestClaude_BaseMaterials_ProductCertification
        /// </summary>
        public bool GetBaseMaterials_ProductCertification(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(baseMaterials_ProductCertificationUrl))
            {
                ErrMsg = "Link BaseMaterials - ProductCertification nie jest uzupelniony.";
                return false;
            }
            return GetFile(_fileOut, baseMaterials_ProductCertificationUrl, "BaseMaterials - ProductCertification");
        }

        /// <summary>
        /// Pobiera BaseMaterials - FootwearMaterials (XLSX).
        /// URL z rejestru: PortwestClaude_BaseMaterials_FootwearMaterials
        /// </summary>
        public bool GetBaseMaterials_FootwearMaterials(string _fileOut)
        {
            // The file is saved byte for byte whatever its format, so an XLSX goes through the
            // same path as the CSV files.
            if (string.IsNullOrWhiteSpace(baseMaterials_FootwearMaterialsUrl))
            {
                ErrMsg = "Link BaseMaterials - FootwearMaterials nie jest uzupelniony.";
                return false;
            }
            return GetFile(_fileOut, baseMaterials_FootwearMaterialsUrl, "BaseMaterials - FootwearMaterials");
        }

        /// <summary>
        /// Pobiera MaterialsFabric - Odziez (pliki odzozowe).
        /// URL z rejestru: PortwestClaude_MaterialsFabric_Odziez
        /// </summary>
        public bool GetMaterialsFabric_Odziez(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(materialsFabric_OdziezUrl))
            {
                ErrMsg = "Link MaterialsFabric - Odziez nie jest uzupelniony.";
                return false;
            }
            return GetFile(_fileOut, materialsFabric_OdziezUrl, "MaterialsFabric - Odziez");
        }

        /// <summary>
        /// Pobiera MaterialsFabric - Obuwie.
        /// URL z rejestru: PortwestClaude_MaterialsFabric_Obuwie
        /// </summary>
        public bool GetMaterialsFabric_Obuwie(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(materialsFabric_ObuwieUrl))
            {
                ErrMsg = "Link MaterialsFabric - Obuwie nie jest uzupelniony.";
                return false;
            }
            return GetFile(_fileOut, materialsFabric_ObuwieUrl, "MaterialsFabric - Obuwie");
        }

        /// <summary>
        /// Pobiera MaterialsFabric - Pozostale.
        /// URL z rejestru: PortwestClaude_MaterialsFabric_Pozostale
        /// </summary>
        public bool GetMaterialsFabric_Pozostale(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(materialsFabric_PozostaleUrl))
            {
                ErrMsg = "Link MaterialsFabric - Pozostale nie jest uzupelniony.";
                return false;
            }
            return GetFile(_fileOut, materialsFabric_PozostaleUrl, "MaterialsFabric - Pozostale");
        }

        /// <summary>
        /// Pobiera PriceLists - All Products.
        /// URL z rejestru: PortwestClaude_PriceLists_AllProducts
        /// </summary>
        public bool GetPriceLists_AllProducts(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(priceLists_AllProductsUrl))
            {
                ErrMsg = "Link PriceLists - AllProducts nie jest uzupelniony.";
                return false;
            }
            return GetFile(_fileOut, priceLists_AllProductsUrl, "PriceLists - AllProducts");
        }

        /// <summary>
        /// Łączy pliki stanów magazynowych (StockOnHand z Essential Links i Base Materials) do jednego pliku.
        /// </summary>
        /// <param name="_fileOut">Plik wyjściowy.</param>
        /// <returns>Stan procesu.</returns>
        public bool GetStocks_AllProducts(string _fileOut)
        {
            // GetTempFileName creates both empty files at once. The finally block deletes them on
            // every exit, including the early returns after a failed download.
            string tempEssential = System.IO.Path.GetTempFileName();
            string tempBase = System.IO.Path.GetTempFileName();
            try
            {
                List<string> allLines = new List<string>();

                // A part whose URL is blank is skipped without error. With both URLs blank, an
                // empty output file is written and true is returned.
                if (!string.IsNullOrWhiteSpace(essentialLinks_StockOnHandUrl))
                {
                    if (!GetEssentialLinks_StockOnHand(tempEssential))
                    {
                        // The ErrMsg set by the failed download is kept as the reason, and no
                        // output file is written.
                        return false;
                    }
                    var linesEssential = System.IO.File.ReadAllLines(tempEssential);
                    allLines.AddRange(linesEssential);
                }

                if (!string.IsNullOrWhiteSpace(baseMaterials_StockOnHandUrl))
                {
                    if (!GetBaseMaterials_StockOnHand(tempBase))
                    {
                        return false;
                    }
                    var linesBase = System.IO.File.ReadAllLines(tempBase);
                    // Skip the first row (header) if there are some lines already copied.
                    var linesToCopy = allLines.Count > 0 ? linesBase.Skip(1) : linesBase;
                    allLines.AddRange(linesToCopy);
                }

                // The merged file is written only after both parts have been read, and it
                // overwrites any existing output.
                System.IO.File.WriteAllLines(_fileOut, allLines);

                ErrMsg = string.Empty;
                return true;
            }
            catch (System.Exception exc)
            {
                ErrMsg = string.Format("Blad podczas laczenia plikow stanow magazynowych. Opis: {0}", exc.Message);
                return false;
            }
            finally
            {
                // Exists guards each delete, and ErrMsg from the try block is left as it was.
                if (System.IO.File.Exists(tempEssential))
                {
                    System.IO.File.Delete(tempEssential);
                }
                if (System.IO.File.Exists(tempBase))
                {
                    System.IO.File.Delete(tempBase);
                }
            }
        }

        /// <summary>
        /// Common helper: downloads any file by URL.
        /// </summary>
        private bool GetFile(string _file, string url, string rodzajPliku)
        {
            // GetFile uses the same component settings as the product-sheet methods except the
            // Accept-Language header. It performs no login, so its cookie settings matter only
            // within this single download.
            try
            {
                var http = new Chilkat.Http();
                if (!ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    ErrMsg = "Blad komponentu Chilkat.";
                    return false;
                }

                http.UserAgent = webserwisy.UserAgent;
                http.CookieDir = "memory";
                http.SendCookies = true;
                http.SaveCookies = true;

                http.ConnectTimeout = 0;
                http.ReadTimeout = 0;

                http.UseIEProxy = true;

                // Download writes the response straight to the given path. When it returns false,
                // the component's LastErrorText goes into ErrMsg together with the file kind.
                if (http.Download(url, _file))
                {
                    ErrMsg = string.Empty;
                    return true;
                }
                else
                {
                    ErrMsg = string.Format("Blad podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, http.LastErrorText);
                    return false;
                }
            }
            catch (System.Exception exc)
            {
                ErrMsg = string.Format("Blad podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Weryfikuje dostępność pliku BaseMaterials - StockOnHand
        /// przez pobranie go do pliku tymczasowego.
        /// </summary>
        public bool GetCheck()
        {
            // Only the base materials stock URL is tested; no other configured URL is checked
            // here.
            if (!string.IsNullOrWhiteSpace(baseMaterials_StockOnHandUrl))
            {
                // Use GetFile with a temp path — tests the download without keeping data
                string tempPath = System.IO.Path.GetTempFileName();
                bool result = GetFile(tempPath, baseMaterials_StockOnHandUrl, "BaseMaterials - StockOnHand");
                System.IO.File.Delete(tempPath);
                return result;
            }

            // No URL to check yet — treat as not configured
            ErrMsg = "Sciezka do pliku z BaseMaterials - StockOnHand nie jest uzupelniona. Weryfikacja niemożliwa.";
            return false;
        }

        #endregion
    }
}
