/*
 * Maps one category element of a product feed for XmlSerializer, with three numeric attributes
 * plus the element's own text. c1 and c2 are always read and written as bytes. c3 is optional, so
 * its int value travels together with the c3Specified flag.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Mada.XML
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DATAPRODUCTCATEGORY
    {
        /// <summary>
        /// A byte attribute accepts only 0 to 255, so a feed value such as 300 makes
        /// deserialization throw instead of wrapping around.
        /// </summary>
        private byte c1Field;

        private byte c2Field;

        private int c3Field;

        /// <summary>
        /// XmlSerializer sets this to true when the c3 attribute is present. While it is false, c3
        /// is left out on serialization, and after reading it cannot be told apart from a real
        /// zero.
        /// </summary>
        private bool c3FieldSpecified;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte c1
        {
            get
            {
                return this.c1Field;
            }
            set
            {
                this.c1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte c2
        {
            get
            {
                return this.c2Field;
            }
            set
            {
                this.c2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int c3
        {
            get
            {
                return this.c3Field;
            }
            set
            {
                this.c3Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool c3Specified
        {
            get
            {
                return this.c3FieldSpecified;
            }
            set
            {
                this.c3FieldSpecified = value;
            }
        }

        /// <summary>
        /// Text between the element's start and end tags, such as the category label, kept
        /// unparsed.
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
