/*
 * Inserts one product as a row in a Wapro article table, using a LINQ to SQL context that runs on
 * the caller's connection and transaction. Callers fill the inherited product fields and the
 * properties here, then call Dodaj, which reads them in one pass and returns a bool, leaving any
 * exception text in ErrMsg. Dodaj turns off constraints on whichever goods tables exist and splits
 * the name at a word boundary within 40 characters. It then picks one of three article entity
 * types by a column check, submits the insert and turns the constraints back on. The code never
 * commits or rolls back, so that stays with the owner of the transaction.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Security.Cryptography;
using subiekt_api;

namespace erp_api.wapro.produkt
{
    public partial class produkty : subiekt_api.pro.Produkt
    {


        private decimal tw_cena_zakupu_netto;
        /// <summary>
        /// Net purchase price, copied unchanged into CENA_ZAKUPU_NETTO of whichever article row
        /// Dodaj inserts.
        /// </summary>
        public decimal Tw_cena_zakupu_netto
        {
            get
            {
                return tw_cena_zakupu_netto;
            }
            set
            {
                tw_cena_zakupu_netto = value;
            }
        }

        private decimal tw_cena_zakupu_brutto;

        /// <summary>
        /// Gross purchase price, written to CENA_ZAKUPU_BRUTTO. Dodaj does not derive it from the
        /// net price or VAT, so callers must set both prices themselves.
        /// </summary>
        public decimal Tw_cena_zakupu_brutto
        {
            get
            {
                return tw_cena_zakupu_brutto;
            }
            set
            {
                tw_cena_zakupu_brutto = value;
            }
        }


        private string tw_ProducentNazwa;

        public string Tw_ProducentNazwa
        {
            get
            {
                return tw_ProducentNazwa;
            }

            set
            {
                tw_ProducentNazwa = value;
            }
        }

        private decimal tw_IdKategorii;

        /// <summary>
        /// Category id written to ID_KATEGORII. Tw_IdKategoriiTree below goes to ID_KATEGORII_TREE
        /// on its own, and Dodaj does not check that the two agree.
        /// </summary>
        public decimal Tw_IdKategorii
        {
            get
            {
                return tw_IdKategorii;
            }

            set
            {
                tw_IdKategorii = value;
            }
        }

        private decimal tw_IdKategoriiTree;

        public decimal Tw_IdKategoriiTree
        {
            get
            {
                return tw_IdKategoriiTree;
            }

            set
            {
                tw_IdKategoriiTree = value;
            }
        }

        private decimal tw_IdMagazynu;

        /// <summary>
        /// Warehouse id written to ID_MAGAZYNU of the inserted row.
        /// </summary>
        public decimal Tw_IdMagazynu
        {
            get
            {
                return tw_IdMagazynu;
            }

            set
            {
                tw_IdMagazynu = value;
            }
        }

        private decimal tw_IdCenyDom;

        /// <summary>
        /// Id written to ID_CENY_DOM of the inserted row.
        /// </summary>
        public decimal Tw_IdCenyDom
        {
            get
            {
                return tw_IdCenyDom;
            }

            set
            {
                tw_IdCenyDom = value;
            }
        }

        private decimal tw_IdJednostki;

        /// <summary>
        /// Unit id written to ID_JEDNOSTKI of the inserted row.
        /// </summary>
        public decimal Tw_IdJednostki
        {
            get
            {
                return tw_IdJednostki;
            }

            set
            {
                tw_IdJednostki = value;
            }
        }

        private string tw_Wyroznik;

        /// <summary>
        /// Reads and writes tw_Wyroznik, which Dodaj stores in WYROZNIK. The value is an empty
        /// string rather than null unless a caller sets it, because the constructor initialises it.
        /// </summary>
        public string Tw_Wyroznki
        {
            get
            {
                return tw_Wyroznik;
            }

            set
            {
                tw_Wyroznik = value;
            }
        }

        private decimal tw_IdProd;

        /// <summary>
        /// Written to ID_ARTYKULU_PROD of the inserted row.
        /// </summary>
        public decimal Tw_IdProd
        {
            get
            {
                return tw_IdProd;
            }

            set
            {
                tw_IdProd = value;
            }
        }

        private string tw_RodzajSlownie;

        /// <summary>
        /// Backs RODZAJ in the inserted row. Like tw_Wyroznik, it starts as an empty string from
        /// the constructor.
        /// </summary>
        public string Tw_RodziajSlownie
        {
            get
            {
                return tw_RodzajSlownie;
            }

            set
            {
                tw_RodzajSlownie = value;
            }
        }

        private string errorText;

        /// <summary>
        /// Holds the message of the last exception Dodaj caught. A successful call does not clear
        /// it, so read it only after Dodaj returned false.
        /// </summary>
        public string ErrMsg
        {
            get
            {
                return errorText;
            }

            set
            {
                errorText = value;
            }
        }

        private bool copyToWarehouse;

        public bool KopiujNaMagazyn
        {
            get { return copyToWarehouse; }
            set { copyToWarehouse = value; }
        }


        private int companyId;

        public int FirmaId
        {
            get
            {
                return companyId;
            }

            set
            {
                companyId = value;
            }
        }

        private string producerIndex;

        public string INDEKS_PRODUCENTA
        {
            get
            {
                return producerIndex;
            }
            set
            {
                producerIndex = value;
            }
        }

        /// <summary>
        /// Connection and transaction supplied by the caller. Dodaj hands both to the data context,
        /// so its commands run inside the caller's transaction.
        /// </summary>
        private SqlConnection conn;

        private SqlTransaction trans;


        /// <summary>
        /// Jeżeli ta opcja ustawiona na TRUE to produkty będą widoczne w systemach zewnętrznych
        /// </summary>
        public bool AktywnyWSystemachZewnetrznych;


        /// <summary>
        /// Stores the caller's connection and transaction for Dodaj to use. It sets three string
        /// fields to empty, so the article row gets empty strings rather than nulls when the caller
        /// never sets them.
        /// </summary>
        public produkty(SqlConnection conn, SqlTransaction trans)
        {
            tw_ProducentNazwa = string.Empty;
            tw_Wyroznik = string.Empty;
            tw_RodzajSlownie = string.Empty;
            this.conn = conn;
            this.trans = trans;
        }

        /// <summary>
        /// Builds and inserts one article row from the inherited fields and this class's
        /// properties. It returns true only if every step, including the final constraint
        /// re-enable, finished without throwing. Any exception is caught and turned into false plus
        /// ErrMsg, so callers must check the result.
        /// </summary>
        public override bool Dodaj()
        {
            // The producer conversion factor written to PRZELICZNIK_PROD is fixed at 1 for every
            // insert.
            int uf = 1;
            bool result = true;

            try
            {


                // The context is disposed at the end of the block, but the connection and
                // transaction passed in belong to the caller.
                using (WaproDataContext dataContext = new WaproDataContext(conn))
                {
                    // SQL Server refuses commands on a connection with a pending local transaction
                    // unless they carry that transaction, so this assignment has to come before
                    // any ExecuteCommand or SubmitChanges.
                    dataContext.Transaction = trans;
                    // COL_LENGTH returns NULL when the table or column is missing, so each ALTER
                    // runs only for tables present in this database. SET NOCOUNT ON suppresses
                    // row-count messages. If anything below throws, the re-enabling command is
                    // skipped and the tables stay unchecked within the caller's transaction.
                    dataContext.ExecuteCommand(@"SET NOCOUNT ON  IF COL_LENGTH('TOWAR8', 'ID_TOWARU') IS NOT NULL ALTER TABLE TOWAR8 NOCHECK CONSTRAINT ALL  IF COL_LENGTH('TOW_CENY8', 'TC_TW_ID') IS NOT NULL ALTER TABLE TOW_CENY8 NOCHECK CONSTRAINT ALL  IF COL_LENGTH('TOWAR', 'ID_TOWARU') IS NOT NULL ALTER TABLE TOWAR NOCHECK CONSTRAINT ALL");
                    string nazwa = string.Empty;
                    string nazwa2 = string.Empty;

                    // Names over 40 characters are split into NAZWA and NAZWA2 at a space. For
                    // example, a 43-character name made of four 10-letter words gives NAZWA "w1 w2
                    // w3 " and NAZWA2 "w4 ". Names up to 40 characters go wholly into NAZWA.
                    if (base.Tw_nazwa.Length > 40)
                    {
                        int currSpace = 0;

                        // The 40-character prefix may end in the middle of a word. For that reason
                        // the prefix's last token is dropped, and only whole words before it go
                        // into NAZWA. Both splits use the same separator, so token indexes in the
                        // prefix match those in the full name.
                        string[] substr = base.Tw_nazwa.Substring(0, 40).Split(' ');
                        string[] nazwam = base.Tw_nazwa.Split(' ');

                        // Each kept word gets a trailing space, so NAZWA always ends in a space
                        // here. If the first 40 characters contain no space, substr has one
                        // element, NAZWA stays empty and the whole name moves to NAZWA2.
                        // Consecutive spaces produce empty tokens, which are kept, so the counts
                        // stay aligned.
                        for (int i = 0; i < substr.Length - 1; i++)
                        {
                            nazwa += String.Format("{0} ", substr[i]);

                            currSpace++;
                        }

                        // currSpace counts the words already placed in NAZWA. Every later word of
                        // the full name, including the one cut by the 40-character limit, goes
                        // into NAZWA2, also with trailing spaces.
                        for (int i = 0; i < nazwam.Length; i++)
                        {
                            if (i >= currSpace)
                            {
                                nazwa2 += String.Format("{0} ", nazwam[i]);
                            }
                        }
                    }
                    else
                    {
                        // The short name is used as is, and NAZWA2 stays an empty string. A null
                        // Tw_nazwa throws at the Length check above and ends in the catch block.
                        nazwa = base.Tw_nazwa;
                    }
                    // The entity type is chosen by CheckColumn results, tested in this order:
                    // first ARTYKUL, which selects ARTYKUL84, then ARTYKUL8, otherwise the plain
                    // ARTYKUL type. Exactly one insert is queued per call.
                    if (CheckColumn("ARTYKUL", "ID_ARTYKULU"))
                    {
                        // Tw_symbol fills the catalogue, trade and producer indexes. The unsplit
                        // name also goes to NAZWA_ORYG and NAZWA_INTRASTAT. VAT ids are stored as
                        // strings via ToString. A fresh GUID is generated on each call. Stock,
                        // reservation and promotion counters all start at zero.
                        ARTYKUL84 new_artykul = new ARTYKUL84
                        {
                            ID_ARTYKULU = (decimal)base.Tw_id,
                            ID_MAGAZYNU = Tw_IdMagazynu,
                            ID_ARTYKULU_PROD = tw_IdProd,
                            ID_KATEGORII = tw_IdKategorii,
                            ID_KATEGORII_TREE = Tw_IdKategoriiTree,
                            ID_CENY_DOM = tw_IdCenyDom,
                            ID_JEDNOSTKI = tw_IdJednostki,
                            ILOSC_EDYTOWANA = 0,
                            ZAMOWIONO = 0,
                            DO_REZERWACJI = 0,
                            ZAREZERWOWANO = 0,
                            OD_DOSTAWCOW = 0,
                            DO_ODBIORCOW = 0,
                            PLU = 0,
                            OPIS = base.Tw_charakter,
                            STAN_MINIMALNY = 0,
                            STAN_MAKSYMALNY = 0,
                            CERTYFIKAT = 0,
                            DATA_CERTYFIKATU = 0,
                            POKAZUJ_OSTRZEZENIE = 0,
                            FLAGA_STANU = 0,
                            PRZELICZNIK_PROD = uf,
                            ILOSC_PROD = 0,

                            WAGA = base.Tw_masa,
                            WYMIAR_G = 0,
                            WYMIAR_S = 0,
                            WYMIAR_W = 0,
                            NAZWA = nazwa,
                            NAZWA2 = nazwa2,
                            NAZWA_ORYG = base.Tw_nazwa,

                            STAN = 0,
                            RODZAJ = tw_RodzajSlownie,
                            VAT_ZAKUPU = base.Tw_idvatzak.ToString(),
                            VAT_SPRZEDAZY = base.Tw_idvatsp.ToString(),
                            INDEKS_KATALOGOWY = base.Tw_symbol,
                            INDEKS_HANDLOWY = base.Tw_symbol,

                            CENA_ZAKUPU_NETTO = tw_cena_zakupu_netto,
                            CENA_ZAKUPU_BRUTTO = tw_cena_zakupu_brutto,
                            C_ZAKUPU_NETTO_WAL = 0,
                            C_ZAKUPU_BRUTTO_WAL = 0,
                            AKT_CEN_PRZY_DOSTAWIE = 1,
                            PODLEGA_RABATOWANIU = 1,
                            PROMOCJA_DO = 0,
                            PROMOCJA_OD = 0,
                            PROMOCJA_RABAT = 0,
                            ZABLOKOWANY = 0,
                            WYLACZ_CENY_IND = "N",
                            ID_OPAKOWANIA_REF = 0,
                            CENA_B_KGO = 0,
                            CENA_N_KGO = 0,
                            JEST_ZDJECIE = 0,
                            AKTYWNY_DLA_SYS_ZEW = (byte)(AktywnyWSystemachZewnetrznych == true ? 1 : 0),


                            MIN_NARZUT = 0,
                            WYMUSZAJ_DOSTAWY = 0,

                            ID_FPROM = 0,
                            PRG_ILOSC = 0,
                            PRG_LOJAL = 0,
                            KOD_KRESKOWY = base.Tw_kodtowaru,
                            NAZWA_INTRASTAT = base.Tw_nazwa,
                            GUID_ARTYKUL = Guid.NewGuid(),
                            WYROZNIK = tw_Wyroznik,
                            SWWKU = base.Tw_sww,
                            PKWIU = base.Tw_pkwiu,
                            MARZOWY = 0,
                            CENA_PROMOCJI_B = 0,
                            CENA_PROMOCJI_N = 0,
                            KRAJ_POCHODZENIA = "00P",
                            INDEKS_PRODUCENTA = base.Tw_symbol,
                        };
                        // InsertOnSubmit only queues the row, and nothing reaches the database
                        // until SubmitChanges below.
                        dataContext.ARTYKUL84s.InsertOnSubmit(new_artykul);
                    }
                    else if (CheckColumn("ARTYKUL8", "ID_ARTYKULU"))
                    {
                        // Same mapping as the ARTYKUL84 branch, except that WYLACZ_CENY_IND is "Y"
                        // instead of "N" and INDEKS_PRODUCENTA is not set.
                        ARTYKUL8 new_artykul = new ARTYKUL8
                        {
                            ID_ARTYKULU = (decimal)base.Tw_id,
                            ID_MAGAZYNU = Tw_IdMagazynu,
                            ID_ARTYKULU_PROD = tw_IdProd,
                            ID_KATEGORII = tw_IdKategorii,
                            ID_KATEGORII_TREE = Tw_IdKategoriiTree,
                            ID_CENY_DOM = tw_IdCenyDom,
                            ID_JEDNOSTKI = tw_IdJednostki,
                            ILOSC_EDYTOWANA = 0,
                            ZAMOWIONO = 0,
                            DO_REZERWACJI = 0,
                            ZAREZERWOWANO = 0,
                            OD_DOSTAWCOW = 0,
                            DO_ODBIORCOW = 0,
                            PLU = 0,
                            OPIS = base.Tw_charakter,
                            STAN_MINIMALNY = 0,
                            STAN_MAKSYMALNY = 0,
                            CERTYFIKAT = 0,
                            DATA_CERTYFIKATU = 0,
                            POKAZUJ_OSTRZEZENIE = 0,
                            FLAGA_STANU = 0,
                            PRZELICZNIK_PROD = uf,
                            ILOSC_PROD = 0,

                            WAGA = base.Tw_masa,
                            WYMIAR_G = 0,
                            WYMIAR_S = 0,
                            WYMIAR_W = 0,
                            NAZWA = nazwa,
                            NAZWA2 = nazwa2,
                            NAZWA_ORYG = base.Tw_nazwa,
                            STAN = 0,
                            RODZAJ = tw_RodzajSlownie,
                            VAT_ZAKUPU = base.Tw_idvatzak.ToString(),
                            VAT_SPRZEDAZY = base.Tw_idvatsp.ToString(),
                            INDEKS_KATALOGOWY = base.Tw_symbol,
                            INDEKS_HANDLOWY = base.Tw_symbol,

                            CENA_ZAKUPU_NETTO = tw_cena_zakupu_netto,
                            CENA_ZAKUPU_BRUTTO = tw_cena_zakupu_brutto,
                            C_ZAKUPU_NETTO_WAL = 0,
                            C_ZAKUPU_BRUTTO_WAL = 0,
                            AKT_CEN_PRZY_DOSTAWIE = 1,
                            PODLEGA_RABATOWANIU = 1,
                            PROMOCJA_DO = 0,
                            PROMOCJA_OD = 0,
                            PROMOCJA_RABAT = 0,
                            ZABLOKOWANY = 0,
                            WYLACZ_CENY_IND = "Y",
                            ID_OPAKOWANIA_REF = 0,
                            CENA_B_KGO = 0,
                            CENA_N_KGO = 0,
                            JEST_ZDJECIE = 0,
                            AKTYWNY_DLA_SYS_ZEW = (byte)(AktywnyWSystemachZewnetrznych == true ? 1 : 0),


                            MIN_NARZUT = 0,
                            WYMUSZAJ_DOSTAWY = 0,

                            ID_FPROM = 0,
                            PRG_ILOSC = 0,
                            PRG_LOJAL = 0,
                            KOD_KRESKOWY = base.Tw_kodtowaru,
                            NAZWA_INTRASTAT = base.Tw_nazwa,
                            GUID_ARTYKUL = Guid.NewGuid(),
                            WYROZNIK = tw_Wyroznik,
                            SWWKU = base.Tw_sww,
                            PKWIU = base.Tw_pkwiu,
                            MARZOWY = 0,
                            CENA_PROMOCJI_B = 0,
                            CENA_PROMOCJI_N = 0,
                            KRAJ_POCHODZENIA = "00P"
                        };
                        dataContext.ARTYKUL8s.InsertOnSubmit(new_artykul);
                    }
                    else
                    {
                        // Fallback mapping when neither column check passes. It sets
                        // WYLACZ_CENY_IND to "N" and leaves out PRG_ILOSC, PRG_LOJAL and
                        // INDEKS_PRODUCENTA, which the other two types set.
                        ARTYKUL new_artykul = new ARTYKUL
                        {
                            ID_ARTYKULU = (decimal)base.Tw_id,
                            ID_MAGAZYNU = Tw_IdMagazynu,
                            ID_ARTYKULU_PROD = tw_IdProd,
                            ID_KATEGORII = tw_IdKategorii,
                            ID_KATEGORII_TREE = Tw_IdKategoriiTree,
                            ID_CENY_DOM = tw_IdCenyDom,
                            ID_JEDNOSTKI = tw_IdJednostki,
                            ILOSC_EDYTOWANA = 0,
                            ZAMOWIONO = 0,
                            DO_REZERWACJI = 0,
                            ZAREZERWOWANO = 0,
                            OD_DOSTAWCOW = 0,
                            DO_ODBIORCOW = 0,
                            PLU = 0,
                            OPIS = base.Tw_charakter,
                            STAN_MINIMALNY = 0,
                            STAN_MAKSYMALNY = 0,
                            CERTYFIKAT = 0,
                            DATA_CERTYFIKATU = 0,
                            POKAZUJ_OSTRZEZENIE = 0,
                            FLAGA_STANU = 0,
                            PRZELICZNIK_PROD = uf,
                            ILOSC_PROD = 0,

                            WAGA = base.Tw_masa,
                            WYMIAR_G = 0,
                            WYMIAR_S = 0,
                            WYMIAR_W = 0,
                            NAZWA = nazwa,
                            NAZWA2 = nazwa2,
                            NAZWA_ORYG = base.Tw_nazwa,
                            STAN = 0,
                            RODZAJ = tw_RodzajSlownie,
                            VAT_ZAKUPU = base.Tw_idvatzak.ToString(),
                            VAT_SPRZEDAZY = base.Tw_idvatsp.ToString(),
                            INDEKS_KATALOGOWY = base.Tw_symbol,
                            INDEKS_HANDLOWY = base.Tw_symbol,

                            CENA_ZAKUPU_NETTO = tw_cena_zakupu_netto,
                            CENA_ZAKUPU_BRUTTO = tw_cena_zakupu_brutto,
                            C_ZAKUPU_NETTO_WAL = 0,
                            C_ZAKUPU_BRUTTO_WAL = 0,
                            AKT_CEN_PRZY_DOSTAWIE = 1,
                            PODLEGA_RABATOWANIU = 1,
                            PROMOCJA_DO = 0,
                            PROMOCJA_OD = 0,
                            PROMOCJA_RABAT = 0,
                            ZABLOKOWANY = 0,
                            WYLACZ_CENY_IND = "N",
                            ID_OPAKOWANIA_REF = 0,
                            CENA_B_KGO = 0,
                            CENA_N_KGO = 0,
                            JEST_ZDJECIE = 0,
                            AKTYWNY_DLA_SYS_ZEW = (byte)(AktywnyWSystemachZewnetrznych == true ? 1 : 0),


                            MIN_NARZUT = 0,
                            WYMUSZAJ_DOSTAWY = 0,

                            ID_FPROM = 0,
                            KOD_KRESKOWY = base.Tw_kodtowaru,
                            NAZWA_INTRASTAT = base.Tw_nazwa,
                            GUID_ARTYKUL = Guid.NewGuid(),
                            WYROZNIK = tw_Wyroznik,
                            SWWKU = base.Tw_sww,
                            PKWIU = base.Tw_pkwiu,
                            MARZOWY = 0,
                            CENA_PROMOCJI_B = 0,
                            CENA_PROMOCJI_N = 0,
                            KRAJ_POCHODZENIA = "00P",

                        };
                        dataContext.ARTYKULs.InsertOnSubmit(new_artykul);

                    }

                    // Sends the queued insert within the caller's transaction. A key clash on
                    // ID_ARTYKULU or any other database error throws here and is reported through
                    // ErrMsg.
                    dataContext.SubmitChanges();

                    // Turns the constraints back on for the same tables that exist. Without WITH
                    // CHECK, SQL Server does not validate rows written while the constraints were
                    // off.
                    dataContext.ExecuteCommand(@" IF COL_LENGTH('TOWAR8', 'ID_TOWARU') IS NOT NULL ALTER TABLE TOWAR8 CHECK CONSTRAINT ALL  IF COL_LENGTH('TOW_CENY8', 'TC_TW_ID') IS NOT NULL ALTER TABLE TOW_CENY8 CHECK CONSTRAINT ALL   IF COL_LENGTH('TOWAR', 'ID_TOWARU') IS NOT NULL ALTER TABLE TOWAR CHECK CONSTRAINT ALL");
                }

            }
            catch (Exception ex)
            {
                // Every exception type lands here, including the NullReferenceException from a
                // null name, so Dodaj itself never throws.
                result = false;
                ErrMsg = ex.Message;
            }

            // True only when the insert and both constraint commands ran without an exception.
            return result;
        }
    }
}
