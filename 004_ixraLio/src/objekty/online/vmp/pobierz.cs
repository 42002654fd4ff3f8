/*
 * Fetches a remote XML document as text decoded with the ISO-8859-2 encoding, parses it and saves
 * it to the given path, reporting the outcome as a bool with failure text in ErrMsg. GetCheck runs
 * GetFile against a temporary file only to test that the download and parse succeed, then removes
 * that file.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace ixraLio.objekty.online.vmp
{
    public class pobierz
    {

        /// <summary>
        /// Holds the message of the last exception caught by GetFile and is reset to empty after a
        /// successful download.
        /// </summary>
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
        }

        private string login = string.Empty;
        private string pwd = string.Empty;
        private string errMsg = string.Empty;

        public pobierz(
            string _registry_Logowanie, string app,
            string Conn, string idUstawienia)
        { }

        public bool GetFile(string _fileOut)
        {
            bool rc = true;
            var pobraneDane = string.Empty;

            try
            {
                XmlDocument doc = new XmlDocument();
                String webPage = "http://www.vmp.com.pl/hurt/Hurtownia.xml";
                webserwis ws = new webserwis
                {
                    Kodowanie = Encoding.GetEncoding("ISO-8859-2")
                };
                pobraneDane = ws.GET(webPage);
                // LoadXml throws on malformed text, so Save is reached only for a parsable
                // document and nothing is written otherwise.
                doc.LoadXml(pobraneDane);
                doc.Save(_fileOut);
                rc = true;
                errMsg = string.Empty;
            }
            catch (Exception ex0)
            {
                errMsg = ex0.Message;
                rc = false;
            }
            finally
            {
                pobraneDane = string.Empty;
            }

            return rc;
        }

        public bool GetCheck()
        {
            // GetTempFileName already creates an empty file, so the existence check below removes
            // it whether or not GetFile succeeded.
            string pobraneDane = Path.GetTempFileName();
            bool ret = GetFile(pobraneDane);
            if (File.Exists(pobraneDane))
                File.Delete(pobraneDane);

            return ret;
        }
    }
}
