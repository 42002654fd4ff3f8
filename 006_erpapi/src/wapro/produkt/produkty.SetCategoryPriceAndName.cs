/*
 * Updates article records in a Wapro database through a LINQ to SQL data context that shares the
 * class's connection `conn` and transaction `trans`. SetKategoria and SetCenaZakupu first change
 * ARTYKUL8s rows and, if that throws, retry the same change on ARTYKULs in a fresh context.
 * SetName8s falls back by calling SetName. SetKategoriaTREE and SetOpis run raw parameterized
 * UPDATE statements between CDN.OFF_TRIGGERS and CDN.[ON_TRIGGERS], with the re-enable in a
 * finally block. Each method reports failure through its bool result, and some also store the
 * exception message in ErrMsg.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using subiekt_api.pro;

namespace erp_api.wapro.produkt
{
    public partial class produkty : Produkt
    {
        /// <summary>
        /// Fills in the category only on rows that have none, meaning ID_KATEGORII is 0 or null;
        /// rows that already have a category keep it. Neither attempt sets ErrMsg. Matching no rows
        /// still returns true.
        /// </summary>
        public bool SetKategoria(decimal _kategoria, int _magazynID, int ID_ARTYKULU)
        {
            var magazynid = _magazynID;
            var artykulid = ID_ARTYKULU;

            var success = true;
            try
            {
                // Each attempt builds its own context on the shared connection and assigns
                // `trans`, so SubmitChanges runs inside the caller's transaction.
                using (var dc = new WaproDataContext(conn))
                {
                    dc.Transaction = trans;
                    foreach (var r in dc.ARTYKUL8s.Where(p => p.ID_ARTYKULU == artykulid && p.ID_MAGAZYNU == magazynid && (p.ID_KATEGORII == 0 || p.ID_KATEGORII == null)))
                    {
                        r.ID_KATEGORII = _kategoria;
                    }
                    dc.SubmitChanges();
                    success = true;
                }
            }
            catch (Exception)
            {
                success = false;
            }

            // Runs only when the ARTYKUL8s attempt threw. It repeats the same filter and update
            // against ARTYKULs.
            if (!success)
            {
                success = true;
                try
                {
                    using (var dc = new WaproDataContext(conn))
                    {
                        dc.Transaction = trans;
                        foreach (var r in dc.ARTYKULs.Where(p => p.ID_ARTYKULU == artykulid && p.ID_MAGAZYNU == magazynid && (p.ID_KATEGORII == 0 || p.ID_KATEGORII == null)))
                        {
                            r.ID_KATEGORII = _kategoria;
                        }
                        dc.SubmitChanges();
                        success = true;
                    }
                }
                catch (Exception)
                {
                    success = false;
                }
            }

            return success;
        }

        /// <summary>
        /// Unlike SetKategoria, this overwrites ID_KATEGORII on every matching cdn.artykul8 row,
        /// whatever its current value. It has no ARTYKUL fallback.
        /// </summary>
        public bool SetKategoriaTREE(decimal _kategoria, int _magazynID, int _ID_ARTYKULU_PROD)
        {
            var btrc = true;

            try
            {
                using (var dc = new WaproDataContext(conn))
                {
                    dc.Transaction = trans;
                    // Triggers are switched off before the update. The finally block turns them
                    // back on even if the UPDATE throws, and that exception then reaches the outer
                    // catch, which records ErrMsg.
                    dc.ExecuteCommand("EXEC CDN.OFF_TRIGGERS");
                    try
                    {
                        // ExecuteCommand turns the {0}..{2} placeholders into SQL parameters
                        // rather than splicing the values into the text. Note the argument order:
                        // category, article id, warehouse id.
                        var sqlc =
                            "update cdn.artykul8 set ID_KATEGORII = {0} where id_artykulu = {1} and id_magazynu = {2}";
                        dc.ExecuteCommand(sqlc, _kategoria, _ID_ARTYKULU_PROD, _magazynID);
                        dc.SubmitChanges();
                    }
                    finally
                    {
                        dc.ExecuteCommand("EXEC CDN.[ON_TRIGGERS]");
                    }
                    btrc = true;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                btrc = false;
            }

            return btrc;
        }

        /// <summary>
        /// Sets the net purchase price and derives the gross price from the row's VAT_ZAKUPU text.
        /// For example, net 100 with VAT "23" gives 100 * (1 + 23/100) = 123.
        /// </summary>
        public bool SetCenaZakupu(decimal _cenaZakupu, int _magazynID, int _ID_ARTYKULU_PROD)
        {
            var magazynid = _magazynID;
            var artykulid = _ID_ARTYKULU_PROD;

            var success = true;
            try
            {
                using (var dc = new WaproDataContext(conn))
                {
                    dc.Transaction = trans;
                    // The first attempt matches ARTYKUL8s on ID_ARTYKULU. The fallback below
                    // matches ARTYKULs on ID_ARTYKULU_PROD, using the same argument.
                    foreach (var r in dc.ARTYKUL8s.Where(p => p.ID_ARTYKULU == artykulid && p.ID_MAGAZYNU == magazynid))
                    {
                        r.CENA_ZAKUPU_NETTO = _cenaZakupu;
                        decimal taxrate;
                        taxrate = 0;
                        // If VAT_ZAKUPU is not a parsable number, TryParse leaves taxrate at 0, so
                        // gross equals net.
                        decimal.TryParse(r.VAT_ZAKUPU, out taxrate);
                        r.CENA_ZAKUPU_BRUTTO = _cenaZakupu * (decimal.One + taxrate / 100);
                    }
                    dc.SubmitChanges();
                    success = true;
                }
            }
            catch (Exception)
            {
                success = false;
            }

            if (!success)
            {
                success = true;
                try
                {
                    using (var dc = new WaproDataContext(conn))
                    {
                        dc.Transaction = trans;
                        foreach (var r in dc.ARTYKULs.Where(p => p.ID_ARTYKULU_PROD == artykulid && p.ID_MAGAZYNU == magazynid))
                        {
                            r.CENA_ZAKUPU_NETTO = _cenaZakupu;
                            decimal taxrate;
                            taxrate = 0;
                            decimal.TryParse(r.VAT_ZAKUPU, out taxrate);
                            r.CENA_ZAKUPU_BRUTTO = _cenaZakupu * (decimal.One + taxrate / 100);
                        }
                        dc.SubmitChanges();
                        success = true;
                    }
                }
                catch (Exception)
                {
                    success = false;
                }
            }

            return success;
        }

        /// <summary>
        /// Writes the description with one raw UPDATE on CDN.ARTYKUL rows matched by
        /// ID_ARTYKULU_PROD and warehouse. Triggers are off for that statement.
        /// </summary>
        public bool SetOpis(string _opis, int _magazynID, int _ID_ARTYKULU_PROD)
        {
            var btrc = true;

            try
            {
                using (var dc = new WaproDataContext(conn))
                {
                    dc.Transaction = trans;
                    dc.ExecuteCommand("EXEC CDN.OFF_TRIGGERS");
                    try
                    {
                        string sqlc = "UPDATE CDN.ARTYKUL SET OPIS={0}  WHERE ID_ARTYKULU_PROD={1} AND ID_MAGAZYNU={2}";
                        dc.ExecuteCommand(sqlc, _opis, _ID_ARTYKULU_PROD, _magazynID);
                        dc.SubmitChanges();
                        btrc = true;
                    }
                    finally
                    {
                        dc.ExecuteCommand("EXEC CDN.[ON_TRIGGERS]");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                btrc = false;
            }
            return btrc;
        }

        /// <summary>
        /// Names of 40 characters or fewer go wholly into NAZWA, and NAZWA2 is left untouched.
        /// Longer names are split at a word boundary: NAZWA receives the whole words inside the
        /// first 40 characters, and NAZWA2 receives the rest. A null name throws and ends in the
        /// catch with ErrMsg set.
        /// </summary>
        public bool SetName(string _nazwa, int _magazynID, int _ID_ARTYKULU_PROD)
        {
            var magazynid = _magazynID;
            var artykulid = _ID_ARTYKULU_PROD;

            var success = true;
            try
            {
                using (var dc = new WaproDataContext(conn))
                {
                    dc.Transaction = trans;
                    var artlist = dc.ARTYKULs.Where(p => p.ID_ARTYKULU_PROD == artykulid && p.ID_MAGAZYNU == magazynid);

                    
                    var nazwa = string.Empty;
                    var nazwaney = string.Empty;
                    if (_nazwa.Length > 40)
                    {
                        var sk = 0;
                        // The final piece of the 40-character prefix is dropped because it may be
                        // a word cut in half. `sk` counts the words kept. For example, if the
                        // prefix splits into 6 pieces, 5 words go to NAZWA and words from index 5
                        // onward go to NAZWA2. If the prefix ends exactly on a space, the dropped
                        // piece is an empty string, so no word is lost.
                        var firstWords = _nazwa.Substring(0, 40).Split(' ');
                        var allWords = _nazwa.Split(' ');
                        for (var i = 0; i < firstWords.Length - 1; i++)
                        {
                            nazwa = nazwa + string.Format("{0} ", firstWords[i]);
                            sk++;
                        }
                        // Every word from index `sk` onward is appended with a trailing space, and
                        // NAZWA gets one too. If the prefix contains no space, `sk` stays 0, NAZWA
                        // becomes empty and the whole name lands in NAZWA2.
                        for (var i = 0; i < allWords.Length; i++)
                        {
                            if (i >= sk)
                            {
                                nazwaney = nazwaney + string.Format("{0} ", allWords[i]);
                            }
                        }
                    }
                    else
                    {
                        nazwa = _nazwa;
                    }
                    

                    foreach (var r in artlist)
                    {
                        r.NAZWA = nazwa;

                        // NAZWA2 is written only when a split produced overflow text. Short names
                        // therefore keep whatever NAZWA2 already held.
                        if (nazwaney != string.Empty)
                        {
                            r.NAZWA2 = nazwaney;
                        }
                    }
                    dc.SubmitChanges();
                    success = true;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Applies the same 40-character split as SetName, but to ARTYKUL8s rows.
        /// </summary>
        public bool SetName8s(string _nazwa, int _magazynID, int _ID_ARTYKULU_PROD)
        {
            var magazynid = _magazynID;
            var artykulid = _ID_ARTYKULU_PROD;
            var success = true;
            try
            {
                using (var dc = new WaproDataContext(conn))
                {
                    dc.Transaction = trans;
                    var artlist = dc.ARTYKUL8s.Where(p => p.ID_ARTYKULU_PROD == artykulid && p.ID_MAGAZYNU == magazynid);

                    var nazwa = string.Empty;
                    var nazwaney = string.Empty;
                    if (_nazwa.Length > 40)
                    {
                        var sk = 0;
                        var firstWords = _nazwa.Substring(0, 40).Split(' ');
                        var allWords = _nazwa.Split(' ');
                        for (var i = 0; i < firstWords.Length - 1; i++)
                        {
                            nazwa = nazwa + string.Format("{0} ", firstWords[i]);
                            sk++;
                        }
                        for (var i = 0; i < allWords.Length; i++)
                        {
                            if (i >= sk)
                            {
                                nazwaney = nazwaney + string.Format("{0} ", allWords[i]);
                            }
                        }
                    }
                    else
                    {
                        nazwa = _nazwa;
                    }

                    foreach (var r in artlist)
                    {
                        r.NAZWA = nazwa;
                        if (nazwaney != string.Empty)
                        {
                            r.NAZWA2 = nazwaney;
                        }
                    }
                    dc.SubmitChanges();
                    success = true;
                }
            }
            catch (Exception ex)
            {
                // On any failure, the change is retried on ARTYKULs through SetName. If that
                // succeeds, ErrMsg is cleared and true is returned. If not, ErrMsg is set to this
                // method's exception message, replacing whatever SetName stored.
                if (SetName(_nazwa, magazynid, artykulid))
                {
                    ErrMsg = string.Empty;
                    return true;
                }
                ErrMsg = ex.Message;
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Matches on ID_ARTYKULU alone, without a warehouse filter. Rows whose catalogue index
        /// already equals the new value are skipped. There is no fallback table.
        /// </summary>
        public bool SetIndeksKatalogowy(string _IndeksKatalogowy, int _ID_ARTYKULU)
        {
            var idArtykulu = _ID_ARTYKULU;
            var sku = _IndeksKatalogowy;

            var success = true;
            try
            {
                using (var dc = new WaproDataContext(conn))
                {
                    dc.Transaction = trans;
                    foreach (var r in dc.ARTYKULs.Where(p => p.ID_ARTYKULU == idArtykulu && p.INDEKS_KATALOGOWY != sku))
                    {
                        r.INDEKS_KATALOGOWY = sku;
                    }
                    dc.SubmitChanges();
                    success = true;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                success = false;
            }

            return success;
        }
    }
}
