/*
 * Describes one offer of the catalog for XmlSerializer. Link, price, currency, category, pictures,
 * vendor data, physical details and texts are child elements, while available and bid are read
 * from attributes of the offer element. Each value lives in a private field behind a plain get/set
 * property, and the declared CLR type decides how the text is parsed. A malformed number or
 * boolean therefore makes the read of the whole document fail.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Levenhuk.DuzyXML
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class yml_catalogShopOffer
    {

        private string urlField;

        /// <summary>
        /// Parsed as an XML decimal, so the text must use a dot separator, e.g. 1299.90, whatever
        /// the machine culture; an absent price element leaves 0.
        /// </summary>
        private decimal priceField;

        private string warrantyField;

        /// <summary>
        /// The element in the document is WSP1, taken from the property name rather than from this
        /// field; its text is kept unconverted.
        /// </summary>
        private string wSP1Field;

        private string currencyIdField;

        /// <summary>
        /// Read as an unsigned 16-bit number, so only 0 to 65535 fits; a category id such as 70000,
        /// or a negative value, fails the read.
        /// </summary>
        private ushort categoryIdField;

        /// <summary>
        /// The XmlElement mapping on the property collects every picture child directly under the
        /// offer into this array, with no wrapper element; an offer with no pictures leaves it
        /// null.
        /// </summary>
        private string[] pictureField;

        private string nameField;

        private string vendorField;

        /// <summary>
        /// Must be a whole number from 0 to 4294967295; codes with letters or a minus sign cannot
        /// be stored in this uint.
        /// </summary>
        private uint vendorCodeField;

        /// <summary>
        /// Kept as text, so leading zeros of the code are preserved.
        /// </summary>
        private string eanField;

        /// <summary>
        /// Read with XML boolean rules, which accept true, false, 1 or 0; a missing element leaves
        /// false.
        /// </summary>
        private bool manufacturer_warrantyField;

        private string country_of_originField;

        private string weightField;

        private string dimensionsField;

        private string shortDescriptionField;

        private string descriptionField;

        /// <summary>
        /// Comes from the available attribute of the offer element, not from a child element,
        /// because the property carries XmlAttribute; the text is kept as is.
        /// </summary>
        private string availableField;

        /// <summary>
        /// Likewise taken from the bid attribute and kept as text.
        /// </summary>
        private string bidField;

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public string warranty
        {
            get
            {
                return this.warrantyField;
            }
            set
            {
                this.warrantyField = value;
            }
        }

        /// <remarks/>
        public string WSP1
        {
            get
            {
                return this.wSP1Field;
            }
            set
            {
                this.wSP1Field = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public ushort categoryId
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public uint vendorCode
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public string dimensions
        {
            get
            {
                return this.dimensionsField;
            }
            set
            {
                this.dimensionsField = value;
            }
        }

        /// <remarks/>
        public string shortDescription
        {
            get
            {
                return this.shortDescriptionField;
            }
            set
            {
                this.shortDescriptionField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string bid
        {
            get
            {
                return this.bidField;
            }
            set
            {
                this.bidField = value;
            }
        }
    }
}
