/*
 * Root of the Halmar full XML document. Each Item element directly under the root, with no
 * wrapper, becomes one ItemsItem, and the Date and Lang attributes of the root are read alongside
 * them.
 */
namespace ixraLio.objekty.online.Halmar.DuzyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Items
    {
        private ItemsItem[] itemField;
        /// <summary>
        /// Date is parsed as an XML Schema dateTime. A value in another format fails the whole
        /// document, and a missing attribute leaves DateTime.MinValue.
        /// </summary>
        private System.DateTime dateField;
        private string langField;

        [System.Xml.Serialization.XmlElementAttribute("Item")]
        public ItemsItem[] Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime Date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Lang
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
    }
}
