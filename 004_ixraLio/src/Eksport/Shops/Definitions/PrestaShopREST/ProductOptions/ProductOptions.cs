/*
 * Maps product option data for XmlSerializer. prestashopSendOptions and prestashop both use the
 * root name prestashop, the first with product_option elements directly under it and the second
 * with them inside a product_options wrapper. Each prestashopProduct_option carries a color flag,
 * a group type and a position as strings, two language lists for name and public_name, and
 * associations that list its option values under a product_option_values element. That element
 * also holds nodeType and api as attributes, so the linked values and their metadata travel
 * together inside each option.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductOptions
{

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false, ElementName = "prestashop")]
    public class prestashopSendOptions
    {

        /// <summary>
        /// Created empty so options can be added without first assigning a list; an empty list
        /// writes a bare prestashop root.
        /// </summary>
        private System.Collections.Generic.List<prestashopProduct_option> product_optionField = new System.Collections.Generic.List<prestashopProduct_option>();

        [System.Xml.Serialization.XmlElementAttribute("product_option")]
        public System.Collections.Generic.List<prestashopProduct_option> product_option
        {
            get
            {
                return this.product_optionField;
            }
            set
            {
                this.product_optionField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class prestashop
    {

        /// <summary>
        /// Starts null; a null list writes no product_options element, an empty list writes an
        /// empty wrapper.
        /// </summary>
        private System.Collections.Generic.List<prestashopProduct_option> product_optionsField;

        [System.Xml.Serialization.XmlArrayItemAttribute("product_option", IsNullable = false)]
        public System.Collections.Generic.List<prestashopProduct_option> product_options
        {
            get
            {
                return this.product_optionsField;
            }
            set
            {
                this.product_optionsField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopProduct_option
    {

        /// <summary>
        /// Nullable so an option can be serialized before it has an id, without writing 0 in its
        /// place.
        /// </summary>
        private int? idField;

        /// <summary>
        /// Kept as a string, so whatever text the flag holds is written and read unchanged; nothing
        /// here converts it to bool.
        /// </summary>
        private string is_color_groupField;

        private string group_typeField;

        /// <summary>
        /// Position is text, not a number, so no numeric parse is done on read.
        /// </summary>
        private string positionField;

        private System.Collections.Generic.List<prestashopProduct_optionLanguage> nameField;

        private System.Collections.Generic.List<prestashopProduct_optionLanguage> public_nameField;

        private prestashopProduct_optionAssociations associationsField;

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

        public string is_color_group
        {
            get
            {
                return this.is_color_groupField;
            }
            set
            {
                this.is_color_groupField = value;
            }
        }

        public string group_type
        {
            get
            {
                return this.group_typeField;
            }
            set
            {
                this.group_typeField = value;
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
        /// Each language entry becomes a language child inside a name element; a null list leaves
        /// name out entirely.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable = false)]
        public System.Collections.Generic.List<prestashopProduct_optionLanguage> name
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

        /// <summary>
        /// Uses the same language item type and element name as name, but inside its own
        /// public_name wrapper, so the two lists are filled and serialized independently.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable = false)]
        public System.Collections.Generic.List<prestashopProduct_optionLanguage> public_name
        {
            get
            {
                return this.public_nameField;
            }
            set
            {
                this.public_nameField = value;
            }
        }

        /// <summary>
        /// A null value writes no associations element for this option.
        /// </summary>
        public prestashopProduct_optionAssociations associations
        {
            get
            {
                return this.associationsField;
            }
            set
            {
                this.associationsField = value;
            }
        }
    }

    /// <summary>
    /// Only link held here is the option's values, wrapped in one product_option_values element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopProduct_optionAssociations
    {

        private prestashopProduct_optionAssociationsProduct_option_values product_option_valuesField;

        public prestashopProduct_optionAssociationsProduct_option_values product_option_values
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
    public class prestashopProduct_optionAssociationsProduct_option_values
    {

        /// <summary>
        /// XmlElement without an array wrapper: each linked value is a repeated
        /// product_option_value element directly inside product_option_values, beside that
        /// element's attributes; a null or empty list writes none.
        /// </summary>
        private System.Collections.Generic.List<prestashopProduct_optionAssociationsProduct_option_valuesProduct_option_value> product_option_valueField;

        private string nodeTypeField;

        private string apiField;

        [System.Xml.Serialization.XmlElementAttribute("product_option_value")]
        public System.Collections.Generic.List<prestashopProduct_optionAssociationsProduct_option_valuesProduct_option_value> product_option_value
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

        /// <summary>
        /// Written as attributes of product_option_values rather than child elements; null omits
        /// the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nodeType
        {
            get
            {
                return this.nodeTypeField;
            }
            set
            {
                this.nodeTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string api
        {
            get
            {
                return this.apiField;
            }
            set
            {
                this.apiField = value;
            }
        }
    }

}
