/*
 * Holds one variation item for XmlSerializer: an unsigned id, a flat run of attributes elements
 * mapped to responseItemAttributes, and a string key read from an attribute of the item element.
 */
namespace ixraLio.objekty.online.BigBuy.Variations
{
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class responseItem
    {

        /// <summary>
        /// Because id is a uint, negative text fails deserialization.
        /// </summary>
        private uint idField;

        private responseItemAttributes[] attributesField;

        private string keyField;

        public uint id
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

        /// <summary>
        /// Attributes repeat directly under the item with no wrapper element; an item with none
        /// leaves this array null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("attributes")]
        public responseItemAttributes[] attributes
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key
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
