/*
 * Maps one category row of allegro_kategorie, keyed by category id together with shop, so the same
 * kat_Id can appear once for each shop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table allegro_kategorie, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.allegro_kategorie).
    [Table("allegro_kategorie")]
    public partial class allegro_kategorie
    {
        /// <summary>
        /// First part of the composite key; DatabaseGeneratedOption.None means the database does
        /// not generate kat_Id, so it must be set before the row is inserted.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int kat_Id { get; set; }
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int kat_Sklep { get; set; }
        [StringLength(255)]
        public string kat_Nazwa { get; set; }
        public int? kat_Rodzic { get; set; }
        public DateTime? kat_Dodanie { get; set; }
        public DateTime? kat_Modyfikacja { get; set; }
        public bool? kat_Export { get; set; }
        public bool? kat_CzySklep { get; set; }
    }
}
