using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table AppAccess, as the emow2s context maps it.
    [Table("AppAccess")]
    public partial class AppAccess
    {
        [Key]
        public int Id { get; set; }
        public virtual AppUser Users { get; set; }
        public virtual AppMenu Menus { get; set; }
    }
}
