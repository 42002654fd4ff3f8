/*
 * Fetches the SLC file from a link stored in the settings registry. GetFile saves the response to
 * disk with WebClient. GetCheck fetches it as text through webserwis and parses it with
 * XmlDocument to confirm it is well-formed XML. Both return false with a fixed message when the
 * link is empty, and both turn exceptions into ErrMsg and false.
 */
using System;
using System.Text;
using System.Net;
using System.Xml;

namespace ixraLio.objekty.online.SLC
{
    public class online
    {
        private string errMsg;
        public string ErrMsg { get { return errMsg; } set { errMsg = value; } }
        private string link = string.Empty;
        public online(
         string _registry_Logowanie
        , string app
        , string Conn
        , string idUstawienia
        )
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SLCLink", true, Conn);
        }

        public bool GetFile(string _file)
        {
            bool result = true;try { 
                using (WebClient client = new WebClient())
                {
                    // This Encoding only applies to WebClient's string methods; DownloadFile
                    // writes the response bytes as received.
                    client.Encoding = Encoding.GetEncoding("UTF-8");
                    if (link != string.Empty)
                    {
                        client.DownloadFile(link, _file);
                        // A successful download clears any earlier message.
                        errMsg = string.Empty;
                        result = true;
                    }
                    else
                    {
                        errMsg = "Proszę podać link do pliku w Automat->Logowanie.";
                        result = false;
                    }
                }

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                result = false;
            }

            return result;
        }

        public bool GetCheck()
        {
            bool result = true;
            webserwis _webserwis = null;
            XmlDocument xdoc = new XmlDocument();
            errMsg = string.Empty;
            try
            {
                _webserwis = new webserwis();
                _webserwis.Kodowanie = Encoding.GetEncoding("UTF-8");
                _webserwis.Redirect = true;
                if (link != string.Empty)
                {
                    string service = _webserwis.GET(link);
                    // webserwis signals failure through its Error text rather than by throwing, so
                    // a non-empty Error ends the check.
                    if (_webserwis.Error != string.Empty)
                    {
                        errMsg = _webserwis.Error;
                        result = false;
                    }
                    else
                    {
                        // Parsed only to test well-formedness and then discarded; an XmlException
                        // lands in the general catch.
                        xdoc.LoadXml(service);
                    }
                }
                else
                {
                    errMsg = "Proszę podać link do pliku w Automat->Logowanie.";
                    result = false;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                result = false;
            }
            finally
            {
                _webserwis = null;
                xdoc = null;
            }
            return result;
        }


    }
}
