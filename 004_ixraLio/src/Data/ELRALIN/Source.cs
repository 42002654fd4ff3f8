/*
 * Maps a row of the source table: a named, symbol-tagged entry with two required category numbers,
 * an exclude flag, an optional store, warehouse, reservation and merge setting, and a required
 * customer group number.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixraLio.Data.ELRALIN
{
    [Table("source")]
    public class Source
    {
        [Key]
        public int source_Id { get; set; }

        public int source_Category { get; set; }
        public int source_CategoryInv { get; set; }

        /// <summary>
        /// The attribute names the navigation property Sklepy with a capital S, and the string must
        /// match that property name exactly.
        /// </summary>
        [ForeignKey("Sklepy")]
        public int? source_Sklep { get; set; }

        [StringLength(255)]
        public string source_Name { get; set; }

        public bool source_Exclude { get; set; }

        [StringLength(50)]
        public string source_Symbol { get; set; }

        public int? source_CategoryRep { get; set; }

        public bool? source_Merge { get; set; }

        public int? source_Warehouse { get; set; }

        public int? source_Reservation { get; set; }

        public int source_CustomerGroup { get; set; }

        public virtual sklepy Sklepy { get; set; }

    }
}
