namespace allegro_api.Models
{
    using System.Data.Entity;

    /// <summary>
    /// The Allegro tables of the program's own database (emo), opened with its connection string.
    /// The tables exist already: the context creates and migrates nothing.
    /// </summary>
    public class AllegroContext : DbContext
    {
        static AllegroContext()
        {
            Database.SetInitializer<AllegroContext>(null);
        }

        public AllegroContext(string connectionString)
            : base(connectionString)
        {
        }

        public virtual DbSet<allegro_aukcje> allegro_aukcje { get; set; }
    }
}
