/*
 * Defines the XmlSerializer mapping for one product record and its two nested parts. A product
 * carries text elements, an eans group, a repeated feature list and an id attribute; the eans
 * group holds four text codes and one numeric code; each feature is a name and value pair.
 * PVEXConnector returns lists of the product class, and PVEX online merges these lists from zip
 * entries and serializes them back out. Renaming a member here therefore changes both the accepted
 * input and the written output.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.PVEX.ProductsXML {
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayOfProductsProductProductsProduct {
        
        /// <remarks/>
        private ArrayOfProductsProductProductsProductEans eansField;
        
        /// <remarks/>
        private string nameField;
        
        /// <remarks/>
        private string brandField;
        
        /// <remarks/>
        private string lineField;
        
        /// <remarks/>
        private string categoryField;
        
        /// <remarks/>
        private string dscrField;
        
        /// <remarks/>
        private string imageField;
        
        /// <remarks/>
        private List<ArrayOfProductsProductProductsProductFeature> featureField;
        
        /// <remarks/>
        private string idField;
        
        /// <remarks/>
        public ArrayOfProductsProductProductsProductEans eans {
            // eans is a single child element rather than a list, so a product has at most one code
            // group. When the element is absent, the getter returns null.
            get {
                return this.eansField;
            }
            set {
                this.eansField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            // Properties without attributes map to child elements with exactly the property's
            // name, so name, brand, line, category, dscr and image are matched case-sensitively
            // against element names.
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string brand {
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
            }
        }
        
        /// <remarks/>
        public string line {
            get {
                return this.lineField;
            }
            set {
                this.lineField = value;
            }
        }
        
        /// <remarks/>
        public string category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        public string dscr {
            get {
                return this.dscrField;
            }
            set {
                this.dscrField = value;
            }
        }
        
        /// <remarks/>
        public string image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("feature")]
        public List<ixraLio.objekty.online.PVEX.ProductsXML.ArrayOfProductsProductProductsProductFeature> feature {
            // XmlElement("feature") on a list means repeated <feature> elements sit directly
            // inside the product, with no wrapper element. The backing field has no initializer,
            // so code that reads feature should allow for null.
            get {
                return this.featureField;
            }
            set {
                this.featureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            // id is an attribute of the product element, not a child element. It is kept as a
            // string, so non-numeric identifiers load without error.
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayOfProductsProductProductsProductEans {
        
        /// <remarks/>
        private string ean0Field;
        
        /// <remarks/>
        private string ean1Field;
        
        /// <remarks/>
        private string ean2Field;
        
        /// <remarks/>
        private string ean3Field;
        
        /// <remarks/>
        private ulong ean4Field;
        
        /// <remarks/>
        private bool ean4FieldSpecified;
        
        /// <remarks/>
        public string ean0 {
            // ean0 to ean3 are strings, so leading zeros and empty values are preserved; only ean4
            // is numeric.
            get {
                return this.ean0Field;
            }
            set {
                this.ean0Field = value;
            }
        }
        
        /// <remarks/>
        public string ean1 {
            get {
                return this.ean1Field;
            }
            set {
                this.ean1Field = value;
            }
        }
        
        /// <remarks/>
        public string ean2 {
            get {
                return this.ean2Field;
            }
            set {
                this.ean2Field = value;
            }
        }
        
        /// <remarks/>
        public string ean3 {
            get {
                return this.ean3Field;
            }
            set {
                this.ean3Field = value;
            }
        }
        
        /// <remarks/>
        public ulong ean4 {
            // ean4 is a ulong, so its text must parse as an unsigned integer. A value with
            // letters, a minus sign, or a number above 18446744073709551615 makes the whole
            // deserialization fail, and a leading zero is lost.
            get {
                return this.ean4Field;
            }
            set {
                this.ean4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ean4Specified {
            // ean4Specified follows the XmlSerializer Specified pattern: it is set when ean4
            // appears in the input, and when it is false on output, ean4 is left out. XmlIgnore
            // stops it from becoming an element of its own.
            get {
                return this.ean4FieldSpecified;
            }
            set {
                this.ean4FieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayOfProductsProductProductsProductFeature {
        
        /// <remarks/>
        private string feature_nameField;
        
        /// <remarks/>
        private string feature_valueField;
        
        /// <remarks/>
        public string feature_name {
            // feature_name and feature_value are child elements of each feature. Features with the
            // same name are all kept, in order, because nothing here merges them.
            get {
                return this.feature_nameField;
            }
            set {
                this.feature_nameField = value;
            }
        }
        
        /// <remarks/>
        public string feature_value {
            get {
                return this.feature_valueField;
            }
            set {
                this.feature_valueField = value;
            }
        }
    }
}
