/*
 * Downloads the Alan product feed with Chilkat and maps its offers into offersO objects. The
 * online class reads the feed URL once in its constructor. GetDuzyXML saves the feed to a given
 * path. GetCheck, only when a URL is configured, downloads the feed to a temporary file and
 * deletes it. Here GetFile is private and clears the error message after a successful download.
 * AlanConnector parses a saved file separately.
 */
using Chilkat;

using ixraLio.objekty.online.Alan.DuzyXML;

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online
{
    namespace Alan.DuzyXML
    {
        /// <summary>
        /// One offer. Category, name, images, description and attributes are child elements, while
        /// id, url, price, avail, weight, stock and basket are attributes of the offer tag. Every
        /// value stays an unparsed string.
        /// </summary>
        [XmlTypeAttribute(AnonymousType = true)]
        [SerializableAttribute()]
        [DesignerCategoryAttribute("code")]
        public class offersO
        {

            private string catField;

            private offersOImgs imgsField;

            private string descField;

            private offersOA[] attrsField;

            private string idField;

            private string urlField;

            private string priceField;

            private string availField;

            private string weightField;

            private string stockField;

            private string basketField;

            private string nameField;

            public string cat
            {
                get
                {
                    return this.catField;
                }
                set
                {
                    this.catField = value;
                }
            }

            public string name
            {
                get
                {
                    return this.nameField;
                }
                set
                {
                    this.nameField = value;
                }
            }

            public offersOImgs imgs
            {
                get
                {
                    return this.imgsField;
                }
                set
                {
                    this.imgsField = value;
                }
            }

            public string desc
            {
                get
                {
                    return this.descField;
                }
                set
                {
                    this.descField = value;
                }
            }

            /// <summary>
            /// Repeated a children inside the attrs wrapper are read into offersOA items; a missing
            /// wrapper leaves the property null.
            /// </summary>
            [XmlArrayItemAttribute("a", IsNullable = false)]
            public offersOA[] attrs
            {
                get
                {
                    return this.attrsField;
                }
                set
                {
                    this.attrsField = value;
                }
            }

            [XmlAttributeAttribute()]
            public string id
            {
                get
                {
                    return this.idField;
                }
                set
                {
                    this.idField = value;
                }
            }

            [XmlAttributeAttribute()]
            public string url
            {
                get
                {
                    return this.urlField;
                }
                set
                {
                    this.urlField = value;
                }
            }

            [XmlAttributeAttribute()]
            public string price
            {
                get
                {
                    return this.priceField;
                }
                set
                {
                    this.priceField = value;
                }
            }

            [XmlAttributeAttribute()]
            public string avail
            {
                get
                {
                    return this.availField;
                }
                set
                {
                    this.availField = value;
                }
            }

            [XmlAttributeAttribute()]
            public string weight
            {
                get
                {
                    return this.weightField;
                }
                set
                {
                    this.weightField = value;
                }
            }

            [XmlAttributeAttribute()]
            public string stock
            {
                get
                {
                    return this.stockField;
                }
                set
                {
                    this.stockField = value;
                }
            }

            [XmlAttributeAttribute()]
            public string basket
            {
                get
                {
                    return this.basketField;
                }
                set
                {
                    this.basketField = value;
                }
            }
        }
    }
    namespace Alan
    {
        /// <summary>
        /// Parses a saved Alan feed; it shares nothing with the download class.
        /// </summary>
        internal class AlanConnector
        {
            /// <summary>
            /// The root's offer array is copied into a new List in feed order.
            /// </summary>
            public System.Collections.Generic.List<offersO> PrzetworzDuzyXML(string file)
            {
                //podajemy plik do metody transformującej, zwraca listę obiektów Produkt
                return ixraLio.Helpers.ConversionHelper.XMLToObject<ixraLio.objekty.online.Alan.DuzyXML.offers>(file).o.ToList();
            }
        }
        /// <summary>
        /// Download client for the Alan feed, keeping the URL and the last error message between
        /// calls.
        /// </summary>
        internal class online
        {
            /// <summary>
            /// Holds the feed URL, not XML content. It stays empty when the setting is empty, which
            /// GetCheck tests before any network use.
            /// </summary>
            private string DuzyXML = string.Empty;
            private string errMsg;
            /// <summary>
            /// The public setter lets callers reset the message between runs.
            /// </summary>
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
            public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
            {
                // The URL is fetched once, under the key AlanDuzyXML.
                DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AlanDuzyXML", true, Conn);
            }

            /// <summary>
            /// Saves the configured feed to _file; the result and error text come from GetFile.
            /// </summary>
            public bool GetDuzyXML(string _file)
            {
                return GetFile(_file, DuzyXML);
            }

            /// <summary>
            /// Returns through a single exit via status. Every branch sets both status and errMsg,
            /// so after any call errMsg reflects that call and is empty on success.
            /// </summary>
            private bool GetFile(string _file, string url)
            {
                bool status = false;
                Http http;
                try
                {
                    http = new Chilkat.Http();
                    // If the component is not unlocked, the download is skipped and a fixed
                    // Chilkat error message is set.
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {
                        HttpRequest req = new HttpRequest();
                        //to się wyśle za każdym razem
                        http.UserAgent = webserwisy.UserAgent;
                        // Cookies live only in memory for this Http object, which is created anew
                        // on each call, so no cookies carry over between downloads.
                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;

                        // Download writes the response body to _file. A failure records a fixed
                        // Polish message rather than Chilkat's LastErrorText.
                        if (http.Download(url, _file))
                        {
                            errMsg = "";
                            status = true;
                        }
                        else
                        {
                            errMsg = "Błąd podczas pobierania pliku";
                            status = false;
                        }

                    }
                    else
                    {
                        status = false;
                        errMsg = "Błąd komponentu Chilkat.";
                    }
                }
                catch (Exception err)
                {
                    // Any exception becomes its message and a false result, so callers never see
                    // an exception from this method.
                    errMsg = err.Message;
                    status = false;
                }
                finally
                {
                    // Runs on every path, dropping the local reference before the method returns.
                    http = null;
                }
                return status;
            }

            /// <summary>
            /// Returns false straight away, with errMsg unchanged, when no URL is configured.
            /// Otherwise it downloads the full feed to a temp file and discards it.
            /// </summary>
            public bool GetCheck()
            {
                bool _check = false;
                if (!string.IsNullOrWhiteSpace(DuzyXML))
                {
                    //pobranie pliku tymczasowego
                    string _plik_tmp = Path.GetTempFileName();

                    // GetFile catches all exceptions, so the temp file created above is always
                    // deleted next.
                    _check = GetFile(_plik_tmp, DuzyXML);

                    File.Delete(_plik_tmp);
                }
                return _check;
            }
        }
    }
}
