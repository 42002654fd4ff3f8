/*
 * Downloads a product XML and a stock XML from addresses held in settings. The constructor reads
 * the product link, a flag choosing a single-file or paged product feed, and the stock link.
 * GetFileXML merges the product data through a DataSet and writes it to the target file, and
 * GetFileStany saves the stock response unchanged through Chilkat. GetCheck runs the product
 * download into a temporary file, and failures return false with their text in ErrMsg.
 */
using System;
using System.Data;
using System.Net;
using System.IO;

namespace ixraLio.objekty.online.PandaZab
{
    public class online
    {
        string link;
        string linkStany;
        bool nowyPlik;


        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia,
                _registry_Logowanie, "ZabawkiPandaXML", true, Conn);
            // Only the exact text True selects the single-file feed; any other value makes
            // GetFileXML fetch numbered pages.
            nowyPlik = rejestry.GetRejestry(idUstawienia,
                _registry_Logowanie, "ZabawkiPandaXMLNowyPlik", true, Conn) == "True" ? true : false;
            linkStany = rejestry.GetRejestry(idUstawienia,
                _registry_Logowanie, "ZabawkiPandaStanyXML", true, Conn);
        }

        public bool GetFileXML(string _file)
        {
            bool StatusTransferu = true;
            try
            {
                // Rejoins the token in the link when a CR LF pair has split it. The field itself
                // is changed, so later calls see the repaired link.
                link = link.Replace("hasl\r\no", "haslo");
                using (DataSet dataset = new DataSet())
                {
                    if (nowyPlik)
                    {
                        string tmpFileName = Path.GetTempFileName();
                        WebClient wcDownloader = new WebClient();
                        wcDownloader.Headers.Add(HttpRequestHeader.UserAgent, webserwisy.UserAgent);
                        wcDownloader.DownloadFile(String.Format(@"{0}", link), tmpFileName);
                        dataset.ReadXml(tmpFileName);
                        File.Delete(tmpFileName);
                    }
                    else
                    {
                        // Pages 1 to 9 are fetched as link/1 through link/9, always nine pages.
                        // Any failing page aborts the whole call.
                        for (int iterator = 1; iterator < 10; iterator++)
                        {
                            string tmpFileName = Path.GetTempFileName();
                            WebClient wcDownloader = new WebClient();
                            wcDownloader.Headers.Add(HttpRequestHeader.UserAgent, webserwisy.UserAgent);
                            wcDownloader.DownloadFile(String.Format(@"{0}/{1}", link, iterator), tmpFileName);
                            // Reading into the same DataSet adds each page's rows to the tables
                            // already built, so the written file holds all pages together.
                            dataset.ReadXml(tmpFileName);
                            File.Delete(tmpFileName);
                        }
                    }
                    // The target file is written only after every download and read has succeeded,
                    // so a failure leaves it untouched.
                    dataset.WriteXml(_file);
                }
            }
            catch (System.Xml.XmlException ex)
            {
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + ex.Message;
                StatusTransferu = false;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                StatusTransferu = false;
            }
            return StatusTransferu;
        }

        public bool GetFileStany(string _file)
        {
            errMsg = String.Empty;
            try
            {
                Chilkat.Http chHttp = new Chilkat.Http();

                bool success;
                success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (!success)
                {
                    return false;
                }

                chHttp.UrlDecode("utf-8");
                chHttp.FollowRedirects = true;
                chHttp.ConnectTimeout = 0;
                chHttp.ReadTimeout = 0;
                // UseIEProxy makes the client use the system proxy settings.
                chHttp.UseIEProxy = true;
                chHttp.UserAgent = webserwisy.UserAgent;

                // The response body is saved as it arrives, without the DataSet round-trip used
                // for the product file.
                if (chHttp.Download(linkStany, _file))
                {
                    return true;
                }
                else
                {
                    errMsg = "Błąd przy pobieraniu Stany XML. Opis : " + chHttp.LastStatusText;
                }

                return false;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            string tmpfile = System.IO.Path.GetTempFileName();
            bool Res = GetFileXML(tmpfile);
            File.Delete(tmpfile);
            return Res;
        }
    }
}
