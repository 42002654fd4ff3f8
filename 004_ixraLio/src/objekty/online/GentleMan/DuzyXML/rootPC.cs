/*
 * Maps one combination of a product, that is, one c element inside a product's combinations
 * wrapper. A combination carries its own identifiers, price block, default flag text, weight
 * change, quantity and name suffix. It also has two nested lists: images, built from img children,
 * and attributes, built from children named a. Every member is read from a child element, because
 * none uses XmlAttribute.
 */
namespace ixraLio.objekty.online.GentleMan.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class rootPC
    {

        /// <summary>
        /// Stored as a ushort, so IDs above 65535 make deserialization throw.
        /// </summary>
        private ushort id_product_attributeField;

        private string referenceField;

        private string ean13Field;

        /// <summary>
        /// As in rootP.upc, the value is left as an untyped object rather than converted to text.
        /// </summary>
        private object upcField;

        private rootPCPrice priceField;

        /// <summary>
        /// Kept as raw text, so no boolean parsing happens here. Callers compare the string
        /// themselves.
        /// </summary>
        private string defaultField;

        /// <summary>
        /// The weight impact is a decimal, so negative values such as "-0.250" parse. The product's
        /// weight is read separately through rootP.weight.
        /// </summary>
        private decimal weight_impactField;

        /// <summary>
        /// The quantity is a ushort, so it takes 0 to 65535 only. A negative quantity such as "-1"
        /// makes the whole file fail to deserialize, whereas rootP.stock is a decimal and would
        /// accept it.
        /// </summary>
        private ushort quantityField;

        private string subnameField;

        private rootPCImg[] imagesField;

        private rootPCA[] attributesField;

        public ushort id_product_attribute
        {
            get
            {
                return this.id_product_attributeField;
            }
            set
            {
                this.id_product_attributeField = value;
            }
        }

        public string reference
        {
            get
            {
                return this.referenceField;
            }
            set
            {
                this.referenceField = value;
            }
        }

        public string ean13
        {
            get
            {
                return this.ean13Field;
            }
            set
            {
                this.ean13Field = value;
            }
        }

        public object upc
        {
            get
            {
                return this.upcField;
            }
            set
            {
                this.upcField = value;
            }
        }

        public rootPCPrice price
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

        /// <summary>
        /// The @ prefix lets the C# keyword default serve as the property name. The XML element
        /// that is read is still named default.
        /// </summary>
        public string @default
        {
            get
            {
                return this.defaultField;
            }
            set
            {
                this.defaultField = value;
            }
        }

        public decimal weight_impact
        {
            get
            {
                return this.weight_impactField;
            }
            set
            {
                this.weight_impactField = value;
            }
        }

        public ushort quantity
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

        public string subname
        {
            get
            {
                return this.subnameField;
            }
            set
            {
                this.subnameField = value;
            }
        }

        /// <summary>
        /// The images wrapper yields one rootPCImg for each img child.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("img", IsNullable = false)]
        public rootPCImg[] images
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
        /// The attributes wrapper yields one rootPCA for each child named a.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("a", IsNullable = false)]
        public rootPCA[] attributes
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
