/*
 * Looks up article IDs in the Wapro database and writes supplier, producer and stock values for an
 * article in one warehouse. Each method opens its own WaproDataContext on the shared conn and
 * assigns the shared trans, so every read and write runs inside the caller's open transaction.
 * Lookups return -1 and setters return false instead of throwing, so callers must check the return
 * value. SetDostawca, SetStan and the five-argument SetProducent act on this.Tw_id, which must
 * hold the target article before they are called.
 */
using subiekt_api.pro;
using System;
using System.Linq;
using System.Data.Linq;
using System.Data.SqlClient;


namespace erp_api.wapro.produkt
{
    public partial class produkty:Produkt
    {

        /// <summary>
        /// Matches catalogue index, trade index and warehouse in ARTYKUL8; when several rows match,
        /// the first one returned wins.
        /// </summary>
        public int znajdzTowar8s(string _symbol, string _pn, int _magID)
        {
            decimal? ret = null;

            try
            { 
                using (WaproDataContext db = new WaproDataContext(conn))
                {       
                // With a local transaction open on conn, ADO.NET rejects commands that are not
                // enlisted in it, so trans must be assigned before any query runs.
                db.Transaction = trans;
                System.Data.Linq.Table<ARTYKUL8> tab = db.ARTYKUL8s;

                // First throws when nothing matches; the catch turns that, and any database error,
                // into -1.
                ret = (from x in tab where x.INDEKS_KATALOGOWY == _symbol && x.INDEKS_HANDLOWY==_pn && x.ID_MAGAZYNU == _magID select x.ID_ARTYKULU).First();

                return (int)ret;
                }

            }
            catch (Exception) { return -1; }

        }

