using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace bralaVik.model
{
    /// <summary>
    /// The program's database as far as the settings store needs it: the shops and their settings.
    /// </summary>
    public class modelRegistry : DbContext
    {
        static modelRegistry()
        {
            // The tables belong to the program's database; this context neither creates nor
            // migrates them.
            Database.SetInitializer<modelRegistry>(null);
        }

        public modelRegistry(string connStr)
            : base(connStr)
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Tables carry the entities' names (sklepy_ustawienia), not plural forms.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }

        public virtual DbSet<sklepy> sklepies { get; set; }
        public virtual DbSet<sklepy_ustawienia> sklepy_ustawienias { get; set; }
    }
}
