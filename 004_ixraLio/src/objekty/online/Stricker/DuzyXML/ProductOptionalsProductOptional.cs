/*
 * Holds one optional variant of a product as read from the service's XML. It carries an SKU,
 * optional Size and Capacity, the ColorDesc1/ColorHex1 and ColorDesc2/ColorHex2 pairs, a ColorCode
 * and two image values, all as plain strings. The type is declared in the service namespace, and
 * each property is a plain get/set over its backing field.
 */
namespace ixraLio.objekty.online.Stricker.DuzyXML
{

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.stricker-europe.com/services/v1")]
    public partial class ProductOptionalsProductOptional
    {

        private string skuField;

        private string sizeField;

        private string capacityField;

        private string colorDesc1Field;

        private string colorHex1Field;

        private string colorDesc2Field;

        private string colorHex2Field;

        private string colorCodeField;

        private string optionalImage1Field;

        private string optionalImage2Field;

        /// <summary>
        /// Not nullable, like ColorDesc1, ColorHex1 and ColorCode. A null value leaves the element
        /// out on write instead of writing xsi:nil.
        /// </summary>
        public string Sku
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

        /// <summary>
        /// Nullable: null is written as xsi:nil, and xsi:nil reads back as null rather than as an
        /// empty string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Size
        {
            get
            {
                return this.sizeField;
            }
            set
            {
                this.sizeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Capacity
        {
            get
            {
                return this.capacityField;
            }
            set
            {
                this.capacityField = value;
            }
        }

        public string ColorDesc1
        {
            get
            {
                return this.colorDesc1Field;
            }
            set
            {
                this.colorDesc1Field = value;
            }
        }

        /// <summary>
        /// Stored as the raw element text, with no check on its format.
        /// </summary>
        public string ColorHex1
        {
            get
            {
                return this.colorHex1Field;
            }
            set
            {
                this.colorHex1Field = value;
            }
        }

        /// <summary>
        /// The second colour pair is nullable, unlike the first, so a single-colour variant can
        /// carry xsi:nil here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ColorDesc2
        {
            get
            {
                return this.colorDesc2Field;
            }
            set
            {
                this.colorDesc2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ColorHex2
        {
            get
            {
                return this.colorHex2Field;
            }
            set
            {
                this.colorHex2Field = value;
            }
        }

        public string ColorCode
        {
            get
            {
                return this.colorCodeField;
            }
            set
            {
                this.colorCodeField = value;
            }
        }

        /// <summary>
        /// Both image members are nullable and hold the element text unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string OptionalImage1
        {
            get
            {
                return this.optionalImage1Field;
            }
            set
            {
                this.optionalImage1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string OptionalImage2
        {
            get
            {
                return this.optionalImage2Field;
            }
            set
            {
                this.optionalImage2Field = value;
            }
        }
    }
}
