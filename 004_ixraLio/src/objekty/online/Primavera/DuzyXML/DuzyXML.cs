/*
 * Maps the large product XML onto objects for XmlSerializer. A products root holds repeated
 * product elements, each with brand, line and name text, an eans list, an image, a dscr carrying a
 * lang attribute, a list of named features and a list of categories.
 * PrimaveraConnector.SerializeProductsXML reads a file into the root and returns its products. The
 * types only store values, and nothing is checked or converted beyond text.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Primavera.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class products {
        
        /// <summary>
        /// Product items sit directly under the root with no wrapper; with none present the array
        /// stays null.
        /// </summary>
        private productsProduct[] productField;
        
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public productsProduct[] product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProduct {
        
        private string brandField;
        
        private string lineField;
        
        private string nameField;
        
        /// <summary>
        /// Filled from the ean children of an eans element. The values are kept as strings so
        /// leading zeros are not lost, and the array is null when eans is absent.
        /// </summary>
        private string[] eansField;
        
        private string imageField;
        
        private productsProductDscr dscrField;
        
        private productsProductFeature[] featuresField;
        
        private string[] categoriesField;
        
        public string brand {
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
            }
        }
        
        public string line {
            get {
                return this.lineField;
            }
            set {
                this.lineField = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ean", IsNullable=false)]
        public string[] eans {
            get {
                return this.eansField;
            }
            set {
                this.eansField = value;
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
        
        public productsProductDscr dscr {
            get {
                return this.dscrField;
            }
            set {
                this.dscrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("feature", IsNullable=false)]
        public productsProductFeature[] features {
            get {
                return this.featuresField;
            }
            set {
                this.featuresField = value;
            }
        }
        
        /// <summary>
        /// Each category is a plain string taken from a category child of categories; no hierarchy
        /// is parsed.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable=false)]
        public string[] categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }
    }

    /// <summary>
    /// lang comes from the element's attribute and Value from its text content. For example, a dscr
    /// with lang set to en and the text Soft toy gives lang en and Value Soft toy.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProductDscr {
        
        private string langField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang {
            get {
                return this.langField;
            }
            set {
                this.langField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// name is an attribute, but value is a child element named value, not the element's own text.
    /// A feature that carries only text therefore leaves value null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProductFeature {
        
        private string valueField;
        
        private string nameField;
        
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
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
}
