/*
 * Downloads three XML files to paths chosen by the caller; the addresses are read into duzy, maly
 * and rozmiary once, in the constructor. Each Get method makes one WebClient download and returns
 * true or false. On failure it puts the exception message in ErrMsg. GetCheck tests the connection
 * by downloading one of the three addresses to a temporary file and then deleting it.
 */
using System.IO;
using System.Net;

namespace ixraLio.objekty.online.SexyCiuszki
{
    public class online
    {
        /// <summary>
        /// A successful call does not reset this, so after a true result it may still hold the
        /// message from an earlier failure.
        /// </summary>
        public string ErrMsg { get { return errMsg; } }

        #region zmienne

        /// <summary>
        /// opis duzego cennika
        /// </summary>
        private string duzy = string.Empty;
        /// <summary>
        /// opis rozmiarów
        /// </summary>
        private string rozmiary = string.Empty;
        /// <summary>
        /// opis malego cennika
        /// </summary>
        private string maly = string.Empty;

        /// <summary>
        /// bład programu
        /// </summary>
        private string errMsg = string.Empty;
        #endregion

        #region konstruktor online

        /// <summary>
        /// KONSTRUKTOR
        /// </summary>
        /// <param name="_registry_Logowanie"></param>
        /// <param name="app"></param>
        /// <param name="Conn"></param>
        /// <param name="idUstawienia"></param>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // The addresses are read only once, so a later change to the stored settings takes
            // effect only in a new instance.
            duzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ScDuzyXML", true, Conn);
            maly = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ScMalyXML", true, Conn);
            rozmiary = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ScRozmiaryXML", true, Conn);
        }
        #endregion

        #region metody

        public bool GetCheck()
        {
            bool wynik = false;
            string sFileName = string.Empty;
            string link = string.Empty;

            try
            {
                // Picks the first non-empty address in the order rozmiary, maly, duzy. For
                // example, if rozmiary is empty and maly is set, only maly is tested. If all three
                // are empty, link stays empty, WebClient throws, and the catch below handles it.
                if (rozmiary != string.Empty)
                    link = rozmiary;
                else if (maly != string.Empty)
                    link = maly;
                else if (duzy != string.Empty)
                    link = duzy;


                // GetTempFileName creates an empty file on disk. DownloadFile overwrites it, and
                // it is deleted after a successful download.
                string plikTemp = System.IO.Path.GetTempFileName();

                WebClient klient = new WebClient();
                klient.DownloadFile(link, plikTemp);
                // Success only means that no exception was thrown; the downloaded content is never
                // inspected.
                wynik = true;

                if (File.Exists(plikTemp))
                    System.IO.File.Delete(plikTemp);
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                wynik = false;
            }
            finally { sFileName = string.Empty; }

            return wynik;
        }

        /// <summary>
        /// ściąganie pliku z cennikiem dużym
        /// </summary>
        /// <returns>true = plik pobrany, false = błąd</returns>
        public bool GetDuzyXML(string _fileOut)
        {
            bool wynik = false;
            string sFileName = string.Empty;

            try
            {
                WebClient klient = new WebClient();
                // Writes straight to _fileOut and replaces any file already there. A failed
                // request throws, which becomes false with the message in ErrMsg.
                klient.DownloadFile(duzy, _fileOut);
                wynik = true;
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                wynik = false;
            }
            finally { sFileName = string.Empty; }

            return wynik;
        }

        /// <summary>
        /// ściąganie pliku z cennikiem małym
        /// </summary>
        /// <returns>true = plik pobrany, false = błąd</returns>
        public bool GetMalyXML(string _fileOut)
        {
            bool wynik = false;
            string sFileName = string.Empty;

            try
            {
                WebClient klient = new WebClient();
                // Works the same way as GetDuzyXML, but uses the maly address.
                klient.DownloadFile(maly, _fileOut);
                wynik = true;
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                wynik = false;
            }
            finally { sFileName = string.Empty; }

            return wynik;
        }

        /// <summary>
        /// ściąganie pliku z rozmiarami
        /// </summary>
        /// <returns>true = plik pobrany, false = błąd</returns>
        public bool GetRozmiaryXML(string _fileOut)
        {
            bool wynik = false;
            string sFileName = string.Empty;

            try
            {
                WebClient klient = new WebClient();
                // Works the same way as GetDuzyXML, but uses the rozmiary address.
                klient.DownloadFile(rozmiary, _fileOut);
                wynik = true;
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                wynik = false;
            }
            finally { sFileName = string.Empty; }

            return wynik;
        }
        #endregion
    }
}
