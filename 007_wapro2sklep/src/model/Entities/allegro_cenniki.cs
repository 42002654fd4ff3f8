using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table allegro_cenniki, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.allegro_cenniki).
    [Table("allegro_cenniki")]
    public partial class allegro_cenniki
    {
        [Key]
        public long cen_Id { get; set; }
        [Required]
        [StringLength(255)]
        public string cen_Nazwa { get; set; }
        public virtual ICollection<allegro_kategorie_mapa> allegro_kategorie_mapa { get; set; } = new HashSet<allegro_kategorie_mapa>();
        public virtual ICollection<allegro_cenniki_ustawienia> allegro_cenniki_ustawienia { get; set; } = new HashSet<allegro_cenniki_ustawienia>();
    }
}
