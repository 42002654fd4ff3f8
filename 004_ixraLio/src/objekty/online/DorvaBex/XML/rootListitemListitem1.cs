/*
 * Describes another variant of the listing-item XML for XmlSerializer, together with its own color
 * and main image classes. Compared with rootListitemListitem, it reads vendo_code as an unsigned
 * number and availability_count as a signed one, has no flag member, and leaves modification_group
 * untyped. Each property stores straight into its private field, so the parsed objects hold
 * exactly what the XML held after type conversion.
 */
namespace ixraLio.objekty.online.DorvaBex.XML {
    
    
    /// <summary>
    /// Marked for XmlSerializer with AnonymousType=true; the property names are the element names
    /// it expects, so rename a property only together with the matching XML.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootListitemListitem1 {
        
        private int idField;
        
        private string nameField;
        
        /// <summary>
        /// Numeric code: 00123 reads as 123 and is written back as 123, losing the leading zeros,
        /// and any letter or minus sign makes deserialization throw.
        /// </summary>
        private uint vendo_codeField;
        
        private rootListitemListitemColor1 colorField;
        
        private rootListitemListitemMain_image1 main_imageField;
        
        /// <summary>
        /// availability is kept as text with no check of allowed values.
        /// </summary>
        private string availabilityField;
        
        /// <summary>
        /// Signed, so -1 is accepted here, where the first listing class holds the count as uint
        /// and would throw.
        /// </summary>
        private int availability_countField;
        
        private string withdrawnField;
        
        private string display_countField;
        
        /// <summary>
        /// price and the other decimals go through invariant parsing: 9.99 works and 9,99 does not.
        /// </summary>
        private decimal priceField;
        
        private decimal price_eurField;
        
        private decimal luva_priceField;
        
        private decimal luva_price_eurField;
        
        /// <summary>
        /// max_number_of_addons reads as 0 when its element is absent.
        /// </summary>
        private int max_number_of_addonsField;
        
        /// <summary>
        /// Typed as object, so no named class receives its children; callers must check the runtime
        /// type of whatever the serializer stores before using it.
        /// </summary>
        private object modification_groupField;
        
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
        
        public uint vendo_code {
            get {
                return this.vendo_codeField;
            }
            set {
                this.vendo_codeField = value;
            }
        }
        
        public rootListitemListitemColor1 color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        public rootListitemListitemMain_image1 main_image {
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
        
        public int availability_count {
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
        
        /// <summary>
        /// The compiler allows any object here, but serializing it back throws for a type the
        /// serializer was not told about.
        /// </summary>
        public object modification_group {
            get {
                return this.modification_groupField;
            }
            set {
                this.modification_groupField = value;
            }
        }
    }
    
    /// <summary>
    /// Has the same three members as rootListitemListitemColor but is a separate type, so an
    /// instance of one cannot be assigned where the other is expected; id and code must be whole
    /// numbers in the XML.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootListitemListitemColor1 {
        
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
    /// Image element for this variant, identical in shape to rootListitemListitemMain_image yet
    /// unrelated by type; every member except id is left as raw text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootListitemListitemMain_image1 {
        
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
