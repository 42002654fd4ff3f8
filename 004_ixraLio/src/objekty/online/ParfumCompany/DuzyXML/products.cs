/*
 * Maps one product of the larger feed into properties for XmlSerializer. It holds text fields such
 * as name, desc, ean, stock and sku, plus nested photos and prices and repeated categories,
 * parameters and features. Every property that is not a nested object is a string, so no value is
 * parsed while loading and stock or price text reaches the caller unchanged.
 * productsProductPricesDefault holds one set of net and gross prices with currency and tax, again
 * as strings.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ParfumCompany.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class productsProduct
    {

        /// <summary>
        /// Each string field maps to a child element of the same name. A missing element leaves
        /// null, and an empty one gives an empty string.
        /// </summary>
        private string nameField;

        private string descField;

        private string eanField;

        /// <summary>
        /// Stock stays text, so a non-numeric value does not stop loading; parsing it is up to the
        /// reader.
        /// </summary>
        private string stockField;

        private string skuField;

        /// <summary>
        /// Nested element read into productsProductPhotos; null when the product has no photos
        /// element.
        /// </summary>
        private productsProductPhotos photosField;

        /// <summary>
        /// Read from a categories wrapper element whose category children become the entries, in
        /// document order.
        /// </summary>
        private string[] categoriesField;

        private string producerField;

        /// <summary>
        /// From a parameters wrapper with parameter children, each read into
        /// productsProductParameter.
        /// </summary>
        private productsProductParameter[] parametersField;

        /// <summary>
        /// From a features wrapper with feature children, each read into productsProductFeature.
        /// </summary>
        private productsProductFeature[] featuresField;

        /// <summary>
        /// Nested prices element. It is null when absent, so check it before reaching the price
        /// values.
        /// </summary>
        private productsProductPrices pricesField;

        private string shippingField;

        /// <remarks/>
        public string name
        {
            get
            {
                return nameField;
            }
            set
            {
                nameField = value;
            }
        }

        /// <remarks/>
        public string desc
        {
            get
            {
                return descField;
            }
            set
            {
                descField = value;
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
        public productsProductPhotos photos
        {
            get
            {
                return photosField;
            }
            set
            {
                photosField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable = false)]
        public string[] categories
        {
            get
            {
                return categoriesField;
            }
            set
            {
                categoriesField = value;
            }
        }

        /// <remarks/>
        public string producer
        {
            get
            {
                return producerField;
            }
            set
            {
                producerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("parameter", IsNullable = false)]
        public productsProductParameter[] parameters
        {
            get
            {
                return parametersField;
            }
            set
            {
                parametersField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("feature", IsNullable = false)]
        public productsProductFeature[] features
        {
            get
            {
                return featuresField;
            }
            set
            {
                featuresField = value;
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

        /// <remarks/>
        public string shipping
        {
            get
            {
                return shippingField;
            }
            set
            {
                shippingField = value;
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
        /// All four are strings, so net and gross amounts, currency and tax stay as given and their
        /// separators and units are not checked while loading.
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
