/*
 * Downloads three configured feeds, a main one, a stock one and a sizes one. Each is fetched as
 * UTF-8 through webserwis with redirects allowed and a long timeout, characters invalid in XML are
 * stripped, and the text is written to a file. The three Get methods share one shape and differ
 * only in the address field they read, and each reports failure through its result and ErrMsg.
 * GetCheck tests with the main feed, using a temp file.
 */
using System;
using System.IO;
using System.Text;

namespace ixraLio.objekty.online.ButyNaCzasie
{
    public class online
    {
        string errMsg;
        public string ErrMsg
        {
            get => errMsg;
            set => errMsg = value;
        }

        private string link = string.Empty;
        private string link_stan = string.Empty;
        private string link_rozmiary = string.Empty;

        private string post = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ButyNaCzasieLink", true, Conn);
            link_stan = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ButyNaCzasieLinkMaly", true, Conn);
            link_rozmiary = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ButyNaCzasieLinkRozmiary", true, Conn);
        }

        /// <summary>
        /// Returns true unless webserwis reports an Error or something throws. ErrMsg is not
        /// cleared on success, so it may still hold a message from an earlier call on this
        /// instance.
        /// </summary>
        public bool GetFile(string _fileOut)
        {
            var retVal = true;
            webserwis wsclient;
            try
            {
                wsclient = new webserwis();
                wsclient.Kodowanie = UTF8Encoding.GetEncoding("UTF-8");
                // 600000 ms is ten minutes for the request.
                wsclient.TimeOut = 600000;
                wsclient.Redirect = true;

                var response = wsclient.GET(
                    link);

                // The test is inequality with string.Empty, so a null Error also counts as
                // failure.
                if (wsclient.Error != string.Empty)
                {
                    errMsg = wsclient.Error;
                    retVal = false;
                }
                else
                {
                    // The file holds the cleaned text rather than the raw response, and it is
                    // always written as UTF-8.
                    File.WriteAllText(_fileOut, zleZnaki.RemoveInvalidXmlChars(response), Encoding.UTF8);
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
        /// Same flow as GetFile, but for the stock address. Any change to timeout, redirects or
        /// cleaning has to be made in all three methods to keep them in step.
        /// </summary>
        public bool GetStany(string _fileOut)
        {
            var retVal = true;
            webserwis wsclient;
            try
            {
                wsclient = new webserwis();
                wsclient.Kodowanie = UTF8Encoding.GetEncoding("UTF-8");
                wsclient.TimeOut = 600000;
                wsclient.Redirect = true;

                var response = wsclient.GET(
                    link_stan);

                if (wsclient.Error != string.Empty)
                {
                    errMsg = wsclient.Error;
                    retVal = false;
                }
                else
                {
                    File.WriteAllText(_fileOut, zleZnaki.RemoveInvalidXmlChars(response), Encoding.UTF8);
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
        /// Same flow for the sizes address. Encoding.GetEncoding here and UTF8Encoding.GetEncoding
        /// in the other two methods resolve to the same UTF-8 encoding, because GetEncoding is a
        /// static member reached through either class.
        /// </summary>
        public bool GetRozmiary(string _fileOut)
        {
            var retVal = true;
            webserwis wsclient;
            try
            {
                wsclient = new webserwis();
                wsclient.Kodowanie = Encoding.GetEncoding("UTF-8");
                wsclient.TimeOut = 600000;
                wsclient.Redirect = true;

                var response = wsclient.GET(
                    link_rozmiary);

                if (wsclient.Error != string.Empty)
                {
                    errMsg = wsclient.Error;
                    retVal = false;
                }
                else
                {
                    File.WriteAllText(_fileOut, zleZnaki.RemoveInvalidXmlChars(response), Encoding.UTF8);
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
            var tmpfile = Path.GetTempFileName();
            try
            {
                return GetFile(tmpfile);
            }
            finally
            {
                // Runs even if GetFile throws. An exception from Delete itself propagates to the
                // caller.
                File.Delete(tmpfile);
            }
        }
    }
}
