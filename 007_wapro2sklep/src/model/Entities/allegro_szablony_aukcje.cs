using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table allegro_szablony_aukcje, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.allegro_szablony_aukcje).
    [Table("allegro_szablony_aukcje")]
    public partial class allegro_szablony_aukcje
    {
        [Key]
        public long szp_Id { get; set; }
        public long? szp_Szablon { get; set; }
        public long? szp_Aukcja { get; set; }
        public virtual allegro_aukcje allegro_aukcje { get; set; }
        public virtual allegro_szablony allegro_szablony { get; set; }
    }
}
