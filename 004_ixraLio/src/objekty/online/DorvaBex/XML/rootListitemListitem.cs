/*
 * Maps one product entry of an XML listing onto plain objects for XmlSerializer, with nested
 * classes for its color and main image elements. Each public read/write property matches a child
 * element of the same name, and its private field only stores the value, so no property checks or
 * converts anything itself. Deserialization fills the properties from the document and
 * serialization reads them back out, so the types declared here decide which XML is accepted.
 * Elements the document lacks leave strings and nested objects null and numbers at zero.
 */
namespace ixraLio.objekty.online.DorvaBex.XML {
    
    
    /// <summary>
    /// Serializable allows runtime binary serialization and is not needed by XmlSerializer.
    /// DesignerCategory("code") makes Visual Studio open the file in code view. AnonymousType=true
    /// makes schema export describe the class as an unnamed complex type. With no XmlElement
    /// attributes, element names come straight from the property names, so a renamed property
    /// silently stops being filled, because XmlSerializer skips unknown elements by default.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootListitemListitem {
        
        private int idField;
        
        private string nameField;
        
        /// <summary>
        /// Kept as text, so a code such as 00123 or one containing letters is read unchanged;
        /// compare the uint form in rootListitemListitem1.
        /// </summary>
        private string vendo_codeField;
        
        private rootListitemListitemColor colorField;
        
        private rootListitemListitemMain_image main_imageField;
        
        private string availabilityField;
        
        /// <summary>
        /// Unsigned here while the sibling listing classes use int: a value of -1 makes
        /// deserialization throw, whereas 5 reads as 5.
        /// </summary>
        private uint availability_countField;
        
        /// <summary>
        /// withdrawn and display_count stay raw text; an empty element gives an empty string and an
        /// absent one null, and the caller decides what values like 1 or true mean.
        /// </summary>
        private string withdrawnField;
        
        private string display_countField;
        
        /// <summary>
        /// Decimals are parsed culture-invariantly, so 12.50 reads as 12.50 while 12,50 fails the
        /// whole deserialization; an empty price element also fails rather than giving zero.
        /// </summary>
        private decimal priceField;
        
        private decimal price_eurField;
        
        private decimal luva_priceField;
        
        private decimal luva_price_eurField;
        
        /// <summary>
        /// A missing element leaves 0, which looks the same as an explicit 0.
        /// </summary>
        private int max_number_of_addonsField;
        
        /// <summary>
        /// Unlike the object-typed modification_group in rootListitemListitem1, this one maps to a
        /// named class, so its child elements reach typed properties.
        /// </summary>
        private rootListitemListitemModification_group modification_groupField;
        
        /// <summary>
        /// Null when the listing item has no flag element.
        /// </summary>
        private rootListitemListitemFlag flagField;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        
        public string vendo_code {
            get {
                return this.vendo_codeField;
            }
            set {
                this.vendo_codeField = value;
            }
        }
        
        public rootListitemListitemColor color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        public rootListitemListitemMain_image main_image {
            get {
                return this.main_imageField;
            }
            set {
                this.main_imageField = value;
            }
        }
        
        public string availability {
            get {
                return this.availabilityField;
            }
            set {
                this.availabilityField = value;
            }
        }
        
        public uint availability_count {
            get {
                return this.availability_countField;
            }
            set {
                this.availability_countField = value;
            }
        }
        
        public string withdrawn {
            get {
                return this.withdrawnField;
            }
            set {
                this.withdrawnField = value;
            }
        }
        
        public string display_count {
            get {
                return this.display_countField;
            }
            set {
                this.display_countField = value;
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
        
        public decimal price_eur {
            get {
                return this.price_eurField;
            }
            set {
                this.price_eurField = value;
            }
        }
        
        public decimal luva_price {
            get {
                return this.luva_priceField;
            }
            set {
                this.luva_priceField = value;
            }
        }
        
        public decimal luva_price_eur {
            get {
                return this.luva_price_eurField;
            }
            set {
                this.luva_price_eurField = value;
            }
        }
        
        public int max_number_of_addons {
            get {
                return this.max_number_of_addonsField;
            }
            set {
                this.max_number_of_addonsField = value;
            }
        }
        
        public rootListitemListitemModification_group modification_group {
            get {
                return this.modification_groupField;
            }
            set {
                this.modification_groupField = value;
            }
        }
        
        public rootListitemListitemFlag flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
            }
        }
    }
    
    /// <summary>
    /// Color of the listing item: id and code are parsed as int, so a non-numeric code fails
    /// deserialization, while name stays free text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootListitemListitemColor {
        
        private int idField;
        
        private string nameField;
        
        private int codeField;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        
        public int code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
    
    /// <summary>
    /// Main image reference: image_original_name, image_extension and image are all kept as text
    /// with no path handling, and id is the only numeric member.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootListitemListitemMain_image {
        
        private int idField;
        
        private string image_original_nameField;
        
        private string image_extensionField;
        
        private string imageField;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string image_original_name {
            get {
                return this.image_original_nameField;
            }
            set {
                this.image_original_nameField = value;
            }
        }
        
        public string image_extension {
            get {
                return this.image_extensionField;
            }
            set {
                this.image_extensionField = value;
            }
        }
        
        public string image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
    }
}
