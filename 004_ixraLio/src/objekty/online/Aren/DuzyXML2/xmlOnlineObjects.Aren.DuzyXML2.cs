/*
 * Maps the second full product feed onto classes for XmlSerializer. Each productsProduct holds
 * scalar fields, a nested tax element, and a meta element with page texts. It also holds wrapped
 * lists of categories, images and attributes, and a list of combinations that each carry their own
 * price, stock, image and attribute data. Elements map by exact property name, unknown elements
 * are skipped, and missing value-type elements leave 0, so only quantity can tell a missing value
 * from a zero.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Aren.DuzyXML2
{
    /// <summary>
    /// Serializable and DesignerCategory do not change how the XML is read; properties without
    /// attributes map to like-named child elements of each product element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProduct
    {

        private int idField;

        private string codeField;

        private string nameField;

        private string descriptionField;

        private string producerField;

        private string[] categoriesField;

        /// <summary>
        /// active, new, recommend and no_return are decimals rather than bools, so any number is
        /// accepted as written, such as 1 read as 1m; the code attaches no meaning to the values.
        /// </summary>
        private decimal activeField;

        /// <summary>
        /// created stays text; no date parsing or format check happens here.
        /// </summary>
        private string createdField;

        private decimal newField;

        private decimal recommendField;

        private productsProductStatus statusField;

        private decimal quantityField;

        /// <summary>
        /// Backs quantitySpecified and follows the XmlSerializer Specified pattern for quantity
        /// only.
        /// </summary>
        private bool quantityFieldSpecified;

        private string unitField;

        private decimal weightField;

        private productsProductCombination[] combinationsField;

        private decimal price_nettoField;

        private decimal default_price_nettoField;

        private decimal no_returnField;

        private string currencyField;

        private productsProductTax taxField;

        private productsProductImage[] imagesField;

        private productsProductAttachments attachmentsField;

        private productsProductAttribute[] attributesField;

        private productsProductMeta metaField;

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

        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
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

        public string description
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

        public string producer
        {
            get
            {
                return this.producerField;
            }
            set
            {
                this.producerField = value;
            }
        }

        /// <summary>
        /// Expects a categories wrapper holding one category element per entry, each read as a
        /// string in document order; with no wrapper the array is null, not empty.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable = false)]
        public string[] categories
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

        public decimal active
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

        public string created
        {
            get
            {
                return this.createdField;
            }
            set
            {
                this.createdField = value;
            }
        }

        public decimal @new
        {
            get
            {
                return this.newField;
            }
            set
            {
                this.newField = value;
            }
        }

        public decimal recommend
        {
            get
            {
                return this.recommendField;
            }
            set
            {
                this.recommendField = value;
            }
        }

        /// <summary>
        /// status is read as a nested element of type productsProductStatus; an absent element
        /// leaves it null.
        /// </summary>
        public productsProductStatus status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }



        /// <summary>
        /// When the quantity element is absent, this stays 0, so read it only where
        /// quantitySpecified is true.
        /// </summary>
        public decimal quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of the XML itself. XmlSerializer sets it to true when a
        /// quantity element is read, and omits quantity when writing while it is false. A product
        /// with a quantity element holding 0 gives quantity 0 and quantitySpecified true, while one
        /// without the element gives false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantitySpecified
        {
            get
            {
                return this.quantityFieldSpecified;
            }
            set
            {
                this.quantityFieldSpecified = value;
            }
        }

        public string unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }

        /// <summary>
        /// weight is a decimal here, so fractional values such as 0.35 are read as written.
        /// </summary>
        public decimal weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        /// <summary>
        /// Expects a combinations wrapper with one combination element per entry, each built as a
        /// productsProductCombination; a product without the wrapper has a null array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("combination", IsNullable = false)]
        public productsProductCombination[] combinations
        {
            get
            {
                return this.combinationsField;
            }
            set
            {
                this.combinationsField = value;
            }
        }

        /// <summary>
        /// price_netto and default_price_netto are separate elements; nothing here relates or
        /// compares them.
        /// </summary>
        public decimal price_netto
        {
            get
            {
                return this.price_nettoField;
            }
            set
            {
                this.price_nettoField = value;
            }
        }

        public decimal default_price_netto
        {
            get
            {
                return this.default_price_nettoField;
            }
            set
            {
                this.default_price_nettoField = value;
            }
        }

        public decimal no_return
        {
            get
            {
                return this.no_returnField;
            }
            set
            {
                this.no_returnField = value;
            }
        }

        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

        /// <summary>
        /// tax is a nested element whose value, released and excluded children are read as
        /// decimals; an absent tax element leaves the property null, so callers must check it
        /// before reading tax.value.
        /// </summary>
        public productsProductTax tax
        {
            get
            {
                return this.taxField;
            }
            set
            {
                this.taxField = value;
            }
        }

        /// <summary>
        /// Holds one image element per entry, of type productsProductImage, under an images
        /// wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("image", IsNullable = false)]
        public productsProductImage[] images
        {
            get
            {
                return this.imagesField;
            }
            set
            {
                this.imagesField = value;
            }
        }

        /// <summary>
        /// attachments is a single nested element, not a wrapped list, so XmlSerializer maps it
        /// straight onto productsProductAttachments.
        /// </summary>
        public productsProductAttachments attachments
        {
            get
            {
                return this.attachmentsField;
            }
            set
            {
                this.attachmentsField = value;
            }
        }

        /// <summary>
        /// Holds one attribute element per entry, each with a name, a values wrapper of value
        /// strings and a numeric type attribute.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable = false)]
        public productsProductAttribute[] attributes
        {
            get
            {
                return this.attributesField;
            }
            set
            {
                this.attributesField = value;
            }
        }

        /// <summary>
        /// meta is one nested element; any of its text children may be absent and then reads as
        /// null.
        /// </summary>
        public productsProductMeta meta
        {
            get
            {
                return this.metaField;
            }
            set
            {
                this.metaField = value;
            }
        }
    }

    /// <summary>
    /// One entry of a product's combinations list. It repeats the product's price, stock and
    /// currency fields at its own level, and these are read independently of the parent's values.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProductCombination
    {

        private string codeField;

        private decimal activeField;

        /// <summary>
        /// quantity has no Specified flag here, so a missing element and an explicit 0 look the
        /// same.
        /// </summary>
        private decimal quantityField;

        /// <summary>
        /// price_modifier is kept as text next to the numeric price_value; no arithmetic combines
        /// them in these classes.
        /// </summary>
        private string price_modifierField;

        private decimal price_valueField;

        private decimal price_nettoField;

        private decimal default_price_nettoField;

        private decimal no_returnField;

        private string currencyField;

        private string imageField;

        /// <summary>
        /// image and image_hash are plain strings; nothing here checks the hash against the image.
        /// </summary>
        private string image_hashField;

        private productsProductCombinationAttribute[] attributesField;

        private productsProductCombinationParams paramsField;

        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        public decimal active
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

        public decimal quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }

        public string price_modifier
        {
            get
            {
                return this.price_modifierField;
            }
            set
            {
                this.price_modifierField = value;
            }
        }

        public decimal price_value
        {
            get
            {
                return this.price_valueField;
            }
            set
            {
                this.price_valueField = value;
            }
        }

        public decimal price_netto
        {
            get
            {
                return this.price_nettoField;
            }
            set
            {
                this.price_nettoField = value;
            }
        }

        public decimal default_price_netto
        {
            get
            {
                return this.default_price_nettoField;
            }
            set
            {
                this.default_price_nettoField = value;
            }
        }

        public decimal no_return
        {
            get
            {
                return this.no_returnField;
            }
            set
            {
                this.no_returnField = value;
            }
        }

        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

        public string image
        {
            get
            {
                return this.imageField;
            }
            set
            {
                this.imageField = value;
            }
        }

        public string image_hash
        {
            get
            {
                return this.image_hashField;
            }
            set
            {
                this.image_hashField = value;
            }
        }

        /// <summary>
        /// Uses the same attribute item name as the product's list, but a different item type,
        /// productsProductCombinationAttribute.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable = false)]
        public productsProductCombinationAttribute[] attributes
        {
            get
            {
                return this.attributesField;
            }
            set
            {
                this.attributesField = value;
            }
        }

        public productsProductCombinationParams @params
        {
            get
            {
                return this.paramsField;
            }
            set
            {
                this.paramsField = value;
            }
        }
    }

    /// <summary>
    /// The tax element's three children are decimals in Schema format; any of them left out reads
    /// as 0.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProductTax
    {

        private decimal valueField;

        private decimal releasedField;

        private decimal excludedField;

        public decimal value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }

        public decimal released
        {
            get
            {
                return this.releasedField;
            }
            set
            {
                this.releasedField = value;
            }
        }

        public decimal excluded
        {
            get
            {
                return this.excludedField;
            }
            set
            {
                this.excludedField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProductAttribute
    {

        private string nameField;

        private string[] valuesField;

        private decimal typeField;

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

        /// <summary>
        /// Expects a values wrapper with one value element per string, so an attribute can carry
        /// several values in document order.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("value", IsNullable = false)]
        public string[] values
        {
            get
            {
                return this.valuesField;
            }
            set
            {
                this.valuesField = value;
            }
        }

        /// <summary>
        /// type comes from an XML attribute on the attribute element, not from a child element, so
        /// type="2" gives type 2m.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
    }

    /// <summary>
    /// Page texts for a product: five plain strings taken from like-named child elements of meta,
    /// each null when absent.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProductMeta
    {

        private string h1Field;

        private string page_descriptionField;

        private string titleField;

        private string keywordsField;

        private string descriptionField;

        public string h1
        {
            get
            {
                return this.h1Field;
            }
            set
            {
                this.h1Field = value;
            }
        }

        public string page_description
        {
            get
            {
                return this.page_descriptionField;
            }
            set
            {
                this.page_descriptionField = value;
            }
        }

        public string title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        public string keywords
        {
            get
            {
                return this.keywordsField;
            }
            set
            {
                this.keywordsField = value;
            }
        }

        public string description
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
    }
}
