/*
 * Downloads the products XML from one link read via rejestry.GetRejestry and writes it to disk.
 * GetDuzyXML and GetCheck both call the private GetFile. GetFile fetches the whole response as a
 * string through webserwis.GET and then writes it out, returning a bool and leaving any failure
 * text in ErrMsg.
 */
using ixraLio.objekty.online.Ramirez.DuzyXML;
using System;

namespace ixraLio.objekty.online.Ramirez
{
    class online
    {
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        private string linkDuzy = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            linkDuzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RamirezDuzyXML", true, Conn);
        }

        /// <summary>
        /// zapisuje XMLne na dysk pobrąż z Ramirza
        /// </summary>
        /// <param name="_file">dokąd zapisać</param>
        /// <returns></returns>
        private bool GetFile(string _file, string link)
        {
            bool ret = true;
            webserwis ws;
            try
            {
                ws = new webserwis
                {
                    Kodowanie = System.Text.Encoding.GetEncoding("UTF-8")
                };

                // The whole response is held in memory as one string before anything is written,
                // so a large file needs room for all of it.
                string s = ws.GET(link);
                // webserwis reports failure through its Error text, not through an exception; any
                // value other than string.Empty stops the write.
                if (ws.Error != string.Empty)
                {
                    errMsg = ws.Error;
                    ret = false;
                }
                else
                {

                    // The file is written only after a response with no error text, so a reported
                    // failure leaves the target file untouched.
                    System.IO.File.WriteAllText(_file, s, System.Text.Encoding.GetEncoding("UTF-8"));
                    errMsg = string.Empty;
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                ret = false;
            }
            finally
            {
                ws = null;
            }
            return ret;
        }

        /// <summary>
        /// zapisuje XMLne na dysk pobrąż z serwera
        /// </summary>
        /// <param name="_file">dokąd zapisać</param>
        /// <returns></returns>
        public bool GetDuzyXML(string _file)
        {
            return GetFile(_file, linkDuzy);
        }


        /// <summary>
        /// sprawdzenie czy są jakies zmiany
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {
            // The download goes to a temp file that is deleted afterwards, so GetCheck only
            // reports whether the fetch and the write succeeded.
            string tempPath = System.IO.Path.GetTempFileName();
            bool ok = GetDuzyXML(tempPath);
            System.IO.File.Delete(tempPath);
            return ok;
        }
    }
}
