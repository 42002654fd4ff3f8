/*
 * Holds the row types that the form w_faktury fills and reads, plus two private predicates that
 * filter Documents rows. IsFromSubMagazyn keeps rows whose dok_MagId equals uProdukty.SubMagazyn.
 * IsPrintableDocument decides from dok_Typ and dok_FormaDokumentowania. The nested classes are
 * Documents, Seller, RemoveDoc, KosztyDostawy and AdresDostawy. Each is plain get/set storage with
 * no checks, and they share no state with each other or with the form. An instance carries only
 * what is assigned to it: unset strings stay null (except WZNumer), unset numbers stay zero and
 * unset nullable values stay null.
 */
#pragma warning disable

namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_faktury : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Returns true only when the row's dok_MagId equals uProdukty.SubMagazyn. For example,
        /// dok_MagId 3 against 3 gives true, and 5 against 3 gives false. A row built without
        /// setting dok_MagId holds 0, so it matches only when SubMagazyn is 0. A null row throws
        /// NullReferenceException, because a.dok_MagId is read without a check.
        /// </summary>
        private bool IsFromSubMagazyn(Documents a)
        {
            return a.dok_MagId == uProdukty.SubMagazyn;
        }
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, a row passes whenever its dok_Typ is neither 2
        /// nor 6, and then Contains is not called at all. Rows of type 2 or 6 pass only when
        /// uProdukty.InvoicePrintTypes contains their dok_FormaDokumentowania. Traced: dok_Typ 1
        /// gives true at once. dok_Typ 6 with form 5 gives true only if 5 is in the list, and false
        /// otherwise.
        /// </summary>
        private bool IsPrintableDocument(Documents a)
        {
            return a.dok_Typ != 2 && a.dok_Typ != 6 || uProdukty.InvoicePrintTypes.Contains(a.dok_FormaDokumentowania);
        }
        /// <summary>
        /// Stores one address record with its DataOd start date. Each address column sits in a
        /// private backing field behind a property named in the adrh_ style. Setters store the
        /// value exactly as given, with no trimming, formatting or validation, and nothing keeps
        /// related fields consistent with each other.
        /// </summary>
        public class Seller
        {
            /// <summary>The date from which this seller address applies to issued documents.</summary>
            public System.DateTime DataOd { get; set; }
            private string kraj;
            /// <summary>
            /// A plain int, so it reads 0 until assigned, and code reading adrh_Id cannot tell an
            /// unset record from one whose id really is 0.
            /// </summary>
            private int adrhId;
            private string adrhNazwa;
            private string adrhNazwaPelna;
            private string adrhTelefon;
            private string adrhFaks;
            private string adrhUlica;
            private string adrhNrDomu;
            private string adrhNrLokalu;
            private string adrhAdres;
            private string adrhKod;
            private string adrhMiejscowosc;
            /// <summary>
            /// The id fields from here down are nullable, so a missing id stays null instead of
            /// collapsing to 0. Readers must use HasValue or GetValueOrDefault before arithmetic or
            /// comparisons.
            /// </summary>
            private System.Nullable<int> adrhIdWojewodztwo;
            private System.Nullable<int> adrhIdPanstwo;
            private string adrhNip;
            private string adrhPoczta;
            private string adrhGmina;
            private string adrhPowiat;
            private string adrhSkrytka;
            private string adrhSymbol;
            private System.Nullable<int> adrhIdGminy;
            private System.Nullable<int> adrhIdWersja;
            private System.Nullable<int> adrhIdZmienil;
            private System.Nullable<System.DateTime> adrhDataZmiany;
            /// <summary>
            /// Kept apart from adrh_IdPanstwo. Assigning one leaves the other unchanged, so any
            /// code that needs both must set both itself.
            /// </summary>
            public string Kraj
            {
                get
                {
                    return kraj;
                }
                set
                {
                    kraj = value;
                }
            }
            public int adrh_Id
            {
                get
                {
                    return adrhId;
                }
                set
                {
                    adrhId = value;
                }
            }
            public string adrh_Nazwa
            {
                get
                {
                    return adrhNazwa;
                }
                set
                {
                    adrhNazwa = value;
                }
            }
            public string adrh_NazwaPelna
            {
                get
                {
                    return adrhNazwaPelna;
                }
                set
                {
                    adrhNazwaPelna = value;
                }
            }
            public string adrh_Telefon
            {
                get
                {
                    return adrhTelefon;
                }
                set
                {
                    adrhTelefon = value;
                }
            }
            public string adrh_Faks
            {
                get
                {
                    return adrhFaks;
                }
                set
                {
                    adrhFaks = value;
                }
            }
            public string adrh_Ulica
            {
                get
                {
                    return adrhUlica;
                }
                set
                {
                    adrhUlica = value;
                }
            }
            public string adrh_NrDomu
            {
                get
                {
                    return adrhNrDomu;
                }
                set
                {
                    adrhNrDomu = value;
                }
            }
            public string adrh_NrLokalu
            {
                get
                {
                    return adrhNrLokalu;
                }
                set
                {
                    adrhNrLokalu = value;
                }
            }
            /// <summary>
            /// Independent of adrh_Ulica, adrh_NrDomu and adrh_NrLokalu. Nothing here builds it
            /// from those parts or splits it into them, so each must be filled on its own.
            /// </summary>
            public string adrh_Adres
            {
                get
                {
                    return adrhAdres;
                }
                set
                {
                    adrhAdres = value;
                }
            }
            public string adrh_Kod
            {
                get
                {
                    return adrhKod;
                }
                set
                {
                    adrhKod = value;
                }
            }
            public string adrh_Miejscowosc
            {
                get
                {
                    return adrhMiejscowosc;
                }
                set
                {
                    adrhMiejscowosc = value;
                }
            }
            public System.Nullable<int> adrh_IdWojewodztwo
            {
                get
                {
                    return adrhIdWojewodztwo;
                }
                set
                {
                    adrhIdWojewodztwo = value;
                }
            }
            public System.Nullable<int> adrh_IdPanstwo
            {
                get
                {
                    return adrhIdPanstwo;
                }
                set
                {
                    adrhIdPanstwo = value;
                }
            }
            /// <summary>
            /// Held as a string, so leading zeros, spaces or separators are kept exactly as
            /// supplied. Any comparison of two values is an ordinal string comparison unless the
            /// caller normalises them first.
            /// </summary>
            public string adrh_NIP
            {
                get
                {
                    return adrhNip;
                }
                set
                {
                    adrhNip = value;
                }
            }
            public string adrh_Poczta
            {
                get
                {
                    return adrhPoczta;
                }
                set
                {
                    adrhPoczta = value;
                }
            }
            public string adrh_Gmina
            {
                get
                {
                    return adrhGmina;
                }
                set
                {
                    adrhGmina = value;
                }
            }
            public string adrh_Powiat
            {
                get
                {
                    return adrhPowiat;
                }
                set
                {
                    adrhPowiat = value;
                }
            }
            public string adrh_Skrytka
            {
                get
                {
                    return adrhSkrytka;
                }
                set
                {
                    adrhSkrytka = value;
                }
            }
            public string adrh_Symbol
            {
                get
                {
                    return adrhSymbol;
                }
                set
                {
                    adrhSymbol = value;
                }
            }
            public System.Nullable<int> adrh_IdGminy
            {
                get
                {
                    return adrhIdGminy;
                }
                set
                {
                    adrhIdGminy = value;
                }
            }
            public System.Nullable<int> adrh_IdWersja
            {
                get
                {
                    return adrhIdWersja;
                }
                set
                {
                    adrhIdWersja = value;
                }
            }
            public System.Nullable<int> adrh_IdZmienil
            {
                get
                {
                    return adrhIdZmienil;
                }
                set
                {
                    adrhIdZmienil = value;
                }
            }
            /// <summary>
            /// Nullable DateTime, so a record with no change date keeps null here instead of
            /// DateTime.MinValue. The same holds for adrh_IdZmienil just above.
            /// </summary>
            public System.Nullable<System.DateTime> adrh_DataZmiany
            {
                get
                {
                    return adrhDataZmiany;
                }
                set
                {
                    adrhDataZmiany = value;
                }
            }
        }
        /// <summary>
        /// Pairs a long du_Id with a nullable int du_Subiekt. When not assigned, du_Id is 0 and
        /// du_Subiekt is null, and nothing in the class links or validates the two values.
        /// </summary>
        public class RemoveDoc
        {
            private System.Nullable<int> duSubiekt;
            /// <summary>
            /// Stored as long rather than int, so it holds values beyond int.MaxValue. Code copying
            /// it into an int field has to narrow it explicitly.
            /// </summary>
            private long duId;
            public System.Nullable<int> du_Subiekt
            {
                get
                {
                    return duSubiekt;
                }
                set
                {
                    duSubiekt = value;
                }
            }
            public long du_Id
            {
                get
                {
                    return duId;
                }
                set
                {
                    duId = value;
                }
            }
        }
        /// <summary>
        /// One row of the form's document list. Columns are grouped by the prefixes dok_, kh_,
        /// adrh_ and fp_, alongside tracking values such as ShopOrderId, StatusSklep, IsSend and
        /// Eksport. Every property stores exactly what is assigned. The only derived members are
        /// DocId and exportStatusBool, which read dok_Id and Eksport on each access rather than
        /// caching them.
        /// </summary>
        public class Documents
        {
            private int dokFormaDokumentowania;
            private string numerKSeF;
            private int wzId;
            /// <summary>
            /// Initialised to string.Empty, so WZNumer reads "" rather than null until something
            /// assigns to it. Every other string in this class starts as null, so they need null
            /// checks before use.
            /// </summary>
            private string wzNumer = string.Empty;
            private string informacje;
            private string uwagi;
            private string punktOdbioru;
            private string sposobDostawy;
            /// <summary>
            /// Nullable long, so a row with no value here keeps null rather than 0. InvoiceId
            /// follows the same rule. Comparing either with a number yields false while it is null.
            /// </summary>
            private System.Nullable<long> shopOrderId;
            private string statusProgram;
            /// <summary>
            /// Nullable int, so a missing shop status stays null. StatusSklepNazwa is a separate
            /// string, and setting one does not update the other.
            /// </summary>
            private System.Nullable<int> statusSklep;
            private bool isSend;
            private bool eksport;
            /// <summary>
            /// A plain DateTime, unlike eksz_Data and dok_PlatTermin, so an unset Data reads
            /// DateTime.MinValue instead of null.
            /// </summary>
            private System.DateTime data;
            private int dokId;
            /// <summary>
            /// IsPrintableDocument treats values 2 and 6 specially: only those types consult
            /// uProdukty.InvoicePrintTypes, and every other value counts as printable.
            /// </summary>
            private int dokTyp;
            /// <summary>
            /// Stored separately from dok_Typ. IsPrintableDocument reads only dok_Typ, so changing
            /// this value alone does not alter whether a row is printable.
            /// </summary>
            private int dokTypEksport;
            private string dokNrPelny;
            private string dokDoDokNrPelny;
            private System.Nullable<int> dokDoDokId;
            private System.DateTime dokDataWyst;
            private string adrhNazwaPelna;
            private string khEmail;
            private string telefon;
            private System.Nullable<int> dokPlatnikId;
            private System.Nullable<int> dokPlatnikAdreshId;
            private System.Nullable<int> dokOdbiorcaId;
            private System.Nullable<int> dokOdbiorcaAdreshId;
            private System.Nullable<System.DateTime> dokPlatTermin;
            /// <summary>
            /// The three totals are stored independently. Nothing checks that dok_WartBrutto equals
            /// dok_WartNetto plus dok_WartVat; for example, values 100, 23 and 120 would be kept as
            /// given.
            /// </summary>
            private decimal dokWartNetto;
            private decimal dokWartVat;
            private decimal dokWartBrutto;
            private string khPole8;
            private string khSymbol;
            private string adrhUlica;
            private string adrhKod;
            private string adrhMiejscowosc;
            private string adrhNip;
            private string adrhWojewodztwo;
            private string adrhKraj;
            private System.Nullable<int> fpTermin;
            private string fpNazwa;
            private string dokWaluta;
            /// <summary>
            /// A decimal that defaults to 0, not 1, when not assigned, so any use of it as a rate
            /// must account for the unset case.
            /// </summary>
            private decimal dokCenyKurs;
            private string typTekst;
            /// <summary>
            /// The value IsFromSubMagazyn compares. The nullable MagId auto-property further down
            /// is separate storage, so filling MagId alone has no effect on that filter.
            /// </summary>
            private int dokMagId;
            private bool zrealizowano;
            private System.Nullable<System.DateTime> ekszData;
            private System.Nullable<long> invoiceId;
            private bool dokZaliczkowa;
            /// <summary>
            /// Both amounts are nullable, so null marks a missing value while 0 is a real amount.
            /// Summing them without GetValueOrDefault yields null whenever either is null.
            /// </summary>
            private System.Nullable<decimal> dokWplata;
            private System.Nullable<decimal> dokDoZaplaty;
            private string statusSklepNazwa;
            /// <summary>
            /// Read by IsPrintableDocument only when dok_Typ is 2 or 6. For other types its value
            /// does not affect printability.
            /// </summary>
            public int dok_FormaDokumentowania
            {
                get
                {
                    return dokFormaDokumentowania;
                }
                set
                {
                    dokFormaDokumentowania = value;
                }
            }
            public string NumerKSeF
            {
                get
                {
                    return numerKSeF;
                }
                set
                {
                    numerKSeF = value;
                }
            }
            public int WZId
            {
                get
                {
                    return wzId;
                }
                set
                {
                    wzId = value;
                }
            }
            public string WZNumer
            {
                get
                {
                    return wzNumer;
                }
                set
                {
                    wzNumer = value;
                }
            }
            public string Informacje
            {
                get
                {
                    return informacje;
                }
                set
                {
                    informacje = value;
                }
            }
            public string Uwagi
            {
                get
                {
                    return uwagi;
                }
                set
                {
                    uwagi = value;
                }
            }
            public string PunktOdbioru
            {
                get
                {
                    return punktOdbioru;
                }
                set
                {
                    punktOdbioru = value;
                }
            }
            public string SposobDostawy
            {
                get
                {
                    return sposobDostawy;
                }
                set
                {
                    sposobDostawy = value;
                }
            }
            public System.Nullable<long> ShopOrderId
            {
                get
                {
                    return shopOrderId;
                }
                set
                {
                    shopOrderId = value;
                }
            }
            public string StatusProgram
            {
                get
                {
                    return statusProgram;
                }
                set
                {
                    statusProgram = value;
                }
            }
            public System.Nullable<int> StatusSklep
            {
                get
                {
                    return statusSklep;
                }
                set
                {
                    statusSklep = value;
                }
            }
            /// <summary>
            /// A plain bool, so an unset row reads false and cannot be told apart from one
            /// explicitly marked false.
            /// </summary>
            public bool IsSend
            {
                get
                {
                    return isSend;
                }
                set
                {
                    isSend = value;
                }
            }
            /// <summary>
            /// Also exposed read-only through exportStatusBool, which returns this value on every
            /// access. Setting Eksport is therefore the only way to change what exportStatusBool
            /// reports.
            /// </summary>
            public bool Eksport
            {
                get
                {
                    return eksport;
                }
                set
                {
                    eksport = value;
                }
            }
            public System.DateTime Data
            {
                get
                {
                    return data;
                }
                set
                {
                    data = value;
                }
            }
            public int dok_Id
            {
                get
                {
                    return dokId;
                }
                set
                {
                    dokId = value;
                }
            }
            public int dok_Typ
            {
                get
                {
                    return dokTyp;
                }
                set
                {
                    dokTyp = value;
                }
            }
            public int dok_TypEksport
            {
                get
                {
                    return dokTypEksport;
                }
                set
                {
                    dokTypEksport = value;
                }
            }
            /// <summary>
            /// dok_NrPelny, dok_DoDokNrPelny and dok_DoDokId are three independent fields. Setting
            /// the id does not fill the number, and vice versa.
            /// </summary>
            public string dok_NrPelny
            {
                get
                {
                    return dokNrPelny;
                }
                set
                {
                    dokNrPelny = value;
                }
            }
            public string dok_DoDokNrPelny
            {
                get
                {
                    return dokDoDokNrPelny;
                }
                set
                {
                    dokDoDokNrPelny = value;
                }
            }
            public System.Nullable<int> dok_DoDokId
            {
                get
                {
                    return dokDoDokId;
                }
                set
                {
                    dokDoDokId = value;
                }
            }
            /// <summary>
            /// A plain DateTime kept apart from the nullable dok_DataWystawienia declared further
            /// down. Assigning one leaves the other at its default, DateTime.MinValue here and null
            /// there.
            /// </summary>
            public System.DateTime dok_DataWyst
            {
                get
                {
                    return dokDataWyst;
                }
                set
                {
                    dokDataWyst = value;
                }
            }
            public string adrh_NazwaPelna
            {
                get
                {
                    return adrhNazwaPelna;
                }
                set
                {
                    adrhNazwaPelna = value;
                }
            }
            public string kh_Email
            {
                get
                {
                    return khEmail;
                }
                set
                {
                    khEmail = value;
                }
            }
            public string Telefon
            {
                get
                {
                    return telefon;
                }
                set
                {
                    telefon = value;
                }
            }
            public System.Nullable<int> dok_PlatnikId
            {
                get
                {
                    return dokPlatnikId;
                }
                set
                {
                    dokPlatnikId = value;
                }
            }
            public System.Nullable<int> dok_PlatnikAdreshId
            {
                get
                {
                    return dokPlatnikAdreshId;
                }
                set
                {
                    dokPlatnikAdreshId = value;
                }
            }
            public System.Nullable<int> dok_OdbiorcaId
            {
                get
                {
                    return dokOdbiorcaId;
                }
                set
                {
                    dokOdbiorcaId = value;
                }
            }
            public System.Nullable<int> dok_OdbiorcaAdreshId
            {
                get
                {
                    return dokOdbiorcaAdreshId;
                }
                set
                {
                    dokOdbiorcaAdreshId = value;
                }
            }
            /// <summary>
            /// Nullable, so a row without a payment date keeps null. fp_Termin is a separate
            /// nullable int, and nothing here derives one from the other or from dok_DataWyst.
            /// </summary>
            public System.Nullable<System.DateTime> dok_PlatTermin
            {
                get
                {
                    return dokPlatTermin;
                }
                set
                {
                    dokPlatTermin = value;
                }
            }
            public decimal dok_WartNetto
            {
                get
                {
                    return dokWartNetto;
                }
                set
                {
                    dokWartNetto = value;
                }
            }
            public decimal dok_WartVat
            {
                get
                {
                    return dokWartVat;
                }
                set
                {
                    dokWartVat = value;
                }
            }
            public decimal dok_WartBrutto
            {
                get
                {
                    return dokWartBrutto;
                }
                set
                {
                    dokWartBrutto = value;
                }
            }
            public string kh_Pole8
            {
                get
                {
                    return khPole8;
                }
                set
                {
                    khPole8 = value;
                }
            }
            public string kh_Symbol
            {
                get
                {
                    return khSymbol;
                }
                set
                {
                    khSymbol = value;
                }
            }
            public string adrh_Ulica
            {
                get
                {
                    return adrhUlica;
                }
                set
                {
                    adrhUlica = value;
                }
            }
            public string adrh_Kod
            {
                get
                {
                    return adrhKod;
                }
                set
                {
                    adrhKod = value;
                }
            }
            public string adrh_Miejscowosc
            {
                get
                {
                    return adrhMiejscowosc;
                }
                set
                {
                    adrhMiejscowosc = value;
                }
            }
            public string adrh_NIP
            {
                get
                {
                    return adrhNip;
                }
                set
                {
                    adrhNip = value;
                }
            }
            public string adrh_Wojewodztwo
            {
                get
                {
                    return adrhWojewodztwo;
                }
                set
                {
                    adrhWojewodztwo = value;
                }
            }
            public string adrh_Kraj
            {
                get
                {
                    return adrhKraj;
                }
                set
                {
                    adrhKraj = value;
                }
            }
            public System.Nullable<int> fp_Termin
            {
                get
                {
                    return fpTermin;
                }
                set
                {
                    fpTermin = value;
                }
            }
            public string fp_Nazwa
            {
                get
                {
                    return fpNazwa;
                }
                set
                {
                    fpNazwa = value;
                }
            }
            public string dok_Waluta
            {
                get
                {
                    return dokWaluta;
                }
                set
                {
                    dokWaluta = value;
                }
            }
            public decimal dok_CenyKurs
            {
                get
                {
                    return dokCenyKurs;
                }
                set
                {
                    dokCenyKurs = value;
                }
            }
            public string TypTekst
            {
                get
                {
                    return typTekst;
                }
                set
                {
                    typTekst = value;
                }
            }
            public int dok_MagId
            {
                get
                {
                    return dokMagId;
                }
                set
                {
                    dokMagId = value;
                }
            }
            public bool Zrealizowano
            {
                get
                {
                    return zrealizowano;
                }
                set
                {
                    zrealizowano = value;
                }
            }
            /// <summary>
            /// Nullable, so a row with no date here reads null. Filters that compare it with a date
            /// skip such rows unless they handle null themselves.
            /// </summary>
            public System.Nullable<System.DateTime> eksz_Data
            {
                get
                {
                    return ekszData;
                }
                set
                {
                    ekszData = value;
                }
            }
            public System.Nullable<long> InvoiceId
            {
                get
                {
                    return invoiceId;
                }
                set
                {
                    invoiceId = value;
                }
            }
            /// <summary>
            /// A plain bool that reads false until set. It is independent of dok_Wplata and
            /// dok_DoZaplaty, which keep their own values.
            /// </summary>
            public bool dok_Zaliczkowa
            {
                get
                {
                    return dokZaliczkowa;
                }
                set
                {
                    dokZaliczkowa = value;
                }
            }
            public System.Nullable<decimal> dok_Wplata
            {
                get
                {
                    return dokWplata;
                }
                set
                {
                    dokWplata = value;
                }
            }
            public System.Nullable<decimal> dok_DoZaplaty
            {
                get
                {
                    return dokDoZaplaty;
                }
                set
                {
                    dokDoZaplaty = value;
                }
            }
            public string StatusSklepNazwa
            {
                get
                {
                    return statusSklepNazwa;
                }
                set
                {
                    statusSklepNazwa = value;
                }
            }

            // Columns of the document query (kPodgladDok) and of its export row that the
            // document list reads.
            public string Sent { get; set; }
            /// <summary>
            /// The auto-properties from here on have compiler-generated backing fields, but they
            /// behave like the hand-written ones above: stored as given, with strings starting null
            /// and nullable values starting null.
            /// </summary>
            public string RP { get; set; }
            public System.Nullable<System.DateTime> EmailData { get; set; }
            /// <summary>
            /// Email is a plain int (0 until set) while EmailData is nullable (null until set).
            /// Nothing here keeps the two consistent, so a row may carry a count without a date or
            /// a date without a count.
            /// </summary>
            public int Email { get; set; }
            public System.Nullable<int> MagId { get; set; }
            /// <summary>
            /// A plain int, so 0 is both its unset value and a possible real value.
            /// </summary>
            public int PlatterId { get; set; }
            public string StatusWapro { get; set; }
            public string Symbol { get; set; }
            public System.Nullable<System.DateTime> OrderDeliveryDate { get; set; }
            public string dok_PodmiotPelnaNazwa { get; set; }
            public System.Nullable<int> dok_DokumentIdPowiazanego { get; set; }
            /// <summary>
            /// The two paid amounts are stored independently. Nothing converts one into the other
            /// using dok_CenyKurs or dok_WalutaRozliczeniowa.
            /// </summary>
            public System.Nullable<decimal> dok_NaleznoscOplacona { get; set; }
            public System.Nullable<decimal> dok_NaleznoscOplaconaWaluta { get; set; }
            public System.Nullable<System.DateTime> dok_DataWystawienia { get; set; }
            public System.Nullable<System.DateTime> dok_DataDostawy { get; set; }
            /// <summary>
            /// Separate from the Uwagi property above. A row can carry different text in each, and
            /// setting one leaves the other unchanged.
            /// </summary>
            public string dok_Uwagi { get; set; }
            public string dok_WalutaRozliczeniowa { get; set; }
            /// <summary>
            /// Nullable decimals, independent of dok_WartBrutto and dok_WartNetto. A row may hold
            /// values in both sets that disagree, and nothing here reconciles them.
            /// </summary>
            public System.Nullable<decimal> dok_RazemBruttoPoRabacieWRozliczeniach { get; set; }
            public System.Nullable<decimal> dok_RazemNettoPoRabacieWRozliczeniach { get; set; }
            /// <summary>The grid's order: the document id.</summary>
            public int DocId { get { return dok_Id; } }
            /// <summary>Marked for export: the count of documents the export goes through.</summary>
            public bool exportStatusBool { get { return Eksport; } }

            /// <summary>
            /// The program statuses a document is mapped to a shop status from (status_mapa), with
            /// the numbers the order status screen (w_statusy) uses: 2 completed, 4 not yet.
            /// </summary>
            public enum StatusDokumentu
            {
                /// <summary>
                /// Explicit values leave 0, 1 and 3 unnamed. default(StatusDokumentu) is 0, and
                /// casting 3 yields a value that no member matches, so Enum.IsDefined returns false
                /// for both.
                /// </summary>
                Kompletowany = 2,
                Zarejestrowany = 4
            }
        }
        /// <summary>
        /// Holds an EAN, SKU and name. Ean is an auto-property while SKU and Name use backing
        /// fields, but all three store values exactly as given and start null.
        /// </summary>
        public class KosztyDostawy
        {
            /// <summary>The EAN that marks the cost's line on a document.</summary>
            public string Ean { get; set; }
            private string sku;
            private string name;
            public string SKU
            {
                get
                {
                    return sku;
                }
                set
                {
                    sku = value;
                }
            }
            public string Name
            {
                get
                {
                    return name;
                }
                set
                {
                    name = value;
                }
            }
        }
        /// <summary>
        /// Holds one address. ID_ZAMOWIENIA is a plain int that reads 0 until set, and every other
        /// field is a string that starts null. SposobDostawy and Telefon share names with
        /// properties on Documents but are separate storage, so copying between the two classes
        /// must be done explicitly.
        /// </summary>
        public class AdresDostawy
        {
            /// <summary>
            /// Held as int, narrower than the long used for Documents.ShopOrderId. Moving an order
            /// id from one to the other needs an explicit conversion that fails or wraps above
            /// int.MaxValue, depending on the checked context.
            /// </summary>
            private int idZamowienia;
            private string kodPocztowy;
            private string ulicaLokal;
            private string miejscowosc;
            private string symKraju;
            private string firma;
            private string odbiorca;
            /// <summary>
            /// KOD_OPERATORA and KOD_PUNKTU are stored as plain strings with no format check. An
            /// empty string and null are distinct values here.
            /// </summary>
            private string kodOperatora;
            private string kodPunktu;
            private string sposobDostawy;
            private string telefon;
            public int ID_ZAMOWIENIA
            {
                get
                {
                    return idZamowienia;
                }
                set
                {
                    idZamowienia = value;
                }
            }
            public string KOD_POCZTOWY
            {
                get
                {
                    return kodPocztowy;
                }
                set
                {
                    kodPocztowy = value;
                }
            }
            public string ULICA_LOKAL
            {
                get
                {
                    return ulicaLokal;
                }
                set
                {
                    ulicaLokal = value;
                }
            }
            public string MIEJSCOWOSC
            {
                get
                {
                    return miejscowosc;
                }
                set
                {
                    miejscowosc = value;
                }
            }
            public string SYM_KRAJU
            {
                get
                {
                    return symKraju;
                }
                set
                {
                    symKraju = value;
                }
            }
            public string FIRMA
            {
                get
                {
                    return firma;
                }
                set
                {
                    firma = value;
                }
            }
            public string ODBIORCA
            {
                get
                {
                    return odbiorca;
                }
                set
                {
                    odbiorca = value;
                }
            }
            public string KOD_OPERATORA
            {
                get
                {
                    return kodOperatora;
                }
                set
                {
                    kodOperatora = value;
                }
            }
            public string KOD_PUNKTU
            {
                get
                {
                    return kodPunktu;
                }
                set
                {
                    kodPunktu = value;
                }
            }
            public string SposobDostawy
            {
                get
                {
                    return sposobDostawy;
                }
                set
                {
                    sposobDostawy = value;
                }
            }
            public string Telefon
            {
                get
                {
                    return telefon;
                }
                set
                {
                    telefon = value;
                }
            }
        }
    }
}
