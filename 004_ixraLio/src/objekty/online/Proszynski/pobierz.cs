namespace ixraLio.objekty.online.Proszynski
{
    using System;
    using System.IO;
    using System.Net;
    using System.Web;
    using System.Web.Services.Description;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Downloads a fixed public XML catalogue. It needs no credentials, and the constructor
    /// arguments have no effect.
    /// </summary>
    public class pobierz
    {
        private string link = @"http://www.proszynski.pl/proszynski.xml";

        private string errMsg = string.Empty;

        public string ErrMsg
        {
            get { return errMsg; }
        }

        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            rejestry re = new rejestry();

            re.Soft = _registry_Logowanie;
        }

        public bool GetFile(string _fileOut)
        {
            bool check = true;
            this.errMsg = string.Empty;
            try
            {
                WebClient client = new WebClient();
                client.DownloadFile(this.link, _fileOut);

                // ErrMsg is cleared at the start of each call, so only an error from this call
                // makes it fail.
                if (string.IsNullOrWhiteSpace(errMsg) == false)
                    check = false;
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                check = false;
            }
            finally
            {

            }
            return check;
        }

        /// <summary>
        /// Performs a full download into a temp file, and that file is then deleted.
        /// </summary>
        public bool GetCheck()
        {
            string file = Path.GetTempFileName();
            try
            {
                return GetFile(file);
            }
            finally
            {
                try { File.Delete(file); }
                catch (IOException) { }
            }
        }
    }
}
