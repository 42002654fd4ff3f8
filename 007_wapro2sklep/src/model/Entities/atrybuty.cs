using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table atrybuty, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.atrybuty).
    [Table("atrybuty")]
    public partial class atrybuty
    {
        [Key]
        public long atr_Id { get; set; }
        [StringLength(255)]
        public string atr_Nazwa { get; set; }
        public int? atr_Sklep { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
