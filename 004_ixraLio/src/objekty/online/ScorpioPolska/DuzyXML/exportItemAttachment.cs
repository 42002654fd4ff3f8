/*
 * Holds one attachment group of an item in the DuzyXML shape. The categoryId and categoryName
 * attributes label the group, and each repeated item child element becomes one
 * exportItemAttachmentItem in the list.
 */
using System.Collections.Generic;

namespace ixraLio.objekty.online.ScorpioPolska.DuzyXML
{
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class exportItemAttachment
    {

        private System.Collections.Generic.List<exportItemAttachmentItem> itemField;

        private int categoryIdField;

        private string categoryNameField;

        [System.Xml.Serialization.XmlElement("item")]
        public System.Collections.Generic.List<exportItemAttachmentItem> item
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
        /// The value is parsed as an int, so a non-numeric or out-of-range categoryId attribute
        /// makes Deserialize throw. A missing attribute leaves 0.
        /// </summary>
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
