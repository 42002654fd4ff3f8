/*
 * Downloads three XML feeds of one supplier from links kept in stored settings, and checks that
 * the large feed is reachable and not flagged as an error. The constructor reads the large, small
 * and sizes links once. Each download method then fetches its link straight to a file with
 * WebClient, while GetCheck reads the large link into memory through webserwis and parses it.
 * Every public method returns its outcome as a bool and leaves the reason in the shared ErrMsg, so
 * ErrMsg must be read right after the call it belongs to.
 */
using System;
using System.Text;
using System.Xml;

namespace ixraLio.objekty.online.Agatta
{
    public class online
    {
        #region pola
        /// <summary>
        /// Last outcome message shared by all methods. It is empty after a successful download or
        /// check; otherwise it holds the settings hint or the exception text, and each call
        /// overwrites it.
        /// </summary>
        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        /// <summary>
        /// Link to the large feed, which is also the one GetCheck tests. An empty value makes the
        /// methods fail with the settings message instead of calling out.
        /// </summary>
        private string linkDuzyXML = string.Empty;

        private string linkMalyXML = string.Empty;

        private string linkRozmiaryXML = string.Empty;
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
            // All three links are read with the same settings id, path and connection. This is the
            // only place they are set, so changed settings take effect only in a new instance.
            linkDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AgattaDuzyXML", true, Conn);
            linkMalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AgattaMalyXML", true, Conn);
            linkRozmiaryXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AgattaRozmiaryXML", true, Conn);        
        }
        #endregion
        /// <summary>
        /// Pobranie duzego XML
        /// </summary>
        /// <param name="_file">Gdzie pobrać plik</param>
        /// <returns></returns>
        public bool GetAgattaDuzyXML(string _file)
        {
            bool rzetVal = true;
            System.Net.WebClient wc;
            try
            {
                wc = new System.Net.WebClient();
                wc.Encoding = Encoding.GetEncoding("UTF-8");
                // An empty or null link returns false without any network call, leaving in ErrMsg
                // the hint to fill the link in the settings screen.
                if (!string.IsNullOrEmpty(linkDuzyXML))
                {
                    // DownloadFile writes the response bytes as received to _file, creating or
                    // overwriting it. A network or disk error jumps to the catch and becomes
                    // ErrMsg.
                    wc.DownloadFile(linkDuzyXML, _file);
                    errMsg = string.Empty;
                    rzetVal = true;
                }
                else 
                {
                    errMsg = "Proszę podać link do pliku w Automat->Logowanie.";
                    rzetVal = false;
                }
                return rzetVal;
            }
            catch (Exception ex)
            {
                // Exceptions never escape: the message is kept and false is returned, so callers
                // rely on the bool and not on try/catch.
                errMsg = ex.Message;
                rzetVal = false;
                return false;
            }
            finally
            {
                wc = null;
            }
        }
        /// <summary>
        /// Pobranie małego XML
        /// </summary>
        /// <param name="_file">Gdzie pobrać plik</param>
        /// <returns></returns>
        public bool GetAgattaMalyXML(string _file)
        {
            bool rzetVal = true;
            System.Net.WebClient wc;
            try
            {
                wc = new System.Net.WebClient();
                wc.Encoding = Encoding.GetEncoding("UTF-8");
                // Same flow as the large feed, only with the small feed's link.
                if (!string.IsNullOrEmpty(linkMalyXML))
                {
                    wc.DownloadFile(linkMalyXML, _file);
                    errMsg = string.Empty;
                    rzetVal = true;
                }
                else 
                {
                    errMsg = "Proszę podać link do pliku w Automat->Logowanie.";
                    rzetVal = false;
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
                wc = null;
            }
        }
        /// <summary>
        /// Pobranie XML z rozmiarami
        /// </summary>
        /// <param name="_file">Gdzie pobrać plik</param>
        /// <returns></returns>
        public bool GetAgattaRozmiaryXML(string _file)
        {
            bool rzetVal = true;
            System.Net.WebClient wc;
            try
            {
                wc = new System.Net.WebClient();
                wc.Encoding = Encoding.GetEncoding("UTF-8");
                // Same flow again, with the sizes link.
                if (!string.IsNullOrEmpty(linkRozmiaryXML))
                {
                    wc.DownloadFile(linkRozmiaryXML, _file);
                    errMsg = string.Empty;
                    rzetVal = true;
                }
                else 
                {
                    errMsg = "Proszę podać link do pliku w Automat->Logowanie.";
                    rzetVal = false;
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
                wc = null;
            }
        }
        /// <summary>
        /// Test poprawności przy dodaniu połączenia
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {
            bool rzetVal = true;
            webserwis webserwisAgatta;
            XmlDocument doc = new XmlDocument();

            errMsg = string.Empty;
            try
            {
                webserwisAgatta = new webserwis();
                webserwisAgatta.Kodowanie = Encoding.GetEncoding("UTF-8");
                webserwisAgatta.Redirect = true;
                // Only the large link is tested; the small and sizes links are not tried by the
                // check.
                if (!string.IsNullOrEmpty(linkDuzyXML))
                {
                    string uri = linkDuzyXML;
                    // The body is read into memory rather than a file. webserwis reports failure
                    // through its Error property instead of an exception, so Error is checked
                    // before parsing.
                    string wynik = webserwisAgatta.GET(uri);
                    if (webserwisAgatta.Error != string.Empty)
                    {
                        errMsg = webserwisAgatta.Error;
                        rzetVal = false;
                    }
                    else
                    {
                        // LoadXml throws on a body that is not well-formed XML, which lands in the
                        // catch with the parser's message.
                        doc.LoadXml(wynik);
                        // An error attribute equal to 1 on the root produkty element counts as
                        // failure. For <produkty error="1"> the count is 1 and the check returns
                        // false; a plain <produkty> gives 0 and the check passes.
                        if (doc.SelectNodes("/produkty[@error='1']").Count > 0)
                        {
                            errMsg = "Błąd podczas pobierania pliku XML";
                            rzetVal = false;
                        }
                    }       
                }
                else
                {
                    errMsg = "Proszę podać link do pliku w Automat->Logowanie.";
                    rzetVal = false;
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
                webserwisAgatta = null;
                doc = null;
            }
        }
    }
}
