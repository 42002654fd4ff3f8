/*
 * Maps one product element of an XML product feed onto an object for
 * System.Xml.Serialization.XmlSerializer. Each public property is matched to a child element of
 * the same name. The four array properties each read a wrapper element whose children carry a
 * fixed item name. The class holds no logic: every scalar value arrives as the raw text of its
 * element, so all numeric, boolean and currency handling happens in the code that consumes these
 * objects.
 */
namespace ixraLio.objekty.online.Draleno.DuzyXML {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// AnonymousType = true marks the schema type as anonymous. The element name therefore comes
    /// from whatever member or root declaration refers to this class, not from the class name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class listProduct {
        
        private string idField;
        
        private string eidField;
        
        private string nameField;
        
        private string additionalNameField;
        
        private string descriptionField;
        
        private string longDescriptionField;
        
        /// <summary>
        /// All four price values and vatRate are strings, so a comma decimal separator or an empty
        /// element never fails deserialization. For example, "12,50" is stored exactly as "12,50",
        /// and parsing it, including the culture used, is left to the caller.
        /// </summary>
        private string priceField;
        
        private string basePriceField;
        
        private string priceNetField;
        
        private string basePriceNetField;
        
        private string vatCodeField;
        
        private string vatRateField;
        
        /// <summary>
        /// The single category element binds to listProductCategory, while the items inside
        /// allCategories bind to the distinct type listProductCategory1. Both are named category in
        /// the XML, but the two classes are not interchangeable.
        /// </summary>
        private listProductCategory categoryField;
        
        private listProductCategory1[] allCategoriesField;
        
        private string promotionInfoField;
        
        /// <summary>
        /// imageUrl is one image address kept as text; it is a separate element from the imageUrl
        /// items listed under allImages.
        /// </summary>
        private string imageUrlField;
        
        private listProductImageUrl[] allImagesField;
        
        private string urlField;
        
        private string availabilityDescField;
        
        /// <summary>
        /// Stock count and the availability flags below are strings as well, so values such as "0",
        /// "true" or free text are accepted unchanged and must be interpreted by the caller.
        /// </summary>
        private string availabilityCountField;
        
        private listProductAttribute[] attributesField;
        
        private listProductUnit[] unitsField;
        
        private string availabilityBooleanField;
        
        private string availableForOrderField;
        
        private string estimateDeliveryHoursField;
        
        private string currencyField;
        
        private string indexCatalogueField;
        
        /// <summary>
        /// Backing field for weightPackage, paired with weightPackageFieldSpecified through the
        /// weightPackageSpecified property.
        /// </summary>
        private string weightPackageField;

        private bool weightPackageFieldSpecified;

        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string eid {
            get {
                return this.eidField;
            }
            set {
                this.eidField = value;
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
        
        public string additionalName {
            get {
                return this.additionalNameField;
            }
            set {
                this.additionalNameField = value;
            }
        }

        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string longDescription {
            get {
                return this.longDescriptionField;
            }
            set {
                this.longDescriptionField = value;
            }
        }
        
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        public string basePrice {
            get {
                return this.basePriceField;
            }
            set {
                this.basePriceField = value;
            }
        }
        
        public string priceNet {
            get {
                return this.priceNetField;
            }
            set {
                this.priceNetField = value;
            }
        }
        
        public string basePriceNet {
            get {
                return this.basePriceNetField;
            }
            set {
                this.basePriceNetField = value;
            }
        }
        
        public string vatCode {
            get {
                return this.vatCodeField;
            }
            set {
                this.vatCodeField = value;
            }
        }
        
        public string vatRate {
            get {
                return this.vatRateField;
            }
            set {
                this.vatRateField = value;
            }
        }
        
        public listProductCategory category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <summary>
        /// Reads an allCategories wrapper holding repeated category children into an array. If the
        /// wrapper is absent the property stays null, so callers must check before iterating.
        /// IsNullable = false means a null entry is written by leaving it out rather than as an
        /// xsi:nil element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable=false)]
        public listProductCategory1[] allCategories {
            get {
                return this.allCategoriesField;
            }
            set {
                this.allCategoriesField = value;
            }
        }
        
        public string promotionInfo {
            get {
                return this.promotionInfoField;
            }
            set {
                this.promotionInfoField = value;
            }
        }
        
        public string imageUrl {
            get {
                return this.imageUrlField;
            }
            set {
                this.imageUrlField = value;
            }
        }
        
        /// <summary>
        /// Uses the same wrapper pattern: allImages contains imageUrl items. The first item here is
        /// not the same value as the single imageUrl property above.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("imageUrl", IsNullable=false)]
        public listProductImageUrl[] allImages {
            get {
                return this.allImagesField;
            }
            set {
                this.allImagesField = value;
            }
        }
        
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public string availabilityDesc {
            get {
                return this.availabilityDescField;
            }
            set {
                this.availabilityDescField = value;
            }
        }
        
        public string availabilityCount {
            get {
                return this.availabilityCountField;
            }
            set {
                this.availabilityCountField = value;
            }
        }
        
        /// <summary>
        /// An attributes wrapper with attribute children; the array is null when the wrapper
        /// element is missing from the product.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable=false)]
        public listProductAttribute[] attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
        
        /// <summary>
        /// A units wrapper with unit children, read into listProductUnit items; it follows the same
        /// null-when-absent rule as the other arrays.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("unit", IsNullable=false)]
        public listProductUnit[] units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }
        
        public string availabilityBoolean {
            get {
                return this.availabilityBooleanField;
            }
            set {
                this.availabilityBooleanField = value;
            }
        }
        
        public string availableForOrder {
            get {
                return this.availableForOrderField;
            }
            set {
                this.availableForOrderField = value;
            }
        }
        
        public string estimateDeliveryHours {
            get {
                return this.estimateDeliveryHoursField;
            }
            set {
                this.estimateDeliveryHoursField = value;
            }
        }
        
        public string currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public string indexCatalogue {
            get {
                return this.indexCatalogueField;
            }
            set {
                this.indexCatalogueField = value;
            }
        }
        
        /// <summary>
        /// When serializing, this element is written only if weightPackageSpecified is true.
        /// Setting weightPackage alone leaves it out of the output.
        /// </summary>
        public string weightPackage {
            get {
                return this.weightPackageField;
            }
            set {
                this.weightPackageField = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer recognises the Specified suffix. On reading, it sets this flag to true
        /// when a weightPackage element was present; on writing, the flag decides whether
        /// weightPackage is emitted. XmlIgnore keeps the flag itself from becoming an element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weightPackageSpecified {
            get {
                return this.weightPackageFieldSpecified;
            }
            set {
                this.weightPackageFieldSpecified = value;
            }
        }
    }
}
