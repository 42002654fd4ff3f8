namespace ixraLio.IAI_SetProducts {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ApiProducts")]
    public partial class productDescriptionLangDataType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string productDescriptionField;
        
        public string productDescription {
            get {
                return this.productDescriptionField;
            }
            set {
                this.productDescriptionField = value;
                this.RaisePropertyChanged("productDescription");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ApiProducts")]
    public partial class productDescriptionsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private productDescriptionLangDataType[] productDescriptionsLangDataField;
        
        public productDescriptionLangDataType[] productDescriptionsLangData {
            get {
                return this.productDescriptionsLangDataField;
            }
            set {
                this.productDescriptionsLangDataField = value;
                this.RaisePropertyChanged("productDescriptionsLangData");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ApiProducts")]
    public partial class shopsSizeCodeDependentDataAttributeType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int shopIdField;
        
        private bool shopIdFieldSpecified;
        
        private float productRetailPriceField;
        
        private bool productRetailPriceFieldSpecified;
        
        private float productRetailPriceNetField;
        
        private bool productRetailPriceNetFieldSpecified;
        
        private float productWholesalePriceField;
        
        private bool productWholesalePriceFieldSpecified;
        
        private float productWholesalePriceNetField;
        
        private bool productWholesalePriceNetFieldSpecified;
        
        private float productMinimalPriceField;
        
        private bool productMinimalPriceFieldSpecified;
        
        private float productMinimalPriceNetField;
        
        private bool productMinimalPriceNetFieldSpecified;
        
        private float productSuggestedRetailPriceField;
        
        private bool productSuggestedRetailPriceFieldSpecified;
        
        private float productSuggestedRetailPriceNetField;
        
        private bool productSuggestedRetailPriceNetFieldSpecified;
        
        private float productStrikethroughRetailPriceField;
        
        private bool productStrikethroughRetailPriceFieldSpecified;
        
        private float productStrikethroughRetailPriceNetField;
        
        private bool productStrikethroughRetailPriceNetFieldSpecified;
        
        private float productStrikethroughWholesalePriceField;
        
        private bool productStrikethroughWholesalePriceFieldSpecified;
        
        private float productStrikethroughWholesalePriceNetField;
        
        private bool productStrikethroughWholesalePriceNetFieldSpecified;
        
        public int shopId {
            get {
                return this.shopIdField;
            }
            set {
                this.shopIdField = value;
                this.RaisePropertyChanged("shopId");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool shopIdSpecified {
            get {
                return this.shopIdFieldSpecified;
            }
            set {
                this.shopIdFieldSpecified = value;
                this.RaisePropertyChanged("shopIdSpecified");
            }
        }
        
        public float productRetailPrice {
            get {
                return this.productRetailPriceField;
            }
            set {
                this.productRetailPriceField = value;
                this.RaisePropertyChanged("productRetailPrice");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productRetailPriceSpecified {
            get {
                return this.productRetailPriceFieldSpecified;
            }
            set {
                this.productRetailPriceFieldSpecified = value;
                this.RaisePropertyChanged("productRetailPriceSpecified");
            }
        }
        
        public float productRetailPriceNet {
            get {
                return this.productRetailPriceNetField;
            }
            set {
                this.productRetailPriceNetField = value;
                this.RaisePropertyChanged("productRetailPriceNet");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productRetailPriceNetSpecified {
            get {
                return this.productRetailPriceNetFieldSpecified;
            }
            set {
                this.productRetailPriceNetFieldSpecified = value;
                this.RaisePropertyChanged("productRetailPriceNetSpecified");
            }
        }
        
        public float productWholesalePrice {
            get {
                return this.productWholesalePriceField;
            }
            set {
                this.productWholesalePriceField = value;
                this.RaisePropertyChanged("productWholesalePrice");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productWholesalePriceSpecified {
            get {
                return this.productWholesalePriceFieldSpecified;
            }
            set {
                this.productWholesalePriceFieldSpecified = value;
                this.RaisePropertyChanged("productWholesalePriceSpecified");
            }
        }
        
        public float productWholesalePriceNet {
            get {
                return this.productWholesalePriceNetField;
            }
            set {
                this.productWholesalePriceNetField = value;
                this.RaisePropertyChanged("productWholesalePriceNet");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productWholesalePriceNetSpecified {
            get {
                return this.productWholesalePriceNetFieldSpecified;
            }
            set {
                this.productWholesalePriceNetFieldSpecified = value;
                this.RaisePropertyChanged("productWholesalePriceNetSpecified");
            }
        }
        
        public float productMinimalPrice {
            get {
                return this.productMinimalPriceField;
            }
            set {
                this.productMinimalPriceField = value;
                this.RaisePropertyChanged("productMinimalPrice");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productMinimalPriceSpecified {
            get {
                return this.productMinimalPriceFieldSpecified;
            }
            set {
                this.productMinimalPriceFieldSpecified = value;
                this.RaisePropertyChanged("productMinimalPriceSpecified");
            }
        }
        
        public float productMinimalPriceNet {
            get {
                return this.productMinimalPriceNetField;
            }
            set {
                this.productMinimalPriceNetField = value;
                this.RaisePropertyChanged("productMinimalPriceNet");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productMinimalPriceNetSpecified {
            get {
                return this.productMinimalPriceNetFieldSpecified;
            }
            set {
                this.productMinimalPriceNetFieldSpecified = value;
                this.RaisePropertyChanged("productMinimalPriceNetSpecified");
            }
        }
        
        public float productSuggestedRetailPrice {
            get {
                return this.productSuggestedRetailPriceField;
            }
            set {
                this.productSuggestedRetailPriceField = value;
                this.RaisePropertyChanged("productSuggestedRetailPrice");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productSuggestedRetailPriceSpecified {
            get {
                return this.productSuggestedRetailPriceFieldSpecified;
            }
            set {
                this.productSuggestedRetailPriceFieldSpecified = value;
                this.RaisePropertyChanged("productSuggestedRetailPriceSpecified");
            }
        }
        
        public float productSuggestedRetailPriceNet {
            get {
                return this.productSuggestedRetailPriceNetField;
            }
            set {
                this.productSuggestedRetailPriceNetField = value;
                this.RaisePropertyChanged("productSuggestedRetailPriceNet");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productSuggestedRetailPriceNetSpecified {
            get {
                return this.productSuggestedRetailPriceNetFieldSpecified;
            }
            set {
                this.productSuggestedRetailPriceNetFieldSpecified = value;
                this.RaisePropertyChanged("productSuggestedRetailPriceNetSpecified");
            }
        }
        
        public float productStrikethroughRetailPrice {
            get {
                return this.productStrikethroughRetailPriceField;
            }
            set {
                this.productStrikethroughRetailPriceField = value;
                this.RaisePropertyChanged("productStrikethroughRetailPrice");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productStrikethroughRetailPriceSpecified {
            get {
                return this.productStrikethroughRetailPriceFieldSpecified;
            }
            set {
                this.productStrikethroughRetailPriceFieldSpecified = value;
                this.RaisePropertyChanged("productStrikethroughRetailPriceSpecified");
            }
        }
        
        public float productStrikethroughRetailPriceNet {
            get {
                return this.productStrikethroughRetailPriceNetField;
            }
            set {
                this.productStrikethroughRetailPriceNetField = value;
                this.RaisePropertyChanged("productStrikethroughRetailPriceNet");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productStrikethroughRetailPriceNetSpecified {
            get {
                return this.productStrikethroughRetailPriceNetFieldSpecified;
            }
            set {
                this.productStrikethroughRetailPriceNetFieldSpecified = value;
                this.RaisePropertyChanged("productStrikethroughRetailPriceNetSpecified");
            }
        }
        
        public float productStrikethroughWholesalePrice {
            get {
                return this.productStrikethroughWholesalePriceField;
            }
            set {
                this.productStrikethroughWholesalePriceField = value;
                this.RaisePropertyChanged("productStrikethroughWholesalePrice");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productStrikethroughWholesalePriceSpecified {
            get {
                return this.productStrikethroughWholesalePriceFieldSpecified;
            }
            set {
                this.productStrikethroughWholesalePriceFieldSpecified = value;
                this.RaisePropertyChanged("productStrikethroughWholesalePriceSpecified");
            }
        }
        
        public float productStrikethroughWholesalePriceNet {
            get {
                return this.productStrikethroughWholesalePriceNetField;
            }
            set {
                this.productStrikethroughWholesalePriceNetField = value;
                this.RaisePropertyChanged("productStrikethroughWholesalePriceNet");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productStrikethroughWholesalePriceNetSpecified {
            get {
                return this.productStrikethroughWholesalePriceNetFieldSpecified;
            }
            set {
                this.productStrikethroughWholesalePriceNetFieldSpecified = value;
                this.RaisePropertyChanged("productStrikethroughWholesalePriceNetSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ApiProducts")]
    public partial class productSizeCodeDependentDataType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int productWeightField;
        
        private bool productWeightFieldSpecified;
        
        private float productRetailPriceField;
        
        private bool productRetailPriceFieldSpecified;
        
        private float productRetailPriceNetField;
        
        private bool productRetailPriceNetFieldSpecified;
        
        private float productWholesalePriceField;
        
        private bool productWholesalePriceFieldSpecified;
        
        private float productWholesalePriceNetField;
        
        private bool productWholesalePriceNetFieldSpecified;
        
        private float productMinimalPriceField;
        
        private bool productMinimalPriceFieldSpecified;
        
        private float productMinimalPriceNetField;
        
        private bool productMinimalPriceNetFieldSpecified;
        
        private float productPosPriceField;
        
        private bool productPosPriceFieldSpecified;
        
        private float productPosPriceNetField;
        
        private bool productPosPriceNetFieldSpecified;
        
        private float productStrikethroughRetailPriceField;
        
        private bool productStrikethroughRetailPriceFieldSpecified;
        
        private float productStrikethroughRetailPriceNetField;
        
        private bool productStrikethroughRetailPriceNetFieldSpecified;
        
        private float productStrikethroughWholesalePriceField;
        
        private bool productStrikethroughWholesalePriceFieldSpecified;
        
        private float productStrikethroughWholesalePriceNetField;
        
        private bool productStrikethroughWholesalePriceNetFieldSpecified;
        
        private productStocksDataType productStocksDataField;
        
        private shopsSizeCodeDependentDataAttributeType[] shopsSizeCodeDependentDataAttributesField;
        
        private string productSizeCodeProducerField;
        
        private string productCodeField;
        
        public int productWeight {
            get {
                return this.productWeightField;
            }
            set {
                this.productWeightField = value;
                this.RaisePropertyChanged("productWeight");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productWeightSpecified {
            get {
                return this.productWeightFieldSpecified;
            }
            set {
                this.productWeightFieldSpecified = value;
                this.RaisePropertyChanged("productWeightSpecified");
            }
        }
        
        public float productRetailPrice {
            get {
                return this.productRetailPriceField;
            }
            set {
                this.productRetailPriceField = value;
                this.RaisePropertyChanged("productRetailPrice");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productRetailPriceSpecified {
            get {
                return this.productRetailPriceFieldSpecified;
            }
            set {
                this.productRetailPriceFieldSpecified = value;
                this.RaisePropertyChanged("productRetailPriceSpecified");
            }
        }
        
        public float productRetailPriceNet {
            get {
                return this.productRetailPriceNetField;
            }
            set {
                this.productRetailPriceNetField = value;
                this.RaisePropertyChanged("productRetailPriceNet");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productRetailPriceNetSpecified {
            get {
                return this.productRetailPriceNetFieldSpecified;
            }
            set {
                this.productRetailPriceNetFieldSpecified = value;
                this.RaisePropertyChanged("productRetailPriceNetSpecified");
            }
        }
        
        public float productWholesalePrice {
            get {
                return this.productWholesalePriceField;
            }
            set {
                this.productWholesalePriceField = value;
                this.RaisePropertyChanged("productWholesalePrice");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productWholesalePriceSpecified {
            get {
                return this.productWholesalePriceFieldSpecified;
            }
            set {
                this.productWholesalePriceFieldSpecified = value;
                this.RaisePropertyChanged("productWholesalePriceSpecified");
            }
        }
        
        public float productWholesalePriceNet {
            get {
                return this.productWholesalePriceNetField;
            }
            set {
                this.productWholesalePriceNetField = value;
                this.RaisePropertyChanged("productWholesalePriceNet");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productWholesalePriceNetSpecified {
            get {
                return this.productWholesalePriceNetFieldSpecified;
            }
            set {
                this.productWholesalePriceNetFieldSpecified = value;
                this.RaisePropertyChanged("productWholesalePriceNetSpecified");
            }
        }
        
        public float productMinimalPrice {
            get {
                return this.productMinimalPriceField;
            }
            set {
                this.productMinimalPriceField = value;
                this.RaisePropertyChanged("productMinimalPrice");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productMinimalPriceSpecified {
            get {
                return this.productMinimalPriceFieldSpecified;
            }
            set {
                this.productMinimalPriceFieldSpecified = value;
                this.RaisePropertyChanged("productMinimalPriceSpecified");
            }
        }
        
        public float productMinimalPriceNet {
            get {
                return this.productMinimalPriceNetField;
            }
            set {
                this.productMinimalPriceNetField = value;
                this.RaisePropertyChanged("productMinimalPriceNet");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productMinimalPriceNetSpecified {
            get {
                return this.productMinimalPriceNetFieldSpecified;
            }
            set {
                this.productMinimalPriceNetFieldSpecified = value;
                this.RaisePropertyChanged("productMinimalPriceNetSpecified");
            }
        }
        
        public float productPosPrice {
            get {
                return this.productPosPriceField;
            }
            set {
                this.productPosPriceField = value;
                this.RaisePropertyChanged("productPosPrice");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productPosPriceSpecified {
            get {
                return this.productPosPriceFieldSpecified;
            }
            set {
                this.productPosPriceFieldSpecified = value;
                this.RaisePropertyChanged("productPosPriceSpecified");
            }
        }
        
        public float productPosPriceNet {
            get {
                return this.productPosPriceNetField;
            }
            set {
                this.productPosPriceNetField = value;
                this.RaisePropertyChanged("productPosPriceNet");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productPosPriceNetSpecified {
            get {
                return this.productPosPriceNetFieldSpecified;
            }
            set {
                this.productPosPriceNetFieldSpecified = value;
                this.RaisePropertyChanged("productPosPriceNetSpecified");
            }
        }
        
        public float productStrikethroughRetailPrice {
            get {
                return this.productStrikethroughRetailPriceField;
            }
            set {
                this.productStrikethroughRetailPriceField = value;
                this.RaisePropertyChanged("productStrikethroughRetailPrice");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productStrikethroughRetailPriceSpecified {
            get {
                return this.productStrikethroughRetailPriceFieldSpecified;
            }
            set {
                this.productStrikethroughRetailPriceFieldSpecified = value;
                this.RaisePropertyChanged("productStrikethroughRetailPriceSpecified");
            }
        }
        
        public float productStrikethroughRetailPriceNet {
            get {
                return this.productStrikethroughRetailPriceNetField;
            }
            set {
                this.productStrikethroughRetailPriceNetField = value;
                this.RaisePropertyChanged("productStrikethroughRetailPriceNet");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productStrikethroughRetailPriceNetSpecified {
            get {
                return this.productStrikethroughRetailPriceNetFieldSpecified;
            }
            set {
                this.productStrikethroughRetailPriceNetFieldSpecified = value;
                this.RaisePropertyChanged("productStrikethroughRetailPriceNetSpecified");
            }
        }
        
        public float productStrikethroughWholesalePrice {
            get {
                return this.productStrikethroughWholesalePriceField;
            }
            set {
                this.productStrikethroughWholesalePriceField = value;
                this.RaisePropertyChanged("productStrikethroughWholesalePrice");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productStrikethroughWholesalePriceSpecified {
            get {
                return this.productStrikethroughWholesalePriceFieldSpecified;
            }
            set {
                this.productStrikethroughWholesalePriceFieldSpecified = value;
                this.RaisePropertyChanged("productStrikethroughWholesalePriceSpecified");
            }
        }
        
        public float productStrikethroughWholesalePriceNet {
            get {
                return this.productStrikethroughWholesalePriceNetField;
            }
            set {
                this.productStrikethroughWholesalePriceNetField = value;
                this.RaisePropertyChanged("productStrikethroughWholesalePriceNet");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool productStrikethroughWholesalePriceNetSpecified {
            get {
                return this.productStrikethroughWholesalePriceNetFieldSpecified;
            }
            set {
                this.productStrikethroughWholesalePriceNetFieldSpecified = value;
                this.RaisePropertyChanged("productStrikethroughWholesalePriceNetSpecified");
            }
        }
        
        public productStocksDataType productStocksData {
            get {
                return this.productStocksDataField;
            }
            set {
                this.productStocksDataField = value;
                this.RaisePropertyChanged("productStocksData");
            }
        }
        
        public shopsSizeCodeDependentDataAttributeType[] shopsSizeCodeDependentDataAttributes {
            get {
                return this.shopsSizeCodeDependentDataAttributesField;
            }
            set {
                this.shopsSizeCodeDependentDataAttributesField = value;
                this.RaisePropertyChanged("shopsSizeCodeDependentDataAttributes");
            }
        }
        
        public string productSizeCodeProducer {
            get {
                return this.productSizeCodeProducerField;
            }
            set {
                this.productSizeCodeProducerField = value;
                this.RaisePropertyChanged("productSizeCodeProducer");
            }
        }
        
        public string productCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
                this.RaisePropertyChanged("productCode");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ApiProducts")]
    public partial class pricesConfigAutomatonDetailType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private pricesAutomatonPriceNameType pricesAutomatonPriceNameField;
        
        private priceAutomatonPriceSettingsType priceAutomatonPriceSettingsField;
        
        private bool priceAutomatonPriceSettingsFieldSpecified;
        
        private priceAutomatonPriceTypeType priceAutomatonPriceTypeField;
        
        private bool priceAutomatonPriceTypeFieldSpecified;
        
        private float priceAutomatonPriceValueField;
        
        private bool priceAutomatonPriceValueFieldSpecified;
        
        private string priceAutomatonPriceCurrencyIdField;
        
        private int priceAutomatonPriceShopIdField;
        
        private bool priceAutomatonPriceShopIdFieldSpecified;
        
        private float priceAutomatonMarginCurrencyValueField;
        
        private bool priceAutomatonMarginCurrencyValueFieldSpecified;
        
        private string priceAutomatonMarginCurrencyIdField;
        
        private float priceAutomatonMarginPercentValueField;
        
        private bool priceAutomatonMarginPercentValueFieldSpecified;
        
        private float priceAutomatonPricePercentMinimalValueField;
        
        private bool priceAutomatonPricePercentMinimalValueFieldSpecified;
        
        private string priceAutomatonPricePercentMinimalCurrencyIdField;
        
        private float priceAutomatonPriceMinimalValueField;
        
        private bool priceAutomatonPriceMinimalValueFieldSpecified;
        
        private string priceAutomatonPriceMinimalCurrencyIdField;
        
        private string priceAutomatonDecimalRoundValueField;
        
        public pricesAutomatonPriceNameType pricesAutomatonPriceName {
            get {
                return this.pricesAutomatonPriceNameField;
            }
            set {
                this.pricesAutomatonPriceNameField = value;
                this.RaisePropertyChanged("pricesAutomatonPriceName");
            }
        }
        
        public priceAutomatonPriceSettingsType priceAutomatonPriceSettings {
            get {
                return this.priceAutomatonPriceSettingsField;
            }
            set {
                this.priceAutomatonPriceSettingsField = value;
                this.RaisePropertyChanged("priceAutomatonPriceSettings");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool priceAutomatonPriceSettingsSpecified {
            get {
                return this.priceAutomatonPriceSettingsFieldSpecified;
            }
            set {
                this.priceAutomatonPriceSettingsFieldSpecified = value;
                this.RaisePropertyChanged("priceAutomatonPriceSettingsSpecified");
            }
        }
        
        public priceAutomatonPriceTypeType priceAutomatonPriceType {
            get {
                return this.priceAutomatonPriceTypeField;
            }
            set {
                this.priceAutomatonPriceTypeField = value;
                this.RaisePropertyChanged("priceAutomatonPriceType");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool priceAutomatonPriceTypeSpecified {
            get {
                return this.priceAutomatonPriceTypeFieldSpecified;
            }
            set {
                this.priceAutomatonPriceTypeFieldSpecified = value;
                this.RaisePropertyChanged("priceAutomatonPriceTypeSpecified");
            }
        }
        
        public float priceAutomatonPriceValue {
            get {
                return this.priceAutomatonPriceValueField;
            }
            set {
                this.priceAutomatonPriceValueField = value;
                this.RaisePropertyChanged("priceAutomatonPriceValue");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool priceAutomatonPriceValueSpecified {
            get {
                return this.priceAutomatonPriceValueFieldSpecified;
            }
            set {
                this.priceAutomatonPriceValueFieldSpecified = value;
                this.RaisePropertyChanged("priceAutomatonPriceValueSpecified");
            }
        }
        
        public string priceAutomatonPriceCurrencyId {
            get {
                return this.priceAutomatonPriceCurrencyIdField;
            }
            set {
                this.priceAutomatonPriceCurrencyIdField = value;
                this.RaisePropertyChanged("priceAutomatonPriceCurrencyId");
            }
        }
        
        public int priceAutomatonPriceShopId {
            get {
                return this.priceAutomatonPriceShopIdField;
            }
            set {
                this.priceAutomatonPriceShopIdField = value;
                this.RaisePropertyChanged("priceAutomatonPriceShopId");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool priceAutomatonPriceShopIdSpecified {
            get {
                return this.priceAutomatonPriceShopIdFieldSpecified;
            }
            set {
                this.priceAutomatonPriceShopIdFieldSpecified = value;
                this.RaisePropertyChanged("priceAutomatonPriceShopIdSpecified");
            }
        }
        
        public float priceAutomatonMarginCurrencyValue {
            get {
                return this.priceAutomatonMarginCurrencyValueField;
            }
            set {
                this.priceAutomatonMarginCurrencyValueField = value;
                this.RaisePropertyChanged("priceAutomatonMarginCurrencyValue");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool priceAutomatonMarginCurrencyValueSpecified {
            get {
                return this.priceAutomatonMarginCurrencyValueFieldSpecified;
            }
            set {
                this.priceAutomatonMarginCurrencyValueFieldSpecified = value;
                this.RaisePropertyChanged("priceAutomatonMarginCurrencyValueSpecified");
            }
        }
        
        public string priceAutomatonMarginCurrencyId {
            get {
                return this.priceAutomatonMarginCurrencyIdField;
            }
            set {
                this.priceAutomatonMarginCurrencyIdField = value;
                this.RaisePropertyChanged("priceAutomatonMarginCurrencyId");
            }
        }
        
        public float priceAutomatonMarginPercentValue {
            get {
                return this.priceAutomatonMarginPercentValueField;
            }
            set {
                this.priceAutomatonMarginPercentValueField = value;
                this.RaisePropertyChanged("priceAutomatonMarginPercentValue");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool priceAutomatonMarginPercentValueSpecified {
            get {
                return this.priceAutomatonMarginPercentValueFieldSpecified;
            }
            set {
                this.priceAutomatonMarginPercentValueFieldSpecified = value;
                this.RaisePropertyChanged("priceAutomatonMarginPercentValueSpecified");
            }
        }
        
        public float priceAutomatonPricePercentMinimalValue {
            get {
                return this.priceAutomatonPricePercentMinimalValueField;
            }
            set {
                this.priceAutomatonPricePercentMinimalValueField = value;
                this.RaisePropertyChanged("priceAutomatonPricePercentMinimalValue");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool priceAutomatonPricePercentMinimalValueSpecified {
            get {
                return this.priceAutomatonPricePercentMinimalValueFieldSpecified;
            }
            set {
                this.priceAutomatonPricePercentMinimalValueFieldSpecified = value;
                this.RaisePropertyChanged("priceAutomatonPricePercentMinimalValueSpecified");
            }
        }
        
        public string priceAutomatonPricePercentMinimalCurrencyId {
            get {
                return this.priceAutomatonPricePercentMinimalCurrencyIdField;
            }
            set {
                this.priceAutomatonPricePercentMinimalCurrencyIdField = value;
                this.RaisePropertyChanged("priceAutomatonPricePercentMinimalCurrencyId");
            }
        }
        
        public float priceAutomatonPriceMinimalValue {
            get {
                return this.priceAutomatonPriceMinimalValueField;
            }
            set {
                this.priceAutomatonPriceMinimalValueField = value;
                this.RaisePropertyChanged("priceAutomatonPriceMinimalValue");
            }
        }
        
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public bool priceAutomatonPriceMinimalValueSpecified {
            get {
                return this.priceAutomatonPriceMinimalValueFieldSpecified;
            }
            set {
                this.priceAutomatonPriceMinimalValueFieldSpecified = value;
                this.RaisePropertyChanged("priceAutomatonPriceMinimalValueSpecified");
            }
        }
        
        public string priceAutomatonPriceMinimalCurrencyId {
            get {
                return this.priceAutomatonPriceMinimalCurrencyIdField;
            }
            set {
                this.priceAutomatonPriceMinimalCurrencyIdField = value;
                this.RaisePropertyChanged("priceAutomatonPriceMinimalCurrencyId");
            }
        }
        
        public string priceAutomatonDecimalRoundValue {
            get {
                return this.priceAutomatonDecimalRoundValueField;
            }
            set {
                this.priceAutomatonDecimalRoundValueField = value;
                this.RaisePropertyChanged("priceAutomatonDecimalRoundValue");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
