/*
 * One product entry of the offer feed. Text fields such as id and ean stay strings, so no numeric
 * conversion happens and values like leading zeros survive. The price, qty and weight properties
 * are decimals, which XmlSerializer reads with XML number rules: a dot is the only decimal
 * separator, so a value such as 12,50 or an empty element makes deserialization throw
 * InvalidOperationException, while a missing element leaves 0. When writing, these decimals are
 * always emitted, so an unset one appears as 0. The images and attributes arrays each become a
 * wrapper element holding repeated child elements.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Ixlelin.DuzyXML
{
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType=true)]
    public class offerItem {
        
        private string idField;
        
        private string brandField;
        
        private string nameField;
        
        private string urlField;
        
        private string categoryField;
        
        private decimal priceField;
        
        private string eanField;
        
        private decimal qtyField;
        
        private string qtyinfoField;
        
        private decimal weightField;
        
        private string[] imagesField;
        
        private offerItemAttribute[] attributesField;
        
        private string descriptionField;
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string brand {
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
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
        
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public string category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <summary>
        /// Decimal rather than string: 19.99 parses, but 19,99 stops the whole document from
        /// loading.
        /// </summary>
        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        /// <summary>
        /// Stored as decimal, so fractional quantities such as 2.5 are kept as they are.
        /// </summary>
        public decimal qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }
        
        public string qtyinfo {
            get {
                return this.qtyinfoField;
            }
            set {
                this.qtyinfoField = value;
            }
        }
        
        public decimal weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <summary>
        /// Read from and written as an images element holding one img element per entry; each img's
        /// text becomes one string in the array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("img", IsNullable=false)]
        public string[] images {
            get {
                return this.imagesField;
            }
            set {
                this.imagesField = value;
            }
        }
        
        /// <summary>
        /// Read from and written as an attributes element holding one attribute element per entry,
        /// each mapped through offerItemAttribute.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("attribute", IsNullable=false)]
        public offerItemAttribute[] attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
}
