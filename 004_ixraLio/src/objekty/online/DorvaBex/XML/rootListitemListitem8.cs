/*
 * Defines three listing-item shapes and their helper classes for XmlSerializer.
 * rootListitemListitem8 leaves color, main_image and flag untyped and keeps a typed
 * modification_group. rootListitemListitem10 types color, main_image and modification_group
 * through the classes that follow it and has no flag. rootListitemListitem9 holds image members on
 * their own. Deserialization fills each property from the child element of the same name and
 * leaves absent ones at their defaults, and serialization writes the current property values back
 * out.
 */
namespace ixraLio.objekty.online.DorvaBex.XML {
    
    
    /// <summary>
    /// The most untyped of the listing variants: three elements arrive as object, so only the
    /// scalar members and modification_group give typed access. Element names must match the
    /// property names exactly.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootListitemListitem8 {
        
        private int idField;
        
        private string nameField;
        
        /// <summary>
        /// vendo_code is text, so both 12345 and AB-12 load unchanged.
        /// </summary>
        private string vendo_codeField;
        
        /// <summary>
        /// color is object here, unlike the typed color of the other variants; code that reads a
        /// color id must first inspect the stored value's runtime type.
        /// </summary>
        private object colorField;
        
        /// <summary>
        /// main_image is object too: a present element is kept in the serializer's generic form,
        /// and an absent one gives null.
        /// </summary>
        private object main_imageField;
        
        private string availabilityField;
        
        /// <summary>
        /// availability_count is signed here, so -1 loads as -1.
        /// </summary>
        private int availability_countField;
        
        private string withdrawnField;
        
        /// <summary>
        /// display_count is a string, not a number, so 10 and ten both load, and any numeric
        /// meaning is up to the caller.
        /// </summary>
        private string display_countField;
        
        /// <summary>
        /// Decimal keeps the XML digits exactly, so 19.90 stays 19.90 with its trailing zero
        /// instead of being rounded as a double would be.
        /// </summary>
        private decimal priceField;
        
        private decimal price_eurField;
        
        private decimal luva_priceField;
        
        private decimal luva_price_eurField;
        
        /// <summary>
        /// max_number_of_addons must fit in int; 3 loads as 3, and 3.0 throws because integer
        /// parsing rejects a decimal point.
        /// </summary>
        private int max_number_of_addonsField;
        
        /// <summary>
        /// The only nested element of this variant with a typed class,
        /// rootListitemListitemModification_group2.
        /// </summary>
        private rootListitemListitemModification_group2 modification_groupField;
        
        /// <summary>
        /// flag is untyped; assigning an instance of a type the serializer was not told about makes
        /// later serialization throw.
        /// </summary>
        private object flagField;
        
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
        
        /// <summary>
        /// Any object may be assigned because the property does no type check, so a wrong type
        /// surfaces only when the value is read or serialized.
        /// </summary>
        public object color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        public object main_image {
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
        
        public rootListitemListitemModification_group2 modification_group {
            get {
                return this.modification_groupField;
            }
            set {
                this.modification_groupField = value;
            }
        }
        
        public object flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
            }
        }
    }
    
    /// <summary>
    /// Image fields without a name or price: the same four members as the other image classes, held
    /// as a separate type, with id the only member parsed as a number.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootListitemListitem9 {
        
        private int idField;
        
        private string image_original_nameField;
        
        private string image_extensionField;
        
        /// <summary>
        /// image holds the element text as it is, with no path checks.
        /// </summary>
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
    /// Listing variant with typed color and main_image through the classes below and a typed
    /// modification_group, but no flag member, so a flag element in the XML is ignored on load and
    /// never written.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootListitemListitem10 {
        
        private int idField;
        
        private string nameField;
        
        /// <summary>
        /// vendo_code as text, so the leading zeros in 00123 are kept, unlike in the uint variants.
        /// </summary>
        private string vendo_codeField;
        
        /// <summary>
        /// Null when the XML lacks a color element; otherwise filled with id, name and code.
        /// </summary>
        private rootListitemListitemColor4 colorField;
        
        private rootListitemListitemMain_image3 main_imageField;
        
        private string availabilityField;
        
        /// <summary>
        /// A count too large for int, such as 3000000000, makes deserialization throw.
        /// </summary>
        private int availability_countField;
        
        private string withdrawnField;
        
        /// <summary>
        /// Raw text; an empty display_count element gives an empty string, not 0.
        /// </summary>
        private string display_countField;
        
        private decimal priceField;
        
        private decimal price_eurField;
        
        private decimal luva_priceField;
        
        private decimal luva_price_eurField;
        
        private int max_number_of_addonsField;
        
        /// <summary>
        /// modification_group uses the third numbered group class, separate from those of the other
        /// variants.
        /// </summary>
        private rootListitemListitemModification_group3 modification_groupField;
        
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
        
        public rootListitemListitemColor4 color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        public rootListitemListitemMain_image3 main_image {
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
        
        public rootListitemListitemModification_group3 modification_group {
            get {
                return this.modification_groupField;
            }
            set {
                this.modification_groupField = value;
            }
        }
    }
    
    /// <summary>
    /// Color for rootListitemListitem10; id and code must be integers in the XML, and a missing
    /// code element leaves 0, which cannot be told apart from a real code of 0.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootListitemListitemColor4 {
        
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
    /// Main image for rootListitemListitem10, with the same text members as the other image
    /// classes; only id is converted, so an empty image_extension element simply gives an empty
    /// string.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootListitemListitemMain_image3 {
        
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
