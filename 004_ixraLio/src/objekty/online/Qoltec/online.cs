/*
 * Downloads the supplier offer by POSTing an access code as a form field and saves the response
 * body to a file when the status is 200 and the body is not empty. Failures return false with a
 * message in ErrMsg, which callers can also set. GetProdukty sends the code read in the
 * constructor; GetFile sends whatever code it is given. GetCheck downloads into a temporary file
 * and then deletes it.
 */
using System.IO;

namespace ixraLio.objekty.online.Qoltec
{
    class online
    {
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        private string token = string.Empty;
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Read once and neither trimmed nor checked, so an empty code is still posted.
            token = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "QOLTECAPI", true, Conn);
        }

        /// <summary>
        /// The token parameter hides the field of the same name, so only the value passed in is
        /// sent.
        /// </summary>
        public bool GetFile(string _file,string token)
        {
            try
            {
                Chilkat.Http http = new Chilkat.Http();
                #region autoryzacja
                if (ChilkatUnlock.UnlockComponent("YOUR-CHILKAT-UNLOCK-CODE") == false)
                {
                    ErrMsg = "Błąd Chilkat";
                    return false;
                }
                #endregion
                Chilkat.HttpRequest req = new Chilkat.HttpRequest();
                #region Ustawienia
                http.UserAgent = webserwisy.UserAgent;
                http.CookieDir = "memory";
                http.SendCookies = true;
                http.SaveCookies = true;
                http.ConnectTimeout = 0;
                http.UseIEProxy = true;
                http.ReadTimeout = 0;
                req.HttpVerb = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                req.Charset = "UTF-8";
                req.HttpVersion = "1.1";
                req.Path = "client";
                // With form-urlencoded content, the code is sent as a code field in the POST body.
                req.AddParam("code", token);
                #endregion
                Chilkat.HttpResponse resp = http.SynchronousRequest("xml.qoltec.pl", 443, true, req);
                // Any non-empty body with status 200 is saved as it is; its content is not
                // checked.
                if (resp.BodyStr != string.Empty && resp.StatusCode == 200)
                {
                    File.WriteAllText(_file,resp.BodyStr);
                    return true;
                }
                else
                {
                    ErrMsg = "Błąd podczas pobierania oferty. Opis: "+resp.LastErrorText;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetProdukty(string _file)
        {
            return GetFile(_file, token);
        }

        /// <summary>
        /// Pobierane są produkty. Jeżeli API zadziała prawidłowo zwraca true
        /// </summary>
        public bool GetCheck()
        {
            // The temporary file is deleted whatever the result, because GetFile catches its own
            // exceptions.
            string fileOut = Path.GetTempFileName();
            bool ret = GetProdukty(fileOut);
            File.Delete(fileOut);
            return ret;
        }
    }
}
