/*
 * Maps one product element for XmlSerializer, with child element names taken from the property
 * names. Codes, dates, links and the description stay text, while prices and weight are
 * dot-decimal values. tax, category, producer, status, quantity and sale are signed ints. A
 * missing element leaves its default of zero or null, and a value that is not a whole number
 * within int range makes deserialization fail.
 */
namespace ixraLio.objekty.online.Cooling.DuzyXMLNew
{
    #pragma warning disable 1591

    using System.Xml.Serialization;
    
    
    /// <remarks/>
    ///klasa obsługujaca produkt importowany i eksportowany do XML 
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class catalogProduct {

        /// <summary>
        /// id is unsigned, so a negative id fails to load even though the int fields below accept
        /// negatives.
        /// </summary>
        private uint idField;
        
        private string modelField;
        
        /// <summary>
        /// producer_code is free text with no format check.
        /// </summary>
        private string producer_codeField;

        /// <summary>
        /// bar_code is text, so leading zeros and non-digit characters are kept exactly.
        /// </summary>
        private string bar_codeField;

        private string nameField;
        
        /// <summary>
        /// price is read by XmlConvert with "." as the decimal separator in every culture. For
        /// example, "49.90" gives 49.90, while "49,90" throws.
        /// </summary>
        private decimal priceField;
        
        private decimal suggested_retail_priceField;
        
        /// <summary>
        /// tax is an int, so values such as 23, or even -1, load, while a fraction like "23.5"
        /// throws.
        /// </summary>
        private int taxField;
        
        /// <summary>
        /// category and producer are ints, so identifiers up to 2147483647 fit, and a missing
        /// element reads as 0.
        /// </summary>
        private int categoryField;
        
        private int producerField;
        
        private int statusField;
        
        /// <summary>
        /// quantity accepts negative numbers, so a stock of -5 loads as -5 and callers must handle
        /// that case.
        /// </summary>
        private int quantityField;
        
        /// <summary>
        /// date_available stays the exact text: an empty element gives an empty string and a
        /// missing one gives null.
        /// </summary>
        private string date_availableField;
        
        private string guaranteeField;
        
        /// <summary>
        /// weight uses the same dot-decimal format as price.
        /// </summary>
        private decimal weightField;
        
        /// <summary>
        /// sale is 0 when the element is missing, which cannot be told apart from an explicit 0.
        /// </summary>
        private int saleField;
        
        private string date_addedField;
        
        /// <summary>
        /// last_modified is kept as text and is not parsed here.
        /// </summary>
        private string last_modifiedField;

        private string linkField;
        
        private string producers_linkField;
        
        private string imageField;
        
        /// <summary>
        /// Read from an additional_images wrapper holding image children, one string per child.
        /// Without the wrapper, it stays null.
        /// </summary>
        private string[] additional_imagesField;
        
        /// <summary>
        /// description keeps the unescaped element text, so "&amp;amp;" in the file becomes
        /// "&amp;".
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
        public string bar_code {
            get {
                return this.bar_codeField;
            }
            set {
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
        public int tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        /// <remarks/>
        public int category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        public int producer {
            get {
                return this.producerField;
            }
            set {
                this.producerField = value;
            }
        }
        
        /// <remarks/>
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public int quantity {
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
        public int sale {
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
            get {
                // Returns the stored array itself, so edits made through it change this product.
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
                // Null is stored as is, and the description element is then omitted when writing.
                this.descriptionField = value;
            }
        }
    }
}
