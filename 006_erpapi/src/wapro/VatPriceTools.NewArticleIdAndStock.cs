using System;
using System.Data.SqlClient;
using System.Linq;

namespace erp_api.wapro
{
    public partial class VatPriceTools
    {
        /// <summary>
        /// Gives the id a new article takes: one above the highest ID_ARTYKULU, or 0 when it
        /// cannot be read.
        /// </summary>
        public static int A2sGTZwrocNowyId(SqlConnection _conn, SqlTransaction _trans)
        {
            try
            {
                using (var wapro = new WaproDataContext(_conn))
                {
                    wapro.Transaction = _trans;
                    decimal? max = wapro.ARTYKULs.Max(k => (decimal?)k.ID_ARTYKULU);
                    return (int)(max ?? 0) + 1;
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// The stock (STAN) of one article in one warehouse; 0 when there is no such row.
        /// </summary>
        public static decimal potw_getIlosc(decimal _towarId, int _magID, SqlConnection _conn)
        {
            using (var wapro = new WaproDataContext(_conn))
            {
                return wapro.ARTYKULs.Where(a => a.ID_ARTYKULU == _towarId && a.ID_MAGAZYNU == _magID)
                    .Select(a => a.STAN).FirstOrDefault() ?? 0;
            }
        }
    }
}
