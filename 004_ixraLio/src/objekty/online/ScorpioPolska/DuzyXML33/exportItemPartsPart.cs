/*
 * Represents one part group within an item's parts section. The categoryId and categoryName
 * attributes label the group, and the item children directly below it become an array of
 * exportItemPartsPartItem.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ScorpioPolska.DuzyXML33
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable]
    [DesignerCategory("code")]

    public class exportItemPartsPart
    {
        /// <summary>
        /// This is an array, unlike the List used by the DuzyXML part group, so adding a part means
        /// allocating a new, longer array.
        /// </summary>
        private exportItemPartsPartItem[] itemField;

        /// <summary>
        /// As a byte, any id above 255 makes Deserialize throw.
        /// </summary>
        private byte categoryIdField;

        private string categoryNameField;

        [System.Xml.Serialization.XmlElementAttribute("item")]
        public exportItemPartsPartItem[] item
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
        public byte categoryId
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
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
