/*
 * Declares two root classes named products, one in MalyXML and one in DuzyXML, with the same
 * shape: repeated product children plus four attributes. Each one binds to the productsProduct
 * type of its own namespace. The online class in ProBikes2 reads two feed URLs from the registry
 * keys ProBikesDuzy2 and ProBikesStany2 and downloads either feed to a file with Chilkat. GetCheck
 * tests the connection by downloading the large feed into a temporary file that is then deleted.
 */
using Chilkat;
using ixraLio.Helpers;
using System;
using System.IO;
using System.IO.Compression;
using System.Net.Http.Headers;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ProBikes.MalyXML
{
    /// <summary>
    /// XmlRoot with an empty namespace makes the serializer expect a products root element that has
    /// no XML namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class products
    {

        private productsProduct[] productField;

        private decimal elmentsField;

        private int clientidField;

        private string langField;

        private string datetimeField;

        /// <summary>
        /// XmlElement without XmlArray means product elements repeat directly under the root, with
        /// no wrapper element around them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public productsProduct[] product
        {
            get
            {
                return this.productField;
            }
            set
            {
                this.productField = value;
            }
        }

        /// <summary>
        /// elments must appear with exactly this spelling, and its value must parse as an XML
        /// decimal with a dot separator, or deserialization fails.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal elments
        {
            get
            {
                return this.elmentsField;
            }
            set
            {
                this.elmentsField = value;
            }
        }

        /// <summary>
        /// clientid must parse as Int32, or deserialization fails.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int clientid
        {
            get
            {
                return this.clientidField;
            }
            set
            {
                this.clientidField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang
        {
            get
            {
                return this.langField;
            }
            set
            {
                this.langField = value;
            }
        }

        /// <summary>
        /// The datetime attribute is kept as raw text, and no date parsing happens here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string datetime
        {
            get
            {
                return this.datetimeField;
            }
            set
            {
                this.datetimeField = value;
            }
        }
    }

}

namespace ixraLio.objekty.online.ProBikes.DuzyXML
{
    /// <summary>
    /// Same shape as MalyXML.products. Keeping it in its own namespace makes product bind to
    /// DuzyXML.productsProduct.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class products
    {
        private productsProduct[] productField;

        private decimal elmentsField;

        private int clientidField;

        private string langField;

        private string datetimeField;

        [System.Xml.Serialization.XmlElementAttribute("product")]
        public productsProduct[] product
        {
            get
            {
                return this.productField;
            }
            set
            {
                this.productField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal elments
        {
            get
            {
                return this.elmentsField;
            }
            set
            {
                this.elmentsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int clientid
        {
            get
            {
                return this.clientidField;
            }
            set
            {
                this.clientidField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang
        {
            get
            {
                return this.langField;
            }
            set
            {
                this.langField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string datetime
        {
            get
            {
                return this.datetimeField;
            }
            set
            {
                this.datetimeField = value;
            }
        }
    }
}

namespace ixraLio.objekty.online.ProBikes2
{
    class online
    {
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        private string DuzyXML = string.Empty;
        private string MalyXML = string.Empty;

        /// <summary>
        /// Both URLs are read once here, and the app argument does not take part.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProBikesDuzy2", true, Conn);
            MalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProBikesStany2", true, Conn);
        }

        public bool GetProduktyDuzyXML(string _file)
        {
            return GetFileXML(_file, DuzyXML);
        }

        public bool GetProduktyStanyXML(string _file)
        {
            return GetFileXML(_file, MalyXML);
        }

        /// <summary>
        /// Returns Chilkat's Download result directly. ErrMsg changes only when an exception is
        /// caught, so after a plain false it still holds whatever an earlier call left there.
        /// </summary>
        public bool GetFileXML(string _file, string url)
        {
            try
            {
                Chilkat.Http http = new Chilkat.Http();

                if (ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE-PLACEHOLDER"))
                {
                    http.UrlDecode("utf-8");
                    http.FollowRedirects = true;
                    http.BasicAuth = true;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    http.UserAgent = webserwisy.UserAgent;

                    // Download writes the response body into the file at the given path.
                    bool success = http.Download(url, _file);
                    return success;
                }
                else
                    return false;



            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The temporary file comes from GetTempFileName. The File.Delete call is not guarded, so a
        /// failure to delete throws out of GetCheck even after a successful download.
        /// </summary>
        public bool GetCheck()
        {
            string temp = System.IO.Path.GetTempFileName();
            bool success = GetFileXML(temp, DuzyXML);
            File.Delete(temp);
            return success;
        }
    }
}
