/*
 * Downloads or checks a remote file whose address is read from a registry setting when the object
 * is built. Each public method returns success as a bool and leaves the reason for a failure in
 * ErrMsg, so callers read ErrMsg only after a false result. Both methods share the stored address
 * and the error text.
 */
using System;
using System.Text;

namespace ixraLio.objekty.online.MIZ
{
    public class online
    {
        private string errMsg;
        public string ErrMsg
        {
            get
            {
                return this.errMsg;
            }
            set
            {
                this.errMsg = value;
            }
        }

        /// <summary>
        /// Stays empty when no address is configured; both methods test for this first and fail
        /// without any network call.
        /// </summary>
        String link = String.Empty;

        public online(String _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Reads the "MIZLink" value for the given settings id, using the supplied connection
            // string.
            this.link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MIZLink", true, Conn);
        }

        public bool GetMIZ_CSV(string _file)
        {
            bool result;
            try
            {
                if (this.link == String.Empty)
                {
                    this.errMsg = "Ścieżka do pliku jest pusta.";
                    result = false;
                }
                else
                {
                    // WebClient.Encoding affects string-based calls only; DownloadFile writes the
                    // response bytes to _file unchanged.
                    System.Net.WebClient wb = new System.Net.WebClient { Encoding = Encoding.Default };
                    wb.DownloadFile(this.link, _file);
                    // Cleared on success so a message from an earlier failed call does not linger.
                    this.errMsg = string.Empty;
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // Any download or file-write exception becomes a false result with its message.
                this.errMsg = ex.Message;
                result = false;
            }
            finally
            {
               
            }
            return result;
        }

        public bool GetCheck()
        {
            bool result = true;
            try
            {
                if (this.link == string.Empty)
                {
                    this.errMsg = "Ścieżka do pliku jest pusta.";
                    result = false;
                }
                else
                {
                    webserwis webserwis = new webserwis();
                    webserwis.Kodowanie = Encoding.Default;

                    // An empty body counts as a missing file and is checked before
                    // webserwis.Error, so an empty reply reports the missing-file message even if
                    // an error was also recorded.
                    if (webserwis.GET(this.link) == string.Empty)
                    {

                        this.errMsg = "Plik cennika o podanym adresie nie istnieje.";
                        result = false;
                    }
                    else if (webserwis.Error != string.Empty)
                    {
                        this.errMsg = webserwis.Error;
                        result = false;
                    }
                    else
                    {
                        this.errMsg = string.Empty;
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                result = false;
            }
            finally
            {
                
            }
            return result;
        }
    }
}
