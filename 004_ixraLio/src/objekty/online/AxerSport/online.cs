/*
 * Downloads three XML feeds of one supplier from links stored in settings, and checks that the
 * large feed is reachable and not flagged as an error. The constructor loads the large, small and
 * sizes links once. The two feed downloads and GetRozmiaryXML each save a link straight to a file
 * with WebClient, while GetCheck pulls the large link into memory through webserwis and parses it.
 * Each method returns a bool and writes its reason to the shared ErrMsg, which the next call may
 * overwrite.
 */
using System;
using System.Text;
using System.Xml;

namespace ixraLio.objekty.online.AxerSport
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
            // All three links use the same settings id, path and connection and are read only
            // here, so later settings changes need a new instance.
            linkDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AxerSportDuzyXML", true, Conn);
            linkMalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AxerSportMalyXML", true, Conn);
            linkRozmiaryXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AxerSportRozmiaryXML", true, Conn);       
        }
        #endregion
        /// <summary>
        /// Pobranie duzego XML ze stanami i promocjami
        /// </summary>
        /// <param name="_file">Gdzie pobrać plik</param>
        /// <returns></returns>
        public bool GetAxerSportDuzyXML(string _file)
        {
            bool rzetVal = true;
            System.Net.WebClient wc;
            try
            {
                wc = new System.Net.WebClient();
                wc.Encoding = Encoding.GetEncoding("UTF-8");
                // An empty or null link fails at once with the hint to fill it in the settings
                // screen; no request is made.
                if (!string.IsNullOrEmpty(linkDuzyXML))
                {
                    // The response bytes are saved as received, creating or overwriting _file. Any
                    // network or disk error is caught and becomes ErrMsg.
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
        /// Pobranie małego XML ze stanami
        /// </summary>
        /// <param name="_file">Gdzie pobrać plik</param>
        /// <returns></returns>
        public bool GetAxerSportMalyXML(string _file)
        {
            bool rzetVal = true;
            System.Net.WebClient wc;
            try
            {
                wc = new System.Net.WebClient();
                wc.Encoding = Encoding.GetEncoding("UTF-8");
                // Same flow as the large feed, with the small feed's link.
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
        /// <param name="_fileOut">Plik na zapis</param>
        /// <returns></returns>
        public bool GetRozmiaryXML(string _fileOut)
        {
            // Starts as false and becomes true only after DownloadFile returns without throwing.
            bool rzetVal = false;
            string wynik = string.Empty;
            try
            {
                
                System.Net.WebClient wc = new System.Net.WebClient();
                // Unlike the other two downloads, the sizes link goes to DownloadFile unchecked,
                // so an empty link is reported through whatever exception WebClient raises. ErrMsg
                // is set only in the catch and keeps any earlier text after a success, so read it
                // only after a false result.
                wc.DownloadFile(linkRozmiaryXML, _fileOut);
                rzetVal = true;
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
                wynik = string.Empty;
            }
        }
        /// <summary>
        /// Test poprawności przy dodaniu połączenia
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {
            bool rzetVal = true;
            webserwis webserwisAxerSport;
            XmlDocument doc = new XmlDocument();

            errMsg = string.Empty;
            try
            {
                webserwisAxerSport = new webserwis();
                webserwisAxerSport.Kodowanie = Encoding.GetEncoding("UTF-8");
                webserwisAxerSport.Redirect = true;
                // Only the large link is tested; the small and sizes links are not tried by the
                // check.
                if (!string.IsNullOrEmpty(linkDuzyXML))
                {
                    string uri = linkDuzyXML;
                    // webserwis signals failure through its Error property, which is checked
                    // before the body is parsed.
                    string wynik = webserwisAxerSport.GET(uri);
                    if (webserwisAxerSport.Error != string.Empty)
                    {
                        errMsg = webserwisAxerSport.Error;
                        rzetVal = false;
                    }
                    else
                    {
                        doc.LoadXml(wynik);
                        // A root produkty element with error equal to 1 counts as failure.
                        // <produkty error="1"> yields one node and false, and <produkty> yields
                        // none and true. A body that is not XML throws in LoadXml and ends in the
                        // catch.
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
                webserwisAxerSport = null;
                doc = null;
            }
        }
    }
}
