/*
 * Talks to one supplier's HTTPS service, which requires a client certificate. It downloads the
 * offer and availability XML to files, checks that availability lists products, and posts orders.
 * The certificate file path and its password come from settings in the constructor. Every method
 * builds its own webserwis client, loads the certificate again and gives it a fresh cookie
 * container, so no session or state carries from one call to the next. Results come back as a bool
 * with the reason in the shared ErrMsg, and the service addresses are fixed in the code rather
 * than read from settings.
 */
using System;
using System.Text;
using System.Xml;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace ixraLio.objekty.online.AudioBook
{
    public class online
    {
        #region pola
        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        /// <summary>
        /// Path of the client certificate file. Together with pwd it is passed to X509Certificate
        /// on every call, so a wrong path or password makes each method fail through its catch.
        /// </summary>
        private string path = string.Empty;

        private string pwd = string.Empty;
        #endregion
        #region konstruktory
        /// <summary>
        /// Konstruktor z parametrami
        /// </summary>
        /// <param name="_registry_Logowanie">Ścieżka rejestry</param>
        /// <param name="app">Aplikacja</param>
        /// <param name="Conn">Conn co wyrzuci na rejestry</param>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            path = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AudioBookPath", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AudioBookPwd", true, Conn);
        }
        #endregion
        /// <summary>
        /// Pobranie XML z ofertą
        /// </summary>
        /// <param name="_file">Gdzie pobrać plik</param>
        /// <returns></returns>
        public bool GetFile(string _file)
        {
            bool rzetVal = true;
            webserwis webserwisAudioBook;
            try
            {
                webserwisAudioBook = new webserwis();
                webserwisAudioBook.Kodowanie = Encoding.GetEncoding("UTF-8");
                // The certificate is loaded per call, so a replaced file on disk is used without a
                // new instance. A bad path or password throws here and returns false with the
                // exception text.
                X509Certificate certyficate = new X509Certificate(path, pwd);
                webserwisAudioBook.AuthCertyficate = true;
                webserwisAudioBook.SSLcert = true;
                webserwisAudioBook.Certyficate = certyficate;
                // A new cookie container per request keeps cookies from one call out of the next.
                webserwisAudioBook.Ciastko = new CookieContainer();
                string uri = "https://sif.audiobook.pl:8443/oferta";
                // The offer endpoint's reply is read wholly into memory. webserwis reports failure
                // through its Error property rather than an exception, so Error is checked before
                // anything is written.
                string wynik = webserwisAudioBook.GET(uri);
                if (webserwisAudioBook.Error != string.Empty)
                {
                    errMsg = webserwisAudioBook.Error;
                    rzetVal = false;
                }
                else
                {
                    // The text is written as UTF-8, replacing any existing file at _file.
                    System.IO.File.WriteAllText(_file, wynik, Encoding.GetEncoding("UTF-8"));
                    errMsg = string.Empty;
                    rzetVal = true;
                }
                return rzetVal;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                rzetVal = false;
                return false;
            }
            finally
            {
                webserwisAudioBook = null;
            }
        }
        /// <summary>
        /// Pobranie XML z dostępnością
        /// </summary>
        /// <param name="_file">Gdzie pobrać plik</param>
        /// <returns></returns>
        public bool GetShort(string _file)
        {
            bool rzetVal = true;
            webserwis webserwisAudioBook;
            try
            {
                webserwisAudioBook = new webserwis();
                webserwisAudioBook.Kodowanie = Encoding.GetEncoding("UTF-8");
                // Unlike GetFile, this request follows redirects; otherwise it mirrors GetFile
                // against the availability endpoint.
                webserwisAudioBook.Redirect = true;
                X509Certificate certyficate = new X509Certificate(path, pwd);
                webserwisAudioBook.AuthCertyficate = true;
                webserwisAudioBook.Certyficate = certyficate;
                webserwisAudioBook.SSLcert = true;
                webserwisAudioBook.Ciastko = new CookieContainer();
                string uri = "https://sif.audiobook.pl:8443/dostepnosc";
                string wynik = webserwisAudioBook.GET(uri);
                if (webserwisAudioBook.Error != string.Empty)
                {
                    errMsg = webserwisAudioBook.Error;
                    rzetVal = false;
                }
                else
                {
                    System.IO.File.WriteAllText(_file, wynik, Encoding.GetEncoding("UTF-8"));
                    errMsg = string.Empty;
                    rzetVal = true;
                }
                return rzetVal;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                rzetVal = false;
                return false;
            }
            finally
            {
                webserwisAudioBook = null;
            }
        }
        /// <summary>
        /// Sprawdzenie poprawności przy dodawaniu połączenia
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {
            bool rzetVal = true;
            errMsg = string.Empty;

            webserwis webserwisAudioBook;
            XmlDocument doc = new XmlDocument();

            errMsg = string.Empty;
            try
            {
                webserwisAudioBook = new webserwis();
                webserwisAudioBook.Kodowanie = Encoding.GetEncoding("UTF-8");
                webserwisAudioBook.Redirect = true;
                X509Certificate certyficate = new X509Certificate(path, pwd);
                webserwisAudioBook.AuthCertyficate = true;
                webserwisAudioBook.Certyficate = certyficate;
                webserwisAudioBook.Ciastko = new CookieContainer();
                // The check uses the availability endpoint, the same one GetShort saves, but keeps
                // the body in memory.
                string uri = "https://sif.audiobook.pl:8443/dostepnosc";
                string wynik = webserwisAudioBook.GET(uri); 
                if (webserwisAudioBook.Error != string.Empty)
                {
                    errMsg = webserwisAudioBook.Error;
                    rzetVal = false;
                }
                else
                {
                    doc.LoadXml(wynik);
                    // At least one produkt element under the dostepnosc root is needed. A reply of
                    // <dostepnosc/> parses but gives zero nodes, so the check fails with the
                    // no-products message; a single product node is enough to pass.
                    XmlNodeList nl_produkt = doc.SelectNodes("/dostepnosc/produkt");
                    if (nl_produkt != null && nl_produkt.Count > 0)
                        rzetVal = true;
                    else
                    {
                        rzetVal = false;
                        errMsg = "Brak produktów w pliku.";
                    }
                    
                }
                return rzetVal;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                rzetVal = false;
                return false;
            }
            finally
            {
                webserwisAudioBook = null;
                doc = null;
            }
        }
        /// <summary>
        /// Zamówienia
        /// </summary>
        /// <param name="_zamowienia">Zamówienia</param>
        /// <returns></returns>
        public bool Zamowienia(string _zamowienia)
        {
            bool rzetVal = true;
            webserwis webserwisAudioBook;
            try
            {
                webserwisAudioBook = new webserwis();
                webserwisAudioBook.Kodowanie = Encoding.GetEncoding("UTF-8");
                webserwisAudioBook.Redirect = true;
                X509Certificate certyficate = new X509Certificate(path, pwd);
                webserwisAudioBook.AuthCertyficate = true;
                webserwisAudioBook.Certyficate = certyficate;
                webserwisAudioBook.SSLcert = true;
                // The order text in _zamowienia is sent as the request body with a text/xml
                // content type. It must already be the XML the service expects, since nothing here
                // builds or validates it.
                webserwisAudioBook.ContentType = "text/xml";
                webserwisAudioBook.Ciastko = new CookieContainer();
                string uri = "https://sif.audiobook.pl:8443/";
                // The service's reply is neither inspected nor returned; success means only that
                // webserwis reported no Error.
                string wynik = webserwisAudioBook.POST(uri, _zamowienia);
                if (webserwisAudioBook.Error != string.Empty)
                {
                    errMsg = webserwisAudioBook.Error;
                    rzetVal = false;
                }
                else
                {
                    errMsg = string.Empty;
                    rzetVal = true;
                }
                return rzetVal;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                rzetVal = false;
                return false;
            }
            finally
            {
                webserwisAudioBook = null;
            }
        }
    }
}
