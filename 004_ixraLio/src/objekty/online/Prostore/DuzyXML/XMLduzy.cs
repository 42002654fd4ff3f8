/*
 * Describes the shape of a product XML feed for XmlSerializer: a products root with header
 * attributes, a flat list of product elements, and for each product its model, categories,
 * attributes and photos. Deserializing a document yields a products object whose product array
 * holds one productsProduct per element, and nested lists become arrays of the small classes
 * below. Numeric values are bound to fixed-width integer or decimal types, so a number out of a
 * type's range, or text that is not a number, makes deserialization fail. Prices, weight and
 * quantities stay strings.
 */
namespace ixraLio.objekty.online.Prostore.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class products {
        
        private productsProduct[] productField;
        
        /// <summary>
        /// Read as ushort, so a value above 65535 cannot be loaded; nothing here checks it against
        /// the length of the product array.
        /// </summary>
        private ushort elmentsField;
        
        private ushort clientidField;
        
        private string langField;
        
        /// <summary>
        /// Kept as raw text; no date parsing happens during deserialization.
        /// </summary>
        private string datetimeField;
        
        /// <summary>
        /// XmlElement("product") puts the product elements directly under the root, with no wrapper
        /// element around them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("product")]
        public productsProduct[] product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        /// <summary>
        /// Serialized as an attribute of the products root, as are clientid, lang and datetime
        /// below.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort elments {
            get {
                return this.elmentsField;
            }
            set {
                this.elmentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort clientid {
            get {
                return this.clientidField;
            }
            set {
                this.clientidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lang {
            get {
                return this.langField;
            }
            set {
                this.langField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string datetime {
            get {
                return this.datetimeField;
            }
            set {
                this.datetimeField = value;
            }
        }
    }

    /// <summary>
    /// One product element: every property without an XML attribute marker is read from a child
    /// element of the same name, and the three array properties read wrapper elements whose items
    /// are named by XmlArrayItem.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProduct {
        
        /// <summary>
        /// Kept as a string, so leading zeros in the code survive loading.
        /// </summary>
        private string eanField;
        
        /// <summary>
        /// ushort, so an id that is negative or above 65535 makes the whole document fail to load.
        /// </summary>
        private ushort idField;
        
        private string skuField;
        
        /// <summary>
        /// A single nested model element; it stays null when the product has no model child.
        /// </summary>
        private productsProductModel modelField;
        
        private string nameField;
        
        private string descField;
        
        private string urlField;
        
        private productsProductCategory[] categoriesField;
        
        private productsProductAttribute[] attributesField;
        
        private string unitField;
        
        /// <summary>
        /// Weight, quantity and price fields are strings, so decimal separators or empty values
        /// never stop deserialization; callers must parse them themselves.
        /// </summary>
        private string weightField;
        
        /// <summary>
        /// PKWiU and availability are typed object, so the serializer does not convert their
        /// content to a string or a number.
        /// </summary>
        private object pKWiUField;
        
        /// <summary>
        /// inStock is text, so any wording the feed uses loads without error.
        /// </summary>
        private string inStockField;
        
        private string qtyField;
        
        private object availabilityField;
        
        private string requiredBoxField;
        
        /// <summary>
        /// quantityPerBox and vat are bytes: they accept only 0 to 255, and an empty element fails
        /// to parse.
        /// </summary>
        private byte quantityPerBoxField;
        
        private string priceAfterDiscountNetField;
        
        private byte vatField;
        
        private string retailPriceGrossField;
        
        private productsProductPhoto[] photosField;
        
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
        
        public productsProductModel model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }
        
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <summary>
        /// Items are category elements inside a categories wrapper element; attributes and photos
        /// below follow the same pattern with their own item names.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable=false)]
        public productsProductCategory[] categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable=false)]
        public productsProductAttribute[] attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
        
        public string unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
        
        public string weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        public object PKWiU {
            get {
                return this.pKWiUField;
            }
            set {
                this.pKWiUField = value;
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
        
        public string requiredBox {
            get {
                return this.requiredBoxField;
            }
            set {
                this.requiredBoxField = value;
            }
        }
        
        public byte quantityPerBox {
            get {
                return this.quantityPerBoxField;
            }
            set {
                this.quantityPerBoxField = value;
            }
        }
        
        public string priceAfterDiscountNet {
            get {
                return this.priceAfterDiscountNetField;
            }
            set {
                this.priceAfterDiscountNetField = value;
            }
        }
        
        public byte vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        public string retailPriceGross {
            get {
                return this.retailPriceGrossField;
            }
            set {
                this.retailPriceGrossField = value;
            }
        }
        
        /// <summary>
        /// Each photo element inside the photos wrapper becomes one productsProductPhoto.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("photo", IsNullable=false)]
        public productsProductPhoto[] photos {
            get {
                return this.photosField;
            }
            set {
                this.photosField = value;
            }
        }
    }

    /// <summary>
    /// The model's name and label come from child elements, while id and attributeId come from
    /// attributes on the model element itself.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProductModel {
        
        private string nameField;
        
        private string labelField;
        
        /// <summary>
        /// ulong and uint here, while productsProductAttribute uses long and int for the same-named
        /// attributes, so a negative id loads there but fails here.
        /// </summary>
        private ulong idField;
        
        private uint attributeIdField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ulong id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint attributeId {
            get {
                return this.attributeIdField;
            }
            set {
                this.attributeIdField = value;
            }
        }
    }

    /// <summary>
    /// One category entry, read from a category element inside categories.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProductCategory {
        
        /// <summary>
        /// decimal, so very large or non-integer ids still load.
        /// </summary>
        private decimal idField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <summary>
        /// XmlText binds the element's own text: for example, &lt;category
        /// id="5"&gt;Toys&lt;/category&gt; gives id 5 and Value "Toys".
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// One attribute entry; like the model, its name and label are child elements and its ids are
    /// XML attributes.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProductAttribute {
        
        private string nameField;
        
        private string labelField;
        
        /// <summary>
        /// long and int accept negative ids, unlike the unsigned ids in productsProductModel.
        /// </summary>
        private long idField;
        
        private int attributeIdField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int attributeId {
            get {
                return this.attributeIdField;
            }
            set {
                this.attributeIdField = value;
            }
        }
    }

    /// <summary>
    /// One photo entry: id and main are attributes, and Value is the element's text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class productsProductPhoto {
        
        private ushort idField;
        
        /// <summary>
        /// Limited only to the byte range 0 to 255, not to 0 and 1.
        /// </summary>
        private byte mainField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte main {
            get {
                return this.mainField;
            }
            set {
                this.mainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
