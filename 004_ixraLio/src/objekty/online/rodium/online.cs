/*
 * Downloads an XML document from a fixed address using a login and a password from stored
 * settings. The transfer goes through the base class's DownloadTextFile, given a UTF-8 webserwis
 * that carries the credentials. GetCheck overrides the base check by running GetFile into a
 * temporary file and then removing it.
 */
using System.Text;
using System.IO;
using ixraLio.objekty.AB;

namespace ixraLio.objekty.online.rodium
{
    public class online : Downloaders.Http.SimpleXmlDownloader
    {
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RodiumLogin", true, Conn);
            password = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RodiumPwd", true, Conn);
        }

        private string login;
        private string password;
        private const string url = "http://rodium.pl/xml_interface/";
        
        public bool GetFile(string fileOut)
        {
            webserwis webs = new webserwis();
            webs.Kodowanie = System.Text.Encoding.UTF8;
            // The credentials are attached to a new webserwis on each call, so every download
            // starts from a fresh client.
            webs.Auth = new System.Net.NetworkCredential(login, password);
           
           return  this.DownloadTextFile(url, fileOut, webs);
        }


        public  override bool GetCheck()
        {
            string tmp = Path.GetTempFileName();
            bool ret = GetFile(tmp);
            // The temporary file is deleted only if it still exists when the download returns.
            if (File.Exists(tmp))
                File.Delete(tmp);
            return ret;
        }
    }
}
