/*
 * Records, for each eksz_Id and shop, an optional export flag and date, a code of up to 64
 * characters and an amount, linked to the shop row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table eksport_faktur, as the emow2s context maps it (columns as in ixraLio.DataNew.eksport_faktur).
    [Table("eksport_faktur")]
    public partial class eksport_faktur
    {
        /// <summary>
        /// eksz_Id and eksz_Sklep form a two-column key ordered 0 and 1; the database generates
        /// neither, so the caller sets both, and one eksz_Id may appear once for each shop.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long eksz_Id { get; set; }
        public Nullable<bool> eksz_Eksport { get; set; }
        public Nullable<System.DateTime> eksz_Data { get; set; }
        [Required]
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [ForeignKey("sklepy")]
        public int eksz_Sklep { get; set; }
        [MaxLength(64)]
        public string eksz_SK { get; set; }
        public decimal? eksz_Platnosc { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
