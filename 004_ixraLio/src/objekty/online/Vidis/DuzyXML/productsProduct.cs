/*
 * Holds one product entry for XmlSerializer: text child elements, two arrays of nested entries,
 * one member typed as object, and one value read from an attribute rather than a child element.
 * Each property only passes through to its private field, so no checks or conversions happen
 * beyond what XmlSerializer does while reading.
 */
namespace ixraLio.objekty.online.Vidis.DuzyXML
{
    /// <summary>
    /// AnonymousType marks the type as defined inline inside its parent element, so its own XML
    /// type name plays no part in the mapping.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProduct
    {

        private string codeField;

        private string eanField;

        private string categoryField;

        private string manufacturerField;

        private string nameField;

        private string shortdescField;

        private string descriptionField;

        private productsProductFile[] photoField;

        private productsProductProperty[] attributesField;

        private object filesField;

        private string code1Field;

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

        public string category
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

        public string manufacturer
        {
            get
            {
                return this.manufacturerField;
            }
            set
            {
                this.manufacturerField = value;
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

        public string shortdesc
        {
            get
            {
                return this.shortdescField;
            }
            set
            {
                this.shortdescField = value;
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

        /// <summary>
        /// photo is read as a wrapper element named photo whose file children each become one array
        /// item. An empty wrapper gives an empty array, while a missing one leaves the property
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("file", IsNullable = false)]
        public productsProductFile[] photo
        {
            get
            {
                return this.photoField;
            }
            set
            {
                this.photoField = value;
            }
        }

        /// <summary>
        /// Same wrapper layout as photo: an attributes element holding property children, one array
        /// item per child.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("property", IsNullable = false)]
        public productsProductProperty[] attributes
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
        /// Typed as object, so no structure for the files element is declared here.
        /// </summary>
        public object files
        {
            get
            {
                return this.filesField;
            }
            set
            {
                this.filesField = value;
            }
        }

        /// <summary>
        /// Maps the code attribute on the product element itself, while the code property above
        /// maps a code child element, so both can be filled independently from one entry.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("code")]
        public string code1
        {
            get
            {
                return this.code1Field;
            }
            set
            {
                this.code1Field = value;
            }
        }
    }
}
