/*
 * Downloads a document over HTTP from a link read from settings and writes it unchanged to a file.
 * GetCheck runs the same download into a temp file and deletes it. ErrMsg is set only on failure,
 * so after a success it may still hold an older message.
 */
using System;
using System.IO;
using System.Text;

namespace ixraLio.objekty.online.MagneticPerfume
{
    public class online
    {
        #region Właściwości
        private string errMsg;
        public string ErrMsg { get { return errMsg; } }

        private string link = string.Empty;

        #endregion
        #region Funkcje Publiczne
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MagneticPerfumeLink", true, Conn);
        }

        public bool GetCheck()
        {
            var _file = Path.GetTempFileName();
            bool result =  GetFile(_file);
            File.Delete(_file);
            return result;
        }

        public bool GetFile(string _fileOut)
        {
            bool result = true;
            try
            {
                var web = new webserwis();
                web.Kodowanie = System.Text.Encoding.UTF8;
                var xml = web.GET(link);
                if (string.IsNullOrWhiteSpace(web.Error))
                {
                    // The text is written without parsing, so any response without an error counts
                    // as success. This File.WriteAllText overload writes UTF-8 without a
                    // byte-order mark.
                    File.WriteAllText(_fileOut, xml);
                }
                else
                {
                    result = false;
                    errMsg = web.Error;
                }
            }
            catch (Exception ex)
            {
                result = false;
                errMsg = ex.Message;
            }
            return result;
        }
        #endregion
    }
}
