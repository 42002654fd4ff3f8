/*
 * Describes the XML layout of category records for System.Xml.Serialization.XmlSerializer. Two
 * root classes both map to a <prestashop> element. prestashopSendCategories puts each category
 * directly under the root. prestashop expects the categories inside a <categories> wrapper. Both
 * carry prestashopCategory, whose multilingual texts are lists of language items and whose
 * associations hold linked categories and products. Every public read/write property without an
 * attribute becomes a child element with exactly the property's name.
 */
namespace ixraLio.Eksport.Shops.Definitions.PrestaShopREST.Categories
{

    /// <summary>
    /// Root that writes categories flat. ElementName makes the root &lt;prestashop&gt; whatever the
    /// class is called, so two added items serialize as
    /// &lt;prestashop&gt;&lt;category&gt;…&lt;/category&gt;&lt;category&gt;…&lt;/category&gt;&lt;/prestashop&gt;.
    /// </summary>
    [System.Reflection.Obfuscation]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false, ElementName = "prestashop")]
    public class prestashopSendCategories
    {
        /// <summary>
        /// Starts as an empty list, so callers can add items right after construction. An empty
        /// list gives a root with no children, and a null set through the setter is left out when
        /// writing.
        /// </summary>
        private System.Collections.Generic.List<prestashopCategory> categoryField = new System.Collections.Generic.List<prestashopCategory>();
        /// <summary>
        /// A named XmlElement on a list means there is no wrapper element: each item is written
        /// straight under the root and named category, not after the property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("category")]
        public System.Collections.Generic.List<prestashopCategory> category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
            }
        }
    }


    /// <summary>
    /// Wrapper form of the same root. A list property with XmlArrayItem is treated as an XML array,
    /// so items sit inside an element named after the property:
    /// &lt;prestashop&gt;&lt;categories&gt;&lt;category&gt;…&lt;/category&gt;&lt;/categories&gt;&lt;/prestashop&gt;.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class prestashop
    {
        /// <summary>
        /// Has no initializer, so it is null on a new instance. Code that builds this object by
        /// hand must assign a list before adding.
        /// </summary>
        private System.Collections.Generic.List<prestashopCategory> categoriesField;

        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable = false)]
        public System.Collections.Generic.List<prestashopCategory> categories
        {
            get
            {
                return this.categoriesField;
            }
            set
            {
                this.categoriesField = value;
            }
        }
    }


    /// <summary>
    /// One category record. The lower-case, underscored property names are the element names on the
    /// wire, so renaming a property changes the XML and the service's fields no longer match.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopCategory
    {
        /// <summary>
        /// Nullable, so a record can be built with no id at all. A plain int always holds a value,
        /// 0 by default.
        /// </summary>
        private System.Nullable<int> idField;

        /// <summary>
        /// Kept as its own type rather than a number, so the content of this element follows that
        /// type's mapping.
        /// </summary>
        private prestashopCategoryId_parent id_parentField;

        /// <summary>
        /// Depth, the active flag, the shop id and the position are kept as strings. Their text
        /// passes through unchanged both ways, an empty element never fails to parse, and any
        /// numeric meaning is up to the caller.
        /// </summary>
        private string level_depthField;

        private prestashopCategoryNb_products_recursive nb_products_recursiveField;

        private string activeField;

        private string id_shop_defaultField;

        private string is_root_categoryField;

        private string positionField;

        /// <summary>
        /// Timestamps stay raw text; no date parsing or format check happens here.
        /// </summary>
        private string date_addField;

        private string date_updField;

        /// <summary>
        /// Each multilingual field is a list of language items. A null list is left out when
        /// writing.
        /// </summary>
        private System.Collections.Generic.List<prestashopCategoryLanguage> nameField;

        private System.Collections.Generic.List<prestashopCategoryLanguage> link_rewriteField;

        private System.Collections.Generic.List<prestashopCategoryLanguage> descriptionField;

        private System.Collections.Generic.List<prestashopCategoryLanguage> meta_titleField;

        private System.Collections.Generic.List<prestashopCategoryLanguage> meta_descriptionField;

        private System.Collections.Generic.List<prestashopCategoryLanguage> meta_keywordsField;

        private prestashopCategoryAssociations associationsField;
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

        public prestashopCategoryId_parent id_parent
        {
            get
            {
                return this.id_parentField;
            }
            set
            {
                this.id_parentField = value;
            }
        }

        public string level_depth
        {
            get
            {
                return this.level_depthField;
            }
            set
            {
                this.level_depthField = value;
            }
        }

        public prestashopCategoryNb_products_recursive nb_products_recursive
        {
            get
            {
                return this.nb_products_recursiveField;
            }
            set
            {
                this.nb_products_recursiveField = value;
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

        public string id_shop_default
        {
            get
            {
                return this.id_shop_defaultField;
            }
            set
            {
                this.id_shop_defaultField = value;
            }
        }

        public string is_root_category
        {
            get
            {
                return this.is_root_categoryField;
            }
            set
            {
                this.is_root_categoryField = value;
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
        /// XmlArrayItem names each entry language inside a wrapper named after the property, so two
        /// languages give
        /// &lt;name&gt;&lt;language&gt;…&lt;/language&gt;&lt;language&gt;…&lt;/language&gt;&lt;/name&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable = false)]
        public System.Collections.Generic.List<prestashopCategoryLanguage> name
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
        /// Uses the same wrapper-plus-language layout as name, as do description and the three meta
        /// fields below.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable = false)]
        public System.Collections.Generic.List<prestashopCategoryLanguage> link_rewrite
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

        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable = false)]
        public System.Collections.Generic.List<prestashopCategoryLanguage> description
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
        public System.Collections.Generic.List<prestashopCategoryLanguage> meta_title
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
        public System.Collections.Generic.List<prestashopCategoryLanguage> meta_description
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
        public System.Collections.Generic.List<prestashopCategoryLanguage> meta_keywords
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
        /// Omitted when null; when set, the &lt;associations&gt; element carries the nested
        /// categories and products parts.
        /// </summary>
        public prestashopCategoryAssociations associations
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
    /// Holds the linked records under associations. Categories and products are separate
    /// references, so either can be null, and a null one is not written.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopCategoryAssociations
    {
        private prestashopCategoryAssociationsCategories categoriesField;

        private prestashopCategoryAssociationsProducts productsField;

        public prestashopCategoryAssociationsCategories categories
        {
            get
            {
                return this.categoriesField;
            }
            set
            {
                this.categoriesField = value;
            }
        }

        public prestashopCategoryAssociationsProducts products
        {
            get
            {
                return this.productsField;
            }
            set
            {
                this.productsField = value;
            }
        }
    }


    /// <summary>
    /// Mixes elements and attributes: the list becomes repeated &lt;category&gt; children, while
    /// nodeType and api are written as attributes of this same element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class prestashopCategoryAssociationsCategories
    {
        private System.Collections.Generic.List<prestashopCategoryAssociationsCategoriesCategory> categoryField;

        private string nodeTypeField;

        private string apiField;
        /// <summary>
        /// No wrapper here either, so each list item is a category element placed directly inside
        /// this element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("category")]
        public System.Collections.Generic.List<prestashopCategoryAssociationsCategoriesCategory> category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
            }
        }

        /// <summary>
        /// Written as an attribute, not a child element; a null value leaves the attribute off.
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
