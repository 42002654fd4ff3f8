/*
 * Describes one gallery image of an item by its url and size attributes. It has the same two
 * attributes as the DuzyXML exportItemImage but is a separate type in another namespace.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ScorpioPolska.DuzyXML33
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable]
    [DesignerCategory("code")]

    public class exportItemGalleryImage
    {
        private string urlField;

        /// <summary>
        /// As a uint, a negative or non-numeric size makes Deserialize fail.
        /// </summary>
        private uint sizeField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint size
        {
            get
            {
                return this.sizeField;
            }
            set
            {
                this.sizeField = value;
            }
        }
    }
}
