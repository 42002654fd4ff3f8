/*
 * Holds one product row of the availability feed, with codes, size and capacity, stock quantities
 * for several time frames, a delivery date and impx. XmlSerializer fills each property from the
 * child element of the same name. All values are strings, so nothing is parsed or checked while
 * loading. Missing elements come back as null, not as zero.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Nordevik.DostepnoscXML
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class xmlProduct
    {

        /// <summary>
        /// Read as text like every other member, so an id with leading zeros keeps them.
        /// </summary>
        private string idField;

        private string code_shortField;

        private string code_fullField;

        private string sizeField;

        private string capacityField;

        /// <summary>
        /// The quantity fields are strings. A value such as 10 or an empty element both load
        /// without error, and turning them into numbers is left to the code that uses them.
        /// </summary>
        private string quantity_24hField;

        private string quantity_37daysField;

        /// <summary>
        /// Separate text element paired with quantity_37days, loaded as given.
        /// </summary>
        private string quantity_37days_titleField;

        private string quantity_deliveryField;

        /// <summary>
        /// The date is not parsed, so any date format in the feed is accepted and kept exactly as
        /// it appears.
        /// </summary>
        private string delivery_dateField;

        private string impxField;

        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public string code_short
        {
            get
            {
                return this.code_shortField;
            }
            set
            {
                this.code_shortField = value;
            }
        }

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

        public string size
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

        public string capacity
        {
            get
            {
                return this.capacityField;
            }
            set
            {
                this.capacityField = value;
            }
        }

        public string quantity_24h
        {
            get
            {
                return this.quantity_24hField;
            }
            set
            {
                this.quantity_24hField = value;
            }
        }

        public string quantity_37days
        {
            get
            {
                return this.quantity_37daysField;
            }
            set
            {
                this.quantity_37daysField = value;
            }
        }

        public string quantity_37days_title
        {
            get
            {
                return this.quantity_37days_titleField;
            }
            set
            {
                this.quantity_37days_titleField = value;
            }
        }

        public string quantity_delivery
        {
            get
            {
                return this.quantity_deliveryField;
            }
            set
            {
                this.quantity_deliveryField = value;
            }
        }

        public string delivery_date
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

        public string impx
        {
            get
            {
                return this.impxField;
            }
            set
            {
                this.impxField = value;
            }
        }
    }
}
