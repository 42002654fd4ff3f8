/*
 * Gives XmlSerializer the shape of one offer element in the Canagri XML feed. Seven values are
 * read from attributes of the element and the rest from child elements. Every value, price, weight
 * and stock included, is kept as text, so no number is parsed here and callers must convert them
 * themselves. AnonymousType means the type has no named schema type of its own.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Canagri.DuzyXML
{
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class offersO
    {
        /// <summary>
        /// These backing fields only hold what the properties set. Nothing is checked or defaulted,
        /// so a missing element or attribute leaves its field null.
        /// </summary>
        private string catField;

        private string nameField;

        private string descField;

        private offersOImgs imgsField;

        private offersOA[] attrsField;

        private string idField;

        private string urlField;

        private string priceField;

        private string availField;

        private string weightField;

        private string basketField;

        private string stockField;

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
        /// The images of an offer are one nested element, read into offersOImgs.
        /// </summary>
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
        /// attrs is read from a wrapper element named attrs whose children are each named a.
        /// IsNullable false means null entries are left out, not written with xsi:nil, when
        /// serializing.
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
        /// id, url, price, avail, weight, basket and stock come from attributes on the offer
        /// element itself, not from child elements.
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

        /// <summary>
        /// Kept as a string, so a price such as 12.50 stays exactly as written, trailing zero
        /// included, and any culture-dependent parsing is up to the caller.
        /// </summary>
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
