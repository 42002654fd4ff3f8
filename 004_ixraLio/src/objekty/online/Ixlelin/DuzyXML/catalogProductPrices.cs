/*
 * Holds the prices element of a large-feed product, with the four customer and catalog prices
 * typed as decimal and tax kept as text.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Ixlelin.DuzyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class catalogProductPrices
    {
        /// <summary>
        /// Non-nullable decimals: a missing price element leaves 0, and text that is present must
        /// be xs:decimal with a dot, such as 12.50; 12,50 or empty text makes deserialization
        /// throw.
        /// </summary>
        private decimal grossPriceCustomerField;
        private decimal netPriceCustomerField;
        private decimal grossPriceCatalogField;
        private decimal netPriceCatalogField;
        /// <summary>
        /// tax is a string, unlike the prices, so any text loads.
        /// </summary>
        private string taxField;

        /// <remarks/>
        public decimal grossPriceCustomer
        {
            get
            {
                return this.grossPriceCustomerField;
            }
            set
            {
                this.grossPriceCustomerField = value;
            }
        }

        /// <remarks/>
        public decimal netPriceCustomer
        {
            get
            {
                return this.netPriceCustomerField;
            }
            set
            {
                this.netPriceCustomerField = value;
            }
        }

        /// <remarks/>
        public decimal grossPriceCatalog
        {
            get
            {
                return this.grossPriceCatalogField;
            }
            set
            {
                this.grossPriceCatalogField = value;
            }
        }

        /// <remarks/>
        public decimal netPriceCatalog
        {
            get
            {
                return this.netPriceCatalogField;
            }
            set
            {
                this.netPriceCatalogField = value;
            }
        }

        /// <remarks/>
        public string tax
        {
            get
            {
                return this.taxField;
            }
            set
            {
                this.taxField = value;
            }
        }
    }

}
