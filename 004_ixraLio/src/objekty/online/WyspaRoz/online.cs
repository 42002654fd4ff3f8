/*
 * Downloads one supplier's full product, small price and sizes XML files from three links held in
 * settings, sending the shared user-agent value from webserwisy with each request. The constructor
 * reads the links. Each download method saves its link to a file with WebClient and reports
 * failure through the bool and ErrMsg. GetCheck runs the full download into a temporary file to
 * test the connection.
 */
using System;

namespace ixraLio.objekty.online.WyspaRoz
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

        private string link_maly = string.Empty;

        private string link_rozmiary = string.Empty;

        private string post = string.Empty;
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
            // The three links are read once here with the same settings id, path and connection.
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "WyspaRozkoszyXML", true, Conn);
            link_maly = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "WyspaRozkoszyMXML", true, Conn);
            link_rozmiary = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "WyspaRozkoszyRXML", true, Conn);        
        }
        #endregion

        /// <summary>
        /// Pobranie XML z pełną bazą produktów
        /// </summary>
        /// <param name="_fileOut">Plik na zapis</param>
        /// <returns></returns>
        public bool GetFileXML(string _fileOut)
        {
            bool rzetVal = false;
            string wynik = string.Empty;
            try
            {
                System.Net.WebClient wc = new System.Net.WebClient();
                // The user-agent header goes on every download. DownloadFile then writes the
                // response bytes as received, creating or overwriting _fileOut.
                wc.Headers.Add("user-agent", webserwisy.UserAgent);
                wc.DownloadFile(link, _fileOut);
                rzetVal = true;
                return rzetVal;
            }
            catch (Exception ex)
            {
                // ErrMsg is written only on failure, so after a true result it may still hold text
                // from an earlier failed call.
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
        /// Pobranie XML z rozmiarami
        /// </summary>
        /// <param name="_fileOut">Plik na zapis</param>
        /// <returns></returns>
        public bool GetRozmiaryXML(string _fileOut)
        {
            bool rzetVal = false;
            string wynik = string.Empty;
            try
            {
                System.Net.WebClient wc = new System.Net.WebClient();
                wc.Headers.Add("user-agent", webserwisy.UserAgent);
                // Same flow as GetFileXML, with the sizes link.
                wc.DownloadFile(link_rozmiary, _fileOut);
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
        /// Pobranie małego XML z cenami i promocjami
        /// </summary>
        /// <param name="_fileOut">Plik na zapis</param>
        /// <returns></returns>
        public bool GetMalyXML(string _fileOut)
        {
            bool rzetVal = false;
            string wynik = string.Empty;
            try
            {
                System.Net.WebClient wc = new System.Net.WebClient();
                wc.Headers.Add("user-agent", webserwisy.UserAgent);
                // Same flow again, with the small price and promotion link.
                wc.DownloadFile(link_maly, _fileOut);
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
        /// Sprawdzenie poprawności połączenia z serwerem WS podczas dodania połączenia
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {
            // GetTempFileName creates an empty file with a unique name, which the full download
            // then overwrites.
            string fileOut = System.IO.Path.GetTempFileName();
            try
            {
                // The result of GetFileXML is returned as is, so a failed check leaves its reason
                // in ErrMsg.
                return GetFileXML(fileOut);
            }
            finally
            {
                // Deleting in finally removes the temp file even if the download throws. An
                // IOException while deleting is ignored, so cleanup never replaces the check's
                // result.
                try { System.IO.File.Delete(fileOut); }
                catch (System.IO.IOException) { }
            }
        }
    }
}
