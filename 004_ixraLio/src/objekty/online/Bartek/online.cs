/*
 * Wraps a large and a small feed address from settings and passes each to the inherited
 * DownloadTextFile as UTF-8. GetCheck fetches the small feed into a temp file, deletes it, and
 * returns the download's result.
 */
using ixraLio.objekty.online.Downloaders.Http;
using System.Text;

namespace ixraLio.objekty.online.Bartek
{
    public class online : SimpleXmlDownloader
    {
        string linkDuzy;
        string linkMaly;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            linkDuzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BartekDuzy", true, Conn);
            linkMaly = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BartekMaly", true, Conn);
        }

        public bool GetDuzy(string fileOut)
        {
            return DownloadTextFile(linkDuzy, fileOut, Encoding.UTF8);
        }

        public bool GetMaly(string fileOut)
        {
            return DownloadTextFile(linkMaly, fileOut, Encoding.UTF8);
        }

        /// <summary>
        /// The small feed is the one used for the test; the large one is fetched only through
        /// GetDuzy.
        /// </summary>
        public override bool GetCheck()
        {
            var tmpfile = System.IO.Path.GetTempFileName();
            var retVal = GetMaly(tmpfile);
            System.IO.File.Delete(tmpfile);
            return retVal;
        }
    }
}
