/*
 * Maps one product of the Sollux short XML feed for XmlSerializer under the MalyXML products root.
 * Each product carries only quantity, EAN and SKU, read from child elements of the same names.
 */
namespace ixraLio.objekty.online.Sollux.MalyXML {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProduct {
        
        /// <summary>
        /// Quantity stays a string, so an empty or fractional value loads without error and callers
        /// must parse it.
        /// </summary>
        private string quantityField;
        
        private string eanField;
        
        private string skuField;
        
        public string quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        public string sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }
    }
}
