/*
 * Loads an XML document straight from a link read from settings and saves it to a file. GetCheck
 * does the same into a temp file and then deletes it.
 */
using System;
using System.Data.SqlClient;
using System.IO.Compression;
using System.IO;
using System.Xml.Linq;
using System.Xml;

namespace ixraLio.objekty.online.Magna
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
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MagnaLink", true, Conn);
        }

        public bool GetFile(string _file)
        {
            var result = true;
            try
            {
                // XDocument.Load fetches and parses in one step, so both download failures and bad
                // responses end in the handlers below. Every XmlException is reported with a fixed
                // message saying the file cannot be fetched more often than every two minutes, not
                // with the parser's own text.
                var xDoc = XDocument.Load(link);
                xDoc.Save(_file);
            }
            catch (XmlException)
            {
                ErrMsg = "Pliku nie można pobierać częściej niż co 2 minuty";
                result = false;
            }catch(Exception ex){
                ErrMsg = ex.Message;
                result=false;
            }
            return result;
        }

        public bool GetCheck()
        {
            var _file = Path.GetTempFileName();
            bool result = GetFile(_file);
            File.Delete(_file);
            return result;
        }
        #endregion
    }
}
