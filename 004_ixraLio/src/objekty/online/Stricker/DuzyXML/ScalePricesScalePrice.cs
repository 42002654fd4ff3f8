/*
 * Holds one price tier as text. Capacity, MinQt and Price are strings that are never parsed here,
 * so comparing or sorting tiers needs a numeric parse first.
 */
namespace ixraLio.objekty.online.Stricker.DuzyXML
{

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.stricker-europe.com/services/v1")]
    public partial class ScalePricesScalePrice
    {

        private string capacityField;

        private string minQtField;

        private string priceField;

        /// <summary>
        /// Nullable: null is written as xsi:nil, and xsi:nil reads back as null. MinQt and Price
        /// are not nullable, so a null value for either is simply omitted on write.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Capacity
        {
            get
            {
                return this.capacityField;
            }
            set
            {
                this.capacityField = value;
            }
        }

        public string MinQt
        {
            get
            {
                return this.minQtField;
            }
            set
            {
                this.minQtField = value;
            }
        }

        public string Price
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
    }
}
