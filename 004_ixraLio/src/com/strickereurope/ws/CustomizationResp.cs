namespace ixraLio.com.strickereurope.ws {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.stricker-europe.com/services/v1")]
    public partial class CustomizationTable {
        
        private string customizationTypeNameField;
        
        private string tableCodeField;
        
        private string tableCodeOptionField;
        
        private bool priceByColorField;

        private bool priceByColorFieldSpecified;

        private bool priceByAreaField;

        private bool priceByAreaFieldSpecified;

        private bool priceByStitchesField;

        private bool priceByStitchesFieldSpecified;

        private int maxColorsField;

        private bool maxColorsFieldSpecified;

        private string tableMaxAreaCMField;

        private string tableMaxAreaCM2Field;

        private int maxStitchesField;

        private bool maxStitchesFieldSpecified;

        private int aditionalStitchesField;

        private bool aditionalStitchesFieldSpecified;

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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomizationTypeName {
            get {
                return this.customizationTypeNameField;
            }
            set {
                this.customizationTypeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCode {
            get {
                return this.tableCodeField;
            }
            set {
                this.tableCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableCodeOption {
            get {
                return this.tableCodeOptionField;
            }
            set {
                this.tableCodeOptionField = value;
            }
        }
        
        public bool PriceByColor {
            get {
                return this.priceByColorField;
            }
            set {
                this.priceByColorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriceByColorSpecified {
            get {
                return this.priceByColorFieldSpecified;
            }
            set {
                this.priceByColorFieldSpecified = value;
            }
        }

        public bool PriceByArea {
            get {
                return this.priceByAreaField;
            }
            set {
                this.priceByAreaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriceByAreaSpecified {
            get {
                return this.priceByAreaFieldSpecified;
            }
            set {
                this.priceByAreaFieldSpecified = value;
            }
        }

        public bool PriceByStitches {
            get {
                return this.priceByStitchesField;
            }
            set {
                this.priceByStitchesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriceByStitchesSpecified {
            get {
                return this.priceByStitchesFieldSpecified;
            }
            set {
                this.priceByStitchesFieldSpecified = value;
            }
        }

        public int MaxColors {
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
        public string TableMaxAreaCM {
            get {
                return this.tableMaxAreaCMField;
            }
            set {
                this.tableMaxAreaCMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TableMaxAreaCM2 {
            get {
                return this.tableMaxAreaCM2Field;
            }
            set {
                this.tableMaxAreaCM2Field = value;
            }
        }
        
        public int MaxStitches {
            get {
                return this.maxStitchesField;
            }
            set {
                this.maxStitchesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxStitchesSpecified {
            get {
                return this.maxStitchesFieldSpecified;
            }
            set {
                this.maxStitchesFieldSpecified = value;
            }
        }

        public int AditionalStitches {
            get {
                return this.aditionalStitchesField;
            }
            set {
                this.aditionalStitchesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AditionalStitchesSpecified {
            get {
                return this.aditionalStitchesFieldSpecified;
            }
            set {
                this.aditionalStitchesFieldSpecified = value;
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
        public System.Nullable<int> MinQt11 {
            get {
                return this.minQt11Field;
            }
            set {
                this.minQt11Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt11Specified {
            get {
                return this.minQt11FieldSpecified;
            }
            set {
                this.minQt11FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price11 {
            get {
                return this.price11Field;
            }
            set {
                this.price11Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price11Specified {
            get {
                return this.price11FieldSpecified;
            }
            set {
                this.price11FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt12 {
            get {
                return this.minQt12Field;
            }
            set {
                this.minQt12Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt12Specified {
            get {
                return this.minQt12FieldSpecified;
            }
            set {
                this.minQt12FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price12 {
            get {
                return this.price12Field;
            }
            set {
                this.price12Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price12Specified {
            get {
                return this.price12FieldSpecified;
            }
            set {
                this.price12FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt13 {
            get {
                return this.minQt13Field;
            }
            set {
                this.minQt13Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt13Specified {
            get {
                return this.minQt13FieldSpecified;
            }
            set {
                this.minQt13FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price13 {
            get {
                return this.price13Field;
            }
            set {
                this.price13Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price13Specified {
            get {
                return this.price13FieldSpecified;
            }
            set {
                this.price13FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinQt14 {
            get {
                return this.minQt14Field;
            }
            set {
                this.minQt14Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinQt14Specified {
            get {
                return this.minQt14FieldSpecified;
            }
            set {
                this.minQt14FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Price14 {
            get {
                return this.price14Field;
            }
            set {
                this.price14Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price14Specified {
            get {
                return this.price14FieldSpecified;
            }
            set {
                this.price14FieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.stricker-europe.com/services/v1")]
    public partial class CustomizationTablesResp {
        
        private CustomizationTable[] customizationTablesField;

        private int countField;

        private bool countFieldSpecified;

        private string currencyField;
        
        private string languageField;

        private System.Nullable<int> errorCodeField;

        private bool errorCodeFieldSpecified;

        private string errorMessageField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public CustomizationTable[] CustomizationTables {
            get {
                return this.customizationTablesField;
            }
            set {
                this.customizationTablesField = value;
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
}
