/*
 * Entity Framework 6 context over the parcel tables. It opens the database given by the caller's
 * connection string and exposes one DbSet per entity. OnModelCreating declares how the entities
 * reference each other. Each declared link is optional and one-directional, except the sl_uwagi
 * one. Each link also states whether deleting the referenced row deletes the rows that point to
 * it. The initializer is switched off, so the tables must already exist and match these classes.
 */
namespace ixraLio.Parcel.model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class ModelPackage : DbContext
    {
        public ModelPackage(string connectionString)
            : base(connectionString)
        {
            Database.Connection.ConnectionString = connectionString;
            // Passing null disables the database initializer for this context type, so EF never
            // creates, seeds or migrates the database and never checks it against the model.
            Database.SetInitializer<ModelPackage>(null);
        }
    
        public virtual DbSet<uwagi> uwagi { get; set; }
        public virtual DbSet<sl_uwagi> sl_uwagi { get; set; }
        public virtual DbSet<DeliveryType> DeliveryTypes { get; set; }
        public virtual DbSet<Printer_Label> Printer_Labels { get; set; }
        public virtual DbSet<zamowienia> zamowienia { get; set; }
        public virtual DbSet<waybill_datacollection> Waybill_datacollections { get; set; }
        public virtual DbSet<waybill_prepare> Waybill_prepares { get; set; }
        public virtual DbSet<waybill_dict_state> Waybill_dict_states { get; set; }
        public virtual DbSet<waybill_flag> Waybill_flags { get; set; }
        public virtual DbSet<waybill_state> Waybill_states { get; set; }
        public virtual DbSet<wyslane> wyslanies { get; set; }
        public virtual DbSet<DeliveryUser> DeliveryUsers { get; set; }
        public virtual DbSet<AppUser> AppUsers { get; set; }
        public virtual DbSet<Delivery> Deliveries { get; set; }
        public virtual DbSet<waybill> Waybills { get; set; }
        public virtual DbSet<Shipping> Shippings { get; set; }
        /// <summary>
        /// sklepy rows are exposed under the name Settings, matching the Settings navigations on
        /// Printer and waybill_flag.
        /// </summary>
        public virtual DbSet<sklepy> Settings { get; set; }
        public virtual DbSet<Printer> Printers { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Cascade on: deleting a sklepy row deletes its waybills, and through the
            // waybill_state rule below, their state rows as well. WithMany() with no argument
            // leaves sklepy without a back collection.
            modelBuilder.Entity<waybill>().HasOptional<sklepy>(s => s.sklepy).WithMany().WillCascadeOnDelete(true);
            modelBuilder.Entity<DeliveryUser>().HasOptional<AppUser>(s => s.AppUser).WithMany().WillCascadeOnDelete(true);
            modelBuilder.Entity<DeliveryUser>().HasOptional<Delivery>(s => s.Delivery).WithMany().WillCascadeOnDelete(true);
            modelBuilder.Entity<Delivery>().HasOptional<sklepy>(s => s.Sklepy).WithMany().WillCascadeOnDelete(true);
            // Cascade off: deleting a Shipping row does not delete the Delivery rows that point to
            // it.
            modelBuilder.Entity<Delivery>().HasOptional<Shipping>(s => s.Shipping).WithMany().WillCascadeOnDelete(false);
            modelBuilder.Entity<wyslane>().HasOptional<sklepy>(s => s.sklepy).WithMany().WillCascadeOnDelete(true);
            modelBuilder.Entity<Printer>().HasOptional<sklepy>(s => s.Settings).WithMany().WillCascadeOnDelete(true);
            modelBuilder.Entity<waybill_state>().HasOptional<waybill>(s => s.Waybills).WithMany().WillCascadeOnDelete(true);
            modelBuilder.Entity<waybill_flag>().HasOptional<sklepy>(s => s.Settings).WithMany().WillCascadeOnDelete(true);
            modelBuilder.Entity<zamowienia>().HasOptional<sklepy>(s => s.sklepy).WithMany().WillCascadeOnDelete(true);
            modelBuilder.Entity<Printer_Label>().HasOptional<Printer>(s => s.Printers).WithMany().WillCascadeOnDelete(true);
            modelBuilder.Entity<Printer_Label>().HasOptional<Printer>(s => s.Printers).WithMany().WillCascadeOnDelete(true);

            // Users are not cascaded here: removing an AppUser leaves its waybills and wyslane
            // rows, unlike the DeliveryUser link above, which cascades.
            modelBuilder.Entity<waybill>().HasOptional<AppUser>(s => s.AppUser).WithMany().WillCascadeOnDelete(false);
            modelBuilder.Entity<wyslane>().HasOptional<AppUser>(s => s.AppUser).WithMany().WillCascadeOnDelete(false);

            modelBuilder.Entity<uwagi>().HasOptional<sklepy>(s => s.sklepy).WithMany().WillCascadeOnDelete(false);
            // The only link with an inverse collection: sl_uwagi.uwagi and uwagi.sl_uwagi are two
            // ends of one relationship, and removing an sl_uwagi row leaves its uwagi rows.
            modelBuilder.Entity<uwagi>().HasOptional<sl_uwagi>(s => s.sl_uwagi).WithMany(s => s.uwagi).WillCascadeOnDelete(false);
        }
    }
}
