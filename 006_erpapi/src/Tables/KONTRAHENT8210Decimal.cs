// WAPRO table row mapped for LINQ to SQL (WaproDataContext): the columns the program reads and writes.
namespace erp_api
{
    /// <summary>
    /// Maps the same dbo.KONTRAHENT table as KONTRAHENT but without ID_FIRMY and NIP. Those two
    /// columns are neither read nor written here, and an insert through this type leaves them to
    /// their database defaults or NULL.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.KONTRAHENT")]
    public class KONTRAHENT8210Decimal
    {
        /// <summary>
        /// The key is a non-nullable decimal, as in KONTRAHENT, so ids from either class compare
        /// directly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(IsPrimaryKey = true, DbType = "Decimal(18,0) NOT NULL")]
        public decimal ID_KONTRAHENTA { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string KOD_POCZTOWY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string MIEJSCOWOSC { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string NAZWA { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string NAZWA_PELNA { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string SYM_KRAJU { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string ULICA_LOKAL { get; set; }
    }
}
