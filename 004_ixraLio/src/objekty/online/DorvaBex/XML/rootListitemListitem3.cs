/*
 * Defines a listing-item variant in which main_image, modification_group and flag are all untyped,
 * so only the scalar members and color are mapped to typed properties. XmlSerializer fills each
 * public property from the child element with the same name and leaves absent members at their
 * defaults. An image class with the usual four text and id members follows as its own separate
 * type.
 */
namespace ixraLio.objekty.online.DorvaBex.XML {
    
    
    /// <summary>
    /// AnonymousType=true keeps the class out of exported schemas as a named type; element names
    /// equal the property names exactly, including underscores such as luva_price_eur.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootListitemListitem3 {
        
        private int idField;
        
        private string nameField;
        
        /// <summary>
        /// vendo_code is text again here, so non-numeric codes load without error.
        /// </summary>
        private string vendo_codeField;
        
        /// <summary>
        /// color is the only nested element mapped to a class in this variant.
        /// </summary>
        private rootListitemListitemColor2 colorField;
        
        /// <summary>
        /// Untyped: an image element is stored as whatever the serializer builds for object, so
        /// code expecting id or image properties must inspect the value first.
        /// </summary>
        private object main_imageField;
        
        private string availabilityField;
        
        /// <summary>
        /// availability_count is signed, matching rootListitemListitem1 rather than the uint in
        /// rootListitemListitem.
        /// </summary>
        private int availability_countField;
        
        /// <summary>
        /// withdrawn and display_count are not converted, so values like yes/no or 0/1 pass through
        /// as written.
        /// </summary>
        private string withdrawnField;
        
        private string display_countField;
        
        /// <summary>
        /// A missing price element leaves 0m, so a zero price and an absent one look the same after
        /// loading.
        /// </summary>
        private decimal priceField;
        
        private decimal price_eurField;
        
        private decimal luva_priceField;
        
        private decimal luva_price_eurField;
        
        /// <summary>
        /// max_number_of_addons must be a whole number; 2.5 in the XML fails deserialization.
        /// </summary>
        private int max_number_of_addonsField;
        
        private object modification_groupField;
        
        /// <summary>
        /// flag is untyped like main_image; null means the element was absent.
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
        
        public rootListitemListitemColor2 color {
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
        
        public object modification_group {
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
    /// Image class with id, original name, extension and image, the last three as text; its name
    /// lacks the second Listitem, and it is a type separate from the nested image classes even
    /// though the members match.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootListitemMain_image {
        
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
