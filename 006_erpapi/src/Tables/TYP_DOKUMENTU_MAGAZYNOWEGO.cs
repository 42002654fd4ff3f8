// WAPRO table row mapped for LINQ to SQL (WaproDataContext): the columns the program reads and writes.
namespace erp_api
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.TYP_DOKUMENTU_MAGAZYNOWEGO")]
    public class TYP_DOKUMENTU_MAGAZYNOWEGO
    {
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_FIRMY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(IsPrimaryKey = true, DbType = "Decimal(18,0) NOT NULL")]
        public decimal ID_TYPU { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string SYGNATURA { get; set; }
    }
}
