// WAPRO table row mapped for LINQ to SQL (WaproDataContext): the columns the program reads and writes.
namespace erp_api
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.KOD_KRESKOWY")]
    public class KOD_KRESKOWY
    {
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? DOM_ILOSC { get; set; }
        /// <summary>
        /// ID_ARTYKULU, ID_JEDNOSTKI and ID_MAGAZYNU are nullable decimal references with no
        /// declared association, so linking a code to its article takes an explicit join.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_ARTYKULU { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_JEDNOSTKI { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(IsPrimaryKey = true, DbType = "Decimal(18,0) NOT NULL")]
        public decimal ID_KODU_KRESKOWEGO { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_MAGAZYNU { get; set; }
        /// <summary>
        /// The Name argument maps the SQL column KOD_KRESKOWY to the property KOD_KRESKOWY1,
        /// because C# forbids a member named like its enclosing class. Queries use KOD_KRESKOWY1,
        /// while the generated SQL uses KOD_KRESKOWY.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "KOD_KRESKOWY", DbType = "VarChar(255)")]
        public string KOD_KRESKOWY1 { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
        public byte? PRZENOS_OPIS { get; set; }
    }
}
