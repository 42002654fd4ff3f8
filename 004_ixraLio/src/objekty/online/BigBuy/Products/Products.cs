/*
 * XmlSerializer model for product records: responseItem maps each child element to a same-named
 * lowercase property and reads key from an XML attribute, while responseItemPriceLargeQuantities
 * holds rows taken from repeated priceLargeQuantities elements. Numbers are parsed while the XML
 * is read, so the property types decide which inputs load: uint for id, int for category and
 * categories, and decimal for the sizes, prices, active, images, attributes, tags, taxRate and
 * taxId. Date-like values stay as strings, and two of them are typed as object. Missing elements
 * leave defaults: null for strings, object and the array, and zero for numbers.
 */
namespace ixraLio.objekty.online.BigBuy.Products {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// AnonymousType means this class supplies the content of an element declared by the type that
    /// references it, not a named schema type of its own.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class responseItem {
        
        private string manufacturerField;
        
        /// <summary>
        /// id is uint, so text such as "-1" or "3.0" fails to parse and aborts deserialization of
        /// the whole document, not just this item.
        /// </summary>
        private uint idField;
        
        private string skuField;
        
        /// <summary>
        /// ean13 is a string, so leading zeros, as in 0123456789012, are kept.
        /// </summary>
        private string ean13Field;
        
        /// <summary>
        /// weight, height, width and depth are decimal and parsed with invariant culture: "0.75"
        /// loads as 0.75, while "0,75" or an empty element fails.
        /// </summary>
        private decimal weightField;
        
        private decimal heightField;
        
        private decimal widthField;
        
        private decimal depthField;
        
        /// <summary>
        /// The date-like fields are plain strings, so no date format is enforced and any text,
        /// including an empty element, loads as it is.
        /// </summary>
        private string dateUpdField;
        
        /// <summary>
        /// category and categories are int; an empty &lt;categories/&gt; element fails to parse
        /// instead of giving 0, and only an absent element leaves 0.
        /// </summary>
        private int categoryField;
        
        private int categoriesField;
        
        private string dateUpdDescriptionField;
        
        private string dateUpdImagesField;
        
        private string dateUpdStockField;
        
        private decimal wholesalePriceField;
        
        private decimal retailPriceField;
        
        private string dateAddField;
        
        private string videoField;
        
        /// <summary>
        /// active, images, attributes, tags, taxRate and taxId are decimal, so text such as "1" or
        /// "21.00" loads, but words like "true" or a list of names fail to parse.
        /// </summary>
        private decimal activeField;
        
        private decimal imagesField;
        
        private decimal attributesField;
        
        private decimal tagsField;
        
        private decimal taxRateField;
        
        private decimal taxIdField;
        
        /// <summary>
        /// Backing array for priceLargeQuantities; it stays null rather than empty when the item
        /// has no such element, so loops over it need a null check.
        /// </summary>
        private responseItemPriceLargeQuantities[] priceLargeQuantitiesField;
        
        /// <summary>
        /// dateUpdProperties and dateUpdCategories are typed object, so the serializer does not
        /// convert their text to a string or date; readers cannot assume a string here.
        /// </summary>
        private object dateUpdPropertiesField;
        
        private object dateUpdCategoriesField;
        
        /// <summary>
        /// inShopsPrice uses the same invariant-culture decimal parsing as the other prices.
        /// </summary>
        private decimal inShopsPriceField;
        
        private string conditionField;
        
        private string logisticClassField;
        
        /// <summary>
        /// key is the only value read from an attribute rather than a child element; as a string,
        /// any attribute text loads.
        /// </summary>
        private string keyField;
        
        /// <summary>
        /// Property names are lowercase to equal the XML element names; renaming one without adding
        /// an XmlElement attribute stops that element from loading.
        /// </summary>
        public string manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        public uint id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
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
        
        public decimal weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        public decimal height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        public decimal width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        public decimal depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
            }
        }
        
        public string dateUpd {
            get {
                return this.dateUpdField;
            }
            set {
                this.dateUpdField = value;
            }
        }
        
        public int category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        public int categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }
        
        public string dateUpdDescription {
            get {
                return this.dateUpdDescriptionField;
            }
            set {
                this.dateUpdDescriptionField = value;
            }
        }
        
        public string dateUpdImages {
            get {
                return this.dateUpdImagesField;
            }
            set {
                this.dateUpdImagesField = value;
            }
        }
        
        public string dateUpdStock {
            get {
                return this.dateUpdStockField;
            }
            set {
                this.dateUpdStockField = value;
            }
        }
        
        public decimal wholesalePrice {
            get {
                return this.wholesalePriceField;
            }
            set {
                this.wholesalePriceField = value;
            }
        }
        
        public decimal retailPrice {
            get {
                return this.retailPriceField;
            }
            set {
                this.retailPriceField = value;
            }
        }
        
        public string dateAdd {
            get {
                return this.dateAddField;
            }
            set {
                this.dateAddField = value;
            }
        }
        
        public string video {
            get {
                return this.videoField;
            }
            set {
                this.videoField = value;
            }
        }
        
        public decimal active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        public decimal images {
            get {
                return this.imagesField;
            }
            set {
                this.imagesField = value;
            }
        }
        
        public decimal attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
        
        public decimal tags {
            get {
                return this.tagsField;
            }
            set {
                this.tagsField = value;
            }
        }
        
        public decimal taxRate {
            get {
                return this.taxRateField;
            }
            set {
                this.taxRateField = value;
            }
        }
        
        public decimal taxId {
            get {
                return this.taxIdField;
            }
            set {
                this.taxIdField = value;
            }
        }
        
        /// <summary>
        /// No wrapper element: each &lt;priceLargeQuantities&gt; directly inside the item becomes
        /// one array entry in document order, e.g. three such elements give an array of length 3.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("priceLargeQuantities")]
        public responseItemPriceLargeQuantities[] priceLargeQuantities {
            get {
                return this.priceLargeQuantitiesField;
            }
            set {
                this.priceLargeQuantitiesField = value;
            }
        }
        
        public object dateUpdProperties {
            get {
                return this.dateUpdPropertiesField;
            }
            set {
                this.dateUpdPropertiesField = value;
            }
        }
        
        public object dateUpdCategories {
            get {
                return this.dateUpdCategoriesField;
            }
            set {
                this.dateUpdCategoriesField = value;
            }
        }
        
        public decimal inShopsPrice {
            get {
                return this.inShopsPriceField;
            }
            set {
                this.inShopsPriceField = value;
            }
        }
        
        public string condition {
            get {
                return this.conditionField;
            }
            set {
                this.conditionField = value;
            }
        }
        
        public string logisticClass {
            get {
                return this.logisticClassField;
            }
            set {
                this.logisticClassField = value;
            }
        }
        
        /// <summary>
        /// Maps to key="..." on the item element itself.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
    }

    /// <summary>
    /// One row of a priceLargeQuantities list, with id, quantity and price read from child elements
    /// of those names.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class responseItemPriceLargeQuantities {
        
        /// <summary>
        /// id is uint and quantity is int, so a fractional quantity such as "2.5" fails to parse;
        /// price is decimal and accepts "2.5".
        /// </summary>
        private uint idField;
        
        private int quantityField;
        
        private decimal priceField;
        
        public uint id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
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
    }
}
