using System;
using System.Data.SqlClient;
using System.Linq;

namespace erp_api.wapro
{
    public partial class VatPriceTools
    {
        /// <summary>
        /// A variant of the product _symbol with one attribute: see the overload with two.
        /// </summary>
        public static int znajdzTowarCecha(string _poCzym, string _symbol, string _cecha, int _magID, SqlConnection _conn, SqlTransaction _trans)
        {
            return znajdzTowarCecha(_poCzym, _symbol, _cecha, string.Empty, _magID, _conn, _trans);
        }

        /// <summary>
        /// A variant of the product _symbol in warehouse _magID: an article whose WYROZNIK lists
        /// the "attribute/value" pairs _cecha and _cecha2 (the import writes them there, joined by
        /// ';') and whose trade index, or catalogue index when _poCzym names it, begins with the
        /// product's symbol. Returns its id, 0 when there is none and -1 on an error, as
        /// znajdzTowar.
        /// </summary>
        public static int znajdzTowarCecha(string _poCzym, string _symbol, string _cecha, string _cecha2, int _magID, SqlConnection _conn, SqlTransaction _trans)
        {
            try
            {
                using (WaproDataContext db = new WaproDataContext(_conn))
                {
                    db.Transaction = _trans;
                    bool katalogowy = string.Equals(_poCzym, "INDEKS_KATALOGOWY", StringComparison.OrdinalIgnoreCase);
                    var kandydaci = (from a in db.ARTYKULs
                                     where a.ID_MAGAZYNU == _magID && a.WYROZNIK.Contains(_cecha) && (_cecha2 == string.Empty || a.WYROZNIK.Contains(_cecha2))
                                     select new { a.ID_ARTYKULU, a.INDEKS_HANDLOWY, a.INDEKS_KATALOGOWY, a.WYROZNIK }).ToList();
                    var wariant = kandydaci.FirstOrDefault(a =>
                        ((katalogowy ? a.INDEKS_KATALOGOWY : a.INDEKS_HANDLOWY) ?? string.Empty).StartsWith(_symbol ?? string.Empty, StringComparison.Ordinal)
                        && a.WYROZNIK.Split(';').Contains(_cecha)
                        && (_cecha2 == string.Empty || a.WYROZNIK.Split(';').Contains(_cecha2)));
                    return wariant == null ? 0 : (int)wariant.ID_ARTYKULU;
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
