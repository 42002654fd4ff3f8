/*
 * Downloads supplier data files (product list, stock, print options, purchase prices) to local
 * paths, over FTP through ftpconnect or, in GetCenyXML2, over HTTP through Chilkat. The
 * constructor reads the login, the password and the passive-mode flag from rejestry once, and
 * every later call reuses them, so the settings are fixed for the life of an instance. Each method
 * returns a bool and, on failure, leaves a message in ErrMsg; the download methods also clear
 * ErrMsg on success. Exceptions are caught and turned into false plus the exception message
 * instead of being rethrown.
 */
using System;

namespace ixraLio.objekty.online.imperator
{
    public class pobierz
    {
        #region Properties

        private const string _url = "http://b2b.midoceanbrands.com";
        private const string _urlFile = "http://b2b.midoceanbrands.com/invoke/b2b.main/get_pricelist_xml";
        /// <summary>
        /// Passive-mode flag for FTP, set true only when the registry value is exactly "True"; any
        /// other text, including empty or lower-case "true", gives false.
        /// </summary>
        private bool tryb;
        /// <summary>
        /// Text of the latest failure. It is written only by the methods below, and GetCheck does
        /// not clear it on success, so after a successful GetCheck it may still hold an older
        /// message.
        /// </summary>
        public string ErrMsg
        {
            get { return this.errMsg; }
        }

        #endregion

        #region Zmienne lokale

        private string login = string.Empty;
        private string pwd = string.Empty;
        /// <summary>
        /// Fixed FTP host shared by every FTP method; only the credentials and the passive flag
        /// come from the registry.
        /// </summary>
        private string host = "transfer.midoceanbrands.com";
        private string errMsg = string.Empty;

        #endregion

        /// <summary>
        /// All three lookups use the same idUstawienia, _registry_Logowanie and Conn and differ
        /// only in key name; dystrybutor and app are not read.
        /// </summary>
        public pobierz(string _registry_Logowanie, int dystrybutor, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LImperator", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PImperator", true, Conn);
            tryb = (rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrybImperator", true, Conn) == "True" ? true : false);
        }

