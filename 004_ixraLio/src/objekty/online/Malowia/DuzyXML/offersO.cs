/*
 * XmlSerializer shape for one o offer of the Malowia feed. cat, name, desc, imgs and attrs are
 * child elements, while id, url, price, avail and stock are attributes on the o element itself;
 * MalowiaConnector returns these objects as read.
 */
namespace ixraLio.objekty.online.Malowia.DuzyXML
{

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersO
    {

        private string catField;

        private string nameField;

        private string descField;

        private offersOImgs imgsField;

        /// <summary>
        /// Wrapped array: an attrs element whose a children each become one entry.
        /// </summary>
        private offersOA[] attrsField;

        /// <summary>
        /// The id attribute is kept as text, so identifiers that are not numbers still read.
        /// </summary>
        private string idField;

        private string urlField;

        /// <summary>
        /// Decimal attribute in XML number format: price="12.50" parses, price="12,50" fails the
        /// whole file; a missing attribute leaves 0.
        /// </summary>
        private decimal priceField;

        /// <summary>
        /// Stored as byte, so avail must be a whole number from 0 to 255; a negative or fractional
        /// value stops deserialization.
        /// </summary>
        private byte availField;

        /// <summary>
        /// Also a byte: a stock of 255 reads, but 256 or more cannot be stored and makes
        /// deserialization of the file fail.
        /// </summary>
        private byte stockField;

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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte stock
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
