/*
 * Fetches the SportHurtowo full and short XML feeds over HTTP and saves them to disk. The
 * constructor reads both feed addresses from stored settings. GetDuzyXML and GetMalyXML each pass
 * one of them to GetFile, which downloads the body as a string and writes it to the given path.
 * GetCheck probes only the full feed, and every result comes back as true or false with the reason
 * in ErrMsg.
 */
using Chilkat;
using System;
using System.IO;
using System.Text;
using PhoneNumbers;

namespace ixraLio.objekty.online.SportHurtowo
{
    public class online
    {
        /// <summary>
        /// Metoda zwraca informacje o błędzie
        /// </summary>
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        private string errMsg;
        private string linkDuzy = string.Empty;
        private string linkMaly = string.Empty;
        public online(string _registry_Logowanie,string app, string Conn,string idUstawienia)
        {
            //Dane logowania przechowywane są w rejestrach
            linkDuzy = rejestry.GetRejestry(idUstawienia,_registry_Logowanie, "SportHurtowoDuzyXML", true, Conn);
            linkMaly = rejestry.GetRejestry(idUstawienia,_registry_Logowanie, "SportHurtowoMalyXML", true, Conn);
        }
        /// <summary>
        /// Metoda zwraca plik zapisany na dysku bądź z błędem
        /// </summary>
        private bool GetFile(string _file, string link)
        {
            bool state = true;
            webserwis _webs;
            try
            {
                _webs = new webserwis();
                _webs.Kodowanie = Encoding.GetEncoding("UTF-8");
                // The whole response is held in memory as one string before anything is written,
                // so a large feed needs that much memory at once.
                string cont = _webs.GET(link);
                // A non-empty Error means failure and nothing is written. Every path through this
                // method sets errMsg, cleared on success, so it reflects the latest call.
                if (_webs.Error != string.Empty)
                {
                    errMsg = _webs.Error;
                    state = false;
                }
                else
                {
                    File.WriteAllText(_file, cont, Encoding.GetEncoding("UTF-8"));
                    errMsg = string.Empty;
                    state = true;
                }
                                
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                state = false;
            }
            finally
            {
                _webs = null;
            }
            return state;
        }

        public bool GetDuzyXML(string _file)
        {
            return GetFile(_file, linkDuzy);
        }

        public bool GetMalyXML(string _file)
        {
            return GetFile(_file, linkMaly);
        }
        /// <summary>
        /// Metoda przeznaczona do testowania połączenia i poprawności logowania
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {            
            // The temp file is deleted after the probe whatever its outcome. Only the full feed is
            // fetched, so the short-feed address is not exercised here.
            string tmpFile = Path.GetTempFileName();
            bool state = GetDuzyXML(tmpFile);
            File.Delete(tmpFile);
            return state;
        }
    }
}
