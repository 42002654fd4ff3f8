/*
 * Types for XmlSerializer that read the product export: an unnamespaced offers root with a version
 * attribute and a flat run of o elements, one per product. Each offersO takes prices, name,
 * category, code and description from child elements, an attrs list of a elements and an imgs
 * block. It takes id, url, avail and stock from attributes of the o element. PrzetworzNowyDuzyXML
 * returns the o array as a list. The merge in PobierzDuzyXML takes every child of offers, which
 * keeps these o elements at the level the root expects.
 */
namespace ixraLio.objekty.online.Gatito.NowyDuzyXML {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class offers {

        private offersO[] oField;

        /// <summary>
        /// Byte attribute, so only whole numbers from 0 to 255 deserialize.
        /// </summary>
        private byte versionField;

        /// <summary>
        /// XmlElement on an array maps repeated o children straight under offers, with no wrapper
        /// element; a file with none leaves the array null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("o")]
        public offersO[] o {
            get {
                return this.oField;
            }
            set {
                this.oField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class offersO {

        /// <summary>
        /// Decimals use a dot separator regardless of culture, and an empty element fails the whole
        /// read; the same holds for price_brutto.
        /// </summary>
        private decimal priceField;

        private decimal price_bruttoField;

        private string nameField;

        private string catField;

        private string product_codeField;

        private string descField;

        /// <summary>
        /// Filled from an attrs wrapper whose a children become entries; IsNullable=false means nil
        /// entries are not expected.
        /// </summary>
        private offersOA[] attrsField;

        private offersOImgs imgsField;

        private string idField;

        private string urlField;

        /// <summary>
        /// avail and stock are Int32 attributes; when an attribute is absent its value stays 0.
        /// </summary>
        private int availField;

        private int stockField;

        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }

        public decimal price_brutto {
            get {
                return this.price_bruttoField;
            }
            set {
                this.price_bruttoField = value;
            }
        }

        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        public string cat {
            get {
                return this.catField;
            }
            set {
                this.catField = value;
            }
        }

        public string product_code {
            get {
                return this.product_codeField;
            }
            set {
                this.product_codeField = value;
            }
        }

        public string desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("a", IsNullable = false)]
        public offersOA[] attrs {
            get {
                return this.attrsField;
            }
            set {
                this.attrsField = value;
            }
        }

        public offersOImgs imgs {
            get {
                return this.imgsField;
            }
            set {
                this.imgsField = value;
            }
        }

        /// <summary>
        /// Kept as text, so ids with leading zeros or letters come through unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int avail {
            get {
                return this.availField;
            }
            set {
                this.availField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int stock {
            get {
                return this.stockField;
            }
            set {
                this.stockField = value;
            }
        }
    }
}
