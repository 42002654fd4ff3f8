/*
 * Holds one order line read by XmlSerializer from an <order_row> element: product identifiers,
 * quantity, name, reference, barcodes and three price figures, with child elements bound by
 * property name. Numbers are parsed in XML's culture-independent format, so decimals use a dot
 * separator whatever the machine locale.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Orders {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class prestashopOrderAssociationsOrder_rowsOrder_row {
        
        /// <summary>
        /// The row id is a plain int: a missing element leaves 0 and non-numeric text makes
        /// deserialization throw.
        /// </summary>
        private int idField;

        /// <summary>
        /// Nullable, so an absent product_id or product_attribute_id element leaves null instead of
        /// 0, which lets callers tell an id that was not sent apart from a zero id.
        /// </summary>
        private int? product_idField;

        private int? product_attribute_idField;

        /// <summary>
        /// A whole-number quantity; no line total is stored here, so it has to be worked out from
        /// quantity and a unit price.
        /// </summary>
        private int product_quantityField;
        
        private string product_nameField;
        
        private string product_referenceField;
        
        /// <summary>
        /// Barcodes stay strings so leading zeros survive: "0123456789012" keeps all 13 digits,
        /// whereas an int would drop the first zero and could not hold a 13-digit value at all.
        /// </summary>
        private string product_ean13Field;
        
        private string product_isbnField;
        
        private string product_upcField;
        
        /// <summary>
        /// product_price, unit_price_tax_incl and unit_price_tax_excl are three values taken as
        /// sent; none is derived from the others here.
        /// </summary>
        private decimal product_priceField;
        
        private decimal unit_price_tax_inclField;
        
        private decimal unit_price_tax_exclField;
        
        /// <remarks/>
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int? product_id {
            get {
                return this.product_idField;
            }
            set {
                this.product_idField = value;
            }
        }

        /// <remarks/>
        public int? product_attribute_id {
            get {
                return this.product_attribute_idField;
            }
            set {
                this.product_attribute_idField = value;
            }
        }
        
        /// <remarks/>
        public int product_quantity {
            get {
                return this.product_quantityField;
            }
            set {
                this.product_quantityField = value;
            }
        }
        
        /// <remarks/>
        public string product_name {
            get {
                return this.product_nameField;
            }
            set {
                this.product_nameField = value;
            }
        }
        
        /// <remarks/>
        public string product_reference {
            get {
                return this.product_referenceField;
            }
            set {
                this.product_referenceField = value;
            }
        }
        
        /// <remarks/>
        public string product_ean13 {
            get {
                return this.product_ean13Field;
            }
            set {
                this.product_ean13Field = value;
            }
        }
        
        /// <remarks/>
        public string product_isbn {
            get {
                return this.product_isbnField;
            }
            set {
                this.product_isbnField = value;
            }
        }
        
        /// <remarks/>
        public string product_upc {
            get {
                return this.product_upcField;
            }
            set {
                this.product_upcField = value;
            }
        }
        
        /// <remarks/>
        public decimal product_price {
            get {
                return this.product_priceField;
            }
            set {
                this.product_priceField = value;
            }
        }
        
        /// <remarks/>
        public decimal unit_price_tax_incl {
            get {
                return this.unit_price_tax_inclField;
            }
            set {
                this.unit_price_tax_inclField = value;
            }
        }
        
        /// <remarks/>
        public decimal unit_price_tax_excl {
            get {
                return this.unit_price_tax_exclField;
            }
            set {
                this.unit_price_tax_exclField = value;
            }
        }
    }
}
