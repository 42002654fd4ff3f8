/*
 * Holds one product row of the price feed, read by XmlSerializer from child elements whose names
 * match the properties. Every member is a string, so reading never fails on number or format
 * grounds. A missing element simply leaves null, and any numeric conversion is left to the code
 * that reads these objects.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Nordevik.CenyXML
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class xmlProduct
    {
        /// <summary>
        /// code_short and code_full are element names that also appear in the availability records
        /// and in the full product's baseinfo, so they are the fields these files share.
        /// </summary>
        private string code_shortField;

        private string code_fullField;

        private string brandField;

        /// <summary>
        /// Kept as text, so a value written with a comma, such as 12,50, or with a dot, such as
        /// 12.50, both load unchanged. How the value is parsed later decides which form is valid.
        /// </summary>
        private string priceField;

        /// <summary>
        /// Also a plain string, so an empty element gives an empty string and a missing one gives
        /// null.
        /// </summary>
        private string additional_offerField;

        private string sizeField;

        private string capacityField;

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

        public string brand
        {
            get
            {
                return this.brandField;
            }
            set
            {
                this.brandField = value;
            }
        }

        public string price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        public string additional_offer
        {
            get
            {
                return this.additional_offerField;
            }
            set
            {
                this.additional_offerField = value;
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
    }
}
