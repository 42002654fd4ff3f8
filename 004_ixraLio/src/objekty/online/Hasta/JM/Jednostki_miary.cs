/*
 * XmlSerializer shape for a unit file. The root ROWSET, in no namespace, holds repeated ROW
 * elements, and each ROW carries nine text child elements named like the properties. The Towary
 * file also uses a ROWSET root and the two root classes differ only by namespace. The type handed
 * to the serializer therefore decides which row shape gets filled.
 */
using System;
using System.Data.SqlClient;
using ixraLio.objekty.online.Hasta.JM;

namespace ixraLio.objekty.online.Hasta.JM
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.SerializableAttribute()]
   [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class ROWSET
    {
        /// <summary>
        /// Every ROW directly under the root becomes one entry, in document order. With no ROW
        /// element the array stays null, not empty, so a loop over it must check for null first.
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
        /// The private backing fields carry no attributes. XmlSerializer ignores them and binds
        /// only the public properties, by name.
        /// </summary>
        private string kODCYF_MAGField;

        private string kODCYFField;

        private string kODField;

        private string jmField;

        private string oPAField;

        private string pODSTAWOWAField;

        private string dOMYSLNEField;

        private string mIN_LOGField;

        private string uKRYJField;

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public string JM
        {
            // Every value stays a string. An empty element such as <JM/> gives "", a missing one
            // leaves null, and nothing is parsed here.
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
        public string OPA
        {
            get
            {
                return this.oPAField;
            }
            set
            {
                this.oPAField = value;
            }
        }

        /// <remarks/>
        public string PODSTAWOWA
        {
            get
            {
                return this.pODSTAWOWAField;
            }
            set
            {
                this.pODSTAWOWAField = value;
            }
        }

        /// <remarks/>
        public string DOMYSLNE
        {
            get
            {
                return this.dOMYSLNEField;
            }
            set
            {
                this.dOMYSLNEField = value;
            }
        }

        /// <remarks/>
        public string MIN_LOG
        {
            get
            {
                return this.mIN_LOGField;
            }
            set
            {
                this.mIN_LOGField = value;
            }
        }

        /// <remarks/>
        public string UKRYJ
        {
            // Element names are matched case-sensitively, so <ukryj> would not fill UKRYJ. Child
            // elements with no matching property are skipped without error.
            get
            {
                return this.uKRYJField;
            }
            set
            {
                this.uKRYJField = value;
            }
        }
    }

}
