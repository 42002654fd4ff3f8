/*
 * Binds one pack inside a product's package list. packNum is kept as text, length, width, height
 * and weight are decimals, and ean is a string. A missing dimension leaves 0, and a value written
 * with a comma separator aborts deserialization.
 */
namespace ixraLio.objekty.online.Halmar.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ItemsItemPack
    {
        private string packNumField;
        /// <summary>
        /// The dimensions and weight carry no unit in the type; they hold whatever numbers the feed
        /// supplies.
        /// </summary>
        private decimal lengthField;
        private decimal widthField;
        private decimal heightField;
        private decimal weightField;
        private string eanField;

        public string packNum
        {
            get
            {
                return this.packNumField;
            }
            set
            {
                this.packNumField = value;
            }
        }

        public decimal length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        public decimal width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }

        public decimal height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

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
        /// DataType "integer" maps the schema's xs:integer onto a string property, so the digits
        /// are kept as text rather than converted to a number.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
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
    }
}
