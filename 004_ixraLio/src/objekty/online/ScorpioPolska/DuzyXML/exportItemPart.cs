/*
 * Holds one group of parts of an item. The categoryId and categoryName attributes label the group,
 * and each item child element directly under it becomes an exportItemPartItem in the list. The
 * shape matches exportItemAttachment and differs only in the list's element type.
 */
using System.Collections.Generic;
namespace ixraLio.objekty.online.ScorpioPolska.DuzyXML
{
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class exportItemPart
    {
        /// <summary>
        /// With no initializer, this is null on a new instance until the serializer or a caller
        /// assigns a list.
        /// </summary>
        private System.Collections.Generic.List<exportItemPartItem> itemField;

        private int categoryIdField;

        private string categoryNameField;

        [System.Xml.Serialization.XmlElement("item")]
        public System.Collections.Generic.List<exportItemPartItem> item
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
        public int categoryId
        {
            get
            {
                return this.categoryIdField;
            }
            set
            {
                this.categoryIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute()]
        public string categoryName
        {
            get
            {
                return this.categoryNameField;
            }
            set
            {
                this.categoryNameField = value;
            }
        }
    }
}
