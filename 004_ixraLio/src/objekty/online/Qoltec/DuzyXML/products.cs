/*
 * Maps the root products element of the supplier's large offer XML for XmlSerializer. Category,
 * subcategory and two feature lists are read as wrapped arrays. Product entries are read as
 * repeated elements directly under the root. photo, files and currency are read as root
 * attributes.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Qoltec.DuzyXML {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class products {

        /// <summary>
        /// With XmlArrayItem, a missing wrapper element leaves the array null, while a wrapper with
        /// no items gives an empty array.
        /// </summary>
        private productsCat[] categoriesField;

        /// <summary>
        /// Uses the same cat item name as categories, but as productsCat1; only the wrapper element
        /// decides which class is used.
        /// </summary>
        private productsCat1[] subcategoriesField;

        /// <summary>
        /// featurestext and featurestextarea both hold feat items and are told apart only by their
        /// wrapper element names.
        /// </summary>
        private productsFeat[] featurestextField;

        private productsFeat1[] featurestextareaField;

        /// <summary>
        /// Not wrapped: XmlElement("product") turns each product child of the root into one array
        /// entry, and a file with no product elements leaves this null.
        /// </summary>
        private productsProduct[] productField;

        /// <summary>
        /// photo, files and currency come from root attributes and are kept as raw strings.
        /// </summary>
        private string photoField;

        private string filesField;

        private string currencyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("cat", IsNullable = false)]
        public productsCat[] categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("cat", IsNullable = false)]
        public productsCat1[] subcategories {
            get {
                return this.subcategoriesField;
            }
            set {
                this.subcategoriesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("feat", IsNullable = false)]
        public productsFeat[] featurestext {
            get {
                return this.featurestextField;
            }
            set {
                this.featurestextField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("feat", IsNullable = false)]
        public productsFeat1[] featurestextarea {
            get {
                return this.featurestextareaField;
            }
            set {
                this.featurestextareaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public productsProduct[] product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string photo {
            get {
                return this.photoField;
            }
            set {
                this.photoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string files {
            get {
                return this.filesField;
            }
            set {
                this.filesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
    }
}
