/*
 * Maps one specific-price record for XmlSerializer. It holds a nullable id, a set of integer
 * references, price and reduction amounts, a starting quantity, a reduction type, and a from/to
 * pair kept as text. There is no XmlRoot attribute, so serialized alone the root element takes the
 * class name. Each property becomes a child element named exactly like the property.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.SpecificPrices
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopSpecific_price
    {
        /// <summary>
        /// Nullable, so a new record can omit its id, while every other number below always has a
        /// value.
        /// </summary>
        private System.Nullable<int> idField;

        /// <summary>
        /// These references are plain ints with no Specified or ShouldSerialize companions, so each
        /// is always written; one left untouched goes out as 0, for example
        /// &lt;id_cart&gt;0&lt;/id_cart&gt;. On read, an empty element fails to parse.
        /// </summary>
        private int id_shop_groupField;

        private int id_shopField;

        private int id_cartField;

        private int id_productField;

        private int id_product_attributeField;

        private int id_currencyField;

        private int id_countryField;

        private int id_groupField;

        private int id_customerField;

        private int id_specific_price_ruleField;

        /// <summary>
        /// Decimals use culture-independent text with a dot separator, so 19.99 is written as
        /// "19.99" whatever the machine's locale.
        /// </summary>
        private decimal priceField;

        /// <summary>
        /// Always written; its default is 0 if the caller sets nothing.
        /// </summary>
        private int from_quantityField;

        /// <summary>
        /// Also a decimal, written in the same culture-independent way as price.
        /// </summary>
        private decimal reductionField;

        /// <summary>
        /// Stored as an int, while reduction_type beside it is free text passed through unchanged.
        /// </summary>
        private int reduction_taxField;

        private string reduction_typeField;

        /// <summary>
        /// The window bounds stay strings, so no date format is checked or converted here.
        /// </summary>
        private string fromField;

        private string toField;

        public System.Nullable<int> id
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

        public int id_shop_group
        {
            get
            {
                return this.id_shop_groupField;
            }
            set
            {
                this.id_shop_groupField = value;
            }
        }

        public int id_shop
        {
            get
            {
                return this.id_shopField;
            }
            set
            {
                this.id_shopField = value;
            }
        }

        public int id_cart
        {
            get
            {
                return this.id_cartField;
            }
            set
            {
                this.id_cartField = value;
            }
        }

        public int id_product
        {
            get
            {
                return this.id_productField;
            }
            set
            {
                this.id_productField = value;
            }
        }

        public int id_product_attribute
        {
            get
            {
                return this.id_product_attributeField;
            }
            set
            {
                this.id_product_attributeField = value;
            }
        }

        public int id_currency
        {
            get
            {
                return this.id_currencyField;
            }
            set
            {
                this.id_currencyField = value;
            }
        }

        public int id_country
        {
            get
            {
                return this.id_countryField;
            }
            set
            {
                this.id_countryField = value;
            }
        }

        public int id_group
        {
            get
            {
                return this.id_groupField;
            }
            set
            {
                this.id_groupField = value;
            }
        }

        public int id_customer
        {
            get
            {
                return this.id_customerField;
            }
            set
            {
                this.id_customerField = value;
            }
        }

        public int id_specific_price_rule
        {
            get
            {
                return this.id_specific_price_ruleField;
            }
            set
            {
                this.id_specific_price_ruleField = value;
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

        public int from_quantity
        {
            get
            {
                return this.from_quantityField;
            }
            set
            {
                this.from_quantityField = value;
            }
        }

        public decimal reduction
        {
            get
            {
                return this.reductionField;
            }
            set
            {
                this.reductionField = value;
            }
        }

        public int reduction_tax
        {
            get
            {
                return this.reduction_taxField;
            }
            set
            {
                this.reduction_taxField = value;
            }
        }

        public string reduction_type
        {
            get
            {
                return this.reduction_typeField;
            }
            set
            {
                this.reduction_typeField = value;
            }
        }

        public string from
        {
            get
            {
                return this.fromField;
            }
            set
            {
                this.fromField = value;
            }
        }

        public string to
        {
            get
            {
                return this.toField;
            }
            set
            {
                this.toField = value;
            }
        }
    }
}
