/*
 * Holds one item from an availability feed: an unsigned number, an index and an availability text.
 * XmlSerializer binds each child element to the property with the identical name.
 */
using System;

namespace ixraLio.objekty.online.Powerbike.DostepnoscXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class itemsItem
    {

        /// <summary>
        /// Number is a uint, so a negative, empty or non-numeric element makes deserialization fail
        /// with InvalidOperationException.
        /// </summary>
        private uint numberField;

        private string indexField;

        /// <summary>
        /// Availability is kept as raw text, and callers interpret its value.
        /// </summary>
        private string availabilityField;

        public uint Number
        {
            get
            {
                return this.numberField;
            }
            set
            {
                this.numberField = value;
            }
        }

        public string Index
        {
            get
            {
                return this.indexField;
            }
            set
            {
                this.indexField = value;
            }
        }

        public string Availability
        {
            get
            {
                return this.availabilityField;
            }
            set
            {
                this.availabilityField = value;
            }
        }
    }
}