        public bool GetCheck()
        {
            // Starts true, but every branch below assigns it, so the initial value never reaches
            // the return.
            bool status = true;
            string pliki = string.Empty;
            ftpconnect fc = null;
            try
            {
                // Empty credentials fail at once, without any network attempt.
                if (login == string.Empty || pwd == string.Empty)
                {
                    this.errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz numer klienta w Automat->Logowanie.";
                    status = false;
                }
                else
                {
                    fc = new ftpconnect();
                    fc.Host = host;
                    fc.User = login;
                    fc.Password = pwd;
                    fc.UsePasive = tryb;
                    // A connection counts as working when TestPolaczenia returns at least one
                    // entry; an empty result is a failure, and fc.Error becomes the message.
                    if (fc.TestPolaczenia().Count > 0)
                        status = true;
                    else
                    {
                        this.errMsg = fc.Error;
                        status = false;

                    }
                }
            }
            catch (Exception wyjatek)
            {
                this.errMsg = wyjatek.Message;
                status = false;
            }
            finally
            {
                fc = null;
                pliki = string.Empty;
            }
            return status;
        }
        /// <summary>
        /// Downloads the product and price list file from the FTP root into _fileOut, using the
        /// same credential check, setup and error handling as the other FTP downloads.
        /// </summary>
        public bool GetBigXML(string _fileOut)
        {
            bool status = false;
            string pliki = string.Empty;
            ftpconnect fc = null;
            try
            {
                if (login == string.Empty || pwd == string.Empty)
                {
                    this.errMsg = "Proszę wypełnić pola Użytkownik oraz Hasło w Automat->Logowanie.";
                    status = false;
                }
                else
                {
                    fc = new ftpconnect();
                    // Binary mode and the timeout of 300 × 1000 = 300000 are set before Download
                    // so they apply to this transfer.
                    fc.UseBinary = true;
                    fc.TimeOut = 300 * 1000;
                    fc.Host = host;
                    fc.User = login;
                    fc.Password = pwd;
                    fc.UsePasive = tryb;
                    string sourcepath = "/prodinfo_PL.xml";//Lista aktualnych produktów i cen (zawiera również cechy produktów i wszystkie zdjęcia)
                    // The path goes to Download unchanged; an existing file at _fileOut is handled
                    // however ftpconnect handles it.
                    fc.Download(sourcepath, _fileOut);
                    // Success is judged only by fc.Error being empty after Download, not by a
                    // return value or by checking that the local file exists.
                    if (fc.Error == string.Empty)
                    {
                        status = true;
                        this.errMsg = string.Empty;
                    }
                    else
                    {
                        status = false;
                        this.errMsg = "Nie znaleziono pliku. Opis:" + fc.Error;
                    }


                }
                // Returning inside try still runs the finally block, which only clears locals and
                // cannot change the returned value.
                return status;
            }
            catch (Exception wyjatek)
            {
                this.errMsg = wyjatek.Message;
                status = false;
                return status;
            }
            finally
            {
                fc = null;
                pliki = string.Empty;
            }
        }
        /// <summary>
        /// Wybiera dostępność
        /// </summary>
        public bool GetDostepnoscXML(string _fileOut)
        {
            bool status = false;
            string pliki = string.Empty;
            ftpconnect fc = null;
            try
            {
                if (login == string.Empty || pwd == string.Empty)
                {
                    this.errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz numer klienta w Automat->Logowanie.";
                    status = false;
                }
                else
                {
                    fc = new ftpconnect();
                    fc.UseBinary = true;
                    fc.TimeOut = 300 * 1000;
                    fc.Host = host;
                    fc.User = login;
                    fc.Password = pwd;
                    fc.UsePasive = tryb;
                    string sourcepath = "/stock.xml"; //Stany magazynowe
                    fc.Download(sourcepath, _fileOut);
                    if (fc.Error == string.Empty)
                    {
                        status = true;
                        this.errMsg = string.Empty;
                    }
                    else
                    {
                        status = false;
                        this.errMsg = "Nie znaleziono pliku. Opis:" + fc.Error;
                    }


                }
                return status;
            }
            catch (Exception wyjatek)
            {
                this.errMsg = wyjatek.Message;
                status = false;
                return status;
            }
            finally
            {
                fc = null;
                pliki = string.Empty;
            }
        }
        /// <summary>
        /// Pobiera opisy nadruków
        /// </summary>
        public bool GetOpisyXML(string _fileOut)
        {
            bool status = false;
            string pliki = string.Empty;
            ftpconnect fc = null;
            try
            {
                if (login == string.Empty || pwd == string.Empty)
                {
                    this.errMsg = "Proszę wypełnić pola Użytkownik, Hasło oraz numer klienta w Automat->Logowanie.";
                    status = false;
                }
                else
                {
                    fc = new ftpconnect();
                    fc.UseBinary = true;
                    fc.TimeOut = 300 * 1000;
                    fc.Host = host;
                    fc.User = login;
                    fc.Password = pwd;
                    fc.UsePasive = tryb;
                    string sourcepath = "/printinfo.xml"; //Lista dostępnych opcji nadruków wraz z cenami
                    fc.Download(sourcepath, _fileOut);
                    if (fc.Error == string.Empty)
                    {
                        status = true;
                        this.errMsg = string.Empty;
                    }
                    else
                    {
                        status = false;
                        this.errMsg = "Nie znaleziono pliku. Opis:" + fc.Error;
                    }


                }
                return status;
            }
            catch (Exception wyjatek)
            {
                this.errMsg = wyjatek.Message;
                status = false;
                return status;
            }
            finally
            {
                fc = null;
                pliki = string.Empty;
            }
        }

