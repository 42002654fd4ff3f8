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
    [XmlRoot("product_number")]
    public partial class RootRowProduct_number
    {
        
        private string valueField;
        private string typeField;
        private string internal_producer_codeField;
        
        [XmlText()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
        
        [XmlAttribute()]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [XmlAttribute()]
        public string internal_producer_code
        {
            get
            {
                return this.internal_producer_codeField;
            }
            set
            {
                this.internal_producer_codeField = value;
            }
        }
    }
}
