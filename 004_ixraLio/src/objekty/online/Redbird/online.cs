/*
 * Downloads the Redbird product XML from the URL held in the RedbirdUrlXml setting. It checks the
 * connection by downloading into a temporary file and deleting it.
 */
using ixraLio.objekty.online.Downloaders.HttpStream;
using System.IO;

namespace ixraLio.objekty.online.Redbird
{
    class online : SimpleStreamDownloader
    {
        string _url;
        string errMsg;
        public string ErrMsg 
        { 
            get { return errMsg; }
            set { errMsg = value; }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            _url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RedbirdUrlXml", true, Conn);
        }

        public bool GetProducts(string fileOut)
        {
            return DownloadFile(_url, fileOut);
            
        }

        public override bool GetCheck()
        {
            // GetTempFileName creates an empty, uniquely named file to receive the download. It is
            // deleted whatever GetProducts returns.
            string _fileOut = Path.GetTempFileName();
            bool _return = GetProducts(_fileOut);

            File.Delete(_fileOut);

            return _return;
        }
    }
}
