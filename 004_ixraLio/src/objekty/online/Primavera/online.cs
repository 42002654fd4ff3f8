/*
 * Downloads two product files from addresses held in settings. GetProduktyDuzyXML saves the large
 * file straight to disk through Chilkat's HTTP client. GetProduktyMalyXML fetches the smaller one
 * as text through webserwis, using the configured login and password, and writes it out. GetCheck
 * tries the small-file download into a temporary file, and each method returns true or false with
 * any error text left in ErrMsg.
 */
using System;
using System.Text;
using ixraLio.objekty.online;
using System.IO;
using System.Net;

namespace ixraLio.objekty.online.Primavera
{
    class online
    {
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        private string DuzyXML = string.Empty;
        private string Login = string.Empty;
        private string Pwd = string.Empty;
        private string MalyXML = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            DuzyXML = rejestry.GetRejestry(idUstawienia,
                _registry_Logowanie, "PrimaveraDuzyXML", true, Conn);

            Login = rejestry.GetRejestry(idUstawienia,
                _registry_Logowanie, "PrimaveraLogin", true, Conn);

            Pwd = rejestry.GetRejestry(idUstawienia,
                _registry_Logowanie, "PrimaveraPwd", true, Conn);

            MalyXML = rejestry.GetRejestry(idUstawienia,
                _registry_Logowanie, "PrimaveraMalyXML", true, Conn);
        }

        public bool GetProduktyDuzyXML(string _file)
        {
            return GetFileXML(_file, DuzyXML);
        }

        public bool GetProduktyMalyXML(string _file)
        {
            return GetFile(_file, MalyXML, Login, Pwd);
        }

        public bool GetFile(string _file, string url, string login, string pwd)
        {
            bool StatusTransferu = true;
            webserwis ws = null;
            try
            {
                ws = new webserwis();
                ws.Kodowanie = System.Text.Encoding.UTF8;
                // Credentials are passed only on this path; GetFileXML supplies none of its own.
                ws.Auth = new NetworkCredential(login, pwd);

                string content = ws.GET(url);
                // Any non-empty Error from webserwis counts as failure even if content came back,
                // and _file is then not written.
                if (ws.Error != string.Empty)
                {
                    errMsg = ws.Error;
                    StatusTransferu = false;
                }
                else
                {
                    // Encoding.UTF8 writes a byte-order mark first, so the saved file begins with
                    // the bytes EF BB BF.
                    System.IO.File.WriteAllText(_file, content, ws.Kodowanie);
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                StatusTransferu = false;
            }
            return StatusTransferu;
        }

        public bool GetFileXML(string _file, string url)
        {
            try
            {
                Chilkat.Http chHttp = new Chilkat.Http();

                bool success;
                success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (!success)
                {
                    return false;
                }

                chHttp.UrlDecode("utf-8");
                chHttp.FollowRedirects = true;
                // FollowRedirects lets the saved file come from the final address after any
                // redirect.
                chHttp.BasicAuth = true;
                chHttp.ConnectTimeout = 0;
                chHttp.ReadTimeout = 0;
                chHttp.UserAgent = webserwisy.UserAgent;
                return chHttp.Download(url, _file);
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            string tmpfile = System.IO.Path.GetTempFileName();
            // The check uses the authenticated small-file path, so it also shows whether the login
            // and password are accepted; the temporary file is removed afterwards.
            bool Res = GetFile(tmpfile, this.MalyXML, this.Login, this.Pwd);
            File.Delete(tmpfile);
            return Res;
        }
    }
}
