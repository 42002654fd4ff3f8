/*
 * Downloads one configured address as UTF-8 text and writes it unchanged to a file, reporting the
 * outcome through its result and ErrMsg. GetCheck downloads into a temp file and removes it in a
 * finally block; IO errors on delete are ignored so the download's result is still returned.
 */
using System;

namespace ixraLio.objekty.online.AllToSport
{
    public class online
    {
        string errMsg;
        public string ErrMsg
        {
            get => errMsg;
            set => errMsg = value;
        }

        string link = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AllToSportLink", true, Conn);
        }

        /// <summary>
        /// Returns false when webserwis reports an Error or anything throws. On success ErrMsg is
        /// reset to empty, so it reflects only the latest call.
        /// </summary>
        public bool GetFile(string _file)
        {
            var retVal = true;
            webserwis wsclient;

            try
            {
                wsclient = new webserwis();
                wsclient.Kodowanie = System.Text.Encoding.GetEncoding("UTF-8");

                var response = wsclient.GET(link);
                // The test is inequality with string.Empty, so a null Error would also count as
                // failure.
                if (wsclient.Error != string.Empty)
                {
                    errMsg = wsclient.Error;
                    retVal = false;
                }
                else
                {
                    System.IO.File.WriteAllText(_file, response, System.Text.Encoding.GetEncoding("UTF-8"));
                    errMsg = string.Empty;
                    retVal = true;
                }

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                retVal = false;
            }

            finally
            {
                wsclient = null;
            }

            return retVal;
        }

        /// <summary>
        /// The temporary file is deleted after the check.
        /// </summary>
        public bool GetCheck()
        {
            var tmpfile = System.IO.Path.GetTempFileName();
            try
            {
                return GetFile(tmpfile);
            }
            finally
            {
                try { System.IO.File.Delete(tmpfile); }
                catch (System.IO.IOException) { }
            }
        }
    }
}
