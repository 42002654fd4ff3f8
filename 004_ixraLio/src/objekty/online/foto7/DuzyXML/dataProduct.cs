/*
 * Maps one product element of the Foto7 feed for XmlSerializer; Foto7Connector collects these
 * records from the data root. Most values stay strings. ilosc and availability are parsed during
 * deserialization, so bad text in either makes reading the feed fail.
 */
namespace ixraLio.objekty.online.Foto7.DuzyXML
{
    /// <summary>
    /// Child element names must match the property names exactly, so case counts, as in
    /// cenaKatalogowa and ZDJECIE.
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class dataProduct
    {
        private string nameField;

        private string descriptionField;

        /// <summary>
        /// ilosc is a byte: whole numbers from 0 to 255 load, while 300 or a negative count stops
        /// deserialization. An absent element gives 0.
        /// </summary>
        private byte iloscField;

        /// <summary>
        /// availability accepts only xs:boolean text, that is true, false, 1 or 0. Words like yes
        /// fail, and an absent element gives false.
        /// </summary>
        private bool availabilityField;

        /// <summary>
        /// The three prices are kept as raw text, so separators and currency marks reach the caller
        /// unparsed.
        /// </summary>
        private string cenaKatalogowaField;

        private string cenaSugerowanaField;

        private string cenaZakupuField;

        /// <summary>
        /// Holding barcode as a string keeps any leading zeros intact.
        /// </summary>
        private string barcodeField;

        private string categoryField;

        private string brandField;

        private string extended_descriptionField;

        /// <summary>
        /// ZDJECIE is stored as written, and nothing here checks its form.
        /// </summary>
        private string zDJECIEField;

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

        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        public byte ilosc
        {
            get
            {
                return this.iloscField;
            }
            set
            {
                this.iloscField = value;
            }
        }

        public bool availability
        {
            get
            {
                return this.availabilityField;
            }
            set
            {
                this.availabilityField = value;
            }
        }

        public string cenaKatalogowa
        {
            get
            {
                return this.cenaKatalogowaField;
            }
            set
            {
                this.cenaKatalogowaField = value;
            }
        }

        public string cenaSugerowana
        {
            get
            {
                return this.cenaSugerowanaField;
            }
            set
            {
                this.cenaSugerowanaField = value;
            }
        }

        public string cenaZakupu
        {
            get
            {
                return this.cenaZakupuField;
            }
            set
            {
                this.cenaZakupuField = value;
            }
        }

        public string barcode
        {
            get
            {
                return this.barcodeField;
            }
            set
            {
                this.barcodeField = value;
            }
        }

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

        public string extended_description
        {
            get
            {
                return this.extended_descriptionField;
            }
            set
            {
                this.extended_descriptionField = value;
            }
        }

        public string ZDJECIE
        {
            get
            {
                return this.zDJECIEField;
            }
            set
            {
                this.zDJECIEField = value;
            }
        }
    }
}
