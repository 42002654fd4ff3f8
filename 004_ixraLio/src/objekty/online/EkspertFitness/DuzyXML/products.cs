/*
 * Defines the XmlSerializer object model for the large product feed. A products root carries
 * descriptive attributes and repeated product children, and each product holds identifiers, texts,
 * categories, one attribute, stock, pricing and photos. Elements and attributes are matched by
 * exact, case-sensitive name. Numeric members are parsed from text during deserialization, so a
 * value that does not fit the declared type stops the whole read with an exception. Most stock and
 * price values are plain strings, which leaves their parsing to later code.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace ixraLio.objekty.online.EkspertFitness.DuzyXML
{
    /// <remarks/>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute(Namespace="", IsNullable=false)]
    [DesignerCategoryAttribute("code")]
    public partial class products
    {
        
        /// <summary>
        /// Bound with XmlElement("product"), so product elements appear directly under the root
        /// with no wrapper element, and the array is filled in document order.
        /// </summary>
        private productsProduct[] productField;
        
        /// <summary>
        /// The attribute name comes from the property name elments, so renaming the property
        /// changes which attribute is read; a missing attribute leaves 0.
        /// </summary>
        private decimal elmentsField;
        
        /// <summary>
        /// clientid, template and version are decimals, so a value such as "12.5" parses but text
        /// such as "v2" throws during deserialization.
        /// </summary>
        private decimal clientidField;
        
        /// <summary>
        /// lang and datetime stay strings; the timestamp is not parsed, so any format is accepted.
        /// </summary>
        private string langField;
        
        private string datetimeField;
        
        private decimal templateField;
        
        private decimal versionField;
        
        /// <remarks/>
        [XmlElementAttribute("product")]
        public productsProduct[] product
        {
            get
            {
                return this.productField;
            }
            set
            {
                this.productField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public decimal elments
        {
            get
            {
                return this.elmentsField;
            }
            set
            {
                this.elmentsField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public decimal clientid
        {
            get
            {
                return this.clientidField;
            }
            set
            {
                this.clientidField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string lang
        {
            get
            {
                return this.langField;
            }
            set
            {
                this.langField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string datetime
        {
            get
            {
                return this.datetimeField;
            }
            set
            {
                this.datetimeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public decimal template
        {
            get
            {
                return this.templateField;
            }
            set
            {
                this.templateField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public decimal version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    [DesignerCategoryAttribute("code")]
    public partial class productsProduct
    {
        
        /// <summary>
        /// One product element. Members without an attribute are read from child elements of the
        /// same name, while addedDate and lastUpdate come from attributes of the product element
        /// itself. A missing child leaves strings null and numbers 0.
        /// </summary>
        private string eanField;
        
        /// <summary>
        /// id is an int, so an empty &lt;id/&gt; or a value above 2147483647 makes deserialization
        /// fail.
        /// </summary>
        private int idField;
        
        private string skuField;
        
        /// <summary>
        /// model is a nested element whose name child ends up in productsProductModel.name;
        /// &lt;model&gt;&lt;name&gt;X1&lt;/name&gt;&lt;/model&gt; gives model.name "X1", and with
        /// no model element the property stays null.
        /// </summary>
        private productsProductModel modelField;
        
        private string nameField;
        
        private string descField;
        
        private string urlField;
        
        /// <summary>
        /// XmlArrayItem("category") means a categories wrapper holding category elements, with each
        /// category's id attribute and text going into one productsProductCategory.
        /// </summary>
        private productsProductCategory[] categoriesField;
        
        /// <summary>
        /// Holds a single attribute child as one object rather than an array.
        /// </summary>
        private productsProductAttributes attributesField;
        
        private string unitField;
        
        /// <summary>
        /// weight is kept as text, so units and decimal separators are left to whatever reads it.
        /// </summary>
        private string weightField;
        
        /// <summary>
        /// PKWiU is typed object, so XmlSerializer does not convert its content to a specific type;
        /// code reading it has to check what was stored before using it.
        /// </summary>
        private object pKWiUField;
        
        /// <summary>
        /// inStock, qty and availability are all strings; qty is not parsed here, so a non-numeric
        /// value passes through unchanged.
        /// </summary>
        private string inStockField;
        
        private string qtyField;
        
        private string availabilityField;
        
        private string requiredBoxField;
        
        /// <summary>
        /// quantityPerBox is a decimal and, unlike the neighbouring string fields, makes
        /// deserialization fail on non-numeric text such as an empty element.
        /// </summary>
        private decimal quantityPerBoxField;
        
        /// <summary>
        /// Net and gross prices stay strings while vat is parsed as a decimal, so a vat of "23"
        /// becomes 23 but a price of "100,00" is kept verbatim with its comma.
        /// </summary>
        private string priceAfterDiscountNetField;
        
        private decimal vatField;
        
        private string retailPriceGrossField;
        
        /// <summary>
        /// XmlArrayItem("photo") means a photos wrapper containing photo elements, each becoming a
        /// productsProductPhoto with id, main and a text value.
        /// </summary>
        private productsProductPhoto[] photosField;
        
        /// <summary>
        /// addedDate and lastUpdate are attributes of the product element and remain unparsed
        /// strings.
        /// </summary>
        private string addedDateField;
        
        private string lastUpdateField;
        
        /// <remarks/>
        public string ean
        {
            get
            {
                return this.eanField;
            }
            set
            {
                this.eanField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public string sku
        {
            get
            {
                return this.skuField;
            }
            set
            {
                this.skuField = value;
            }
        }
        
        /// <remarks/>
        public productsProductModel model
        {
            get
            {
                return this.modelField;
            }
            set
            {
                this.modelField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public string desc
        {
            get
            {
                return this.descField;
            }
            set
            {
                this.descField = value;
            }
        }
        
        /// <remarks/>
        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayItemAttribute("category", IsNullable=false)]
        public productsProductCategory[] categories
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
        
        /// <remarks/>
        public productsProductAttributes attributes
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        public string weight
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
        
        /// <remarks/>
        public object PKWiU
        {
            get
            {
                return this.pKWiUField;
            }
            set
            {
                this.pKWiUField = value;
            }
        }
        
        /// <remarks/>
        public string inStock
        {
            get
            {
                return this.inStockField;
            }
            set
            {
                this.inStockField = value;
            }
        }
        
        /// <remarks/>
        public string qty
        {
            get
            {
                return this.qtyField;
            }
            set
            {
                this.qtyField = value;
            }
        }
        
        /// <remarks/>
        public string availability
        {
            get
            {
                return this.availabilityField;
            }
            set
            {
                this.availabilityField = value;
            }
        }
        
        /// <remarks/>
        public string requiredBox
        {
            get
            {
                return this.requiredBoxField;
            }
            set
            {
                this.requiredBoxField = value;
            }
        }
        
        /// <remarks/>
        public decimal quantityPerBox
        {
            get
            {
                return this.quantityPerBoxField;
            }
            set
            {
                this.quantityPerBoxField = value;
            }
        }
        
        /// <remarks/>
        public string priceAfterDiscountNet
        {
            get
            {
                return this.priceAfterDiscountNetField;
            }
            set
            {
                this.priceAfterDiscountNetField = value;
            }
        }
        
        /// <remarks/>
        public decimal vat
        {
            get
            {
                return this.vatField;
            }
            set
            {
                this.vatField = value;
            }
        }
        
        /// <remarks/>
        public string retailPriceGross
        {
            get
            {
                return this.retailPriceGrossField;
            }
            set
            {
                this.retailPriceGrossField = value;
            }
        }
        
        /// <remarks/>
        [XmlArrayItemAttribute("photo", IsNullable=false)]
        public productsProductPhoto[] photos
        {
            get
            {
                return this.photosField;
            }
            set
            {
                this.photosField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string addedDate
        {
            get
            {
                return this.addedDateField;
            }
            set
            {
                this.addedDateField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string lastUpdate
        {
            get
            {
                return this.lastUpdateField;
            }
            set
            {
                this.lastUpdateField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    [DesignerCategoryAttribute("code")]
    public partial class productsProductModel
    {
        
        /// <summary>
        /// Holds the text of the model's name child element; other children of model are ignored.
        /// </summary>
        private string nameField;
        
        /// <remarks/>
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
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    [DesignerCategoryAttribute("code")]
    public partial class productsProductCategory
    {
        
        /// <summary>
        /// id is a ulong attribute, so negative or non-numeric ids make deserialization fail; the
        /// element text goes to Value, and &lt;category id="7"&gt;Bikes&lt;/category&gt; gives id 7
        /// and Value "Bikes".
        /// </summary>
        private ulong idField;
        
        private string valueField;
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public ulong id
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
        
        /// <remarks/>
        [XmlTextAttribute()]
        public string Value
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
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    [DesignerCategoryAttribute("code")]
    public partial class productsProductAttributes
    {
        
        /// <summary>
        /// Reads the attribute child of attributes; with no such child the property stays null, so
        /// name or label must not be read without a null check.
        /// </summary>
        private productsProductAttributesAttribute attributeField;
        
        /// <remarks/>
        public productsProductAttributesAttribute attribute
        {
            get
            {
                return this.attributeField;
            }
            set
            {
                this.attributeField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    [DesignerCategoryAttribute("code")]
    public partial class productsProductAttributesAttribute
    {
        
        /// <summary>
        /// name and label come from child elements, while id and attributeId come from attributes
        /// of the attribute element itself.
        /// </summary>
        private string nameField;
        
        private string labelField;
        
        private int idField;
        
        /// <summary>
        /// attributeId is a uint, so values from 0 to 4294967295 are accepted and a negative number
        /// fails, whereas id next to it is a signed int.
        /// </summary>
        private uint attributeIdField;
        
        /// <remarks/>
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
        
        /// <remarks/>
        public string label
        {
            get
            {
                return this.labelField;
            }
            set
            {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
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
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public uint attributeId
        {
            get
            {
                return this.attributeIdField;
            }
            set
            {
                this.attributeIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true)]
    [DesignerCategoryAttribute("code")]
    public partial class productsProductPhoto
    {
        
        /// <summary>
        /// id is a ushort attribute, so only values 0 to 65535 parse; a photo id of 70000 makes the
        /// whole document fail to deserialize.
        /// </summary>
        private ushort idField;
        
        /// <summary>
        /// main is an int attribute with no range or flag check, so any integer is accepted.
        /// </summary>
        private int mainField;
        
        private string valueField;
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public ushort id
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
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public int main
        {
            get
            {
                return this.mainField;
            }
            set
            {
                this.mainField = value;
            }
        }
        
        /// <remarks/>
        [XmlTextAttribute()]
        public string Value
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
    }
}
