/*
 * Defines the classes that XmlSerializer maps onto a catalog document: a root element with a date
 * attribute and three wrapped lists of categories, producers and products. Element names come from
 * the property names, and each list is written as one wrapper element holding a child per item.
 * Numbers are read by XmlConvert into fixed-width unsigned types, so a value out of range or with
 * a minus sign makes the whole deserialization fail. A missing element leaves its default of zero
 * or null.
 */
namespace ixraLio.objekty.online.Cooling.DuzyXML
{
    #pragma warning disable 1591

    using System.Xml.Serialization;
    
    /// <remarks/>
    /// klasa zawiriaca podsaatwe pola i definicje dla pliku eksportowanego i importowanego do XML
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.SerializableAttribute()]
    public class catalog {

        /// <summary>
        /// Filled from a categories element holding category children. It is null, not empty, when
        /// the wrapper element is absent.
        /// </summary>
        private catalogCategory[] categoriesField;

        /// <summary>
        /// Producers are wrapped the same way: a producers element with one producer child per
        /// entry.
        /// </summary>
        private catalogProducer[] producersField;

        /// <summary>
        /// Products use a products wrapper with product children, and each child becomes one
        /// catalogProduct.
        /// </summary>
        private catalogProduct[] productsField;

        /// <summary>
        /// Kept as the raw text of the root element's date attribute. It is not parsed or checked
        /// here, so callers must parse it themselves.
        /// </summary>
        private string dateField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable=false)]
        public catalogCategory[] categories {
            get {
                // Returns the stored array itself, with no copy, so changes to its items show up
                // in this catalog.
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("producer", IsNullable=false)]
        public catalogProducer[] producers {
            get {
                return this.producersField;
            }
            set {
                this.producersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("product", IsNullable=false)]
        public catalogProduct[] products {
            get {
                return this.productsField;
            }
            set {
                this.productsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class catalogCategory {
        
        /// <summary>
        /// ushort allows 0 to 65535. An id outside that range, or with a minus sign, stops the
        /// whole catalog from loading, not just this category.
        /// </summary>
        private ushort idField;
        
        private string nameField;
        
        /// <summary>
        /// parent_id has the same range. When the element is missing it reads as 0, which cannot be
        /// told apart from an explicit 0.
        /// </summary>
        private ushort parent_idField;
        
        /// <summary>
        /// date_added stays the exact string from the file.
        /// </summary>
        private string date_addedField;
        
        /// <remarks/>
        public ushort id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public ushort parent_id {
            get {
                return this.parent_idField;
            }
            set {
                this.parent_idField = value;
            }
        }
        
        /// <remarks/>
        public string date_added {
            get {
                return this.date_addedField;
            }
            set {
                this.date_addedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class catalogProducer {
        
        /// <summary>
        /// Producer ids are bytes from 0 to 255, so a producer id of 256 makes deserialization
        /// throw.
        /// </summary>
        private byte idField;
        
        /// <summary>
        /// An empty name element gives an empty string, while a missing one leaves null.
        /// </summary>
        private string nameField;

        /// <summary>
        /// link is a plain string, and its contents are neither checked nor parsed.
        /// </summary>
        private string linkField;

        private string date_addedField;
        
        /// <remarks/>
        public byte id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public string link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
            }
        }

        /// <remarks/>
        public string date_added {
            get {
                return this.date_addedField;
            }
            set {
                this.date_addedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class catalogProduct {

        /// <summary>
        /// A uint id takes 0 to 4294967295, so a negative id fails to load.
        /// </summary>
        private uint idField;
        
        private string modelField;
        
        private string producer_codeField;

        /// <summary>
        /// bar_code and producer_code are strings, so leading zeros in codes are kept as written.
        /// </summary>
        private string bar_codeField;

        private string nameField;
        
        /// <summary>
        /// price and suggested_retail_price are read by XmlConvert with a dot as the decimal
        /// separator in every culture. For example, "19.99" gives 19.99, while "19,99" makes
        /// loading fail.
        /// </summary>
        private decimal priceField;
        
        private decimal suggested_retail_priceField;
        
        /// <summary>
        /// tax, status and sale are bytes, so each accepts only whole numbers from 0 to 255; "23.0"
        /// or "-1" makes loading fail.
        /// </summary>
        private byte taxField;
        
        /// <summary>
        /// category is a ushort, the same range as catalogCategory.id.
        /// </summary>
        private ushort categoryField;
        
        /// <summary>
        /// producer is a byte, the same range as catalogProducer.id.
        /// </summary>
        private byte producerField;
        
        private byte statusField;
        
        /// <summary>
        /// quantity is a ushort, so stock above 65535 or below zero makes deserialization throw
        /// rather than being clamped.
        /// </summary>
        private ushort quantityField;
        
        /// <summary>
        /// date_available, date_added and last_modified stay raw strings. An empty element gives an
        /// empty string, and no date format is enforced.
        /// </summary>
        private string date_availableField;

        /// <summary>
        /// guarantee is kept as text, not as a number.
        /// </summary>
        private string guaranteeField;

        /// <summary>
        /// weight is a decimal read the same dot-separated way as price.
        /// </summary>
        private decimal weightField;
        
        private byte saleField;
        
        private string date_addedField;

        private string last_modifiedField;

        private string linkField;
        
        private string producers_linkField;
        
        /// <summary>
        /// image holds a single string, while further pictures go to additional_images.
        /// </summary>
        private string imageField;
        
        /// <summary>
        /// Read from an additional_images wrapper with one image child per picture. With no
        /// wrapper, it stays null.
        /// </summary>
        private string[] additional_imagesField;
        
        /// <summary>
        /// description gets the element text unescaped, so "&amp;amp;" in the file becomes "&amp;",
        /// and CDATA content comes back as plain text.
        /// </summary>
        private string descriptionField;

        /// <remarks/>
        public uint id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        /// <remarks/>
        public string producer_code {
            get {
                return this.producer_codeField;
            }
            set {
                this.producer_codeField = value;
            }
        }

        /// <remarks/>
        public string bar_code
        {
            get
            {
                return this.bar_codeField;
            }
            set
            {
                this.bar_codeField = value;
            }
        }

        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public decimal suggested_retail_price {
            get {
                return this.suggested_retail_priceField;
            }
            set {
                this.suggested_retail_priceField = value;
            }
        }
        
        /// <remarks/>
        public byte tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        /// <remarks/>
        public ushort category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        public byte producer {
            get {
                return this.producerField;
            }
            set {
                this.producerField = value;
            }
        }
        
        /// <remarks/>
        public byte status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public ushort quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        public string date_available {
            get {
                return this.date_availableField;
            }
            set {
                this.date_availableField = value;
            }
        }

        /// <remarks/>
        public string guarantee {
            get {
                return this.guaranteeField;
            }
            set {
                this.guaranteeField = value;
            }
        }

        /// <remarks/>
        public decimal weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        public byte sale {
            get {
                return this.saleField;
            }
            set {
                this.saleField = value;
            }
        }
        
        /// <remarks/>
        public string date_added {
            get {
                return this.date_addedField;
            }
            set {
                this.date_addedField = value;
            }
        }

        /// <remarks/>
        public string last_modified {
            get {
                return this.last_modifiedField;
            }
            set {
                this.last_modifiedField = value;
            }
        }

        /// <remarks/>
        public string link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
            }
        }

        /// <remarks/>
        public string producers_link {
            get {
                return this.producers_linkField;
            }
            set {
                this.producers_linkField = value;
            }
        }

        /// <remarks/>
        public string image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("image", IsNullable=false)]
        public string[] additional_images {
            // Returns the stored array itself, so edits made through it change this product.
            get {
                return this.additional_imagesField;
            }
            set {
                this.additional_imagesField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                // The setter stores the value as given. Null is allowed, and the element is then
                // left out when writing.
                this.descriptionField = value;
            }
        }
    }
}
