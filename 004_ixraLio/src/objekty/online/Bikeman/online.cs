/*
 * Fetches Bikeman supplier files to disk and keeps the last status in ErrMsg. The constructor
 * reads the login, the password and the stock-file link from the settings store. GetDuzy logs in,
 * cuts the product-file list out of the returned page with a regex, downloads each listed XML and
 * merges their roots under one bikeman element in the output file. GetCenyStany and GetCheck
 * instead download the stock link directly through Chilkat; GetCheck uses a temporary file that it
 * then deletes, so only the success flag remains. Public methods report failure as false, with the
 * reason in ErrMsg.
 */
using ixraLio.Helpers;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Bikeman
{
    public class online
    {
        private const string fileListUrl = @"http://b2b.bikeman.pl/pliki-xml,27";

        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
            set
            {
                errMsg = value;
            }
        }

        private string errMsg = String.Empty;

        private string login;
        private string password;
        private string linkStany;

        /// <summary>
        /// All three values come from rejestry.GetRejestry for the given settings id and
        /// connection. They are read once here, so later changes to the settings need a new
        /// instance.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn,string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginBikeman", true, Conn);
            password = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HasloBikeman", true, Conn);
            linkStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BikemanStany", true, Conn);
        }


        /// <summary>
        /// Logs in, then reads the page returned by the login to find a list of links; regexPattern
        /// must define a named group li around the list markup. fileOut is written twice: first
        /// with the raw page, then overwritten by the merged XML. After a failure past the login it
        /// may therefore still hold the page.
        /// </summary>
        private bool GetFile(BackgroundWorker backgroundWorker, String fileOut, String regexPattern)
        {
            bool rt = true;
            try
            {
                var temp = HttpHelpers.GetBikemanAuthHttp(login, password, "-");
                // When authentication fails the supplier's error is kept and nothing below runs.
                if(!temp.Wynik)
                {
                    ErrMsg = temp.ErrMsg;
                    rt = false;
                    return rt;
                }
                else
                {
                    File.WriteAllText(fileOut, temp.Content, Encoding.UTF8);
                    ErrMsg = String.Empty;
                    rt = true;
                }

                try
                {
                    // The merged document starts as an empty bikeman root, and each downloaded
                    // file's root element is appended as a child. Three files give a bikeman
                    // element with three children.
                    XDocument _result = new XDocument(new XElement("bikeman"));
                    if (backgroundWorker != null)
                        backgroundWorker.ReportProgress(3, "Pobieranie listy plików...");

                    var webserwis = new webserwis() { Kodowanie = System.Text.Encoding.UTF8, Redirect = true };
                    var body = temp.Content;
                    // Line breaks and tabs are removed because . in the regex does not match
                    // newlines without Singleline. Without this step, a list spread over several
                    // lines would not match.
                    body = body.Replace("\n", String.Empty);
                    body = body.Replace("\r", String.Empty);
                    body = body.Replace("\t", String.Empty);
                    if (string.IsNullOrWhiteSpace(webserwis.Error))
                    {
                        // A failed match yields an li group with no captures, which leads to the
                        // not-found branch below instead of throwing.
                        var matchGroups = Regex.Match(body, regexPattern).Groups;
                        var captures = matchGroups["li"].Captures;

                        if (captures.Count > 0)
                        {
                            int i = 0;
                            // Only the first capture is scanned. Each href value, taken lazily up
                            // to the next quote, becomes one file to download.
                            var matches = Regex.Matches(captures[0].Value, "href=\"(?<url>.+?)\"");
                            foreach (Match match in matches)
                            {
                                if (backgroundWorker != null)
                                    backgroundWorker.ReportProgress(3, String.Format("Pobieranie pliku {0} z {1}", ++i, matches.Count));

                                // If any one file is not well-formed XML, XDocument.Parse throws
                                // XmlException and the loop stops. Nothing is then saved, and the
                                // output keeps the login page.
                                _result.Root.Add(XDocument.Parse(webserwis.GET(match.Groups["url"].Value)).Root);
                            }

                            // Saved only after every file has been appended, replacing the page
                            // written earlier.
                            _result.Save(fileOut);
                        }
                        else
                        {
                            rt = false;
                            ErrMsg = "Nie odnaleziono listy cenników";
                        }
                    }
                    else
                    {
                        rt = false;
                        ErrMsg = "Błąd podczas pobierania listy plików. Szczegóły: " + webserwis.Error;
                    }
                }
                catch (System.Xml.XmlException e)
                {
                    // Parse errors get their own message; any other failure inside the list step
                    // is reported by its exception message.
                    rt = false;
                    ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + e.Message;
                }
                catch (Exception e)
                {
                    rt = false;
                    ErrMsg = e.Message;
                }
                return rt;
            }
            catch (Exception e)
            {
                // The outer catch covers the login call and the write of the page, which the inner
                // try does not include.
                rt = false;
                ErrMsg = e.Message;
            }
            return rt;
        }

        public bool GetDuzy(BackgroundWorker backgroundWorker, String fileOut)
        {
            // The lazy groups pick the first ul after the heading text and stop at the first
            // closing ul, so only the first list after that heading is used.
            return GetFile(backgroundWorker, fileOut, "Kody EAN, nazwy oraz opisy produktów:(.*?)<ul>(?<li>.+?)<\\/ul>");
        }
        public bool GetCenyStany(BackgroundWorker backgroundWorker, String fileOut)
        {
            bool rt = false;
            // Needs the stock link from the settings; an empty or whitespace link fails without
            // any network request.
            if (!String.IsNullOrWhiteSpace(linkStany))
                rt = GetFileStany(fileOut, linkStany, "Mały XML");
            else
            {
                ErrMsg = "Ścieżka do pliku z stanami - nie jest uzupełniona. Uzupełnij w celu pobrania oferty.";
                rt = false;
            }
            return rt;
        }
        /// <summary>
        /// Downloads url straight to _file with Chilkat, and the component must unlock first or
        /// nothing is requested. rodzajPliku only labels the error message. Cookies are kept in
        /// memory for this Http object, and the system proxy settings are used.
        /// </summary>
        private bool GetFileStany(String _file, String url, string rodzajPliku)
        {
            bool rt = false;
            try
            {
                var http = new Chilkat.Http();
                bool success;
                success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success == true)
                {
                    http.UserAgent = webserwisy.UserAgent;

                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;

                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    http.UseIEProxy = true;

                    if (http.Download(url, _file))
                    {
                        // Clearing the message on success stops text from an earlier failed call
                        // from lingering in ErrMsg, which reads this same field.
                        errMsg = String.Empty;
                        rt = true;
                    }
                    else
                    {
                        errMsg = String.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, http.LastErrorText);
                        rt = false;
                    }
                }
                else
                {
                    rt = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
                return rt;
            }
            catch (Exception e)
            {
                errMsg = String.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, e.Message);
                rt = false;
            }
            return rt;
        }


        public bool GetCheck()
        {
            bool rt = false;
            if (!String.IsNullOrWhiteSpace(linkStany))
            {
                // GetTempFileName creates an empty file, which the download overwrites and which
                // is removed afterwards whatever the result.
                string tempFileName = Path.GetTempFileName();
                rt = GetFileStany(tempFileName, linkStany, "Mały XML");
                File.Delete(tempFileName);
            }
            else
            {
                ErrMsg = "Ścieżka do pliku z stanami - nie jest uzupełniona. Uzupełnij w celu sprawdzenia oferty.";
                return false;
            }
            return rt;
        }
    }
}
