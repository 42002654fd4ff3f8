/*
 * Describes one product entry of the small feed for XmlSerializer: identifiers, stock and two net
 * prices, with none of the large feed's descriptive fields. All values stay strings, and missing
 * elements leave their properties null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Artimex.MalyXML
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProduct
    {

        private string idField;

        /// <summary>
        /// variant_id is a separate element next to id, and this class does not enforce uniqueness
        /// of either value, alone or together.
        /// </summary>
        private string variant_idField;

        /// <summary>
        /// symbol and ean use the same element names as in the large feed's product class, so a
        /// reader can match entries between the two feeds by either value.
        /// </summary>
        private string symbolField;

        private string eanField;

        /// <summary>
        /// store and both prices are unparsed text, so any numeric conversion must pick a culture
        /// for the decimal separator.
        /// </summary>
        private string storeField;

        private string price_netField;

        private string price_retail_netField;

        /// <remarks/>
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

        /// <remarks/>
        public string variant_id
        {
            get
            {
                return this.variant_idField;
            }
            set
            {
                this.variant_idField = value;
            }
        }

        /// <remarks/>
        public string symbol
        {
            get
            {
                return this.symbolField;
            }
            set
            {
                this.symbolField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public string store
        {
            get
            {
                return this.storeField;
            }
            set
            {
                this.storeField = value;
            }
        }

        /// <remarks/>
        public string price_net
        {
            get
            {
                return this.price_netField;
            }
            set
            {
                this.price_netField = value;
            }
        }

        /// <remarks/>
        public string price_retail_net
        {
            get
            {
                return this.price_retail_netField;
            }
            set
            {
                this.price_retail_netField = value;
            }
        }
    }
}
