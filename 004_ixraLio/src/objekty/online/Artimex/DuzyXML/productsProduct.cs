/*
 * Describes one product entry of the large feed for XmlSerializer, holding identifiers, producer
 * and responsible references, stock, prices, tax, a gallery and three descriptions. Every value
 * except the gallery is a string, so deserialization never fails on number or format content, and
 * any conversion is left to the code that reads these properties. Each property maps to a child
 * element of the same name. An element that is absent from the input leaves its property null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Artimex.DuzyXML
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class productsProduct
    {

        /// <summary>
        /// id, symbol and ean are separate identifiers kept as text, so leading zeros in an EAN
        /// survive unchanged.
        /// </summary>
        private string idField;

        private string nameField;

        private string symbolField;

        private string eanField;

        private string producerField;

        /// <summary>
        /// producer, producer_code and producer_id are three separate elements. Names with
        /// underscores match the XML element names exactly, since no XmlElement attribute renames
        /// them.
        /// </summary>
        private string producer_codeField;

        private string producer_idField;

        /// <summary>
        /// Nothing in this class ties responsible_id to the entries in the root's responsibles
        /// section, so matching them is up to the reader.
        /// </summary>
        private string responsible_idField;

        private string categoryField;

        /// <summary>
        /// store is text, so a stock figure such as "12" or "12.5" is read as written. An empty
        /// store element yields an empty string rather than null.
        /// </summary>
        private string storeField;

        /// <summary>
        /// status is free text, and no enumeration restricts its values.
        /// </summary>
        private string statusField;

        private string unitField;

        /// <summary>
        /// weight is unparsed text, so its units and decimal separator are whatever the feed sends.
        /// </summary>
        private string weightField;

        /// <summary>
        /// Both prices stay strings. Parsing "12,50" gives 12.50 under a comma-decimal culture but
        /// 1250 under the invariant culture, so the reader must choose the culture when converting.
        /// </summary>
        private string price_netField;

        private string price_retail_netField;

        /// <summary>
        /// vat is text and may hold a non-numeric value; nothing here checks it.
        /// </summary>
        private string vatField;

        /// <summary>
        /// gallery is the only nested complex element, and it stays null when the product has no
        /// gallery element.
        /// </summary>
        private productsProductGallery galleryField;

        /// <summary>
        /// The three descriptions are read as element text, so escaped markup or content wrapped in
        /// CDATA arrives here as plain string content.
        /// </summary>
        private string desc_shortField;

        private string desc_longField;

        private string desc_safetyField;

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
        public string producer
        {
            get
            {
                return this.producerField;
            }
            set
            {
                this.producerField = value;
            }
        }

        /// <remarks/>
        public string producer_code
        {
            get
            {
                return this.producer_codeField;
            }
            set
            {
                this.producer_codeField = value;
            }
        }

        /// <remarks/>
        public string producer_id
        {
            get
            {
                return this.producer_idField;
            }
            set
            {
                this.producer_idField = value;
            }
        }

        /// <remarks/>
        public string responsible_id
        {
            get
            {
                return this.responsible_idField;
            }
            set
            {
                this.responsible_idField = value;
            }
        }

        /// <remarks/>
        public string category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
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
        public string status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public string weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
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

        /// <remarks/>
        public string vat
        {
            get
            {
                return this.vatField;
            }
            set
            {
                this.vatField = value;
            }
        }

        /// <remarks/>
        public productsProductGallery gallery
        {
            get
            {
                return this.galleryField;
            }
            set
            {
                this.galleryField = value;
            }
        }

        /// <remarks/>
        public string desc_short
        {
            get
            {
                return this.desc_shortField;
            }
            set
            {
                this.desc_shortField = value;
            }
        }

        /// <remarks/>
        public string desc_long
        {
            get
            {
                return this.desc_longField;
            }
            set
            {
                this.desc_longField = value;
            }
        }

        /// <remarks/>
        public string desc_safety
        {
            get
            {
                return this.desc_safetyField;
            }
            set
            {
                this.desc_safetyField = value;
            }
        }
    }
}