        /// <summary>
        /// Looks up an article in ARTYKUL84 by producer index within one warehouse; -1 means no
        /// match or a failed query.
        /// </summary>
        public int znajdzTowarIndeksProducent8s(string _symbol, int _magID)
        {
            decimal? ret = null;

            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    System.Data.Linq.Table<ARTYKUL84> tab = db.ARTYKUL84s;

                    // Casting to decimal? makes FirstOrDefault yield null on an empty result, so
                    // the check below can tell a missing row from a real ID.
                    ret = (from x in tab where x.INDEKS_PRODUCENTA == _symbol && x.ID_MAGAZYNU == _magID select (decimal?)x.ID_ARTYKULU).FirstOrDefault();
                    if (ret != null)
                    {
                        return (int)ret;
                    }
                    return -1;
                }

            }
            catch (Exception) { return -1; }

        }


        /// <summary>
        /// Same lookup as by producer index, but keyed on the barcode column of ARTYKUL84.
        /// </summary>
        public int znajdzTowarPodstawowyKodKreskowy(string _kodKreskowy, int _magID)
        {
            decimal? ret = null;

            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    System.Data.Linq.Table<ARTYKUL84> tab = db.ARTYKUL84s;

                    ret = (from x in tab where x.KOD_KRESKOWY == _kodKreskowy && x.ID_MAGAZYNU == _magID select (decimal?)x.ID_ARTYKULU).FirstOrDefault();
                    if(ret != null)
                    {
                        return (int)ret;
                    }
                    return -1;
                }

            }
            catch (Exception) { return -1; }
        }


        /// <summary>
        /// Sets the preferred supplier on the ARTYKUL8 row of this.Tw_id in the given warehouse.
        /// </summary>
        public bool SetDostawca(int _dostawca, int _magazynID)
        {
            bool ret = true;

            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    System.Data.Linq.Table<ARTYKUL8> tab = db.ARTYKUL8s;

                    // Single throws when zero rows or more than one row match, and that is
                    // reported as false.
                    var x = (from a in tab where ((a.ID_ARTYKULU == this.Tw_id) && (a.ID_MAGAZYNU == _magazynID)) select a).Single();
                    x.ID_DOSTAWCY_PREFEROWANEGO = _dostawca;

                    db.SubmitChanges();
                    ret = true;

                }

            }
            catch (Exception)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Returns true when INFORMATION_SCHEMA lists the column in the table, and false when it
        /// does not or the query fails.
        /// </summary>
        public bool CheckColumn(string kolumna, string tabela)
        {
            bool ret = true;
            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    // Placeholder {1} is the table and {0} the column, matching the argument order
                    // kolumna, tabela; ExecuteQuery passes them as SQL parameters.
                    var query = @"select COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS   WHERE TABLE_NAME = {1} and COLUMN_NAME = {0}";
                    var background = db.ExecuteQuery(typeof(int), query, kolumna, tabela);
                    // COUNT(*) returns exactly one row, so this loop decides the result once.
                    foreach (int backgroundcolor in background)
                    {
                        if (backgroundcolor > 0)
                        {
                            ret = true;
                        }
                        else ret = false;
                    }


                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Writes the producer ID and the lang_7 name for this.Tw_id through raw SQL, on ARTYKUL
        /// when _kolumna is true and on ARTYKUL8 otherwise.
        /// </summary>
        public bool SetProducent(int _producent, int _magazynID, string _NazwaProducenta, bool _kolumna)
        {
            bool ret = true;

            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    var query = @"UPDATE ARTYKUL8
Set lang_7={0} ,ID_PRODUCENTA = {1}
WHERE ID_ARTYKULU = {2} AND ID_MAGAZYNU = {3}";
                    if (_kolumna == true)
                    {
                        query = @"UPDATE ARTYKUL
Set lang_7 = {0} , ID_PRODUCENTA = {1}
WHERE ID_ARTYKULU = {2} AND ID_MAGAZYNU = {3}";
                    }
                    db.Transaction = trans;
                    // A null name is stored as an empty string. ExecuteCommand runs at once, so
                    // SubmitChanges has no tracked entities to save.
                    db.ExecuteCommand(query, _NazwaProducenta ?? string.Empty, _producent, this.Tw_id, _magazynID);
                    db.SubmitChanges();
                    ret = true;

                }

            }
            catch
            {
                ret = false;
            }

            return ret;
        }
        /// <summary>
        /// Same update as the overload above, but on the article passed as _produkt instead of
        /// this.Tw_id.
        /// </summary>
        public bool SetProducent(int _produkt, int _producent, int _magazynID, string _NazwaProducenta, bool _kolumna)
        {
            bool ret = true;

            try
            {
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    var query = @"UPDATE ARTYKUL8
Set lang_7={0} ,ID_PRODUCENTA = {1}
WHERE ID_ARTYKULU = {2} AND ID_MAGAZYNU = {3}";
                    if (_kolumna == true)
                    {
                        query = @"UPDATE ARTYKUL
Set lang_7 = {0} , ID_PRODUCENTA = {1}
WHERE ID_ARTYKULU = {2} AND ID_MAGAZYNU = {3}";
                    }
                    db.Transaction = trans;
                    db.ExecuteCommand(query, _NazwaProducenta ?? string.Empty, _producent, _produkt, _magazynID);
                    db.SubmitChanges();
                    ret = true;

                }

            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Writes the stock quantity for this.Tw_id in one warehouse, trying ARTYKUL8 first and
        /// ARTYKUL if that attempt throws.
        /// </summary>
        public bool SetStan(decimal _stan, int _magazynID)
        {
            bool ret = true;

            try
            {
                // The version is read before the context opens; if this lookup throws, control
                // also goes to the ARTYKUL fallback.
                var wersja = VatPriceTools.ZnajdzWersje(conn, null);
                using (WaproDataContext db = new WaproDataContext(conn))
                {
                    db.Transaction = trans;
                    // Above 21.82 the row is loaded and changed as an entity. Otherwise a direct
                    // UPDATE is sent, and an UPDATE that matches no row still counts as success.
                    if (wersja > 21.82m)
                    {
                        System.Data.Linq.Table<ARTYKUL8> tab = db.ARTYKUL8s;

                        var x = (from a in tab where ((a.ID_ARTYKULU == this.Tw_id) && (a.ID_MAGAZYNU == _magazynID)) select a).Single();
                        x.STAN = _stan;
                        db.SubmitChanges();
                    }
                    else
                    {
                        db.ExecuteCommand("UPDATE ARTYKUL8 SET STAN = @p0 WHERE ID_ARTYKULU = @p1 and ID_MAGAZYNU = @p2", _stan, this.Tw_id, _magazynID);
                    }


                    ret = true;

                }

            }
            catch (Exception)
            {
                ret = false;
            }
            // Runs only when the ARTYKUL8 attempt threw, for example when Single found no row. It
            // retries the same change on ARTYKUL in a new context.
            if (ret != true)
            {
                ret = true;
                try
                {
                    using (WaproDataContext db = new WaproDataContext(conn))
                    {
                        db.Transaction = trans;
                        System.Data.Linq.Table<ARTYKUL> tab = db.ARTYKULs;

                        var x = (from a in tab where ((a.ID_ARTYKULU == this.Tw_id) && (a.ID_MAGAZYNU == _magazynID)) select a).Single();
                        x.STAN = _stan;
                        db.SubmitChanges();
                        ret = true;

                    }

                }
                catch (Exception)
                {
                    ret = false;
                }
            }

            return ret;
        }



    }
}
