using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table sl_czas_realizacji, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.sl_czas_realizacji).
    [Table("sl_czas_realizacji")]
    public partial class sl_czas_realizacji
    {
        [Key]
        public int scr_Id { get; set; }
        public Nullable<int> scr_Sklep { get; set; }
        public Nullable<int> scr_SklepId { get; set; }
        [StringLength(255)]
        public string scr_Nazwa { get; set; }
        [StringLength(100)]
        public string scr_SKU { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
