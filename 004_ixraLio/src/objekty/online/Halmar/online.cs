/*
 * Downloads one of two XML feeds with Chilkat.Http. Their URLs are read from the registry settings
 * in the constructor, and GetFileAll and GetFileSmall pick which one to pass to GetFile. Failures
 * return false and leave the reason in ErrMsg. GetCheck uses the GetFileAll feed as a connection
 * test.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.Halmar
{
    internal class online
    {
        string urlDuzy = string.Empty;
        string urlMaly = string.Empty;
        /// <summary>
        /// errMsg starts null and is assigned only on failure. A successful call leaves it
        /// unchanged.
        /// </summary>
        string errMsg;
        string filePath = string.Empty;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            urlDuzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HalmarDuzyXML", true, Conn);
            urlMaly = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HalmarMalyXML", true, Conn);
        }

        public bool GetFile(string _file, string link)
        {
            try
            {
                // The using block disposes the Http object on every return path, including the
                // early returns inside it.
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {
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
                        // This branch is reached when the Chilkat unlock fails; no download is
                        // attempted.
                        ErrMsg = "Błąd Chilkat";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // GetFile catches every exception, so its callers only ever see true or false.
                ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetFileAll(string _file)
        {
            return GetFile(_file, urlDuzy);
        }

        public bool GetFileSmall(string _file)
        {
            return GetFile(_file, urlMaly);
        }

        /// <summary>
        /// Zwraca True jeżeli nie ma problemów z połączeniem
        /// </summary>
        public bool GetCheck()
        {
            // The temp file is downloaded to and then deleted. The delete is not wrapped in a try
            // block, so an error from File.Delete propagates to the caller.
            string path = Path.GetTempFileName();
            bool ret = GetFileAll(path);
            File.Delete(path);
            return ret;
        }
    }
}
