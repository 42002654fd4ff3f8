// WAPRO table row mapped for LINQ to SQL (WaproDataContext): the columns the program reads and writes.
namespace erp_api
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.KATEGORIA_ARTYKULU_TREE")]
    public class KATEGORIA_ARTYKULU_TREE
    {
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_FIRMY { get; set; }
        /// <summary>
        /// The primary key drives identity tracking; the other ids here are nullable references
        /// with no declared association.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(IsPrimaryKey = true, DbType = "Decimal(18,0) NOT NULL")]
        public decimal ID_KATEGORII_TREE { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_MAGAZYNU { get; set; }
        /// <summary>
        /// KOD_TREE and POZIOM are stored exactly as given. This mapping derives neither from the
        /// other, so whatever code writes them must keep them consistent.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string KOD_TREE { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
        public byte? POZIOM { get; set; }
    }
}
