// Stand-in for the COM interop of InsERT's Subiekt GT (Sfera for Subiekt GT, namespace InsERT; no
// registry serves it). Subiekt GT is a host program that isn't installed here: GT.Uruchom refuses
// as the COM server does when it isn't registered, so no Subiekt object is ever handed out; the
// interfaces are the members the program calls on the host's objects.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace InsERT
{
    public enum ProduktEnum { gtaProduktSubiekt = 1 }
    public enum AutentykacjaEnum { gtaAutentykacjaWindows = 1, gtaAutentykacjaMieszana = 2 }
    public enum KontrahentParamWyszukEnum { gtaKontrahentWgNip = 2 }
    public enum KontrolaRezerwacjiTowaruEnum { gtaKontrolaRezerwacjiWgUstawienParametrow = 0 }
    public enum SubiektDokumentStatusEnum { gtaSubiektDokumentStatusWywolany = 1 }
    public enum TypPlikuEnum { gtaTypPlikuPDF = 1 }

    public class GT
    {
        public ProduktEnum Produkt { get; set; }
        public AutentykacjaEnum Autentykacja { get; set; }
        public string Serwer { get; set; }
        public string Baza { get; set; }
        public string Uzytkownik { get; set; }
        public string UzytkownikHaslo { get; set; }
        public string Operator { get; set; }
        public string OperatorHaslo { get; set; }

        /// <summary>Starts Subiekt GT; the COM server isn't registered on this machine, so it always fails.</summary>
        public object Uruchom(int tryb, int flagi)
            => throw new COMException("Subiekt GT (InsERT GT Sfera) is not installed on this machine: its COM server is not registered.");
    }

    public interface Okno
    {
        bool Widoczne { get; set; }
    }

    public interface Baza
    {
        string Nazwa { get; }
    }

    public interface Kontrahent
    {
        dynamic Identyfikator { get; }
    }

    public interface KontrahenciManager
    {
        Kontrahent WczytajKontrahentaWg(object wartosc, KontrahentParamWyszukEnum parametr);
    }

    public interface TwSkladnik
    {
        dynamic TowarId { get; }
        decimal Ilosc { get; }
    }

    public interface TwSkladniki
    {
        int Liczba { get; }
        TwSkladnik Wczytaj(object indeks);
    }

    public interface Towar
    {
        dynamic Identyfikator { get; }
        bool Aktywny { get; }
        int Rodzaj { get; }
        TwSkladniki Skladniki { get; }
        dynamic SprzedazJm { get; }
        dynamic SprzedazVatId { get; }
    }

    public interface Towary
    {
        Towar Wczytaj(object towarId);
    }

    public interface TowaryKolekcja : IEnumerable
    {
        int Liczba { get; }
    }

    public interface TowaryManager
    {
        TowaryKolekcja OtworzKolekcje(string filtr, string sortowanie);
    }

    public interface SuPozycje
    {
        dynamic DodajTowar(object towarId);
    }

    public interface SuDokument
    {
        dynamic Identyfikator { get; }
        dynamic NumerPelny { get; }
        dynamic KontrahentId { get; set; }
        DateTime DataWystawienia { get; set; }
        DateTime DataMagazynowa { get; set; }
        DateTime DataOtrzymania { get; set; }
        DateTime TerminRealizacji { get; set; }
        KontrolaRezerwacjiTowaruEnum KontrolaRezerwacjiTowaru { get; set; }
        SubiektDokumentStatusEnum StatusDokumentu { get; set; }
        bool LiczonyOdCenNetto { get; set; }
        bool LiczonyOdCenBrutto { get; set; }
        string NumerOryginalny { get; set; }
        string Tytul { get; set; }
        dynamic Uwagi { get; set; }
        int PoziomCenyId { get; set; }
        string WalutaSymbol { get; set; }
        decimal WalutaKurs { get; set; }
        decimal PlatnoscGotowkaKwota { get; set; }
        dynamic PlatnoscKartaId { get; set; }
        decimal PlatnoscKartaKwota { get; set; }
        dynamic PlatnoscKredytId { get; set; }
        decimal PlatnoscKredytKwota { get; set; }
        decimal PlatnoscPrzelewKwota { get; set; }
        dynamic PlatnoscRatyId { get; set; }
        decimal PlatnoscRatyKwota { get; set; }
        SuPozycje Pozycje { get; }
        void Przelicz();
        void Zapisz();
        void Zamknij();
        void DrukujDoPliku(string sciezka, TypPlikuEnum typPliku);
    }

    public interface SuDokumentyManager
    {
        SuDokument DodajFS();
        SuDokument DodajFZ();
        SuDokument Wczytaj(object dokument);
        SuDokument WczytajDokument(object dokument);
    }

    public interface Subiekt
    {
        dynamic Wersja { get; }
        Okno Okno { get; }
        Baza Baza { get; }
        dynamic MagazynId { get; set; }
        KontrahenciManager KontrahenciManager { get; }
        SuDokumentyManager SuDokumentyManager { get; }
        Towary Towary { get; }
        TowaryManager TowaryManager { get; }
        void Zakoncz();
    }
}
