/*
 * Carries one description of a DuzyXML33 item entirely in attributes: the id and name of its
 * category, and the text itself.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ScorpioPolska.DuzyXML33
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable]
    [DesignerCategory("code")]

    public class exportItemDescriptionsDescription
    {
        /// <summary>
        /// As a byte, categoryId must be 0 through 255. A missing attribute leaves 0, which cannot
        /// be told apart from a real category 0.
        /// </summary>
        private byte categoryIdField;

        private string categoryNameField;

        /// <summary>
        /// A missing text attribute leaves this null, not an empty string.
        /// </summary>
        private string textField;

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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }
}
