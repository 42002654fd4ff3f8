/*
 * Maps the <order_rows> element of an order: its order_row children fill the list, and its
 * nodeType and virtualEntity XML attributes are read into the other two properties.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Orders {
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class prestashopOrderAssociationsOrder_rows {
        
        private List<prestashopOrderAssociationsOrder_rowsOrder_row> order_rowField;
        
        private string nodeTypeField;
        
        private bool virtualEntityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("order_row")]
        public List<prestashopOrderAssociationsOrder_rowsOrder_row> order_row {
            get {
                return this.order_rowField;
            }
            set {
                this.order_rowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nodeType {
            get {
                return this.nodeTypeField;
            }
            set {
                this.nodeTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool virtualEntity {
            get {
                return this.virtualEntityField;
            }
            set {
                this.virtualEntityField = value;
            }
        }
    }
}
