using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table queue, as the emow2s context maps it.
    [Table("queue")]
    public partial class queue
    {
        [Key]
        public int q_Id { get; set; }
        public virtual sklepy Sklepy { get; set; }
    }
}
