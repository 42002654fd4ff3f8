using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table dok_usuniete, as the emow2s context maps it.
    [Table("dok_usuniete")]
    public partial class dok_usuniete
    {
        [Key]
        public long du_Id { get; set; }
        public int? du_Subiekt { get; set; }
    }
}
