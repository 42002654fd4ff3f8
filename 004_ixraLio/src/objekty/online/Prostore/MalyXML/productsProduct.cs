/*
 * Maps a reduced product element for XmlSerializer that carries only identifiers and stock fields.
 * The child element names match the same properties in the DuzyXML productsProduct, so the same
 * product element can be read by either class. Child elements this class lacks, such as name or
 * photos, are skipped by the serializer without an error.
 */
namespace ixraLio.objekty.online.Prostore.MalyXML
{

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProduct {
        
        private string eanField;
        
        /// <summary>
        /// ushort, so an id that is negative or above 65535 makes loading fail.
        /// </summary>
        private ushort idField;
        
        private string skuField;
        
        private string inStockField;
        
        /// <summary>
        /// Stock values are strings, so any text form loads.
        /// </summary>
        private string qtyField;
        
        /// <summary>
        /// Typed object, so the serializer does not convert its content.
        /// </summary>
        private object availabilityField;
        
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        public ushort id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        
        public string inStock {
            get {
                return this.inStockField;
            }
            set {
                this.inStockField = value;
            }
        }
        
        public string qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }
        
        public object availability {
            get {
                return this.availabilityField;
            }
            set {
                this.availabilityField = value;
            }
        }
    }
}
