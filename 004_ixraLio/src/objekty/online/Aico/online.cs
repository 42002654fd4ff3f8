/*
 * Downloads a date-named offer file over FTP and can fall back to earlier days when today's file
 * is missing. The wrapper reads the fallback switch from the registry and hands a configured
 * downloader to the base class's DownloadFile.
 */
using ixraLio.objekty.online.Downloaders.Ftp;
using System;

namespace ixraLio.objekty.online.Aico
{
    public class AicoFtpDownloader : IFtpFileDownloader
    {
        private bool pobierzOstatniPlik;

        public AicoFtpDownloader(bool pobierzOstatniPlik)
        {
            this.pobierzOstatniPlik = pobierzOstatniPlik;
        }

        public string DownloadFile(ftpconnect ftp, string fileOut)
        {
            var date = DateTime.Now;
            var status = false;

            // With the switch on, up to five dates are tried, today first and then one day earlier
            // per failure; with it off, only today's file is tried.
            var attempts = pobierzOstatniPlik ? 5 : 1;

            for (int i = 0; i < attempts; i++)
            {
                ftp.Download($"/xml/{date:yyyy_MM_dd}_izabawki.xml", fileOut);
                // Success is judged only by ftp.Error being blank after the call. The first
                // success stops the loop, and an empty return string means success.
                if (String.IsNullOrWhiteSpace(ftp.Error))
                {
                    status = true;
                    break;
                }

                date = date.AddDays(-1);
            }

            if (!status)
                return "Nie znaleziono pliku z ofertą do 5 dni wstecz.";
            else
                return string.Empty;
        }
    }

    public class online : AbstractFtpDownloadWrapper
    {
        private bool pobierzOstatniPlik;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) 
            : base(_registry_Logowanie, Conn, idUstawienia, "HostIAico", "LoginAico", "PwdAico", "TrybAico")
        {
            // Only the exact string "True" enables the fallback; "true" or any other value
            // disables it.
            pobierzOstatniPlik = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PlikAico", true, Conn) == "True";
        }

        public bool GetXml(string _fileOut)
        {
            return DownloadFile(_fileOut, new AicoFtpDownloader(pobierzOstatniPlik));
        }
    }
}
