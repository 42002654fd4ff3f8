/*
 * Holds the types nested in Form1: a class of static fields with default values that any code in
 * the form can read and overwrite as shared, process-wide settings; two enums of numbered options;
 * two small data holders; and two ToolStripMenuItem subclasses that carry numeric and text
 * identifiers next to their menu text. None of these types has behaviour beyond construction, so
 * all logic that fills or reads them lives elsewhere in Form1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace wapro2sklep
{
    public partial class Form1 : Form
    {
        #region Properties
        /// <summary>
        /// Only static members, so there is one copy per process; a value set in one place is seen
        /// by every later reader until it is reset.
        /// </summary>
        public class parametryLiniiPolecen
        {
            /// <summary>
            /// Every member has an explicit number from 1 to 30, so reordering members keeps their
            /// values, but any int converted to this enum depends on these numbers; 0 names no
            /// member, although it is the enum's default.
            /// </summary>
            public enum Polecenia
            {
                Produkty = 1,
                Stany = 2,
                Zamówienia = 3,
                Statusy = 4,
                Flagi = 5,
                Help = 6,
                Cechy = 7,
                Gradacja = 8,
                Listy = 9,
                Faktury = 10,
                FakturyImport = 11,
                ParagonyImport = 12,
                Platnosci = 13,
                AllegroZamowienia = 14,
                TylkoZdjecia = 15,
                AktualizacjaAllegro = 16,
                Serwis = 17,
                KlienciImport = 18,
                ProduktyImport = 19,
                KlienciEksport = 20,
                KopiaBazyDanych = 21,
                PaczkadoAllegro = 22,
                CreatePackAllegro = 23,
                DocumentsAllegro = 24,
                WaybillState = 25,
                Kategorie = 26,
                AllegroListyPrzewozowe = 27,
                Raport = 28,
                SendShipingInfoToERP = 29,
                Scheduler = 30,
            }
            /// <summary>
            /// Declared out of numeric order, but the values are explicit: Dokładna is 1, Szybka 2,
            /// Przyrostowa 3, and 0 names no member.
            /// </summary>
            public enum Metody
            {
                Szybka = 2,
                Przyrostowa = 3,
                Dokładna = 1
            }

            /// <summary>
            /// The static defaults below hold until some code assigns them; for example, Polecenie
            /// stays Produkty and Metoda stays Dokładna unless overwritten.
            /// </summary>
            public static Polecenia Polecenie = Polecenia.Produkty;
            public static Polecenia PolecenieAllegro = Polecenia.AktualizacjaAllegro;
            public static Metody Metoda = Metody.Dokładna;
            public static allegro_api.obiekty.Allegro.szablon.TrybPracy TrybPracyAllegro = allegro_api.obiekty.Allegro.szablon.TrybPracy.Produkcja;
            public static bool UkryjNiedostepne = false;
            public static bool BezZdjec = false;
            public static bool UsunZdjecia = false;
            public static bool Update = false;
            public static bool Exit = false;
            public static bool ReprocessIncompleteOrders = false;
            public static bool Close = false;
            /// <summary>
            /// DateTime.Now is read once, when the class is first initialised, not on each access,
            /// so this holds that moment until it is assigned.
            /// </summary>
            public static DateTime UpdateData = DateTime.Now;
            public static int Days = 0;
            public static int HowManyOrders = 0;
            public static bool UnlockBSW = false;
            public static bool AddToQueue = false;
            /// <summary>
            /// String fields start as string.Empty rather than null, so callers can test length or
            /// equality without a null check.
            /// </summary>
            public static String CheckGroup = string.Empty;
            public static bool OnlyCheckGroup = false;
            public static bool UpdateOrderShopStatus = false;
            public static bool UpdateOrderOnlyStatus = false;
            public static bool UpdateOrderOnlyPayment = false;
            public static bool UpdateOrderOnlyPackage = false;
            public static bool WithOutPaymentTransaction = false;
            public static int Sklep = 0;
            public static string errMsg = string.Empty;
            public static string Ustawienie = string.Empty;
            public static bool WymusAtrybuty = false;
            public static bool UkryjNiezaktualizowane = false;
            public static bool ProduktyRoznica = false;
            public static int ProduktyRoznicaCzas = 0;
            /// <summary>
            /// Each list is one shared instance created empty; adding to it affects every reader,
            /// and it is never null unless reassigned.
            /// </summary>
            public static List<int> MarketPlaceIDs = new List<int>();
            public static bool AllMarketPalces = false;
            public static bool ForceUpdate = false;
            public static List<int> OneOrderIDs = new List<int>(); // ID Zamówienia do jednorazowego importu
            public static List<long> ReprocessOrderIDs = new List<long>();
            public static List<string> Numbers = new List<string>(); // Numer archiwalne dokumentu (bez przedstawiciela [FR-1/12], a sam numer [1/12])
            public static List<string> SKUs = new List<string>();
            public static string ProduktyRoznicaJednostka = string.Empty;
            public static bool OnlyInvoiceEmail = false;
            public static bool OnlyInvoice = false;
            public static bool OnlyReceipt = false;
            public static bool OnlyReceiptEmail = false;
            public static bool OnlyDifference = false;
            public static bool WithoutPrice = false;
            public static bool WithoutQty = false;
            public static bool Wznawianie = false;
            public static bool NotSent = false;
            public static string CoAktualizowac = string.Empty;
            public static bool AddOnlyNewProduct = false;
            public static List<string> CurrentStates = new List<string>();
            public static List<string> CurrentSources = new List<string>();
        }

        /// <summary>
        /// Plain holder for a numeric ID_FIRMY and a NAZWA, which stays null until set.
        /// </summary>
        public class ErpCompany
        {
            public int ID_FIRMY { get; set; }
            public string NAZWA { get; set; }
        }
        /// <summary>
        /// IsLicense starts false; the constructor makes Url empty instead of null.
        /// </summary>
        public class ResultLicense
        {
            public bool IsLicense { get; set; }
            public string Url { get; set; }

            public ResultLicense()
            {
                Url = string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// The constructor only passes the text to ToolStripMenuItem; the extra IDs start at 0 and
        /// the strings at null until assigned.
        /// </summary>
        public class EmoTSMI : ToolStripMenuItem
        {
            public EmoTSMI(string text) : base(text)
            {
            }
            public int MarketPlaceId { get; set; }
            public string MarketPlace { get; set; }
            public string MarketPlaceUrl { get; set; }
            public string SandboxUrl { get; set; }
            public int RecordId { get; set; }
        }
        /// <summary>
        /// Same pattern with RecordId and Key, both 0 until set.
        /// </summary>
        public class EmoShippingTSMI : ToolStripMenuItem
        {
            #region Właściwości
            public int RecordId { get; set; }
            public int Key { get; set; }
            #endregion
            #region Konstruktor
            public EmoShippingTSMI(string text) : base(text)
            {
            }
            #endregion
        }

        #region Definicje
        /// <summary>
        /// Orders is 1, and the next two members count up implicitly, so Invoices is 2 and Receipts
        /// 3.
        /// </summary>
        internal enum OpenDocument
        {
            Orders = 1,
            Invoices,
            Receipts
        }
        #endregion
    }
}
