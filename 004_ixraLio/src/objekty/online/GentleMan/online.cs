/*
 * Downloads the product feed over HTTP with Chilkat. The constructor reads the feed URL once from
 * stored settings through rejestry.GetRejestry, under the key GentleManDuzyXML. Download failures
 * do not throw to the caller: they come back as false, with the reason placed in ErrMsg.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.GentleMan
{
    class online
    {
        /// <summary>
        /// ErrMsg is written only on failure and never cleared on success. After a successful call
        /// it may still hold the message from an earlier failure.
        /// </summary>
        string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
        string urlDuzy = string.Empty;
        string filePath = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            urlDuzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GentleManDuzyXML", true, Conn);
        }

        /// <summary>
        /// Returns true only when Chilkat reports a successful download of link into _file. ErrMsg
        /// is set in three cases: to Chilkat's last error text when the download fails, to a fixed
        /// message when unlocking fails, and to the exception message when anything throws.
        /// </summary>
        public bool GetFile(string _file, string link)
        {
            try
            {
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {
                        http.ConnectTimeout = 0;
                        http.ReadTimeout = 0;
                        if (http.Download(link, _file))
                        {
                            return true;
                        }
                        else
                        {
                            ErrMsg = http.LastErrorText;
                            return false;
                        }
                    }
                    else
                    {
                        ErrMsg = "Błąd Chilkat";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Downloads the configured feed URL, read in the constructor, into _file.
        /// </summary>
        public bool GetFileAll(string _file)
        {
            return GetFile(_file, urlDuzy);
        }

        /// <summary>
        /// Checks that the feed can be fetched by downloading it into a new temporary file and then
        /// discarding it. The returned value is the download result.
        /// </summary>
        public bool GetCheck()
        {
            // Path.GetTempFileName creates an empty file on disk, so the file exists before the
            // download even starts.
            var tempFile = Path.GetTempFileName();

            var Out = GetFileAll(tempFile);
            // The temporary file is removed whether or not the download succeeded, so neither the
            // empty file nor a partial download is left behind.
            if (File.Exists(tempFile)) File.Delete(tempFile);
            return Out;
        }


    }
}
