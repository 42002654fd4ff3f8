/*
 * Downloads three remote XML files to local paths, each from a URL looked up once in the
 * constructor through rejestry.GetRejestry under its own key. Each download method sends a
 * user-agent header taken from webserwisy.UserAgent and reports success as a bool. On failure it
 * keeps the exception message in ErrMsg rather than rethrowing. GetCheck reuses the main download
 * against a throwaway temp file.
 */
using System;
using System.Net;

namespace ixraLio.objekty.online.MBCrea

{
    public class online

    {
        /// <summary>
        /// Holds only the message of the most recent failure; a later successful call does not
        /// clear it, so read it only right after a call returned false.
        /// </summary>
        private string errMsg;
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
            set
            {
                errMsg = value;
            }
        }
        private String link = String.Empty;
        private String link_maly = String.Empty;
        private String link_rozmiary = String.Empty;
        private String post = String.Empty;

        /// <summary>
        /// All three URLs come from the same settings id and registry source, differing only by
        /// key, and are fixed for the object's lifetime.
        /// </summary>
        public online(String _registry_Logowanie, String app, String Conn, String idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
                                        "MBCreationsXML",
                                        true,
                                        Conn);
            link_maly = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
                                        "MBCreationsMXML",
                                        true,
                                        Conn);
            link_rozmiary = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
                                        "MBCreationsRXML",
                                        true,
                                        Conn);
        }
        /// <summary>
        /// Downloads the URL stored under "MBCreationsXML" to _fileOut, overwriting that file; any
        /// exception, such as an empty URL or a network error, yields false with ErrMsg set.
        /// </summary>
        public bool GetFileXML(String _fileOut)
        {
            Boolean rc = false;
            String _file = String.Empty;
            try
            {

                using (WebClient web = new WebClient()
                {
                    Headers = {
                                { "user-agent", webserwisy.UserAgent}
                         }
                })
                {
                    web.DownloadFile(link, _fileOut);
                }

                rc = true;



            }
            catch (Exception e)
            {
                errMsg = e.Message;
                rc = false;
            }
            finally
            {
                _file = String.Empty;
            }
            return rc;
        }
        /// <summary>
        /// Same download pattern as GetFileXML, but for the "MBCreationsRXML" URL.
        /// </summary>
        public bool GetRozmiaryXML(String _fileOut)
        {
            Boolean rc = false;
            String _file = String.Empty;
            try
            {

                using (WebClient web = new WebClient()
                {
                    Headers = {
                                { "user-agent", webserwisy.UserAgent}
                         }
                })
                {
                    web.DownloadFile(link_rozmiary, _fileOut);
                }

                rc = true;



            }
            catch (Exception e)
            {
                errMsg = e.Message;
                rc = false;
            }
            finally
            {
                _file = String.Empty;
            }
            return rc;
        }
        /// <summary>
        /// Same download pattern as GetFileXML, but for the "MBCreationsMXML" URL.
        /// </summary>
        public bool GetMalyXML(String _fileOut)
        {
            Boolean rc = false;
            String _file = String.Empty;
            try
            {

                using (WebClient web = new WebClient()
                {
                    Headers = {
                                { "user-agent", webserwisy.UserAgent}
                         }
                })
                {
                    web.DownloadFile(link_maly, _fileOut);
                }

                rc = true;



            }
            catch (Exception e)
            {
                errMsg = e.Message;
                rc = false;
            }
            finally
            {
                _file = String.Empty;
            }
            return rc;
        }
        /// <summary>
        /// Tests whether the main feed can be fetched, without keeping the result: true only if the
        /// full download to a temp file succeeded.
        /// </summary>
        public bool GetCheck()
        {
            // GetTempFileName creates an empty file, which DownloadFile then overwrites.
            string tmpFile = System.IO.Path.GetTempFileName();
            try
            {
                return GetFileXML(tmpFile);
            }
            finally
            {
                // Deletion runs even when the download failed; an IOException here is ignored, so
                // the check's result depends only on the download.
                try { System.IO.File.Delete(tmpFile); }
                catch (System.IO.IOException) { }
            }
        }
    }
}
