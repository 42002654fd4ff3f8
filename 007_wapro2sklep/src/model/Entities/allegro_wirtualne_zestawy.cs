using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table allegro_wirtualne_zestawy, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.allegro_wirtualne_zestawy).
    [Table("allegro_wirtualne_zestawy")]
    public partial class allegro_wirtualne_zestawy
    {
        [Key]
        public int awz_Id { get; set; }
        public int? awz_Wirtualne { get; set; }
        [StringLength(50)]
        public string awz_Symbol { get; set; }
        public bool? awz_Stan { get; set; }
        [Column(TypeName = "money")]
        public decimal? awz_Mnoznik { get; set; }
        public int? awz_Produkt { get; set; }
        public virtual allegro_wirtualne allegro_wirtualne { get; set; }
    }
}
