/*
 * Creates product rows in the ERP database through LINQ to SQL contexts that all run on this
 * object's shared `conn` and `trans`. A2sGTDodajProdukt builds an ARTYKUL8 row for a virtual
 * warehouse from the object's Tw_/tw_ fields. When KopiujNaMagazyn is set, it also adds a twin row
 * in the main warehouse unless one with the same catalogue index already exists.
 * A2sGTDodajRekordNaGlownyMagazyn copies an existing ARTYKUL84 row into the main warehouse under a
 * fresh id, A2sGTDodajKodKreskowy attaches a barcode to an article, and A2sGTPobierzIdCenaDomyslna
 * looks up a price id for the company. The methods report failure through a false or -1 result and
 * ErrMsg rather than by throwing, and each one switches the session DATEFORMAT to dmy before its
 * work and back to ymd afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using erp_api;
using System.Data.Linq;
using subiekt_api.pro;

namespace erp_api.wapro.produkt
{
    public partial class produkty : Produkt
    {

        /// <summary>
        /// Copies the ARTYKUL84 row found by (_NumerNaMagaznieWirtualnym, _MagazynEmoWirtualny)
        /// into _MagazynGlowny under a newly generated id. The ref parameter receives that id
        /// before the source row is even looked up, so it is set even when the method then returns
        /// false. The result is false with "Not found ARTYKUL84" when no source row matches, and
        /// false with the exception text on any other failure.
        /// </summary>
        public bool A2sGTDodajRekordNaGlownyMagazyn(int _NumerNaMagaznieWirtualnym, int _MagazynEmoWirtualny, int _MagazynGlowny, ref int _produktNowyIdMagazynGlowny)
        {

            // Conversion factor written into PRZELICZNIK_PROD; it is fixed at 1, so the copy is
            // always one-to-one with its source unit.
            int _PRZELICZNIK_PROD = 1;
            Boolean result = true;

            try
            {
                // The id generator is given the same connection and transaction, so the new id is
                // produced inside the caller's open transaction.
                int _ARTKULU_NR_PO_LOSOWANIU = VatPriceTools.A2sGTZwrocNowyId(conn, trans);
                _produktNowyIdMagazynGlowny = _ARTKULU_NR_PO_LOSOWANIU;

                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    // Binding the context to the shared transaction makes its queries and inserts
                    // part of the caller's unit of work. SqlClient rejects commands that lack the
                    // pending transaction on a connection that has one.
                    db.Transaction = trans;

                    // This setting applies to the whole session on the shared connection and is
                    // switched back to ymd after the insert.
                    db.ExecuteCommand("SET DATEFORMAT dmy");
                    // DataContext.ExecuteQuery turns {0} and {1} into SQL parameters, so the ids
                    // are not spliced into the text.
                    List<ARTYKUL84> artykuly = db.ExecuteQuery<ARTYKUL84>("select * from ARTYKUL84 where ID_ARTYKULU = {0} and ID_MAGAZYNU = {1}", _NumerNaMagaznieWirtualnym, _MagazynEmoWirtualny).ToList();

                    // ToList never yields null, so in practice only an empty result takes the else
                    // branch.
                    if ((artykuly != null) && (artykuly.Count() > 0))
                    {
                        // If several rows match, only the first one returned is copied.
                        ARTYKUL84 tempArtykul = artykuly.FirstOrDefault();

                        // The copy keeps descriptive, VAT, price and code fields from the source
                        // and points ID_ARTYKULU_PROD back at the source id. It resets stock,
                        // reservations, categories and promotions to zero and gets its own GUID.
                        ARTYKUL84 poprawionyArtykul = new ARTYKUL84
                        {
                            ID_ARTYKULU = _ARTKULU_NR_PO_LOSOWANIU,
                            ID_MAGAZYNU = _MagazynGlowny,
                            ID_ARTYKULU_PROD = tempArtykul.ID_ARTYKULU,
                            ID_KATEGORII = (decimal)0,
                            ID_KATEGORII_TREE = (decimal)0,
                            ID_CENY_DOM = tempArtykul.ID_CENY_DOM,
                            ID_JEDNOSTKI = tempArtykul.ID_JEDNOSTKI,
                            ILOSC_EDYTOWANA = 0,
                            ZAMOWIONO = (decimal)0,
                            DO_REZERWACJI = (decimal)0,
                            ZAREZERWOWANO = 0,
                            OD_DOSTAWCOW = (decimal)0,
                            DO_ODBIORCOW = (decimal)0,
                            PLU = 0,
                            OPIS = tempArtykul.OPIS,
                            STAN_MINIMALNY = 0,
                            STAN_MAKSYMALNY = 0,
                            CERTYFIKAT = 0,
                            DATA_CERTYFIKATU = 0,
                            POKAZUJ_OSTRZEZENIE = 0,
                            FLAGA_STANU = 0,
                            PRZELICZNIK_PROD = _PRZELICZNIK_PROD,
                            ILOSC_PROD = 0,
                            WAGA = 0,
                            WYMIAR_G = 0,
                            WYMIAR_S = 0,
                            WYMIAR_W = 0,
                            NAZWA = tempArtykul.NAZWA,
                            NAZWA2 = tempArtykul.NAZWA2,
                            NAZWA_ORYG = tempArtykul.NAZWA_ORYG,
                            STAN = 0,
                            RODZAJ = tempArtykul.RODZAJ,
                            VAT_ZAKUPU = tempArtykul.VAT_ZAKUPU,
                            VAT_SPRZEDAZY = tempArtykul.VAT_SPRZEDAZY,
                            INDEKS_KATALOGOWY = tempArtykul.INDEKS_KATALOGOWY,
                            INDEKS_HANDLOWY = tempArtykul.INDEKS_HANDLOWY,
                            CENA_ZAKUPU_NETTO = tempArtykul.CENA_ZAKUPU_NETTO,
                            CENA_ZAKUPU_BRUTTO = tempArtykul.CENA_ZAKUPU_BRUTTO,
                            C_ZAKUPU_NETTO_WAL = 0,
                            C_ZAKUPU_BRUTTO_WAL = 0,
                            AKT_CEN_PRZY_DOSTAWIE = 1,
                            PODLEGA_RABATOWANIU = 1,
                            PROMOCJA_DO = 0,
                            PROMOCJA_OD = 0,
                            PROMOCJA_RABAT = 0,
                            ZABLOKOWANY = 0,
                            WYLACZ_CENY_IND = tempArtykul.WYLACZ_CENY_IND,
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
                            KOD_KRESKOWY = tempArtykul.KOD_KRESKOWY,
                            NAZWA_INTRASTAT = tempArtykul.NAZWA_INTRASTAT,
                            GUID_ARTYKUL = Guid.NewGuid(),
                            WYROZNIK = tempArtykul.WYROZNIK,
                            SWWKU = tempArtykul.SWWKU,
                            PKWIU = tempArtykul.PKWIU,
                            MARZOWY = 0,
                            CENA_PROMOCJI_B = 0,
                            CENA_PROMOCJI_N = 0,
                            KRAJ_POCHODZENIA = tempArtykul.KRAJ_POCHODZENIA,
                            INDEKS_PRODUCENTA = tempArtykul.INDEKS_PRODUCENTA,
                            KOD_CN = tempArtykul.KOD_CN

                        };

                        // Queued insert is sent by SubmitChanges within the bound transaction; a
                        // constraint violation surfaces as an exception and ends in the catch
                        // below.
                        db.ARTYKUL84s.InsertOnSubmit(poprawionyArtykul);
                        db.SubmitChanges();



                        db.ExecuteCommand("SET DATEFORMAT ymd");

                    }
                    else
                    {
                        // Distinct message for the missing-source case, so callers can tell it
                        // apart from database errors.
                        ErrMsg = "Not found ARTYKUL84";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including from id generation, becomes false plus the exception
                // message. The ref id may already hold the generated value.
                ErrMsg = ex.Message;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns ID_CENY of the first CENA row for this.FirmaId whose ID_CENY is non-zero and
        /// whose CYKLI_USTAWIENIA_ID is null. It returns 0 when no such row exists and -1 when the
        /// query throws, so callers can tell "none" apart from "error".
        /// </summary>
        public int A2sGTPobierzIdCenaDomyslna() 
        {
            int? res = 0;
            string query = "";

            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {

                    db.Transaction = trans;

                    db.ExecuteCommand("SET DATEFORMAT dmy");

                    // FirmaId is formatted straight into the SQL text, so ExecuteQuery receives no
                    // parameters for this query.
                    query = string.Format(@"select * from CENA where FIRMA_ID = {0} and ID_CENY <> 0 and CYKLI_USTAWIENIA_ID is null", this.FirmaId);
                    // The query has no ORDER BY, so with several qualifying rows the server
                    // decides which one comes first.
                    var cenyDomyslne = db.ExecuteQuery<CENA>(query).FirstOrDefault();

                    if (cenyDomyslne != null)
                        res = (int?)(cenyDomyslne.ID_CENY);

                    db.ExecuteCommand("SET DATEFORMAT ymd");
                    // res starts at 0 and is only replaced on a hit, so the default for "no row"
                    // is 0.
                    return (int)res;
                }
            }
            catch (Exception)
            {
                // Sentinel for a failed lookup; no error message is recorded here.
                return -1;
            }
        }

        /// <summary>
        /// Inserts the current product into _MagazynWirtualnyId and optionally into
        /// _MagazynGlownyId, returning the ids through the two ref parameters. It returns false
        /// only for an over-long symbol or a failure of the first insert. Failures of the
        /// main-warehouse copy are swallowed.
        /// </summary>
        public Boolean A2sGTDodajProdukt(int _MagazynWirtualnyId, int _MagazynGlownyId, ref int _NumerNaMagazynieWirtualnym, ref int _NumerNaMagazynieGlownym)
        {
            // Conversion factor for both inserted rows; fixed at 1.
            int _PRZELICZNIK_PROD = 1;
            Boolean result = true;

            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;

                    db.ExecuteCommand("SET DATEFORMAT dmy");

                    string _NAZWA = string.Empty;
                    string _NAZWA2 = string.Empty;

                    // Names over 40 characters are split at a word boundary. NAZWA gets the whole
                    // words that fit in the first 40 characters, and NAZWA2 gets the rest, each
                    // word followed by a space. Example: "AAAAAAAAAA BBBBBBBBBB CCCCCCCCCC
                    // DDDDDDDDDD EEEE" (48 chars) gives ss = [A…, B…, C…, "DDDDDDD"], x = 3, NAZWA
                    // = "AAAAAAAAAA BBBBBBBBBB CCCCCCCCCC ", NAZWA2 = "DDDDDDDDDD EEEE ".
                    if (Tw_nazwa.Length > 40)
                    {
                        int x = 0;
                        // The last piece of the 40-character prefix is dropped by the loop below
                        // because it may be a word cut in half.
                        string[] ss = Tw_nazwa.Substring(0, 40).Split(' ');
                        // Splitting the full name as well keeps word indexes aligned with ss, so
                        // index x is the first word not placed in NAZWA.
                        string[] sss = Tw_nazwa.Split(' ');

                        // x counts the words moved into NAZWA. If the prefix has no space, x stays
                        // 0 and the whole name goes to NAZWA2.
                        for (int dd = 0; dd < ss.Length - 1; dd++)
                        {
                            _NAZWA += string.Format("{0} ", ss[dd]);
                            x++;
                        }

                        for (int zz = 0; zz < sss.Length; zz++)
                        {
                            if (zz >= x)
                            {
                                _NAZWA2 += string.Format("{0} ", sss[zz]);
                            }
                        }
                    }
                    else
                    {
                        // Short names go unchanged into NAZWA; NAZWA2 stays empty.
                        _NAZWA = Tw_nazwa;
                    }

                    // The catalogue index is limited to 20 characters; the check happens before
                    // any insert, so nothing is written when it fails.
                    if (Tw_symbol.Length > 20)
                    {
                        this.ErrMsg = string.Format("Indeks '{0}' polaczy nie może miec wiecej niz 20 znakow obecnie ma {1}", this.Tw_symbol, this.Tw_symbol.Length);
                        return false;
                    }

                    // Row for the virtual warehouse: ID_ARTYKULU and ID_ARTYKULU_PROD both take
                    // the current Tw_id. Its barcode is left empty and the country of origin is
                    // fixed to "Polska".
                    ARTYKUL8 dodawanyArtykul = new ARTYKUL8
                    {
                        ID_ARTYKULU = (decimal)Tw_id,
                        ID_MAGAZYNU = (decimal)_MagazynWirtualnyId,
                        ID_ARTYKULU_PROD = (decimal)Tw_id,
                        ID_KATEGORII = tw_IdKategorii,
                        ID_KATEGORII_TREE = Tw_IdKategoriiTree,
                        ID_CENY_DOM = tw_IdCenyDom,
                        ID_JEDNOSTKI = tw_IdJednostki,
                        ILOSC_EDYTOWANA = 0,
                        ZAMOWIONO = (decimal)0,
                        DO_REZERWACJI = (decimal)0,
                        ZAREZERWOWANO = 0,
                        OD_DOSTAWCOW = (decimal)0,
                        DO_ODBIORCOW = (decimal)0,
                        PLU = 0,
                        OPIS = Tw_charakter,
                        STAN_MINIMALNY = 0,
                        STAN_MAKSYMALNY = 0,
                        CERTYFIKAT = 0,
                        DATA_CERTYFIKATU = 0,
                        POKAZUJ_OSTRZEZENIE = 0,
                        FLAGA_STANU = 0,
                        PRZELICZNIK_PROD = _PRZELICZNIK_PROD,
                        ILOSC_PROD = 0,
                        WAGA = Tw_masa,
                        WYMIAR_G = 0,
                        WYMIAR_S = 0,
                        WYMIAR_W = 0,
                        NAZWA = _NAZWA,
                        NAZWA2 = _NAZWA2,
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
                        WYLACZ_CENY_IND = "",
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
                        KOD_KRESKOWY = "",
                        NAZWA_INTRASTAT = Tw_nazwa,
                        GUID_ARTYKUL = Guid.NewGuid(),
                        WYROZNIK = tw_Wyroznik,
                        SWWKU = Tw_sww,
                        PKWIU = Tw_pkwiu,
                        MARZOWY = 0,
                        CENA_PROMOCJI_B = 0,
                        CENA_PROMOCJI_N = 0,
                        KRAJ_POCHODZENIA = "Polska",
                    };


                    // Submitting here commits the virtual-warehouse row within the bound
                    // transaction before the optional copy is attempted.
                    db.ARTYKUL8s.InsertOnSubmit(dodawanyArtykul);
                    db.SubmitChanges();

                    // The id is read back from the submitted entity into Tw_id and the first ref
                    // parameter.
                    Tw_id = (int)dodawanyArtykul.ID_ARTYKULU;
                    _NumerNaMagazynieWirtualnym = Tw_id;


                    // The copy to the main warehouse is only attempted when KopiujNaMagazyn is
                    // set.
                    if (this.KopiujNaMagazyn)
                    {
                        // This inner try swallows every copy failure. The method still returns
                        // true, and _NumerNaMagazynieGlownym keeps whatever value the caller
                        // passed in.
                        try
                        {
                            // The main-warehouse row is created only if no row there already has
                            // this catalogue index; otherwise nothing is inserted and the ref
                            // stays unchanged.
                            if (db.ARTYKUL8s.Where(p => p.INDEKS_KATALOGOWY == this.Tw_symbol && p.ID_MAGAZYNU == _MagazynGlownyId).Count() == 0)
                            {
                                // The copy gets a freshly generated id, used for both ID_ARTYKULU
                                // and ID_ARTYKULU_PROD. Unlike the virtual row, it carries
                                // Tw_kodtowaru as its barcode.
                                int _idMagazynGlowny = VatPriceTools.A2sGTZwrocNowyId(conn, trans);
                                ARTYKUL8 dodawanyArtykulDrugi = new ARTYKUL8
                                {
                                    ID_ARTYKULU = (decimal)_idMagazynGlowny,
                                    ID_MAGAZYNU = _MagazynGlownyId,
                                    ID_ARTYKULU_PROD = (decimal)_idMagazynGlowny,
                                    ID_KATEGORII = tw_IdKategorii,
                                    ID_KATEGORII_TREE = Tw_IdKategoriiTree,
                                    ID_CENY_DOM = tw_IdCenyDom,
                                    ID_JEDNOSTKI = tw_IdJednostki,
                                    ILOSC_EDYTOWANA = 0,
                                    ZAMOWIONO = (decimal)0,
                                    DO_REZERWACJI = (decimal)0,
                                    ZAREZERWOWANO = 0,
                                    OD_DOSTAWCOW = (decimal)0,
                                    DO_ODBIORCOW = (decimal)0,
                                    PLU = 0,
                                    OPIS = Tw_charakter,
                                    STAN_MINIMALNY = 0,
                                    STAN_MAKSYMALNY = 0,
                                    CERTYFIKAT = 0,
                                    DATA_CERTYFIKATU = 0,
                                    POKAZUJ_OSTRZEZENIE = 0,
                                    FLAGA_STANU = 0,
                                    PRZELICZNIK_PROD = _PRZELICZNIK_PROD,
                                    ILOSC_PROD = 0,
                                    WAGA = Tw_masa,
                                    WYMIAR_G = 0,
                                    WYMIAR_S = 0,
                                    WYMIAR_W = 0,
                                    NAZWA = _NAZWA,
                                    NAZWA2 = _NAZWA2,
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
                                    WYLACZ_CENY_IND = "",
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
                                    KRAJ_POCHODZENIA = "Polska",
                                };

                                db.ARTYKUL8s.InsertOnSubmit(dodawanyArtykulDrugi);
                                db.SubmitChanges();
                                // Tw_id is overwritten with the main-warehouse id, so after a
                                // successful copy the object refers to the main-warehouse row.
                                Tw_id = (int)dodawanyArtykulDrugi.ID_ARTYKULU;
                                _NumerNaMagazynieGlownym = Tw_id;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // Reached only when no exception occurred and the symbol check passed.
                    db.ExecuteCommand("SET DATEFORMAT ymd");
                }
            }
            catch (Exception ex)
            {
                // Failure of the first insert or of the context itself; the ref ids may already be
                // partly set.
                result = false;
                ErrMsg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Adds _kodKreskowy to KOD_KRESKOWY for the article/warehouse pair unless it is already
        /// listed, and copies it into the article's own KOD_KRESKOWY field. A duplicate-key error
        /// from the database is reported as success, with an explanatory ErrMsg.
        /// </summary>
        public Boolean A2sGTDodajKodKreskowy(string _kodKreskowy, int _magazynID, int _IdProduktu)
        {
            // Each new barcode row counts as a quantity of 1 of the article.
            int _DOM_ILOSC = 1;

            Boolean result = true;

            string query = "";
            Boolean _alertKodIstnieje = false;
            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {

                    db.Transaction = trans;

                    db.ExecuteCommand("SET DATEFORMAT dmy");

                    query = string.Format(@"select * from ARTYKUL8 where ID_ARTYKULU = {0} and ID_MAGAZYNU = {1}", _IdProduktu, _magazynID);
                    // First throws when the article does not exist in that warehouse; the catch
                    // turns that into false with the exception message.
                    var artykul = db.ExecuteQuery<ARTYKUL8>(query).First();


                    query = string.Format(@"select * from KOD_KRESKOWY where ID_ARTYKULU = {0} and ID_MAGAZYNU = {1}", _IdProduktu, _magazynID);
                    var kodyKresokwe = db.ExecuteQuery<KOD_KRESKOWY>(query).ToList();

                    if ((kodyKresokwe != null) && (kodyKresokwe.Count() > 0))
                    {
                        // Comparison is an exact, case-sensitive string match against the barcodes
                        // already stored for this article.
                        foreach (KOD_KRESKOWY tempKod in kodyKresokwe)
                        {
                            if (tempKod.KOD_KRESKOWY1 == _kodKreskowy)
                            {
                                _alertKodIstnieje = true;

                            }
                        }
                    }

                    // A new barcode row is queued only when no exact match was found.
                    if (_alertKodIstnieje == false)
                    {
                        KOD_KRESKOWY sss = new KOD_KRESKOWY
                        {
                            ID_ARTYKULU = _IdProduktu,
                            ID_MAGAZYNU = _magazynID,
                            KOD_KRESKOWY1 = _kodKreskowy,
                            DOM_ILOSC = _DOM_ILOSC,
                            ID_JEDNOSTKI = (decimal)0,
                            PRZENOS_OPIS = 0
                        };

                        db.KOD_KRESKOWies.InsertOnSubmit(sss);

                    }

                    // This update does not depend on the duplicate check, so an already-listed
                    // code is still written to the article. It relies on the context tracking the
                    // row returned by ExecuteQuery, so that SubmitChanges saves it.
                    if ((!string.IsNullOrWhiteSpace(_kodKreskowy)) && (_IdProduktu > 0))
                    {
                        artykul.KOD_KRESKOWY = _kodKreskowy;
                    }

                    // One submit sends both the queued barcode insert and the article change.
                    db.SubmitChanges();

                    db.ExecuteCommand("SET DATEFORMAT ymd");
                    result = true;
                }
            }
            catch (Exception ex)
            {
                result = false;
                // A duplicate-key error is treated as "already assigned": result becomes true, but
                // ErrMsg is still set, so callers may see success together with a message.
                if (ex.Message.Contains("Cannot insert duplicate key row in object"))
                {
                    ErrMsg = "Kod kreskowy " + _kodKreskowy + " jest już przypisany do produktu";
                    result = true;
                }
                else
                {
                    ErrMsg = ex.Message;
                }
            }
            return result;
        }
    }
}
