/*
 * Reads lookup values from the WAPRO database through a WaproDataContext bound to the caller's
 * SqlConnection and SqlTransaction, so every query runs inside the caller's open transaction. Four
 * methods compute the next key for a table as the highest existing key plus one. Other methods map
 * a country name to its symbol, read a product's kind label and find a product by barcode in a
 * warehouse. SearchEAN first calls CheckColumn to choose between the ARTYKUL8 and ARTYKUL tables.
 * Failures are caught and turned into fallback return values instead of exceptions.
 */
using System;
using System.Linq;
using System.Data.Linq;
using System.Data.SqlClient;

namespace erp_api.wapro
{
    public partial class VatPriceTools
    {
        /// <summary>
        /// Returns one more than the largest ID_ARTYKULU_PROD in ARTYKUL; a highest value of 41
        /// yields 42.
        /// </summary>
        public static int IdentityTwProd(SqlConnection _conn, SqlTransaction _trans)
        {
            decimal? _cnt = 0;

            try
            {
                using (WaproDataContext db_wapro = new WaproDataContext(_conn))
                {
                    // With the caller's transaction set, the query also sees rows written earlier
                    // in that transaction.
                    db_wapro.Transaction = _trans;

                    // Sorting descending and taking First reads the maximum; First throws on an
                    // empty table, which lands in the catch.
                    _cnt = (from prod in db_wapro.ARTYKULs
                            orderby prod.ID_ARTYKULU_PROD descending
                            select prod.ID_ARTYKULU_PROD + 1).First();

                }

                // The value is nullable; if it is null, .Value throws and the method returns 1.
                return (int)_cnt.Value;
            }
            catch
            {
                // Any failure, including an empty table, yields 1 as the starting key.
                return 1;
            }
        }

