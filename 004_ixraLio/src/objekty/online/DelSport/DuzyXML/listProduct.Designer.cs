namespace ixraLio.objekty.online.DelSport.DuzyXML {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class listProduct {
        private int idField;

        private int eidField;

        private string nameField;

        private string additionalNameField;

        private string descriptionField;

        private string longDescriptionField;

        private decimal priceField;

        private decimal basePriceField;

        private decimal priceNetField;

        private decimal basePriceNetField;

        private decimal vatCodeField;

        private decimal vatRateField;

        private listProductCategory categoryField;

        private listProductCategory1[] allCategoriesField;

        private string imageUrlField;

        private listProductImageUrl[] allImagesField;

        private string availabilityDescField;

        private decimal availabilityCountField;

        private listProductAttribute[] attributesField;

        private listProductUnit[] unitsField;

        private decimal availabilityBooleanField;

        private decimal availableForOrderField;

        private decimal estimateDeliveryBooleanField;

        private string currencyField;

        private string indexCatalogueField;

        private decimal weightPackageField;

        private bool weightPackageFieldSpecified;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int eid {
            get {
                return this.eidField;
            }
            set {
                this.eidField = value;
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
        
        public string additionalName {
            get {
                return this.additionalNameField;
            }
            set {
                this.additionalNameField = value;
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
        
        public string longDescription {
            get {
                return this.longDescriptionField;
            }
            set {
                this.longDescriptionField = value;
            }
        }
        
        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }

        public decimal basePrice {
            get {
                return this.basePriceField;
            }
            set {
                this.basePriceField = value;
            }
        }

        public decimal priceNet {
            get {
                return this.priceNetField;
            }
            set {
                this.priceNetField = value;
            }
        }

        public decimal basePriceNet {
            get {
                return this.basePriceNetField;
            }
            set {
                this.basePriceNetField = value;
            }
        }
        
        public decimal vatCode {
            get {
                return this.vatCodeField;
            }
            set {
                this.vatCodeField = value;
            }
        }
        
        public decimal vatRate {
            get {
                return this.vatRateField;
            }
            set {
                this.vatRateField = value;
            }
        }
        
        public listProductCategory category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable=false)]
        public listProductCategory1[] allCategories {
            get {
                return this.allCategoriesField;
            }
            set {
                this.allCategoriesField = value;
            }
        }
        
        public string imageUrl {
            get {
                return this.imageUrlField;
            }
            set {
                this.imageUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("imageUrl", IsNullable=false)]
        public listProductImageUrl[] allImages {
            get {
                return this.allImagesField;
            }
            set {
                this.allImagesField = value;
            }
        }
        
        public string availabilityDesc {
            get {
                return this.availabilityDescField;
            }
            set {
                this.availabilityDescField = value;
            }
        }
        
        public decimal availabilityCount {
            get {
                return this.availabilityCountField;
            }
            set {
                this.availabilityCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable=false)]
        public listProductAttribute[] attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("unit", IsNullable=false)]
        public listProductUnit[] units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }
        
        public decimal availabilityBoolean {
            get {
                return this.availabilityBooleanField;
            }
            set {
                this.availabilityBooleanField = value;
            }
        }
        
        public decimal availableForOrder {
            get {
                return this.availableForOrderField;
            }
            set {
                this.availableForOrderField = value;
            }
        }
        
        public decimal estimateDeliveryBoolean {
            get {
                return this.estimateDeliveryBooleanField;
            }
            set {
                this.estimateDeliveryBooleanField = value;
            }
        }
        
        public string currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public string indexCatalogue {
            get {
                return this.indexCatalogueField;
            }
            set {
                this.indexCatalogueField = value;
            }
        }
        
        public decimal weightPackage {
            get {
                return this.weightPackageField;
            }
            set {
                this.weightPackageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weightPackageSpecified {
            get {
                return this.weightPackageFieldSpecified;
            }
            set {
                this.weightPackageFieldSpecified = value;
            }
        }
    }
}
