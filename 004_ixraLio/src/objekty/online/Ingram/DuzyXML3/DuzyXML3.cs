using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Ingram.DuzyXML3
{



	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1087.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayOfProductDetailsResponseProductProductDetailsResponseProductParameterGroupsParameterGroupParameterParameterValue {
        
        private string valueNameField;
        
        private string valueNumericField;
        
        private object valueDescField;
        
        private string valueLanguageField;
        
        /// <remarks/>
        public string ValueName {
            get {
                return this.valueNameField;
            }
            set {
                this.valueNameField = value;
            }
        }
        
        /// <remarks/>
        public string ValueNumeric {
            get {
                return this.valueNumericField;
            }
            set {
                this.valueNumericField = value;
            }
        }
        
        /// <remarks/>
        public object ValueDesc {
            get {
                return this.valueDescField;
            }
            set {
                this.valueDescField = value;
            }
        }
        
        /// <remarks/>
        public string ValueLanguage {
            get {
                return this.valueLanguageField;
            }
            set {
                this.valueLanguageField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1087.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayOfProductDetailsResponseProductProductDetailsResponseProductRelatedProduct {
        
        private string groupField;
        
        private string itemIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ItemID {
            get {
                return this.itemIDField;
            }
            set {
                this.itemIDField = value;
            }
        }
    }


}
