namespace ixraLio.objekty.online.Fixed.DuzyXML {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SHOPSHOPITEMCATEGORIES {
        
        private SHOPSHOPITEMCATEGORIESCATEGORY[] cATEGORYField;
        
        private SHOPSHOPITEMCATEGORIESDEFAULT_CATEGORY dEFAULT_CATEGORYField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CATEGORY")]
        public SHOPSHOPITEMCATEGORIESCATEGORY[] CATEGORY {
            get {
                return this.cATEGORYField;
            }
            set {
                this.cATEGORYField = value;
            }
        }

        /// <remarks/>
        public SHOPSHOPITEMCATEGORIESDEFAULT_CATEGORY DEFAULT_CATEGORY {
            get {
                return this.dEFAULT_CATEGORYField;
            }
            set {
                this.dEFAULT_CATEGORYField = value;
            }
        }
    }
}
