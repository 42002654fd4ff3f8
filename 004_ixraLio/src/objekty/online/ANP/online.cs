/*
 * Wraps two configured feed addresses, a full one and a light one, and hands each to the inherited
 * DownloadTextFile, which writes the response as UTF-8 text. GetCheck tests access by fetching the
 * light feed into a temp file and then deleting it.
 */
using ixraLio.objekty.online.Downloaders.Http;
using System.Text.Json;

namespace ixraLio.objekty.online.ANP
{
    public class online : SimpleXmlDownloader
    {
        string linkFull;
        string linkLight;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            linkFull = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AnpLinkFull", true, Conn);
            linkLight = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AnpLinkLight", true, Conn);
        }

        public bool GetFull(string outputFilePAth)
        {
            return DownloadTextFile(linkFull, outputFilePAth, System.Text.Encoding.UTF8);
        }

        public bool GetLight(string outputFilePAth)
        {
            return DownloadTextFile(linkLight, outputFilePAth, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// Uses the light feed for the test. The temp file is removed after GetLight returns,
        /// whatever the result.
        /// </summary>
        public override bool GetCheck()
        {
            var tmpfile = System.IO.Path.GetTempFileName();
            var retVal = GetLight(tmpfile);
            System.IO.File.Delete(tmpfile);
            return retVal;
        }
    }
}
