namespace ixraLio.objekty.online.Axpol.ProduktyXML
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    [GeneratedCode("xsd", "4.8.3761.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot("quantity_sold")]
    public partial class RootRowQuantity_sold {
        
        private string valueField;
        
        private string measureField;
        
        [XmlText()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [XmlAttribute()]
        public string measure {
            get {
                return this.measureField;
            }
            set {
                this.measureField = value;
            }
        }
    }
}
