/*
 * Holds one product of the older product XML, which XmlSerializer fills field by field; every
 * element name equals its property name except id-product. The declared numeric types fix the
 * accepted ranges. A value that does not fit its type makes deserialization of the whole file
 * throw, so PrzetworzDuzyXML fails rather than skipping that product. Text fields are copied as
 * they stand and are never converted.
 */
namespace ixraLio.objekty.online.Gatito.DuzyXML {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class htmlBodyProduct {

        /// <summary>
        /// Byte, so the element must hold a whole number from 0 to 255; text such as true fails to
        /// parse.
        /// </summary>
        private byte activeField;

        private string imagelinkField;

        private string idcategoryField;

        private string producturlField;

        private string manufacturerField;

        private string categorynameField;

        /// <summary>
        /// Range 0 to 65535; an id of 70000, for example, overflows and the whole read fails.
        /// </summary>
        private ushort idproductField;

        private string ean13Field;

        private string referenceField;

        private string nameField;

        private string coloursField;

        /// <summary>
        /// Typed as object, so the serializer does not turn this element into a number the way it
        /// does for price; callers must inspect what they get.
        /// </summary>
        private object priceitemField;

        /// <summary>
        /// Parsed by the XML number rules, so a dot is the decimal separator whatever the machine
        /// culture; 12.50 reads, 12,50 does not.
        /// </summary>
        private decimal priceField;

        /// <summary>
        /// Signed 16-bit, so negative quantities are accepted; anything outside -32768 to 32767
        /// fails the read.
        /// </summary>
        private short quantityField;

        /// <summary>
        /// Same whole-number rule, 0 to 255, as active.
        /// </summary>
        private byte pcbField;

        /// <summary>
        /// Same whole-number rule, 0 to 255, as active.
        /// </summary>
        private byte onsaleField;

        private string sizesField;

        private string compositionField;

        private string supplierField;

        private string producerField;

        public byte active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }

        public string imagelink {
            get {
                return this.imagelinkField;
            }
            set {
                this.imagelinkField = value;
            }
        }

        public string idcategory {
            get {
                return this.idcategoryField;
            }
            set {
                this.idcategoryField = value;
            }
        }

        public string producturl {
            get {
                return this.producturlField;
            }
            set {
                this.producturlField = value;
            }
        }

        public string manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }

        public string categoryname {
            get {
                return this.categorynameField;
            }
            set {
                this.categorynameField = value;
            }
        }

        /// <summary>
        /// Maps the hyphenated element name, which cannot be a C# identifier, onto idproduct.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("id-product")]
        public ushort idproduct {
            get {
                return this.idproductField;
            }
            set {
                this.idproductField = value;
            }
        }

        public string ean13 {
            get {
                return this.ean13Field;
            }
            set {
                this.ean13Field = value;
            }
        }

        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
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

        public string colours {
            get {
                return this.coloursField;
            }
            set {
                this.coloursField = value;
            }
        }

        public object priceitem {
            get {
                return this.priceitemField;
            }
            set {
                this.priceitemField = value;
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

        public short quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }

        public byte pcb {
            get {
                return this.pcbField;
            }
            set {
                this.pcbField = value;
            }
        }

        public byte onsale {
            get {
                return this.onsaleField;
            }
            set {
                this.onsaleField = value;
            }
        }

        public string sizes {
            get {
                return this.sizesField;
            }
            set {
                this.sizesField = value;
            }
        }

        public string composition {
            get {
                return this.compositionField;
            }
            set {
                this.compositionField = value;
            }
        }

        public string supplier {
            get {
                return this.supplierField;
            }
            set {
                this.supplierField = value;
            }
        }

        public string producer {
            get {
                return this.producerField;
            }
            set {
                this.producerField = value;
            }
        }
    }

}
