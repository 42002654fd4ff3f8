namespace ixraLio.IAI_AddMenu {
    using System;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="ApiMenu")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="ApiMenu", IsNullable=false)]
    public partial class addMenuRequestType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private authType authField;
        
        private langInputType[] langField;
        
        public authType auth {
            get {
                return this.authField;
            }
            set {
                this.authField = value;
                this.RaisePropertyChanged("auth");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public langInputType[] lang {
            get {
                return this.langField;
            }
            set {
                this.langField = value;
                this.RaisePropertyChanged("lang");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="ApiMenu")]
    public partial class reloadMenuItemType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private actionType actionField;
        
        public actionType action
        {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
                this.RaisePropertyChanged("action");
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
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ApiMenu")]
    public enum actionType {
        
        reload,
        
        expand,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="ApiMenu")]
    public partial class display_limitType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private allow_limit_changeType allow_limit_changeField;
        
        private System.Nullable<sbyte> valueField;
        
                [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valueFieldSpecified;
        
        public allow_limit_changeType allow_limit_change
        {
            get {
                return this.allow_limit_changeField;
            }
            set {
                this.allow_limit_changeField = value;
                this.RaisePropertyChanged("allow_limit_change");
            }
        }
        
        public System.Nullable<sbyte> value
        {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("value");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valueSpecified {
            get {
                return this.valueFieldSpecified;
            }
            set {
                this.valueFieldSpecified = value;
                this.RaisePropertyChanged("valueSpecified");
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
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ApiMenu")]
    public enum allow_limit_changeType {
        
        n,
        
        y,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="ApiMenu")]
    public partial class sortType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private allow_sort_changeType allow_sort_changeField;
        
        private sortingType defaultField;
        
        public allow_sort_changeType allow_sort_change
        {
            get {
                return this.allow_sort_changeField;
            }
            set {
                this.allow_sort_changeField = value;
                this.RaisePropertyChanged("allow_sort_change");
            }
        }
        
        public sortingType @default
        {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
                this.RaisePropertyChanged("default");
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
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ApiMenu")]
    public enum allow_sort_changeType {
        
        n,
        
        y,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="ApiMenu")]
    public partial class langInputType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string rolesField;
        
        private reloadMenuItemType reload_menu_itemField;
        
        private addMenuItemType[] menu_itemField;
        
        public string roles
        {
            get {
                return this.rolesField;
            }
            set {
                this.rolesField = value;
                this.RaisePropertyChanged("roles");
            }
        }
        
        public reloadMenuItemType reload_menu_item
        {
            get {
                return this.reload_menu_itemField;
            }
            set {
                this.reload_menu_itemField = value;
                this.RaisePropertyChanged("reload_menu_item");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("item", IsNullable=true)]
        public addMenuItemType[] menu_item
        {
            get {
                return this.menu_itemField;
            }
            set {
                this.menu_itemField = value;
                this.RaisePropertyChanged("menu_item");
            }
        }
        
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="ApiMenu")]
    public partial class addMenuItemType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string item_idField;
        
        private bool item_id_overwriteField;
        
        private string item_parentField;
        
        private bool item_parent_overwriteField;
        
        private string item_nameField;
        
        private string item_changefreqField;
        
        private int item_positionField;
        
        private string item_addressField;
        
        private string item_redirectField;
        
        private int item_forcesslField;
        
        public string item_id
        {
            get {
                return this.item_idField;
            }
            set {
                this.item_idField = value;
                this.RaisePropertyChanged("item_id");
            }
        }
        
        public bool item_id_overwrite
        {
            get {
                return this.item_id_overwriteField;
            }
            set {
                this.item_id_overwriteField = value;
                this.RaisePropertyChanged("item_id_overwrite");
            }
        }
        
        public string item_parent
        {
            get {
                return this.item_parentField;
            }
            set {
                this.item_parentField = value;
                this.RaisePropertyChanged("item_parent");
            }
        }
        
        public bool item_parent_overwrite
        {
            get {
                return this.item_parent_overwriteField;
            }
            set {
                this.item_parent_overwriteField = value;
                this.RaisePropertyChanged("item_parent_overwrite");
            }
        }
        
        public string item_name
        {
            get {
                return this.item_nameField;
            }
            set {
                this.item_nameField = value;
                this.RaisePropertyChanged("item_name");
            }
        }
        
        public string item_changefreq
        {
            get {
                return this.item_changefreqField;
            }
            set {
                this.item_changefreqField = value;
                this.RaisePropertyChanged("item_changefreq");
            }
        }
        
        public int item_position
        {
            get {
                return this.item_positionField;
            }
            set {
                this.item_positionField = value;
                this.RaisePropertyChanged("item_position");
            }
        }
        
        public string item_address
        {
            get {
                return this.item_addressField;
            }
            set {
                this.item_addressField = value;
                this.RaisePropertyChanged("item_address");
            }
        }
        
        public string item_redirect
        {
            get {
                return this.item_redirectField;
            }
            set {
                this.item_redirectField = value;
                this.RaisePropertyChanged("item_redirect");
            }
        }
        
        public int item_forcessl
        {
            get {
                return this.item_forcesslField;
            }
            set {
                this.item_forcesslField = value;
                this.RaisePropertyChanged("item_forcessl");
            }
        }
        
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="ApiMenu")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="ApiMenu", IsNullable=false)]
    public partial class addMenuResponseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private resultType resultField;
        
        public resultType result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
                this.RaisePropertyChanged("result");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="ApiMenu")]
    public partial class addMenuResultType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private resultStatusType result_statusField;
        
        private int processingtime_msField;
        
        private int inserted_menu_itemsField;
        
        public resultStatusType result_status {
            get {
                return this.result_statusField;
            }
            set {
                this.result_statusField = value;
                this.RaisePropertyChanged("result_status");
            }
        }
        
        public int processingtime_ms {
            get {
                return this.processingtime_msField;
            }
            set {
                this.processingtime_msField = value;
                this.RaisePropertyChanged("processingtime_ms");
            }
        }
        
        public int inserted_menu_items {
            get {
                return this.inserted_menu_itemsField;
            }
            set {
                this.inserted_menu_itemsField = value;
                this.RaisePropertyChanged("inserted_menu_items");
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
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="ApiMenu", ConfigurationName="IAI_AddMenu.ApiMenuPortType")]
    public interface ApiMenuPortType {
        
        [OperationContractAttribute(Action="#addMenu", ReplyAction="*")]
        [ServiceKnownTypeAttribute(typeof(sortType))]
        [ServiceKnownTypeAttribute(typeof(display_limitType))]
        [ServiceKnownTypeAttribute(typeof(langInputType))]
        [ServiceKnownTypeAttribute(typeof(addMenuItemType))]
        [ServiceKnownTypeAttribute(typeof(addMenuResultType))]
        [XmlSerializerFormatAttribute(SupportFaults=true, Style=OperationFormatStyle.Rpc, Use=OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="addMenuResponse")]
        ixraLio.IAI_AddMenu.addMenuResponseType addMenu(ixraLio.IAI_AddMenu.addMenuRequestType addMenuRequest);
        
        [OperationContractAttribute(Action="#addMenu", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="addMenuResponse")]
        System.Threading.Tasks.Task<ixraLio.IAI_AddMenu.addMenuResponseType> addMenuAsync(ixraLio.IAI_AddMenu.addMenuRequestType addMenuRequest);
    }
}
