// WAPRO table row mapped for LINQ to SQL (WaproDataContext): the columns the program reads and writes.
namespace erp_api
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.CENA_KATEGORII")]
    public class CENA_KATEGORII
    {
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? DOMYSLNY_NARZUT { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_CENY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_KATEGORII { get; set; }
    }
}
