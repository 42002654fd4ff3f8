/*
 * Downloads the Abro offer feed with Chilkat, authenticating with an API key header, and maps the
 * offer XML into offersO objects. The online class fetches both the feed URL and the key in its
 * constructor. GetFileAll saves the feed to a given path, and GetCheck downloads it to a temporary
 * file that is then deleted. AbroConnector separately deserializes a saved file and returns its
 * offers.
 */
using Chilkat;


using PhoneNumbers;

using System;
using System.Collections.Generic;
using System.Linq;


namespace ixraLio.objekty.online
{
    namespace Abro.DuzyXML
    {

        /// <summary>
        /// One offer. Name, category, description, attribute list and images come from child
        /// elements, while id, price, stock and multiplier are attributes of the offer element
        /// itself. All of them are kept as unparsed strings.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class offersO
        {

            private string nameField;

            private string catField;

            private string descField;

            private offersOA[] attrsField;

            private offersOImgs imgsField;

            private string idField;

            private string priceField;

            private string stockField;

            private string multiplierField;

            private bool multiplierFieldSpecified;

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
            /// The attrs element wraps repeated children named a, each read into an offersOA. An
            /// offer without attrs leaves this null rather than an empty array.
            /// </summary>
            [System.Xml.Serialization.XmlArrayItemAttribute("a", IsNullable = false)]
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

            /// <summary>
            /// These values are read from attributes on the offer tag itself. For example, an offer
            /// tag carrying price="9.99" gives price the text "9.99", not a number.
            /// </summary>
            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string multiplier
            {
                get
                {
                    return this.multiplierField;
                }
                set
                {
                    this.multiplierField = value;
                }
            }

            /// <summary>
            /// XmlSerializer pairs this flag with multiplier: it is set true when the attribute was
            /// present in the XML. When XML is written, the attribute is emitted only if the flag
            /// is true. XmlIgnore keeps the flag itself out of the XML.
            /// </summary>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool multiplierSpecified
            {
                get
                {
                    return this.multiplierFieldSpecified;
                }
                set
                {
                    this.multiplierFieldSpecified = value;
                }
            }
        }


        /// <summary>
        /// Image block of an offer: one main child element and a list of repeated i elements.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class offersOImgs
        {

            private offersOImgsMain mainField;

            private offersOImgsI[] iField;

            public offersOImgsMain main
            {
                get
                {
                    return this.mainField;
                }
                set
                {
                    this.mainField = value;
                }
            }

            /// <summary>
            /// With XmlElement and no wrapper, the i elements sit directly inside imgs and are
            /// collected in document order. If none are present, the array stays null.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("i")]
            public offersOImgsI[] i
            {
                get
                {
                    return this.iField;
                }
                set
                {
                    this.iField = value;
                }
            }
        }

    }
    namespace Abro
    {
        /// <summary>
        /// Converts a saved Abro feed file into its offers; it needs no download state.
        /// </summary>
        internal class AbroConnector
        {
            /// <summary>
            /// The offers in the deserialized root are copied into a new List in feed order.
            /// </summary>
            public System.Collections.Generic.List<DuzyXML.offersO> PrzetworzDuzyXML(string file)
            {
                //podajemy plik do metody transformującej, zwraca listę obiektów Produkt
                return ixraLio.Helpers.ConversionHelper.XMLToObject<ixraLio.objekty.online.Abro.DuzyXML.offers>(file).o.ToList();
            }
        }

        /// <summary>
        /// Download client for the Abro feed, holding the URL, the API key and the last error.
        /// </summary>
        internal class online
        {
            /// <summary>
            /// Both the URL and the API key are fetched once here, under the keys AbroLink and
            /// AbroKluczAPI, so a changed key needs a new instance.
            /// </summary>
            public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
            {
                link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AbroLink", true, Conn);
                authKey = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AbroKluczAPI", true, Conn);
            }
            string link = string.Empty;
            string authKey = string.Empty;
            /// <summary>
            /// Only this class can set ErrMsg; it keeps the last recorded failure.
            /// </summary>
            public string ErrMsg { get; private set; }

            /// <summary>
            /// Saves the configured feed to _file using the stored URL.
            /// </summary>
            public bool GetFileAll(string _file)
            {
                return GetFile(_file, link);
            }

            /// <summary>
            /// Downloads url to _file with the API key attached. Exceptions and a refused unlock
            /// become false plus an ErrMsg.
            /// </summary>
            public bool GetFile(string _file, string url)
            {
                try
                {
                    using (Http http = new Chilkat.Http())
                    {
                        if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                        {
                            // Routes the request through the system Internet Explorer proxy
                            // settings when any are configured.
                            http.UseIEProxy = true;
                            http.UserAgent = webserwisy.UserAgent;
                            // Cookies are kept in memory only and are sent and stored for this
                            // Http object. The object is disposed at the end of the using block,
                            // so no cookies survive between calls.
                            http.CookieDir = "memory";
                            http.SendCookies = true;
                            http.SaveCookies = true;
                            http.ConnectTimeout = 0;
                            http.ReadTimeout = 0;
                            // The API key travels as the X-Auth-Key request header on every
                            // download made through this GetFile.
                            http.SetRequestHeader("X-Auth-Key", authKey);

                            if (http.Download(url, _file))
                            {
                                return true;
                            }
                            // A failed download returns false here without writing ErrMsg.
                            return false;
                        }
                        ErrMsg = "Błąd Chilkat";
                        return false;
                    }
                }
                catch (Exception err)
                {
                    ErrMsg = err.Message;
                    return false;
                }
            }

            /// <summary>
            /// Probes the feed by downloading all of it to a temp file, deleting that file and
            /// returning whether the download worked.
            /// </summary>
            public bool GetCheck()
            {
                //pobranie pliku tymczasowego
                string _plik_tmp = System.IO.Path.GetTempFileName();

                var check = GetFile(_plik_tmp, link);

                System.IO.File.Delete(_plik_tmp);
                return check;
            }
        }
    }
}
