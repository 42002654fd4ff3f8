/*
 * Root of the DuzyXML offers document as XmlSerializer maps it: an optional title element, any
 * number of item elements directly under the root, and an integer version attribute.
 */
namespace ixraLio.objekty.online.ActivESHOP.DuzyXML
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true), XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class offers
    {

        private string titleField;

        private offersItem[] itemField;

        private int versionField;

        public string title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        /// <summary>
        /// XmlElement puts each item directly under offers with no wrapper element, so repeated
        /// item tags fill this array in document order.
        /// </summary>
        [XmlElementAttribute("item")]
        public offersItem[] item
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

        /// <summary>
        /// Read from an attribute on the root element; a missing version leaves 0, while a
        /// non-integer value makes deserialization fail.
        /// </summary>
        [XmlAttributeAttribute()]
        public int version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }
    }


}
