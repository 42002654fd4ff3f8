namespace ixraLio.objekty.online.GoogleMerchant.DuzyXML {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rssChannelItem {
        
        private int idField;

        private string titleField;

        private string descriptionField;

        private string google_product_categoryField;

        private string product_typeField;

        private string linkField;

        private string image_linkField;

        private string conditionField;

        private string availabilityField;

        private string priceField;

        private string brandField;

        private string eanField;

        private string mpnField;

        private shipping shippingField;

        private string pubDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://base.google.com/ns/1.0")]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://base.google.com/ns/1.0")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://base.google.com/ns/1.0")]
        public string google_product_category {
            get {
                return this.google_product_categoryField;
            }
            set {
                this.google_product_categoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://base.google.com/ns/1.0")]
        public string product_type {
            get {
                return this.product_typeField;
            }
            set {
                this.product_typeField = value;
            }
        }

        public string link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://base.google.com/ns/1.0")]
        public string image_link {
            get {
                return this.image_linkField;
            }
            set {
                this.image_linkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://base.google.com/ns/1.0")]
        public string condition {
            get {
                return this.conditionField;
            }
            set {
                this.conditionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://base.google.com/ns/1.0")]
        public string availability {
            get {
                return this.availabilityField;
            }
            set {
                this.availabilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://base.google.com/ns/1.0")]
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://base.google.com/ns/1.0")]
        public string brand {
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://base.google.com/ns/1.0")]
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://base.google.com/ns/1.0")]
        public string mpn {
            get {
                return this.mpnField;
            }
            set {
                this.mpnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://base.google.com/ns/1.0")]
        public shipping shipping {
            get {
                return this.shippingField;
            }
            set {
                this.shippingField = value;
            }
        }

        public string pubDate {
            get {
                return this.pubDateField;
            }
            set {
                this.pubDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://base.google.com/ns/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://base.google.com/ns/1.0", IsNullable=false)]
    public class shipping {
        
        private string countryField;
        
        private string serviceField;
        
        private string priceField;
        
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        public string service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }
        
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
    }
}
