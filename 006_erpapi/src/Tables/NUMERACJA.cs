// WAPRO table row mapped for LINQ to SQL (WaproDataContext): the columns the program reads and writes.
namespace erp_api
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.NUMERACJA")]
    public class NUMERACJA
    {
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_FIRMY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4) NOT NULL")]
        public decimal LAST_ID { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
        public int? OKRES { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
        public int? TYP_DOKUMENTU { get; set; }
    }
}
