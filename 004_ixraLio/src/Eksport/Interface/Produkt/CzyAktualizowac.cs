/*
 * Holds one on/off switch per product field or export step, with a separate group for the quick
 * (Szybka) export. Options creates an instance in its constructor, so every Options starts from
 * the defaults set here, where nearly all switches are on.
 */
using ixraLio.Eksport.Interface.ProKat;
using ixraLio.ERP.web;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt
{
    public class CzyAktualizowac
    {
        public bool Nazwa { get; set; }
        public bool Opis { get; set; }
        public bool KrotkiOpis { get; set; }
        public bool SEO { get; set; }
        public bool Producent { get; set; }
        public bool Kategoria { get; set; }
        /// <summary>
        /// Left out of the constructor, so it starts false, unlike Kategoria.
        /// </summary>
        public bool UsunKategorie { get; set; }
        public bool VAT { get; set; }
        public bool JM { get; set; }
        public bool Cena { get; set; }
        public bool CenaSRP { get; set; }
        public bool Stan { get; set; }
        public bool Wage { get; set; }
        public bool EAN { get; set; }
        public bool Widocznosc { get; set; }
        /// <summary>
        /// Not set in the constructor, so it defaults to false.
        /// </summary>
        public bool ChannelDefault { get; set; }
        public bool Dostepnosc { get; set; }
        public bool CzasDostepnosci { get; set; }
        public bool Priorytet { get; set; }
        public bool Wymiary { get; set; }
        public bool Polecany { get; set; }
        public bool AdditionalOptions { get; set; }

        #region Szybka eksport
        public bool VATSzybka { get; set; }
        public bool CenaSzybka { get; set; }
        /// <summary>
        /// The only quick-export flag the constructor skips, so it stays false.
        /// </summary>
        public bool CenaSzybkaAtr { get; set; }
        public bool SRPSzybka { get; set; }
        public bool StanSzybka { get; set; }
        public bool WidokSzybka { get; set; }
        public bool StatusSzybka { get; set; }
        public bool CzasSzybka { get; set; }
        #endregion

        public CzyAktualizowac()
        {

            // The chained assignment sets each listed flag to true. UsunKategorie and
            // ChannelDefault are absent, so they stay false.
            Nazwa = Opis = KrotkiOpis = SEO = Producent = Kategoria = VAT =
            JM = Cena = CenaSRP = Stan = Wage = EAN = Widocznosc = Dostepnosc =
            CzasDostepnosci = Priorytet = Wymiary = AdditionalOptions = true;

            // Turns on Polecany and every quick-export flag except CenaSzybkaAtr.
            Polecany = CzasSzybka = StatusSzybka = WidokSzybka = StanSzybka = SRPSzybka = CenaSzybka = VATSzybka = true;
        }
    }
}
