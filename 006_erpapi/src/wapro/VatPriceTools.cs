using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;

namespace erp_api.wapro
{
    public partial class VatPriceTools
    {
        /// <summary>
        /// Finds the first partner in company _firmaId whose NAZWA equals _symbol exactly, or whose
        /// NIP equals _symbol once dashes and spaces are removed from both and they are trimmed, so
        /// "123-456 78 90" matches a stored "1234567890". It returns that partner's ID_KONTRAHENTA,
        /// 0 when no row matches, and -1 when any exception is thrown.
        /// </summary>
        public static int ZnajdzKontrahenta(string _symbol, string _id, int _firmaId, System.Data.SqlClient.SqlConnection _conn, System.Data.SqlClient.SqlTransaction _trans)
        {
            try
            {
                using (var wapro = new WaproDataContext(_conn))
                {
                    // The context wraps the caller's connection, so the caller's transaction is
                    // assigned before querying and the lookup runs inside it.
                    wapro.Transaction = _trans;
                    KONTRAHENT kon = (from k in wapro.KONTRAHENTs
                                      where k.ID_FIRMY == _firmaId
                                      && (k.NAZWA == _symbol
                                      || k.NIP.Replace("-", string.Empty).Replace(" ", string.Empty).Trim() == _symbol.Replace("-", string.Empty).Replace(" ", string.Empty).Trim())
                                      select k).FirstOrDefault();
                    return (kon != null) ? (int)kon.ID_KONTRAHENTA : 0;
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Uses the same name-or-normalised-NIP filter as ZnajdzKontrahenta but returns how many
        /// partners match. A caller can tell no match (0), a unique match (1) and several matches
        /// (2 or more) apart, and -1 still means the query threw.
        /// </summary>
        public static int ZnajdzKontrahentaCount(string _symbol, int _firmaId, System.Data.SqlClient.SqlConnection _conn, System.Data.SqlClient.SqlTransaction _trans)
        {
            try
            {
                using (var wapro = new WaproDataContext(_conn))
                {
                    wapro.Transaction = _trans;
                    int kon = (from k in wapro.KONTRAHENTs
                               where k.ID_FIRMY == _firmaId
                               && (k.NAZWA == _symbol
                               || k.NIP.Replace("-", string.Empty).Replace(" ", string.Empty).Trim() == _symbol.Replace("-", string.Empty).Replace(" ", string.Empty).Trim())
                               select k).Count();
                    return kon;
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Looks up a partner in one company by its symbol (KOD_KONTRAHENTA). Returns its id, 0
        /// when nothing matches, or -1 if anything throws.
        /// </summary>
        public static int ZnajdzKontrahentaSymbol(string _symbol, int _firmaId, System.Data.SqlClient.SqlConnection _conn, System.Data.SqlClient.SqlTransaction _trans)
        {
            try
            {
                using (var wapro = new WaproDataContext(_conn))
                {
                    wapro.Transaction = _trans;
                    // ExecuteQuery passes {0} and {1} as command parameters. When no row matches,
                    // FirstOrDefault yields decimal 0, so the method returns 0 without reaching
                    // the catch.
                    decimal id = wapro.ExecuteQuery<decimal>("Select ID_KONTRAHENTA from KONTRAHENT Where (ID_FIRMY = {0}) and KOD_KONTRAHENTA = {1}", _firmaId, _symbol).FirstOrDefault();
                    return (int)id;
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Matches on two keys: first the exact name in _nazwa, then the tax number in _symbol.
        /// Returns the first such partner's id, 0 when none is found, or -1 on an exception.
        /// </summary>
        public static int ZnajdzKontrahentaNazwa(string _symbol, string _nazwa, int _firmaId, System.Data.SqlClient.SqlConnection _conn, System.Data.SqlClient.SqlTransaction _trans)
        {
            try
            {
                using (var wapro = new WaproDataContext(_conn))
                {
                    wapro.Transaction = _trans;
                    // Only the name filter runs in SQL. The NIP comparison below runs in memory
                    // over the fetched rows.
                    List<TaxNumber> names = (from k in wapro.ExecuteQuery<TaxNumber>("Select ID_KONTRAHENTA, NAZWA, NIP from KONTRAHENT Where (ID_FIRMY = {0}) and Nazwa = {1}", _firmaId, _nazwa) select k).ToList();
                    if (names != null)
                    {
                        // A row whose NIP is null is skipped and cannot match.
                        TaxNumber name = names.Where(n => n.NIP != null && string.Equals(n.NIP.Replace("-", string.Empty).Replace(" ", string.Empty).Trim(), (_symbol.Replace("-", string.Empty).Replace(" ", string.Empty).Trim()), StringComparison.Ordinal)).FirstOrDefault();
                        return (name != null) ? name.ID_KONTRAHENTA : 0;
                    }
                    return 0;
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Predicts the next partner id as the highest ID_KONTRAHENTA plus one, read inside the
        /// caller's transaction. If the highest id is 41, the result is 42.
        /// </summary>
        public static int IdentityKh(System.Data.SqlClient.SqlConnection _conn, System.Data.SqlClient.SqlTransaction _trans)
        {
            decimal Identity = 0;
            try
            {
                using (var wapro = new WaproDataContext(_conn))
                {
                    wapro.Transaction = _trans;
                    Identity = (from k in wapro.KONTRAHENTs
                                orderby k.ID_KONTRAHENTA descending
                                select k.ID_KONTRAHENTA + 1).First();
                }
                return (int)Identity;
            }
            catch
            {
                // First() throws on an empty table, so an empty KONTRAHENT table gives 1. Any
                // other failure also gives 1.
                return 1;
            }
        }

        /// <summary>
        /// Uses the same max-plus-one rule as IdentityKh but over ID_KONTAKTU in KONTAKT, returning
        /// 1 when the query throws, including when the table is empty.
        /// </summary>
        public static int IdentityPrac(System.Data.SqlClient.SqlConnection _conn, System.Data.SqlClient.SqlTransaction _trans)
        {
            decimal Identity = 0;
            try
            {
                using (var wapro = new WaproDataContext(_conn))
                {
                    wapro.Transaction = _trans;
                    Identity = (from k in wapro.KONTAKTs
                                orderby k.ID_KONTAKTU descending
                                select k.ID_KONTAKTU + 1).First();
                }
                return (int)Identity;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// Uses the same max-plus-one rule over ID_ZAMOWIENIA in ZAMOWIENIE, returning 1 when the
        /// query throws.
        /// </summary>
        public static int IdentityZam(System.Data.SqlClient.SqlConnection _conn, System.Data.SqlClient.SqlTransaction _trans)
        {
            decimal Identity = 0;
            try
            {
                using (var wapro = new WaproDataContext(_conn))
                {
                    wapro.Transaction = _trans;
                    Identity = (from k in wapro.ZAMOWIENIEs
                                orderby k.ID_ZAMOWIENIA descending
                                select k.ID_ZAMOWIENIA + 1).First();
                }
                return (int)Identity;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// Reads LAST_ID from the NUMERACJA row for one company, document type and period, and
        /// returns it plus one; a LAST_ID of 7 gives 8. The row is only read here, never updated.
        /// </summary>
        public static int IdentityNumeracja(int _dokTyp, int _firma, int _okres, System.Data.SqlClient.SqlConnection _conn, System.Data.SqlClient.SqlTransaction _trans)
        {
            decimal Identity = 0;
            try
            {
                using (var wapro = new WaproDataContext(_conn))
                {
                    wapro.Transaction = _trans;
                    Identity = (from n in wapro.NUMERACJAs
                                where n.ID_FIRMY == _firma &&
                                n.TYP_DOKUMENTU == _dokTyp &&
                                n.OKRES == _okres
                                select n.LAST_ID + 1).First();
                }
                return (int)Identity;
            }
            catch
            {
                // Unlike the other Identity methods, a missing numbering row makes First() throw,
                // and the result is -1, not 1. Callers can therefore tell that no counter exists.
                return -1;
            }
        }

        /// <summary>
        /// Uses the same max-plus-one rule over ID_ARTYKULU in ARTYKUL, returning 1 when the query
        /// throws, such as on an empty table.
        /// </summary>
        public static int IdentityTw(System.Data.SqlClient.SqlConnection _conn, System.Data.SqlClient.SqlTransaction _trans)
        {
            decimal Identity = 0;
            try
            {
                using (var wapro = new WaproDataContext(_conn))
                {
                    wapro.Transaction = _trans;
                    Identity = (from k in wapro.ARTYKULs
                                orderby k.ID_ARTYKULU descending
                                select k.ID_ARTYKULU + 1).First();
                }
                return (int)Identity;
            }
            catch
            {
                return 1;
            }
        }

    }
}
