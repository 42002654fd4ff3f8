/*
 * Receives one XmlSerializer row from the data that HastaConnector.PrzetworzEAN reads. KOD, KRESKI
 * and KRESKI_OPAK each bind to a child element with exactly that name, so renaming a property
 * breaks the binding. All three are kept as strings, and a missing element leaves its property
 * null.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Hasta.EAN
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ROWSETROW
    {

        private string kODField;

        private string kRESKIField;

        private string kRESKI_OPAKField;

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

        public string KRESKI
        {
            get
            {
                return this.kRESKIField;
            }
            set
            {
                this.kRESKIField = value;
            }
        }

        public string KRESKI_OPAK
        {
            get
            {
                return this.kRESKI_OPAKField;
            }
            set
            {
                this.kRESKI_OPAKField = value;
            }
        }
    }
}
