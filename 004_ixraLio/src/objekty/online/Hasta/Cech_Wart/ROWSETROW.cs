/*
 * Holds one row of XML data for XmlSerializer. Each public read/write string property binds to a
 * child element with the same case-sensitive name, and HastaConnector.PrzetworzCechyWartosci
 * returns a list of these rows. Values stay raw text, so an absent element leaves its property
 * null and nothing is parsed or checked.
 */
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Hasta.Cech_Wart
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ROWSETROW
    {

        private string kODField;

        private string cECH_IDField;

        private string wARTOSCField;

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

        public string CECH_ID
        {
            get
            {
                return this.cECH_IDField;
            }
            set
            {
                this.cECH_IDField = value;
            }
        }

        public string WARTOSC
        {
            get
            {
                return this.wARTOSCField;
            }
            set
            {
                this.wARTOSCField = value;
            }
        }
    }
}
