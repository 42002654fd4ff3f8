/*
 * Writes product data for one warehouse into ARTYKUL_OPIS and the ARTYKUL84 entity, covering the
 * name, free-chosen columns, virtual stock, producer, supplier, purchase prices, extra codes and
 * VAT rate, and it also inserts a new warehouse record. Every method opens its own
 * WaproDataContext on the shared conn field and enlists it in the shared trans transaction, so all
 * writes commit or roll back with whatever else the caller runs in that transaction. Most setters
 * switch the connection to wapro_wfcore_DK with a use statement and switch back to
 * Dane_Firma_DK_2025 at the end, while the two record methods switch the other way round. Failures
 * are caught, and the exception message goes to ErrMsg with a false result, so callers must read
 * ErrMsg to learn why. Names longer than 40 characters are split the same way in three places,
 * into NAZWA up to the last whole word and NAZWA2 for the rest.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Globalization;

namespace erp_api.wapro.produkt
{
    public partial class produkty : subiekt_api.pro.Produkt
    {
        /// <summary>
        /// Replaces the product name in ARTYKUL_OPIS for one article and warehouse, loading the
        /// row, splitting the name into NAZWA and NAZWA2, and saving it through the data context.
        /// </summary>
        public bool A2sGTZmienNazweProduktu(string _nazwaProduktu, int _magazynID, int _IdProduktu)
        {
            bool _bResult = true;
            string sql = "";
            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    // Enlisting in trans puts this context's commands inside the caller's open
                    // transaction on the same connection.
                    db.Transaction = trans;
                    // The table lives in the wapro_wfcore_DK database, so the connection's current
                    // database is switched before the query.
                    db.ExecuteCommand("use wapro_wfcore_DK");

                    // Both IDs are ints formatted into the text, so only numbers reach the SQL;
                    // First throws when no row matches, and the catch then returns false.
                    sql = string.Format(@"select * from ARTYKUL_OPIS where ID_ARTYKULU = {0} and ID_MAGAZYNU = {1}", _IdProduktu, _magazynID);
                    ARTYKUL8 _produkt = db.ExecuteQuery<ARTYKUL8>(sql).First<ARTYKUL8>();

                    string _sNazwa = string.Empty;
                    string _sNazwa2 = string.Empty;

                    // Names of 40 characters or fewer go wholly into NAZWA and NAZWA2 stays empty;
                    // a longer name is cut at a word boundary.
                    if (_nazwaProduktu.Length > 40)
                    {
                        int _iKrok = 0;
                        // The first 40 characters are split on spaces and their last piece is
                        // dropped, because it is either a word cut at the 40 mark or an empty
                        // piece after a space. Example: five 9-letter words joined by spaces make
                        // 49 characters; the prefix splits into four words plus an empty piece, so
                        // NAZWA gets the four words, each followed by a space (40 characters).
                        string[] _arrNazwa = _nazwaProduktu.Substring(0, 40).Split(' ');
                        string[] _arrNazwa2 = _nazwaProduktu.Split(' ');

                        for (int i = 0; i < _arrNazwa.Length - 1; i++)
                        {
                            _sNazwa += string.Format("{0} ", _arrNazwa[i]);
                            _iKrok++;
                        }

                        // Both splits yield the same pieces up to _iKrok, so NAZWA2 starts exactly
                        // at the word that did not fit, which in the example is the fifth word
                        // plus a trailing space. If the first 40 characters hold no space, NAZWA
                        // stays empty and the whole name goes to NAZWA2.
                        for (int i = 0; i < _arrNazwa2.Length; i++)
                        {
                            if (i >= _iKrok)
                            {
                                _sNazwa2 += string.Format("{0} ", _arrNazwa2[i]);
                            }
                        }
                    }
                    else
                    {
                        _sNazwa = _nazwaProduktu;
                    }

                    // NAZWA2 is always overwritten, so a short new name clears the old second
                    // line.
                    _produkt.NAZWA = _sNazwa; _produkt.NAZWA2 = _sNazwa2;

                    // SubmitChanges is the only write in this method, and the new names are saved
                    // through it.
                    db.SubmitChanges();

                    // Switches back to the company database that the other code on this connection
                    // expects.
                    db.ExecuteCommand("use [Dane_Firma_DK_2025]");

                    _bResult = true;
                }
            }
            catch (Exception w)
            {
                // A null name, a missing row or an SQL error all end here, with the message kept
                // in ErrMsg.
                ErrMsg = w.Message; _bResult = false;
            }

            return _bResult;
        }

        /// <summary>
        /// Ustawia wartość dla dowolnego pola na artykule w ARTYKUL_OPIS.
        /// </summary>
        /// <param name="_magazynID">ID magazynu dla którego skojarzony jest artykuł.</param>
        /// <param name="pole">Nazwa kolumny pola do aktualizacji na tabeli ARTYKUL_OPIS.</param>
        /// <param name="wartosc">Wartość do ustawienia na już wskazanym polu w ARTYKUL_OPIS.</param>
        /// <returns>true - Wszystko poszło prawidłowo, false - Coś poszło nie tak.</returns>
        public bool A2sGTSetPoleDodatkowe(int _magazynID, string pole, string wartosc, int _IdProduktu)
        {
            bool _bResult = true;
            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    db.ExecuteCommand("use [wapro_wfcore_DK]");

                    string strSQLUpdatePole = string.Empty;

                    // The doubled braces survive string.Format as a {0} placeholder for
                    // ExecuteCommand. The column name is upper-cased, any closing bracket is
                    // doubled and the result is wrapped in brackets, so it is used as one
                    // identifier. Example: pole "mcechanika_x", product 5 and warehouse 2 give
                    // "set [MCECHANIKA_X] = {0} where ID_ARTYKULU = 5 and ID_MAGAZYNU = 2".
                    strSQLUpdatePole = string.Format(@"update ARTYKUL_OPIS set [{0}] = {{0}} where ID_ARTYKULU = {1} and ID_MAGAZYNU = {2}", pole.ToUpper().Replace("]", "]]"), _IdProduktu, _magazynID);

                    // The value is passed as a command parameter rather than as text, and null is
                    // sent as an empty string.
                    db.ExecuteCommand(strSQLUpdatePole, wartosc ?? string.Empty);

                    db.SubmitChanges();
                    db.ExecuteCommand("use [Dane_Firma_DK_2025]");
                    // The affected row count is not checked, so a product or warehouse with no row
                    // still returns true.
                    _bResult = true;
                }
            }
            catch (Exception w)
            {
                _bResult = false; ErrMsg = w.Message;
            }

            return _bResult;
        }

        /// <summary>
        /// Ustawia stan wirtualny produktu w ARTYKUL_OPIS.
        /// </summary>
        /// <param name="_stan">Wartość stanu wirtualnego do ustawienia w ARTYKUL_OPIS.</param>
        /// <param name="_magazynID">ID magazynu dla którego skojarzony jest artykuł.</param>
        /// <returns>true - Wszystko poszło prawidłowo, false - Coś poszło nie tak.</returns>
        public bool A2sGTSSetStanWirtualny(decimal _stan, int _magazynID, int _IdProduktu)
        {
            bool _bResult = true;
            string sql = "";

            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    db.ExecuteCommand("use wapro_wfcore_DK");

                    // InvariantCulture makes the decimal separator a dot whatever the thread
                    // culture is. Note the placeholder order: {2} is the product and {1} the
                    // warehouse. Example: stock 12.5, warehouse 3, product 77 give
                    // "MCECHANIKA_STAN_WIRTUALNY = 12.5 where ID_ARTYKULU = 77 and ID_MAGAZYNU =
                    // 3".
                    sql = string.Format(CultureInfo.InvariantCulture, @"update ARTYKUL_OPIS set MCECHANIKA_STAN_WIRTUALNY = {0} where ID_ARTYKULU = {2} and ID_MAGAZYNU = {1}", (double)_stan, _magazynID, _IdProduktu);

                    // The result depends on the affected row count, so a missing ARTYKUL_OPIS row
                    // gives false without any exception.
                    if (db.ExecuteCommand(sql) > 0)
                    {
                        _bResult = true;
                        // ErrMsg is set on success too, so its text alone does not mean an error.
                        ErrMsg = "Produkt aktualizacja stanu wirtualnego powiodła się.";
                    }
                    else
                    {
                        _bResult = false;
                        ErrMsg = "Produkt aktualizacja stanu wirtualnego nie powiodła się.";
                    }

                    db.ExecuteCommand("use Dane_Firma_DK_2025");
                }
            }
            catch (Exception w)
            {
                ErrMsg = w.Message;
                _bResult = false;
            }

            return _bResult;
        }

        /// <summary>
        /// Sets the producer name and producer ID on one ARTYKUL_OPIS row, and returns true only
        /// when a row was updated.
        /// </summary>
        public bool A2sGTSetProducent(int _IdProduktu, int _magazynID, string _NazwaProducenta, int _producentID)
        {
            bool _bResult = true;
            string sql = "";
            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    db.ExecuteCommand("use [wapro_wfcore_DK] ");

                    // The name is put inside a quoted SQL literal with each single quote doubled,
                    // so O'Brien becomes 'O''Brien'. A null name throws and ends in the catch.
                    sql = string.Format("update ARTYKUL_OPIS set MPRODUCENT_NAZWA = '{0}', MPRODUCENT_ID = {1} where ID_ARTYKULU = {2} and ID_MAGAZYNU = {3}", _NazwaProducenta.Replace("'", "''"), _producentID, _IdProduktu, _magazynID);

                    // Zero affected rows means no row for this product and warehouse, and gives
                    // false; ErrMsg gets a status text in both branches.
                    if (db.ExecuteCommand(sql) > 0)
                    {
                        _bResult = true;
                        ErrMsg = "ID_DOSTAWCY OK.";
                    }
                    else
                    {
                        _bResult = false;
                        ErrMsg = "ID_DOSTAWCY ERROR.";
                    }

                    db.ExecuteCommand("use Dane_Firma_DK_2025");
                }
            }
            catch (Exception w)
            {
                ErrMsg = w.Message;
                _bResult = false;
            }

            return _bResult;
        }

        /// <summary>
        /// Writes the supplier ID into ID_DOSTAWCY on one ARTYKUL_OPIS row.
        /// </summary>
        public bool A2sGTSetDostawca(int _IdProduktu, int _magazynID, int _dostawcaID)
        {
            bool _bResult = true;
            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    db.ExecuteCommand("use [wapro_wfcore_DK]");

                    string strSQLUpdatePole = string.Empty;

                    // Placeholder {2} is the supplier, {0} the product and {1} the warehouse,
                    // matching the argument order rather than the order in the text.
                    strSQLUpdatePole = string.Format(@"update ARTYKUL_OPIS set ID_DOSTAWCY = {2} where ID_ARTYKULU = {0} and ID_MAGAZYNU = {1}", _IdProduktu, _magazynID, _dostawcaID);

                    db.ExecuteCommand(strSQLUpdatePole);

                    db.SubmitChanges();
                    db.ExecuteCommand("use [Dane_Firma_DK_2025]");
                    // The result is true whenever no exception is thrown, even if no row matched.
                    _bResult = true;
                }
            }
            catch (Exception w)
            {
                ErrMsg = w.Message;
                _bResult = false;
            }

            return _bResult;
        }

        /// <summary>
        /// Stores the net purchase price and a gross price computed from it with the VAT percentage
        /// given.
        /// </summary>
        public bool A2sGTSetCenaZakupu(int _IdProduktu, int _magazynID, decimal _cenaZakupu, decimal _vat)
        {
            bool _bResult = true;
            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    db.ExecuteCommand("use [wapro_wfcore_DK]");

                    decimal _cenaZakupuBrutto;
                    _cenaZakupuBrutto = 0;

                    // The VAT argument is a percentage. Example: net 100 and VAT 23 give 100 * (1
                    // + 0.23) = 123.00. No rounding is applied, so 10.01 at 23 % stores 12.3123.
                    _cenaZakupuBrutto = (_cenaZakupu * (1 + (_vat / 100)));

                    // ToString follows the current culture; in a comma-decimal culture "123,00"
                    // becomes "123.00", the form SQL reads as a number literal.
                    string netto = _cenaZakupu.ToString().Replace(",", ".");
                    string brut = _cenaZakupuBrutto.ToString().Replace(",", ".");

                    string sql1 = string.Empty;

                    // Both prices go in as bare numeric literals, and the IDs are ints, so the
                    // statement carries no parameters.
                    sql1 = string.Format(@"update ARTYKUL_OPIS set CENA_ZAKUPU_NETTO = {0}, CENA_ZAKUPU_BRUTTO ={1} where ID_ARTYKULU = {2} and ID_MAGAZYNU = {3}", netto, brut, _IdProduktu, _magazynID);

                    db.ExecuteCommand(sql1);

                    db.SubmitChanges();
                    db.ExecuteCommand("use [Dane_Firma_DK_2025]");
                    _bResult = true;
                }
            }
            catch (Exception w)
            {
                ErrMsg = w.Message;
                _bResult = false;
            }

            return _bResult;
        }

        /// <summary>
        /// Writes the CN and GTU JPK codes to one ARTYKUL_OPIS row and reports success only when a
        /// row was updated.
        /// </summary>
        public bool A2sGTSetDodatkoweKody(int _IdProduktu, int _magazynID, string PKWiUCode, string GTUJPKCode, string CNCode)
        {
            ErrMsg = string.Empty;
            bool _bRresult = true;

            try
            {
                // This context issues no use statement, so the update runs in whatever database
                // the shared connection is switched to at that moment; CommandTimeout is 500
                // seconds.
                using (WaproDataContext dbKody = new WaproDataContext(conn) { Transaction = trans, CommandTimeout = 500 })
                {
                    string SQLCommandUpdateCodes = "update ARTYKUL_OPIS set MCECHANIKA_CN = {0}, MCECHANIKA_GTUJPK = {1} where ID_ARTYKULU = {2} and ID_MAGAZYNU = {3}";

                    // Both codes are sent as parameters, with null turned into an empty string,
                    // and the IDs fill placeholders {2} and {3}.
                    if (dbKody.ExecuteCommand(SQLCommandUpdateCodes, CNCode ?? string.Empty, GTUJPKCode ?? string.Empty, _IdProduktu, _magazynID) > 0)
                    {
                        _bRresult = true;
                        ErrMsg = "Wartość ID stawki ceny zaktualizowana.";
                    }
                    else
                    {
                        _bRresult = false;
                        ErrMsg = "Wartość ID stawki ceny NIE zaktualizowana.";
                    }
                }
            }
            catch (Exception w)
            {
                ErrMsg = w.Message;
                _bRresult = false;
            }

            return _bRresult;
        }

        /// <summary>
        /// Sets ID_STAWKI_VAT for one product and warehouse, and returns true only when a row was
        /// updated.
        /// </summary>
        public bool SetVatRate(int _IdProduktu, int _magazynID, int _idStawkiVAT)
        {
            ErrMsg = string.Empty;
            bool _bResult = true;

            try
            {
                using (WaproDataContext dbKurs = new WaproDataContext(conn) { Transaction = trans, CommandTimeout = 500 })
                {
                    // SET ARITHABORT OFF runs in the same batch, ahead of the update. As in the
                    // code setter above, no use statement is issued, so the target database is the
                    // connection's current one.
                    string SQLCommandUpdateStawka = string.Format("set arithabort off update ARTYKUL_OPIS set ID_STAWKI_VAT = {0} where ID_ARTYKULU = {1} and ID_MAGAZYNU = {2}",
                        _idStawkiVAT, _IdProduktu, _magazynID);

                    // A zero row count gives false, and ErrMsg holds a status text on both paths.
                    if (dbKurs.ExecuteCommand(SQLCommandUpdateStawka) > 0)
                    {
                        _bResult = true;
                        ErrMsg = "Wartość ID stawki ceny zaktualizowana.";
                    }
                    else
                    {
                        _bResult = false;
                        ErrMsg = "Wartość ID stawki ceny NIE zaktualizowana.";
                    }
                }
            }
            catch (Exception w)
            {
                ErrMsg = w.Message;
                _bResult = false;
            }

            return _bResult;
        }

        /// <summary>
        /// Dodaje rekord na dany magazyn.
        /// </summary>
        /// <param name="_MagazynID">ID magazynu skojarzonego z danym produktem.</param>
        /// <param name="_produktNowyIdMagazynGlowny">Zwraca jako referencje konkretne ID artykułu głównego.</param>
        /// <returns>True - Sukces, False - Porażka.</returns>
        public bool A2sGTDodajRekordNaMagazyn(int _NumerNaMagazynie, int _MagazynID, ref int _produktNowyIdMagazynGlowny, int _ID_ARTYKULU_PROD)
        {
            int _rozmiarOpakowania = 1;
            bool _bResult = true;
            int _towarNowyNumer;

            try
            {
                // The new article ID comes from VatPriceTools on the same connection and
                // transaction, so it sees the caller's uncommitted work.
                _towarNowyNumer = VatPriceTools.A2sGTZwrocNowyId(conn, trans);

                // The caller's ref variable gets the new ID before any check, so it holds that ID
                // even when the method later returns false.
                _produktNowyIdMagazynGlowny = _towarNowyNumer;

                // An ID of zero or less gives false without setting ErrMsg, so an old message may
                // still be there.
                if (_produktNowyIdMagazynGlowny > 0)
                {
                    using (WaproDataContext db = new WaproDataContext(conn))
                    {
                        db.Transaction = trans;
                        // This method starts in Dane_Firma_DK_2025 and ends by switching to
                        // wapro_wfcore_DK, the reverse of the single-field setters.
                        db.ExecuteCommand("use [Dane_Firma_DK_2025]");

                        string sNazwa = string.Empty;
                        string sNazwa2 = string.Empty;

                        // The name from Tw_nazwa is split into NAZWA and NAZWA2 by the same
                        // word-boundary rule as the rename method.
                        if (Tw_nazwa.Length > 40)
                        {
                            int _iKrok = 0;
                            string[] _arrNazwa = Tw_nazwa.Substring(0, 40).Split(' ');
                            string[] _arrNazwa2 = Tw_nazwa.Split(' ');

                            for (int i = 0; i < _arrNazwa.Length - 1; i++)
                            {
                                sNazwa += string.Format("{0} ", _arrNazwa[i]);
                                _iKrok++;
                            }

                            for (int i = 0; i < _arrNazwa2.Length; i++)
                            {
                                if (i >= _iKrok)
                                {
                                    sNazwa2 += string.Format("{0} ", _arrNazwa2[i]);
                                }
                            }
                        }
                        else
                        {
                            sNazwa = Tw_nazwa;
                        }

                        // A symbol longer than 20 characters stops the insert with an explanatory
                        // ErrMsg; the new ID has already been taken by then.
                        if (Tw_symbol.Length > 20)
                        {
                            ErrMsg = string.Format("Produkt: {0} ruch 'PZ'. Symbol ma więcej niż 20 znaków (aktualnie {1} znaków)", Tw_symbol, Tw_symbol.Length);

                            _bResult = false;
                        }
                        else
                        {
                            ARTYKUL84 _addProduct = new ARTYKUL84
                            {
                                ID_ARTYKULU = _produktNowyIdMagazynGlowny, 
                                ID_MAGAZYNU = _MagazynID
                            };

                            // Zero means the record is its own production article. Example: new ID
                            // 1500 and argument 0 give ID_ARTYKULU_PROD 1500, while argument 1200
                            // keeps 1200.
                            _addProduct.ID_ARTYKULU_PROD = (_ID_ARTYKULU_PROD == 0 ? _produktNowyIdMagazynGlowny : _ID_ARTYKULU_PROD);                            
                            _addProduct.ID_KATEGORII = tw_IdKategorii;
                            _addProduct.ID_KATEGORII_TREE = Tw_IdKategoriiTree;
                            _addProduct.ID_CENY_DOM = tw_IdCenyDom;
                            _addProduct.ID_JEDNOSTKI = tw_IdJednostki;
                            _addProduct.ILOSC_EDYTOWANA = 0;
                            _addProduct.ZAMOWIONO = 0;
                            _addProduct.DO_REZERWACJI = 0;
                            _addProduct.ZAREZERWOWANO = 0;
                            _addProduct.OD_DOSTAWCOW = 0;
                            _addProduct.DO_ODBIORCOW = 0;
                            _addProduct.PLU = 0;
                            _addProduct.OPIS = Tw_charakter;
                            _addProduct.STAN_MINIMALNY = 0;
                            _addProduct.STAN_MAKSYMALNY = 0;
                            _addProduct.CERTYFIKAT = 0;
                            _addProduct.DATA_CERTYFIKATU = 0;
                            _addProduct.POKAZUJ_OSTRZEZENIE = 0;
                            _addProduct.FLAGA_STANU = 0;
                            // _rozmiarOpakowania is fixed at 1, so the production conversion
                            // factor is always 1.
                            _addProduct.PRZELICZNIK_PROD = _rozmiarOpakowania;
                            _addProduct.ILOSC_PROD = 0;
                            _addProduct.WAGA = Tw_masa;
                            _addProduct.WYMIAR_G = 0;
                            _addProduct.WYMIAR_S = 0;
                            _addProduct.WYMIAR_W = 0;
                            _addProduct.NAZWA = sNazwa;
                            _addProduct.NAZWA2 = sNazwa2;
                            _addProduct.NAZWA_ORYG = Tw_nazwa;
                            _addProduct.STAN = 0;
                            _addProduct.RODZAJ = tw_RodzajSlownie;
                            // The purchase and sale VAT IDs are stored as their string form.
                            _addProduct.VAT_ZAKUPU = Tw_idvatzak.ToString();
                            _addProduct.VAT_SPRZEDAZY = Tw_idvatsp.ToString();
                            _addProduct.INDEKS_KATALOGOWY = Tw_symbol;
                            _addProduct.INDEKS_HANDLOWY = Tw_dostsymbol;
                            _addProduct.INDEKS_PRODUCENTA = Tw_symbol;
                            _addProduct.CENA_ZAKUPU_NETTO = tw_cena_zakupu_netto;
                            _addProduct.CENA_ZAKUPU_BRUTTO = tw_cena_zakupu_brutto;
                            _addProduct.C_ZAKUPU_NETTO_WAL = 0;
                            _addProduct.C_ZAKUPU_BRUTTO_WAL = 0;
                            _addProduct.AKT_CEN_PRZY_DOSTAWIE = 1;
                            _addProduct.PODLEGA_RABATOWANIU = 1;
                            _addProduct.PROMOCJA_DO = 0;
                            _addProduct.PROMOCJA_OD = 0;
                            _addProduct.PROMOCJA_RABAT = 0;
                            _addProduct.ZABLOKOWANY = 0;
                            _addProduct.WYLACZ_CENY_IND = "N";
                            _addProduct.ID_OPAKOWANIA_REF = 0;
                            _addProduct.CENA_B_KGO = 0;
                            _addProduct.CENA_N_KGO = 0;
                            _addProduct.JEST_ZDJECIE = 0;                            
                            _addProduct.AKTYWNY_DLA_SYS_ZEW = 1;
                            _addProduct.MIN_NARZUT = 0;
                            _addProduct.WYMUSZAJ_DOSTAWY = 0;                            
                            _addProduct.ID_FPROM = 0;
                            _addProduct.PRG_ILOSC = 0;
                            _addProduct.PRG_LOJAL = 0;
                            _addProduct.KOD_KRESKOWY = "";
                            _addProduct.NAZWA_INTRASTAT = Tw_nazwa;
                            // Each insert gets a fresh GUID.
                            _addProduct.GUID_ARTYKUL = Guid.NewGuid();
                            _addProduct.WYROZNIK = tw_Wyroznik;
                            _addProduct.SWWKU = Tw_sww;
                            _addProduct.PKWIU = Tw_pkwiu;
                            _addProduct.MARZOWY = 0;
                            _addProduct.CENA_PROMOCJI_B = 0;
                            _addProduct.CENA_PROMOCJI_N = 0;
                            _addProduct.KRAJ_POCHODZENIA = "PL";

                            // InsertOnSubmit only queues the entity, and the INSERT is issued by
                            // the following SubmitChanges inside trans.
                            db.ARTYKUL84s.InsertOnSubmit(_addProduct);
                            db.SubmitChanges();

                            // Runs only after a successful insert, so a rejected symbol leaves the
                            // connection in Dane_Firma_DK_2025.
                            db.ExecuteCommand("use [wapro_wfcore_DK] ");

                            _bResult = true;
                        }
                    }

                }
                else
                {
                    _bResult = false;
                }
            }
            catch (Exception w)
            {
                ErrMsg = w.Message;
                _bResult = false;
            }

            return _bResult;
        }

        /// <summary>
        /// Modyfikuje dany rekord na wskazanym magazynie oraz ID produktu.
        /// </summary>
        /// <param name="_NumerNaMagazynie">ID produktu z ARTYKUL_OPIS.</param>
        /// <param name="_MagazynID">ID magazynu jaki dotyczy.</param>
        /// <returns>True - Sukces, False - Porażka.</returns>
        public bool A2sGTAktualizujRekordNaMagazyn(int _NumerNaMagazynie, int _MagazynID)
        {
            int _rozmiarOpakowania = 1;
            bool _bResult = true;

            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    // Like the insert method, this one starts in the company database and switches
                    // to wapro_wfcore_DK at the end.
                    db.ExecuteCommand("use [Dane_Firma_DK_2025]");

                    string sNazwa = string.Empty;
                    string sNazwa2 = string.Empty;

                    // The same 40-character word split as in the other two methods fills sNazwa
                    // and sNazwa2.
                    if (Tw_nazwa.Length > 40)
                    {
                        int _iKrok = 0;
                        string[] _arrNazwa = Tw_nazwa.Substring(0, 40).Split(' ');
                        string[] _arrNazwa2 = Tw_nazwa.Split(' ');

                        for (int i = 0; i < _arrNazwa.Length - 1; i++)
                        {
                            sNazwa += string.Format("{0} ", _arrNazwa[i]);
                            _iKrok++;
                        }

                        for (int i = 0; i < _arrNazwa2.Length; i++)
                        {
                            if (i >= _iKrok)
                            {
                                sNazwa2 += string.Format("{0} ", _arrNazwa2[i]);
                            }
                        }
                    }
                    else
                    {
                        sNazwa = Tw_nazwa;
                    }

                    // The 20-character symbol limit is checked here too, with the same message
                    // text as the insert.
                    if (Tw_symbol.Length > 20)
                    {
                        ErrMsg = string.Format("Produkt: {0} ruch 'PZ'. Symbol ma więcej niż 20 znaków (aktualnie {1} znaków)", Tw_symbol, Tw_symbol.Length);

                        _bResult = false;
                    }
                    else
                    {
                        // The object is keyed by _NumerNaMagazynie and _MagazynID, and its fields
                        // come from the instance's Tw_ and tw_ fields or from fixed defaults. Here
                        // INDEKS_PRODUCENTA takes Tw_dostsymbol, and a new GUID is generated on
                        // every call.
                        ARTYKUL84 _addProduct = new ARTYKUL84
                        {
                            ID_ARTYKULU = _NumerNaMagazynie,
                            ID_MAGAZYNU = _MagazynID,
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
                            PRZELICZNIK_PROD = _rozmiarOpakowania,
                            ILOSC_PROD = 0,
                            WAGA = Tw_masa,
                            WYMIAR_G = 0,
                            WYMIAR_S = 0,
                            WYMIAR_W = 0,
                            NAZWA = sNazwa,
                            NAZWA2 = sNazwa2,
                            NAZWA_ORYG = Tw_nazwa,
                            STAN = 0,
                            RODZAJ = tw_RodzajSlownie,
                            VAT_ZAKUPU = Tw_idvatzak.ToString(),
                            VAT_SPRZEDAZY = Tw_idvatsp.ToString(),
                            INDEKS_KATALOGOWY = Tw_symbol,
                            INDEKS_HANDLOWY = Tw_dostsymbol,
                            INDEKS_PRODUCENTA = Tw_dostsymbol,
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
                            KOD_KRESKOWY = "",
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

                        db.SubmitChanges();
                        // The switch to wapro_wfcore_DK runs only when the symbol check passes.
                        db.ExecuteCommand("use [wapro_wfcore_DK] ");
                    }
                }
            }
            catch (Exception w)
            {
                ErrMsg = w.Message;
                _bResult = false;
            }

            // The result stays true unless the symbol is too long or an exception is caught.
            return _bResult;
        }
    }
}
