namespace ixraLio.objekty.online.Fixed.DuzyXML {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SHOPSHOPITEMFLAGS {
        
        private string aCTIONField;
        
        private string nEWField;
        
        private string tIPField;
        
        /// <remarks/>
        public string ACTION {
            get {
                return this.aCTIONField;
            }
            set {
                this.aCTIONField = value;
            }
        }
        
        /// <remarks/>
        public string NEW {
            get {
                return this.nEWField;
            }
            set {
                this.nEWField = value;
            }
        }
        
        /// <remarks/>
        public string TIP {
            get {
                return this.tIPField;
            }
            set {
                this.tIPField = value;
            }
        }
    }
}
