/*
 * Downloads two UTF-8 text files over HTTP from links read from settings, a main file and a
 * compatibility list, using DownloadTextFile from the base class. GetCheck overrides the base
 * check by downloading the main file into a temp file and deleting it.
 */
using ixraLio.objekty.online.Downloaders.Http;
using System.Text;

namespace ixraLio.objekty.online.Movano
{
    public class online : SimpleXmlDownloader
    {
        #region Właściwości

        private string link = string.Empty;
        private string linkKompatybilnosci = string.Empty;

        #endregion

        #region Funkcje Publiczne
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) 
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MovanoLink", true, Conn);
            linkKompatybilnosci = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MovanoLinkKompatybilnosci", true, Conn);
        }

        public bool GetFile(string fileOut)
        {
            return DownloadTextFile(link, fileOut, Encoding.GetEncoding("UTF-8"));
        }

        public bool GetKompatybilnosc(string fileOut) 
        {
            return DownloadTextFile(linkKompatybilnosci, fileOut, Encoding.GetEncoding("UTF-8"));
        }

        public override bool GetCheck()
        {
            var tmpFile = System.IO.Path.GetTempFileName();
            // The check exercises only the main link; the compatibility link is never tested.
            var result = GetFile(tmpFile);
            System.IO.File.Delete(tmpFile);
            return result;
        }
        #endregion
    }
}
