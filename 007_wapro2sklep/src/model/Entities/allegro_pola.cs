using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table allegro_pola, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.allegro_pola).
    [Table("allegro_pola")]
    public partial class allegro_pola
    {
        [Key]
        public long pole_Id { get; set; }
        [StringLength(100)]
        public string pole_Name { get; set; }
        public int? pole_Typ { get; set; }
        public int? pole_Kolejnosc { get; set; }
        public int? pole_Klucz { get; set; }
    }
}
