/*
 * Holds one product element of the larger MaxComp2 export feed as read by XmlSerializer. No
 * property carries an attribute mapping, so each one maps to a child element with the property's
 * name, and the accessors only store into private backing fields. The numeric properties id,
 * quantity, price and sizeFee are parsed from element text, so text that does not fit their type
 * makes the whole read fail. Images and attributes are wrapped lists whose items are image and
 * group elements.
 */
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.MaxComp2.DuzyXML
{
    /// <summary>
    /// AnonymousType marks this as the inline type of the product element rather than a named
    /// schema type.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class exportProduct
    {

        private int idField;

        private string pnField;

        private string eanField;

        private string nameField;

        private exportProductCategory categoryField;

        private string producerField;

        private decimal quantityField;

        /// <summary>
        /// Decimals are parsed in invariant format, so 12.50 reads while 12,50 fails.
        /// </summary>
        private decimal priceField;

        /// <summary>
        /// A byte holds only 0 to 255, so a sizeFee of 256 or 1.5 cannot be read into it.
        /// </summary>
        private byte sizeFeeField;

        private string warehouseField;

        private exportProductImage[] imagesField;

        private exportProductDescription descriptionField;

        private exportProductGroup[] attributesField;

        /// <summary>
        /// id is an int, so an id element such as 12a or 3000000000 cannot be read.
        /// </summary>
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

        public string pn
        {
            get
            {
                return this.pnField;
            }
            set
            {
                this.pnField = value;
            }
        }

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

        public exportProductCategory category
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

        public decimal price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        public byte sizeFee
        {
            get
            {
                return this.sizeFeeField;
            }
            set
            {
                this.sizeFeeField = value;
            }
        }

        public string warehouse
        {
            get
            {
                return this.warehouseField;
            }
            set
            {
                this.warehouseField = value;
            }
        }

        /// <summary>
        /// Expects an images wrapper element with image children. When the wrapper is absent the
        /// array stays null rather than empty, so check for null before iterating.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("image", IsNullable = false)]
        public exportProductImage[] images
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

        public exportProductDescription description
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

        /// <summary>
        /// The same wrapper rule applies to attributes with group children: the array is null, not
        /// empty, when the element is missing.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("group", IsNullable = false)]
        public exportProductGroup[] attributes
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
    }
}
