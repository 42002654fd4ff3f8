/*
 * Three lookups each open a WaproDataContext on the caller's connection, join the caller's
 * transaction, and return the first matching value. Any exception, including First finding no row,
 * is swallowed and a fallback is returned: an empty order number, category -1, or unit 1.
 */
using System;
using System.Data.SqlClient;
using System.Linq;

namespace erp_api.wapro {

    /// <summary>
    /// Funkcje systemowe Wapro
    /// </summary>
    public partial class VatPriceTools {
        public static string znajdzNumerPelnyZam(int _dokId, SqlConnection _conn, SqlTransaction _trans) {
            try {
                using (WaproDataContext dc = new WaproDataContext(_conn)) {
			// The transaction must be assigned before querying, because SqlClient rejects a
			// command on a connection with a pending transaction that the command does not carry.
			dc.Transaction = _trans;
                    return dc.ZAMOWIENIEs.Where(_f => _f.ID_ZAMOWIENIA == _dokId).Select(_f => _f.NUMER).First();
                }
            } catch {
                return string.Empty;
            }
        }

        /**
         * 
         * @param _firmaId
         * @param _magId
         * @param _conn ex.conn
         * @param _trans ex.trans
         * @return Category (-1 = not found or error)
         */
        public static int GetKat(int _firmaId, int _magId, SqlConnection _conn, SqlTransaction _trans) {
            decimal? resultrootcat = default(decimal);

            try {
                using (WaproDataContext dc = new WaproDataContext(_conn)) {
			dc.Transaction = _trans;
                    // The root category is the row with an empty tree code or level zero. The
                    // query has no ordering, so First may return any of several matching rows.
                    resultrootcat = dc.KATEGORIA_ARTYKULU_TREEs.Where(_t => _t.ID_FIRMY == _firmaId && _t.ID_MAGAZYNU == _magId && (_t.KOD_TREE == string.Empty || _t.POZIOM == 0)).Select(_t => _t.ID_KATEGORII_TREE).First();

                    return (int)resultrootcat;
                }
            } catch {
                return -1;
            }
        }

        public static int znajdzJednostke(int _firmaId, string _jednostka, SqlConnection _conn, SqlTransaction _trans) {   
            decimal? result = default(decimal);
            try {
                using (WaproDataContext dc = new WaproDataContext(_conn)) {
			dc.Transaction = _trans;
                    result = dc.JEDNOSTKAs.Where(_f => _f.ID_FIRMY == _firmaId && _f.SKROT == _jednostka).Select(_f => _f.ID_JEDNOSTKI).First();                    
                    // The decimal key is cast to int, and a value beyond int range throws
                    // OverflowException, which also ends in the catch.
                    return (int)result;
                }
            } catch (Exception) {
                return 1;   //jednosotka 'szt'
            }
        }
    }
}
