/*
 * Carries one row of the XML that HastaConnector.PrzetworzUpusty turns into a list. It has eleven
 * string properties, each filled by XmlSerializer from the child element of the same name. UPUST,
 * CENA, WAZNA_OD and WAZNA_DO are kept as raw text, so any arithmetic or ordering over them
 * depends on the caller's own conversion. Absent elements leave their properties null.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Hasta.Upusty
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ROWSETROW
    {

        /// <summary>
        /// KODCYF_MAG and KODCYF are separate columns, and nothing in the class links or compares
        /// them.
        /// </summary>
        private string kODCYF_MAGField;

        private string kODCYFField;

        private string nGKField;

        private string nAZWAField;

        private string uPUSTField;

        private string cENAField;

        private string dEFINICJA_OSTATECZNAField;

        private string wAZNA_ODField;

        private string wAZNA_DOField;

        private string kLIENT_IDField;

        private string sATELITA_IDField;

        public string KODCYF_MAG
        {
            get
            {
                return this.kODCYF_MAGField;
            }
            set
            {
                this.kODCYF_MAGField = value;
            }
        }

        public string KODCYF
        {
            get
            {
                return this.kODCYFField;
            }
            set
            {
                this.kODCYFField = value;
            }
        }

        public string NGK
        {
            get
            {
                return this.nGKField;
            }
            set
            {
                this.nGKField = value;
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

        /// <summary>
        /// UPUST and CENA are both carried on every row, and neither is computed from the other
        /// here.
        /// </summary>
        public string UPUST
        {
            get
            {
                return this.uPUSTField;
            }
            set
            {
                this.uPUSTField = value;
            }
        }

        public string CENA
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

        /// <summary>
        /// DEFINICJA_OSTATECZNA is a string like the rest, so any test of its value compares text,
        /// including case and whitespace.
        /// </summary>
        public string DEFINICJA_OSTATECZNA
        {
            get
            {
                return this.dEFINICJA_OSTATECZNAField;
            }
            set
            {
                this.dEFINICJA_OSTATECZNAField = value;
            }
        }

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

        /// <summary>
        /// KLIENT_ID and SATELITA_ID can each be null when their element is absent, which any join
        /// on these keys has to handle.
        /// </summary>
        public string KLIENT_ID
        {
            get
            {
                return this.kLIENT_IDField;
            }
            set
            {
                this.kLIENT_IDField = value;
            }
        }

        public string SATELITA_ID
        {
            get
            {
                return this.sATELITA_IDField;
            }
            set
            {
                this.sATELITA_IDField = value;
            }
        }
    }
}
