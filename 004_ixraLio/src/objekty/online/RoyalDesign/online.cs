/*
 * Downloads three XML feeds, for categories, products and stock, from links in stored settings.
 * Each request uses HTTP basic authentication built once in the constructor from a login and
 * password. All three public getters go through GetXmlFile, which forces a www host prefix, checks
 * that the answer parses as XML and saves it to the target file. Failures are sorted by exception
 * type into messages in ErrMsg. GetCheck tests only the stock link.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml;

namespace ixraLio.objekty.online.RoyalDesign
{
    public class online
    {
        public String ErrMsg { get; private set; }

        private string linkKategorie;
        private string linkProdukty;
        private string linkStany;
        private string authenticationHeader;

        public online(string _registry_Logowanie
            , string app
            , string Conn
            , string idUstawienia)
        {
            string pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RoylDesign_stany_pwd", true, Conn);
            string login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RoylDesign_stany_log", true, Conn);

            linkKategorie = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RoylDesigKategorie", true, Conn);
            linkProdukty = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RoylDesignProdukty", true, Conn);
            linkStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RoylDesignStany", true, Conn);

            // The header value is Base64 of UTF-8 "login:password", so login "a" and password "b"
            // give "YTpi".
            authenticationHeader = Convert.ToBase64String(Encoding.UTF8.GetBytes(String.Format("{0}:{1}", login, pwd)));
        }

        public bool GetCheck()
        {
            string temp = System.IO.Path.GetTempFileName();
            bool result = GetStany(temp);
            // The temporary file from GetTempFileName is removed after the stock download is
            // tried.
            File.Delete(temp);
            return result;
        }

        private bool GetXmlFile(String fileOut, string link)
        {
            bool result = false;

            try
            {
                if (!Regex.IsMatch(link, @"(http|https):\/\/www"))
                {
                    link = Regex.Replace(link, @"(http|https):\/\/", "$1://www.");
                }


                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(link);

                request.UserAgent = webserwisy.UserAgent;
                request.Accept = "Accept: text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                // 180000 ms gives each request three minutes.
                request.Timeout = 180000;
                // The prebuilt credentials are sent with every request under the Basic scheme,
                // with no challenge round trip.
                request.Headers.Add("Authorization", "Basic " + authenticationHeader);

                string content = string.Empty;
                using (WebResponse response = request.GetResponse())
                {
                    // The whole body is read into memory as UTF-8 before parsing.
                    using (StreamReader stream = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8))
                    {
                        content = stream.ReadToEnd();
                    }
                }

                //daję zeble zapisać do lokalnego pliku z powodu dalszego procesowania
                System.Xml.Linq.XDocument.Parse(content).Save(fileOut);
                // Because the body is parsed before saving, a non-XML answer raises XmlException
                // and no file is written. The saved file is XDocument's re-serialisation, not the
                // raw bytes.
                result = true;
            }
            catch (WebException ex)
            {
                string serverMsg = Environment.NewLine + "Szczegóły: ";
                try
                {
                    // When there is no response, for example after a timeout, ex.Response is null.
                    // The inner catch then records why the details could not be read.
                    using (Stream errorStream = ex.Response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(errorStream))
                        {
                            serverMsg = serverMsg + reader.ReadToEnd();
                        }
                    }
                }
                catch (Exception errEx)
                {
                    serverMsg = serverMsg + "Błąd podczas odczytywania szczegółów: " + errEx.Message;
                }
                finally
                {
                    // The finally builds ErrMsg whether or not the server's error body could be
                    // read.
                    this.ErrMsg = ex.Message + serverMsg;
                }
            }
            catch (UriFormatException ex)
            {
                // This case covers a link that cannot be turned into a URI.
                ErrMsg = "Adres do pliku nie jest prawidłowy. Szczegóły: " + ex.Message;
            }
            catch (XmlException ex)
            {
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + ex.Message;
            }
            catch (Exception ex)
            {
                // Any other exception passes on its message unchanged.
                ErrMsg = ex.Message;
            }

            return result;
        }

        public bool GetKategorieXml(string _fileOut)
        {
            return GetXmlFile(_fileOut, linkKategorie);
        }

        public bool GetProduktyXml(string _fileOut)
        {
            return GetXmlFile(_fileOut, linkProdukty);
        }

        public bool GetStany(string _fileOut)
        {
            return GetXmlFile(_fileOut, linkStany);
        }
    }
}
