namespace ixraLio.com.strickereurope.ws {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.stricker-europe.com/services/v1")]
    public class Optional {
        
        private string skuField;
        
        private string webSkuField;
        
        private string prodReferenceField;
        
        private string sizeField;
        
        private string capacityField;
        
        private string colorDesc1Field;
        
        private string colorHex1Field;
        
        private string colorDesc2Field;
        
        private string colorHex2Field;
        
        private string colorCodeField;
        
        private string optionalImage1Field;
        
        private string optionalImage2Field;
        
        private System.Nullable<decimal> yourPriceField;
        
        private bool yourPriceFieldSpecified;
        
        private System.Nullable<int> minQt1Field;
        
        private bool minQt1FieldSpecified;
        
        private System.Nullable<decimal> price1Field;
        
        private bool price1FieldSpecified;
        
        private System.Nullable<int> minQt2Field;
        
        private bool minQt2FieldSpecified;
        
        private System.Nullable<decimal> price2Field;
        
        private bool price2FieldSpecified;
        
        private System.Nullable<int> minQt3Field;
        
        private bool minQt3FieldSpecified;
        
        private System.Nullable<decimal> price3Field;
        
        private bool price3FieldSpecified;
        
        private System.Nullable<int> minQt4Field;
        
        private bool minQt4FieldSpecified;
        
        private System.Nullable<decimal> price4Field;
        
        private bool price4FieldSpecified;
        
        private System.Nullable<int> minQt5Field;
        
        private bool minQt5FieldSpecified;
        
        private System.Nullable<decimal> price5Field;
        
        private bool price5FieldSpecified;
        
        private System.Nullable<int> minQt6Field;
        
        private bool minQt6FieldSpecified;
        
        private System.Nullable<decimal> price6Field;
        
        private bool price6FieldSpecified;
        
        private System.Nullable<int> minQt7Field;
        
        private bool minQt7FieldSpecified;
        
        private System.Nullable<decimal> price7Field;
        
        private bool price7FieldSpecified;
        
        private System.Nullable<int> minQt8Field;
        
        private bool minQt8FieldSpecified;
        
        private System.Nullable<decimal> price8Field;
        
        private bool price8FieldSpecified;
        
        private System.Nullable<int> minQt9Field;
        
        private bool minQt9FieldSpecified;
        
        private System.Nullable<decimal> price9Field;
        
        private bool price9FieldSpecified;
        
        private System.Nullable<int> minQt10Field;
        
        private bool minQt10FieldSpecified;
        
        private System.Nullable<decimal> price10Field;
        
        private bool price10FieldSpecified;
        
        private System.Nullable<int> maxColorsField;
        
        private bool maxColorsFieldSpecified;
        
        private System.Nullable<decimal> maxHandlingCostField;
        
        private bool maxHandlingCostFieldSpecified;
        
        private string component1Field;
        
        private string component1ImageField;
        
        private string location1Field;
        
        private string composedLocation1Field;
        
        private string location1ImageField;
        
        private string area1Field;
        
        private string area1ImageField;
        
        private string tableCodes1Field;
        
        private string tableCodesOptions1Field;
        
        private string maxColors1Field;
        
        private string customizationTypes1Field;
        
        private string handlingCosts1Field;
        
        private string component2Field;
        
        private string component2ImageField;
        
        private string location2Field;
        
        private string composedLocation2Field;
        
        private string location2ImageField;
        
        private string area2Field;
        
        private string area2ImageField;
        
        private string tableCodes2Field;
        
        private string tableCodesOptions2Field;
        
        private string maxColors2Field;
        
        private string customizationTypes2Field;
        
        private string handlingCosts2Field;
        
        private string component3Field;
        
        private string component3ImageField;
        
        private string location3Field;
        
        private string composedLocation3Field;
        
        private string location3ImageField;
        
        private string area3Field;
        
        private string area3ImageField;
        
        private string tableCodes3Field;
        
        private string tableCodesOptions3Field;
        
        private string maxColors3Field;
        
        private string customizationTypes3Field;
        
        private string handlingCosts3Field;
        
        private string component4Field;
        
        private string component4ImageField;
        
        private string location4Field;
        
        private string composedLocation4Field;
        
        private string location4ImageField;
        
        private string area4Field;
        
        private string area4ImageField;
        
        private string tableCodes4Field;
        
        private string tableCodesOptions4Field;
        
        private string maxColors4Field;
        
