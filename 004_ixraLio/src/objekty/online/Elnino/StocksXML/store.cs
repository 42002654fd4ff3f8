/*
 * Root of the stock XML: a store element with no namespace, whose product children fill the
 * product array directly and whose currency attribute is read as text.
 * ElninoConnector.SerializeStcksXML returns just that array as a list.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Elnino.StocksXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class store
    {
        private storeProduct[] productField;
        private string currencyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public storeProduct[] product
        {
            get
            {
                return this.productField;
            }
            set
            { this.productField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string currency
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
    }

}
