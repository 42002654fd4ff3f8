/*
 * Fetches one supplier's XML feed from a link held in settings, either saving it to a file or only
 * checking that it downloads and parses. The constructor reads the single link. GetFile copies it
 * to disk with WebClient, while GetCheck reads it into memory through webserwis. Both return a
 * bool and leave the reason in the shared ErrMsg.
 */
using System;
using System.Text;
using System.Xml;

namespace ixraLio.objekty.online.ArtTravel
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

        private string link = string.Empty;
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
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ArtTravelLink", true, Conn);
        }
        #endregion
        /// <summary>
        /// Pobranie XML
        /// </summary>
        /// <param name="_file">Gdzie pobrać plik</param>
        /// <returns></returns>
        public bool GetFile(string _file)
        {
            bool rzetVal = true;
            System.Net.WebClient wc;
            try
            {
                wc = new System.Net.WebClient();
                wc.Encoding = Encoding.GetEncoding("UTF-8");
                // Only an exactly empty link is rejected here, with the hint to enter it in the
                // settings screen. Any other value goes to DownloadFile, and its exceptions end in
                // the catch.
                if (link != string.Empty)
                {
                    // The file at _file is created or overwritten with the response bytes as
                    // received.
                    wc.DownloadFile(link, _file);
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
        /// Sprawdzenie poprawności przy dodawaniu połączenia
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {
            bool rzetVal = true;
            webserwis webserwisArtTravel;
            XmlDocument doc = new XmlDocument();

            // Cleared first, so a successful check leaves ErrMsg empty even after an earlier
            // failure.
            errMsg = string.Empty;
            try
            {
                webserwisArtTravel = new webserwis();
                webserwisArtTravel.Kodowanie = Encoding.GetEncoding("UTF-8");
                webserwisArtTravel.Redirect = true;
                if (link != string.Empty)
                {
                    string uri = link;
                    string wynik = webserwisArtTravel.GET(uri);
                    // webserwis signals failure through Error rather than by throwing, so Error is
                    // checked before the body is touched.
                    if (webserwisArtTravel.Error != string.Empty)
                    {
                        errMsg = webserwisArtTravel.Error;
                        rzetVal = false;
                    }
                    else
                    {
                        // Success needs only well-formed XML; the content is not inspected. A body
                        // that is not well-formed XML, such as a plain HTML error page, makes
                        // LoadXml throw, and the check returns false with the parser message.
                        doc.LoadXml(wynik);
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
                webserwisArtTravel = null;
                doc = null;
            }
        }
    }
}
