/*
 * Creates, finds and updates customer records in a SQL Server database, together with their
 * addresses, phones, contact persons and e-mail entries, mostly through the subiekt_api library
 * and partly through direct SQL. Every method casts the shared Conn and Trans properties to
 * SqlConnection and SqlTransaction, so both must be set before any call, and every read and write
 * runs on the caller's connection and transaction. A typical path is GetKontrahent to look for an
 * existing customer, then Dodaj to insert one (which writes the new id back into the Dane object),
 * then DodajAdres with that id to add the main address. DodajAdres also fills in blank
 * correspondence and delivery addresses and marks the stored e-mail for document sending. Failures
 * come back as false or 0, with the reason in ErrMsg, which most of the writing methods clear on
 * entry.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using erp_api;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using InsERT;
using subiekt_api;
using calbetro.Connection;
using Newtonsoft.Json;

namespace lormeVan.Set.Kontrahent
{
    /// <summary>
    /// Implements iKontrahent on top of a SQL Server connection; apart from settings set by the
    /// caller, its only state is the outcome values IsAdded, EventID, CountryId and ErrMsg, which
    /// its methods write for the caller to read afterwards.
    /// </summary>
    public class SubiektGT : lormeVan.Set.Kontrahent.iKontrahent
    {
        #region[Property]
        public object UrlAPI { get; set; }
        /// <summary>
        /// Set to true by Dodaj after a successful insert and never reset to false in this class,
        /// so it stays true for later calls on the same instance.
        /// </summary>
        public bool IsAdded { get; set; }
        public bool ErrorLogCmd { get; set; }
        public EventLogHelper evLog { get; set; }
        public bool ReplaceCompanyName { get; set; }
        public bool AktualizujTelefonZawszeJakoPodstawowy { get; set; }
        public bool AlwaysAddNewDeliveryAddress { get; set; }
        public bool WysylajPowiadomieniaKSEFEmail { get; set; }
        /// <summary>
        /// Set to 30 by Dodaj when the chosen symbol already belongs to a customer; no other method
        /// here assigns it.
        /// </summary>
        public int EventID { get; set; }
        public bool IsCompany { get; set; }
        /// <summary>
        /// Written by DodajAdres with the resolved country id, or with 1 when the address has no
        /// country; ZmienAdres leaves it unchanged.
        /// </summary>
        public int CountryId { get; set; }
        /// <summary>
        /// Holds the last error text; each method that fails writes a prefixed message here before
        /// returning false.
        /// </summary>
        public string ErrMsg { get; set; }
        /// <summary>
        /// Połączenie z bazą Microsoft SQL
        /// </summary>
        public object Conn { get; set; }
        /// <summary>
        /// Transakcja bazy
        /// </summary>
        public object Trans { get; set; }

        public bool IsDeliveryAddress { get; set; } = true;
        public bool IsMainAddress { get; set; } = true;
        #endregion

        #region[METODA]
        /// <summary>
        /// Looks up an id by the symbol parameter, but starts from 0 when dane.Symbol equals the
        /// fixed symbol string compared here. It then calls Dodaj with no addresses. Only when the
        /// insert and the one-off address both succeed does it return the new id; otherwise it
        /// returns the id from the lookup, or 0.
        /// </summary>
        public int GetJednorazowy(string symbol, Dane dane, Adres adres, int FirmaId = 0)
        {
            int id = dane.Symbol == "********************" ? 0 : subiekt_api.sys.znajdzKontrahentaSymbol(symbol, (SqlConnection)Conn, (SqlTransaction)Trans);
            if (Dodaj(dane, null, null))
            {
                // dane.Id holds the new customer id here only because Dodaj copies kh_Id into it
                // on success; TypAdresu.jednorazowy is stored as address type 1 through
                // GetTypAdresu.
                if (DodajAdres(dane.Id, adres, TypAdresu.jednorazowy))
                    id = dane.Id;
            }
            return id;
        }
        /// <summary>
        /// Keeps only letters and digits and upper-cases them, for example "pl 123-456-32-18"
        /// becomes "PL1234563218"; null, empty or whitespace input returns an empty string.
        /// </summary>
        private static string NormalizeVat(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return string.Empty;
            return new string(s.Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
        }
        /// <summary>
        /// Searches in a fixed order: a symbol, if given, decides on its own; otherwise the tax
        /// number (NIP); and only when there is no NIP, the phone and then the e-mail. The result
        /// has Id 0 and an empty Symbol when nothing matches. When a customer is found, Symbol is
        /// read back from the database for that id, not copied from the input.
        /// </summary>
        public KontrahentSKU GetKontrahent(CustomerInput input)
        {
            KontrahentSKU kontrahent = new KontrahentSKU();
            kontrahent.Id = 0;
            kontrahent.Symbol = string.Empty;
            // A non-empty symbol ends the search even when no customer has it, so NIP, phone and
            // e-mail are then never tried.
            if (!string.IsNullOrEmpty(input.Symbol))
            {
                kontrahent.Id = subiekt_api.sys.znajdzKontrahentaSymbol(input.Symbol, (SqlConnection)Conn, (SqlTransaction)Trans);
                if (kontrahent.Id > 0)
                    kontrahent.Symbol = subiekt_api.sys.GetSymbolKontrahenta(kontrahent.Id, (SqlConnection)Conn, (SqlTransaction)Trans);
                return kontrahent;
            }

            if (!string.IsNullOrEmpty(input.Nip))
            {
                // The count strips only dashes and spaces, while the single lookup below uses
                // NormalizeVat, which also drops other punctuation and upper-cases. For example
                // "pl.123" is counted as "pl.123" but looked up as "PL123".
                int count = subiekt_api.sys.znajdzKontrahentaCount(input.Nip.Replace("-", string.Empty).Replace(" ", string.Empty).Trim(), (SqlConnection)Conn, (SqlTransaction)Trans);
                // When more than one customer shares the NIP and the mode is czyNIPEmail with a
                // mail given, the combined NIP-and-email lookup alone decides, and its result is
                // returned even when it is 0.
                if (input.Szukaj == SearchType.czyNIPEmail && !string.IsNullOrEmpty(input.Mail) && count > 1)
                {
                    kontrahent.Id = subiekt_api.sys.znajdzKontrahentaNIPEmail(input.Nip.Replace("-", string.Empty).Replace(" ", string.Empty).Trim(), input.Mail, (SqlConnection)Conn, (SqlTransaction)Trans);
                    if (kontrahent.Id > 0)
                        kontrahent.Symbol = subiekt_api.sys.GetSymbolKontrahenta(kontrahent.Id, (SqlConnection)Conn, (SqlTransaction)Trans);
                    return kontrahent;
                }
                // In czyNIPName mode, with several matches and a name given, it returns Id 0
                // without any lookup, so the caller sees no match.
                if (input.Szukaj == SearchType.czyNIPName && !string.IsNullOrEmpty(input.Nazwa) && count > 1)
                {
                    return kontrahent;
                }
                else
                {
                    // Reached when the NIP matches at most one customer, or when neither
                    // multi-match mode applies; a single lookup uses the normalised key.
                    string rawNip = input.Nip;
                    string vatKey = NormalizeVat(rawNip); // usuń znaki specjalne i pozostaw tylko alfanumeryczne

                    kontrahent.Id = subiekt_api.sys.znajdzKontrahenta(vatKey, (SqlConnection)Conn, (SqlTransaction)Trans);
                    if (kontrahent.Id > 0)
                        kontrahent.Symbol = subiekt_api.sys.GetSymbolKontrahenta(kontrahent.Id, (SqlConnection)Conn, (SqlTransaction)Trans);

                    return kontrahent;
                }

            }
            else
            {
                // The phone is searched only when WithOutPhone is off and either MailHelper
                // excludes the mail or the mode is czyTelefon; the number goes through
                // NormalizePhone first, so stored and searched forms agree.
                if (!input.WithOutPhone && !string.IsNullOrEmpty(input.Telefon))
                {
                    if (MailHelper.IsExcluded(input.Mail) || input.Szukaj == SearchType.czyTelefon)
                    {
                        kontrahent.Id = subiekt_api.sys.znajdzKontrahentaTelefon(subiekt_api.sys.NormalizePhone(input.Telefon), (SqlConnection)Conn, (SqlTransaction)Trans);
                    }
                }
                // The e-mail lookup runs when the phone search was skipped or found nothing (Id
                // below 1).
                if (kontrahent.Id < 1 && !string.IsNullOrEmpty(input.Mail))
                {
                    kontrahent.Id = subiekt_api.sys.znajdzKontrahentaEmailOsoba(input.Mail, (SqlConnection)Conn, (SqlTransaction)Trans);
                }

                // Jeżeli dopasowano kontrahenta po Email/Telefon i kontrahent posiada NIP w historii (kh_Nip != ''),
                // to takiego kontrahenta nie możemy użyć jako jednorazowego — wyczyść wynik i pozwól na dodanie nowego.
                if (kontrahent.Id > 0 && subiekt_api.sys.MaNipWHistorii(kontrahent.Id, (SqlConnection)Conn, (SqlTransaction)Trans))
                {
                    // Wyzeruj identyfikator, co sprawi że zostanie utworzony nowy kontrahent
                    kontrahent.Id = 0;
                    kontrahent.Symbol = string.Empty;
                }
                // The symbol is read only after the NIP-history check, so a match rejected there
                // comes back with an empty symbol as well as Id 0.
                if (kontrahent.Id > 0)
                    kontrahent.Symbol = subiekt_api.sys.GetSymbolKontrahenta(kontrahent.Id, (SqlConnection)Conn, (SqlTransaction)Trans);
            }
            return kontrahent;
        }

        /// <summary>
        /// Get client address
        /// </summary>
        /// <param name="kontrahent"></param>
        /// <param name="typ"></param>
        /// <returns></returns>
        public Adresy GetAdres(int kontrahent, TypAdresu typ, OpcjaSzukaj opcja = null)
        {
            // Only glowny (address type 1) and dostawy (type 11) are handled. Any other type
            // returns Id 0 and MiejsceDostawyId 0, with the remaining fields left at their
            // defaults. Each branch makes three separate queries: one for the id, one for the
            // country and one for the full address.
            Adresy adres = new Adresy();
            adres.Id = 0;
            adres.MiejsceDostawyId = 0;
            if (typ == TypAdresu.glowny)
            {
                adres.Id = subiekt_api.sys.znajdzAdres(kontrahent, 1, (SqlConnection)Conn, (SqlTransaction)Trans);
                adres.Kraj = subiekt_api.sys.znajdzAdresKraj(kontrahent, 1, (SqlConnection)Conn, (SqlTransaction)Trans);
                var adr = subiekt_api.sys.znajdzCalyAdres(kontrahent, 1, (SqlConnection)Conn, (SqlTransaction)Trans);
                adres.NrDomu = adr.NrDomu;
                adres.NIP = adr.NIP;
                adres.Ulica = adr.Ulica;
                adres.Miejscowosc = adr.Miejscowosc;
                adres.NrLokalu = adr.NrLokalu;
                adres.NrDomu = adr.NrDomu;
                adres.KodPocztowy = adr.KodPocztowy;
                adres.Nazwa = adr.Nazwa;
                adres.NazwaPelna = adr.NazwaPelna;
                adres.Telefon = adr.Telefon;
                // KrajISO takes the Panstwo field of the full-address query, while Kraj comes from
                // the separate country query above.
                adres.KrajISO = adr.Panstwo;
            }
            else if (typ == TypAdresu.dostawy)
            {
                // The delivery id comes from znajdzAdres2, whereas other methods use znajdzAdres
                // for type 11, so the two lookups may pick different rows.
                adres.Id = subiekt_api.sys.znajdzAdres2(kontrahent, 11, (SqlConnection)Conn, (SqlTransaction)Trans);
                adres.Kraj = subiekt_api.sys.znajdzAdresKraj(kontrahent, 11, (SqlConnection)Conn, (SqlTransaction)Trans);
                var adr = subiekt_api.sys.znajdzCalyAdres(kontrahent, 11, (SqlConnection)Conn, (SqlTransaction)Trans);
                adres.NrDomu = adr.NrDomu;
                adres.NIP = adr.NIP;
                adres.Ulica = adr.Ulica;
                adres.Miejscowosc = adr.Miejscowosc;
                adres.NrLokalu = adr.NrLokalu;
                adres.NrDomu = adr.NrDomu;
                adres.KodPocztowy = adr.KodPocztowy;
                adres.Nazwa = adr.Nazwa;
                adres.NazwaPelna = adr.NazwaPelna;
                adres.Telefon = adr.Telefon;
                adres.KrajISO = adr.Panstwo;
            }
            return adres;
        }

        /// <summary>
        /// Reads the automatic-symbol settings from the kh_Parametr row with khp_Id 1 and, when
        /// automatic symbols are on, moves the stored counter forward in the same batch. It returns
        /// the counter value from before the increment, padded with zeros. For example, counter 57
        /// and length 6 return "000057" and leave 58 stored. The result is empty when the feature
        /// is off, when either number is not positive, or when an exception sets ErrMsg.
        /// </summary>
        private string GetAutoSubiekt()
        {
            string result = string.Empty;
            try
            {
                // The SELECT copies the columns into the parameters, and the UPDATE adds 1 to the
                // @kolejny value that was read, so the value returned to C# is the one before the
                // increment.
                var sql = "Select @auto = khp_SymbolAuto, @kolejny = khp_KolejnyWolny, @dlugosc = khp_DlugoscAuto   from kh_Parametr Where khp_Id=1; if (@auto = '1') Update kh_Parametr set khp_KolejnyWolny = @kolejny + 1 Where khp_Id = 1;";
                using (SqlCommand cmd = new SqlCommand(sql, (SqlConnection)Conn))
                {
                    cmd.Transaction = (SqlTransaction)Trans;
                    cmd.CommandType = CommandType.Text;
                    // InputOutput direction lets the values assigned inside the batch be read back
                    // after ExecuteNonQuery. If no row matches, the starting values false and 0
                    // remain.
                    cmd.Parameters.Add("@auto", SqlDbType.Bit).Value = false;
                    cmd.Parameters["@auto"].Direction = ParameterDirection.InputOutput;
                    cmd.Parameters.Add("@kolejny", SqlDbType.Int).Value = 0;
                    cmd.Parameters["@kolejny"].Direction = ParameterDirection.InputOutput;
                    cmd.Parameters.Add("@dlugosc", SqlDbType.Int).Value = 0;
                    cmd.Parameters["@dlugosc"].Direction = ParameterDirection.InputOutput;
                    cmd.ExecuteNonQuery();
                    bool symbolAuto = false;
                    // A bit comes back as a bool whose text is "True" or "False", which
                    // bool.TryParse accepts; a NULL gives an empty string and stays false.
                    bool.TryParse(cmd.Parameters["@auto"].Value.ToString(), out symbolAuto);
                    if (symbolAuto)
                    {
                        int kolejny = 0;
                        int dlugosc = 0;
                        int.TryParse(cmd.Parameters["@kolejny"].Value.ToString(), out kolejny);
                        int.TryParse(cmd.Parameters["@dlugosc"].Value.ToString(), out dlugosc);
                        if (dlugosc > 0 && kolejny > 0)
                        {
                            // PadLeft never shortens, so a counter with more digits than the
                            // configured length, such as 1234567 with length 6, is returned in
                            // full.
                            result = kolejny.ToString().PadLeft(dlugosc, '0');
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrMsg = "GetAutoSubiekt. Opis : " + e.Message;
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Method add insert client
        /// </summary>
        /// <param name="d">Dane</param>
        /// <param name="adr">Adres</param>
        /// <param name="dostawa">AdresDostawy</param>
        /// <returns>bool</returns>
        public bool Dodaj(Dane d, Adres adr, Adres dostawa)
        {
            // Fills a subiekt_api customer object field by field and rejects a symbol already in
            // use. It inserts only after that check. On success it sets IsAdded and writes the new
            // id into d.Id. It also changes the caller's d.Symbol when an automatic symbol is
            // generated.
            bool result = true;
            ErrMsg = string.Empty;
            subiekt_api.kontr.Kontrahent kontrahent = new subiekt_api.kontr.Kontrahent();
            kontrahent.Conn = (SqlConnection)Conn;
            kontrahent.Trans = (SqlTransaction)Trans;
            // The id is taken before the duplicate check and before the insert; it reaches d.Id
            // only if the insert succeeds.
            kontrahent.Kh_Id = subiekt_api.sys.Identity("kh__Kontrahent", (SqlConnection)Conn, (SqlTransaction)Trans);
            kontrahent.Kh_EMail = d.Mail;
            kontrahent.Kh_PESEL = d.PESEL;
            kontrahent.Kh_REGON = d.REGON;
            // When automatic symbols are on, the generated symbol replaces d.Symbol in the
            // caller's object; an empty result keeps the symbol that was passed in.
            if (d.SymbolAutoSubiekt)
            {
                string symbol = GetAutoSubiekt();
                if (!string.IsNullOrEmpty(symbol))
                    d.Symbol = symbol;
            }
            // The retail flag (Kh_OdbDet) comes from the first matching branch. For example, a
            // person with an empty NIP and both NieZaznaczajJakoDetalJesliNIPPusty and nowyDetal
            // set gets false, because the NIP check comes before nowyDetal. The fixed symbol
            // string also marks the customer as one-off.
            if (d.Symbol == "********************")
            {
                kontrahent.Kh_OdbDet = false;
                kontrahent.Kh_Jednorazowy = true;
            }
            else if (d.Ustawienia.OnlyCompany)
            {
                kontrahent.Kh_OdbDet = false;
            }
            else if (d.Ustawienia.NieZaznaczajJakoDetalJesliNIPPusty && d.NIP == string.Empty)
            {
                kontrahent.Kh_OdbDet = false;
            }
            else if (d.Ustawienia.nowyDetal)
            {
                kontrahent.Kh_OdbDet = true;
            }
            else if (d.Ustawienia.pustyNipDetal && d.NIP == string.Empty)
            {
                kontrahent.Kh_OdbDet = true;
            }
            else
            {
                // The fallback makes every non-company customer a retail buyer and every company a
                // non-retail one.
                kontrahent.Kh_OdbDet = !d.CzyFirma;
            }

            if (d.Ustawienia.Pracownik > 0 && d.Ustawienia.PracownikName != string.Empty)
            {
                kontrahent.Kh_Kontakt = d.Ustawienia.PracownikName;
            }
            // Person fields are written only for non-companies when OnlyCompany is off; Kh_Osoba
            // is not set for the fixed one-off symbol, and null names are stored as empty strings.
            if (!d.CzyFirma && !d.Ustawienia.OnlyCompany)
            {
                if (d.Symbol != "********************")
                {
                    kontrahent.Kh_Osoba = true;
                }
                kontrahent.Kh_Imie = string.IsNullOrEmpty(d.Imie) ? string.Empty : d.Imie;
                kontrahent.Kh_Nazwisko = string.IsNullOrEmpty(d.Nazwisko) ? string.Empty : d.Nazwisko;
            }
            if (d.Ustawienia.czyNIPEU)
            {
                kontrahent.Kh_PodVATZarejestrowanyWUE = true;
            }
            else
            {
                kontrahent.Kh_PodVATZarejestrowanyWUE = false;
            }
            kontrahent.Kh_Cena = d.CennikKontrahenta;

            // Kh_Rodzaj is 0 for customers flagged DostawcaOdbiorca and for the one-off symbol,
            // and 2 for all others.
            if (d.DostawcaOdbiorca || d.Symbol == "********************")
                kontrahent.Kh_Rodzaj = 0;
            else
                kontrahent.Kh_Rodzaj = 2;

            // The symbol comes from this order of choices: an automatic symbol first; for
            // companies, d.Symbol when a prefix is configured and otherwise the NIP; for persons,
            // d.Symbol. For example, a company with NIP "1234563218", no prefix and automatic
            // symbols off gets the symbol "1234563218".
            kontrahent.Kh_Symbol = d.SymbolAutoSubiekt ? d.Symbol : (d.CzyFirma ? (!string.IsNullOrWhiteSpace(d.PrefiksSymboluKontrahenta) ? d.Symbol : d.NIP) : d.Symbol);
            // The existence check skips the fixed one-off symbol and "Jednorazowy", so those can
            // be inserted many times. Any other symbol already in use stops here with EventID 30,
            // and no row is written.
            if (subiekt_api.sys.znajdzKontrahentaSymbol(kontrahent.Kh_Symbol, (SqlConnection)Conn, (SqlTransaction)Trans) > 0 && kontrahent.Kh_Symbol != "********************" && kontrahent.Kh_Symbol != "Jednorazowy")
            {
                result = false;
                EventID = 30;
                ErrMsg = string.Format("Błąd w metodzie dodającej kontrahenta. Kontrahent z takim symbolem *{0}* już istnieje i nie można go dodać.", kontrahent.Kh_Symbol);
            }
            else
            {

                if (d.CzyAdresDostawy)
                {
                    kontrahent.Kh_AdresDostawy = true;
                }
                // The payment form is kept only when its id appears in d.Platnosci with fp_Typ 0;
                // otherwise 0 is stored. For example, form 5 listed with fp_Typ 2 gives 0. If the
                // id appears more than once, the last entry's type counts.
                if (d.Ustawienia.FormaPlatnosci == 0)
                {
                    kontrahent.Kh_IdFormaP = 0;
                }
                else
                {
                    int fpType = 0;
                    bool isSet = false;
                    if (d.Platnosci != null)
                    {
                        foreach (var data in d.Platnosci.Where((a) => { return a.fp_Id == d.Ustawienia.FormaPlatnosci; }))
                        {
                            isSet = true;
                            fpType = data.fp_Typ;
                        }
                    }
                    if (isSet && fpType == 0)
                    {
                        kontrahent.Kh_IdFormaP = d.Ustawienia.FormaPlatnosci;
                    }
                    else
                    {
                        kontrahent.Kh_IdFormaP = 0;
                    }
                }
                // A group is assigned only for positive ids; otherwise the object's default value
                // is sent.
                if (d.Ustawienia.Grupa > 0)
                {
                    kontrahent.Kh_IdGrupa = d.Ustawienia.Grupa;
                }
                kontrahent.Kh_IdRabat = 0;

                // KSeF automatyczna wyłączona (AddCustomerKSEF==-2)
                if (d.AddCustomerKSEF == -2)
                {
                    kontrahent.Kh_DomyslnaFormaDokumentowaniaSprzedaz = -2;
                }
                else if (d.AddCustomerKSEF >= 0)
                {
                    // For values 0 and above, a positive setting applies only to companies with a
                    // NIP and a country that is empty or "PL" (any letter case). Setting 2 is
                    // stored as 3 and other positive values as given, so 1 stays 1. Every other
                    // case stores 0. Negative values other than -2 leave the field unset.
                    if (d.AddCustomerKSEF > 0 && d.CzyFirma && d.NIP != string.Empty && (d.Kraj == string.Empty || d.Kraj.Equals("PL", StringComparison.OrdinalIgnoreCase)))
                    {
                        int ksefValue = d.AddCustomerKSEF == 2 ? 3 : d.AddCustomerKSEF;
                        kontrahent.Kh_DomyslnaFormaDokumentowaniaSprzedaz = ksefValue;
                    }
                    else
                    {
                        kontrahent.Kh_DomyslnaFormaDokumentowaniaSprzedaz = 0;
                    }
                }
                // The subiekt_api object performs the insert; its own ErrMsg is appended to the
                // message on failure.
                if (!kontrahent.Dodaj())
                {
                    result = false;
                    ErrMsg = "Błąd w metodzie dodającej kontrahenta: " + kontrahent.ErrMsg;
                }
                else
                {
                    IsAdded = true;
                    // This id is what GetJednorazowy and other callers pass to DodajAdres next.
                    d.Id = kontrahent.Kh_Id;
                }
                kontrahent = null;
            }
            return result;
        }

        /// <summary>
        /// Maps the enum to the numeric address type stored in adr_TypAdresu: main and one-off give
        /// 1, correspondence gives 2, delivery gives 11, and any other value falls back to 1. These
        /// are the same numbers that other methods pass directly to znajdzAdres.
        /// </summary>
        private int GetTypAdresu(TypAdresu typ)
        {
            int typAdr = 1;
            switch (typ)
            {
                case TypAdresu.glowny:
                    typAdr = 1;
                    break;
                case TypAdresu.jednorazowy:
                    typAdr = 1;
                    break;
                case TypAdresu.korepondencyjny:
                    typAdr = 2;
                    break;
                case TypAdresu.dostawy:
                    typAdr = 11;
                    break;
            }
            return typAdr;
        }

        /// <summary>
        /// Method add insert address
        /// </summary>
        /// <param name="kontrahent">IdKontrahenta</param>
        /// <param name="adr">Adres</param>
        /// <returns></returns>
        public bool DodajAdres(int kontrahent, Adres adr, TypAdresu typ)
        {
            // Inserts one adr__Ewid row for the customer id. For a main address it then marks the
            // stored customer e-mail for document sending and creates blank correspondence and
            // delivery addresses when none exist. Those nested calls use types 2 and 11, so they
            // do not nest any further.
            ErrMsg = string.Empty;
            bool result = true;
            subiekt_api.kontr.Adres doSubiekt = new subiekt_api.kontr.Adres();
            doSubiekt.Conn = (SqlConnection)Conn;
            doSubiekt.Trans = (SqlTransaction)Trans;
            doSubiekt.Adr_Id = subiekt_api.sys.Identity("adr__Ewid", (SqlConnection)Conn, (SqlTransaction)Trans);
            doSubiekt.Adr_IdObiektu = kontrahent;
            doSubiekt.Adr_Kod = adr.KodPocztowy;
            doSubiekt.Adr_Miejscowosc = adr.Miasto;
            // adr.Nazwa must not be null because its Length is read; longer names are cut to their
            // first 50 characters, so a 60-character name keeps only 50.
            if (adr.Nazwa.Length > 50)
            {
                doSubiekt.Adr_Nazwa = adr.Nazwa.Substring(0, 50);
            }
            else
            {
                doSubiekt.Adr_Nazwa = adr.Nazwa;
            }
            doSubiekt.Adr_NazwaPelna = adr.PelnaNazwa;
            doSubiekt.Adr_NIP = adr.NIP;
            doSubiekt.Adr_TypAdresu = GetTypAdresu(typ);
            // The symbol is stored only for type 1 (main and one-off) addresses; other types get
            // an empty symbol.
            if (doSubiekt.Adr_TypAdresu == 1)
            {
                doSubiekt.Adr_Symbol = adr.Symbol;
            }
            else
            {
                doSubiekt.Adr_Symbol = string.Empty;
            }
            doSubiekt.Adr_Ulica = adr.Ulica;
            doSubiekt.Adr_NrDomu = adr.NrDomu;
            doSubiekt.Adr_NrLokalu = adr.NrLokalu;
            doSubiekt.Adr_Telefon = adr.Telefon;
            // The province is set only when its name resolves to a positive id; otherwise the
            // object's default is sent.
            if (!string.IsNullOrEmpty(adr.Wojewodztwo))
            {
                int idWojewodztwo = subiekt_api.sys.znajdzWojewodztwo(adr.Wojewodztwo, (SqlConnection)Conn, (SqlTransaction)Trans);
                if (idWojewodztwo > 0)
                {
                    doSubiekt.Adr_IdWojewodztwo = idWojewodztwo;
                }
            }
            // The country is looked up first by znajdzPanstwo and then by znajdzPanstwoSymbol. If
            // both fail, Adr_IdPanstwo and CountryId keep their earlier values. An empty or null
            // country sets both to 1.
            if (!string.IsNullOrEmpty(adr.Kraj))
            {
                string codeInternational = adr.Kraj;
                int idPanstwo = subiekt_api.sys.znajdzPanstwo(codeInternational, (SqlConnection)Conn, (SqlTransaction)Trans);
                if (idPanstwo < 1)
                    idPanstwo = subiekt_api.sys.znajdzPanstwoSymbol(codeInternational, (SqlConnection)Conn, (SqlTransaction)Trans);
                if (idPanstwo > 0)
                {
                    doSubiekt.Adr_IdPanstwo = idPanstwo;
                    CountryId = idPanstwo;
                }
            }
            else
            {
                doSubiekt.Adr_IdPanstwo = 1;
                CountryId = 1;
            }
            // Builds the street line: street "Polna", house "5" and flat "12" give "Polna 5/12";
            // without a flat they give "Polna 5". An empty house number gives only the street,
            // even if a flat is present.
            if (adr.NrLokalu == string.Empty && adr.NrDomu != string.Empty)
            {
                doSubiekt.Adr_adres = string.Format("{0} {1}", adr.Ulica, adr.NrDomu);
            }
            else if (adr.NrLokalu != string.Empty && adr.NrDomu != string.Empty)
            {
                doSubiekt.Adr_adres = string.Format("{0} {1}/{2}", adr.Ulica, adr.NrDomu, adr.NrLokalu);
            }
            else
            {
                doSubiekt.Adr_adres = adr.Ulica;
            }
            if (!doSubiekt.Dodaj())
            {
                result = false;
                ErrMsg = "Błąd przy dodawaniu adresu: " + doSubiekt.ErrMsg;
            }
            else
            {
                // The new id is written back into the caller's Adres for every type except
                // correspondence.
                if (typ != TypAdresu.korepondencyjny)
                    adr.Id = doSubiekt.Adr_Id;
                // Po dodaniu głównego adresu, ustaw EMail jako domyślny dla wysyłki dokumentów, jeśli kh_EMail nie jest pusty
                if (typ == TypAdresu.glowny)
                {
                    // Reads kh_EMail from the database rather than from the input, and runs only
                    // after the insert succeeded; any exception here is swallowed, so this step
                    // never changes the result.
                    try
                    {
                        string khEmail = string.Empty;
                        using (var cmdEm = new SqlCommand("SELECT ISNULL(kh_EMail, '') FROM kh__Kontrahent WHERE kh_Id = @khId", (SqlConnection)Conn, (SqlTransaction)Trans))
                        {
                            cmdEm.Parameters.AddWithValue("@khId", kontrahent);
                            var r = cmdEm.ExecuteScalar();
                            if (r != null && r != DBNull.Value) khEmail = r.ToString();
                        }
                        if (!string.IsNullOrEmpty(khEmail))
                        {
                            DodajAktualizujAdresJakoDomyslnyDlaWyslkiDokumentow(kontrahent, khEmail);
                        }
                    }
                    catch { /* nie przerywamy procesu */ }
                }
                // A missing correspondence address is added with an all-empty Adres, so no field
                // is null. Its empty country makes the nested call set CountryId to 1, which
                // replaces the value set for the main address. A failure here makes the method
                // return false, but the main address row stays.
                if (typ == TypAdresu.glowny && subiekt_api.sys.znajdzAdres(kontrahent, 2, (SqlConnection)Conn, (SqlTransaction)Trans) <= 0)
                {
                    if (!DodajAdres(kontrahent, new Adres() { KodPocztowy = string.Empty, Kraj = string.Empty, Symbol = string.Empty, Miasto = string.Empty, Nazwa = string.Empty, NIP = string.Empty, NrDomu = string.Empty, NrLokalu = string.Empty, PelnaNazwa = string.Empty, Telefon = string.Empty, Ulica = string.Empty }, TypAdresu.korepondencyjny))
                    {
                        result = false;
                        ErrMsg = "Błąd przy dodawaniu adresu korespondencyjnego: " + doSubiekt.ErrMsg;
                    }
                }
                // The same blank fill for the delivery address (type 11); it also sets CountryId
                // to 1 when it runs.
                if (typ == TypAdresu.glowny && subiekt_api.sys.znajdzAdres(kontrahent, 11, (SqlConnection)Conn, (SqlTransaction)Trans) <= 0)
                {
                    if (!DodajAdres(kontrahent, new Adres() { KodPocztowy = string.Empty, Kraj = string.Empty, Symbol = string.Empty, Miasto = string.Empty, Nazwa = string.Empty, NIP = string.Empty, NrDomu = string.Empty, NrLokalu = string.Empty, PelnaNazwa = string.Empty, Telefon = string.Empty, Ulica = string.Empty }, TypAdresu.dostawy))
                    {
                        result = false;
                        ErrMsg = "Błąd przy dodawaniu adresu dostawy: " + doSubiekt.ErrMsg;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Add employee
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool DodajPracownika(Pracownik p)
        {
            // Builds the contact-person row with null fields turned into empty strings and takes
            // its id first. The row is inserted only when both first and last name are present;
            // otherwise the method returns true without writing anything.
            ErrMsg = string.Empty;
            var result = true;
            subiekt_api.kontr.Pracownik pracownik = new subiekt_api.kontr.Pracownik();
            pracownik.Conn = (SqlConnection)Conn;
            pracownik.Trans = (SqlTransaction)Trans;
            pracownik.Pk_Id = subiekt_api.sys.Identity("kh_Pracownik", (SqlConnection)Conn, (SqlTransaction)Trans);
            pracownik.Pk_khId = p.Kontrahent;
            pracownik.Pk_Imie = string.IsNullOrEmpty(p.Imie) ? string.Empty : p.Imie;
            pracownik.Pk_Nazwisko = string.IsNullOrEmpty(p.Nazwisko) ? string.Empty : p.Nazwisko;
            pracownik.Pk_Telefon = string.IsNullOrEmpty(p.Telefon) ? string.Empty : p.Telefon;
            pracownik.Pk_TelKomorka = string.IsNullOrEmpty(p.TelefonKomorkowy) ? string.Empty : p.TelefonKomorkowy;
            pracownik.Pk_EMail = string.IsNullOrEmpty(p.Mail) ? string.Empty : p.Mail;
            if (!string.IsNullOrEmpty(p.Imie) && !string.IsNullOrEmpty(p.Nazwisko))
            {
                if (!pracownik.Dodaj())
                {
                    result = false;
                    ErrMsg = "Bład przy dodawaniu pracownika:" + pracownik.ErrMsg;
                }
            }
            return result;
        }

        /// <summary>
        /// Method Add new phone
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public bool DodajTelefon(Telefon t)
        {
            // Adds one tel__Ewid row linked to t.IdAdresu, an address id rather than a customer
            // id. The number is normalised with NormalizePhone, the row is never marked as a fax,
            // and the primary flag comes from t.CzyPodstawowy.
            ErrMsg = string.Empty;
            var result = true;
            subiekt_api.kontr.Telefon telefon = new subiekt_api.kontr.Telefon();
            telefon.Conn = (SqlConnection)Conn;
            telefon.Transaction = (SqlTransaction)Trans;
            telefon.Tel_id = subiekt_api.sys.Identity("tel__Ewid", (SqlConnection)Conn, (SqlTransaction)Trans);
            telefon.Tel_faks = false;
            telefon.Tel_idadresu = t.IdAdresu;
            telefon.Tel_nazwa = t.Nazwa;
            telefon.Tel_numer = subiekt_api.sys.NormalizePhone(t.Numer);
            telefon.Tel_podstawowy = t.CzyPodstawowy;
            telefon.Tel_rodzaj = t.RodzajTelefonu;
            if (!telefon.Dodaj())
            {
                result = false;
                ErrMsg = "Adres telefon: " + telefon.ErrMsg;
            }
            return result;
        }

        /// <summary>
        /// Method change address
        /// </summary>
        /// <param name="kontrahent">IdKontrahenta</param>
        /// <param name="adr">Adres</param>
        /// <returns></returns>
        public bool ZmienAdres(int kontrahent, Adres adr, TypAdresu typ)
        {
            // Updates the customer's address of the given type, reusing the id of an existing row.
            // It writes the id back into adr.Id for every type and then runs the same
            // blank-address fill as DodajAdres. Unlike DodajAdres it never touches CountryId, and
            // an empty country leaves the country id unset instead of 1.
            ErrMsg = string.Empty;
            bool result = true;
            subiekt_api.kontr.Adres doSubiekt = new subiekt_api.kontr.Adres();
            doSubiekt.Conn = (SqlConnection)Conn;
            doSubiekt.Trans = (SqlTransaction)Trans;
            doSubiekt.Adres2NoChangeAddNewDelivery = adr.Adres2NoChangeAddNewDelivery;
            int idOdbiorca = subiekt_api.sys.znajdzAdres(kontrahent, GetTypAdresu(typ), (SqlConnection)Conn, (SqlTransaction)Trans);
            // A found id above 1 is reused; 0, 1 or a negative result take a new id from Identity,
            // which is then passed to Zmien.
            adr.Id = doSubiekt.Adr_Id = idOdbiorca > 1 ? idOdbiorca : subiekt_api.sys.Identity("adr__Ewid", (SqlConnection)Conn, (SqlTransaction)Trans);
            doSubiekt.Adr_IdObiektu = kontrahent;
            doSubiekt.Adr_Kod = adr.KodPocztowy;
            doSubiekt.Adr_Miejscowosc = adr.Miasto;
            // adr.Nazwa must not be null; names longer than 50 characters are cut to 50, as in
            // DodajAdres.
            if (adr.Nazwa.Length > 50)
            {
                doSubiekt.Adr_Nazwa = adr.Nazwa.Substring(0, 50);
            }
            else
            {
                doSubiekt.Adr_Nazwa = adr.Nazwa;
            }
            doSubiekt.Adr_NazwaPelna = adr.PelnaNazwa;
            doSubiekt.Adr_NIP = adr.NIP;
            doSubiekt.Adr_TypAdresu = GetTypAdresu(typ);
            if (doSubiekt.Adr_TypAdresu == 1)
            {
                doSubiekt.Adr_Symbol = adr.Symbol;
            }
            else
            {
                doSubiekt.Adr_Symbol = string.Empty;
            }
            doSubiekt.Adr_Ulica = adr.Ulica;
            doSubiekt.Adr_NrDomu = adr.NrDomu;
            doSubiekt.Adr_NrLokalu = adr.NrLokalu;
            doSubiekt.Adr_Telefon = adr.Telefon;
            if (adr.NrLokalu == string.Empty && adr.NrDomu != string.Empty)
            {
                doSubiekt.Adr_adres = string.Format("{0} {1}", adr.Ulica, adr.NrDomu);
            }
            else if (adr.NrLokalu != string.Empty && adr.NrDomu != string.Empty)
            {
                doSubiekt.Adr_adres = string.Format("{0} {1}/{2}", adr.Ulica, adr.NrDomu, adr.NrLokalu);
            }
            else
            {
                doSubiekt.Adr_adres = adr.Ulica;
            }
            if (!string.IsNullOrEmpty(adr.Wojewodztwo))
            {
                int idWojewodztwo = subiekt_api.sys.znajdzWojewodztwo(adr.Wojewodztwo, (SqlConnection)Conn, (SqlTransaction)Trans);
                if (idWojewodztwo > 0)
                {
                    doSubiekt.Adr_IdWojewodztwo = idWojewodztwo;
                }
            }
            // Compared with string.Empty rather than IsNullOrEmpty; an unresolved code leaves the
            // country id unset.
            if (adr.Kraj != string.Empty)
            {
                string codeInternational = adr.Kraj;
                int idPanstwo = subiekt_api.sys.znajdzPanstwo(codeInternational, (SqlConnection)Conn, (SqlTransaction)Trans);
                if (idPanstwo < 1)
                    idPanstwo = subiekt_api.sys.znajdzPanstwoSymbol(codeInternational, (SqlConnection)Conn, (SqlTransaction)Trans);
                if (idPanstwo > 0)
                {
                    doSubiekt.Adr_IdPanstwo = idPanstwo;
                }
            }
            if (!doSubiekt.Zmien())
            {
                result = false;
                ErrMsg = "Błąd przy zmienie adresu: " + doSubiekt.ErrMsg;
            }
            else
            {
                // After a successful update of a main address, missing correspondence (2) and
                // delivery (11) addresses are created blank through DodajAdres, which also sets
                // CountryId to 1.
                if (typ == TypAdresu.glowny && subiekt_api.sys.znajdzAdres(kontrahent, 2, (SqlConnection)Conn, (SqlTransaction)Trans) <= 0)
                {
                    if (!DodajAdres(kontrahent, new Adres() { KodPocztowy = string.Empty, Kraj = string.Empty, Symbol = string.Empty, Miasto = string.Empty, Nazwa = string.Empty, NIP = string.Empty, NrDomu = string.Empty, NrLokalu = string.Empty, PelnaNazwa = string.Empty, Telefon = string.Empty, Ulica = string.Empty }, TypAdresu.korepondencyjny))
                    {
                        result = false;
                        ErrMsg = "Błąd przy dodawaniu adresu korespondencyjnego: " + doSubiekt.ErrMsg;
                    }
                }
                if (typ == TypAdresu.glowny && subiekt_api.sys.znajdzAdres(kontrahent, 11, (SqlConnection)Conn, (SqlTransaction)Trans) <= 0)
                {
                    if (!DodajAdres(kontrahent, new Adres() { KodPocztowy = string.Empty, Kraj = string.Empty, Symbol = string.Empty, Miasto = string.Empty, Nazwa = string.Empty, NIP = string.Empty, NrDomu = string.Empty, NrLokalu = string.Empty, PelnaNazwa = string.Empty, Telefon = string.Empty, Ulica = string.Empty }, TypAdresu.dostawy))
                    {
                        result = false;
                        ErrMsg = "Błąd przy dodawaniu adresu dostawy: " + doSubiekt.ErrMsg;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Method change client
        /// </summary>
        /// <param name="kontrahent">IdKontrahenta</param>
        /// <param name="d">Dane</param>
        /// <returns></returns>
        public bool ZmienKontrahenta(int kontrahent, Dane d)
        {
            // Loads the stored customer through Przypisz, changes only the fields listed below and
            // saves it with Zmien. Afterwards it may mark d.Mail as the default e-mail for
            // documents.
            ErrMsg = string.Empty;
            bool result = true;

            subiekt_api.kontr.Kontrahent doSubiekt = new subiekt_api.kontr.Kontrahent();
            doSubiekt.Conn = (SqlConnection)Conn;
            doSubiekt.Trans = (SqlTransaction)Trans;
            doSubiekt.Kh_Id = kontrahent;
            // Przypisz fills doSubiekt with the stored values, so any field not set below keeps
            // its current value when Zmien writes the row.
            subiekt_api.kontr.Kontrahent.Przypisz(kontrahent, doSubiekt, (SqlConnection)Conn, (SqlTransaction)Trans, ErrMsg);
            // The e-mail changes only for companies with ChangeEmail set and a non-empty mail that
            // differs from the stored one; for persons it is left as is here.
            if (d.CzyFirma && d.ChangeEmail && d.Mail != string.Empty && d.Mail != doSubiekt.Kh_EMail)
            {
                doSubiekt.Kh_EMail = d.Mail;
            }
            if (d.REGON != string.Empty)
            {
                doSubiekt.Kh_REGON = d.REGON;
            }
            if (d.PESEL != string.Empty)
            {
                doSubiekt.Kh_PESEL = d.PESEL;
            }
            if (d.Ustawienia.czyNIPEU)
            {
                doSubiekt.Kh_PodVATZarejestrowanyWUE = true;
            }
            else
            {
                doSubiekt.Kh_PodVATZarejestrowanyWUE = false;
            }
            // For persons, the retail flag stays on unless the option applies and the NIP is
            // empty, and names are overwritten with null turned into empty. For companies, only
            // the retail flag is turned off.
            if (!d.CzyFirma)
            {
                if (d.Ustawienia.NieZaznaczajJakoDetalJesliNIPPusty && d.NIP == string.Empty)
                {
                    doSubiekt.Kh_OdbDet = false;
                }
                else
                {
                    doSubiekt.Kh_OdbDet = true;
                }
                doSubiekt.Kh_Osoba = true;
                doSubiekt.Kh_Imie = string.IsNullOrEmpty(d.Imie) ? string.Empty : d.Imie;
                doSubiekt.Kh_Nazwisko = string.IsNullOrEmpty(d.Nazwisko) ? string.Empty : d.Nazwisko;
            }
            else
            {
                doSubiekt.Kh_OdbDet = false;
            }
            // Points the receiver reference at the customer's own id.
            doSubiekt.Kh_IdOdbiorca = kontrahent;
            // The delivery-address flag is only ever switched on here, never off.
            if (d.CzyAdresDostawy)
            {
                doSubiekt.Kh_AdresDostawy = true;
            }
            // KSeF automatyczna wyłączona (AddCustomerKSEF==-2)
            if (d.AddCustomerKSEF == -2)
            {
                doSubiekt.Kh_DomyslnaFormaDokumentowaniaSprzedaz = -2;
            }
            else if (d.AddCustomerKSEF >= 0)
            {
                // Uses the same KSeF mapping as Dodaj: setting 2 is stored as 3, other positive
                // values as given, and 0 unless the customer is a company with a NIP and an empty
                // or "PL" country.
                if (d.AddCustomerKSEF > 0 && d.CzyFirma && d.NIP != string.Empty && (d.Kraj == string.Empty || d.Kraj.Equals("PL", StringComparison.OrdinalIgnoreCase)))
                {
                    int ksefValue = d.AddCustomerKSEF == 2 ? 3 : d.AddCustomerKSEF;
                    doSubiekt.Kh_DomyslnaFormaDokumentowaniaSprzedaz = ksefValue;
                }
                else
                {
                    doSubiekt.Kh_DomyslnaFormaDokumentowaniaSprzedaz = 0;
                }
            }
            if (!doSubiekt.Zmien())
            {
                result = false;
                ErrMsg = "Błąd przy zmianie kontrahenta:" + doSubiekt.ErrMsg;
            }

            // Ustaw email jako domyślny adres dla wysyłki dokumentów, jeśli zaznaczono i EMail nie jest pusty
            if (d.UstawAdresEmailJakoDomyslnyDlaWysylkiDokumentow && d.Mail != string.Empty)
            {
                // Runs even when Zmien failed; its outcome does not change the result, though an
                // exception inside it replaces ErrMsg.
                DodajAktualizujAdresJakoDomyslnyDlaWyslkiDokumentow(doSubiekt.Kh_Id, d.Mail);
            }

            return result;
        }

        /// <summary>
        /// Dodaje nowy lub aktualizuje istniejący adres email jako domyślny dla wysyłki dokumentów
        /// w tabeli adr_Email. W razie braku głównego adresu (adr_TypAdresu = 1) nic nie jest zmieniane.
        /// </summary>
        /// <param name="khId">ID kontrahenta</param>
        /// <param name="mail">Adres email do dodania/aktualizacji (nie powinien być pusty!)</param>
        /// <returns>True jeśli operacja się powiodła, False w przeciwnym razie</returns>
        public bool DodajAktualizujAdresJakoDomyslnyDlaWyslkiDokumentow(int khId, string mail)
        {
            // Finds the customer's main address (type 1), clears the default flags on that
            // address's other e-mails, then flags an existing matching row or inserts a new one,
            // and finally copies the mail into kh_EMail. It returns true without changes when
            // there is no main address, and false with ErrMsg on an exception. Statements already
            // executed stay in the caller's transaction.
            bool result = false;
            try
            {
                var conn = (SqlConnection)Conn;
                var trans = (SqlTransaction)Trans;

                // Pobierz ID głównego adresu kontrahenta (adr_TypAdresu = 1)
                int adrId = 0;
                // ExecuteScalar takes the first column of the first row, so with several type 1
                // rows only one address is used.
                using (var cmd = new SqlCommand("SELECT adr_Id FROM adr__Ewid WHERE adr_IdObiektu = @kh AND adr_TypAdresu = 1", conn, trans))
                {
                    cmd.Parameters.AddWithValue("@kh", khId);
                    object adrResult = cmd.ExecuteScalar();
                    if (adrResult != null && adrResult != DBNull.Value)
                        adrId = Convert.ToInt32(adrResult);
                }

                // Brak głównego adresu — nie tworzymy nowego
                if (adrId == 0)
                    return true;

                // Sprawdź czy email już istnieje
                int amId = 0;
                // An exact SQL match on the address and mail; whether letter case matters depends
                // on the column's collation.
                using (var cmd = new SqlCommand("SELECT am_Id FROM adr_Email WHERE am_IdAdres = @adr AND am_Email = @mail", conn, trans))
                {
                    cmd.Parameters.AddWithValue("@adr", adrId);
                    cmd.Parameters.AddWithValue("@mail", mail);
                    object amResult = cmd.ExecuteScalar();
                    if (amResult != null && amResult != DBNull.Value)
                        amId = Convert.ToInt32(amResult);
                }

                // Usuń flagi domyślności z wszystkich innych adresów email w głównym adresie kontrahenta
                using (var cmd = new SqlCommand("UPDATE adr_Email SET am_Podstawowy = 0, am_DoWysylkiDokumentow = 0 WHERE am_IdAdres = @adr AND am_Email <> @mail", conn, trans))
                {
                    // Clearing runs before the update or insert, so at the end the given mail is
                    // the flagged entry for this address.
                    cmd.Parameters.AddWithValue("@adr", adrId);
                    cmd.Parameters.AddWithValue("@mail", mail);
                    cmd.ExecuteNonQuery();
                }

                if (amId > 0)
                {
                    // Email już istnieje — aktualizuj flagi
                    using (var cmd = new SqlCommand("UPDATE adr_Email SET am_Podstawowy = 1, am_DoWysylkiDokumentow = 1 WHERE am_Id = @id", conn, trans))
                    {
                        cmd.Parameters.AddWithValue("@id", amId);
                        cmd.ExecuteNonQuery();
                    }
                }
                else
                {
                    // Dodaj nowy wiersz z flagami
                    int newAmId = subiekt_api.sys.Identity("adr_Email", conn, trans);
                    // A new row gets its id from Identity, type 1, both flags set and an empty
                    // description.
                    using (var cmd = new SqlCommand(
                        "INSERT INTO adr_Email (am_Id, am_IdAdres, am_Email, am_Rodzaj, am_Podstawowy, am_DoWysylkiDokumentow, am_Opis) " +
                        "VALUES (@id, @adr, @mail, 1, 1, 1, '')", conn, trans))
                    {
                        cmd.Parameters.AddWithValue("@id", newAmId);
                        cmd.Parameters.AddWithValue("@adr", adrId);
                        cmd.Parameters.AddWithValue("@mail", mail);
                        cmd.ExecuteNonQuery();
                    }
                }

                // Zaktualizuj pole kh_EMail w kontrahencie
                using (var cmd = new SqlCommand("UPDATE kh__Kontrahent SET kh_EMail = @mail WHERE kh_Id = @kh", conn, trans))
                {
                    // Keeps kh_EMail in step with the flagged entry; when called from DodajAdres
                    // this writes back the value it had just read.
                    cmd.Parameters.AddWithValue("@mail", mail);
                    cmd.Parameters.AddWithValue("@kh", khId);
                    cmd.ExecuteNonQuery();
                }

                result = true;
            }
            catch (Exception ex)
            {
                ErrMsg = "Błąd przy ustawianiu adresu email jako domyślny dla wysyłki dokumentów: " + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Operacje związane z telefonem
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public bool ZmienTelefon(Telefon t)
        {
            // When the phone is primary, clears the primary flag on that address's phones first,
            // then searches the normalised number on the same address. If none is found it inserts
            // through DodajTelefon, which takes a new id; otherwise it updates the found row. The
            // clearing has already run even if the later insert or update fails.
            ErrMsg = string.Empty;
            bool result = true;
            subiekt_api.kontr.Telefon telefon = new subiekt_api.kontr.Telefon();
            telefon.Conn = (SqlConnection)Conn;
            telefon.Transaction = (SqlTransaction)Trans;
            if (t.CzyPodstawowy)
            {
                telefon.WyczyscPodstawowy(t.IdAdresu);
            }
            telefon.Tel_id = telefon.Szukaj(subiekt_api.sys.NormalizePhone(t.Numer), t.IdAdresu);
            if (telefon.Tel_id == 0)
            {
                result = DodajTelefon(t);
            }
            else
            {
                telefon.Tel_faks = false;
                telefon.Tel_idadresu = t.IdAdresu;
                telefon.Tel_nazwa = t.Nazwa;
                telefon.Tel_numer = subiekt_api.sys.NormalizePhone(t.Numer);
                telefon.Tel_podstawowy = t.CzyPodstawowy;
                telefon.Tel_rodzaj = t.RodzajTelefonu;
                result = telefon.Zmien();
            }
            return result;
        }

        public int GetIdGrupy(string NazwaGrupy)
        {
            return subiekt_api.kontr.Kontrahent.GetIdGrupy(NazwaGrupy, (SqlConnection)Conn, (SqlTransaction)Trans);
        }

        /// <summary>
        /// Pole zmienna 1 - 20 w kontrahencie 
        /// </summary>
        /// <param name="pole"></param>
        /// <param name="wartosc"></param>
        /// <param name="kontrahent"></param>
        /// <returns></returns>
        public bool ZmienPoleDodatkowe(string pole, string wartosc, int kontrahent)
        {
            // A column name cannot be a SQL parameter, so it is checked against an identifier
            // pattern and then put into the text. Letters, digits and underscores are allowed,
            // optionally in brackets: "kh_Pole1" passes, "kh Pole1" fails.
            ErrMsg = string.Empty;
            var result = false;
            if (pole == null || !Regex.IsMatch(pole, @"^\[?[A-Za-z_][A-Za-z0-9_]*\]?$"))
            {
                ErrMsg = "ZmienPoleDodatkowe. Opis : Nieprawidłowa nazwa pola.";
                return false;
            }
            try
            {
                // The name is inserted into the text only after the pattern check passed; the
                // value and the id stay parameters.
                var sql = String.Format("Update [kh__Kontrahent] set {0}=@wartosc Where [kh_Id]=@kontrahent", pole);
                using (SqlCommand cmd = new SqlCommand(sql, (SqlConnection)Conn))
                {
                    cmd.Transaction = (SqlTransaction)Trans;
                    cmd.CommandType = CommandType.Text;
                    // The value is sent as NVarChar limited to 50 characters by the parameter
                    // size; the method returns true even when no row has this id.
                    cmd.Parameters.Add("@wartosc", SqlDbType.NVarChar, 50).Value = wartosc;
                    cmd.Parameters.Add("@kontrahent", SqlDbType.Int).Value = kontrahent;
                    cmd.ExecuteNonQuery();
                }
                result = true;
            }
            catch (Exception e)
            {
                ErrMsg = "ZmienPoleDodatkowe. Opis : " + e.Message;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Metoda pobiera przypisany email oraz telefon do kontrahenta
        /// </summary>
        /// <param name="kontrahent"></param>
        /// <returns></returns>
        public MailTelefon GetMailTelefon(int kontrahent, int adresHistoria)
        {
            // The mail is read from the customer, but the phone is read by adresHistoria, an
            // address id, so the two may refer to different records; the empty starting values are
            // replaced by the results of the two lookups.
            MailTelefon mt = new MailTelefon();
            mt.Mail = string.Empty;
            mt.Telefon = string.Empty;
            mt.Mail = subiekt_api.kontr.Kontrahent.GetMail(kontrahent, (SqlConnection)Conn, (SqlTransaction)Trans);
            mt.Telefon = subiekt_api.kontr.Telefon.GetNumer(adresHistoria, (SqlConnection)Conn, (SqlTransaction)Trans);
            return mt;
        }
        /// <summary>
        /// Zwraca Id kontrahenta po numerze konta
        /// </summary>
        /// <param name="symbol"></param>
        /// <param name="FirmaId"></param>
        /// <returns></returns>
        public int GetKontrahent(string symbol, int FirmaId = 0)
        {
            // Looks up only by symbol and returns what znajdzKontrahentaSymbol returns; other
            // methods in this class treat a value above 0 as found.
            return subiekt_api.sys.znajdzKontrahentaSymbol(symbol, (SqlConnection)Conn, (SqlTransaction)Trans);
        }
        #endregion
    }
}
