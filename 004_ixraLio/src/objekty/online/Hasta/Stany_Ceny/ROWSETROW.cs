/*
 * Holds one row of the data that HastaConnector.PrzetworzStanyCeny reads: twelve string properties
 * that XmlSerializer fills from child elements named exactly like them. Every value, STAN and the
 * three CENA_ columns included, stays as the text found in the XML, with null for any element
 * absent from a row. No type is enforced here, so malformed values only surface where consumers
 * convert them.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Hasta.Stany_Ceny
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ROWSETROW
    {

        /// <summary>
        /// Nothing here enforces uniqueness, so duplicate KOD values, or duplicate LOKALIZACJA and
        /// KOD pairs, pass into the list unchanged.
        /// </summary>
        private string lOKALIZACJAField;

        private string kODField;

        private string sTANField;

        private string cENA_HURTField;

        private string bEZOPUField;

        private string uKRYJField;

        private string cENA_KATALOGOWAField;

        private string sLEDZENIE_MAGField;

        private string cENA_PROMOCYJNAField;

        private string wAZNA_ODField;

        private string wAZNA_DOField;

        private string dOSTEPNOSCField;

        public string LOKALIZACJA
        {
            get
            {
                return this.lOKALIZACJAField;
            }
            set
            {
                this.lOKALIZACJAField = value;
            }
        }

        public string KOD
        {
            get
            {
                return this.kODField;
            }
            set
            {
                this.kODField = value;
            }
        }

        /// <summary>
        /// An empty STAN element deserializes to an empty string and a missing one to null. Neither
        /// becomes zero.
        /// </summary>
        public string STAN
        {
            get
            {
                return this.sTANField;
            }
            set
            {
                this.sTANField = value;
            }
        }

        public string CENA_HURT
        {
            get
            {
                return this.cENA_HURTField;
            }
            set
            {
                this.cENA_HURTField = value;
            }
        }

        public string BEZOPU
        {
            get
            {
                return this.bEZOPUField;
            }
            set
            {
                this.bEZOPUField = value;
            }
        }

        public string UKRYJ
        {
            get
            {
                return this.uKRYJField;
            }
            set
            {
                this.uKRYJField = value;
            }
        }

        /// <summary>
        /// CENA_KATALOGOWA, CENA_PROMOCYJNA and CENA_HURT are independent strings, and the class
        /// never compares them with each other.
        /// </summary>
        public string CENA_KATALOGOWA
        {
            get
            {
                return this.cENA_KATALOGOWAField;
            }
            set
            {
                this.cENA_KATALOGOWAField = value;
            }
        }

        public string SLEDZENIE_MAG
        {
            get
            {
                return this.sLEDZENIE_MAGField;
            }
            set
            {
                this.sLEDZENIE_MAGField = value;
            }
        }

        public string CENA_PROMOCYJNA
        {
            get
            {
                return this.cENA_PROMOCYJNAField;
            }
            set
            {
                this.cENA_PROMOCYJNAField = value;
            }
        }

        /// <summary>
        /// WAZNA_OD and WAZNA_DO are stored unparsed, so no relation between the two is checked
        /// here.
        /// </summary>
        public string WAZNA_OD
        {
            get
            {
                return this.wAZNA_ODField;
            }
            set
            {
                this.wAZNA_ODField = value;
            }
        }

        public string WAZNA_DO
        {
            get
            {
                return this.wAZNA_DOField;
            }
            set
            {
                this.wAZNA_DOField = value;
            }
        }

        public string DOSTEPNOSC
        {
            get
            {
                return this.dOSTEPNOSCField;
            }
            set
            {
                this.dOSTEPNOSCField = value;
            }
        }
    }
}
