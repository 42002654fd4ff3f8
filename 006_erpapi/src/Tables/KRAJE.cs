// WAPRO table row mapped for LINQ to SQL (WaproDataContext): the columns the program reads and writes.
namespace erp_api
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.KRAJE")]
    public class KRAJE
    {
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string NAZWA { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string SYM_KRAJU { get; set; }
    }
}
