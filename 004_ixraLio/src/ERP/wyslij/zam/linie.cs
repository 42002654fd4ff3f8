/*
 * Describes one order line as flat XML attributes for XmlSerializer. Apart from DokId, every
 * value, including Ilosc, the Cena fields and the VatProcent fields, is held as text, so nothing
 * here parses, rounds or checks them, and the XML carries exactly the strings assigned.
 */
using System;

namespace ixraLio.ERP.wyslij.zam
{
    [Serializable]
    public class linie
    {
        private int dokId;
        /// <summary>
        /// String fields have no default, so any left null are omitted from the element instead of
        /// appearing empty.
        /// </summary>
        private string indeks;
        private string pole8;
        private string nazwa;
        private string ilosc;
        private string jm;
        private string cenaZakupu;
        private string cenaNetto;
        private string cenaBrutto;
        private string wartoscNetto;
        private string vatProcent;
        /// <summary>
        /// VatProcent and VatProcent2 are separate attributes, and nothing here keeps them in step.
        /// </summary>
        private string vatProcent2;
        private string rabat;

        /// <summary>
        /// DokId is written under the attribute name Dokument and, being an int, appears as 0 when
        /// never set.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Dokument")]
        public int DokId
        {
            get { return dokId; }
            set { dokId = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Indeks")]
        public string Indeks
        {
            get { return indeks; }
            set { indeks = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Pole8")]
        public string Pole8
        {
            get { return pole8; }
            set { pole8 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Nazwa")]
        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Ilosc")]
        public string Ilosc
        {
            get { return ilosc; }
            set { ilosc = value; }
        }

        /// <summary>
        /// JM is written in upper case, matching the property name exactly.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("JM")]
        public string JM
        {
            get { return jm; }
            set { jm = value; }
        }

        [System.Xml.Serialization.XmlAttribute("CenaZakupu")]
        public string CenaZakupu
        {
            get { return cenaZakupu; }
            set { cenaZakupu = value; }
        }

        [System.Xml.Serialization.XmlAttribute("CenaNetto")]
        public string CenaNetto
        {
            get { return cenaNetto; }
            set { cenaNetto = value; }
        }

        [System.Xml.Serialization.XmlAttribute("CenaBrutto")]
        public string CenaBrutto
        {
            get { return cenaBrutto; }
            set { cenaBrutto = value; }
        }

        /// <summary>
        /// WartoscNetto is stored as given and is not derived from Ilosc and CenaNetto, so changing
        /// either of those leaves it as it was.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("WartoscNetto")]
        public string WartoscNetto
        {
            get { return wartoscNetto; }
            set { wartoscNetto = value; }
        }

        [System.Xml.Serialization.XmlAttribute("VatProcent")]
        public string VatProcent
        {
            get { return vatProcent; }
            set { vatProcent = value; }
        }

        [System.Xml.Serialization.XmlAttribute("VatProcent2")]
        public string VatProcent2
        {
            get { return vatProcent2; }
            set { vatProcent2 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Rabat")]
        public string Rabat
        {
            get { return rabat; }
            set { rabat = value; }
        }
    }
}
