/*
 * Holds three decimal amounts from a combination's price element, each bound to a child element of
 * the same name. A missing child leaves 0, and non-numeric text makes Deserialize throw.
 */
namespace ixraLio.objekty.online.Paker.DuzyXML
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class rootPCPrice
    {

        private decimal wholesale_priceField;

        private decimal priceField;

        /// <summary>
        /// No computation links the three values here; each is just the number read from its own
        /// element.
        /// </summary>
        private decimal srpField;

        /// <remarks/>
        public decimal wholesale_price
        {
            get
            {
                return this.wholesale_priceField;
            }
            set
            {
                this.wholesale_priceField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public decimal srp
        {
            get
            {
                return this.srpField;
            }
            set
            {
                this.srpField = value;
            }
        }
    }
}
