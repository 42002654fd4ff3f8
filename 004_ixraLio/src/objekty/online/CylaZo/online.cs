/*
 * Downloads a B2B service's offer data into local files. GetDuzyXML and GetMalyXML first check the
 * API key loaded by the constructor. They then hand off to GetFileXML or GetFileStanyXML, which
 * POST to the JSON export through Chilkat, collect the offers and save them to the target path as
 * one JSON array. GetDuzyCSV instead downloads the stored link to disk unchanged. Each method
 * answers with a bool and leaves the reason for a false result in ErrMsg.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml;
using Chilkat;
using Newtonsoft.Json;

namespace ixraLio.objekty.online.CylaZo
{
    /// <summary>
    /// Client for the CylaZo B2B service: offer and stock via API key, and a full file download
    /// from a stored link.
    /// </summary>
    class online
    {
        private string link = string.Empty;
        /// <summary>
        /// Only GetDuzyXML, GetMalyXML and GetCheck check this for blank; GetFileXML and
        /// GetFileStanyXML put it in the ApiKey header as they find it.
        /// </summary>
        private string kluczAPI = string.Empty;

        /// <summary>
        /// Holds the reason for the last false result. Each GetFile method empties it on entry, so
        /// it is empty after a true result from them; read it before the next call.
        /// </summary>
        public string ErrMsg
        {
            get { return this.errMsg; }
            set { this.errMsg = value; }
        }

        private string errMsg = string.Empty;
        /// <summary>
        /// Both settings are read once here and kept in fields, so a changed key or link is only
        /// picked up by a new instance.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // CylaZoXML holds the URL used for the CSV download and CylaZoAPI the key sent in
            // the ApiKey header.
            this.link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "CylaZoXML", true, Conn);
            this.kluczAPI = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "CylaZoAPI", true, Conn);
        }

        /// <summary>
        /// Returns false at once, with no request, when the key is blank; otherwise the paged
        /// download in GetFileXML decides the result.
        /// </summary>
        public bool GetDuzyXML(String _file)
        {
            if (string.IsNullOrWhiteSpace(kluczAPI))
            {
                this.ErrMsg = "Klucz API jest nieuzupełniony. Uzupełnij w celu weryfikacji.";
                return false;
            }

            return GetFileXML(_file);
        }
        public bool GetMalyXML(String _file)
        {
            if (string.IsNullOrWhiteSpace(kluczAPI))
            {
                this.ErrMsg = "Klucz API jest nieuzupełniony. Uzupełnij w celu weryfikacji.";
                return false;
            }

            return GetFileStanyXML(_file);
        }
        /// <summary>
        /// No API key is needed here; only the stored link is used.
        /// </summary>
        public bool GetDuzyCSV(String _file)
        {
            return GetFileCSV(_file, this.link);
        }

        /// <summary>
        /// Requests the offer export page by page and saves all pages together. Returns false with
        /// ErrMsg set when Chilkat won't unlock, when a page comes back empty or not 200, or when
        /// parsing or writing throws. In every one of these cases except a failed write, no file is
        /// produced.
        /// </summary>
        public bool GetFileXML(String _file)
        {
            errMsg = string.Empty;
            try
            {
                Http http;
                HttpRequest request;
                HttpResponse response;
                bool result = false;

                // Page size and end marker: a page shorter than this ends the loop. For example,
                // 4500 offers arrive as 2000, 2000 and 500 over pages 1 to 3, and the page of 500
                // stops it.
                int ilosc = 2000;
                int page = 1;
                int returned = 0;
                // All pages stay in memory until the single write at the end.
                List<ixraLio.objekty.online.CylaZo.DuzyJSON.Class1> returnedObject = new List<DuzyJSON.Class1>();
                try
                {
                    http = new Http();
                    // Everything that follows needs the Chilkat component unlocked; if it isn't,
                    // ErrMsg gets the component error and no request is made.
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {
                        do
                        {
                            // A new request is built on each pass, while the one Http object and
                            // its in-memory cookies carry over between pages.
                            request = new HttpRequest();
                            http.UserAgent = webserwisy.UserAgent;
                            http.CookieDir = "memory";
                            http.SendCookies = true;
                            http.SaveCookies = true;
                            http.ConnectTimeout = 0;
                            http.UseIEProxy = true;
                            http.ReadTimeout = 0;


                            request.HttpVerb = "POST";
                            request.Charset = "UTF-8";
                            request.HttpVersion = "1.1";
                            request.AddHeader("Accept ", "application/json");
                            request.AddHeader("Content-type", "application/json");
                            request.AddHeader("ApiKey", kluczAPI);

                            // Paging travels in the query string; no body is added to the POST.
                            request.Path = string.Format("api/export/getOffer?page={0}&size={1}", page, ilosc);

                            // If this call yields no response object, reading BodyStr below throws
                            // and the inner catch reports it.
                            response = http.SynchronousRequest("b2b.cylazo.eu", 443, true, request);

                            if (!string.IsNullOrWhiteSpace(response.BodyStr) && response.StatusCode == 200)
                            {
                                // A body that isn't a JSON array of offers throws here and ends up
                                // in the inner catch.
                                List<DuzyJSON.Class1> ofertyStrony = JsonConvert.DeserializeObject<List<DuzyJSON.Class1>>(response.BodyStr);
                                if (ofertyStrony != null && ofertyStrony.Count > 0)
                                {
                                    returned = ofertyStrony.Count;
                                    returnedObject.AddRange(ofertyStrony);
                                    page++;
                                }
                                else
                                {
                                    // A null or empty page ends the loop with what was gathered.
                                    // With exactly 4000 offers, page 3 comes back empty and 4000
                                    // records are written.
                                    returned = 0;
                                }
                            }
                            else
                            {
                                // A non-200 or empty reply stops the download before any file is
                                // written.
                                result = false;
                                // The same text is set for an empty body and for every non-200
                                // status, so the status code itself isn't kept.
                                this.ErrMsg = "Błędne dane logowania";
                                return false;
                            }

                        } while (returned == ilosc);

                        // The file is written once every page was received; what was collected
                        // is saved and true returned.
                        try
                        {
                            // Formatting.None writes the list on one line;
                            // CylaZoConnector.PrzetworzDuzyJSON reads this text back into the same
                            // type.
                            string objString = JsonConvert.SerializeObject(returnedObject, Newtonsoft.Json.Formatting.None);
                            System.IO.File.WriteAllText(_file, objString);
                            result = true;
                        }
                        catch (Exception ex)
                        {
                            this.ErrMsg = ex.Message;
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                        this.ErrMsg = "Błąd komponentu Chilkat.";
                    }
                }
                catch (Exception ex)
                {
                    // Request and parsing errors land here with a prefix; write errors were
                    // already caught above and keep the bare exception message.
                    errMsg = string.Format("Błąd przy pobieraniu produktów. Opis błędu: {0}", ex.Message);
                    return false;
                }

                return result;
            }
            catch (Exception E)
            {
                this.ErrMsg = E.Message;
                return false;
            }
        }

        /// <summary>
        /// Sends a single request for page 1 of the fast offer export, so at most 2000 records are
        /// saved.
        /// </summary>
        public bool GetFileStanyXML(String _file)
        {
            errMsg = string.Empty;
            try
            {
                Http http;
                HttpRequest request;
                HttpResponse response;
                bool result = false;

                int ilosc = 2000;
                int page = 1;
                List<MalyJSON.Class1> returnedObject = new List<MalyJSON.Class1>();
                try
                {
                    http = new Http();
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {
                        request = new HttpRequest();
                        http.UserAgent = webserwisy.UserAgent;
                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;
                        http.ConnectTimeout = 0;
                        http.UseIEProxy = true;
                        http.ReadTimeout = 0;


                        request.HttpVerb = "POST";
                        request.Charset = "UTF-8";
                        request.HttpVersion = "1.1";
                        request.AddHeader("Accept ", "application/json");
                        request.AddHeader("Content-type", "application/json");
                        request.AddHeader("ApiKey", kluczAPI);


                        request.Path = string.Format("api/export/getOfferFast?page={0}&size={1}", page, ilosc);
                        response = http.SynchronousRequest("b2b.cylazo.eu", 443, true, request);

                        // A 200 reply with a null or empty list isn't an error: an empty JSON
                        // array is still written and true is returned.
                        if (!string.IsNullOrWhiteSpace(response.BodyStr) && response.StatusCode == 200)
                        {
                            List<MalyJSON.Class1> ofertyStrony = JsonConvert.DeserializeObject<List<MalyJSON.Class1>>(response.BodyStr);
                            if (ofertyStrony != null && ofertyStrony.Count > 0)
                            {
                                int _ilosc_w_obiegu = ofertyStrony.Count;
                                returnedObject.AddRange(ofertyStrony);
                                page++;
                            }
                        }
                        else
                        {
                            // Unlike GetFileXML, the message here carries the response body and
                            // the status code.
                            this.ErrMsg = string.Format("Wystąpił błąd podczas pobierania pliku Maly XML. Opis:{0} Kod odpowiedzi: {1}", response.BodyStr, response.StatusCode);
                            return false;
                        }

                        try
                        {
                            string objString = JsonConvert.SerializeObject(returnedObject, Newtonsoft.Json.Formatting.None);
                            System.IO.File.WriteAllText(_file, objString);
                            result = true;
                        }
                        catch (Exception ex)
                        {
                            this.ErrMsg = ex.Message;
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                        this.ErrMsg = "Błąd komponentu Chilkat.";
                    }
                }
                catch (Exception ex)
                {
                    errMsg = string.Format("Błąd przy pobieraniu produktów. Opis błędu: {0}", ex.Message);
                    return false;
                }
                return result;
            }
            catch (Exception E)
            {
                this.ErrMsg = E.Message;
                return false;
            }
        }

        /// <summary>
        /// Saves url straight to _file through Chilkat, following redirects and without basic auth;
        /// the content isn't parsed or checked.
        /// </summary>
        public bool GetFileCSV(String _file, String url)
        {
            errMsg = string.Empty;
            try
            {
                Http http = new Http();
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    http.UrlDecode("utf-8");
                    http.FollowRedirects = true;
                    http.BasicAuth = false;
                    http.UseIEProxy = true;
                    http.UserAgent = webserwisy.UserAgent;

                    // When the download returns false, Chilkat's LastErrorText goes into ErrMsg.
                    if (http.Download(url, _file))
                    {
                        return true;
                    }
                    else
                    {
                        this.errMsg = "Błąd w przy pobieraniu. Opis : " + http.LastErrorText;
                        return false;
                    }
                }
                else
                {
                    // When Chilkat won't unlock, false comes back with ErrMsg still empty from the
                    // reset above.
                    return false;
                }
            }
            catch (Exception E)
            {
                this.ErrMsg = E.Message;
                return false;
            }
        }

        /// <summary>
        /// Validates the key by running the full paged offer download into a temp file; the answer
        /// is GetDuzyXML's result.
        /// </summary>
        public bool GetCheck()
        {
            if (string.IsNullOrWhiteSpace(kluczAPI))
            {
                this.ErrMsg = "Klucz API jest nieuzupełniony. Uzupełnij w celu weryfikacji.";
                return false;
            }

            // GetTempFileName already creates an empty file, so the finally below removes it
            // whether the download succeeds, fails or throws.
            string tempFile = Path.GetTempFileName();
            try
            {
                return GetDuzyXML(tempFile);
            }
            finally
            {
                // An IOException from the delete is swallowed so it can't replace the check's
                // result; the temp file then stays on disk.
                try { File.Delete(tempFile); }
                catch (IOException) { }
            }
        }
    }
}
