namespace ixraLio.pl.quanoVel.webapi {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elinkx.cz")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    public class ResponseProductComplete : ResponseList {
        
        private ProductComplete productCompleteField;
        
        private int addressIdField;
        
        private int countField;
        
        private System.DateTime generatedDateField;
        
        public ProductComplete ProductComplete {
            get {
                return this.productCompleteField;
            }
            set {
                this.productCompleteField = value;
            }
        }
        
        public int AddressId {
            get {
                return this.addressIdField;
            }
            set {
                this.addressIdField = value;
            }
        }
        
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        public System.DateTime GeneratedDate {
            get {
                return this.generatedDateField;
            }
            set {
                this.generatedDateField = value;
            }
        }
    }
}
