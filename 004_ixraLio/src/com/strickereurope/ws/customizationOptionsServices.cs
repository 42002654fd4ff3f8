namespace ixraLio.com.strickereurope.ws {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.stricker-europe.com/services/v1")]
    public partial class CustomizationOption {
        
        private string skuField;
        
        private string prodReferenceField;
        
        private string serviceCodeField;
        
        private string sizeField;
        
        private string capacityField;
        
        private string componentField;
        
        private string locationField;
        
        private decimal handlingCostField;
        
        private bool handlingCostFieldSpecified;
        
        private string customizationTypeNameField;
        
        private string tableCodeField;
        
        private string tableCodeOptionField;
        
        private bool isDefaultField;
        
        private bool isDefaultFieldSpecified;
        
        private int maxColorsField;
        
        private bool maxColorsFieldSpecified;
        
        private bool allowFullColorField;
        
        private bool allowFullColorFieldSpecified;
        
        private string locationMaxPrintingAreaMMField;
        
        private string tableMaxAreaCMField;
        
        private string tableMaxAreaCM2Field;
        
        private int maxStitchesField;
        
        private bool maxStitchesFieldSpecified;
        
        private int aditionalStitchesField;
        
        private bool aditionalStitchesFieldSpecified;
        
        private string areaImageField;
        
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
        
        private System.Nullable<int> minQt11Field;
        
        private bool minQt11FieldSpecified;
        
        private System.Nullable<decimal> price11Field;
        
        private bool price11FieldSpecified;
        
        private System.Nullable<int> minQt12Field;
        
        private bool minQt12FieldSpecified;
        
        private System.Nullable<decimal> price12Field;
        
        private bool price12FieldSpecified;
        
        private System.Nullable<int> minQt13Field;
        
        private bool minQt13FieldSpecified;
        
        private System.Nullable<decimal> price13Field;
        
        private bool price13FieldSpecified;
        
        private System.Nullable<int> minQt14Field;
        
        private bool minQt14FieldSpecified;
        
        private System.Nullable<decimal> price14Field;
        
        private bool price14FieldSpecified;
        
        private string handlingCostCodeField;
        
        private string hotSpot1TypeField;
        
        private string hotSpot1OriginXField;
        
        private string hotSpot1OriginYField;
        
        private decimal hotSpot1TopField;
        
        private bool hotSpot1TopFieldSpecified;
        
        private decimal hotSpot1LeftField;
        
        private bool hotSpot1LeftFieldSpecified;
        
        private decimal hotSpot1WidthField;
        
        private bool hotSpot1WidthFieldSpecified;
        
        private decimal hotSpot1HeightField;
        
        private bool hotSpot1HeightFieldSpecified;
        
        private string hotSpot2TypeField;
        
        private string hotSpot2OriginXField;
        
        private string hotSpot2OriginYField;
        
        private decimal hotSpot2TopField;
        
        private bool hotSpot2TopFieldSpecified;
        
        private decimal hotSpot2LeftField;
        
        private bool hotSpot2LeftFieldSpecified;
        
        private decimal hotSpot2WidthField;
        
        private bool hotSpot2WidthFieldSpecified;
        
        private decimal hotSpot2HeightField;
        
        private bool hotSpot2HeightFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }
        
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
        public string ServiceCode {
            get {
                return this.serviceCodeField;
            }
            set {
                this.serviceCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Capacity {
            get {
                return this.capacityField;
            }
            set {
                this.capacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Component {
            get {
                return this.componentField;
            }
            set {
                this.componentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        /// <remarks/>
        public decimal HandlingCost {
            get {
                return this.handlingCostField;
            }
            set {
                this.handlingCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HandlingCostSpecified {
            get {
                return this.handlingCostFieldSpecified;
            }
            set {
                this.handlingCostFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTypeName {
            get {
                return this.customizationTypeNameField;
            }
            set {
                this.customizationTypeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCode {
            get {
                return this.tableCodeField;
            }
            set {
                this.tableCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodeOption {
            get {
                return this.tableCodeOptionField;
            }
            set {
                this.tableCodeOptionField = value;
            }
        }
        
        /// <remarks/>
        public bool IsDefault {
            get {
                return this.isDefaultField;
            }
            set {
                this.isDefaultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDefaultSpecified {
            get {
                return this.isDefaultFieldSpecified;
            }
            set {
                this.isDefaultFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int MaxColors {
            get {
                return this.maxColorsField;
            }
            set {
                this.maxColorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxColorsSpecified {
            get {
                return this.maxColorsFieldSpecified;
            }
            set {
                this.maxColorsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool AllowFullColor {
            get {
                return this.allowFullColorField;
            }
            set {
                this.allowFullColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowFullColorSpecified {
            get {
                return this.allowFullColorFieldSpecified;
            }
            set {
                this.allowFullColorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LocationMaxPrintingAreaMM {
            get {
                return this.locationMaxPrintingAreaMMField;
            }
            set {
                this.locationMaxPrintingAreaMMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableMaxAreaCM {
            get {
                return this.tableMaxAreaCMField;
            }
            set {
                this.tableMaxAreaCMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableMaxAreaCM2 {
            get {
                return this.tableMaxAreaCM2Field;
            }
            set {
                this.tableMaxAreaCM2Field = value;
            }
        }
        
        /// <remarks/>
        public int MaxStitches {
            get {
                return this.maxStitchesField;
            }
            set {
                this.maxStitchesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxStitchesSpecified {
            get {
                return this.maxStitchesFieldSpecified;
            }
            set {
                this.maxStitchesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int AditionalStitches {
            get {
                return this.aditionalStitchesField;
            }
            set {
                this.aditionalStitchesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AditionalStitchesSpecified {
            get {
                return this.aditionalStitchesFieldSpecified;
            }
            set {
                this.aditionalStitchesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AreaImage {
            get {
                return this.areaImageField;
            }
            set {
                this.areaImageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt1 {
            get {
                return this.minQt1Field;
            }
            set {
                this.minQt1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt1Specified {
            get {
                return this.minQt1FieldSpecified;
            }
            set {
                this.minQt1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price1 {
            get {
                return this.price1Field;
            }
            set {
                this.price1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price1Specified {
            get {
                return this.price1FieldSpecified;
            }
            set {
                this.price1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt2 {
            get {
                return this.minQt2Field;
            }
            set {
                this.minQt2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt2Specified {
            get {
                return this.minQt2FieldSpecified;
            }
            set {
                this.minQt2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price2 {
            get {
                return this.price2Field;
            }
            set {
                this.price2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price2Specified {
            get {
                return this.price2FieldSpecified;
            }
            set {
                this.price2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt3 {
            get {
                return this.minQt3Field;
            }
            set {
                this.minQt3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt3Specified {
            get {
                return this.minQt3FieldSpecified;
            }
            set {
                this.minQt3FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price3 {
            get {
                return this.price3Field;
            }
            set {
                this.price3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price3Specified {
            get {
                return this.price3FieldSpecified;
            }
            set {
                this.price3FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt4 {
            get {
                return this.minQt4Field;
            }
            set {
                this.minQt4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt4Specified {
            get {
                return this.minQt4FieldSpecified;
            }
            set {
                this.minQt4FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price4 {
            get {
                return this.price4Field;
            }
            set {
                this.price4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price4Specified {
            get {
                return this.price4FieldSpecified;
            }
            set {
                this.price4FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt5 {
            get {
                return this.minQt5Field;
            }
            set {
                this.minQt5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt5Specified {
            get {
                return this.minQt5FieldSpecified;
            }
            set {
                this.minQt5FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price5 {
            get {
                return this.price5Field;
            }
            set {
                this.price5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price5Specified {
            get {
                return this.price5FieldSpecified;
            }
            set {
                this.price5FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt6 {
            get {
                return this.minQt6Field;
            }
            set {
                this.minQt6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt6Specified {
            get {
                return this.minQt6FieldSpecified;
            }
            set {
                this.minQt6FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price6 {
            get {
                return this.price6Field;
            }
            set {
                this.price6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price6Specified {
            get {
                return this.price6FieldSpecified;
            }
            set {
                this.price6FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt7 {
            get {
                return this.minQt7Field;
            }
            set {
                this.minQt7Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt7Specified {
            get {
                return this.minQt7FieldSpecified;
            }
            set {
                this.minQt7FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price7 {
            get {
                return this.price7Field;
            }
            set {
                this.price7Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price7Specified {
            get {
                return this.price7FieldSpecified;
            }
            set {
                this.price7FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt8 {
            get {
                return this.minQt8Field;
            }
            set {
                this.minQt8Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt8Specified {
            get {
                return this.minQt8FieldSpecified;
            }
            set {
                this.minQt8FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price8 {
            get {
                return this.price8Field;
            }
            set {
                this.price8Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price8Specified {
            get {
                return this.price8FieldSpecified;
            }
            set {
                this.price8FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt9 {
            get {
                return this.minQt9Field;
            }
            set {
                this.minQt9Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt9Specified {
            get {
                return this.minQt9FieldSpecified;
            }
            set {
                this.minQt9FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price9 {
            get {
                return this.price9Field;
            }
            set {
                this.price9Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price9Specified {
            get {
                return this.price9FieldSpecified;
            }
            set {
                this.price9FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt10 {
            get {
                return this.minQt10Field;
            }
            set {
                this.minQt10Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt10Specified {
            get {
                return this.minQt10FieldSpecified;
            }
            set {
                this.minQt10FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price10 {
            get {
                return this.price10Field;
            }
            set {
                this.price10Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price10Specified {
            get {
                return this.price10FieldSpecified;
            }
            set {
                this.price10FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt11 {
            get {
                return this.minQt11Field;
            }
            set {
                this.minQt11Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt11Specified {
            get {
                return this.minQt11FieldSpecified;
            }
            set {
                this.minQt11FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price11 {
            get {
                return this.price11Field;
            }
            set {
                this.price11Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price11Specified {
            get {
                return this.price11FieldSpecified;
            }
            set {
                this.price11FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt12 {
            get {
                return this.minQt12Field;
            }
            set {
                this.minQt12Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt12Specified {
            get {
                return this.minQt12FieldSpecified;
            }
            set {
                this.minQt12FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price12 {
            get {
                return this.price12Field;
            }
            set {
                this.price12Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price12Specified {
            get {
                return this.price12FieldSpecified;
            }
            set {
                this.price12FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt13 {
            get {
                return this.minQt13Field;
            }
            set {
                this.minQt13Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt13Specified {
            get {
                return this.minQt13FieldSpecified;
            }
            set {
                this.minQt13FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price13 {
            get {
                return this.price13Field;
            }
            set {
                this.price13Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price13Specified {
            get {
                return this.price13FieldSpecified;
            }
            set {
                this.price13FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt14 {
            get {
                return this.minQt14Field;
            }
            set {
                this.minQt14Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt14Specified {
            get {
                return this.minQt14FieldSpecified;
            }
            set {
                this.minQt14FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price14 {
            get {
                return this.price14Field;
            }
            set {
                this.price14Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price14Specified {
            get {
                return this.price14FieldSpecified;
            }
            set {
                this.price14FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HandlingCostCode {
            get {
                return this.handlingCostCodeField;
            }
            set {
                this.handlingCostCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HotSpot1Type {
            get {
                return this.hotSpot1TypeField;
            }
            set {
                this.hotSpot1TypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HotSpot1OriginX {
            get {
                return this.hotSpot1OriginXField;
            }
            set {
                this.hotSpot1OriginXField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HotSpot1OriginY {
            get {
                return this.hotSpot1OriginYField;
            }
            set {
                this.hotSpot1OriginYField = value;
            }
        }
        
        /// <remarks/>
        public decimal HotSpot1Top {
            get {
                return this.hotSpot1TopField;
            }
            set {
                this.hotSpot1TopField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HotSpot1TopSpecified {
            get {
                return this.hotSpot1TopFieldSpecified;
            }
            set {
                this.hotSpot1TopFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal HotSpot1Left {
            get {
                return this.hotSpot1LeftField;
            }
            set {
                this.hotSpot1LeftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HotSpot1LeftSpecified {
            get {
                return this.hotSpot1LeftFieldSpecified;
            }
            set {
                this.hotSpot1LeftFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal HotSpot1Width {
            get {
                return this.hotSpot1WidthField;
            }
            set {
                this.hotSpot1WidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HotSpot1WidthSpecified {
            get {
                return this.hotSpot1WidthFieldSpecified;
            }
            set {
                this.hotSpot1WidthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal HotSpot1Height {
            get {
                return this.hotSpot1HeightField;
            }
            set {
                this.hotSpot1HeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HotSpot1HeightSpecified {
            get {
                return this.hotSpot1HeightFieldSpecified;
            }
            set {
                this.hotSpot1HeightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HotSpot2Type {
            get {
                return this.hotSpot2TypeField;
            }
            set {
                this.hotSpot2TypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HotSpot2OriginX {
            get {
                return this.hotSpot2OriginXField;
            }
            set {
                this.hotSpot2OriginXField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HotSpot2OriginY {
            get {
                return this.hotSpot2OriginYField;
            }
            set {
                this.hotSpot2OriginYField = value;
            }
        }
        
        /// <remarks/>
        public decimal HotSpot2Top {
            get {
                return this.hotSpot2TopField;
            }
            set {
                this.hotSpot2TopField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HotSpot2TopSpecified {
            get {
                return this.hotSpot2TopFieldSpecified;
            }
            set {
                this.hotSpot2TopFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal HotSpot2Left {
            get {
                return this.hotSpot2LeftField;
            }
            set {
                this.hotSpot2LeftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HotSpot2LeftSpecified {
            get {
                return this.hotSpot2LeftFieldSpecified;
            }
            set {
                this.hotSpot2LeftFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal HotSpot2Width {
            get {
                return this.hotSpot2WidthField;
            }
            set {
                this.hotSpot2WidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HotSpot2WidthSpecified {
            get {
                return this.hotSpot2WidthFieldSpecified;
            }
            set {
                this.hotSpot2WidthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal HotSpot2Height {
            get {
                return this.hotSpot2HeightField;
            }
            set {
                this.hotSpot2HeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HotSpot2HeightSpecified {
            get {
                return this.hotSpot2HeightFieldSpecified;
            }
            set {
                this.hotSpot2HeightFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.stricker-europe.com/services/v1")]
    public partial class CustomizationOptionsResp {
        
        private CustomizationOption[] customizationOptionsField;
        
        private int countField;
        
        private bool countFieldSpecified;
        
        private string currencyField;
        
        private string languageField;
        
        private System.Nullable<int> errorCodeField;
        
        private bool errorCodeFieldSpecified;
        
        private string errorMessageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public CustomizationOption[] CustomizationOptions {
            get {
                return this.customizationOptionsField;
            }
            set {
                this.customizationOptionsField = value;
            }
        }
        
        /// <remarks/>
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CountSpecified {
            get {
                return this.countFieldSpecified;
            }
            set {
                this.countFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ErrorCodeSpecified {
            get {
                return this.errorCodeFieldSpecified;
            }
            set {
                this.errorCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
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
}
