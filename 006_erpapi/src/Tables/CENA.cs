// WAPRO table row mapped for LINQ to SQL (WaproDataContext): the columns the program reads and writes.
namespace erp_api
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.CENA")]
    public class CENA
    {
        [global::System.Data.Linq.Mapping.ColumnAttribute(IsPrimaryKey = true, DbType = "Decimal(18,0) NOT NULL")]
        public decimal ID_CENY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_FIRMY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
        public byte? KOLEJNOSC { get; set; }
    }
}
