/*
 * XmlSerializer shape of the Arkus image feed: each WarehousePosition pairs a supplier item code
 * with the URLs of its pictures.
 */
namespace ixraLio.objekty.online.Arkus.ObrazyXML {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class WarehousePosition {
        
        private string supplierItemCodeField;

        private string[] picturesField;

        public string SupplierItemCode {
            get {
                return this.supplierItemCodeField;
            }
            set {
                this.supplierItemCodeField = value;
            }
        }

        /// <summary>
        /// Pictures wraps repeated PictureUrl elements. A missing Pictures element leaves null, and
        /// an empty one gives an empty array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("PictureUrl", IsNullable=false)]
        public string[] Pictures {
            get {
                return this.picturesField;
            }
            set {
                this.picturesField = value;
            }
        }
    }
}
