/*
 * Binds one Item of the MalyXML feed, which carries identity, stock and delivery data but no
 * descriptions, prices or images. ean, code, name and stock are read as text. delivery_date is
 * parsed as a date and paired with a Specified flag, so a missing date can be told apart from a
 * default value. DELIVERY_CONFIRMED and withdrawn are passed through as strings.
 */
namespace ixraLio.objekty.online.Halmar.MalyXML
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ItemsItem
    {

        private string eanField;

        private string ean_GTINField;

        private bool ean_GTINFieldSpecified;

        private string codeField;

        private string nameField;

        /// <summary>
        /// stock is text, so values that are not numbers are accepted and must be parsed by the
        /// caller.
        /// </summary>
        private string stockField;

        private System.DateTime delivery_dateField;

        private bool delivery_dateFieldSpecified;

        private string dELIVERY_CONFIRMEDField;

        private string withdrawnField;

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

        public string ean_GTIN
        {
            get
            {
                return this.ean_GTINField;
            }
            set
            {
                this.ean_GTINField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ean_GTINSpecified
        {
            get
            {
                return this.ean_GTINFieldSpecified;
            }
            set
            {
                this.ean_GTINFieldSpecified = value;
            }
        }

        public string code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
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
        /// DataType "date" expects an xs:date in yyyy-MM-dd form with no time part. Any other form
        /// aborts deserialization of the file.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime delivery_date
        {
            get
            {
                return this.delivery_dateField;
            }
            set
            {
                this.delivery_dateField = value;
            }
        }

        /// <summary>
        /// Set to true by the reader when delivery_date was present. When it is false,
        /// delivery_date holds DateTime.MinValue and should not be used.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delivery_dateSpecified
        {
            get
            {
                return this.delivery_dateFieldSpecified;
            }
            set
            {
                this.delivery_dateFieldSpecified = value;
            }
        }

        /// <summary>
        /// The element name is matched case-sensitively, so only an uppercase DELIVERY_CONFIRMED
        /// element fills this property.
        /// </summary>
        public string DELIVERY_CONFIRMED
        {
            get
            {
                return this.dELIVERY_CONFIRMEDField;
            }
            set
            {
                this.dELIVERY_CONFIRMEDField = value;
            }
        }

        public string withdrawn
        {
            get
            {
                return this.withdrawnField;
            }
            set
            {
                this.withdrawnField = value;
            }
        }
    }
}
