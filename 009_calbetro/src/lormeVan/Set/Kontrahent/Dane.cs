using System.Collections.Generic;
using lormeVan.Set.Faktury;

namespace lormeVan.Set.Kontrahent
{
    /// <summary>
    /// A customer to add to the ERP or change in it: company or person, tax ids (with the EU VAT
    /// check's result), contact, country and currency, and how the customer is to be made
    /// (Ustawienia) and looked for.
    /// </summary>
    public class Dane
    {
        public int Id { get; set; }

        public string Symbol { get; set; } = string.Empty;

        public string PrefiksSymboluKontrahenta { get; set; } = string.Empty;

        public bool SymbolAutoSubiekt { get; set; }

        public bool CzyFirma { get; set; }

        public string Firma { get; set; } = string.Empty;

        public string Imie { get; set; } = string.Empty;

        public string Nazwisko { get; set; } = string.Empty;

        public string NIP { get; set; } = string.Empty;

        public string REGON { get; set; } = string.Empty;

        public string PESEL { get; set; } = string.Empty;

        public bool VeriefiedVIES { get; set; }

        public string NIPVIES { get; set; } = string.Empty;

        public string ISOVIES { get; set; } = string.Empty;

        public string Mail { get; set; } = string.Empty;

        public string Telefon { get; set; } = string.Empty;

        public string TelefonDostawa { get; set; } = string.Empty;

        public string Kraj { get; set; } = string.Empty;

        public string Waluta { get; set; } = string.Empty;

        public string LoginAllegro { get; set; } = string.Empty;

        public bool CzyAdresDostawy { get; set; }

        public int FirmaId { get; set; }

        public bool DostawcaOdbiorca { get; set; }

        public int CennikKontrahenta { get; set; }

        public int AddCustomerKSEF { get; set; } = -1;

        public List<ERPPayment> Platnosci { get; set; }

        public Opcja Ustawienia { get; set; } = new Opcja();

        public string ConnStr { get; set; } = string.Empty;

        public bool AddressWithOutAPI { get; set; }

        public bool SearchAll { get; set; }

        public bool WyszukajPoSymbolu { get; set; }

        public bool AlwaysAddPerson { get; set; }

        public bool ChangeEmail { get; set; }

        public bool ChangeEmailAsDefualtToContact { get; set; }

        public bool UzyjMiejsceUzyciaKontaktu { get; set; }

        public bool UstawAdresEmailJakoDomyslnyDlaWysylkiDokumentow { get; set; }
    }

    /// <summary>
    /// How new customers are made: retail or not when the tax id is empty, the salesman, price
    /// level, payment form and group, the default printout and currency.
    /// </summary>
    public class Opcja
    {
        public bool NieZaznaczajJakoDetalJesliNIPPusty { get; set; }

        public bool pustyNipDetal { get; set; }

        public int Pracownik { get; set; }

        public string PracownikName { get; set; } = string.Empty;

        public bool nowyDetal { get; set; }

        public bool czyNIPEU { get; set; }

        public string DefaultReport { get; set; } = string.Empty;

        public string DefaultCurency { get; set; } = "PLN";

        public int PoziomCeny { get; set; }

        public int GiftCard { get; set; }

        public int FormaPlatnosci { get; set; }

        public int Grupa { get; set; }

        public bool FirstName { get; set; }

        public bool CustomerField { get; set; }

        public bool OnlyCompany { get; set; }
    }

    /// <summary>
    /// What a customer is looked for by: its symbol, else its tax id (with the e-mail or the name
    /// when several share it), else its phone or e-mail.
    /// </summary>
    public class CustomerInput
    {
        public string Symbol { get; set; } = string.Empty;

        public string Nip { get; set; } = string.Empty;

        public string Mail { get; set; } = string.Empty;

        public string Telefon { get; set; } = string.Empty;

        public string Nazwa { get; set; } = string.Empty;

        public SearchType Szukaj { get; set; }

        public bool WithOutPhone { get; set; }

        public bool SearchAll { get; set; }

        public bool AlwaysAddPerson { get; set; }

        public string PersonSymbol { get; set; } = string.Empty;

        public int FirmaId { get; set; }
    }

    /// <summary>
    /// The customer found: its Id (0 when none), symbol and tax id.
    /// </summary>
    public class KontrahentSKU
    {
        public int Id { get; set; }

        public string Symbol { get; set; } = string.Empty;

        public string NIP { get; set; } = string.Empty;
    }

    /// <summary>
    /// Narrows the address looked for: its postal code and street with number.
    /// </summary>
    public class OpcjaSzukaj
    {
        public string KodPocztowy { get; set; } = string.Empty;

        public string UlicaLokal { get; set; } = string.Empty;
    }

    public class MailTelefon
    {
        public string Mail { get; set; } = string.Empty;

        public string Telefon { get; set; } = string.Empty;
    }

    /// <summary>
    /// A phone of a customer (at one of its addresses), its kind and whether it is the main one.
    /// </summary>
    public class Telefon
    {
        public int IdKontrahenta { get; set; }

        public int IdAdresu { get; set; }

        public string Numer { get; set; } = string.Empty;

        public string Nazwa { get; set; } = string.Empty;

        public int RodzajTelefonu { get; set; }

        public bool CzyPodstawowy { get; set; }
    }

    /// <summary>
    /// A contact person of a customer (Kontrahent).
    /// </summary>
    public class Pracownik
    {
        public int Kontrahent { get; set; }

        public string Imie { get; set; } = string.Empty;

        public string Nazwisko { get; set; } = string.Empty;

        public string Mail { get; set; } = string.Empty;

        public string Telefon { get; set; } = string.Empty;

        public string TelefonKomorkowy { get; set; } = string.Empty;
    }
}
