namespace ixraLio.com.strickereurope.ws {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.stricker-europe.com/services/v1")]
    public partial class ProductTree {
        
        private string prodReferenceField;
        
        private string nameField;
        
        private string sEONameField;
        
        private string descriptionField;
        
        private string shortDescriptionField;
        
        private string sEOShortDescriptionField;
        
        private string sEOShortDescriptionCapField;
        
        private bool isTextilField;
        
        private bool isTextilFieldSpecified;
        
        private bool hasColorsField;
        
        private bool hasColorsFieldSpecified;
        
        private bool hasSizesField;
        
        private bool hasSizesFieldSpecified;
        
        private bool hasCapacitysField;
        
        private bool hasCapacitysFieldSpecified;
        
        private string combinedSizesField;
        
        private string genderField;
        
        private bool defaultCustomizationIncludedInPriceField;
        
        private bool defaultCustomizationIncludedInPriceFieldSpecified;
        
        private bool availableGrossField;
        
        private bool availableGrossFieldSpecified;
        
        private decimal boxLengthMMField;
        
        private bool boxLengthMMFieldSpecified;
        
        private decimal boxWidthMMField;
        
        private bool boxWidthMMFieldSpecified;
        
        private decimal boxHeightMMField;
        
        private bool boxHeightMMFieldSpecified;
        
        private string boxSizeMField;
        
        private decimal boxWeightKGField;
        
        private bool boxWeightKGFieldSpecified;

        private System.Nullable<decimal> boxVolumeField;

        private bool boxVolumeFieldSpecified;
        
        private int boxQuantityField;
        
        private bool boxQuantityFieldSpecified;
        
        private int boxInnerQuantityField;
        
        private bool boxInnerQuantityFieldSpecified;
        
        private int multiplierField;
        
        private bool multiplierFieldSpecified;
        
        private string taricField;
        
        private string typeField;
        
        private string typeCodeField;
        
        private string subTypeField;
        
        private string subTypeCodeField;
        
        private string mainImageField;
        
        private string boxImageField;
        
        private string bagImageField;
        
        private string pouchImageField;
        
        private string aditionalImageListField;
        
        private string allImageListField;
        
        private string brandField;
        
        private string countryOfOriginField;
        
        private System.Nullable<bool> pvcFreeField;

        private bool pvcFreeFieldSpecified;
        
        private string propertiesField;
        
        private string productCareField;
        
        private string certificatesField;
        
        private string weightGrField;
        
        private string compositionField;
        
        private string packingField;
        
        private int weightField;
        
        private bool weightFieldSpecified;
        
        private string repackingField;
        
        private string refillTypeField;

        private string batteryTypeField;
        
        private string materialsField;
        
        private string paperSizeField;
        
        private string paperGramageField;
        
        private string capacityMahField;
        
        private string capacityGBField;
        
        private string inkColorField;
        
        private string otherDetailsField;
        
        private string keyWordsField;
        
        private string relatedReferencesField;
        
        private string video360Field;
        
        private string videoLinkField;
        
        private string videoLinkVimeoField;
        
        private string sizesField;

        private string capacitysField;
        
        private string colorsField;
        
        private string productComponentsField;
        
        private string productDefaultComponentField;
        
        private string productComponentLocationsField;
        
        private string productComponentDefaultLocationField;
        
        private string productComponentDefaultLocationAreaMMField;
        
        private string productComposedLocationsField;
        
        private string customizationTypesField;
        
        private string customizationDefaultTypeField;
        
        private string customizationTablesField;
        
        private string customizationDefaultTableField;
        
        private string customizationTableOptionsField;
        
        private string customizationTableOptionsMaxColorsField;
        
        private string customizationTableOptionsHandlingCostsField;
        
        private string customizationTableOptionsHandlingCostCodesField;
        
        private string customizationDefaultField;
        
        private System.Nullable<int> customizationDefaultTableMaxColorsField;
        
        private bool customizationDefaultTableMaxColorsFieldSpecified;
        
        private System.Nullable<decimal> customizationDefaultHandlingCostsField;
        
        private bool customizationDefaultHandlingCostsFieldSpecified;
        
        private string customizationDefaultHandlingCostCodeField;
        
        private string customizationDefaultPrintingLinesField;
        
        private System.Nullable<bool> isSeasonalField;

        private bool isSeasonalFieldSpecified;
        
        private string seasonalOccasionField;
        
        private string seasonalStartDateField;
        
        private string seasonalEndDateField;
        
        private System.Nullable<bool> priceByCapacityField;

        private bool priceByCapacityFieldSpecified;
        
