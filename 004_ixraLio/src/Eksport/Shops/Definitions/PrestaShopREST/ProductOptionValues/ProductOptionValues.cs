/*
 * Maps product option values for XmlSerializer with two classes that both use the root name
 * prestashop: prestashopSendOptionValues writes product_option_value elements straight under the
 * root, while prestashop places them inside a product_option_values wrapper. Each value refers to
 * an attribute group and holds a color, a position and a name made of language entries.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductOptionValues
{

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false, ElementName = "prestashop")]
    public class prestashopSendOptionValues
    {

        /// <summary>
        /// Created empty so callers can Add values right away; an empty list writes only the
        /// prestashop root.
        /// </summary>
        private System.Collections.Generic.List<prestashopProduct_option_value> product_option_valueField = new System.Collections.Generic.List<prestashopProduct_option_value>();

        [System.Xml.Serialization.XmlElementAttribute("product_option_value")]
        public System.Collections.Generic.List<prestashopProduct_option_value> product_option_value
        {
            get
            {
                return this.product_option_valueField;
            }
            set
            {
                this.product_option_valueField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class prestashop
    {

        /// <summary>
        /// Starts null; when null no product_option_values element is written, when empty an empty
        /// wrapper is written.
        /// </summary>
        private System.Collections.Generic.List<prestashopProduct_option_value> product_option_valuesField;

        [System.Xml.Serialization.XmlArrayItemAttribute("product_option_value", IsNullable = false)]
        public System.Collections.Generic.List<prestashopProduct_option_value> product_option_values
        {
            get
            {
                return this.product_option_valuesField;
            }
            set
            {
                this.product_option_valuesField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopProduct_option_value
    {

        /// <summary>
        /// Nullable so a value can be serialized without an id assigned, instead of defaulting to
        /// 0.
        /// </summary>
        private int? idField;

        private prestashopProduct_option_valueId_attribute_group id_attribute_groupField;

        private string colorField;

        /// <summary>
        /// Position is a string, so its text passes through without any numeric check.
        /// </summary>
        private string positionField;

        private System.Collections.Generic.List<prestashopProduct_option_valueLanguage> nameField;

        public int? id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public prestashopProduct_option_valueId_attribute_group id_attribute_group
        {
            get
            {
                return this.id_attribute_groupField;
            }
            set
            {
                this.id_attribute_groupField = value;
            }
        }

        public string color
        {
            get
            {
                return this.colorField;
            }
            set
            {
                this.colorField = value;
            }
        }

        public string position
        {
            get
            {
                return this.positionField;
            }
            set
            {
                this.positionField = value;
            }
        }

        /// <summary>
        /// XmlArrayItem makes name a wrapper element holding one language child per list entry; a
        /// null list omits name, an empty list writes an empty name element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable = false)]
        public System.Collections.Generic.List<prestashopProduct_option_valueLanguage> name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
    }
}
