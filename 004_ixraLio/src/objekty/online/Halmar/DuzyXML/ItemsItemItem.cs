/*
 * Binds one item inside transport_costs. qty is kept as text, and cost is parsed as a decimal.
 */
namespace ixraLio.objekty.online.Halmar.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ItemsItemItem
    {
        private string qtyField;
        private decimal costField;
        private bool costFieldSpecified;

        public string qty
        {
            get
            {
                return this.qtyField;
            }
            set
            {
                this.qtyField = value;
            }
        }

        public decimal cost
        {
            get
            {
                return this.costField;
            }
            set
            {
                this.costField = value;
            }
        }

        /// <summary>
        /// When the cost element is absent, this stays false and cost stays 0, which is how a
        /// missing cost is told apart from a real zero. When serializing, cost is written only if
        /// this flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool costSpecified
        {
            get
            {
                return this.costFieldSpecified;
            }
            set
            {
                this.costFieldSpecified = value;
            }
        }
    }
}
