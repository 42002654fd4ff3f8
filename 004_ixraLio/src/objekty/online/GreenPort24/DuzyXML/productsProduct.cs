namespace ixraLio.objekty.online.GreenPort24.DuzyXML
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class productsProduct
    {
        private string manufacturer_nameField;

        private string product_idField;

        private string weightField;

        private string on_saleField;

        private string referenceField;

        private string ean13Field;

        private string cena_detal_nettoField;

        private string quantityField;

        private string descriptionField;

        private string description_shortField;

        private string nameField;

        private productsProductImages imagesField;

        private string category_default_nameField;

        private string cena_sp_bruttoField;

        private string cena_sp_nettoField;

        private string st_vatField;

        public string manufacturer_name
        {
            get
            {
                return this.manufacturer_nameField;
            }
            set
            {
                this.manufacturer_nameField = value;
            }
        }

        public string product_id
        {
            get
            {
                return this.product_idField;
            }
            set
            {
                this.product_idField = value;
            }
        }

        public string weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        public string on_sale
        {
            get
            {
                return this.on_saleField;
            }
            set
            {
                this.on_saleField = value;
            }
        }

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

        public string cena_detal_netto
        {
            get
            {
                return this.cena_detal_nettoField;
            }
            set
            {
                this.cena_detal_nettoField = value;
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

        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        public string description_short
        {
            get
            {
                return this.description_shortField;
            }
            set
            {
                this.description_shortField = value;
            }
        }

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public productsProductImages images
        {
            get
            {
                return this.imagesField;
            }
            set
            {
                this.imagesField = value;
            }
        }

        public string category_default_name
        {
            get
            {
                return this.category_default_nameField;
            }
            set
            {
                this.category_default_nameField = value;
            }
        }

        public string cena_sp_brutto
        {
            get
            {
                return this.cena_sp_bruttoField;
            }
            set
            {
                this.cena_sp_bruttoField = value;
            }
        }

        public string cena_sp_netto
        {
            get
            {
                return this.cena_sp_nettoField;
            }
            set
            {
                this.cena_sp_nettoField = value;
            }
        }

        public string st_vat
        {
            get
            {
                return this.st_vatField;
            }
            set
            {
                this.st_vatField = value;
            }
        }
    }
}
