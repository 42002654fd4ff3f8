/*
 * Maps one row of the XML read by HastaConnector.PrzetworzKody onto ten string properties, one per
 * child element of the same name. XmlSerializer fills them through the public setters, and the
 * private fields only back them. No value is converted, so every column, CENA, DATA_OD and DATA_DO
 * included, arrives as raw text. Any parsing, culture handling or range check falls to the code
 * that reads the list.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Hasta.Kody
{
    /// <summary>
    /// XmlSerializer needs a public parameterless constructor, which the compiler supplies here
    /// because none is declared. Serializable additionally allows runtime serialization of the row.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ROWSETROW
    {

        private string lIKO_IDField;

        private string kODField;

        private string nUMER_STRONYField;

        private string mODULField;

        private string lpField;

        private string cENAField;

        private string sTATUSField;

        private string uKRYJField;

        private string dATA_ODField;

        private string dATA_DOField;

        public string LIKO_ID
        {
            get
            {
                return this.lIKO_IDField;
            }
            set
            {
                this.lIKO_IDField = value;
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

        public string NUMER_STRONY
        {
            get
            {
                return this.nUMER_STRONYField;
            }
            set
            {
                this.nUMER_STRONYField = value;
            }
        }

        public string MODUL
        {
            get
            {
                return this.mODULField;
            }
            set
            {
                this.mODULField = value;
            }
        }

        /// <summary>
        /// Binds to an element named LP, not lp, because the XML name comes from the property and
        /// not from the lowercase backing field.
        /// </summary>
        public string LP
        {
            get
            {
                return this.lpField;
            }
            set
            {
                this.lpField = value;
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

        /// <summary>
        /// Being strings, DATA_OD and DATA_DO sort and compare as text, and a caller that needs any
        /// other ordering must parse them itself.
        /// </summary>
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
    }
}
