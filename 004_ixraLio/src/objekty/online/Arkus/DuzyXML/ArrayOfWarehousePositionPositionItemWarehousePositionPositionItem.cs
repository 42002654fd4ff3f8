/*
 * XmlSerializer shape of one stock-and-price row from the Arkus full feed: warehouse, supplier
 * code, EAN, description parts, quantity and unit, net and gross price, and tax data with a nested
 * tax reference. Element names must match the property names exactly, including ItemDecriptionCont
 * and ItemSpecyfication as spelled.
 */
namespace ixraLio.objekty.online.Arkus.DuzyXML {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class ArrayOfWarehousePositionPositionItemWarehousePositionPositionItem {
        
        private string warehouseField;

        private string supplierItemCodeField;

        private string eANField;

        private string itemDescriptionField;

        private string itemDecriptionContField;

        private string itemSpecyficationField;

        /// <summary>
        /// Quantity stays text, so a value such as 12,5 is kept as given and must be parsed by the
        /// caller with the right culture.
        /// </summary>
        private string quantityField;

        private string unitOfMeasureField;

        /// <summary>
        /// Prices are decimals read in XML Schema format, which needs a dot separator. So 12.50
        /// parses, while 12,50 makes XmlSerializer throw and fails the whole document; an absent
        /// price reads as 0.
        /// </summary>
        private decimal netPriceField;

        private decimal grossPriceField;

        private string taxCategoryCodeField;

        /// <summary>
        /// The tax rate is text rather than a number, so no format is enforced on it here.
        /// </summary>
        private string taxRateField;

        /// <summary>
        /// Nested tax reference object, which stays null when its element is absent.
        /// </summary>
        private ArrayOfWarehousePositionPositionItemWarehousePositionPositionItemTaxReference taxReferenceField;

        public string Warehouse {
            get {
                return this.warehouseField;
            }
            set {
                this.warehouseField = value;
            }
        }

        public string SupplierItemCode {
            get {
                return this.supplierItemCodeField;
            }
            set {
                this.supplierItemCodeField = value;
            }
        }

        public string EAN {
            get {
                return this.eANField;
            }
            set {
                this.eANField = value;
            }
        }

        public string ItemDescription {
            get {
                return this.itemDescriptionField;
            }
            set {
                this.itemDescriptionField = value;
            }
        }

        public string ItemDecriptionCont {
            get {
                return this.itemDecriptionContField;
            }
            set {
                this.itemDecriptionContField = value;
            }
        }

        public string ItemSpecyfication {
            get {
                return this.itemSpecyficationField;
            }
            set {
                this.itemSpecyficationField = value;
            }
        }

        public string Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }

        public string UnitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }

        public decimal NetPrice {
            get {
                return this.netPriceField;
            }
            set {
                this.netPriceField = value;
            }
        }

        public decimal GrossPrice {
            get {
                return this.grossPriceField;
            }
            set {
                this.grossPriceField = value;
            }
        }

        public string TaxCategoryCode {
            get {
                return this.taxCategoryCodeField;
            }
            set {
                this.taxCategoryCodeField = value;
            }
        }

        public string TaxRate {
            get {
                return this.taxRateField;
            }
            set {
                this.taxRateField = value;
            }
        }

        public ArrayOfWarehousePositionPositionItemWarehousePositionPositionItemTaxReference TaxReference {
            get {
                return this.taxReferenceField;
            }
            set {
                this.taxReferenceField = value;
            }
        }
    }
}
