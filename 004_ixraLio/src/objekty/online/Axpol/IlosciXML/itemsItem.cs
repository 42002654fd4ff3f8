namespace ixraLio.objekty.online.Axpol.IlosciXML
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.8.3761.0")]
    [DebuggerStepThrough()]
    public partial class itemsItem
    {
        private string codeField;
        private string quantityField;
        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }
        public string quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }
    }
}
