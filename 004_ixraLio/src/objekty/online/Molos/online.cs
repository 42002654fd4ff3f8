/*
 * Downloads an XML feed to a local file over HTTP with the Chilkat library, using a login and
 * password read from stored settings. GetFileXML and GetFileXML2 both call GetFile and differ only
 * in the endpoint they pass. GetCheck downloads the second endpoint into a temporary file and then
 * deletes it. Any failure is reported through ErrMsg and a false result.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.Molos
{
    public class online
    {
        /// <summary>
        /// The two endpoints differ only in their last path segment. GetFile appends the query with
        /// the credentials to whichever one it receives.
        /// </summary>
        private const String downloadUrl = @"https://b2b.molos.com.pl/integration/xml/";
        private const String downloadUrl2 = @"https://b2b.molos.com.pl/integration/xml2/";
        private string login;
        private string haslo;
        private string errMsg;

        public String ErrMsg
        {
            get => errMsg;
            set => errMsg = value;
        }

        public online(string _registry_Logowanie
            , string app
            , string Conn
            , string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MolosLogin", true, Conn);
            haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MolosHaslo", true, Conn);
        }

        public Boolean GetFileXML(string _fileOut)
        {
            return GetFile(_fileOut, downloadUrl);
        }

        public Boolean GetFileXML2(string _fileOut)
        {
            return GetFile(_fileOut, downloadUrl2);
        }

        public Boolean GetFile(string _file, string url)
        {
            // Credentials are URL-encoded, so characters such as & or # in them
            // do not break the query.
            string link = url + String.Format(@"?login={0}&pass={1}", Uri.EscapeDataString(login ?? String.Empty), Uri.EscapeDataString(haslo ?? String.Empty));
            // ErrMsg is cleared at the start of each call, so it only describes the latest
            // download.
            this.errMsg = String.Empty;

            try
            {
                Chilkat.Http download = new Chilkat.Http();

                // The download runs only when the component unlock call reports success.
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE");
                if (success)
                {


                    // The settings below follow redirects, send basic authentication and use the
                    // system proxy settings for the request.
                    download.UrlDecode(@"utf-8");
                    download.FollowRedirects = true;
                    download.BasicAuth = true;
                    download.UseIEProxy = true;
                    download.UserAgent = webserwisy.UserAgent;

                    // Download writes the response straight to the target path and returns false
                    // on failure, with the reason taken from LastErrorText.
                    if (download.Download(link, _file))
                    {
                        return true;
                    }
                    else
                    {
                        this.errMsg = "Błąd w przy pobieraniu. Opis : " + download.LastErrorText;
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            string temp = System.IO.Path.GetTempFileName();
            // The check uses only the second endpoint. The file made by GetTempFileName is removed
            // afterwards.
            bool result = GetFile(temp, downloadUrl2);
            File.Delete(temp);
            return result;
        }
    }
}
