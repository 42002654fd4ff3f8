/*
 * XmlSerializer model for an AbStore offers file: an offers root with a byte version attribute
 * holds one group, and the group's name attribute and repeated product elements carry the data.
 * Each product maps same-named child elements onto typed properties, so a value that does not
 * parse as its declared type aborts the whole read. AbStoreConnector loads a file into these types
 * and returns the products.
 */
namespace ixraLio.objekty.online.AbStore.DuzyXML {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class offers {
        
        private offersGroup groupField;
        
        /// <summary>
        /// byte, so a version of "256" or "-1" makes deserialization throw.
        /// </summary>
        private byte versionField;
        
        /// <remarks/>
        public offersGroup group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class offersGroup {
        
        /// <summary>
        /// XmlElement("product") puts products straight under group with no wrapper element, in
        /// file order; with no product elements the array stays null.
        /// </summary>
        private offersGroupProduct[] productField;
        
        /// <summary>
        /// AbStoreConnector compares this attribute with "list" and refuses other values.
        /// </summary>
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public offersGroupProduct[] product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class offersGroupProduct {
        
        /// <summary>
        /// ushort, 0 to 65535, so a product id of 70000 cannot be loaded.
        /// </summary>
        private ushort idField;
        
        private string nameField;
        
        /// <summary>
        /// Declared as object, so XmlSerializer stores the element's raw nodes (an XmlNode array)
        /// instead of a string; code reading it must not cast it to string.
        /// </summary>
        private object descriptionField;
        
        private string longDescriptionField;
        
        /// <summary>
        /// price and basePrice are parsed as invariant xs:decimal: "19.99" loads, "19,99" fails
        /// regardless of the machine culture.
        /// </summary>
        private decimal priceField;
        
        private decimal basePriceField;
        
        /// <summary>
        /// byte, while vatRate next to it is decimal, so a rate of "23" or "8.5" is fine but a
        /// vatCode above 255 is not.
        /// </summary>
        private byte vatCodeField;
        
        private decimal vatRateField;
        
        private string imageUrlField;
        
        /// <summary>
        /// XmlArrayItem("imageUrl") reads an allImages wrapper holding imageUrl children; this is
        /// separate from the single imageUrl element above, and a missing wrapper leaves null.
        /// </summary>
        private string[] allImagesField;
        
        /// <summary>
        /// url and imageUrl stay null when their element is missing and become empty strings when
        /// it is empty.
        /// </summary>
        private string urlField;
        
        /// <summary>
        /// decimal, so fractional counts load; a missing element reads as 0, the same as a stated
        /// 0.
        /// </summary>
        private decimal availabilityCountField;
        
        /// <remarks/>
        public ushort id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public object description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string longDescription {
            get {
                return this.longDescriptionField;
            }
            set {
                this.longDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public decimal basePrice {
            get {
                return this.basePriceField;
            }
            set {
                this.basePriceField = value;
            }
        }
        
        /// <remarks/>
        public byte vatCode {
            get {
                return this.vatCodeField;
            }
            set {
                this.vatCodeField = value;
            }
        }
        
        /// <remarks/>
        public decimal vatRate {
            get {
                return this.vatRateField;
            }
            set {
                this.vatRateField = value;
            }
        }
        
        /// <remarks/>
        public string imageUrl {
            get {
                return this.imageUrlField;
            }
            set {
                this.imageUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("imageUrl", IsNullable=false)]
        public string[] allImages {
            get {
                return this.allImagesField;
            }
            set {
                this.allImagesField = value;
            }
        }
        
        /// <remarks/>
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <remarks/>
        public decimal availabilityCount {
            get {
                return this.availabilityCountField;
            }
            set {
                this.availabilityCountField = value;
            }
        }
    }
}
