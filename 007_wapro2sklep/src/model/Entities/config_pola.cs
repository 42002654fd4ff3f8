using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table config_pola, as the emow2s context maps it.
    [Table("config_pola")]
    public partial class config_pola
    {
        [Key]
        public int cp_Id { get; set; }
        public int? cp_Config { get; set; }
        public virtual config config { get; set; }
    }
}
