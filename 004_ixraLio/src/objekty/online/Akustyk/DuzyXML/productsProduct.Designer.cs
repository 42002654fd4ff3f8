namespace ixraLio.objekty.online.Akustyk.DuzyXML
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class productsProduct {
        
        private string id_productField;
        private string categories_namesField;
        private string category_default_nameField;
        private string manufacturer_nameField;
        private string nameField;
        private string descriptionField;                
        private string base_priceField;                
        private string imagesField;                
        private string quantityField;               
        private string category_tree_1Field;

        
        public string id_product {
            get {
                return this.id_productField;
            }
            set {
                this.id_productField = value;
            }
        }                

        public string categories_names {
            get {
                return this.categories_namesField;
            }
            set {
                this.categories_namesField = value;
            }
        }
        
        public string category_default_name {
            get {
                return this.category_default_nameField;
            }
            set {
                this.category_default_nameField = value;
            }
        }
        
        public string manufacturer_name {
            get {
                return this.manufacturer_nameField;
            }
            set {
                this.manufacturer_nameField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }        
        
        public string base_price {
            get {
                return this.base_priceField;
            }
            set {
                this.base_priceField = value;
            }
        }

        public string images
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

        public string category_tree_1
        {
            get
            {
                return this.category_tree_1Field;
            }
            set
            {
                this.category_tree_1Field = value;
            }
        }
    }
}
