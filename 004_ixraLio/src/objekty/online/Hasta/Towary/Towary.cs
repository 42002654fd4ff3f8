/*
 * XmlSerializer shape for a product file. The root ROWSET, in no namespace, holds repeated ROW
 * elements, each with thirty-four text child elements named like the properties. Reading fills
 * only the elements whose names match a property exactly; anything else is skipped without error.
 * For example, a unit file read into this type still gives rows with KOD, JM and UKRYJ filled and
 * every other property null. No exception is raised in that case.
 */
using System;
using System.Data.SqlClient;
using ixraLio.objekty.online.Hasta.Towary;

namespace ixraLio.objekty.online.Hasta.Towary
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class ROWSET
    {

        /// <summary>
        /// Each ROW element directly under the root becomes one array entry, in document order. ROW
        /// elements nested deeper are not collected, and a file with no ROW at all leaves the array
        /// null.
        /// </summary>
        private ROWSETROW[] rOWField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ROW")]
        public ROWSETROW[] ROW
        {
            get
            {
                return this.rOWField;
            }
            set
            {
                this.rOWField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ROWSETROW
    {

        /// <summary>
        /// XmlSerializer ignores this private backing field. It reads and writes through the public
        /// KOD property below, using the element name KOD.
        /// </summary>
        private string kODField;

        private string mARKAField;

        private string lICENCJAField;

        private string nR_REF_DOSTAWCYField;

        private string gWARANCJA_MField;

        /// <summary>
        /// This has the same element name as KATE_ID in the Kategorie row type, but nothing here
        /// links a product row to a category row. Both values are plain text.
        /// </summary>
        private string kATE_IDField;

        private string sERIAField;

        private string kOLEKCJAField;

        private string dLUGA_NAZWAField;

        /// <summary>
        /// The three GABARYTY fields are separate strings. Text such as "12,5" is stored unchanged,
        /// with no separator or unit handling here.
        /// </summary>
        private string gABARYTY_DLUField;

        private string gABARYTY_SZERField;

        private string gABARYTY_WYSField;

        private string eKOLOGICZNYField;

        private string tOWARField;

        private string pKWIUField;

        private string jmField;

        private string gRUPAField;

        private string vATField;

        private string oPAKField;

        /// <summary>
        /// The four numbered JM/OPA pairs map to the elements JM1 to JM4 and OPA1 to OPA4. A JM5
        /// element in the file has no property and is skipped, so at most four numbered pairs are
        /// kept.
        /// </summary>
        private string jM1Field;

        private string oPA1Field;

        private string jM2Field;

        private string oPA2Field;

        private string jM3Field;

        private string oPA3Field;

        private string jM4Field;

        private string oPA4Field;

        private string gRAMYField;

        private string zESTAW_LISTA_IDField;

        private string pOPULARNOSCField;

        private string uKRYJField;

        private string dOSTAWCAField;

        private string jEST_ZDJECIEField;

        private string jEST_OPISField;

        /// <remarks/>
        public string KOD
        {
            // An empty <KOD/> gives "", while a ROW without KOD leaves null. Code that treats
            // these two alike must check for both.
            get
            {
                return this.kODField;
            }
            set
            {
                this.kODField = value;
            }
        }

        /// <remarks/>
        public string MARKA
        {
            get
            {
                return this.mARKAField;
            }
            set
            {
                this.mARKAField = value;
            }
        }

        /// <remarks/>
        public string LICENCJA
        {
            get
            {
                return this.lICENCJAField;
            }
            set
            {
                this.lICENCJAField = value;
            }
        }

        /// <remarks/>
        public string NR_REF_DOSTAWCY
        {
            get
            {
                return this.nR_REF_DOSTAWCYField;
            }
            set
            {
                this.nR_REF_DOSTAWCYField = value;
            }
        }

        /// <remarks/>
        public string GWARANCJA_M
        {
            // Element names are case-sensitive. A <gwarancja_m> element would not fill this
            // property and would be skipped as unknown.
            get
            {
                return this.gWARANCJA_MField;
            }
            set
            {
                this.gWARANCJA_MField = value;
            }
        }

        /// <remarks/>
        public string KATE_ID
        {
            get
            {
                return this.kATE_IDField;
            }
            set
            {
                this.kATE_IDField = value;
            }
        }

        /// <remarks/>
        public string SERIA
        {
            get
            {
                return this.sERIAField;
            }
            set
            {
                this.sERIAField = value;
            }
        }

        /// <remarks/>
        public string KOLEKCJA
        {
            get
            {
                return this.kOLEKCJAField;
            }
            set
            {
                this.kOLEKCJAField = value;
            }
        }

        /// <remarks/>
        public string DLUGA_NAZWA
        {
            get
            {
                return this.dLUGA_NAZWAField;
            }
            set
            {
                this.dLUGA_NAZWAField = value;
            }
        }

        /// <remarks/>
        public string GABARYTY_DLU
        {
            get
            {
                return this.gABARYTY_DLUField;
            }
            set
            {
                this.gABARYTY_DLUField = value;
            }
        }

        /// <remarks/>
        public string GABARYTY_SZER
        {
            get
            {
                return this.gABARYTY_SZERField;
            }
            set
            {
                this.gABARYTY_SZERField = value;
            }
        }

        /// <remarks/>
        public string GABARYTY_WYS
        {
            get
            {
                return this.gABARYTY_WYSField;
            }
            set
            {
                this.gABARYTY_WYSField = value;
            }
        }

        /// <remarks/>
        public string EKOLOGICZNY
        {
            get
            {
                return this.eKOLOGICZNYField;
            }
            set
            {
                this.eKOLOGICZNYField = value;
            }
        }

        /// <remarks/>
        public string TOWAR
        {
            get
            {
                return this.tOWARField;
            }
            set
            {
                this.tOWARField = value;
            }
        }

        /// <remarks/>
        public string PKWIU
        {
            get
            {
                return this.pKWIUField;
            }
            set
            {
                this.pKWIUField = value;
            }
        }

        /// <remarks/>
        public string JM
        {
            // This JM is a different member from JM in the JM namespace's row type. The classes
            // share no code or state, only the element name.
            get
            {
                return this.jmField;
            }
            set
            {
                this.jmField = value;
            }
        }

        /// <remarks/>
        public string GRUPA
        {
            get
            {
                return this.gRUPAField;
            }
            set
            {
                this.gRUPAField = value;
            }
        }

        /// <remarks/>
        public string VAT
        {
            // The setter does no range or format check. Any string, including null, is stored as
            // given.
            get
            {
                return this.vATField;
            }
            set
            {
                this.vATField = value;
            }
        }

        /// <remarks/>
        public string OPAK
        {
            get
            {
                return this.oPAKField;
            }
            set
            {
                this.oPAKField = value;
            }
        }

        /// <remarks/>
        public string JM1
        {
            get
            {
                return this.jM1Field;
            }
            set
            {
                this.jM1Field = value;
            }
        }

        /// <remarks/>
        public string OPA1
        {
            get
            {
                return this.oPA1Field;
            }
            set
            {
                this.oPA1Field = value;
            }
        }

        /// <remarks/>
        public string JM2
        {
            get
            {
                return this.jM2Field;
            }
            set
            {
                this.jM2Field = value;
            }
        }

        /// <remarks/>
        public string OPA2
        {
            get
            {
                return this.oPA2Field;
            }
            set
            {
                this.oPA2Field = value;
            }
        }

        /// <remarks/>
        public string JM3
        {
            get
            {
                return this.jM3Field;
            }
            set
            {
                this.jM3Field = value;
            }
        }

        /// <remarks/>
        public string OPA3
        {
            get
            {
                return this.oPA3Field;
            }
            set
            {
                this.oPA3Field = value;
            }
        }

        /// <remarks/>
        public string JM4
        {
            get
            {
                return this.jM4Field;
            }
            set
            {
                this.jM4Field = value;
            }
        }

        /// <remarks/>
        public string OPA4
        {
            get
            {
                return this.oPA4Field;
            }
            set
            {
                this.oPA4Field = value;
            }
        }

        /// <remarks/>
        public string GRAMY
        {
            // If one ROW repeats an element, the serializer fills this property from the first
            // occurrence and treats the later ones as unknown nodes.
            get
            {
                return this.gRAMYField;
            }
            set
            {
                this.gRAMYField = value;
            }
        }

        /// <remarks/>
        public string ZESTAW_LISTA_ID
        {
            get
            {
                return this.zESTAW_LISTA_IDField;
            }
            set
            {
                this.zESTAW_LISTA_IDField = value;
            }
        }

        /// <remarks/>
        public string POPULARNOSC
        {
            get
            {
                return this.pOPULARNOSCField;
            }
            set
            {
                this.pOPULARNOSCField = value;
            }
        }

        /// <remarks/>
        public string UKRYJ
        {
            // Whitespace inside the element text is kept as read. So " 1 " and "1" are different
            // values in any later string comparison.
            get
            {
                return this.uKRYJField;
            }
            set
            {
                this.uKRYJField = value;
            }
        }

        /// <remarks/>
        public string DOSTAWCA
        {
            get
            {
                return this.dOSTAWCAField;
            }
            set
            {
                this.dOSTAWCAField = value;
            }
        }

        /// <remarks/>
        public string JEST_ZDJECIE
        {
            // Nothing here turns this value into a bool. Whatever text the element holds is what
            // the property returns.
            get
            {
                return this.jEST_ZDJECIEField;
            }
            set
            {
                this.jEST_ZDJECIEField = value;
            }
        }

        /// <remarks/>
        public string JEST_OPIS
        {
            get
            {
                return this.jEST_OPISField;
            }
            set
            {
                // When writing, a property left null is omitted instead of being written as an
                // empty element. A round trip therefore keeps absent and empty values apart.
                this.jEST_OPISField = value;
            }
        }
    }

}
