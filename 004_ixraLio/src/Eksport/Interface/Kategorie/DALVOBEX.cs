/*
 * Gives a fixed category answer without contacting any shop. Pobierz loads a constant koperta
 * envelope, holding one placeholder kategoria, into the XmlDocument that Wyjscie already holds.
 * Every Wyslij overload sets ErrMsg and returns false without sending anything.
 */
using System.Web;
using ixraLio.Eksport.Shops;

namespace ixraLio.Eksport.Interface.Kategorie
{
    internal class DALVOBEX : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public DALVOBEX()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
        }

        bool IKategorie.Pobierz()
        {
            // This envelope has no id, rodzic or nazwa attributes; its single kategoria element
            // carries the placeholder as text content.
            string xmlKategorie = @"<?xml version=""1.0"" encoding=""UTF-8""?><koperta><webserwis>RedCart.pl</webserwis><kategorie><kategoria>-brak-</kategoria></kategorie></koperta>";

            // LoadXml is called on the existing Wyjscie.xmlDoc, so that document must already have
            // been created, here by the output constructor.
            this.Wyjscie.xmlDoc.LoadXml(xmlKategorie);
            return true;
        }

        bool IKategorie.Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            this.ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        bool IKategorie.Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            this.ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        bool IKategorie.Wyslij()
        {
            this.ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

    }
}
