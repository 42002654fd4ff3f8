namespace ixraLio.objekty.online.Bagstar2b.DuzyXML
{
    using System.Xml.Serialization;
    using System.Collections.Generic;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class listProduct
    {

        private ushort idField;

        private ushort eidField;

        private string nameField;

        private string descriptionField;

        private string longDescriptionField;

        private decimal priceField;

        private decimal basePriceField;

        private decimal priceNetField;

        private decimal basePriceNetField;

        private byte vatCodeField;

        private decimal vatRateField;

        private listProductCategory categoryField;

        private List<listProductCategory1> allCategoriesField;

        private string imageUrlField;

        private List<listProductImageUrl> allImagesField;

        private string availabilityDescField;

        private decimal availabilityCountField;

        private List<listProductAttribute> attributesField;

        private List<listProductUnit> unitsField;

        private string producerField;

        private byte availabilityBooleanField;

        private byte availableForOrderField;

        private string estimateDeliveryHoursField;

        private string currencyField;
        
        private string indexCatalogueField;

        public ushort id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public ushort eid
        {
            get
            {
                return this.eidField;
            }
            set
            {
                this.eidField = value;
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

        public string longDescription
        {
            get
            {
                return this.longDescriptionField;
            }
            set
            {
                this.longDescriptionField = value;
            }
        }

        public decimal price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        public decimal basePrice
        {
            get
            {
                return this.basePriceField;
            }
            set
            {
                this.basePriceField = value;
            }
        }

        public decimal priceNet
        {
            get
            {
                return this.priceNetField;
            }
            set
            {
                this.priceNetField = value;
            }
        }

        public decimal basePriceNet
        {
            get
            {
                return this.basePriceNetField;
            }
            set
            {
                this.basePriceNetField = value;
            }
        }

        public byte vatCode
        {
            get
            {
                return this.vatCodeField;
            }
            set
            {
                this.vatCodeField = value;
            }
        }

        public decimal vatRate
        {
            get
            {
                return this.vatRateField;
            }
            set
            {
                this.vatRateField = value;
            }
        }

        public listProductCategory category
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

        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable = false)]
        public List<listProductCategory1> allCategories
        {
            get
            {
                return this.allCategoriesField;
            }
            set
            {
                this.allCategoriesField = value;
            }
        }

        public string imageUrl
        {
            get
            {
                return this.imageUrlField;
            }
            set
            {
                this.imageUrlField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("imageUrl", IsNullable = false)]
        public List<listProductImageUrl> allImages
        {
            get
            {
                return this.allImagesField;
            }
            set
            {
                this.allImagesField = value;
            }
        }

        public string availabilityDesc
        {
            get
            {
                return this.availabilityDescField;
            }
            set
            {
                this.availabilityDescField = value;
            }
        }

        public decimal availabilityCount
        {
            get
            {
                return this.availabilityCountField;
            }
            set
            {
                this.availabilityCountField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable = false)]
        public List<listProductAttribute> attributes
        {
            get
            {
                return this.attributesField;
            }
            set
            {
                this.attributesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("unit", IsNullable = false)]
        public List<listProductUnit> units
        {
            get
            {
                return this.unitsField;
            }
            set
            {
                this.unitsField = value;
            }
        }

        public string producer
        {
            get
            {
                return this.producerField;
            }
            set
            {
                this.producerField = value;
            }
        }

        public byte availabilityBoolean
        {
            get
            {
                return this.availabilityBooleanField;
            }
            set
            {
                this.availabilityBooleanField = value;
            }
        }

        public byte availableForOrder
        {
            get
            {
                return this.availableForOrderField;
            }
            set
            {
                this.availableForOrderField = value;
            }
        }

        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

        public string indexCatalogue
        {
            get
            {
                return this.indexCatalogueField;
            }
            set
            {
                this.indexCatalogueField = value;
            }
        }
    }
}
