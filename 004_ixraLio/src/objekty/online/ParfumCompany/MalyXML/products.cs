/*
 * Maps the smaller feed's product element, which carries only sku, ean, stock and a nested prices
 * element, for XmlSerializer. Its productsProductPricesDefault repeats the field layout of the
 * larger feed's type of the same name. It lives in its own namespace, so the two are separate
 * types and values cannot be passed between them without copying.
 */
namespace ixraLio.objekty.online.ParfumCompany.MalyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class productsProduct
    {

        /// <summary>
        /// sku, ean and stock are strings read from same-named child elements. A missing element
        /// gives null, an empty one gives an empty string, and no number is parsed.
        /// </summary>
        private string skuField;

        private string eanField;

        private string stockField;

        /// <summary>
        /// Read into productsProductPrices from a nested prices element; null when the product has
        /// none.
        /// </summary>
        private productsProductPrices pricesField;

        /// <remarks/>
        public string sku
        {
            get
            {
                return skuField;
            }
            set
            {
                skuField = value;
            }
        }

        /// <remarks/>
        public string ean
        {
            get
            {
                return eanField;
            }
            set
            {
                eanField = value;
            }
        }

        /// <remarks/>
        public string stock
        {
            get
            {
                return stockField;
            }
            set
            {
                stockField = value;
            }
        }

        /// <remarks/>
        public productsProductPrices prices
        {
            get
            {
                return pricesField;
            }
            set
            {
                pricesField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class productsProductPricesDefault
    {

        /// <summary>
        /// Net and gross prices, currency and tax are all kept as text, so their format is not
        /// checked when the file loads.
        /// </summary>
        private string price_netField;

        private string price_grossField;

        private string currencyField;

        private string taxField;

        /// <remarks/>
        public string price_net
        {
            get
            {
                return price_netField;
            }
            set
            {
                price_netField = value;
            }
        }

        /// <remarks/>
        public string price_gross
        {
            get
            {
                return price_grossField;
            }
            set
            {
                price_grossField = value;
            }
        }

        /// <remarks/>
        public string currency
        {
            get
            {
                return currencyField;
            }
            set
            {
                currencyField = value;
            }
        }

        /// <remarks/>
        public string tax
        {
            get
            {
                return taxField;
            }
            set
            {
                taxField = value;
            }
        }
    }
}
