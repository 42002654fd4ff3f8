using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table sklepy_zdjecie, as the emow2s context maps it (columns as in ixraLio.Data.ELRALIN.sklepy_zdjecie).
    [Table("sklepy_zdjecie")]
    public partial class sklepy_zdjecie
    {
        [Key]
        public int zo_Id { get; set; }
        public Nullable<int> zo_Sklep { get; set; }
        public Nullable<int> zo_IdObrazka { get; set; }
        public Nullable<int> zo_IdProduktu { get; set; }
        [StringLength(32)]
        public string zo_SK { get; set; }
        public virtual sklepy sklepy { get; set; }
    }
}
