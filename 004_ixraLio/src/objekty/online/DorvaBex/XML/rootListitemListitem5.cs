/*
 * Provides the XmlSerializer shapes for a listing-item variant that keeps vendo_code numeric and
 * maps modification_group to its own class, plus two image classes. The item class holds its color
 * and image objects by reference, and each is filled from the nested element of the same name. One
 * image class carries image_extension and the other does not, so an extension element given to the
 * second is skipped on load. Nothing here validates values beyond the type conversion the
 * serializer performs.
 */
namespace ixraLio.objekty.online.DorvaBex.XML {
    
    
    /// <summary>
    /// Uses the same attribute set as the other listing classes; element names are taken from the
    /// property names and are case-sensitive, so a Price element would not fill price.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootListitemListitem5 {
        
        private int idField;
        
        private string nameField;
        
        /// <summary>
        /// Unsigned numeric code: values up to 4294967295 load, and a larger number or one with a
        /// leading minus throws.
        /// </summary>
        private uint vendo_codeField;
        
        /// <summary>
        /// color and main_image are null whenever their element is missing, so callers should check
        /// them before reading their members.
        /// </summary>
        private rootListitemListitemColor3 colorField;
        
        private rootListitemListitemMain_image2 main_imageField;
        
        private string availabilityField;
        
        /// <summary>
        /// Signed count; a value above 2147483647 makes deserialization throw.
        /// </summary>
        private int availability_countField;
        
        /// <summary>
        /// withdrawn is plain text, with no boolean parsing applied.
        /// </summary>
        private string withdrawnField;
        
        private string display_countField;
        
        private decimal priceField;
        
        /// <summary>
        /// price_eur and luva_price_eur are separate decimals with no link to price or luva_price;
        /// nothing here converts one into the other.
        /// </summary>
        private decimal price_eurField;
        
        private decimal luva_priceField;
        
        private decimal luva_price_eurField;
        
        /// <summary>
        /// max_number_of_addons is 0 when the element is absent, and a non-integer value throws.
        /// </summary>
        private int max_number_of_addonsField;
        
        /// <summary>
        /// modification_group maps to rootListitemListitemModification_group1, a type distinct from
        /// the one in rootListitemListitem.
        /// </summary>
        private rootListitemListitemModification_group1 modification_groupField;
        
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
        
        public rootListitemListitemColor3 color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        public rootListitemListitemMain_image2 main_image {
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
        
        public rootListitemListitemModification_group1 modification_group {
            get {
                return this.modification_groupField;
            }
            set {
                this.modification_groupField = value;
            }
        }
    }
    
    /// <summary>
    /// Image element for rootListitemListitem5; text members are kept as written, and an empty
    /// element gives an empty string rather than null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootListitemListitemMain_image2 {
        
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
    
    /// <summary>
    /// Image-like class with id, image_original_name and image but no image_extension; XML that
    /// includes an extension loses it here because unknown elements are skipped, and writing the
    /// object back produces no extension element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootListitemListitem7 {
        
        /// <summary>
        /// id defaults to 0 when the element is absent.
        /// </summary>
        private int idField;
        
        private string image_original_nameField;
        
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
