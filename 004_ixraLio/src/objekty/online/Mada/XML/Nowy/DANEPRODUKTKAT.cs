/*
 * Maps one KAT item of a product's KATEGORIE list. Its three numeric attributes and its text
 * content are read by XmlSerializer. k1 is limited to a byte and k2 to an int. k3 is optional and
 * is tracked by k3Specified.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Mada.XML.Nowy
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DANEPRODUKTKAT
    {
        /// <summary>
        /// A byte attribute, so only 0 to 255 read successfully, and anything larger fails the
        /// document.
        /// </summary>
        private byte k1Field;

        private int k2Field;

        private int k3Field;

        /// <summary>
        /// Set by XmlSerializer when a k3 attribute is present. While it is false, k3 is omitted on
        /// output, and a read value of 0 means the attribute was absent.
        /// </summary>
        private bool k3FieldSpecified;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte k1
        {
            get
            {
                return this.k1Field;
            }
            set
            {
                this.k1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int k2
        {
            get
            {
                return this.k2Field;
            }
            set
            {
                this.k2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int k3
        {
            get
            {
                return this.k3Field;
            }
            set
            {
                this.k3Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool k3Specified
        {
            get
            {
                return this.k3FieldSpecified;
            }
            set
            {
                this.k3FieldSpecified = value;
            }
        }

        /// <summary>
        /// Text inside the KAT element, kept as a raw string.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
