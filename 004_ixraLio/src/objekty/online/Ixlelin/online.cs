/*
 * Both links are read from stored settings in the constructor: the large feed from urlDuzy and the
 * small feed from urlMaly. Each public method first rejects a blank link, then delegates to
 * GetFile, which downloads with the Chilkat Http component. GetCheck only proves the small feed
 * can be fetched, using a temporary file that it deletes afterwards.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.Ixlelin
{
    /// <summary>
    /// Downloads the Ixlelin large feed and the Hurton small feed. Failures set ErrMsg instead of
    /// throwing.
    /// </summary>
    internal class online
    {
        /// <summary>
        /// Can be set only inside the class; a successful call does not clear it, so read it only
        /// after a method returns false.
        /// </summary>
        public string ErrMsg { get; private set; }

        /// <summary>
        /// Link do ficzera Ixlelin duzy XML
        /// </summary>
        private string urlDuzy = string.Empty;

        /// <summary>
        /// Link do ficzera Hurton mały XML
        /// </summary>
        private string urlMaly = string.Empty;

        /// <summary>
        /// Loads the two links from rejestry.GetRejestry under the keys IxlelinLinkDuzyXML and
        /// HurtonLinkMalyXML; the download methods refuse a null or blank link.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            urlDuzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "IxlelinLinkDuzyXML", true, Conn);
            urlMaly = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HurtonLinkMalyXML", true, Conn);
        }

        /// <summary>
        /// Checks the link again, then downloads it straight to _file with redirects followed,
        /// basic authentication on and the shared webserwisy.UserAgent. The value of http.Download
        /// is returned as is, and an exception becomes false with its message.
        /// </summary>
        private bool GetFile(string link, string _file)
        {
            var cok = true;

            if (string.IsNullOrWhiteSpace(link))
            {
                cok = false;
                ErrMsg = "Prosimy o podanie linku do pliku";
            }
            else
            {
                try
                {
                    var http = new Chilkat.Http();

                    if (ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE-PLACEHOLDER"))
                    {
                        http.UrlDecode("UTF-8");
                        http.FollowRedirects = true;
                        http.BasicAuth = true;
                        http.UserAgent = webserwisy.UserAgent;

                        return http.Download(link, _file);
                    }
                }
                catch (Exception ex)
                {
                    cok = false;
                    ErrMsg = ex.Message;
                }
            }

            return cok;
        }

        public bool GetProduktyDuzyXML(string _file)
        {
            if (string.IsNullOrWhiteSpace(urlDuzy))
            {
                ErrMsg = "Link do Maly XML nie jest uzupełniony. Uzupełnij w celu pobrania oferty.";
                return false;
            }

            return GetFile(urlDuzy, _file);
        }

        public bool GetMalyXML(string _file)
        {
            if (string.IsNullOrWhiteSpace(urlMaly))
            {
                ErrMsg = "Link do Maly XML nie jest uzupełniony. Uzupełnij w celu pobrania oferty.";
                return false;
            }

            return GetFile(urlMaly, _file);
        }

        public bool GetCheck()
        {
            if (string.IsNullOrWhiteSpace(urlMaly))
            {
                ErrMsg = "Link do Maly XML nie jest uzupełniony. Uzupełnij w celu sprawdzenia poprawności oferty.";
                return false;
            }

            // GetTempFileName creates an empty file on disk. The file is deleted after GetFile
            // returns, whatever its result, so nothing from the check is kept.
            var file = Path.GetTempFileName();

            var ok = GetFile(urlMaly, file);

            File.Delete(file);

            return ok;
        }

    }
}
