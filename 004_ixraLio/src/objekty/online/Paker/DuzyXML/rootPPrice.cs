/*
 * Holds the four decimal values of a product's price element, each read by XmlSerializer from a
 * child element of the same name. None of them is computed from another here.
 */
namespace ixraLio.objekty.online.Paker.DuzyXML
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class rootPPrice
    {

        /// <summary>
        /// Decimal parsing follows XML rules, so 23.00 loads and 23,00 fails; an absent element
        /// leaves 0.
        /// </summary>
        private decimal taxField;

        private decimal priceField;

        /// <summary>
        /// Only stored; no price in this class is multiplied or divided by it.
        /// </summary>
        private decimal unit_price_ratioField;

        private decimal srpField;

        /// <remarks/>
        public decimal tax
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
        public decimal unit_price_ratio
        {
            get
            {
                return this.unit_price_ratioField;
            }
            set
            {
                this.unit_price_ratioField = value;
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
