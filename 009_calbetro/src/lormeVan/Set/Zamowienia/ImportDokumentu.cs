/*
 * Resolves an order document's party, identified by tax number, to a customer id and its main
 * address id, creating the customer when no match exists, and offers a helper that spots phone
 * numbers made only of zeros. ResolvePodmiotDokumentu returns its results through two ref
 * parameters, and every lookup and insert goes through the supplied iKontrahent. The customer
 * lookup or insert runs first, then the main-address lookup uses the id it produced.
 */
using bralaVik;
using lormeVan.Set.Kontrahent;
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows.Forms;
using static lormeVan.Set.Kontrahent.iKontrahent;

namespace lormeVan.Set.Zamowienia
{
    public partial class ImportDokumentu : IDisposable
    {
        /// <summary>
        /// Ignores non-digit characters. It returns true only when at least one digit exists and
        /// every digit is '0'. For example "+00 000-000" gives true, "abc" gives false and "000 1"
        /// gives false.
        /// </summary>
        private static bool IsMaskedPhone(string telefon)
        {
            if (string.IsNullOrEmpty(telefon)) return false;
            bool hasZero = false;
            foreach (var ch in telefon)
            {
                if (char.IsDigit(ch))
                {
                    // The first nonzero digit ends the scan with false.
                    if (ch != '0') return false;
                    hasZero = true;
                }
            }
            // Without this flag, a string with no digits at all would count as masked.
            return hasZero;
        }

        /// <summary>
        /// The ref parameters keep their incoming values whenever a step fails or is skipped, so
        /// callers should set them to their defaults before the call.
        /// </summary>
        private void ResolvePodmiotDokumentu(
            bralaVik.web.adres podmiot,
            string waluta,
            lormeVan.Set.Connection.iConnection Conn,
            DaneInput d,
            iKontrahent iKontrahent,
            int _formPlatSklep,
            ref int podmiotId,
            ref int podmiotAdresId)
        {
            // Returns early when there is no party or no tax number, leaving both ref values
            // untouched.
            if (podmiot == null || string.IsNullOrEmpty(podmiot.NIP))
                return;

            // Searches only by NIP. None of the name or address data is used for matching.
            lormeVan.Set.Kontrahent.KontrahentSKU sku = iKontrahent.GetKontrahent(new lormeVan.Set.Kontrahent.CustomerInput { Nip = podmiot.NIP });
            // A result with an Id of zero or less is treated as not found.
            if (sku != null && sku.Id > 0)
            {
                podmiotId = sku.Id;
            }
            else
            {
                // Builds a new company customer whose symbol is the NIP, with empty VIES fields
                // and payment data taken from the dtPlatnosci field. FirmaId falls back to a fresh
                // DaneW2S when d.DaneW2S is null.
                lormeVan.Set.Kontrahent.Dane kontrah = new lormeVan.Set.Kontrahent.Dane
                {
                    NIP = podmiot.NIP,
                    Firma = podmiot.Nazwa,
                    CzyFirma = true,
                    Symbol = podmiot.NIP,
                    ConnStr = Conn.ConnStr,
                    AddressWithOutAPI = d.AddressWithOutAPI,
                    SearchAll = d.SearchAll,
                    WyszukajPoSymbolu = false,
                    ISOVIES = string.Empty,
                    NIPVIES = string.Empty,
                    VeriefiedVIES = false,
                    UzyjMiejsceUzyciaKontaktu = false,
                    ChangeEmail = false,
                    ChangeEmailAsDefualtToContact = false,
                    Kraj = podmiot.Kraj,
                    LoginAllegro = string.Empty,
                    Waluta = waluta,
                    Mail = podmiot.Mail,
                    PESEL = string.Empty,
                    Platnosci = dtPlatnosci,
                    REGON = string.Empty,
                    Telefon = podmiot.Telefon,
                    Imie = string.Empty,
                    Nazwisko = string.Empty,
                    CzyAdresDostawy = false,
                    Ustawienia = new lormeVan.Set.Kontrahent.Opcja
                    {
                        OnlyCompany = d.OnlyCompany,
                        DefaultReport = d.DefaultReport,
                        DefaultCurency = d.DefaultCurrency,
                        CustomerField = d.CustomerField,
                        FirstName = false,
                        Pracownik = 0,
                        nowyDetal = d.NowyDetal,
                        PracownikName = string.Empty,
                        pustyNipDetal = d.PustyNipDetal,
                        NieZaznaczajJakoDetalJesliNIPPusty = d.NieZaznaczajJakoDetalJesliNIPPusty,
                        czyNIPEU = false,
                        Grupa = 0,
                        FormaPlatnosci = _formPlatSklep,
                        GiftCard = 0,
                        PoziomCeny = 0
                    },
                    SymbolAutoSubiekt = d.SymbolAutoSubiekt,
                    FirmaId = (d.DaneW2S ?? new DaneW2S()).FirmaId,
                    DostawcaOdbiorca = false,
                    CennikKontrahenta = d.CennikKontrahenta,
                    AlwaysAddPerson = false,
                    AddCustomerKSEF = d.AddCustomerKSEF,
                    UstawAdresEmailJakoDomyslnyDlaWysylkiDokumentow = d.UstawAdresEmailJakoDomyslnyDlaWysylkiDokumentow
                };

                // The same address object is passed in both address positions of Dodaj.
                lormeVan.Set.Kontrahent.Adres adres = new lormeVan.Set.Kontrahent.Adres
                {
                    KodPocztowy = podmiot.Kod,
                    Kraj = podmiot.Kraj,
                    Miasto = podmiot.Miasto,
                    Nazwa = podmiot.Nazwa,
                    PelnaNazwa = podmiot.Nazwa,
                    NIP = podmiot.NIP,
                    NrDomu = podmiot.Numer,
                    NrLokalu = podmiot.Lokal,
                    Ulica = podmiot.Ulica,
                    Telefon = podmiot.Telefon
                };

                // On success the new id is read back from kontrah. If Dodaj returns false,
                // podmiotId keeps its previous value.
                if (iKontrahent.Dodaj(kontrah, adres, adres))
                {
                    podmiotId = kontrah.Id;
                }
            }

            // This runs for a found customer, a newly added one, or any positive value the caller
            // passed in.
            if (podmiotId > 0)
            {
                // Only the main address type is requested. podmiotAdresId changes only when that
                // address exists with a positive Id.
                var gl = iKontrahent.GetAdres(podmiotId, lormeVan.Set.Kontrahent.TypAdresu.glowny);
                if (gl != null && gl.Id > 0)
                    podmiotAdresId = gl.Id;
            }
        }
    }
}
