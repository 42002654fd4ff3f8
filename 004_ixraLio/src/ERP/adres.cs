/*
 * Holds one address record as a plain property bag for XmlSerializer, writing every property as a
 * child element whose name carries the "dka_" prefix. Nothing here validates or converts values;
 * each property reads and writes its backing field unchanged.
 */
namespace ixraLio.ERP
{
    public class adres
    {
        private long id;
        /// <summary>
        /// All string fields start as empty strings rather than null, so a new object serializes
        /// each of them as an empty element, such as an empty dka_Ulica, instead of leaving it out;
        /// only assigning null drops one of these elements.
        /// </summary>
        private string dokument = string.Empty;
        private string ulica = string.Empty;
        private string kod = string.Empty;
        private string miasto = string.Empty;
        private string nazwa = string.Empty;
        private string nip = string.Empty;
        private string typ = string.Empty;
        private string numer = string.Empty;
        private string lokal = string.Empty;
        private string kraj = string.Empty;
        private string telefon = string.Empty;

        /// <summary>
        /// Id is a long with no default, so it is always written, as 0 when never set.
        /// </summary>
        [System.Xml.Serialization.XmlElement("dka_Id")]
        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        [System.Xml.Serialization.XmlElement("dka_Dokument")]
        public string Dokument
        {
            get { return dokument; }
            set { dokument = value; }
        }
        [System.Xml.Serialization.XmlElement("dka_Ulica")]
        public string Ulica
        {
            get { return ulica; }
            set { ulica = value; }
        }
        [System.Xml.Serialization.XmlElement("dka_Kod")]
        public string Kod
        {
            get { return kod; }
            set { kod = value; }
        }

        [System.Xml.Serialization.XmlElement("dka_Miasto")]
        public string Miasto
        {
            get { return miasto; }
            set { miasto = value; }
        }
        [System.Xml.Serialization.XmlElement("dka_Nazwa")]
        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }

        /// <summary>
        /// The element name keeps NIP upper-case, as dka_NIP, and a reader must match it exactly
        /// because XML names are case-sensitive.
        /// </summary>
        [System.Xml.Serialization.XmlElement("dka_NIP")]
        public string NIP
        {
            get { return nip; }
            set { nip = value; }
        }

        [System.Xml.Serialization.XmlElement("dka_Typ")]
        public string Typ
        {
            get { return typ; }
            set { typ = value; }
        }
        [System.Xml.Serialization.XmlElement("dka_Numer")]
        public string Numer
        {
            get { return numer; }
            set { numer = value; }
        }

        [System.Xml.Serialization.XmlElement("dka_Lokal")]
        public string Lokal
        {
            get { return lokal; }
            set { lokal = value; }
        }

        [System.Xml.Serialization.XmlElement("dka_Kraj")]
        public string Kraj
        {
            get { return kraj; }
            set { kraj = value; }
        }

        [System.Xml.Serialization.XmlElement("dka_Telefon")]
        public string Telefon
        {
            get { return telefon; }
            set { telefon = value; }
        }
    }
}
