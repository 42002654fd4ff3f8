using System;
using System.Data.SqlClient;

namespace erp_api.wapro.kontrahenci
{
    /// <summary>
    /// A contractor of WAPRO (KONTRAHENT) written through the caller's connection and transaction,
    /// as the product import adds a missing producer: its id (Kh_Id, from sys.IdentityKh), symbol,
    /// kind and producer flag. Dodaj inserts the row; on failure it returns false and ErrMsg holds
    /// the reason.
    /// </summary>
    public class kontrahent
    {
        private readonly SqlConnection conn;
        private readonly SqlTransaction trans;

        public int Kh_Id { get; set; }
        public string Kh_Symbol { get; set; } = string.Empty;
        public int Kh_Rodzaj { get; set; }
        public bool Kh_Producent { get; set; }
        public string ErrMsg { get; set; } = string.Empty;

        public kontrahent(SqlConnection conn, SqlTransaction trans)
        {
            this.conn = conn;
            this.trans = trans;
        }

        public bool Dodaj()
        {
            try
            {
                using (WaproDataContext wapro = new WaproDataContext(conn))
                {
                    wapro.Transaction = trans;
                    wapro.KONTRAHENTs.InsertOnSubmit(new KONTRAHENT
                    {
                        ID_KONTRAHENTA = Kh_Id,
                        NAZWA = Kh_Symbol,
                        NAZWA_PELNA = Kh_Symbol
                    });
                    wapro.SubmitChanges();
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }
    }
}
