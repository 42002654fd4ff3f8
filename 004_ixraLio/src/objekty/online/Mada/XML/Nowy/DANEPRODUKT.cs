/*
 * Carries one PRODUKT of the newer feed as XmlSerializer sees it. Text, prices, producer and VAT
 * are plain child elements. KATEGORIE, PODOBNE, MODELE and ZDJECIA are wrapper elements. p_id is
 * an attribute of the product element itself. Numeric members are typed, so their text is parsed
 * while reading, and one malformed value stops the whole deserialization. POPRZEDNIA_CENA and
 * FLAGA are optional and each pairs with a Specified flag, while the other value members fall back
 * to zero when missing.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Mada.XML.Nowy
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DANEPRODUKT
    {
        private string zMIANAField;

        private string nAZWAField;

        private string oPISField;

        /// <summary>
        /// Read as an int, so PRODUCENT text that is not an integer fails deserialization, and a
        /// missing element leaves 0.
        /// </summary>
        private int pRODUCENTField;

        /// <summary>
        /// XmlSerializer parses decimals in the culture-independent XML format: 12.50 reads as
        /// 12.50, while 12,50 throws regardless of the machine's regional settings.
        /// </summary>
        private decimal cENAField;

        private decimal pOPRZEDNIA_CENAField;

        /// <summary>
        /// True only when a POPRZEDNIA_CENA element was present. When it is false, the decimal
        /// stays 0 and is not written back out.
        /// </summary>
        private bool pOPRZEDNIA_CENAFieldSpecified;

        private byte fLAGAField;

        /// <summary>
        /// Marks whether FLAGA appeared, because 0 is a valid byte value and cannot by itself
        /// signal absence.
        /// </summary>
        private bool fLAGAFieldSpecified;

        /// <summary>
        /// A byte, so a VAT value above 255 or with a fraction, such as 23.5, makes deserialization
        /// fail.
        /// </summary>
        private byte vATField;

        private DANEPRODUKTKAT[] kATEGORIEField;

        /// <summary>
        /// Each POD child under PODOBNE is parsed as an int. For example, two POD elements holding
        /// 15 and 42 give an array of length 2 with those values.
        /// </summary>
        private int[] pODOBNEField;

        private DANEPRODUKTMODEL[] mODELEField;

        /// <summary>
        /// Each FOTO child under ZDJECIA becomes one string entry, in document order.
        /// </summary>
        private string[] zDJECIAField;

        /// <summary>
        /// Taken from an attribute on the PRODUKT element rather than from a child element. Without
        /// it the value is 0.
        /// </summary>
        private int p_idField;

        public string ZMIANA
        {
            get
            {
                return this.zMIANAField;
            }
            set
            {
                this.zMIANAField = value;
            }
        }

        public string NAZWA
        {
            get
            {
                return this.nAZWAField;
            }
            set
            {
                this.nAZWAField = value;
            }
        }

        public string OPIS
        {
            get
            {
                return this.oPISField;
            }
            set
            {
                this.oPISField = value;
            }
        }

        public int PRODUCENT
        {
            get
            {
                return this.pRODUCENTField;
            }
            set
            {
                this.pRODUCENTField = value;
            }
        }

        public decimal CENA
        {
            get
            {
                return this.cENAField;
            }
            set
            {
                this.cENAField = value;
            }
        }

        public decimal POPRZEDNIA_CENA
        {
            get
            {
                return this.pOPRZEDNIA_CENAField;
            }
            set
            {
                this.pOPRZEDNIA_CENAField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool POPRZEDNIA_CENASpecified
        {
            get
            {
                return this.pOPRZEDNIA_CENAFieldSpecified;
            }
            set
            {
                this.pOPRZEDNIA_CENAFieldSpecified = value;
            }
        }

        public byte FLAGA
        {
            get
            {
                return this.fLAGAField;
            }
            set
            {
                this.fLAGAField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FLAGASpecified
        {
            get
            {
                return this.fLAGAFieldSpecified;
            }
            set
            {
                this.fLAGAFieldSpecified = value;
            }
        }

        public byte VAT
        {
            get
            {
                return this.vATField;
            }
            set
            {
                this.vATField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("KAT", IsNullable = false)]
        public DANEPRODUKTKAT[] KATEGORIE
        {
            get
            {
                return this.kATEGORIEField;
            }
            set
            {
                this.kATEGORIEField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("POD", IsNullable = false)]
        public int[] PODOBNE
        {
            get
            {
                return this.pODOBNEField;
            }
            set
            {
                this.pODOBNEField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("MODEL", IsNullable = false)]
        public DANEPRODUKTMODEL[] MODELE
        {
            get
            {
                return this.mODELEField;
            }
            set
            {
                this.mODELEField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("FOTO", IsNullable = false)]
        public string[] ZDJECIA
        {
            get
            {
                return this.zDJECIAField;
            }
            set
            {
                this.zDJECIAField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int p_id
        {
            get
            {
                return this.p_idField;
            }
            set
            {
                this.p_idField = value;
            }
        }
    }
}
