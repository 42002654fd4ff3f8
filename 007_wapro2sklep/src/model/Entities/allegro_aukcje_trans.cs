using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table allegro_aukcje_trans, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.allegro_aukcje_trans).
    [Table("allegro_aukcje_trans")]
    public partial class allegro_aukcje_trans
    {
        [Key]
        public long aut_Id { get; set; }
        public long aut_Aukcja { get; set; }
        public long aut_Transakcja { get; set; }
        public int aut_IdProgramu { get; set; }
        [Required]
        [StringLength(100)]
        public string aut_Email { get; set; }
        public virtual allegro_aukcje allegro_aukcje { get; set; }
    }
}
