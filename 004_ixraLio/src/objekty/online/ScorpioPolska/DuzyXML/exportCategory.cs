/*
 * Maps a category element for XmlSerializer. The id, name and type values come from attributes.
 * Child category elements nest recursively into this same class, and item elements fill a list of
 * exportCategoryItem. Both members carry XmlElement rather than XmlArray, so their entries sit
 * directly under the category element with no wrapper element. A tree of any depth is therefore
 * read by recursing through this one type.
 */
using System.Collections.Generic;
namespace ixraLio.objekty.online.ScorpioPolska.DuzyXML
{
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class exportCategory
    {
        /// <summary>
        /// This field has no initializer, so it is null on a newly constructed instance. Code that
        /// adds subcategories to such an instance must assign a list first.
        /// </summary>
        private System.Collections.Generic.List<exportCategory> categoryField;

        private System.Collections.Generic.List<exportCategoryItem> itemField;

        private string idField;

        private string nameField;

        private string typeField;

        [System.Xml.Serialization.XmlElement("category")]
        public System.Collections.Generic.List<exportCategory> category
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

        [System.Xml.Serialization.XmlElement("item")]
        public System.Collections.Generic.List<exportCategoryItem> item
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

        [System.Xml.Serialization.XmlAttribute()]
        public string id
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

        [System.Xml.Serialization.XmlAttribute()]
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

        [System.Xml.Serialization.XmlAttribute()]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
    }
}
