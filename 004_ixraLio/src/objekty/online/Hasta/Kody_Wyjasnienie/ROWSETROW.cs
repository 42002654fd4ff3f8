/*
 * Describes one row of the XML that HastaConnector.PrzetworzKody_Wyjasnienie deserializes, with
 * nine string properties. XmlSerializer binds each property to a child element with an identical
 * name. The properties are plain get/set wrappers over private fields, so the row carries no
 * validation and keeps null for any element a row lacks. It shares the STATUS, UKRYJ, DATA_OD and
 * DATA_DO columns with the Kody row, but the two are separate classes in separate namespaces.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Hasta.Kody_Wyjasnienie
{
    /// <summary>
    /// AnonymousType = true marks the schema type as anonymous, so schema export nests it inside
    /// the element that uses it instead of emitting a named type.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ROWSETROW
    {

        private string iDField;

        private string nAZWAField;

        private string rODZAJField;

        private string sATELITAField;

        private string sTATUSField;

        private string uKRYJField;

        private string dATA_ODField;

        private string dATA_DOField;

        private string sATELITA_IDField;

        public string ID
        {
            get
            {
                return this.iDField;
            }
            set
            {
                this.iDField = value;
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

        public string RODZAJ
        {
            get
            {
                return this.rODZAJField;
            }
            set
            {
                this.rODZAJField = value;
            }
        }

        public string SATELITA
        {
            get
            {
                return this.sATELITAField;
            }
            set
            {
                this.sATELITAField = value;
            }
        }

        public string STATUS
        {
            get
            {
                return this.sTATUSField;
            }
            set
            {
                this.sTATUSField = value;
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

        public string DATA_OD
        {
            get
            {
                return this.dATA_ODField;
            }
            set
            {
                this.dATA_ODField = value;
            }
        }

        public string DATA_DO
        {
            get
            {
                return this.dATA_DOField;
            }
            set
            {
                this.dATA_DOField = value;
            }
        }

        /// <summary>
        /// When a row is written back out, XmlSerializer emits elements in declaration order, so
        /// SATELITA_ID comes last even though it sits apart from SATELITA.
        /// </summary>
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
