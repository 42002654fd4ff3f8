/*
 * Entity Framework mapping for the table allegro_produkty_kategorie. It has a long key, three
 * optional integer columns, and navigation properties to a shop entity and to two other rows of
 * the same table.
 */
namespace allegro_api.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("allegro_produkty_kategorie")]
    public class allegro_produkty_kategorie
    {
        [Key]
        public long aprokat_Id { get; set; }

        public int? aprokat_Sklep { get; set; }

        public int? aprokat_Kategoria { get; set; }

        public int? aprokat_Produkt { get; set; }

        /// <summary>
        /// Being virtual, these navigation properties can be loaded lazily through Entity Framework
        /// proxies when lazy loading is enabled.
        /// </summary>
        public virtual sklepy sklepy { get; set; }

        public virtual allegro_produkty_kategorie allegro_produkty_kategorie1 { get; set; }

        public virtual allegro_produkty_kategorie allegro_produkty_kategorie2 { get; set; }
    }
}
