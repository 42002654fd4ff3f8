/*
 * Downloads one configured XML feed through Chilkat's Http after unlocking the component. It also
 * defines the classes that XmlSerializer maps onto the feed's catalogue layout. The data path is
 * GetXml to a file, then ZoomnJoyConnector.PrzetworzDuzyXML, which hands that file to
 * ConversionHelper.XMLToObject to get a yml_catalog tree. That tree holds a shop with name,
 * company and url plus lists of currencies, categories and offers. GetCheck runs the download into
 * a temp file and deletes it.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ixraLio.Helpers;
using ixraLio.objekty.online;

namespace ixraLio.objekty.online.ZoomnJoy
{
    public class online
    {
        string linkXml;

        /// <summary>
        /// Set only on failure, with Chilkat's error text, a fixed unlock message or an exception
        /// message.
        /// </summary>
        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            linkXml = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ZoomnJoyUrl", true, Conn);
        }

        /// <summary>
        /// Both outcomes return from inside the using block, so the Http object is disposed either
        /// way, and retVal is only reached through the catch. A failed unlock returns false before
        /// any request is made.
        /// </summary>
        public bool GetXml(string _file)
        {
            var retVal = true;
            try
            {
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    // The component must unlock before Download is tried. If it does not, ErrMsg
                    // gets a fixed message rather than Chilkat's own error text.
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {
                        if (http.Download(linkXml, _file) == true)
                        {
                            return true;
                        }
                        else
                        {
                            // LastErrorText is Chilkat's detailed log of the failed call, copied
                            // so callers can show it.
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
                ErrMsg = ex.Message;
                retVal = false;
            }
            return retVal;
        }

        public bool GetCheck()
        {
            // GetXml catches its own exceptions, so the Delete after it always runs.
            var tmpFile = System.IO.Path.GetTempFileName();
            var result = GetXml(tmpFile);
            System.IO.File.Delete(tmpFile);
            return result;
        }
    }

    /// <summary>
    /// Holds no state. It passes file through unchanged to ConversionHelper.XMLToObject, with
    /// yml_catalog as the target type.
    /// </summary>
    class ZoomnJoyConnector
    {
        public DuzyXML.yml_catalog PrzetworzDuzyXML(string file)
        {
            return ConversionHelper.XMLToObject<DuzyXML.yml_catalog>(file);
        }
    }
}

namespace ixraLio.objekty.online.ZoomnJoy.DuzyXML
{
    /// <summary>
    /// Maps the root element yml_catalog, with an empty namespace, to a shop child element and a
    /// date attribute. IsNullable = false means XmlSerializer writes no nil marker for a null root.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class yml_catalog
    {

        private yml_catalogShop shopField;

        private string dateField;

        public yml_catalogShop shop
        {
            get
            {
                return this.shopField;
            }
            set
            {
                this.shopField = value;
            }
        }

        /// <summary>
        /// Kept as a plain string, so no date format is checked or parsed when the feed is read.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }
    }

    /// <summary>
    /// AnonymousType with no XmlRoot means this type is used only as the content of the shop
    /// element. Its string members map to child elements of the same names, and its three lists are
    /// wrapped collections.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class yml_catalogShop
    {

        private string nameField;

        private string companyField;

        private string urlField;

        private System.Collections.Generic.List<yml_catalogShopCurrency> currenciesField;

        private System.Collections.Generic.List<yml_catalogShopCategory> categoriesField;

        private System.Collections.Generic.List<yml_catalogShopOffer> offersField;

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

        public string company
        {
            get
            {
                return this.companyField;
            }
            set
            {
                this.companyField = value;
            }
        }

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

        /// <summary>
        /// XmlArrayItem makes currencies a wrapper element whose children are named currency, each
        /// read into one yml_catalogShopCurrency. IsNullable = false means null list items are not
        /// written with nil markers.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("currency", IsNullable = false)]
        public System.Collections.Generic.List<yml_catalogShopCurrency> currencies
        {
            get
            {
                return this.currenciesField;
            }
            set
            {
                this.currenciesField = value;
            }
        }

        /// <summary>
        /// Same wrapper pattern: a categories element whose category children become
        /// yml_catalogShopCategory items.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable = false)]
        public System.Collections.Generic.List<yml_catalogShopCategory> categories
        {
            get
            {
                return this.categoriesField;
            }
            set
            {
                this.categoriesField = value;
            }
        }

        /// <summary>
        /// A wrapper offers element whose offer children are read into yml_catalogShopOffer items.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("offer", IsNullable = false)]
        public System.Collections.Generic.List<yml_catalogShopOffer> offers
        {
            get
            {
                return this.offersField;
            }
            set
            {
                this.offersField = value;
            }
        }
    }


    /// <summary>
    /// id and rate are attributes kept as strings, so a rate such as 4.35 is neither parsed nor
    /// checked for its decimal separator here.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class yml_catalogShopCurrency
    {

        private string idField;

        private string rateField;

        private byte plusField;

        private bool plusFieldSpecified;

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
        public string rate
        {
            get
            {
                return this.rateField;
            }
            set
            {
                this.rateField = value;
            }
        }

        /// <summary>
        /// As a byte, plus accepts only 0 to 255, and a larger or non-numeric attribute value makes
        /// deserialisation fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte plus
        {
            get
            {
                return this.plusField;
            }
            set
            {
                this.plusField = value;
            }
        }

        /// <summary>
        /// Follows XmlSerializer's Specified convention. On reading, this becomes true only when
        /// the plus attribute was present, which separates a missing attribute from a real 0. On
        /// writing, plus is emitted only when this is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool plusSpecified
        {
            get
            {
                return this.plusFieldSpecified;
            }
            set
            {
                this.plusFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// A category's id and parentId are attributes, and its name is the element's text content
    /// through Value.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class yml_catalogShopCategory
    {

        private string idField;

        private string parentIdField;

        private bool parentIdFieldSpecified;

        private string valueField;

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
        public string parentId
        {
            get
            {
                return this.parentIdField;
            }
            set
            {
                this.parentIdField = value;
            }
        }

        /// <summary>
        /// Same Specified convention as on currency: a category element without a parentId
        /// attribute leaves this false and parentId null, and on writing parentId is omitted while
        /// this is false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parentIdSpecified
        {
            get
            {
                return this.parentIdFieldSpecified;
            }
            set
            {
                this.parentIdFieldSpecified = value;
            }
        }

        /// <summary>
        /// XmlText maps the element's inner text; for example, a category element whose text is
        /// Toys gives Value Toys.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
