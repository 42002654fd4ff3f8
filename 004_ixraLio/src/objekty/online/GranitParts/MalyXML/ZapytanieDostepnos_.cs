/*
 * Maps one response item onto objects for XmlSerializer. The item class reads seven child elements
 * and two attributes, and the Blaetterkatalog class holds the content of one of those elements.
 * Both are anonymous schema types, so they bind only as nested content and not as standalone
 * roots. Every public property is backed by a private field with no checks, so any value,
 * including null, is stored exactly as given.
 */
namespace ixraLio.objekty.online.GranitParts.MalyXML
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayOfAvailabilty_responseItemAvailabilty_responseItem {
        
        /// <summary>
        /// When writing, the serializer emits the child elements in declaration order, and it
        /// leaves out a null element unless its property allows nil.
        /// </summary>
        private ArrayOfAvailabilty_responseItemAvailabilty_responseItemRequested_quantity requested_quantityField;
        
        private ArrayOfAvailabilty_responseItemAvailabilty_responseItemAvailable_on_stock available_on_stockField;
        
        private ArrayOfAvailabilty_responseItemAvailabilty_responseItemNext_delivery_date next_delivery_dateField;
        
        private ArrayOfAvailabilty_responseItemAvailabilty_responseItemGrossprice grosspriceField;
        
        private ArrayOfAvailabilty_responseItemAvailabilty_responseItemNetprice netpriceField;
        
        private ArrayOfAvailabilty_responseItemAvailabilty_responseItemCurrency currencyField;
        
        private ArrayOfAvailabilty_responseItemAvailabilty_responseItemBlaetterkatalog blaetterkatalogField;
        
        private string itemcodeField;
        
        private string validField;
        
        /// <remarks/>
        public ArrayOfAvailabilty_responseItemAvailabilty_responseItemRequested_quantity requested_quantity {
            get {
                return this.requested_quantityField;
            }
            set {
                this.requested_quantityField = value;
            }
        }
        
        /// <remarks/>
        public ArrayOfAvailabilty_responseItemAvailabilty_responseItemAvailable_on_stock available_on_stock {
            get {
                return this.available_on_stockField;
            }
            set {
                this.available_on_stockField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ArrayOfAvailabilty_responseItemAvailabilty_responseItemNext_delivery_date next_delivery_date {
            // IsNullable=true writes a null value as an empty element with xsi:nil="true", and an
            // element that carries xsi:nil reads back as null.
            get {
                return this.next_delivery_dateField;
            }
            set {
                this.next_delivery_dateField = value;
            }
        }
        
        /// <remarks/>
        public ArrayOfAvailabilty_responseItemAvailabilty_responseItemGrossprice grossprice {
            get {
                return this.grosspriceField;
            }
            set {
                this.grosspriceField = value;
            }
        }
        
        /// <remarks/>
        public ArrayOfAvailabilty_responseItemAvailabilty_responseItemNetprice netprice {
            get {
                return this.netpriceField;
            }
            set {
                this.netpriceField = value;
            }
        }
        
        /// <remarks/>
        public ArrayOfAvailabilty_responseItemAvailabilty_responseItemCurrency currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ArrayOfAvailabilty_responseItemAvailabilty_responseItemBlaetterkatalog blaetterkatalog {
            // This has the same nil handling as next_delivery_date; requested_quantity, grossprice
            // and the other properties without IsNullable are simply omitted when null.
            get {
                return this.blaetterkatalogField;
            }
            set {
                this.blaetterkatalogField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string itemcode {
            // Bound to the itemcode attribute of the item element itself, not to a child element.
            get {
                return this.itemcodeField;
            }
            set {
                this.itemcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string valid {
            // Unlike valid on Blaetterkatalog, this attribute has no Specified flag, so it is
            // written whenever it is non-null.
            get {
                return this.validField;
            }
            set {
                this.validField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayOfAvailabilty_responseItemAvailabilty_responseItemBlaetterkatalog {
        
        /// <summary>
        /// Both values are kept as strings, so a page such as "007" keeps its leading zeros.
        /// </summary>
        private string catalog_numberField;
        
        private string catalog_pageField;
        
        private string validField;
        
        /// <summary>
        /// This is the serializer's flag for valid: the attribute is written only while the flag is
        /// true, and reading sets it true when the attribute is present.
        /// </summary>
        private bool validFieldSpecified;
        
        /// <remarks/>
        public string catalog_number {
            get {
                return this.catalog_numberField;
            }
            set {
                this.catalog_numberField = value;
            }
        }
        
        /// <remarks/>
        public string catalog_page {
            get {
                return this.catalog_pageField;
            }
            set {
                this.catalog_pageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string valid {
            get {
                return this.validField;
            }
            set {
                this.validField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool validSpecified {
            // XmlIgnore keeps the flag itself out of the XML; setting valid without also setting
            // this to true drops the attribute on output.
            get {
                return this.validFieldSpecified;
            }
            set {
                this.validFieldSpecified = value;
            }
        }
    }
}
