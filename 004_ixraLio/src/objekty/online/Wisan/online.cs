using System;
using System.Text;
using System.IO;

namespace ixraLio.objekty.online.Wisan
{
    /// <summary>
    /// Connector that fetches one XML through webserwis and rewrites it as UTF-8.
    /// </summary>
    public class online
    {
        #region pola
        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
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
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "WisanLink", true, Conn);
        }
        #endregion
        #region oznaczone
        /// <summary>
        /// Pobranie XML z pliku, poprawka kodowania i zapisanie w pliku
        /// </summary>
        /// <param name="_fileOut">Nazwa pliku</param>
        /// <returns></returns>
        public bool GetFileXML(string _fileOut)
        {
            bool rzetVal = false;
            webserwis ws = new webserwis() { Kodowanie = Encoding.UTF8 };
            try
            {
                string wy = ws.GET(link);
                // The file is saved in the same encoding that was used to decode the response, so
                // the text is stored as UTF-8 whatever the source declared.
                File.WriteAllText(_fileOut, wy, ws.Kodowanie);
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
                ws = null;
            }
        }
        /// <summary>
        /// Sprawdzenie poprawności połączenia
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {
            string fileOut = System.IO.Path.GetTempFileName();
            bool rz = GetFileXML(fileOut);
            // The temp file is removed whether or not the download succeeded. If deleting it
            // throws, the exception reaches the caller.
            System.IO.File.Delete(fileOut);
            return rz;
        }
        #endregion
    }
}
