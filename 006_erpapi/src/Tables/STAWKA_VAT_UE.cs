// WAPRO table row mapped for LINQ to SQL (WaproDataContext): the columns the program reads and writes.
namespace erp_api
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.STAWKA_VAT_UE")]
    public class STAWKA_VAT_UE
    {
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
        public byte? AKTYWNY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_VATUE { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? STAWKA { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string SYM_KRAJU { get; set; }
    }
}
