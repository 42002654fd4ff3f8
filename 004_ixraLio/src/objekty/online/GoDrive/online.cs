/*
 * Fetches a text file as UTF-8 from a link stored in the settings through DownloadTextFile.
 * GetCheck tests that link by downloading into a temporary file that it deletes afterwards.
 */
using ixraLio.objekty.online.Downloaders.Http;
using System.Text;

namespace ixraLio.objekty.online.GoDrive {
    class online : SimpleXmlDownloader {

        private string fileUrl;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) {
            this.fileUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GoDriveFileUrl", true, Conn);
        }
        public bool GetFile(string fileOut) {
            return this.DownloadTextFile(this.fileUrl, fileOut, Encoding.UTF8);
        }

        public override bool GetCheck() {
            string path = System.IO.Path.GetTempFileName();
            bool result = this.GetFile(path);
            System.IO.File.Delete(path);
            return result;
        }
    }


}
