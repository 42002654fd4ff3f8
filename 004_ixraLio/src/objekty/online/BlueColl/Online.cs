/*
 * Downloads two text feeds, a stock file and a product XML, from URLs read from the settings
 * registry at construction. Each transfer goes through the inherited DownloadTextFile with UTF-8
 * encoding and a saver chosen per feed.
 */
using System.Text;
using System.IO;
using ixraLio.objekty.online.Downloaders.Http;
using ixraLio.objekty.online.Downloaders.FileSavers;

namespace ixraLio.objekty.online.BlueColl
{
    public class online : VariousFileDownloader
    {
        private string produktyUrl;
        private string stanyUrl;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            stanyUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "StanyBlueCollection", true, Conn);
            produktyUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "XmlBlueCollection", true, Conn);
        }

        public bool GetStany(string fileOut)
        {
            return DownloadTextFile(stanyUrl, fileOut, Encoding.UTF8, new SimpleFileSaver());
        }

        public bool GetXml(string fileOut)
        {
            return DownloadTextFile(produktyUrl, fileOut, Encoding.UTF8, new SimpleXmlSaver());
        }
        /// <summary>
        /// The availability check downloads the stock feed into a fresh temp file, deletes that
        /// file, and returns whether the download succeeded.
        /// </summary>
        public override bool GetCheck()
        {
            var tempFile = Path.GetTempFileName();
            var result = GetStany(tempFile);
            File.Delete(tempFile);

            return result;
        }
    }
}
