using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table allegro_produkty_pola_wartosci, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.allegro_produkty_pola_wartosci).
    [Table("allegro_produkty_pola_wartosci")]
    public partial class allegro_produkty_pola_wartosci
    {
        [Key]
        public int apw_Id { get; set; }
        public int apw_Produkt { get; set; }
        [StringLength(255)]
        public string apw_Pole { get; set; }
        [StringLength(255)]
        public string apw_Wartosc { get; set; }
        public virtual allegro_produkty allegro_produkty { get; set; }
    }
}
