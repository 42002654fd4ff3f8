/*
 * Downloads one of two configured addresses, full or light, as UTF-8 text and writes it to a file.
 * Both public download methods and the check go through the private GetFile. The addresses are
 * trimmed when loaded, and a blank one fails early with a message in ErrMsg.
 */
using ixraLio.objekty.online;
using System;
using System.IO;

namespace ixraLio.objekty.online.ComTradePl
{
    public class online
    {
        string linkFull = string.Empty;
        string linkLight = string.Empty;
        string errMsg = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Trimming removes stray spaces or line breaks around a stored address before it is
            // used in a request.
            linkFull = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "comTradePlFull", true, Conn).Trim();
            linkLight = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "comTradePlLight", true, Conn).Trim();
        }

        public string ErrMsg
        {
            get => errMsg;
        }

        private bool GetFile(string _fileOut, string _link)
        {
            var retVal = true;
            string response = string.Empty;
            try
            {
                // IsNullOrWhiteSpace also rejects an address that was only spaces before trimming.
                if (string.IsNullOrWhiteSpace(_link))
                {
                    errMsg = "Ścieżka do pliku jest pusta.";
                    retVal = false;
                }
                else
                {
                    var wsclient = new webserwis() { Kodowanie = System.Text.UTF8Encoding.UTF8 };
                    // Success depends only on the absence of an exception; webserwis.Error is not
                    // read. The response is written with File.WriteAllText's default encoding,
                    // which is UTF-8 without a byte order mark.
                    response = wsclient.GET(_link);
                    File.WriteAllText(_fileOut, response);

                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                retVal = false;
            }
            finally
            {
                response = string.Empty;
            }
            return retVal;
        }

        public bool GetFull(string _fileOut)
        {
            return GetFile(_fileOut, linkFull);
        }

        public bool GetLight(string _fileOut)
        {
            return GetFile(_fileOut, linkLight);
        }

        /// <summary>
        /// Writes the light feed to the path the caller supplies and does not delete it, so the
        /// caller owns that file.
        /// </summary>
        public bool GetCheck(string _fileOut)
        {
            return GetFile(_fileOut, linkLight);
        }
    }
}
