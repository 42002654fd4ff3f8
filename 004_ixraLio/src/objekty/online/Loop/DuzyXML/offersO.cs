/*
 * Maps one o element of the offers document for XmlSerializer. Category, name, attribute list and
 * images are child elements, while five values come from attributes of the o element itself. Every
 * value, numbers included, is kept as text, so nothing here can fail to parse; any conversion
 * happens outside this type.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Loop.DuzyXML
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class offersO
    {

        #region pola

        /// <summary>
        /// Text of the cat child element, kept unconverted.
        /// </summary>
        private string catField;

        private string nameField;

        /// <summary>
        /// Read from an attrs wrapper whose children are each named a. Each child becomes one
        /// offersOA, and a missing wrapper leaves null.
        /// </summary>
        private offersOA[] attrsField;

        /// <summary>
        /// Single nested imgs element holding the main picture and any further i entries.
        /// </summary>
        private offersOImgs imgsField;

        private string idField;

        private string urlField;

        /// <summary>
        /// The price attribute stays a string, so a value like 12,50 or 12.50 is stored unchanged
        /// whatever its separator.
        /// </summary>
        private string priceField;

        private string availField;

        /// <summary>
        /// Like id, url, price and avail, this comes from an attribute rather than a child element,
        /// because the property carries XmlAttribute.
        /// </summary>
        private string stockField;

        #endregion

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <remarks/>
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
    }

}
