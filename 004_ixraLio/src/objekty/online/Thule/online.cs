/*
 * Connects with Chilkat's Ftp2 to a fixed built-in host and account, lists the .xlsx files in a
 * fixed remote folder, and downloads the first one whose name contains a given text. The three
 * public methods differ only in that text. The constructor ignores its settings arguments.
 * Failures return false, and only exceptions set ErrMsg.
 */
using Chilkat;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Thule
{
    class online
    {
        string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        private string _host = "ftp01.adestis.net",
                       _login = "anonymous",
                       _password = "anonymous@example.com";

        private string Backpacks = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
        }

        public bool GetBackpacksXLSX(string _file)
        {
            string path = "Backpacks";
            if (GetFileXLSX(_file, path))
            {
                return true;
            }
            return false;
        }

        public bool GetLaptopBagsXLSX(string _file)
        {
            string path = "Laptop bags sleeves";
            if (GetFileXLSX(_file, path))
            {
                return true;
            }
            return false;
        }

        public bool GetLuggageXLSX(string _file)
        {
            string path = "Luggage";
            if (GetFileXLSX(_file, path))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matching is a case-sensitive substring test on the listed file names, so when several
        /// names contain the text, the listing order decides which one is fetched.
        /// </summary>
        public bool GetFileXLSX(string _file, string path)
        {
            List<FtpFile> ftpFiles = new List<FtpFile>();
            int c = 0;
            int i = 0;

            try
            {
                Ftp2 ftp = new Ftp2();
                ftp.Hostname = _host;
                ftp.Username = _login;
                ftp.Password = _password;
                // Port 21 is the standard FTP control port. The folder change below is relative to
                // the login directory.
                ftp.Port = 21;

                // A failed connect returns false and leaves ErrMsg untouched, so callers may see
                // an empty or older message.
                if (ftp.Connect())
                {
                    ftp.ChangeRemoteDir("thule_export/Thule/PL/");
                    // ListPattern restricts the listing, so GetDirCount and GetFilename cover only
                    // .xlsx names, indexed from 0 to the count minus one.
                    ftp.ListPattern = "*.xlsx";

                    c = ftp.GetDirCount();

                    for (; i < c; i++)
                    {
                        ftpFiles.Add(new FtpFile(ftp.GetFilename(i)));
                    }

                    // FirstOrDefault yields null when no listed name contains the text, and that
                    // value is passed on to GetFile unchanged.
                    var tmpPath = ftpFiles
                        .Where(x => x.Path.Contains(path))
                        .Select(x => x.Path)
                        .FirstOrDefault();

                    if (ftp.GetFile(tmpPath, _file))
                    {
                        return true;
                    }
                    return false;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        private class FtpFile
        {
            public string Path { get; set; }
            public FtpFile(string path)
            {
                this.Path = path;
            }
        }
    }
}
