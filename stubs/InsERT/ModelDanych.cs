// Stand-in for InsERT.Moria.ModelDanych, the entities of the Subiekt nexo database (no registry
// serves the SDK): plain classes with the properties the program reads and sets.
using System;
using System.Collections.Generic;

namespace InsERT.Moria.ModelDanych
{
    public enum TypPodmiotu
    {
        Firma = 1,
        Osoba = 2,
        Kontrahent = 3,
    }

    public class Sygnatura
    {
        public string PelnaSygnatura { get; set; }
    }

    public class Panstwo
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public string KodPanstwaUE { get; set; }
    }

    public class Wojewodztwo
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public Panstwo Panstwo { get; set; }
    }

    public class TypAdresu
    {
        public int Id { get; set; }
    }

    public interface ITypyAdresowDaneDomyslne
    {
        TypAdresu Glowny { get; }
        TypAdresu DoWysylki { get; }
        TypAdresu Dostawy { get; }
    }

    public enum CastPodmiotAdres
    {
        Glowny,
        wysylkowy,
    }

    public class AdresSzczegoly
    {
        public Wojewodztwo Wojewodztwo { get; set; }
        public AdresPodmiotu Adres { get; set; }
        public string Ulica { get; set; }
        public string NrDomu { get; set; }
        public string NrLokalu { get; set; }
        public string KodPocztowy { get; set; }
        public string Miejscowosc { get; set; }
    }

    public class AdresPodmiotu
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public string Linia1 { get; set; }
        public string Linia2 { get; set; }
        public Panstwo Panstwo { get; set; }
        public AdresSzczegoly Szczegoly { get; set; }
        public TypAdresu TypAdresu { get; set; }
        public TypAdresu Typ { get; set; }
        public CastPodmiotAdres Wskaznik { get; set; }
        public Podmiot PodmiotAdresuPodstawowego { get; set; }
        public MiejsceDostawyZewnetrzne Aktualny { get; set; }
    }

    public class AdresHistoria
    {
        public string Nazwa { get; set; }
        public string Linia1 { get; set; }
        public string Linia2 { get; set; }
        public string Linia3 { get; set; }
        public Panstwo Panstwo { get; set; }
    }

    public class RodzajKontaktu
    {
        public int Id { get; set; }
    }

    public class MiejsceUzyciaKontaktu
    {
        public int Id { get; set; }
    }

    public class Kontakt
    {
        public RodzajKontaktu Rodzaj { get; set; }
        public string Wartosc { get; set; }
        public bool Podstawowy { get; set; }
        public ICollection<MiejsceUzyciaKontaktu> MiejscaUzyciaKontaktu { get; } = new List<MiejsceUzyciaKontaktu>();
    }

    public class DanePodmiotuFirma
    {
        public string Nazwa { get; set; }
    }

    public class DanePodmiotuOsoba
    {
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
    }

    public class Podmiot
    {
        public int Id { get; set; }
        public int Typ { get; set; }
        public bool Aktywny { get; set; }
        public string NazwaSkrocona { get; set; }
        public string Telefon { get; set; }
        public bool PodatnikUE { get; set; }
        public bool MozliwoscNegocjacjiCeny { get; set; }
        public DanePodmiotuFirma Firma { get; set; }
        public DanePodmiotuOsoba Osoba { get; set; }
        public Panstwo PanstwoRejestracji { get; set; }
        public Waluta DomyslnaWalutaSprzedazy { get; set; }
        public PoziomCen PoziomCen { get; set; }
        public AdresPodmiotu DomyslnyAdresDostaw { get; set; }
        public string NIP { get; set; }
        public string NIPUE { get; set; }
        public Sygnatura Sygnatura { get; set; }
        public AdresPodmiotu AdresPodstawowy { get; set; }
        public ICollection<AdresPodmiotu> Adresy { get; } = new List<AdresPodmiotu>();
        public ICollection<Kontakt> Kontakty { get; } = new List<Kontakt>();
        public ICollection<OperacjePodmiotuDlaDokumentu> OperacjePodmiotuDlaDokumentu { get; } = new List<OperacjePodmiotuDlaDokumentu>();
    }

    public class OperacjePodmiotuDlaDokumentu
    {
        public Konfiguracja Konfiguracja { get; set; }
        public WzorzecWydruku WzorzecWydruku { get; set; }
    }

    public class Magazyn
    {
        public int Id { get; set; }
    }

    public class StanMagazynowy
    {
        public Magazyn Magazyn { get; set; }
        public decimal IloscDostepna { get; set; }
    }

    public class RodzajAsortymentu
    {
        public int Id { get; set; }
        internal bool Usluga { get; set; }
    }

    public static class RodzajeAsortymentowExtensions
    {
        public static bool CzyUsluga(this RodzajAsortymentu rodzaj) => rodzaj != null && rodzaj.Usluga;
    }

    public class KodKreskowy
    {
        public string Kod { get; set; }
    }

    public class JednostkaMiary
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
    }

    public class JednostkaMiaryAsortymentu
    {
        public KodKreskowy PodstawowyKodKreskowy { get; set; }
        public ICollection<KodKreskowy> KodyKreskowe { get; } = new List<KodKreskowy>();
    }

    public class CechaAsortymentu
    {
        public int Id { get; set; }
    }

    public class Asortyment
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public string Kod { get; set; }
        public string Nazwa { get; set; }
        public bool SklepInternetowy { get; set; }
        public int SposobRozbiciaNaPartie { get; set; }
        public JednostkaMiaryAsortymentu PodstawowaJednostkaMiaryAsortymentu { get; set; }
        public RodzajAsortymentu Rodzaj { get; set; }
        public decimal CenaEwidencyjna { get; set; }
        public JednostkaMiaryAsortymentu JednostkaSprzedazy { get; set; }
        public ICollection<StanMagazynowy> StanyMagazynowe { get; } = new List<StanMagazynowy>();
    }

    public class StawkaVat
    {
        public int Id { get; set; }
        public decimal Stawka { get; set; }
    }

    public class Cena
    {
        public decimal NettoPrzedRabatem { get; set; }
        public decimal NettoPoRabacie { get; set; }
        public decimal BruttoPrzedRabatem { get; set; }
        public decimal BruttoPoRabacie { get; set; }
    }

    public class Zaliczka
    {
        public decimal Brutto { get; set; }
    }

    public class AspektZaliczki
    {
        public decimal Zaliczka { get; set; }
    }

    public class AspektZaliczkiPozycji
    {
        public Zaliczka Zaliczka { get; set; } = new Zaliczka();
    }

    public class PozycjaDokumentu
    {
        public Asortyment AsortymentAktualny { get; set; }
        public Asortyment Towar { get; set; }
        public object MaterialPozycji { get; set; }
        public AspektZaliczkiPozycji AspektZaliczkiPozycji { get; set; }
        public Cena Wartosc { get; } = new Cena();
        public Cena Cena { get; } = new Cena();
        public decimal CenaEwidencyjna { get; set; }
        public decimal Ilosc { get; set; }
        public StawkaVat StawkaVat { get; set; }
    }

    public class Waluta
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public int Precyzja { get; set; }
    }

    public class KursWaluty
    {
        private decimal kurs = 1m;

        public decimal ZnormalizujKurs() => kurs;
    }

    public class TypPlatnosci
    {
        public bool Odroczony { get; set; }
    }

    public class FormaPlatnosci
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public TypPlatnosci TypPlatnosci { get; set; }
        public Waluta Waluta { get; set; }
        public Podmiot PodmiotCesyjny { get; set; }
    }

    public class Rozrachunek
    {
        public Waluta Waluta { get; set; }
    }

    public class PozycjaHarmonogramuRozrachunku
    {
        public int? TerminDni { get; set; }
        public Rozrachunek Rozrachunek { get; set; }
    }

    public enum StatusPlatnosci
    {
        Natychmiast,
        Odroczona,
    }

    public class PlatnoscDokumentu
    {
        public int Id { get; set; }
        public DateTime? Data { get; set; }
        public Dokument Dokument { get; set; }
        public FormaPlatnosci FormaPlatnosci { get; set; }
        public KursWaluty KursWalutyDokumentu { get; set; }
        public decimal KwotaDokumentu { get; set; }
        public decimal KwotaPlatnosci { get; set; }
        public PozycjaHarmonogramuRozrachunku PozycjaHarmonogramuRozrachunku { get; set; }
        public StatusPlatnosci StatusPlatnosci { get; set; }
        public int? TerminDni { get; set; }
        public decimal KwotaDoZaplaty { get; set; }
        public decimal KwotaGotowki { get; set; }
        public decimal KwotaPrzedplaty { get; set; }

        public Waluta Waluta() => FormaPlatnosci?.Waluta ?? Dokument?.Waluta;
    }

    public class KategoriaDokumentu
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
    }

    public class StatusDokumentu
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
    }

    public class Konfiguracja
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
    }

    public class OperacjaKasowa
    {
        public int Id { get; set; }
        public string Numer { get; set; }
        public string Opis { get; set; }
        public PlatnoscDokumentu PlatnoscDokumentu { get; set; }
    }

    public class PoziomCen
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
    }

    public class MiejsceSprzedazy
    {
        public int Id { get; set; }
        public JednostkaOrganizacyjna JednostkaOrganizacyjna { get; set; }
    }

    public class FlagaWlasna
    {
        public int Id { get; set; }
    }

    public class WzorzecWydruku
    {
        public int Id { get; set; }
        public bool Domyslny { get; set; }
        public int Wzorzec { get; set; }
        public int Typ { get; set; }
    }

    public class NumerWewnetrzny
    {
        public string PelnaSygnatura { get; set; }
        public int Numer { get; set; }
    }

    public class JednostkaOrganizacyjna { }

    public class MiejsceDostawyZewnetrzne { }

    public class PodmiotHistoria { }

    public class TransakcjaHandlowa { }

    public class OperacjePrzeliczaniaDokumentu { }

    public class SposobDostawy { }

    public class Dokument
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public string Tytul { get; set; }
        public string Podtytul { get; set; }
        public string Uwagi { get; set; }
        public string IdentyfikatorKontrahenta { get; set; }
        public int SposobWskazaniaKontrahenta { get; set; }
        public int StatusFiskalizacji { get; set; }
        public DateTime? DataSprzedazy { get; set; }
        public DateTime? DataWprowadzenia { get; set; }
        public DateTime? DataWydaniaWystawienia { get; set; }
        public Podmiot Podmiot { get; set; }
        public Magazyn Magazyn { get; set; }
        public Waluta Waluta { get; set; }
        public PoziomCen PoziomCen { get; set; }
        public MiejsceSprzedazy MiejsceSprzedazy { get; set; }
        public JednostkaOrganizacyjna MiejsceWprowadzenia { get; set; }
        public Guid? OperacjePrzeliczaniaPozycji { get; set; }
        public Guid? FunkcjaWyliczaniaCenyZeStanami { get; set; }
        public decimal KwotaDoZaplaty { get; set; }
        public AspektZaliczki AspektZaliczki { get; set; }
        public DokumentDS DokumentKorygowany { get; set; }
        public Dokument DokumentMMW { get; set; }
        public string NumerZewnetrzny { get; set; }
        public Guid KluczIdentyfikacyjny { get; set; }
        public NumerWewnetrzny NumerWewnetrzny { get; set; }
        public StatusDokumentu StatusDokumentu { get; set; }
        public KategoriaDokumentu KategoriaDokumentu { get; set; }
        public Konfiguracja Konfiguracja { get; set; }
        public AdresHistoria AdresKontrahenta { get; set; }
        public AdresHistoria MiejsceDostawy { get; set; }
        public MiejsceDostawyZewnetrzne MiejsceDostawyZewnetrzne { get; set; }
        public short MiejsceDostawyTyp { get; set; }
        public PodmiotHistoria NabywcaSprzedawcaWybrany { get; set; }
        public PodmiotHistoria OdbiorcaWybrany { get; set; }
        public OperacjePrzeliczaniaDokumentu OperacjePrzeliczaniaDokumentu { get; set; }
        public TransakcjaHandlowa TransakcjaHandlowa { get; set; }
        public SposobDostawy SposobDostawy { get; set; }
        public bool? PosiadaAspektFinansowy { get; set; }
        public KursWaluty KursWalutyDokumentu { get; set; }
        public ICollection<PozycjaDokumentu> Pozycje { get; } = new List<PozycjaDokumentu>();
        public ICollection<PlatnoscDokumentu> PlatnosciDokumentow { get; } = new List<PlatnoscDokumentu>();
        public ICollection<Dokument> DokumentyRealizujace { get; } = new List<Dokument>();
        private DateTime dataWystawienia;

        public DateTime DataWystawienia() => dataWystawienia;

        public void Zaliczkowy() => throw new NotSupportedException("Subiekt nexo: documents are computed by the host program.");
        public void ZaliczkowyKoncowy() => throw new NotSupportedException("Subiekt nexo: documents are computed by the host program.");
    }

    public class DokumentZK : Dokument { }
    public class DokumentDS : Dokument { }
    public class DokumentPZ : Dokument { }
    public class DokumentWZ : Dokument { }
    public class DokumentRW : Dokument { }
    public class ZamowienieOdKlienta : DokumentZK { }
}
