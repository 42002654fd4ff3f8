namespace ixraLio.objekty.online.Fixed.DuzyXML {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SHOPSHOPITEM {
        
        private string cODEField;
        
        private string pRODUCTNOField;
        
        private string eANField;
        
        private bool eANFieldSpecified;

        private string pART_NUMBERField;
        
        private string nAMEField;
        
        private string mANUFACTURERField;
        
        private string sHORT_DESCRIPTIONField;
        
        private string dESCRIPTIONField;
        
        private string wARRANTYField;
        
        private string iTEM_TYPEField;
        
        private string uNITField;
        
        private string pRICEField;
        
        private string sTANDARD_PRICEField;
        
        private string pURCHASE_PRICEField;
        
        private string rECYCLING_FEEField;
        
        private bool rECYCLING_FEEFieldSpecified;
        
        private string fEEField;
        
        private bool fEEFieldSpecified;
        
        private string vATField;
        
        private string pRICE_VATField;
        
        private string pURCHASE_PRICE_VATField;
        
        private string cURRENCYField;
        
        private SHOPSHOPITEMLOGISTIC lOGISTICField;
        
        private SHOPSHOPITEMSTOCK sTOCKField;
        
        private string aVAILABILITYField;
        
        private SHOPSHOPITEMCATEGORIES cATEGORIESField;
        
        private string[] iMAGESField;
        
        private SHOPSHOPITEMRELATED_PRODUCTS rELATED_PRODUCTSField;
        
        private SHOPSHOPITEMTEXT_PROPERTIES tEXT_PROPERTIESField;
        
        private SHOPSHOPITEMFLAGS fLAGSField;
        
        private string idField;
        
        /// <remarks/>
        public string CODE {
            get {
                return this.cODEField;
            }
            set {
                this.cODEField = value;
            }
        }
        
        /// <remarks/>
        public string PRODUCTNO {
            get {
                return this.pRODUCTNOField;
            }
            set {
                this.pRODUCTNOField = value;
            }
        }
        
        /// <remarks/>
        public string EAN {
            get {
                return this.eANField;
            }
            set {
                this.eANField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EANSpecified {
            get {
                return this.eANFieldSpecified;
            }
            set {
                this.eANFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string PART_NUMBER {
            get {
                return this.pART_NUMBERField;
            }
            set {
                this.pART_NUMBERField = value;
            }
        }
        
        /// <remarks/>
        public string NAME {
            get {
                return this.nAMEField;
            }
            set {
                this.nAMEField = value;
            }
        }
        
        /// <remarks/>
        public string MANUFACTURER {
            get {
                return this.mANUFACTURERField;
            }
            set {
                this.mANUFACTURERField = value;
            }
        }
        
        /// <remarks/>
        public string SHORT_DESCRIPTION {
            get {
                return this.sHORT_DESCRIPTIONField;
            }
            set {
                this.sHORT_DESCRIPTIONField = value;
            }
        }
        
        /// <remarks/>
        public string DESCRIPTION {
            get {
                return this.dESCRIPTIONField;
            }
            set {
                this.dESCRIPTIONField = value;
            }
        }
        
        /// <remarks/>
        public string WARRANTY {
            get {
                return this.wARRANTYField;
            }
            set {
                this.wARRANTYField = value;
            }
        }
        
        /// <remarks/>
        public string ITEM_TYPE {
            get {
                return this.iTEM_TYPEField;
            }
            set {
                this.iTEM_TYPEField = value;
            }
        }
        
        /// <remarks/>
        public string UNIT {
            get {
                return this.uNITField;
            }
            set {
                this.uNITField = value;
            }
        }
        
        /// <remarks/>
        public string PRICE {
            get {
                return this.pRICEField;
            }
            set {
                this.pRICEField = value;
            }
        }
        
        /// <remarks/>
        public string STANDARD_PRICE {
            get {
                return this.sTANDARD_PRICEField;
            }
            set {
                this.sTANDARD_PRICEField = value;
            }
        }
        
        /// <remarks/>
        public string PURCHASE_PRICE {
            get {
                return this.pURCHASE_PRICEField;
            }
            set {
                this.pURCHASE_PRICEField = value;
            }
        }
        
        /// <remarks/>
        public string RECYCLING_FEE {
            get {
                return this.rECYCLING_FEEField;
            }
            set {
                this.rECYCLING_FEEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RECYCLING_FEESpecified {
            get {
                return this.rECYCLING_FEEFieldSpecified;
            }
            set {
                this.rECYCLING_FEEFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string FEE {
            get {
                return this.fEEField;
            }
            set {
                this.fEEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FEESpecified {
            get {
                return this.fEEFieldSpecified;
            }
            set {
                this.fEEFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string VAT {
            get {
                return this.vATField;
            }
            set {
                this.vATField = value;
            }
        }
        
        /// <remarks/>
        public string PRICE_VAT {
            get {
                return this.pRICE_VATField;
            }
            set {
                this.pRICE_VATField = value;
            }
        }
        
        /// <remarks/>
        public string PURCHASE_PRICE_VAT {
            get {
                return this.pURCHASE_PRICE_VATField;
            }
            set {
                this.pURCHASE_PRICE_VATField = value;
            }
        }
        
        /// <remarks/>
        public string CURRENCY {
            get {
                return this.cURRENCYField;
            }
            set {
                this.cURRENCYField = value;
            }
        }
        
        /// <remarks/>
        public SHOPSHOPITEMLOGISTIC LOGISTIC {
            get {
                return this.lOGISTICField;
            }
            set {
                this.lOGISTICField = value;
            }
        }

        /// <remarks/>
        public SHOPSHOPITEMSTOCK STOCK {
            get {
                return this.sTOCKField;
            }
            set {
                this.sTOCKField = value;
            }
        }

        /// <remarks/>
        public string AVAILABILITY {
            get {
                return this.aVAILABILITYField;
            }
            set {
                this.aVAILABILITYField = value;
            }
        }
        
        /// <remarks/>
        public SHOPSHOPITEMCATEGORIES CATEGORIES {
            get {
                return this.cATEGORIESField;
            }
            set {
                this.cATEGORIESField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("IMAGE", IsNullable=false)]
        public string[] IMAGES {
            get {
                return this.iMAGESField;
            }
            set {
                this.iMAGESField = value;
            }
        }
        
        /// <remarks/>
        public SHOPSHOPITEMRELATED_PRODUCTS RELATED_PRODUCTS {
            get {
                return this.rELATED_PRODUCTSField;
            }
            set {
                this.rELATED_PRODUCTSField = value;
            }
        }
        
        /// <remarks/>
        public SHOPSHOPITEMTEXT_PROPERTIES TEXT_PROPERTIES {
            get {
                return this.tEXT_PROPERTIESField;
            }
            set {
                this.tEXT_PROPERTIESField = value;
            }
        }
        
        /// <remarks/>
        public SHOPSHOPITEMFLAGS FLAGS {
            get {
                return this.fLAGSField;
            }
            set {
                this.fLAGSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
