/*
 * Maps one offer element for XmlSerializer: category, name, images, description and an attribute
 * list are read as child elements, while id, url, price, availability, weight, stock and basket
 * come from XML attributes on the offer element. Each property only copies its backing field, so
 * the serializer fills fields through the setters and reads them back through the getters.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ELKO.StocksXML
{
    /// <summary>
    /// AnonymousType = true means this type is the inline type of an element rather than a named
    /// XML schema type; Serializable and the designer category do not change how XmlSerializer maps
    /// it.
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class offersO
    {

        private string catField;

        private string nameField;

        private offersOImgs imgsField;

        private string descField;

        /// <summary>
        /// Read from an attrs wrapper element whose items are a elements; because the item is not
        /// nullable, null entries are left out when writing instead of being written as nil.
        /// </summary>
        private offersOA[] attrsField;

        /// <summary>
        /// Parsed as an unsigned integer, so a negative or non-numeric id attribute makes
        /// deserialization fail, and a missing one leaves it at 0.
        /// </summary>
        private uint idField;

        private string urlField;

        /// <summary>
        /// Price, weight and stock stay strings, so any text loads as is and callers must parse
        /// numbers themselves.
        /// </summary>
        private string priceField;

        private string availField;

        private string weightField;

        private string stockField;

        /// <summary>
        /// Like the other string fields mapped to attributes, basket stays null when its attribute
        /// is missing from the element.
        /// </summary>
        private string basketField;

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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint id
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
