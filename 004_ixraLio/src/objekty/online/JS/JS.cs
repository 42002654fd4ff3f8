/*
 * Fetches two XML feeds over HTTP and reads saved copies of them back as objects. The online
 * constructor loads three settings through rejestry.GetRejestry. GetDuzyXML and GetMalyXML each
 * create a new Chilkat Http object, request a feed URL with a key appended, parse the reply with
 * XmlDocument and save it to the given path. Each returns a bool and leaves the reason for a
 * failure in ErrMsg. JSConnector deserializes a saved file into the DuzyXML or MalyXML classes and
 * returns its product list.
 */
using Chilkat;
using ixraLio.objekty.online.JS.DuzyXML;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.JS
{
    internal class JSConnector
    {
        /// <summary>
        /// Deserializes the whole file at once. A root element or namespace that does not match
        /// DuzyXML.root makes Deserialize throw InvalidOperationException. A document without an
        /// articles wrapper leaves articles null, so ToList throws ArgumentNullException.
        /// Exceptions are not caught here.
        /// </summary>
        public List<rootArticle> PrzetworzProduktyDuzy(string _file)
        {
            XmlSerializer ser = new XmlSerializer(typeof(DuzyXML.root));
            using (var fs = new FileStream(_file, FileMode.Open))
            {
                return ((DuzyXML.root)ser.Deserialize(fs)).articles.ToList();
            }
        }

        /// <summary>
        /// Follows the same path as PrzetworzProduktyDuzy, but the PRODUKT elements sit directly
        /// under ROOT without a wrapper.
        /// </summary>
        public List<MalyXML.ROOTPRODUKT> PrzetworzProduktyMaly(string _file)
        {
            XmlSerializer ser = new XmlSerializer(typeof(MalyXML.ROOT));
            using (var fs = new FileStream(_file, FileMode.Open))
            {
                return ((MalyXML.ROOT)ser.Deserialize(fs)).PRODUKT.ToList();
            }
        }
    }

    public class online
    {

        private const string url = "https://js.com.pl/download/daneJS.xml?key=";
        private const string urlNowy = "https://www.js.com.pl/xml?key=";
        private const string urlStany = "https://js.com.pl/download/stanyJS.xml?key=";

        public string ErrMsg { get { return errMsg; } }

        private string login = string.Empty;
        private string keySmall = string.Empty;
        private string errMsg = string.Empty;
        /// <summary>
        /// Chooses the base URL used by GetDuzyXML and which download GetCheck runs; the appended
        /// key is login either way.
        /// </summary>
        private bool nowyPlik = false;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KeyJS", true, Conn);
            // Only the exact text True turns the flag on; true, TRUE or 1 all leave it false.
            nowyPlik = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NowyJS", true, Conn) == "True" ? true : false;
            keySmall = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KeySmallJS", true, Conn);
        }

        public bool GetDuzyXML(string _fileOut)
        {
            bool result = true;
            Http objHttp = null;
            try
            {
                objHttp = new Http();
                bool success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                if (success)
                {
                    objHttp.UserAgent = webserwisy.UserAgent;
                    // Cookies are kept in memory and resent only within this Http object; since
                    // each call creates a new one, no cookie carries over between downloads.
                    objHttp.CookieDir = "memory";
                    objHttp.SendCookies = true;
                    objHttp.SaveCookies = true;
                    objHttp.UseIEProxy = true;

                    // With nowyPlik set the request goes to urlNowy, otherwise to url. The KeyJS
                    // value follows key= in both cases, so an empty setting sends key= with no
                    // value.
                    string html = objHttp.QuickGetStr(string.Format("{0}{1}", nowyPlik ? urlNowy : url, login));
                    if (objHttp.LastStatus == 200)
                    {
                        XmlDocument doc = new XmlDocument();
                        // LoadXml throws XmlException on a reply that is not well-formed, and the
                        // catch below turns it into errMsg, so nothing is saved. A good reply is
                        // written by Save, which replaces any existing file at _fileOut.
                        doc.LoadXml(zleZnaki.XmlString(html));
                        doc.Save(_fileOut);
                        result = true;
                        errMsg = string.Empty;
                    }
                    else
                    {
                        result = false;
                        errMsg = "Serwer zwrócił błąd: " + objHttp.LastStatus.ToString();
                    }
                }
                else
                {
                    // If the unlock fails, nothing is written and the method reports failure.
                    result = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                result = false;
            }
            finally
            {
                objHttp = null;
            }
            return result;

        }
        public bool GetMalyXML(string _fileOut)
        {
            bool result = true;
            Http objHttp = null;
            try
            {
                objHttp = new Http();
                bool success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                if (success)
                {
                    objHttp.UseIEProxy = true;
                    objHttp.UserAgent = webserwisy.UserAgent;
                    objHttp.CookieDir = "memory";
                    objHttp.SendCookies = true;
                    objHttp.SaveCookies = true;
                    // Always requests the stock feed with keySmall from the KeySmallJS setting,
                    // whatever nowyPlik holds.
                    string html = objHttp.QuickGetStr(string.Format("{0}{1}", urlStany, keySmall));
                    if (objHttp.LastStatus == 200)
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(zleZnaki.XmlString(html));
                        doc.Save(_fileOut);
                        result = true;
                        errMsg = string.Empty;
                    }
                    else
                    {
                        result = false;
                        errMsg = "Serwer zwrócił błąd: " + objHttp.LastStatus.ToString();
                    }
                }
                else
                {
                    result = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                result = false;
            }
            finally
            {
                objHttp = null;
            }
            return result;
        }

        /// <summary>
        /// Checks only the feed selected by NowyJS, using a temp file that is deleted
        /// afterwards.
        /// </summary>
        public bool GetCheck()
        {
            string path = Path.GetTempFileName();
            bool result = false;
            if (nowyPlik)
            {
                result = GetDuzyXML(path);
            }
            else
            {
                result = GetMalyXML(path);
            }
            // Only an IOException from the delete is ignored; any other exception, such as denied
            // access, still reaches the caller.
            try { File.Delete(path); }
            catch (IOException) { }
            return result;

        }
    }
}
