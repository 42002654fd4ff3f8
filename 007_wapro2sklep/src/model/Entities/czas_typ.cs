using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table czas_typ, as the emow2s context maps it.
    [Table("czas_typ")]
    public partial class czas_typ
    {
        [Key]
        public int czt_Id { get; set; }
        public virtual ICollection<czas_realizacji> czas_realizacji { get; set; } = new HashSet<czas_realizacji>();
    }
}
