/*
 * Describes combination data for XmlSerializer in two root shapes that both carry the element name
 * prestashop. prestashopSendCombinations puts combination elements straight under the root, while
 * prestashop nests them inside a combinations wrapper element. Both share prestashopCombination,
 * whose public properties become child elements in property declaration order, and which reaches
 * option values and images through prestashopCombinationAssociations. Most text-like values are
 * strings and pass through as plain text, while price and weight are decimals and are always
 * written.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Combinations
{

    /// <summary>
    /// Root for the flat shape: the prestashop element directly contains one combination element
    /// per list item, with no combinations wrapper in between.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false, ElementName = "prestashop")]
    public class prestashopSendCombinations
    {

        /// <summary>
        /// Created as an empty list so callers can Add combinations at once; an empty list
        /// serializes as a bare prestashop root.
        /// </summary>
        private System.Collections.Generic.List<prestashopCombination> combinationField = new System.Collections.Generic.List<prestashopCombination>();

        [System.Xml.Serialization.XmlElementAttribute("combination")]
        public System.Collections.Generic.List<prestashopCombination> combination
        {
            get
            {
                return this.combinationField;
            }
            set
            {
                this.combinationField = value;
            }
        }
    }

    /// <summary>
    /// Same root element name as prestashopSendCombinations but a different shape: the items sit
    /// one level deeper, inside a combinations element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class prestashop
    {

        /// <summary>
        /// Starts null, so it must be assigned before items are added; a null list writes no
        /// combinations element, while an empty list writes an empty wrapper.
        /// </summary>
        private System.Collections.Generic.List<prestashopCombination> combinationsField;

        [System.Xml.Serialization.XmlArrayItemAttribute("combination", IsNullable = false)]
        public System.Collections.Generic.List<prestashopCombination> combinations
        {
            get
            {
                return this.combinationsField;
            }
            set
            {
                this.combinationsField = value;
            }
        }
    }

    /// <summary>
    /// One combination; XmlSerializer maps each public property to a child element of the same
    /// name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopCombination
    {

        /// <summary>
        /// Nullable so the id can be left unset; a plain int would always write a value, 0 when
        /// never assigned.
        /// </summary>
        private int? idField;

        private prestashopCombinationId_product id_productField;

        /// <summary>
        /// Typed as object; a null value writes no location element.
        /// </summary>
        private object locationField;

        private string ean13Field;

        private string isbnField;

        private string upcField;

        /// <summary>
        /// Kept as a string, so the text is read and written as is with no numeric check.
        /// </summary>
        private string quantityField;

        private string referenceField;

        private object supplier_referenceField;

        private string wholesale_priceField;

        /// <summary>
        /// Decimal value type: always written, as 0 when never set, and on read the element must
        /// hold a number or parsing fails.
        /// </summary>
        private decimal priceField;

        private string ecotaxField;

        /// <summary>
        /// Same rules as price: always serialized, 0 by default, and must be numeric on read.
        /// </summary>
        private decimal weightField;

        private string unit_price_impactField;

        private string minimal_quantityField;

        private string default_onField;

        private string available_dateField;

        private prestashopCombinationAssociations associationsField;

        private string low_stock_thresholdField;

        /// <summary>
        /// Plain int, so it is always written, as 0 unless set.
        /// </summary>
        private int low_stock_alertField;

        public int? id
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

        public prestashopCombinationId_product id_product
        {
            get
            {
                return this.id_productField;
            }
            set
            {
                this.id_productField = value;
            }
        }

        public object location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }

        public string ean13
        {
            get
            {
                return this.ean13Field;
            }
            set
            {
                this.ean13Field = value;
            }
        }

        public string isbn
        {
            get
            {
                return this.isbnField;
            }
            set
            {
                this.isbnField = value;
            }
        }

        public string upc
        {
            get
            {
                return this.upcField;
            }
            set
            {
                this.upcField = value;
            }
        }

        public string quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }

        public string reference
        {
            get
            {
                return this.referenceField;
            }
            set
            {
                this.referenceField = value;
            }
        }

        public object supplier_reference
        {
            get
            {
                return this.supplier_referenceField;
            }
            set
            {
                this.supplier_referenceField = value;
            }
        }

        public string wholesale_price
        {
            get
            {
                return this.wholesale_priceField;
            }
            set
            {
                this.wholesale_priceField = value;
            }
        }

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

        public string ecotax
        {
            get
            {
                return this.ecotaxField;
            }
            set
            {
                this.ecotaxField = value;
            }
        }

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

        public string unit_price_impact
        {
            get
            {
                return this.unit_price_impactField;
            }
            set
            {
                this.unit_price_impactField = value;
            }
        }

        public string minimal_quantity
        {
            get
            {
                return this.minimal_quantityField;
            }
            set
            {
                this.minimal_quantityField = value;
            }
        }

        /// <summary>
        /// Element order follows property order, so low_stock_threshold and low_stock_alert are
        /// written before default_on and available_date even though their backing fields are
        /// declared after available_date.
        /// </summary>
        public string low_stock_threshold
        {
            get
            {
                return this.low_stock_thresholdField;
            }
            set
            {
                this.low_stock_thresholdField = value;
            }
        }

        public int low_stock_alert
        {
            get
            {
                return this.low_stock_alertField;
            }
            set
            {
                this.low_stock_alertField = value;
            }
        }

        public string default_on
        {
            get
            {
                return this.default_onField;
            }
            set
            {
                this.default_onField = value;
            }
        }

        public string available_date
        {
            get
            {
                return this.available_dateField;
            }
            set
            {
                this.available_dateField = value;
            }
        }

        /// <summary>
        /// A null associations value writes no associations element for this combination.
        /// </summary>
        public prestashopCombinationAssociations associations
        {
            get
            {
                return this.associationsField;
            }
            set
            {
                this.associationsField = value;
            }
        }
    }

    /// <summary>
    /// Holds the combination's option values and images as two separate child elements; either may
    /// be null, which leaves that element out.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopCombinationAssociations
    {

        private prestashopCombinationAssociationsProduct_option_values product_option_valuesField;

        private prestashopCombinationAssociationsImages imagesField;

        public prestashopCombinationAssociationsProduct_option_values product_option_values
        {
            get
            {
                return this.product_option_valuesField;
            }
            set
            {
                this.product_option_valuesField = value;
            }
        }

        public prestashopCombinationAssociationsImages images
        {
            get
            {
                return this.imagesField;
            }
            set
            {
                this.imagesField = value;
            }
        }
    }
}
