/*
 * Holds the options an order import is run with, as a flat set of flags, ids and strings with no
 * behaviour of its own. Only DefaultReport, DefaultCurrency and AddCustomerKSEF have initial
 * values. Every other string, list and object property starts null, and every other int and bool
 * starts at 0 or false, so readers must cope with null lists and strings until a caller fills them
 * in. Many members repeat names from Kontrahent.Dane, Kontrahent.Opcja and Produkty.Ustawienia.
 */
using System.Collections.Generic;

namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// What an order import into the ERP is run with: the shop's settings (customers, products,
    /// prices, warehouses, payments, statuses, sets), the program and settings ids, the program's
    /// own data (DaneW2S), the VAT mapping, and per order the GUS address, the forced customer and
    /// the B2B distributors.
    /// </summary>
    public class DaneInput
    {
        /// <summary>
        /// Same name as CustomerInput.WithOutPhone.
        /// </summary>
        public bool WithOutPhone { get; set; }

        public bool SkipProduction { get; set; }

        /// <summary>
        /// Same name as iKontrahent.ReplaceCompanyName.
        /// </summary>
        public bool ReplaceCompanyName { get; set; }

        public bool RozbijKosztyTransportu { get; set; }

        /// <summary>
        /// Null until set; no empty list is made here, unlike the payment lists of PZ.Dane.
        /// </summary>
        public List<VatMap> VatMaps { get; set; }

        public bool CzyWymusicSymbolBezNip { get; set; }

        /// <summary>
        /// Same name as Dane.ChangeEmail.
        /// </summary>
        public bool ChangeEmail { get; set; }

        public bool MakeTheProductionOrder { get; set; }

        /// <summary>
        /// StatusRemove and StatusRW start null, as StatusAktualizacjiProgram does.
        /// </summary>
        public List<int> StatusRemove { get; set; }

        public List<int> StatusRW { get; set; }

        /// <summary>
        /// CzyNIPName and CzyNIPemail match SearchType.czyNIPName and czyNIPEmail, the tax-id
        /// searches that add the name or the e-mail when several customers share a tax id.
        /// </summary>
        public bool CzyNIPName { get; set; }

        public List<string> StatusAktualizacjiProgram { get; set; }

        public bool CzyKodKreskowy { get; set; }

        public bool OrderUpdatePurchasePrice { get; set; }

        public bool ValidateTAXNumber { get; set; }

        public bool PaczkomatAdres { get; set; }

        public bool ExpAtrybuty { get; set; }

        public bool ExpAtrybutyPola { get; set; }

        public string SeparatorAtrybutu { get; set; }

        /// <summary>
        /// Spelled PoCzymSzykac here but poCzymSzukacProduktu in Produkty.Ustawienia;
        /// PoCzymSzykacProduktuZapasowy is a separate, second value.
        /// </summary>
        public string PoCzymSzykacProduktu { get; set; }

        public bool SaveMM { get; set; }

        public bool ZamSklepInternetowy { get; set; }

        public int MagazynGlowny { get; set; }

        public string Miejsce { get; set; }

        /// <summary>
        /// Pracownik and PracownikName share names with Opcja's pair, an int with a string name.
        /// </summary>
        public int Pracownik { get; set; }

        public bool CzyNIPemail { get; set; }

        public string PracownikName { get; set; }

        /// <summary>
        /// NowyDetal, PustyNipDetal and CzyNIPUE share names, in another case, with Opcja's
        /// nowyDetal, pustyNipDetal and czyNIPEU.
        /// </summary>
        public bool NowyDetal { get; set; }

        public bool PustyNipDetal { get; set; }

        public bool EdytujKontr { get; set; }

        public bool NiedodawajProZam { get; set; }

        public bool BlokujZamProdukt { get; set; }

        public int PoziomCeny { get; set; }

        public int KategoriaZam { get; set; }

        public bool SymbolToId { get; set; }

        public bool AktualizujTelefon { get; set; }

        public bool TylkoAdresGlowny { get; set; }

        public int FormaPlatnosci { get; set; }

        /// <summary>
        /// Opcja holds a customer group under the name Grupa.
        /// </summary>
        public int GrupaKontrahenta { get; set; }

        public bool CzyPrefiks { get; set; }

        public string SubPrefiksNazwa { get; set; }

        public string WykluczeniaSkladnikow { get; set; }

        public string MiejsceMM { get; set; }

        public bool CzyBrutto { get; set; }

        public bool KurszSubiekta { get; set; }

        public int PlatnoscKontrahenta { get; set; }

        public bool KompletacjaZawsze { get; set; }

        public int ReservationType { get; set; }

        public bool CzyAtrybutMagazyn { get; set; }

        /// <summary>
        /// PolePlatnosci is an int, while PolePlatnosc, one letter shorter, is a bool; they are
        /// distinct members.
        /// </summary>
        public int PolePlatnosci { get; set; }

        public bool RozbijKomplet { get; set; }

        public bool SzukajPoEAN { get; set; }

        public bool CzyJednostkaSubiekta { get; set; }

        public bool RabatUst { get; set; }

        public int StatusZam { get; set; }

        public bool CzyRabatLEO { get; set; }

        public int CennikLEO { get; set; }

        public bool PodmienMagazyn { get; set; }

        /// <summary>
        /// VATzSubiektGT and WithOutVATzSubiektGT are separate flags, and nothing here clears one
        /// when the other is set.
        /// </summary>
        public bool VATzSubiektGT { get; set; }

        public bool WithOutVATzSubiektGT { get; set; }

        public bool ZamUpdate { get; set; }

        public int PoziomKontrahenta { get; set; }

        /// <summary>
        /// Same name as Dane.CennikKontrahenta; PoziomKontrahenta has no member of that name in
        /// Dane.
        /// </summary>
        public int CennikKontrahenta { get; set; }

        public bool ZamZaliczka { get; set; }

        public bool CzyNIPUE { get; set; }

        /// <summary>
        /// IdProgramu and IdUstawienia share names with the members of Produkty.Ustawienia that
        /// WebAPI.Dodaj sends to the service with each product.
        /// </summary>
        public int IdProgramu { get; set; }

        public int IdUstawienia { get; set; }

        public string EmoBaza { get; set; }

        public bool PolePlatnosc { get; set; }

        public bool ZamBezPlatnosci { get; set; }

        public bool UslugaJednorazowaJezeliNieMa { get; set; }

        /// <summary>
        /// Null until set, like GUS and Distributors.
        /// </summary>
        public DaneW2S DaneW2S { get; set; }

        public bool CzyNazwaDoSkrotu { get; set; }

        public bool NumeracjaNaMagazyn { get; set; }

        public bool GroupOrders { get; set; }

        public string DomyslnaJednostka { get; set; }

        public bool CzyNieZmieniacAdresuDlaWymuszonegoKontr { get; set; }

        public bool CzyWymusicSymbolKontrahenta { get; set; }

        /// <summary>
        /// Together with CzyWymusicSymbolKontrahenta and CzyNieZmieniacAdresuDlaWymuszonegoKontr,
        /// describes the forced customer.
        /// </summary>
        public string SymbolWymuszonegoKontrahenta { get; set; }

        public bool BezSymbolu { get; set; }

        public bool QtyGreaterThanZero { get; set; }

        public bool OrdersOnlyUpdatePackage { get; set; }

        /// <summary>
        /// FirstName and CustomerField match the Opcja flags of the same names.
        /// </summary>
        public bool FirstName { get; set; }

        public bool CustomerField { get; set; }

        public bool ExceededSymbol { get; set; }

        public bool NoCheckOryginal { get; set; }

        public bool CzyRabatZawyzajacyCene { get; set; }

        public bool WithoutStockOnWarehouse { get; set; }

        /// <summary>
        /// Same name as iKontrahent.WysylajPowiadomieniaKSEFEmail.
        /// </summary>
        public bool WysylajPowiadomieniaKSEFEmail { get; set; }

        public string PrefixProdukt { get; set; }

        public bool ZestawJezeliNieMa { get; set; }

        /// <summary>
        /// Same name as Dane.SymbolAutoSubiekt.
        /// </summary>
        public bool SymbolAutoSubiekt { get; set; }

        public string SymbolKosztowDostawy { get; set; }

        public int CompanyShopId { get; set; }

        public bool JednorazowaSymboldoOpisu { get; set; }

        public string Dieta { get; set; }

        public bool KontrahentJednorazowy { get; set; }

        public bool KontrahentFirmaImieNazwisko { get; set; }

        public string ebayNick { get; set; }

        public string ebayPochodzenie { get; set; }

        /// <summary>
        /// Same name as Dane.DostawcaOdbiorca.
        /// </summary>
        public bool DostawcaOdbiorca { get; set; }

        public int Oddzial { get; set; }

        public bool TranslacjaJednostkiMiar { get; set; }

        public bool MontazKompletow { get; set; }

        public bool MontazKompletowPodKonfig { get; set; }

        public bool RozbijZamNaPodstawieZaawansRotacji { get; set; }

        public string PoCzymSzykacProduktuZapasowy { get; set; }

        /// <summary>
        /// Null until a GUS address is given for the order.
        /// </summary>
        public GUSAddress GUS { get; set; }

        public bool EnableB2B { get; set; }

        public string B2BTaxID { get; set; }

        /// <summary>
        /// Null, not empty, until set.
        /// </summary>
        public List<DistributorSearch> Distributors { get; set; }

        /// <summary>
        /// PZOne2One shares its ending with PZ.Dane.One2One; PZWarehouse is 0 unless set.
        /// </summary>
        public bool PZOne2One { get; set; }

        public bool PZPurchasePrice { get; set; }

        public int PZWarehouse { get; set; }

        /// <summary>
        /// AddressWithOutAPI and SearchAll match Dane's flags, and OnlyCompany matches Opcja's.
        /// </summary>
        public bool AddressWithOutAPI { get; set; }

        public bool SearchAll { get; set; }

        public bool OnlyCompany { get; set; }

        /// <summary>
        /// Starts empty, as Opcja.DefaultReport does.
        /// </summary>
        public string DefaultReport { get; set; } = string.Empty;

        /// <summary>
        /// Starts as "PLN", the same default Opcja gives its DefaultCurency, which is spelled that
        /// way there.
        /// </summary>
        public string DefaultCurrency { get; set; } = "PLN";

        /// <summary>
        /// Same name as the Opcja flag; false unless set.
        /// </summary>
        public bool NieZaznaczajJakoDetalJesliNIPPusty { get; set; }

        /// <summary>
        /// Starts at -1, as Dane.AddCustomerKSEF does, not at the int default of 0.
        /// </summary>
        public int AddCustomerKSEF { get; set; } = -1;

        /// <summary>
        /// Same name as the Dane flag; false unless set.
        /// </summary>
        public bool UstawAdresEmailJakoDomyslnyDlaWysylkiDokumentow { get; set; }
    }
}
