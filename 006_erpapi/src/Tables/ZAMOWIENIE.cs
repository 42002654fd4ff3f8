// WAPRO table row mapped for LINQ to SQL (WaproDataContext): the columns the program reads and writes.
namespace erp_api
{
    /// <summary>
    /// Maps dbo.ZAMOWIENIE with the columns that are read and written. ZAMOWIENIE8 and ZAMOWIENIE80
    /// map the same table with only ID_ZAMOWIENIA, so each of these types sees a different column
    /// set of the same rows.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.ZAMOWIENIE")]
    public class ZAMOWIENIE
    {
        /// <summary>
        /// DATA is mapped as an Int column, not a date type, so it holds a whole number rather than
        /// a DateTime.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
        public int? DATA { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_KONTRAHENTA { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_MAGAZYNU { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_UZYTKOWNIKA { get; set; }
        /// <summary>
        /// ID_ZAMOWIENIA is the row's key and cannot be null. The other columns here can read back
        /// as null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(IsPrimaryKey = true, DbType = "Decimal(18,0) NOT NULL")]
        public decimal ID_ZAMOWIENIA { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string NUMER { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string OBLICZANIE_WG_CEN { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string STAN_REALIZ { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string STATUS_ZAM { get; set; }
    }
}
