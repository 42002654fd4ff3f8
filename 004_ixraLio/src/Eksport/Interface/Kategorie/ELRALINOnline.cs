/*
 * Implements IKategorie for ELRALINOnline by producing a category envelope of the same koperta,
 * webserwis and kategorie shape as the other sources, but with no kategoria entries.
 */
using System.Xml;

namespace ixraLio.Eksport.Interface.Kategorie
{
    /// <summary>
    /// Category source for ELRALINOnline; it returns an empty envelope and cannot send categories.
    /// </summary>
    class ELRALINOnline : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public ELRALINOnline()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Pobierz()
        {
            string wsxml = $"<koperta><webserwis>ELRALINOnline</webserwis><kategorie>";
            wsxml += $"</kategorie></koperta>";
            // A new XmlDocument replaces any earlier one. Pobierz never fails and never sets
            // ErrMsg, and the envelope carries no XML declaration.
            Wyjscie.xmlDoc = new XmlDocument();
            Wyjscie.xmlDoc.LoadXml(wsxml);
            return true;
        }
        /// <summary>
        /// Each overload only sets ErrMsg and returns false.
        /// </summary>
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }
        public bool Wyslij()
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }
    }
}
