/*
 * Holds one gtin entry of a DuzyXML33 item: the number, the unit it applies to and a default flag.
 * A class with the same name and attributes exists in the DuzyXML namespace. The two are distinct
 * types, so values must be copied between them field by field.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.ScorpioPolska.DuzyXML33
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [Serializable]
    [DesignerCategory("code")]

    public class exportItemGtinsGtin
    {
        /// <summary>
        /// Kept as a string so leading zeros in the number survive.
        /// </summary>
        private string numberField;

        private string unitField;

        private bool isDefaultField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string number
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isDefault
        {
            get
            {
                return this.isDefaultField;
            }
            set
            {
                this.isDefaultField = value;
            }
        }
    }
}
