namespace ixraLio.com.strickereurope.ws {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;

    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.stricker-europe.com/services/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.Serializable()]
    public class OptionalsResp {
        
        private Optional[] optionalsField;
        
        private int countField;
        
        private bool countFieldSpecified;
        
        private string currencyField;
        
        private string languageField;
        
        private System.Nullable<int> errorCodeField;
        
        private bool errorCodeFieldSpecified;
        
        private string errorMessageField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public Optional[] Optionals {
            get {
                return this.optionalsField;
            }
            set {
                this.optionalsField = value;
            }
        }
        
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CountSpecified {
            get {
                return this.countFieldSpecified;
            }
            set {
                this.countFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ErrorCodeSpecified {
            get {
                return this.errorCodeFieldSpecified;
            }
            set {
                this.errorCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.stricker-europe.com/services/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.Serializable()]
    public class Product {
        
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
        
        private decimal boxVolumeField;
        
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
        
        private bool pvcFreeField;
        
        private bool pvcFreeFieldSpecified;
        
        private string propertiesField;
        
        private string productCareField;
        
        private string weightGrField;
        
        private string certificatesField;
        
        private string compositionField;

        private string packingField;

        private string repackingField;

        private string refillTypeField;

        private string batteryTypeField;

        private string materialsField;

        private string paperSizeField;

        private string paperGramageField;
        
        private string capacityMahField;
        
        private string capacityGBField;
        
        private string videoLinkField;
        
        private string inkColorField;
        
        private string videoLinkVimeoField;
        
        private string otherDetailsField;
        
        private string sizesField;
        
        private string capacitysField;
        
        private string keyWordsField;
        
        private string colorsField;
        
        private string productComponentsField;
        
        private string relatedReferencesField;
        
        private string productDefaultComponentField;
        
        private string video360Field;
        
        private string productComponentLocationsField;
        
        private string productComponentDefaultLocationField;
        
        private string productComponentDefaultLocationAreaMMField;
        
        private string productComposedLocationsField;
        
        private string customizationTypesField;
        
        private string customizationDefaultTypeField;
        
        private string customizationDefaultTableField;
        
        private string customizationTablesField;
        
        private string customizationTableOptionsField;
        
        private string customizationDefaultField;
        
        private System.Nullable<int> customizationDefaultTableMaxColorsField;
        
        private bool customizationDefaultTableMaxColorsFieldSpecified;
        
        private System.Nullable<decimal> customizationDefaultHandlingCostsField;
        
        private bool customizationDefaultHandlingCostsFieldSpecified;

        private string customizationDefaultPrintingLinesField;

        private bool isSeasonalField;
        
        private bool isSeasonalFieldSpecified;
        
        private string seasonalOccasionField;
        
        private string seasonalStartDateField;
        
        private string seasonalEndDateField;
        
        private bool isStockOutField;
        
        private bool isStockOutFieldSpecified;
        
        private bool onlineExclusiveField;
        
        private bool onlineExclusiveFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProdReference {
            get {
                return this.prodReferenceField;
            }
            set {
                this.prodReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SEOName {
            get {
                return this.sEONameField;
            }
            set {
                this.sEONameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ShortDescription {
            get {
                return this.shortDescriptionField;
            }
            set {
                this.shortDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SEOShortDescription {
            get {
                return this.sEOShortDescriptionField;
            }
            set {
                this.sEOShortDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SEOShortDescriptionCap {
            get {
                return this.sEOShortDescriptionCapField;
            }
            set {
                this.sEOShortDescriptionCapField = value;
            }
        }
        
        public bool IsTextil {
            get {
                return this.isTextilField;
            }
            set {
                this.isTextilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsTextilSpecified {
            get {
                return this.isTextilFieldSpecified;
            }
            set {
                this.isTextilFieldSpecified = value;
            }
        }
        
        public bool HasColors {
            get {
                return this.hasColorsField;
            }
            set {
                this.hasColorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasColorsSpecified {
            get {
                return this.hasColorsFieldSpecified;
            }
            set {
                this.hasColorsFieldSpecified = value;
            }
        }
        
        public bool HasSizes {
            get {
                return this.hasSizesField;
            }
            set {
                this.hasSizesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasSizesSpecified {
            get {
                return this.hasSizesFieldSpecified;
            }
            set {
                this.hasSizesFieldSpecified = value;
            }
        }
        
        public bool HasCapacitys {
            get {
                return this.hasCapacitysField;
            }
            set {
                this.hasCapacitysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasCapacitysSpecified {
            get {
                return this.hasCapacitysFieldSpecified;
            }
            set {
                this.hasCapacitysFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CombinedSizes {
            get {
                return this.combinedSizesField;
            }
            set {
                this.combinedSizesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }
        
        public bool DefaultCustomizationIncludedInPrice {
            get {
                return this.defaultCustomizationIncludedInPriceField;
            }
            set {
                this.defaultCustomizationIncludedInPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultCustomizationIncludedInPriceSpecified {
            get {
                return this.defaultCustomizationIncludedInPriceFieldSpecified;
            }
            set {
                this.defaultCustomizationIncludedInPriceFieldSpecified = value;
            }
        }
        
        public bool AvailableGross {
            get {
                return this.availableGrossField;
            }
            set {
                this.availableGrossField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvailableGrossSpecified {
            get {
                return this.availableGrossFieldSpecified;
            }
            set {
                this.availableGrossFieldSpecified = value;
            }
        }
        
        public decimal BoxLengthMM {
            get {
                return this.boxLengthMMField;
            }
            set {
                this.boxLengthMMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoxLengthMMSpecified {
            get {
                return this.boxLengthMMFieldSpecified;
            }
            set {
                this.boxLengthMMFieldSpecified = value;
            }
        }
        
        public decimal BoxWidthMM {
            get {
                return this.boxWidthMMField;
            }
            set {
                this.boxWidthMMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoxWidthMMSpecified {
            get {
                return this.boxWidthMMFieldSpecified;
            }
            set {
                this.boxWidthMMFieldSpecified = value;
            }
        }
        
        public decimal BoxHeightMM {
            get {
                return this.boxHeightMMField;
            }
            set {
                this.boxHeightMMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoxHeightMMSpecified {
            get {
                return this.boxHeightMMFieldSpecified;
            }
            set {
                this.boxHeightMMFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BoxSizeM {
            get {
                return this.boxSizeMField;
            }
            set {
                this.boxSizeMField = value;
            }
        }
        
        public decimal BoxWeightKG {
            get {
                return this.boxWeightKGField;
            }
            set {
                this.boxWeightKGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoxWeightKGSpecified {
            get {
                return this.boxWeightKGFieldSpecified;
            }
            set {
                this.boxWeightKGFieldSpecified = value;
            }
        }
        
        public decimal BoxVolume {
            get {
                return this.boxVolumeField;
            }
            set {
                this.boxVolumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoxVolumeSpecified {
            get {
                return this.boxVolumeFieldSpecified;
            }
            set {
                this.boxVolumeFieldSpecified = value;
            }
        }
        
        public int BoxQuantity {
            get {
                return this.boxQuantityField;
            }
            set {
                this.boxQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoxQuantitySpecified {
            get {
                return this.boxQuantityFieldSpecified;
            }
            set {
                this.boxQuantityFieldSpecified = value;
            }
        }
        
        public int BoxInnerQuantity {
            get {
                return this.boxInnerQuantityField;
            }
            set {
                this.boxInnerQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoxInnerQuantitySpecified {
            get {
                return this.boxInnerQuantityFieldSpecified;
            }
            set {
                this.boxInnerQuantityFieldSpecified = value;
            }
        }
        
        public int Multiplier {
            get {
                return this.multiplierField;
            }
            set {
                this.multiplierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MultiplierSpecified {
            get {
                return this.multiplierFieldSpecified;
            }
            set {
                this.multiplierFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Taric {
            get {
                return this.taricField;
            }
            set {
                this.taricField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TypeCode {
            get {
                return this.typeCodeField;
            }
            set {
                this.typeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SubType {
            get {
                return this.subTypeField;
            }
            set {
                this.subTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SubTypeCode {
            get {
                return this.subTypeCodeField;
            }
            set {
                this.subTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MainImage {
            get {
                return this.mainImageField;
            }
            set {
                this.mainImageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BoxImage {
            get {
                return this.boxImageField;
            }
            set {
                this.boxImageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BagImage {
            get {
                return this.bagImageField;
            }
            set {
                this.bagImageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PouchImage {
            get {
                return this.pouchImageField;
            }
            set {
                this.pouchImageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AditionalImageList {
            get {
                return this.aditionalImageListField;
            }
            set {
                this.aditionalImageListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AllImageList {
            get {
                return this.allImageListField;
            }
            set {
                this.allImageListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Brand {
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CountryOfOrigin {
            get {
                return this.countryOfOriginField;
            }
            set {
                this.countryOfOriginField = value;
            }
        }
        
        public bool PvcFree {
            get {
                return this.pvcFreeField;
            }
            set {
                this.pvcFreeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PvcFreeSpecified {
            get {
                return this.pvcFreeFieldSpecified;
            }
            set {
                this.pvcFreeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductCare {
            get {
                return this.productCareField;
            }
            set {
                this.productCareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WeightGr {
            get {
                return this.weightGrField;
            }
            set {
                this.weightGrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Certificates {
            get {
                return this.certificatesField;
            }
            set {
                this.certificatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Composition {
            get {
                return this.compositionField;
            }
            set {
                this.compositionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Packing {
            get {
                return this.packingField;
            }
            set {
                this.packingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Repacking {
            get {
                return this.repackingField;
            }
            set {
                this.repackingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RefillType {
            get {
                return this.refillTypeField;
            }
            set {
                this.refillTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BatteryType {
            get {
                return this.batteryTypeField;
            }
            set {
                this.batteryTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Materials {
            get {
                return this.materialsField;
            }
            set {
                this.materialsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PaperSize {
            get {
                return this.paperSizeField;
            }
            set {
                this.paperSizeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PaperGramage {
            get {
                return this.paperGramageField;
            }
            set {
                this.paperGramageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CapacityMah {
            get {
                return this.capacityMahField;
            }
            set {
                this.capacityMahField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CapacityGB {
            get {
                return this.capacityGBField;
            }
            set {
                this.capacityGBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VideoLink {
            get {
                return this.videoLinkField;
            }
            set {
                this.videoLinkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InkColor {
            get {
                return this.inkColorField;
            }
            set {
                this.inkColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VideoLinkVimeo {
            get {
                return this.videoLinkVimeoField;
            }
            set {
                this.videoLinkVimeoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OtherDetails {
            get {
                return this.otherDetailsField;
            }
            set {
                this.otherDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Sizes {
            get {
                return this.sizesField;
            }
            set {
                this.sizesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Capacitys {
            get {
                return this.capacitysField;
            }
            set {
                this.capacitysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string KeyWords {
            get {
                return this.keyWordsField;
            }
            set {
                this.keyWordsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Colors {
            get {
                return this.colorsField;
            }
            set {
                this.colorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductComponents {
            get {
                return this.productComponentsField;
            }
            set {
                this.productComponentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RelatedReferences {
            get {
                return this.relatedReferencesField;
            }
            set {
                this.relatedReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductDefaultComponent {
            get {
                return this.productDefaultComponentField;
            }
            set {
                this.productDefaultComponentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Video360 {
            get {
                return this.video360Field;
            }
            set {
                this.video360Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductComponentLocations {
            get {
                return this.productComponentLocationsField;
            }
            set {
                this.productComponentLocationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductComponentDefaultLocation {
            get {
                return this.productComponentDefaultLocationField;
            }
            set {
                this.productComponentDefaultLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductComponentDefaultLocationAreaMM {
            get {
                return this.productComponentDefaultLocationAreaMMField;
            }
            set {
                this.productComponentDefaultLocationAreaMMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductComposedLocations {
            get {
                return this.productComposedLocationsField;
            }
            set {
                this.productComposedLocationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTypes {
            get {
                return this.customizationTypesField;
            }
            set {
                this.customizationTypesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationDefaultType {
            get {
                return this.customizationDefaultTypeField;
            }
            set {
                this.customizationDefaultTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationDefaultTable {
            get {
                return this.customizationDefaultTableField;
            }
            set {
                this.customizationDefaultTableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTables {
            get {
                return this.customizationTablesField;
            }
            set {
                this.customizationTablesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTableOptions {
            get {
                return this.customizationTableOptionsField;
            }
            set {
                this.customizationTableOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationDefault {
            get {
                return this.customizationDefaultField;
            }
            set {
                this.customizationDefaultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CustomizationDefaultTableMaxColors {
            get {
                return this.customizationDefaultTableMaxColorsField;
            }
            set {
                this.customizationDefaultTableMaxColorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomizationDefaultTableMaxColorsSpecified {
            get {
                return this.customizationDefaultTableMaxColorsFieldSpecified;
            }
            set {
                this.customizationDefaultTableMaxColorsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> CustomizationDefaultHandlingCosts {
            get {
                return this.customizationDefaultHandlingCostsField;
            }
            set {
                this.customizationDefaultHandlingCostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomizationDefaultHandlingCostsSpecified {
            get {
                return this.customizationDefaultHandlingCostsFieldSpecified;
            }
            set {
                this.customizationDefaultHandlingCostsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationDefaultPrintingLines {
            get {
                return this.customizationDefaultPrintingLinesField;
            }
            set {
                this.customizationDefaultPrintingLinesField = value;
            }
        }

        public bool IsSeasonal {
            get {
                return this.isSeasonalField;
            }
            set {
                this.isSeasonalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSeasonalSpecified {
            get {
                return this.isSeasonalFieldSpecified;
            }
            set {
                this.isSeasonalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SeasonalOccasion {
            get {
                return this.seasonalOccasionField;
            }
            set {
                this.seasonalOccasionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SeasonalStartDate {
            get {
                return this.seasonalStartDateField;
            }
            set {
                this.seasonalStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SeasonalEndDate {
            get {
                return this.seasonalEndDateField;
            }
            set {
                this.seasonalEndDateField = value;
            }
        }
        
        public bool IsStockOut {
            get {
                return this.isStockOutField;
            }
            set {
                this.isStockOutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsStockOutSpecified {
            get {
                return this.isStockOutFieldSpecified;
            }
            set {
                this.isStockOutFieldSpecified = value;
            }
        }
        
        public bool OnlineExclusive {
            get {
                return this.onlineExclusiveField;
            }
            set {
                this.onlineExclusiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnlineExclusiveSpecified {
            get {
                return this.onlineExclusiveFieldSpecified;
            }
            set {
                this.onlineExclusiveFieldSpecified = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.stricker-europe.com/services/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.Serializable()]
    public class ProductsResp {
        
        private Product[] productsField;
        
        private int countField;
        
        private bool countFieldSpecified;
        
        private string currencyField;
        
        private string languageField;
        
        private System.Nullable<int> errorCodeField;
        
        private bool errorCodeFieldSpecified;
        
        private string errorMessageField;
        
        private string versionField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public Product[] Products {
            get {
                return this.productsField;
            }
            set {
                this.productsField = value;
            }
        }
        
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CountSpecified {
            get {
                return this.countFieldSpecified;
            }
            set {
                this.countFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ErrorCodeSpecified {
            get {
                return this.errorCodeFieldSpecified;
            }
            set {
                this.errorCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.stricker-europe.com/services/v1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.Serializable()]
    public class ProductCustomizationTableOption {
        
        private string tableCodeOptionField;
        
        private System.Nullable<int> colorsField;
        
        private bool colorsFieldSpecified;
        
        private string areaField;
        
        private string areaCMField;
        
        private string areaCM2Field;
        
        private System.Nullable<int> stitchesField;
        
        private bool stitchesFieldSpecified;
        
        private System.Nullable<bool> defaultField;
        
        private bool defaultFieldSpecified;
        
        private string serviceCodeField;

        private string serviceCodeV1Field;

        private ScalePrice[] scalePricesField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodeOption {
            get {
                return this.tableCodeOptionField;
            }
            set {
                this.tableCodeOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Colors {
            get {
                return this.colorsField;
            }
            set {
                this.colorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorsSpecified {
            get {
                return this.colorsFieldSpecified;
            }
            set {
                this.colorsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AreaCM {
            get {
                return this.areaCMField;
            }
            set {
                this.areaCMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AreaCM2 {
            get {
                return this.areaCM2Field;
            }
            set {
                this.areaCM2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Stitches {
            get {
                return this.stitchesField;
            }
            set {
                this.stitchesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StitchesSpecified {
            get {
                return this.stitchesFieldSpecified;
            }
            set {
                this.stitchesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultSpecified {
            get {
                return this.defaultFieldSpecified;
            }
            set {
                this.defaultFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceCode {
            get {
                return this.serviceCodeField;
            }
            set {
                this.serviceCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ServiceCodeV1 {
            get {
                return this.serviceCodeV1Field;
            }
            set {
                this.serviceCodeV1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ScalePrice[] ScalePrices {
            get {
                return this.scalePricesField;
            }
            set {
                this.scalePricesField = value;
            }
        }
    }
}
