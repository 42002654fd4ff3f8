/*
 * XmlSerializer mapping for one offer element of a yml_catalog-shaped shop feed. Child elements
 * fill the string, decimal and bool properties, repeated picture elements collect into an array,
 * and available and id are read from attributes of the offer element itself. Reading fails as a
 * whole if price or manufacturer_warranty holds text that XML number or boolean rules reject.
 */
namespace ixraLio.objekty.online.ZoomnJoy.DuzyXML
{
    using System.Xml.Serialization;

    /// <summary>
    /// AnonymousType means the serializer gives this class no type name of its own; it maps an
    /// element that sits nested inside another element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class yml_catalogShopOffer
    {

        private string urlField;

        private decimal priceField;

        private string currencyIdField;

        private string categoryIdField;

        private string[] pictureField;

        private string nameField;

        private string vendorField;

        private string vendorCodeField;

        private bool manufacturer_warrantyField;

        private bool manufacturer_warrantyFieldSpecified;

        private string country_of_originField;

        private string descriptionField;

        private string availableField;

        private string idField;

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
        /// price is decimal, so it is read with XML number rules, which need a dot as the
        /// separator. A comma or an empty element makes deserialization throw.
        /// </summary>
        public decimal price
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

        public string currencyId
        {
            get
            {
                return this.currencyIdField;
            }
            set
            {
                this.currencyIdField = value;
            }
        }

        public string categoryId
        {
            get
            {
                return this.categoryIdField;
            }
            set
            {
                this.categoryIdField = value;
            }
        }

        /// <summary>
        /// Each picture element adds one entry. The attribute keeps the entries flat, so there is
        /// no wrapping container element around them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("picture")]
        public string[] picture
        {
            get
            {
                return this.pictureField;
            }
            set
            {
                this.pictureField = value;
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

        public string vendor
        {
            get
            {
                return this.vendorField;
            }
            set
            {
                this.vendorField = value;
            }
        }

        public string vendorCode
        {
            get
            {
                return this.vendorCodeField;
            }
            set
            {
                this.vendorCodeField = value;
            }
        }

        /// <summary>
        /// Being bool, this element must hold true, false, 1 or 0. When the element is absent the
        /// value reads as false, and only the Specified flag below tells that case apart from a
        /// real false.
        /// </summary>
        public bool manufacturer_warranty
        {
            get
            {
                return this.manufacturer_warrantyField;
            }
            set
            {
                this.manufacturer_warrantyField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. The serializer still finds it by the
        /// name pattern, sets it to true when the element is present, and writes the element only
        /// while it is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool manufacturer_warrantySpecified
        {
            get
            {
                return this.manufacturer_warrantyFieldSpecified;
            }
            set
            {
                this.manufacturer_warrantyFieldSpecified = value;
            }
        }

        public string country_of_origin
        {
            get
            {
                return this.country_of_originField;
            }
            set
            {
                this.country_of_originField = value;
            }
        }

        public string description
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
        /// Read from attributes of the offer element rather than from child elements. Both stay as
        /// text even when they look boolean or numeric.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string available
        {
            get
            {
                return this.availableField;
            }
            set
            {
                this.availableField = value;
            }
        }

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
    }
}
