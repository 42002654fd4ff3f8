/*
 * Downloads a single file whose URL is read once, in the constructor, through rejestry.GetRejestry
 * with the EcarlaURL key.
 */
using ixraLio.objekty.online.Downloaders.HttpStream;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;

namespace ixraLio.objekty.online.Ecarla
{
    public class online : SimpleStreamDownloader
    {
        private string fileUrl;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            fileUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "EcarlaURL", true, Conn);
        }

        public bool GetFile(string fileOut)
        {
            return DownloadFile(fileUrl, fileOut);
        }

        /// <summary>
        /// Checks access by doing a full download into a temporary file that is deleted afterwards,
        /// and returns the download result.
        /// </summary>
        public override bool GetCheck()
        {
            var fileOut = Path.GetTempFileName();
            var result = GetFile(fileOut);
            File.Delete(fileOut);
            return result;
        }
    }
    
}
