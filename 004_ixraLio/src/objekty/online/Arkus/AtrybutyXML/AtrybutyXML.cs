/*
 * XmlSerializer shapes for the Arkus attribute feed. A WarehousePosition identifies a product by
 * supplier code, optional EAN and an Attributes block, and each
 * WarehousePositionAttributesAttribute holds a name with its list of Data entries. Element names
 * must match the property names exactly, including case.
 */
namespace ixraLio.objekty.online.Arkus.AtrybutyXML {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class WarehousePosition {
        private string supplierItemCodeField;

        private string eANField;

        private bool eANFieldSpecified;

        private WarehousePositionAttributes attributesField;

        public string SupplierItemCode {
            get {
                return this.supplierItemCodeField;
            }
            set {
                this.supplierItemCodeField = value;
            }
        }

        public string EAN {
            get {
                return this.eANField;
            }
            set {
                this.eANField = value;
            }
        }

        /// <summary>
        /// Follows the XmlSerializer Specified convention: when reading, it records whether an EAN
        /// element was present, and when writing, it decides whether EAN is emitted. XmlIgnore
        /// keeps the flag itself out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EANSpecified {
            get {
                return this.eANFieldSpecified;
            }
            set {
                this.eANFieldSpecified = value;
            }
        }

        public WarehousePositionAttributes Attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class WarehousePositionAttributesAttribute {
        private string nameField;

        private WarehousePositionAttributesAttributeData[] attributeDataField;

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <summary>
        /// The values sit inside an AttributeData element as repeated Data children. An empty
        /// wrapper gives an empty array, and a missing wrapper leaves the property null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Data", IsNullable=false)]
        public WarehousePositionAttributesAttributeData[] AttributeData {
            get {
                return this.attributeDataField;
            }
            set {
                this.attributeDataField = value;
            }
        }
    }
}
