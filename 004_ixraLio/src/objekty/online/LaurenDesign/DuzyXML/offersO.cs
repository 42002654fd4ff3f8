/*
 * Describes one offer of the LaurenDesign full XML feed as a class that XmlSerializer fills. id,
 * url, price, avail, set, stock and weight are read from attributes of the offer element. cat,
 * name, desc, the image block and the attribute list come from child elements. Every scalar is a
 * string, so nothing is parsed or checked while the feed loads.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.LaurenDesign.DuzyXML
{
    /// <summary>
    /// AnonymousType = true keeps the class name out of the XML, so the class can be renamed
    /// without changing what is read.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersO
    {

        private string catField;

        private string nameField;

        /// <summary>
        /// Null when the offer has no imgs element.
        /// </summary>
        private offersOImgs imgsField;

        private string descField;

        private offersOA[] attrsField;

        private string idField;

        private string urlField;

        private string priceField;

        private string availField;

        private string setField;

        private string stockField;

        private string weightField;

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
        /// Reads an attrs element whose children are each named a, turning every a into one
        /// offersOA in document order. An empty attrs element gives an empty array, while a missing
        /// one leaves attrs null.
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

        /// <summary>
        /// Bound to an XML attribute, not a child element, like the properties below. So &lt;o
        /// id="12" price="9.99"&gt; fills id with "12" and price with "9.99" as text.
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string set
        {
            get
            {
                return this.setField;
            }
            set
            {
                this.setField = value;
            }
        }

        /// <summary>
        /// stock is an attribute string, so a number or a word both load; any conversion happens in
        /// the code that uses it.
        /// </summary>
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
    }
}
