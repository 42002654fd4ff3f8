/*
 * Describes one product of the stock-level feed for XmlSerializer: an item code, a single stock
 * value kept as text, and a list of dated stock entries. Each entry holds a whole-number quantity
 * as its element text plus optional date attributes. Each date has a companion Specified flag that
 * records whether the attribute was present. PrzetworzStany in the connector returns lists of
 * these products.
 */
using System;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.EasyGifts.StanyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class xmlProduct
    {

        private string code_fullField;

        private string stockField;

        private xmlProductStock[] stocksField;

        public string code_full
        {
            get
            {
                return this.code_fullField;
            }
            set
            {
                this.code_fullField = value;
            }
        }

        public string stock
        {
            get
            {
                return this.stockField;
            }
            set
            {
                this.stockField = value;
            }
        }

        /// <summary>
        /// Reads a stocks wrapper element whose children are stock elements, one xmlProductStock
        /// each; when the wrapper is absent the array stays null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("stock", IsNullable = false)]
        public xmlProductStock[] stocks
        {
            get
            {
                return this.stocksField;
            }
            set
            {
                this.stocksField = value;
            }
        }
    }

    /// <summary>
    /// Without the Specified flags, a missing date could not be told apart from DateTime.MinValue,
    /// which is where every date field starts.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class xmlProductStock
    {

        private System.DateTime date_fromField;

        /// <summary>
        /// XmlSerializer sets this to true only when the date_from attribute is present; when it is
        /// false, serialization leaves the attribute out.
        /// </summary>
        private bool date_fromFieldSpecified;

        private System.DateTime date_toField;

        private bool date_toFieldSpecified;

        private System.DateTime dateField;

        private bool dateFieldSpecified;

        private uint valueField;

        /// <summary>
        /// DataType date maps to xs:date, so only the day is read and written and any time of day
        /// is dropped.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime date_from
        {
            get
            {
                return this.date_fromField;
            }
            set
            {
                this.date_fromField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool date_fromSpecified
        {
            get
            {
                return this.date_fromFieldSpecified;
            }
            set
            {
                this.date_fromFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime date_to
        {
            get
            {
                return this.date_toField;
            }
            set
            {
                this.date_toField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool date_toSpecified
        {
            get
            {
                return this.date_toFieldSpecified;
            }
            set
            {
                this.date_toFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateSpecified
        {
            get
            {
                return this.dateFieldSpecified;
            }
            set
            {
                this.dateFieldSpecified = value;
            }
        }

        /// <summary>
        /// The element text must be a non-negative integer that fits in uint. A stock element with
        /// text 15 gives Value 15, and all three Specified flags stay false. Text such as -3 or 2.5
        /// makes deserialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public uint Value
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
