using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Ingram.DuzyXML2
{



	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1087.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProductDetailsResponseTransactionHeader {
        
        private string documentIDField;
        
        private string timeStampField;
        
        private string errorsField;
        
        /// <remarks/>
        public string DocumentID {
            get {
                return this.documentIDField;
            }
            set {
                this.documentIDField = value;
            }
        }
        
        /// <remarks/>
        public string TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        /// <remarks/>
        public string Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
    }




	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1087.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProductDetailsResponseProduct {
        
        private string itemIDField;
        
        private string vPNField;
        
        private string vendorNameField;
        
        private string productShortDescriptionField;
        
        private string productLongDescriptionField;
        
        private string warrantyCodeField;
        
        private System.Nullable<int> warrantyLengthField;
        
        private string warrantyTypeField;
        
        private ProductDetailsResponseProductImage[] imagesField;
        
        private ProductDetailsResponseProductParameterGroup[] parameterGroupsField;
        
        private ProductDetailsResponseProductRelatedProduct[] relatedProductsField;
        
        /// <remarks/>
        public string ItemID {
            get {
                return this.itemIDField;
            }
            set {
                this.itemIDField = value;
            }
        }
        
        /// <remarks/>
        public string VPN {
            get {
                return this.vPNField;
            }
            set {
                this.vPNField = value;
            }
        }
        
        /// <remarks/>
        public string VendorName {
            get {
                return this.vendorNameField;
            }
            set {
                this.vendorNameField = value;
            }
        }
        
        /// <remarks/>
        public string ProductShortDescription {
            get {
                return this.productShortDescriptionField;
            }
            set {
                this.productShortDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string ProductLongDescription {
            get {
                return this.productLongDescriptionField;
            }
            set {
                this.productLongDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string WarrantyCode {
            get {
                return this.warrantyCodeField;
            }
            set {
                this.warrantyCodeField = value;
            }
        }
        
        /// <remarks/>
        public System.Nullable<int> WarrantyLength {
            get {
                return this.warrantyLengthField;
            }
            set {
                this.warrantyLengthField = value;
            }
        }
        
        /// <remarks/>
        public string WarrantyType {
            get {
                return this.warrantyTypeField;
            }
            set {
                this.warrantyTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Image", IsNullable=false)]
        public ProductDetailsResponseProductImage[] Images {
            get {
                return this.imagesField;
            }
            set {
                this.imagesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ParameterGroup", IsNullable=false)]
        public ProductDetailsResponseProductParameterGroup[] ParameterGroups {
            get {
                return this.parameterGroupsField;
            }
            set {
                this.parameterGroupsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RelatedProduct", IsNullable=false)]
        public ProductDetailsResponseProductRelatedProduct[] RelatedProducts {
            get {
                return this.relatedProductsField;
            }
            set {
                this.relatedProductsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1087.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProductDetailsResponseProductParameterGroup {
        
        private string parameterGroupNameField;
        
        private string parameterGroupTypeField;
        
        private string parameterGroupLanguageField;
        
        private ProductDetailsResponseProductParameterGroupParameter[] parametersField;
        
        /// <remarks/>
        public string ParameterGroupName {
            get {
                return this.parameterGroupNameField;
            }
            set {
                this.parameterGroupNameField = value;
            }
        }
        
        /// <remarks/>
        public string ParameterGroupType {
            get {
                return this.parameterGroupTypeField;
            }
            set {
                this.parameterGroupTypeField = value;
            }
        }
        
        /// <remarks/>
        public string ParameterGroupLanguage {
            get {
                return this.parameterGroupLanguageField;
            }
            set {
                this.parameterGroupLanguageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Parameter", IsNullable=false)]
        public ProductDetailsResponseProductParameterGroupParameter[] Parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1087.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProductDetailsResponseProductParameterGroupParameter {
        
        private string parameterNameField;
        
        private string parameterDescField;
        
        private string parameterLanguageField;
        
        private ProductDetailsResponseProductParameterGroupParameterParameterValues parameterValuesField;
        
        /// <remarks/>
        public string ParameterName {
            get {
                return this.parameterNameField;
            }
            set {
                this.parameterNameField = value;
            }
        }
        
        /// <remarks/>
        public string ParameterDesc {
            get {
                return this.parameterDescField;
            }
            set {
                this.parameterDescField = value;
            }
        }
        
        /// <remarks/>
        public string ParameterLanguage {
            get {
                return this.parameterLanguageField;
            }
            set {
                this.parameterLanguageField = value;
            }
        }
        
        /// <remarks/>
        public ProductDetailsResponseProductParameterGroupParameterParameterValues ParameterValues {
            get {
                return this.parameterValuesField;
            }
            set {
                this.parameterValuesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1087.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProductDetailsResponseProductParameterGroupParameterParameterValuesParameterValue {
        
        private string valueStringField;
        
        private string valueNumericField;
        
        private string valueDescField;
        
        private string valueLanguageField;
        
        /// <remarks/>
        public string ValueString {
            get {
                return this.valueStringField;
            }
            set {
                this.valueStringField = value;
            }
        }
        
        /// <remarks/>
        public string ValueNumeric {
            get {
                return this.valueNumericField;
            }
            set {
                this.valueNumericField = value;
            }
        }
        
        /// <remarks/>
        public string ValueDesc {
            get {
                return this.valueDescField;
            }
            set {
                this.valueDescField = value;
            }
        }
        
        /// <remarks/>
        public string ValueLanguage {
            get {
                return this.valueLanguageField;
            }
            set {
                this.valueLanguageField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1087.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProductDetailsResponseProductRelatedProduct {
        
        private string itemIDField;
        
        private string groupField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ItemID {
            get {
                return this.itemIDField;
            }
            set {
                this.itemIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
    }


}