        private string customizationTypes4Field;
        
        private string handlingCosts4Field;
        
        private string component5Field;
        
        private string component5ImageField;
        
        private string location5Field;
        
        private string composedLocation5Field;
        
        private string location5ImageField;
        
        private string area5Field;
        
        private string area5ImageField;
        
        private string tableCodes5Field;
        
        private string tableCodesOptions5Field;
        
        private string maxColors5Field;
        
        private string customizationTypes5Field;
        
        private string handlingCosts5Field;
        
        private string component6Field;
        
        private string component6ImageField;
        
        private string location6Field;
        
        private string composedLocation6Field;
        
        private string location6ImageField;
        
        private string area6Field;
        
        private string area6ImageField;
        
        private string tableCodes6Field;
        
        private string tableCodesOptions6Field;
        
        private string maxColors6Field;
        
        private string customizationTypes6Field;
        
        private string handlingCosts6Field;
        
        private string component7Field;
        
        private string component7ImageField;
        
        private string location7Field;
        
        private string composedLocation7Field;
        
        private string location7ImageField;
        
        private string area7Field;
        
        private string area7ImageField;
        
        private string tableCodes7Field;
        
        private string tableCodesOptions7Field;
        
        private string maxColors7Field;
        
        private string customizationTypes7Field;
        
        private string handlingCosts7Field;
        
        private string component8Field;
        
        private string component8ImageField;
        
        private string location8Field;
        
        private string composedLocation8Field;
        
        private string location8ImageField;
        
        private string area8Field;
        
        private string area8ImageField;
        
        private string tableCodes8Field;
        
        private string tableCodesOptions8Field;
        
        private string maxColors8Field;
        
        private string customizationTypes8Field;
        
        private string handlingCosts8Field;
        
        private System.Nullable<decimal> sizeLengthCMField;
        
        private bool sizeLengthCMFieldSpecified;
        
        private System.Nullable<decimal> sizeWidthCMField;
        
