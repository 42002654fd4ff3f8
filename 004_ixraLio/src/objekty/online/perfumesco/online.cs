/*
 * Downloads a price list over HTTP from a fixed host, as CSV or XML, with the login and API key
 * read from the settings store, and writes the text to a caller path. Both download methods go
 * through webserwis with ISO-8859-2 encoding and treat any non-empty Error as failure, copying it
 * to ErrMsg. GetCheck runs the XML download into a temp file only to test that it works.
 */
namespace ixraLio.objekty.online.perfumesco
{
    using System;
    using System.IO;
    using System.Text;
    using System.Web;
    using System.Web.Services.Description;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    using System.Net.Mail;
    using System.Security.Cryptography.X509Certificates;

    public class online
    {
        private string login = string.Empty;

        private string pwd = string.Empty;

        private string ID = string.Empty;

        private string klucz = string.Empty;

        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LPerfumesco", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PPerfumesco", true, Conn);
            klucz = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KeyPerfumesco", true, Conn);
        }

        public bool GetFileCSV(string _file)
        {
            bool client = true;
            webserwis web;
            try
            {
                web = new webserwis();
                web.Kodowanie = Encoding.GetEncoding("ISO-8859-2");
                // EscapeDataString percent-encodes the login and key, so characters such as & or =
                // cannot break the query; for example, a&b becomes a%26b.
                string url = string.Format("http://perfumesco.pl/cennik.php?csv=1&login={0}&api_key={1}", Uri.EscapeDataString(login), Uri.EscapeDataString(klucz));
                string txt = web.GET(url);

                // Only an exact string.Empty counts as success; a null Error also fails and leaves
                // ErrMsg null.
                if (web.Error != string.Empty)
                {
                    errMsg = web.Error;
                    client = false;
                }
                else
                {
                    // Written with the same encoding that was set on the request, so the file is
                    // stored as ISO-8859-2 rather than UTF-8.
                    File.WriteAllText(_file, txt, Encoding.GetEncoding("ISO-8859-2"));
                    errMsg = string.Empty;
                    client = true;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                client = false;
            }
            finally
            {
                web = null;
            }
            return client;
        }

        public bool GetFileXML(string _file)
        {
            bool client = true;
            webserwis web;
            try
            {
                web = new webserwis();
                web.Kodowanie = Encoding.GetEncoding("ISO-8859-2");
                // Same request as the CSV one, except for the www host and xml=true in place of
                // csv=1.
                string url = string.Format("http://www.perfumesco.pl/cennik.php?login={0}&&api_key={1}&xml=true", Uri.EscapeDataString(login), Uri.EscapeDataString(klucz));
                string txt = web.GET(url);

                if (web.Error != string.Empty)
                {
                    errMsg = web.Error;
                    client = false;
                }
                else
                {
                    File.WriteAllText(_file, txt, Encoding.GetEncoding("ISO-8859-2"));
                    errMsg = string.Empty;
                    client = true;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                client = false;
            }
            finally
            {
                web = null;
            }
            return client;
        }

        /// <summary>
        /// The check downloads the full XML into a temp file that is then deleted.
        /// </summary>
        public bool GetCheck()
        {
            string file = Path.GetTempFileName();
            try
            {
                return GetFileXML(file);
            }
            finally
            {
                // An IOException from the delete is swallowed, so it cannot replace the download
                // result; other exceptions still propagate.
                try { File.Delete(file); }
                catch (IOException) { }
            }
        }
    }
}
