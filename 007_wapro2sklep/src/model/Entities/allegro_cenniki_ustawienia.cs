using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table allegro_cenniki_ustawienia, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.allegro_cenniki_ustawienia).
    [Table("allegro_cenniki_ustawienia")]
    public partial class allegro_cenniki_ustawienia
    {
        [Key]
        public long cenp_Id { get; set; }
        public long cenp_Cennik { get; set; }
        [Required]
        [StringLength(255)]
        public string cenp_Nazwa { get; set; }
        [Required]
        [StringLength(255)]
        public string cenp_Wartosc { get; set; }
        public virtual allegro_cenniki allegro_cenniki { get; set; }
    }
}
