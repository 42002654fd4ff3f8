/*
 * Fetches a supplier's product XML with Chilkat HTTP from a link kept in the settings registry,
 * and turns a saved copy into a list of products. GetProduktyXML and GetCheck both go through
 * GetFile, which turns every failure into a false result with the reason in errMsg.
 */
using Chilkat;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Aquario
{
    class AquarioConnector
    {
        /// <summary>
        /// Reads the file through XmlSerializer with aquario as the root type and copies its
        /// produkty collection into a new list; file and XML errors are not caught here.
        /// </summary>
        public List<DuzyXML.aquarioProdukt> PrzetworzProduktyDuzyXML(string _file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DuzyXML.aquario));
            using (FileStream stream = new FileStream(_file, FileMode.Open))
            {
                DuzyXML.aquario produkty = (DuzyXML.aquario)serializer.Deserialize(stream);

                return produkty.produkty.ToList();
            }
        }
    }

    class online
    {
        private string UrlDuzyXML { get; set; }

        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
        }

        private string errMsg = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            UrlDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AquarioLink", true, Conn);
        }

        public bool GetFile(string _file, string link)
        {
            string url = link;

            try
            {
                using (Http http = new Chilkat.Http())
                {
                    // The component is unlocked on every call before any request; if that fails,
                    // nothing is downloaded.
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success != true)
                    {
                        this.errMsg = "Błąd Chilkat";
                        return false;
                    }

                    http.UrlDecode("utf-8");
                    // Redirects are followed and the machine's Internet Explorer proxy settings
                    // are used, so a link that answers with a redirect still yields the final
                    // file.
                    http.FollowRedirects = true;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    http.UseIEProxy = true;
                    http.UserAgent = webserwisy.UserAgent;

                    // Download a file (can be any type, not just .htm)
                    success = http.Download(url, _file);
                    if (success != true)
                    {
                        this.errMsg = "Błąd w przy pobieraniu. Opis : " + http.LastStatusText;
                        return false;
                    }

                    return true;
                }
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
        }

        //duży XML
        public bool GetProduktyXML(string _file)
        {
            return GetFile(_file, UrlDuzyXML);
        }

        //test
        public bool GetCheck()
        {
            // GetTempFileName creates an empty file that the download overwrites. The file is
            // deleted whatever the result, and true only means the download worked, not that the
            // XML parses.
            string tempfile = Path.GetTempFileName();
            bool ret = GetProduktyXML(tempfile);
            File.Delete(tempfile);

            return ret;
        }
    }
}
