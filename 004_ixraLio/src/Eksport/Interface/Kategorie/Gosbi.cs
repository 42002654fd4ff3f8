/*
 * Implements the category interface for a service that supplies no categories. Pobierz always puts
 * an envelope with an empty kategorie element into Wyjscie.xmlDoc and returns true unless loading
 * it throws. Every Wyslij overload only sets a not-implemented message in ErrMsg and returns
 * false.
 */
using System;
using System.Linq;
using System.Text;
using bralaVik.Helpers;
using System.Web;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class Gosbi : IKategorie
    {
        #region IKategorie Members
        /// <summary>
        /// Wejscie holds the request data, such as the category to send; Wyjscie receives the
        /// results, such as the downloaded XML. Both are created in the constructor, so neither is
        /// null until a caller replaces it.
        /// </summary>
        public ixraLio.Eksport.Interface.input Wejscie { get; set; }
        public ixraLio.Eksport.Interface.output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public Gosbi()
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
                // Nothing is appended between the opening and closing kategorie tags, so the
                // loaded document has no kategoria children.
                xmlView.Append(@"<?xml version=""1.0"" encoding=""UTF-8""?><koperta><webserwis>Gosbi</webserwis><kategorie>");
                xmlView.Append(@"</kategorie></koperta>");

                Wyjscie.xmlDoc = new System.Xml.XmlDocument();
                Wyjscie.xmlDoc.LoadXml(xmlView.ToString());
                
            }
            catch (Exception exc)
            {
                result = false;
                // No exception leaves the method; a false return with the exception text in ErrMsg
                // is the only sign of failure.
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
            // Resets the parent to root before delegating. The three-argument overload reads
            // neither that value nor "0", so the call still returns false.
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
