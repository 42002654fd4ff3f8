/*
 * Declares the customer operations an ERP back end offers. Conn, Trans and UrlAPI are typed
 * object, so each implementation fixes what they hold. Lookups return Ids or objects, changes
 * return bools, and ErrMsg is a settable string beside them.
 */
using bralaVik.Helpers.New;

namespace lormeVan.Set.Kontrahent
{
    /// <summary>
    /// The customers of an ERP, as Fabryka.GetKlient hands them out: finding a customer by symbol,
    /// tax id, e-mail or phone, adding and changing it, its addresses, phones and contact persons.
    /// </summary>
    public interface iKontrahent
    {
        object Conn { get; set; }

        object Trans { get; set; }

        /// <summary>
        /// Typed object here, while iProdukty types its UrlAPI as string.
        /// </summary>
        object UrlAPI { get; set; }

        string ErrMsg { get; set; }

        bool ErrorLogCmd { get; set; }

        EventLogHelper evLog { get; set; }

        bool IsAdded { get; set; }

        bool IsCompany { get; set; }

        bool ReplaceCompanyName { get; set; }

        int EventID { get; set; }

        int CountryId { get; set; }

        bool AktualizujTelefonZawszeJakoPodstawowy { get; set; }

        bool AlwaysAddNewDeliveryAddress { get; set; }

        bool WysylajPowiadomieniaKSEFEmail { get; set; }

        bool IsDeliveryAddress { get; set; }

        bool IsMainAddress { get; set; }

        KontrahentSKU GetKontrahent(CustomerInput input);

        /// <summary>
        /// FirmaId defaults to 0 here and in GetJednorazowy when the caller leaves it out.
        /// </summary>
        int GetKontrahent(string symbol, int FirmaId = 0);

        int GetJednorazowy(string symbol, Dane dane, Adres adres, int FirmaId = 0);

        int GetIdGrupy(string NazwaGrupy);

        /// <summary>
        /// opcja defaults to null, so an address can be asked for without narrowing it by postal
        /// code and street. TypAdresu.Zamowienia has the same value as dostawy, and Glowny the same
        /// as glowny, so either name asks for the same address.
        /// </summary>
        Adresy GetAdres(int kontrahent, TypAdresu typ, OpcjaSzukaj opcja = null);

        MailTelefon GetMailTelefon(int kontrahent, int adresHistoria);

        bool Dodaj(Dane d, Adres billing, Adres delivery);

        bool ZmienKontrahenta(int kontrahent, Dane d);

        bool DodajAdres(int kontrahent, Adres adr, TypAdresu typ);

        bool ZmienAdres(int kontrahent, Adres adr, TypAdresu typ);

        bool DodajTelefon(Telefon t);

        bool ZmienTelefon(Telefon t);

        bool DodajPracownika(Pracownik p);

        bool ZmienPoleDodatkowe(string pole, string wartosc, int kontrahent);
    }
}