        private bool isStockOutField;
        
        private bool isStockOutFieldSpecified;
        
        private bool onlineExclusiveField;
        
        private bool onlineExclusiveFieldSpecified;
        
        private bool newProductField;
        
        private bool newProductFieldSpecified;
        
        private System.Nullable<decimal> yourPriceField;
        
        private bool yourPriceFieldSpecified;
        
        private ScalePrice[] scalePricesField;
        
        private ProductOptional[] productOptionalsField;
        
        private Component[] componentsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProdReference {
            get {
                return this.prodReferenceField;
            }
            set {
                this.prodReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SEOName {
            get {
                return this.sEONameField;
            }
            set {
                this.sEONameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ShortDescription {
            get {
                return this.shortDescriptionField;
            }
            set {
                this.shortDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SEOShortDescription {
            get {
                return this.sEOShortDescriptionField;
            }
            set {
                this.sEOShortDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SEOShortDescriptionCap {
            get {
                return this.sEOShortDescriptionCapField;
            }
            set {
                this.sEOShortDescriptionCapField = value;
            }
        }
        
        /// <remarks/>
        public bool IsTextil {
            get {
                return this.isTextilField;
            }
            set {
                this.isTextilField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsTextilSpecified {
            get {
                return this.isTextilFieldSpecified;
            }
            set {
                this.isTextilFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool HasColors {
            get {
                return this.hasColorsField;
            }
            set {
                this.hasColorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasColorsSpecified {
            get {
                return this.hasColorsFieldSpecified;
            }
            set {
                this.hasColorsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool HasSizes {
            get {
                return this.hasSizesField;
            }
            set {
                this.hasSizesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasSizesSpecified {
            get {
                return this.hasSizesFieldSpecified;
            }
            set {
                this.hasSizesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool HasCapacitys {
            get {
                return this.hasCapacitysField;
            }
            set {
                this.hasCapacitysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasCapacitysSpecified {
            get {
                return this.hasCapacitysFieldSpecified;
            }
            set {
                this.hasCapacitysFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CombinedSizes {
            get {
                return this.combinedSizesField;
            }
            set {
                this.combinedSizesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }
        
        /// <remarks/>
        public bool DefaultCustomizationIncludedInPrice {
            get {
                return this.defaultCustomizationIncludedInPriceField;
            }
            set {
                this.defaultCustomizationIncludedInPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultCustomizationIncludedInPriceSpecified {
            get {
                return this.defaultCustomizationIncludedInPriceFieldSpecified;
            }
            set {
                this.defaultCustomizationIncludedInPriceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool AvailableGross {
            get {
                return this.availableGrossField;
            }
            set {
                this.availableGrossField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvailableGrossSpecified {
            get {
                return this.availableGrossFieldSpecified;
            }
            set {
                this.availableGrossFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal BoxLengthMM {
            get {
                return this.boxLengthMMField;
            }
            set {
                this.boxLengthMMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoxLengthMMSpecified {
            get {
                return this.boxLengthMMFieldSpecified;
            }
            set {
                this.boxLengthMMFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal BoxWidthMM {
            get {
                return this.boxWidthMMField;
            }
            set {
                this.boxWidthMMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoxWidthMMSpecified {
            get {
                return this.boxWidthMMFieldSpecified;
            }
            set {
                this.boxWidthMMFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal BoxHeightMM {
            get {
                return this.boxHeightMMField;
            }
            set {
                this.boxHeightMMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoxHeightMMSpecified {
            get {
                return this.boxHeightMMFieldSpecified;
            }
            set {
                this.boxHeightMMFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BoxSizeM {
            get {
                return this.boxSizeMField;
            }
            set {
                this.boxSizeMField = value;
            }
        }
        
        /// <remarks/>
        public decimal BoxWeightKG {
            get {
                return this.boxWeightKGField;
            }
            set {
                this.boxWeightKGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoxWeightKGSpecified {
            get {
                return this.boxWeightKGFieldSpecified;
            }
            set {
                this.boxWeightKGFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> BoxVolume {
            get {
                return this.boxVolumeField;
            }
            set {
                this.boxVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoxVolumeSpecified {
            get {
                return this.boxVolumeFieldSpecified;
            }
            set {
                this.boxVolumeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int BoxQuantity {
            get {
                return this.boxQuantityField;
            }
            set {
                this.boxQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoxQuantitySpecified {
            get {
                return this.boxQuantityFieldSpecified;
            }
            set {
                this.boxQuantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int BoxInnerQuantity {
            get {
                return this.boxInnerQuantityField;
            }
            set {
                this.boxInnerQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoxInnerQuantitySpecified {
            get {
                return this.boxInnerQuantityFieldSpecified;
            }
            set {
                this.boxInnerQuantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int Multiplier {
            get {
                return this.multiplierField;
            }
            set {
                this.multiplierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MultiplierSpecified {
            get {
                return this.multiplierFieldSpecified;
            }
            set {
                this.multiplierFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Taric {
            get {
                return this.taricField;
            }
            set {
                this.taricField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TypeCode {
            get {
                return this.typeCodeField;
            }
            set {
                this.typeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SubType {
            get {
                return this.subTypeField;
            }
            set {
                this.subTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SubTypeCode {
            get {
                return this.subTypeCodeField;
            }
            set {
                this.subTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MainImage {
            get {
                return this.mainImageField;
            }
            set {
                this.mainImageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BoxImage {
            get {
                return this.boxImageField;
            }
            set {
                this.boxImageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BagImage {
            get {
                return this.bagImageField;
            }
            set {
                this.bagImageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PouchImage {
            get {
                return this.pouchImageField;
            }
            set {
                this.pouchImageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AditionalImageList {
            get {
                return this.aditionalImageListField;
            }
            set {
                this.aditionalImageListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AllImageList {
            get {
                return this.allImageListField;
            }
            set {
                this.allImageListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Brand {
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CountryOfOrigin {
            get {
                return this.countryOfOriginField;
            }
            set {
                this.countryOfOriginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> PvcFree {
            get {
                return this.pvcFreeField;
            }
            set {
                this.pvcFreeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PvcFreeSpecified {
            get {
                return this.pvcFreeFieldSpecified;
            }
            set {
                this.pvcFreeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductCare {
            get {
                return this.productCareField;
            }
            set {
                this.productCareField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Certificates {
            get {
                return this.certificatesField;
            }
            set {
                this.certificatesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WeightGr {
            get {
                return this.weightGrField;
            }
            set {
                this.weightGrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Composition {
            get {
                return this.compositionField;
            }
            set {
                this.compositionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Packing {
            get {
                return this.packingField;
            }
            set {
                this.packingField = value;
            }
        }
        
        /// <remarks/>
        public int Weight {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Repacking {
            get {
                return this.repackingField;
            }
            set {
                this.repackingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RefillType {
            get {
                return this.refillTypeField;
            }
            set {
                this.refillTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BatteryType {
            get {
                return this.batteryTypeField;
            }
            set {
                this.batteryTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Materials {
            get {
                return this.materialsField;
            }
            set {
                this.materialsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PaperSize {
            get {
                return this.paperSizeField;
            }
            set {
                this.paperSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PaperGramage {
            get {
                return this.paperGramageField;
            }
            set {
                this.paperGramageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CapacityMah {
            get {
                return this.capacityMahField;
            }
            set {
                this.capacityMahField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CapacityGB {
            get {
                return this.capacityGBField;
            }
            set {
                this.capacityGBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InkColor {
            get {
                return this.inkColorField;
            }
            set {
                this.inkColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OtherDetails {
            get {
                return this.otherDetailsField;
            }
            set {
                this.otherDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KeyWords {
            get {
                return this.keyWordsField;
            }
            set {
                this.keyWordsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RelatedReferences {
            get {
                return this.relatedReferencesField;
            }
            set {
                this.relatedReferencesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Video360 {
            get {
                return this.video360Field;
            }
            set {
                this.video360Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VideoLink {
            get {
                return this.videoLinkField;
            }
            set {
                this.videoLinkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VideoLinkVimeo {
            get {
                return this.videoLinkVimeoField;
            }
            set {
                this.videoLinkVimeoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Sizes {
            get {
                return this.sizesField;
            }
            set {
                this.sizesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Capacitys {
            get {
                return this.capacitysField;
            }
            set {
                this.capacitysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Colors {
            get {
                return this.colorsField;
            }
            set {
                this.colorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductComponents {
            get {
                return this.productComponentsField;
            }
            set {
                this.productComponentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductDefaultComponent {
            get {
                return this.productDefaultComponentField;
            }
            set {
                this.productDefaultComponentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductComponentLocations {
            get {
                return this.productComponentLocationsField;
            }
            set {
                this.productComponentLocationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductComponentDefaultLocation {
            get {
                return this.productComponentDefaultLocationField;
            }
            set {
                this.productComponentDefaultLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductComponentDefaultLocationAreaMM {
            get {
                return this.productComponentDefaultLocationAreaMMField;
            }
            set {
                this.productComponentDefaultLocationAreaMMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductComposedLocations {
            get {
                return this.productComposedLocationsField;
            }
            set {
                this.productComposedLocationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTypes {
            get {
                return this.customizationTypesField;
            }
            set {
                this.customizationTypesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationDefaultType {
            get {
                return this.customizationDefaultTypeField;
            }
            set {
                this.customizationDefaultTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTables {
            get {
                return this.customizationTablesField;
            }
            set {
                this.customizationTablesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationDefaultTable {
            get {
                return this.customizationDefaultTableField;
            }
            set {
                this.customizationDefaultTableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTableOptions {
            get {
                return this.customizationTableOptionsField;
            }
            set {
                this.customizationTableOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTableOptionsMaxColors {
            get {
                return this.customizationTableOptionsMaxColorsField;
            }
            set {
                this.customizationTableOptionsMaxColorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTableOptionsHandlingCosts {
            get {
                return this.customizationTableOptionsHandlingCostsField;
            }
            set {
                this.customizationTableOptionsHandlingCostsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTableOptionsHandlingCostCodes {
            get {
                return this.customizationTableOptionsHandlingCostCodesField;
            }
            set {
                this.customizationTableOptionsHandlingCostCodesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationDefault {
            get {
                return this.customizationDefaultField;
            }
            set {
                this.customizationDefaultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CustomizationDefaultTableMaxColors {
            get {
                return this.customizationDefaultTableMaxColorsField;
            }
            set {
                this.customizationDefaultTableMaxColorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomizationDefaultTableMaxColorsSpecified {
            get {
                return this.customizationDefaultTableMaxColorsFieldSpecified;
            }
            set {
                this.customizationDefaultTableMaxColorsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> CustomizationDefaultHandlingCosts {
            get {
                return this.customizationDefaultHandlingCostsField;
            }
            set {
                this.customizationDefaultHandlingCostsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomizationDefaultHandlingCostsSpecified {
            get {
                return this.customizationDefaultHandlingCostsFieldSpecified;
            }
            set {
                this.customizationDefaultHandlingCostsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationDefaultHandlingCostCode {
            get {
                return this.customizationDefaultHandlingCostCodeField;
            }
            set {
                this.customizationDefaultHandlingCostCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationDefaultPrintingLines {
            get {
                return this.customizationDefaultPrintingLinesField;
            }
            set {
                this.customizationDefaultPrintingLinesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsSeasonal {
            get {
                return this.isSeasonalField;
            }
            set {
                this.isSeasonalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSeasonalSpecified {
            get {
                return this.isSeasonalFieldSpecified;
            }
            set {
                this.isSeasonalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SeasonalOccasion {
            get {
                return this.seasonalOccasionField;
            }
            set {
                this.seasonalOccasionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SeasonalStartDate {
            get {
                return this.seasonalStartDateField;
            }
            set {
                this.seasonalStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SeasonalEndDate {
            get {
                return this.seasonalEndDateField;
            }
            set {
                this.seasonalEndDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> PriceByCapacity {
            get {
                return this.priceByCapacityField;
            }
            set {
                this.priceByCapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriceByCapacitySpecified {
            get {
                return this.priceByCapacityFieldSpecified;
            }
            set {
                this.priceByCapacityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool IsStockOut {
            get {
                return this.isStockOutField;
            }
            set {
                this.isStockOutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsStockOutSpecified {
            get {
                return this.isStockOutFieldSpecified;
            }
            set {
                this.isStockOutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool OnlineExclusive {
            get {
                return this.onlineExclusiveField;
            }
            set {
                this.onlineExclusiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnlineExclusiveSpecified {
            get {
                return this.onlineExclusiveFieldSpecified;
            }
            set {
                this.onlineExclusiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool NewProduct {
            get {
                return this.newProductField;
            }
            set {
                this.newProductField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NewProductSpecified {
            get {
                return this.newProductFieldSpecified;
            }
            set {
                this.newProductFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> YourPrice {
            get {
                return this.yourPriceField;
            }
            set {
                this.yourPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YourPriceSpecified {
            get {
                return this.yourPriceFieldSpecified;
            }
            set {
                this.yourPriceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ScalePrice[] ScalePrices {
            get {
                return this.scalePricesField;
            }
            set {
                this.scalePricesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ProductOptional[] ProductOptionals {
            get {
                return this.productOptionalsField;
            }
            set {
                this.productOptionalsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public Component[] Components {
            get {
                return this.componentsField;
            }
            set {
                this.componentsField = value;
            }
        }
    }
}
