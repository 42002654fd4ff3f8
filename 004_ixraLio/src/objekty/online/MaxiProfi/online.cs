/*
 * Downloads a supplier XML over HTTP with the Chilkat component into a local file. The URL comes
 * from stored settings read when the object is built. GetFile and GetCheck both go through
 * GetFileFile, which reports success as a bool and leaves the reason for a failure in ErrMsg.
 */
using System;

using System.Windows.Forms;
using System.IO;
using Chilkat;

namespace ixraLio.objekty.online.MaxiProfi
{
    class online
    {

        /// <summary>
        /// Written only on failure and never cleared, so after a successful call it still holds any
        /// earlier message.
        /// </summary>
        public string ErrMsg { get; private set; }

        private string link = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MaxiProfiXML", true, Conn);
        }

        public bool GetFile(String _file)
        {
            return GetFileFile(_file, this.link);
        }

        public bool GetFileFile(String _file, string url)
        {
            try
            {
                using (var http = new Chilkat.Http())
                {
                    bool success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                    if (success)
                    {
                        success = http.Download(url, _file);

                        if (success)
                        {
                            return true;
                        }
                        else
                        {
                            this.ErrMsg = http.LastErrorText;

                            return false;
                        }
                    }
                    else
                    {
                        this.ErrMsg = "Błąd Chilkat";

                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            string dt = System.IO.Path.GetTempFileName();
            // GetTempFileName has already created the file, so it exists whether or not the
            // download succeeds and is deleted either way. An exception from Delete propagates to
            // the caller.
            var A = GetFileFile(dt, this.link);
            System.IO.File.Delete(dt);
            return A;
        }
    }
}
