namespace ixraLio.objekty.online.BeautySystem.DuzyXML
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PlikTowarCenyPoziomCen4
    {

        private string nazwaField;

        private string cenaNettoField;

        private string cenaBruttoField;

        public string Nazwa
        {
            get
            {
                return this.nazwaField;
            }
            set
            {
                this.nazwaField = value;
            }
        }

        public string CenaNetto
        {
            get
            {
                return this.cenaNettoField;
            }
            set
            {
                this.cenaNettoField = value;
            }
        }

        public string CenaBrutto
        {
            get
            {
                return this.cenaBruttoField;
            }
            set
            {
                this.cenaBruttoField = value;
            }
        }
    }
}
