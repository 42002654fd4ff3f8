/*
 * Links an order to its line items: XmlSerializer binds the order_rows child element here, and
 * that block in turn holds the individual order rows.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Orders {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class prestashopOrderAssociations {
        
        private prestashopOrderAssociationsOrder_rows order_rowsField;
        
        /// <remarks/>
        public prestashopOrderAssociationsOrder_rows order_rows {
            get {
                return this.order_rowsField;
            }
            set {
                this.order_rowsField = value;
            }
        }
    }
}
