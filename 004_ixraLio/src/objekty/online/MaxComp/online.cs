/*
 * Downloads two files over HTTP using addresses from settings: a full one from duzy and a short
 * one from maly. GetFile and GetFileShort each save one of them to the caller's path. GetCheck
 * downloads the short one into a temp file and deletes it. Every method turns an exception into
 * false with its text in ErrMsg, which is never cleared.
 */
using System;
using System.IO;
using System.Net;

namespace ixraLio.objekty.online.MaxComp
{
    public class online
    {
        #region Właściwości

        private string duzy = string.Empty;
        private string maly = string.Empty;
        private string errMsg = string.Empty;

        public string ErrMsg
        {
            get { return errMsg; }
        }

        #endregion

        #region Funkcje Publiczne

        public online(string _registry_Logowanie, string app, string Conn,string idUstawienia)
        {
            duzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DuzyMaxComp", true, Conn);
            maly = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MalyMaxComp", true, Conn);
        }

        public bool GetCheck()
        {
            bool zwrot = false;
            string _problem = string.Empty;
            string rejestr_link = string.Empty;
            try
            {
                // When maly is empty, the address stays empty and the download is tried with it
                // anyway; any exception this raises is caught below.
                if (maly != string.Empty)
                {
                    rejestr_link = maly;
                }
                string _save = System.IO.Path.GetTempFileName();

                WebClient myWebClient = new WebClient();
                myWebClient.DownloadFile(rejestr_link, _save);
                // GetTempFileName has already created this file, so after DownloadFile returns
                // normally the test passes and the file is removed.
                if (System.IO.File.Exists(_save))
                {
                    zwrot = true;
                    System.IO.File.Delete(_save);
                }
                else
                {
                    zwrot = false;
                }
            }
            catch (Exception SQLex)
            {
                errMsg = SQLex.Message;
                zwrot = false;
            }
            finally
            {
                _problem = string.Empty;
            }
            return zwrot;
        }

        public bool GetFile (string _fileOut)
        {
            bool zwrot = false;
            String problem = string.Empty;
            try
            {
                WebClient myWebClient = new WebClient();
                // Success here means only that DownloadFile returned without an exception; the
                // content is not checked.
                myWebClient.DownloadFile(duzy, _fileOut);
                zwrot = true;
            }
            catch (Exception SQLex)
            {
                errMsg = SQLex.Message;
                zwrot = false;
            }
            finally
            {
                problem = String.Empty;
            }
            return zwrot;
        }

        public bool GetFileShort(string _fileOut)
        {
            bool zwrot = false;
            String problem = string.Empty;
            try
            {
                WebClient myWebClient = new WebClient();
                // Works like GetFile but downloads from maly, the address GetCheck also tests, so
                // a passing check says nothing about duzy.
                myWebClient.DownloadFile(maly, _fileOut);
                zwrot = true;
            }
            catch (Exception SQLex)
            {
                errMsg = SQLex.Message;
                zwrot = false;
            }
            finally
            {
                problem = String.Empty;
            }
            return zwrot;
        }

        #endregion
    }
}
