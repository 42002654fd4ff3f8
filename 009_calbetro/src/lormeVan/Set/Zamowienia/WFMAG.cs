using System;
using System.Data.SqlClient;
using System.Linq;
using erp_api;

namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// Exchange rates of a WAPRO MAG database, on WAPRO's day scale (the OLE Automation day number
    /// plus 36161).
    /// </summary>
    public static partial class WFMAG
    {
        /// <summary>
        /// The day a rate is taken for: the given date's day number.
        /// </summary>
        public static int GetDataKursu(DateTime data)
        {
            return Convert.ToInt32(Math.Floor(data.Date.ToOADate())) + 36161;
        }

        /// <summary>
        /// The average rate of the currency from the newest rate date strictly before dataKursu;
        /// null when the database has none.
        /// </summary>
        public static decimal? GetKursy(string connStr, string waluta, int dataKursu)
        {
            using (var conn = new SqlConnection(connStr))
            using (var dc = new WaproDataContext(conn))
            {
                return (from dk in dc.DATY_KURSOWs
                        join kw in dc.KURSY_WALUTs on dk.ID_DATY equals kw.ID_DATY
                        where kw.SYM_WALUTY == waluta && dk.DATA_NOT < dataKursu
                        orderby dk.DATA_NOT descending
                        select kw.KURS_SREDNI).FirstOrDefault();
            }
        }
    }
}
