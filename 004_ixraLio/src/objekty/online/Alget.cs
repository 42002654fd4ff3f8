/*
 * Downloads the Alget B2B product feed with Chilkat and maps each product into AlgetB2BProduct,
 * whose three net price tiers are parsed as decimals. The online class looks up the feed URL in
 * its constructor. GetProducts saves the feed to a path, and GetCheck downloads it to a temporary
 * file and deletes it. AlgetConnector deserializes a saved file into a product list.
 */
using Chilkat;

using ixraLio.objekty.online.Alget.DuzyXML;

using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online
{
    namespace Alget.DuzyXML
    {
        /// <summary>
        /// Product entry with text fields for EAN, SKU, name, producer, photo, description and
        /// quantity. Only the three net prices are typed as decimal.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class AlgetB2BProduct
        {

            private string eANField;

            private string sKUField;

            private string nameField;

            private string producerField;

            private string mainPhotoField;

            private string descriptionField;

            private string quantityField;

            /// <summary>
            /// Decimal members are converted while the XML is read, so XmlSerializer expects
            /// invariant format such as 12.50. A comma separator or an empty element makes the
            /// whole deserialization fail, while a missing element leaves 0.
            /// </summary>
            private decimal netPrice5Field;

            private decimal netPrice20Field;

            private decimal netPrice50Field;

            public string EAN
            {
                get
                {
                    return this.eANField;
                }
                set
                {
                    this.eANField = value;
                }
            }

            public string SKU
            {
                get
                {
                    return this.sKUField;
                }
                set
                {
                    this.sKUField = value;
                }
            }

            public string Name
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

            public string Producer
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

            public string MainPhoto
            {
                get
                {
                    return this.mainPhotoField;
                }
                set
                {
                    this.mainPhotoField = value;
                }
            }

            public string Description
            {
                get
                {
                    return this.descriptionField;
                }
                set
                {
                    this.descriptionField = value;
                }
            }

            /// <summary>
            /// Quantity stays text even though the prices are numeric, so callers parse it
            /// themselves.
            /// </summary>
            public string Quantity
            {
                get
                {
                    return this.quantityField;
                }
                set
                {
                    this.quantityField = value;
                }
            }

            public decimal NetPrice5
            {
                get
                {
                    return this.netPrice5Field;
                }
                set
                {
                    this.netPrice5Field = value;
                }
            }

            public decimal NetPrice20
            {
                get
                {
                    return this.netPrice20Field;
                }
                set
                {
                    this.netPrice20Field = value;
                }
            }

            public decimal NetPrice50
            {
                get
                {
                    return this.netPrice50Field;
                }
                set
                {
                    this.netPrice50Field = value;
                }
            }
        }
    }
    namespace Alget
    {
        internal class AlgetConnector
        {
            /// <summary>
            /// Copies the root's Product array into a new List in feed order.
            /// </summary>
            public List<AlgetB2BProduct> PrzetworzDuzyXML(string file)
            {
                //podajemy plik do metody transformującej, zwraca listę obiektów Produkt
                return ixraLio.Helpers.ConversionHelper.XMLToObject<ixraLio.objekty.online.Alget.DuzyXML.AlgetB2B>(file).Product.ToList();
            }
        }

        internal class online
        {
            /// <summary>
            /// The feed URL is fetched once, under the key AlgetDuzyXML; here the registry scope
            /// argument is named _soft.
            /// </summary>
            public online(string _soft, string app, string Conn, string idUstawienia)
            {
                link = rejestry.GetRejestry(idUstawienia, _soft, "AlgetDuzyXML", true, Conn);
            }

            private string link = string.Empty;
            /// <summary>
            /// Starts empty and changes only when GetFile catches an exception or a caller assigns
            /// it.
            /// </summary>
            private string errMsg = string.Empty;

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

            /// <summary>
            /// Saves the configured feed to _file via GetFile.
            /// </summary>
            public bool GetProducts(string _file)
            {
                return GetFile(_file, link);
            }

            /// <summary>
            /// Returns Download's result directly. Only exceptions write ErrMsg, so a refused
            /// unlock or a failed download yields false with the message left as it was.
            /// </summary>
            public bool GetFile(string _file, string _url)
            {
                try
                {
                    Chilkat.Http http = new Chilkat.Http();
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {
                        http.UrlDecode("utf-8");
                        // Redirect responses are followed, so a feed URL pointing to a moved
                        // location still downloads.
                        http.FollowRedirects = true;
                        // Enables HTTP Basic authentication for the request; no login or password
                        // is set in this method.
                        http.BasicAuth = true;
                        http.ConnectTimeout = 0;
                        http.ReadTimeout = 0;
                        // Uses the shared user agent string from webserwisy, as the Abro and Alan
                        // clients do.
                        http.UserAgent = webserwisy.UserAgent;
                        return http.Download(_url, _file);
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    ErrMsg = ex.Message;
                    return false;
                }
            }

            /// <summary>
            /// Downloads the whole feed to a temp file, deletes it and returns whether the download
            /// succeeded. GetFile catches all exceptions, so the delete always runs.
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
