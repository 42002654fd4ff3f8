/*
 * One product element of the stock XML, read by XmlSerializer with each child matched to its
 * property name.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Elnino.StocksXML
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class storeProduct
    {
        private string idField;
        /// <summary>
        /// Parsed as xs:decimal, so the text must use a dot as separator, such as 12.50; a comma or
        /// empty text makes deserialization throw, and a missing element leaves 0.
        /// </summary>
        private decimal price_no_vatField;
        /// <summary>
        /// vat must be a whole number from 0 to 255 to fit a byte; a value like 23 loads, while
        /// 23.5 or 300 throws.
        /// </summary>
        private byte vatField;
        private string quantityField;

        /// <remarks/>
        public string id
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

        /// <remarks/>
        public decimal price_no_vat
        {
            get
            {
                return this.price_no_vatField;
            }
            set
            {
                this.price_no_vatField = value;
            }
        }

        /// <remarks/>
        public byte vat
        {
            get
            {
                return this.vatField;
            }
            set
            {
                this.vatField = value;
            }
        }

        /// <remarks/>
        public string quantity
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
    }

}
