/*
 * Plain data classes for an orders reply with no logic of their own. Orders wraps a success flag,
 * a message and an array of Datum records. Each Datum is a flat record of dok_ and f_ fields, plus
 * a nested User and arrays of Adresy and Linie.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.ASPShops
{
    public class Orders
    {
        public bool success { get; set; }
        public string msg { get; set; }
        /// <summary>
        /// Reference type with no initializer, so it stays null until assigned; a null array and an
        /// empty array are distinct states a reader has to handle separately.
        /// </summary>
        public Datum[] data { get; set; }
    }

    public class Datum
    {
        public int dok_Id { get; set; }
        public string dok_Tytul { get; set; }
        public string dok_Magazyn { get; set; }
        public string dok_Numer { get; set; }
        public string dok_Referencja { get; set; }
        public int dok_Typ { get; set; }
        public string dok_Data { get; set; }
        public string dok_DataRz { get; set; }
        public int dok_Klient { get; set; }
        /// <summary>
        /// Only dok_Voucher, dok_DostawaCena and dok_Zaplacono are nullable, so only they can show
        /// that a value was never set; the other value-type fields read as 0 or false in that case.
        /// </summary>
        public decimal? dok_Voucher { get; set; }
        public string dok_VoucherCode { get; set; }
        public int dok_User { get; set; }
        public int dok_Platnosc { get; set; }
        public string dok_PlatnoscTekst { get; set; }
        public int dok_PlatnoscDn { get; set; }
        public string dok_Bank { get; set; }
        public string dok_Konto { get; set; }
        public string dok_Host { get; set; }
        public decimal dok_Suma { get; set; }
        public int dok_Status { get; set; }
        public string dok_Waluta { get; set; }
        public decimal dok_Kurs { get; set; }
        public string f_Nazwa { get; set; }
        public string f_NIP { get; set; }
        public string f_Mail { get; set; }
        public string f_REGON { get; set; }
        public string f_Telefon { get; set; }
        public int f_Faks { get; set; }
        public int f_Zrodlo { get; set; }
        public int f_KluczObcy { get; set; }
        public string f_Modyfikacja { get; set; }
        public string f_Dodanie { get; set; }
        public string dok_Uwaga { get; set; }
        public string dok_Podtytul { get; set; }
        public string dok_DostawaTekst { get; set; }
        public decimal? dok_DostawaCena { get; set; }
        public bool? dok_Zaplacono { get; set; }
        public User User { get; set; }
        public Adresy[] adresy { get; set; }
        public Linie[] linie { get; set; }
    }
}
