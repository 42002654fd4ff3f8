/*
 * Maps the price element of a product as three decimal child elements: tax, price and srp. If one
 * of these elements is missing, its property keeps the decimal default of 0. Values are parsed
 * with the invariant culture, so "23.00" is read as 23, while "23,00" makes deserialization throw.
 */
namespace ixraLio.objekty.online.GentleMan.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class rootPPrice
    {

        private decimal taxField;

        private decimal priceField;

        private decimal srpField;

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
