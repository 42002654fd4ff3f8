/*
 * Maps a stock list for `XmlSerializer`. `stocklist` carries a `modified_at` moment and repeated
 * stock entries, each with a `sku`, a quantity as text and optional first and next arrival dates
 * and quantities. Each optional value has a matching Specified flag, which the serializer sets
 * true only when that element is present. A false flag therefore separates an absent value from an
 * empty or default one.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.MOB.StanyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class stocklist {
        /// <summary>
        /// No `DataType` here, so `modified_at` is read as a full xs:dateTime, date and time
        /// together.
        /// </summary>
        private System.DateTime modified_atField;

        private stocklistStock[] stockField;

        public System.DateTime modified_at {
            get {
                return this.modified_atField;
            }
            set {
                this.modified_atField = value;
            }
        }

        /// <summary>
        /// Flattened array: stock elements repeat directly under `stocklist` without a wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("stock")]
        public stocklistStock[] stock {
            get {
                return this.stockField;
            }
            set {
                this.stockField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class stocklistStock {
        private string skuField;

        /// <summary>
        /// `qty` is text, so quantities are neither parsed nor checked here.
        /// </summary>
        private string qtyField;

        private System.DateTime first_arrival_dateField;

        /// <summary>
        /// When `first_arrival_date` is missing this flag stays false and the date holds
        /// `DateTime.MinValue`, so check the flag before using the date.
        /// </summary>
        private bool first_arrival_dateFieldSpecified;

        private string first_arrival_qtyField;

        private bool first_arrival_qtyFieldSpecified;

        private System.DateTime next_arrival_dateField;

        private bool next_arrival_dateFieldSpecified;

        private string next_arrival_qtyField;

        private bool next_arrival_qtyFieldSpecified;

        public string sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }

        public string qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }

        /// <summary>
        /// Read as xs:date, so only the day part is taken.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime first_arrival_date {
            get {
                return this.first_arrival_dateField;
            }
            set {
                this.first_arrival_dateField = value;
            }
        }

        /// <summary>
        /// `XmlIgnore` keeps the flag out of the XML, while the serializer pairs it with
        /// `first_arrival_date` through the Specified suffix. When writing, it emits the date only
        /// while the flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool first_arrival_dateSpecified {
            get {
                return this.first_arrival_dateFieldSpecified;
            }
            set {
                this.first_arrival_dateFieldSpecified = value;
            }
        }

        public string first_arrival_qty {
            get {
                return this.first_arrival_qtyField;
            }
            set {
                this.first_arrival_qtyField = value;
            }
        }

        /// <summary>
        /// The same pattern covers the string `first_arrival_qty`: with the flag false, the
        /// quantity is not written even if it is set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool first_arrival_qtySpecified {
            get {
                return this.first_arrival_qtyFieldSpecified;
            }
            set {
                this.first_arrival_qtyFieldSpecified = value;
            }
        }

        /// <summary>
        /// `next_arrival_date` and `next_arrival_qty` repeat the first-arrival pattern with their
        /// own flags.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime next_arrival_date {
            get {
                return this.next_arrival_dateField;
            }
            set {
                this.next_arrival_dateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool next_arrival_dateSpecified {
            get {
                return this.next_arrival_dateFieldSpecified;
            }
            set {
                this.next_arrival_dateFieldSpecified = value;
            }
        }

        public string next_arrival_qty {
            get {
                return this.next_arrival_qtyField;
            }
            set {
                this.next_arrival_qtyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool next_arrival_qtySpecified {
            get {
                return this.next_arrival_qtyFieldSpecified;
            }
            set {
                this.next_arrival_qtyFieldSpecified = value;
            }
        }
    }
}
