// Stand-in for InsERT.Moria.Sfera, the entry of the Subiekt nexo SDK (Sfera; no registry serves it).
// nexo is a host program that isn't installed here: MenedzerPolaczen refuses every connection as
// the SDK does without an installed nexo, so no Uchwyt (the host's session) is ever handed out.
using System;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Klienci;
using InsERT.Moria.PolaWlasne2;
using InsERT.Moria.Wydruki;
using InsERT.Mox.Product;

namespace InsERT.Moria.Sfera
{
    public class DanePolaczenia
    {
        private DanePolaczenia() { }

        internal string Serwer { get; private set; }
        internal string Baza { get; private set; }

        public static DanePolaczenia Jawne(string serwer, string baza, bool polaczenieWindowsowe, string uzytkownikBD, string haslo,
            bool szyfrowane = false, string ustawienieAplikacji = null, string adresSerweraCentralnego = null, string dziennikPolaczenSerwisu = null,
            string loginWindowsowyDlaSerweraCentralnego = null, string hasloDlaSerweraCentralnego = null, string domenaWindowsowaDlaSerweraCentralnego = null)
            => new DanePolaczenia { Serwer = serwer, Baza = baza };
    }

    public class MenedzerPolaczen
    {
        public bool DostepDoUI { get; set; }

        public Uchwyt Polacz(DanePolaczenia danePolaczenia, ProductId produkt, params object[] parametry) => throw NotInstalled(danePolaczenia);

        public bool SprawdzHaslo(DanePolaczenia danePolaczenia, string operatorLogin, string operatorHaslo) => throw NotInstalled(danePolaczenia);

        private static Exception NotInstalled(DanePolaczenia dane)
            => new InvalidOperationException("InsERT nexo (Sfera) is not installed on this machine: no connection to " + dane?.Baza + " on " + dane?.Serwer + " can be opened.");
    }

    /// <summary>A session of the host program, handed out by MenedzerPolaczen.Polacz.</summary>
    public abstract class Uchwyt : IDisposable
    {
        public abstract bool ZalogujOperatora(string login, string haslo);
        public abstract T PodajObiektTypu<T>();
        public abstract IAsortymenty Asortymenty();
        public abstract IKorektyDokumentowSprzedazy KorektyDokumentowSprzedazy();
        public abstract IMiejscaUzyciaKontaktu MiejscaUzyciaKontaktu();
        public abstract IWydruki Wydruki();
        public abstract IPolaWlasneAdv2Accessor UtworzPolaWlasneAdv2Accessor(object encja, bool zapisywalny);
        public abstract void Dispose();
    }
}
