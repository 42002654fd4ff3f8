/*
 * Classes that XmlSerializer uses to read a product XML document. Its root element is named root
 * and has no namespace. It holds a category tree under Kategorie and product records under
 * Produkty. Deserializing with typeof(root) builds the whole object graph. Element names match the
 * property names, except where XmlArrayItem attributes rename array entries to SubTree,
 * ProductList, Product or ProductStatus. Elements missing from the input leave value-type members
 * at 0 and reference members at null. A 0 here therefore cannot be told apart from an absent
 * value.
 */
namespace ixraLio.objekty.online.TransferMultisortElektronik.DuzyXML {



    /// <summary>
    /// Namespace "" means the document element must carry no XML namespace. A namespaced root makes
    /// deserialization fail, because the element is not expected.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class root {
        
        private rootKategorie kategorieField;
        
        private rootProductListProduct[][] produktyField;
        
        public rootKategorie Kategorie {
            get {
                return this.kategorieField;
            }
            set {
                this.kategorieField = value;
            }
        }
        
        /// <summary>
        /// Two-level array. The first attribute names each child of Produkty ProductList, and the
        /// NestingLevel=1 attribute names each child of those Product. For example,
        /// &lt;Produkty&gt;&lt;ProductList&gt;&lt;Product/&gt;&lt;Product/&gt;&lt;/ProductList&gt;&lt;ProductList&gt;&lt;Product/&gt;&lt;/ProductList&gt;&lt;/Produkty&gt;
        /// gives Produkty.Length 2, Produkty[0].Length 2 and Produkty[1].Length 1. Reaching every
        /// product therefore takes a loop over both levels.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ProductList", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Product", IsNullable=false, NestingLevel=1)]
        public rootProductListProduct[][] Produkty {
            get {
                return this.produktyField;
            }
            set {
                this.produktyField = value;
            }
        }
    }
    
    /// <summary>
    /// Wrapper for the Kategorie element. Its only content is the array of top-level SubTree nodes.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootKategorie {
        
        private rootKategorieSubTree[] subTreeField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SubTree", IsNullable=false)]
        public rootKategorieSubTree[] SubTree {
            get {
                return this.subTreeField;
            }
            set {
                this.subTreeField = value;
            }
        }
    }
    
    /// <summary>
    /// One category node. Its SubTree array holds items of this same class, so nested SubTree
    /// elements of any depth deserialize into this one type. Walking the whole tree needs recursion
    /// or an explicit stack.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootKategorieSubTree {
        
        /// <summary>
        /// TotalProducts, Id and ParentId are ints. Empty or non-numeric text in any of them makes
        /// deserialization fail, while a missing element leaves 0.
        /// </summary>
        private int totalProductsField;
        
        private int idField;
        
        private rootKategorieSubTree[] subTreeField;
        
        private int parentIdField;
        
        /// <summary>
        /// Depth and SubTreeCount are bytes here. A value outside 0 to 255 in the XML makes
        /// deserialization fail instead of wrapping around.
        /// </summary>
        private byte depthField;
        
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
        /// Each SubTree item element becomes one child in document order. A node with no SubTree
        /// element keeps null here, so a leaf may hold null rather than an empty array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("SubTree", IsNullable=false)]
        public rootKategorieSubTree[] SubTree {
            get {
                return this.subTreeField;
            }
            set {
                this.subTreeField = value;
            }
        }
        
        /// <summary>
        /// Stored exactly as read. The serializer does not compare it with the Id of the enclosing
        /// node.
        /// </summary>
        public int ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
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
        /// Thumbnail and Name stay as the raw element text, with no trimming or validation.
        /// </summary>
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
    /// Node class for a fixed chain of nesting levels. Its SubTree items are of the next class in
    /// the chain. Unlike rootKategorieSubTree, it uses int for Depth and SubTreeCount, so values
    /// above 255 are accepted at this level.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootKategorieSubTreeSubTree {
        
        private int totalProductsField;
        
        private int idField;
        
        private rootKategorieSubTreeSubTreeSubTree[] subTreeField;
        
        private int parentIdField;
        
        private int depthField;
        
        private string thumbnailField;
        
        private string nameField;
        
        private int subTreeCountField;
        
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
        /// Items are typed as the third class of the chain, so each child level here has its own
        /// class rather than reusing this one.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("SubTree", IsNullable=false)]
        public rootKategorieSubTreeSubTreeSubTree[] SubTree {
            get {
                return this.subTreeField;
            }
            set {
                this.subTreeField = value;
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
        
        public int Depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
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
        
        public int SubTreeCount {
            get {
                return this.subTreeCountField;
            }
            set {
                this.subTreeCountField = value;
            }
        }
    }
    
    /// <summary>
    /// Third class of the chain. It returns to byte for Depth and SubTreeCount, so the 0 to 255
    /// limit applies again.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootKategorieSubTreeSubTreeSubTree {
        
        private int totalProductsField;
        
        private int idField;
        
        private rootKategorieSubTreeSubTreeSubTreeSubTree[] subTreeField;
        
        private int parentIdField;
        
        private byte depthField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SubTree", IsNullable=false)]
        public rootKategorieSubTreeSubTreeSubTreeSubTree[] SubTree {
            get {
                return this.subTreeField;
            }
            set {
                this.subTreeField = value;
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
        
        public byte Depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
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
    /// Fourth class of the chain. Depth is a byte but SubTreeCount is an int, so only Depth carries
    /// the 0 to 255 limit.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootKategorieSubTreeSubTreeSubTreeSubTree {
        
        private int totalProductsField;
        
        private int idField;
        
        private rootKategorieSubTreeSubTreeSubTreeSubTreeSubTree[] subTreeField;
        
        private int parentIdField;
        
        private byte depthField;
        
        private string thumbnailField;
        
        private string nameField;
        
        private int subTreeCountField;
        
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SubTree", IsNullable=false)]
        public rootKategorieSubTreeSubTreeSubTreeSubTreeSubTree[] SubTree {
            get {
                return this.subTreeField;
            }
            set {
                this.subTreeField = value;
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
        
        public byte Depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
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
        
        public int SubTreeCount {
            get {
                return this.subTreeCountField;
            }
            set {
                this.subTreeCountField = value;
            }
        }
    }
    
    /// <summary>
    /// Last class of the chain. Depth and SubTreeCount are ints, and SubTree is typed object, so
    /// children below this level are not mapped to any category class.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootKategorieSubTreeSubTreeSubTreeSubTreeSubTree {
        
        private int totalProductsField;
        
        private int idField;
        
        private object subTreeField;
        
        private int parentIdField;
        
        private int depthField;
        
        private string thumbnailField;
        
        private string nameField;
        
        private int subTreeCountField;
        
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
        /// Typed object, so any nested content is not converted into category nodes. A caller has
        /// to check the runtime type before using it.
        /// </summary>
        public object SubTree {
            get {
                return this.subTreeField;
            }
            set {
                this.subTreeField = value;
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

        public int Depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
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
        
        public int SubTreeCount {
            get {
                return this.subTreeCountField;
            }
            set {
                this.subTreeCountField = value;
            }
        }
    }
    
    /// <summary>
    /// One Product element inside a ProductList. Most values stay strings. CategoryId,
    /// SuppliedAmount, MinAmount and Multiples must parse as whole numbers: empty text, or text
    /// such as 2.5, in any of them makes deserialization of the whole document fail.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootProductListProduct {
        private string symbolField;
        
        /// <summary>
        /// Typed object rather than string, so its content is not converted to text. Its runtime
        /// type must be checked before use.
        /// </summary>
        private object customerSymbolField;
        
        private string originalSymbolField;
        
        private string producerField;
        
        private string descriptionField;
        
        private int categoryIdField;
        
        private string categoryField;
        
        private string photoField;
        
        private string thumbnailField;
        
        /// <summary>
        /// Weight is kept as text, and its unit is a separate string in WeightUnit. Any arithmetic
        /// first needs the text parsed, with the unit taken into account.
        /// </summary>
        private string weightField;
        
        private string WeightUnitField;
        
        private int suppliedAmountField;
        
        private int minAmountField;
        
        private int multiplesField;
        
        private System.Collections.Generic.List<string> productStatusListField;
        
        private string unitField;
        
        private string productInformationPageField;
        
        private rootProductListProductGuarantee guaranteeField;
        
        private object quotNumberField;
        
        public string Symbol {
            get {
                return this.symbolField;
            }
            set {
                this.symbolField = value;
            }
        }
        
        public object CustomerSymbol {
            get {
                return this.customerSymbolField;
            }
            set {
                this.customerSymbolField = value;
            }
        }
        
        public string OriginalSymbol {
            get {
                return this.originalSymbolField;
            }
            set {
                this.originalSymbolField = value;
            }
        }
        
        public string Producer {
            get {
                return this.producerField;
            }
            set {
                this.producerField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <summary>
        /// Numeric category id, read next to the Category text. A missing CategoryId element reads
        /// as 0.
        /// </summary>
        public int CategoryId {
            get {
                return this.categoryIdField;
            }
            set {
                this.categoryIdField = value;
            }
        }
        
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        public string Photo {
            get {
                return this.photoField;
            }
            set {
                this.photoField = value;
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
        
        public string Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        public string WeightUnit {
            get {
                return this.WeightUnitField;
            }
            set {
                this.WeightUnitField = value;
            }
        }
        
        /// <summary>
        /// SuppliedAmount, MinAmount and Multiples are read independently. Nothing here checks how
        /// they relate to each other.
        /// </summary>
        public int SuppliedAmount {
            get {
                return this.suppliedAmountField;
            }
            set {
                this.suppliedAmountField = value;
            }
        }
        
        public int MinAmount {
            get {
                return this.minAmountField;
            }
            set {
                this.minAmountField = value;
            }
        }
        
        public int Multiples {
            get {
                return this.multiplesField;
            }
            set {
                this.multiplesField = value;
            }
        }
        
        /// <summary>
        /// Each ProductStatus child element becomes one string in the list, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ProductStatus", IsNullable=false)]
        public System.Collections.Generic.List<string> ProductStatusList {
            get {
                return this.productStatusListField;
            }
            set {
                this.productStatusListField = value;
            }
        }
        
        public string Unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
        
        public string ProductInformationPage {
            get {
                return this.productInformationPageField;
            }
            set {
                this.productInformationPageField = value;
            }
        }
        
        /// <summary>
        /// Null when the product element has no Guarantee child.
        /// </summary>
        public rootProductListProductGuarantee Guarantee {
            get {
                return this.guaranteeField;
            }
            set {
                this.guaranteeField = value;
            }
        }
        
        /// <summary>
        /// Typed object like CustomerSymbol, so its content is not turned into a string or number
        /// automatically.
        /// </summary>
        public object QuotNumber {
            get {
                return this.quotNumberField;
            }
            set {
                this.quotNumberField = value;
            }
        }
    }
    
    /// <summary>
    /// Guarantee details. Type stays text and Period must parse as an int; a missing Period reads
    /// as 0.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class rootProductListProductGuarantee {
        
        private string typeField;
        
        private int periodField;
        
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public int Period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
    }
}
