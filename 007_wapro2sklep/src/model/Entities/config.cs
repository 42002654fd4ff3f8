using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table config, as the emow2s context maps it.
    [Table("config")]
    public partial class config
    {
        [Key]
        public int conf_Id { get; set; }
        public virtual ICollection<config_pola> config_pola { get; set; } = new HashSet<config_pola>();
    }
}
