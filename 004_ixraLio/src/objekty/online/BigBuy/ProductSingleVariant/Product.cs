/*
 * Describes one variant record read by XmlSerializer. responseItem takes typed child elements, a
 * key attribute and any number of priceLargeQuantities entries, each read into
 * responseItemPriceLargeQuantities. Unlike the string-only catalog classes, values here are
 * converted while loading, using XmlConvert's culture-independent formats. So "12.50" reads as a
 * decimal, but "12,50" or an empty numeric element makes the whole read throw. A numeric element
 * that is absent leaves its property at 0.
 */
namespace ixraLio.objekty.online.BigBuy.ProductSingleVariant
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class responseItem {
        
        /// <summary>
        /// uint rejects a negative id at load time instead of passing it on.
        /// </summary>
        private uint idField;
        
        private uint productField;
        
        private string skuField;
        
        /// <summary>
        /// ulong drops leading zeros: the element text 0012345678905 is held as 12345678905, and
        /// writing the object back out emits it without them.
        /// </summary>
        private ulong ean13Field;
        
        /// <summary>
        /// Weights, prices and sizes are decimal, exact for base-ten fractions, so 19.99 stays
        /// 19.99 rather than a nearby binary value.
        /// </summary>
        private decimal extraWeightField;
        
        private decimal wholesalePriceField;
        
        private decimal retailPriceField;
        
        private decimal widthField;
        
        private decimal heightField;
        
        private decimal depthField;
        
        private decimal inShopsPriceField;
        
        /// <summary>
        /// Stays null when no priceLargeQuantities element is present, so callers must check it
        /// before looping.
        /// </summary>
        private responseItemPriceLargeQuantities[] priceLargeQuantitiesField;
        
        private string logisticClassField;
        
        /// <summary>
        /// key must parse as a decimal like the element values; if the attribute is missing, it
        /// stays 0.
        /// </summary>
        private decimal keyField;
        
        public uint id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public uint product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        public string sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }
        
        public ulong ean13 {
            get {
                return this.ean13Field;
            }
            set {
                this.ean13Field = value;
            }
        }
        
        public decimal extraWeight {
            get {
                return this.extraWeightField;
            }
            set {
                this.extraWeightField = value;
            }
        }
        
        public decimal wholesalePrice {
            get {
                return this.wholesalePriceField;
            }
            set {
                this.wholesalePriceField = value;
            }
        }
        
        public decimal retailPrice {
            get {
                return this.retailPriceField;
            }
            set {
                this.retailPriceField = value;
            }
        }
        
        public decimal width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        public decimal height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        public decimal depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
            }
        }
        
        public decimal inShopsPrice {
            get {
                return this.inShopsPriceField;
            }
            set {
                this.inShopsPriceField = value;
            }
        }
        
        /// <summary>
        /// Mapped with XmlElement, so each priceLargeQuantities element sits directly inside the
        /// item with no wrapper, and all of them, in document order, form the array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("priceLargeQuantities")]
        public responseItemPriceLargeQuantities[] priceLargeQuantities {
            get {
                return this.priceLargeQuantitiesField;
            }
            set {
                this.priceLargeQuantitiesField = value;
            }
        }
        
        public string logisticClass {
            get {
                return this.logisticClassField;
            }
            set {
                this.logisticClassField = value;
            }
        }
        
        /// <summary>
        /// Read from an attribute on the item element itself, not from a child element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class responseItemPriceLargeQuantities {
        
        private uint idField;
        
        /// <summary>
        /// quantity is a byte, so only 0 to 255 fit; a tier quantity of 300 would make
        /// deserialization throw.
        /// </summary>
        private byte quantityField;
        
        /// <summary>
        /// Tier price as decimal, parsed with a period as the decimal separator.
        /// </summary>
        private decimal priceField;
        
        public uint id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public byte quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
    }
}
