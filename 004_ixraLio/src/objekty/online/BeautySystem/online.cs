/*
 * Downloads files over HTTP with Chilkat.Http: the constructor reads two addresses through
 * rejestry.GetRejestry, and GetProduktyDuzyXML and GetProduktyMalyXML pass one of them with a
 * target path to GetFile. GetFile catches every exception and reports the outcome as true or
 * false, leaving the reason in ErrMsg, which success clears. GetCheck tests the DuzyXML address by
 * downloading it into a temporary file that is then deleted.
 */
using OAuth;
using System;
using System.Data.SqlClient;
using System.IO;

namespace ixraLio.objekty.online.BeautySystem
{
    internal class online
    {


        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
        private string DuzyXML = string.Empty;
        private string MalyXML = string.Empty;
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Both addresses are read once here, so a changed setting takes effect only for a new
            // instance.
            this.DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BeautySystemDuzyXML", true, Conn);

            this.MalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BeautySystemPoziomCenowy", true, Conn);

        }
        public bool GetProduktyDuzyXML(string _file)
        {
            return GetFile(_file, DuzyXML);
        }
        public bool GetProduktyMalyXML(string _file)
        {
            return GetFile(_file, MalyXML);
        }


        public bool GetFile(string _file, string url)
        {
            bool result = false;
            Chilkat.Http chilkat = null;
            try
            {
                chilkat = new Chilkat.Http();

                // If unlocking fails, no request is made and the method returns false with a fixed
                // ErrMsg.
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    chilkat.UrlDecode("windows-1250");
                    chilkat.UserAgent = webserwisy.UserAgent;
                    chilkat.CookieDir = "memory";
                    chilkat.SendCookies = true;
                    chilkat.SaveCookies = true;
                    chilkat.UseIEProxy = true;
                    chilkat.BasicAuth = true;


                    // Download writes the response to _file; on failure the server's response body
                    // is appended to ErrMsg.
                    if (chilkat.Download(url, _file) == true)
                    {
                        errMsg = string.Empty;

                        result = true;
                    }
                    else
                    {
                        errMsg = "Błąd podczas pobierania pliku. Opis: " + chilkat.LastResponseBody;
                        result = false;
                    }
                }
                else
                {
                    result = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception exc)
            {
                errMsg = exc.Message;
                result = false;
            }
            finally
            {
                chilkat = null;
            }

            return result;
        }


        public bool GetCheck()
        {
            // GetTempFileName creates an empty file; because GetFile catches its own exceptions,
            // Delete runs after both success and failure.
            string file = Path.GetTempFileName();
            bool result = GetFile(file, DuzyXML);
            File.Delete(file);
            return result;
        }
    }
}