        /// <summary>
        /// Same sequence as GetBigXML with its own source path; unlike the constructor-loaded
        /// fields, the path is fixed here.
        /// </summary>
        public bool GetCenyXML(string _fileOut)
        {
            bool status = false;
            string pliki = string.Empty;
            ftpconnect fc = null;
            try
            {
                if (login == string.Empty || pwd == string.Empty)
                {
                    this.errMsg = "Proszę wypełnić pola Użytkownik oraz Hasło w Automat->Logowanie.";
                    status = false;
                }
                else
                {
                    fc = new ftpconnect();
                    fc.UseBinary = true;
                    fc.TimeOut = 300 * 1000;
                    fc.Host = host;
                    fc.User = login;
                    fc.Password = pwd;
                    fc.UsePasive = tryb;
                    // The path string is passed to Download exactly as written.
                    string sourcepath = "/>bczone2/prices2.xml"; //Lista dostępnych produktów z cenami zakupowymi
                    fc.Download(sourcepath, _fileOut);
                    if (fc.Error == string.Empty)
                    {
                        status = true;
                        this.errMsg = string.Empty;
                    }
                    else
                    {
                        status = false;
                        this.errMsg = "Nie znaleziono pliku. Opis:" + fc.Error;
                    }


                }
                return status;
            }
            catch (Exception wyjatek)
            {
                this.errMsg = wyjatek.Message;
                status = false;
                return status;
            }
            finally
            {
                fc = null;
                pliki = string.Empty;
            }
        }

        /// <summary>
        /// HTTP alternative to GetCenyXML: GET the site to start a cookie session, POST an XML
        /// login request, treat a redirect as proof of login, then download the price list with the
        /// same session. Unlike the FTP methods, it does not check for empty credentials first.
        /// </summary>
        public bool GetCenyXML2(string _fileOut)
        {
            bool status = false;
            Chilkat.Http http = null;
            Chilkat.HttpRequest req = null;
            try
            {
                http = new Chilkat.Http();
                // Nothing is sent unless the Chilkat unlock succeeds; otherwise the method ends
                // with the component error message.
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    req = new Chilkat.HttpRequest();
                    http.UserAgent = webserwisy.UserAgent;
                    // Keeping cookies in memory and both sending and saving them lets cookies from
                    // the GET and the POST ride along on the final Download.
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    // The returned page text is discarded; this call matters only for the cookies
                    // it leaves in the session.
                    http.QuickGetStr(_url);
                    req.HttpVerb = "POST";
                    req.Path = "/";
                    // The body is added as one parameter with an empty name. TIMESTAMP is the
                    // local time in long format, and the login and password are escaped, so a
                    // password a<b is sent as a&lt;b and cannot break the XML.
                    req.AddParam("", String.Format("<?xml version=\"1.0\" encoding=\"utf-8\"?><PRICELIST_REQUEST><CUSTOMER_NUMBER>12345678</CUSTOMER_NUMBER><LOGIN>{1}</LOGIN><PASSWORD>{2}</PASSWORD><TIMESTAMP>{0}</TIMESTAMP></PRICELIST_REQUEST>", DateTime.Now.ToLongTimeString(), System.Security.SecurityElement.Escape(login), System.Security.SecurityElement.Escape(pwd)));
                    req.AddHeader("Referer", _url);
                    // Plain HTTP on port 80 with SSL off; the response object is not kept, and
                    // only the redirect state below is checked.
                    http.SynchronousRequest("b2b.midoceanbrands.com", 80, false, req);
                    // A non-empty FinalRedirectUrl is the only sign of a good login; no redirect
                    // is reported as wrong credentials.
                    if (http.FinalRedirectUrl != string.Empty)
                    {
                        // Download uses the same http object, so the session cookies from the
                        // login are sent with it.
                        if (http.Download(_urlFile, _fileOut))
                        {
                            errMsg = string.Empty;
                            status = true;
                        }
                        else
                        {
                            errMsg = "Błąd podczas pobierania pliku";
                            status = false;
                        }

                    }
                    else
                    {
                        status = false;
                        errMsg = "Błędne dane logowania";
                    }
                }
                else
                {
                    status = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }


            }
            catch (Exception wyjatek)
            {
                errMsg = wyjatek.Message;
                status = false;
            }
            finally
            {
                // Setting these to null only drops the local references.
                http = null;
                req = null;
            }

            return status;
        }
    }
}
