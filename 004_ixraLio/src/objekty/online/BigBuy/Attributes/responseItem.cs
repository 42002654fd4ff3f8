/*
 * Holds one attribute item for XmlSerializer: each public property maps to a child element of the
 * same name, except key, which is read from and written to an XML attribute on the item element.
 * The properties only store and return their backing fields, so an absent element leaves id at 0
 * and the strings at null, while non-numeric id text makes deserialization fail.
 */
namespace ixraLio.objekty.online.BigBuy.Attributes
{
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class responseItem
    {

        private int idField;

        private string attributeGroupField;

        private string nameField;

        private string isoCodeField;

        private string keyField;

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

        public string attributeGroup
        {
            get
            {
                return this.attributeGroupField;
            }
            set
            {
                this.attributeGroupField = value;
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
        /// Because of this attribute, key comes from the item element's own attribute, not from a
        /// child element.
        /// </summary>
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
