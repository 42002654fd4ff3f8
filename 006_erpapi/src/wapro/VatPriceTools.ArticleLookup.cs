
/*
 * Resolves an article ID from a symbol by matching it against a column chosen by name, limited to
 * one warehouse, through a LINQ to SQL context built on the caller's connection and transaction.
 * The selector is upper-cased and switched on. The trade-index lookup and the POLE1 to POLE10
 * lookups retry on the catalogue index when the chosen column yields null or 0. With the stock
 * flag set, the trade-index lookup instead prefers the matching article with the largest positive
 * stock. The result is the found ID, 0 if a branch leaves the initial 0 in place, or -1 if any
 * exception is raised along the way.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.Linq;


using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace erp_api.wapro
{
    public partial class VatPriceTools
    {
        /**
        * Wyszukiwanie towaru po symbolu handlowym / priorytet: stan jest większy od zera
        */
        public static int znajdzTowar(string _poCzym, string _symbol, int _magID, SqlConnection _conn, SqlTransaction _trans, bool QtyGreaterThanZero = false)
        {
            string _sql;
            int result;
            // Starts at 0, so a branch that assigns nothing (the stock-priority branch with no
            // matching rows) returns 0. It is nullable to take whatever FirstOrDefault yields; a
            // null that survives to the final cast ends as -1.
            decimal? _id = 0;
            try
            {
                // The context wraps the connection passed in rather than opening its own, so the
                // caller controls which database and session are used.
                using (WaproDataContext db = new WaproDataContext(_conn))
                {
                    // Attaching the caller's transaction lets the queries see rows written earlier
                    // in that same transaction. SqlClient also rejects a command on a connection
                    // with a pending local transaction unless the command carries it.
                    db.Transaction = _trans;

                    // Upper-casing makes the selector case-insensitive, so "pole3" picks the POLE3
                    // branch. A null selector throws here and the method returns -1. Any name not
                    // listed falls to the default branch.
                    switch (_poCzym.ToUpper())
                    {
                        // Exact match on the catalogue index in the given warehouse, taking the
                        // first row the database returns, with no fallback.
                        case "INDEKS_KATALOGOWY":
                            _id = (from _pozycja in db.
                                   ARTYKULs
                                   where _pozycja.INDEKS_KATALOGOWY == _symbol &&
                                   _pozycja.ID_MAGAZYNU == _magID
                                   select _pozycja.ID_ARTYKULU).FirstOrDefault();
                            break;

                        case "INDEKS_PRODUCENTA":
                            // This is the only branch that reads ARTYKUL84s instead of ARTYKULs.
                            // It has no catalogue-index fallback, so a miss stays as whatever
                            // FirstOrDefault gives.
                            _id = (from _pozycja in db.ARTYKUL84s where _pozycja.INDEKS_PRODUCENTA == _symbol && _pozycja.ID_MAGAZYNU == _magID select _pozycja.ID_ARTYKULU).FirstOrDefault();
                            break;

                        case "INDEKS_HANDLOWY":
                            // With the flag set, stock decides which of several articles sharing
                            // the trade index wins. This path skips the catalogue-index fallback.
                            if (QtyGreaterThanZero)
                            {
                                // All candidates are loaded with their stock so that filtering and
                                // ordering run in memory on the list.
                                var _pozycje = (from _pozycja in db.ARTYKULs where _pozycja.INDEKS_HANDLOWY == _symbol && _pozycja.ID_MAGAZYNU == _magID select new { stan = _pozycja.STAN, _pozycja.ID_ARTYKULU }).ToList();
                                // An empty list leaves _id at its initial 0, so the method returns
                                // 0.
                                if (_pozycje != null && _pozycje.Count > 0)
                                {
                                    var stanwiekszyniz0 = _pozycje.Where(x => x.stan > 0).Count();

                                    // Example: rows (id 10, stock 0), (id 11, stock 5), (id 12,
                                    // stock 3) give two positive rows, so this branch runs and
                                    // picks 11.
                                    if (stanwiekszyniz0 > 0)
                                    {
                                        // The largest stock wins. OrderByDescending is stable, so
                                        // when stocks are equal the earlier row in the list is
                                        // kept.
                                        _id = _pozycje.Where(x => x.stan > 0).OrderByDescending(x => x.stan).FirstOrDefault().ID_ARTYKULU;
                                    }
                                    else
                                    {
                                        // No row has stock above zero (all zero or negative), so
                                        // the first row loaded is taken whatever its stock. With
                                        // rows (10, 0) and (12, -2) the result is 10.
                                        _id = _pozycje.FirstOrDefault().ID_ARTYKULU;
                                    }
                                }
                            }
                            else
                            {
                                // Without the flag, the first row with this trade index is taken,
                                // and stock is ignored.
                                _id = (from _pozycja
                                       in db.
                                       ARTYKULs
                                       where _pozycja.INDEKS_HANDLOWY == _symbol &&
                                       _pozycja.ID_MAGAZYNU == _magID
                                       select
                                       _pozycja.ID_ARTYKULU).FirstOrDefault();

                                // Both null and 0 count as not found here, which covers a nullable
                                // or a non-nullable ID column.
                                if (_id == null || _id == 0)
                                {
                                    // Retry with the symbol treated as a catalogue index in the
                                    // same warehouse.
                                    _id = (from _pozycja in db.ARTYKULs where _pozycja.INDEKS_KATALOGOWY == _symbol && _pozycja.ID_MAGAZYNU == _magID select _pozycja.ID_ARTYKULU).FirstOrDefault();
                                }
                            }
                            break;

                        // POLE1 to POLE10 all follow one pattern: an exact match on that column,
                        // then a catalogue-index retry if the result is null or 0.
                        case "POLE1":
                            _id = (from _pozycja in db.ARTYKULs
                                   where _pozycja.POLE1 == _symbol &&
                                   _pozycja.ID_MAGAZYNU == _magID
                                   select
                                   _pozycja.ID_ARTYKULU).FirstOrDefault();

                            // An empty POLE1 match falls back to the catalogue index, so a symbol
                            // can resolve through either column.
                            if (_id == null || _id == 0)
                            {
                                _id = (from _pozycja in db.ARTYKULs where _pozycja.INDEKS_KATALOGOWY == _symbol && _pozycja.ID_MAGAZYNU == _magID select _pozycja.ID_ARTYKULU).FirstOrDefault();
                            }

                            break;

                        case "POLE2":
                            _id = (from _pozycja in db.ARTYKULs
                                   where _pozycja.POLE2 == _symbol &&
                                   _pozycja.ID_MAGAZYNU == _magID
                                   select
                                   _pozycja.ID_ARTYKULU).FirstOrDefault();

                            if (_id == null || _id == 0)
                            {
                                _id = (from _pozycja in db.ARTYKULs where _pozycja.INDEKS_KATALOGOWY == _symbol && _pozycja.ID_MAGAZYNU == _magID select _pozycja.ID_ARTYKULU).FirstOrDefault();
                            }
                            break;

                        case "POLE3":
                            _id = (from _pozycja in db.ARTYKULs
                                   where _pozycja.POLE3 == _symbol &&
                                   _pozycja.ID_MAGAZYNU == _magID
                                   select
                                   _pozycja.ID_ARTYKULU).FirstOrDefault();

                            if (_id == null || _id == 0)
                            {
                                _id = (from _pozycja in db.ARTYKULs where _pozycja.INDEKS_KATALOGOWY == _symbol && _pozycja.ID_MAGAZYNU == _magID select _pozycja.ID_ARTYKULU).FirstOrDefault();
                            }
                            break;

                        case "POLE4":
                            _id = (from _pozycja in db.ARTYKULs
                                   where _pozycja.POLE4 == _symbol &&
                                   _pozycja.ID_MAGAZYNU == _magID
                                   select
                                   _pozycja.ID_ARTYKULU).FirstOrDefault();

                            if (_id == null || _id == 0)
                            {
                                _id = (from _pozycja in db.ARTYKULs where _pozycja.INDEKS_KATALOGOWY == _symbol && _pozycja.ID_MAGAZYNU == _magID select _pozycja.ID_ARTYKULU).FirstOrDefault();
                            }
                            break;

                        case "POLE5":
                            _id = (from _pozycja in db.ARTYKULs
                                   where _pozycja.POLE5 == _symbol &&
                                   _pozycja.ID_MAGAZYNU == _magID
                                   select
                                   _pozycja.ID_ARTYKULU).FirstOrDefault();

                            if (_id == null || _id == 0)
                            {
                                _id = (from _pozycja in db.ARTYKULs where _pozycja.INDEKS_KATALOGOWY == _symbol && _pozycja.ID_MAGAZYNU == _magID select _pozycja.ID_ARTYKULU).FirstOrDefault();
                            }
                            break;

                        case "POLE6":
                            _id = (from _pozycja in db.ARTYKULs
                                   where _pozycja.POLE6 == _symbol &&
                                   _pozycja.ID_MAGAZYNU == _magID
                                   select
                                   _pozycja.ID_ARTYKULU).FirstOrDefault();

                            if (_id == null || _id == 0)
                            {
                                _id = (from _pozycja in db.ARTYKULs where _pozycja.INDEKS_KATALOGOWY == _symbol && _pozycja.ID_MAGAZYNU == _magID select _pozycja.ID_ARTYKULU).FirstOrDefault();
                            }
                            break;

                        case "POLE7":
                            _id = (from _pozycja in db.ARTYKULs
                                   where _pozycja.POLE7 == _symbol &&
                                   _pozycja.ID_MAGAZYNU == _magID
                                   select
                                   _pozycja.ID_ARTYKULU).FirstOrDefault();

                            if (_id == null || _id == 0)
                            {
                                _id = (from _pozycja in db.ARTYKULs where _pozycja.INDEKS_KATALOGOWY == _symbol && _pozycja.ID_MAGAZYNU == _magID select _pozycja.ID_ARTYKULU).FirstOrDefault();
                            }
                            break;

                        case "POLE8":
                            _id = (from _pozycja in db.ARTYKULs
                                   where _pozycja.POLE8 == _symbol &&
                                   _pozycja.ID_MAGAZYNU == _magID
                                   select
                                   _pozycja.ID_ARTYKULU).FirstOrDefault();

                            if (_id == null || _id == 0)
                            {
                                _id = (from _pozycja in db.ARTYKULs where _pozycja.INDEKS_KATALOGOWY == _symbol && _pozycja.ID_MAGAZYNU == _magID select _pozycja.ID_ARTYKULU).FirstOrDefault();
                            }
                            break;

                        case "POLE9":
                            _id = (from _pozycja in db.ARTYKULs
                                   where _pozycja.POLE9 == _symbol &&
                                   _pozycja.ID_MAGAZYNU == _magID
                                   select
                                   _pozycja.ID_ARTYKULU).FirstOrDefault();

                            if (_id == null || _id == 0)
                            {
                                _id = (from _pozycja in db.ARTYKULs where _pozycja.INDEKS_KATALOGOWY == _symbol && _pozycja.ID_MAGAZYNU == _magID select _pozycja.ID_ARTYKULU).FirstOrDefault();
                            }
                            break;

                        case "POLE10":
                            _id = (from _pozycja in db.ARTYKULs
                                   where _pozycja.POLE10 == _symbol &&
                                   _pozycja.ID_MAGAZYNU == _magID
                                   select
                                   _pozycja.ID_ARTYKULU).FirstOrDefault();

                            if (_id == null || _id == 0)
                            {
                                _id = (from _pozycja in db.ARTYKULs where _pozycja.INDEKS_KATALOGOWY == _symbol && _pozycja.ID_MAGAZYNU == _magID select _pozycja.ID_ARTYKULU).FirstOrDefault();
                            }
                            break;

                        default:
                            // Unrecognised selector names search the catalogue index only.
                            _id = (from _pozycja in db.ARTYKULs where _pozycja.INDEKS_KATALOGOWY == _symbol && _pozycja.ID_MAGAZYNU == _magID select _pozycja.ID_ARTYKULU).FirstOrDefault();
                            break;
                    }

                    // The explicit decimal-to-int conversion drops any fraction toward zero. It
                    // throws OverflowException outside the int range, and a null nullable throws
                    // InvalidOperationException. The catch turns both into -1.
                    result = (int)_id;

                }
            }
            catch (Exception e)
            {
                _sql = e.Message;
                // -1 marks failure and is kept apart from the 0 that a lookup without a match can
                // return.
                result = -1;
            }

            return result;
        }
    }

}
