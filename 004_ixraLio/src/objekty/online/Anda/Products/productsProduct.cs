/*
 * Describes one product of the product feed as plain properties over private fields for
 * XmlSerializer. Simple values come from child elements named exactly like the properties. images,
 * packageDatas, specification and categories each come from a wrapper element whose repeated
 * children fill a List, while collections holds one nested object. The class itself carries no
 * serialization attributes, so element names follow the property names, case included.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Anda.Products
{
    public partial class productsProduct {
        
        private string itemNumberField;
        
        private string designNameField;
        
        private string primaryColorField;
        
        private string secondaryColorField;
        
        
        private string descriptionsField;
        
        private string primaryImageField;
        
        /// <summary>
        /// The list stays unset until its wrapper element is read.
        /// </summary>
        private System.Collections.Generic.List<string> imagesField;
        
        /// <summary>
        /// temporarilyUnavailable and customProduction are bytes: the element text must be a whole
        /// number from 0 to 255, so text such as true fails deserialization.
        /// </summary>
        private byte temporarilyUnavailableField;
        
        private byte customProductionField;
        
        /// <summary>
        /// ushort limits the minimum order quantity to 0 to 65535; a missing element leaves 0.
        /// </summary>
        private ushort minimumOrderQuantityField;
        
        /// <summary>
        /// The weight is kept as text, so no number parsing happens here and any conversion is up
        /// to the reader.
        /// </summary>
        private string individualProductWeightGramField;
        
        private string countryOfOriginField;
        
        private string tariffNumberField;
        
        private string brandNameField;
        
        private string eanCodeField;
        
        /// <summary>
        /// A single nested object read from one collections element, not a list.
        /// </summary>
        private productsProductCollections collectionsField;
        
        private System.Collections.Generic.List<productsProductPackageData> packageDatasField;
        
        private System.Collections.Generic.List<productsProductProperty> specificationField;
        
        private System.Collections.Generic.List<productsProductCategory> categoriesField;

        public string itemNumber {
            get {
                return this.itemNumberField;
            }
            set {
                this.itemNumberField = value;
            }
        }
        
        public string designName {
            get {
                return this.designNameField;
            }
            set {
                this.designNameField = value;
            }
        }
        
        public string primaryColor {
            get {
                return this.primaryColorField;
            }
            set {
                this.primaryColorField = value;
            }
        }
        
        public string secondaryColor {
            get {
                return this.secondaryColorField;
            }
            set {
                this.secondaryColorField = value;
            }
        }
        
        public string descriptions {
            get {
                return this.descriptionsField;
            }
            set {
                this.descriptionsField = value;
            }
        }
        
        public string primaryImage {
            get {
                return this.primaryImageField;
            }
            set {
                this.primaryImageField = value;
            }
        }
        
        /// <summary>
        /// Example: an images wrapper holding two image items gives a two-item list in document
        /// order. IsNullable=false means null entries are left out rather than written with xsi:nil
        /// when serializing.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("image", IsNullable=false)]
        public List<string> images {
            get {
                return this.imagesField;
            }
            set {
                this.imagesField = value;
            }
        }
        
        public byte temporarilyUnavailable {
            get {
                return this.temporarilyUnavailableField;
            }
            set {
                this.temporarilyUnavailableField = value;
            }
        }
        
        public byte customProduction {
            get {
                return this.customProductionField;
            }
            set {
                this.customProductionField = value;
            }
        }
        
        public ushort minimumOrderQuantity {
            get {
                return this.minimumOrderQuantityField;
            }
            set {
                this.minimumOrderQuantityField = value;
            }
        }
        
        public string individualProductWeightGram {
            get {
                return this.individualProductWeightGramField;
            }
            set {
                this.individualProductWeightGramField = value;
            }
        }
        
        public string countryOfOrigin {
            get {
                return this.countryOfOriginField;
            }
            set {
                this.countryOfOriginField = value;
            }
        }
        
        public string tariffNumber {
            get {
                return this.tariffNumberField;
            }
            set {
                this.tariffNumberField = value;
            }
        }
        
        public string brandName {
            get {
                return this.brandNameField;
            }
            set {
                this.brandNameField = value;
            }
        }
        
        public string eanCode {
            get {
                return this.eanCodeField;
            }
            set {
                this.eanCodeField = value;
            }
        }
        
        public productsProductCollections collections
        {
            get
            {
                return this.collectionsField;
            }
            set
            {
                this.collectionsField = value;
            }
        }
        
        /// <summary>
        /// Each packageData child inside the packageDatas wrapper becomes one
        /// productsProductPackageData.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("packageData", IsNullable=false)]
        public List<productsProductPackageData> packageDatas {
            get {
                return this.packageDatasField;
            }
            set {
                this.packageDatasField = value;
            }
        }
        
        /// <summary>
        /// The wrapper and item names differ: a specification element holds property items, each
        /// read as productsProductProperty.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("property", IsNullable=false)]
        public List<productsProductProperty> specification {
            get {
                return this.specificationField;
            }
            set {
                this.specificationField = value;
            }
        }
        
        /// <summary>
        /// A categories wrapper holds category items, each read as productsProductCategory.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable=false)]
        public List<productsProductCategory> categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }
    }
}
