/*
 * Looks up warehouses by id or by name and reads the highest contractor id from the Wapro
 * database, plus three small result holders. Each query opens a data context on the caller's
 * connection and joins the caller's transaction. The lookups return an empty string or -1 when
 * nothing matches or the query throws, and the id query returns 0 on any exception.
 */
using System;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using erp_api.wapro;

namespace erp_api.wapro
{
    public partial class VatPriceTools
    {
        //robi warunek w bazie, jak nie znajdzie to pusty string
        public static string znajdzMagazyn(int magazyn, SqlConnection _conn, SqlTransaction _trans)
        {

        try
        {
                using (var dbWapro = new WaproDataContext(_conn))
                {
                    // The connection is already inside _trans, and SqlClient rejects commands on
                    // such a connection unless they carry that transaction.
                    dbWapro.Transaction = _trans;

                    // A name is returned only when exactly one row has this id, so duplicate ids
                    // also give the empty string.
                    if (dbWapro.MAGAZYNs.Where(m => m.ID_MAGAZYNU == magazyn).Count() == 1)
                    {
                        return dbWapro.MAGAZYNs.Where(m => m.ID_MAGAZYNU == magazyn).FirstOrDefault().NAZWA;
                    }
                }
            }
            catch
            {
                return string.Empty;
            }

            return string.Empty;
        }

        public static int znajdzMagazyn(string magazyn, SqlConnection _conn, SqlTransaction _trans)
        {
        try
        {
                using (var dbWapro = new WaproDataContext(_conn))
                {
                    dbWapro.Transaction = _trans;

                    // Any match is accepted, so with duplicate names the id comes from the first
                    // row the database returns.
                    if (dbWapro.MAGAZYNs.Where(m => m.NAZWA == magazyn).Count() > 0)
                    {
                        return (int)dbWapro.MAGAZYNs.Where(m => m.NAZWA == magazyn).FirstOrDefault().ID_MAGAZYNU;
                    }
                }
            }
            catch
            {
                return -1;
            }

            return -1;
        }

        public static int GetNewWaproId(SqlConnection _conn, SqlTransaction _trans)
        {

            decimal _idKontrahenta = 0;
            string _query = "";

            try
            {
                using (var dbWapro = new WaproDataContext(_conn))
                {
                    dbWapro.Transaction = _trans;

                    _query = @"SELECT MAX(ID_KONTRAHENTA) FROM KONTRAHENT";

                    // This reads the current maximum as is, e.g. 120 when the highest contractor
                    // id is 120; nothing here adds one.
                    var lastID = dbWapro.ExecuteQuery<decimal>(_query).First();

                    _idKontrahenta = (int)lastID;
                }

                return (int)_idKontrahenta;
            }
            catch (Exception)
            {

                return 0;
            }


        }

        public class TaxNumber
        {
            private int contractorId;
            private string nipValue;

            public int ID_KONTRAHENTA { get => contractorId; set => contractorId = value; }
            public string NIP { get => nipValue; set => nipValue = value; }

        }

        public class SearchSKU
        {
            private string symbolValue;
            private int skuId;

            public string Symbol { get => symbolValue; set => symbolValue = value; }
            public int Id { get => skuId; set => skuId = value; }
        }

        /// <summary>
        /// Pairs an article with a quantity and an integer ID.
        /// </summary>
        public class TowarQty
        {
            public int ID { get; set; }
            public ARTYKUL Towar { get; set; }
            public decimal Qty { get; set; }
        }
    }
}
