/*
 * Maps one product-variant XML element onto objects that System.Xml.Serialization.XmlSerializer
 * can read and write. The variant class holds the name and color code as text, and holds the color
 * name, stock amounts and images as nested objects. Each nested class reads the child elements of
 * one element. All values stay as the raw element text, and any element missing from the input
 * leaves its property null.
 */
using System.Xml.Serialization;
namespace ixraLio.objekty.online.MellaLor.XML {
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class importProductVariant {
        
        /// <summary>
        /// With no XmlElementAttribute, each property binds to a child element whose name matches
        /// it exactly, case included, so "name" does not match "Name".
        /// </summary>
        private string nameField;
        
        /// <summary>
        /// Color name is an object rather than a string because its element has a child element per
        /// language, and only "pl" is mapped.
        /// </summary>
        private importProductVariantColorName colorNameField;
        
        private string colorCodeField;
        
        private importProductVariantDataVariants dataVariantsField;
        
        private importProductVariantImg imgField;

        /// <summary>
        /// XmlSerializer builds instances through this public parameterless constructor and then
        /// assigns each element it finds to the matching property.
        /// </summary>
        public importProductVariant()
        {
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
        public importProductVariantColorName colorName {
            get {
                return this.colorNameField;
            }
            set {
                this.colorNameField = value;
            }
        }
        
        /// <remarks/>
        public string colorCode {
            get {
                return this.colorCodeField;
            }
            set {
                this.colorCodeField = value;
            }
        }
        
        /// <remarks/>
        public importProductVariantDataVariants dataVariants {
            get {
                return this.dataVariantsField;
            }
            set {
                this.dataVariantsField = value;
            }
        }
        
        /// <remarks/>
        public importProductVariantImg img {
            get {
                return this.imgField;
            }
            set {
                this.imgField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class importProductVariantColorName {

        public importProductVariantColorName()
        {
        }
        /// <summary>
        /// Other language children under the color name have no property, so XmlSerializer skips
        /// them by default and raises its UnknownElement event instead of failing.
        /// </summary>
        private string plField;
        
        /// <remarks/>
        public string pl {
            get {
                return this.plField;
            }
            set {
                this.plField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class importProductVariantDataVariants {

        public importProductVariantDataVariants()
        {
        }
        /// <summary>
        /// The stock amounts are kept as strings, so empty or non-numeric text still deserializes,
        /// and callers must parse it themselves. The hyphenated element names cannot be C#
        /// identifiers, so the XmlElementAttribute lines map "amount-stock" and the others onto
        /// these properties.
        /// </summary>
        private string amountstockField;
        
        private string amountblueField;
        
        private string amountblackField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("amount-stock")]
        public string amountstock {
            get {
                return this.amountstockField;
            }
            set {
                this.amountstockField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("amount-blue")]
        public string amountblue {
            get {
                return this.amountblueField;
            }
            set {
                this.amountblueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("amount-black")]
        public string amountblack {
            get {
                return this.amountblackField;
            }
            set {
                this.amountblackField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class importProductVariantImg {

        public importProductVariantImg()
        {
        }
        /// <summary>
        /// Main and small hold the image element texts unchanged, with no check on their format.
        /// </summary>
        private string mainField;
        
        private string smallField;
        
        /// <remarks/>
        public string main {
            get {
                return this.mainField;
            }
            set {
                this.mainField = value;
            }
        }
        
        /// <remarks/>
        public string small {
            get {
                return this.smallField;
            }
            set {
                this.smallField = value;
            }
        }
    }
}
