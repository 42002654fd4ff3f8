namespace ixraLio.objekty.online.GranitParts.Response.GetProducts
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class availabilty_response {
        
        private string customernumberField;
        
        private availabilty_responseItem[] itemField;
        
        private string validField;

        public string customernumber {
            get {
                return this.customernumberField;
            }
            set {
                this.customernumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("item")]
        public availabilty_responseItem[] item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string valid {
            get {
                return this.validField;
            }
            set {
                this.validField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class availabilty_responseItem {
        
        private availabilty_responseItemRequested_quantity requested_quantityField;
        
        private availabilty_responseItemAvailable_on_stock available_on_stockField;
        
        private availabilty_responseItemNext_delivery_date next_delivery_dateField;
        
        private availabilty_responseItemGrossprice grosspriceField;
        
        private availabilty_responseItemNetprice netpriceField;
        
        private availabilty_responseItemCurrency currencyField;
        
        private availabilty_responseItemBlaetterkatalog blaetterkatalogField;
        
        private string itemcodeField;
        
        private string validField;

        public availabilty_responseItemRequested_quantity requested_quantity {
            get {
                return this.requested_quantityField;
            }
            set {
                this.requested_quantityField = value;
            }
        }

        public availabilty_responseItemAvailable_on_stock available_on_stock {
            get {
                return this.available_on_stockField;
            }
            set {
                this.available_on_stockField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public availabilty_responseItemNext_delivery_date next_delivery_date {
            get {
                return this.next_delivery_dateField;
            }
            set {
                this.next_delivery_dateField = value;
            }
        }

        public availabilty_responseItemGrossprice grossprice {
            get {
                return this.grosspriceField;
            }
            set {
                this.grosspriceField = value;
            }
        }

        public availabilty_responseItemNetprice netprice {
            get {
                return this.netpriceField;
            }
            set {
                this.netpriceField = value;
            }
        }

        public availabilty_responseItemCurrency currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public availabilty_responseItemBlaetterkatalog blaetterkatalog {
            get {
                return this.blaetterkatalogField;
            }
            set {
                this.blaetterkatalogField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string itemcode {
            get {
                return this.itemcodeField;
            }
            set {
                this.itemcodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string valid {
            get {
                return this.validField;
            }
            set {
                this.validField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class availabilty_responseItemBlaetterkatalog {
        
        private string catalog_numberField;
        
        private string catalog_pageField;
        
        private string validField;
        
        private string reasonField;

        public string catalog_number {
            get {
                return this.catalog_numberField;
            }
            set {
                this.catalog_numberField = value;
            }
        }

        public string catalog_page {
            get {
                return this.catalog_pageField;
            }
            set {
                this.catalog_pageField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string valid {
            get {
                return this.validField;
            }
            set {
                this.validField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }
}
