using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table allegro_kategorie_mapa, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.allegro_kategorie_mapa).
    [Table("allegro_kategorie_mapa")]
    public partial class allegro_kategorie_mapa
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int akm_Kategoria { get; set; }
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int akm_Sklep { get; set; }
        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int akm_Mapa { get; set; }
        public long? akm_Cennik { get; set; }
        public long? akm_Szablon { get; set; }
        [StringLength(50)]
        public string akm_PoziomCenowy { get; set; }
        [StringLength(50)]
        public string akm_KupTeraz { get; set; }
        public virtual allegro_cenniki allegro_cenniki { get; set; }
        public virtual allegro_szablony allegro_szablony { get; set; }
    }
}
