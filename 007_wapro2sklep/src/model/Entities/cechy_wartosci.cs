using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table cechy_wartosci, as the emow2s context maps it.
    [Table("cechy_wartosci")]
    public partial class cechy_wartosci
    {
        [Key]
        public int cw_Id { get; set; }
        public int? cw_Cecha { get; set; }
        public virtual cechy cechy { get; set; }
    }
}
