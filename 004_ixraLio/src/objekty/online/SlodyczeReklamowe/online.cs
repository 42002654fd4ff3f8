/*
 * Downloads a product file with the Chilkat HTTP component, from a URL read from settings, to a
 * local path. GetCheck downloads into a temp file, deletes it and returns only whether the
 * download succeeded.
 */
using System;



namespace ixraLio.objekty.online.SlodyczeReklamowe
{
    class online
    {
        private string path;

        public string ErrMsg { get => errMsg; set => errMsg = value; }

        private string errMsg = string.Empty;
        public online(string _soft, String app, String Conn, string idUstawienia)
        {
            this.path = (rejestry.GetRejestry(idUstawienia, _soft, "SRpath", true, Conn));         
        }

        public bool GetProducts(string _file)
        {
            return GetFile(_file, path);
        }
        public bool GetFile(string _file, string _url)
        {
            bool errorPrompt = true;
            try
            {
                Chilkat.Http http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                // On an unlock failure this returns false and leaves ErrMsg unchanged.
                if (success != true) return false;


                http.UrlDecode("utf-8");

                http.FollowRedirects = true;
                http.BasicAuth = true;
                // Zero for both timeouts means Chilkat waits with no time limit for connecting and
                // reading.
                http.ConnectTimeout = 0;
                http.ReadTimeout = 0;


                http.UserAgent = webserwisy.UserAgent;

                // The result is Download's own success flag; a failed download returns false here
                // without filling ErrMsg.
                return http.Download(_url, _file);
                
            }
            catch (Exception ecx)
            {
                this.ErrMsg = ecx.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            string tempfile = System.IO.Path.GetTempFileName();
            var result = GetProducts(tempfile);
            System.IO.File.Delete(tempfile);
            return result;

        }
    }
}
