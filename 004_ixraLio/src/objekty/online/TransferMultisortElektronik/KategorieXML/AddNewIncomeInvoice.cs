/*
 * Classes that XmlSerializer uses to read an XML reply whose root element is response. The reply
 * carries a Status string and a Data element holding a category tree. The tree starts at Data's
 * CategoryTree node. Every node lists its children as entry elements inside a SubTree element.
 * Each nesting level has its own class, so the types fix how deep the typed tree reaches: the root
 * node plus five entry levels. Below the fifth entry level, SubTree is typed object. Numeric
 * elements must parse as numbers, and missing ones read as 0.
 */
namespace ixraLio.objekty.online.TransferMultisortElektronik.KategorieXML {
    using System.Xml.Serialization;

    /// <summary>
    /// The document element must be named response and have no namespace. Status is kept as plain
    /// text, and no particular values are checked here.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class response {
        
        private string statusField;
        
        private responseData dataField;
        
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public responseData Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }
    
    /// <summary>
    /// Holds only the tree. A reply whose Data element lacks CategoryTree leaves CategoryTree null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class responseData {
        
        public responseDataCategoryTree categoryTreeField;
        
        public responseDataCategoryTree CategoryTree {
            get {
                return this.categoryTreeField;
            }
            set {
                this.categoryTreeField = value;
            }
        }
    }
    
    /// <summary>
    /// Top node of the tree. Unlike the entry classes, its Thumbnail and Name are typed object, so
    /// their content is not converted to strings.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class responseDataCategoryTree {
        
        /// <summary>
        /// A missing TotalProducts element reads as 0, the same value as a category with no
        /// products.
        /// </summary>
        private int totalProductsField;
        
        private int idField;
        
        private responseDataCategoryTreeEntry[] subTreeField;
        
        /// <summary>
        /// Depth and SubTreeCount are bytes at every level of this tree. A value above 255 or below
        /// 0 makes deserialization fail.
        /// </summary>
        private byte depthField;
        
        private int parentIdField;
        
        /// <summary>
        /// Typed object, so a caller reading Thumbnail or Name on the top node must check the
        /// runtime type instead of casting straight to string.
        /// </summary>
        private object thumbnailField;
        
        private object nameField;
        
        private byte subTreeCountField;
        
        public int TotalProducts {
            get {
                return this.totalProductsField;
            }
            set {
                this.totalProductsField = value;
            }
        }
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <summary>
        /// Children are read only from entry elements. For example,
        /// &lt;SubTree&gt;&lt;entry&gt;…&lt;/entry&gt;&lt;entry&gt;…&lt;/entry&gt;&lt;/SubTree&gt;
        /// yields an array of two. Elements with any other name inside SubTree are ignored by the
        /// serializer. A node without a SubTree element keeps null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public responseDataCategoryTreeEntry[] SubTree {
            get {
                return this.subTreeField;
            }
            set {
                this.subTreeField = value;
            }
        }
        
        public byte Depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
            }
        }
        
        /// <summary>
        /// Stored as read; nothing here compares it with the Id of the node above.
        /// </summary>
        public int ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        public object Thumbnail {
            get {
                return this.thumbnailField;
            }
            set {
                this.thumbnailField = value;
            }
        }
        
        public object Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public byte SubTreeCount {
            get {
                return this.subTreeCountField;
            }
            set {
                this.subTreeCountField = value;
            }
        }
    }
    
    /// <summary>
    /// First entry level below the top node. It has the same members, but Thumbnail and Name are
    /// strings, and its children are typed as the second entry level.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class responseDataCategoryTreeEntry {
        
        private int totalProductsField;
        
        private int idField;
        
        private responseDataCategoryTreeEntryEntry[] subTreeField;
        
        private byte depthField;
        
        private int parentIdField;
        
        private string thumbnailField;
        
        private string nameField;
        
        private byte subTreeCountField;
        
        public int TotalProducts {
            get {
                return this.totalProductsField;
            }
            set {
                this.totalProductsField = value;
            }
        }
        
        /// <summary>
        /// Category id of this entry. A missing element leaves 0.
        /// </summary>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <summary>
        /// Same entry-element rule as the top node. Each level points to the next class, so this
        /// array holds second-level entries.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public responseDataCategoryTreeEntryEntry[] SubTree {
            get {
                return this.subTreeField;
            }
            set {
                this.subTreeField = value;
            }
        }
        
        public byte Depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
            }
        }
        
        public int ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        public string Thumbnail {
            get {
                return this.thumbnailField;
            }
            set {
                this.thumbnailField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public byte SubTreeCount {
            get {
                return this.subTreeCountField;
            }
            set {
                this.subTreeCountField = value;
            }
        }
    }
    
    /// <summary>
    /// Second entry level. Its structure matches the first, and its children are third-level
    /// entries.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class responseDataCategoryTreeEntryEntry {
        
        private int totalProductsField;
        
        private int idField;
        
        private responseDataCategoryTreeEntryEntryEntry[] subTreeField;
        
        private byte depthField;
        
        private int parentIdField;
        
        private string thumbnailField;
        
        private string nameField;
        
        private byte subTreeCountField;
        
        public int TotalProducts {
            get {
                return this.totalProductsField;
            }
            set {
                this.totalProductsField = value;
            }
        }
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public responseDataCategoryTreeEntryEntryEntry[] SubTree {
            get {
                return this.subTreeField;
            }
            set {
                this.subTreeField = value;
            }
        }
        
        public byte Depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
            }
        }
        
        public int ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        public string Thumbnail {
            get {
                return this.thumbnailField;
            }
            set {
                this.thumbnailField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public byte SubTreeCount {
            get {
                return this.subTreeCountField;
            }
            set {
                this.subTreeCountField = value;
            }
        }
    }
    
    /// <summary>
    /// Third entry level, with children typed as the fourth.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class responseDataCategoryTreeEntryEntryEntry {
        
        private int totalProductsField;
        
        private int idField;
        
        private responseDataCategoryTreeEntryEntryEntryEntry[] subTreeField;
        
        private byte depthField;
        
        private int parentIdField;
        
        private string thumbnailField;
        
        private string nameField;
        
        private byte subTreeCountField;
        
        public int TotalProducts {
            get {
                return this.totalProductsField;
            }
            set {
                this.totalProductsField = value;
            }
        }
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public responseDataCategoryTreeEntryEntryEntryEntry[] SubTree {
            get {
                return this.subTreeField;
            }
            set {
                this.subTreeField = value;
            }
        }
        
        public byte Depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
            }
        }
        
        public int ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        public string Thumbnail {
            get {
                return this.thumbnailField;
            }
            set {
                this.thumbnailField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public byte SubTreeCount {
            get {
                return this.subTreeCountField;
            }
            set {
                this.subTreeCountField = value;
            }
        }
    }
    
    /// <summary>
    /// Fourth entry level. Its SubTree holds the fifth and last typed level.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class responseDataCategoryTreeEntryEntryEntryEntry {
        
        private int totalProductsField;
        
        private int idField;
        
        private responseDataCategoryTreeEntryEntryEntryEntryEntry[] subTreeField;
        
        private byte depthField;
        
        private int parentIdField;
        
        private string thumbnailField;
        
        private string nameField;
        
        private byte subTreeCountField;
        
        public int TotalProducts {
            get {
                return this.totalProductsField;
            }
            set {
                this.totalProductsField = value;
            }
        }
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public responseDataCategoryTreeEntryEntryEntryEntryEntry[] SubTree {
            get {
                return this.subTreeField;
            }
            set {
                this.subTreeField = value;
            }
        }
        
        public byte Depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
            }
        }
        
        public int ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        public string Thumbnail {
            get {
                return this.thumbnailField;
            }
            set {
                this.thumbnailField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public byte SubTreeCount {
            get {
                return this.subTreeCountField;
            }
            set {
                this.subTreeCountField = value;
            }
        }
    }
    
    /// <summary>
    /// Fifth and last typed entry level. Here SubTree is object, so entry elements nested deeper
    /// are not mapped to any category class.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class responseDataCategoryTreeEntryEntryEntryEntryEntry {
        
        private int totalProductsField;
        
        private int idField;
        
        private object subTreeField;
        
        private byte depthField;
        
        private int parentIdField;
        
        private string thumbnailField;
        
        private string nameField;
        
        private byte subTreeCountField;
        
        public int TotalProducts {
            get {
                return this.totalProductsField;
            }
            set {
                this.totalProductsField = value;
            }
        }
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <summary>
        /// Typed object, so any sixth-level content is not converted into entries. A caller has to
        /// inspect the runtime type itself.
        /// </summary>
        public object SubTree {
            get {
                return this.subTreeField;
            }
            set {
                this.subTreeField = value;
            }
        }
        
        public byte Depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
            }
        }
        
        public int ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        public string Thumbnail {
            get {
                return this.thumbnailField;
            }
            set {
                this.thumbnailField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public byte SubTreeCount {
            get {
                return this.subTreeCountField;
            }
            set {
                this.subTreeCountField = value;
            }
        }
    }
}
