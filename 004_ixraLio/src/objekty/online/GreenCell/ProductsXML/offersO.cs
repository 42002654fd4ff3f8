/*
 * Binds one o offer. cat, name, desc, imgs and attrs are read from child elements, while id, url,
 * price, avail, set, weight, basket and stock are read from attributes of the o element. Numeric
 * attributes are parsed during deserialization, so one malformed or out-of-range value aborts the
 * whole file. A missing numeric attribute leaves 0, which cannot be told apart from an explicit
 * zero.
 */
namespace ixraLio.objekty.online.GreenCell.ProductsXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersO
    {

        private string catField;

        private string nameField;

        private string descField;

        /// <summary>
        /// imgs groups the main image and the i images of the offer. It is null when the offer has
        /// no imgs element.
        /// </summary>
        private offersOImgs imgsField;

        /// <summary>
        /// Backing list for attrs; it is created only when an attrs wrapper is present.
        /// </summary>
        private System.Collections.Generic.List<offersOA> attrsField;

        private string idField;

        private string urlField;

        private decimal priceField;

        private byte availField;

        private byte setField;

        private decimal weightField;

        private byte basketField;

        private ushort stockField;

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
        /// Maps the attrs wrapper to a list of its a children. The list is null when attrs is
        /// missing, and IsNullable = false means null entries are omitted on output.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("a", IsNullable = false)]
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

        /// <summary>
        /// id and url are plain string attributes; no format is checked when they are read.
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
        /// price is parsed in XML Schema decimal form. For example, "12.50" reads as 12.50, but
        /// "12,50" throws and stops the whole deserialization.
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
        /// avail, set and basket are bytes. A value above 255, a negative value or a fraction fails
        /// to parse.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte avail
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
        /// A property can be named set because set is a keyword only inside a property's accessor
        /// list.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte set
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
        /// weight follows the same decimal rules as price: a period separator is required, and a
        /// missing attribute leaves 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal weight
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
        public byte basket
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

        /// <summary>
        /// stock is a ushort, limited to 0 to 65535. For example, a stock of 70000 causes an
        /// exception rather than being clipped.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort stock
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
