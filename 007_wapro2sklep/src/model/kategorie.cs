/*
 * Entity Framework row for the kategorie table. Each row holds a name, a parent id, an existence
 * flag and an update time, and links to a sklepy row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    [Table("kategorie")]
    public class kategorie
    {
        public kategorie()
        {
        }

        [Key]
        public int kat_Id { get; set; }
        /// <summary>
        /// kat_SklepId and kat_Sklep together form the unique index IX_kategorie. For example,
        /// kat_SklepId 12 may appear once with kat_Sklep 1 and once with kat_Sklep 2, but not twice
        /// with kat_Sklep 1.
        /// </summary>
        [Index("IX_kategorie", 1, IsUnique = true)]
        public long? kat_SklepId { get; set; }
        [StringLength(255)]
        public string kat_Nazwa { get; set; }
        public long? kat_Rodzic { get; set; }
        [Index("IX_kategorie", 2, IsUnique = true)]
        public int? kat_Sklep { get; set; }
        public bool? kat_Istnieje { get; set; }
        public DateTime? kat_Updated { get; set; }

        public virtual sklepy sklepy { get; set; }
    }
}
