/*
 * Looks up article data on a caller-supplied connection and transaction, each through its own
 * WaproDataContext. One method returns the first unit record joined to an article for a firm. The
 * other lists a warehouse's articles sharing a trade index, paired with stock quantities and
 * sorted highest first. Exceptions yield null or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;

namespace erp_api.wapro
{
    public partial class VatPriceTools
    {

        public static JEDNOSTKA znajdzDomyslnaJednostkeSprzedazy(int _firmaId, int towarId, SqlConnection _conn, SqlTransaction _trans)
        {
            try
            {

                using (WaproDataContext db = new WaproDataContext(_conn) { Transaction = _trans }) { 
            // The decimal? cast matches the article's nullable ID_JEDNOSTKI, so articles without a
            // unit drop out of the join.
            var jednostkaSprzedaz = db.ARTYKULs
                .Join(
                    db.JEDNOSTKAs,
                    a => a.ID_JEDNOSTKI,
                    j => (decimal?)j.ID_JEDNOSTKI,
                    (towar, jednostka) => new { towar, jednostka }
                )
                .Where(x => x.towar.ID_ARTYKULU == towarId && x.jednostka.ID_FIRMY == _firmaId)
                .Select(x => x.jednostka)
                .FirstOrDefault();
            return jednostkaSprzedaz;
        }
    }
            catch (Exception ex)
            {
                return null;
            }
}

public static List<TowarQty> znajdzTowarMultiple(string _symbol, int _magID, SqlConnection _conn, SqlTransaction _trans)
{
List<TowarQty> result = new List<TowarQty>();

try
{

using (WaproDataContext db = new WaproDataContext(_conn) { Transaction = _trans })
{
// The inner ToList runs the SQL first, so potw_getIlosc is then called in memory once per returned
// article.
var listaTowarow = db.ARTYKULs
    .Where(x => x.INDEKS_HANDLOWY == _symbol && x.ID_MAGAZYNU == _magID)
    .ToList()
    .Select(x => new TowarQty
    {
        Towar = x,
        Qty = VatPriceTools.potw_getIlosc(x.ID_ARTYKULU, (int)x.ID_MAGAZYNU, _conn)
    })
    .OrderByDescending(x => x.Qty)
    .ToList();




return listaTowarow;
}

} catch (Exception e)
{
    string errorMessage = e.Message;
    Debug.WriteLine(errorMessage);
    return new List<TowarQty>();

}
            
}


}

}
