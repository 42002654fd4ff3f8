/*
 * Wraps three configured feed addresses, large, stock and images, and downloads each through the
 * inherited DownloadTextFile as UTF-8 text. GetCheck tests with the stock feed, writing to a temp
 * file that is deleted once the download returns.
 */
using ixraLio.objekty.online.Downloaders.Http;
using System.Text;

namespace ixraLio.objekty.online.Numoco
{
    public class online : SimpleXmlDownloader
    {
        string linkDuzy;
        string linkStany;
        string linkZdjecia;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            linkDuzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NumocoDuzy", true, Conn);
            linkStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NumocoStany", true, Conn);
            linkZdjecia = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NumocoZdjecia", true, Conn);
        }

        public bool GetDuzy(string fileout)
        {
            return DownloadTextFile(linkDuzy, fileout, Encoding.UTF8);
        }

        public bool GetStany(string fileout)
        {
            return DownloadTextFile(linkStany, fileout, Encoding.UTF8);
        }

        public bool GetZdjecia(string fileout)
        {
            return DownloadTextFile(linkZdjecia, fileout, Encoding.UTF8);
        }

        /// <summary>
        /// The stock feed is the one fetched for the test, and its result is returned after the
        /// temp file is removed.
        /// </summary>
        public override bool GetCheck()
        {
            var tmpfile = System.IO.Path.GetTempFileName();
            var retVal = GetStany(tmpfile);
            System.IO.File.Delete(tmpfile);
            return retVal;
        }
    }
}
