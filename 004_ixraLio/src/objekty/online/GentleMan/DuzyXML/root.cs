/*
 * Maps the root element of an XML product feed for XmlSerializer. The feed holds a products
 * wrapper of p elements, a languages block, a categories wrapper of c elements, and two attributes
 * on the root element itself. GentleManConnector deserializes a whole file into this type, then
 * reads either products or categories from it.
 */
namespace ixraLio.objekty.online.GentleMan.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class root
    {

        private rootP[] productsField;

        private rootLanguages languagesField;

        private rootC[] categoriesField;

        private decimal sxfversionField;

        private string gendateField;

        /// <summary>
        /// XmlArrayItem makes products a wrapper element in which each child named p becomes one
        /// rootP. Without this attribute the serializer would expect children named rootP, and the
        /// p items would be ignored.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("p", IsNullable = false)]
        public rootP[] products
        {
            get
            {
                return this.productsField;
            }
            set
            {
                this.productsField = value;
            }
        }

        public rootLanguages languages
        {
            get
            {
                return this.languagesField;
            }
            set
            {
                this.languagesField = value;
            }
        }

        /// <summary>
        /// The categories wrapper uses the same mapping: each child named c becomes one rootC.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("c", IsNullable = false)]
        public rootC[] categories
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

        /// <summary>
        /// Read from an attribute of the root element and parsed as an invariant-culture decimal. A
        /// value such as "1.0" parses, but a non-numeric value makes the whole deserialization
        /// throw.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal sxfversion
        {
            get
            {
                return this.sxfversionField;
            }
            set
            {
                this.sxfversionField = value;
            }
        }

        /// <summary>
        /// Kept as the raw attribute text. No date parsing happens, so any format is accepted.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string gendate
        {
            get
            {
                return this.gendateField;
            }
            set
            {
                this.gendateField = value;
            }
        }
    }
}
