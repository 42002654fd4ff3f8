/*
 * Downloads two UTF-8 feeds whose links come from the settings at construction: GetDuzy uses the
 * link stored under HandlosferaDuzy and GetMaly the one under HandlosferaMaly, each through
 * DownloadTextFile. GetCheck downloads only the second link into a temporary file and deletes it
 * afterwards, so the check says nothing about the first link.
 */
using ixraLio.objekty.online.Downloaders.Http;
using System.Text;

namespace ixraLio.objekty.online.Handlosfera {
    public class online : SimpleXmlDownloader {
        private string linkDuzyXml;
        private string linkMalyXml;
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) {
            this.linkDuzyXml = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HandlosferaDuzy", true, Conn);
            this.linkMalyXml = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HandlosferaMaly", true, Conn);
        }
        public bool GetDuzy(string fileOut) {
            return this.DownloadTextFile(this.linkDuzyXml, fileOut, Encoding.UTF8);
        }
        public bool GetMaly(string fileOut) {
            return this.DownloadTextFile(this.linkMalyXml, fileOut, Encoding.UTF8);
        }
        public override bool GetCheck() {
            string path = System.IO.Path.GetTempFileName();
            bool result = this.GetMaly(path);
            System.IO.File.Delete(path);
            return result;
        }
    }


}
