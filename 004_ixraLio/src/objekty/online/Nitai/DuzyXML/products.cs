namespace ixraLio.objekty.online.Nitai.DuzyXML {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class products
    {
        private productsProduct[] productField;
        
        private string languageField;
        
        private string currencyField;
        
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
        public string language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProduct
    {
        
        private productsProductProducer producerField;
        
        private productsProductCategory categoryField;
        
        private productsProductIai_category iai_categoryField;
        
        private productsProductUnit unitField;
        
        private productsProductSeries seriesField;
        
        private productsProductCard cardField;
        
        private productsProductDescription descriptionField;
        
        private productsProductPrice priceField;
        
        private productsProductSrp srpField;
        
        private productsProductSizes sizesField;
        
        private productsProductImages imagesField;
        
        private productsProductParameter[] parametersField;
        
        private productsProductGroup groupField;
        
        private string idField;
        
        private string vatField;
        
        private string typeField;
        
        private string producer_code_standardField;
        
        private string code_on_cardField;
        
        /// <remarks/>
        public productsProductProducer producer {
            get {
                return this.producerField;
            }
            set {
                this.producerField = value;
            }
        }
        
        /// <remarks/>
        public productsProductCategory category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        public productsProductIai_category iai_category {
            get {
                return this.iai_categoryField;
            }
            set {
                this.iai_categoryField = value;
            }
        }
        
        /// <remarks/>
        public productsProductUnit unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
        
        /// <remarks/>
        public productsProductSeries series {
            get {
                return this.seriesField;
            }
            set {
                this.seriesField = value;
            }
        }
        
        /// <remarks/>
        public productsProductCard card {
            get {
                return this.cardField;
            }
            set {
                this.cardField = value;
            }
        }
        
        /// <remarks/>
        public productsProductDescription description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public productsProductPrice price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public productsProductSrp srp {
            get {
                return this.srpField;
            }
            set {
                this.srpField = value;
            }
        }
        
        /// <remarks/>
        public productsProductSizes sizes {
            get {
                return this.sizesField;
            }
            set {
                this.sizesField = value;
            }
        }
        
        /// <remarks/>
        public productsProductImages images {
            get {
                return this.imagesField;
            }
            set {
                this.imagesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("parameter", IsNullable=false)]
        public productsProductParameter[] parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public productsProductGroup group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string producer_code_standard {
            get {
                return this.producer_code_standardField;
            }
            set {
                this.producer_code_standardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string code_on_card {
            get {
                return this.code_on_cardField;
            }
            set {
                this.code_on_cardField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProductDescription
    {
        
        private productsProductDescriptionName[] nameField;
        
        private productsProductDescriptionVersion[] versionField;
        
        private productsProductDescriptionLong_desc[] long_descField;
        
        private productsProductDescriptionShort_desc[] short_descField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("name")]
        public productsProductDescriptionName[] name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("version")]
        public productsProductDescriptionVersion[] version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("long_desc")]
        public productsProductDescriptionLong_desc[] long_desc {
            get {
                return this.long_descField;
            }
            set {
                this.long_descField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("short_desc")]
        public productsProductDescriptionShort_desc[] short_desc {
            get {
                return this.short_descField;
            }
            set {
                this.short_descField = value;
            }
        }
    }
}
