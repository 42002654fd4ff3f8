/*
 * Implements the category interface with a download that yields no categories. Pobierz loads a
 * fixed envelope with an empty kategorie element into Wyjscie.xmlDoc. Every Wyslij overload sets a
 * not-implemented message in ErrMsg and returns false.
 */
using System;
using System.Text;
using System.Linq;
using bralaVik.Helpers;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class IdoSell : IKategorie
    {
        #region IKategorie Members
        public ixraLio.Eksport.Interface.input Wejscie { get; set; }
        public ixraLio.Eksport.Interface.output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public IdoSell()
        {
            Wejscie = new ixraLio.Eksport.Interface.input();
            Wyjscie = new ixraLio.Eksport.Interface.output();
        }

        public bool Pobierz()
        {
            ErrMsg = string.Empty;
            bool result = true;
            try
            {
                StringBuilder xmlView = new StringBuilder();
                // The envelope text matches the one the Gosbi class builds. No kategoria elements
                // are written between the tags.
                xmlView.Append(@"<?xml version=""1.0"" encoding=""UTF-8""?><koperta><webserwis>Gosbi</webserwis><kategorie>");

                xmlView.Append(@"</kategorie></koperta>");

                Wyjscie.xmlDoc = new System.Xml.XmlDocument();
                Wyjscie.xmlDoc.LoadXml(xmlView.ToString());
            }
            catch (Exception exc)
            {
                result = false;
                // A LoadXml failure is caught here; the caller sees false and the exception text
                // in ErrMsg.
                ErrMsg = exc.Message;
            }
            return result;
        }

        public bool Wyslij()
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        public bool Wyslij(string nazwaKategorii, string _kluczObcy)
        {
            // Sets the parent to root and delegates with "0". The target overload ignores both, so
            // the result is always false with ErrMsg set.
            Wejscie.Kategoria.IdRodzicaKategoriiSklepowej = 0;
            return Wyslij(nazwaKategorii, _kluczObcy, "0");
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            bool result = false;
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return result;
        }
        #endregion
    }
}
