/*
 * Describes the XML layout of manufacturer records for XmlSerializer, in the same two shapes used
 * for categories. prestashopSendManufacturers writes each manufacturer directly under a
 * <prestashop> root. prestashop expects them inside a <manufacturers> wrapper. Each
 * prestashopManufacturer mixes plain text fields, per-language lists, and associations that hold
 * at most one linked address.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Manufacturers
{

    /// <summary>
    /// Root that writes manufacturers flat:
    /// &lt;prestashop&gt;&lt;manufacturer&gt;…&lt;/manufacturer&gt;…&lt;/prestashop&gt;.
    /// ElementName keeps the class name out of the XML.
    /// </summary>
    [System.Reflection.Obfuscation]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false, ElementName = "prestashop")]
    public class prestashopSendManufacturers
    {
        /// <summary>
        /// Created empty, so callers can add at once; an empty list writes a bare root.
        /// </summary>
        private System.Collections.Generic.List<prestashopManufacturer> manufacturerField = new System.Collections.Generic.List<prestashopManufacturer>();
        /// <summary>
        /// No wrapper: each item becomes a manufacturer element directly under the root.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("manufacturer")]
        public System.Collections.Generic.List<prestashopManufacturer> manufacturer
        {
            get
            {
                return this.manufacturerField;
            }
            set
            {
                this.manufacturerField = value;
            }
        }
    }


    /// <summary>
    /// Wrapper form: the items are expected as
    /// &lt;prestashop&gt;&lt;manufacturers&gt;&lt;manufacturer&gt;…&lt;/manufacturer&gt;&lt;/manufacturers&gt;&lt;/prestashop&gt;.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class prestashop
    {
        /// <summary>
        /// Null on a new instance; assign a list before adding.
        /// </summary>
        private System.Collections.Generic.List<prestashopManufacturer> manufacturersField;

        [System.Xml.Serialization.XmlArrayItemAttribute("manufacturer", IsNullable = false)]
        public System.Collections.Generic.List<prestashopManufacturer> manufacturers
        {
            get
            {
                return this.manufacturersField;
            }
            set
            {
                this.manufacturersField = value;
            }
        }
    }


    /// <summary>
    /// One manufacturer record. Each untagged property is a child element with the same name, so
    /// these names are the wire format.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopManufacturer
    {
        /// <summary>
        /// Nullable, so a record can be built with no id; a plain int would always carry a value, 0
        /// by default.
        /// </summary>
        private System.Nullable<int> idField;

        /// <summary>
        /// Text, not a bool, so the service's value passes through as written.
        /// </summary>
        private string activeField;

        /// <summary>
        /// A separate type rather than a language list, so its inner layout comes from that type's
        /// own mapping.
        /// </summary>
        private prestashopManufacturerLink_rewrite link_rewriteField;

        /// <summary>
        /// A single string shared across languages, unlike the description and meta fields below,
        /// which hold one entry per language.
        /// </summary>
        private string nameField;

        /// <summary>
        /// Timestamps are kept as raw text with no parsing.
        /// </summary>
        private string date_addField;

        private string date_updField;

        /// <summary>
        /// Null lists are skipped on write; set lists are wrapped as
        /// &lt;description&gt;&lt;language&gt;…&lt;/language&gt;&lt;/description&gt;.
        /// </summary>
        private System.Collections.Generic.List<prestashopManufacturerLanguage> descriptionField;

        private System.Collections.Generic.List<prestashopManufacturerLanguage> short_descriptionField;

        private System.Collections.Generic.List<prestashopManufacturerLanguage> meta_titleField;

        private System.Collections.Generic.List<prestashopManufacturerLanguage> meta_descriptionField;

        private System.Collections.Generic.List<prestashopManufacturerLanguage> meta_keywordsField;

        private prestashopManufacturerAssociations associationsField;
        public System.Nullable<int> id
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

        public string active
        {
            get
            {
                return this.activeField;
            }
            set
            {
                this.activeField = value;
            }
        }

        public prestashopManufacturerLink_rewrite link_rewrite
        {
            get
            {
                return this.link_rewriteField;
            }
            set
            {
                this.link_rewriteField = value;
            }
        }

        public string name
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

        public string date_add
        {
            get
            {
                return this.date_addField;
            }
            set
            {
                this.date_addField = value;
            }
        }

        public string date_upd
        {
            get
            {
                return this.date_updField;
            }
            set
            {
                this.date_updField = value;
            }
        }

        /// <summary>
        /// XmlArrayItem names each entry language inside the property-named wrapper. The same holds
        /// for short_description and the meta fields.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable = false)]
        public System.Collections.Generic.List<prestashopManufacturerLanguage> description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable = false)]
        public System.Collections.Generic.List<prestashopManufacturerLanguage> short_description
        {
            get
            {
                return this.short_descriptionField;
            }
            set
            {
                this.short_descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable = false)]
        public System.Collections.Generic.List<prestashopManufacturerLanguage> meta_title
        {
            get
            {
                return this.meta_titleField;
            }
            set
            {
                this.meta_titleField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable = false)]
        public System.Collections.Generic.List<prestashopManufacturerLanguage> meta_description
        {
            get
            {
                return this.meta_descriptionField;
            }
            set
            {
                this.meta_descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable = false)]
        public System.Collections.Generic.List<prestashopManufacturerLanguage> meta_keywords
        {
            get
            {
                return this.meta_keywordsField;
            }
            set
            {
                this.meta_keywordsField = value;
            }
        }

        /// <summary>
        /// Left out when null.
        /// </summary>
        public prestashopManufacturerAssociations associations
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
    /// Holds only the addresses link; null means no associations element is written.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopManufacturerAssociations
    {

        private prestashopManufacturerAssociationsAddresses addressesField;

        public prestashopManufacturerAssociationsAddresses addresses
        {
            get
            {
                return this.addressesField;
            }
            set
            {
                this.addressesField = value;
            }
        }
    }

    /// <summary>
    /// Combines one nested address element with nodeType and api written as attributes on this
    /// element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopManufacturerAssociationsAddresses
    {
        /// <summary>
        /// A single address, not a list, so this object model can hold only one linked address.
        /// </summary>
        private prestashopManufacturerAssociationsAddressesAddress addressField;

        private string nodeTypeField;

        private string apiField;

        public prestashopManufacturerAssociationsAddressesAddress address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }

        /// <summary>
        /// Attributes are omitted when null rather than written empty.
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
