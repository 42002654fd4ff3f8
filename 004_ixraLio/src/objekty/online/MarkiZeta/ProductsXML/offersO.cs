namespace ixraLio.objekty.online.MarkiZeta.ProductsXML
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class offersO
    {




        private string imgField;

        private string itemgroup_idField;

        private string vendor_codeField;

        private string barcodeField;


        private string categoryField;


        public string img
        {
            get
            {
                return this.imgField;
            }
            set
            {
                this.imgField = value;
            }
        }

        public string itemgroup_id
        {
            get
            {
                return this.itemgroup_idField;
            }
            set
            {
                this.itemgroup_idField = value;
            }
        }

        public string vendor_code
        {
            get
            {
                return this.vendor_codeField;
            }
            set
            {
                this.vendor_codeField = value;
            }
        }

        public string barcode
        {
            get
            {
                return this.barcodeField;
            }
            set
            {
                this.barcodeField = value;
            }
        }

        public string category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
            }
        }

    }
}
