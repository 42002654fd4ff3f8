/*
 * Holds product variant items for XmlSerializer. responseItem keeps the ids as unsigned numbers,
 * stores most measurements and prices as strings, maps priceLargeQuantities to repeated elements
 * of responseItemPriceLargeQuantities and reads key from an attribute. Each tier carries an id, a
 * quantity and a decimal price. The string members are not parsed here, so their number format is
 * left to whoever reads them, while the typed members fail deserialization on malformed text.
 */
namespace ixraLio.objekty.online.BigBuy.ProductVariants
{
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class responseItem
    {
        private uint idField;

        /// <summary>
        /// product is an unsigned number separate from id; if the element is absent it stays 0.
        /// </summary>
        private uint productField;

        private string skuField;

        /// <summary>
        /// Because ean13 is a string, leading zeros in the code survive the round trip.
        /// </summary>
        private string ean13Field;

        /// <summary>
        /// extraWeight, the prices and the three dimensions stay as text, so a value like 12.50 is
        /// kept exactly as sent and must be parsed by the reader with the culture it expects.
        /// </summary>
        private string extraWeightField;

        private string wholesalePriceField;

        private string retailPriceField;

        private string widthField;

        private string heightField;

        private string depthField;

        private string inShopsPriceField;

        private responseItemPriceLargeQuantities[] priceLargeQuantitiesField;

        private string logisticClassField;

        private string keyField;

        public uint id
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

        public uint product
        {
            get
            {
                return this.productField;
            }
            set
            {
                this.productField = value;
            }
        }

        public string sku
        {
            get
            {
                return this.skuField;
            }
            set
            {
                this.skuField = value;
            }
        }

        public string ean13
        {
            get
            {
                return this.ean13Field;
            }
            set
            {
                this.ean13Field = value;
            }
        }

        public string extraWeight
        {
            get
            {
                return this.extraWeightField;
            }
            set
            {
                this.extraWeightField = value;
            }
        }

        public string wholesalePrice
        {
            get
            {
                return this.wholesalePriceField;
            }
            set
            {
                this.wholesalePriceField = value;
            }
        }

        public string retailPrice
        {
            get
            {
                return this.retailPriceField;
            }
            set
            {
                this.retailPriceField = value;
            }
        }

        public string width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }

        public string height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        public string depth
        {
            get
            {
                return this.depthField;
            }
            set
            {
                this.depthField = value;
            }
        }

        public string inShopsPrice
        {
            get
            {
                return this.inShopsPriceField;
            }
            set
            {
                this.inShopsPriceField = value;
            }
        }

        /// <summary>
        /// Each priceLargeQuantities element appears directly under the item; two of them yield an
        /// array of two tiers, and none leaves the array null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("priceLargeQuantities")]
        public responseItemPriceLargeQuantities[] priceLargeQuantities
        {
            get
            {
                return this.priceLargeQuantitiesField;
            }
            set
            {
                this.priceLargeQuantitiesField = value;
            }
        }

        public string logisticClass
        {
            get
            {
                return this.logisticClassField;
            }
            set
            {
                this.logisticClassField = value;
            }
        }

        /// <summary>
        /// key here is a string attribute, so any attribute text is accepted without parsing.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }
    }

    /// <summary>
    /// One tier of the repeated priceLargeQuantities elements; unlike the string prices on the
    /// parent item, its price is parsed as a decimal.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class responseItemPriceLargeQuantities
    {
        private uint idField;

        /// <summary>
        /// quantity is a signed int, so a negative value parses without error.
        /// </summary>
        private int quantityField;

        /// <summary>
        /// Decimal parsing is culture-invariant: 9.99 reads, but 9,99 fails the whole
        /// deserialization.
        /// </summary>
        private decimal priceField;

        public uint id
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

        public int quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }

        public decimal price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }
    }
}
