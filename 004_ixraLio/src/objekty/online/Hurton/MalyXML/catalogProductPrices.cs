/*
 * Holds the prices element of a small-feed product: customer and catalog prices, each gross and
 * net, plus tax, all read by XmlSerializer as strings matched by property name.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Hurton.MalyXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class catalogProductPrices
    {
        /// <summary>
        /// Prices stay strings here, while DuzyXML.catalogProductPrices types them as decimal; a
        /// value like 12,50 loads here but would throw there, so any parsing must handle the
        /// separator the feed uses.
        /// </summary>
        private string grossPriceCustomerField;

        private string netPriceCustomerField;

        private string grossPriceCatalogField;

        private string netPriceCatalogField;

        /// <summary>
        /// tax is text in both price types, so its format is not checked on load.
        /// </summary>
        private string taxField;

        /// <remarks/>
        public string grossPriceCustomer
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
        public string netPriceCustomer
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
        public string grossPriceCatalog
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
        public string netPriceCatalog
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
