// WAPRO table row mapped for LINQ to SQL (WaproDataContext): the columns the program reads and writes.
namespace erp_api
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.ARTYKUL_BLOB")]
    public class ARTYKUL_BLOB
    {
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
        public byte? DOMYSLNE { get; set; }
        /// <summary>
        /// The key is the blob's own id. No member of this class refers to an article id.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(IsPrimaryKey = true, DbType = "Decimal(18,0) NOT NULL")]
        public decimal ID_BLOBA { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string INDEKS_KATALOGOWY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string NAZWA { get; set; }
        /// <summary>
        /// Image maps to System.Data.Linq.Binary, an immutable wrapper, so changing the picture
        /// means assigning a new Binary; a byte[] converts implicitly. ToArray returns the bytes,
        /// and a NULL column reads as null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Image")]
        public System.Data.Linq.Binary ZDJECIE { get; set; }
    }
}
