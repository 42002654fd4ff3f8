/*
 * Holds one named, symbol-coded record with an optional quantity, two money amounts, a
 * description, a product number and a shop; rows of allegro_wirtualne_zestawy belong to it and
 * point back through their allegro_wirtualne navigation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table allegro_wirtualne, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.allegro_wirtualne).
    [Table("allegro_wirtualne")]
    public partial class allegro_wirtualne
    {
        [Key]
        public int aw_Id { get; set; }
        [StringLength(50)]
        public string aw_Nazwa { get; set; }
        [StringLength(50)]
        public string aw_Symbol { get; set; }
        public decimal? aw_Ilosc { get; set; }
        /// <summary>
        /// Money columns keep four decimal places, so 19.99 is stored as 19.9900.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? aw_Cena { get; set; }
        [Column(TypeName = "text")]
        public string aw_Opis { get; set; }
        public int? aw_Produkt { get; set; }
        public bool? aw_BezKonca { get; set; }
        public int? aw_SklepId { get; set; }
        [Column(TypeName = "money")]
        public decimal? aw_CenaSprzedazy { get; set; }
        /// <summary>
        /// Starts empty, so a new record can take set rows before it is saved.
        /// </summary>
        public virtual ICollection<allegro_wirtualne_zestawy> allegro_wirtualne_zestawy { get; set; } = new HashSet<allegro_wirtualne_zestawy>();
        public virtual sklepy sklepy { get; set; }
    }
}
