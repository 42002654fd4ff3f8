/*
 * Serializable members of one o offer in the MarkiZeta feed, declared partial. cat, name, imgs,
 * desc and attrs are child elements; id, unit, vat, url, price, avail, set and stock are
 * attributes of o. Numeric attributes that are absent stay 0, so a missing value cannot be told
 * apart from a real zero.
 */
namespace ixraLio.objekty.online.MarkiZeta.ProductsXML
{

    public partial class offersO
    {

        private string catField;

        private string nameField;

        private offersOImgs imgsField;

        private string descField;

        /// <summary>
        /// A list rather than the array used by the Malowia offersO; filled from the a children of
        /// the attrs element.
        /// </summary>
        private System.Collections.Generic.List<offersOA> attrsField;

        /// <summary>
        /// id stays text, so non-numeric identifiers are accepted.
        /// </summary>
        private string idField;

        private string unitField;

        /// <summary>
        /// Decimal here, so fractional rates such as 8.5 read, in XML number format with a dot.
        /// </summary>
        private decimal vatField;

        private string urlField;

        private decimal priceField;

        private int availField;

        private decimal setField;

        private int stockField;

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
        /// Wrapped list: each a child of attrs becomes one entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("a", IsNullable=false)]
        public System.Collections.Generic.List<offersOA> attrs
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
        public string unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal vat
        {
            get
            {
                return this.vatField;
            }
            set
            {
                this.vatField = value;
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
        /// XML number format: price="9.99" parses, price="9,99" fails the whole document.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <summary>
        /// Integer attribute: avail="1" reads, while a fraction or text stops deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int avail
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

        /// <summary>
        /// The @ is C# syntax only; the property name, and so the XML attribute name, is set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal @set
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
        /// Stock is an int here, so counts above 255 still read; a value beyond the Int32 range
        /// fails.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int stock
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