        private bool sizeWidthCMFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WebSku {
            get {
                return this.webSkuField;
            }
            set {
                this.webSkuField = value;
            }
        }
        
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
        public string Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Capacity {
            get {
                return this.capacityField;
            }
            set {
                this.capacityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ColorDesc1 {
            get {
                return this.colorDesc1Field;
            }
            set {
                this.colorDesc1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ColorHex1 {
            get {
                return this.colorHex1Field;
            }
            set {
                this.colorHex1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ColorDesc2 {
            get {
                return this.colorDesc2Field;
            }
            set {
                this.colorDesc2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ColorHex2 {
            get {
                return this.colorHex2Field;
            }
            set {
                this.colorHex2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ColorCode {
            get {
                return this.colorCodeField;
            }
            set {
                this.colorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OptionalImage1 {
            get {
                return this.optionalImage1Field;
            }
            set {
                this.optionalImage1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string OptionalImage2 {
            get {
                return this.optionalImage2Field;
            }
            set {
                this.optionalImage2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> YourPrice {
            get {
                return this.yourPriceField;
            }
            set {
                this.yourPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YourPriceSpecified {
            get {
                return this.yourPriceFieldSpecified;
            }
            set {
                this.yourPriceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt1 {
            get {
                return this.minQt1Field;
            }
            set {
                this.minQt1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt1Specified {
            get {
                return this.minQt1FieldSpecified;
            }
            set {
                this.minQt1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price1 {
            get {
                return this.price1Field;
            }
            set {
                this.price1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price1Specified {
            get {
                return this.price1FieldSpecified;
            }
            set {
                this.price1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt2 {
            get {
                return this.minQt2Field;
            }
            set {
                this.minQt2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt2Specified {
            get {
                return this.minQt2FieldSpecified;
            }
            set {
                this.minQt2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price2 {
            get {
                return this.price2Field;
            }
            set {
                this.price2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price2Specified {
            get {
                return this.price2FieldSpecified;
            }
            set {
                this.price2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt3 {
            get {
                return this.minQt3Field;
            }
            set {
                this.minQt3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt3Specified {
            get {
                return this.minQt3FieldSpecified;
            }
            set {
                this.minQt3FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price3 {
            get {
                return this.price3Field;
            }
            set {
                this.price3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price3Specified {
            get {
                return this.price3FieldSpecified;
            }
            set {
                this.price3FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt4 {
            get {
                return this.minQt4Field;
            }
            set {
                this.minQt4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt4Specified {
            get {
                return this.minQt4FieldSpecified;
            }
            set {
                this.minQt4FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price4 {
            get {
                return this.price4Field;
            }
            set {
                this.price4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price4Specified {
            get {
                return this.price4FieldSpecified;
            }
            set {
                this.price4FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt5 {
            get {
                return this.minQt5Field;
            }
            set {
                this.minQt5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt5Specified {
            get {
                return this.minQt5FieldSpecified;
            }
            set {
                this.minQt5FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price5 {
            get {
                return this.price5Field;
            }
            set {
                this.price5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price5Specified {
            get {
                return this.price5FieldSpecified;
            }
            set {
                this.price5FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt6 {
            get {
                return this.minQt6Field;
            }
            set {
                this.minQt6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt6Specified {
            get {
                return this.minQt6FieldSpecified;
            }
            set {
                this.minQt6FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price6 {
            get {
                return this.price6Field;
            }
            set {
                this.price6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price6Specified {
            get {
                return this.price6FieldSpecified;
            }
            set {
                this.price6FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt7 {
            get {
                return this.minQt7Field;
            }
            set {
                this.minQt7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt7Specified {
            get {
                return this.minQt7FieldSpecified;
            }
            set {
                this.minQt7FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price7 {
            get {
                return this.price7Field;
            }
            set {
                this.price7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price7Specified {
            get {
                return this.price7FieldSpecified;
            }
            set {
                this.price7FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt8 {
            get {
                return this.minQt8Field;
            }
            set {
                this.minQt8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt8Specified {
            get {
                return this.minQt8FieldSpecified;
            }
            set {
                this.minQt8FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price8 {
            get {
                return this.price8Field;
            }
            set {
                this.price8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price8Specified {
            get {
                return this.price8FieldSpecified;
            }
            set {
                this.price8FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt9 {
            get {
                return this.minQt9Field;
            }
            set {
                this.minQt9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt9Specified {
            get {
                return this.minQt9FieldSpecified;
            }
            set {
                this.minQt9FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price9 {
            get {
                return this.price9Field;
            }
            set {
                this.price9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price9Specified {
            get {
                return this.price9FieldSpecified;
            }
            set {
                this.price9FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt10 {
            get {
                return this.minQt10Field;
            }
            set {
                this.minQt10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt10Specified {
            get {
                return this.minQt10FieldSpecified;
            }
            set {
                this.minQt10FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price10 {
            get {
                return this.price10Field;
            }
            set {
                this.price10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price10Specified {
            get {
                return this.price10FieldSpecified;
            }
            set {
                this.price10FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MaxColors {
            get {
                return this.maxColorsField;
            }
            set {
                this.maxColorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxColorsSpecified {
            get {
                return this.maxColorsFieldSpecified;
            }
            set {
                this.maxColorsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> MaxHandlingCost {
            get {
                return this.maxHandlingCostField;
            }
            set {
                this.maxHandlingCostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxHandlingCostSpecified {
            get {
                return this.maxHandlingCostFieldSpecified;
            }
            set {
                this.maxHandlingCostFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Component1 {
            get {
                return this.component1Field;
            }
            set {
                this.component1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Component1Image {
            get {
                return this.component1ImageField;
            }
            set {
                this.component1ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location1 {
            get {
                return this.location1Field;
            }
            set {
                this.location1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ComposedLocation1 {
            get {
                return this.composedLocation1Field;
            }
            set {
                this.composedLocation1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location1Image {
            get {
                return this.location1ImageField;
            }
            set {
                this.location1ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area1 {
            get {
                return this.area1Field;
            }
            set {
                this.area1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area1Image {
            get {
                return this.area1ImageField;
            }
            set {
                this.area1ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodes1 {
            get {
                return this.tableCodes1Field;
            }
            set {
                this.tableCodes1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodesOptions1 {
            get {
                return this.tableCodesOptions1Field;
            }
            set {
                this.tableCodesOptions1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MaxColors1 {
            get {
                return this.maxColors1Field;
            }
            set {
                this.maxColors1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTypes1 {
            get {
                return this.customizationTypes1Field;
            }
            set {
                this.customizationTypes1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HandlingCosts1 {
            get {
                return this.handlingCosts1Field;
            }
            set {
                this.handlingCosts1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Component2 {
            get {
                return this.component2Field;
            }
            set {
                this.component2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Component2Image {
            get {
                return this.component2ImageField;
            }
            set {
                this.component2ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location2 {
            get {
                return this.location2Field;
            }
            set {
                this.location2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ComposedLocation2 {
            get {
                return this.composedLocation2Field;
            }
            set {
                this.composedLocation2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location2Image {
            get {
                return this.location2ImageField;
            }
            set {
                this.location2ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area2 {
            get {
                return this.area2Field;
            }
            set {
                this.area2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area2Image {
            get {
                return this.area2ImageField;
            }
            set {
                this.area2ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodes2 {
            get {
                return this.tableCodes2Field;
            }
            set {
                this.tableCodes2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodesOptions2 {
            get {
                return this.tableCodesOptions2Field;
            }
            set {
                this.tableCodesOptions2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MaxColors2 {
            get {
                return this.maxColors2Field;
            }
            set {
                this.maxColors2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTypes2 {
            get {
                return this.customizationTypes2Field;
            }
            set {
                this.customizationTypes2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HandlingCosts2 {
            get {
                return this.handlingCosts2Field;
            }
            set {
                this.handlingCosts2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Component3 {
            get {
                return this.component3Field;
            }
            set {
                this.component3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Component3Image {
            get {
                return this.component3ImageField;
            }
            set {
                this.component3ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location3 {
            get {
                return this.location3Field;
            }
            set {
                this.location3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ComposedLocation3 {
            get {
                return this.composedLocation3Field;
            }
            set {
                this.composedLocation3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location3Image {
            get {
                return this.location3ImageField;
            }
            set {
                this.location3ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area3 {
            get {
                return this.area3Field;
            }
            set {
                this.area3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area3Image {
            get {
                return this.area3ImageField;
            }
            set {
                this.area3ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodes3 {
            get {
                return this.tableCodes3Field;
            }
            set {
                this.tableCodes3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodesOptions3 {
            get {
                return this.tableCodesOptions3Field;
            }
            set {
                this.tableCodesOptions3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MaxColors3 {
            get {
                return this.maxColors3Field;
            }
            set {
                this.maxColors3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTypes3 {
            get {
                return this.customizationTypes3Field;
            }
            set {
                this.customizationTypes3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HandlingCosts3 {
            get {
                return this.handlingCosts3Field;
            }
            set {
                this.handlingCosts3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Component4 {
            get {
                return this.component4Field;
            }
            set {
                this.component4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Component4Image {
            get {
                return this.component4ImageField;
            }
            set {
                this.component4ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location4 {
            get {
                return this.location4Field;
            }
            set {
                this.location4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ComposedLocation4 {
            get {
                return this.composedLocation4Field;
            }
            set {
                this.composedLocation4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location4Image {
            get {
                return this.location4ImageField;
            }
            set {
                this.location4ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area4 {
            get {
                return this.area4Field;
            }
            set {
                this.area4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area4Image {
            get {
                return this.area4ImageField;
            }
            set {
                this.area4ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodes4 {
            get {
                return this.tableCodes4Field;
            }
            set {
                this.tableCodes4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodesOptions4 {
            get {
                return this.tableCodesOptions4Field;
            }
            set {
                this.tableCodesOptions4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MaxColors4 {
            get {
                return this.maxColors4Field;
            }
            set {
                this.maxColors4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTypes4 {
            get {
                return this.customizationTypes4Field;
            }
            set {
                this.customizationTypes4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HandlingCosts4 {
            get {
                return this.handlingCosts4Field;
            }
            set {
                this.handlingCosts4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Component5 {
            get {
                return this.component5Field;
            }
            set {
                this.component5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Component5Image {
            get {
                return this.component5ImageField;
            }
            set {
                this.component5ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location5 {
            get {
                return this.location5Field;
            }
            set {
                this.location5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ComposedLocation5 {
            get {
                return this.composedLocation5Field;
            }
            set {
                this.composedLocation5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location5Image {
            get {
                return this.location5ImageField;
            }
            set {
                this.location5ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area5 {
            get {
                return this.area5Field;
            }
            set {
                this.area5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area5Image {
            get {
                return this.area5ImageField;
            }
            set {
                this.area5ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodes5 {
            get {
                return this.tableCodes5Field;
            }
            set {
                this.tableCodes5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodesOptions5 {
            get {
                return this.tableCodesOptions5Field;
            }
            set {
                this.tableCodesOptions5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MaxColors5 {
            get {
                return this.maxColors5Field;
            }
            set {
                this.maxColors5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTypes5 {
            get {
                return this.customizationTypes5Field;
            }
            set {
                this.customizationTypes5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HandlingCosts5 {
            get {
                return this.handlingCosts5Field;
            }
            set {
                this.handlingCosts5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Component6 {
            get {
                return this.component6Field;
            }
            set {
                this.component6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Component6Image {
            get {
                return this.component6ImageField;
            }
            set {
                this.component6ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location6 {
            get {
                return this.location6Field;
            }
            set {
                this.location6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ComposedLocation6 {
            get {
                return this.composedLocation6Field;
            }
            set {
                this.composedLocation6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location6Image {
            get {
                return this.location6ImageField;
            }
            set {
                this.location6ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area6 {
            get {
                return this.area6Field;
            }
            set {
                this.area6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area6Image {
            get {
                return this.area6ImageField;
            }
            set {
                this.area6ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodes6 {
            get {
                return this.tableCodes6Field;
            }
            set {
                this.tableCodes6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodesOptions6 {
            get {
                return this.tableCodesOptions6Field;
            }
            set {
                this.tableCodesOptions6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MaxColors6 {
            get {
                return this.maxColors6Field;
            }
            set {
                this.maxColors6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTypes6 {
            get {
                return this.customizationTypes6Field;
            }
            set {
                this.customizationTypes6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HandlingCosts6 {
            get {
                return this.handlingCosts6Field;
            }
            set {
                this.handlingCosts6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Component7 {
            get {
                return this.component7Field;
            }
            set {
                this.component7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Component7Image {
            get {
                return this.component7ImageField;
            }
            set {
                this.component7ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location7 {
            get {
                return this.location7Field;
            }
            set {
                this.location7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ComposedLocation7 {
            get {
                return this.composedLocation7Field;
            }
            set {
                this.composedLocation7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location7Image {
            get {
                return this.location7ImageField;
            }
            set {
                this.location7ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area7 {
            get {
                return this.area7Field;
            }
            set {
                this.area7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area7Image {
            get {
                return this.area7ImageField;
            }
            set {
                this.area7ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodes7 {
            get {
                return this.tableCodes7Field;
            }
            set {
                this.tableCodes7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodesOptions7 {
            get {
                return this.tableCodesOptions7Field;
            }
            set {
                this.tableCodesOptions7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MaxColors7 {
            get {
                return this.maxColors7Field;
            }
            set {
                this.maxColors7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTypes7 {
            get {
                return this.customizationTypes7Field;
            }
            set {
                this.customizationTypes7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HandlingCosts7 {
            get {
                return this.handlingCosts7Field;
            }
            set {
                this.handlingCosts7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Component8 {
            get {
                return this.component8Field;
            }
            set {
                this.component8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Component8Image {
            get {
                return this.component8ImageField;
            }
            set {
                this.component8ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location8 {
            get {
                return this.location8Field;
            }
            set {
                this.location8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ComposedLocation8 {
            get {
                return this.composedLocation8Field;
            }
            set {
                this.composedLocation8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location8Image {
            get {
                return this.location8ImageField;
            }
            set {
                this.location8ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area8 {
            get {
                return this.area8Field;
            }
            set {
                this.area8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Area8Image {
            get {
                return this.area8ImageField;
            }
            set {
                this.area8ImageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodes8 {
            get {
                return this.tableCodes8Field;
            }
            set {
                this.tableCodes8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodesOptions8 {
            get {
                return this.tableCodesOptions8Field;
            }
            set {
                this.tableCodesOptions8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MaxColors8 {
            get {
                return this.maxColors8Field;
            }
            set {
                this.maxColors8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTypes8 {
            get {
                return this.customizationTypes8Field;
            }
            set {
                this.customizationTypes8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HandlingCosts8 {
            get {
                return this.handlingCosts8Field;
            }
            set {
                this.handlingCosts8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> SizeLengthCM {
            get {
                return this.sizeLengthCMField;
            }
            set {
                this.sizeLengthCMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SizeLengthCMSpecified {
            get {
                return this.sizeLengthCMFieldSpecified;
            }
            set {
                this.sizeLengthCMFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> SizeWidthCM {
            get {
                return this.sizeWidthCMField;
            }
            set {
                this.sizeWidthCMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SizeWidthCMSpecified {
            get {
                return this.sizeWidthCMFieldSpecified;
            }
            set {
                this.sizeWidthCMFieldSpecified = value;
            }
        }
    }
}
