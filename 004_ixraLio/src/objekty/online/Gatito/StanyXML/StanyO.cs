/*
 * Types for XmlSerializer that read the stock export: an unnamespaced offers root with a version
 * attribute and repeated o children. Each offersO carries name, both prices and both product codes
 * as child elements, and id, avail and stock as attributes of the o element. The classes share
 * their names with the product-export types but sit in their own namespace, so GatitoConnector
 * chooses between them by full name.
 */
namespace ixraLio.objekty.online.Gatito.StanyXML {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class offers {

        /// <summary>
        /// Repeated o elements directly under offers; a file with none leaves this null, which
        /// makes PrzetworzStanyXML throw on ToList.
        /// </summary>
        private offersO[] oField;

        private byte versionField;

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

        private string nameField;

        /// <summary>
        /// price and price_brutto must be decimals with a dot separator; text in any other form
        /// fails the whole file.
        /// </summary>
        private decimal priceField;

        private decimal price_bruttoField;

        private string product_codeField;

        private string product_code_supplierField;

        /// <summary>
        /// Read from the id attribute of the o element and kept as text.
        /// </summary>
        private string idField;

        /// <summary>
        /// avail and stock are Int32 attributes; an absent one stays 0, so a missing stock value
        /// reads the same as zero stock.
        /// </summary>
        private int availField;

        private int stockField;


        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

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

        public string product_code {
            get {
                return this.product_codeField;
            }
            set {
                this.product_codeField = value;
            }
        }

        public string product_code_supplier {
            get {
                return this.product_code_supplierField;
            }
            set {
                this.product_code_supplierField = value;
            }
        }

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
