/*
 * Downloads the MarkiZeta product XML from the MarkiZetaUrlXml address to a file through the
 * inherited DownloadFile, reading the address once in the constructor. GetCheck overrides the base
 * check by attempting that download into a temporary file that is deleted afterwards.
 */
using System.IO;

namespace ixraLio.objekty.online.MarkiZeta
{
    class online : ixraLio.objekty.online.Downloaders.HttpStream.SimpleStreamDownloader
    {
        private string url = string.Empty;
        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        public online(string _registry_Logowanie,
            string app,
            string Conn,
            string idUstawienia)
        {
            this.url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MarkiZetaUrlXml", true, Conn);
        }

        public bool GetProductsXML(string fileOut)
        {
            return DownloadFile(this.url, fileOut);
        }

        public override bool GetCheck()
        {
            string tmpFile = Path.GetTempFileName();
            bool check = GetProductsXML(tmpFile);
            File.Delete(tmpFile);
            return check;
        }
    }
}
