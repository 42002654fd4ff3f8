using System.Xml.Serialization;

namespace ixraLio.objekty.online.Qoltec.DuzyXML {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProduct {

        private string codeField;

        private string urlField;

        private string nameField;

        private string eanField;

        private string priceField;

        private string currencyField;

        private string quanField;

        private string uomField;

        private string vatField;

        private object attributesField;

        private string eTIM_CLASS_IDField;

        private string eTIM_GROUP_IDField;

        private string shortdescriptionField;

        private productsProductDescription[] descriptionsField;

        private productsProductFeature[] featuresField;

        private string[] imagesField;

        private string categoriesField;

        private string tableField;

        private productsProductData[] shortdataField;

        private productsProductFile[] filesField;

        private string code1Field;

        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        /// <remarks/>
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }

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
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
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
        public string currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }

        /// <remarks/>
        public string quan {
            get {
                return this.quanField;
            }
            set {
                this.quanField = value;
            }
        }

        /// <remarks/>
        public string uom {
            get {
                return this.uomField;
            }
            set {
                this.uomField = value;
            }
        }

        /// <remarks/>
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }

        /// <remarks/>
        public object attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }

        /// <remarks/>
        public string ETIM_CLASS_ID {
            get {
                return this.eTIM_CLASS_IDField;
            }
            set {
                this.eTIM_CLASS_IDField = value;
            }
        }

        /// <remarks/>
        public string ETIM_GROUP_ID {
            get {
                return this.eTIM_GROUP_IDField;
            }
            set {
                this.eTIM_GROUP_IDField = value;
            }
        }

        /// <remarks/>
        public string shortdescription {
            get {
                return this.shortdescriptionField;
            }
            set {
                this.shortdescriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("description", IsNullable = false)]
        public productsProductDescription[] descriptions {
            get {
                return this.descriptionsField;
            }
            set {
                this.descriptionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("feature", IsNullable = false)]
        public productsProductFeature[] features {
            get {
                return this.featuresField;
            }
            set {
                this.featuresField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("img", IsNullable = false)]
        public string[] images {
            get {
                return this.imagesField;
            }
            set {
                this.imagesField = value;
            }
        }

        /// <remarks/>
        public string categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }

        /// <remarks/>
        public string table {
            get {
                return this.tableField;
            }
            set {
                this.tableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("data", IsNullable = false)]
        public productsProductData[] shortdata {
            get {
                return this.shortdataField;
            }
            set {
                this.shortdataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("file", IsNullable = false)]
        public productsProductFile[] files {
            get {
                return this.filesField;
            }
            set {
                this.filesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("code")]
        public string code1 {
            get {
                return this.code1Field;
            }
            set {
                this.code1Field = value;
            }
        }
    }
}
