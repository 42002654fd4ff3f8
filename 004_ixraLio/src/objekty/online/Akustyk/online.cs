/*
 * Downloads one large product file over FTP. The base class receives the registry key names for
 * host, login, password and passive mode, while the remote file setting is read from the registry
 * once, in the constructor.
 */
using System.Data.SqlClient;
using Chilkat;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Security.Cryptography;
using Newtonsoft.Json;
using ixraLio.Helpers;
using ixraLio.objekty.online.Downloaders.Ftp;

namespace ixraLio.objekty.online.Akustyk
{
    class online : AbstractFtpDownloadWrapper
    {
        string app;
        string sklep;

        string getFileDuzy = string.Empty;
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) : base(_registry_Logowanie, Conn, idUstawienia, "HostAkustyk", "LoginAkustyk", "PwdAkustyk", "PasywnyAkustyk")
        {
            this.app = app;
            this.sklep = idUstawienia;
            
            getFileDuzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PlikDuzyAkustyk", true, Conn);
        }

        public bool GetProduktyDuzyXML(string fileOut)
        {
            // Each call wraps the stored file setting in a new SimpleFtpDownloader and returns the
            // base class's DownloadFile result unchanged.
            return DownloadFile(fileOut, new SimpleFtpDownloader(getFileDuzy));
        }
    }
}
