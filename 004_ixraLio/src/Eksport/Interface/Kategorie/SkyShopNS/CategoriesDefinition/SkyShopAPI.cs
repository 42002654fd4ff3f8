/*
 * Binds an XML category reply with System.Xml.Serialization. SkyShopAPI is the root element; it
 * holds a response_code and repeated tree, flat and json elements, each mapped to its own class.
 * The tree view nests SkyShopAPITreeSubcats under each SkyShopAPITree, the flat view gives one
 * SkyShopAPIFlat per entry, and the json view nests SkyShopAPIJsonChildren, whose children are of
 * its own type, to any depth. Each member is a private field behind a plain property, so the
 * serializer reads and writes through the properties with no checks beyond the declared CLR types.
 * Properties without an attribute map to child elements of the same name and are written in
 * declaration order.
 */
using ixraLio.objekty;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Kategorie.SkyShopNS.CategoriesDefinition
{
    /// <summary>
    /// AnonymousType keeps this class from appearing as a named schema type. The root attribute
    /// binds a SkyShopAPI element in no namespace, and IsNullable false means a null root is not
    /// written with xsi:nil.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class SkyShopAPI
    {

        private byte response_codeField;

        private SkyShopAPITree[] treeField;

        private SkyShopAPIFlat[] flatField;

        private SkyShopAPIJson[] jsonField;

        /// <summary>
        /// response_code is a byte, so its element text must be an integer from 0 to 255. Text such
        /// as 300 or -1 makes the whole Deserialize call fail, not just this member.
        /// </summary>
        public byte response_code
        {
            get
            {
                return this.response_codeField;
            }
            set
            {
                this.response_codeField = value;
            }
        }

        /// <summary>
        /// XmlElement on an array means the tree elements sit directly under the root with no
        /// wrapping element. Each occurrence becomes one array entry, in document order; the flat
        /// and json arrays below work the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("tree")]
        public SkyShopAPITree[] tree
        {
            get
            {
                return this.treeField;
            }
            set
            {
                this.treeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("flat")]
        public SkyShopAPIFlat[] flat
        {
            get
            {
                return this.flatField;
            }
            set
            {
                this.flatField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("json")]
        public SkyShopAPIJson[] json
        {
            get
            {
                return this.jsonField;
            }
            set
            {
                this.jsonField = value;
            }
        }
    }

    /// <summary>
    /// One node of the tree view. Ids, order and counts are int, cat_discount is ushort, and nearly
    /// everything else is kept as text.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SkyShopAPITree
    {

        private int cat_idField;

        private int cat_parent_idField;

        private int cat_orderField;

        private string cat_presentField;

        private string cat_prod_sortField;

        private string cat_prod_sortdirectionField;

        private string cat_prod_showallField;

        private string cat_show_subcatsField;

        private string cat_desc_positionField;

        private string cat_hiddenField;

        private ushort cat_discountField;

        private string cat_op_searchField;

        private string cat_imgField;

        private string cat_iconField;

        private string cat_rolldownField;

        private string cat_rolldown_forceField;

        private string cat_nameField;

        private string cat_urlField;

        private string cms_nameField;

        private string cms_urlField;

        private string cat_descField;

        private string cat_seodescField;

        private string cat_seotitleField;

        private int cat_products_countField;

        private string pathField;

        private int nUMField;

        private SkyShopAPITreeSubcats[] subcatsField;

        private object classField;

        /// <summary>
        /// Like the other int members, cat_id is left at 0 when its element is absent. Text that
        /// does not parse as an int makes deserialization fail.
        /// </summary>
        public int cat_id
        {
            get
            {
                return this.cat_idField;
            }
            set
            {
                this.cat_idField = value;
            }
        }

        public int cat_parent_id
        {
            get
            {
                return this.cat_parent_idField;
            }
            set
            {
                this.cat_parent_idField = value;
            }
        }

        public int cat_order
        {
            get
            {
                return this.cat_orderField;
            }
            set
            {
                this.cat_orderField = value;
            }
        }

        /// <summary>
        /// cat_present and the other string settings down to cat_rolldown_force are not converted,
        /// so their text is kept exactly as sent. Code reading them has to compare strings.
        /// </summary>
        public string cat_present
        {
            get
            {
                return this.cat_presentField;
            }
            set
            {
                this.cat_presentField = value;
            }
        }

        public string cat_prod_sort
        {
            get
            {
                return this.cat_prod_sortField;
            }
            set
            {
                this.cat_prod_sortField = value;
            }
        }

        public string cat_prod_sortdirection
        {
            get
            {
                return this.cat_prod_sortdirectionField;
            }
            set
            {
                this.cat_prod_sortdirectionField = value;
            }
        }

        public string cat_prod_showall
        {
            get
            {
                return this.cat_prod_showallField;
            }
            set
            {
                this.cat_prod_showallField = value;
            }
        }

        public string cat_show_subcats
        {
            get
            {
                return this.cat_show_subcatsField;
            }
            set
            {
                this.cat_show_subcatsField = value;
            }
        }

        public string cat_desc_position
        {
            get
            {
                return this.cat_desc_positionField;
            }
            set
            {
                this.cat_desc_positionField = value;
            }
        }

        public string cat_hidden
        {
            get
            {
                return this.cat_hiddenField;
            }
            set
            {
                this.cat_hiddenField = value;
            }
        }

        /// <summary>
        /// cat_discount is a ushort and accepts only 0 to 65535. Negative or fractional text fails
        /// deserialization of the whole document.
        /// </summary>
        public ushort cat_discount
        {
            get
            {
                return this.cat_discountField;
            }
            set
            {
                this.cat_discountField = value;
            }
        }

        public string cat_op_search
        {
            get
            {
                return this.cat_op_searchField;
            }
            set
            {
                this.cat_op_searchField = value;
            }
        }

        public string cat_img
        {
            get
            {
                return this.cat_imgField;
            }
            set
            {
                this.cat_imgField = value;
            }
        }

        public string cat_icon
        {
            get
            {
                return this.cat_iconField;
            }
            set
            {
                this.cat_iconField = value;
            }
        }

        public string cat_rolldown
        {
            get
            {
                return this.cat_rolldownField;
            }
            set
            {
                this.cat_rolldownField = value;
            }
        }

        public string cat_rolldown_force
        {
            get
            {
                return this.cat_rolldown_forceField;
            }
            set
            {
                this.cat_rolldown_forceField = value;
            }
        }

        /// <summary>
        /// cat_name, cat_url, the cms_ members and the description and SEO strings receive element
        /// text with entity references already decoded by the XML reader.
        /// </summary>
        public string cat_name
        {
            get
            {
                return this.cat_nameField;
            }
            set
            {
                this.cat_nameField = value;
            }
        }

        public string cat_url
        {
            get
            {
                return this.cat_urlField;
            }
            set
            {
                this.cat_urlField = value;
            }
        }

        public string cms_name
        {
            get
            {
                return this.cms_nameField;
            }
            set
            {
                this.cms_nameField = value;
            }
        }

        public string cms_url
        {
            get
            {
                return this.cms_urlField;
            }
            set
            {
                this.cms_urlField = value;
            }
        }

        public string cat_desc
        {
            get
            {
                return this.cat_descField;
            }
            set
            {
                this.cat_descField = value;
            }
        }

        public string cat_seodesc
        {
            get
            {
                return this.cat_seodescField;
            }
            set
            {
                this.cat_seodescField = value;
            }
        }

        public string cat_seotitle
        {
            get
            {
                return this.cat_seotitleField;
            }
            set
            {
                this.cat_seotitleField = value;
            }
        }

        public int cat_products_count
        {
            get
            {
                return this.cat_products_countField;
            }
            set
            {
                this.cat_products_countField = value;
            }
        }

        /// <summary>
        /// path is a string here and in SkyShopAPITreeSubcats and SkyShopAPIJson. In SkyShopAPIFlat
        /// and SkyShopAPIJsonChildren it is an int, so the same element name must hold an integer
        /// there.
        /// </summary>
        public string path
        {
            get
            {
                return this.pathField;
            }
            set
            {
                this.pathField = value;
            }
        }

        /// <summary>
        /// The element name comes from the property name, so the match is case-sensitive: only NUM
        /// binds, and the nUMField spelling never appears in the XML.
        /// </summary>
        public int NUM
        {
            get
            {
                return this.nUMField;
            }
            set
            {
                this.nUMField = value;
            }
        }

        /// <summary>
        /// Each subcats element inside a tree element becomes one SkyShopAPITreeSubcats entry, in
        /// order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("subcats")]
        public SkyShopAPITreeSubcats[] subcats
        {
            get
            {
                return this.subcatsField;
            }
            set
            {
                this.subcatsField = value;
            }
        }

        /// <summary>
        /// The @ prefix lets the keyword serve as a member name, and the element itself is named
        /// class. Because it is typed as object, its content is not converted to a declared type,
        /// so code reading it must check the runtime type first.
        /// </summary>
        public object @class
        {
            get
            {
                return this.classField;
            }
            set
            {
                this.classField = value;
            }
        }
    }

    /// <summary>
    /// Has the same members as SkyShopAPITree except subcats, so the tree model covers only two
    /// levels. A subcats element nested inside a subcats entry has no member to bind to and is
    /// skipped during deserialization.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SkyShopAPITreeSubcats
    {

        private int cat_idField;

        private int cat_parent_idField;

        private int cat_orderField;

        private string cat_presentField;

        private string cat_prod_sortField;

        private string cat_prod_sortdirectionField;

        private string cat_prod_showallField;

        private string cat_show_subcatsField;

        private string cat_desc_positionField;

        private string cat_hiddenField;

        private ushort cat_discountField;

        private string cat_op_searchField;

        private string cat_imgField;

        private string cat_iconField;

        private string cat_rolldownField;

        private string cat_rolldown_forceField;

        private string cat_nameField;

        private string cat_urlField;

        private string cms_nameField;

        private string cms_urlField;

        private string cat_descField;

        private string cat_seodescField;

        private string cat_seotitleField;

        private int cat_products_countField;

        private string pathField;

        private int nUMField;

        private object classField;

        /// <summary>
        /// The ints here follow the same rules as in SkyShopAPITree: 0 when the element is absent,
        /// and a failed deserialization when the text is not an integer.
        /// </summary>
        public int cat_id
        {
            get
            {
                return this.cat_idField;
            }
            set
            {
                this.cat_idField = value;
            }
        }

        public int cat_parent_id
        {
            get
            {
                return this.cat_parent_idField;
            }
            set
            {
                this.cat_parent_idField = value;
            }
        }

        public int cat_order
        {
            get
            {
                return this.cat_orderField;
            }
            set
            {
                this.cat_orderField = value;
            }
        }

        public string cat_present
        {
            get
            {
                return this.cat_presentField;
            }
            set
            {
                this.cat_presentField = value;
            }
        }

        public string cat_prod_sort
        {
            get
            {
                return this.cat_prod_sortField;
            }
            set
            {
                this.cat_prod_sortField = value;
            }
        }

        public string cat_prod_sortdirection
        {
            get
            {
                return this.cat_prod_sortdirectionField;
            }
            set
            {
                this.cat_prod_sortdirectionField = value;
            }
        }

        public string cat_prod_showall
        {
            get
            {
                return this.cat_prod_showallField;
            }
            set
            {
                this.cat_prod_showallField = value;
            }
        }

        public string cat_show_subcats
        {
            get
            {
                return this.cat_show_subcatsField;
            }
            set
            {
                this.cat_show_subcatsField = value;
            }
        }

        public string cat_desc_position
        {
            get
            {
                return this.cat_desc_positionField;
            }
            set
            {
                this.cat_desc_positionField = value;
            }
        }

        public string cat_hidden
        {
            get
            {
                return this.cat_hiddenField;
            }
            set
            {
                this.cat_hiddenField = value;
            }
        }

        /// <summary>
        /// Same ushort range as the tree node's discount: 0 to 65535.
        /// </summary>
        public ushort cat_discount
        {
            get
            {
                return this.cat_discountField;
            }
            set
            {
                this.cat_discountField = value;
            }
        }

        public string cat_op_search
        {
            get
            {
                return this.cat_op_searchField;
            }
            set
            {
                this.cat_op_searchField = value;
            }
        }

        public string cat_img
        {
            get
            {
                return this.cat_imgField;
            }
            set
            {
                this.cat_imgField = value;
            }
        }

        public string cat_icon
        {
            get
            {
                return this.cat_iconField;
            }
            set
            {
                this.cat_iconField = value;
            }
        }

        public string cat_rolldown
        {
            get
            {
                return this.cat_rolldownField;
            }
            set
            {
                this.cat_rolldownField = value;
            }
        }

        public string cat_rolldown_force
        {
            get
            {
                return this.cat_rolldown_forceField;
            }
            set
            {
                this.cat_rolldown_forceField = value;
            }
        }

        public string cat_name
        {
            get
            {
                return this.cat_nameField;
            }
            set
            {
                this.cat_nameField = value;
            }
        }

        public string cat_url
        {
            get
            {
                return this.cat_urlField;
            }
            set
            {
                this.cat_urlField = value;
            }
        }

        public string cms_name
        {
            get
            {
                return this.cms_nameField;
            }
            set
            {
                this.cms_nameField = value;
            }
        }

        public string cms_url
        {
            get
            {
                return this.cms_urlField;
            }
            set
            {
                this.cms_urlField = value;
            }
        }

        public string cat_desc
        {
            get
            {
                return this.cat_descField;
            }
            set
            {
                this.cat_descField = value;
            }
        }

        public string cat_seodesc
        {
            get
            {
                return this.cat_seodescField;
            }
            set
            {
                this.cat_seodescField = value;
            }
        }

        public string cat_seotitle
        {
            get
            {
                return this.cat_seotitleField;
            }
            set
            {
                this.cat_seotitleField = value;
            }
        }

        public int cat_products_count
        {
            get
            {
                return this.cat_products_countField;
            }
            set
            {
                this.cat_products_countField = value;
            }
        }

        /// <summary>
        /// Kept as text, matching the tree node rather than the flat view's int path.
        /// </summary>
        public string path
        {
            get
            {
                return this.pathField;
            }
            set
            {
                this.pathField = value;
            }
        }

        public int NUM
        {
            get
            {
                return this.nUMField;
            }
            set
            {
                this.nUMField = value;
            }
        }

        /// <summary>
        /// As in SkyShopAPITree, a verbatim identifier for the class element, holding unconverted
        /// content of type object.
        /// </summary>
        public object @class
        {
            get
            {
                return this.classField;
            }
            set
            {
                this.classField = value;
            }
        }
    }

    /// <summary>
    /// One entry of the flat view. It has no cat_id member, and it carries cat_parent_id, an int
    /// path with a presence flag, subcats held as bytes, and pathnames as text.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SkyShopAPIFlat
    {

        private string cat_urlField;

        private string cat_nameField;

        private string cat_descField;

        private string cat_imgField;

        private string cat_iconField;

        private string cat_prod_showallField;

        private int cat_products_countField;

        private string cat_hiddenField;

        private int cat_parent_idField;

        private int pathField;

        private bool pathFieldSpecified;

        private byte[] subcatsField;

        private string pathnamesField;

        public string cat_url
        {
            get
            {
                return this.cat_urlField;
            }
            set
            {
                this.cat_urlField = value;
            }
        }

        public string cat_name
        {
            get
            {
                return this.cat_nameField;
            }
            set
            {
                this.cat_nameField = value;
            }
        }

        public string cat_desc
        {
            get
            {
                return this.cat_descField;
            }
            set
            {
                this.cat_descField = value;
            }
        }

        public string cat_img
        {
            get
            {
                return this.cat_imgField;
            }
            set
            {
                this.cat_imgField = value;
            }
        }

        public string cat_icon
        {
            get
            {
                return this.cat_iconField;
            }
            set
            {
                this.cat_iconField = value;
            }
        }

        public string cat_prod_showall
        {
            get
            {
                return this.cat_prod_showallField;
            }
            set
            {
                this.cat_prod_showallField = value;
            }
        }

        public int cat_products_count
        {
            get
            {
                return this.cat_products_countField;
            }
            set
            {
                this.cat_products_countField = value;
            }
        }

        public string cat_hidden
        {
            get
            {
                return this.cat_hiddenField;
            }
            set
            {
                this.cat_hiddenField = value;
            }
        }

        public int cat_parent_id
        {
            get
            {
                return this.cat_parent_idField;
            }
            set
            {
                this.cat_parent_idField = value;
            }
        }

        /// <summary>
        /// path is an int in this class, so its text must parse as an integer. pathSpecified
        /// records whether the element appeared at all.
        /// </summary>
        public int path
        {
            get
            {
                return this.pathField;
            }
            set
            {
                this.pathField = value;
            }
        }

        /// <summary>
        /// Follows XmlSerializer's Specified pattern: on reading, pathSpecified becomes true only
        /// when a path element was present, and on writing, path is emitted only when pathSpecified
        /// is true. XmlIgnore stops pathSpecified from becoming an element itself. For example, an
        /// entry without a path element gives path 0 and pathSpecified false, while one with path 7
        /// gives 7 and true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pathSpecified
        {
            get
            {
                return this.pathFieldSpecified;
            }
            set
            {
                this.pathFieldSpecified = value;
            }
        }

        /// <summary>
        /// Declared as byte[], which XmlSerializer maps to base64Binary, so the element's text is
        /// decoded from base64 into bytes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("subcats")]
        public byte[] subcats
        {
            get
            {
                return this.subcatsField;
            }
            set
            {
                this.subcatsField = value;
            }
        }

        /// <summary>
        /// pathnames is plain text with no conversion.
        /// </summary>
        public string pathnames
        {
            get
            {
                return this.pathnamesField;
            }
            set
            {
                this.pathnamesField = value;
            }
        }
    }

    /// <summary>
    /// A top-level node of the json view. text and hidden are strings, id and count are ints,
    /// checked is a bool, and children holds the nested nodes.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SkyShopAPIJson
    {

        private string textField;

        private int idField;

        private int countField;

        private string hiddenField;

        private bool checkedField;

        private SkyShopAPIJsonChildren[] childrenField;

        private string pathField;

        public string text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }

        public int id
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

        public int count
        {
            get
            {
                return this.countField;
            }
            set
            {
                this.countField = value;
            }
        }

        public string hidden
        {
            get
            {
                return this.hiddenField;
            }
            set
            {
                this.hiddenField = value;
            }
        }

        /// <summary>
        /// checked is read as an XML boolean, which accepts only true, false, 1 or 0. Other text,
        /// such as yes, makes deserialization fail.
        /// </summary>
        public bool @checked
        {
            get
            {
                return this.checkedField;
            }
            set
            {
                this.checkedField = value;
            }
        }

        /// <summary>
        /// Each children element under a json element becomes one SkyShopAPIJsonChildren entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("children")]
        public SkyShopAPIJsonChildren[] children
        {
            get
            {
                return this.childrenField;
            }
            set
            {
                this.childrenField = value;
            }
        }

        /// <summary>
        /// path is a string at this level but an int in the nested children, so the same element
        /// name is read differently by depth.
        /// </summary>
        public string path
        {
            get
            {
                return this.pathField;
            }
            set
            {
                this.pathField = value;
            }
        }
    }

    /// <summary>
    /// children uses this same type, so the serializer builds nested arrays as deep as the document
    /// goes, with each level binding the same seven members.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SkyShopAPIJsonChildren
    {

        private string textField;

        private int idField;

        private int countField;

        private string hiddenField;

        private bool checkedField;

        private SkyShopAPIJsonChildren[] childrenField;

        private int pathField;

        public string text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }

        public int id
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

        public int count
        {
            get
            {
                return this.countField;
            }
            set
            {
                this.countField = value;
            }
        }

        public string hidden
        {
            get
            {
                return this.hiddenField;
            }
            set
            {
                this.hiddenField = value;
            }
        }

        public bool @checked
        {
            get
            {
                return this.checkedField;
            }
            set
            {
                this.checkedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("children")]
        public SkyShopAPIJsonChildren[] children
        {
            get
            {
                return this.childrenField;
            }
            set
            {
                this.childrenField = value;
            }
        }

        /// <summary>
        /// At this depth path must be an integer, and it is left at 0 when absent. There is no
        /// Specified flag, so a 0 cannot be told apart from a missing element.
        /// </summary>
        public int path
        {
            get
            {
                return this.pathField;
            }
            set
            {
                this.pathField = value;
            }
        }
    }
}
