// WAPRO table row mapped for LINQ to SQL (WaproDataContext): the columns the program reads and writes.
namespace erp_api
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.DATY_KURSOW")]
    public class DATY_KURSOW
    {
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
        public int? DATA_NOT { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_DATY { get; set; }
    }
}
