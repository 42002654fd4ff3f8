namespace ixraLio.objekty.online.RondoPlus.DuzyXML {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SupplierCatalogProductPrices {
        
        private string priceField;
        
        private string taxRateCodeField;
        
        private byte taxRateValueField;
        
        private string salesPriceField;
        
        private string currencyField;
        
        /// <remarks/>
        public string Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public string TaxRateCode {
            get {
                return this.taxRateCodeField;
            }
            set {
                this.taxRateCodeField = value;
            }
        }
        
        /// <remarks/>
        public byte TaxRateValue {
            get {
                return this.taxRateValueField;
            }
            set {
                this.taxRateValueField = value;
            }
        }
        
        /// <remarks/>
        public string SalesPrice {
            get {
                return this.salesPriceField;
            }
            set {
                this.salesPriceField = value;
            }
        }
        
        /// <remarks/>
        public string Currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
    }
}
