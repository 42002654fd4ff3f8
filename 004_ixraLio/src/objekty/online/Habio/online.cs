/*
 * Fetches Habio files from URLs read from registry settings. The product XML goes through the
 * shared SendHelper, and the stock file through the inherited DownloadFile. GetCheck tests only
 * the stock link, via a temporary file.
 */
using ixraLio.objekty.online.Downloaders.HttpStream;
using System.IO;

namespace ixraLio.objekty.online.Habio
{
    class online : SimpleStreamDownloader
    {

        private string DuzyXML = string.Empty;
        private string Stany = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HabioLink", true, Conn);
            this.Stany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HabioCSV", true, Conn);
        }

        public bool GetProduktyXML(string _fileOut)
        {
            // ExtendWaitingTime is shared static state, so it is reset on both result paths. This
            // returns later SendHelper requests to normal waiting time.
            Eksport.SendHelper.ExtendWaitingTime = true;
            if (Eksport.SendHelper.DoRequest(this.DuzyXML, _fileOut, true, "", ""))
            {
                Eksport.SendHelper.ExtendWaitingTime = false;
                return true;
            }
            else
            {
                Eksport.SendHelper.ExtendWaitingTime = false;
                this.ErrMsg = Eksport.SendHelper.LastError;
                return false;
            }
        }

        public bool GetStany(string fileOut)
        {
            return this.DownloadFile(this.Stany, fileOut);
        }
        public override bool GetCheck()
        {
            var tmpPath = Path.GetTempFileName();
            bool ret = false;
            ret = this.GetStany(tmpPath);
            File.Delete(tmpPath);
            return ret;
        }

    }
}
