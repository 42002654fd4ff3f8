/*
 * Downloads the supplier's large product XML over HTTP with Chilkat and reads it back into typed
 * products. online gets the feed URL from the settings registry, GetDuzyXML saves the feed to a
 * file, and GetCheck tests the link with a temporary file. KoliberConnector then deserializes a
 * saved file into a list of produktyProdukt records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Koliber  {
    class KoliberConnector {
        /// <summary>
        /// Opens the existing file, deserializes it as produkty with XmlSerializer and returns its
        /// products as a list. A missing file, malformed XML, or a document with no produkt element
        /// (which leaves the array null) ends in an exception.
        /// </summary>
        public List<DuzyXML.produktyProdukt> PrzetworzProduktyDuzy(string _file) {
            var xs = new XmlSerializer(typeof(DuzyXML.produkty));
            using (var sr = new FileStream(_file, FileMode.Open)) {
                var produkty = (DuzyXML.produkty)xs.Deserialize(sr);
                return produkty.produkt.ToList();
            }
        }
    }
    public class online {
        string url = string.Empty;
        string errMsg = string.Empty;
        public string ErrMsg { get { return errMsg; } }
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) {
            url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "UrlKoliber", true, Conn);
        }
        public Boolean GetDuzyXML(string _fileOut) {
            Boolean Tmp = true;
            Chilkat.Http hc;
            try {
                hc = new Chilkat.Http();
                Boolean success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success != true) {
                    Tmp = true;
                    errMsg = string.Empty;
                }
                else {
                    hc.UserAgent = webserwisy.UserAgent;
                    // Cookies are held in memory and are both sent and saved, so cookies received
                    // during the download are returned on later requests of this Http object.
                    hc.CookieDir = "memory";
                    hc.SendCookies = true;
                    hc.SaveCookies = true;
                    // Download writes the response body straight to _fileOut and returns false on
                    // failure; in that case LastErrorText becomes the message.
                    Boolean pobrane=hc.Download(url, _fileOut);
                    if (pobrane) {
                        Tmp = true;
                        errMsg = string.Empty;
                    }
                    else {
                        Tmp = false;
                        errMsg = hc.LastErrorText;
                    }
                }
            }
            catch (Exception e1) {
                errMsg = e1.Message;
                Tmp = false;
            }
            finally { hc = null; }
            return Tmp;
        }
        /// <summary>
        /// Downloads the feed to a new temporary file as a connection test; the file is deleted
        /// afterwards.
        /// </summary>
        public Boolean GetCheck() {
            string WorkFolder = System.IO.Path.GetTempFileName();

            try {
                return GetDuzyXML(WorkFolder);
            }
            finally {
                try { File.Delete(WorkFolder); }
                catch (IOException) { }
            }
        }
    }
}