        /// <summary>
        /// Same max-plus-one pattern over CENA_ARTYKULU.ID_CENA_ARTYKULU; an empty table or any
        /// error gives 1.
        /// </summary>
        public static int IdentityCena(SqlConnection _conn, SqlTransaction _trans)
        {
            decimal _cnt = 0;

            try
            {
                using (WaproDataContext db_wapro = new WaproDataContext(_conn))
                {
                    db_wapro.Transaction = _trans;

                    _cnt = (from p in db_wapro.CENA_ARTYKULUs
                            orderby p.ID_CENA_ARTYKULU descending
                            select p.ID_CENA_ARTYKULU + 1).First();
                }

                return (int)_cnt;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// Next key for POZYCJA_ZAMOWIENIA as the highest ID_POZYCJI_ZAMOWIENIA plus one, or 1 on
        /// failure.
        /// </summary>
        public static int IdentityZamPoz(SqlConnection _conn, SqlTransaction _trans)
        {
            decimal _cnt = 0;

            try
            {
                using (WaproDataContext db_wapro = new WaproDataContext(_conn))
                {
                    db_wapro.Transaction = _trans;

                    _cnt = (from p in db_wapro.POZYCJA_ZAMOWIENIAs
                            orderby p.ID_POZYCJI_ZAMOWIENIA descending
                            select p.ID_POZYCJI_ZAMOWIENIA + 1).First();
                }

                return (int)_cnt;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// Next key for ARTYKUL_BLOB as the highest ID_BLOBA plus one, or 1 on failure.
        /// </summary>
        public static int IdentityZdjecie(SqlConnection _conn, SqlTransaction _trans)
        {
            decimal _cnt = 0;

            try
            {
                using (WaproDataContext db_wapro = new WaproDataContext(_conn))
                {
                    db_wapro.Transaction = _trans;

                    _cnt = (from p in db_wapro.ARTYKUL_BLOBs
                            orderby p.ID_BLOBA descending
                            select p.ID_BLOBA + 1).First();
                }

                return (int)_cnt;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// Returns SYM_KRAJU for the KRAJE row whose NAZWA equals the given name exactly; no match
        /// and any error both return an empty string.
        /// </summary>
        public static String SymbolKraju(String nazwaKraju, SqlConnection _conn, SqlTransaction _trans)
        {
            String sym = String.Empty;

            try
            {
                using (WaproDataContext db_wapro = new WaproDataContext(_conn))
                {
                    db_wapro.Transaction = _trans;

                    sym = (from p in db_wapro.KRAJEs
                           where p.NAZWA == nazwaKraju
                           select p.SYM_KRAJU).First();
                }

                return sym;
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Returns a text label for the product kind of _id in warehouse _magID, matched by joining
        /// the product's SYMBOL_MAGAZYNU to MAGAZYN.SYMBOL.
        /// </summary>
        public static String znajdzRodzajTowaru(int _id, int _magID, SqlConnection _conn, SqlTransaction _trans)
        {
            String returnVlaue = String.Empty;

            // Doubled braces in the interpolated string leave {0} and {1} in the SQL, which
            // ExecuteQuery fills with _id and _magID as parameters. Codes 0 to 5 become labels,
            // for example 1 gives 'bufor'; any other code makes the CASE yield NULL.
            string sql = $@"SELECT CASE WHEN RODZAJ_TOWARU=0 THEN 'towar' WHEN RODZAJ_TOWARU=1 THEN 'bufor' WHEN RODZAJ_TOWARU=2 THEN 'usługa' WHEN RODZAJ_TOWARU=3 THEN 'opakowanie'   WHEN RODZAJ_TOWARU=4 THEN 'podest'	     WHEN RODZAJ_TOWARU=5 THEN 'butelkomat'
							END  AS RODZAJ_TOWARU, ARTYKUL.KOD_KRESKOWY, ARTYKUL.SWW, ARTYKUL.DEFINICJA_ETYKIETY
							FROM ARTYKUL 
							INNER JOIN MAGAZYN ON MAGAZYN.SYMBOL = ARTYKUL.SYMBOL_MAGAZYNU
							WHERE ID_ARTYKULU = {{0}} AND MAGAZYN.ID_MAGAZYNU = {{1}};";

            try
            {
                using (WaproDataContext db_wapro = new WaproDataContext(_conn))
                {
                    db_wapro.Transaction = _trans;

                    var rodzaj = db_wapro.ExecuteQuery<string>(sql, _id, _magID).ToList();

                    if (rodzaj != null && rodzaj.Count() > 0)
                    {
                        // The first row's label is returned; no matching row or an exception gives
                        // an empty string.
                        return rodzaj.FirstOrDefault();
                    }
                    else 
                    { 
                        return returnVlaue; 
                    }
                }

            }
            catch (Exception)
            {
                return String.Empty;
            }
        }


        /// <summary>
        /// Returns the ID_ARTYKULU for the barcode in warehouse _magID: 0 when nothing matches and
        /// -1 when the query throws.
        /// </summary>
        public static int znajdzTowarEAN(string _EAN, int _magID, SqlConnection _conn, SqlTransaction _trans)
        {
            int returnValue = 0;

            string SQL = $@"SELECT ID_ARTYKULU FROM ARTYKUL WHERE KOD_KRESKOWY = {{0}} AND ID_MAGAZYNU = {{1}}";
            try
            {
                using (WaproDataContext db_wapro = new WaproDataContext(_conn))
                {
                    db_wapro.Transaction = _trans;

                    var towar = db_wapro.ExecuteQuery<int>(SQL, _EAN, _magID).ToList();

                    if (towar != null)
                    {
                        // FirstOrDefault on an empty int list gives 0, which is how a missing
                        // product becomes 0; with several matches the first row returned wins.
                        returnValue = towar.FirstOrDefault();

                    }

                    return returnValue;
                }

            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Reports whether table tabela has a column named kolumna by counting its rows in
        /// syscolumns for OBJECT_ID(tabela); a count above zero gives true, any query error gives
        /// false.
        /// </summary>
        public static bool CheckColumn(WaproDataContext db, string kolumna, string tabela)
        {
            bool returnValue = true;
            try
            {
                // COUNT(*) returns exactly one row, so the loop body runs once and its result
                // decides the answer.
                foreach (int ind in db.ExecuteQuery(typeof(Int32), @"SELECT count (*) FROM syscolumns WHERE Name={0} AND ID= OBJECT_ID({1})", kolumna, tabela))
                {

                    if (ind > 0)
                    {
                        returnValue = true;

                    }
                    else { returnValue = false; }
                }
            }
            catch { returnValue = false; }
            return returnValue;
        }

        /// <summary>
        /// Finds a product by barcode in a warehouse and returns its id and catalog index, reading
        /// ARTYKUL8 when that table has an ID_MAGAZYNU column and ARTYKUL otherwise.
        /// </summary>
        public static SearchSKU SearchEAN(string _EAN, int _magID, SqlConnection _conn, SqlTransaction _trans)
        {
            // Id 0 with an empty Symbol is the not-found result.
            SearchSKU returnValue = new SearchSKU { Id = 0, Symbol = String.Empty };
            try
            {
                using (WaproDataContext db_wapro = new WaproDataContext(_conn))
                {
                    db_wapro.Transaction = _trans;
                    // CheckColumn runs on the same context and transaction; if it fails it returns
                    // false and the lookup uses ARTYKUL.
                    if (CheckColumn(db_wapro, "ID_MAGAZYNU", "ARTYKUL8"))
                    {
                        ARTYKUL8 towar = (from p in db_wapro.ARTYKUL8s
                                          where p.KOD_KRESKOWY == _EAN && p.ID_MAGAZYNU == _magID
                                          select p).FirstOrDefault();

                        if (towar != null)
                        {
                            returnValue.Id = (Int32)towar.ID_ARTYKULU;
                            returnValue.Symbol = towar.INDEKS_KATALOGOWY;
                        }
                    }
                    else
                    {
                        ARTYKUL towar2 = (from p in db_wapro.ARTYKULs
                                          where p.KOD_KRESKOWY == _EAN && p.ID_MAGAZYNU == _magID
                                          select p).FirstOrDefault();

                        if (towar2 != null)
                        {
                            returnValue.Id = (Int32)towar2.ID_ARTYKULU;
                            returnValue.Symbol = towar2.INDEKS_KATALOGOWY;
                        }
                    }
                }

            }
            catch {returnValue.Id = -1; }

            // After an exception Id is -1 while Symbol keeps what it held at that point, so
            // callers check Id first.
            return returnValue;
        }
        
    }
}
