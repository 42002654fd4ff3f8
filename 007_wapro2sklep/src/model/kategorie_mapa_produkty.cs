/*
 * Entity Framework row that links kmp_ProduktId to a kategorie row through kmp_Kategoria.
 * kmp_KategoriaSklep is a long, like kat_SklepId, but it has no declared relation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("kategorie_mapa_produkty")]
    public class kategorie_mapa_produkty
    {
        public kategorie_mapa_produkty()
        {
        }

        [Key]
        public int kmp_Id { get; set; }
        [ForeignKey("kategorie")]
        public int? kmp_Kategoria { get; set; }
        public long? kmp_KategoriaSklep { get; set; }
        public int? kmp_ProduktId { get; set; }

        public virtual kategorie kategorie { get; set; }
    }
}
