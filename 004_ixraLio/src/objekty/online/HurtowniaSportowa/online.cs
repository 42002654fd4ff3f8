/*
 * Downloads up to three XML feeds whose addresses come from settings: a large one, a small one and
 * a sizes one. GetCheck picks the first configured address in the order sizes, small, large,
 * downloads it to a temp file and deletes it. The three Get...XML methods each download their own
 * address straight to the caller's path. Each method returns a bool, and an exception message is
 * kept in ErrMsg.
 */
using System;
using System.IO;
using System.Net;

namespace ixraLio.objekty.online.HurtowniaSportowa
{
    public class online
    {
        #region zmienne
        private string duzy = string.Empty;
        private string rozmiary = string.Empty;
        private string maly = string.Empty;

        /// <summary>
        /// Set only on failure and never cleared, so it is meaningful only after a false return.
        /// </summary>
        private string errMsg = string.Empty;
        public string ErrMsg { get { return errMsg; } }
        #endregion

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            duzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HurtowniaSportowaDuzyXML", true, Conn);
            maly = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HurtowniaSportowaMalyXML", true, Conn);
            rozmiary = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HurtowniaSportowaRozmiaryXML", true, Conn);
        }

        public bool GetCheck()
        {
            bool Wynik = false;
            string _file = string.Empty;
            string _link = string.Empty;
            try
            {
                // If none of the three settings is filled, _link stays empty and DownloadFile
                // throws, so the check fails with that exception's message.
                if (rozmiary != string.Empty) _link = rozmiary;
                else if (maly != string.Empty) _link = maly;
                else if (duzy != string.Empty) _link = duzy;
                

                _file = Path.GetTempFileName();
               WebClient _client = new WebClient();
                _client.DownloadFile(_link, _file);
                Wynik = true;

                // The temp file is removed only on success; when the download throws, the catch
                // skips this delete.
                if (File.Exists(_file)) File.Delete(_file);

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;                
            }
            finally
            {
                _file = string.Empty;
            }

            return Wynik;
        }

        public bool GetDuzyXML(string _fileOut)
        {
            bool Wynik = false;
            string _file = string.Empty;
            try
            {

                WebClient _client = new WebClient();
                // DownloadFile overwrites _fileOut. An empty duzy setting makes it throw, and the
                // method returns false.
                _client.DownloadFile(duzy, _fileOut);                
                Wynik = true;               

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;
            }
            finally
            {
                _file = string.Empty;
            }

            return Wynik;
        }

        public bool GetMalyXML(string _fileOut)
        {
            bool Wynik = false;
            string _file = string.Empty;
            try
            {

                WebClient _client = new WebClient();
                // Same pattern as GetDuzyXML, using the small-feed setting.
                _client.DownloadFile(maly, _fileOut);
                Wynik = true;

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;
            }
            finally
            {
                _file = string.Empty;
            }

            return Wynik;
        }

        public bool GetRozmiaryXML(string _fileOut)
        {
            bool Wynik = false;
            string _file = string.Empty;
            try
            {

                WebClient _client = new WebClient();
                // Same pattern again, using the sizes setting; this is also the first choice in
                // GetCheck.
                _client.DownloadFile(rozmiary, _fileOut);
                Wynik = true;

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;
            }
            finally
            {
                _file = string.Empty;
            }

            return Wynik;
        }
    }
}
