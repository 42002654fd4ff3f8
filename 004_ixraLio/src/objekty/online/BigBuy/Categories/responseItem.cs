/*
 * Holds one category item for XmlSerializer: scalar properties map to same-named child elements,
 * urlImages to repeated elements and key to an XML attribute. The serializer parses only the int
 * members, so the dates stay as the text received, and absent elements leave 0 or null.
 */
namespace ixraLio.objekty.online.BigBuy.Categories
{
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class responseItem
    {

        private int idField;

        private string nameField;

        /// <summary>
        /// parentCategory is parsed as an int; if the element is absent it stays 0, which the code
        /// does not tell apart from a real 0.
        /// </summary>
        private int parentCategoryField;

        private string urlField;

        /// <summary>
        /// Both dates are kept as raw strings, so no date format is checked here.
        /// </summary>
        private string dateUpdField;

        private string dateAddField;

        private string[] urlImagesField;

        private string isoCodeField;

        private int keyField;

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

        public int parentCategory
        {
            get
            {
                return this.parentCategoryField;
            }
            set
            {
                this.parentCategoryField = value;
            }
        }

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

        public string dateUpd
        {
            get
            {
                return this.dateUpdField;
            }
            set
            {
                this.dateUpdField = value;
            }
        }

        public string dateAdd
        {
            get
            {
                return this.dateAddField;
            }
            set
            {
                this.dateAddField = value;
            }
        }

        /// <summary>
        /// With XmlElement on an array, each urlImages element sits directly inside the item with
        /// no wrapper; three such elements give an array of length three, and none gives null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("urlImages")]
        public string[] urlImages
        {
            get
            {
                return this.urlImagesField;
            }
            set
            {
                this.urlImagesField = value;
            }
        }

        public string isoCode
        {
            get
            {
                return this.isoCodeField;
            }
            set
            {
                this.isoCodeField = value;
            }
        }

        /// <summary>
        /// key is an int read from an attribute, so a value like 5 parses while non-numeric text
        /// fails deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }
    }
}
