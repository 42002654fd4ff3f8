/*
 * Downloads the two configured feed files over HTTP with Chilkat Http. The constructor reads both
 * URLs once through rejestry.GetRejestry and trims them. GetDuzyXML and GetMalyXML each pass one
 * of them to GetFile, which writes the response body to the given path, returns success as a bool
 * and leaves any failure text in ErrMsg. GetCheck reuses the MalyXML URL as a reachability probe
 * with a throwaway file.
 */
using System;
using System.IO;
using ixraLio;
using Chilkat;

namespace ixraLio.objekty.online.Ikonka
{
    class online
    {
        string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }
        
        string IkonkaXML = string.Empty;
        string IkonkaMalyXML = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.IkonkaXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "IkonkaXML", true, Conn).Trim();
            this.IkonkaMalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "IkonkaMalyXML", true, Conn).Trim();
        }

        public bool GetDuzyXML(string _file)
        {
            return GetFile(_file, IkonkaXML);
        }

        public bool GetMalyXML(string _file)
        {
            return GetFile(_file, IkonkaMalyXML);
        }

        public bool GetFile(string _file, string url)
        {
            // Cleared first so that a message left by an earlier call cannot be read as this
            // call's failure.
            errMsg = string.Empty;

            try
            {
                Http h = new Http();

                // If unlocking fails, the method returns false without a message, so after the
                // reset above ErrMsg stays empty.
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE") == true)
                {
                    h.UrlDecode("utf-8");
                    h.FollowRedirects = true;
                    h.BasicAuth = true;
                    h.BasicAuth = true;
                    h.ConnectTimeout = 0;
                    h.ReadTimeout = 0;
                    h.UserAgent = webserwisy.UserAgent;
                    if (h.Download(url, _file))
                        return true;
                    else
                    {
                        errMsg = "Błąd w przy pobieraniu. Opis : " + h.LastErrorText;
                        return false;
                    }
                }
                else
                    return false;
            }
            catch (Exception exp)
            {
                ErrMsg = exp.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            // GetTempFileName creates an empty file; the download overwrites it, and it is deleted
            // whatever the result, since GetFile catches its own exceptions.
            string _file = Path.GetTempFileName();
            bool res = GetFile(_file, IkonkaMalyXML);
            File.Delete(_file);
            return res;
        }
    }
}
