/*
 * Downloader for the offers feed. The constructor reads the feed address from settings,
 * GetProducts streams it to a file through SimpleStreamDownloader.DownloadFile, and GetCheck tests
 * the download using a temporary file it deletes afterwards.
 */
using ixraLio.objekty.online.Downloaders.HttpStream;

namespace ixraLio.objekty.online.TurboKolor
{
    class online : SimpleStreamDownloader
    {
        private string _url;

        private string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this._url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TurboKolorProductsXML", true, Conn);
        }

        public bool GetProducts(string fileOut)
        {
            return base.DownloadFile(this._url, fileOut);
        }

        public override bool GetCheck()
        {
            string fileOut = System.IO.Path.GetTempFileName();
            bool tmp = GetProducts(fileOut);
            System.IO.File.Delete(fileOut);
            return tmp;
        }
    }
}
