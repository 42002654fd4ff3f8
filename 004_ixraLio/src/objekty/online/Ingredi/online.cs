/*
 * Downloads the feed whose URL the constructor reads through rejestry.GetRejestry, using Chilkat
 * Http with 90-second timeouts and the system proxy. GetFile and GetCheck both go through
 * GetFileFile, which returns false with a message in ErrMsg on any failure.
 */
using System;
using Chilkat;
using System.IO;

namespace ixraLio.objekty.online.Ingredi
{
    class online
    {
        string link;
        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "IngrediXML", true, Conn);
        }

        public bool GetFile(string _file)
        {
            return GetFileFile(_file, this.link);
        }

        public bool GetFileFile(string _file, string url)
        {
            try
            {
                // The using block disposes the Http object on every return path, including the
                // early returns inside it.
                using (Http h = new Http())
                {
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE") == true)
                    {
                        h.ConnectTimeout = 90;
                        h.ReadTimeout = 90;
                        h.UseIEProxy = true;
                        // Download writes the response body straight to the path, and on failure
                        // LastErrorText carries Chilkat's own diagnostic; ErrMsg is not cleared on
                        // success, so it may still show an older failure.
                        if (h.Download(url, _file))
                            return true;
                        else
                        {
                            this.ErrMsg = h.LastErrorText;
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
            catch (Exception exp)
            {
                this.ErrMsg = exp.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            string _file = Path.GetTempFileName();
            bool res = GetFileFile(_file, link);
            File.Delete(_file);
            return res;
        }
    }
}
