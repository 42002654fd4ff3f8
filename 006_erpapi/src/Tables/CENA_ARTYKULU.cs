// WAPRO table row mapped for LINQ to SQL (WaproDataContext): the columns the program reads and writes.
namespace erp_api
{
    /// <summary>
    /// No AssociationAttribute is declared. A row is tied to its article and its price only through
    /// the ID_ARTYKULU and ID_CENY values, so relating them takes an explicit join.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.CENA_ARTYKULU")]
    public class CENA_ARTYKULU
    {
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
        public byte? AKT_CEN_PRZY_DOSTAWIE { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? CENA_BRUTTO { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? CENA_NETTO { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_ARTYKULU { get; set; }
        /// <summary>
        /// The primary key is this row's own id, not the ID_ARTYKULU and ID_CENY pair. Nothing in
        /// this mapping therefore stops two rows from linking the same article and price.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(IsPrimaryKey = true, DbType = "Decimal(18,0) NOT NULL")]
        public decimal ID_CENA_ARTYKULU { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_CENY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
        public byte? OBL_WG_CEN_ZAK { get; set; }
        /// <summary>
        /// PRZELICZNIK_WAL and SYM_WAL are plain columns. This type performs no conversion between
        /// them and CENA_NETTO or CENA_BRUTTO.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? PRZELICZNIK_WAL { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string SYM_WAL { get; set; }
    }
}
