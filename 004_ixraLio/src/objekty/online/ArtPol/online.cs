/*
 * Fetches a feed from one link that is read from the settings registry when the object is built.
 * GetFile saves the response to a file. GetCheck only requests the feed and confirms it parses as
 * XML. Both return a bool and leave the reason for any failure in ErrMsg, which is empty after a
 * success, so callers read ErrMsg right after a false result.
 */
using System;
using System.Net;
using System.Text;
using System.Xml;

namespace ixraLio.objekty.online.ArtPol
{
    public class online
    {
        private string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        private string link = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // The link is read only here. Changing the registry value later does not affect an
            // existing instance.
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ArtPolLink", true, Conn);
        }

        public bool GetFile(string _file)
        {
            bool ret = true;
            WebClient wyslij = null;
            try
            {
                wyslij = new WebClient();
                wyslij.Encoding = Encoding.GetEncoding("UTF-8");
                // An empty link produces a settings message instead of a request. The link's form
                // is not checked beyond this test.
                if (link != string.Empty)
                {
                    wyslij.DownloadFile(link, _file);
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
                // Any failure, such as a network error or an unwritable target path, becomes
                // ErrMsg and a false result instead of an escaping exception.
                errMsg = ex.Message;
                ret = false;
            }
            finally
            {
                wyslij = null;
            }
            return ret;
        }

        public bool GetCheck()
        {
            bool ret = true;
            webserwis wyslij = null;
            XmlDocument xml = new XmlDocument();
            errMsg = string.Empty;
            try
            {
                wyslij = new webserwis();
                wyslij.Kodowanie = Encoding.GetEncoding("UTF-8");
                wyslij.Redirect = true;
                
                if (link != string.Empty)
                {
                    string d = wyslij.GET(link);

                    if (wyslij.Error != string.Empty)
                    {
                        errMsg = wyslij.Error;
                        ret = false;
                    }
                    else
                    {
                        // A response that is not well-formed XML throws XmlException here, and the
                        // catch turns it into a false result. The parsed document is not used
                        // after the check.
                        xml.LoadXml(d);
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
                wyslij = null;
                xml = null;
            }
            return ret;
        }
    }
}
