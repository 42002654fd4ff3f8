/*
 * XmlSerializer model for product records: ArrayOfResponseItemResponseItem maps lowercase child
 * elements to same-named properties and its key attribute to an int, and
 * ArrayOfResponseItemResponseItemPriceLargeQuantities holds rows from repeated
 * priceLargeQuantities elements. Several values use byte (categories, active, images, tags,
 * taxRate and taxId), so each must be a whole number from 0 to 255. attributes and
 * dateUpdProperties are strings and dateUpdCategories is object. Absent elements leave null or
 * zero; a present numeric element whose text does not fit its type aborts the whole
 * deserialization.
 */
namespace ixraLio.objekty.online.BigBuy.ProductsXML {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The same element names map to stricter types here than in responseItem of BigBuy.Products,
    /// so input that loads with that class can fail with this one, e.g.
    /// &lt;categories&gt;300&lt;/categories&gt; or key="abc".
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ArrayOfResponseItemResponseItem {
        
        private string manufacturerField;
        
        /// <summary>
        /// id is uint: "-1", "3.0" or an empty element fail to parse.
        /// </summary>
        private uint idField;
        
        private string skuField;
        
        /// <summary>
        /// ean13 is a string, so leading zeros are kept.
        /// </summary>
        private string ean13Field;
        
        /// <summary>
        /// Dimensions are decimal, parsed with invariant culture, so "0.75" loads and "0,75" fails.
        /// </summary>
        private decimal weightField;
        
        private decimal heightField;
        
        private decimal widthField;
        
        private decimal depthField;
        
        /// <summary>
        /// Date-like values are plain strings with no format check.
        /// </summary>
        private string dateUpdField;
        
        private int categoryField;
        
        /// <summary>
        /// categories is byte: "12" loads, while "256", "-1" or an empty element fail.
        /// </summary>
        private byte categoriesField;
        
        private string dateUpdDescriptionField;
        
        private string dateUpdImagesField;
        
        private string dateUpdStockField;
        
        private decimal wholesalePriceField;
        
        private decimal retailPriceField;
        
        private string dateAddField;
        
        private string videoField;
        
        /// <summary>
        /// active, images, tags, taxRate and taxId are byte; a taxRate of "21" loads, but "21.00"
        /// or "23.5" fails because byte parsing accepts no decimal point.
        /// </summary>
        private byte activeField;
        
        private byte imagesField;
        
        /// <summary>
        /// attributes is a string, so any text, a list or an empty element loads unchanged.
        /// </summary>
        private string attributesField;
        
        private byte tagsField;
        
        private byte taxRateField;
        
        private byte taxIdField;
        
        /// <summary>
        /// Backing array for priceLargeQuantities; it stays null, not empty, when the item has no
        /// such element.
        /// </summary>
        private ArrayOfResponseItemResponseItemPriceLargeQuantities[] priceLargeQuantitiesField;
        
        /// <summary>
        /// dateUpdProperties is a string here, so its text loads as is; dateUpdCategories below
        /// stays typed object.
        /// </summary>
        private string dateUpdPropertiesField;
        
        private object dateUpdCategoriesField;
        
        /// <summary>
        /// inShopsPrice is decimal, parsed with invariant culture like the other prices.
        /// </summary>
        private decimal inShopsPriceField;
        
        private string conditionField;
        
        private string logisticClassField;
        
        /// <summary>
        /// key is int: key="123" loads as 123, while non-numeric or empty attribute text fails.
        /// </summary>
        private int keyField;
        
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
        
        public byte categories {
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
        
        public byte active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        public byte images {
            get {
                return this.imagesField;
            }
            set {
                this.imagesField = value;
            }
        }
        
        public string attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
        
        public byte tags {
            get {
                return this.tagsField;
            }
            set {
                this.tagsField = value;
            }
        }
        
        public byte taxRate {
            get {
                return this.taxRateField;
            }
            set {
                this.taxRateField = value;
            }
        }
        
        public byte taxId {
            get {
                return this.taxIdField;
            }
            set {
                this.taxIdField = value;
            }
        }
        
        /// <summary>
        /// No wrapper element: each &lt;priceLargeQuantities&gt; directly inside the item adds one
        /// entry, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("priceLargeQuantities")]
        public ArrayOfResponseItemResponseItemPriceLargeQuantities[] priceLargeQuantities {
            get {
                return this.priceLargeQuantitiesField;
            }
            set {
                this.priceLargeQuantitiesField = value;
            }
        }
        
        public string dateUpdProperties {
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
        /// Read from the key attribute on the item element, not from a child element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
    }
    
    /// <summary>
    /// One priceLargeQuantities row with id, quantity and price from child elements.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ArrayOfResponseItemResponseItemPriceLargeQuantities {
        
        /// <summary>
        /// id is uint and quantity is int, so negative ids or fractional quantities such as "2.5"
        /// fail; price is decimal.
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
