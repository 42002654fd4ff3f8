/*
 * Copies one row of the ARTYKUL table, or of its ARTYKUL8 counterpart, into another warehouse
 * under a new identity, and looks up an ID_ARTYKULU by name, CERTYFIKAT, barcode or name prefix.
 * Every method opens its own WaproDataContext on the class's shared conn and enlists it in trans,
 * so all reads and writes join the caller's transaction, and committing is left to the caller.
 * SkopiujRekord8s tries the ARTYKUL8 variant first and, on any exception, repeats the whole copy
 * through SkopiujRekord. Failures come back as false or 0, with ErrMsg set in some paths.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using subiekt_api;
using subiekt_api.pro;

namespace erp_api.wapro.produkt
{
    public partial class produkty : Produkt
    {
        /// <summary>
        /// Metoda pozwala na kopiowanie artikulu w oparciu o tylko siałe ARTYKUL, bez zapisu w artprice
        /// </summary>
        public bool SkopiujRekord(int _produkt, int _magazyn, int _magazynEmo, bool _kopiujNoweId, ref int _produktNowy)
        {
            // Written unchanged into PRZELICZNIK_PROD of the new row.
            int _przelicznik = 1;
            // Stays true unless the try block throws; the not-found path returns false directly.
            bool _ret = true;
            try
            {
                // The new id is fetched before the source row is checked, so _produktNowy holds it
                // even when the method then returns false.
                int _produktId = VatPriceTools.IdentityTw(conn, trans);
                _produktNowy = _produktId;
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    // LINQ to SQL commands on a connection with a pending local transaction must
                    // be bound to that transaction, or SqlClient refuses to run them.
                    db.Transaction = trans;

                    ARTYKUL _artykulOrg = null;
                    // The source is identified by the pair (ID_ARTYKULU, ID_MAGAZYNU); Count and
                    // First each send a query, and if several rows match, First takes one of them.
                    if (db.ARTYKULs.Where(t => t.ID_ARTYKULU == _produkt && t.ID_MAGAZYNU == _magazyn).Count() > 0)
                    {
                        _artykulOrg = db.ARTYKULs.Where(t => t.ID_ARTYKULU == _produkt && t.ID_MAGAZYNU == _magazyn).First();
                        if (_kopiujNoweId)
                        {
                            // The source entity is tracked, so this change is written back by
                            // SubmitChanges below. Example: source id 100 and new id 500 with
                            // _kopiujNoweId true leave both rows with ID_ARTYKULU_PROD 500; with
                            // false, the copy gets 100 and the source keeps its value.
                            _artykulOrg.ID_ARTYKULU_PROD = _produktId;
                        }
                    }
                    else
                    {
                        // Returns before any insert; the using block still disposes the context.
                        ErrMsg = "Nie znaleziono produktu: ";
                        return false;
                    }


                    // The copy keeps the source's names, description, tax rates, codes, purchase
                    // prices and classification fields. Stock, reservation, promotion, size and
                    // category fields are reset to 0, the three flags below are set to 1, and a
                    // fresh GUID is generated. Only ARTYKUL is written here; no ARTPRICE row is
                    // created.
                    ARTYKUL _a = new ARTYKUL
                    {
                        ID_ARTYKULU = _produktId,
                        ID_MAGAZYNU = _magazynEmo,
                        ID_ARTYKULU_PROD = _kopiujNoweId ? _produktId : _artykulOrg.ID_ARTYKULU,
                        ID_KATEGORII = 0, 
                        ID_KATEGORII_TREE = 0, 
                        ID_CENY_DOM = _artykulOrg.ID_CENY_DOM,
                        ID_JEDNOSTKI = _artykulOrg.ID_JEDNOSTKI, 
                        ILOSC_EDYTOWANA = 0, 
                        ZAMOWIONO = 0, 
                        DO_REZERWACJI = 0, 
                        ZAREZERWOWANO = 0, 
                        OD_DOSTAWCOW = 0, 
                        DO_ODBIORCOW = 0, 
                        PLU = 0,
                        OPIS = _artykulOrg.OPIS, 
                        STAN_MINIMALNY = 0, 
                        STAN_MAKSYMALNY = 0, 
                        CERTYFIKAT = 0, 
                        DATA_CERTYFIKATU = 0,
                        POKAZUJ_OSTRZEZENIE = 0, 
                        FLAGA_STANU = 0,
                        PRZELICZNIK_PROD = _przelicznik,
                        ILOSC_PROD = 0, 
                        WAGA = 0, 
                        WYMIAR_G = 0, 
                        WYMIAR_S = 0, 
                        WYMIAR_W = 0,
                        NAZWA = _artykulOrg.NAZWA,
                        NAZWA2 = _artykulOrg.NAZWA2,
                        NAZWA_ORYG = _artykulOrg.NAZWA_ORYG,
                        STAN = 0, 
                        RODZAJ = _artykulOrg.RODZAJ,
                        VAT_ZAKUPU = _artykulOrg.VAT_ZAKUPU,
                        VAT_SPRZEDAZY = _artykulOrg.VAT_SPRZEDAZY,
                        INDEKS_KATALOGOWY = _artykulOrg.INDEKS_KATALOGOWY,
                        INDEKS_HANDLOWY = _artykulOrg.INDEKS_HANDLOWY,
                        CENA_ZAKUPU_NETTO = _artykulOrg.CENA_ZAKUPU_NETTO,
                        CENA_ZAKUPU_BRUTTO = _artykulOrg.CENA_ZAKUPU_BRUTTO,
                        C_ZAKUPU_NETTO_WAL = 0,  
                        C_ZAKUPU_BRUTTO_WAL = 0, 
                        AKT_CEN_PRZY_DOSTAWIE = 1, 
                        PODLEGA_RABATOWANIU = 1,
                        PROMOCJA_DO = 0, 
                        PROMOCJA_OD = 0, 
                        PROMOCJA_RABAT = 0,
                        ZABLOKOWANY = 0,
                        WYLACZ_CENY_IND = _artykulOrg.WYLACZ_CENY_IND,
                        ID_OPAKOWANIA_REF = 0,
                        CENA_B_KGO = 0, 
                        CENA_N_KGO = 0, 
                        JEST_ZDJECIE = 0,
                        AKTYWNY_DLA_SYS_ZEW = 1,
                        MIN_NARZUT = 0, 
                        WYMUSZAJ_DOSTAWY = 0,
                        ID_FPROM = 0,
                        KOD_KRESKOWY = _artykulOrg.KOD_KRESKOWY, 
                        NAZWA_INTRASTAT = _artykulOrg.NAZWA_INTRASTAT,
                        GUID_ARTYKUL = System.Guid.NewGuid(),
                        WYROZNIK = _artykulOrg.WYROZNIK, 
                        SWWKU = _artykulOrg.SWWKU, 
                        PKWIU = _artykulOrg.PKWIU, 
                        MARZOWY = 0,
                        CENA_PROMOCJI_B = 0, 
                        CENA_PROMOCJI_N = 0,
                        KRAJ_POCHODZENIA = _artykulOrg.KRAJ_POCHODZENIA
                    };

                    // The insert and, with _kopiujNoweId, the update of the source row are sent
                    // together in this one SubmitChanges.
                    db.ARTYKULs.InsertOnSubmit(_a);
                    db.SubmitChanges();
                }
            }
            catch (Exception e)
            {
                // Any failure, including one from the identity call, is reported only through
                // ErrMsg and a false result.
                this.ErrMsg = e.Message;
                _ret = false;
            }
            return _ret;
        }

        /// <summary>
        /// Metoda pozwala na kopiowanie artikulu w oparciu o siałe ARTYKUL oraz ARTYKUL8
        /// </summary>
        public bool SkopiujRekord8s(int _produkt, int _magazyn, int _magazynEmo, bool _kopiujNoweId, ref int _produktNowy)
        {
            // Mirrors SkopiujRekord step for step, but against ARTYKUL8, whose rows also carry
            // PRG_ILOSC and PRG_LOJAL.
            int _przelicznik = 1;
            bool _ret = true;
            try
            {
                // Like SkopiujRekord, this id is reported through _produktNowy before the source
                // row is confirmed.
                int _produktId = VatPriceTools.IdentityTw(conn, trans);
                _produktNowy = _produktId;
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;

                    ARTYKUL8 _artykulOrg = null;
                    // Same lookup by id and warehouse as in SkopiujRekord, but in ARTYKUL8.
                    if (db.ARTYKUL8s.Where(t => t.ID_ARTYKULU == _produkt && t.ID_MAGAZYNU == _magazyn).Count() > 0)
                    {
                        _artykulOrg = db.ARTYKUL8s.Where(t => t.ID_ARTYKULU == _produkt && t.ID_MAGAZYNU == _magazyn).First();
                        if (_kopiujNoweId)
                        {
                            _artykulOrg.ID_ARTYKULU_PROD = _produktId;
                        }
                    }
                    else
                    {
                        // A missing ARTYKUL8 row returns false here without trying the ARTYKUL
                        // fallback; only exceptions reach the catch.
                        ErrMsg = "Nie znaleziono produktu: ";
                        return false;
                    }


                    // Field for field the same copy rules as in SkopiujRekord, plus PRG_ILOSC and
                    // PRG_LOJAL reset to 0.
                    ARTYKUL8 _a = new ARTYKUL8
                    {
                        ID_ARTYKULU = _produktId,
                        ID_MAGAZYNU = _magazynEmo,
                        ID_ARTYKULU_PROD = _kopiujNoweId ? _produktId : _artykulOrg.ID_ARTYKULU,
                        ID_KATEGORII = 0,
                        ID_KATEGORII_TREE = 0,
                        ID_CENY_DOM = _artykulOrg.ID_CENY_DOM,
                        ID_JEDNOSTKI = _artykulOrg.ID_JEDNOSTKI,
                        ILOSC_EDYTOWANA = 0,
                        ZAMOWIONO = 0,
                        DO_REZERWACJI = 0,
                        ZAREZERWOWANO = 0,
                        OD_DOSTAWCOW = 0,
                        DO_ODBIORCOW = 0,
                        PLU = 0,
                        OPIS = _artykulOrg.OPIS,
                        STAN_MINIMALNY = 0,
                        STAN_MAKSYMALNY = 0,
                        CERTYFIKAT = 0,
                        DATA_CERTYFIKATU = 0,
                        POKAZUJ_OSTRZEZENIE = 0,
                        FLAGA_STANU = 0,
                        PRZELICZNIK_PROD = _przelicznik,
                        ILOSC_PROD = 0,
                        WAGA = 0,
                        WYMIAR_G = 0,
                        WYMIAR_S = 0,
                        WYMIAR_W = 0,
                        NAZWA = _artykulOrg.NAZWA,
                        NAZWA2 = _artykulOrg.NAZWA2,
                        NAZWA_ORYG = _artykulOrg.NAZWA_ORYG,
                        STAN = 0,
                        RODZAJ = _artykulOrg.RODZAJ,
                        VAT_ZAKUPU = _artykulOrg.VAT_ZAKUPU,
                        VAT_SPRZEDAZY = _artykulOrg.VAT_SPRZEDAZY,
                        INDEKS_KATALOGOWY = _artykulOrg.INDEKS_KATALOGOWY,
                        INDEKS_HANDLOWY = _artykulOrg.INDEKS_HANDLOWY,
                        CENA_ZAKUPU_NETTO = _artykulOrg.CENA_ZAKUPU_NETTO,
                        CENA_ZAKUPU_BRUTTO = _artykulOrg.CENA_ZAKUPU_BRUTTO,
                        C_ZAKUPU_NETTO_WAL = 0,
                        C_ZAKUPU_BRUTTO_WAL = 0,
                        AKT_CEN_PRZY_DOSTAWIE = 1,
                        PODLEGA_RABATOWANIU = 1,
                        PROMOCJA_DO = 0,
                        PROMOCJA_OD = 0,
                        PROMOCJA_RABAT = 0,
                        ZABLOKOWANY = 0,
                        WYLACZ_CENY_IND = _artykulOrg.WYLACZ_CENY_IND,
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
                        KOD_KRESKOWY = _artykulOrg.KOD_KRESKOWY,
                        NAZWA_INTRASTAT = _artykulOrg.NAZWA_INTRASTAT,
                        GUID_ARTYKUL = System.Guid.NewGuid(),
                        WYROZNIK = _artykulOrg.WYROZNIK,
                        SWWKU = _artykulOrg.SWWKU,
                        PKWIU = _artykulOrg.PKWIU,
                        MARZOWY = 0,
                        CENA_PROMOCJI_B = 0,
                        CENA_PROMOCJI_N = 0,
                        KRAJ_POCHODZENIA = _artykulOrg.KRAJ_POCHODZENIA
                    };

                    db.ARTYKUL8s.InsertOnSubmit(_a);
                    db.SubmitChanges();
                }
            }
            catch (Exception)
            {
                // The fallback fetches another identity, so _produktNowy is overwritten with the
                // id used by SkopiujRekord. The exception from this first attempt is not stored in
                // ErrMsg; only a failure of the fallback sets ErrMsg.
                if (SkopiujRekord(_produkt, _magazyn, _magazynEmo, _kopiujNoweId, ref _produktNowy))
                {
                    return true;
                }
                return false;
            }
            return _ret;
        }
        

        /// <summary>
        /// Returns the ID_ARTYKULU of the first match in warehouse _magazynID, or 0 when nothing
        /// matches or anything throws, so 0 cannot tell "not found" from "error".
        /// </summary>
        public int A2sGTZnajdzTowar(string _symbolProduktu, int _magazynID, string _PN = "", string _KodKreskowy = "", string _szukajPo = "")
        {
            int _ret = 0;
            string _sql = "";
            object[] _params = new object[0];
            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    // ARITHABORT is a session setting. The OFF below runs only on success; if the
                    // query throws, the connection keeps ARITHABORT ON.
                    db.ExecuteCommand("SET ARITHABORT ON");

                    // Any other _szukajPo value, including the default empty string, matches no
                    // case and leaves _sql empty. Executing that empty command then fails, and the
                    // catch turns the failure into 0.
                    switch (_szukajPo)
                    {
                        case "nazwa":  //nazwa artykułu
                            // Exact match on NAZWA only; _PN and _KodKreskowy are ignored.
                            _sql = @"SELECT top 1 ID_ARTYKULU FROM ARTYKUL WHERE ID_MAGAZYNU={0} AND NAZWA={1}";
                            _params = new object[] { _magazynID, _symbolProduktu };
                            break;
                        case "pn":  //producent number
                            // Needs NAZWA equal to _symbolProduktu and CERTYFIKAT equal to _PN at
                            // the same time, plus a matching ARTPRICE row for the join. UPDLOCK
                            // holds update locks on the rows it reads until trans ends.
                            _sql = @"SELECT top 1 art.ID_ARTYKULU FROM ARTYKUL art WITH(UPDLOCK) JOIN ARTPRICE prc ON art.ID_MAGAZYNU = prc.ID_MAGAZYNU AND art.ID_ARTYKULU = prc.ID_ARTYKULU WHERE art.ID_MAGAZYNU={0} AND art.NAZWA={1} AND art.CERTYFIKAT={2}";
                            _params = new object[] { _magazynID, _symbolProduktu, _PN };
                            break;
                        case "kod":  //kod kreskowy
                            // Searches by _KodKreskowy alone; _symbolProduktu is not used in this
                            // mode.
                            _sql = @"SELECT top 1 ID_ARTYKULU FROM ARTYKUL WHERE ID_MAGAZYNU={0} AND KOD_KRESKOWY={1}";
                            _params = new object[] { _magazynID, _KodKreskowy };
                            break;
                        case "all":
                            // Either the name or the CERTYFIKAT value may match, and the ARTPRICE
                            // join still excludes rows that have no price entry.
                            _sql = @"SELECT top 1 art.ID_ARTYKULU FROM ARTYKUL art WITH(UPDLOCK) JOIN ARTPRICE prc ON art.ID_MAGAZYNU = prc.ID_MAGAZYNU AND art.ID_ARTYKULU = prc.ID_ARTYKULU WHERE art.ID_MAGAZYNU={0} AND (art.NAZWA={1} OR art.CERTYFIKAT={2})";
                            _params = new object[] { _magazynID, _symbolProduktu, _PN };
                            break;
                        case "nazwa_pelna":  //nazwa artykułu
                            // Prefix match: "ABC" finds "ABC-1". Any % or _ inside _symbolProduktu
                            // acts as a LIKE wildcard.
                            _sql = @"SELECT top 1 ID_ARTYKULU FROM ARTYKUL WHERE ID_MAGAZYNU={0} AND NAZWA LIKE {1} + '%'";
                            _params = new object[] { _magazynID, _symbolProduktu };
                            break;
                    }

                    // ExecuteQuery turns the {n} placeholders into SQL parameters. The column is
                    // read as decimal and then cast to int. When no row matches, First throws and
                    // the catch returns 0.
                    decimal _ret_ = db.ExecuteQuery<decimal>(_sql, _params).First();
                    _ret = (int)_ret_;

                    db.ExecuteCommand("SET ARITHABORT OFF");
                }
            }
            catch
            {
                // Every exception is swallowed here, and ErrMsg is left unchanged.
                _ret = 0;
            }
            return _ret;
        }


    }
}
