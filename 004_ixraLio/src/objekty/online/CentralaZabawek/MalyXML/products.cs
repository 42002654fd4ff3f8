using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.CentralaZabawek.MalyXML
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class products {
        
        private productsProduct[] productField;
        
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class productsProduct {
        
        private string idField;
        
        private string eanField;
        
        private string ean1Field;
        
        private string ean2Field;
        
        private string priceField;
        
        private string stockField;
        
        /// <remarks/>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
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
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public string stock {
            get {
                return this.stockField;
            }
            set {
                this.stockField = value;
            }
        }
    }
}
