/*
 * Sets an article's stock level in the WAPRO database through a connection and transaction the
 * caller supplies. Dodaj and Zmien both run ZmienStan, which loads the single ARTYKUL row matching
 * St_towid and St_magid and writes St_stan into it. ZerujStanyDostawcy2 runs one parameterized
 * command for the warehouse St_magid. Failures return false and leave the exception message in
 * ErrMsg instead of throwing.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using subiekt_api.pro;
using System.Data.SqlClient;

namespace erp_api.wapro.produkt
{
    public partial class Stan : subiekt_api.pro.Stan
    {
        /// <summary>
        /// The caller owns the connection and transaction: nothing here opens, commits or disposes
        /// them, so changes last only if the caller commits trans.
        /// </summary>
        SqlConnection conn;
        SqlTransaction trans;

        string errMsg = string.Empty;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        public Stan(SqlConnection conn, SqlTransaction trans)
        {
            this.conn = conn;
            this.trans = trans;
        }

        public virtual bool Dodaj()
        {
            return ZmienStan();
        }

        public virtual bool Zmien()
        {
            return ZmienStan();
        }

        private bool ZmienStan()
        {
            bool wynik = true;
            try
            {
                using (WaproDataContext davc = new WaproDataContext(conn))
                {
                    // Enlisting the context in the caller's transaction keeps its query and
                    // SubmitChanges inside that transaction.
                    davc.Transaction = trans;

                    // Single throws when no row or more than one row matches the article and
                    // warehouse pair, so a missing article ends in the catch with false rather
                    // than being added.
                    ARTYKUL producent = (from p in davc.ARTYKULs
                                         where p.ID_ARTYKULU == St_towid &&
                                               p.ID_MAGAZYNU == St_magid
                                         select p).Single();
                    producent.STAN = St_stan;

                    davc.SubmitChanges();
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                wynik = false;
            }

            return wynik;
        }

        public bool ZerujStanyDostawcy2()
        {
            bool wynik = true;
            try
            {

                using (SqlCommand sqlcom = new SqlCommand(SQLZEROWANIESTANUARTYKULUDOSTAWCY2, conn, trans))
                {
                    // Only the warehouse id is bound, so the command acts on every row it selects
                    // for that warehouse.
                    sqlcom.Parameters.Add("@MAG_ID", SqlDbType.Int).Value = St_magid;
                    sqlcom.ExecuteNonQuery();
                }

            }
            catch (Exception e)
            {
                errMsg = e.Message;
                wynik = false;
            }
            return wynik;
        }

    }
}
