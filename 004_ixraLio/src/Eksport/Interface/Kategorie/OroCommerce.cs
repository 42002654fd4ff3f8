/*
 * Implements IKategorie for OroCommerce without any shop calls: Pobierz and every Wyslij overload
 * set ErrMsg to the same text and return false.
 */
using System.Data.SqlClient;
using System.Web;
using ixraLio.Eksport.Shops;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class OroCommerce : IKategorie
    {
        #region Konstruktor

        public OroCommerce()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }        
        public string ErrMsg { get; set; }

        #endregion

        #region Domyślne metody

        /// <summary>
        /// Wyjscie.xmlDoc is never set, so callers must check the false result before reading it.
        /// </summary>
        public bool Pobierz()
        {
            ErrMsg = "Nie zaimplementowano!";
            return false;
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            ErrMsg = "Nie zaimplementowano!";
            return false;
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            ErrMsg = "Nie zaimplementowano!";
            return false;
        }

        public bool Wyslij()
        {
            ErrMsg = "Nie zaimplementowano!";
            return false;
        }

        #endregion
    }
}
