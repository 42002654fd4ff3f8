/*
 * Downloads two XML feeds to local files with Chilkat.Http. The constructor fixes both base URLs
 * and reads an API token through rejestry.GetRejestry. GetFile appends that token to a base URL
 * and saves the response under the given path. GetFileAll and GetCenyStany only choose the base
 * URL, and GetCheck tests access by fetching the first feed into a temporary file. GetFile reports
 * any failure by returning false and leaving the reason in ErrMsg instead of throwing.
 */
using Chilkat;
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.AMPPolska
{
    class online
    {
        private string errMsg;
        /// <summary>
        /// ErrMsg is only written on failure and is not cleared on success, so it may still hold an
        /// older message; check the returned bool first.
        /// </summary>
        public string ErrMsg
        {
            get { return this.errMsg; }
            set { this.errMsg = value; }
        }

        private string urlDuzy = string.Empty;
        private string urlMaly = string.Empty;
        private string token = string.Empty;
        private string filePath = string.Empty;

        public online(string _registry_Logowanie,
                      string app,
                      string Conn,
                      string idUstawienia)
        {
            urlDuzy = "https://amppolska.pl/xmlapi/212/2/utf8/";
            urlMaly = "https://amppolska.pl/xmlapi/3/1/utf8/";
            // The token is read once here, so a changed stored setting takes effect only in a new
            // instance.
            token = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AMPPolskaAPI", true, Conn);
        }

        public bool GetFile(string _file, string link)
        {
            // The token is concatenated directly after the base URL, so each base must end exactly
            // where the token belongs.
            string url = $"{link}{token}";
            try
            {
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    bool success;
                    // The component must be unlocked before the download; a failed unlock returns
                    // false with a fixed message.
                    success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER");
                    if (success == false)
                    {
                        this.ErrMsg = "Błąd Chilkat";
                        return false;
                    }

                    // Download writes the response body to _file; on false, Chilkat's
                    // LastErrorText is copied into ErrMsg.
                    success = http.Download(url, _file);
                    if (success == false)
                    {
                        this.ErrMsg = http.LastErrorText;
                        return false;
                    }
                }

                return true;
            }
            catch (Exception err)
            {
                this.ErrMsg = err.Message;
                return false;
            }
        }

        public bool GetFileAll(string _file)
        {
            return GetFile(_file, urlDuzy);
        }

        public bool GetCenyStany(string _file)
        {
            return GetFile(_file, urlMaly);
        }
        
        public bool GetCheck()
        {
            // GetTempFileName creates an empty file that the download overwrites and the next line
            // deletes whatever the result was.
            string file = System.IO.Path.GetTempFileName();
            bool result = GetFileAll(file);
            System.IO.File.Delete(file);
            return result;
        }
    }
}
