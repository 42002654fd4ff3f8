namespace ixraLio.objekty.online.ForceTop.DuzyXML {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DocumentProductCatalogueLineLineItem {
        
        private string lineNumberField;
        
        private string lineTypeField;
        
        private string eANField;
        
        private string itemDescriptionField;
        
        private string longItemDescriptionField;
        
        private string supplierItemCodeField;
        
        private string manufacturerItemCodeField;
        
        private string productGroupField;
        
        private string productGroupNameField;
        
        private string productGroupCodeField;
        
        private bool productGroupCodeFieldSpecified;
        
        private string primaryProductGroupField;
        
        private string primaryProductGroupNameField;
        
        private string primaryProductGroupCodeField;
        
        private string itemTypeField;
        
        private string brandCodeField;
        
        private string brandNameField;
        
        private string productTypeField;
        
        private string weightField;
        
        private bool weightFieldSpecified;
        
        private string lengthField;
        
        private bool lengthFieldSpecified;
        
        private string widthField;
        
        private bool widthFieldSpecified;
        
        private string heightField;
        
        private bool heightFieldSpecified;
        
        private string unitOfMeasureField;
        
        private string unitNetPriceField;
        
        private string unitRetailPriceField;
        
        private string taxRateField;
        
        private string taxCategoryCodeField;
        
        private string itemTaxRateField;
        
        private string itemTaxCategoryCodeField;
        
        private string customsTariffNumberField;
        
        private string guaranteeField;
        
        private DocumentProductCatalogueLineLineItemSpecification specificationField;
        
        private DocumentProductCatalogueLineLineItemPicture[] picturesField;
        
        /// <remarks/>
        public string LineNumber {
            get {
                return this.lineNumberField;
            }
            set {
                this.lineNumberField = value;
            }
        }
        
        /// <remarks/>
        public string LineType {
            get {
                return this.lineTypeField;
            }
            set {
                this.lineTypeField = value;
            }
        }
        
        /// <remarks/>
        public string EAN {
            get {
                return this.eANField;
            }
            set {
                this.eANField = value;
            }
        }
        
        /// <remarks/>
        public string ItemDescription {
            get {
                return this.itemDescriptionField;
            }
            set {
                this.itemDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string LongItemDescription {
            get {
                return this.longItemDescriptionField;
            }
            set {
                this.longItemDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string SupplierItemCode {
            get {
                return this.supplierItemCodeField;
            }
            set {
                this.supplierItemCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ManufacturerItemCode {
            get {
                return this.manufacturerItemCodeField;
            }
            set {
                this.manufacturerItemCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ProductGroup {
            get {
                return this.productGroupField;
            }
            set {
                this.productGroupField = value;
            }
        }
        
        /// <remarks/>
        public string ProductGroupName {
            get {
                return this.productGroupNameField;
            }
            set {
                this.productGroupNameField = value;
            }
        }
        
        /// <remarks/>
        public string ProductGroupCode {
            get {
                return this.productGroupCodeField;
            }
            set {
                this.productGroupCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProductGroupCodeSpecified {
            get {
                return this.productGroupCodeFieldSpecified;
            }
            set {
                this.productGroupCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string PrimaryProductGroup {
            get {
                return this.primaryProductGroupField;
            }
            set {
                this.primaryProductGroupField = value;
            }
        }
        
        /// <remarks/>
        public string PrimaryProductGroupName {
            get {
                return this.primaryProductGroupNameField;
            }
            set {
                this.primaryProductGroupNameField = value;
            }
        }
        
        /// <remarks/>
        public string PrimaryProductGroupCode {
            get {
                return this.primaryProductGroupCodeField;
            }
            set {
                this.primaryProductGroupCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ItemType {
            get {
                return this.itemTypeField;
            }
            set {
                this.itemTypeField = value;
            }
        }
        
        /// <remarks/>
        public string BrandCode {
            get {
                return this.brandCodeField;
            }
            set {
                this.brandCodeField = value;
            }
        }
        
        /// <remarks/>
        public string BrandName {
            get {
                return this.brandNameField;
            }
            set {
                this.brandNameField = value;
            }
        }
        
        /// <remarks/>
        public string ProductType {
            get {
                return this.productTypeField;
            }
            set {
                this.productTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeightSpecified {
            get {
                return this.weightFieldSpecified;
            }
            set {
                this.weightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WidthSpecified {
            get {
                return this.widthFieldSpecified;
            }
            set {
                this.widthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeightSpecified {
            get {
                return this.heightFieldSpecified;
            }
            set {
                this.heightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string UnitOfMeasure {
            get {
                return this.unitOfMeasureField;
            }
            set {
                this.unitOfMeasureField = value;
            }
        }
        
        /// <remarks/>
        public string UnitNetPrice {
            get {
                return this.unitNetPriceField;
            }
            set {
                this.unitNetPriceField = value;
            }
        }
        
        /// <remarks/>
        public string UnitRetailPrice {
            get {
                return this.unitRetailPriceField;
            }
            set {
                this.unitRetailPriceField = value;
            }
        }
        
        /// <remarks/>
        public string TaxRate {
            get {
                return this.taxRateField;
            }
            set {
                this.taxRateField = value;
            }
        }
        
        /// <remarks/>
        public string TaxCategoryCode {
            get {
                return this.taxCategoryCodeField;
            }
            set {
                this.taxCategoryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ItemTaxRate {
            get {
                return this.itemTaxRateField;
            }
            set {
                this.itemTaxRateField = value;
            }
        }
        
        /// <remarks/>
        public string ItemTaxCategoryCode {
            get {
                return this.itemTaxCategoryCodeField;
            }
            set {
                this.itemTaxCategoryCodeField = value;
            }
        }
        
        /// <remarks/>
        public string CustomsTariffNumber {
            get {
                return this.customsTariffNumberField;
            }
            set {
                this.customsTariffNumberField = value;
            }
        }
        
        /// <remarks/>
        public string Guarantee {
            get {
                return this.guaranteeField;
            }
            set {
                this.guaranteeField = value;
            }
        }
        
        /// <remarks/>
        public DocumentProductCatalogueLineLineItemSpecification Specification {
            get {
                return this.specificationField;
            }
            set {
                this.specificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Picture", IsNullable=false)]
        public DocumentProductCatalogueLineLineItemPicture[] Pictures {
            get {
                return this.picturesField;
            }
            set {
                this.picturesField = value;
            }
        }
    }
}
