using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table allegro_pola_dodatkowe_wartosci, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.allegro_pola_dodatkowe_wartosci).
    [Table("allegro_pola_dodatkowe_wartosci")]
    public partial class allegro_pola_dodatkowe_wartosci
    {
        [Key]
        public int pdw_Id { get; set; }
        public int pdw_Pole { get; set; }
        [StringLength(255)]
        public string pdw_Nazwa { get; set; }
        [StringLength(255)]
        public string pdw_ParamValues { get; set; }
        public virtual allegro_pola_dodatkowe allegro_pola_dodatkowe { get; set; }
    }
}
