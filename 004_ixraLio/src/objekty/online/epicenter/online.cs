/*
 * Downloads a text document over HTTP from a link read from settings and writes it to a file.
 * GetCheck runs the same download into a temp file and deletes it. ErrMsg is set only on failure.
 */
using System;
using System.IO;
using System.ServiceProcess;

namespace ixraLio.objekty.online.epicenter
{
    public class online
    {
        #region Właściwości

        public string ErrMsg { get; private set; }
        private string link = string.Empty;

        #endregion

        #region Funkcje Publiczne
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "Epicenter24Link", true, Conn);
        }

        public bool GetFile(string _fileOut)
        {
            bool result = true;
            try
            {
                var web = new webserwis();
                web.Kodowanie = System.Text.Encoding.UTF8;
                var xml = web.GET(link);
                // A null, empty or whitespace Error means success. The response is written
                // unparsed, as UTF-8 without a byte-order mark, so any body the server returns is
                // accepted.
                if (string.IsNullOrWhiteSpace(web.Error))
                {
                    File.WriteAllText(_fileOut, xml);
                }
                else
                {
                    result = false;
                    ErrMsg = web.Error;
                }
            }
            catch (Exception ex)
            {
                result = false;
                ErrMsg = ex.Message;
            }
            return result;
        }

        public bool GetCheck()
        {
            var _file =System.IO.Path.GetTempFileName();
            bool result = GetFile(_file);
            File.Delete(_file);
            return result;
        }
        #endregion
    }
}
