#pragma warning disable 1591

namespace ixraLio.objekty.online.GaleriaSportowa.StanyXML
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class rootProduct
    {

        private string referenceField;

        private string ean13Field;

        private decimal stockField;

        /// <remarks/>
        public string reference
        {
            get
            {
                return this.referenceField;
            }
            set
            {
                this.referenceField = value;
            }
        }

        /// <remarks/>
        public string ean13
        {
            get
            {
                return this.ean13Field;
            }
            set
            {
                this.ean13Field = value;
            }
        }

        /// <remarks/>
        public decimal stock
        {
            get
            {
                return this.stockField;
            }
            set
            {
                this.stockField = value;
            }
        }
    }
}
#pragma warning restore 1591
