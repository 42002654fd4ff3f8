/*
 * Downloads the Koff product and stock CSV files over HTTP with Chilkat, sending a bearer token.
 * The constructor reads the token and both URLs through rejestry.GetRejestry, and GetFileAll and
 * GetFileStocks pass the matching URL to GetFile. GetFile returns true only on a successful
 * download. Otherwise it leaves a reason in ErrMsg: a bad-token message for status 401, the
 * response body for other failures, a Chilkat message if unlocking fails, or an exception's
 * message. GetCheck probes the stock URL into a temporary file and deletes the file afterwards.
 */
using Chilkat;
using System;
using System.IO;
using System.Net;

namespace ixraLio.objekty.online.Koff
{
    class online
    {
        /// <summary>
        /// Never cleared on success, so after a successful call it can still hold the reason for an
        /// earlier failure.
        /// </summary>
        public string ErrMsg { get; private set; }

        private string linkCSV = string.Empty;
        private string linkStanyCSV = string.Empty;
        private string authKey = string.Empty;
       
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // The token is read with false as the fourth argument, unlike the two links, which
            // pass true.
            authKey = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KoffAPI", false, Conn);
            linkCSV = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KoffLinkProduktyCSV", true, Conn);
            linkStanyCSV = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KoffLinkStanyCSV", true, Conn);
        }

        public bool GetFileAll(string _file)
        {
            return GetFile(_file, linkCSV);
        }

        public bool GetFileStocks(string _file)
        {
            return GetFile(_file, linkStanyCSV);
        }

        public bool GetFile(string _file, string url)
        {
            try
            {
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {
                        http.UseIEProxy = true;
                        http.UserAgent = ixraLio.webserwisy.UserAgent;
                        // The value "memory" keeps cookies inside this Http object rather than on
                        // disk, so they are lost once the using block disposes it.
                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;
                        // Connect and read timeouts, in seconds, keep a stalled server from
                        // blocking this call indefinitely.
                        http.ConnectTimeout = 30;
                        http.ReadTimeout = 30;
                        http.SetRequestHeader("Authorization", $"Bearer {authKey}");

                        if (http.Download(url, _file))
                        {
                            return true;
                        }
                        // A 401 gets a fixed bad-token message instead of whatever body the server
                        // sent.
                        if(http.LastStatus==401)
                        {
                            ErrMsg = "Błędny token.";
                        }
                        else
                        {
                            // Any other failure, such as a 404 or a connection error, stores the
                            // last response body, which can be empty.
                            ErrMsg = http.LastResponseBody;
                        }
                        return false;
                    }
                    else
                    {
                        ErrMsg = "Błąd Chilkat";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            string file = Path.GetTempFileName();
            bool check = GetFile(file, linkStanyCSV);
            File.Delete(file);
            return check;
        }
    }
}
