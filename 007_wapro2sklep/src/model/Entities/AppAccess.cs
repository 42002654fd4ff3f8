using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace wapro2sklep.model
{
    // Row of the program's own database table AppAccess, as the emow2s context maps it: whether a
    // user (UserId) may use the menu item whose name hashes to SK (Form1.MakeMenuUser).
    [Table("AppAccess")]
    public partial class AppAccess
    {
        [Key]
        public int Id { get; set; }
        public Guid UserId { get; set; }
        [StringLength(255)]
        public string SK { get; set; }
        public bool IsEnable { get; set; }
        public virtual AppUser Users { get; set; }
        public virtual AppMenu Menus { get; set; }
    }
}
