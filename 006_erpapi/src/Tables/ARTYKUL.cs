// WAPRO table row mapped for LINQ to SQL (WaproDataContext): the columns the program reads and writes.
namespace erp_api
{
    /// <summary>
    /// ARTYKUL8 and ARTYKUL84 map the same table with different column sets. LINQ to SQL selects
    /// every mapped column, so a query through this class fails with an invalid column name error
    /// on any database that lacks one of them. ID_JEDNOSTKI_REF, ID_JEDNOSTKI_SPRZ and
    /// ID_JEDNOSTKI_ZAK are mapped only here. No ColumnAttribute sets Name, so each property name
    /// is the SQL column name, and renaming a property changes which column it reads. No
    /// UpdateCheck is set, so an UPDATE puts the original value of every mapped column in its WHERE
    /// clause. If any of those columns changed since the row was read, SubmitChanges raises a
    /// ChangeConflictException.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.ARTYKUL")]
    public class ARTYKUL
    {
        /// <summary>
        /// TinyInt maps to byte?, so these columns take 0 to 255 or null. Nothing in this class
        /// gives meaning to particular values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
        public byte? AKTYWNY_DLA_SYS_ZEW { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
        public byte? AKT_CEN_PRZY_DOSTAWIE { get; set; }
        /// <summary>
        /// Decimal(18,4) keeps four decimal places and fourteen digits before the point, so the
        /// largest storable amount is 99,999,999,999,999.9999. A larger value fails on submit, and
        /// digits past the fourth decimal place are not kept.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? CENA_B_KGO { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? CENA_N_KGO { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? CENA_PROMOCJI_B { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? CENA_PROMOCJI_N { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? CENA_ZAKUPU_BRUTTO { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? CENA_ZAKUPU_NETTO { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
        public byte? CERTYFIKAT { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? C_ZAKUPU_BRUTTO_WAL { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? C_ZAKUPU_NETTO_WAL { get; set; }
        /// <summary>
        /// Stored as Int rather than a date type, so queries cannot use DateTime members on it;
        /// callers convert the number themselves.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
        public int? DATA_CERTYFIKATU { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? DO_ODBIORCOW { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? DO_REZERWACJI { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
        public byte? FLAGA_STANU { get; set; }
        /// <summary>
        /// Nullable, so a lookup by GUID_ARTYKUL must allow for rows with no GUID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "UniqueIdentifier")]
        public System.Guid? GUID_ARTYKUL { get; set; }
        /// <summary>
        /// The DataContext matches rows by this key for update and delete; without IsPrimaryKey the
        /// table could only be read. IsDbGenerated is not set, so an insert writes whatever the
        /// property holds, including 0 when it was never assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(IsPrimaryKey = true, DbType = "Decimal(18,0) NOT NULL")]
        public decimal ID_ARTYKULU { get; set; }
        /// <summary>
        /// Decimal(18,0) holds whole numbers of up to 18 digits; null is written as NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_ARTYKULU_PROD { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_CENY_DOM { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_FPROM { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_JEDNOSTKI { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_JEDNOSTKI_REF { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_JEDNOSTKI_SPRZ { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_JEDNOSTKI_ZAK { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_KATEGORII { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_KATEGORII_TREE { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_MAGAZYNU { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,0)")]
        public decimal? ID_OPAKOWANIA_REF { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? ILOSC_EDYTOWANA { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? ILOSC_PROD { get; set; }
        /// <summary>
        /// VarChar is non-Unicode. Characters outside the database code page are not stored as
        /// typed, and a string longer than 255 characters fails on submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string INDEKS_HANDLOWY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string INDEKS_KATALOGOWY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
        public byte? JEST_ZDJECIE { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string KOD_KRESKOWY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string KRAJ_POCHODZENIA { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
        public byte? MARZOWY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? MIN_NARZUT { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string NAZWA { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string NAZWA2 { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string NAZWA_INTRASTAT { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string NAZWA_ORYG { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? OD_DOSTAWCOW { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string OPIS { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string PKWIU { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
        public int? PLU { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
        public byte? PODLEGA_RABATOWANIU { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
        public byte? POKAZUJ_OSTRZEZENIE { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string POLE1 { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string POLE10 { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string POLE2 { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string POLE3 { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string POLE4 { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string POLE5 { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string POLE6 { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string POLE7 { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string POLE8 { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string POLE9 { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string PRODUCENT { get; set; }
        /// <summary>
        /// PROMOCJA_DO and PROMOCJA_OD are Int columns, not dates, so range tests on them compare
        /// plain numbers.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
        public int? PROMOCJA_DO { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int")]
        public int? PROMOCJA_OD { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? PROMOCJA_RABAT { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? PRZELICZNIK_PROD { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string RODZAJ { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? STAN { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? STAN_MAKSYMALNY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? STAN_MINIMALNY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string SWWKU { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string VAT_SPRZEDAZY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string VAT_ZAKUPU { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? WAGA { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string WYLACZ_CENY_IND { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? WYMIAR_G { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? WYMIAR_S { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? WYMIAR_W { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
        public byte? WYMUSZAJ_DOSTAWY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)")]
        public string WYROZNIK { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "TinyInt")]
        public byte? ZABLOKOWANY { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? ZAMOWIONO { get; set; }
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(18,4)")]
        public decimal? ZAREZERWOWANO { get; set; }
    }
}
