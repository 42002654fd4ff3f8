/*
 * Holds one product element of an offers XML document for System.Xml.Serialization, so
 * XmlSerializer fills the properties when reading and writes them back when serializing. Plain
 * properties map to child elements of the same name, and the four XmlAttribute properties map to
 * attributes on the product element. Price, vat, eanext and the array items are further generated
 * classes. The backing fields store whatever is assigned, with no checks, so any validation
 * belongs to the caller.
 */
namespace ixraLio.objekty.online.Hevea.DuzyXML
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class offersProduct {
        
        private string nameField;
        
        private string categoryField;
        
        private offersProductPrice priceField;
        
        private offersProductVat vatField;
        
        private offersProductEanext eanextField;
        
        private string ean13Field;
        
        private offersProductDescription[] descriptionsField;
        
        private offersProductImage[] imagesField;
        
        private offersProductParam[] paramsField;
        
        private int id_productField;
        
        private int id_kolekcjaField;
        
        private string name_kolekcjaField;
        
        private int availableField;
        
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
        public string category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        public offersProductPrice price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public offersProductVat vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        /// <remarks/>
        public offersProductEanext eanext {
            get {
                return this.eanextField;
            }
            set {
                this.eanextField = value;
            }
        }
        
        /// <remarks/>
        public string ean13 {
            get {
                return this.ean13Field;
            }
            set {
                this.ean13Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("description", IsNullable=false)]
        public offersProductDescription[] descriptions {
            get {
                return this.descriptionsField;
            }
            set {
                this.descriptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("image", IsNullable=false)]
        public offersProductImage[] images {
            get {
                return this.imagesField;
            }
            set {
                this.imagesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("param", IsNullable=false)]
        public offersProductParam[] @params {
            get {
                return this.paramsField;
            }
            set {
                this.paramsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int id_product {
            get {
                return this.id_productField;
            }
            set {
                this.id_productField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int id_kolekcja {
            get {
                return this.id_kolekcjaField;
            }
            set {
                this.id_kolekcjaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name_kolekcja {
            get {
                return this.name_kolekcjaField;
            }
            set {
                this.name_kolekcjaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int available {
            get {
                return this.availableField;
            }
            set {
                this.availableField = value;
            }
        }
    }
}
