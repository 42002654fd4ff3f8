using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table AppSetting, as the emow2s context maps it.
    [Table("AppSetting")]
    public partial class AppSetting
    {
        [Key]
        public int Id { get; set; }
        public virtual sklepy Sklepy { get; set; }
        public virtual AppUser Users { get; set; }
    }
}
