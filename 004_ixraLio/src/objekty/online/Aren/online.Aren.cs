/*
 * Downloads the full and the small offer feeds from two links read from the settings registry, and
 * checks the full link by fetching it and looking for an error marker. Each method reports success
 * as a bool and leaves the reason for a failure in errMsg, which the downloads clear on success.
 */
using System;
using System.Text;
using System.Xml;
using System.Net;


namespace ixraLio.objekty.online.Aren
{
    public class online
    {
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

        /// <summary>
        /// Both links stay empty until the constructor fills them from the ArenDuzy and ArenMaly
        /// registry keys; an empty link makes the matching method fail with a prompt to set it,
        /// without any request.
        /// </summary>
        private string linkDuzyXML = string.Empty;
        private string linkMalyXML = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            linkDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ArenDuzy", true, Conn);
            linkMalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ArenMaly", true, Conn);
        }

        public bool GetArenDuzyXML(string _file)
        {
            bool ret = true;
            WebClient wc = null;
            try
            {
                wc = new System.Net.WebClient();
                wc.Encoding = Encoding.GetEncoding("UTF-8");

                if (!string.IsNullOrEmpty(linkDuzyXML))
                {
                    // DownloadFile writes the response to _file and throws on network or HTTP
                    // errors, which the catch turns into errMsg and false.
                    wc.DownloadFile(linkDuzyXML, _file);
                    errMsg = string.Empty;
                    ret = true;
                }
                else
                {
                    errMsg = "Proszę podać link do pliku w Automat->Logowanie.";
                    ret = false;
                }

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                ret = false;
            }
            finally
            {
                wc = null;
            }

            return ret;
        }


        public bool GetArenMalyXML(string _file)
        {
            bool ret = true;
            WebClient wc = null;
            try
            {
                wc = new System.Net.WebClient();
                wc.Encoding = Encoding.GetEncoding("UTF-8");

                if (!string.IsNullOrEmpty(linkMalyXML))
                {
                    // Same flow as the full-feed download, only with the small-feed link.
                    wc.DownloadFile(linkMalyXML, _file);
                    errMsg = string.Empty;
                    ret = true;
                }
                else
                {
                    errMsg = "Proszę podać link do pliku w Automat->Logowanie.";
                    ret = false;
                }

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                ret = false;
            }
            finally
            {
                wc = null;
            }

            return ret;
        }

        public bool GetCheck()
        {
            bool ret = true;
            webserwis ws;
            XmlDocument doc = new XmlDocument();
            // Cleared first, so a passing check leaves no stale message.
            errMsg = string.Empty;
            try
            {
                ws = new webserwis();
                ws.Kodowanie = Encoding.GetEncoding("UTF-8");
                ws.Redirect = true;

                if (!string.IsNullOrEmpty(linkDuzyXML))
                {
                    // The whole body is loaded into memory as one string; a non-empty ws.Error
                    // after the call counts as failure.
                    string result = ws.GET(linkDuzyXML);

                    if (ws.Error != string.Empty)
                    {
                        errMsg = ws.Error;
                        ret = false;
                    }
                    else
                    {
                        // LoadXml throws on a body that is not well-formed XML, and the catch
                        // reports that through errMsg.
                        doc.LoadXml(result);

                        // The XPath matches only when the root element is produkty with error set
                        // to 1; any other root, such as offers, passes the check, and a produkty
                        // root with error 0 passes as well.
                        if (doc.SelectNodes("/produkty[@error='1']").Count > 0)
                        {
                            errMsg = "Błąd podczas pobierania pliku XML";
                            ret = false;
                        }
                    }
                }
                else
                {
                    errMsg = "Proszę podać link do pliku w Automat->Logowanie.";
                    ret = false;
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
                doc = null;
            }

            return ret;
        }
    }
}
