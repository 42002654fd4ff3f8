/*
 * Exposes the entity collections of the emow2s Entity Framework 6 database context, so code using
 * this context can query, add and remove rows of each mapped table through LINQ. Each property
 * returns a DbSet that the context tracks. Changes made through any of them are written together
 * when SaveChanges is called on the same context instance.
 */
namespace wapro2sklep.model
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    using ixraLio.Model;

    public partial class emow2s : DbContext
    {
        /// <summary>
        /// The context fills every DbSet property with a public setter, like this one, when it is
        /// constructed, so none of them needs manual initialization. Because they are virtual, a
        /// derived context or a test double can replace them.
        /// </summary>
        public virtual DbSet<magazyny_kolejnosc> magazyny_kolejnosc { get; set; }
        public virtual DbSet<parametry> parametry { get; set; }
        public virtual DbSet<platnosci_mapa> platnosci_mapa { get; set; }
        public virtual DbSet<producent> producent { get; set; }
        public virtual DbSet<produkty> produkty { get; set; }
        public virtual DbSet<produkty_powiazane> produkty_powiazane { get; set; }
        public virtual DbSet<produkty_sklep> produkty_sklep { get; set; }
        public virtual DbSet<produkty_zdjecia> produkty_zdjecia { get; set; }
        public virtual DbSet<produkty_zmiana> produkty_zmiana { get; set; }
        public virtual DbSet<sklepy> sklepy { get; set; }
        public virtual DbSet<sklepy_ustawienia> sklepy_ustawienia { get; set; }
        public virtual DbSet<sklepy_zdjecie> sklepy_zdjecie { get; set; }
        public virtual DbSet<sl_czas_realizacji> sl_czas_realizacji { get; set; }
        public virtual DbSet<sl_engine> sl_engine { get; set; }
        public virtual DbSet<sl_uwagi> sl_uwagi { get; set; }
        public virtual DbSet<stany> stany { get; set; }
        public virtual DbSet<statusy> statusy { get; set; }
        public virtual DbSet<uwagi> uwagi { get; set; }
        public virtual DbSet<wersja> wersja { get; set; }
        public virtual DbSet<wyslane> wyslane { get; set; }
        public virtual DbSet<zamowienia> zamowienia { get; set; }
        public virtual DbSet<zdjecia_w_sklepie> zdjecia_w_sklepie { get; set; }
        public virtual DbSet<spedytorzy> spedytorzy { get; set; }
        /// <summary>
        /// Property names such as Documents or Deliveries need not match the table name. By EF6
        /// convention the table name follows the entity type name, unless attributes or model
        /// configuration set it otherwise.
        /// </summary>
        public virtual DbSet<Document> Documents { get; set; }
        public virtual DbSet<update_warehouse> Update_warehouse { get; set; }
        public virtual DbSet<Delivery> Deliveries { get; set; }
        public virtual DbSet<Payment> Payments { get; set; }
        public virtual DbSet<PaymentMap> PaymentMaps { get; set; }
        public virtual DbSet<PaymentType> PaymentType { get; set; }
        public virtual DbSet<LoginAllegro> LoginAllegro { get; set; }
        /// <summary>
        /// Several entity types here, such as statusy_flaga, are reached through differently
        /// spelled property names, so search by type when tracing queries.
        /// </summary>
        public virtual DbSet<statusy_flaga> Statusy_Flagas { get; set; }
        public virtual DbSet<zamowienia_lines> zamowienia_linies { get; set; }
        public virtual DbSet<status_mapa> Status_Mapas { get; set; }
        public virtual DbSet<opis> Opisy { get; set; }
        public virtual DbSet<status_program> Status_Programs { get; set; }
        public virtual DbSet<Document_Processing> Documents_Processing { get; set; }
        public virtual DbSet<statusy_produktu> Statusy_Produktus { get; set; }
        public virtual DbSet<wzorce_wydruku_mapa> wzorce_wydruku_mapas { get; set; }
        public virtual DbSet<Source> sources { get; set; }
        public virtual DbSet<tax_map> tax_maps { get; set; }
        public virtual DbSet<permanent_error> permanent_errors { get; set; }
        public virtual DbSet<status_msg> status_msgs { get; set; }
        public virtual DbSet<documents_export> documents_exports { get; set; }
        public virtual DbSet<additional_field> additional_fields { get; set; }
        public virtual DbSet<kategorie_mapa> kategorie_mapas { get; set; }
        public virtual DbSet<kategorie_mapa_produkty> kategorie_mapa_produkties { get; set; }
        /// <summary>
        /// Declaring a DbSet also adds its entity type to the model. Removing a property here can
        /// drop that table from the model unless another entity or the model configuration still
        /// references it.
        /// </summary>
        public virtual DbSet<WebAPI> WebAPIs { get; set; }
    }
}
