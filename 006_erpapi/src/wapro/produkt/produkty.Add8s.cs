/*
 * Adds a product as an ARTYKUL8 row for its main warehouse and, when KopiujNaMagazyn is set, also
 * for a second warehouse of the same company. Dodaj2_8s runs everything through one
 * WaproDataContext built on the shared conn and trans. Constraints on ARTYKUL9 are turned off at
 * the start and back on in a finally block. The name is split into two columns, and the symbol
 * length is checked before anything is inserted. The main row is submitted first. A failed copy to
 * the second warehouse is retried as an ARTYKUL row, and errors on that path are swallowed, while
 * any other exception ends in ErrMsg and false.
 */
using System;
using System.Linq;
using subiekt_api;
using subiekt_api.pro;
using erp_api.wapro.produkt;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq.Mapping;
using System.Data.Linq;

namespace erp_api.wapro.produkt
{
    /// <summary>
    /// Klasa obsługi towarów
    /// </summary>
    public partial class produkty : Produkt
    {
        /// <summary>
        /// Returns true when the main row was stored; copy failures for magazynDrugi do not change
        /// that. Returns false with ErrMsg set when the symbol is longer than 20 characters or when
        /// an exception leaves the main path.
        /// </summary>
        public bool Dodaj2_8s(int magazynDrugi)
        {
            // Fixed at 1 and used as PRZELICZNIK_PROD in every row this method builds, main row,
            // copy and fallback alike.
            int uq = 1;
            try
            {
                using (WaproDataContext dc = new WaproDataContext(conn))
                {
                    // A zero production id means none was set, so the product's own Tw_id is used
                    // and every row then points at itself as its production article.
                    if (tw_IdProd == 0)
                    {
                        tw_IdProd = base.Tw_id;
                    }

                    // The context must join the caller's transaction, so the id generator calls
                    // and inserts below all run in one unit of work on conn.
                    dc.Transaction = trans;
                    // Constraint checks on ARTYKUL9 stay off for the whole body. The finally block
                    // turns them back on even after the early return for a long symbol.
                    dc.ExecuteCommand("ALTER TABLE ARTYKUL9 NOCHECK CONSTRAINT ALL");
                    try
                    {
                    // Both start empty, so a name of 40 characters or fewer leaves NAZWA2 empty.
                    string s1 = string.Empty;
                    string s2 = string.Empty;

                    // Cuts the name at a word boundary inside the first 40 characters. The loop
                    // drops the last piece of the cut, which may be a partial word. For "Kabel
                    // miedziany ekranowany 3x2.5 mm2 dlugosc 100 metrow" the first 40 characters
                    // end in "dlu", so s1 is "Kabel miedziany ekranowany 3x2.5 mm2 " with i = 5,
                    // and s2 collects words 5 onward: "dlugosc 100 metrow ". Both keep a trailing
                    // space.
                    if (base.Tw_nazwa.Length > 40)
                    {
                        int i = 0;
                        string[] parts = base.Tw_nazwa.Substring(0, 40).Split(' ');
                        string[] parts2 = base.Tw_nazwa.Split(' ');
                        // The last piece is dropped even when a word ends exactly at character 40;
                        // that whole word then goes to s2. If the first 40 characters contain no
                        // space, s1 stays empty and the whole name goes to s2.
                        for (int j = 0; j < parts.Length - 1; j++)
                        {
                            s1 += parts[j] + " ";
                            i = i + 1;
                        }

                        // i counts the pieces taken into s1, including empty ones from double
                        // spaces. Because both splits use the same separator, index i in parts2 is
                        // the first word not in s1.
                        for (int w = 0; w < parts2.Length; w++)
                        {
                            if (w >= i)
                            {
                                s2 += parts2[w] + " ";
                            }
                        }
                    }
                    else
                    {
                        s1 = base.Tw_nazwa;
                    }
                    // The check runs after the name split but before any insert, so an over-long
                    // symbol adds no row.
                    if (base.Tw_symbol.Length > 20)
                    {
                        ErrMsg =
                            $"Nie moozna dodac artuku do MAG2 symbol ma ({base.Tw_symbol}) o długości ({base.Tw_symbol.Length}), maksymalny dozwolony symbol to 20 znaków";
                        return false;
                    }

                    // The main row takes Tw_id as its key and Tw_IdMagazynu as its warehouse.
                    // Quantities, stock levels, promotions and dimensions start at zero, and the
                    // country of origin is fixed to "PL". Both VAT ids are stored as strings.
                    var art8 = new ARTYKUL8()
                    {
                        ID_ARTYKULU = base.Tw_id,
                        ID_MAGAZYNU = Tw_IdMagazynu,
                        ID_ARTYKULU_PROD = this.tw_IdProd,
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
                        PRZELICZNIK_PROD = uq,
                        ILOSC_PROD = 0,
                        WAGA = base.Tw_masa,
                        WYMIAR_G = 0,
                        WYMIAR_S = 0,
                        WYMIAR_W = 0,
                        NAZWA = s1,
                        NAZWA2 = s2,
                        NAZWA_ORYG = base.Tw_nazwa,
                        STAN = 0,
                        RODZAJ = tw_RodzajSlownie,
                        VAT_ZAKUPU = base.Tw_idvatzak.ToString(),
                        VAT_SPRZEDAZY = base.Tw_idvatsp.ToString(),
                        INDEKS_KATALOGOWY = base.Tw_symbol,
                        INDEKS_HANDLOWY = base.Tw_dostsymbol,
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
                        WYLACZ_CENY_IND = "0",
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
                        KOD_KRESKOWY = base.Tw_kodtowaru,
                        NAZWA_INTRASTAT = base.Tw_nazwa,
                         GUID_ARTYKUL = System.Guid.NewGuid(),
                        WYROZNIK = tw_Wyroznik,
                        SWWKU = base.Tw_sww,
                        PKWIU = base.Tw_pkwiu,
                        MARZOWY = 0,
                        CENA_PROMOCJI_B = 0,
                        CENA_PROMOCJI_N = 0,
                        KRAJ_POCHODZENIA = "PL"
                    };
                    // Submitted right away, so the main row exists before any copy is tried.
                    dc.ARTYKUL8s.InsertOnSubmit(art8);
                    dc.SubmitChanges();

                    // Copies the stored row's ID_ARTYKULU back into Tw_id, so callers read the id
                    // of the row that was written.
                    base.Tw_id = (int)art8.ID_ARTYKULU;
                    // Copying is optional. Only warehouses with id magazynDrugi that belong to
                    // company FirmaId match, so there can be no match and no copy.
                    if (KopiujNaMagazyn)
                    {
                        foreach (var a in dc.MAGAZYNs.Where(@t => @t.ID_MAGAZYNU == magazynDrugi && @t.ID_FIRMY == (decimal?)FirmaId))
                        {
                            try
                            {
                                // The catalogue index (symbol) serves as the duplicate key: if
                                // that warehouse already has an ARTYKUL8 row with this symbol,
                                // nothing is added there.
                                if (dc.ARTYKUL8s.Where(@t => @t.INDEKS_KATALOGOWY == Tw_symbol && @t.ID_MAGAZYNU == a.ID_MAGAZYNU).Count() == 0)
                                {
                                    // The copy's key is a new id from the article id generator.
                                    // It reuses s1 and s2 and gets its own GUID.
                                    var art82 = new ARTYKUL8()
                                    {
                                        ID_ARTYKULU = VatPriceTools.A2sGTZwrocNowyId(conn, trans),
                                        ID_MAGAZYNU = a.ID_MAGAZYNU,
                                        ID_ARTYKULU_PROD = this.tw_IdProd,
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
                                        PRZELICZNIK_PROD = uq,
                                        ILOSC_PROD = 0,
                                        WAGA = base.Tw_masa,
                                        WYMIAR_G = 0,
                                        WYMIAR_S = 0,
                                        WYMIAR_W = 0,
                                        NAZWA = s1,
                                        NAZWA2 = s2,
                                        NAZWA_ORYG = base.Tw_nazwa,
                                        STAN = 0,
                                        RODZAJ = tw_RodzajSlownie,
                                        VAT_ZAKUPU = base.Tw_idvatzak.ToString(),
                                        VAT_SPRZEDAZY = base.Tw_idvatsp.ToString(),
                                        INDEKS_KATALOGOWY = base.Tw_symbol,
                                        INDEKS_HANDLOWY = base.Tw_dostsymbol,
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
                                        WYLACZ_CENY_IND = "0",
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
                                        KOD_KRESKOWY = base.Tw_kodtowaru,
                                        NAZWA_INTRASTAT = base.Tw_nazwa,
                                        GUID_ARTYKUL = System.Guid.NewGuid(),
                                        WYROZNIK = tw_Wyroznik,
                                        SWWKU = base.Tw_sww,
                                        PKWIU = base.Tw_pkwiu,
                                        MARZOWY = 0,
                                        CENA_PROMOCJI_B = 0,
                                        CENA_PROMOCJI_N = 0,
                                        KRAJ_POCHODZENIA = "PL"
                                    };

                                    // Submitted per warehouse; any failure here jumps to the
                                    // catch, which tries the ARTYKUL table instead.
                                    dc.ARTYKUL8s.InsertOnSubmit(art82);
                                    dc.SubmitChanges();
                                }
                            }
                            catch (Exception)
                            {
                                // Everything in this fallback is inside its own try with an empty
                                // catch. If it fails too, the warehouse gets no copy and the
                                // method still returns true.
                                try
                                {
                                    // Marks every ARTYKUL8 still pending insert for deletion so
                                    // the next SubmitChanges does not send the failed copy again.
                                    foreach (var p in dc.GetChangeSet().Inserts.OfType<ARTYKUL8>())
                                    {
                                        dc.ARTYKUL8s.DeleteOnSubmit(p);
                                    }
                                    // Checks for duplicates the same way as the ARTYKUL8 path, by
                                    // symbol and warehouse, but in the ARTYKUL table.
                                    if (dc.ARTYKULs.Where(@t => @t.INDEKS_KATALOGOWY == Tw_symbol && @t.ID_MAGAZYNU == a.ID_MAGAZYNU).Count() == 0)
                                    {

                                        // Takes a new id from the generator within the same
                                        // transaction and sets the same values as the ARTYKUL8
                                        // copy, except PRG_ILOSC and PRG_LOJAL, which are left
                                        // unset.
                                        var art = new ARTYKUL()
                                        {
                                            ID_ARTYKULU = VatPriceTools.A2sGTZwrocNowyId(conn, trans),
                                            ID_MAGAZYNU = a.ID_MAGAZYNU,
                                            ID_ARTYKULU_PROD = this.tw_IdProd,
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
                                            PRZELICZNIK_PROD = uq,
                                            ILOSC_PROD = 0,
                                            WAGA = base.Tw_masa,
                                            WYMIAR_G = 0,
                                            WYMIAR_S = 0,
                                            WYMIAR_W = 0,
                                            NAZWA = s1,
                                            NAZWA2 = s2,
                                            NAZWA_ORYG = base.Tw_nazwa,
                                            STAN = 0,
                                            RODZAJ = tw_RodzajSlownie,
                                            VAT_ZAKUPU = base.Tw_idvatzak.ToString(),
                                            VAT_SPRZEDAZY = base.Tw_idvatsp.ToString(),
                                            INDEKS_KATALOGOWY = base.Tw_symbol,
                                            INDEKS_HANDLOWY = base.Tw_dostsymbol,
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
                                            WYLACZ_CENY_IND = "0",
                                            ID_OPAKOWANIA_REF = 0,
                                            CENA_B_KGO = 0,
                                            CENA_N_KGO = 0,
                                            JEST_ZDJECIE = 0,
                                            AKTYWNY_DLA_SYS_ZEW = 1,
                                            MIN_NARZUT = 0,
                                            WYMUSZAJ_DOSTAWY = 0,
                                            ID_FPROM = 0,
                                            KOD_KRESKOWY = base.Tw_kodtowaru,
                                            NAZWA_INTRASTAT = base.Tw_nazwa,
                                            GUID_ARTYKUL = System.Guid.NewGuid(),
                                            WYROZNIK = tw_Wyroznik,
                                            SWWKU = base.Tw_sww,
                                            PKWIU = base.Tw_pkwiu,
                                            MARZOWY = 0,
                                            CENA_PROMOCJI_B = 0,
                                            CENA_PROMOCJI_N = 0,
                                            KRAJ_POCHODZENIA = "PL"
                                        };

                                        // A failure in this submit goes to the empty catch below.
                                        dc.ARTYKULs.InsertOnSubmit(art);
                                        dc.SubmitChanges();
                                    }

                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }

                    }
                    finally
                    {
                        // Runs on every exit from the inner try, including the early return and
                        // any exception. An exception thrown here goes to the outer catch.
                        dc.ExecuteCommand("ALTER TABLE ARTYKUL9 CHECK CONSTRAINT ALL");
                    }
                }

                // Reached only when no exception escaped the using block. Errors from the copy
                // step were already caught inside the loop.
                return true;
            }
            catch (Exception e)
            {
                // Keeps only the exception message for the caller; the finally block above has
                // already run by this point.
                ErrMsg = e.Message;
                return false;
            }
        }
    }
}
