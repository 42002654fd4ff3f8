/*
 * Maps four existing WAPRO database tables (articles, article blobs, article prices and barcodes)
 * into an Entity Framework 6 context so callers can query them through the DbSet properties. The
 * constructor binds the context to a given connection string and turns off database
 * initialization. OnModelCreating then sets the column precision and character encoding that each
 * mapped property uses in generated SQL.
 */
namespace wapro2sklep.model.Wapro
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
    internal class Wapro : DbContext
    {
        
        public Wapro(string connectionString)
            : base(connectionString)
        {
            this.Database.Connection.ConnectionString = connectionString;
            // Passing null removes the initializer for every Wapro instance, so EF neither creates
            // nor alters the schema and works only with the tables already in the database.
            Database.SetInitializer<Wapro>(null);
        }

        /// <summary>
        /// EF calls this once per context type and caches the model, so changes here affect every
        /// instance.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
    		// Precision 18 with scale 0 maps the ID decimals to whole-number numeric(18,0)
    		// columns.
    		modelBuilder.Entity<ARTYKUL>().Property(e => e.ID_ARTYKULU).HasPrecision(18, 0);
            modelBuilder.Entity<ARTYKUL>().Property(e => e.ID_MAGAZYNU).HasPrecision(18, 0);
            // IsUnicode(false) treats the string as a non-Unicode varchar column, so EF sends
            // varchar parameters rather than nvarchar when filtering on it.
            modelBuilder.Entity<ARTYKUL>().Property(e => e.NAZWA).IsUnicode(false);
            modelBuilder.Entity<ARTYKUL>().Property(e => e.NAZWA_ORYG).IsUnicode(false);
            modelBuilder.Entity<ARTYKUL>().Property(e => e.NAZWA2).IsUnicode(false);
            modelBuilder.Entity<ARTYKUL>().Property(e => e.ID_KATEGORII_TREE).HasPrecision(18, 0);
            modelBuilder.Entity<ARTYKUL>().Property(e => e.INDEKS_PRODUCENTA).IsUnicode(false);
            modelBuilder.Entity<ARTYKUL>().Property(e => e.POLE1).IsUnicode(false);
            modelBuilder.Entity<ARTYKUL>().Property(e => e.POLE2).IsUnicode(false);
            modelBuilder.Entity<ARTYKUL>().Property(e => e.POLE3).IsUnicode(false);
            modelBuilder.Entity<ARTYKUL>().Property(e => e.POLE4).IsUnicode(false);
            modelBuilder.Entity<ARTYKUL>().Property(e => e.POLE5).IsUnicode(false);
            modelBuilder.Entity<ARTYKUL>().Property(e => e.POLE6).IsUnicode(false);
            modelBuilder.Entity<ARTYKUL>().Property(e => e.POLE7).IsUnicode(false);
            modelBuilder.Entity<ARTYKUL>().Property(e => e.POLE8).IsUnicode(false);
            modelBuilder.Entity<ARTYKUL>().Property(e => e.POLE9).IsUnicode(false);
            modelBuilder.Entity<ARTYKUL>().Property(e => e.POLE10).IsUnicode(false);
            modelBuilder.Entity<ARTYKUL>().Property(e => e.INDEKS_KATALOGOWY).IsUnicode(false);
            modelBuilder.Entity<ARTYKUL>().Property(e => e.INDEKS_HANDLOWY).IsUnicode(false);
    		modelBuilder.Entity<ARTYKUL_BLOB>().Property(e => e.ID_BLOBA).HasPrecision(18, 0);
    		modelBuilder.Entity<ARTYKUL_BLOB>().Property(e => e.INDEKS_KATALOGOWY).IsUnicode(false);
    		modelBuilder.Entity<ARTYKUL_BLOB>().Property(e => e.NAZWA).IsUnicode(false);
    		modelBuilder.Entity<CENA_ARTYKULU>().Property(e => e.ID_ARTYKULU).HasPrecision(18, 0);
    		modelBuilder.Entity<CENA_ARTYKULU>().Property(e => e.ID_CENY).HasPrecision(18, 0);
            modelBuilder.Entity<CENA_ARTYKULU>().Property(e => e.SYM_WAL).IsUnicode(false);
    		// Scale 8 keeps eight decimal places for the currency conversion factor, leaving six
    		// digits before the point.
    		modelBuilder.Entity<CENA_ARTYKULU>().Property(e => e.PRZELICZNIK_WAL).HasPrecision(14, 8);
    		// Precision 14 with scale 4 allows up to ten integer digits and four decimals.
    		modelBuilder.Entity<CENA_ARTYKULU>().Property(e => e.CENA_NETTO).HasPrecision(14, 4);
    		modelBuilder.Entity<CENA_ARTYKULU>().Property(e => e.CENA_BRUTTO).HasPrecision(14, 4);
    		modelBuilder.Entity<CENA_ARTYKULU>().Property(e => e.UWAGI).IsUnicode(false);
    		modelBuilder.Entity<CENA_ARTYKULU>().Property(e => e.ID_CENA_ARTYKULU).HasPrecision(18, 0);
    		modelBuilder.Entity<KOD_KRESKOWY>().Property(e => e.ID_MAGAZYNU).HasPrecision(18, 0);
            modelBuilder.Entity<KOD_KRESKOWY>().Property(e => e.KOD_KRESKOWY1).IsUnicode(false);
            modelBuilder.Entity<KOD_KRESKOWY>().Property(e => e.ID_ARTYKULU).HasPrecision(18, 0);
            modelBuilder.Entity<KOD_KRESKOWY>().Property(e => e.ID_JEDNOSTKI).HasPrecision(18, 0);
            // Precision 16 with scale 4 gives up to twelve integer digits and four decimals for
            // this quantity.
            modelBuilder.Entity<KOD_KRESKOWY>().Property(e => e.DOM_ILOSC).HasPrecision(16, 4);
            modelBuilder.Entity<KOD_KRESKOWY>().Property(e => e.OPIS).IsUnicode(false);
            modelBuilder.Entity<KOD_KRESKOWY>().Property(e => e.ID_KODU_KRESKOWEGO).HasPrecision(18, 0);
    		modelBuilder.Entity<KOD_KRESKOWY>().Property(e => e.OPIS_CD).IsUnicode(false);
        }
    
    	/// <summary>
    	/// The property names match the entity class names, so EF uses them as the table names.
    	/// </summary>
    	public virtual DbSet<ARTYKUL_BLOB> ARTYKUL_BLOB { get; set; }
    	public virtual DbSet<ARTYKUL> ARTYKUL { get; set; }
    	public virtual DbSet<CENA_ARTYKULU> CENA_ARTYKULU { get; set; }
    	public virtual DbSet<KOD_KRESKOWY> KOD_KRESKOWY { get; set; }
    
    }
}
