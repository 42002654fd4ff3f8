/*
 * Maps one o element, a single offer inside a group of offers, for XmlSerializer. Category, name,
 * images, description and an attrs wrapper of children named a are read from child elements. The
 * members marked XmlAttribute are read from attributes on the o element itself: id, basket, url,
 * avail, price and stock.
 */
namespace ixraLio.objekty.online.giorre.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class offersGroupO
    {

        /// <summary>
        /// The category is kept as plain text, so any identifier or path format is accepted without
        /// conversion.
        /// </summary>
        private string catField;

        private string nameField;

        private offersGroupOImgs imgsField;

        private string descField;

        private offersGroupOA[] attrsField;

        private string idField;

        private byte basketField;

        private string urlField;

        private byte availField;

        private decimal priceField;

        private decimal stockField;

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

        public offersGroupOImgs imgs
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
        /// The attrs wrapper yields one offersGroupOA for each child named a. An empty attrs
        /// element gives an empty array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("a", IsNullable = false)]
        public offersGroupOA[] attrs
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
        /// The offer ID is read as text, so IDs with letters or leading zeros are kept exactly as
        /// written.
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

        /// <summary>
        /// Stored as a byte, so the attribute must be an integer from 0 to 255. A value like "1"
        /// parses, but "true" or "-1" makes the whole deserialization throw.
        /// </summary>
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
        /// Uses the same byte mapping as basket, with the same 0 to 255 range.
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
        /// Read from an attribute as an invariant-culture decimal. For example, price="129.90"
        /// parses, but "129,90" throws.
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
        /// The stock is a decimal, not an integer, so fractional values such as "2.5" are accepted.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal stock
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
