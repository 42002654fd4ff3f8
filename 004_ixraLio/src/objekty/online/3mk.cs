/*
 * Downloads a 3mk product feed over HTTP with Chilkat and maps its XML into ProductsProduct
 * objects. The online class reads its feed URL once in the constructor, and every download reuses
 * it. GetProducts saves the feed to a path the caller gives, while GetCheck downloads to a
 * throwaway temp file, deletes it and reports only whether the download succeeded. Failures come
 * back through the ErrMsg property rather than as exceptions. TrzyMKConnector is the separate
 * parsing step: it hands a downloaded file to the shared XML conversion helper and returns the
 * product list.
 */
using Chilkat;

using ixraLio.objekty.online.TrzyMK.DuzyXML;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace ixraLio.objekty.online
{
    namespace TrzyMK.DuzyXML
    {
        /// <summary>
        /// XML serialization shape for one product entry of the feed. AnonymousType marks it as
        /// defined inline under its parent element rather than as a named schema type. Every value,
        /// including stock, prices and dimensions, is kept as a string, so nothing is parsed or
        /// validated when the XML is read. Consumers must convert the values and handle empty or
        /// malformed numbers themselves.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class ProductsProduct
        {

            /// <summary>
            /// Backing fields for the properties below. Each property just reads or writes its
            /// field, so no value is trimmed or converted.
            /// </summary>
            private string skuField;

            private string eanField;

            private string nameField;

            private string stock_prodField;

            private string stock_mwgField;

            private string producttypeField;

            private string recipeField;

            private string descriptionpl_PLField;

            private string enabledField;

            private string mainproductphotoField;

            private string pricelist_PLNField;

            private string srp_plnField;

            private string widthField;

            private string lengthField;

            private string weightField;

            private string codeCNField;

            private string yT_Link_1Field;

            private string yT_Link_2Field;

            private string yT_Link_3Field;

            private string yT_Link_4Field;

            private string yT_Link_5Field;

            private string yT_Link_ENG_1Field;

            private string yT_Link_ENG_2Field;

            private string yT_Link_ENG_3Field;

            private string yT_Link_ENG_4Field;

            private string yT_Link_ENG_5Field;

            private string gIF_1Field;

            private string gIF_2Field;

            private string gIF_3Field;

            private string producerField;

            private string creationdateField;

            public string sku
            {
                get
                {
                    return this.skuField;
                }
                set
                {
                    this.skuField = value;
                }
            }

            public string ean
            {
                get
                {
                    return this.eanField;
                }
                set
                {
                    this.eanField = value;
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

            /// <summary>
            /// Stock values stay as text, e.g. "12" or an empty string, so a caller summing stock
            /// must parse them first.
            /// </summary>
            public string stock_prod
            {
                get
                {
                    return this.stock_prodField;
                }
                set
                {
                    this.stock_prodField = value;
                }
            }

            public string stock_mwg
            {
                get
                {
                    return this.stock_mwgField;
                }
                set
                {
                    this.stock_mwgField = value;
                }
            }

            /// <summary>
            /// The feed's element name contains a hyphen, which a C# identifier cannot, so
            /// XmlElement maps product-type onto this property. Properties without the attribute
            /// must match their element name exactly, including case.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("product-type")]
            public string producttype
            {
                get
                {
                    return this.producttypeField;
                }
                set
                {
                    this.producttypeField = value;
                }
            }

            public string recipe
            {
                get
                {
                    return this.recipeField;
                }
                set
                {
                    this.recipeField = value;
                }
            }

            /// <summary>
            /// Same renaming as above, here for the Polish description element description-pl_PL.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("description-pl_PL")]
            public string descriptionpl_PL
            {
                get
                {
                    return this.descriptionpl_PLField;
                }
                set
                {
                    this.descriptionpl_PLField = value;
                }
            }

            public string enabled
            {
                get
                {
                    return this.enabledField;
                }
                set
                {
                    this.enabledField = value;
                }
            }

            /// <summary>
            /// Maps main-product-photo; the value is stored as read, with no check.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("main-product-photo")]
            public string mainproductphoto
            {
                get
                {
                    return this.mainproductphotoField;
                }
                set
                {
                    this.mainproductphotoField = value;
                }
            }

            /// <summary>
            /// List price and suggested retail price both stay as text. Their decimal separators
            /// are whatever the feed uses, since nothing here normalizes them, so parsing needs an
            /// explicit culture choice.
            /// </summary>
            public string pricelist_PLN
            {
                get
                {
                    return this.pricelist_PLNField;
                }
                set
                {
                    this.pricelist_PLNField = value;
                }
            }

            public string srp_pln
            {
                get
                {
                    return this.srp_plnField;
                }
                set
                {
                    this.srp_plnField = value;
                }
            }

            public string width
            {
                get
                {
                    return this.widthField;
                }
                set
                {
                    this.widthField = value;
                }
            }

            public string length
            {
                get
                {
                    return this.lengthField;
                }
                set
                {
                    this.lengthField = value;
                }
            }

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

            public string codeCN
            {
                get
                {
                    return this.codeCNField;
                }
                set
                {
                    this.codeCNField = value;
                }
            }

            /// <summary>
            /// YT_Link_1 to YT_Link_5 and the ENG variants bind to elements spelled with the
            /// capital YT prefix, because element matching is case-sensitive. An absent element
            /// leaves the property null.
            /// </summary>
            public string YT_Link_1
            {
                get
                {
                    return this.yT_Link_1Field;
                }
                set
                {
                    this.yT_Link_1Field = value;
                }
            }

            public string YT_Link_2
            {
                get
                {
                    return this.yT_Link_2Field;
                }
                set
                {
                    this.yT_Link_2Field = value;
                }
            }

            public string YT_Link_3
            {
                get
                {
                    return this.yT_Link_3Field;
                }
                set
                {
                    this.yT_Link_3Field = value;
                }
            }

            public string YT_Link_4
            {
                get
                {
                    return this.yT_Link_4Field;
                }
                set
                {
                    this.yT_Link_4Field = value;
                }
            }

            public string YT_Link_5
            {
                get
                {
                    return this.yT_Link_5Field;
                }
                set
                {
                    this.yT_Link_5Field = value;
                }
            }

            public string YT_Link_ENG_1
            {
                get
                {
                    return this.yT_Link_ENG_1Field;
                }
                set
                {
                    this.yT_Link_ENG_1Field = value;
                }
            }

            public string YT_Link_ENG_2
            {
                get
                {
                    return this.yT_Link_ENG_2Field;
                }
                set
                {
                    this.yT_Link_ENG_2Field = value;
                }
            }

            public string YT_Link_ENG_3
            {
                get
                {
                    return this.yT_Link_ENG_3Field;
                }
                set
                {
                    this.yT_Link_ENG_3Field = value;
                }
            }

            public string YT_Link_ENG_4
            {
                get
                {
                    return this.yT_Link_ENG_4Field;
                }
                set
                {
                    this.yT_Link_ENG_4Field = value;
                }
            }

            public string YT_Link_ENG_5
            {
                get
                {
                    return this.yT_Link_ENG_5Field;
                }
                set
                {
                    this.yT_Link_ENG_5Field = value;
                }
            }

            /// <summary>
            /// GIF_1 to GIF_3 likewise bind by exact, capitalized element names.
            /// </summary>
            public string GIF_1
            {
                get
                {
                    return this.gIF_1Field;
                }
                set
                {
                    this.gIF_1Field = value;
                }
            }

            public string GIF_2
            {
                get
                {
                    return this.gIF_2Field;
                }
                set
                {
                    this.gIF_2Field = value;
                }
            }

            public string GIF_3
            {
                get
                {
                    return this.gIF_3Field;
                }
                set
                {
                    this.gIF_3Field = value;
                }
            }

            public string producer
            {
                get
                {
                    return this.producerField;
                }
                set
                {
                    this.producerField = value;
                }
            }

            /// <summary>
            /// Maps creation-date as plain text. No date parsing happens here, so any date format
            /// in the feed is accepted.
            /// </summary>
            [System.Xml.Serialization.XmlElementAttribute("creation-date")]
            public string creationdate
            {
                get
                {
                    return this.creationdateField;
                }
                set
                {
                    this.creationdateField = value;
                }
            }
        }
    }

    namespace TrzyMK
    {
        /// <summary>
        /// Converts a saved 3mk feed into products. It shares no state with the download class, so
        /// the download must have finished before this is called.
        /// </summary>
        public class TrzyMKConnector
        {
            /// <summary>
            /// The deserialized root's Product array is copied into a new List, so the caller may
            /// add or remove items without touching the root object.
            /// </summary>
            public List<ProductsProduct> PrzetworzDuzyXML(string file)
            {
                //podajemy plik do metody transformującej, zwraca listę obiektów Produkt
                return ixraLio.Helpers.ConversionHelper.XMLToObject<ixraLio.objekty.online.TrzyMK.DuzyXML.Products>(file).Product.ToList();
            }
        }

        /// <summary>
        /// Download client for the 3mk feed. One instance holds the feed URL and the last error
        /// message, so concurrent calls on one instance overwrite each other's message.
        /// </summary>
        public class online
        {
            /// <summary>
            /// The feed URL is fetched once, under the key 3mkLinkXML, with idUstawienia, the login
            /// registry argument and Conn. A later change to that setting needs a new instance.
            /// </summary>
            public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
            {
                link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "3mkLinkXML", true, Conn);
            }
            /// <summary>
            /// The field initializer runs before the constructor body, so this empty default is
            /// always replaced by the registry value.
            /// </summary>
            private string link = string.Empty;
            /// <summary>
            /// Holds the message of the most recent failure. A successful call does not clear it,
            /// so it is meaningful only after a call has returned false.
            /// </summary>
            public string ErrMsg { get; set; }

            /// <summary>
            /// Downloads _link into the local path _file and returns true on success. Every failure
            /// path sets ErrMsg and returns false instead of throwing.
            /// </summary>
            public bool GetFile(string _file, string _link)
            {
                try
                {
                    using (Chilkat.Http http = new Chilkat.Http())
                    {
                        // The Chilkat component must be unlocked before use. If the unlock is
                        // refused, a generic error is reported without contacting the server.
                        if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                        {
                            // Both timeouts are in seconds, so a stalled connection or read gives
                            // up after 30 seconds and surfaces as a failed download.
                            http.ConnectTimeout = 30;
                            http.ReadTimeout = 30;
                            // Download writes the response body to the file at _file.
                            if (http.Download(_link, _file))
                            {
                                return true;
                            }
                            else
                            {
                                // LastErrorText is Chilkat's detailed log of the failed attempt,
                                // which can be long and span several lines.
                                ErrMsg = http.LastErrorText;
                                return false;
                            }
                        }
                        else
                        {
                            ErrMsg = "Błąd Chilkat";
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from creating or using the Http object are also turned into a
                    // false result, with their message in ErrMsg.
                    ErrMsg = ex.Message;
                    return false;
                }
            }


            /// <summary>
            /// Saves the configured feed to _file; the result and ErrMsg follow GetFile.
            /// </summary>
            public bool GetProducts(string _file)
            {
                return GetFile(_file, link);
            }

            /// <summary>
            /// Connectivity check that performs a full download of the feed and then discards the
            /// data. It costs as much time and bandwidth as a real fetch.
            /// </summary>
            public bool GetCheck()
            {
                //pobranie pliku tymczasowego
                string _plik_tmp = Path.GetTempFileName();

                // GetFile never throws, so the delete below runs whatever the outcome.
                var check = GetFile(_plik_tmp, link);

                // Removes the temp file created by GetTempFileName, which exists even when the
                // download failed.
                File.Delete(_plik_tmp);
                return check;
            }
        }
    }
}
