/*
 * Downloads an XML file over HTTP with the Chilkat library, using URLs read from stored settings
 * when the object is built. GetFile downloads from VidisLink, GetFileXML takes any URL, and
 * GetCheck tests reachability by downloading to a temporary file and deleting it. Failures come
 * back as false, with any message in ErrMsg.
 */
using System;

namespace ixraLio.objekty.online.Vidis
{
    public class online
    {

        private string VidisLink = string.Empty;
        private string VidisLinkStany = string.Empty;

        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            VidisLink = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "VidisLink", true, Conn);
            VidisLinkStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "VidisLinkStany", true, Conn);
        }

        public bool GetFile(string _file)
        {
            return GetFileXML(_file, VidisLink);
        }

        public bool GetFileXML(string _fileOut, string _url)
        {
            // Cleared first so a message from an earlier call does not survive a later successful
            // one.
            errMsg = string.Empty;

            try
            {

                Chilkat.Http http = new Chilkat.Http();


                // The component has to unlock before any request; if it does not, false is
                // returned with ErrMsg still empty.
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    http.UrlDecode("utf-8");

                    http.FollowRedirects = true;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    http.BasicAuth = true;
                    http.UseIEProxy = true;
                    http.Accept = "text / html,application / xhtml + xml,application / xml; q = 0.9,image / avif,image / webp,*/*;q=0.8";
                    http.UserAgent = webserwisy.UserAgent;

                    //  Send a GET request and wait for the entire response to be received.

                    if (http.Download(_url, _fileOut) == true)
                    {
                        return true;

                    }
                    else

                    {
                        errMsg = "Błąd w przy pobieraniu. Opis : " + http.LastStatusText;
                        return false;
                    }


                }
                else
                {
                    return false;
                }


            }
            catch (Exception ex) { ErrMsg = ex.Message; return false; }
        }
        public bool GetCheck()
        {
            // GetTempFileName creates an empty file as the download target, and it is deleted
            // whether the download worked or not, since GetFile reports failure through its return
            // value.
            string fileout = System.IO.Path.GetTempFileName();
            bool OK = GetFile(fileout);
            System.IO.File.Delete(fileout);
            return OK;



        }
    }
}
