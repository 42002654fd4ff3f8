/*
 * Binds only the notFilterable XML attribute of an order's shipping number element; an absent
 * attribute leaves false, and XmlSerializer accepts true, false, 1 or 0 as its text.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Orders {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class prestashopOrderShipping_number {
        
        private bool notFilterableField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool notFilterable {
            get {
                return this.notFilterableField;
            }
            set {
                this.notFilterableField = value;
            }
        }
    }
}
