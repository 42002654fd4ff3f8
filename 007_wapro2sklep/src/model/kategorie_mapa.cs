/*
 * Entity Framework row for the kategorie_mapa table that links a kategorie row to a
 * kat_GrupaSubiekt value and a km_Cecha value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("kategorie_mapa")]
    public class kategorie_mapa
    {
        public kategorie_mapa()
        {
        }

        [Key]
        public int km_Id { get; set; }
        /// <summary>
        /// The unique index IX_kategorie_mapa spans km_Kategoria, kat_GrupaSubiekt and km_Cecha, so
        /// any given combination of the three can be stored only once.
        /// </summary>
        [Index("IX_kategorie_mapa", 1, IsUnique = true)]
        [ForeignKey("kategorie")]
        public int? km_Kategoria { get; set; }
        [Index("IX_kategorie_mapa", 2, IsUnique = true)]
        public int? kat_GrupaSubiekt { get; set; }
        [Index("IX_kategorie_mapa", 3, IsUnique = true)]
        public int? km_Cecha { get; set; }

        public virtual kategorie kategorie { get; set; }
    }
}
