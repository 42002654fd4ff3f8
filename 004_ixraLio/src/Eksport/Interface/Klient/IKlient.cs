/*
 * Defines the contract that shop client adapters follow, plus the data classes used when customers
 * are read back from a shop. A caller fills Wejscie with connection settings and then calls one of
 * two methods. Wyslij pushes the ERP contractors held in a Raport, and implementations write a
 * per-contractor outcome into Msg and Odebrano. Pobierz returns Klient objects, each carrying its
 * Adres list and a Pracownik contact.
 */
using ixraLio.ERP.wyslij.kontrahenci;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Klient
{
    /// <summary>
    /// Wyslij takes the report by ref and writes its results onto the report's contractors. Pobierz
    /// may return null, with the reason left in ErrMsg.
    /// </summary>
    interface IKlient
    {
        /// <summary>
        /// Ustawienia połączenia
        /// </summary>
        input Wejscie { get; set; }

        /// <summary>
        /// Wartość zwrotna
        /// </summary>
        output Wyjscie { get; set; }

        /// <summary>
        /// Treść ostatniego rozpoznanego błędu
        /// </summary>
        string ErrMsg { get; set; }

        /// <summary>
        /// WYŚLIJ  listę klientów do sklepu
        /// </summary>
        bool Wyslij(ref Raport _raport);
        /// <summary>
        /// POBIERZ  listę adresów/klientów z sklepu
        /// </summary>
        List<Klient> Pobierz();

    }
    /// <summary>
    /// Reprezentuje kontrahenta/klienta
    /// </summary>
    public class Klient
    {
        public bool Eksport { get; set; }

        public int Id { get; set; }
        public string Symbol { get; set; }
        public string NIP { get; set; }
        public string REGON { get; set; }
        public string PESEL { get; set; }
        public string Firma { get; set; }
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public string Mail { get; set; }
        public string Telefon { get; set; }
        public bool CzyFirma { get; set; }
        public bool CzyAdresDostawy { get; set; }
        public List<Adres> Adresy { get; set; }
        public Pracownik Pracownik { get; set; }

        public Klient() : base()
        {
            // Symbol and Telefon are not initialised and stay null, as do Adresy and Pracownik,
            // until a caller sets them.
            Nazwisko = Mail = Firma = Imie = PESEL = REGON = NIP = string.Empty;
            CzyFirma = CzyAdresDostawy = false;
        }
    }
    /// <summary>
    /// Reprezentuje pracownika/kontaktu w firmie
    /// </summary>
    public class Pracownik
    {
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public string Telefon { get; set; }
        public string Mail { get; set; }

        public Pracownik()
            : base()
        {
            Imie = Nazwisko = Telefon = Mail = string.Empty;
        }
    }
    /// <summary>
    /// Reprezentuje adres
    /// </summary>
    public class Adres
    {
        public int Id { get; set; }
        public string KodPocztowy { get; set; }
        public string Ulica { get; set; }
        public string Miasto { get; set; }
        public string Kraj { get; set; }
        public string NrDomu { get; set; }
        public string NrLokalu { get; set; }
        public string NIP { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string PelnaNazwa { get; set; }
        public string Telefon { get; set; }
        public TypAdresu Typ { get; set; }


        public Adres()
            : base()
        {
            Id = 0;
            // Every string starts empty and Typ keeps the enum's default value, so a freshly built
            // Adres has no null text fields.
            KodPocztowy = Ulica = Miasto = Kraj = NrDomu = NrLokalu = NIP = Symbol = Nazwa = PelnaNazwa = Telefon = string.Empty;
        }
    }
}
