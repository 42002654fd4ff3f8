/*
 * Inserts one new article row built from the fields of this produkty object under its own id Tw_id
 * and, when KopiujNaMagazyn is set, a copy of that row under a new id in warehouse magazynDrugi.
 * The copy is made only if that warehouse belongs to FirmaId and has no article with the same
 * INDEKS_KATALOGOWY yet. All work runs on the connection conn inside the caller's transaction
 * trans, with identity insert switched on for dbo.artykul8 so that explicit ids can be written.
 * The name is split into NAZWA and NAZWA2 once, before any row is built, and every row gets the
 * same two parts. A single column check on ARTYKUL84 picks the entity mapping, so the main row and
 * its copy always come from the same branch; errors never escape, as the message goes to ErrMsg
 * and the method returns false.
 */
using System;
using System.Data;
using System.Data.Linq;
using subiekt_api.pro;
using System.Data.Linq.SqlClient;
using System.Linq;
using erp_api.wapro;

namespace erp_api.wapro.produkt
{
    public partial class produkty : Produkt
    {
        /// <summary>
        /// Expects conn and trans to be set before the call: trans is attached to the new context
        /// and is also passed to the id generator used for copies. Nothing here commits or rolls
        /// back trans, so every row written stays pending in that transaction whatever the result.
        /// magazynDrugi is read only when KopiujNaMagazyn is true.
        /// </summary>
        public bool Dodaj2(int magazynDrugi)
        {
            // Every failure below ends in the catch instead of propagating, including a null
            // Tw_nazwa reaching the Length check.
            try
            {
                // A new context is created for each call on the shared connection, so entities
                // tracked by one call never carry over to the next.
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    // A product id of 0 counts as unset, and the article then refers to itself:
                    // every row written below gets Tw_id as ID_ARTYKULU_PROD. The field is changed
                    // on the object, so a later call on the same instance sees the non-zero value.
                    if (tw_IdProd == 0)
                    {
                        tw_IdProd = Tw_id;
                    }

                    // Set before the first command, so that ExecuteCommand and each SubmitChanges
                    // run inside the caller's transaction and not beside it.
                    db.Transaction = trans;
                    // Switched on before any insert, so the explicit ID_ARTYKULU values go in, and
                    // switched back off at 441, after the last one. If an exception is thrown, the
                    // catch skips 441 and the setting stays on for the rest of the session.
                    db.ExecuteCommand("set identity_insert dbo.artykul8 on");
                    // Every row gets these two values as NAZWA and NAZWA2, while NAZWA_ORYG and
                    // NAZWA_INTRASTAT get the full name unsplit.
                    string nazwatemp = "";
                    string nazwatemp2 = "";

                    // For names longer than 40 characters, NAZWA gets the first 40 characters cut
                    // just after their last space, and NAZWA2 gets the rest of the name plus one
                    // trailing space, so NAZWA followed by NAZWA2 equals Tw_nazwa plus a single
                    // space.
                    if (Tw_nazwa.Length > 40)
                    {
                        int znak = 0;
                        // Only the first 40 characters are split here. The last piece of that
                        // array is never kept in NAZWA: it may be a word cut at the limit, a whole
                        // word that ends exactly at the limit, or the empty string after a
                        // trailing space.
                        string[] tablica = Tw_nazwa.Substring(0, 40).Split(' ');
                        string[] tablica3 = Tw_nazwa.Split(' ');
                        // Keeps every piece except the last, each followed by a space, and counts
                        // them in znak. Example: take 9-letter words aaaaaaaaa, bbbbbbbbb and
                        // ccccccccc, then the 10-letter dddddddddd and then " eee". The first 40
                        // characters end exactly on dddddddddd and split into four pieces. Three
                        // are kept, so znak is 3 and NAZWA is "aaaaaaaaa bbbbbbbbb ccccccccc " (30
                        // characters).
                        for (int i = 0; i < tablica.Length - 1; i++)
                        {
                            nazwatemp = nazwatemp + $"{tablica[i]} ";
                            znak++;
                        }

                        // Skips the znak words already placed in NAZWA and appends each remaining
                        // word of the full name with a trailing space; in the example NAZWA2
                        // becomes "dddddddddd eee ". If the first 40 characters hold no space,
                        // znak stays 0, NAZWA is empty and the whole name plus a space lands in
                        // NAZWA2.
                        for (int i = 0; i < tablica3.Length; i++)
                        {
                            if (i >= znak)
                            {
                                nazwatemp2 = nazwatemp2 + $"{tablica3[i]} ";
                            }
                        }
                    }
                    else
                    {
                        // A name of up to 40 characters goes to NAZWA unchanged, with no trailing
                        // space, and NAZWA2 stays the empty string.
                        nazwatemp = Tw_nazwa;
                    }

                    // The result of CheckColumn for ARTYKUL84 and KRAJ_POCHODZENIA picks the
                    // mapping for both the main row and its copy. Only rows in this branch carry
                    // INDEKS_PRODUCENTA from this object; the else branch does not set it.
                    if (VatPriceTools.CheckColumn(db, "ARTYKUL84", "KRAJ_POCHODZENIA"))
                    {
                        // ID_ARTYKULU is Tw_id written as an explicit value, which the identity
                        // insert setting allows. Fields not taken from the object start at 0,
                        // except PRZELICZNIK_PROD, AKT_CEN_PRZY_DOSTAWIE, PODLEGA_RABATOWANIU and
                        // AKTYWNY_DLA_SYS_ZEW, which are 1; WYLACZ_CENY_IND is N, KRAJ_POCHODZENIA
                        // is PL and the GUID is new.
                        ARTYKUL84 artykul1 = new ARTYKUL84
                        {
                            ID_ARTYKULU = Tw_id,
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
                            OPIS = Tw_charakter,
                            STAN_MINIMALNY = 0,
                            STAN_MAKSYMALNY = 0,
                            CERTYFIKAT = 0,
                            DATA_CERTYFIKATU = 0,
                            POKAZUJ_OSTRZEZENIE = 0,
                            FLAGA_STANU = 0,
                            PRZELICZNIK_PROD = 1,
                            ILOSC_PROD = 0,
                            WAGA = 0,
                            WYMIAR_G = 0,
                            WYMIAR_S = 0,
                            WYMIAR_W = 0,
                            NAZWA = nazwatemp,
                            NAZWA2 = nazwatemp2,
                            NAZWA_ORYG = Tw_nazwa,
                            STAN = 0,
                            RODZAJ = tw_RodzajSlownie,
                            VAT_ZAKUPU = Tw_idvatzak.ToString(),
                            VAT_SPRZEDAZY = Tw_idvatsp.ToString(),
                            INDEKS_KATALOGOWY = Tw_symbol,
                            INDEKS_HANDLOWY = Tw_dostsymbol,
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
                            AKTYWNY_DLA_SYS_ZEW = 1,
                            MIN_NARZUT = 0,
                            WYMUSZAJ_DOSTAWY = 0,
                            ID_FPROM = 0,
                            PRG_ILOSC = 0,
                            PRG_LOJAL = 0,
                            KOD_KRESKOWY = Tw_kodtowaru,
                            NAZWA_INTRASTAT = Tw_nazwa,
                            GUID_ARTYKUL = Guid.NewGuid(),
                            WYROZNIK = tw_Wyroznik,
                            SWWKU = Tw_sww,
                            PKWIU = Tw_pkwiu,
                            MARZOWY = 0,
                            CENA_PROMOCJI_B = 0,
                            CENA_PROMOCJI_N = 0,
                            KRAJ_POCHODZENIA = "PL",
                            INDEKS_PRODUCENTA = INDEKS_PRODUCENTA
                        };

                        // Submitted on its own, before the copy loop, so the main row is already
                        // in the database within trans when the duplicate check below runs. If
                        // this insert fails, control goes to the catch before any copy is tried.
                        db.ARTYKUL84s.InsertOnSubmit(artykul1);
                        db.SubmitChanges();

                        // Without KopiujNaMagazyn only the main row is written and magazynDrugi is
                        // ignored.
                        if (KopiujNaMagazyn)
                        {
                            // The query filters on both ID_MAGAZYNU and ID_FIRMY. A magazynDrugi
                            // that does not exist, or that belongs to another company, gives no
                            // iterations: no copy is made and no error is raised.
                            foreach (var item in db.MAGAZYNs.Where(x => x.ID_MAGAZYNU == magazynDrugi && x.ID_FIRMY == FirmaId))
                            {
                                // Given the filter above, magId always equals magazynDrugi here.
                                decimal magId = item.ID_MAGAZYNU;
                                // A copy is made only when this warehouse has no ARTYKUL84 row
                                // whose INDEKS_KATALOGOWY equals Tw_symbol. Because the main row
                                // was submitted first, passing magazynDrugi equal to Tw_IdMagazynu
                                // finds that row (count 1), so no copy is made.
                                if (db.ARTYKUL84s.Where(
                                                x =>
                                                x.INDEKS_KATALOGOWY == Tw_symbol
                                                && x.ID_MAGAZYNU == magId
                                            ).Count() == 0)
                                {
                                    // The copy takes a new id from the article id generator.
                                    // Every other field matches the main row except ID_MAGAZYNU
                                    // and GUID_ARTYKUL.
                                    ARTYKUL84 artykul = new ARTYKUL84
                                    {
                                        ID_ARTYKULU = VatPriceTools.A2sGTZwrocNowyId(conn, trans),
                                        ID_MAGAZYNU = item.ID_MAGAZYNU,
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
                                        OPIS = Tw_charakter,
                                        STAN_MINIMALNY = 0,
                                        STAN_MAKSYMALNY = 0,
                                        CERTYFIKAT = 0,
                                        DATA_CERTYFIKATU = 0,
                                        POKAZUJ_OSTRZEZENIE = 0,
                                        FLAGA_STANU = 0,
                                        PRZELICZNIK_PROD = 1,
                                        ILOSC_PROD = 0,
                                        WAGA = 0,
                                        WYMIAR_G = 0,
                                        WYMIAR_S = 0,
                                        WYMIAR_W = 0,
                                        NAZWA = nazwatemp,
                                        NAZWA2 = nazwatemp2,
                                        NAZWA_ORYG = Tw_nazwa,
                                        STAN = 0,
                                        RODZAJ = tw_RodzajSlownie,
                                        VAT_ZAKUPU = Tw_idvatzak.ToString(),
                                        VAT_SPRZEDAZY = Tw_idvatsp.ToString(),
                                        INDEKS_KATALOGOWY = Tw_symbol,
                                        INDEKS_HANDLOWY = Tw_dostsymbol,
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
                                        AKTYWNY_DLA_SYS_ZEW = 1,
                                        MIN_NARZUT = 0,
                                        WYMUSZAJ_DOSTAWY = 0,
                                        ID_FPROM = 0,
                                        PRG_ILOSC = 0,
                                        PRG_LOJAL = 0,
                                        KOD_KRESKOWY = Tw_kodtowaru,
                                        NAZWA_INTRASTAT = Tw_nazwa,
                                        GUID_ARTYKUL = Guid.NewGuid(),
                                        WYROZNIK = tw_Wyroznik,
                                        SWWKU = Tw_sww,
                                        PKWIU = Tw_pkwiu,
                                        MARZOWY = 0,
                                        CENA_PROMOCJI_B = 0,
                                        CENA_PROMOCJI_N = 0,
                                        KRAJ_POCHODZENIA = "PL",
                                        INDEKS_PRODUCENTA = INDEKS_PRODUCENTA
                                    };

                                    // Each copy is submitted as soon as it is built. If this
                                    // fails, the main row stays pending in trans, the setting is
                                    // not switched back off and the method returns false.
                                    db.ARTYKUL84s.InsertOnSubmit(artykul);
                                    db.SubmitChanges();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Used when the column check fails. The values match the ARTYKUL84 main
                        // row except that INDEKS_PRODUCENTA is not set.
                        ARTYKUL8 artykul = new ARTYKUL8
                        {
                            ID_ARTYKULU = Tw_id,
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
                            OPIS = Tw_charakter,
                            STAN_MINIMALNY = 0,
                            STAN_MAKSYMALNY = 0,
                            CERTYFIKAT = 0,
                            DATA_CERTYFIKATU = 0,
                            POKAZUJ_OSTRZEZENIE = 0,
                            FLAGA_STANU = 0,
                            PRZELICZNIK_PROD = 1,
                            ILOSC_PROD = 0,
                            WAGA = 0,
                            WYMIAR_G = 0,
                            WYMIAR_S = 0,
                            WYMIAR_W = 0,
                            NAZWA = nazwatemp,
                            NAZWA2 = nazwatemp2,
                            NAZWA_ORYG = Tw_nazwa,
                            STAN = 0,
                            RODZAJ = tw_RodzajSlownie,
                            VAT_ZAKUPU = Tw_idvatzak.ToString(),
                            VAT_SPRZEDAZY = Tw_idvatsp.ToString(),
                            INDEKS_KATALOGOWY = Tw_symbol,
                            INDEKS_HANDLOWY = Tw_dostsymbol,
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
                            AKTYWNY_DLA_SYS_ZEW = 1,
                            MIN_NARZUT = 0,
                            WYMUSZAJ_DOSTAWY = 0,
                            ID_FPROM = 0,
                            PRG_ILOSC = 0,
                            PRG_LOJAL = 0,
                            KOD_KRESKOWY = Tw_kodtowaru,
                            NAZWA_INTRASTAT = Tw_nazwa,
                            GUID_ARTYKUL = Guid.NewGuid(),
                            WYROZNIK = tw_Wyroznik,
                            SWWKU = Tw_sww,
                            PKWIU = Tw_pkwiu,
                            MARZOWY = 0,
                            CENA_PROMOCJI_B = 0,
                            CENA_PROMOCJI_N = 0,
                            KRAJ_POCHODZENIA = "PL"
                        };

                        // As in the first branch, the main row is submitted on its own before any
                        // copy is attempted, and a failure here skips the copies.
                        db.ARTYKUL8s.InsertOnSubmit(artykul);
                        db.SubmitChanges();

                        // Without KopiujNaMagazyn only this main row is written.
                        if (KopiujNaMagazyn)
                        {
                            // Same warehouse filter as in the first branch: an unknown warehouse,
                            // or one belonging to another company, gives no copy and no error.
                            foreach (var item in db.MAGAZYNs.Where(x => x.ID_MAGAZYNU == magazynDrugi && x.ID_FIRMY == FirmaId))
                            {
                                decimal magId = item.ID_MAGAZYNU;
                                // In this branch the duplicate check and the copy both go through
                                // the ARTYKUL mapping, not ARTYKUL8 as the main row does. A copy
                                // is made only when ARTYKULs has no row whose INDEKS_KATALOGOWY
                                // equals Tw_symbol in warehouse magId.
                                if (db.ARTYKULs.Where(
                                                x =>
                                                x.INDEKS_KATALOGOWY == Tw_symbol
                                                && x.ID_MAGAZYNU == magId
                                            ).Count() == 0)
                                {
                                    // As in the other branch, the id is a new one from the
                                    // article id generator and the GUID is new.
                                    ARTYKUL artykul2 = new ARTYKUL
                                    {
                                        ID_ARTYKULU = VatPriceTools.A2sGTZwrocNowyId(conn, trans),
                                        ID_MAGAZYNU = item.ID_MAGAZYNU,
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
                                        OPIS = Tw_charakter,
                                        STAN_MINIMALNY = 0,
                                        STAN_MAKSYMALNY = 0,
                                        CERTYFIKAT = 0,
                                        DATA_CERTYFIKATU = 0,
                                        POKAZUJ_OSTRZEZENIE = 0,
                                        FLAGA_STANU = 0,
                                        PRZELICZNIK_PROD = 1,
                                        ILOSC_PROD = 0,
                                        WAGA = 0,
                                        WYMIAR_G = 0,
                                        WYMIAR_S = 0,
                                        WYMIAR_W = 0,
                                        NAZWA = nazwatemp,
                                        NAZWA2 = nazwatemp2,
                                        NAZWA_ORYG = Tw_nazwa,
                                        STAN = 0,
                                        RODZAJ = tw_RodzajSlownie,
                                        VAT_ZAKUPU = Tw_idvatzak.ToString(),
                                        VAT_SPRZEDAZY = Tw_idvatsp.ToString(),
                                        INDEKS_KATALOGOWY = Tw_symbol,
                                        INDEKS_HANDLOWY = Tw_dostsymbol,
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
                                        AKTYWNY_DLA_SYS_ZEW = 1,
                                        MIN_NARZUT = 0,
                                        WYMUSZAJ_DOSTAWY = 0,
                                        ID_FPROM = 0,
                                        KOD_KRESKOWY = Tw_kodtowaru,
                                        NAZWA_INTRASTAT = Tw_nazwa,
                                        GUID_ARTYKUL = Guid.NewGuid(),
                                        WYROZNIK = tw_Wyroznik,
                                        SWWKU = Tw_sww,
                                        PKWIU = Tw_pkwiu,
                                        MARZOWY = 0,
                                        CENA_PROMOCJI_B = 0,
                                        CENA_PROMOCJI_N = 0,
                                        KRAJ_POCHODZENIA = "PL"
                                    };

                                    // Unlike the ARTYKUL8 main row, this ARTYKUL copy leaves
                                    // PRG_ILOSC and PRG_LOJAL unset, so they keep whatever default
                                    // the mapping gives them.
                                    db.ARTYKULs.InsertOnSubmit(artykul2);
                                    db.SubmitChanges();
                                }
                            }
                        }

                    }

                    // Reached only when every insert above has succeeded; it restores normal
                    // identity handling for dbo.artykul8 on this session.
                    db.ExecuteCommand("set identity_insert dbo.artykul8 off");
                }
                // true means every row was submitted to trans, not that anything is committed.
                return true;
            }
            catch (Exception e)
            {
                // Only the exception message is kept, for the caller to read after a false result.
                // Rows submitted before the failure remain pending in trans.
                ErrMsg = e.Message;
                return false;
            }
        }
    }
}
