/*
 * XmlSerializer classes for parts of a Topex catalogue item: a measure name and a symbol, each a
 * text value tagged with a Lang attribute, and a price record. All of the price record's data sits
 * in attributes: ids and codes, currency, base, discount, net and regular net prices, a
 * special-price flag, available quantity, VAT and an availability date. As anonymous types, they
 * describe the content of elements nested in a larger element, not named schema types.
 */
namespace ixraLio.objekty.online.Topex.DuzyXML
{
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class CatalogItemMeasureName
    {

        private string langField;

        private string valueField;

        /// <summary>
        /// Lang comes from an attribute and Value from the element's own text, so an element with
        /// Lang="pl" and text "x" gives Lang "pl" and Value "x".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Lang
        {
            get
            {
                return this.langField;
            }
            set
            {
                this.langField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class CatalogItemSymbol
    {

        private string langField;

        private string valueField;

        /// <summary>
        /// Same layout as CatalogItemMeasureName: the language attribute plus the text of the
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Lang
        {
            get
            {
                return this.langField;
            }
            set
            {
                this.langField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class CatalogItemPrice
    {

        private uint idField;

        private string internalSymbolField;

        private ulong eANField;

        private bool eANFieldSpecified;

        private string currencyField;

        private decimal baseNetPriceField;

        private decimal discountPercentField;

        private decimal netPriceField;

        private byte isSpecialPriceField;

        private decimal regularNetPriceField;

        private decimal availableQuantityField;

        private string vATField;

        private System.DateTime dateOfAvailabilityField;

        private bool dateOfAvailabilityFieldSpecified;

        /// <summary>
        /// A uint, so ID must be a whole number from 0 to 4294967295; a negative or larger value
        /// fails deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InternalSymbol
        {
            get
            {
                return this.internalSymbolField;
            }
            set
            {
                this.internalSymbolField = value;
            }
        }

        /// <summary>
        /// Parsed as a number, so leading zeros in the code are lost: "0012345678905" reads back as
        /// 12345678905.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ulong EAN
        {
            get
            {
                return this.eANField;
            }
            set
            {
                this.eANField = value;
            }
        }

        /// <summary>
        /// Follows the XmlSerializer Specified convention: it becomes true when the EAN attribute
        /// was present, and when writing, EAN is emitted only if it is true. Without it, a missing
        /// EAN and an EAN of 0 would both read as 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EANSpecified
        {
            get
            {
                return this.eANFieldSpecified;
            }
            set
            {
                this.eANFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

        /// <summary>
        /// Decimal attributes use the invariant XML number format, so a point is the separator; a
        /// comma in any price or quantity fails the whole document.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal BaseNetPrice
        {
            get
            {
                return this.baseNetPriceField;
            }
            set
            {
                this.baseNetPriceField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DiscountPercent
        {
            get
            {
                return this.discountPercentField;
            }
            set
            {
                this.discountPercentField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal NetPrice
        {
            get
            {
                return this.netPriceField;
            }
            set
            {
                this.netPriceField = value;
            }
        }

        /// <summary>
        /// Stored as a byte, so the flag must be a whole number from 0 to 255.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte IsSpecialPrice
        {
            get
            {
                return this.isSpecialPriceField;
            }
            set
            {
                this.isSpecialPriceField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal RegularNetPrice
        {
            get
            {
                return this.regularNetPriceField;
            }
            set
            {
                this.regularNetPriceField = value;
            }
        }

        /// <summary>
        /// A decimal, so fractional quantities are kept.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal AvailableQuantity
        {
            get
            {
                return this.availableQuantityField;
            }
            set
            {
                this.availableQuantityField = value;
            }
        }

        /// <summary>
        /// Kept as raw text rather than a number, so whatever the feed puts in the VAT attribute
        /// passes through unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VAT
        {
            get
            {
                return this.vATField;
            }
            set
            {
                this.vATField = value;
            }
        }

        /// <summary>
        /// DataType "date" expects an xs:date value, which is a date with no time part; the
        /// resulting DateTime has its time at midnight.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime DateOfAvailability
        {
            get
            {
                return this.dateOfAvailabilityField;
            }
            set
            {
                this.dateOfAvailabilityField = value;
            }
        }

        /// <summary>
        /// Set when the DateOfAvailability attribute was present. Otherwise DateOfAvailability
        /// keeps DateTime's default value, which is not a date from the feed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateOfAvailabilitySpecified
        {
            get
            {
                return this.dateOfAvailabilityFieldSpecified;
            }
            set
            {
                this.dateOfAvailabilityFieldSpecified = value;
            }
        }
    }
}
