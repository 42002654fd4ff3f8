/*
 * Downloads a fixed XML export over HTTP into a caller-given file and reports success as a bool,
 * keeping the exception message in ErrMsg on failure. GetCheck uses the same download as a
 * connection test, writing into a fresh temporary file that it deletes afterwards.
 */
using System;
using System.Net;
using System.IO;
using System.Web.Services;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Nife
{
    public class online
    {
        private const string xmlUrl = "http://sklep.nife.pl/xml/export_hurt_nife_pl.php";
        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) { }

        public bool GetCheck()
        {
            string filePath = Path.GetTempFileName();
            bool isOk = GetNifeXML(filePath);

            File.Delete(filePath);
            return isOk;
        }

        /// <summary>
        /// Pobiera XML dla nośników CD DVD Blueray (nife.pl)
        /// </summary>
        /// <param name="_fileOut">Miejsce zapisu pliku</param>
        public bool GetNifeXML(string _fileOut)
        {
            bool _res = false;

            try
            {
                using (var client = new WebClient())
                {
                    client.DownloadFile(xmlUrl, _fileOut);
                }

                _res = true;
            }
            catch (Exception _err)
            {
                // ErrMsg is set only here, so after a later success it still holds the previous
                // failure's message.
                ErrMsg = _err.Message;
                _res = false;
            }

            return _res;
        } 
    } 
}
