/*
 * Downloads the product and stock XML exports with the Chilkat HTTP client and turns the saved
 * files into lists of typed records with XmlSerializer. The Pobierz methods build query URLs from
 * URL-encoded credentials and options and pass them to the private Download, which writes the
 * response to a file and returns its success flag. The Przetworz methods open such a file and
 * deserialize it into one of three type sets: the older html layout, the offers product layout and
 * the offers stock layout. Downloading and parsing share only the file path, so a file must be
 * downloaded before it is parsed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Chilkat;
using ixraLio.objekty.online.Gatito.DuzyXML;
using ixraLio.objekty.online.Gatito.NowyDuzyXML;
using ixraLio.objekty.online.Gatito.StanyXML;
using System.ComponentModel;
using System.Web;
using System.IO;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Gatito {
    class GatitoConnector {

        /// <summary>
        /// Pobieranie produktów
        /// </summary>
        [System.Obsolete]
        public bool PobierzDuzyXML(string _file, BackgroundWorker bw = null) {
            return this.Download("https://gatito.pl/b2b/oferta.xml", _file);
        }
        /// <summary>
        /// Pobieranie produktów
        /// </summary>
        public bool PobierzDuzyXML(string email, string token, string currency, string lang, string _file, BackgroundWorker bw = null, int produktyDni = 0) {
            if (produktyDni > 0) {
                string A_ext = string.Format("&on_order={0}", produktyDni);
                // Built by appending to the full path, so data.xml gets the companion
                // data.xmlsecond.xml in the same folder.
                string _file2 = _file + "second.xml";

                if (this.Download(string.Format("https://gatito.pl/modules/exportxml/export.php?email={0}&token={1}&get=products&lang={2}&cy={3}", HttpUtility.UrlEncode(email), HttpUtility.UrlEncode(token), HttpUtility.UrlEncode(lang), HttpUtility.UrlEncode(currency)),
                   _file) &&
                   this.Download(string.Format("https://gatito.pl/modules/exportxml/export.php?email={0}&token={1}&get=products&lang={2}&cy={3}{4}", HttpUtility.UrlEncode(email), HttpUtility.UrlEncode(token), HttpUtility.UrlEncode(lang), HttpUtility.UrlEncode(currency), A_ext),
                   _file2)) {

                    // Both files are loaded only after both downloads succeeded; a malformed file
                    // throws here and the exception leaves this method.
                    XDocument x1 = XDocument.Load(_file);
                    XDocument x2 = XDocument.Load(_file2);
                    // Union merges the offer elements under the offers roots of both files. Element equality is by
                    // reference, so offers present in both files are not deduplicated.
                    var result = x1.Descendants("offers").Elements().Union(x2.Descendants("offers").Elements()).ToList();
                    // RemoveNodes clears the root of x1 before the merged set is added. Result is
                    // materialised before that, so x1's own offers are kept in the merged set.
                    // Reordering these steps can change what gets saved.
                    x1.Root.RemoveNodes();
                    x1.Root.Add(result);
                    // Overwrites _file with the merged document; RemoveNodes cleared only child
                    // nodes, so x1's root element and its attributes are kept.
                    x1.Save(_file);

                    // A companion file that cannot be deleted is ignored, because the merged
                    // result has already been saved.
                    try {
                        File.Delete(_file2);
                    } catch { }

                    return true;
                } else
                    return false;


            } else
                return this.Download(string.Format("https://gatito.pl/modules/exportxml/export.php?email={0}&token={1}&get=products&lang={2}&cy={3}", System.Web.HttpUtility.UrlEncode(email), System.Web.HttpUtility.UrlEncode(token), System.Web.HttpUtility.UrlEncode(lang), System.Web.HttpUtility.UrlEncode(currency)),
                _file);
        }

        /// <summary>
        /// Pobieranie stanów
        /// </summary>
        public bool PobierzStanyXML(string email, string token, string _file, BackgroundWorker bw = null) {
            // The stock export takes only the credentials; no currency or language is sent.
            return this.Download(string.Format("https://gatito.pl/modules/exportxml/export.php?email={0}&token={1}&get=stock",
                HttpUtility.UrlEncode(email), HttpUtility.UrlEncode(token)),
                _file);
        }
        /// <summary>
        /// Reads the older html layout; a missing body or products element leaves a null that makes
        /// this line throw instead of returning an empty list.
        /// </summary>
        public List<htmlBodyProduct> PrzetworzDuzyXML(string _file) {
            var serializer = new XmlSerializer(typeof(html));
            // FileMode.Open requires the file to exist; the stream is closed by the using block
            // once deserialization ends.
            using (var fs = new FileStream(_file, FileMode.Open)) {
                return ((html)serializer.Deserialize(fs)).body.products.ToList();
            }

        }
        /// <summary>
        /// Expects the offers root of the product export; a file with no o elements leaves the
        /// array null and ToList throws.
        /// </summary>
        public List<ixraLio.objekty.online.Gatito.NowyDuzyXML.offersO> PrzetworzNowyDuzyXML(string _file) {
            var serializer = new XmlSerializer(typeof(ixraLio.objekty.online.Gatito.NowyDuzyXML.offers));
            using (var fs = new FileStream(_file, FileMode.Open)) {
                return ((ixraLio.objekty.online.Gatito.NowyDuzyXML.offers)serializer.Deserialize(fs)).o.ToList();
            }

        }
        /// <summary>
        /// Same pattern for the stock export, with the StanyXML types chosen by full name because
        /// the class names match.
        /// </summary>
        public List<ixraLio.objekty.online.Gatito.StanyXML.offersO> PrzetworzStanyXML(string _file) {
            var serializer = new XmlSerializer(typeof(ixraLio.objekty.online.Gatito.StanyXML.offers));
            using (var fs = new FileStream(_file, FileMode.Open)) {
                return ((ixraLio.objekty.online.Gatito.StanyXML.offers)serializer.Deserialize(fs)).o.ToList();
            }
        }
        /// <summary>
        /// Creates a fresh client on each call and unlocks Chilkat first; a failed unlock returns
        /// false without sending any request.
        /// </summary>
        private bool Download(string url, string _file) {
            Chilkat.Http lHttp = new Http();
            // The first time you use Chilkat, call UnlockComponent to unlock the full product.
            bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER");

            if (true == success) {
                lHttp.UrlDecode("utf-8");
                lHttp.FollowRedirects = true;
                lHttp.BasicAuth = true;
                lHttp.UserAgent = webserwisy.UserAgent;
                // Chilkat's ReadTimeout is in seconds, so 240 lets a stalled transfer wait four
                // minutes before it gives up.
                lHttp.ReadTimeout = 240;
                return lHttp.Download(url, _file);
            }
            return false;
        }
    }

}
