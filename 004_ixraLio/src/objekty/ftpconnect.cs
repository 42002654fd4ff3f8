/*
 * Gives the rest of the program one set of file-transfer calls over either SFTP or FTP/FTPS,
 * chosen by the stored settings. A constructor copies a saved FTP configuration into fields: host,
 * credentials, port, the three remote directories, passive mode and type. Each public method
 * builds a fresh sftp or ftpNew object from those fields through CreateSftp or CreateFtp, runs one
 * operation on it, and on failure copies that object's Error text into Error. No connection object
 * is kept between calls. Only some methods clear Error first, so a message from an earlier call
 * can remain.
 */
using bralaVik.Rejestry.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ixraLio.objekty
{
    public class ftpconnect
    {
        public ftpconnect()
        {

        }
        /// <summary>
        /// Port values of zero or below fall back to 21. Type "SFTP" selects the sftp path, "FTPS"
        /// selects FTP with SSL, and any other value, including null, selects plain FTP.
        /// </summary>
        public ftpconnect(bralaVik.Rejestry.Helpers.FTP uFTP)
        {
            this.User = uFTP.User;
            this.Password = uFTP.Pwd;
            this.host = uFTP.Host;
            var _port = uFTP.Port;
            if (_port > 0)
                port = _port;
            else
                port = 21;
            katalog_img = uFTP.Path;
            katalog_min = uFTP.PathMin;
            katalog_avg = uFTP.PathAvg;
            usePasive = uFTP.Pasive;
            switch (uFTP.Type)
            {
                case "SFTP":
                    useSFTP = true;
                    useSSL = false;
                    break;
                case "FTPS":
                    useSFTP = false;
                    useSSL = true;
                    break;
                default:
                    useSFTP = false;
                    useSSL = false;
                    break;
            }
        }

        /// <summary>
        /// Copies the same settings, in the same way, as the single-argument constructor.
        /// </summary>
        public ftpconnect(bralaVik.Rejestry.Helpers.FTP uFTP, string _pathImg)
        {
            this.User = uFTP.User;
            this.Password = uFTP.Pwd;
            this.host = uFTP.Host;
            var _port = uFTP.Port;
            if (_port > 0)
                port = _port;
            else
                port = 21;
            katalog_img = uFTP.Path;
            katalog_min = uFTP.PathMin;
            katalog_avg = uFTP.PathAvg;
            usePasive = uFTP.Pasive;
            switch (uFTP.Type)
            {
                case "SFTP":
                    useSFTP = true;
                    useSSL = false;
                    break;
                case "FTPS":
                    useSFTP = false;
                    useSSL = true;
                    break;
                default:
                    useSFTP = false;
                    useSSL = false;
                    break;
            }
        }

        public string Host { get => host; set => host = value; }

        public string Katalog_img { get => katalog_img; set => katalog_img = value; }
        public string Katalog_min { get => katalog_min; set => katalog_min = value; }
        public string Katalog_avg { get => katalog_avg; set => katalog_avg = value; }

        public string User { get => user; set => user = value; }

        public string Password { get => password; set => password = value; }

        public int Port { get => port; set => port = value; }

        public string Error { get => error; }

        public bool UsePasive { get => usePasive; set => usePasive = value; }
        public bool UseBinary { get => useBinary; set => useBinary = value; }
        public bool UseSSL { get => useSSL; set => useSSL = value; }
        public bool UseSFTP { get => useSFTP; set => useSFTP = value; }
        public int TimeOut { get => timeOut; set => timeOut = value; }

        /// <summary>
        /// Defaults kept by the parameterless constructor: host localhost, port 21, active mode,
        /// binary transfer and timeout 30000.
        /// </summary>
        private string host = "localhost";
        private string katalog_img = "";
        private string katalog_min = "";
        private string katalog_avg = "";
        private string user = "";
        private string password = "";
        private int port = 21;
        private string error = string.Empty;
        private bool usePasive = false;
        private bool useBinary = true;
        private bool useSSL = false;
        private bool useSFTP = false;
        private int timeOut = 30000;
        private string soft = string.Empty;

        /// <summary>
        /// The sftp object also receives the three directories, while the FTP branches below add
        /// them to paths themselves.
        /// </summary>
        private sftp CreateSftp()
        {
            return new sftp
            {
                Host = this.host,
                Katalog_avg = this.katalog_avg,
                Katalog_img = this.katalog_img,
                Katalog_min = this.katalog_min,
                Password = this.password,
                Port = this.port,
                User = this.user
            };
        }

        /// <summary>
        /// Only connection settings go to ftpNew; every FTP branch builds the full remote path
        /// itself from katalog_img, katalog_min or katalog_avg.
        /// </summary>
        private ftpNew CreateFtp()
        {
            return new ftpNew
            {
                Host = this.host,              // host
                Password = this.password,          // FTP password
                Port = this.port,                  // port
                User = this.user,              // FTP username
                UsePasive = this.usePasive,    // pasive mode
                UseSSL = this.useSSL
            };
        }
        public List<string> TestPolaczenia()
        {
            // The SFTP result is returned as it is, with Error untouched. On FTP an empty list
            // counts as failure and ftp.Error is copied into Error.
            if (this.useSFTP)
            {
                var sftp = this.CreateSftp();
                return sftp.TestPolaczenia();
            }
            else
            {
                var ftp = this.CreateFtp();
                var list = ftp.TestPolaczenia();
                if (list.Count == 0)
                    error = ftp.Error;

                return list;
            }
        }
        public void Nodes(string _path, TreeNode _node)
        {
            // Stops before any connection object is created and leaves the message in Error.
            if (host == string.Empty)
            {
                error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                return;
            }

            if (this.useSFTP)
            {
                var sftp = this.CreateSftp();
                // Either branch adds the remote listing under _node; success is judged only by an
                // empty Error text from the client.
                sftp.Nodes(_path, _node);
                if (sftp.Error != string.Empty)
                {
                    this.error = sftp.Error;
                    return;
                }
            }
            else
            {
                var ftp = this.CreateFtp();

                // Get the list of files in the remote directory
                ftp.TryGetNodes(_path, _node);
                if (ftp.Error != string.Empty)
                    this.error = ftp.Error;
            }
        }

        /// <summary>
        /// Maps a listing entry's type character to an image index: "d" gives 2, "-" gives 3, "l"
        /// gives 4, and anything else falls back to 2.
        /// </summary>
        private int ikonka(string _literka)
        {
            switch (_literka)
            {
                case "d":
                    return 2;
                case "-":
                    return 3;
                case "l":
                    return 4;
            }
            return 2;
        }
        public bool UploadImg(string fileName, string dir, string uploadUrl)
        {
            bool result = false;
            if (this.useSFTP)
            {
                var sftp = this.CreateSftp();

                // Backslashes in dir are removed, not turned into slashes, so "a\b" becomes "ab".
                if (sftp.UploadImg(fileName, dir.Replace(@"\", string.Empty), uploadUrl))
                    result = true;
                else
                    this.error = sftp.Error;
            }
            else
            {
                // Joins katalog_img, dir and the file name, then collapses doubled slashes. For
                // example, "img/", "a\" and "x.jpg" give "img//a/x.jpg", which is reduced to
                // "img/a/x.jpg". With only the name set, "//x.jpg" becomes "/x.jpg".
                var downloadUrl = string.Format("{0}/{1}/{2}", katalog_img, dir.Replace(@"\", string.Empty), uploadUrl).Replace("///", "/").Replace("//", "/");
                ftpNew ftp = this.CreateFtp();
                if (ftp.TryUpload(fileName, downloadUrl))
                {
                    result = true;
                }
                else
                {
                    error = ftp.Error;
                }
            }

            return result;
        }

        public bool UploadFile(string fileName, string dir, string uploadUrl)
        {
            bool result = false;
            if (this.useSFTP)
            {
                var sftp = this.CreateSftp();
                // Clearing the directories on this sftp copy matches the FTP branch, where the
                // path is built from dir and the name without katalog_img.
                sftp.Katalog_avg = string.Empty;
                sftp.Katalog_img = string.Empty;
                sftp.Katalog_min = string.Empty;

                if (sftp.UploadImg(fileName, dir.Replace(@"\", string.Empty), uploadUrl))
                    result = true;
                else
                    this.error = sftp.Error;
            }
            else
            {
                // Same slash cleanup as UploadImg but with no katalog_img prefix: dir "docs" and
                // "a.pdf" give "docs/a.pdf".
                var downloadUrl = string.Format("{0}/{1}", dir.Replace(@"\", string.Empty), uploadUrl).Replace("///", "/").Replace("//", "/");
                ftpNew ftp = this.CreateFtp();
                if (ftp.TryUpload(fileName, downloadUrl))
                {
                    result = true;
                }
                else
                {
                    error = ftp.Error;
                }
            }

            return result;
        }
        /// <summary>
        /// Follows the same steps as UploadImg in both branches.
        /// </summary>
        public bool UploadImg2(string fileName, string dir, string uploadUrl)
        {
            bool result = false;
            if (this.useSFTP)
            {
                var sftp = this.CreateSftp();

                if (sftp.UploadImg(fileName, dir.Replace(@"\", string.Empty), uploadUrl))
                    result = true;
                else
                    this.error = sftp.Error;
            }
            else
            {
                var downloadUrl = string.Format("{0}/{1}/{2}", katalog_img, dir.Replace(@"\", string.Empty), uploadUrl).Replace("///", "/").Replace("//", "/");
                ftpNew ftp = this.CreateFtp();
                if (ftp.TryUpload(fileName, downloadUrl))
                {
                    result = true;
                }
                else
                {
                    error = ftp.Error;
                }
            }

            return result;
        }
        /// <summary>
        /// The result starts as true and turns false only when the chosen client reports a failed
        /// delete. The FTP path is katalog_img plus fileUpload, with doubled slashes collapsed.
        /// </summary>
        public bool Delete(string fileUpload)
        {
            var result = true;
            if (this.useSFTP)
            {
                var sftp = this.CreateSftp();

                if (!sftp.Delete(fileUpload))
                {
                    this.error = sftp.Error;
                    result = false;
                }
            }
            else
            {
                var url = string.Format("{0}/{1}", katalog_img, fileUpload).Replace("///", "/").Replace("//", "/");
                ftpNew ftp = this.CreateFtp();
                if (!ftp.TryDelete(url))
                {
                    error = ftp.Error;
                    result = false;
                }
            }

            return result;
        }
        public void UploadMin(string fileName, string fileUpload)
        {
            // Clears Error first, so an empty Error after the call means success; unlike
            // UploadAvg, this method does not check for an empty host.
            error = string.Empty;
            if (this.useSFTP)
            {
                var sftp = this.CreateSftp();

                if (!sftp.UploadMin(fileName, fileUpload))
                {
                    this.error = sftp.Error;
                    return;
                }
            }
            else
            {
                // The target is katalog_min joined to fileUpload, so "min" and "a.jpg" give
                // "min/a.jpg".
                var downloadUrl = string.Format("{0}/{1}", katalog_min, fileUpload).Replace("///", "/").Replace("//", "/");
                ftpNew ftp = this.CreateFtp();
                if (!ftp.TryUpload(fileName, downloadUrl))
                {
                    error = ftp.Error;
                }
            }
        }

        public void UploadAvg(string fileName, string fileUpload)
        {
            error = string.Empty;
            // The host check comes after the reset, so on this failure Error holds only this
            // message.
            if (host == string.Empty)
            {
                error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                return;
            }

            if (this.useSFTP)
            {
                var sftp = this.CreateSftp();

                if (!sftp.UploadAvg(fileName, fileUpload))
                {
                    this.error = sftp.Error;
                    return;
                }
            }
            else
            {
                // Uses katalog_avg as the prefix, with the same slash cleanup as UploadMin.
                var downloadUrl = string.Format("{0}/{1}", katalog_avg, fileUpload).Replace("///", "/").Replace("//", "/");
                ftpNew ftp = this.CreateFtp();
                if (!ftp.TryUpload(fileName, downloadUrl))
                {
                    error = ftp.Error;
                }
            }
        }


        public void Download(string downloadUrl, string nazwa_pliku)
        {
            error = string.Empty;
            if (host == string.Empty)
            {
                error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                return;
            }


            if (this.useSFTP)
            {
                var sftp = this.CreateSftp();

                if (!sftp.Download(downloadUrl, nazwa_pliku))
                {
                    this.error = sftp.Error;
                    return;
                }
            }
            else
            {
                ftpNew ftp = this.CreateFtp();
                // katalog_img and downloadUrl are concatenated directly with no slash added or
                // removed, so "img/" and "a.jpg" give "img/a.jpg".
                if (!ftp.TryDownload(katalog_img + downloadUrl, nazwa_pliku))
                {
                    error = ftp.Error;
                }
            }
        }

        #region MOCK_ups
        /// <summary>
        /// Returns null when the host is empty, when the SFTP type is selected or when the FTP
        /// listing fails, with the reason in Error. Any exception is caught and its message stored
        /// in Error.
        /// </summary>
        public IEnumerable<ftpNew.FtpItem> ListFiles(
            string directoryPath,
            string itemNamePattern
        )
        {
            try
            {
                IEnumerable<ftpNew.FtpItem> items = null;
                error = string.Empty;
                if (host == string.Empty)
                {
                    error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                    return items;
                }

                if (this.useSFTP)
                {
                    error = "Nie zaimplementowano metody ListFiles dla protokołu SFTP";
                }
                else
                {
                    ftpNew ftp = this.CreateFtp();
                    items = ftp.TryListDirContent(directoryPath, itemNamePattern);
                    if (items == null)
                    {
                        // A blank ftp.Error leaves Error empty, so a null result can come with no
                        // message.
                        if (!string.IsNullOrWhiteSpace(ftp.Error))
                            error = ftp.Error;
                    }
                }
                return items;
            }
            catch (Exception ex)
            {
                this.error = ex.Message;
                return null;
            }
        }
        #endregion
    }
}
