/*
 * Describes one size of a colour model. amount, ean, pattern and pattern_img_id come from
 * attributes of the SIZE element, and the size label comes from its text. ean and pattern are
 * strings and stay null when their attribute is missing. Among the numeric attributes only
 * pattern_img_id is optional, and it is tracked through its Specified flag.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Mada.XML
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DATAPRODUCTMODELSIZE
    {
        /// <summary>
        /// A missing amount attribute leaves 0, which looks the same as a real zero, and text that
        /// is not an integer makes the whole deserialization fail.
        /// </summary>
        private int amountField;

        private string eanField;

        private string patternField;

        private int pattern_img_idField;

        /// <summary>
        /// Becomes true only when pattern_img_id was in the input. Code that builds an object for
        /// output must set it too, or the id is not written.
        /// </summary>
        private bool pattern_img_idFieldSpecified;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ean
        {
            get
            {
                return this.eanField;
            }
            set
            {
                this.eanField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string pattern
        {
            get
            {
                return this.patternField;
            }
            set
            {
                this.patternField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int pattern_img_id
        {
            get
            {
                return this.pattern_img_idField;
            }
            set
            {
                this.pattern_img_idField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pattern_img_idSpecified
        {
            get
            {
                return this.pattern_img_idFieldSpecified;
            }
            set
            {
                this.pattern_img_idFieldSpecified = value;
            }
        }

        /// <summary>
        /// Raw text content of the SIZE element, for example the size label. It is not trimmed or
        /// parsed.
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
