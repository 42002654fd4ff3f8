/*
 * Represents one attachment group inside an item's attachments section. The categoryId and
 * categoryName attributes label the group, and each item child directly under it becomes one
 * exportItemAttachmentsAttachmentItem in the array.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ScorpioPolska.DuzyXML33
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable]
    [DesignerCategory("code")]

    public class exportItemAttachmentsAttachment
    {
        private exportItemAttachmentsAttachmentItem[] itemField;

        /// <summary>
        /// This is a byte, whereas exportItemAttachment uses an int, so only ids 0 through 255 load
        /// here. A larger id stops Deserialize with an exception.
        /// </summary>
        private byte categoryIdField;

        private string categoryNameField;

        [System.Xml.Serialization.XmlElementAttribute("item")]
        public exportItemAttachmentsAttachmentItem[] item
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
