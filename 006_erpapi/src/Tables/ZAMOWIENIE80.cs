// WAPRO table row mapped for LINQ to SQL (WaproDataContext): the columns the program reads and writes.
namespace erp_api
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.ZAMOWIENIE")]
    public class ZAMOWIENIE80
    {
        [global::System.Data.Linq.Mapping.ColumnAttribute(IsPrimaryKey = true, DbType = "Decimal(18,0) NOT NULL")]
        public decimal ID_ZAMOWIENIA { get; set; }
    }
}
